/*
 * Connects the QuaveNor Toutiao SDK to this data layer by subscribing handler methods of one
 * shared DataMethods instance to the SDK's static events. Init starts the SDK first and then
 * attaches every handler, so from then on each event the SDK raises is answered by code on that
 * instance. The Methods property hands out the same instance, so callers and event handlers work
 * through one object. Several events share a handler: ListEvent and EditEvent each serve many
 * entity kinds, so their signatures must fit every event they are attached to.
 */
using System.Runtime.CompilerServices;
namespace Prilarix.Data.V3.Toutiao;

public class DataManager
{
	/// <summary>
	/// Created once when the type is initialized and never replaced, so every delegate built in
	/// Init is bound to this same object.
	/// </summary>
	private static readonly DataMethods methods = new DataMethods();

	public static DataMethods Methods
	{
		// NoInlining keeps the JIT from inlining this getter, so it always runs as its own call.
		// The value it returns is the instance whose methods Init subscribes.
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return methods;
		}
	}

	/// <summary>
	/// Each += appends a delegate rather than replacing one, so calling Init a second time
	/// subscribes everything again and each handler then runs once more per raised event.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void Init()
	{
		// The SDK is started before any handler is attached, so nothing is subscribed until the
		// SDK's own initialization has finished.
		QuaveNor.Toutiao.SdkManager.Init();
		// The method group is converted to a delegate bound to the static instance, so the handler
		// runs with that object's state.
		QuaveNor.Toutiao.Account.InfoEvent += methods.InfoEvent;
		QuaveNor.Toutiao.Account.EditEvent += methods.EditEvent;
		// ListEvent also answers the list events of plans, ideas, keywords and creative tools, and
		// Idea.AddEvent, so one method receives results from all of these.
		QuaveNor.Toutiao.Group.ListEvent += methods.ListEvent;
		QuaveNor.Toutiao.Group.EditEvent += methods.EditEvent;
		// Deletes get separate handlers per entity kind, unlike lists and edits, which share
		// handlers.
		QuaveNor.Toutiao.Group.DeleteEvent += methods.DeleteGroupEvent;
		QuaveNor.Toutiao.Plan.ListEvent += methods.ListEvent;
		QuaveNor.Toutiao.Plan.EditEvent += methods.EditEvent;
		QuaveNor.Toutiao.Plan.DeleteEvent += methods.DeletePlanEvent;
		QuaveNor.Toutiao.Idea.ListEvent += methods.ListEvent;
		QuaveNor.Toutiao.Idea.EditEvent += methods.EditEvent;
		QuaveNor.Toutiao.Idea.DeleteEvent += methods.DeleteIdeaEvent;
		QuaveNor.Toutiao.Idea.DeletePlanIdeaEvent += methods.DeletePlanIdeaEvent;
		QuaveNor.Toutiao.Idea.DeletePlanIdeaImageListEvent += methods.DeletePlanIdeaImageListEvent;
		QuaveNor.Toutiao.Idea.DeletePlanIdeaTitleListEvent += methods.DeletePlanIdeaTitleListEvent;
		// Adding an idea is answered by the shared list handler, not by a dedicated add handler.
		QuaveNor.Toutiao.Idea.AddEvent += methods.ListEvent;
		QuaveNor.Toutiao.File.GetImageMd5DetailEvent += methods.GetImageMd5DetailEvent;
		QuaveNor.Toutiao.KeyWord.ListEvent += methods.ListEvent;
		QuaveNor.Toutiao.KeyWord.AddEvent += methods.AddEvent;
		QuaveNor.Toutiao.KeyWord.EditEvent += methods.EditEvent;
		QuaveNor.Toutiao.KeyWord.DeleteEvent += methods.DeleteKeywordEvent;
		QuaveNor.Toutiao.File.DeleteImageEvent += methods.DeleteImageInfoEventt;
		QuaveNor.Toutiao.File.DeleteImageMd5Event += methods.DeleteImageTtMd5Eventt;
		QuaveNor.Toutiao.File.DeleteVideoEvent += methods.DeleteVideoInfoEventt;
		QuaveNor.Toutiao.File.ListVideoEvent += methods.ListVideoEvent;
		QuaveNor.Toutiao.File.ListImageEvent += methods.ListImageEvent;
		// Image MD5 list results are handed to an add-array handler, and the matching video MD5
		// list event below is wired the same way.
		QuaveNor.Toutiao.File.ListImageMd5Event += methods.AddImageTtMd5ArrayEvent;
		QuaveNor.Toutiao.File.GetImageMd5ByImageIdEvent += methods.ListImageTtMd5ArrayEvent;
		QuaveNor.Toutiao.File.GetImageMd5ByImageIdEvent += methods.ListImageTtMd5ArrayEvent;
		QuaveNor.Toutiao.File.ListVideoMd5Event += methods.AddVideoTtMd5ArrayEvent;
		// Video edits reach the same handler as video listing.
		QuaveNor.Toutiao.File.EditVideoEvent += methods.ListVideoEvent;
		QuaveNor.Toutiao.File.DeleteVideoMd5Event += methods.DeleteVideoTtMd5ArrayEvent;
		QuaveNor.Toutiao.File.GetVideoMd5ByVideoIdEvent += methods.ListVideoTtMd5ArrayEvent;
		QuaveNor.Toutiao.File.GetVideoMd5DetailEvent += methods.ListVideoTtMd5DetailEvent;
		QuaveNor.Toutiao.File.GetVideoFileInfoEvent += methods.ListVideoTtFileInfoEvent;
		// Adding custom audiences and listing them both end in ListCustomAudienceInfoEvent.
		QuaveNor.Toutiao.Dmp.CustomAudienceInfo_AddArrayEvent += methods.ListCustomAudienceInfoEvent;
		QuaveNor.Toutiao.Dmp.ListSourceEvent += methods.ListDataSourceInfoEvent;
		QuaveNor.Toutiao.Dmp.DmpDataCustomAudience_DeleteArrayEvent += methods.DeleteDmpDataCustomAudienceEvent;
		QuaveNor.Toutiao.Dmp.ListCustomAudienceEvent += methods.ListCustomAudienceInfoEvent;
		QuaveNor.Toutiao.Tools.ListAppManagementEvent += methods.ListAppManagementEvent;
		// As with the other Tools list events, ad-convert list results go to an add-array handler
		// on the data side.
		QuaveNor.Toutiao.Tools.ListToolsAdConvertEvent += methods.AdConvertInfo_AddArrayEvent;
		QuaveNor.Toutiao.Tools.AdConvertInfo_DeleteArrayEvent += methods.AdConvertInfo_DeleteArrayEvent;
		QuaveNor.Toutiao.Tools.ToolsSiteListInfoEvent += methods.ToolsSiteListInfo_AddArrayEvent;
		QuaveNor.Toutiao.Tools.MaterialEventAssetsInfo_DeleteArrayEvent += methods.MaterialEventAssetsInfo_DeleteArrayEvent;
		QuaveNor.Toutiao.Tools.MaterialSiteInfo_DeleteArrayEvent += methods.MaterialSiteInfo_DeleteArrayEvent;
		QuaveNor.Toutiao.Tools.ListGroupPrivativeWordEvent += methods.GroupPrivativeWordInfo_AddArrayEvent;
		QuaveNor.Toutiao.Tools.ListPlanPrivativeWordEvent += methods.PlanPrivativeWordInfo_AddArrayEvent;
		QuaveNor.Toutiao.Tools.AddGroupPrivativeWordEvent += methods.GroupListPrivativeWordInfo_AddArrayEvent;
		QuaveNor.Toutiao.Tools.AddListEventAssetsEvent += methods.AddListEventAssetsEvent_AddArrayEvent;
		QuaveNor.Toutiao.Tools.AddLandingGroupInfoEvent += methods.AddLandingGroupInfoEvent_AddArrayEvent;
		QuaveNor.Toutiao.Tools.ListToolsAdIndustryGetEvent += methods.ToolsIndustryInfo_AddArrayEvent;
		QuaveNor.Toutiao.Tools.ListToolsCreativeEvent += methods.ListEvent;
		QuaveNor.Toutiao.Tools.DeleteToolsCreativeEvent += methods.DeleteCreativeWordsEvent;
		QuaveNor.Toutiao.Tools.DeleteFlowPackageEvent += methods.DeleteUnionFlowPackageEvent;
		QuaveNor.Toutiao.AudiencePackage.EditAudiencePackageEvent += methods.EditAudiencePackageInfoEvent;
		// Adding an audience package is answered by the same handler as listing packages.
		QuaveNor.Toutiao.AudiencePackage.AddAudiencePackageEvent += methods.ListAudiencePackageInfoEvent;
		QuaveNor.Toutiao.AudiencePackage.DeletePlanAudiencePackageEvent += methods.DeleteAudiencePackagesEvent;
		QuaveNor.Toutiao.AudiencePackage.ListAudiencePackageEvent += methods.ListAudiencePackageInfoEvent;
		// Each report level has its own handler, unlike the shared list handlers above.
		QuaveNor.Toutiao.Report.AccountEvent += methods.AccountReportEvent;
		QuaveNor.Toutiao.Report.PlanEvent += methods.PlanReportEvent;
		QuaveNor.Toutiao.Report.GroupEvent += methods.GroupReportEvent;
		QuaveNor.Toutiao.Report.IdeaEvent += methods.IdeaReportEvent;
		QuaveNor.Toutiao.Report.KeywordEvent += methods.KeywordReportEvent;
		QuaveNor.Toutiao.Report.SelectKeywordIdsEvent += methods.SelectKeywordIds;
		QuaveNor.Toutiao.Report.SearchwordEvent += methods.SearchwordReportEvent;
		QuaveNor.Toutiao.Report.AccountProvRegionEvent += methods.AccountProvRegionEvent;
		QuaveNor.Toutiao.Report.GroupProvRegionEvent += methods.GroupProvRegionEvent;
		QuaveNor.Toutiao.Report.PlanProvRegionEvent += methods.PlanProvRegionEvent;
		QuaveNor.Toutiao.Report.AccountRegionEvent += methods.AccountRegionEvent;
		QuaveNor.Toutiao.Report.GroupRegionEvent += methods.GroupRegionEvent;
		QuaveNor.Toutiao.Report.PlanRegionEvent += methods.PlanRegionEvent;
		QuaveNor.Toutiao.Report.LiveRoomEvent += methods.LiveRoomEvent;
		QuaveNor.Toutiao.Report.LiveRoomFlowCategoryEvent += methods.LiveRoomFlowCategoryEvent;
		QuaveNor.Toutiao.Report.LiveRoomProductEvent += methods.LiveRoomProductEvent;
		QuaveNor.Toutiao.Report.LiveRoomAudienceAgeEvent += methods.LiveRoomAudienceAgeEvent;
		QuaveNor.Toutiao.Report.LiveRoomAudienceCityEvent += methods.LiveRoomAudienceCityEvent;
		QuaveNor.Toutiao.Report.LiveRoomAudienceGenderEvent += methods.LiveRoomAudienceGenderEvent;
		QuaveNor.Toutiao.Report.LiveRoomAudiencePlatformEvent += methods.LiveRoomAudiencePlatformEvent;
		QuaveNor.Toutiao.Report.LiveRoomAudienceProvinceEvent += methods.LiveRoomAudienceProvinceEvent;
		// Reading and writing the report index, and resetting the update timestamp, all go to
		// handlers on the same instance, so get and set act on one object.
		QuaveNor.Toutiao.Report.GetReportIndexEvent += methods.GetReportIndexEvent;
		QuaveNor.Toutiao.Report.SetReportIndexEvent += methods.SetReportIndexEvent;
		QuaveNor.Toutiao.Report.ResetUpdateTimeStampEvent += methods.ResetUpdateTimeStampEvent;
	}

	/// <summary>
	/// The class exposes only static members, so an instance created here carries no state of its
	/// own.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public DataManager()
	{
	}
}
