/*
 * Builds one log4net logger in the static constructor and shares it through the static Log field.
 */
using Prilarix.Common;
using log4net;

namespace App.Diagnostics
{
	internal class ApplicationLog
	{
		private static ILog cachedLog;

		internal static ILog Log;

		static ApplicationLog()
		{
			Log = cachedLog ?? (cachedLog = MyLogBase.GetILog(skLLD0Mw9oYs32b7St.yJYjFtkHqjQhQTdHoX.aV9bCicXv6(86), ""));
		}
	}
}
