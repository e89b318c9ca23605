/*
 * Builds the send-money screen in code: an option bar, two tappable amount tabs with underlines
 * and value labels, preset-amount buttons, fee and exchange labels, and a numeric keypad with
 * delete and continue buttons. The fields keep references to these controls so other members of
 * the class can reach them after construction.
 */
using Xamarin.Forms;
using Plugin.Iconize;
using Rg.Plugins.Popup.Extensions;
using PayPal.Forms;
using System.Net.Http;
using Newtonsoft.Json;
using Plugin.Share;
using Xamarin.Forms.Xaml;

namespace SelraRia.SendMoneyViews
{
	public partial class SendMoneyPage : ContentPage
	{
		private Button btnOption;
		private Button btnAmount;
		private BoxView boxAmount;
		private Button btnAmountPay;
		private BoxView boxAmountPay;
		private Label lblAmount;
		private Label lblAmountPay;
		private Label lblFee;
		private Label lblExchange;

		/// <summary>
		/// Keys fill the keypad row by row from their index: i=9 ("00") goes to row 3, column 0,
		/// and i=10 ("0") to row 3, column 1. That leaves column 2 for the backspace icon and row 4
		/// for the continue button.
		/// </summary>
		private void InitializeComponent()
		{
			var navy = Color.FromHex("#272E58");
			var red = Color.FromHex("#911A1E");
			var pale = Color.FromHex("#E8ECF8");

			ControlTemplate = (ControlTemplate)Application.Current.Resources["NotificationPageTemplate"];
			BackgroundColor = Color.FromHex("#E0DEE1");

			var mainGrid = new Grid { RowSpacing = 0 };
			mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });

			// Transfer option selector
			btnOption = new Button
			{
				Text = "",
				FontAttributes = FontAttributes.Bold,
				TextColor = navy,
				Margin = new Thickness(10, 0)
			};
			btnOption.Clicked += ShowOptions;

			var optionArrow = new IconImage
			{
				Icon = "ion-ios-arrow-down",
				Margin = new Thickness(0, 0, 20, 0),
				IconSize = 25,
				IconColor = navy,
				HorizontalOptions = LayoutOptions.EndAndExpand,
				VerticalOptions = LayoutOptions.CenterAndExpand
			};
			var optionArrowTap = new TapGestureRecognizer();
			optionArrowTap.Tapped += ShowOptions;
			optionArrow.GestureRecognizers.Add(optionArrowTap);

			var optionBar = new StackLayout
			{
				Margin = new Thickness(0, 2, 0, 0),
				BackgroundColor = Color.White,
				Opacity = 0.7,
				Orientation = StackOrientation.Horizontal
			};
			optionBar.Children.Add(btnOption);
			optionBar.Children.Add(optionArrow);
			Grid.SetRow(optionBar, 1);
			mainGrid.Children.Add(optionBar);

			// Amount panel
			var amountPanel = new StackLayout
			{
				Margin = new Thickness(0),
				Padding = new Thickness(5, 0, 0, 0),
				BackgroundColor = Color.White,
				HorizontalOptions = LayoutOptions.FillAndExpand
			};
			Grid.SetRow(amountPanel, 2);

			var switchRow = new StackLayout
			{
				Margin = new Thickness(0),
				Orientation = StackOrientation.Horizontal,
				HorizontalOptions = LayoutOptions.FillAndExpand
			};
			Grid.SetRow(switchRow, 1);

