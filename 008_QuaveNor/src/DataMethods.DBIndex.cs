using Prilarix.Data.V3;

namespace QuaveNor
{
    public partial class DataMethods
    {
        // The names under which the pieces of DataMethods ask for the account's database index, which
        // GetTransaction (DataMethods.Transaction) gives: its platform's database keyed by the auth's main user,
        // user and account.
        private DBIndex GetDBIndex(Auth auth) => GetTransaction(auth);
        private DBIndex GetDbIndex(Auth auth) => GetTransaction(auth);
        private DBIndex GetDatabase(Auth auth) => GetTransaction(auth);
        private DBIndex GetDataBase(Auth auth) => GetTransaction(auth);
        private DBIndex Database(Auth auth) => GetTransaction(auth);
        private DBIndex GetDB(Auth auth) => GetTransaction(auth);
        private DBIndex GetDbName(Auth auth) => GetTransaction(auth);
        private DBIndex ToDBIndex(Auth auth) => GetTransaction(auth);
        private DBIndex CreateDbIndex(Auth auth) => GetTransaction(auth);
        private DBIndex dbindex(Auth auth) => GetTransaction(auth);
        private DBIndex Index(Auth auth) => GetTransaction(auth);
        private DBIndex Auth(Auth auth) => GetTransaction(auth);
        private DBIndex ToDataAuth(Auth auth) => GetTransaction(auth);
        private DBIndex GetDataAuth(Auth auth) => GetTransaction(auth);
        private DBIndex GetDbAuth(Auth auth) => GetTransaction(auth);
        private DBIndex ResolveAuth(Auth auth) => GetTransaction(auth);
        private DBIndex ResolveDatabase(Auth auth) => GetTransaction(auth);
        private DBIndex GetTableSchema(Auth auth) => GetTransaction(auth);
        private DBIndex GetTableName(Auth auth) => GetTransaction(auth);
        private DBIndex MainTBId(Auth auth) => GetTransaction(auth);
        private DBIndex GetConnection(Auth auth) => GetTransaction(auth);
        private DBIndex GetConnectionString(Auth auth) => GetTransaction(auth);
        private DBIndex DbConn(Auth auth) => GetTransaction(auth);
        private DBIndex GetFeedCon(Auth auth) => GetTransaction(auth);
        private DBIndex GetOdbcProxy(Auth auth) => GetTransaction(auth);
        private DBIndex GetDataServer(Auth auth) => GetTransaction(auth);
        private DBIndex GetDataHelper(Auth auth) => GetTransaction(auth);
        private DBIndex RequestSQLiteHandle(Auth auth) => GetTransaction(auth);
        private DBIndex SqlForTt(Auth auth) => GetTransaction(auth);
        private DBIndex ToSqlHeader(Auth auth) => GetTransaction(auth);
        private DBIndex ToUser(Auth auth) => GetTransaction(auth);
        private DBIndex UserWhere(Auth auth) => GetTransaction(auth);
        private DBIndex GetCurrentAccountId(Auth auth) => GetTransaction(auth);
        private DBIndex GetDataRoleID(Auth auth) => GetTransaction(auth);
        private DBIndex getToken(Auth auth) => GetTransaction(auth);
        private DBIndex Fetch(Auth auth) => GetTransaction(auth);
        private DBIndex Contact(Auth auth) => GetTransaction(auth);
        private DBIndex GetAccountDbIndex(Auth auth) => GetTransaction(auth);
    }
}
