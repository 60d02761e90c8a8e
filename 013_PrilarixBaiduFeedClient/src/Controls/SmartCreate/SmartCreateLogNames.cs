// The names the smart-create screens give the Baidu feed client's logger (Client.Log) and their
// hidden log texts, written from their callers; each hands on to Client.Log.Default.
namespace Prilarix.Baidu.Feed.Client.Controls
{
    using log4net;

    /// <summary>013 PublicCreat's form (SmartCreatePreview.log.Error(...)).</summary>
    internal static class SmartCreatePreview
    {
        internal static ILog log => Prilarix.Baidu.Feed.Client.Log.Default;
    }

    /// <summary>013 SmartCreateTabItem's form (StaticLog.Log.Error(...)).</summary>
    internal static class StaticLog
    {
        internal static ILog Log => Prilarix.Baidu.Feed.Client.Log.Default;
    }
}

namespace Prilarix.Baidu.Feed.Client.Runtime
{
    using log4net;

    /// <summary>013 SmartCreatePreviewItem's form (Runtime.Log.Error(...)).</summary>
    internal static class Log
    {
        internal static void Error(object message, System.Exception ex) => Prilarix.Baidu.Feed.Client.Log.Default.Error(message, ex);
    }
}

namespace Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Popups
{
    /// <summary>013 AddIdea's form (LogUtils.Error(text, ex)).</summary>
    internal static class LogUtils
    {
        internal static void Error(object message, System.Exception ex) => Prilarix.Baidu.Feed.Client.Log.Default.Error(message, ex);
    }
}

namespace Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Popups.GroupOcpc
{
    using log4net;

    /// <summary>013 GroupLandingPageNew's form (LogerHelper.LogerV3.Error(...)).</summary>
    internal static class LogerHelper
    {
        internal static ILog LogerV3 => Prilarix.Baidu.Feed.Client.Log.Default;
    }

    /// <summary>013 GroupOcpcControlNew's form (LogWriter.Error(text, ex)).</summary>
    internal static class LogWriter
    {
        internal static void Error(object message, System.Exception ex) => Prilarix.Baidu.Feed.Client.Log.Default.Error(message, ex);
    }

    /// <summary>
    /// GroupLandingPageNew's log texts: hidden strings, so each answers "#" and its name.
    /// </summary>
    internal static class ExceptionConstant
    {
        internal const string PageLoadError = "#" + nameof(PageLoadError);
        internal const string SelectKeyError = "#" + nameof(SelectKeyError);
        internal const string OpenConfigPageError = "#" + nameof(OpenConfigPageError);
        internal const string LoadResultError = "#" + nameof(LoadResultError);
    }

    /// <summary>GroupLandingPageNew's name for a popup's result state (MessageState.Succeed).</summary>
    internal static class MessageState
    {
        internal const Prilarix.Baidu.Feed.Client.Controls.ResultState Succeed = Prilarix.Baidu.Feed.Client.Controls.ResultState.Success;
    }
}
