// Names the base report screens (BaseReport_AccountHour, _GroupHour, _IdeaDay, _IdeaHour, _IdeaStatic, _PlanStatic) read and
// no part declares, written from those calls.
using System.Diagnostics;
using System.Runtime.CompilerServices;
using log4net;

namespace Prilarix.HuiChuan.Client.Controls
{
    // FilterCustomWhereKey.AdvSearch (BaseReport_IdeaDay): the grid's custom-filter title of an advanced search,
    // the one the built report screens give (JwDataGridFilterCustomType.AdvSearch).
    internal static class FilterCustomWhereKey
    {
        internal const string AdvSearch = JwDataGridFilterCustomType.AdvSearch;
    }

    // ModuleName.BaseReport_IdeaDay: the screen's key for its search text and templates; no value shown, its own name (a choice).
    public partial class ModuleName
    {
        internal const string BaseReport_IdeaDay = "BaseReport_IdeaDay";
    }

    // ModuleSDUuid.huichuan_base_report_account_hour (BaseReport_AccountHour): the screen's key; no value shown, its own name (a choice).
    internal static class ModuleSDUuid
    {
        internal const string huichuan_base_report_account_hour = "huichuan_base_report_account_hour";
    }

    // JwLogName.Business (BaseReport_AccountHour's log text): no value shown, its own name (a choice).
    internal static class JwLogName
    {
        internal const string Business = "Business";
    }

    // HuichuanCommon (BaseReport_GroupHour's bid-type column, codes 1-32): no file shows these texts: each is its own name (a choice).
    internal static class HuichuanCommon
    {
        internal const string DescriptionOfOwnBidType = nameof(DescriptionOfOwnBidType);
        internal const string DescriptionOfCompetitiveBidType = nameof(DescriptionOfCompetitiveBidType);
        internal const string DescriptionOfCostType = nameof(DescriptionOfCostType);
        internal const string DescriptionOfSmartCPCType = nameof(DescriptionOfSmartCPCType);
        internal const string DescriptionOfTargetROIType = nameof(DescriptionOfTargetROIType);
        internal const string DescriptionOfSmartCPCSingleRoiControl = nameof(DescriptionOfSmartCPCSingleRoiControl);
    }

    // BaseWaterMark (BaseReport_KeywordDay): its search watermark, and the lower-cased names of the columns its
    // column switch matches and its day column's key in BKeywordReport.DisplayBaseDayColumn; no value shown: the
    // built tables' column names (KeywordReport's "day"), the watermark a choice in the form of the sibling screens'.
    internal static class BaseWaterMark
    {
        internal const string Keyword = "关键词、关键词ID";
        internal const string Day = "day";
        internal const string KeywordId = "keywordid";
        internal const string KeywordString = "keyword";
        internal const string PlanName = "planname";
        internal const string PlanId = "planid";
        internal const string AccountId = "accountid";
        internal const string AccountName = "accountname";
        internal const string GroupId = "groupid";
        internal const string GroupName = "groupname";
    }

    public partial class BaseReport_KeywordStatic
    {
        // KeywordList (the screen's export and column switches): the lower-cased column names they match, and the
        // search-term column's name; no value shown: the names the sibling report screens match (a choice).
        internal static class KeywordList
        {
            internal const string SplatformCode = "platid";
            internal const string StatusCode = "status";
            internal const string PausedCode = "pause";
            internal const string TrialStatusCode = "trialstatus";
            internal const string Keyword = "keyword";
        }

        // CStyleFormatDate.Y_M_D / CDateTimeFormat.Date: the date format of the day column and the range text
        // (GConstant.InternalFormatDate's).
        internal static class CStyleFormatDate
        {
            internal const string Y_M_D = Common.GConstant.InternalFormatDate;
        }

        internal static class CDateTimeFormat
        {
            internal const string Date = Common.GConstant.InternalFormatDate;
        }
    }

    public partial class BaseReport_KeywordHour
    {
        // PageFunction.KeywordHour: the export's title and the tracking data of the screen; no value shown, its own name (a choice).
        internal static class PageFunction
        {
            internal const string KeywordHour = "BaseReport_KeywordHour";
        }

        // GroupPageName: the screen's log text; no value shown, its own name (a choice).
        internal string GroupPageName => PageFunction.KeywordHour;
    }

    // GlobalAttribute.CurrentUserId (BaseReport_IdeaHour): the signed-in user's id, which the Ellanix data cache holds.
    internal static class GlobalAttribute
    {
        internal static long CurrentUserId => Prilarix.Data.V3.Ellanix.DataCache.UserId;
    }

    // StackHelper (BaseReport_IdeaStatic names itself after its caller): the class and method of the frame that calls.
    internal static class StackHelper
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetCallerClass(bool fullName)
        {
            var type = new StackFrame(1).GetMethod()?.DeclaringType;
            return type == null ? "" : (fullName ? type.FullName : type.Name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetCallingMethod() => new StackFrame(1).GetMethod()?.Name ?? "";
    }

}

namespace Prilarix.HuiChuan.Client.Common
{
    public partial class ExportHelper
    {
        // The export format of the report's other double columns: the two decimals the screens' rate export writes ("0.00").
        internal const string Format_Df2 = "0.00";
    }
}

namespace QuaveNor
{
    public static partial class Constant
    {
        // Constant.CN_LineSeparated (BaseReport_AccountHour's search key): no value shown, the separator the sibling
        // report screens write at the same step (a choice).
        public const string CN_LineSeparated = "_";
    }
}

namespace Prilarix.Data.V3.Ellanix
{
    public partial class DataCache
    {
        // DataCache.LoggerError (BaseReport_IdeaStatic): the client's error log.
        internal static ILog LoggerError => Prilarix.HuiChuan.Client.Log.Logger;
    }
}
