using System;
using System.Collections.Generic;

namespace QuaveNor.Toutiao
{
    using Models = QuaveNor.Model;
    using TtModels = QuaveNor.Toutiao.Model;

    // The Toutiao SDK's data events, in the form that 025 Prilarix.Data.V3.Toutiao.DataManager.Init hooks
    // them. Account, Group, Plan, Idea and Report are the SDK's classes (made partial); File, KeyWord, Tools,
    // Dmp and AudiencePackage no part holds, and they carry only the events 025 names. The SDK's calls save
    // what they get through QuaveNor.DataManager.Methods, whose Toutiao handlers (QuaveNor.DataMethods over
    // FeedToutiao) write the same V3 TouTiao tables as the 025 handlers: the calls do not raise the save
    // events as well, so no row is written twice. Raised: the report time-stamp reset (SdkManager.Init), the
    // region and province region report events and the analysis and flow-category live-room events (Download's region
    // and live-room reports: no DataManager.Methods slot writes their rows to the TouTiao tables).

    public partial class Account
    {
        public static event DataRoutedEventHandler<Models.AccountTtInfo> InfoEvent;
        public static event DataRoutedEventHandler<Models.AccountTtInfo> EditEvent;
    }

    public partial class Group
    {
        public static event DataRoutedEventHandler<Models.GroupTtInfo> ListEvent;
        public static event DataRoutedEventHandler<Models.GroupTtInfo> EditEvent;
        public static event DataRoutedEventHandler<long> DeleteEvent;
    }

    public partial class Plan
    {
        public static event DataRoutedEventHandler<Models.PlanTtInfo> ListEvent;
        public static event DataRoutedEventHandler<Models.PlanTtInfo> EditEvent;
        public static event DataRoutedEventHandler<long> DeleteEvent;
    }

    public partial class Idea
    {
        public static event DataRoutedEventHandler<Models.IdeaTtInfo> ListEvent;
        public static event DataRoutedEventHandler<Models.IdeaTtInfo> EditEvent;
        public static event DataRoutedEventHandler<Models.IdeaTtInfo> AddEvent;
        public static event DataRoutedEventHandler<long> DeleteEvent;
        public static event DataRoutedEventHandler<long> DeletePlanIdeaEvent;
        public static event DataRoutedEventHandler<long> DeletePlanIdeaImageListEvent;
        public static event DataRoutedEventHandler<long> DeletePlanIdeaTitleListEvent;
    }

    public partial class File
    {
        public static event Func<Auth, BrilaViaKeyType, object[], List<TtModels.ImageFileInfo>> GetImageMd5DetailEvent;
        public static event DataRoutedEventHandler<long> DeleteImageEvent;
        public static event Func<Auth, long[], bool, int> DeleteImageMd5Event;
        public static event DataRoutedEventHandler<object> DeleteVideoEvent;
        public static event DataRoutedEventHandler<TtModels.VideoInfo> ListVideoEvent;
        public static event DataRoutedEventHandler<TtModels.VideoInfo> EditVideoEvent;
        public static event DataRoutedEventHandler<TtModels.ImageInfo> ListImageEvent;
        public static event DataRoutedEventHandler<TtModels.ImageMd5Info> ListImageMd5Event;
        public static event Func<Auth, long[], List<TtModels.ImageMd5Info>> GetImageMd5ByImageIdEvent;
        public static event DataRoutedEventHandler<TtModels.VideoMd5Info> ListVideoMd5Event;
        public static event Func<Auth, long[], bool, int> DeleteVideoMd5Event;
        public static event Func<Auth, long[], List<TtModels.VideoMd5Info>> GetVideoMd5ByVideoIdEvent;
        public static event Func<Auth, BrilaViaKeyType, object[], List<TtModels.VideoFileInfo>> GetVideoMd5DetailEvent;
        public static event Func<Auth, BrilaViaKeyType, object[], List<TtModels.VideoFileInfo>> GetVideoFileInfoEvent;
    }

    public partial class KeyWord
    {
        public static event DataRoutedEventHandler<TtModels.KeywordInfo> ListEvent;
        public static event DataRoutedEventHandler<TtModels.KeywordInfo> AddEvent;
        public static event DataRoutedEventHandler<TtModels.KeywordInfo> EditEvent;
        public static event DataRoutedEventHandler<long> DeleteEvent;
    }

    public partial class Dmp
    {
        public static event DataRoutedEventHandler<Models.CustomAudience> CustomAudienceInfo_AddArrayEvent;
        public static event DataRoutedEventHandler<Models.DmpDataSourceReadItem> ListSourceEvent;
        public static event DataRoutedEventHandler<long> DmpDataCustomAudience_DeleteArrayEvent;
        public static event DataRoutedEventHandler<Models.CustomAudience> ListCustomAudienceEvent;
    }

    public partial class Tools
    {
        public static event DataRoutedEventHandler<Models.AppManagementInfo> ListAppManagementEvent;
        public static event DataRoutedEventHandler<Models.ToolsAdConvertCreateInfo> ListToolsAdConvertEvent;
        public static event DataRoutedEventHandler<long> AdConvertInfo_DeleteArrayEvent;
        public static event DataRoutedEventHandler<Models.Site> ToolsSiteListInfoEvent;
        public static event DataRoutedEventHandler<long> MaterialEventAssetsInfo_DeleteArrayEvent;
        public static event DataRoutedEventHandler<long> MaterialSiteInfo_DeleteArrayEvent;
        public static event DataRoutedEventHandler<TtModels.CampaignsPrivative> ListGroupPrivativeWordEvent;
        public static event DataRoutedEventHandler<TtModels.AdsPrivative> ListPlanPrivativeWordEvent;
        public static event DataRoutedEventHandler<TtModels.CampaignSuccessList> AddGroupPrivativeWordEvent;
        public static event DataRoutedEventHandler<TtModels.ToolsEventAssetsInfo> AddListEventAssetsEvent;
        public static event DataRoutedEventHandler<TtModels.LandingGroupInfo> AddLandingGroupInfoEvent;
        public static event DataRoutedEventHandler<Models.ToolsAdIndustryGetItem> ListToolsAdIndustryGetEvent;
        public static event DataRoutedEventHandler<Models.ToolsCreativeWordInfo> ListToolsCreativeEvent;
        public static event DataRoutedEventHandler<long> DeleteToolsCreativeEvent;
        public static event DataRoutedEventHandler<long> DeleteFlowPackageEvent;
    }

