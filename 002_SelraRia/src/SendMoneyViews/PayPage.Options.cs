/*
 * Looks up a telephone number on the server's CheckNumberExists endpoint and then moves the pay
 * flow on. On success the returned user fills the shared oFriend field and setFriend is called. On
 * a failed status, an error response or an exception, oFriend is cleared, an error is shown and
 * setOptions runs. setOptions closes all open popups, which also removes the loader, and then
 * calls clickedNext.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using SelraRia.DataModel;
using SelraRia.Helpers;
using SelraRia.Resx;
using SelraRia.SettingViews;
using SelraRia.Views;
using Newtonsoft.Json;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia.SendMoneyViews
{
    public partial class PayPage : ContentPage
    {
        /// <summary>
        /// The number is sent unchanged as the RequestData form field. Because the method is async
        /// void, callers cannot await it, so its outcome shows only through oFriend and the
        /// setFriend or setOptions call.
        /// </summary>
        async void QRHandle_Clicked(string strTelephoneNo)
        {
            try
            {
                // The loader is shown before the request and removed once a response arrives; if
                // PostAsync throws, setOptions in the catch clears it.
                await Navigation.PushPopupAsync(oPageLoader, true);


                // The trailing "User/" matters because the relative path "CheckNumberExists" then
                // resolves to ApiUrl + "User/CheckNumberExists". Without the slash, Uri resolution
                // would replace the last segment instead of appending to it.
                string strAppBaseUrl = Settings.Default.ApiUrl + "User/";
                HttpClient client = new HttpClient();
                // A response body larger than 256,000 bytes makes the read fail, and that failure
                // ends in the catch clause.
                client.MaxResponseContentBufferSize = 256000;
                client.BaseAddress = new Uri(strAppBaseUrl);
                string strRequest = strTelephoneNo;
                var formContent = new FormUrlEncodedContent(new[]
                        {
                            new KeyValuePair<string, string>("DevicePlatform", Settings.Default.DevicePlatform),
                            new KeyValuePair<string, string>("DeviceVersion", Settings.Default.DeviceVersion),
                            new KeyValuePair<string, string>("SelraRiaAppVersion", Settings.Default.AppVersion),
                            new KeyValuePair<string, string>("SelraRiaAppVersionName", Settings.Default.AppBuild),
                            new KeyValuePair<string, string>("DeviceKey", Settings.Default.DeviceKey),
                            new KeyValuePair<string, string>("DeviceToken", Settings.Default.DeviceKey),
                            new KeyValuePair<string, string>("DeviceLanguage", Settings.Default.DeviceLanguage),
                            new KeyValuePair<string, string>("DeviceID", Settings.Default.DeviceID),
                            new KeyValuePair<string, string>("RequestData", strRequest),
                            new KeyValuePair<string, string>("UserToken", Settings.Default.UserToken),
                            new KeyValuePair<string, string>("SessionToken", Settings.Default.UserToken)
                        });

                HttpResponseMessage response = await client.PostAsync("CheckNumberExists", formContent);

                // The loader is removed before the status check, so it is gone on both the success
                // and the failure paths.
                await Navigation.RemovePopupPageAsync(oPageLoader, true);
                if (response.IsSuccessStatusCode)
                {
                    dynamic deData = JsonConvert.DeserializeObject(await response.Content.ReadAsStringAsync());
                    if (deData.ResponseStatus == "success")
                    {

                        // ResponseData is itself a JSON string inside the outer JSON, so it is
                        // parsed a second time. For example,
                        // {"ResponseStatus":"success","ResponseData":"{\"Id\":5,...}"} yields an
                        // object whose Id is 5.
                        dynamic deDataNew = JsonConvert.DeserializeObject((string)deData.ResponseData);
                        oFriend = new MyFriend();
                        oFriend.Id = deDataNew.Id;
                        oFriend.Country = deDataNew.Country;
                        oFriend.DisplayName = deDataNew.DisplayName;
                        oFriend.Email = deDataNew.Email;
                        oFriend.FirstName = deDataNew.FirstName;
                        oFriend.LastName = deDataNew.LastName;
                        oFriend.PhoneNumber = deDataNew.PhoneNumber;
                        oFriend.UserType = deDataNew.UserType;
                        oFriend.ProfilePicture = deDataNew.ProfilePicture;
                        oFriend.VerificationLevel = deDataNew.VerificationLevel;

                        // setFriend is called only after every oFriend property has been assigned.
                        setFriend();
                    }
                    else {
                        // Clearing oFriend keeps a user from an earlier successful lookup from
                        // carrying into this failed one.
                        oFriend = null;
                        string strMessgae = deData.ResponseError;
                        Settings.Default.ShowError2(strMessgae);
                        setOptions();
                    }
                }
                else {

                    oFriend = null;
                    var strMessgae = AppResources.Wewereunabletoprocesthisrequest;
                        Settings.Default.ShowError2(strMessgae);
                        setOptions();

                }
            }
            catch (Exception ex)
            {

       // The exception message is shown and setOptions offers the other payment options.
       oFriend = null;
       Settings.Default.ShowError(ex.Message);
       setOptions();
            }

        }


        async void setOptions()
        {
            CountryPopup oCountryPopup = new CountryPopup(CountryFeatures.All);
            var oPayOptionsPopup = new PayOptionsPopup();
            oPayOptionsPopup.Disappearing += async (oObj, oEvent) =>
            {
                if (Settings.Default.PayFlow == 1)
                {
                }
            };
            // Any exception from closing the popups is swallowed so that clickedNext still runs.
            try
            {
                await Navigation.PopAllPopupAsync(true);
            }
            catch (Exception ex)
            {

            }

            // clickedNext is called directly as an event handler, with this page as sender and
            // empty arguments.
            clickedNext(this, EventArgs.Empty);

        }

    }
}
