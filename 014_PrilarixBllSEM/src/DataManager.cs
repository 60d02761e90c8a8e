/*
 * Holds one shared DataMethods instance and wires its methods into the SDK's event hooks, so that
 * SDK requests for account info, lists, edits, deletes, download inserts and reports are answered
 * by local code. Init first runs SdkManager.Init and then attaches every handler with +=, so none
 * of these hooks has a local handler until Init has run. Because each += adds another delegate,
 * Init is meant to run once; a second call would attach everything again and each event would
 * invoke its handler twice. The instance exposed through Methods is the same object whose methods
 * are bound here, so any state it keeps is shared between SDK callbacks and direct callers. The
 * feed section adapts Huichuan events through lambdas that copy their data into arrays before
 * calling the same handlers.
 */
using QuaveNor.SEM;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Prilarix.BllSEM
{
    /// <summary>
    /// 数据管理
    /// </summary>
    public class DataManager
    {
        /// <summary>
        /// Created once when the type is initialised, so it exists before Init binds its methods.
        /// It is not readonly; assigning a new instance later would leave the SDK events still
        /// bound to the old one, while Methods would return the new one.
        /// </summary>
        static DataMethods _methods = new DataMethods();
        public static DataMethods Methods
        {
            // NoInlining keeps this getter as its own call frame instead of letting the JIT fold
            // it into callers.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _methods;
            }
        }
        /// <summary>
        /// 初始化
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Init()
        {
            // SDK setup runs before any handler is attached, and the subscriptions below go onto
            // the SDK objects that exist after this call.
            SdkManager.Init();

            #region 本地方法挂核

            // Conversion, custom conversion and landing-page hooks each exist at account,
            // plan-hour and plan-city level. Each level has its own DataMethods handler rather
            // than one shared one.
            SDK.ConfigEvents.ConvEvent += _methods.ConvReportEvent;
            SDK.ConfigEvents.ConvCustomEvent += _methods.ConvCustomReportEvent;
            SDK.ConfigEvents.LandingPageEvent += _methods.LandingPageEvent;
            SDK.ConfigEvents.DatalinkAccountHourEvent += _methods.DatalinkAccountHourReportEvent;
            SDK.ConfigEvents.DatalinkPlanHourEvent += _methods.DatalinkPlanHourReportEvent;
            SDK.ConfigEvents.DatalinkAccountCityEvent += _methods.DatalinkAccountCityReportEvent;
            SDK.ConfigEvents.DatalinkPlanCityEvent += _methods.DatalinkPlanCityReportEvent;
            SDK.ConfigEvents.ConvPlanHourEvent += _methods.ConvPlanHourReportEvent;
            SDK.ConfigEvents.ConvCustomPlanHourEvent += _methods.ConvCustomPlanHourReportEvent;
            SDK.ConfigEvents.LandingPagePlanHourEvent += _methods.LandingPagePlanHourReportEvent;
            SDK.ConfigEvents.ConvPlanCityEvent += _methods.ConvPlanCityReportEvent;
            SDK.ConfigEvents.ConvCustomPlanCityEvent += _methods.ConvCustomPlanCityReportEvent;
            SDK.ConfigEvents.LandingPagePlanCityEvent += _methods.LandingPagePlanCityReportEvent;
            // Account info and account edits are served by the same generic InfoEvent and
            // EditEvent used elsewhere, so those methods must cope with every source they are
            // attached to.
            SDK.SEM.Account.InfoEvent += _methods.InfoEvent;
            SDK.SEM.Account.EditEvent += _methods.EditEvent;
            // This hook sits on DownloadManager rather than under SDK.SEM, but it is served by the
            // same instance as the SEM hooks.
            SDK.DownloadManager.ResetAccountRegionEvent += _methods.ResetAccountRegion;
            // ListEvent is attached to list hooks for plans, groups, ideas, keywords and many
            // image, OCPC and tab sources. One method receives all of them, so each of those
            // events has a delegate type compatible with this one method.
            SDK.SEM.Plan.ListEvent += _methods.ListEvent;
            SDK.SEM.Plan.EditEvent += _methods.EditEvent;
            // Unlike list and edit, each level has its own delete handler and a separate
            // delete-edit handler.
            SDK.SEM.Plan.DeleteEvent += _methods.DeletePlanEvent;
            SDK.SEM.Plan.DeleteEditEvent += _methods.DeletePlanEditEvent;
            SDK.SEM.Group.ListEvent += _methods.ListEvent;
            SDK.SEM.Group.EditEvent += _methods.EditEvent;
            SDK.SEM.Group.DeleteEvent += _methods.DeleteGroupEvent;
            SDK.SEM.Group.DeleteEditEvent += _methods.DeleteGroupEditEvent;
            // The Qh360 group image list reuses the generic ListEvent rather than a group-specific
            // handler.
            SDK.SEM.Qh360.Group.ListImageEvent += _methods.ListEvent;
            SDK.SEM.Idea.ListEvent += _methods.ListEvent;
            SDK.SEM.Idea.EditEvent += _methods.EditEvent;
            SDK.SEM.Idea.DeleteEvent += _methods.DeleteIdeaEvent;
            SDK.SEM.Idea.DeleteEditEvent += _methods.DeleteIdeaEditEvent;
            SDK.SEM.Keyword.ListEvent += _methods.ListEvent;
            SDK.SEM.Keyword.EditEvent += _methods.EditEvent;
            SDK.SEM.Keyword.DeleteEvent += _methods.DeleteKeywordEvent;
            SDK.SEM.Keyword.DeleteEditEvent += _methods.DeleteKeywordEditEvent;
            // Each download insert-select hook maps one-to-one to a matching InsertSelect handler.
            // The image-segment variant is attached further down, next to the Baidu image-segment
            // hooks.
            SDK.SEM.Download.InsertSelectAccountEditEvent += _methods.InsertSelectAccountEditEvent;
            SDK.SEM.Download.InsertSelectPlanEditEvent += _methods.InsertSelectPlanEditEvent;
            SDK.SEM.Download.InsertSelectGroupEditEvent += _methods.InsertSelectGroupEditEvent;
            SDK.SEM.Download.InsertSelectIdeaEditEvent += _methods.InsertSelectIdeaEditEvent;
            SDK.SEM.Download.InsertSelectKeywordEditEvent += _methods.InsertSelectKeywordEditEvent;
            SDK.SEM.Download.InsertSelectIndustryUrlEditEvent += _methods.InsertSelectIndustryUrlEditEvent;
            SDK.SEM.Download.InsertSelectOcpcEditEvent += _methods.InsertSelectOcpcEditEvent;
            SDK.SEM.Download.InsertSelectOcpcsEditEvent += _methods.InsertSelectOcpcsEditEvent;
            SDK.SEM.Download.InsertSelectFengwuEditEvent += _methods.InsertSelectFengwuEditEvent;
            SDK.SEM.Download.InsertSelectTabsEditEvent += _methods.InsertSelectTabsEditEvent;
            SDK.SEM.Download.DeleteTagEvent += _methods.DeleteTagEvent;

            SDK.SEM.Baidu.TraceUrl.ListEvent += _methods.ListEvent;
            SDK.SEM.Qh360.Pichouse.EditEvent += _methods.EditEvent;
            SDK.SEM.Qh360.Pichouse.ListEvent += _methods.ListEvent;
            // Pichouse has separate hooks for deleting single items, lists and MD5-keyed images,
            // plus two MD5 lookups. Its MD5 list hook still goes to the generic ListEvent.
            SDK.SEM.Qh360.Pichouse.DeleteEvent += _methods.DeleteEvent;
            SDK.SEM.Qh360.Pichouse.DeleteListEvent += _methods.DeleteListEvent;
            SDK.SEM.Qh360.Pichouse.DeleteImageMd5Event += _methods.DeleteImageMd5Event;
            SDK.SEM.Qh360.Pichouse.GetImageMd5ByImageIdEvent += _methods.GetImageMd5ByImageIdEvent;
            SDK.SEM.Qh360.Pichouse.GetImageMd5DetailEvent += _methods.GetImageMd5DetailEvent;
            SDK.SEM.Qh360.Pichouse.ListImageMd5Event += _methods.ListEvent;
            SDK.SEM.Qh360.Ocpc.ListEvent += _methods.ListEvent;
            SDK.SEM.Qh360.Ocpc.DeleteEvent += _methods.DeleteOcpcsEvent;
            SDK.SEM.Qh360.Ocpc.EditEvent += _methods.EditEvent;
            SDK.SEM.Qh360.Ocpc.DeleteEditEvent += _methods.DeleteOcpcsEditEvent;
            SDK.SEM.Qh360.Fengwu.ListEvent += _methods.ListEvent;
            SDK.SEM.Qh360.Fengwu.DeleteEvent += _methods.DeleteFengwuEvent;
            // Each Fengwu delete variant, desktop and mobile, has its own handler. Adding a new
            // variant on the SDK side needs its own line here, or it gets no local handler.
            SDK.SEM.Qh360.Fengwu.DeleteWindowEvent += _methods.DeleteFengwuWindowEvent;
            SDK.SEM.Qh360.Fengwu.DeleteGuidesEvent += _methods.DeleteFengwuGuidesEvent;
            SDK.SEM.Qh360.Fengwu.DeleteLinksEvent += _methods.DeleteFengwuLinksEvent;
            SDK.SEM.Qh360.Fengwu.DeleteListsEvent += _methods.DeleteFengwuListsEvent;
            SDK.SEM.Qh360.Fengwu.DeleteEditEvent += _methods.DeleteFengwuEditorEvent;
            SDK.SEM.Qh360.Fengwu.DeleteShortGuidesEvent += _methods.DeleteShortGuidesEvent;
            SDK.SEM.Qh360.Fengwu.DeleteSubLinksEvent += _methods.DeleteSubLinkEvent;
            SDK.SEM.Qh360.Fengwu.DeleteWindowMobileEvent += _methods.DeleteFengwuWindowMobileEvent;
            SDK.SEM.Qh360.Fengwu.DeleteGuidesMobileEvent += _methods.DeleteFengwuGuidesMobileEvent;
            SDK.SEM.Qh360.Fengwu.DeleteLinksMobileEvent += _methods.DeleteFengwuLinksMobileEvent;
            SDK.SEM.Qh360.Fengwu.DeleteSubLinksMobileEvent += _methods.DeleteSubLinkMobileEvent;
            SDK.SEM.Velsalix.Image.ListEvent += _methods.ListEvent;
            // Velsalix images have a combined select-and-update hook. It is not a plain list save.
            SDK.SEM.Velsalix.Image.SelectAndUpdateEvent += _methods.SelectAndUpdateEvent;
            // Baidu and Qh360 OCPC hooks are served by different delete and report handlers
            // (DeleteOcpcEvent versus DeleteOcpcsEvent), though both share the generic list and
            // edit methods.
            SDK.SEM.Baidu.Ocpc.EditEvent += _methods.EditEvent;
            SDK.SEM.Baidu.Ocpc.ListEvent += _methods.ListEvent;
            SDK.SEM.Baidu.Ocpc.DeleteEvent += _methods.DeleteOcpcEvent;
            SDK.SEM.Baidu.Ocpc.DeleteEditEvent += _methods.DeleteOcpcEditEvent;
            SDK.SEM.Baidu.Ocpc.GetNIDicByNameEvent += _methods.GetNIDicByNameEvent;
            SDK.SEM.Baidu.IdeaRecommend.ListEvent += _methods.ListEvent;
            SDK.SEM.Baidu.IdeaRecommend.DeleteEvent += _methods.DeleteIdeaRecommendEvent;
            SDK.SEM.IndustryUrl.ListEvent += _methods.ListEvent;
            SDK.SEM.IndustryUrl.EditEvent += _methods.EditEvent;
            SDK.SEM.IndustryUrl.DeleteEvent += _methods.DeleteIndustryUrlEvent;
            SDK.SEM.IndustryUrl.DeleteEditEvent += _methods.DeleteIndustryUrlEditEvent;
            SDK.SEM.Baidu.Image.ListEvent += _methods.ListEvent;
            SDK.SEM.Baidu.Image.DeleteEvent += _methods.DeleteBaiduImage;
            SDK.SEM.Baidu.ImageSegment.ListEvent += _methods.ListEvent;
            SDK.SEM.Baidu.ImageSegment.EditEvent += _methods.EditEvent;
            // Only image segments attach an AddEvent; every other source here has only list, edit
            // or delete hooks.
            SDK.SEM.Baidu.ImageSegment.AddEvent += _methods.AddEvent;
            SDK.SEM.Baidu.ImageSegment.DeleteImageBindEvent += _methods.DeleteImageSegmentBindEvent;
            SDK.SEM.Baidu.ImageSegment.DeleteEvent += _methods.DeleteImageSegmentEvent;
            SDK.SEM.Download.InsertSelectImageSegmentEditEvent += _methods.InsertSelectImageSegmentEditEvent;
            SDK.SEM.Baidu.Tabs.ListEvent += _methods.ListEvent;
            SDK.SEM.Baidu.Tabs.DeleteEditEvent += _methods.DeletetabEditEvent;
            SDK.SEM.Baidu.Tabs.DeleteEvent += _methods.DeletetabEvent;

            // Search-platform reports get one handler per level: account, plan, group, idea,
            // keyword and search word, plus the region and hour breakdowns.
            SDK.SEM.Report.AccountEvent += _methods.AccountReportEvent;
            SDK.SEM.Report.PlanEvent += _methods.PlanReportEvent;
            SDK.SEM.Report.GroupEvent += _methods.GroupReportEvent;
            SDK.SEM.Report.IdeaEvent += _methods.IdeaReportEvent;
            SDK.SEM.Report.KeywordEvent += _methods.KeywordReportEvent;
            SDK.SEM.Report.SearchwordEvent += _methods.SearchwordReportEvent;
            SDK.SEM.Report.IdeaTemplateEvent += _methods.IdeaTemplateReportEvent;
            SDK.SEM.Report.AccountRegionEvent += _methods.AccountRegionReportEvent;
            SDK.SEM.Report.PlanRegionEvent += _methods.PlanRegionReportEvent;
            SDK.SEM.Report.GroupRegionEvent += _methods.GroupRegionReportEvent;
            SDK.SEM.Report.AccountHourEvent += _methods.AccountHourReportEvent;
            SDK.SEM.Report.PlanHourEvent += _methods.PlanHourReportEvent;
            SDK.SEM.Report.KeywordHourEvent += _methods.KeywordHourReportEvent;
            // Both platforms raise an event named OcpcReportEvent, but the Baidu one goes to
            // OcpcReportEvent and the Qh360 one to OcpcsReportEvent.
            SDK.SEM.Baidu.Report.OcpcReportEvent += _methods.OcpcReportEvent;
            SDK.SEM.Qh360.Report.OcpcReportEvent += _methods.OcpcsReportEvent;
            SDK.SEM.Qh360.Report.FengwuReportEvent += _methods.FengwuReportEvent;
            // Report index get and set, the statistics report and the timestamp reset are served
            // by the same shared instance, alongside the report savers above.
            SDK.SEM.Report.GetReportIndexEvent += _methods.GetReportIndexEvent;
            SDK.SEM.Report.SetReportIndexEvent += _methods.SetReportIndexEvent;
            SDK.SEM.Report.StatisReportEvent += _methods.StatisReportEvent;
            SDK.SEM.Report.ResetUpdateTimeStampEvent += _methods.ResetUpdateTimeStampEvent;

            #region 信息流

            // datas?.Select(o => o).ToArray() copies the incoming sequence into a new array for
            // the shared handler. If datas is null, the null-conditional operator passes null on
            // instead of throwing here. The lambda returns the handler's result, and for a
            // multicast delegate the invoker receives only the last subscriber's return value.
            SDK.Feed.Huichuan.Report.AccountEvent += (auth, datas) =>
            {
                return _methods.AccountReportEvent(auth, datas?.Select(o => o).ToArray());
            };
            // Huichuan plan reports go to GroupReportEvent and the next hook sends Huichuan group
            // reports to PlanReportEvent. The same swap holds for the region, hour and delete
            // hooks below.
            SDK.Feed.Huichuan.Report.PlanEvent += (auth, datas) =>
            {
                return _methods.GroupReportEvent(auth, datas?.Select(o => o).ToArray());
            };
            SDK.Feed.Huichuan.Report.GroupEvent += (auth, datas) =>
            {
                return _methods.PlanReportEvent(auth, datas?.Select(o => o).ToArray());
            };
            SDK.Feed.Huichuan.Report.IdeaEvent += (auth, datas) =>
            {
                return _methods.IdeaReportEvent(auth, datas?.Select(o => o).ToArray());
            };
            SDK.Feed.Huichuan.Report.KeywordEvent += (auth, datas) =>
            {
                return _methods.KeywordReportEvent(auth, datas?.Select(o => o).ToArray());
            };
            SDK.Feed.Huichuan.Report.SearchwordEvent += (auth, datas) =>
            {
                return _methods.SearchwordReportEvent(auth, datas?.Select(o => o).ToArray());
            };
            // Account-level feed reports keep their own level, as do the idea, keyword and
            // search-word reports above.
            SDK.Feed.Huichuan.Report.AccountRegionEvent += (auth, datas) =>
            {
                return _methods.AccountRegionReportEvent(auth, datas?.Select(o => o).ToArray());
            };
            // Huichuan group region and group hour data go to the plan region and plan hour
            // handlers, matching the group-to-plan mapping above.
            SDK.Feed.Huichuan.Report.GroupRegionEvent += (auth, datas) =>
            {
                return _methods.PlanRegionReportEvent(auth, datas?.Select(o => o).ToArray());
            };
            SDK.Feed.Huichuan.Report.AccountHourEvent += (auth, datas) =>
            {
                return _methods.AccountHourReportEvent(auth, datas?.Select(o => o).ToArray());
            };
            SDK.Feed.Huichuan.Report.GroupHourEvent += (auth, datas) =>
            {
                return _methods.PlanHourReportEvent(auth, datas?.Select(o => o).ToArray());
            };
            // Feed account info and all four feed list hooks reuse InfoEvent and ListEvent through
            // the same array-copying wrapper.
            SDK.Feed.Huichuan.Account.InfoEvent += (auth, datas) =>
            {
                return _methods.InfoEvent(auth, datas?.Select(o => o).ToArray());
            };
            SDK.Feed.Huichuan.Group.ListEvent += (auth, datas) =>
            {
                return _methods.ListEvent(auth, datas?.Select(o => o).ToArray());
            };
            SDK.Feed.Huichuan.Plan.ListEvent += (auth, datas) =>
            {
                return _methods.ListEvent(auth, datas?.Select(o => o).ToArray());
            };
            SDK.Feed.Huichuan.Idea.ListEvent += (auth, datas) =>
            {
                return _methods.ListEvent(auth, datas?.Select(o => o).ToArray());
            };
            SDK.Feed.Huichuan.Keyword.ListEvent += (auth, datas) =>
            {
                return _methods.ListEvent(auth, datas?.Select(o => o).ToArray());
            };
            // These delete hooks are attached directly without a wrapper, so their delegate types
            // already match the DataMethods signatures. Huichuan group deletes go to
            // DeletePlanEvent and plan deletes to DeleteGroupEvent.
            SDK.Feed.Huichuan.Group.DeleteEvent += _methods.DeletePlanEvent;
            SDK.Feed.Huichuan.Plan.DeleteEvent += _methods.DeleteGroupEvent;
            SDK.Feed.Huichuan.Idea.DeleteEvent += _methods.DeleteIdeaEvent;
            SDK.Feed.Huichuan.Keyword.DeleteEvent += _methods.DeleteKeywordEvent;

            #endregion

            #endregion
        }
    }
}
