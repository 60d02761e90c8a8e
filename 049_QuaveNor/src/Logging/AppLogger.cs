/*
 * Exposes one shared log4net logger, named from the endpoint table and created when the class
 * initializes.
 */
using log4net;
using ApiRoutes;

namespace Logging
{
    internal class AppLogger
    {
        private static ILog logger;

        internal static ILog Log = logger ?? (logger = Prilarix.Common.MyLogBase.GetILog(EndpointTable.GetString(3286), ""));
    }
}
