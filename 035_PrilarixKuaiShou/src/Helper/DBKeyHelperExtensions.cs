using Prilarix.Data.V3;

namespace Prilarix.KuaiShou
{
    /// <summary>
    /// The extension form of DBKeyHelper.GetDBIndex, as the KuaiShou screens call it (036 ModuleAudiences: accId.GetDBIndex()).
    /// </summary>
    internal static class DBKeyHelperExtensions
    {
        internal static DBIndex GetDBIndex(this long accId) => Helper.DBKeyHelper.GetDBIndex(accId);
    }
}
