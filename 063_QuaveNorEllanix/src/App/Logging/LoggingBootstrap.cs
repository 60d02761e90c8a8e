/*
 * Lazily obtains a log4net logger under a fixed name and caches it for reuse.
 */
namespace App.Logging
{
	internal class LoggingBootstrap
	{
		private const string LoggerName = "UnreadableLoggerName";

		private static log4net.ILog logger;

		internal static log4net.ILog Logger
		{
			get
			{
				// Fetched only while the cached field is null; later reads skip the lookup.
				return logger ?? (logger = Prilarix.Common.MyLogBase.GetILog(LoggerName, ""));
			}
		}
	}
}
