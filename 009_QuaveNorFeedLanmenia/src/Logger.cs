/*
 * Holds the shared log4net logger, which the static constructor creates once under the name
 * SDKFeed.
 */
using Prilarix.Common;

namespace QuaveNor.Feed.Lanmenia
{
    /// <summary>
    /// 日誌
    /// </summary>
    internal class Logger
    {
        internal static log4net.ILog Log;

        static Logger()
        {
            Log = MyLogBase.GetILog("SDKFeed", "");
        }
    }
}
