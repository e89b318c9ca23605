/*
 * Builds the top-up page in code and keeps references to the amount, fee and exchange controls. A
 * four-row grid inside a scroll view holds an option bar, a two-column amount section and a number
 * pad. Taps and clicks go to the page's handler methods.
 */
using Plugin.Iconize;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia.TopupViews
{
    public partial class TopUpPage : ContentPage
    {
        private static readonly Color DarkBlue = Color.FromHex("#272E58");
        private static readonly Color DarkRed = Color.FromHex("#911A1E");
        private static readonly Color LightBlue = Color.FromHex("#E8ECF8");

        /// <summary>
        /// Kept as fields so handlers can change these controls after layout.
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

        /// <summary>
        /// The empty ScrollView is given no row, so it sits in row 0 of the main grid.
        /// </summary>
        private void InitializeComponent()
        {
            ControlTemplate = (ControlTemplate)Application.Current.Resources["NotificationPageTemplate"];
            BackgroundColor = Color.FromHex("#E0DEE1");

            var mainContainer = new Grid { RowSpacing = 0 };
            mainContainer.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            mainContainer.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            mainContainer.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            mainContainer.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });

            // Option bar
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

            var optionIcon = new IconImage
            {
                Icon = "ion-ios-arrow-down",
                IconSize = 25,
                IconColor = DarkBlue,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Margin = new Thickness(0, 0, 20, 0)
            };
            var optionTap = new TapGestureRecognizer();
            optionTap.Tapped += ShowOptions;
            optionIcon.GestureRecognizers.Add(optionTap);
            optionBar.Children.Add(optionIcon);

            mainContainer.Children.Add(optionBar);
            mainContainer.Children.Add(new ScrollView());

            // Amount section
            var widgetContainer = new StackLayout
            {
                Margin = new Thickness(0),
                Padding = new Thickness(5, 0, 0, 0),
                BackgroundColor = Color.White,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            Grid.SetRow(widgetContainer, 2);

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

            var amountHeader = CreateCenteredStack(0, 0);
            btnAmount = new Button
            {
                FontAttributes = FontAttributes.Bold,
                Text = "Top Up (MaxiRand)",
                TextColor = DarkRed,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Button))
            };
            btnAmount.Clicked += SwitchOne;
            amountHeader.Children.Add(btnAmount);
            boxAmount = new BoxView
            {
                BackgroundColor = DarkRed,
                HeightRequest = 1,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Margin = new Thickness(0)
            };
            amountHeader.Children.Add(boxAmount);
            amountGrid.Children.Add(amountHeader);

            var divider = new BoxView
            {
                BackgroundColor = DarkBlue,
                Opacity = 0.1,
                Margin = new Thickness(0, 10)
            };
            Grid.SetRowSpan(divider, 3);
            Grid.SetColumn(divider, 1);
            amountGrid.Children.Add(divider);

            var amountPayHeader = CreateCenteredStack(0, 2);
            btnAmountPay = new Button
            {
                Text = "You Pay (ZAR)",
                TextColor = DarkBlue,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Button))
            };
            btnAmountPay.Clicked += SwitchTwo;
            amountPayHeader.Children.Add(btnAmountPay);
            boxAmountPay = new BoxView
            {
                BackgroundColor = DarkBlue,
                HeightRequest = 1,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Margin = new Thickness(0)
            };
            amountPayHeader.Children.Add(boxAmountPay);
            amountGrid.Children.Add(amountPayHeader);

            var amountValue = CreateCenteredStack(2, 0);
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

            var amountPayValue = CreateCenteredStack(2, 2);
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
            widgetContainer.Children.Add(amountRow);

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
            widgetContainer.Children.Add(quickAmounts);

            // Fee and exchange rate
            var feeRow = new StackLayout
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
            feeRow.Children.Add(lblFee);
            lblExchange = new Label
            {
                Text = "",
                FontAttributes = FontAttributes.Bold,
                TextColor = DarkRed,
                FontSize = 12,
                HorizontalOptions = LayoutOptions.End,
                Margin = new Thickness(0, 0, 10, 0)
            };
            feeRow.Children.Add(lblExchange);
            widgetContainer.Children.Add(feeRow);

            mainContainer.Children.Add(widgetContainer);

            // Number pad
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
                keypad.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });

            keypad.Children.Add(CreateNumberButton("1", 0, 0));
            keypad.Children.Add(CreateNumberButton("2", 0, 1));
            keypad.Children.Add(CreateNumberButton("3", 0, 2));
            keypad.Children.Add(CreateNumberButton("4", 1, 0));
            keypad.Children.Add(CreateNumberButton("5", 1, 1));
            keypad.Children.Add(CreateNumberButton("6", 1, 2));
            keypad.Children.Add(CreateNumberButton("7", 2, 0));
            keypad.Children.Add(CreateNumberButton("8", 2, 1));
            keypad.Children.Add(CreateNumberButton("9", 2, 2));
            keypad.Children.Add(CreateNumberButton("00", 3, 0));
            keypad.Children.Add(CreateNumberButton("0", 3, 1));

            var iconDelete = new IconImage
            {
                Icon = "ion-ios-backspace",
                IconSize = 35,
                IconColor = DarkBlue
            };
            Grid.SetRow(iconDelete, 3);
            Grid.SetColumn(iconDelete, 2);
            var deleteTap = new TapGestureRecognizer();
            deleteTap.Tapped += OnDelete;
            iconDelete.GestureRecognizers.Add(deleteTap);
            keypad.Children.Add(iconDelete);

            var continueHandle = new Button
            {
                Text = (string)((IMarkupExtension)new TranslateExtension { Text = "continue" }).ProvideValue(null),
                Margin = new Thickness(20, 0, 20, 20),
                VerticalOptions = LayoutOptions.EndAndExpand,
                BackgroundColor = DarkBlue,
                BorderRadius = 25,
                HeightRequest = 50
            };
            Grid.SetRow(continueHandle, 4);
            Grid.SetColumnSpan(continueHandle, 3);
            continueHandle.Clicked += ContinueHandle_Clicked;
            keypad.Children.Add(continueHandle);

            mainContainer.Children.Add(keypad);

            Content = new ScrollView { Content = mainContainer };
        }

        /// <summary>
        /// Fills a cell of the amount grid; columns 0 and 2 hold content, and column 1 is the
        /// 1-unit divider.
        /// </summary>
        private static StackLayout CreateCenteredStack(int row, int column)
        {
            var stack = new StackLayout
            {
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Spacing = 0
            };
            Grid.SetRow(stack, row);
            Grid.SetColumn(stack, column);
            return stack;
        }

        /// <summary>
        /// All quick buttons share OnSetNumber, so only their Text distinguishes them.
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
        /// "00" is a single button.
        /// </summary>
        private Button CreateNumberButton(string text, int row, int column)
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
            return button;
        }
    }
}
