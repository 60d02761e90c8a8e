/*
 * Keeps one static log4net logger from MyLogBase.GetILog for internal use.
 */
using log4net;
using Prilarix.Common;

namespace Application.Logging
{
    internal class LogHolder
    {
        internal static ILog Logger = MyLogBase.GetILog("LOGGER_NAME", "");
    }
}
