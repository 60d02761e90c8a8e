/*
 * Holds one shared log4net logger, created once by the static constructor when the class is first
 * used.
 */
using Prilarix.Common;
using log4net;

namespace Diagnostics
{
    internal class AppLogger
    {
        internal static ILog Logger;

        static AppLogger()
        {
            Logger = MyLogBase.GetILog("AppLogger", "");
        }
    }
}
