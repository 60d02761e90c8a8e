namespace Logging
{
    using log4net;
    using Prilarix.Common;

    internal partial class LogProvider
    {
        // Fields
        internal static ILog Log;

        /// <summary>
        /// Runs once per AppDomain, before Log is first read.
        /// </summary>
        static LogProvider()
        {
            Log = MyLogBase.GetILog(ResourceStrings.GetString(1454), "");
        }
    }
}
