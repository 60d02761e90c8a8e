using System;
using log4net;
using Prilarix.Common;

namespace Prilarix.ClientShell.V3
{
    /// <summary>
    /// The client shell's log, made once by the project's log helper (Logs/ClientShell/ beside the
    /// program).
    /// </summary>
    internal static class Logger
    {
        internal static readonly ILog Log = MyLogBase.GetILog("ClientShell", "");
    }

    /// <summary>
    /// What the shell's window code writes its errors through: the same log as Logger.Log.
    /// </summary>
    internal static class Log
    {
        internal static void Error(object aMessage, Exception aException = null)
        {
            Logger.Log.Error(aMessage, aException);
        }
    }
}
