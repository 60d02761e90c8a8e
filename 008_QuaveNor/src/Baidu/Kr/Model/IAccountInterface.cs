/*
 * Account contract: Info is overloaded to read either with an Auth or with the group account name,
 * password and token strings, and Edit applies an AccountEdit.
 */
namespace QuaveNor.Baidu.Kr.Model
{
    interface IAccountInterface
    {
        QuaveNor.Return<QuaveNor.Model.AccountInfo> Info(QuaveNor.Auth auth);
        QuaveNor.Return<QuaveNor.Model.AccountInfo> Info(string groupAccountName, string groupAccountPassword, string groupAccountToken);
        QuaveNor.Return<QuaveNor.Model.AccountInfo> Edit(QuaveNor.Auth auth, QuaveNor.Model.AccountEdit account);
    }
}
