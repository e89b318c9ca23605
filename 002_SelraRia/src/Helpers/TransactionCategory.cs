namespace SelraRia.Helpers
{
    /// <summary>
    /// The group a transaction belongs to, which decides how QuoteCalculation caps its amounts.
    /// </summary>
    public enum TransactionCategory
    {
        Payment,
        SendMoney,
        Reload,
        Withdrawal
    }
}
