using Prilarix.Data.V3;

namespace Prilarix.Editor.SogouSEM
{
    /// <summary>
    /// The account id's own form of DBKeyHelper.GetTableIndex, as 029 BPlan's move and copy call it.
    /// </summary>
    public static class DBKeyHelperExtensions
    {
        public static DBIndex GetClientActiveIndex(this long accId)
        {
            return DBKeyHelper.GetTableIndex(accId);
        }
    }
}
