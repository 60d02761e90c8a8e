/*
 * Lazily creates one log4net logger on the first GetLog call, caches it in a static field and
 * returns it afterwards.
 */
using log4net;
using Prilarix.Common;
using System.Runtime.CompilerServices;

namespace Logging
{
    internal class LogHelper
    {
        /// <summary>
        /// 日志对象
        /// </summary>
        private static ILog log;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ILog GetLog()
        {
            return log ?? (log = MyLogBase.GetILog(VTh634FBCfXd28arVS.xKsYetDUsxoPVwoJIE.CjH0cYBAoS(684)));
        }
    }
}
