// Written for the QianChuan client (App, IpcHandlers and the screens call LoggerHelper.Error): the client's
// error log, a log4net logger from Prilarix.Common.MyLogBase in the same form as the TouTiao client's ClientLog.
using System;
using log4net;
using Prilarix.Common;

namespace Prilarix.QianChuan.Log
{
    public static class LoggerHelper
    {
        internal static readonly ILog Logger = MyLogBase.GetILog("Prilarix.QianChuan.Client", "Error");

        public static void Error(string message)
        {
            Logger.Error(message);
        }

        public static void Error(string message, Exception ex)
        {
            Logger.Error(message, ex);
        }
    }
}
