/*
 * Lazily creates three log4net loggers through one factory call and caches each in a static field
 * for reuse.
 */
using log4net;
using static Strings;

namespace Diagnostics
{
    class LogAccessors
    {

        /// <summary>
        /// Each stays null until its accessor first runs.
        /// </summary>
        static ILog namedLog, defaultLog, secondaryLog;


        internal static ILog GetDefaultLog()
        {
            return defaultLog ?? (defaultLog = Prilarix.Data.V3.MyLogBase.GetILog(gUFINipWQjb7V9x8Eo.YJaX9DvxP1(368), ""));
        }

        internal static ILog GetNamedLog()
        {
            // Passes the same first argument as the other two accessors; only the second argument
            // differs, and it is empty for the default log.
            return namedLog ?? (namedLog = Prilarix.Data.V3.MyLogBase.GetILog(gUFINipWQjb7V9x8Eo.YJaX9DvxP1(368), gUFINipWQjb7V9x8Eo.YJaX9DvxP1(386)));
        }


        internal static ILog GetSecondaryLog()
        {
            return secondaryLog ?? (secondaryLog = Prilarix.Data.V3.MyLogBase.GetILog(gUFINipWQjb7V9x8Eo.YJaX9DvxP1(368), gUFINipWQjb7V9x8Eo.YJaX9DvxP1(398)));
        }


    }
}
