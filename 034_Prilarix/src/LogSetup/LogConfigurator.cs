/*
 * Builds independent log4net loggers that write to date-rolled files under the application's logs
 * folder, and deletes old log files by the timestamp that starts their names. CreateLogger gives
 * every call a fresh repository, so loggers never share appenders or root levels.
 * LowFile_TimeFormat links the two methods: CreateLogger uses it as the rolling date pattern, and
 * CleanOldLogs parses the same prefix back into a date.
 */
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Layout;
using log4net.Repository;
using log4net.Repository.Hierarchy;
using Logging;
using LogModel;
using System;
using System.Globalization;
using System.IO;

namespace LogSetup
{
    internal class LogConfigurator
    {
        /// <summary>
        /// Zero-padded minute stamp, 16 characters wide: year, month, day, hour and minute joined
        /// by underscores. CleanOldLogs relies on file names that begin with exactly this width.
        /// </summary>
        private static string LowFile_TimeFormat = "yyyy_MM_dd_HH_mm";
        /// <summary>
        ///日志名
        /// </summary>
        /// <param name="aLogDebugLevel">等级</param>
        /// <param name="aLogName">日志名称</param>
        /// <returns></returns>
        internal static ILog CreateLogger(LogLevel aLogDebugLevel, string aLogFilePath, string aLogName)
        {
            // A dash-free GUID names the repository, so each call gets a distinct one and
            // repository names cannot collide.
            ILoggerRepository workRepository = LogManager.CreateRepository(Guid.NewGuid().ToString().Replace("-", string.Empty));//实例化不同日志
            // File is only the folder logs\<name>\ under the base directory. With
            // StaticLogFileName false and Date rolling, the actual file name comes from
            // DatePattern. In that pattern, \\g escapes the g, so ".log" is written literally
            // after the stamp.
            var fileAppender = new RollingFileAppender //创建RollingFileAppender对象
            {
                Name = aLogName,
                File = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"logs\" + aLogName + @"\"),
                AppendToFile = true,
                MaxSizeRollBackups = -1,//备份文件的个数  -1代表无限个备份文件
                MaximumFileSize = "50mb",// 最大日志文件大小  50MB
                RollingStyle = RollingFileAppender.RollingMode.Date,//日期格式框架会自动帮你生成不同日期名的文件
                DatePattern = LowFile_TimeFormat + ".lo\\g",
                StaticLogFileName = false,
                LockingModel = new FileAppender.MinimalLock()
            };
            fileAppender.Layout = new PatternLayout("%date [%level] %thread - %message%newline");
            fileAppender.ActivateOptions();
            var hierarcy = (Hierarchy)LogManager.GetRepository(workRepository.Name);
            // Looks up the log4net Level by the enum value's name, for example LogLevel.WARN to
            // WARN. The LogLevel names must therefore match log4net level names.
            hierarcy.Root.Level = hierarcy.LevelMap[aLogDebugLevel.ToString()];//日志等级
            BasicConfigurator.Configure(workRepository, fileAppender);//将fileAppender添加到BasicConfigurator所拥有的数据里去
            hierarcy.Configured = true;//使日志条配置激活，在所有设置完成之前不用经常设置这一属性
            return LogManager.GetLogger(workRepository.Name, aLogName);
        }
        internal static void CleanOldLogs(string aLogFilePath, int days)
        {
            DirectoryInfo rootFolder = new DirectoryInfo(aLogFilePath);
            if (rootFolder.Exists)
            {
                var oFiles = rootFolder.GetFiles();
                foreach (var item in oFiles)
                {
                    // Only names that contain an underscore and are at least as long as the stamp
                    // are examined; other files are skipped.
                    if (item.Name.IndexOf("_") != -1 && item.Name.Length >= LowFile_TimeFormat.Length)
                    {
                        string times = item.Name.Substring(0, LowFile_TimeFormat.Length);

                        string format = LowFile_TimeFormat;//"yyyy_MM_dd_HH_mm";

                        try
                        {
                            var time = DateTime.ParseExact(times, format, CultureInfo.InvariantCulture);
                            // Age is counted in whole days. With days = 7, a file must be at least
                            // 8 full days old to be deleted.
                            if ((DateTime.Now - time).Days > days)
                            {
                                File.Delete(Path.Combine(aLogFilePath, item.Name));
                            }
                        }
                        catch (Exception ex)
                        {
                            var log = Log.GetLogger().GetLog();
                            log.Error("LoggerHelper-DelFilesByDay: 遍历删除日志文件错误：", ex);
                            // The first parse or delete failure stops the whole scan, so later
                            // files in the folder stay untouched for this call.
                            break;
                        }
                    }
                }
            }
        }
    }
}
