using System;
using System.Linq;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OTPPopupPage : PopupPage
    {
        /// <summary>
        /// Asks for the one-time PIN the API sent. The caller reads it from BindingContext when the
        /// popup disappears: the code as a string after Continue, null after Cancel.
        /// </summary>
        public OTPPopupPage()
        {
            InitializeComponent();
            BindingContext = null;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            txtOTP.Focus();
        }

        async void ContinueHandle_Clicked(object sender, EventArgs e)
        {
            var strOTP = (txtOTP.Text ?? "").Trim();

            // An empty code keeps the popup open; Cancel is the way out without a code.
            if (string.IsNullOrEmpty(strOTP))
            {
                txtOTP.Focus();
                return;
            }

            // Set before closing, so the caller's Disappearing handler finds it.
            BindingContext = strOTP;
            await Close();
        }

        async void CancelHandle_Clicked(object sender, EventArgs e)
        {
            BindingContext = null;
            await Close();
        }

        async System.Threading.Tasks.Task Close()
        {
            if (PopupNavigation.Instance.PopupStack.Contains(this))
            {
                await PopupNavigation.Instance.RemovePageAsync(this);
            }
        }
    }
}
