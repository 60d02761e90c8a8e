using Prilarix.Data.V3;

namespace Prilarix.HuiChuan.Helper
{
    // accountId.GetDBIndex() (033 BatchAddRule): the account's database index, as DBKeyHelper.GetDBIndex gives it.
    public static class DBKeyHelperExtensions
    {
        public static DBIndex GetDBIndex(this long accId) => DBKeyHelper.GetDBIndex(accId);
    }
}
