using log4net;
using Prilarix.Common;

namespace QuaveNor.Baidu.Feed
{
    internal partial class LogHelper
    {
        /// <summary>
        /// Fields initialize in order, so log is null here and Log gets a new logger.
        /// </summary>
        internal static ILog Log = log ?? (log = MyLogBase.GetILog("Feed.Sdk", ""));
        private static ILog log;
    }
}
