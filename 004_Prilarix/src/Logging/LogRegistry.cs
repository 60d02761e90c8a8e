/*
 * Builds two log4net loggers once, when the class is first used, and keeps them in static fields
 * for code within the assembly.
 */
using log4net;
using Prilarix.Common;
using ztv7kLAfEHLJt9J2bV;

namespace Logging
{
    internal class LogRegistry
    {
        internal static ILog PrimaryLogger;

        internal static ILog SecondaryLogger;

        static LogRegistry()
        {
            PrimaryLogger = MyLogBase.GetILog(StringResolver.ECGVA6qDB1(216564), StringResolver.ECGVA6qDB1(216584));
            // Both calls pass the same first resolved string and differ only in the second one.
            SecondaryLogger = MyLogBase.GetILog(StringResolver.ECGVA6qDB1(216564), StringResolver.ECGVA6qDB1(216598));
        }
    }
}
