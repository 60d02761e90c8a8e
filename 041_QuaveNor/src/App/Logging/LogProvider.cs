/*
 * Holds one shared log4net logger, built in the static constructor before the class is first used.
 */
using log4net;
using log4net.Appender;
using log4net.Layout;


using System.Runtime.CompilerServices;

namespace App.Logging
{
    class LogProvider
    {
        static log4net.ILog cachedLog;
        internal static log4net.ILog Log;
        [MethodImpl(MethodImplOptions.NoInlining)]
        static LogProvider()
        {
            // The logger from GetILog is stored in both fields, unless cachedLog already holds
            // one.
            Log = cachedLog ?? (cachedLog = Prilarix.Common.MyLogBase.GetILog(fIwR01tgx2dbZoJlWL.fEVSLCOq2IiWXvYa6d.xTIxLHy9xS(13056), ""));
        }
    }
}
