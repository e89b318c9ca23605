namespace SelraRia.Helpers
{
    /// <summary>
    /// Which amount the user typed: the amount taken from the account (AmountDeduct) or the
    /// amount the recipient gets or the account is reloaded with (AmountSendReload). The quote
    /// works out the other one.
    /// </summary>
    public enum TransactionDirection
    {
        AmountDeduct,
        AmountSendReload
    }
}
