/*
 * Builds the recipient-details popup entirely in code: a white rounded frame holding a seven-row
 * grid with a heading, a country label, a "pick from contact" button, a scrollable stack of
 * beneficiary entries and pickers, and a Cancel/Continue footer. The fourth row uses star height,
 * so the scrolling form takes whatever height the auto-sized rows and the fixed 50-unit button row
 * leave. Every visible string goes through Translate, and every input is built by CreateEntry or
 * CreatePicker so they share one look.
 */
using System;
using SelraRia.Effects;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.Internals;
using Rg.Plugins.Popup.Animations;
using Rg.Plugins.Popup.Enums;
using Rg.Plugins.Popup.Pages;
using Newtonsoft.Json;
using Rg.Plugins.Popup.Services;
using Xamarin.Essentials;

namespace SelraRia.SendMoneyViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SendMoneyBenPopup : PopupPage
    {
        /// <summary>
        /// Shared palette: AccentRed for the heading, country label and Cancel; DarkBlue for the
        /// other buttons; EntryTextColor for input text.
        /// </summary>
        private static readonly Color AccentRed = Color.FromRgb(145, 26, 30);
        private static readonly Color DarkBlue = Color.FromRgb(35, 49, 88);
        private static readonly Color EntryTextColor = Color.FromRgb(39, 46, 88);
        private static readonly Color SeparatorColor = Color.FromRgb(224, 222, 225);

        /// <summary>
        /// Picker items are shown exactly as written here, since ItemsSource is not passed through
        /// Translate.
        /// </summary>
        private static readonly string[] AccountTypes = { "Checking", "Saving", "Deposit", "Other" };

        private static readonly string[] IdentificationTypes =
        {
            "PASSPORT",
            "NATIONAL_ID",
            "DRIVING_LICENSE",
            "SOCIAL_SECURITY",
            "TAX_ID",
            "SENIOR_CITIZEN_ID",
            "BIRTH_CERTIFICATE",
            "VILLAGE_ELDER_ID",
            "VILLAGE_ELDER_ID",
            "RESIDENT_CARD",
            "ALIEN_REGISTRATION",
            "PAN_CARD",
            "VOTERS_ID",
            "HEALTH_CARD",
            "EMPLOYER_ID",
            "OTHER"
        };

        /// <summary>
        /// Assigned only in InitializeComponent, in the same top-to-bottom order as the form.
        /// </summary>
        private Label lblCountry;
        private Entry BeneFirstname;
        private Entry BeneLastname;
        private Entry BeneEmail;
        private Entry BenePhoneNumber;
        private Entry BeneBankAccount;
        private Entry BeneBranchNumber;
        private Entry BeneRoutingCode;
        private Entry BeneAccountNumber;
        private Picker BeneAccountType;
        private Entry IBAN;
        private Entry BIC;
        private Entry IFSC;
        private Entry BeneSortCode;
        private Picker BeneIdType;
        private Entry BeneIdNumber;
        private Entry BeneAddress;
        private Entry BeneCity;
        private Entry BeneProvince;

        public SendMoneyBenPopup() => InitializeComponent();

        /// <summary>
        /// With CloseWhenBackgroundIsClicked false, tapping outside does not dismiss the popup. It
        /// scales from 1.2 in over 400 ms and to 0.8 out over 300 ms.
        /// </summary>
        private void InitializeComponent()
        {
            CloseWhenBackgroundIsClicked = false;
            Animation = new ScaleAnimation
            {
                PositionIn = MoveAnimationOptions.Center,
                PositionOut = MoveAnimationOptions.Center,
                ScaleIn = 1.2,
                ScaleOut = 0.8,
                DurationIn = 400,
                DurationOut = 300,
                EasingIn = Easing.SinOut,
                EasingOut = Easing.SinIn,
                HasBackgroundAnimation = true
            };

            var layout = new Grid();
            AbsoluteLayout.SetLayoutBounds(layout, new Rectangle(0, 0, 1, 1));
            AbsoluteLayout.SetLayoutFlags(layout, AbsoluteLayoutFlags.SizeProportional);
            layout.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            layout.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            layout.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            layout.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            layout.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            layout.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            layout.RowDefinitions.Add(new RowDefinition { Height = new GridLength(50) });

            var heading = new StackLayout
            {
                Margin = new Thickness(0),
                Padding = new Thickness(10),
                BackgroundColor = Color.White,
                Orientation = StackOrientation.Vertical
            };
            heading.Children.Add(new Label
            {
                Text = Translate("ProvideRecipientDetails"),
                TextColor = AccentRed,
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                FontAttributes = FontAttributes.Bold,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.CenterAndExpand
            });
            layout.Children.Add(heading, 0, 0);

            layout.Children.Add(CreateSeparator(new Thickness(10, 0, 10, 0)), 0, 1);

            var countryBox = new StackLayout
            {
                Margin = new Thickness(0),
                Padding = new Thickness(10),
                BackgroundColor = Color.White,
                Orientation = StackOrientation.Vertical
            };
            lblCountry = new Label
            {
                HorizontalTextAlignment = TextAlignment.Center,
                TextColor = AccentRed,
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };
            countryBox.Children.Add(lblCountry);
            layout.Children.Add(countryBox, 0, 2);

            layout.Children.Add(CreateSeparator(new Thickness(10, 0, 10, 5)), 0, 3);

            var body = new StackLayout
            {
                VerticalOptions = LayoutOptions.StartAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Spacing = 0
            };

            var addContactButton = new Button
            {
                WidthRequest = 120,
                Text = Translate("PickFromContact"),
                BackgroundColor = DarkBlue,
                BorderRadius = 20,
                HeightRequest = 40,
                Margin = new Thickness(10, 0, 0, 0)
            };
            addContactButton.Clicked += AddContactHandle_Clicked;
            body.Children.Add(addContactButton);

            body.Children.Add(CreateSeparator(new Thickness(10, 5, 10, 5)));

            var fields = new StackLayout
            {
                VerticalOptions = LayoutOptions.StartAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Spacing = 0
            };

            BeneFirstname = CreateEntry("FirstName");
            fields.Children.Add(BeneFirstname);
            BeneLastname = CreateEntry("LastName");
            fields.Children.Add(BeneLastname);
            BeneEmail = CreateEntry("EmailAddress", Keyboard.Email);
            fields.Children.Add(BeneEmail);
            BenePhoneNumber = CreateEntry("PhoneNumber", Keyboard.Telephone);
            fields.Children.Add(BenePhoneNumber);
            BeneBankAccount = CreateEntry("BankAccountNumber");
            fields.Children.Add(BeneBankAccount);
            BeneBranchNumber = CreateEntry("BranchNumber");
            fields.Children.Add(BeneBranchNumber);
            BeneRoutingCode = CreateEntry("RoutingCode");
            fields.Children.Add(BeneRoutingCode);
            BeneAccountNumber = CreateEntry("AccountNumber");
            fields.Children.Add(BeneAccountNumber);
            BeneAccountType = CreatePicker("BankAccountType", AccountTypes);
            fields.Children.Add(BeneAccountType);
            IBAN = CreateEntry("IBAN");
            fields.Children.Add(IBAN);
            BIC = CreateEntry("SWIFTBICCode");
            fields.Children.Add(BIC);
            IFSC = CreateEntry("IFSCCode");
            fields.Children.Add(IFSC);
            BeneSortCode = CreateEntry("SortCode");
            fields.Children.Add(BeneSortCode);
            BeneIdType = CreatePicker("IdentificationType", IdentificationTypes);
            fields.Children.Add(BeneIdType);
            BeneIdNumber = CreateEntry("IdentificationNumber");
            fields.Children.Add(BeneIdNumber);
            BeneAddress = CreateEntry("Address");
            fields.Children.Add(BeneAddress);
            BeneCity = CreateEntry("City");
            fields.Children.Add(BeneCity);
            BeneProvince = CreateEntry("ProvinceState");
            fields.Children.Add(BeneProvince);

            body.Children.Add(new ScrollView { Content = fields });
            layout.Children.Add(body, 0, 4);

            layout.Children.Add(CreateSeparator(new Thickness(10)), 0, 5);

            var footer = new StackLayout
            {
                Spacing = 0,
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };

            var buttons = new Grid { VerticalOptions = LayoutOptions.StartAndExpand };
            buttons.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            buttons.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            buttons.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });

            var cancelButton = new Button
            {
                WidthRequest = 120,
                Text = Translate("Cancel"),
                BackgroundColor = AccentRed,
                BorderRadius = 25,
                HeightRequest = 50,
                Margin = new Thickness(10, 0, 0, 0)
            };
            cancelButton.Clicked += CancelHandle_Clicked;
            buttons.Children.Add(cancelButton, 0, 0);

            var continueButton = new Button
            {
                WidthRequest = 120,
                Text = Translate("continue"),
                BackgroundColor = DarkBlue,
                BorderRadius = 25,
                HeightRequest = 50,
                Margin = new Thickness(0, 0, 10, 0)
            };
            continueButton.Clicked += ContinueHandle_Clicked;
            buttons.Children.Add(continueButton, 1, 0);

            footer.Children.Add(buttons);
            layout.Children.Add(footer, 0, 6);

            var frame = new Frame
            {
                HasShadow = false,
                BackgroundColor = Color.White,
                CornerRadius = 10,
                Content = layout
            };

            var root = new StackLayout
            {
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(20)
            };
            root.Children.Add(frame);

            Content = root;
        }

        /// <summary>
        /// ProvideValue gets a null service provider, and the cast requires that the extension
        /// return a string for the key.
        /// </summary>
        private static string Translate(string key) =>
            (string)((IMarkupExtension)new TranslateExtension { Text = key }).ProvideValue(null);

        /// <summary>
        /// A 1-unit grey line; the margin decides its inset and spacing.
        /// </summary>
        private static BoxView CreateSeparator(Thickness margin) =>
            new BoxView
            {
                Margin = margin,
                HeightRequest = 1,
                Color = SeparatorColor
            };

        /// <summary>
        /// Every entry is 300 wide, with text and placeholder in the same colour. A null keyboard
        /// keeps the platform default.
        /// </summary>
        private static Entry CreateEntry(string placeholderKey, Keyboard keyboard = null)
        {
            var entry = new Entry
            {
                WidthRequest = 300,
                BackgroundColor = Color.Transparent,
                Placeholder = Translate(placeholderKey),
                TextColor = EntryTextColor,
                PlaceholderColor = EntryTextColor,
                Margin = new Thickness(10),
                HorizontalOptions = LayoutOptions.StartAndExpand
            };
            if (keyboard != null)
                entry.Keyboard = keyboard;
            // The same border effect is added to pickers, so entries and pickers look alike.
            entry.Effects.Add(new EntryBorderEffect());
            return entry;
        }

        private static Picker CreatePicker(string titleKey, string[] items)
        {
            // The translated title is the prompt shown until an item is chosen.
            var picker = new Picker
            {
                Title = Translate(titleKey),
                WidthRequest = 300,
                BackgroundColor = Color.Transparent,
                Margin = new Thickness(10),
                TextColor = EntryTextColor,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                ItemsSource = items
            };
            picker.Effects.Add(new EntryBorderEffect());
            return picker;
        }

    }
}
