/*
 * Runs the landing page's product and card flows through popups: buying a network product, buying
 * a card, a card-management menu, and linking an existing card. Each flow pushes a popup and
 * attaches a Disappearing handler, and the popup reports a choice by leaving a non-null
 * BindingContext, while null means it was dismissed. The buy and link flows share the page's
 * oTransactionSummary field with their popups and call ProcessProfile after a confirmed outcome.
 * Linking is a two-step server exchange: a LinkCard post that, on status "100", leads to an OTP
 * popup and then a LinkCardComplete post carrying the entered code. Failures in the link flow
 * clear the popup stack and show a message.
 */
using SelraRia.CardViews;
using SelraRia.Helpers;
using SelraRia.ProductViews;
using SelraRia.Resx;
using Newtonsoft.Json;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Services;
using System;
using System.Collections.Generic;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia.Views
{
    public partial class LandingPage : ContentPage
    {

        /// <summary>
        /// Hands the current oTransactionSummary to the product popup as it is, unlike goLinkCard,
        /// which replaces it first. The profile is reloaded only when the popup closes with a
        /// BindingContext set, so a dismissed popup leaves the page unchanged.
        /// </summary>
        async void goBuyProduct()
        {
            NetworkProductBuyPopup oNetworkProductBuyPopup = new NetworkProductBuyPopup(oTransactionSummary);

            // The handler is attached before the push, so it is already in place when the popup
            // closes.
            oNetworkProductBuyPopup.Disappearing += async (sender, e) =>
            {
                if (oNetworkProductBuyPopup.BindingContext != null)
                {
                    ProcessProfile();
                }
            };


            await Navigation.PushPopupAsync(oNetworkProductBuyPopup);
        }


        /// <summary>
        /// Follows the same pattern as goBuyProduct for the card purchase popup, sharing the same
        /// oTransactionSummary field and reloading the profile only on a confirmed close.
        /// </summary>
        async void goBuySelraRiaCard()
        {

            SelraRiaCardBuyPopup oSelraRiaCardBuyPopup = new SelraRiaCardBuyPopup(oTransactionSummary);

            oSelraRiaCardBuyPopup.Disappearing += async (sender, e) =>
            {
                if (oSelraRiaCardBuyPopup.BindingContext != null)
                {
                    ProcessProfile();
                }
            };

            await Navigation.PushPopupAsync(oSelraRiaCardBuyPopup);

        }

        /// <summary>
        /// The menu reports the chosen item as a string in its BindingContext. The handler compares
        /// ToString() against fixed tokens, so a null context, or a token not listed below, does
        /// nothing.
        /// </summary>
        async void goManageCard()
        {
            SelraRiaCardMenu oSelraRiaCardMenu = new SelraRiaCardMenu();

            oSelraRiaCardMenu.Disappearing += async (sender, e) =>
            {
                if (oSelraRiaCardMenu.BindingContext != null)
                {

                    if (oSelraRiaCardMenu.BindingContext.ToString() == "Top_Up_Card_Clicked")
                    {
                        // Top-up opens a full page on this page's navigation stack rather than a
                        // popup.
                        await Navigation.PushAsync(new TopUpCardPage());
                    }
                    else if (oSelraRiaCardMenu.BindingContext.ToString() == "Order_New_Card_Clicked")
                    {
                        goGetSelraRiaProductList();


                    }
                    else if (oSelraRiaCardMenu.BindingContext.ToString() == "Link_Clicked")
                    {
                        // goLinkCard resets oTransactionSummary before collecting card details, so
                        // choosing Link discards whatever an earlier flow left in it.
                        goLinkCard();
                    }
                    else if (oSelraRiaCardMenu.BindingContext.ToString() == "Remove_Clicked")
                    {
                        // Every "Removed" marker is stripped from the client ID. An ID that is
                        // null, empty or made only of that marker counts as having no card, so
                        // removal is not offered.
                        if (!string.IsNullOrEmpty(((string)Settings.Default.UserDetails.SelraRiaCardClientID)?.Replace("Removed", "")))
                        {
                            goRemoveCard();
                        }
                        else
                        {
                            Settings.Default.ShowError(AppResources.NoCardAvailable);

                        }
                    }
                    else if (oSelraRiaCardMenu.BindingContext.ToString() == "Check_Card_Balance_Clicked")
                    {
                        // The balance check opens a page pointed at a fixed address. Its
                        // Disappearing handler has an empty body, so returning from it does not
                        // refresh the profile.
                        UBAMobileBanking s = new UBAMobileBanking("https://card.walletservice.example");
                        s.Disappearing += async (sender2, e2) =>
                        {
                        };
                        await Navigation.PushAsync(s);
                    }
                    else if (oSelraRiaCardMenu.BindingContext.ToString() == "My_Card_Details_Clicked")
                    {

                    }
                }
            };

            await Navigation.PushPopupAsync(oSelraRiaCardMenu);
        }
        /// <summary>
        /// Replaces oTransactionSummary with a new object, so the request fields come only from
        /// what the card popup sets on it. CardNumber, CardDesc and BeneficiaryNumber are read from
        /// this field only after the popup closes.
        /// </summary>
        async void goLinkCard()
        {
            oTransactionSummary = new DataModel.TransactionSummary();
            // This try covers only building and pushing the card popup. Exceptions inside the
            // async Disappearing handler are not caught here, which is why the handler has its own
            // try blocks.
            try
            {
                SelraRiaCardPopup oSelraRiaCardPopup = new SelraRiaCardPopup(oTransactionSummary);
                oSelraRiaCardPopup.Disappearing += async (sender, e) =>
                {
                    if (oSelraRiaCardPopup.BindingContext != null)
                    {


                        try
                        {
                            // The loader stays on the popup stack across both requests and the OTP
                            // step. Most exits below remove it with PopAllPopupAsync, which also
                            // clears any other popup still open.
                            await Navigation.PushPopupAsync(oPageLoader);


                            string baseAddress = Settings.Default.ApiUrl + "User/";

                            // A new HttpClient is made for each link attempt, and the OTP handler
                            // captures and reuses this instance for LinkCardComplete. A response
                            // larger than the 256000-byte buffer limit makes the call throw, which
                            // lands in the catch that shows ex.Message.
                            var client = new System.Net.Http.HttpClient();
                            client.MaxResponseContentBufferSize = 256000;
                            client.BaseAddress = new Uri(baseAddress);

                            // Card fields are mapped to the server's names: CardDesc is sent as
                            // CardID and BeneficiaryNumber as PhoneNumber. The dictionary is
                            // serialized to JSON and carried as the single RequestData form field.
                            var createRequest = new Dictionary<string, dynamic>();
                            createRequest["CardNumber"] = oTransactionSummary.CardNumber;
                            createRequest["CardID"] = oTransactionSummary.CardDesc;
                            createRequest["PhoneNumber"] = oTransactionSummary.BeneficiaryNumber;

                            string serializedCreationRequest = JsonConvert.SerializeObject(createRequest);

                            // The body is form-encoded, with device and app details and tokens
                            // sitting beside RequestData. DeviceToken repeats the DeviceKey value,
                            // and SessionToken repeats the UserToken value.
                            var nameValueCollectionCreation = new System.Net.Http.FormUrlEncodedContent(new[]
                            {
                                new KeyValuePair<string, string>("DevicePlatform", Settings.Default.DevicePlatform),
                                new KeyValuePair<string, string>("DeviceVersion", Settings.Default.DeviceVersion),
                                        new KeyValuePair<string, string>("SelraRiaAppVersion", Settings.Default.AppVersion),
                                        new KeyValuePair<string, string>("SelraRiaAppVersionName", Settings.Default.AppBuild),
                                        new KeyValuePair<string, string>("DeviceKey", Settings.Default.DeviceKey),
                                        new KeyValuePair<string, string>("DeviceToken", Settings.Default.DeviceKey),
                                        new KeyValuePair<string, string>("DeviceLanguage", Settings.Default.DeviceLanguage),
                                        new KeyValuePair<string, string>("DeviceID", Settings.Default.DeviceID),
                                        new KeyValuePair<string, string>("RequestData", serializedCreationRequest),
                                        new KeyValuePair<string, string>("UserToken", Settings.Default.UserToken),
                                        new KeyValuePair<string, string>("SessionToken", Settings.Default.UserToken),
                            });





                            // "LinkCard" resolves against a base address ending in "User/", giving
                            // ApiUrl + "User/LinkCard". The trailing slash is what keeps "User" in
                            // the resolved path.
                            var createResponse = await client.PostAsync("LinkCard", nameValueCollectionCreation);
                            if (createResponse.IsSuccessStatusCode)
                            {
                                dynamic creationResult = JsonConvert.DeserializeObject(await createResponse.Content.ReadAsStringAsync());


                                // Only status "100" continues to OTP entry. The response is parsed
                                // as dynamic JSON, so a missing ResponseStatus compares unequal
                                // and takes the failure path below.
                                if (creationResult.ResponseStatus == "100")
                                {
                                    OTPPopupPage oOTPPopupPage = new OTPPopupPage();
                                    // The OTP popup is pushed on top of the loader, and its
                                    // handler is attached after the push. The handler only runs
                                    // when the popup later disappears.
                                    await Navigation.PushPopupAsync(oOTPPopupPage);
                                    oOTPPopupPage.Disappearing += async (sender2, e2) =>
                                    {
                                        if (oOTPPopupPage.BindingContext != null)
                                        {
                                            // The OTP popup returns the entered code through its
                                            // BindingContext. The code is sent twice: inside
                                            // RequestData and as its own OTP form field.
                                            string OTP = oOTPPopupPage.BindingContext.ToString();

                                            var request = new Dictionary<string, dynamic>();
                                            request["CardNumber"] = oTransactionSummary.CardNumber;
                                            request["CardID"] = oTransactionSummary.CardDesc;
                                            request["PhoneNumber"] = oTransactionSummary.BeneficiaryNumber;
                                            request["OTP"] = OTP;

                                            string serializedRequest = JsonConvert.SerializeObject(request);

                                            var nameValueCollection = new System.Net.Http.FormUrlEncodedContent(new[]
                                 {
                                new KeyValuePair<string, string>("DevicePlatform", Settings.Default.DevicePlatform),
                                new KeyValuePair<string, string>("DeviceVersion", Settings.Default.DeviceVersion),
                                        new KeyValuePair<string, string>("SelraRiaAppVersion", Settings.Default.AppVersion),
                                        new KeyValuePair<string, string>("SelraRiaAppVersionName", Settings.Default.AppBuild),
                                        new KeyValuePair<string, string>("DeviceKey", Settings.Default.DeviceKey),
                                        new KeyValuePair<string, string>("DeviceToken", Settings.Default.DeviceKey),
                                        new KeyValuePair<string, string>("DeviceLanguage", Settings.Default.DeviceLanguage),
                                        new KeyValuePair<string, string>("DeviceID", Settings.Default.DeviceID),
                                        new KeyValuePair<string, string>("RequestData", serializedRequest),
                                        new KeyValuePair<string, string>("UserToken", Settings.Default.UserToken),
                                        new KeyValuePair<string, string>("SessionToken", Settings.Default.UserToken),
                                        new KeyValuePair<string, string>("OTP", OTP),
                                            });






                                            try
                                            {
                                            // This call uses the same client and base address, so
                                            // it goes to ApiUrl + "User/LinkCardComplete".
                                            var response = await client.PostAsync("LinkCardComplete", nameValueCollection);
                                            if (response.IsSuccessStatusCode)
                                            {
                                                dynamic result = JsonConvert.DeserializeObject(await response.Content.ReadAsStringAsync());


                                                // The completion call signals success with the word
                                                // "success", not the "100" code of the first call.
                                                // Any other value is treated as an error whose text
                                                // comes from ResponseError.
                                                if (result.ResponseStatus == "success")
                                                {


                                                    string ErrorMessage = AppResources.Yourcardislinkedsuccessfuly;
                                                    // UI work is marshalled to the main thread. When the
                                                    // user dismisses the success popup, the profile is
                                                    // reloaded.
                                                    Device.BeginInvokeOnMainThread(async () =>
                                                    {


                                                        SuccessMessagePopup oSuccessMessagePopup = new SuccessMessagePopup(ErrorMessage);


                                                        oSuccessMessagePopup.Disappearing += async (sender3, e3) =>
                                                        {

                                                            ProcessProfile();




                                                        };


                                                        // The success popup is pushed through
                                                        // Application.Current.MainPage's navigation rather
                                                        // than this page's.
                                                        await Application.Current.MainPage.Navigation.PushPopupAsync(oSuccessMessagePopup);




                                                    });




                                                }
                                                else
                                                {




                                                    string ErrorMessage = result.ResponseError;
                                                    Device.BeginInvokeOnMainThread(async () =>
                                                    {

                                                        try
                                                        {
                                                            // PopAllPopupAsync sits in its own try, so a failure
                                                            // while clearing popups does not stop the error
                                                            // popup from being shown.
                                                            await Navigation.PopAllPopupAsync();

                                                        }
                                                        catch (Exception ex)
                                                        {



                                                        }

                                                        await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));



                                                    });






                                                }
                                            }
                                            else
                                            {


                                                // An HTTP failure status on the completion call
                                                // shows the generic message, not any text from the
                                                // server.
                                                string ErrorMessage = AppResources.Wewereunabletoprocesthisrequest;
                                                Device.BeginInvokeOnMainThread(async () =>
                                                {

                                                    try
                                                    {
                                                        await Navigation.PopAllPopupAsync();

                                                    }
                                                    catch (Exception ex)
                                                    {



                                                    }

                                                    await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));



                                                });






                                            }
                                            }
                                            catch (Exception)
                                            {
                                                // Exceptions from the completion request or its
                                                // parsing land here and get the same generic
                                                // message. The exception text itself is not shown.
                                                Device.BeginInvokeOnMainThread(async () =>
                                                {
                                                    try
                                                    {
                                                        await Navigation.PopAllPopupAsync();
                                                    }
                                                    catch (Exception)
                                                    {
                                                    }

                                                    await Navigation.PushPopupAsync(new ErrorMessagePopup(AppResources.Wewereunabletoprocesthisrequest));
                                                });
                                            }
                                        }
                                        else
                                        {

                                            try
                                            {
                                                // The OTP popup closed without a code, so the
                                                // remaining popups, including the loader, are
                                                // cleared and the flow ends with no message.
                                                await Navigation.PopAllPopupAsync();

                                            }
                                            catch (Exception ex)
                                            {



                                            }
                                        }
                                    };
                                    // Returning here leaves the loader under the OTP popup, and
                                    // the OTP handler above is then responsible for clearing it.
                                    return;
                                }
                                // The call succeeded but the status was not "100", so the loader
                                // is popped and a generic failure message is shown.
                                await Navigation.PopAllPopupAsync();
                                Settings.Default.ShowError(AppResources.Wewereunabletoprocesthisrequest);
                                return;
                            }

                            // A failure HTTP status on LinkCard clears the loader and shows the
                            // generic message.
                            await Navigation.PopAllPopupAsync();
                            Settings.Default.ShowError(AppResources.Wewereunabletoprocesthisrequest);



                        }
                        catch (Exception ex)
                        {
                            // Exceptions from the LinkCard step, including parsing errors or the
                            // buffer limit, show the exception's own message, unlike the
                            // completion call's catch.
                            try
                            {
                                await Navigation.PopAllPopupAsync();
                            }
                            catch (Exception)
                            {
                            }
                            Settings.Default.ShowError(ex.Message);
                        }
                    }
                    else
                    {
                        // A dismissed card popup clears this page's own BindingContext, not the
                        // popup's, and no request is made.
                        BindingContext = null;
                    }
                };

                await Navigation.PushPopupAsync(oSelraRiaCardPopup);
            }
            catch (Exception ex)
            {
                // Only failures while building or pushing the card popup reach this catch.
                Settings.Default.ShowError(ex.Message);
            }


        }


    }
}
