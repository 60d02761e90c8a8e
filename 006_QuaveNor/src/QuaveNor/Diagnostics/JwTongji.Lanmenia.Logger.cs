/*
 * Builds log4net loggers that each write to date-rolled files under logs/<name>/ in the
 * application base directory, and deletes dated log files past a given age. LoggerProvider lazily
 * creates one shared ScopedLogger named after the executing assembly, using its stored level.
 * ScopedLogger wraps the ILog that LogFileHelper.CreateLogger configures. DeleteOldLogs reports
 * parse failures through that shared logger.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Collections.Concurrent;

using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Core;
using log4net.Layout;
using log4net.Repository;
using LogLevel = LogModel.LogLevel;

using QuaveNor.Diagnostics;
using QuaveNor.Logging;

namespace QuaveNor.Diagnostics
{
    internal class LoggerProvider
    {
        private static readonly string AssemblyName = Assembly.GetExecutingAssembly().GetName().Name;
        /// <summary>
        /// Read only when the shared logger is first built, so changing it afterwards does not
        /// change an existing logger's level.
        /// </summary>
        private static LogLevel level = ScopedLogger.DefaultLevel;
        private static ScopedLogger logger;

        internal static LogLevel GetLevel()
        {
            return level;
        }

        internal static void SetLevel(LogLevel value)
        {
            level = value;
        }

        /// <summary>
        /// Created on the first call and reused afterwards until SetLogger replaces it.
        /// </summary>
        internal static ScopedLogger GetLogger()
        {
            if (logger == null)
            {
                logger = new ScopedLogger(GetLevel(), AssemblyName, AssemblyName);
            }
            return logger;
        }

        internal static void SetLogger(ScopedLogger value)
        {
            logger = value;
        }
    }
}

namespace QuaveNor.Logging
{
    internal class ScopedLogger
    {
        internal static LogLevel DefaultLevel = LogLevel.WARN;
        private ILog logger;

        internal ILog GetLog()
        {
            return logger;
        }

        internal void SetLog(ILog value)
        {
            logger = value;
        }

        internal ScopedLogger(LogLevel l, string file, string logname)
        {
            SetLog(LogFileHelper.CreateLogger(l, file, logname));
        }
    }
}

internal class LogFileHelper
{
    // 日志文件的后缀名
    private static string suffix = "-yyyy.MM.dd";

    internal static ILog CreateLogger(LogLevel l, string file, string name)
    {
        // A new repository with a GUID name, hyphens removed, keeps each logger's configuration
        // apart, so two calls with the same name give two independent repositories appending to
        // the same folder.
        ILoggerRepository logerr = LogManager.CreateRepository(Guid.NewGuid().ToString().Replace("-", string.Empty));
        // File is only a folder; with StaticLogFileName false, each file name comes from
        // DatePattern, which is the suffix followed by .log. MinimalLock opens the file only for
        // each write.
        RollingFileAppender fa = new RollingFileAppender
        {
            Name = name,
            File = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "logs/" + name + "/"),
            AppendToFile = true,
            MaxSizeRollBackups = -1,
            MaximumFileSize = "10MB",
            RollingStyle = RollingFileAppender.RollingMode.Date,
            DatePattern = suffix + "'.log'",
            StaticLogFileName = false,
            LockingModel = new FileAppender.MinimalLock()
        };
        fa.Layout = new PatternLayout("%d %thread %-5level - %message%newline%exception");
        // Must run after every property is set, or the appender doesn't apply them.
        fa.ActivateOptions();
        log4net.Repository.Hierarchy.Hierarchy h =
            (log4net.Repository.Hierarchy.Hierarchy)LogManager.GetRepository(logerr.Name);
        // The enum's name is used to look up the log4net level of the same name, such as WARN.
        h.Root.Level = h.LevelMap[l.ToString()];
        BasicConfigurator.Configure(logerr, fa);
        h.Configured = true;
        return LogManager.GetLogger(logerr.Name, name);
    }

    //清除目录下超过X天的文件
    internal static void DeleteOldLogs(string P0, int olday)
    {
        DirectoryInfo f = new DirectoryInfo(P0);
        if (f.Exists)
        {
            FileInfo[] fi = f.GetFiles();

            foreach (FileInfo info in fi)
            {
                //清除旧的日志文件
                if (info.Name.IndexOf(".log") != -1)
                {
                    // Takes as many leading characters as the suffix has and parses them with that
                    // same pattern, so only names that begin with the dash and date match.
                    string fileDate = info.Name.Substring(0, suffix.Length);
                    string f2 = suffix;

                    try
                    {
                        DateTime dtFile = DateTime.ParseExact(fileDate, f2, CultureInfo.InvariantCulture);

                        // Days counts whole days, so with olday 7 a file 7 days and 23 hours old
                        // stays and one 8 days old is deleted.
                        if ((DateTime.Now - dtFile).Days > olday)
                        {
                            File.Delete(Path.Combine(P0, info.Name));
                        }
                    }
                    catch (Exception E)
                    {
                        LoggerProvider.GetLogger().GetLog().Error("异常丢失", E);
                        // The first name that fails to parse ends the scan, and the files after it
                        // are not checked.
                        break;
                    }
                }
            }
        }
    }
}
