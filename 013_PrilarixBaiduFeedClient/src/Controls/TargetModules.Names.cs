using log4net;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    // The targeting modules' log holders, as they name them (ModuleAgeSet: log.m_log; TargetArea and
    // TargetControl: MainTabControl.MyLog; ModuleLifeStage: Log4Cs.Logger): the client's log.
    internal static class log
    {
        internal static ILog m_log => Prilarix.Baidu.Feed.Client.Log.Create();
    }

    internal static class MainTabControl
    {
        internal static ILog MyLog => Prilarix.Baidu.Feed.Client.Log.Create();
    }

    // ModuleLifeStage: Log4Cs.Logger.
    internal static class Log4Cs
    {
        internal static ILog Logger => Prilarix.Baidu.Feed.Client.Log.Create();
    }

    internal static class ConstValues
    {
        // TargetArea's key of the overseas root; no file shows it. A choice: 9999999, the code that
        // the region list skips as an area of its own.
        internal const string OverSea = "9999999";
    }
}
