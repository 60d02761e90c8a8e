/*
 * Supplies one process-wide logger, tagged with the executing assembly's name and built on first
 * use from a replaceable logger factory.
 */
using LoggingCore;
using LoggingSetup;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Controls;

namespace AppLogging
{
    class AppLog
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static LoggerFactory GetLoggerFactory()
        {
            return loggerFactory;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLoggerFactory(LoggerFactory a)
        {
            loggerFactory = a;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static SdkLogger GetLogger()
        {
            if (logger == null)
            {
                // The logger is created once from whatever factory is current and then cached.
                // SetLoggerFactory only takes effect if it runs before the first GetLogger call,
                // or if SetLogger(null) is called afterwards.
                logger = new SdkLogger(GetLoggerFactory(), AssemblyName);
            }
            return logger;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLogger(SdkLogger a)
        {
            logger = a;
        }
        private static readonly string AssemblyName;
        private static LoggerFactory loggerFactory;
        private static SdkLogger logger;
        [MethodImpl(MethodImplOptions.NoInlining)]
        static AppLog()
        {
            // Runs before any static member is used, so the name and the default factory are in
            // place before the first GetLogger call.
            AssemblyName = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
            loggerFactory = SdkLogger.DefaultFactory;
        }
    }
}
