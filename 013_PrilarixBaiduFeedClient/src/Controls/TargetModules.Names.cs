using log4net;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    // The targeting modules' log holders, as they name them (ModuleAgeSet: log.m_log; TargetArea and
    // TargetControl: MainTabControl.MyLog; ModuleLifeStage: Log4Cs.Logger): the client's log.
    internal static class log
    {
        internal static ILog m_log => Prilarix.Baidu.Feed.Client.Log.Create();
    }

    // ModuleBidConvert: MLLog.Log.
    internal static class MLLog
    {
        internal static ILog Log => Prilarix.Baidu.Feed.Client.Log.Create();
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

    // TargetPackageControl: ToastHelp.ResString, a hidden text (the placeholder, as the other lookups).
    internal static class ToastHelp
    {
        internal static string ResString(int aId) => ProtectedStrings.Get(aId);
    }

    // ModuleAppNew: the app targeting's Type (TargetAppData.Type), as its sibling ModuleApp writes
    // and reads the same field: no targeting "all", categories "category", chosen apps "app".
    internal static class TargetOperator
    {
        internal const string operator_exclude = "all";
        internal const string operator_include = "category";
        internal const string operator_custom_include = "app";
    }

    // KeywordRecommend's log text (BusinessCowBard.GetStr) and AppCategory/AppName's (SdkMessageResource):
    // hidden texts, answering the placeholder as the other lookups.
    internal enum BusinessCowBardLan
    {
        jj_Bug
    }

    internal static class BusinessCowBard
    {
        internal static string GetStr(BusinessCowBardLan aKey) => "#" + aKey;
    }

    internal static class SdkMessageResource
    {
        internal static string AppError => "#AppError";
    }

    internal static class ConstValues
    {
        // TargetArea's key of the overseas root; no file shows it. A choice: 9999999, the code that
        // the region list skips as an area of its own.
        internal const string OverSea = "9999999";
    }
}
