/*
 * Shows a searchable popup list of beneficiaries from SendMoneyPageVm.BenRecievedList. When one is
 * picked, it closes and posts a "PayMerchant" request through HttppManager, then stores the reply
 * in SendMoneyPageVm.ResponsesExtracted. The constructor starts GetBenList without awaiting it, so
 * the list can still be loading when the popup opens.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using SelraRia.Models;
using SelraRia.Services;
using SelraRia.Services.HttpManager;
using SelraRia.ViewModels;
using Newtonsoft.Json;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms.Xaml;

namespace SelraRia.SendMoneyViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SendMoneyBenListPopup : PopupPage
    {
        public SendMoneyBenListPopup()
        {
            InitializeComponent();

            txtSearch.TextChanged += TxtSearch_TextChanged;
            AccountsList.ItemSelected += AccountsList_ItemSelected;
            _ = GetBenList();
        }

        private async void AccountsList_ItemSelected(object sender, Xamarin.Forms.SelectedItemChangedEventArgs e)
        {
            var contact = AccountsList.SelectedItem;

            // A null selection ends here, so no payment is posted.
            if (contact == null)
                return;

            await ListOfBen_SelectedAsync(e.SelectedItem as SendMoneyBeneficiaryReceived);
        }

        private void TxtSearch_TextChanged(object sender, Xamarin.Forms.TextChangedEventArgs e)
        {
            // Empty or whitespace-only text restores the full list.
            if (string.IsNullOrWhiteSpace(e.NewTextValue))
            {
                AccountsList.ItemsSource = SendMoneyPageVm.BenRecievedList;
            }
            else
            {
                // Matching ignores case by upper-casing both sides and trims the search text, so "
                // ab" matches a Title "Abel" or an AccNumber containing "AB".
                AccountsList.ItemsSource = SendMoneyPageVm.BenRecievedList
                    .Where(m => m.Title.ToUpper().Contains(e.NewTextValue.ToUpper().Trim()) || m.AccNumber.ToUpper().Contains(e.NewTextValue.ToUpper().Trim()))
                    .ToList();
            }
        }

        private async Task ListOfBen_SelectedAsync(SendMoneyBeneficiaryReceived model)
        {
            if (model == null)
                return;
            // The popup is closed before the request is sent.
            await PopupNavigation.PopAsync();

            var postModel = new PostModel
            {
                _Method = "PayMerchant",
                In_Country = "BJ",
                In_EWallet = SendMoneyPageVm._EWallet,
                In_Account = SendMoneyPageVm._Account,
                In_Phone = model.AccNumber,
                In_MM  = model.MM
            };

            var responses = await HttppManager.GetResponseAsync(postModel, "PAYMENT");
            // A null response returns early and leaves the previous ResponsesExtracted value in
            // place.
            if (responses is null)
            {
                return;
            }

            // Only an exact "SUCCESS" status awaits GetSendMoneyAccount, and the response is
            // stored after that call finishes.
            if (responses.ReturnStatus == "SUCCESS")
            {
                await GetSendMoneyAccount();
            }

            SendMoneyPageVm.ResponsesExtracted = responses;
        }
    }
}
