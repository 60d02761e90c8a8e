using QuaveNor;

namespace Prilarix.Data.V3.Kuaishou
{
    /// <summary>
    /// The names under which the DataMethods pieces ask for the account's database: each is the
    /// KuaiShou database of the auth's user, group and account (as CurIndex gives it).
    /// </summary>
    public partial class DataMethods
    {
        private static DBIndex GetAuthDBIndex(Auth auth) => KuaiShou.GetDBIndex(auth.UserId, auth.GroupId, auth.AccountId);
        private DBIndex GetMasterDBOption(Auth auth) => GetAuthDBIndex(auth);
        private DBIndex GetAuth(Auth auth) => GetAuthDBIndex(auth);
        private DBIndex GetDatabase(Auth auth) => GetAuthDBIndex(auth);
        private DBIndex GetSqlBuilder(Auth auth) => GetAuthDBIndex(auth);
        private DBIndex GetDataAuth(Auth auth) => GetAuthDBIndex(auth);
        private DBIndex GetConnection(Auth auth) => GetAuthDBIndex(auth);
        private DBIndex Conn(Auth auth) => GetAuthDBIndex(auth);
    }
}
