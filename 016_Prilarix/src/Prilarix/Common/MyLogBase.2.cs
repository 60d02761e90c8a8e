using log4net;

namespace Prilarix.Common
{
    internal partial class MyLogBase
    {
        /// <summary>
        /// Static initializers run in the order written here, MyLog first.
        /// </summary>
        internal static readonly ILog MyLog = GetILog();
        internal static readonly ILog SqlLog = GetILog("SqlLog");
        internal static readonly ILog HttpLog = GetILog("HttpLog");
        internal static readonly ILog LireLog = GetILog("LireLog");

        public MyLogBase() { }
    }
}
