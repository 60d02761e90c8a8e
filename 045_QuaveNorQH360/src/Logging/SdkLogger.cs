/*
 * Holds one shared log4net logger that the static constructor creates when the class is first
 * used, and exposes it to other code through the static Log field.
 */
using log4net;
using System.Runtime.CompilerServices;
using Prilarix.Common;

namespace Logging
{
	internal class SdkLogger
	{
		private static ILog cachedLog;

		internal static ILog Log;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SdkLogger()
		{
			lG34SDmocaX2IrQwDd.T1vC5XTSUOlrDtLXcr.lmu25xDz3cpKd();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static SdkLogger()
		{
			lG34SDmocaX2IrQwDd.T1vC5XTSUOlrDtLXcr.lmu25xDz3cpKd();
			// ??= calls GetILog only while cachedLog is still null, so Log reuses any logger
			// already stored there.
			SdkLogger.Log = (cachedLog ??= MyLogBase.GetILog(SfpQFrdGWDlsr4rIGd.dV10OBqUUTk5kJpjSX.prWgI7k9J1(340), ""));
		}
	}
}