			var switchGrid = new Grid { HorizontalOptions = LayoutOptions.FillAndExpand };
			switchGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(50) });
			switchGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });
			switchGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(25) });
			switchGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
			switchGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1) });
			switchGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

			btnAmount = new Button
			{
				FontAttributes = FontAttributes.Bold,
				Text = "...",
				TextColor = red,
				FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Button))
			};
			btnAmount.Clicked += SwitchOne;
			boxAmount = new BoxView
			{
				BackgroundColor = red,
				HeightRequest = 1,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Margin = new Thickness(0)
			};
			var amountTab = CreateSwitchCell(0, 0);
			amountTab.Children.Add(btnAmount);
			amountTab.Children.Add(boxAmount);
			switchGrid.Children.Add(amountTab);

			var separator = new BoxView
			{
				BackgroundColor = navy,
				Opacity = 0.1,
				Margin = new Thickness(0, 10)
			};
			Grid.SetRowSpan(separator, 3);
			Grid.SetColumn(separator, 1);
			switchGrid.Children.Add(separator);

			btnAmountPay = new Button
			{
				Text = "...",
				TextColor = navy,
				FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Button))
			};
			btnAmountPay.Clicked += SwitchTwo;
			boxAmountPay = new BoxView
			{
				BackgroundColor = navy,
				HeightRequest = 1,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Margin = new Thickness(0)
			};
			var amountPayTab = CreateSwitchCell(0, 2);
			amountPayTab.Children.Add(btnAmountPay);
			amountPayTab.Children.Add(boxAmountPay);
			switchGrid.Children.Add(amountPayTab);

			lblAmount = new Label
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				FontSize = 25,
				VerticalOptions = LayoutOptions.Center,
				TextColor = red,
				FontAttributes = FontAttributes.Bold
			};
			var amountTap = new TapGestureRecognizer();
			amountTap.Tapped += SwitchOne;
			lblAmount.GestureRecognizers.Add(amountTap);
			var amountValue = CreateSwitchCell(2, 0);
			amountValue.Children.Add(lblAmount);
			switchGrid.Children.Add(amountValue);

			lblAmountPay = new Label
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				FontSize = 25,
				VerticalOptions = LayoutOptions.Center,
				TextColor = navy,
				FontAttributes = FontAttributes.None
			};
			var amountPayTap = new TapGestureRecognizer();
			amountPayTap.Tapped += SwitchTwo;
			lblAmountPay.GestureRecognizers.Add(amountPayTap);
			var amountPayValue = CreateSwitchCell(2, 2);
			amountPayValue.Children.Add(lblAmountPay);
			switchGrid.Children.Add(amountPayValue);

			switchRow.Children.Add(switchGrid);
			amountPanel.Children.Add(switchRow);

			// Preset amounts
			var presetRow = new StackLayout
			{
				Orientation = StackOrientation.Horizontal,
				HorizontalOptions = LayoutOptions.EndAndExpand,
				Margin = new Thickness(0, 20, 10, 0)
			};
			foreach (var preset in new[] { "50", "100", "200", "500" })
			{
				presetRow.Children.Add(CreatePresetButton(preset, navy, pale));
			}
			amountPanel.Children.Add(presetRow);

			// Fee and exchange rate
			var infoRow = new StackLayout
			{
				Orientation = StackOrientation.Horizontal,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Padding = new Thickness(10)
			};
			lblFee = new Label
			{
				Text = "",
				FontAttributes = FontAttributes.Bold,
				TextColor = red,
				FontSize = 12,
				HorizontalOptions = LayoutOptions.StartAndExpand
			};
			infoRow.Children.Add(lblFee);
			lblExchange = new Label
			{
				Text = "",
				FontAttributes = FontAttributes.Bold,
				TextColor = red,
				FontSize = 12,
				HorizontalOptions = LayoutOptions.End,
				Margin = new Thickness(0, 0, 10, 0)
			};
			infoRow.Children.Add(lblExchange);
			amountPanel.Children.Add(infoRow);

			mainGrid.Children.Add(amountPanel);

			// Keypad
			var keypad = new Grid
			{
				Padding = new Thickness(20, 10, 20, 10),
				ColumnSpacing = 5,
				BackgroundColor = pale
			};
			Grid.SetRow(keypad, 3);
			for (int column = 0; column < 3; column++)
			{
				keypad.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
			}
			for (int row = 0; row < 5; row++)
			{
				keypad.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
			}

			var keys = new[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "00", "0" };
			for (int i = 0; i < keys.Length; i++)
			{
				keypad.Children.Add(CreateKeyButton(keys[i], i / 3, i % 3, navy));
			}

			var deleteKey = new IconImage
			{
				Icon = "ion-ios-backspace",
				IconSize = 35,
				IconColor = navy
			};
			Grid.SetRow(deleteKey, 3);
			Grid.SetColumn(deleteKey, 2);
			var deleteTap = new TapGestureRecognizer();
			deleteTap.Tapped += OnDelete;
			deleteKey.GestureRecognizers.Add(deleteTap);
			keypad.Children.Add(deleteKey);

			var continueButton = new Button
			{
				Text = (string)new TranslateExtension { Text = "continue" }.ProvideValue(null),
				Margin = new Thickness(20, 0, 20, 20),
				VerticalOptions = LayoutOptions.EndAndExpand,
				BackgroundColor = navy,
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

		private static StackLayout CreateSwitchCell(int row, int column)
		{
			var cell = new StackLayout
			{
				VerticalOptions = LayoutOptions.CenterAndExpand,
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				Spacing = 0
			};
			Grid.SetRow(cell, row);
			Grid.SetColumn(cell, column);
			return cell;
		}

		/// <summary>
		/// Every preset button uses the OnSetNumber handler, and each button's Text holds its
		/// amount.
		/// </summary>
		private Button CreatePresetButton(string text, Color textColor, Color borderColor)
		{
			var button = new Button
			{
				FontAttributes = FontAttributes.Bold,
				Text = text,
				BorderWidth = 2,
				WidthRequest = 60,
				TextColor = textColor,
				BackgroundColor = Color.White,
				BorderColor = borderColor,
				BorderRadius = 12,
				HeightRequest = 25
			};
			button.Clicked += OnSetNumber;
			return button;
		}

		/// <summary>
		/// Sets the grid row and column on the button, so callers only need to add it to the
		/// keypad.
		/// </summary>
		private Button CreateKeyButton(string text, int row, int column, Color textColor)
		{
			var button = new Button
			{
				FontSize = 30,
				Text = text,
				TextColor = textColor,
				HeightRequest = 30
			};
			Grid.SetRow(button, row);
			Grid.SetColumn(button, column);
			button.Clicked += OnSelectNumber;
			return button;
		}
	}
}
