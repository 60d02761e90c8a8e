/*
 * Provides a shared log4net logger, initialized by the static constructor before the class is
 * first used.
 */
namespace App.Logging
{
    using AV93cUo0W82w8TK1MJ;
    using Prilarix.Common;
    using log4net;
    using System.Runtime.CompilerServices;
    internal class LogHolder
    {
        internal static ILog Log;
        [MethodImpl(MethodImplOptions.NoInlining)]
        static LogHolder() {
            // The logger name comes from calling LoggerNames.xBMNG3l4Rui with argument 0.
            Log = MyLogBase.GetILog(LoggerNames.xBMNG3l4Rui(0), "");
        }
    }
}
