/*
 * Builds log4net loggers that write to daily rolling files under the application's base directory.
 * The two-argument GetILog picks a level from the Logs.Level app setting and hands it to the
 * three-argument overload. That overload creates a fresh repository per call and attaches a newly
 * activated rolling file appender to it. It then sets the root level and returns a logger named
 * after the appender from that repository, so loggers from separate calls share no configuration.
 */
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Layout;
using System;
using System.IO;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3
{
    public class MyLogBase
    {
        /// <summary>
        /// 获取ILog实例,根据系统配置项 Logs.Level 确定记录级别
        /// </summary>
        /// <param name="appenderName"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ILog GetILog(string appenderName, string path = "")
        {
            // An empty or absent setting falls back to the static Level field, which callers may
            // change before asking for a logger.
            string level = System.Configuration.ConfigurationManager.AppSettings["Logs.Level"];
            if (string.IsNullOrEmpty(level))
            {
                level = Level;
            }
            return GetILog(level, appenderName, path);
        }
        /// <summary>
        /// 当前程序级别调控值
        /// </summary>
        public static string Level = "ALL";

        /// <summary>
        /// 获取ILog实例
        /// </summary>
        /// <param name="level"></param>
        /// <param name="appenderName"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ILog GetILog(string level, string appenderName, string path)
        {
            // 声明存储库名称
            var loggerRepositoryName = Guid.NewGuid().ToString().Replace("-", string.Empty);
            // A new GUID name per call means each call builds its own repository, so asking twice
            // for one appender name gives two independent loggers.
            var loggerRepository = LogManager.CreateRepository(loggerRepositoryName);

            #region Appender配置
            RollingFileAppender appender = new RollingFileAppender();
            appender.Name = appenderName;
            // With StaticLogFileName false, the DatePattern is appended to this value. For
            // example, appender Order with path Pay logs to BaseDirectory\Log_Order\Pay\ followed
            // by the day's yyyyMMdd.log name.
            string file = "Log_" + appenderName + "\\" + (string.IsNullOrEmpty(path) ? string.Empty : path + "\\");
            appender.File = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file);
            appender.AppendToFile = true;                                  //是否覆盖已有log文件
            appender.MaxSizeRollBackups = -1;                              //最多保存文件个数
            appender.MaximumFileSize = "50MB";                             //每个文件大小
            appender.RollingStyle = RollingFileAppender.RollingMode.Date;  //记录方式：日志大小，日期
            appender.DatePattern = "yyyyMMdd" + "'.log'";                  //日志命名格式
            appender.StaticLogFileName = false;                            //实时写入到命名文件中
            appender.LockingModel = new FileAppender.MinimalLock();        //解决文件被占用
            appender.Layout = new PatternLayout("[%d{yyyy-MM-dd HH:mm:ss.fff}] %m%n");//log内容格式
            appender.ActivateOptions();                     //激活options
            #endregion

            // 关键代码
            var repository = LogManager.GetRepository(loggerRepository.Name) as log4net.Repository.Hierarchy.Hierarchy;
            // level must be a name the repository's level map holds, such as the default ALL.
            repository.Root.Level = repository.LevelMap[level.ToString()];

            BasicConfigurator.Configure(loggerRepository, appender);
            repository.Configured = true;

            // 返回Logger
            return LogManager.GetLogger(loggerRepository.Name, appenderName);
        }
    }
}
