namespace QuaveNor.Kuaishou
{
    /// <summary>
    /// Written from its callers: the members are the ones the code names; the code shows no values, so they are numbered in order.
    /// </summary>
    public enum EOcpxActionType
    {
        PhotoClick,
        BClick,
        FormSubmit,
        Active,
        Purchase,
        ValidClue,
        AddWechat,
        CreditGrant,
        WanJian,
        FirstdayRoi,
        Register,
        AdWatchTimes
    }
}
