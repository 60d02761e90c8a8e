/*
 * Holds one shared log4net logger in the static field Log, set once by the static constructor
 * before the type is first used; the instance constructor does nothing.
 */
namespace App.Logging
{
    using Prilarix.Common;
    using log4net;
    internal partial class AppLogger
    {
        internal static ILog Log;

        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AppLogger()
        {
        }

        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static AppLogger()
        {
            {
                Log = MyLogBase.GetILog(Config.LogSettings.WJZfOiUY55(0), "");
            }
        }
    }
}
