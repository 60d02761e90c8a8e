/*
 * Keeps three static log4net ILog fields that other code can share, each fetched from
 * MyLogBase.GetILog with a different second argument when the class first initializes.
 */
using log4net;

namespace j6ex7XnFkJwhvQVbhS
{
    /// <summary>
    /// 日志
    /// </summary>
    internal class Logger
    {
        internal static ILog DefaultLog = Prilarix.Common.MyLogBase.GetILog("", "");

        internal static ILog ServiceLog = Prilarix.Common.MyLogBase.GetILog("", "Process");

        internal static ILog DataLog = Prilarix.Common.MyLogBase.GetILog("", "Error");
    }

}
