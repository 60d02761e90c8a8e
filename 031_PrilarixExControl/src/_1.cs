/*
 * Holds three log4net loggers for this library. All three come from MyLogBase.GetILog with the
 * same first argument and differ only in the second, which is empty for the first. Other code
 * reads them through the Log, Log1 and Log2 fields.
 */
using System.Runtime.CompilerServices;
using Prilarix.Common;
using log4net;

namespace Prilarix.ExControl
{
    internal class ExControlLog
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExControlLog()
        {
            gEkv58YsDVwEbHbXSZ.TFcylts3X4hPbr0Ncr.XeK2oZuzULqrq();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static ExControlLog()
        {
            gEkv58YsDVwEbHbXSZ.TFcylts3X4hPbr0Ncr.XeK2oZuzULqrq();
            // The static constructor runs once per type, so each backing field is still null here
            // and the ?? creates its logger.
            Log = _log ?? (_log = MyLogBase.GetILog(lIJvZlOcXmxgXTeKFo.psuwlliliSSAGlytKe.YqsJL1TmoN(14074), ""));
            Log1 = _log1 ?? (_log1 = MyLogBase.GetILog(lIJvZlOcXmxgXTeKFo.psuwlliliSSAGlytKe.YqsJL1TmoN(14074), lIJvZlOcXmxgXTeKFo.psuwlliliSSAGlytKe.YqsJL1TmoN(14102)));
            Log2 = _log2 ?? (_log2 = MyLogBase.GetILog(lIJvZlOcXmxgXTeKFo.psuwlliliSSAGlytKe.YqsJL1TmoN(14074), lIJvZlOcXmxgXTeKFo.psuwlliliSSAGlytKe.YqsJL1TmoN(14112)));
        }

        private static ILog _log;

        internal static ILog Log;

        private static ILog _log1;

        internal static ILog Log1;

        private static ILog _log2;

        internal static ILog Log2;
    }
}
