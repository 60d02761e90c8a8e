/*
 * Exposes one shared log4net logger, created once in the static constructor on first use of the
 * class.
 */
using log4net;
using System.Runtime.CompilerServices;

namespace Logging
{
	internal class AppLog
	{
		private static ILog cachedLog;

		internal static ILog Log;

		[MethodImpl(MethodImplOptions.NoInlining)]
		static AppLog()
		{
			// Reuses cachedLog when already set; otherwise fetches the logger and stores it there.
			Log = cachedLog ?? (cachedLog = Prilarix.Common.MyLogBase.GetILog(LogConfiguration.pUjWMGgBpOSNeDSMxA.WXRg8A8Ich(6), ""));
		}
	}
}
