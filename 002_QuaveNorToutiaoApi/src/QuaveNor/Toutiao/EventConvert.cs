// The account's conversion-goal list that 065's conversion popup (ModuleCopyConvert) asks for, with its
// request and answer models, which no part holds: written from that caller, with only the members it
// uses. The ad platform's web API is not rebuilt here: the call is a plain stand-in that answers a failed
// call (EStatus.WebFail, no data), as KeyWord does; the popup then offers no goals.
using System.Collections.Generic;

namespace QuaveNor.Toutiao
{
    public partial class Tools
    {
        public static ReturnArray<ToolsEventConvertOptimizedGoal> EventConvertOptimizedGoal(long accountId, ToolsEventConvertOptimizedGoalList data) => KeyWord.NotAvailable<ToolsEventConvertOptimizedGoal>();
    }

    public class ToolsEventConvertOptimizedGoalList
    {
        public long AdvertiserId { get; set; }
        public ELandingType LandingType { get; set; }
        public EMarketingPurpose? MarketingPurpose { get; set; }
        public string AssetType { get; set; }
        public long? SiteId { get; set; }
        public long? AssetId { get; set; }
        public string PackageName { get; set; }
        public string AppType { get; set; }
        public string CampaignType { get; set; }
    }

    public class ToolsEventConvertOptimizedGoal
    {
        public long[] AssetIds { get; set; }
        public List<ToolsEventConvertGoal> Goals { get; set; }
    }

    public class ToolsEventConvertGoal
    {
        public string OptimizationName { get; set; }
        public string ExternalAction { get; set; }
        public List<ToolsEventConvertDeepGoal> DeepGoals { get; set; }
    }

    public class ToolsEventConvertDeepGoal
    {
        public string OptimizationName { get; set; }
        public string DeepExternalAction { get; set; }
    }
}
