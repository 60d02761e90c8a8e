namespace QuaveNor.Common
{
    /// <summary>
    /// 账户角色 sent with AccountInvalidManager.LoginInfo.accRole. Written from its caller, which names
    /// only none (a token refresh with no role): 0, as ELogonAccountRole.None of the login part.
    /// </summary>
    public enum EAccountRoleType
    {
        none = 0
    }
}
