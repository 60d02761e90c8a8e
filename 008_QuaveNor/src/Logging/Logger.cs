using Prilarix.Common;

namespace QuaveNor
{
    /// <summary>
    /// The log of QuaveNor's SDK code (ErrorManager, Tags, the Toutiao report download), written
    /// from its callers: Logger.Log is the library's log4net logger.
    /// </summary>
    internal partial class Logger
    {
        internal static log4net.ILog Log;

        static Logger()
        {
            Log = MyLogBase.GetILog("QuaveNor", "");
        }
    }
}
