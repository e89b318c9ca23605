/*
 * Builds the pay screen in code, wiring its option bar, amount tabs, preset buttons and keypad to
 * page handlers.
 */
using SelraRia.Resx;
using Plugin.Iconize;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace SelraRia.SendMoneyViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PayPage : ContentPage
    {
        private void InitializeComponent()
        {
            var navy = Color.FromHex("#272E58");
            var red = Color.FromHex("#911A1E");
            var light = Color.FromHex("#E8ECF8");

            ControlTemplate = (ControlTemplate)Application.Current.Resources["NotificationPageTemplate"];
            BackgroundColor = Color.FromHex("#E0DEE1");

            var scroll = new ScrollView();

            var mainGrid = new Grid { RowSpacing = 0 };
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });

            // Option selector bar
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
                TextColor = navy,
                Margin = new Thickness(10, 0)
            };
            btnOption.Clicked += ShowOptions;
            optionBar.Children.Add(btnOption);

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
            optionBar.Children.Add(optionArrow);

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

            var switchLayout = new StackLayout
            {
                Margin = new Thickness(0),
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            Grid.SetRow(switchLayout, 1);

            var switchGrid = new Grid { HorizontalOptions = LayoutOptions.FillAndExpand };
            switchGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(50) });
            switchGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });
            switchGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(25) });
            switchGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            switchGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1) });
            switchGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            var amountTab = new StackLayout
            {
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Spacing = 0
            };
            Grid.SetRow(amountTab, 0);
            Grid.SetColumn(amountTab, 0);

            btnAmount = new Button
            {
                FontAttributes = FontAttributes.Bold,
                Text = "...",
                TextColor = red,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Button))
            };
            btnAmount.Clicked += SwitchOne;
            amountTab.Children.Add(btnAmount);

            boxAmount = new BoxView
            {
                BackgroundColor = red,
                HeightRequest = 1,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Margin = new Thickness(0)
            };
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

            var amountPayTab = new StackLayout
            {
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Spacing = 0
            };
            Grid.SetRow(amountPayTab, 0);
            Grid.SetColumn(amountPayTab, 2);

            btnAmountPay = new Button
            {
                Text = "...",
                TextColor = navy,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Button))
            };
            btnAmountPay.Clicked += SwitchTwo;
            amountPayTab.Children.Add(btnAmountPay);

            boxAmountPay = new BoxView
            {
                BackgroundColor = navy,
                HeightRequest = 1,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Margin = new Thickness(0)
            };
            amountPayTab.Children.Add(boxAmountPay);
            switchGrid.Children.Add(amountPayTab);

            var amountValue = new StackLayout
            {
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Spacing = 0
            };
            Grid.SetRow(amountValue, 2);
            Grid.SetColumn(amountValue, 0);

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
            amountValue.Children.Add(lblAmount);
            switchGrid.Children.Add(amountValue);

            var amountPayValue = new StackLayout
            {
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Spacing = 0
            };
            Grid.SetRow(amountPayValue, 2);
            Grid.SetColumn(amountPayValue, 2);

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
            amountPayValue.Children.Add(lblAmountPay);
            switchGrid.Children.Add(amountPayValue);

            switchLayout.Children.Add(switchGrid);
            amountPanel.Children.Add(switchLayout);

            // Preset amounts
            var quickAmounts = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                Margin = new Thickness(0, 20, 10, 0)
            };
            foreach (var preset in new[] { "50", "100", "200", "500" })
            {
                var presetButton = new Button
                {
                    FontAttributes = FontAttributes.Bold,
                    Text = preset,
                    BorderWidth = 2,
                    WidthRequest = 60,
                    TextColor = navy,
                    BackgroundColor = Color.White,
                    BorderColor = light,
                    BorderRadius = 12,
                    HeightRequest = 25
                };
                presetButton.Clicked += OnSetNumber;
                quickAmounts.Children.Add(presetButton);
            }
            amountPanel.Children.Add(quickAmounts);

            // Fee and exchange details
            var feeLayout = new StackLayout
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
            feeLayout.Children.Add(lblFee);

            lblExchange = new Label
            {
                Text = "",
                FontAttributes = FontAttributes.Bold,
                TextColor = red,
                FontSize = 12,
                HorizontalOptions = LayoutOptions.End,
                Margin = new Thickness(0, 0, 10, 0)
            };
            feeLayout.Children.Add(lblExchange);

            amountPanel.Children.Add(feeLayout);
            mainGrid.Children.Add(amountPanel);

            // Keypad
            var keypad = new Grid
            {
                Padding = new Thickness(20, 10, 20, 10),
                ColumnSpacing = 5,
                BackgroundColor = light
            };
            Grid.SetRow(keypad, 3);
            keypad.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            keypad.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            keypad.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            keypad.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            keypad.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            keypad.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            keypad.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            keypad.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });

            void AddKey(string text, int row, int column)
            {
                var key = new Button
                {
                    FontSize = 30,
                    Text = text,
                    TextColor = navy,
                    HeightRequest = 30
                };
                Grid.SetRow(key, row);
                Grid.SetColumn(key, column);
                key.Clicked += OnSelectNumber;
                keypad.Children.Add(key);
            }

            AddKey("1", 0, 0);
            AddKey("2", 0, 1);
            AddKey("3", 0, 2);
            AddKey("4", 1, 0);
            AddKey("5", 1, 1);
            AddKey("6", 1, 2);
            AddKey("7", 2, 0);
            AddKey("8", 2, 1);
            AddKey("9", 2, 2);
            AddKey("00", 3, 0);
            AddKey("0", 3, 1);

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
                Text = (string)((IMarkupExtension)new TranslateExtension { Text = "continue" }).ProvideValue(null),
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

            scroll.Content = mainGrid;
            Content = scroll;
        }
    }
}
