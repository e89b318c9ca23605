/*
 * Unlinks a card in two server steps, driven by popups. A confirmation popup reports the user's
 * choice through its BindingContext when it closes. On "Yes", a loader is shown and a form is
 * posted to "RemoveCard"; a ResponseStatus of "100" opens an OTP popup. When that popup closes,
 * its code is posted to "RemoveCardComplete" on the same HttpClient, and a "success" status shows
 * a success popup whose closing calls ProcessProfile. Failure paths clear the popup stack with
 * PopAllAsync and then show an error.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using Newtonsoft.Json;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace SelraRia.Views
{
    public partial class LandingPage : ContentPage
    {
        /// <summary>
        /// Because the method is async void, callers cannot await it or see its exceptions. The
        /// outer catch only covers building and pushing the confirmation popup; the handlers run
        /// later, when popups close, and rely on their own try blocks.
        /// </summary>
        private async void goRemoveCard()
        {
            try
            {
                // The popup's answer is read back from its BindingContext once it disappears.
                ConfirmationPopup oConfirmationPopup = new ConfirmationPopup(SelraRia.Resx.AppResources.Areyousureyouwouldliketounlinkyourcard);
                // The handler is subscribed before the popup is pushed, so it is in place when the
                // popup closes.
                oConfirmationPopup.Disappearing += async (sender3, e3) =>
                {
                    // A null BindingContext means the popup closed without an answer, which leads
                    // to the else branch at the bottom.
                    if (oConfirmationPopup.BindingContext != null)
                    {
                        try
                        {
                            // Only the exact string "Yes" continues. Any other non-null value ends
                            // the handler without pushing the loader or sending a request.
                            if (oConfirmationPopup.BindingContext.ToString() == "Yes")
                            {
                                // Every later error path calls PopAllAsync, which removes this
                                // loader together with any other popups on the stack.
                                await PopupNavigation.Instance.PushAsync(oPageLoader);

                                // The trailing slash matters: relative URI resolution keeps
                                // "User/" and appends "RemoveCard". Without it, the last segment
                                // of the base path would be replaced.
                                string uri = SelraRia.Helpers.Settings.Default.ApiUrl + "User/";


                                // The OTP handler below captures this client and reuses it for the
                                // second request, after this handler has returned.
                                HttpClient client = new HttpClient();
                                // Responses larger than 256000 bytes make the read throw, and the
                                // catch at the end of this handler handles it.
                                client.MaxResponseContentBufferSize = 256000;
                                client.BaseAddress = new Uri(uri);

                                // The first request sends an empty RequestData field. The second
                                // request puts the OTP JSON in that field.
                                string Data = "";



                                // The field set matches the second request's, except for
                                // RequestData and the extra OTP field there. DeviceToken carries
                                // DeviceKey, and SessionToken carries UserToken.
                                FormUrlEncodedContent reqBody = new FormUrlEncodedContent(new[]
                                {
                                new KeyValuePair<string, string>("DevicePlatform", Helpers.Settings.Default.DevicePlatform),
                                new KeyValuePair<string, string>("DeviceVersion",  Helpers.Settings.Default.DeviceVersion),
                                new KeyValuePair<string, string>("SelraRiaAppVersion",  Helpers.Settings.Default.AppVersion),
                                new KeyValuePair<string, string>("SelraRiaAppVersionName", Helpers.Settings.Default.AppBuild),
                                new KeyValuePair<string, string>("DeviceKey",  Helpers.Settings.Default.DeviceKey),
                                new KeyValuePair<string, string>("DeviceToken",  Helpers.Settings.Default.DeviceKey),
                                new KeyValuePair<string, string>("DeviceLanguage", Helpers.Settings.Default.DeviceLanguage),
                                new KeyValuePair<string, string>("DeviceID",  Helpers.Settings.Default.DeviceID),
                                new KeyValuePair<string, string>("RequestData",  Data),
                                new KeyValuePair<string, string>("UserToken",  Helpers.Settings.Default.UserToken),
                                new KeyValuePair<string, string>("SessionToken", Helpers.Settings.Default.UserToken),
                                });
                                HttpResponseMessage req = await client.PostAsync("RemoveCard", reqBody);
                                // A non-success HTTP status goes to the else branch, which pops
                                // the popups and shows the generic message.
                                if (req.IsSuccessStatusCode)
                                {

                                    // The body is parsed into a dynamic JSON object, so a body
                                    // that is not JSON throws here and is caught below.
                                    dynamic resultdyn = JsonConvert.DeserializeObject(await req.Content.ReadAsStringAsync());

                                    // "100" is the only status that leads to the OTP step; any
                                    // other value shows the generic error.
                                    if (resultdyn.ResponseStatus == "100")
                                    {
                                        OTPPopupPage oOTPPopupPage = new OTPPopupPage();
                                        // The OTP popup is pushed on top of the loader, which
                                        // stays beneath it while the user types.
                                        await PopupNavigation.Instance.PushAsync(oOTPPopupPage);
                                        // This handler is attached after the push and runs only
                                        // when the OTP popup disappears, long after the enclosing
                                        // handler has returned.
                                        oOTPPopupPage.Disappearing += async (sender4, e4) =>
                                        {
                                          try
                                          {
                                            // A null BindingContext means no code was entered. The
                                            // else branch then clears all popups, including the
                                            // loader, without sending a request.
                                            if (oOTPPopupPage.BindingContext != null)
                                            {

                                                String Confirm = oOTPPopupPage.BindingContext.ToString();

                                                Dictionary<string, object> body = new Dictionary<string, object>();

                                                body.Add("OTP", Confirm);


                                                // This serializes a one-entry object. For a code of
                                                // 123456 it gives {"OTP":"123456"}, which is sent as
                                                // RequestData while the raw code also goes in its
                                                // own OTP field.
                                                var json = JsonConvert.SerializeObject(body);


                                                FormUrlEncodedContent req2Body = new FormUrlEncodedContent(new[]
{
                                new KeyValuePair<string, string>("DevicePlatform", Helpers.Settings.Default.DevicePlatform),
                                new KeyValuePair<string, string>("DeviceVersion",  Helpers.Settings.Default.DeviceVersion),
                                new KeyValuePair<string, string>("SelraRiaAppVersion",  Helpers.Settings.Default.AppVersion),
                                new KeyValuePair<string, string>("SelraRiaAppVersionName", Helpers.Settings.Default.AppBuild),
                                new KeyValuePair<string, string>("DeviceKey",  Helpers.Settings.Default.DeviceKey),
                                new KeyValuePair<string, string>("DeviceToken",  Helpers.Settings.Default.DeviceKey),
                                new KeyValuePair<string, string>("DeviceLanguage", Helpers.Settings.Default.DeviceLanguage),
                                new KeyValuePair<string, string>("DeviceID",  Helpers.Settings.Default.DeviceID),
                                new KeyValuePair<string, string>("RequestData",  json),
                                new KeyValuePair<string, string>("UserToken",  Helpers.Settings.Default.UserToken),
                                new KeyValuePair<string, string>("SessionToken", Helpers.Settings.Default.UserToken),
                                new KeyValuePair<string, string>("OTP", Confirm),
});
                                                // The same base address applies, so this posts to
                                                // the "RemoveCardComplete" path under "User/".
                                                HttpResponseMessage req2 = await client.PostAsync("RemoveCardComplete", req2Body);
                                                if (req2.IsSuccessStatusCode)
                                                {

                                                    dynamic result2dyn = JsonConvert.DeserializeObject(await req2.Content.ReadAsStringAsync());

                                                    // This step checks for "success", not the "100" used
                                                    // by the first step. Any other value is treated as a
                                                    // server error.
                                                    if (result2dyn.ResponseStatus == "success")
                                                    {
                                                        String Message = SelraRia.Resx.AppResources.Yourcardisunlinkedsuccessfuly;

                                                        // Popup work is marshalled to the main thread. This
                                                        // path pushes the success popup without popping the
                                                        // loader first.
                                                        Device.BeginInvokeOnMainThread(async () =>
                                                        {
                                                            SuccessMessagePopup oSuccessMessagePopup = new SuccessMessagePopup(Message);
                                                            {

                                                                // Subscribing before the push ensures that closing
                                                                // the success popup triggers ProcessProfile.
                                                                oSuccessMessagePopup.Disappearing += async (sender2, e2) =>
                                                                {

ProcessProfile();
                                                                };



                                                                await PopupNavigation.Instance.PushAsync(oSuccessMessagePopup);



                                                            }
                                                        });
                                                    }
                                                    else
                                                    {
                                                        // The server's ResponseError text is shown to the
                                                        // user as-is.
                                                        String error = (string)result2dyn.ResponseError;

                                                        Device.BeginInvokeOnMainThread(async () =>
                                                        {

                                                            try
                                                            {
                                                                // Any exception from popping is swallowed so that
                                                                // the error popup is still pushed.
                                                                await PopupNavigation.Instance.PopAllAsync();

                                                            }
                                                            catch (Exception)
                                                            { }

                                                            ErrorMessagePopup oErrorMessagePopup = new ErrorMessagePopup(error);
                                                            {
                                                                await PopupNavigation.Instance.PushAsync(oErrorMessagePopup);
                                                            }
                                                        });
                                                    }
                                                }
                                                else
                                                {
                                                    // A non-success HTTP status on the second request
                                                    // falls back to the generic localized message
                                                    // instead of server text.
                                                    String Message = SelraRia.Resx.AppResources.Wewereunabletoprocesthisrequest;
                                                    Device.BeginInvokeOnMainThread(async () =>
                                                    {

                                                        try
                                                        {
                                                            await PopupNavigation.Instance.PopAllAsync();

                                                        }
                                                        catch (Exception)
                                                        { }

                                                        ErrorMessagePopup oErrorMessagePopup = new ErrorMessagePopup(Message);
                                                        {
                                                            await PopupNavigation.Instance.PushAsync(oErrorMessagePopup);
                                                        }
                                                    });


                                                }
                                            }
                                            else
                                            {
                                                // When the OTP popup closes without a code, the
                                                // whole stack is cleared, so the loader does not
                                                // stay on screen.
                                                try
                                                {
                                                    await PopupNavigation.Instance.PopAllAsync();
                                                }
                                                catch (Exception)
                                                { }
                                            }
                                          }
                                          catch (Exception ex)
                                          {
                                              // Exceptions in the OTP step, such as network or
                                              // JSON failures, are handled here. The enclosing
                                              // catch has already finished and cannot see them.
                                              try
                                              {
                                                  await PopupNavigation.Instance.PopAllAsync();
                                              }
                                              catch (Exception)
                                              { }
                                              Helpers.Settings.Default.ShowError(ex.Message);
                                          }
                                        };
                                        // Returning here leaves the loader and OTP popup in place.
                                        // The flow continues only through the OTP handler above.
                                        return;
                                    }
                                    else
                                    {
                                        // The loader pushed above is popped on this path and
                                        // the next one before the error is shown.
                                        await PopupNavigation.Instance.PopAllAsync();
                                        Helpers.Settings.Default.ShowError(SelraRia.Resx.AppResources.Wewereunabletoprocesthisrequest);
                                    }
                                }
                                else
                                {
                                    // A failed HTTP status on the first request gets the same
                                    // handling as an unexpected ResponseStatus.
                                    await PopupNavigation.Instance.PopAllAsync();
                                    Helpers.Settings.Default.ShowError(SelraRia.Resx.AppResources.Wewereunabletoprocesthisrequest);
                                }



                            }
                        }
                        catch (Exception x)
                        {
                            // Any failure in the first request pops the loader and shows the
                            // exception text to the user.
                            try
                            {
                                await PopupNavigation.Instance.PopAllAsync();
                            }
                            catch (Exception)
                            { }
                            Helpers.Settings.Default.ShowError(x.Message);
                        }

                    }
                    else
                    {
                        // This clears the page's own BindingContext, not the popup's, whenever the
                        // confirmation closes without an answer.
                        BindingContext = null;


                    }
                };
                // The popup is pushed only after its Disappearing handler is attached, so no close
                // can be missed.
                await PopupNavigation.Instance.PushAsync(oConfirmationPopup);
            }
            catch (Exception x)
            {
                // This only catches synchronous failures in building or pushing the confirmation
                // popup.
                Helpers.Settings.Default.ShowError(x.Message);
            }
        }
    }
}
