using System.Runtime.CompilerServices;
namespace Prilarix.Data.V3.Toutiao;

/// <summary>
/// Static entry point that connects the client library's events to one shared DataMethods instance.
/// Init must be called once at start-up, before the library raises any event.
/// </summary>
public class DataManager
{
	/// <summary>
	/// Every subscription in Init is bound to this one shared instance, so any state it keeps is
	/// seen by all events together and lasts for the life of the process.
	/// </summary>
	private static readonly DataMethods methods = new DataMethods();

	/// <summary>
	/// Returns the same instance the events are bound to, so callers share state with the event
	/// handlers rather than getting a separate copy.
	/// </summary>
	public static DataMethods Methods
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return methods;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void Init()
	{
		// Runs the client library's own start-up before any handler is attached. Nothing here
		// guards against a second call, so calling Init twice would subscribe every handler again
		// and each event would then run its handler once per call.
		QuaveNor.Feed.Toutiao.SdkManager.Init();
		QuaveNor.Feed.Toutiao.Account.InfoEvent += methods.InfoEvent;
		QuaveNor.Feed.Toutiao.Account.EditEvent += methods.EditEvent;
		QuaveNor.Feed.Toutiao.Group.ListEvent += methods.ListEvent;
		QuaveNor.Feed.Toutiao.Group.EditEvent += methods.EditEvent;
		QuaveNor.Feed.Toutiao.Group.DeleteEvent += methods.DeleteGroupEvent;
		QuaveNor.Feed.Toutiao.Plan.ListEvent += methods.ListEvent;
		QuaveNor.Feed.Toutiao.Plan.EditEvent += methods.EditEvent;
		QuaveNor.Feed.Toutiao.Plan.DeleteEvent += methods.DeletePlanEvent;
		QuaveNor.Feed.Toutiao.Idea.ListEvent += methods.ListEvent;
		QuaveNor.Feed.Toutiao.Idea.EditEvent += methods.EditEvent;
		QuaveNor.Feed.Toutiao.Idea.DeleteEvent += methods.DeleteIdeaEvent;
		QuaveNor.Feed.Toutiao.Idea.DeletePlanIdeaEvent += methods.DeletePlanIdeaEvent;
		QuaveNor.Feed.Toutiao.Idea.DeletePlanIdeaImageListEvent += methods.DeletePlanIdeaImageListEvent;
		QuaveNor.Feed.Toutiao.Idea.DeletePlanIdeaTitleListEvent += methods.DeletePlanIdeaTitleListEvent;
		// Adding an idea is handled by the same ListEvent handler used for listing groups, plans,
		// ideas and keywords, so changing ListEvent changes what happens on add as well.
		QuaveNor.Feed.Toutiao.Idea.AddEvent += methods.ListEvent;
		QuaveNor.Feed.Toutiao.File.GetImageMd5DetailEvent += methods.GetImageMd5DetailEvent;
		QuaveNor.Feed.Toutiao.KeyWord.ListEvent += methods.ListEvent;
		QuaveNor.Feed.Toutiao.KeyWord.AddEvent += methods.AddEvent;
		QuaveNor.Feed.Toutiao.KeyWord.EditEvent += methods.EditEvent;
		QuaveNor.Feed.Toutiao.KeyWord.DeleteEvent += methods.DeleteKeywordEvent;
		QuaveNor.Feed.Toutiao.File.DeleteImageEvent += methods.DeleteImageInfoEventt;
		QuaveNor.Feed.Toutiao.File.DeleteImageMd5Event += methods.DeleteImageTtMd5Eventt;
		QuaveNor.Feed.Toutiao.File.DeleteVideoEvent += methods.DeleteVideoInfoEventt;
		QuaveNor.Feed.Toutiao.File.ListVideoEvent += methods.ListVideoEvent;
		QuaveNor.Feed.Toutiao.File.ListImageEvent += methods.ListImageEvent;
		// The names do not line up one to one here: the MD5 list event feeds the add-array
		// handler, and the look-up by image id feeds the list-array handler.
		QuaveNor.Feed.Toutiao.File.ListImageMd5Event += methods.AddImageTtMd5ArrayEvent;
		QuaveNor.Feed.Toutiao.File.GetImageMd5ByImageIdEvent += methods.ListImageTtMd5ArrayEvent;
		QuaveNor.Feed.Toutiao.File.GetImageMd5ByImageIdEvent += methods.ListImageTtMd5ArrayEvent;
		QuaveNor.Feed.Toutiao.File.ListVideoMd5Event += methods.AddVideoTtMd5ArrayEvent;
		// Editing a video goes to the same handler as listing videos.
		QuaveNor.Feed.Toutiao.File.EditVideoEvent += methods.ListVideoEvent;
		QuaveNor.Feed.Toutiao.File.DeleteVideoMd5Event += methods.DeleteVideoTtMd5ArrayEvent;
		QuaveNor.Feed.Toutiao.File.GetVideoMd5ByVideoIdEvent += methods.ListVideoTtMd5ArrayEvent;
		QuaveNor.Feed.Toutiao.File.GetVideoMd5DetailEvent += methods.ListVideoTtMd5DetailEvent;
		QuaveNor.Feed.Toutiao.File.GetVideoFileInfoEvent += methods.ListVideoTtFileInfoEvent;
		// Adding custom audiences and listing them go to the same handler.
		QuaveNor.Feed.Toutiao.Dmp.CustomAudienceInfo_AddArrayEvent += methods.ListCustomAudienceInfoEvent;
		QuaveNor.Feed.Toutiao.Dmp.ListSourceEvent += methods.ListDataSourceInfoEvent;
		QuaveNor.Feed.Toutiao.Dmp.DmpDataCustomAudience_DeleteArrayEvent += methods.DeleteDmpDataCustomAudienceEvent;
		QuaveNor.Feed.Toutiao.Dmp.ListCustomAudienceEvent += methods.ListCustomAudienceInfoEvent;
		QuaveNor.Feed.Toutiao.Tools.ListAppManagementEvent += methods.ListAppManagementEvent;
		// Several Tools list events are routed to handlers named "_AddArray", so a list call on
		// that side ends up in an add handler here.
		QuaveNor.Feed.Toutiao.Tools.ListToolsAdConvertEvent += methods.AdConvertInfo_AddArrayEvent;
		QuaveNor.Feed.Toutiao.Tools.AdConvertInfo_DeleteArrayEvent += methods.AdConvertInfo_DeleteArrayEvent;
		QuaveNor.Feed.Toutiao.Tools.ToolsSiteListInfoEvent += methods.ToolsSiteListInfo_AddArrayEvent;
		QuaveNor.Feed.Toutiao.Tools.MaterialEventAssetsInfo_DeleteArrayEvent += methods.MaterialEventAssetsInfo_DeleteArrayEvent;
		QuaveNor.Feed.Toutiao.Tools.MaterialSiteInfo_DeleteArrayEvent += methods.MaterialSiteInfo_DeleteArrayEvent;
		QuaveNor.Feed.Toutiao.Tools.ListGroupPrivativeWordEvent += methods.GroupPrivativeWordInfo_AddArrayEvent;
		QuaveNor.Feed.Toutiao.Tools.ListPlanPrivativeWordEvent += methods.PlanPrivativeWordInfo_AddArrayEvent;
		QuaveNor.Feed.Toutiao.Tools.AddGroupPrivativeWordEvent += methods.GroupListPrivativeWordInfo_AddArrayEvent;
		QuaveNor.Feed.Toutiao.Tools.AddListEventAssetsEvent += methods.AddListEventAssetsEvent_AddArrayEvent;
		QuaveNor.Feed.Toutiao.Tools.AddLandingGroupInfoEvent += methods.AddLandingGroupInfoEvent_AddArrayEvent;
		QuaveNor.Feed.Toutiao.Tools.ListToolsAdIndustryGetEvent += methods.ToolsIndustryInfo_AddArrayEvent;
		QuaveNor.Feed.Toutiao.Tools.ListToolsCreativeEvent += methods.ListEvent;
		QuaveNor.Feed.Toutiao.Tools.DeleteToolsCreativeEvent += methods.DeleteCreativeWordsEvent;
		QuaveNor.Feed.Toutiao.Tools.DeleteFlowPackageEvent += methods.DeleteUnionFlowPackageEvent;
		QuaveNor.Feed.Toutiao.AudiencePackage.EditAudiencePackageEvent += methods.EditAudiencePackageInfoEvent;
		// Adding an audience package and listing packages both go to ListAudiencePackageInfoEvent.
		QuaveNor.Feed.Toutiao.AudiencePackage.AddAudiencePackageEvent += methods.ListAudiencePackageInfoEvent;
		QuaveNor.Feed.Toutiao.AudiencePackage.DeletePlanAudiencePackageEvent += methods.DeleteAudiencePackagesEvent;
		QuaveNor.Feed.Toutiao.AudiencePackage.ListAudiencePackageEvent += methods.ListAudiencePackageInfoEvent;
		QuaveNor.Feed.Toutiao.Report.AccountEvent += methods.AccountReportEvent;
		QuaveNor.Feed.Toutiao.Report.PlanEvent += methods.PlanReportEvent;
		QuaveNor.Feed.Toutiao.Report.GroupEvent += methods.GroupReportEvent;
		QuaveNor.Feed.Toutiao.Report.IdeaEvent += methods.IdeaReportEvent;
		QuaveNor.Feed.Toutiao.Report.KeywordEvent += methods.KeywordReportEvent;
		QuaveNor.Feed.Toutiao.Report.SelectKeywordIdsEvent += methods.SelectKeywordIds;
		QuaveNor.Feed.Toutiao.Report.SearchwordEvent += methods.SearchwordReportEvent;
		QuaveNor.Feed.Toutiao.Report.AccountProvRegionEvent += methods.AccountProvRegionEvent;
		QuaveNor.Feed.Toutiao.Report.GroupProvRegionEvent += methods.GroupProvRegionEvent;
		QuaveNor.Feed.Toutiao.Report.PlanProvRegionEvent += methods.PlanProvRegionEvent;
		QuaveNor.Feed.Toutiao.Report.AccountRegionEvent += methods.AccountRegionEvent;
		QuaveNor.Feed.Toutiao.Report.GroupRegionEvent += methods.GroupRegionEvent;
		QuaveNor.Feed.Toutiao.Report.PlanRegionEvent += methods.PlanRegionEvent;
		QuaveNor.Feed.Toutiao.Report.LiveRoomEvent += methods.LiveRoomEvent;
		QuaveNor.Feed.Toutiao.Report.LiveRoomFlowCategoryEvent += methods.LiveRoomFlowCategoryEvent;
		QuaveNor.Feed.Toutiao.Report.LiveRoomProductEvent += methods.LiveRoomProductEvent;
		QuaveNor.Feed.Toutiao.Report.LiveRoomAudienceAgeEvent += methods.LiveRoomAudienceAgeEvent;
		QuaveNor.Feed.Toutiao.Report.LiveRoomAudienceCityEvent += methods.LiveRoomAudienceCityEvent;
		QuaveNor.Feed.Toutiao.Report.LiveRoomAudienceGenderEvent += methods.LiveRoomAudienceGenderEvent;
		QuaveNor.Feed.Toutiao.Report.LiveRoomAudiencePlatformEvent += methods.LiveRoomAudiencePlatformEvent;
		QuaveNor.Feed.Toutiao.Report.LiveRoomAudienceProvinceEvent += methods.LiveRoomAudienceProvinceEvent;
		// The get, set and reset handlers for report timestamps are attached together, so the
		// client library can both read and write the stored position through this instance.
		QuaveNor.Feed.Toutiao.Report.GetReportIndexEvent += methods.GetReportIndexEvent;
		QuaveNor.Feed.Toutiao.Report.SetReportIndexEvent += methods.SetReportIndexEvent;
		QuaveNor.Feed.Toutiao.Report.ResetUpdateTimeStampEvent += methods.ResetUpdateTimeStampEvent;
	}

	/// <summary>
	/// All state is static; constructing a DataManager neither creates storage nor subscribes
	/// anything, so only Init does that.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public DataManager()
	{
	}
}
