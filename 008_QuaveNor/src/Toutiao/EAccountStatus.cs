namespace QuaveNor.Toutiao
{
    /// <summary>
    /// Written from its callers: the members are the ones the code names; the code shows no values, so they are numbered in order.
    /// </summary>
    public enum EAccountStatus
    {
        STATUS_DISABLE,
        STATUS_PENDING_CONFIRM,
        STATUS_PENDING_VERIFIED,
        STATUS_CONFIRM_FAIL,
        STATUS_ENABLE,
        STATUS_CONFIRM_FAIL_END,
        STATUS_PENDING_CONFIRM_MODIFY,
        STATUS_CONFIRM_MODIFY_FAIL,
        STATUS_PUNISH,
        STATUS_WAIT_FOR_BPM_AUDIT,
        STATUS_SELF_SERVICE_UNAUDITED,
        STATUS_ENABLE_AND_AVATAR_AUDITING,
        STATUS_WAIT_FOR_BPM_FILE_CONTACT,
        STATUS_WAIT_FOR_ACCOUNT_FEE,
        STATUS_WAIT_FOR_PUBLIC_AUTH
    }
}
