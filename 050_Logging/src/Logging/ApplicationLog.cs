/*
 * Exposes one shared log4net logger, obtained through MyLogBase during static initialization.
 */
using Prilarix.Common;
using log4net;
using qcthOHDoDCffyV3ipF;

namespace Logging
{
    internal class ApplicationLog
    {
        private static ILog _log;
        /// <summary>
        /// Also caches the logger in _log.
        /// </summary>
        internal static ILog Log = _log ?? (_log = MyLogBase.GetILog(inHU774i151WhtNCmO.xg02P7Kkn9(2950), ""));
    }
}
