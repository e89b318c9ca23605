using System;
using System.Linq;
using SelraRia.DataModel;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia.Views
{
    /// <summary>
    /// The state of a finished purchase kept in a TransactionResponse.
    /// </summary>
    public enum TransactionStatus
    {
        status_success
    }

    /// <summary>
    /// How a purchase kept in a TransactionResponse was paid.
    /// </summary>
    public enum TransactionPaymentMode
    {
        OTHER
    }

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CurrentTransactionPopup : PopupPage
    {
        /// <summary>
        /// A finished purchase as the caller records it before opening this popup.
        /// </summary>
        public class TransactionResponse
        {
            public TransactionDetail Transaction { get; set; } = new TransactionDetail();

            public class TransactionDetail
            {
                public string ProductCode { get; set; }
                public string SubscriberReference { get; set; }
                public string SubscriberNumber { get; set; }
                public string SubscriberName { get; set; }
                public string SubscriberAddress { get; set; }
                public TransactionStatus TransactionStatus { get; set; }
                public int ExchangeRateMode { get; set; }
                public string AccountBalance { get; set; }
                public string TransactionCurrencyCode { get; set; }
                public string TransactionAmount { get; set; }
                public string SenderReference { get; set; }
                public int PaymentMode { get; set; }
            }
        }

        /// <summary>
        /// Shows the purchase the caller stored in Application.Current.Properties under
        /// "TransactionSummary" just before opening this popup; OK closes it.
        /// </summary>
        public CurrentTransactionPopup()
        {
            InitializeComponent();

            object oStored;
            if (Application.Current.Properties.TryGetValue(nameof(TransactionSummary), out oStored) && oStored is TransactionResponse oResponse)
            {
                var oTransaction = oResponse.Transaction;
                lblProduct.Text = oTransaction.ProductCode;
                lblSubscriber.Text = oTransaction.SubscriberNumber;
                lblAmount.Text = oTransaction.TransactionCurrencyCode + " " + oTransaction.TransactionAmount;
                lblBalance.Text = string.IsNullOrEmpty(oTransaction.AccountBalance) ? "" : "Balance: " + oTransaction.TransactionCurrencyCode + " " + oTransaction.AccountBalance;
            }
        }

        async void OkHandle_Clicked(object sender, EventArgs e)
        {
            if (PopupNavigation.Instance.PopupStack.Contains(this))
            {
                await PopupNavigation.Instance.RemovePageAsync(this);
            }
        }
    }
}
