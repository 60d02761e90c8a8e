// LogHelper: the SDK's shared logger, in the two forms its callers use (LogHelper.Log.Error(...) and
// LogHelper.Error(...)). Written from those callers; the log goes through Prilarix.Common.MyLogBase like
// the other parts' LogHelper classes.
using log4net;
using Prilarix.Common;

namespace QuaveNor
{
    internal static class LogHelper
    {
        internal static ILog Log = MyLogBase.GetILog(typeof(LogHelper).Namespace, "");

        internal static void Error(string message)
        {
            Log?.Error(message);
        }

        // The Baidu SEM client's ModuleRepeatKeywordConfig logs an exception on its own.
        internal static void Error(System.Exception ex)
        {
            Log?.Error(ex.Message, ex);
        }
    }
}
