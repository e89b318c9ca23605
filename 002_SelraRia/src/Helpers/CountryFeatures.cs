namespace SelraRia.Helpers
{
    /// <summary>
    /// The feature a country must offer to be listed in the country picker; All lists every
    /// country.
    /// </summary>
    public enum CountryFeatures
    {
        All,
        EnableMoneyTransfer,
        EnablePaymentRequest,
        EnableCompanyPmt,
        EnableDonationPmt,
        EnableSchoolsPmt,
        EnableHospitalsPmt,
        EnableAirtimePurshase,
        EnableElectronicVoucherPurshase,
        EnableMobileMoneyTopup,
        EnableWithdrawal,
        EnableBankAccountWithdrawal,
        EnableMobileMoneyWithdrawal,
        EnableAgencyCashPickup,
        EnableSelraRiaNFC
    }
}
