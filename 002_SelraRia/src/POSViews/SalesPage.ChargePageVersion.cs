/*
 * Shows a point-of-sale page that binds to a SelraRiaPOS kept in the application properties under
 * "CurrentPOS". It lists that POS's accounts with cells built in code and wires the button
 * commands. On first appearance, InitialisePOS reads the "PosType" flag from secure storage. If
 * the flag is set, the page binds to a POS derived by GetSinglePOS; otherwise it binds to the
 * stored object itself. The amount buttons prompt for a decimal amount, the option button calls
 * the advanced POS API and may rebuild the page, and the charge button alternates between two
 * modal pages.
 */
using SelraRia.Customer;
using SelraRia.Model;
using SelraRia.Services;
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia.POSViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SalesPage : ContentPage
    {
        /// <summary>
        /// Set in OnAppearing just before InitialisePOS runs; only the PosType branch reads it, as
        /// the input to GetSinglePOS.
        /// </summary>
        SelraRiaPOS posClass;
        /// <summary>
        /// Re-read on every InitialisePOS; Convert.ToBoolean turns a missing (null) value into
        /// false, which selects the else branch.
        /// </summary>
        bool PosType;
        /// <summary>
        /// Starts false and flips after every charge tap, so taps alternate: first ChargeAlertPage,
        /// then ChargePage, then ChargeAlertPage again.
        /// </summary>
        bool isChargeEnabled;

        public SalesPage()
        {
           
            InitializeComponent();
            // Each account item gets its own cell from CreateAccountCell, whose bindings resolve
            // against that item.
            AccountsList.ItemTemplate = new DataTemplate(CreateAccountCell);
            App.AuthorisedPage = "POS";

        }

        /// <summary>
        /// Builds one list row: a 4-unit coloured marker on the left, then a white panel with the
        /// title at the start and the description pushed to the end. The 1-unit vertical margin
        /// leaves thin gaps between rows.
        /// </summary>
        static ViewCell CreateAccountCell()
        {
            var titleLabel = new Label
            {
                FontAttributes = FontAttributes.Bold,
                TextColor = Color.FromRgb(39, 46, 88),
                Margin = new Thickness(10),
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.Center
            };
            // "Title" and "Description" must be properties on the objects in Accounts, or the
            // labels stay empty.
            titleLabel.SetBinding(Label.TextProperty, "Title");

            var descriptionLabel = new Label
            {
                FontAttributes = FontAttributes.Bold,
                TextColor = Color.Gray,
                Margin = new Thickness(10),
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Center
            };
            descriptionLabel.SetBinding(Label.TextProperty, "Description");

            var textRow = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Margin = new Thickness(0),
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            textRow.Children.Add(titleLabel);
            textRow.Children.Add(descriptionLabel);

            var content = new StackLayout
            {
                Margin = new Thickness(0),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = Color.White
            };
            content.Children.Add(textRow);

            var marker = new BoxView
            {
                WidthRequest = 4,
                BackgroundColor = Color.FromRgb(145, 26, 30)
            };

            var row = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Margin = new Thickness(0, 1)
            };
            row.Children.Add(marker);
            row.Children.Add(content);

            return new ViewCell { View = row };
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // The binding context is null only on the first appearance or after onOptionTap clears
            // it, so returning to the page keeps the existing setup.
            if (this.BindingContext == null)
            {
                // The page expects App.Current.Properties to already hold a SelraRiaPOS under
                // "CurrentPOS". A missing key or another type throws here.
                posClass = (SelraRiaPOS)App.Current.Properties["CurrentPOS"];
                InitialisePOS();
            }
        }

        /// <summary>
        /// Being async void, callers cannot await it; the binding context and commands are set only
        /// after the first secure-storage read completes, after the caller has already returned.
        /// </summary>
        async void InitialisePOS()
        {

            PosType = Convert.ToBoolean(await SecureStorage.GetAsync("PosType"));

            if (PosType)
            {
                SelraRiaPOS singlePos = new SelraRiaPOS();
                // GetSinglePOS derives, from the stored posClass, the POS instance this page binds
                // to and edits.
                singlePos = SelraRiaPOS.GetSinglePOS(posClass);


                this.BindingContext = singlePos;

                AccountsList.ItemsSource = singlePos.Accounts;

                btnOption.Command = new Command<object>(onOptionTap);
                btnCharge.Command = new Command<object>(onChargeTap);


                // The command parameter must be the tapped Button itself, because it is cast
                // directly; only a button whose text is exactly "Amount Payable" opens the prompt.
                btnAmount.Command = new Command<object>(
                async (e) => {

                    var btn = (Button)e;
                    if (btn.Text.Equals("Amount Payable"))
                    {
                        // A cancelled prompt returns null and leaves the amount as it was. Text that
                        // is not a number throws and is swallowed below, which also leaves the
                        // previous amount unchanged.
                        string amount = await DisplayPromptAsync("Specify Amount!", "");
                        if (amount == null) return;

                        try
                        {

                            ((SelraRiaPOS)this.BindingContext).AmountPayable = Convert.ToDecimal(amount);
                            ((SelraRiaPOS)this.BindingContext).Note = " ";
                        }
                        catch
                        {

                        }
                    }

                });


                // btnAmountPay gets a handler identical to btnAmount's, so either button edits the
                // same bound POS.
                btnAmountPay.Command = new Command<object>(
                 async (e) => {

                     var btn = (Button)e;

                     if (btn.Text.Equals("Amount Payable"))
                     {

                         string amount = await DisplayPromptAsync("Specify Amount!", "");
                         if (amount == null) return;

                         try
                         {

                             ((SelraRiaPOS)this.BindingContext).AmountPayable = Convert.ToDecimal(amount);
                             ((SelraRiaPOS)this.BindingContext).Note = " ";
                         }
                         catch
                         {

                         }
                     }

                 });

            }
            else
            {


                // The same object held in the application properties becomes the binding context,
                // so amount edits here change that shared instance.
                SelraRiaPOS singlePos = (SelraRiaPOS)App.Current.Properties["CurrentPOS"];

                this.BindingContext = singlePos;

                AccountsList.ItemsSource = singlePos.Accounts;

                btnOption.Command = new Command<object>(onOptionTap);
                btnCharge.Command = new Command<object>(onChargeTap);

                btnAmount.Command = new Command<object>(
                async (e) => {

                    var btn = (Button)e;
                    if (btn.Text.Equals("Amount Payable"))
                    {

                        // The prompt opens only when "AllowConfigureAmount" is false or missing;
                        // when it is "True", the tap does nothing. Entering "12.50" sets
                        // AmountPayable to 12.50 and Note to a single space.
                        if (!Convert.ToBoolean(await SecureStorage.GetAsync("AllowConfigureAmount")))
                        {
                            string amount = await DisplayPromptAsync("Specify Amount!", "");
                            if (amount == null) return;

                            try
                            {

                                // These handlers write to the captured singlePos rather than
                                // reading BindingContext, so they keep targeting this object even
                                // if the context is later replaced.
                                singlePos.AmountPayable = Convert.ToDecimal(amount);
                                singlePos.Note = " ";
                            }
                            catch
                            {

                            }
                        }
                    }

                });


                btnAmountPay.Command = new Command<object>(
                 async (e) => {

                     var btn = (Button)e;
                     if (btn.Text.Equals("Amount Payable"))
                     {
                         
                         if (!Convert.ToBoolean(await SecureStorage.GetAsync("AllowConfigureAmount")))
                     {
                         string amount = await DisplayPromptAsync("Specify Amount!", "");
                         if (amount == null) return;

                         try
                         {

                             singlePos.AmountPayable = Convert.ToDecimal(amount);
                             singlePos.Note = " ";
                         }
                         catch
                         {

                         }
                     }
                     }


                 });

                // The alert is neither awaited nor tied to this page; it is shown on the
                // application's main page.
                if (Convert.ToBoolean(await SecureStorage.GetAsync("AllowAdditionPayableAmount")))
                    Application.Current.MainPage.DisplayAlert("Account Update!", "Account Successfully Configured", "Ok");
            }
        }


        async void onOptionTap(object e)
        {
            var btn = (Button)e;

            // Awaited first, so the checks below run only after the API call has finished.
            await SelraRiaPOS.AdvancedPOSAPIAsync();

            if (this.BindingContext == null)
            {

                // A null context here means initialisation never completed, so it is simply
                // attempted again.
                InitialisePOS();


            }
            else
            {

                // Rebuilds only when "AccountsUpdate" holds a true value. The flag is reset to
                // "False" before rebuilding, so later taps reload only if it is set again.
                if (await SecureStorage.GetAsync("AccountsUpdate") != null && Convert.ToBoolean(await SecureStorage.GetAsync("AccountsUpdate")))
                {

                    // Clearing the context first leaves the page unbound while InitialisePOS
                    // awaits secure storage, until it assigns the new POS.
                    this.BindingContext = null;
                    await SecureStorage.SetAsync("AccountsUpdate", false.ToString());
                    InitialisePOS();
                }
                

            }





        }


        void onChargeTap(object e)
        {
            var btn = (Button)e;

            if(!isChargeEnabled)
            {
                ChargeAlertPage chargePage = new ChargeAlertPage();
                Navigation.PushModalAsync(chargePage);


            }
            else
            {


                ChargePage chargePage = new ChargePage();
                // The charge page receives an anonymous object with ChargeStatus false and an
                // empty ChargeMessage to bind against.
                chargePage.BindingContext = new
                {

                    ChargeStatus = false,
                    ChargeMessage = ""
                };

                Navigation.PushModalAsync(chargePage);

            }

            // The toggle happens after the push call, so the next tap opens the other page.
            isChargeEnabled = !isChargeEnabled;
        }

    }
}
