/*
 * Holds the application's log4net loggers as static fields, each obtained from MyLogBase.GetILog
 * with the same resource string as its first argument and a differing second argument. Four
 * loggers are created eagerly in the static constructor, while Data and ClientOpe are created on
 * first property access and then cached in their backing fields.
 */
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using log4net;

namespace Logging
{
    class AppLoggers
    {
        private static ILog dataLog;

        private static ILog clientOpeLog;

        public static string Prefix = "更改数据库后，请在下一行替换SQLHashCode的值";
        internal static ILog GeneralLog;

        internal static ILog NetworkLog;

        internal static ILog OperationLog;
        internal static ILog AuditLog;

        internal static ILog Data
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The ?? reuses the cached logger after the first call; unlike the other loggers,
                // Data passes an empty string as the second argument.
                return AppLoggers.dataLog = (AppLoggers.dataLog ?? MyLogBase.GetILog(ResourceText.Strings.Get(3892), ""));
            }
        }

        internal static ILog ClientOpe
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppLoggers.clientOpeLog = (AppLoggers.clientOpeLog ?? MyLogBase.GetILog(ResourceText.Strings.Get(3892), ResourceText.Strings.Get(3910)));
            }
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        public AppLoggers()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static AppLoggers()
        {
            // The runtime runs this constructor before any static member is first read, so these
            // four fields are set before anything uses them.
            AppLoggers.GeneralLog = MyLogBase.GetILog(ResourceText.Strings.Get(3892), ResourceText.Strings.Get(3944));
            AppLoggers.NetworkLog = MyLogBase.GetILog(ResourceText.Strings.Get(3892), ResourceText.Strings.Get(3956));
            AppLoggers.OperationLog = MyLogBase.GetILog(ResourceText.Strings.Get(3892), ResourceText.Strings.Get(3970));
            AppLoggers.AuditLog = MyLogBase.GetILog(ResourceText.Strings.Get(3892), ResourceText.Strings.Get(3986));
        }
    }
}
