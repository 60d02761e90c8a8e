namespace QuaveNor.Toutiao
{
    /// <summary>
    /// Written from its callers: the members are the ones the code names; the code shows no values, so they are numbered in order.
    /// </summary>
    public enum EAdvertiserStatus
    {
        STATUS_DISABLE,
        STATUS_PENDING_CONFIRM,
        STATUS_PENDING_VERIFIED,
        STATUS_CONFIRM_FAIL,
        STATUS_ENABLE,
        STATUS_CONFIRM_FAIL_END,
        STATUS_PENDING_CONFIRM_MODIFY,
        STATUS_CONFIRM_MODIFY_FAIL,
        STATUS_LIMIT,
        STATUS_WAIT_FOR_BPM_AUDIT,
        STATUS_WAIT_FOR_PUBLIC_AUTH,
        STATUS_SELF_SERVICE_UNAUDITED
    }
}
