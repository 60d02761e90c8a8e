// Logger.error (VieInit's startup loaders): the client's log.
using System;

namespace Prilarix.HuiChuan.Client.Manager
{
    partial class VieInit
    {
        private static class Logger
        {
            internal static void error(string message, Exception ex) => LogHelper.Error(message, ex);
        }
    }
}
