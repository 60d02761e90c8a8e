/*
 * Holds a log4net logger fetched from LoggerFactory by level, name and source; the static
 * constructor sets the shared DefaultLevel to WARN.
 */
using log4net;
using LogLevel = LogModel.LogLevel;

namespace App.Diagnostics
{
	internal class ComponentLogger
	{
		private ILog logger;

		/// <summary>
		/// The constructor does not read this; it uses the level its caller passes.
		/// </summary>
		internal static LogLevel DefaultLevel;

		internal ILog Logger
		{
			get
			{
				return logger;
			}
			set
			{
				logger = value;
			}
		}

		internal ComponentLogger(LogLevel level, string name, string source)
		{
			Logger = LoggerFactory.Instance.GetLogger(level, name, source);
		}

		static ComponentLogger()
		{
			DefaultLevel = LogLevel.WARN;
		}
	}
}
