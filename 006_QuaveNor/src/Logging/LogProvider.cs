/*
 * Holds one shared log4net logger, built by the static constructor before its first use.
 */
namespace Logging
{
    using log4net;
    using Prilarix.Common;

    internal partial class LogProvider
    {
        // Fields
        internal static ILog ryat4FfLx;

        static LogProvider()
        {
            // The logger name is fetched from the resource strings by numeric id.
            ryat4FfLx = MyLogBase.GetILog(ResourceStrings.GetString(1454), "");
        }
    }
}
