/*
 * Fetches a log4net logger named "QuaveNor.Ali" on first call and returns that cached instance
 * afterwards.
 */
using System.Runtime.CompilerServices;

namespace QuaveNor.Logging2
{
    internal class AppLogger
    {
        static log4net.ILog _loggi;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static log4net.ILog Logger()
        {
            return _loggi ?? (_loggi = Prilarix.Common.MyLogBase.GetILog("QuaveNor.Ali", ""));
        }
    }
}
