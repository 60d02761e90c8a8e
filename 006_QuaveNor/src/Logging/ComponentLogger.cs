/*
 * Holds a log4net ILog that a factory builds from a level, name and configuration. A static
 * default level, initialised to WARN, is shared by all instances.
 */
using log4net;
using LogLevel = LogModel.LogLevel;

namespace Logging
{
	internal class ComponentLogger
	{
		internal static LogLevel DefaultLevel;

		private ILog log;

		internal ILog GetLog()
		{
			return log;
		}

		internal void SetLog(ILog value)
		{
			log = value;
		}

		internal ComponentLogger(LogLevel level, string name, string configuration)
		{
			SetLog(LoggerFactory.Eikmf5PVM(level, name, configuration));
		}

		static ComponentLogger()
		{
			DefaultLevel = LogLevel.WARN;
		}
	}
}