    public partial class AudiencePackage
    {
        public static event DataRoutedEventHandler<Models.AudiencePInfo> EditAudiencePackageEvent;
        public static event DataRoutedEventHandler<Models.AudiencePInfo> AddAudiencePackageEvent;
        public static event DataRoutedEventHandler<long> DeletePlanAudiencePackageEvent;
        public static event DataRoutedEventHandler<Models.AudiencePInfo> ListAudiencePackageEvent;
    }

    public partial class Report
    {
        public static event DataRoutedEventHandler<Models.AccountTtReport> AccountEvent;
        public static event DataRoutedEventHandler<Models.PlanTtReport> PlanEvent;
        public static event DataRoutedEventHandler<Models.GroupTtReport> GroupEvent;
        public static event DataRoutedEventHandler<Models.IdeaTtReport> IdeaEvent;
        public static event DataRoutedEventHandler<TtModels.KeywordReport> KeywordEvent;
        public static event Func<Auth, TtModels.KeywordReport[], Dictionary<string, long>> SelectKeywordIdsEvent;
        public static event DataRoutedEventHandler<TtModels.SearchwordReport> SearchwordEvent;
        public static event DataRoutedEventHandler<TtModels.RegionReport> AccountProvRegionEvent;
        public static event DataRoutedEventHandler<TtModels.RegionReport> GroupProvRegionEvent;
        public static event DataRoutedEventHandler<TtModels.RegionReport> PlanProvRegionEvent;
        public static event DataRoutedEventHandler<TtModels.RegionReport> AccountRegionEvent;
        public static event DataRoutedEventHandler<TtModels.RegionReport> GroupRegionEvent;
        public static event DataRoutedEventHandler<TtModels.RegionReport> PlanRegionEvent;
        public static event DataRoutedEventHandler<TtModels.LiveRoomReport> LiveRoomEvent;
        public static event DataRoutedEventHandler<TtModels.LiveRoomReport> LiveRoomFlowCategoryEvent;
        public static event DataRoutedEventHandler<TtModels.LiveRoomReport> LiveRoomProductEvent;
        public static event DataRoutedEventHandler<TtModels.LiveRoomReport> LiveRoomAudienceAgeEvent;
        public static event DataRoutedEventHandler<TtModels.LiveRoomReport> LiveRoomAudienceCityEvent;
        public static event DataRoutedEventHandler<TtModels.LiveRoomReport> LiveRoomAudienceGenderEvent;
        public static event DataRoutedEventHandler<TtModels.LiveRoomReport> LiveRoomAudiencePlatformEvent;
        public static event DataRoutedEventHandler<TtModels.LiveRoomReport> LiveRoomAudienceProvinceEvent;
        public static event Func<Auth, EReportType, Models.ReportIndex> GetReportIndexEvent;
        public static event Func<Auth, EReportType, DateTime, DateTime, DateTime?, int> SetReportIndexEvent;
        public static event Action<Auth, EReportType> ResetUpdateTimeStampEvent;

        /// <summary>
        /// Raises ResetUpdateTimeStampEvent (SdkManager.Init hands it to ConfigEvents.ResetUpdateTimeStampEvent).
        /// </summary>
        public static void OnResetUpdateTimeStamp(Auth auth, EReportType rType)
        {
            ResetUpdateTimeStampEvent?.Invoke(auth, rType);
        }

        /// <summary>
        /// Raises the region report event of the level (AccountRegion, PlanRegion or GroupRegion, or their
        /// province forms AccountProvRegion, PlanProvRegion, GroupProvRegion) with the rows that Download's
        /// region reports fetched; the rows written, 0 when nothing listens.
        /// </summary>
        public static int OnRegionReport(EReportType level, Auth auth, TtModels.RegionReport[] rows)
        {
            var e = level == EReportType.PlanRegion ? PlanRegionEvent : level == EReportType.GroupRegion ? GroupRegionEvent
                : level == EReportType.AccountProvRegion ? AccountProvRegionEvent : level == EReportType.PlanProvRegion ? PlanProvRegionEvent
                : level == EReportType.GroupProvRegion ? GroupProvRegionEvent : AccountRegionEvent;
            return e?.Invoke(auth, rows) ?? 0;
        }

        /// <summary>
        /// Raises the live-room report event (LiveRoomAnalysis: LiveRoomEvent; LiveRoomFlowCategory:
        /// LiveRoomFlowCategoryEvent) with the rows Download's live-room reports fetched; 0 when nothing listens.
        /// </summary>
        public static int OnLiveRoomReport(EReportType rType, Auth auth, TtModels.LiveRoomReport[] rows)
        {
            var e = rType == EReportType.LiveRoomFlowCategory ? LiveRoomFlowCategoryEvent : LiveRoomEvent;
            return e?.Invoke(auth, rows) ?? 0;
        }
    }
}
