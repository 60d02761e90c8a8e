/*
 * Lazily creates and caches three log4net loggers through MyLogBase.GetILog. All three use the
 * same first string-table argument and differ only in the second. Each getter builds its logger on
 * the first call and returns the cached instance afterwards.
 */
using System.Runtime.CompilerServices;



using Prilarix.Data.V3;

namespace GT6FIBf9UA6ZekuItH
{
    class LogProvider
    {
        static log4net.ILog namedLogger { get; set; }

        static log4net.ILog defaultLogger { get; set; }

        static log4net.ILog auxLogger { get; set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static log4net.ILog GetDefaultLogger()
        {
            // An empty second argument is what sets the default logger apart from the named and
            // aux loggers.
            return defaultLogger ?? (defaultLogger = MyLogBase.GetILog(StringTable.StringTable.Get(368), ""));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static log4net.ILog GetNamedLogger()
        {
            return namedLogger ?? (namedLogger = MyLogBase.GetILog(StringTable.StringTable.Get(368), StringTable.StringTable.Get(386)));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static log4net.ILog GetAuxLogger()
        {
            return auxLogger ?? (auxLogger = MyLogBase.GetILog(StringTable.StringTable.Get(368), StringTable.StringTable.Get(398)));
        }
    }
}
