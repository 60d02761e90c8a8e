/*
 * Creates standalone log4net loggers that write daily rolling files under the application's base
 * directory. The two-argument GetILog takes the level from app settings, or from
 * MyLogSetting.Level when that setting is missing or empty, then calls the three-argument
 * overload. That overload builds a new repository and appender on each call.
 */
using System;
using System.Configuration;
using System.IO;
using System.Runtime.CompilerServices;
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Layout;
using log4net.Repository;
using log4net.Repository.Hierarchy;

namespace Prilarix.Common
{
	public partial class MyLogBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static ILog GetILog(string appenderName, string path = "")
		{
			string text = ConfigurationManager.AppSettings[UserSetting.FieldName(nameof(MyLogSetting.Level))];
			if (string.IsNullOrEmpty(text))
			{
				text = MyLogSetting.Level;
			}
			return GetILog(text, appenderName, path);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static ILog GetILog(string level, string appenderName, string path)
		{
			// A fresh GUID without hyphens makes each repository name unique, so repeated calls
			// with the same appender name do not collide.
			ILoggerRepository repository = LogManager.CreateRepository(Guid.NewGuid().ToString().Replace("-", string.Empty));
			RollingFileAppender rollingFileAppender = new RollingFileAppender();
			rollingFileAppender.Name = appenderName;
			// For appender "A" and path "B" this gives "Logs/A/B/"; with an empty path, "Logs/A/".
			string obj = "Logs/" + appenderName + "/";
			if (!string.IsNullOrEmpty(path))
			{
				obj = obj + path + "/";
			}
			rollingFileAppender.File = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, obj);
			rollingFileAppender.AppendToFile = true;
			rollingFileAppender.MaxSizeRollBackups = -1;
			rollingFileAppender.MaximumFileSize = "5MB";
			rollingFileAppender.RollingStyle = RollingFileAppender.RollingMode.Date;
			// With StaticLogFileName false, each day's file name is the folder path followed by
			// this dated ".log" pattern.
			rollingFileAppender.DatePattern = "'.'yyyyMMdd'.log'";
			rollingFileAppender.StaticLogFileName = false;
			rollingFileAppender.LockingModel = new FileAppender.MinimalLock();
			rollingFileAppender.Layout = new PatternLayout("%d [%t] %-5p %c%m%n");
			rollingFileAppender.ActivateOptions();
			Hierarchy hierarchy = (Hierarchy)LogManager.GetRepository(repository.Name);
			hierarchy.Root.Level = hierarchy.LevelMap[level.ToString()];
			BasicConfigurator.Configure(repository, rollingFileAppender);
			hierarchy.Configured = true;
			return LogManager.GetLogger(repository.Name, appenderName);
		}
	}
}
