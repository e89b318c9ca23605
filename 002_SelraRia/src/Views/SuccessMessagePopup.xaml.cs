using System;
using System.Linq;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SuccessMessagePopup : PopupPage
    {
        /// <summary>
        /// Shows a success message; OK closes the popup. Callers that need to act afterwards hook
        /// Disappearing.
        /// </summary>
        public SuccessMessagePopup(string Message)
        {
            InitializeComponent();
            lblMessage.Text = Message;
        }

        async void OkHandle_Clicked(object sender, EventArgs e)
        {
            // Removes this popup itself, not whatever is on top, so a loader pushed later stays.
            if (PopupNavigation.Instance.PopupStack.Contains(this))
            {
                await PopupNavigation.Instance.RemovePageAsync(this);
            }
        }
    }
}
