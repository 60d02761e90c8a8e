/*
 * Converts an edit model into a GroupKsInfo by assigning each setting to the matching info
 * property. Only the put status is transformed, into a boolean pause flag. The edit object itself
 * is only read, never changed, and the method keeps no state between calls.
 */
namespace QuaveNor.Model
{
    public partial class GroupKsEdit
    {
        public GroupKsInfo ToInfo()
        {
            // A new info object is built on every call, so callers never share one result between
            // conversions.
            GroupKsInfo groupInfo = new GroupKsInfo();
            groupInfo.AccountId = this.AccountId;
            groupInfo.PlanId = this.PlanId;
            groupInfo.GroupName = this.GroupName;
            // Worked cases: PutStatus Enable gives Pause false. A null PutStatus compares unequal
            // to Enable, so it gives Pause true. Any other status also gives Pause true.
            groupInfo.Pause = this.PutStatus != Feed.Kuaishou.EPutStatus.Enable;
            groupInfo.TemplateId = this.TemplateId;
            groupInfo.BidType = this.BidType;
            groupInfo.UseAppMarket = this.UseAppMarket;
            // The array reference is assigned directly, as is done for SceneId and
            // DayBudgetSchedule below.
            groupInfo.AppStore = this.AppStore;
            groupInfo.Bid = this.Bid;
            groupInfo.CpaBid = this.CpaBid;
            groupInfo.SmartBid = this.SmartBid;
            groupInfo.OcpxActionType = this.OcpxActionType;
            groupInfo.DeepConversionType = this.DeepConversionType;
            groupInfo.RoiRatio = this.RoiRatio;
            groupInfo.DeepConversionBid = this.DeepConversionBid;
            groupInfo.SceneId = this.SceneId;
            groupInfo.UnitType = this.UnitType;
            groupInfo.BeginTime = this.BeginTime;
            groupInfo.EndTime = this.EndTime;
            groupInfo.ScheduleTime = this.ScheduleTime;
            groupInfo.DayBudget = this.DayBudget;
            groupInfo.DayBudgetSchedule = this.DayBudgetSchedule;
            groupInfo.ConvertId = this.ConvertId;
            groupInfo.UrlType = this.UrlType;
            groupInfo.WebUriType = this.WebUriType;
            groupInfo.Url = this.Url;
            groupInfo.SchemaUri = this.SchemaUri;
            groupInfo.AppId = this.AppId;
            groupInfo.ShowMode = this.ShowMode;
            groupInfo.Speed = this.Speed;
            groupInfo.SiteType = this.SiteType;
            groupInfo.GiftData = this.GiftData;
            groupInfo.VideoLandingPage = this.VideoLandingPage;
            groupInfo.AutoTarget = this.AutoTarget;
            groupInfo.AutoCreatePhoto = this.AutoCreatePhoto;
            groupInfo.SmartCover = this.SmartCover;
            groupInfo.AssetMining = this.AssetMining;
            groupInfo.Target = this.Target;
            // Every property set here comes straight from this edit model, so any value left null
            // on the edit is null on the result as well.
            return groupInfo;
        }
    }
}
