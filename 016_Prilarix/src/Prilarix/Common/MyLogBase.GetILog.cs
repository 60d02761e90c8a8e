using log4net;

namespace Prilarix.Common
{
    partial class MyLogBase
    {
        /// <summary>
        /// Static initializers run in the order written here, MyLog first.
        /// </summary>
        internal static readonly ILog MyLog = GetILog();
        internal static readonly ILog SqlLog = GetILog("SqlLog");
        internal static readonly ILog HttpLog = GetILog("HttpLog");
        internal static readonly ILog LireLog = GetILog("LireLog");

        public MyLogBase() { }

        /// <summary>
        /// The default log, on an appender named like its field, as SqlLog, HttpLog and LireLog are.
        /// </summary>
        internal static ILog GetILog()
        {
            return GetILog(nameof(MyLog));
        }
    }
}
