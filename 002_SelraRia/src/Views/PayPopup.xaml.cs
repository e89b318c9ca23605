using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PayPopup : PopupPage
    {
        /// <summary>
        /// The wallet's money menu. Each choice is one fixed key in BindingContext, read by
        /// LandingPage when the popup disappears: TopUp, Withdraw, SendMoney, RequestMoney,
        /// WalletToCard or CardToWallet; null when closed without a choice.
        /// </summary>
        public PayPopup()
        {
            InitializeComponent();
            BindingContext = null;
        }

        void Choose(string strChoice)
        {
            // The key is set before the pop, so it is in place when the popup closes.
            BindingContext = strChoice;
            Navigation.PopPopupAsync();
        }

        void TopUp_Clicked(object sender, EventArgs e)
        {
            Choose("TopUp");
        }

        void Withdraw_Clicked(object sender, EventArgs e)
        {
            Choose("Withdraw");
        }

        void SendMoney_Clicked(object sender, EventArgs e)
        {
            Choose("SendMoney");
        }

        void RequestMoney_Clicked(object sender, EventArgs e)
        {
            Choose("RequestMoney");
        }

        void WalletToCard_Clicked(object sender, EventArgs e)
        {
            Choose("WalletToCard");
        }

        void CardToWallet_Clicked(object sender, EventArgs e)
        {
            Choose("CardToWallet");
        }
    }
}
