namespace QuaveNor.Toutiao
{
    /// <summary>
    /// Written from its callers: the members are the ones the code names; the code shows no values, so they are numbered in order.
    /// </summary>
    public enum EAdvertiserRole
    {
        ROLE_ADVERTISER,
        ROLE_CHILD_ADVERTISER,
        ROLE_CHILD_AGENT,
        ROLE_AGENT
    }
}
