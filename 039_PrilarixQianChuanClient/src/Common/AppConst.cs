using System.Runtime.CompilerServices;

namespace Prilarix.QianChuan.Client
{
    /// <summary>
    /// Written from its callers (039 BatchAddPreviewItem): the heading of an exception log line.
    /// No file shows it; it names the method that caught the exception (a choice).
    /// </summary>
    public static class AppConst
    {
        public static string GetExceptionMsg([CallerMemberName] string aMember = "") => aMember + " 发生异常";
    }
}
