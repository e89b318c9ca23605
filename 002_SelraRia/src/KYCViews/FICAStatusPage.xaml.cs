/*
 * Shows two status icons, one for the identity document and one for proof of residence, each
 * coloured from a verification-level string on the stored user details. Tapping either one opens
 * an upload page on the navigation stack. When that page disappears and its binding context's
 * string is "Completed", the matching icon turns orange and the stored level is set to "Pending".
 * The constructor and both handlers share Settings.Default.UserDetails and report any exception
 * through Settings.Default.ShowError.
 */
using System;
using SelraRia.DataModel;
using SelraRia.Helpers;
using Plugin.Iconize;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia.KYCViews
{

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FICAStatusPage : ContentPage
    {

        /// <summary>
        /// Public list of ListItems, created empty so it is never null after construction.
        /// </summary>
        public System.Collections.Generic.List<SelraRia.Views.ListItems> list = new System.Collections.Generic.List<SelraRia.Views.ListItems>();

        public FICAStatusPage()
        {
            InitializeComponent();
            try
            {
                NavigationPage.SetHasNavigationBar(this, false);

                // Both icons start as red close icons, so a level other than the three known
                // strings leaves them red. If reading the user details throws, the icons also stay
                // red.
                imgID.Icon = "ion-ios-close-circle";
                imgID.IconColor = Color.FromHex("#911A1E");
                imgProof.Icon = "ion-ios-close-circle";
                imgProof.IconColor = Color.FromHex("#911A1E");


                // The comparison is exact and case-sensitive, so "pending" matches no branch and
                // the icon stays red.
                if (Settings.Default.UserDetails.VerificationLevelID == "Incomplete")
                {
                    imgID.Icon = "ion-ios-close-circle";
                    imgID.IconColor = Color.FromHex("#911A1E");
                }
                else if (Settings.Default.UserDetails.VerificationLevelID == "Pending")
                {
                    imgID.Icon = "ion-ios-checkmark-circle";
                    imgID.IconColor = Color.DarkOrange;
                }
                else if (Settings.Default.UserDetails.VerificationLevelID == "Completed")
                {
                    imgID.Icon = "ion-ios-checkmark-circle";
                    imgID.IconColor = Color.Green;
                }

                if (Settings.Default.UserDetails.VerificationLevelProofResidence == "Incomplete")
                {
                    imgProof.Icon = "ion-ios-close-circle";
                    imgProof.IconColor = Color.FromHex("#911A1E");
                }
                else if (Settings.Default.UserDetails.VerificationLevelProofResidence == "Pending")
                {
                    imgProof.Icon = "ion-ios-checkmark-circle";
                    imgProof.IconColor = Color.DarkOrange;
                }
                else if (Settings.Default.UserDetails.VerificationLevelProofResidence == "Completed")
                {
                    imgProof.Icon = "ion-ios-checkmark-circle";
                    imgProof.IconColor = Color.Green;
                }
            }
            catch (Exception e)
            {
                // The error is shown here and construction still finishes, leaving the page usable
                // with whatever icons were set so far.
                Helpers.Settings.Default.ShowError(e.Message);
            }
        }

        async void ProofAddressClicked(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Each tap builds a new popup with an empty TransactionSummary, so no earlier
                // upload state carries over.
                var oFICAProofPopup = new FICAProofPopup(new TransactionSummary());

                // The handler is attached before the push because PushAsync completes once the
                // page is shown, not when it closes. The result is therefore read only when the
                // page disappears.
                oFICAProofPopup.Disappearing += (object sender2, EventArgs e2) =>
                {
                    if (oFICAProofPopup.BindingContext != null && oFICAProofPopup.BindingContext.ToString() == "Completed")
                    {
                        imgProof.Icon = "ion-ios-checkmark-circle";
                        imgProof.IconColor = Color.DarkOrange;
                        // The level is written back to the shared user details so the page shows
                        // the same orange icon the next time it is built.
                        Settings.Default.UserDetails.VerificationLevelProofResidence = "Pending";
                    }
                };
                await Navigation.PushAsync(oFICAProofPopup);

            }
            catch (Exception ex)
            {
                Helpers.Settings.Default.ShowError(ex.Message);
            }

        }
        async void ProofIDClicked(System.Object sender, System.EventArgs e)
        {

            try
            {
                // Mirrors ProofAddressClicked, but updates the identity icon and
                // VerificationLevelID instead.
                var oFICAIDPopup = new FICAIDPopup(new TransactionSummary());

                oFICAIDPopup.Disappearing += (object sender2, EventArgs e2) =>
                {
                    if (oFICAIDPopup.BindingContext != null && oFICAIDPopup.BindingContext.ToString() == "Completed")
                    {
                        imgID.Icon = "ion-ios-checkmark-circle";
                        imgID.IconColor = Color.DarkOrange;
                        Settings.Default.UserDetails.VerificationLevelID = "Pending";
                    }
                };
                await Navigation.PushAsync(oFICAIDPopup);
            }
            catch (Exception ex)
            {
                Helpers.Settings.Default.ShowError(ex.Message);
            }
        }
    }
}
