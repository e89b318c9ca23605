/*
 * Shows wallet and card balances from shared settings and lets the user pick a payment source:
 * each handler closes the popup, then stores one source name as BindingContext and in
 * Settings.Default.CurrentAccount.
 */
using System;
using SelraRia.Helpers;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class PaymentOptionPopup : Rg.Plugins.Popup.Pages.PopupPage
	{
		public PaymentOptionPopup()
		{
			InitializeComponent();
			// N2 gives two decimals with group separators under the current culture, so 1234.5
			// shows as 1,234.50 in en-US.
			lblWAmount.Text = Settings.Default.AccountDetails.Balance.ToString("N2");
			lblCAmount.Text = Settings.Default.AccountDetails.SelraRiaCardBalance.ToString("N2");
		}
		void CHandle_Clicked(object sender, EventArgs e)
		{
			PopupNavigation.PopAsync();
			BindingContext = "Card";
			Settings.Default.CurrentAccount = "Card";
		}
		void WalletHandle_Clicked(object sender, EventArgs e)
		{
			PopupNavigation.PopAsync();
			BindingContext = "Wallet";
			Settings.Default.CurrentAccount = "Wallet";
		}
		void CCHandle_Clicked(object sender, EventArgs e)
		{
			PopupNavigation.PopAsync();
			BindingContext = "CC";
			Settings.Default.CurrentAccount = "CC";
		}
		void MobileHandle_Clicked(object sender, EventArgs e)
		{
			PopupNavigation.PopAsync();
			BindingContext = "Mobile";
			Settings.Default.CurrentAccount = "Mobile";
		}
	}
}
