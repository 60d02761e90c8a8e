using Prilarix.Data.V3;

namespace QuaveNor
{
    public partial class DataMethods
    {
        /// <summary>
        /// The database index of an account: its platform's database (Toutiao, Kuaishou, HuiChuan and
        /// Baidu feed each have their own, the search platforms share SEM), keyed by the auth's main
        /// user, user and account. A table of another database takes the index over for its own
        /// (see Table.Insert(DBIndex, ...)).
        /// </summary>
        private DBIndex GetDBIndex(Auth auth)
        {
            switch (auth.Plat)
            {
                case EPlatform.TouTiao: return Prilarix.Data.V3.TouTiao.GetDBIndex(auth.UMainid, auth.Userid, auth.AccountId);
                case EPlatform.KuaiShou: return Prilarix.Data.V3.KuaiShou.GetDBIndex(auth.UMainid, auth.Userid, auth.AccountId);
                case EPlatform.HuiChuan: return Prilarix.Data.V3.HuiChuan.GetDBIndex(auth.UMainid, auth.Userid, auth.AccountId);
                case EPlatform.BaiduFeed: return Prilarix.Data.V3.BaiduFeed.GetDBIndex(auth.UMainid, auth.Userid, auth.AccountId);
                default: return Prilarix.Data.V3.Sem.GetDBIndex(auth.UMainid, auth.Userid, (int)auth.Plat, auth.AccountId);
            }
        }

        // The names under which the pieces of DataMethods ask for that index.
        private DBIndex GetDbIndex(Auth auth) => GetDBIndex(auth);
        private DBIndex GetDatabase(Auth auth) => GetDBIndex(auth);
        private DBIndex GetDataBase(Auth auth) => GetDBIndex(auth);
        private DBIndex Database(Auth auth) => GetDBIndex(auth);
        private DBIndex GetDB(Auth auth) => GetDBIndex(auth);
        private DBIndex GetDbName(Auth auth) => GetDBIndex(auth);
        private DBIndex ToDBIndex(Auth auth) => GetDBIndex(auth);
        private DBIndex CreateDbIndex(Auth auth) => GetDBIndex(auth);
        private DBIndex dbindex(Auth auth) => GetDBIndex(auth);
        private DBIndex Index(Auth auth) => GetDBIndex(auth);
        private DBIndex Auth(Auth auth) => GetDBIndex(auth);
        private DBIndex ToDataAuth(Auth auth) => GetDBIndex(auth);
        private DBIndex GetDataAuth(Auth auth) => GetDBIndex(auth);
        private DBIndex GetDbAuth(Auth auth) => GetDBIndex(auth);
        private DBIndex ResolveAuth(Auth auth) => GetDBIndex(auth);
        private DBIndex ResolveDatabase(Auth auth) => GetDBIndex(auth);
        private DBIndex GetTableSchema(Auth auth) => GetDBIndex(auth);
        private DBIndex GetTableName(Auth auth) => GetDBIndex(auth);
        private DBIndex MainTBId(Auth auth) => GetDBIndex(auth);
        private DBIndex GetConnection(Auth auth) => GetDBIndex(auth);
        private DBIndex GetConnectionString(Auth auth) => GetDBIndex(auth);
        private DBIndex DbConn(Auth auth) => GetDBIndex(auth);
        private DBIndex GetFeedCon(Auth auth) => GetDBIndex(auth);
        private DBIndex GetOdbcProxy(Auth auth) => GetDBIndex(auth);
        private DBIndex GetDataServer(Auth auth) => GetDBIndex(auth);
        private DBIndex GetDataHelper(Auth auth) => GetDBIndex(auth);
        private DBIndex GetTransaction(Auth auth) => GetDBIndex(auth);
        private DBIndex RequestSQLiteHandle(Auth auth) => GetDBIndex(auth);
        private DBIndex SqlForTt(Auth auth) => GetDBIndex(auth);
        private DBIndex ToSqlHeader(Auth auth) => GetDBIndex(auth);
        private DBIndex ToUser(Auth auth) => GetDBIndex(auth);
        private DBIndex UserWhere(Auth auth) => GetDBIndex(auth);
        private DBIndex GetCurrentAccountId(Auth auth) => GetDBIndex(auth);
        private DBIndex GetDataRoleID(Auth auth) => GetDBIndex(auth);
        private DBIndex getToken(Auth auth) => GetDBIndex(auth);
        private DBIndex Fetch(Auth auth) => GetDBIndex(auth);
        private DBIndex Contact(Auth auth) => GetDBIndex(auth);
        private DBIndex rHuSOe9fgi(Auth auth) => GetDBIndex(auth);
    }
}
