using log4net;
using System.Windows;
using System.Windows.Interop;

namespace Prilarix.Baidu.Feed
{
    /// <summary>
    /// 日志帮助类
    /// </summary>
    internal class LogHelper
    {
        /// <summary>
        /// Shared logger for this assembly. It is built once, when the class is first used.
        /// </summary>
        internal static ILog Log = Prilarix.Common.MyLogBase.GetILog(Prilarix.Baidu.Feed.Properties.Resources.EllanixPromotionInterface, "");

        /// <summary>
        /// Writes an error to Log; the form the client (013: App and its screens) calls.
        /// </summary>
        internal static void Error(object message, System.Exception ex = null)
        {
            Log.Error(message, ex);
        }

        /// <summary>
        /// The same logger under the name 013 LeftGuideTree uses (LogHelper.stLog.Error).
        /// </summary>
        internal static ILog stLog => Log;

        // 013 FastAdd.Result logs through LogHelper.Instance: the same log.
        internal static ILog Instance => Log;

        /// <summary>
        /// The same logger under the name 013 MaterialStyleHelper uses (LogHelper.Current.Error).
        /// </summary>
        internal static ILog Current => Log;

        /// <summary>
        /// The same logger under the name 013 MFastAdd uses (LogHelper.Logger.Error).
        /// </summary>
        internal static ILog Logger => Log;

        // 013 ModuleConvertNew's form (LogHelper.logHelper.Error(...)).
        internal static ILog logHelper => Log;

        /// <summary>
        /// The same logger under the name 013 GroupControl uses (LogHelper.DefaultLogHelper.Error).
        /// </summary>
        internal static ILog DefaultLogHelper => Log;

        /// <summary>
        /// Writes an error to Log; the name 013 Control/Recommend calls.
        /// </summary>
        internal static void Logger_Error(object message, System.Exception ex = null) => Error(message, ex);

        /// <summary>
        /// The same logger under the name 013 ModuleAppNew uses (LogHelper.Default.Error).
        /// </summary>
        internal static ILog Default => Log;

        /// <summary>
        /// A named logger, the form 013 GroupControl calls (LogHelper.GetLogger(name).Error).
        /// </summary>
        internal static ILog GetLogger(string name) => LogManager.GetLogger(name);

        /// <summary>
        /// The same logger under the name 013 ModuleIdeaTitle uses (LogHelper.Log4Default.Error).
        /// </summary>
        internal static ILog Log4Default => Log;

        /// <summary>
        /// The same logger under the name 013 PreviewItemData uses (LogHelper.logSmartCreate.Error).
        /// </summary>
        internal static ILog logSmartCreate => Log;

        /// <summary>
        /// Writes an error to Log; the form 013 MainControl and its screens call (LogHelper.LogError(name, ex)).
        /// </summary>
        internal static void LogError(object message, System.Exception ex)
        {
            Log.Error(message, ex);
        }
    }
}
