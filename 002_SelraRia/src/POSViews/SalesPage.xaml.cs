/*
 * Runs a point-of-sale screen where the cashier either types an amount on a keypad or taps a
 * product from a server-fetched library, and each entry is appended to an in-memory basket. The
 * basket's item count and running total drive the Basket and Charge button labels. getProducts
 * posts device and session fields to the User API and binds the returned products to the list.
 * addProducts posts a new product and then calls getProducts to refresh it. The constructor and
 * completeSale keep a daily invoice counter in secure storage, and the invoice number is built
 * from today's date plus that counter. The keypad fields strAmount and dblAmount are shared by the
 * keypad, the basket-adding handlers and SwitchOne, and each successful add resets them to zero.
 */
using Plugin.SecureStorage;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Rg.Plugins.Popup.Extensions;


using System;
using System.Net.Http;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace SelraRia.POSViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SalesPage : ContentPage
    {
        /// <summary>
        /// Product library rows bound to AccountsList; cleared and rebuilt from the server response
        /// on every getProducts call.
        /// </summary>
        List<SelraRia.Views.ListItems> list = new List<SelraRia.Views.ListItems>();
        /// <summary>
        /// Sale lines added by product taps and keypad entries, each with the title and the amount
        /// formatted as N2; the same list instance is handed to TicketPage in ShowOptions.
        /// </summary>
        List<SelraRia.Views.ListItems> Basket = new List<SelraRia.Views.ListItems>();
        /// <summary>
        /// Keypad digits typed so far; the amount is this number divided by 100, so pressing 1, 2,
        /// 5 gives "125" and 1.25.
        /// </summary>
        string strAmount = "";
        /// <summary>
        /// Current keypad or tapped-product amount; reset to 0 after each basket add.
        /// </summary>
        double dblAmount;
        /// <summary>
        /// Running sum of every amount added to Basket, shown on the Charge button.
        /// </summary>
        double dblTotalAmount;
        /// <summary>
        /// Basket line count, kept as a double and formatted into the Basket button label.
        /// </summary>
        double dblItems;
        SelraRia.Helpers.QuoteCalculation oQuoteCalculation = new SelraRia.Helpers.QuoteCalculation();
        /// <summary>
        /// One loader popup instance reused by both requests; each request pushes it and every exit
        /// path tries to remove it.
        /// </summary>
        SelraRia.Views.PageLoader oPageLoader = new SelraRia.Views.PageLoader();
        string sType = "";

        SelraRia.TopupViews.TopUpOptionsPopup oTopUpOptionsPopup = new SelraRia.TopupViews.TopUpOptionsPopup();
        /// <summary>
        /// When true, OnSelectNumber also refreshes lblAmount; starts true and SwitchOne sets it
        /// true again.
        /// </summary>
        bool isSwitchOne = true;
        string strCurrency = "";
        string strRealCurrency = "";
        SelraRia.DataModel.TransactionSummary oTransactionSummary = new SelraRia.DataModel.TransactionSummary();

        public SalesPage()
        {
            InitializeComponent();
            try
            {
                NavigationPage.SetHasNavigationBar(this, false);

                // Start in keypad mode, the same layout SwitchOne restores.
                StakKeyPad.IsVisible = true;
                StakLibrary.IsVisible = false;

                // All counters are still zero here, so the labels read "Basket [ 0 ]" and "Charge
                // - 0.00".
                btnOption.Text = string.Format("Basket [ {0} ]", dblItems);

                btnCharge.Text = string.Format("Charge - {0}", dblTotalAmount.ToString("N2"));

                // getProducts is async void, so the constructor does not wait; the list fills in
                // after the request completes.
                getProducts();

                SelraRia.Helpers.Settings.Default.AppLogin = false;

                // Restores the invoice counter; the three branches cover no stored counter, a
                // counter from another day, and a counter from today.
                string InvoiceID = CrossSecureStorage.Current.GetValue("InvoiceID");
                if (string.IsNullOrEmpty(InvoiceID))
                {
                    //first
                    SelraRia.Helpers.Settings.Default.InvoiceID = 1;
                    // InvoiceNumber is today's date as yyyyMMdd, a dash and the counter, so
                    // counter 1 gives "yyyyMMdd-1".
                    SelraRia.Helpers.Settings.Default.InvoiceNumber = (DateTime.Now.ToString("yyyyMMdd") + "-" + SelraRia.Helpers.Settings.Default.InvoiceID.ToString());
                    SelraRia.Helpers.Settings.Default.InvoiceDate = DateTime.Now;
                    CrossSecureStorage.Current.SetValue("InvoiceDate", DateTime.Now.ToShortDateString());

                }
                else if (CrossSecureStorage.Current.GetValue("InvoiceDate") != DateTime.Now.ToShortDateString())
                {
                    //first day
                    SelraRia.Helpers.Settings.Default.InvoiceID = 1;
                    SelraRia.Helpers.Settings.Default.InvoiceNumber = (DateTime.Now.ToString("yyyyMMdd") + "-" + SelraRia.Helpers.Settings.Default.InvoiceID.ToString());
                    SelraRia.Helpers.Settings.Default.InvoiceDate = DateTime.Now;
                    CrossSecureStorage.Current.SetValue("InvoiceDate", DateTime.Now.ToShortDateString());
                }
                else
                {
                    //all other transactions
                    SelraRia.Helpers.Settings.Default.InvoiceID = int.Parse(InvoiceID);
                    SelraRia.Helpers.Settings.Default.InvoiceNumber = (DateTime.Now.ToString("yyyyMMdd") + "-" + SelraRia.Helpers.Settings.Default.InvoiceID.ToString());
                    SelraRia.Helpers.Settings.Default.InvoiceDate = DateTime.Now;
                    CrossSecureStorage.Current.SetValue("InvoiceDate", DateTime.Now.ToShortDateString());

                }
            }
            catch (Exception ex)
            {
                // Failures are shown as a message instead of being rethrown, so the page is still
                // constructed.
                SelraRia.Helpers.Settings.Default.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// Advances the invoice counter and persists both the counter and today's date. On a new
        /// day the counter restarts at 1 instead of incrementing. Example: counter 4 on the same
        /// day becomes 5, and InvoiceNumber ends in "-5".
        /// </summary>
        void completeSale()
        {
            try
            {
                if (CrossSecureStorage.Current.GetValue("InvoiceDate") != DateTime.Now.ToShortDateString())
                {

                    //first day
                    SelraRia.Helpers.Settings.Default.InvoiceID = 1;
                    SelraRia.Helpers.Settings.Default.InvoiceNumber = (DateTime.Now.ToString("yyyyMMdd") + "-" + SelraRia.Helpers.Settings.Default.InvoiceID.ToString());
                    SelraRia.Helpers.Settings.Default.InvoiceDate = DateTime.Now;
                    CrossSecureStorage.Current.SetValue("InvoiceDate", DateTime.Now.ToShortDateString());
                    CrossSecureStorage.Current.SetValue("InvoiceID", SelraRia.Helpers.Settings.Default.InvoiceID.ToString());
                }
                else
                {
                    //all other transactions
                    SelraRia.Helpers.Settings.Default.InvoiceID = (SelraRia.Helpers.Settings.Default.InvoiceID + 1);
                    SelraRia.Helpers.Settings.Default.InvoiceNumber = (DateTime.Now.ToString("yyyyMMdd") + "-" + SelraRia.Helpers.Settings.Default.InvoiceID.ToString());
                    SelraRia.Helpers.Settings.Default.InvoiceDate = DateTime.Now;
                    CrossSecureStorage.Current.SetValue("InvoiceDate", DateTime.Now.ToShortDateString());
                    CrossSecureStorage.Current.SetValue("InvoiceID", SelraRia.Helpers.Settings.Default.InvoiceID.ToString());

                }

            }
            catch (Exception ex)
            {
                SelraRia.Helpers.Settings.Default.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// Fetches the user's products and binds them to AccountsList. Success removes the loader
        /// and rebinds the list. A non-success status shows an error and leaves the page. An
        /// exception removes the loader and shows the message.
        /// </summary>
        async void getProducts()
        {
            try
            {
                await Navigation.PushPopupAsync(oPageLoader, true);

                string baseUrl = SelraRia.Helpers.Settings.Default.ApiUrl + "User/";

                var client = new HttpClient();
                // Responses above 256000 bytes fail the read and end up in the catch block.
                client.MaxResponseContentBufferSize = 256000;
                client.BaseAddress = new Uri(baseUrl);

                // The product listing sends no request parameters, so RequestData is empty.
                string sRequestData = "";

                // The same form fields are used by addProducts; DeviceToken repeats DeviceKey and
                // SessionToken repeats UserToken.
                var content = new FormUrlEncodedContent(new[]
                {
                            new KeyValuePair<string, string>("DevicePlatform", SelraRia.Helpers.Settings.Default.DevicePlatform),
                            new KeyValuePair<string, string>("DeviceVersion", SelraRia.Helpers.Settings.Default.DeviceVersion),
                            new KeyValuePair<string, string>("SelraRiaAppVersion", SelraRia.Helpers.Settings.Default.AppVersion),
                            new KeyValuePair<string, string>("SelraRiaAppVersionName", SelraRia.Helpers.Settings.Default.AppBuild),
                            new KeyValuePair<string, string>("DeviceKey", SelraRia.Helpers.Settings.Default.DeviceKey),
                            new KeyValuePair<string, string>("DeviceToken", SelraRia.Helpers.Settings.Default.DeviceKey),
                            new KeyValuePair<string, string>("DeviceLanguage", SelraRia.Helpers.Settings.Default.DeviceLanguage),
                            new KeyValuePair<string, string>("DeviceID", SelraRia.Helpers.Settings.Default.DeviceID),
                            new KeyValuePair<string, string>("RequestData", sRequestData),
                            new KeyValuePair<string, string>("UserToken", SelraRia.Helpers.Settings.Default.UserToken),
                            new KeyValuePair<string, string>("SessionToken", SelraRia.Helpers.Settings.Default.UserToken),

                });

                // baseUrl ends in "User/", so the relative path resolves to ApiUrl +
                // "User/GetUserProducts" instead of replacing the last segment.
                var response = await client.PostAsync("GetUserProducts", content);
                if (response.IsSuccessStatusCode)
                {
                    var postResult2 = await response.Content.ReadAsStringAsync();
                    // The reply is an envelope whose ResponseData field is itself a JSON string,
                    // so it is deserialized twice.
                    dynamic JsonDe2 = JsonConvert.DeserializeObject(postResult2);

                    await Navigation.RemovePopupPageAsync(oPageLoader, true);

                    string strResponseData = JsonDe2.ResponseData;
                    // Each element is read dynamically for ProductName, Price and ProductID; a
                    // missing member throws into the catch block.
                    SelraRia.Helpers.Settings.Default.UserProductList = JsonConvert.DeserializeObject(strResponseData);

                    list.Clear();
                    foreach (var Prd in SelraRia.Helpers.Settings.Default.UserProductList)
                    {
                        // Description carries the price string that OnItemSelected parses, and
                        // Extra1 carries the product id.
                        list.Add(new SelraRia.Views.ListItems
                        {
                            ImageURL = "",
                            Title = Prd.ProductName,
                            Description = Prd.Price,
                            Extra1 = Prd.ProductID,
                            Date = DateTime.Now.Date
                        });
                    }

                    // ItemsSource is set to null before list so the ListView rebinds, even though
                    // it is the same list instance.
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        // Update UI here.

                        AccountsList.ItemsSource = null;
                        AccountsList.ItemsSource = null;
                        AccountsList.ItemsSource = list;
                    });

                }
                else
                {
                    // On a non-success status the loader is removed, any remaining popups are
                    // popped, an error popup is shown, and the page pops itself.
                    await Navigation.RemovePopupPageAsync(oPageLoader, true);

                    string ErrorMessage = SelraRia.Resx.AppResources.Wewereunabletoprocesthisrequest;
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        try
                        {
                            // Popping may fail when no popups remain, so that failure is swallowed
                            // and the error popup is still shown.
                            await Navigation.PopAllPopupAsync();
                        }
                        catch (Exception ex)
                        {
                        }
                        await Navigation.PushPopupAsync(new SelraRia.Views.ErrorMessagePopup(ErrorMessage), true);

                        await Navigation.PopAsync();
                    });
                }

            }
            catch (Exception ex)
            {
                // Removal is guarded because the loader may already be gone, for example if the
                // failure happens after the success branch removed it.
                try
                {
                    await Navigation.RemovePopupPageAsync(oPageLoader, true);
                }
                catch (Exception)
                {
                }
                SelraRia.Helpers.Settings.Default.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// Posts a new product with the given name and price, then reloads the library. Failure
        /// handling is the same as in getProducts.
        /// </summary>
        async void addProducts(string ProductName, string ProductPrice)
        {
            try
            {
                await Navigation.PushPopupAsync(oPageLoader, true);

                string baseUrl = SelraRia.Helpers.Settings.Default.ApiUrl + "User/";

                var client = new HttpClient();
                client.MaxResponseContentBufferSize = 256000;
                client.BaseAddress = new Uri(baseUrl);

                // ProductPrice must parse as a double; text that does not parse throws into the
                // catch block before any request is sent.
                Dictionary<string, object> oAddUserProductRequest = new Dictionary<string, object>()
                {
                    { "ProductName", ProductName },
                    { "Description", "N/A" },
                    { "Price", SelraRia.Helpers.Settings.Default.cleanNumber(double.Parse(ProductPrice)) }
                };

                // Unlike getProducts, the product fields travel as a JSON string inside the
                // RequestData form field.
                string sRequestData = JsonConvert.SerializeObject(oAddUserProductRequest);

                var content = new FormUrlEncodedContent(new[]
                {
                            new KeyValuePair<string, string>("DevicePlatform", SelraRia.Helpers.Settings.Default.DevicePlatform),
                            new KeyValuePair<string, string>("DeviceVersion", SelraRia.Helpers.Settings.Default.DeviceVersion),
                            new KeyValuePair<string, string>("SelraRiaAppVersion", SelraRia.Helpers.Settings.Default.AppVersion),
                            new KeyValuePair<string, string>("SelraRiaAppVersionName", SelraRia.Helpers.Settings.Default.AppBuild),
                            new KeyValuePair<string, string>("DeviceKey", SelraRia.Helpers.Settings.Default.DeviceKey),
                            new KeyValuePair<string, string>("DeviceToken", SelraRia.Helpers.Settings.Default.DeviceKey),
                            new KeyValuePair<string, string>("DeviceLanguage", SelraRia.Helpers.Settings.Default.DeviceLanguage),
                            new KeyValuePair<string, string>("DeviceID", SelraRia.Helpers.Settings.Default.DeviceID),
                            new KeyValuePair<string, string>("RequestData", sRequestData),
                            new KeyValuePair<string, string>("UserToken", SelraRia.Helpers.Settings.Default.UserToken),
                            new KeyValuePair<string, string>("SessionToken", SelraRia.Helpers.Settings.Default.UserToken),

                });

                var response = await client.PostAsync("AddUserProduct", content);
                if (response.IsSuccessStatusCode)
                {
                    var postResult2 = await response.Content.ReadAsStringAsync();
                    dynamic JsonDe2 = JsonConvert.DeserializeObject(postResult2);

                    await Navigation.RemovePopupPageAsync(oPageLoader, true);

                    // The loader is removed first, so getProducts can push the same loader
                    // instance again.
                    getProducts();
                }
                else
                {
                    await Navigation.RemovePopupPageAsync(oPageLoader, true);

                    string ErrorMessage = SelraRia.Resx.AppResources.Wewereunabletoprocesthisrequest;
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        try
                        {
                            await Navigation.PopAllPopupAsync();
                        }
                        catch (Exception ex)
                        {
                        }
                        await Navigation.PushPopupAsync(new SelraRia.Views.ErrorMessagePopup(ErrorMessage), true);

                        await Navigation.PopAsync();
                    });
                }

            }
            catch (Exception ex)
            {
                try
                {
                    await Navigation.RemovePopupPageAsync(oPageLoader, true);
                }
                catch (Exception)
                {
                }
                SelraRia.Helpers.Settings.Default.ShowError(ex.Message);
            }


        }

        protected override void OnAppearing()
        {
            base.OnAppearing();      
        }

        /// <summary>
        /// Adds a tapped product to the basket at its own price, not at the keypad amount, and then
        /// discards any partly typed keypad entry. Example: 2 items totalling 10.00 plus a product
        /// priced 3.50 gives "Basket [ 3 ]" and "Charge - 13.50".
        /// </summary>
        void OnItemSelected(object sender, ItemTappedEventArgs e)
        {
            var item = e.Item as SelraRia.Views.ListItems;

            // The page's binding context becomes the tapped row.
            BindingContext = item;

            dblAmount = double.Parse(item.Description);
            Basket.Add(new SelraRia.Views.ListItems
            {
                Title = item.Title.ToString(),
                Description = double.Parse(item.Description).ToString("N2")
            });
            dblItems = dblItems + 1;
            dblTotalAmount = dblTotalAmount + dblAmount;

            // Clears the keypad entry so the next typed amount starts from zero.
            dblAmount = 0;
            strAmount = "";
            lblAmount.Text = dblAmount.ToString("N2");

            btnOption.Text = string.Format("Basket [ {0} ]", dblItems);

            btnCharge.Text = string.Format("Charge - {0}", dblTotalAmount.ToString("N2"));
        }

        /// <summary>
        /// Opens NewItemPopup. When the popup closes with a non-null BindingContext, its Title is
        /// sent as the product name and its Description as the price.
        /// </summary>
        void AddProduct(System.Object sender, System.EventArgs e)
        {
            NewItemPopup oNewItemPopup = new NewItemPopup();

            oNewItemPopup.Disappearing += new System.EventHandler(async (sender2, e2) =>
            {
                //Success
                if (oNewItemPopup.BindingContext != null)
                {
                    SelraRia.Views.ListItems Item = (SelraRia.Views.ListItems)oNewItemPopup.BindingContext;

                    string ProductName = Item.Title;
                    string ProductPrice = Item.Description;

                    addProducts(ProductName, ProductPrice);
                }

            });

            // The Disappearing handler is attached before the push, so it runs when the popup
            // closes; a null context means nothing is added.
            Navigation.PushPopupAsync(oNewItemPopup, true);

        }

        /// <summary>
        /// Opens the item management page on the navigation stack.
        /// </summary>
        void ManageProduct(System.Object sender, System.EventArgs e)
        {
            ItemsPage oAllItemsPage = new ItemsPage();
            Navigation.PushAsync(oAllItemsPage);
        }

        /// <summary>
        /// Adds the keypad amount to the basket under a description entered in ProductDescPopup.
        /// The amount is read when the popup closes, not when it opens. A null or blank description
        /// adds nothing and keeps the typed amount.
        /// </summary>
        void AddToBasket(System.Object sender, System.EventArgs e)
        {
            try
            {
                ProductDescPopup oProductDescPopup = new ProductDescPopup();

                oProductDescPopup.Disappearing += new System.EventHandler(async (sender2, e2) =>
                {
                //Success
                if (oProductDescPopup.BindingContext != null && !string.IsNullOrWhiteSpace(oProductDescPopup.BindingContext.ToString()))
                    {

                        string strProductDesc = oProductDescPopup.BindingContext.ToString();

                        // The amount may be 0 if nothing was typed; the line is still added and
                        // the item count still increases.
                        Basket.Add(new SelraRia.Views.ListItems
                        {
                            Title = strProductDesc,
                            Description = dblAmount.ToString("N2")
                        });
                        dblItems = dblItems + 1;
                        dblTotalAmount = dblTotalAmount + dblAmount;

                        dblAmount = 0;
                        strAmount = "";
                        lblAmount.Text = dblAmount.ToString("N2");

                        btnOption.Text = string.Format("Basket [ {0} ]", dblItems);

                        btnCharge.Text = string.Format("Charge - {0}", dblTotalAmount.ToString("N2"));
                    }

                });

                Navigation.PushPopupAsync(oProductDescPopup, true);
            }
            catch (Exception ex)
            {
                SelraRia.Helpers.Settings.Default.ShowError(ex.Message);
            }

        }

        /// <summary>
        /// Opens TicketPage with the shared Basket list. When the page closes with the string
        /// "ClearBasket" as its BindingContext, the count, total and keypad entry on this page are
        /// reset.
        /// </summary>
        void ShowOptions(System.Object sender, System.EventArgs e)
        {
            try
            {

                TicketPage oTicketPage = new TicketPage(Basket);

                oTicketPage.Disappearing += new System.EventHandler(async (sender2, e2) =>
                {
                    if (oTicketPage.BindingContext != null && !string.IsNullOrWhiteSpace(oTicketPage.BindingContext.ToString()))
                    {
                        // Any other non-blank result leaves the counters unchanged.
                        if (oTicketPage.BindingContext.ToString() == "ClearBasket")
                        {
                            dblItems = 0;
                            dblTotalAmount = 0;
                            dblAmount = 0;
                            strAmount = "";
                            lblAmount.Text = dblAmount.ToString("N2");

                            btnOption.Text = string.Format("Basket [ {0} ]", dblItems);

                            btnCharge.Text = string.Format("Charge - {0}", dblTotalAmount.ToString("N2"));
                        }
                    }
                });

                Navigation.PushAsync(oTicketPage, true);

            }
            catch (Exception ex)
            {
                SelraRia.Helpers.Settings.Default.ShowError(ex.Message);
            }

        }

        /// <summary>
        /// Appends the pressed button's text to the digit string and divides by 100. Example:
        /// pressing 5, 0, 0 gives "500" and 5.00. Button text that is not numeric makes
        /// double.Parse throw.
        /// </summary>
        void OnSelectNumber(System.Object sender, System.EventArgs e)
        {
            var item = (Button)sender;
            var strInputedAmount = item.Text;

            strAmount = strAmount + strInputedAmount;
            dblAmount = double.Parse(strAmount) / 100;

            // The label is refreshed only in keypad mode; dblAmount is updated either way.
            if (isSwitchOne)
            {
                lblAmount.Text = dblAmount.ToString("N2");
            }
        }

        /// <summary>
        /// Shows the keypad, hides the library, and highlights the amount tab in red while dimming
        /// the pay tab in navy. It also discards any typed amount, so switching tabs never carries
        /// a partial entry.
        /// </summary>
        void SwitchOne(System.Object sender, System.EventArgs e)
        {
            StakKeyPad.IsVisible = true;
            StakLibrary.IsVisible = false;

            btnAmountPay.TextColor = Color.FromHex("#272E58");
            boxAmountPay.BackgroundColor = Color.FromHex("#272E58");
            btnAmountPay.FontAttributes = FontAttributes.None;

            btnAmount.TextColor = Color.FromHex("#911A1E");
            boxAmount.BackgroundColor = Color.FromHex("#911A1E");
            lblAmount.TextColor = Color.FromHex("#911A1E");
            lblAmount.FontAttributes = FontAttributes.Bold;
            btnAmount.FontAttributes = FontAttributes.Bold;
            
            isSwitchOne = true;
            strAmount = "";
            dblAmount = 0;
            lblAmount.Text = dblAmount.ToString("N2");
        }
    }
}
