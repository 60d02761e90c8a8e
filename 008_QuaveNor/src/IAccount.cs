namespace QuaveNor
{
    using QuaveNor.Model;

    /// <summary>
    /// A search platform's account service as QuaveNor.Account reaches it through its per-platform
    /// slots: account info by authorisation or by sign-in, and the account edit. Written from those
    /// calls.
    /// </summary>
    public interface IAccount
    {
        Return<AccountInfo> Info(Auth auth);

        Return<AccountInfo> Info(string userName, string userPwd, string token);

        Return<AccountInfo> Edit(Auth auth, AccountEdit editinfo);
    }
}
