/*
 * Holds one shared log4net logger, set once before the class is first used.
 */
using log4net;

namespace Logging
{
	internal class LoggerHost
	{
		internal static ILog Logger;

		static LoggerHost()
		{
			LoggerHost.Logger = Prilarix.Common.MyLogBase.GetILog(LogNames.qGeDQsxcLC(0), "");
		}
	}
}
