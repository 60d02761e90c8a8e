/*
 * Creates one log4net logger in the static constructor, on LogHolder's first use.
 */
using Prilarix.Common;
using log4net;


namespace Logging
{
    internal class LogHolder
    {
        internal static ILog Logger;

        static LogHolder()
        {
            Logger = MyLogBase.GetILog(StringTable.StringTable.GetString(0), "");
        }
    }
}
