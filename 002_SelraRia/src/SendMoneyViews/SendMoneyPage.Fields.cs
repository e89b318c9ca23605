using SelraRia.Helpers;
using SelraRia.Views;
using Xamarin.Forms;

namespace SelraRia.SendMoneyViews
{
    public partial class SendMoneyPage : ContentPage
    {
        private double dblAmount;
        private string strAmount = "";
        private bool isSwitchOne = true;
        private bool isBeneficiarySelected;
        private string strCurrency = "";
        private string strCountry = "";
        private string strRealCurrency = "";

        // The ZAR to USD row of the rates that getExchangeRate loads.
        private dynamic ExchangeRateZAR;

        // Set from the chosen payer (getSendMoneyPayers, newBeneficiary) before PageCalculate runs.
        private TransactionLimitsAndFees Limits;

        // The payer picked in newBeneficiary, handed to SendMoneyBenPopup on Continue.
        private ListItems CurrentPayer;
    }
}
