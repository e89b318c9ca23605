/*
 * Shows the user's products fetched from a server and lets the user add, edit or deactivate them
 * through popups, reloading the list after each successful change. Every server call follows the
 * same path: push the shared loader popup, post a form-encoded body of device and session fields
 * from Settings.Default to an endpoint under ApiUrl + "User/", then remove the loader and either
 * use the JSON reply or show an error popup and pop this page. Add and update nest their product
 * fields as a JSON string in the RequestData field, while the fetch sends it empty. The list
 * reloads each time the page appears.
 */
using Com.OneSignal;
using SelraRia.Helpers;
using SelraRia.Views;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Rg.Plugins.Popup.Extensions;
using System;
using System.Collections.Generic;
using System.Net.Http;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SelraRia.Resx;

namespace SelraRia.POSViews
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ItemsPage : ContentPage
	{
		/// <summary>
		/// Rebuilt from scratch on every fetch and bound as the ItemsSource of AccountsList.
		/// </summary>
		List<ListItems> list = new List<ListItems>();
		object oTransactionSummary;
        /// <summary>
        /// One loader instance shared by all three requests: each pushes it on start and removes it
        /// on every outcome, so one request must remove it before the next pushes it again.
        /// </summary>
        PageLoader oPageLoader = new PageLoader();


        public ItemsPage()
		{
			InitializeComponent();
		}

        /// <summary>
        /// Posts to GetUserProducts and maps each returned product to a row: ProductName becomes
        /// Title, Price becomes Description, ProductID becomes Extra1. The Description slot carries
        /// the price throughout this page, and the popups hand it back the same way.
        /// </summary>
        async void getProducts()
        {
            try
            {
                // The loader must be removed on both the success and the failure branch; if the
                // request throws, the catch below removes it.
                await Navigation.PushPopupAsync(oPageLoader, true);
                // The trailing slash matters: Uri resolution appends "GetUserProducts" to
                // ".../User/", whereas without it the last path segment would be replaced.
                var address = Settings.Default.ApiUrl + "User/";

                HttpClient client = new HttpClient();
                // The limit is in bytes; a reply larger than this fails while its content is read,
                // which lands in the catch block.
                client.MaxResponseContentBufferSize = 256000;
                client.BaseAddress = new Uri(address);

                // The fetch takes no parameters, but the field is still sent so every endpoint
                // receives the same set of fields.
                var requestData = "";
                var pairs = new[]
                {
                    new KeyValuePair<string, string>("DevicePlatform",Settings.Default.DevicePlatform),
                    new KeyValuePair<string, string>("DeviceVersion",Settings.Default.DeviceVersion),
                    new KeyValuePair<string, string>("SelraRiaAppVersion", Settings.Default.AppVersion),
                    new KeyValuePair<string, string>("SelraRiaAppVersionName",Settings.Default.AppBuild),
                    new KeyValuePair<string, string>("DeviceKey",Settings.Default.DeviceKey),
                    new KeyValuePair<string, string>("DeviceToken",Settings.Default.DeviceKey),
                    new KeyValuePair<string, string>("DeviceLanguage",Settings.Default.DeviceLanguage),
                    new KeyValuePair<string, string>("DeviceID",Settings.Default.DeviceID),
                    new KeyValuePair<string, string>("RequestData",requestData),
                    new KeyValuePair<string, string>("UserToken",Settings.Default.UserToken),
                    new KeyValuePair<string, string>("SessionToken",Settings.Default.UserToken)
                };
                var content = new FormUrlEncodedContent(pairs);
                var response = await client.PostAsync("GetUserProducts", content);
                // Only a non-success status code takes the else branch; network and parsing
                // failures throw into the catch block instead.
                if (response.IsSuccessStatusCode)
                {
                    var responseContent = await response.Content.ReadAsStringAsync();
                    dynamic JsonDe = JsonConvert.DeserializeObject(responseContent);
                    await Navigation.RemovePopupPageAsync(oPageLoader, true);

                    // ResponseData is itself a JSON string, so the reply is decoded twice: once
                    // for the envelope, then once for the product array.
                    String Success = JsonDe.ResponseData;
                    // The parsed array is kept in Settings.Default so other code can read it, and
                    // the loop below iterates that stored copy.
                    Settings.Default.UserProductList = JsonConvert.DeserializeObject(Success);
                    // Clearing first keeps a repeated fetch, such as one on every appearance, from
                    // appending duplicate rows.
                    list.Clear();
                    foreach (dynamic v1 in Settings.Default.UserProductList)
                    {
                        list.Add(new ListItems()
                        {
                            ImageURL = "",
                            Title = v1.ProductName,
                            Description = v1.Price,
                            Extra1 = v1.ProductID,
                            Date = DateTime.Now.Date
                        });
                    }

                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        // The list is set to null before the same instance is reassigned, so the
                        // view has to reload it rather than treat the assignment as unchanged.
                        AccountsList.ItemsSource = null;
                        AccountsList.ItemsSource = null;
                        AccountsList.ItemsSource = list;
                    });
                }
                else
                {
                    // The error path removes the loader, clears any remaining popups, shows the
                    // message and then pops this page, which returns the user to the previous
                    // page.
                    await Navigation.RemovePopupPageAsync(oPageLoader, true);
                    var ErrorMessage = AppResources.Wewereunabletoprocesthisrequest;
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        try
                        {
                            // Any failure here is ignored so that the error popup below is still
                            // shown.
                            await Navigation.PopAllPopupAsync();
                        }
                        catch (Exception)
                        {
                        }

                        await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));
                        await Navigation.PopAsync();
                    });
                }
            }
            catch (Exception ex)
            {
                // Removing the loader can fail if it was never pushed or was already removed, for
                // example when the exception comes after the loader is removed in the success
                // branch. That failure is ignored so the original message is still shown.
                try
                {
                    await Navigation.RemovePopupPageAsync(oPageLoader, true);
                }
                catch (Exception)
                {
                }
                Settings.Default.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// ProductPrice is parsed as a double with the current culture, so text such as "abc"
        /// throws, and the catch removes the loader and shows the message. Description is fixed to
        /// "N/A" because the popup's Description field holds the price.
        /// </summary>
        async void addProducts(String ProductName, String ProductPrice)
        {
            try
            {
                await Navigation.PushPopupAsync(oPageLoader, true);
                var address = Settings.Default.ApiUrl + "User/";

                HttpClient client = new HttpClient();
                client.MaxResponseContentBufferSize = 256000;
                client.BaseAddress = new Uri(address);

                var Data = new Dictionary<string, object>
                {
                    { "ProductName", ProductName },
                    { "Description", "N/A" },
                    { "Price", Settings.Default.cleanNumber(double.Parse(ProductPrice)) }
                };
                // The nested object becomes one JSON string, for example
                // {"ProductName":"Tea","Description":"N/A","Price":...}, which is sent as the
                // RequestData form field.
                var requestData = JsonConvert.SerializeObject(Data);
                var pairs = new[]
                {
                    new KeyValuePair<string, string>("DevicePlatform", Settings.Default.DevicePlatform),
                    new KeyValuePair<string, string>("DeviceVersion", Settings.Default.DeviceVersion),
                    new KeyValuePair<string, string>("SelraRiaAppVersion", Settings.Default.AppVersion),
                    new KeyValuePair<string, string>("SelraRiaAppVersionName", Settings.Default.AppBuild),
                    new KeyValuePair<string, string>("DeviceKey", Settings.Default.DeviceKey),
                    new KeyValuePair<string, string>("DeviceToken", Settings.Default.DeviceKey),
                    new KeyValuePair<string, string>("DeviceLanguage", Settings.Default.DeviceLanguage),
                    new KeyValuePair<string, string>("DeviceID", Settings.Default.DeviceID),
                    new KeyValuePair<string, string>("RequestData", requestData),
                    new KeyValuePair<string, string>("UserToken", Settings.Default.UserToken),
                    new KeyValuePair<string, string>("SessionToken", Settings.Default.UserToken)
                };
                var content = new FormUrlEncodedContent(pairs);
                var response = await client.PostAsync("AddUserProduct", content);
                if (response.IsSuccessStatusCode)
                {
                    var responseContent = await response.Content.ReadAsStringAsync();
                    dynamic JsonDe = JsonConvert.DeserializeObject(responseContent);
                    // The loader is removed before getProducts runs because getProducts pushes the
                    // same loader instance. getProducts is not awaited, so this method returns
                    // while the reload is still running.
                    await Navigation.RemovePopupPageAsync(oPageLoader, true);
                    getProducts();
                }
                else
                {
                    await Navigation.RemovePopupPageAsync(oPageLoader, true);
                    var ErrorMessage = AppResources.Wewereunabletoprocesthisrequest;
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        try
                        {
                            await Navigation.PopAllPopupAsync();
                        }
                        catch (Exception)
                        {
                        }

                        await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));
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
                Settings.Default.ShowError(ex.Message);
            }
        }



        /// <summary>
        /// Works like addProducts but also sends ProductID and an Active flag. Deleting is a
        /// deactivation: mDelete true sends Active "false" through the same UpdateUserProduct
        /// endpoint rather than a separate call.
        /// </summary>
        async void updateProducts(String ProductID, String ProductName, String ProductPrice,bool mDelete)
        {
            try
            {
                await Navigation.PushPopupAsync(oPageLoader, true);
                var address = Settings.Default.ApiUrl + "User/";

                HttpClient client = new HttpClient();
                client.MaxResponseContentBufferSize = 256000;
                client.BaseAddress = new Uri(address);

                var Data = new Dictionary<string, object>
                {
                    { "ProductID", ProductID },
                    { "ProductName", ProductName },
                    { "Description", "N/A" },
                    { "Price", Settings.Default.cleanNumber(double.Parse(ProductPrice)) }
                };
                // Active is sent as the strings "true" or "false", not as JSON booleans.
                if (mDelete)
                {
                    Data.Add("Active", "false");
                }
                else
                {
                    Data.Add("Active", "true");
                }
                
                var requestData = JsonConvert.SerializeObject(Data);
                var pairs = new[]
                {
                    new KeyValuePair<string, string>("DevicePlatform", Settings.Default.DevicePlatform),
                    new KeyValuePair<string, string>("DeviceVersion", Settings.Default.DeviceVersion),
                    new KeyValuePair<string, string>("SelraRiaAppVersion", Settings.Default.AppVersion),
                    new KeyValuePair<string, string>("SelraRiaAppVersionName", Settings.Default.AppBuild),
                    new KeyValuePair<string, string>("DeviceKey", Settings.Default.DeviceKey),
                    new KeyValuePair<string, string>("DeviceToken", Settings.Default.DeviceKey),
                    new KeyValuePair<string, string>("DeviceLanguage", Settings.Default.DeviceLanguage),
                    new KeyValuePair<string, string>("DeviceID", Settings.Default.DeviceID),
                    new KeyValuePair<string, string>("RequestData", requestData),
                    new KeyValuePair<string, string>("UserToken", Settings.Default.UserToken),
                    new KeyValuePair<string, string>("SessionToken", Settings.Default.UserToken)
                };
                var content = new FormUrlEncodedContent(pairs);
                var response = await client.PostAsync("UpdateUserProduct", content);
                if (response.IsSuccessStatusCode)
                {
                    var responseContent = await response.Content.ReadAsStringAsync();
                    dynamic JsonDe = JsonConvert.DeserializeObject(responseContent);
                    await Navigation.RemovePopupPageAsync(oPageLoader, true);
                    // Reloads after both saves and deactivations so the list matches the server.
                    getProducts();
                }
                else
                {
                    await Navigation.RemovePopupPageAsync(oPageLoader, true);
                    var ErrorMessage = AppResources.Wewereunabletoprocesthisrequest;
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        try
                        {
                            await Navigation.PopAllPopupAsync();
                        }
                        catch (Exception)
                        {
                        }

                        await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));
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
                Settings.Default.ShowError(ex.Message);
            }
        }


        /// <summary>
        /// Opens the new-item popup and acts when it disappears. The handler is attached before the
        /// popup is pushed so that closing it is always observed.
        /// </summary>
        void AddProduct(object sender, EventArgs e)
        {
            NewItemPopup oNewItemPopup;
            try
            {
                oNewItemPopup = new NewItemPopup();
                oNewItemPopup.Disappearing +=async (object sender2, EventArgs e2) => {

                    // No product is added when the popup leaves its BindingContext null. Otherwise
                    // Title is the name and Description is the price text passed to addProducts.
                    if (oNewItemPopup.BindingContext != null)
                    {
                        ListItems oListItem = (ListItems)oNewItemPopup.BindingContext;
                        var itemName = oListItem.Title;
                        var itemDescription = oListItem.Description;
                        addProducts(itemName, itemDescription);
                    }

                };
                Navigation.PushPopupAsync(oNewItemPopup);
            }
            catch (Exception ex)
            {
                Settings.Default.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// Fetches on every appearance, so returning to this page refreshes the list.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            getProducts();
        }

        /// <summary>
        /// Opens an edit popup for the tapped row and, when the popup closes, sends either an
        /// update or a deactivation depending on the action the popup records.
        /// </summary>
        void OnItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            ItemPopup oItemPopup;
            ListItems oListItem;
            try
            {
                oListItem = e.SelectedItem as ListItems;
                if (oListItem == null)
                {
                    return;
                }
                // Clearing the selection lets the same row fire ItemSelected again when it is
                // tapped a second time.
                AccountsList.SelectedItem = null;
                BindingContext = oListItem;
                // ItemSelected also fires with a null item when the selection clears; that case
                // returns above.
                oItemPopup = new ItemPopup(oListItem);
                oItemPopup.Disappearing += async (object sender2, EventArgs e2) => {

                    if (oItemPopup.BindingContext != null)
                    {
                        ListItems oEditedItem = (ListItems)oItemPopup.BindingContext;
                        var itemName = oEditedItem.Title;
                        var itemDescription = oEditedItem.Description;
                        // The ID comes from the tapped row, not from the popup's item, so an edit
                        // can't change which product is updated.
                        var itemID = oListItem.Extra1;

                        

                        // Extra2 carries the chosen action: "Save" keeps the product active,
                        // "Delete" deactivates it, and any other value, such as closing without
                        // choosing, sends nothing.
                        if(oEditedItem.Extra2 == "Save")
                        {
                            updateProducts(itemID, itemName, itemDescription, false);
                        }
                        else if(oEditedItem.Extra2 == "Delete")
                        {
                            updateProducts(itemID, itemName, itemDescription, true);
                        }
                        
                    }

                };
                Navigation.PushPopupAsync(oItemPopup);
            }
            catch (Exception ex)
            {
                Settings.Default.ShowError(ex.Message);
            }
        }

    }
}
