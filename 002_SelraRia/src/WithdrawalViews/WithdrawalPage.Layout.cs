/*
 * Builds the withdrawal page's view tree in code: a scroll view wraps a four-row grid that holds
 * an option selector row, an amount panel and a numeric keypad. Controls that handlers need to
 * read or restyle are kept in fields, and everything else stays local to its builder method. Every
 * tap and click is routed to handler methods of this partial class: ShowOptions, SwitchOne,
 * SwitchTwo, OnSetNumber, OnSelectNumber, OnDelete and ContinueHandle_Clicked. The fields are only
 * assigned while InitializeComponent runs, so they are null until it has finished.
 */
using System.Net.Http;
using Plugin.Iconize;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace SelraRia.WithdrawalViews
{
    public partial class WithdrawalPage : ContentPage
    {
        /// <summary>
        /// Palette shared by all builders below. The left amount column uses DarkRed and the right
        /// pay column uses DarkBlue, so the two fields read as separate sides.
        /// </summary>
        private static readonly Color DarkBlue = Color.FromHex("#272E58");
        private static readonly Color DarkRed = Color.FromHex("#911A1E");
        private static readonly Color LightBlue = Color.FromHex("#E8ECF8");
        private static readonly Color PageGray = Color.FromHex("#E0DEE1");

        /// <summary>
        /// These controls are kept as fields so handlers can reach them after layout. Each is
        /// assigned exactly once, inside the builder that creates it.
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
        /// The root grid has three Auto rows and one Star row. The builders attach their sections
        /// to rows 1, 2 and 3, so the keypad in the Star row takes the remaining height. The
        /// ScrollView lets the whole stack scroll when it is taller than the screen.
        /// </summary>
        private void InitializeComponent()
        {
            ControlTemplate = (ControlTemplate)Application.Current.Resources["NotificationPageTemplate"];
            BackgroundColor = PageGray;

            var rootGrid = new Grid { RowSpacing = 0 };
            rootGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            rootGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            rootGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            rootGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });

            rootGrid.Children.Add(CreateOptionLayout());
            rootGrid.Children.Add(CreateAmountLayout());
            rootGrid.Children.Add(CreateKeypad());

            Content = new ScrollView { Content = rootGrid };
        }

        /// <summary>
        /// Builds the horizontal selector row. The button and the arrow icon both subscribe
        /// ShowOptions, so tapping the text or the arrow has the same effect. The button starts
        /// with empty text.
        /// </summary>
        private StackLayout CreateOptionLayout()
        {
            var optionLayout = new StackLayout
            {
                Margin = new Thickness(0, 2, 0, 0),
                BackgroundColor = Color.White,
                Opacity = 0.7,
                Orientation = StackOrientation.Horizontal
            };
            // Row 1 of the root grid.
            Grid.SetRow(optionLayout, 1);

            btnOption = new Button
            {
                Text = "",
                FontAttributes = FontAttributes.Bold,
                TextColor = DarkBlue,
                Margin = new Thickness(10, 0)
            };
            btnOption.Clicked += ShowOptions;
            optionLayout.Children.Add(btnOption);

            // EndAndExpand takes the spare width of the horizontal stack, which pushes the arrow
            // to the right edge. The right margin of 20 keeps it off the border.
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
            optionLayout.Children.Add(optionIcon);

            return optionLayout;
        }

        /// <summary>
        /// Builds the two-sided amount panel, then the preset-amount buttons and the fee and
        /// exchange labels beneath it. The left column (btnAmount, lblAmount) is wired to
        /// SwitchOne. The right column (btnAmountPay, lblAmountPay) is wired to SwitchTwo.
        /// </summary>
        private StackLayout CreateAmountLayout()
        {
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

            // A 3x3 grid. Row heights are 50 for the headers, 1, and 25 for the values. Column
            // widths are Star, 1 and Star, so the two sides split the width equally around a
            // one-unit centre column.
            var amountGrid = new Grid { HorizontalOptions = LayoutOptions.FillAndExpand };
            amountGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(50) });
            amountGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });
            amountGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(25) });
            amountGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            amountGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1) });
            amountGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            var amountHeader = CreateAmountCell(0, 0);
            btnAmount = new Button
            {
                FontAttributes = FontAttributes.Bold,
                Text = "Top Up (MaxiRand)",
                TextColor = DarkRed,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Button))
            };
            // Tapping the header button and tapping the value label below it both call SwitchOne.
            btnAmount.Clicked += SwitchOne;
            amountHeader.Children.Add(btnAmount);
            // Thin DarkRed underline below the left header, matching the header text colour.
            boxAmount = new BoxView
            {
                BackgroundColor = DarkRed,
                HeightRequest = 1,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Margin = new Thickness(0)
            };
            amountHeader.Children.Add(boxAmount);
            amountGrid.Children.Add(amountHeader);

            // Vertical divider in the middle column. The row span of 3 runs it through headers and
            // values, and the vertical margin of 10 insets its ends.
            var separator = new BoxView
            {
                BackgroundColor = DarkBlue,
                Opacity = 0.1,
                Margin = new Thickness(0, 10)
            };
            Grid.SetRowSpan(separator, 3);
            Grid.SetColumn(separator, 1);
            amountGrid.Children.Add(separator);

            // Right header cell at row 0, column 2, past the one-unit divider column.
            var amountPayHeader = CreateAmountCell(0, 2);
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

            // Value cell at row 2, directly under the left header in column 0.
            var amountValue = CreateAmountCell(2, 0);
            lblAmount = new Label
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                FontSize = 25,
                VerticalOptions = LayoutOptions.Center,
                TextColor = DarkRed,
                FontAttributes = FontAttributes.Bold
            };
            // The label gets its own tap recognizer because a Label has no Clicked event. Tapping
            // the value selects the same side as the header button.
            var amountTap = new TapGestureRecognizer();
            amountTap.Tapped += SwitchOne;
            lblAmount.GestureRecognizers.Add(amountTap);
            amountValue.Children.Add(lblAmount);
            amountGrid.Children.Add(amountValue);

            var amountPayValue = CreateAmountCell(2, 2);
            // The pay value is styled DarkBlue and not bold, unlike the bold DarkRed amount value.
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

            switchLayout.Children.Add(amountGrid);
            amountLayout.Children.Add(switchLayout);

            // Preset buttons sit right-aligned via EndAndExpand. They all share OnSetNumber, so
            // that handler can only tell them apart through the sender, for example by its Text of
            // 50, 100, 200 or 500.
            var presetLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                Margin = new Thickness(0, 20, 10, 0)
            };
            presetLayout.Children.Add(CreatePresetButton("50"));
            presetLayout.Children.Add(CreatePresetButton("100"));
            presetLayout.Children.Add(CreatePresetButton("200"));
            presetLayout.Children.Add(CreatePresetButton("500"));
            amountLayout.Children.Add(presetLayout);

            var infoLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(10)
            };
            // The fee label expands from the start and the exchange label is pinned to the end,
            // which keeps them at opposite sides of the row. Both start empty.
            lblFee = new Label
            {
                Text = "",
                FontAttributes = FontAttributes.Bold,
                TextColor = DarkRed,
                FontSize = 12,
                HorizontalOptions = LayoutOptions.StartAndExpand
            };
            infoLayout.Children.Add(lblFee);
            lblExchange = new Label
            {
                Text = "",
                FontAttributes = FontAttributes.Bold,
                TextColor = DarkRed,
                FontSize = 12,
                HorizontalOptions = LayoutOptions.End,
                Margin = new Thickness(0, 0, 10, 0)
            };
            infoLayout.Children.Add(lblExchange);
            amountLayout.Children.Add(infoLayout);

            return amountLayout;
        }

        /// <summary>
        /// Keypad layout has 3 equal columns and 5 equal rows. Rows 0 to 2 hold digits 1 to 9. Row
        /// 3 holds "00", "0" and the delete icon. Row 4 holds the full-width continue button.
        /// </summary>
        private Grid CreateKeypad()
        {
            var keypad = new Grid
            {
                Padding = new Thickness(20, 10, 20, 10),
                ColumnSpacing = 5,
                BackgroundColor = LightBlue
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

            for (int digit = 1; digit <= 9; digit++)
            {
                // Zero-based placement: row is (digit-1)/3 and column is (digit-1)%3. Digit 5
                // gives (4/3, 4%3) = row 1, column 1, and digit 7 gives row 2, column 0.
                keypad.Children.Add(CreateKeypadButton(digit.ToString(), (digit - 1) / 3, (digit - 1) % 3));
            }
            keypad.Children.Add(CreateKeypadButton("00", 3, 0));
            keypad.Children.Add(CreateKeypadButton("0", 3, 1));

            // The delete control is an icon with a tap recognizer rather than a button, placed in
            // row 3, column 2 beside "0".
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

            // The caption is resolved by calling TranslateExtension.ProvideValue directly in code
            // for the "continue" key, passing null as the service provider. The result is cast to
            // string.
            var continueButton = new Button
            {
                Text = (string)((IMarkupExtension)new TranslateExtension { Text = "continue" }).ProvideValue(null),
                Margin = new Thickness(20, 0, 20, 20),
                VerticalOptions = LayoutOptions.EndAndExpand,
                BackgroundColor = DarkBlue,
                CornerRadius = 25,
                HeightRequest = 50
            };
            // Spans all three columns of the last row. EndAndExpand plus the bottom margin keeps
            // it at the bottom of its cell.
            Grid.SetRow(continueButton, 4);
            Grid.SetColumnSpan(continueButton, 3);
            continueButton.Clicked += ContinueHandle_Clicked;
            keypad.Children.Add(continueButton);

            return keypad;
        }

        /// <summary>
        /// Returns a centred, zero-spacing stack with its grid row and column already attached. The
        /// caller still has to add it to the grid's Children.
        /// </summary>
        private static StackLayout CreateAmountCell(int row, int column)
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
        /// Each preset button has the same size and border styling. Only its Text differs, and
        /// OnSetNumber receives it as sender.
        /// </summary>
        private Button CreatePresetButton(string text)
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
                CornerRadius = 12,
                HeightRequest = 25
            };
            button.Clicked += OnSetNumber;
            return button;
        }

        /// <summary>
        /// Every digit and "00" button shares OnSelectNumber, so the handler depends on the
        /// button's Text to know which key was pressed. The caller supplies the grid position.
        /// </summary>
        private Button CreateKeypadButton(string text, int row, int column)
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
