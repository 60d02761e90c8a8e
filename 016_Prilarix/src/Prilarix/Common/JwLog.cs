using System;
using log4net;

namespace Prilarix.Common
{
    /// <summary>
    /// The controls' error log under the name its callers use (Prilarix.Common.JwLog.Error), written
    /// from them: one log4net category.
    /// </summary>
    internal static class JwLog
    {
        private static readonly ILog Log = LogManager.GetLogger("Prilarix.Control");

        // 013 ModuleTagList logs through JwLog.Common: the same logger.
        internal static ILog Common => Log;

        internal static void Error(string message, Exception ex)
        {
            Log.Error(message, ex);
        }
    }
}
