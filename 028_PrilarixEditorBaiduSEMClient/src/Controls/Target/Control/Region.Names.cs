// Names Target Region calls that no file of the part declares, written from its callers.
namespace Prilarix.Editor.BaiduSEM.Client
{
    // L.LE(name): the text an error log line carries for the method named.
    internal static class L
    {
        internal static string LE([System.Runtime.CompilerServices.CallerMemberName] string aName = "") => aName;
    }

    // The platform number DBKeyHelper.GetTableIndex takes for a Baidu account: 0, as the 027 Bll passes it (a choice).
    internal static class BaiduAccountType
    {
        internal const int BD = 0;
    }
}
