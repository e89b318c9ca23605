/*
 * Builds the sign-up screen in code and registers a new account holder from it. The constructor
 * lays out a header with a back icon, a framed form, an empty status label and a continue button,
 * keeping the input controls in fields. The public properties read those fields trimmed.
 * Continue_Clicked checks that the required values are present, then PresentPopupPage checks
 * connectivity, email shape and phone length before running RegistryAsync on a pool thread.
 * RegistryAsync calls AccountHolderCreate and marshals the outcome to the UI thread, where an
 * alert is shown and then the top popup page is popped.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Com.OneSignal;
using SelraRia.Connectivity;
using SelraRia.CurrentApp;
using SelraRia.Effects;
using SelraRia.Resources;
using Plugin.DeviceInfo;
using Plugin.Iconize;
using Rg.Plugins.Popup.Services;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SignupPage : ContentPage
    {
        /// <summary>
        /// TextDark is shared by every entry, the date picker, the country label and arrow, and the
        /// title; SeparatorColor is used only for the one-unit lines between form rows.
        /// </summary>
        private static readonly Color TextDark = Color.FromHex("#272E58");
        private static readonly Color SeparatorColor = Color.FromHex("#E0DEE1");

        /// <summary>
        /// These are assigned only in InitializeComponent, which the constructor runs, so the
        /// properties below can read them once the page has been constructed.
        /// </summary>
        private Entry txtFirstName;
        private Entry txtLastName;
        private Entry txtEmail;
        private DatePicker txtBirthDate;
        private Label txtPickCountry;
        private Entry txtPhoneNumber;
        private Entry txtReferralCode;
        /// <summary>
        /// Starts with empty text in the 30-unit row between the form frame and the continue
        /// button.
        /// </summary>
        private Label LowLabel;

        public SignupPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the whole visual tree once. The header columns split 0.5 : 1 : 0.5, so with 360
        /// units of width left inside the 20-unit root margins they are 90, 180 and 90, which keeps
        /// the title centred with the back icon in the left column. In the form grid, fields sit in
        /// even rows with fixed heights of 20 or 30. Separators sit in the odd Auto rows and take
        /// their height from HeightRequest 1.
        /// </summary>
        private void InitializeComponent()
        {
            ControlTemplate = (ControlTemplate)Application.Current.Resources["SignupPageTemplateAbsolute"];
            BackgroundColor = Color.FromHex("#F9FAFE");
            Title = "Sign Up";

            // header with back arrow and title
            var backIcon = new IconImage
            {
                Margin = new Thickness(0, 8, 0, 0),
                Icon = "ion-md-arrow-round-back",
                IconSize = 30,
                IconColor = Color.FromHex("#233158"),
                HorizontalOptions = LayoutOptions.Start
            };
            var backTap = new TapGestureRecognizer();
            backTap.Tapped += Handle_Clicked;
            backIcon.GestureRecognizers.Add(backTap);

            var titleLabel = new Label
            {
                Text = Translate("SignUp"),
                HorizontalTextAlignment = TextAlignment.Center,
                FontAttributes = FontAttributes.Bold,
                TextColor = TextDark,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };

            var header = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(.5, GridUnitType.Star) },
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = new GridLength(.5, GridUnitType.Star) }
                },
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Star }
                }
            };
            header.Children.Add(backIcon, 0, 0);
            header.Children.Add(titleLabel, 1, 0);

            // form fields
            txtFirstName = CreateEntry("FirstName");
            txtLastName = CreateEntry("LastName");
            txtEmail = CreateEntry("EmailAddress");
            txtEmail.Keyboard = Keyboard.Email;

            var birthDateLabel = CreateEntry("DateofBith");
            birthDateLabel.IsEnabled = false;

            txtBirthDate = new DatePicker
            {
                BackgroundColor = Color.Transparent,
                TextColor = TextDark,
                Margin = AndroidMargin(-10)
            };
            txtBirthDate.Effects.Add(new EntryBorderEffect());

            var birthDateGrid = new Grid
            {
                ColumnSpacing = 15,
                Margin = new Thickness(0, 10),
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Star }
                }
            };
            birthDateGrid.Children.Add(new StackLayout { Spacing = 10, Children = { birthDateLabel } }, 0, 0);
            birthDateGrid.Children.Add(new StackLayout { Spacing = 10, Children = { txtBirthDate } }, 1, 0);

            txtPickCountry = new Label
            {
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                BackgroundColor = Color.Transparent,
                Text = Translate("SelectCountry"),
                TextColor = TextDark,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                Margin = AndroidMargin(-10)
            };
            var countryTap = new TapGestureRecognizer();
            countryTap.Tapped += Country_Clicked;
            txtPickCountry.GestureRecognizers.Add(countryTap);

            var countryArrow = new IconLabel
            {
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                Text = "ion-ios-arrow-down",
                TextColor = TextDark,
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Center,
                Margin = AndroidMargin(-10)
            };
            var countryArrowTap = new TapGestureRecognizer();
            countryArrowTap.Tapped += Country_Clicked;
            countryArrow.GestureRecognizers.Add(countryArrowTap);

            txtPhoneNumber = CreateEntry("PhoneNumber");
            txtPhoneNumber.Keyboard = Keyboard.Telephone;
            txtPhoneNumber.Behaviors.Add(new EntryLengthValidatorBehavior { MaxLength = 12 });

            var countryPhoneGrid = new Grid
            {
                ColumnSpacing = 15,
                Margin = new Thickness(0),
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Star }
                }
            };
            countryPhoneGrid.Children.Add(new StackLayout
            {
                Spacing = 10,
                Orientation = StackOrientation.Horizontal,
                Children = { txtPickCountry, countryArrow }
            }, 0, 0);
            countryPhoneGrid.Children.Add(new StackLayout { Spacing = 10, Children = { txtPhoneNumber } }, 1, 0);

            var referralLabel = new Label
            {
                Text = Translate("FriendReferralCodeIns"),
                TextColor = Color.Gray,
                Margin = AndroidMargin(5)
            };

            txtReferralCode = CreateEntry("EnterReferralCode");
            txtReferralCode.Behaviors.Add(new EntryLengthValidatorBehavior { MaxLength = 6 });

            var form = new Grid
            {
                Margin = new Thickness(0),
                RowSpacing = 20,
                RowDefinitions =
                {
                    new RowDefinition { Height = 20 },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = 20 },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = 20 },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = 30 },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = 30 },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = 30 },
                    new RowDefinition { Height = 30 }
                }
            };
            Grid.SetRow(form, 1);
            form.Children.Add(txtFirstName, 0, 0);
            form.Children.Add(CreateSeparator(), 0, 1);
            form.Children.Add(txtLastName, 0, 2);
            form.Children.Add(CreateSeparator(), 0, 3);
            form.Children.Add(txtEmail, 0, 4);
            form.Children.Add(CreateSeparator(), 0, 5);
            form.Children.Add(birthDateGrid, 0, 6);
            form.Children.Add(CreateSeparator(), 0, 7);
            form.Children.Add(countryPhoneGrid, 0, 8);
            form.Children.Add(CreateSeparator(), 0, 9);
            form.Children.Add(referralLabel, 0, 10);
            form.Children.Add(txtReferralCode, 0, 11);
            form.Children.Add(CreateSeparator(), 0, 12);

            var formFrame = new Frame
            {
                HasShadow = false,
                CornerRadius = 10,
                BackgroundColor = Color.White,
                Opacity = 0.97,
                Content = form
            };
            Grid.SetRowSpan(formFrame, 1);

            LowLabel = new Label
            {
                Text = "",
                FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label)),
                TextColor = Color.Gray
            };

            var continueButton = new Button
            {
                Text = Translate("continue"),
                VerticalOptions = LayoutOptions.EndAndExpand,
                BackgroundColor = Color.FromHex("#911A1E"),
                BorderRadius = 25,
                HeightRequest = 50
            };
            continueButton.Clicked += Continue_Clicked;

            var root = new Grid
            {
                Margin = new Thickness(20, 20, 20, 30),
                RowDefinitions =
                {
                    new RowDefinition { Height = 40 },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = 30 },
                    new RowDefinition { Height = 50 }
                }
            };
            root.Children.Add(header, 0, 0);
            root.Children.Add(formFrame, 0, 1);
            root.Children.Add(LowLabel, 0, 2);
            root.Children.Add(continueButton, 0, 3);

            Content = new ScrollView { Content = root };
        }

        /// <summary>
        /// Text is looked up once while the page is built, so labels and placeholders keep the
        /// language that was active at that moment.
        /// </summary>
        private static string Translate(string key)
        {
            // Uses the XAML translate extension from code; passing null as the service provider
            // works for this extension as used here.
            return (string)((IMarkupExtension)new TranslateExtension { Text = key }).ProvideValue(null);
        }

        /// <summary>
        /// Applies the given vertical margin on Android only; other platforms get zero margin.
        /// </summary>
        private static Thickness AndroidMargin(double vertical)
        {
            // Thickness(0, vertical) sets top and bottom only, so AndroidMargin(-10) pulls a
            // control 10 units closer to its neighbours above and below on Android and leaves iOS
            // unchanged.
            return Device.RuntimePlatform == Device.Android ? new Thickness(0, vertical) : new Thickness(0);
        }

        /// <summary>
        /// Also builds the disabled "DateofBith" caption beside the date picker, which shows only
        /// its placeholder text.
        /// </summary>
        private static Entry CreateEntry(string placeholderKey)
        {
            var entry = new Entry
            {
                BackgroundColor = Color.Transparent,
                Placeholder = Translate(placeholderKey),
                TextColor = TextDark,
                PlaceholderColor = TextDark,
                Margin = AndroidMargin(-10)
            };
            // Each entry gets its own effect instance, added after construction because Effects is
            // a collection, not a settable property.
            entry.Effects.Add(new EntryBorderEffect());
            return entry;
        }

        /// <summary>
        /// A new BoxView per call, since each separator fills its own grid row.
        /// </summary>
        private static BoxView CreateSeparator()
        {
            return new BoxView { HeightRequest = 1, Color = SeparatorColor };
        }

        //get Details from page
        public string FirstName => (txtFirstName.Text ?? "").Trim();
        public string LastName => (txtLastName.Text ?? "").Trim();
        public string Email => (txtEmail.Text ?? "").Trim();
        /// <summary>
        /// Sent to the backend as day-month-year, for example 05-03-1990.
        /// </summary>
        public string BirthDate => txtBirthDate.Date.ToString("dd-MM-yyyy");
        /// <summary>
        /// This holds the label text, which starts as the localized "SelectCountry" prompt, so it
        /// is never empty even before a country is chosen.
        /// </summary>
        public string PickCountry => (txtPickCountry.Text ?? "").Trim();
        /// <summary>
        /// Trimming here means " 0123456789 " has length 10 and passes the length check in
        /// PresentPopupPage.
        /// </summary>
        public string PhoneNumber => (txtPhoneNumber.Text ?? "").Trim();
        public string ReferralCode => (txtReferralCode.Text ?? "").Trim();
       
        /// <summary>
        /// Checks only presence. For example, a first name of three spaces trims to "" and triggers
        /// the alert. Format checks for email and phone happen later, in PresentPopupPage.
        /// </summary>
        async void Continue_Clicked(object sender, EventArgs e)
        {
            // The properties trim and replace null with "", so the null tests never succeed and
            // only the empty checks matter. BirthDate is always a formatted date, so it is never
            // empty. The referral code is optional and is not checked.
            if (FirstName == "" || FirstName == null || LastName == "" || LastName == null || Email == "" || Email == null || BirthDate == "" || BirthDate == null || PickCountry == "" || PickCountry == null || PhoneNumber == "" || PhoneNumber == null)
            {
               await DisplayAlert(AppResources.MissingInformationAlert, AppResources.MissingInformationMessage, AppResources.Ok);               
            }
            else
            {
                // Awaited so that the busy flag handling inside PresentPopupPage finishes before
                // this handler returns.
                await PresentPopupPage();
            }

        }

        /// <summary>
        /// Runs on a pool thread, so every alert and popup pop inside it is sent through
        /// MainThread. It returns after sending the request and queuing the UI work, not after the
        /// user dismisses an alert.
        /// </summary>
        async Task RegistryAsync()
        {
            try
            {
                // A local captured by the timer callbacks below; it is set only after a 200
                // status.
                bool SignUpResultFound = false;               
                // Delay for the outer time-out timer, in seconds; 60 seconds is 60000 ms when cast
                // for the timer.
                TimeSpan timeSpan = TimeSpan.FromSeconds(60.0);

                // The "+" is removed from the phone number only for the request, so the backend
                // never receives it. GetPlayerId already returns "" on failure, so the null check
                // only guards a null userId from OneSignal.
                var response = await GlobalVar.GlobalInstanceSelraRiaAppsAPIClient.AccountHolder.AccountHolderCreate(FirstName, LastName, Email, ReferralCode, PhoneNumber.Replace("+",""), BirthDate, PickCountry, GlobalVar.AppName, GlobalVar.AppVersion, CrossDeviceInfo.Current.Id, GetPlayerId() == null ? "" : GetPlayerId());

                // This inner catch covers failures while reading the response, such as a null
                // Result; the outer catch covers the API call itself.
                try
                {
                    // A non-200 status shows nothing at once: the outer 60-second timer and then
                    // the inner 10-second one run first, so the user waits 70 seconds for the
                    // time-out alert.
                    if (response.Status == 200)
                    {
                        // ResultMessage is the alert title for every result code, and
                        // ResultMessage1 to ResultMessage15 are the alert bodies. All of them are
                        // read here, before the switch is dispatched to the main thread.
                        string ResultMessage = AppResources.ResultMessage;
                        string ResultMessage1 = AppResources.ResultMessage1;
                        string ResultMessage2 = AppResources.ResultMessage2;
                        string ResultMessage3 = AppResources.ResultMessage3;
                        string ResultMessage4 = AppResources.ResultMessage4;
                        string ResultMessage5 = AppResources.ResultMessage5;
                        string ResultMessage6 = AppResources.ResultMessage6;
                        string ResultMessage7 = AppResources.ResultMessage7;
                        string ResultMessage8 = AppResources.ResultMessage8;
                        string ResultMessage9 = AppResources.ResultMessage9;
                        string ResultMessage10 = AppResources.ResultMessage10;
                        string ResultMessage11 = AppResources.ResultMessage11;
                        string ResultMessage12 = AppResources.ResultMessage12;
                        string ResultMessage13 = AppResources.ResultMessage13;
                        string ResultMessage14 = AppResources.ResultMessage14;
                        string ResultMessage15 = AppResources.ResultMessage15;

                        SignUpResultFound = true;
                        // Result codes are compared as strings, so "000" only matches if the
                        // converted value keeps its leading zeros; any code not listed falls to
                        // the technical-issue message.
                        string ResultCode = Convert.ToString(response.Result.ResultCode);                       
                        // The result is shown on the main thread because RegistryAsync runs on a
                        // pool thread via Task.Run; DisplayAlert and popup navigation must run on
                        // the UI thread.
                        MainThread.BeginInvokeOnMainThread(async () =>
                        {                           
                            // Each listed code picks one body. For example, "023" shows
                            // ResultMessage8 and "049" shows ResultMessage14, while an unlisted
                            // code such as "999" falls to default and shows ResultMessage15.
                            switch (ResultCode)
                            {
                                #region MessageOK

                                // Every branch awaits the alert before popping the popup, so the
                                // popup stays visible until the user dismisses the message.
                                case "000":

                                
                                    await DisplayAlert(ResultMessage, ResultMessage1, AppResources.Ok);                                      
                                    await PopupNavigation.Instance.PopAsync();

                                    break;

                                #endregion

                                #region MessageStandByNow

                                case "005":

                                    await DisplayAlert(ResultMessage, ResultMessage2, AppResources.Ok);                                    
                                        await PopupNavigation.Instance.PopAsync();
                                    break;

                                #endregion

                                #region MessageIncompleteData

                                case "010":

                                
                                    await DisplayAlert(ResultMessage, ResultMessage3, AppResources.Ok);
                                        await PopupNavigation.Instance.PopAsync();
                                    break;

                                #endregion

                                #region MessageUnableToGenerateOTP

                                case "011":
                                    await DisplayAlert(ResultMessage, ResultMessage4, AppResources.Ok);                                
                                        await PopupNavigation.Instance.PopAsync();

                                    break;

                                #endregion

                                #region MessageInvalidFirstName

                                case "020":
                               
                                    await DisplayAlert(ResultMessage, ResultMessage5, AppResources.Ok);
                                        await PopupNavigation.Instance.PopAsync();
                                    break;

                                #endregion

                                #region MessageInvalidLastName

                                case "021":
                                    await DisplayAlert(ResultMessage, ResultMessage6, AppResources.Ok);
                                        await PopupNavigation.Instance.PopAsync();
                                    break;

                                #endregion

                                #region MessageInvalidEmailAdress

                                case "022":

                                    await DisplayAlert(ResultMessage, ResultMessage7, AppResources.Ok);
                                        await PopupNavigation.Instance.PopAsync();
                                    break;

                                #endregion

                                #region MessageInvalidPhoneNumber

                                case "023":

                                    await DisplayAlert(ResultMessage, ResultMessage8, AppResources.Ok);
                                        await PopupNavigation.Instance.PopAsync();
                                    break;

                                #endregion

                                #region MessageInvalidBirthDate

                                case "024":

                                   
                                    await DisplayAlert(ResultMessage, ResultMessage9, AppResources.Ok);
                                        await PopupNavigation.Instance.PopAsync();
                                    break;

                                #endregion

                                #region MessageUnderAge

                                case "025":
                       
                                    await DisplayAlert(ResultMessage, ResultMessage10, AppResources.Ok);
                                       
                                        await PopupNavigation.Instance.PopAsync();
                                    break;

                                #endregion

                                #region MessageAlreadyRegistered

                                case "030":

                                    await DisplayAlert(ResultMessage, ResultMessage11, AppResources.Ok);
                                        await PopupNavigation.Instance.PopAsync();
                                    break;

                                #endregion

                                #region MessageReferralCodeInvalid

                                case "040":

                                    await DisplayAlert(ResultMessage, ResultMessage12, AppResources.Ok);
                                        await PopupNavigation.Instance.PopAsync();
                                    break;

                                #endregion

                                #region MessageCountryInvalid

                                case "050":

                                    await DisplayAlert(ResultMessage, ResultMessage13, AppResources.Ok);
                                        await PopupNavigation.Instance.PopAsync();
                                    break;

                                #endregion

                                #region MessageAppUnauthorised

                                // "049" is placed after "050" but switch order has no effect; each
                                // code maps to exactly one message.
                                case "049":

                                    await DisplayAlert(ResultMessage, ResultMessage14, AppResources.Ok);
                                        await PopupNavigation.Instance.PopAsync();
                                    break;

                                #endregion

                                #region MessageTechnicalIssue

                                default:

                                    await DisplayAlert(ResultMessage, ResultMessage15, AppResources.Ok);
                                        await PopupNavigation.Instance.PopAsync();
                                    break;

                                #endregion
                            }
                        });
                    }
                    else
                    {

                        #region ConnectionTimeOut

                        // use timer if response failed
                        var timer = new Xamarin.Forms.Internals.Timer((e) =>
                        {
                            // Created only when the outer timer fires, so it starts 60 seconds
                            // after the failed response and fires once, 10 seconds later.
                            var timer2 = new Xamarin.Forms.Internals.Timer(async (f) =>
                            {
                                // SignUpResultFound is only set in the 200 branch, which never
                                // reaches this timer, so on this path the time-out alert is always
                                // the one shown.
                                if (SignUpResultFound)
                                {
                                    // This branch pops the popup without any alert.
                                    MainThread.BeginInvokeOnMainThread(async () =>
                                    {                                    
                                            await PopupNavigation.Instance.PopAsync();
                                    });                                   
                                    return;
                                }
                                else
                                {
                                    MainThread.BeginInvokeOnMainThread(async () =>
                                    {
                                       
                                        await DisplayAlert(AppResources.SMile, AppResources.Out_timeMessage, AppResources.Ok);                                      
                                            await PopupNavigation.Instance.PopAsync();
                                    });


                                    return;
                                }
                            }, null, (int)TimeSpan.FromSeconds(10).TotalMilliseconds, Timeout.Infinite);
                            // The outer timer, like the inner one, is one-shot through
                            // Timeout.Infinite.
                            return;

                        }, null, (int)timeSpan.TotalMilliseconds, Timeout.Infinite);

                        #endregion
                    }
                }
                catch (System.Exception)
                {
                    // Reached when reading the response throws, for example through a null Result.
                    // The user gets the same generic alert as the outer catch, and the popup is
                    // popped.
                    MainThread.BeginInvokeOnMainThread(async () =>
                    {                       
                        await DisplayAlert(AppResources.ProblemOccured, AppResources.ProblemOccuredDescription, AppResources.Ok);                       
                            await PopupNavigation.Instance.PopAsync();
                    });

                }
            }
            catch (System.Exception)
            {
                // Covers failures of the API call itself, such as a network exception thrown by
                // AccountHolderCreate. Like every other exit path, it ends by popping the top
                // popup page.
                MainThread.BeginInvokeOnMainThread(async () =>
                {
                    await DisplayAlert(AppResources.ProblemOccured, AppResources.ProblemOccuredDescription, AppResources.Ok);                 
                        await PopupNavigation.Instance.PopAsync();
                });

            }            
        }

        /// <summary>
        /// Returns the OneSignal subscription user id, or "" when OneSignal throws, so registration
        /// never fails because push setup is missing.
        /// </summary>
        public string GetPlayerId()
        {
            // Initialised to "" so that a throw anywhere in the try block still returns "".
            string userId = "";
            try
            {
                var playerID = OneSignal.Current.GetPermissionSubscriptionState();
                // userId can be null when OneSignal has no subscription id yet. The caller calls
                // this method twice, checking the first result for null and sending the second.
                userId = playerID.subscriptionStatus.userId;
            }
            catch
            {
                userId = "";
            }

            return userId;
        }

        /// <summary>
        /// Sets the busy indicator first and clears it on every exit path; a check that fails
        /// returns early after resetting it.
        /// </summary>
        async Task PresentPopupPage()
        {
            // Set before the connectivity check, so the busy indicator shows while that check is
            // awaited.
            LoadingService.Instance.IsBusy = true;
            bool IsConnected = await ThisApp.IsConnectedToInternet();
            if (IsConnected)
            {
                if (Email.IndexOf('@') == -1 ||
                 Email.IndexOf('.') == -1 ||
                 (Email.IndexOf('@') > Email.LastIndexOf('.')) ||
                 Email.StartsWith("@", StringComparison.Ordinal) ||
                 Email.EndsWith(".", StringComparison.Ordinal) ||
                 Email.EndsWith("@", StringComparison.Ordinal))
                {

                    await DisplayAlert(AppResources.InvalidInformations, AppResources.InvalidEmail, AppResources.Ok);
                    LoadingService.Instance.IsBusy = false;
                    return;
                }

                // Accepts 10 or 12 characters after trimming, the most the entry's length behavior
                // allows; a leading "+" counts toward the length here but is stripped before
                // sending.
                if (PhoneNumber.Length != 12 && PhoneNumber.Length != 10)
                {

                    await DisplayAlert(AppResources.InvalidInformations, AppResources.InvalidPhone, AppResources.Ok);
                    LoadingService.Instance.IsBusy = false;
                    return;
                }

                // Runs the registration off the UI thread; the busy flag is cleared only after the
                // request and its response handling have been queued.
                await Task.Run(() => RegistryAsync());
            }
            else
            {
                // Without a connection none of the email or phone checks run.
                await DisplayAlert(AppResources.InternetConnection, AppResources.InternetError, AppResources.Ok);
                LoadingService.Instance.IsBusy = false;
                return;
            }

            LoadingService.Instance.IsBusy = false;
        }


        /// <summary>
        /// Both the country label and the arrow icon route their taps here, and each tap pushes a
        /// new Select_Country page.
        /// </summary>
        public async void Country_Clicked(object sender, EventArgs e)
        {
            
            // Pushes the country picker; the chosen value is expected to come back in the
            // txtPickCountry text.
            await Navigation.PushAsync(new Select_Country());
        }

        /// <summary>
        /// Attached to the header's back icon tap.
        /// </summary>
        public async void Handle_Clicked(object sender, EventArgs e)
        {
            // Errors from popping are swallowed, so tapping back when nothing can be popped does
            // nothing.
            try
            {
                // Pops this page from the navigation stack, not a popup.
                await Navigation.PopAsync();
            }
            catch (Exception)
            {
            }

           
        }
    }
}
