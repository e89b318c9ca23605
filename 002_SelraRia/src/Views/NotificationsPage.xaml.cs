/*
 * Shows the user's notifications as a list and opens a popup page for the one the user taps. Each
 * time the page appears, it posts device and session fields to the server's GetNotifications
 * endpoint while a loader popup is shown. It then caches the returned notifications in
 * Settings.Default.UserNotifications and rebinds the list to items built from them. A tap is
 * resolved against that cache, so selection relies on a completed fetch. Each outcome tries to
 * dismiss the loader, and failures then show an error popup or a settings-level error message.
 */
using SelraRia.Helpers;
using SelraRia.Resx;
using Rg.Plugins.Popup.Extensions;
using System;
using System.Collections.Generic;
using System.Net.Http;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static SelraRia.Resx.AppResources;

namespace SelraRia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NotificationsPage : ContentPage
    {
        public NotificationsPage()
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
            // The list starts bound to an empty collection so it renders with no rows until the
            // first fetch replaces its source.
            List<ListItems> oListItemList = new List<ListItems>();
            WalletList.ItemsSource = oListItemList;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Refetches on every appearance, including the return from a pushed notification page,
            // so the list and cache are reloaded each time.
            GetNotifications();
        }
        async void OnItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            ListItems oListItem = e.SelectedItem as ListItems;
            // The item is null when the selection is cleared, and nothing is opened then.
            if (oListItem == null)
                return;
            BindingContext = oListItem;
            var response = Settings.Default.UserNotifications;
            // Scans the cached notifications in order and pushes one page for each entry whose
            // NotificationID equals the tapped item's ID.
            foreach (var vResult in response)
            {
                string vNotificationID = vResult.NotificationID;
                if (oListItem.ID == vNotificationID)
                {
                    var NotificationPage = new NotificationPopup(vResult);
                    NotificationPage.Disappearing += async delegate
                    {
                    };
                    await Navigation.PushAsync(NotificationPage, true);
                }
            }
        }
        /// <summary>
        /// A single loader instance is reused by every fetch this page makes.
        /// </summary>
        private PageLoader oPageLoader = new PageLoader();
        private async void GetNotifications()
        {
            try
            {
                await Navigation.PushPopupAsync(oPageLoader);
                string ServerUrl = Settings.Default.ApiUrl + "User/";
                HttpClient client = new HttpClient();
                // Caps the buffered response at 256000 bytes; a larger body fails the read and
                // ends in the outer catch.
                client.MaxResponseContentBufferSize = 256000;
                // The trailing "User/" keeps that segment when the relative "GetNotifications" is
                // resolved, giving ApiUrl + "User/GetNotifications".
                client.BaseAddress = new Uri(ServerUrl);

                var SingingPublicKey = Plugin.SecureStorage.CrossSecureStorage.Current.GetValue("UserToken");
                // Defaults the language to "en" and stores it in settings, so later requests also
                // send "en".
                if(Settings.Default.DeviceLanguage == null)
                {
                    Settings.Default.DeviceLanguage = "en";
                }
                FormUrlEncodedContent RequestPostData = new FormUrlEncodedContent(new[]
                {
                     new KeyValuePair<string, string>("DevicePlatform", Settings.Default.DevicePlatform),
                     new KeyValuePair<string, string>("DeviceVersion", Settings.Default.DeviceVersion),
                     new KeyValuePair<string, string>("SelraRiaAppVersion", Settings.Default.AppVersion),
                     new KeyValuePair<string, string>("SelraRiaAppVersionName", Settings.Default.AppBuild),
                     new KeyValuePair<string, string>("DeviceKey", Settings.Default.DeviceKey),
                     new KeyValuePair<string, string>("DeviceToken", Settings.Default.DeviceKey),
                     new KeyValuePair<string, string>("DeviceLanguage", Settings.Default.DeviceLanguage),
                     new KeyValuePair<string, string>("DeviceID", Settings.Default.DeviceID),
                     new KeyValuePair<string, string>("RequestData", ""),
                     new KeyValuePair<string, string>("UserToken", Settings.Default.UserToken),
                     new KeyValuePair<string, string>("SessionToken", Settings.Default.UserToken),
                });
                HttpResponseMessage Res = await client.PostAsync("GetNotifications", RequestPostData);
                // Any non-success HTTP status skips parsing and goes to the generic error branch.
                if (Res.IsSuccessStatusCode)
                {
                    // The JSON is read as a dynamic object, so property names are only checked at
                    // runtime.
                    dynamic response = Newtonsoft.Json.JsonConvert.DeserializeObject(await Res.Content.ReadAsStringAsync());
                    if (response.ResponseStatus == "success")
                    {
                        var vNotifications = response.UserNotifications;
                        // This cache is what OnItemSelected searches when a row is tapped.
                        Settings.Default.UserNotifications = response.UserNotifications;

                        var _ListItemsList = new ListItemsList();
                        foreach (var vResult in vNotifications)
                        {
                            // Each row shows the creation time as its title and the message as its
                            // description, keyed by the notification ID.
                            _ListItemsList.Add(new ListItems()
                            {ID = vResult.NotificationID, Title = vResult.CreatedAt, Description = vResult.Message });
                        }
                        WalletList.ItemsSource = _ListItemsList;
                        try
                        {
                            // Dismissal errors are swallowed so an already loaded list does not
                            // fall into the outer error path.
                            await Navigation.PopAllPopupAsync();
                        }
                        catch (Exception oNavEx) { }
                    }
                    else
                    {
                        string ErrorMessage = response.ResponseError;
                        // The loader is popped before the error popup is pushed, so the error is
                        // not left beneath the loader.
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            try
                            {
                                await Navigation.PopAllPopupAsync();
                            }
                            catch (Exception oNavEx) { }
                            await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));
                        });
                    }
                }
                else
                {
                    // Failed HTTP statuses show the localized resource text instead of any server
                    // message.
                    string ErrorMessage = AppResources.Wewereunabletoprocesthisrequest;
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        try
                        {
                            await Navigation.PopAllPopupAsync();
                        }
                        catch (Exception oNavEx) { }
                        await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));
                    });
                }
            }
            catch (Exception oLogInException)
            {
                // Network and parsing failures end here; the loader is cleared before the error is shown.
                try
                {
                    await Navigation.PopAllPopupAsync();
                }
                catch (Exception oNavEx) { }
                // Only the exception's message is shown to the user.
                Settings.Default.ShowError(oLogInException.Message);
            }
        }
    }
}
