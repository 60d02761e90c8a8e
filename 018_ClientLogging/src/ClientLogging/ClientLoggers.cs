/*
 * Provides shared log4net loggers. Each comes from Prilarix.Common.MyLogBase.GetILog with the same
 * first argument, StringTable.zOENSz6Ftra(4598), and a different second argument. SessionLog,
 * RequestLog, ReportLog and MetricsLog are set once in the static constructor. Data and ClientOpe
 * are fetched on first read and then cached.
 */
using System.Runtime.CompilerServices;
using EhMf3DDwboU5dAFU2Z;
using OqdUVv2cseEytBfmsG;

namespace ClientLogging
{
    internal class ClientLoggers
    {
        /// <summary>
        /// Passes an empty second argument, unlike every other logger here. The result is stored in
        /// dataLog so that later reads skip GetILog.
        /// </summary>
        internal static log4net.ILog Data
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                log4net.ILog ilog = ClientLoggers.dataLog;
                if (ilog == null)
                {
                    ilog = (ClientLoggers.dataLog = Prilarix.Common.MyLogBase.GetILog(OqdUVv2cseEytBfmsG.StringTable.zOENSz6Ftra(4598), ""));
                }
                return ilog;
            }
        }

        /// <summary>
        /// Uses the same lazy pattern as Data but caches into clientOpeLog. While that cache is
        /// null, each read calls GetILog again.
        /// </summary>
        internal static log4net.ILog ClientOpe
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                log4net.ILog ilog = ClientLoggers.clientOpeLog;
                if (ilog == null)
                {
                    ilog = (ClientLoggers.clientOpeLog = Prilarix.Common.MyLogBase.GetILog(OqdUVv2cseEytBfmsG.StringTable.zOENSz6Ftra(4598), OqdUVv2cseEytBfmsG.StringTable.zOENSz6Ftra(4616)));
                }
                return ilog;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ClientLoggers()
        {
            Bootstrapper.iNWUHuOzZU4P0();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static ClientLoggers()
        {
            // Bootstrapper.iNWUHuOzZU4P0 runs before any field is assigned, just as it runs first
            // in the instance constructor.
            Bootstrapper.iNWUHuOzZU4P0();
            ClientLoggers.SourceName = OqdUVv2cseEytBfmsG.StringTable.zOENSz6Ftra(4638);
            ClientLoggers.SessionLog = Prilarix.Common.MyLogBase.GetILog(OqdUVv2cseEytBfmsG.StringTable.zOENSz6Ftra(4598), OqdUVv2cseEytBfmsG.StringTable.zOENSz6Ftra(4650));
            ClientLoggers.RequestLog = Prilarix.Common.MyLogBase.GetILog(OqdUVv2cseEytBfmsG.StringTable.zOENSz6Ftra(4598), OqdUVv2cseEytBfmsG.StringTable.zOENSz6Ftra(4662));
            ClientLoggers.ReportLog = Prilarix.Common.MyLogBase.GetILog(OqdUVv2cseEytBfmsG.StringTable.zOENSz6Ftra(4598), OqdUVv2cseEytBfmsG.StringTable.zOENSz6Ftra(4676));
            ClientLoggers.MetricsLog = Prilarix.Common.MyLogBase.GetILog(OqdUVv2cseEytBfmsG.StringTable.zOENSz6Ftra(4598), OqdUVv2cseEytBfmsG.StringTable.zOENSz6Ftra(4692));
        }

        private static log4net.ILog dataLog;

        private static log4net.ILog clientOpeLog;

        /// <summary>
        /// This is a plain static field rather than a property, so any code can overwrite the value
        /// assigned in the static constructor.
        /// </summary>
        public static string SourceName;

        internal static log4net.ILog SessionLog;

        internal static log4net.ILog RequestLog;

        internal static log4net.ILog ReportLog;

        internal static log4net.ILog MetricsLog;
    }
}
