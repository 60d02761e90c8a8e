/*
 * Holds one static log4net logger shared across the App.Logging namespace.
 */
using ILog = log4net.ILog;
using Prilarix.Common;

namespace App.Logging
{
    internal partial class LogHolder
    {
        /// <summary>
        /// Set once at type initialization; the name passed is "App.Logging.LogHolder".
        /// </summary>
        internal static ILog Logger = MyLogBase.GetILog(typeof(LogHolder).ToString(), "");
    }
}
