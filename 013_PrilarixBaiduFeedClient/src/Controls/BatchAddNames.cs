namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// Written from its caller (013 BatchAddStrategy): the pay mode a strategy's bid is kept under
    /// for the click and impression targets.
    /// </summary>
    public enum EPaymentMode
    {
        // values chosen: the Baidu feed bid types, 1 CPC and 2 CPM.
        CPC = 1,
        CPM = 2,
    }

    /// <summary>
    /// Written from its caller (013 BatchAddStrategy): the OCPC delivery mode whose bid is cleared.
    /// </summary>
    public enum EDeliveryMode
    {
        // value chosen: 0, the delivery mode key that is neither of the pay modes above.
        Standard = 0,
    }
}
