/*
 * Keeps one log4net logger for the assembly: the static constructor fetches it once from MyLogBase
 * under a fixed name and caches it, and other code writes through Log.
 */
using System.Runtime.CompilerServices;

namespace Logging
{
    /// <summary>
    /// 快手广告
    /// </summary>
    internal class Logging
    {
        private static log4net.ILog _ILog;

        internal static log4net.ILog Log;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Logging()
        { 
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static Logging()
        {
            Log = _ILog ?? (_ILog = Prilarix.Common.MyLogBase.GetILog("快手广告", ""));
        }

    }
}
