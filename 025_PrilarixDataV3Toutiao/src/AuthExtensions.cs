using QuaveNor;

namespace Prilarix.Data.V3.Toutiao
{
    /// <summary>
    /// The account's Toutiao data source in the extension form the DataMethods pieces call
    /// (<c>auth.ToMySql()</c>, <c>auth.ToMySqlAction()</c>): the same index as DataMethods.GetDbIndex.
    /// </summary>
    internal static class AuthExtensions
    {
        public static DBIndex ToMySql(this Auth auth) => TouTiao.GetDBIndex(auth.UserId, auth.GroupId, auth.AccountId);

        public static DBIndex ToMySqlAction(this Auth auth) => auth.ToMySql();
    }
}
