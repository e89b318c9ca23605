namespace SelraRia.Helpers
{
    /// <summary>
    /// Every kind of transaction the app quotes and sends; it picks the limits and fees that
    /// TransactionLimitsAndFees applies.
    /// </summary>
    public enum TransactionTypes
    {
        SelraRiatoSelraRiaTransfer,
        SelraRiatoSelraRiaTransferCrossBorder,
        SelraRiatoNonSelraRiaTransfer,
        SelraRiatoNonSelraRiaTransferBank,
        SelraRiatoNonSelraRiaCrossBorderTransfer,
        SelraRiatoSelraRiaCard,
        MoneyTransferCrossBorder,
        SelraRiaPmtToInstitution,
        SelraRiaPmtToInstitutionNotCharged,
        AccountReload,
        AccountReloadWithEFT,
        AccountReloadWithInternetBanking,
        AccountReloadWithMobileMoney,
        AccountReloadWithPaypal,
        AccountReloadWithRetailer,
        AccountWithdrawal,
        AccountWithdrawalCard,
        AccountWithdrawalMobilePmt,
        AccountWithdrawalPayPal,
        CardToWallet,
        WalletToCard
    }
}
