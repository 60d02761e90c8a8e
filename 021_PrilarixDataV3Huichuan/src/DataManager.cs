/*
 * Wires the Lanmenia SDK to this project's data layer. Init first initializes the SDK through
 * SdkManager. It then subscribes handlers of one shared DataMethods instance to the SDK's static
 * events for config reports, accounts, plans, groups, ideas, keywords, components, downloads,
 * conversions, audiences, materials and reports. Because every handler is a method of that single
 * instance, any state DataMethods keeps is shared across all of these events. Init only adds
 * subscriptions, so events the SDK raises before Init runs reach none of these handlers.
 */
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.Model;
using Material = QuaveNor.Feed.Lanmenia.Material;
using Report = QuaveNor.Feed.Lanmenia.Report;
using SdkManager = QuaveNor.Feed.Lanmenia.SdkManager;
// The SDK's event holders are named through this alias: Prilarix.Data.V3.Huichuan has tables of the same names.
using Lanmenia = QuaveNor.Feed.Lanmenia;
namespace Prilarix.Data.V3.Huichuan
{
public class DataManager
{
/// <summary>
/// Each += adds a subscription without checking for an existing one, so a second call to Init would
/// attach every handler again and run each twice per raise.
/// </summary>
public static void Init()
{
// The SDK is initialized before any handler is attached. The static events then hold these
// delegates, and with them the shared Methods instance, for the life of the process unless they
// are unsubscribed.
SdkManager.Init();

// Conversion, custom conversion and landing-page events come in three sets, plain, per hour and
// per city, and each event is wired to its own handler.
ConfigEvents.ConvEvent += Methods.ConvReportEvent;
ConfigEvents.ConvCustomEvent += Methods.ConvCustomReportEvent;
ConfigEvents.LandingPageEvent += Methods.LandingPageEvent;

ConfigEvents.ConvPlanHourEvent += Methods.ConvGroupHourReportEvent;
ConfigEvents.ConvCustomPlanHourEvent += Methods.ConvCustomGroupHourReportEvent;
ConfigEvents.LandingPagePlanHourEvent += Methods.LandingPageGroupHourReportEvent;

ConfigEvents.ConvPlanCityEvent += Methods.ConvGroupCityReportEvent;
ConfigEvents.ConvCustomPlanCityEvent += Methods.ConvCustomGroupCityReportEvent;
ConfigEvents.LandingPagePlanCityEvent += Methods.LandingPageGroupCityReportEvent;

// Account has no list event here; its data arrives through InfoEvent, and EditEvent is the same
// handler name that is bound for plans, groups, ideas, keywords and components.
Lanmenia.Account.InfoEvent += Methods.InfoEvent;
Lanmenia.Account.EditEvent += Methods.EditEvent;
Lanmenia.Account.GetCcidUserEvent += Methods.GetCcidUserEvent;

// Plan, group, idea, keyword and component share the ListEvent and EditEvent handler names but
// each get their own delete and delete-edit handlers, so a change to ListEvent or EditEvent has to
// keep fitting every event it is bound to.
Lanmenia.Plan.ListEvent += Methods.ListEvent;
Lanmenia.Plan.EditEvent += Methods.EditEvent;
Lanmenia.Plan.DeleteEvent += Methods.DeletePlanEvent;
Lanmenia.Plan.DicTargetingEvent += Methods.DicTargetingEvent;
Lanmenia.Plan.DeleteEditEvent += Methods.DeletePlanEditEvent;

Lanmenia.Group.ListEvent += Methods.ListEvent;
Lanmenia.Group.EditEvent += Methods.EditEvent;
Lanmenia.Group.DeleteEvent += Methods.DeleteGroupEvent;
Lanmenia.Group.DeleteEditEvent += Methods.DeleteGroupEditEvent;

Lanmenia.Idea.ListEvent += Methods.ListEvent;
Lanmenia.Idea.EditEvent += Methods.EditEvent;
Lanmenia.Idea.DeleteEvent += Methods.DeleteIdeaEvent;
Lanmenia.Idea.DeleteEditEvent += Methods.DeleteIdeaEditEvent;
// Procedural ideas have a separate list, edit, delete and delete-edit set, apart from the ordinary
// idea handlers above.
Lanmenia.Idea.ListProcedualEvent += Methods.ListProcedualEvent;
Lanmenia.Idea.EditProcedualEvent += Methods.EditProcedualEvent;
Lanmenia.Idea.DeleteProcedualEvent += Methods.DeleteProcedualEvent;
Lanmenia.Idea.DeleteProcedualEditEvent += Methods.DeleteProcedualEditEvent;

Lanmenia.Keyword.ListEvent += Methods.ListEvent;
Lanmenia.Keyword.EditEvent += Methods.EditEvent;
Lanmenia.Keyword.DeleteEvent += Methods.DeleteKeywordEvent;
Lanmenia.Keyword.DeleteEditEvent += Methods.DeleteKeywordEditEvent;

Component.ListEvent += Methods.ListEvent;
Component.EditEvent += Methods.EditEvent;
Component.DeleteEvent += Methods.DeleteComponentEvent;
Component.DeleteEditEvent += Methods.DeleteComponentEditEvent;

// Each insert-select-edit event of Download goes to its own handler per entity kind, including
// procedural ideas; DeleteTagEvent is the only tag event in this group.
Lanmenia.Download.InsertSelectGroupEditEvent += Methods.InsertSelectGroupEditEvent;
Lanmenia.Download.InsertSelectKeywordEditEvent += Methods.InsertSelectKeywordEditEvent;
Lanmenia.Download.InsertSelectIdeaEditEvent += Methods.InsertSelectIdeaEditEvent;
Lanmenia.Download.InsertSelectPlanEditEvent += Methods.InsertSelectPlanEditEvent;
Lanmenia.Download.InsertSelectComponentEditEvent += Methods.InsertSelectComponentEditEvent;
Lanmenia.Download.DeleteTagEvent += Methods.Download_DeleteTagEvent;
Lanmenia.Download.InsertSelectProcedualIdeaEditEvent += Methods.InsertSelectProcedualIdeaEditEvent;

AdConvert.ListEvent += Methods.ListEvent;
// DeleteAdConvertEvent also handles Material.DeleteAdConvertEvent below, so deletes from both
// sources go through one handler.
AdConvert.DeleteEvent += Methods.DeleteAdConvertEvent;
AdConvert.ListSdkEvent += Methods.ListSdkEvent;

Lanmenia.Audience.ListEvent += Methods.ListEvent;
Lanmenia.Audience.DeleteEvent += Methods.DeleteAudienceEvent;
Lanmenia.Audience.GetTargetingRelationEvent += Methods.GetTargetingRelationEvent;

// Every Material list event, including the MD5 and deleted-image lists, goes to ListEvent, while
// gets and deletes have handlers of their own.
Material.ListRegionEvent += Methods.ListEvent;
Material.GetRegionEvent += Methods.GetRegionEvent;
Material.ListAdConvertEvent += Methods.ListEvent;
Material.DeleteAdConvertEvent += Methods.DeleteAdConvertEvent;
Material.ListAndroidAppEvent += Methods.ListEvent;
Material.DeleteAndroidAppEvent += Methods.DeleteAndroidAppEvent;
Material.ListIosAppEvent += Methods.ListEvent;
Material.DeleteIosAppEvent += Methods.DeleteIosAppEvent;
Material.ListInterestEvent += Methods.ListEvent;
Material.DeleteInterestEvent += Methods.DeleteInterestEvent;
Material.ListAppCategoryEvent += Methods.ListEvent;
Material.DeleteAppCategoryEvent += Methods.DeleteAppCategoryEvent;
Material.ListConvertMonitorEvent += Methods.ListEvent;
Material.DeleteConvertMonitorEvent += Methods.DeleteConvertMonitorEvent;
Material.ListCreativeIndustryEvent += Methods.ListEvent;
Material.DeleteCreativeIndustryEvent += Methods.DeleteCreativeIndustryEvent;
Material.ListLogoEvent += Methods.ListEvent;
Material.DeleteLogoEvent += Methods.DeleteMcLogoEvent;
Material.ListVideoEvent += Methods.ListEvent;
// Material raises two video-delete events, and each is bound to a different handler.
Material.DeleteVideoEvent1 += Methods.DeleteMcVideoEvent1;
Material.DeleteVideoEvent += Methods.DeleteMcVideoEvent;
Material.ListSitePageEvent += Methods.ListEvent;
Material.DeleteSitePageEvent += Methods.DeleteSitePageEvent;
Material.ListTargetingPackageEvent += Methods.ListEvent;
Material.DeleteTargetingPackageEvent += Methods.DeleteTargetingPackageEvent;
Material.ListImageEvent += Methods.ListEvent;
Material.DeleteImageEvent += Methods.DeleteImageEvent;
Material.ListWordPackageEvent += Methods.ListEvent;
Material.DeleteWordPackageEvent += Methods.DeleteWordPackageEvent;
Material.ListImageMd5Event += Methods.ListEvent;
Material.ListVideoMd5Event += Methods.ListEvent;
Material.ListLogoMd5Event += Methods.ListEvent;
// Each MD5 kind, logo, image and video, has a detail lookup, a lookup by its source id and a
// delete.
Material.GetLogoMd5DetailEvent += Methods.GetLogoMd5DetailEvent;
Material.GetImageMd5DetailEvent += Methods.GetImageMd5DetailEvent;
Material.GetVideoMd5DetailEvent += Methods.GetVideoMd5DetailEvent;
Material.GetLogoMd5ByLogoIdEvent += Methods.GetLogoMd5ByLogoIdEvent;
Material.GetImageMd5ByImageIdEvent += Methods.GetImageMd5ByImageIdEvent;
Material.GetVideoMd5ByVideoIdEvent += Methods.GetVideoMd5ByVideoIdEvent;
Material.DeleteLogoMd5Event += Methods.DeleteLogoMd5Event;
Material.DeleteImageMd5Event += Methods.DeleteImageMd5Event;
Material.DeleteVideoMd5Event += Methods.DeleteVideoMd5Event;
Material.GetDeletedImageEvent += Methods.GetDeletedImageEvent;
Material.ListDeletedImageEvent += Methods.ListEvent;
Material.ListUmInterestEvent += Methods.ListEvent;
Material.ListPhoneLibEvent += Methods.ListEvent;
Material.DeletePhoneLibEvent += Methods.DeletePhoneLibEvent;
Material.ListRecommendConvertDeliveryEvent += Methods.ListEvent;
Material.DeleteRecommendConvertEvent += Methods.DeleteMaterialRecommendConvertEvent;

// Every report event, from account level down to search words and their hourly variants, has its
// own handler, with none shared across levels.
Report.AccountEvent += Methods.AccountReportEvent;
Report.PlanEvent += Methods.PlanReportEvent;
Report.GroupEvent += Methods.GroupReportEvent;
Report.IdeaEvent += Methods.IdeaReportEvent;
Report.KeywordEvent += Methods.KeywordReportEvent;
Report.SearchwordEvent += Methods.SearchwordReportEvent;
Report.AccountRegionEvent += Methods.AccountRegionReportEvent;
Report.AccountProvRegionEvent += Methods.AccountProvRegionReportEvent;
Report.GroupRegionEvent += Methods.GroupRegionReportEvent;
Report.GroupProvRegionEvent += Methods.GroupProvRegionReportEvent;
Report.AccountHourEvent += Methods.AccountHourReportEvent;
Report.GroupHourEvent += Methods.GroupHourReportEvent;
Report.PlanHourEvent += Methods.PlanHourReportEvent;
Report.IdeaHourEvent += Methods.IdeaHourReportEvent;
Report.KeywordHourEvent += Methods.KeywordHourReportEvent;
Report.SearchwordHourEvent += Methods.SearchwordHourReportEvent;
Report.OcpcPaidEvent += Methods.OcpcPaidReportEvent;
Report.OcpcPayCostEvent += Methods.OcpcPayCostReportEvent;

Report.GetReportIndexEvent += Methods.GetReportIndexEvent;
Report.SetReportIndexEvent += Methods.SetReportIndexEvent;
Report.StatisReportEvent += Methods.StatisReportEvent;
Report.ResetUpdateTimeStampEvent += Methods.ResetUpdateTimeStampEvent;
}


/// <summary>
/// Get-only and initialized once, before DataManager's static members are first used, so Init
/// always binds to this same instance and every delegate it creates keeps that instance alive
/// through the static events.
/// </summary>
public static DataMethods Methods { get; } = new DataMethods();
}
}
