// Written for the QianChuan client's screens (AccountControl, PlanControl, UploadVideoToAcc,
// BatchAddAudienceItem), which log through a bare Logger (Logger.Error(message, ex), Logger.Error(ex),
// Logger.Log); inside Prilarix.QianChuan.Client.*
// that name otherwise finds the control library's Prilarix.Control.Logger, which has no Error. It is
// LoggerHelper's logger, as LogHelper's are.
using System;
using log4net;

namespace Prilarix.QianChuan.Client
{
    internal static class Logger
    {
        internal static ILog Log => LogHelper.Log;

        internal static void Error(string message, Exception ex)
        {
            LogHelper.Log.Error(message, ex);
        }

        internal static void Error(Exception ex)
        {
            LogHelper.Log.Error(ex);
        }
    }
}
