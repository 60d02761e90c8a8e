// Written for the QianChuan client's screens, which log through a bare Log (Log.Error(message, ex),
// and the named loggers Log.ConfigLog / Log.ErrorLog): inside Prilarix.QianChuan.Client.* that name
// otherwise finds the namespace Prilarix.QianChuan.Log. All of them are LoggerHelper's logger, as
// LogHelper's are.
using System;
using log4net;

namespace Prilarix.QianChuan.Client
{
    internal static class Log
    {
        internal static ILog ConfigLog => LogHelper.Log;
        internal static ILog ErrorLog => LogHelper.Log;

        internal static void Error(string message, Exception ex)
        {
            LogHelper.Log.Error(message, ex);
        }
    }
}
