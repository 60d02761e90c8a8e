/*
 * Holds one shared log4net logger, built once when the class is first used, for other diagnostics
 * code to write through.
 */
namespace Diagnostics
{
    // =========================================================
    // Helper类型 (LoggerHost)
    // =========================================================
    internal class LoggerHost
    {
        public LoggerHost()
        {

        }

        static LoggerHost()
        {
            // The logger name comes from a string-table lookup; the second argument is passed
            // empty.
            Logger = Prilarix.Common.MyLogBase.GetILog(MhYPFrlx2Ic2NcHTe9.StringTable.JfuoPi6Kjc(1334), "");
        }

        internal static log4net.ILog Logger;
    }
}
