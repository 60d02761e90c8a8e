// Written for the QianChuan client's local queries (Helpers/LocalDataQuery), which log through a bare
// AppLog.Logger; no part holds it for this client. It is LoggerHelper's logger, as LogHelper's is.
using log4net;

namespace Prilarix.QianChuan.Client
{
    internal static class AppLog
    {
        internal static ILog Logger => LogHelper.Log;
    }
}
