/*
 * Gives the assembly one shared log4net logger, built during static initialization.
 */
namespace App.Logging
{
    class LogHost
    {
        #region logger
        static log4net.ILog logger;
        internal static log4net.ILog Log = logger ?? (logger = Prilarix.Common.MyLogBase.GetILog("192.168.1.112", ""));
        #endregion
    }
}
