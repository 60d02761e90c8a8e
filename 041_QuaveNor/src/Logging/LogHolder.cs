/*
 * Keeps the single log4net logger named "BaiduSDK", made by the static constructor on first use
 * and shared by the token, time and failure code.
 */
using Prilarix.Common;
using log4net;
using System.Runtime.CompilerServices;

namespace QuaveNor.Logging
{
    /// <summary>
    /// Class LogHolder.
    /// </summary>
    internal class LogHolder
    {
        private static ILog _log;
        /// <summary>
        /// The log
        /// </summary>
        internal static ILog Log;

        [MethodImpl(MethodImplOptions.NoInlining)]
        static LogHolder()
        {
            Log = _log ?? (_log = MyLogBase.GetILog("BaiduSDK", ""));
        }
    }
}
