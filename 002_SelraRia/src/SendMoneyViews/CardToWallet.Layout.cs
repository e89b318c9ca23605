/*
 * Builds the page's whole UI in code inside a ScrollView: an option bar, a two-tab amount section
 * with quick-amount and fee/rate labels, and a keypad with a continue button, all placed in one
 * grid. Clicks and taps are wired to handlers of the partial class. Both the tab button and the
 * value label on each side lead to the same handler.
 */
using Plugin.Iconize;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia.SendMoneyViews
{
	[XamlFilePath("SendMoneyViews/CardToWallet.xaml")]
	public partial class CardToWallet : ContentPage
	{
		private static readonly Color DarkBlue = Color.FromHex("#272E58");
		private static readonly Color DarkRed = Color.FromHex("#911A1E");
		private static readonly Color LightBlue = Color.FromHex("#E8ECF8");

		/// <summary>
		/// Fields, unlike the other controls, stay reachable after InitializeComponent returns.
		/// </summary>
		private Button btnOption;
		private Button btnAmount;
		private BoxView boxAmount;
		private Button btnAmountPay;
		private BoxView boxAmountPay;
		private Label lblAmount;
		private Label lblAmountPay;
		private Label lblFee;
		private Label lblExchange;

		private void InitializeComponent()
		{
			ControlTemplate = (ControlTemplate)Application.Current.Resources["NotificationPageTemplate"];
			BackgroundColor = Color.FromHex("#E0DEE1");

			var mainGrid = new Grid { RowSpacing = 0 };
			mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });

			// Payment option bar
			var optionBar = new StackLayout
			{
				Margin = new Thickness(0, 2, 0, 0),
				BackgroundColor = Color.White,
				Opacity = 0.7,
				Orientation = StackOrientation.Horizontal
			};
			Grid.SetRow(optionBar, 1);

			btnOption = new Button
			{
				Text = "",
				FontAttributes = FontAttributes.Bold,
				TextColor = DarkBlue,
				Margin = new Thickness(10, 0)
			};
			btnOption.Clicked += ShowOptions;
			optionBar.Children.Add(btnOption);

			var optionArrow = new IconImage
			{
				Icon = "ion-ios-arrow-down",
				Margin = new Thickness(0, 0, 20, 0),
				IconSize = 25,
				IconColor = DarkBlue,
				HorizontalOptions = LayoutOptions.EndAndExpand,
				VerticalOptions = LayoutOptions.CenterAndExpand
			};
			var optionTap = new TapGestureRecognizer();
			optionTap.Tapped += ShowOptions;
			optionArrow.GestureRecognizers.Add(optionTap);
			optionBar.Children.Add(optionArrow);
			mainGrid.Children.Add(optionBar);

			// Amount section
			var amountSection = new StackLayout
			{
				Margin = new Thickness(0),
				Padding = new Thickness(5, 0, 0, 0),
				BackgroundColor = Color.White,
				HorizontalOptions = LayoutOptions.FillAndExpand
			};
			Grid.SetRow(amountSection, 2);

			var amountRow = new StackLayout
			{
				Margin = new Thickness(0),
				Orientation = StackOrientation.Horizontal,
				HorizontalOptions = LayoutOptions.FillAndExpand
			};
			Grid.SetRow(amountRow, 1);

			var amountGrid = new Grid { HorizontalOptions = LayoutOptions.FillAndExpand };
			amountGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(50) });
			amountGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });
			amountGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(25) });
			amountGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
			amountGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1) });
			amountGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

			var amountTab = CreateTabLayout(0, 0);
			btnAmount = new Button
			{
				FontAttributes = FontAttributes.Bold,
				Text = "Top Up (CalvoTor)",
				TextColor = DarkRed,
				FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Button))
			};
			btnAmount.Clicked += SwitchOne;
			amountTab.Children.Add(btnAmount);
			boxAmount = new BoxView
			{
				BackgroundColor = DarkRed,
				HeightRequest = 1,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Margin = new Thickness(0)
			};
			amountTab.Children.Add(boxAmount);
			amountGrid.Children.Add(amountTab);

			var separator = new BoxView
			{
				BackgroundColor = DarkBlue,
				Opacity = 0.1,
				Margin = new Thickness(0, 10)
			};
			Grid.SetRowSpan(separator, 3);
			Grid.SetColumn(separator, 1);
			amountGrid.Children.Add(separator);

			var amountPayTab = CreateTabLayout(0, 2);
			btnAmountPay = new Button
			{
				Text = "You Pay (ZAR)",
				TextColor = DarkBlue,
				FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Button))
			};
			btnAmountPay.Clicked += SwitchTwo;
			amountPayTab.Children.Add(btnAmountPay);
			boxAmountPay = new BoxView
			{
				BackgroundColor = DarkBlue,
				HeightRequest = 1,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Margin = new Thickness(0)
			};
			amountPayTab.Children.Add(boxAmountPay);
			amountGrid.Children.Add(amountPayTab);

			var amountValue = CreateTabLayout(2, 0);
			lblAmount = new Label
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				FontSize = 25,
				VerticalOptions = LayoutOptions.Center,
				TextColor = DarkRed,
				FontAttributes = FontAttributes.Bold
			};
			var amountTap = new TapGestureRecognizer();
			amountTap.Tapped += SwitchOne;
			lblAmount.GestureRecognizers.Add(amountTap);
			amountValue.Children.Add(lblAmount);
			amountGrid.Children.Add(amountValue);

			var amountPayValue = CreateTabLayout(2, 2);
			lblAmountPay = new Label
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				FontSize = 25,
				VerticalOptions = LayoutOptions.Center,
				TextColor = DarkBlue,
				FontAttributes = FontAttributes.None
			};
			var amountPayTap = new TapGestureRecognizer();
			amountPayTap.Tapped += SwitchTwo;
			lblAmountPay.GestureRecognizers.Add(amountPayTap);
			amountPayValue.Children.Add(lblAmountPay);
			amountGrid.Children.Add(amountPayValue);

			amountRow.Children.Add(amountGrid);
			amountSection.Children.Add(amountRow);

			// Quick amounts
			var quickAmounts = new StackLayout
			{
				Orientation = StackOrientation.Horizontal,
				HorizontalOptions = LayoutOptions.EndAndExpand,
				Margin = new Thickness(0, 20, 10, 0)
			};
			quickAmounts.Children.Add(CreateQuickAmountButton("50"));
			quickAmounts.Children.Add(CreateQuickAmountButton("100"));
			quickAmounts.Children.Add(CreateQuickAmountButton("200"));
			quickAmounts.Children.Add(CreateQuickAmountButton("500"));
			amountSection.Children.Add(quickAmounts);

			// Fee and exchange rate
			var rateInfo = new StackLayout
			{
				Orientation = StackOrientation.Horizontal,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Padding = new Thickness(10)
			};
			lblFee = new Label
			{
				Text = "",
				FontAttributes = FontAttributes.Bold,
				TextColor = DarkRed,
				FontSize = 12,
				HorizontalOptions = LayoutOptions.StartAndExpand
			};
			rateInfo.Children.Add(lblFee);
			lblExchange = new Label
			{
				Text = "",
				FontAttributes = FontAttributes.Bold,
				TextColor = DarkRed,
				FontSize = 12,
				HorizontalOptions = LayoutOptions.End,
				Margin = new Thickness(0, 0, 10, 0)
			};
			rateInfo.Children.Add(lblExchange);
			amountSection.Children.Add(rateInfo);
			mainGrid.Children.Add(amountSection);

			// Keypad
			var keypad = new Grid
			{
				Padding = new Thickness(20, 10, 20, 10),
				ColumnSpacing = 5,
				BackgroundColor = LightBlue
			};
			Grid.SetRow(keypad, 3);
			keypad.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
			keypad.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
			keypad.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
			for (int i = 0; i < 5; i++)
			{
				keypad.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
			}

			AddKeypadButton(keypad, "1", 0, 0);
			AddKeypadButton(keypad, "2", 0, 1);
			AddKeypadButton(keypad, "3", 0, 2);
			AddKeypadButton(keypad, "4", 1, 0);
			AddKeypadButton(keypad, "5", 1, 1);
			AddKeypadButton(keypad, "6", 1, 2);
			AddKeypadButton(keypad, "7", 2, 0);
			AddKeypadButton(keypad, "8", 2, 1);
			AddKeypadButton(keypad, "9", 2, 2);
			AddKeypadButton(keypad, "00", 3, 0);
			AddKeypadButton(keypad, "0", 3, 1);

			var deleteIcon = new IconImage
			{
				Icon = "ion-ios-backspace",
				IconSize = 35,
				IconColor = DarkBlue
			};
			Grid.SetRow(deleteIcon, 3);
			Grid.SetColumn(deleteIcon, 2);
			var deleteTap = new TapGestureRecognizer();
			deleteTap.Tapped += OnDelete;
			deleteIcon.GestureRecognizers.Add(deleteTap);
			keypad.Children.Add(deleteIcon);

			var continueButton = new Button
			{
				Text = (string)new TranslateExtension { Text = "continue" }.ProvideValue(null),
				Margin = new Thickness(20, 0, 20, 20),
				VerticalOptions = LayoutOptions.EndAndExpand,
				BackgroundColor = DarkBlue,
				BorderRadius = 25,
				HeightRequest = 50
			};
			Grid.SetRow(continueButton, 4);
			Grid.SetColumnSpan(continueButton, 3);
			continueButton.Clicked += ContinueHandle_Clicked;
			keypad.Children.Add(continueButton);

			mainGrid.Children.Add(keypad);

			Content = new ScrollView { Content = mainGrid };
		}

		/// <summary>
		/// Returns an empty stack already assigned to a cell; the caller must still add it to a
		/// grid.
		/// </summary>
		private static StackLayout CreateTabLayout(int row, int column)
		{
			var layout = new StackLayout
			{
				VerticalOptions = LayoutOptions.CenterAndExpand,
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				Spacing = 0
			};
			Grid.SetRow(layout, row);
			Grid.SetColumn(layout, column);
			return layout;
		}

		/// <summary>
		/// Quick-amount buttons use OnSetNumber, not the keypad's OnSelectNumber.
		/// </summary>
		private Button CreateQuickAmountButton(string text)
		{
			var button = new Button
			{
				FontAttributes = FontAttributes.Bold,
				Text = text,
				BorderWidth = 2,
				WidthRequest = 60,
				TextColor = DarkBlue,
				BackgroundColor = Color.White,
				BorderColor = LightBlue,
				BorderRadius = 12,
				HeightRequest = 25
			};
			button.Clicked += OnSetNumber;
			return button;
		}

		/// <summary>
		/// Every keypad key shares OnSelectNumber, including "00".
		/// </summary>
		private void AddKeypadButton(Grid keypad, string text, int row, int column)
		{
			var button = new Button
			{
				FontSize = 30,
				Text = text,
				TextColor = DarkBlue,
				HeightRequest = 30
			};
			Grid.SetRow(button, row);
			Grid.SetColumn(button, column);
			button.Clicked += OnSelectNumber;
			keypad.Children.Add(button);
		}
	}
}
