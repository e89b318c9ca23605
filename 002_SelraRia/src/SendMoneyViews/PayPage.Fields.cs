using SelraRia.DataModel;
using SelraRia.Helpers;
using SelraRia.Views;
using Xamarin.Forms;

namespace SelraRia.SendMoneyViews
{
    public partial class PayPage : ContentPage
    {
        private double dblAmount;
        private string strAmount = "";
        private dynamic ExchangeRate;
        private QuoteCalculation oQuoteCalculation = new QuoteCalculation();
        private PageLoader oPageLoader = new PageLoader();
        private string sType = "";
        private bool isSwitchOne = true;
        private string strCurrency = "";
        private string strCountry = "";
        private string strRealCurrency = "";
        private TransactionSummary oTransactionSummary = new TransactionSummary();
        private MyFriend oFriend;

        // Built in code by InitializeComponent (PayPage.Layout).
        private Button btnOption;
        private Button btnAmount;
        private BoxView boxAmount;
        private Button btnAmountPay;
        private BoxView boxAmountPay;
        private Label lblAmount;
        private Label lblAmountPay;
        private Label lblFee;
        private Label lblExchange;

        /// <summary>
        /// A null friend lets the user choose whom to pay; a friend found by QR code goes straight
        /// to setFriend once the account is chosen.
        /// </summary>
        public PayPage(MyFriend oFriend)
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
            this.oFriend = oFriend;
            lblAmount.Text = dblAmount.ToString("N2");
            lblAmountPay.Text = dblAmount.ToString("N2");
            getExchangeRate();
        }
    }
}
