/*
 * Builds the page's controls in code rather than XAML, all inside a scroll view: an option
 * selector row, a two-column amount area with tappable headers and values, quick-amount buttons,
 * fee and exchange labels, and a keypad ending in a continue button. Controls that need updating
 * later are kept in fields.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Plugin.Iconize;
using Plugin.SecureStorage;
using Newtonsoft.Json;
using Plugin.Fingerprint;
using Rg.Plugins.Popup.Pages;
using Xamarin.Essentials;
using System.Net.Http;
using Rg.Plugins.Popup.Services;
using Plugin.Fingerprint.Abstractions;
using PayPal.Forms.Abstractions.Enum;
using PayPal.Forms.Abstractions;

namespace SelraRia.SendMoneyViews
{
	public partial class WalletToCard : ContentPage
	{
        /// <summary>
        /// Serializer settings that skip null values and ignore JSON members with no matching
        /// property.
        /// </summary>
        JsonSerializerSettings jsonSettings = new JsonSerializerSettings() { NullValueHandling = NullValueHandling.Ignore, MissingMemberHandling = MissingMemberHandling.Ignore };

        private Button btnOption;
        private Button btnAmount;
        private BoxView boxAmount;
        private Button btnAmountPay;
        private BoxView boxAmountPay;
        private Label lblAmount;
        private Label lblAmountPay;
        private Label lblFee;
        private Label lblExchange;

        static readonly Color DarkColor = Color.FromHex("#272E58");
        static readonly Color AccentColor = Color.FromHex("#911A1E");
        static readonly Color LightColor = Color.FromHex("#E8ECF8");

		public WalletToCard (double FullBalance)
		{
			InitializeComponent ();

		}

        /// <summary>
        /// The application resources must hold NotificationPageTemplate, since the dictionary
        /// lookup throws on a missing key.
        /// </summary>
        private void InitializeComponent()
        {
            ControlTemplate = (ControlTemplate)Application.Current.Resources["NotificationPageTemplate"];
            BackgroundColor = Color.FromHex("#E0DEE1");

            var mainGrid = new Grid { RowSpacing = 0 };
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });

            // Option selector
            var optionLayout = new StackLayout
            {
                Margin = new Thickness(0, 2, 0, 0),
                BackgroundColor = Color.White,
                Opacity = 0.7,
                Orientation = StackOrientation.Horizontal
            };
            Grid.SetRow(optionLayout, 1);

            btnOption = new Button
            {
                Text = "",
                FontAttributes = FontAttributes.Bold,
                TextColor = DarkColor,
                Margin = new Thickness(10, 0)
            };
            btnOption.Clicked += ShowOptions;
            optionLayout.Children.Add(btnOption);

            var optionArrow = new IconImage
            {
                Icon = "ion-ios-arrow-down",
                Margin = new Thickness(0, 0, 20, 0),
                IconSize = 25,
                IconColor = DarkColor,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            var optionArrowTap = new TapGestureRecognizer();
            optionArrowTap.Tapped += ShowOptions;
            optionArrow.GestureRecognizers.Add(optionArrowTap);
            optionLayout.Children.Add(optionArrow);
            mainGrid.Children.Add(optionLayout);

            // Amount area
            var amountLayout = new StackLayout
            {
                Margin = new Thickness(0),
                Padding = new Thickness(5, 0, 0, 0),
                BackgroundColor = Color.White,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            Grid.SetRow(amountLayout, 2);

            var switchLayout = new StackLayout
            {
                Margin = new Thickness(0),
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            Grid.SetRow(switchLayout, 1);

            var amountGrid = new Grid { HorizontalOptions = LayoutOptions.FillAndExpand };
            amountGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(50) });
            amountGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });
            amountGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(25) });
            amountGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            amountGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1) });
            amountGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            var amountHeader = new StackLayout
            {
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Spacing = 0
            };
            Grid.SetRow(amountHeader, 0);
            Grid.SetColumn(amountHeader, 0);
            btnAmount = new Button
            {
                FontAttributes = FontAttributes.Bold,
                Text = "Top Up (MaxiRand)",
                TextColor = AccentColor,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Button))
            };
            btnAmount.Clicked += SwitchOne;
            amountHeader.Children.Add(btnAmount);
            boxAmount = new BoxView
            {
                BackgroundColor = AccentColor,
                HeightRequest = 1,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Margin = new Thickness(0)
            };
            amountHeader.Children.Add(boxAmount);
            amountGrid.Children.Add(amountHeader);

            var divider = new BoxView
            {
                BackgroundColor = DarkColor,
                Opacity = 0.1,
                Margin = new Thickness(0, 10)
            };
            Grid.SetRowSpan(divider, 3);
            Grid.SetColumn(divider, 1);
            amountGrid.Children.Add(divider);

            var amountPayHeader = new StackLayout
            {
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Spacing = 0
            };
            Grid.SetRow(amountPayHeader, 0);
            Grid.SetColumn(amountPayHeader, 2);
            btnAmountPay = new Button
            {
                Text = "You Pay (ZAR)",
                TextColor = DarkColor,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Button))
            };
            btnAmountPay.Clicked += SwitchTwo;
            amountPayHeader.Children.Add(btnAmountPay);
            boxAmountPay = new BoxView
            {
                BackgroundColor = DarkColor,
                HeightRequest = 1,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Margin = new Thickness(0)
            };
            amountPayHeader.Children.Add(boxAmountPay);
            amountGrid.Children.Add(amountPayHeader);

            var amountValueLayout = new StackLayout
            {
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Spacing = 0
            };
            Grid.SetRow(amountValueLayout, 2);
            Grid.SetColumn(amountValueLayout, 0);
            lblAmount = new Label
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                FontSize = 25,
                VerticalOptions = LayoutOptions.Center,
                TextColor = AccentColor,
                FontAttributes = FontAttributes.Bold
            };
            var amountTap = new TapGestureRecognizer();
            amountTap.Tapped += SwitchOne;
            lblAmount.GestureRecognizers.Add(amountTap);
            amountValueLayout.Children.Add(lblAmount);
            amountGrid.Children.Add(amountValueLayout);

            var amountPayValueLayout = new StackLayout
            {
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Spacing = 0
            };
            Grid.SetRow(amountPayValueLayout, 2);
            Grid.SetColumn(amountPayValueLayout, 2);
            lblAmountPay = new Label
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                FontSize = 25,
                VerticalOptions = LayoutOptions.Center,
                TextColor = DarkColor,
                FontAttributes = FontAttributes.None
            };
            var amountPayTap = new TapGestureRecognizer();
            amountPayTap.Tapped += SwitchTwo;
            lblAmountPay.GestureRecognizers.Add(amountPayTap);
            amountPayValueLayout.Children.Add(lblAmountPay);
            amountGrid.Children.Add(amountPayValueLayout);

            switchLayout.Children.Add(amountGrid);
            amountLayout.Children.Add(switchLayout);

            // Quick amounts
            var quickAmountsLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                Margin = new Thickness(0, 20, 10, 0)
            };
            quickAmountsLayout.Children.Add(CreateQuickAmountButton("50"));
            quickAmountsLayout.Children.Add(CreateQuickAmountButton("100"));
            quickAmountsLayout.Children.Add(CreateQuickAmountButton("200"));
            quickAmountsLayout.Children.Add(CreateQuickAmountButton("500"));
            amountLayout.Children.Add(quickAmountsLayout);

            // Fee and exchange rate
            var infoLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(10)
            };
            lblFee = new Label
            {
                Text = "",
                FontAttributes = FontAttributes.Bold,
                TextColor = AccentColor,
                FontSize = 12,
                HorizontalOptions = LayoutOptions.StartAndExpand
            };
            infoLayout.Children.Add(lblFee);
            lblExchange = new Label
            {
                Text = "",
                FontAttributes = FontAttributes.Bold,
                TextColor = AccentColor,
                FontSize = 12,
                HorizontalOptions = LayoutOptions.End,
                Margin = new Thickness(0, 0, 10, 0)
            };
            infoLayout.Children.Add(lblExchange);
            amountLayout.Children.Add(infoLayout);
            mainGrid.Children.Add(amountLayout);

            // Keypad
            var keypadGrid = new Grid
            {
                Padding = new Thickness(20, 10, 20, 10),
                ColumnSpacing = 5,
                BackgroundColor = LightColor
            };
            Grid.SetRow(keypadGrid, 3);
            for (int i = 0; i < 3; i++)
                keypadGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            for (int i = 0; i < 5; i++)
                keypadGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });

            keypadGrid.Children.Add(CreateKeypadButton("1", 0, 0));
            keypadGrid.Children.Add(CreateKeypadButton("2", 0, 1));
            keypadGrid.Children.Add(CreateKeypadButton("3", 0, 2));
            keypadGrid.Children.Add(CreateKeypadButton("4", 1, 0));
            keypadGrid.Children.Add(CreateKeypadButton("5", 1, 1));
            keypadGrid.Children.Add(CreateKeypadButton("6", 1, 2));
            keypadGrid.Children.Add(CreateKeypadButton("7", 2, 0));
            keypadGrid.Children.Add(CreateKeypadButton("8", 2, 1));
            keypadGrid.Children.Add(CreateKeypadButton("9", 2, 2));
            keypadGrid.Children.Add(CreateKeypadButton("00", 3, 0));
            keypadGrid.Children.Add(CreateKeypadButton("0", 3, 1));

            var deleteIcon = new IconImage
            {
                Icon = "ion-ios-backspace",
                IconSize = 35,
                IconColor = DarkColor
            };
            Grid.SetRow(deleteIcon, 3);
            Grid.SetColumn(deleteIcon, 2);
            var deleteTap = new TapGestureRecognizer();
            deleteTap.Tapped += OnDelete;
            deleteIcon.GestureRecognizers.Add(deleteTap);
            keypadGrid.Children.Add(deleteIcon);

            var continueText = new TranslateExtension { Text = "continue" };
            var continueButton = new Button
            {
                Text = (string)((IMarkupExtension)continueText).ProvideValue(null),
                Margin = new Thickness(20, 0, 20, 20),
                VerticalOptions = LayoutOptions.EndAndExpand,
                BackgroundColor = DarkColor,
                BorderRadius = 25,
                HeightRequest = 50
            };
            Grid.SetRow(continueButton, 4);
            Grid.SetColumnSpan(continueButton, 3);
            continueButton.Clicked += ContinueHandle_Clicked;
            keypadGrid.Children.Add(continueButton);

            mainGrid.Children.Add(keypadGrid);

            Content = new ScrollView { Content = mainGrid };
        }

        /// <summary>
        /// All quick-amount buttons share one click handler, separate from the keypad's.
        /// </summary>
        private Button CreateQuickAmountButton(string text)
        {
            var button = new Button
            {
                FontAttributes = FontAttributes.Bold,
                Text = text,
                BorderWidth = 2,
                WidthRequest = 60,
                TextColor = DarkColor,
                BackgroundColor = Color.White,
                BorderColor = LightColor,
                BorderRadius = 12,
                HeightRequest = 25
            };
            button.Clicked += OnSetNumber;
            return button;
        }

        /// <summary>
        /// Places a digit button at the given keypad cell; every keypad button shares one click
        /// handler.
        /// </summary>
        private Button CreateKeypadButton(string text, int row, int column)
        {
            var button = new Button
            {
                FontSize = 30,
                Text = text,
                TextColor = DarkColor,
                HeightRequest = 30
            };
            Grid.SetRow(button, row);
            Grid.SetColumn(button, column);
            button.Clicked += OnSelectNumber;
            return button;
        }

	}
}
