/*
 * Builds one shared table of delegate-typed members on a DataEvents instance, binding each member
 * to a handler on a single DataMethods instance, and provides a generic helper that saves a
 * sequence of records in batches. The static constructor runs before any static member is first
 * used, so reading Methods or calling SaveData both ensure the table is filled first. Many members
 * whose names differ only by Ten, Hc, Bf, Tt or Ks share one handler, so changing that handler
 * changes every variant bound to it. SaveData does not use the table: it splits a sequence into
 * chunks, passes each chunk to a caller-supplied function, and logs and returns false on any
 * exception.
 */
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace QuaveNor
{
    public static partial class DataManager
    {
        /// <summary>
        /// The table that callers reach through Methods. It is assigned only in the static
        /// constructor and is the same instance for the life of the process.
        /// </summary>
        private static readonly DataEvents _Event;
        /// <summary>
        /// Holds the object whose handlers fill the table. Each delegate made from `_Method.X`
        /// keeps this instance as its target, so every wired member calls into this one object.
        /// </summary>
        private static readonly IDataMethods _Method;

        /// <summary>
        /// Runs once, before the first use of Methods or SaveData. If it throws, for example in
        /// either constructor below, every later access to DataManager throws a
        /// TypeInitializationException. Each line uses `=`, so each member holds exactly the
        /// handler set here and any earlier value is replaced.
        /// </summary>
        static DataManager()
        {
            // This must come before any `Methods.` line. Methods returns `_Event`, so reading it
            // while `_Event` is still null would throw a NullReferenceException on the first
            // assignment.
            _Event = new DataEvents();
            // The concrete instance is stored under the IDataMethods interface. Every handler
            // wired below must therefore be a member of that interface.
            _Method = new DataMethods();

            // Site info keeps separate add handlers for the plain and Bf forms, unlike the account
            // group below.
            Methods.BribevikSiteInfo_AddEvent = _Method.BribevikSiteInfo_AddEvent;
            Methods.BribevikSiteBfInfo_AddEvent = _Method.BribevikSiteBfInfo_AddEvent;

            // All six account add members, plain and Ten, Hc, Bf, Tt, Ks, point at the one
            // AccountInfo_AddEvent handler.
            Methods.AccountInfo_AddEvent = _Method.AccountInfo_AddEvent;
            // Shared handler: a call through AccountTenInfo_AddEvent runs exactly the same code as
            // AccountInfo_AddEvent.
            Methods.AccountTenInfo_AddEvent = _Method.AccountInfo_AddEvent;
            Methods.AccountHcInfo_AddEvent = _Method.AccountInfo_AddEvent;
            Methods.AccountBfInfo_AddEvent = _Method.AccountInfo_AddEvent;
            Methods.AccountTtInfo_AddEvent = _Method.AccountInfo_AddEvent;
            Methods.AccountKsInfo_AddEvent = _Method.AccountInfo_AddEvent;
            // The update members share one handler too. There is no AccountTenInfo_UpdateEvent
            // here, so only five variants are wired for update against six for add.
            Methods.AccountInfo_UpdateEvent = _Method.AccountInfo_UpdateEvent;
            Methods.AccountHcInfo_UpdateEvent = _Method.AccountInfo_UpdateEvent;
            Methods.AccountBfInfo_UpdateEvent = _Method.AccountInfo_UpdateEvent;
            Methods.AccountTtInfo_UpdateEvent = _Method.AccountInfo_UpdateEvent;
            Methods.AccountKsInfo_UpdateEvent = _Method.AccountInfo_UpdateEvent;
            // Every account report add member, including Ten, goes to the single
            // AccountReport_AddArrayEvent handler.
            Methods.AccountReport_AddArrayEvent = _Method.AccountReport_AddArrayEvent;
            Methods.AccountKsReport_AddArrayEvent = _Method.AccountReport_AddArrayEvent;
            Methods.AccountTenReport_AddArrayEvent = _Method.AccountReport_AddArrayEvent;
            Methods.AccountTtReport_AddArrayEvent = _Method.AccountReport_AddArrayEvent;
            Methods.AccountHcReport_AddArrayEvent = _Method.AccountReport_AddArrayEvent;
            Methods.AccountBfReport_AddArrayEvent = _Method.AccountReport_AddArrayEvent;

            // Region reports have their own handler per level (account, plan, group), with no
            // variant sharing.
            Methods.AccountRegionReport_AddArrayEvent = _Method.AccountRegionReport_AddArrayEvent;
            Methods.PlanRegionReport_AddArrayEvent = _Method.PlanRegionReport_AddArrayEvent;
            Methods.GroupRegionReport_AddArrayEvent = _Method.GroupRegionReport_AddArrayEvent;

            // Hour reports likewise have one handler per level.
            Methods.AccountHourReport_AddArrayEvent = _Method.AccountHourReport_AddArrayEvent;
            Methods.PlanHourReport_AddArrayEvent = _Method.PlanHourReport_AddArrayEvent;
            Methods.KeywordHourReport_AddArrayEventDefault = _Method.KeywordHourReport_AddArrayEvent;

            Methods.PlanInfo_AddArrayEvent = _Method.PlanInfo_AddArrayEvent;
            Methods.PlanTenInfo_AddArrayEvent = _Method.PlanInfo_AddArrayEvent;
            Methods.PlanHcInfo_AddArrayEvent = _Method.PlanInfo_AddArrayEvent;
            Methods.PlanBfInfo_AddArrayEvent = _Method.PlanInfo_AddArrayEvent;
            Methods.PlanTtInfo_AddArrayEvent = _Method.PlanInfo_AddArrayEvent;
            Methods.PlanTtInfo_V2_AddArrayEvent = _Method.PlanInfo_V2_AddArrayEvent;
            Methods.PlanKsInfo_AddArrayEvent = _Method.PlanInfo_AddArrayEvent;
            Methods.PlanInfo_UpdateArrayEvent = _Method.PlanInfo_UpdateArrayEvent;
            Methods.PlanHcInfo_UpdateArrayEvent = _Method.PlanInfo_UpdateArrayEvent;
            Methods.PlanBfInfo_UpdateArrayEvent = _Method.PlanInfo_UpdateArrayEvent;
            Methods.PlanTtInfo_UpdateArrayEvent = _Method.PlanInfo_UpdateArrayEvent;
            // The member named PlanInfo_UpdateArray_Ten has no Event suffix, but it still runs the
            // shared plan update handler.
            Methods.PlanInfo_UpdateArray_Ten = _Method.PlanInfo_UpdateArrayEvent;
            Methods.PlanTtInfo_V2_UpdateArrayEvent = _Method.PlanInfo_V2_UpdateArrayEvent;
            Methods.PlanKsInfo_UpdateArrayEvent = _Method.PlanInfo_UpdateArrayEvent;
            // The member name says DeleteArray, but it is bound to the handler named
            // PlanInfo_DeleteEvent. No variant delete members for plans are wired here.
            Methods.PlanInfo_DeleteArrayEvent = _Method.PlanInfo_DeleteEvent;
            Methods.PlanReport_AddArrayEvent = _Method.PlanReport_AddArrayEvent;
            Methods.PlanKsReport_AddArrayEvent = _Method.PlanReport_AddArrayEvent;
            Methods.PlanTenReport_AddArrayEvent = _Method.PlanReport_AddArrayEvent;
            Methods.PlanTtReport_AddArrayEvent = _Method.PlanReport_AddArrayEvent;
            Methods.PlanHcReport_AddArrayEvent = _Method.PlanReport_AddArrayEvent;
            Methods.PlanBfReport_AddArrayEvent = _Method.PlanReport_AddArrayEvent;

            // Group members follow the plan pattern: one shared add handler, one shared update
            // handler and one shared report handler across the variants.
            Methods.GroupInfo_AddArrayEvent = _Method.GroupInfo_AddArrayEvent;
            Methods.GroupTenInfo_AddArrayEvent = _Method.GroupInfo_AddArrayEvent;
            Methods.GroupHcInfo_AddArrayEvent = _Method.GroupInfo_AddArrayEvent;
            Methods.GroupBfInfo_AddArrayEvent = _Method.GroupInfo_AddArrayEvent;
            Methods.GroupTtInfo_AddArrayEvent = _Method.GroupInfo_AddArrayEvent;
            Methods.GroupKsInfo_AddArrayEvent = _Method.GroupInfo_AddArrayEvent;
            Methods.GroupInfo_UpdateArrayEvent = _Method.GroupInfo_UpdateArrayEvent;
            Methods.GroupHcInfo_UpdateArrayEvent = _Method.GroupInfo_UpdateArrayEvent;
            Methods.GroupBfInfo_UpdateArrayEvent = _Method.GroupInfo_UpdateArrayEvent;
            Methods.GroupTtInfo_UpdateArrayEvent = _Method.GroupInfo_UpdateArrayEvent;
            Methods.GroupKsInfo_UpdateArrayEvent = _Method.GroupInfo_UpdateArrayEvent;
            // This is the only group delete member; it is bound to GroupInfo_DeleteEvent.
            Methods.GroupInfo_DeleteArrayEvent = _Method.GroupInfo_DeleteEvent;
            Methods.GroupReport_AddArrayEvent = _Method.GroupReport_AddArrayEvent;
            Methods.GroupKsReport_AddArrayEvent = _Method.GroupReport_AddArrayEvent;
            Methods.GroupTenReport_AddArrayEvent = _Method.GroupReport_AddArrayEvent;
            Methods.GroupTtReport_AddArrayEvent = _Method.GroupReport_AddArrayEvent;
            Methods.GroupHcReport_AddArrayEvent = _Method.GroupReport_AddArrayEvent;
            Methods.GroupBfReport_AddArrayEvent = _Method.GroupReport_AddArrayEvent;

            // Keywords have no variant members. Add, update, delete and report each map to a
            // single handler.
            Methods.KeywordInfo_AddArrayEvent = _Method.KeywordInfo_AddArrayEvent;
            Methods.KeywordInfo_UpdateArrayEvent = _Method.KeywordInfo_UpdateArrayEvent;
            Methods.KeywordInfo_DeleteArrayEvent = _Method.KeywordInfo_DeleteEvent;
            Methods.KeywordReport_AddArrayEvent = _Method.KeywordReport_AddArrayEvent;
            Methods.KeywordHourReport_AddArrayEvent = _Method.KeywordHourReport_AddArrayEvent;

            // All six idea add variants share IdeaInfo_AddArrayEvent.
            Methods.IdeaInfo_AddArrayEvent = _Method.IdeaInfo_AddArrayEvent;
            Methods.IdeaTenInfo_AddArrayEvent = _Method.IdeaInfo_AddArrayEvent;
            Methods.IdeaHcInfo_AddArrayEvent = _Method.IdeaInfo_AddArrayEvent;
            Methods.IdeaBfInfo_AddArrayEvent = _Method.IdeaInfo_AddArrayEvent;
            Methods.IdeaTtInfo_AddArrayEvent = _Method.IdeaInfo_AddArrayEvent;
            Methods.IdeaKsInfo_AddArrayEvent = _Method.IdeaInfo_AddArrayEvent;

            // AdvProgram ideas have their own add, update and delete handlers, separate from the
            // shared idea handlers.
            Methods.AdvProgramIdeaInfo_AddArrayEvent = _Method.AdvProgramIdeaInfo_AddArrayEvent;

            // The Plan_IdeaTt members use their own Plan_IdeaInfo handlers rather than the shared
            // idea ones.
            Methods.Plan_IdeaTtInfo_AddArrayEvent = _Method.Plan_IdeaInfo_AddArrayEvent;

            Methods.IdeaInfo_UpdateArrayEvent = _Method.IdeaInfo_UpdateArrayEvent;
            Methods.IdeaHcInfo_UpdateArrayEvent = _Method.IdeaInfo_UpdateArrayEvent;
            Methods.IdeaBfInfo_UpdateArrayEvent = _Method.IdeaInfo_UpdateArrayEvent;
            Methods.IdeaTtInfo_UpdateArrayEvent = _Method.IdeaInfo_UpdateArrayEvent;
            Methods.Plan_IdeaTtInfo_UpdateArrayEvent = _Method.Plan_IdeaInfo_UpdateArrayEvent;
            Methods.IdeaKsInfo_UpdateArrayEvent = _Method.IdeaInfo_UpdateArrayEvent;
            Methods.AdvProgramIdeaInfo_UpdateArrayEvent = _Method.AdvProgramIdeaInfo_UpdateArrayEvent;

            // Idea deletion through IdeaInfo_DeleteArrayEvent runs the handler named
            // IdeaInfo_DeleteEvent.
            Methods.IdeaInfo_DeleteArrayEvent = _Method.IdeaInfo_DeleteEvent;
            Methods.AdvProgramIdeaInfo_DeleteArrayEvent = _Method.AdvProgramIdeaInfo_DeleteArrayEvent;
            Methods.IdeaReport_AddArrayEvent = _Method.IdeaReport_AddArrayEvent;
            Methods.IdeaKsReport_AddArrayEvent = _Method.IdeaReport_AddArrayEvent;
            Methods.IdeaTtReport_AddArrayEvent = _Method.IdeaReport_AddArrayEvent;
            Methods.IdeaHcReport_AddArrayEvent = _Method.IdeaReport_AddArrayEvent;
            Methods.IdeaBfReport_AddArrayEvent = _Method.IdeaReport_AddArrayEvent;
            // Adv idea reports use their own handler. The other idea report variants above all
            // share IdeaReport_AddArrayEvent.
            Methods.AdvIdeaReport_AddArrayEvent = _Method.AdvIdeaReport_AddArrayEvent;

            //行业页

            Methods.IndustryUrlInfo_AddArrayEvent = _Method.IndustryUrlInfo_AddArrayEvent;
            // Industry URL info has a separate handler for each of add, update and delete.
            Methods.IndustryUrlInfo_UpdateArrayEvent = _Method.IndustryUrlInfo_UpdateArrayEvent;
            Methods.IndustryUrlInfo_DeleteArrayEvent = _Method.IndustryUrlInfo_DeleteArrayEvent;

            // Conversion, custom conversion, search-word, site and Ocpc reports each have a single
            // add handler with no variants.
            Methods.ConvReport_AddArrayEvent = _Method.ConvReport_AddArrayEvent;

            Methods.ConvCustomReport_AddArrayEvent = _Method.ConvCustomReport_AddArrayEvent;

            Methods.SearchwordReport_AddArrayEvent = _Method.SearchwordReport_AddArrayEvent;

            Methods.BribevikReport_AddArrayEvent = _Method.BribevikReport_AddArrayEvent;

            Methods.OcpcReport_AddArrayEvent = _Method.OcpcReport_AddArrayEvent;

            // Report index entries can be added and read back through these two members.
            Methods.ReportIndex_AddEvent = _Method.ReportIndex_AddEvent;
            Methods.ReportIndex_GetEvent = _Method.ReportIndex_GetEvent;
            Methods.AccountReport_StatisEvent = _Method.AccountReport_StatisEvent;
            Methods.PlanReport_StatisEvent = _Method.PlanReport_StatisEvent;
            Methods.GroupReport_StatisEvent = _Method.GroupReport_StatisEvent;
            Methods.IdeaReport_StatisEvent = _Method.IdeaReport_StatisEvent;
            Methods.KeywordReport_StatisEvent = _Method.KeywordReport_StatisEvent;
            Methods.SearchwordReport_StatisEvent = _Method.SearchwordReport_StatisEvent;
            Methods.ConvReport_StatisEvent = _Method.ConvReport_StatisEvent;
            Methods.BribevikReport_StatisEvent = _Method.BribevikReport_StatisEvent;
            Methods.IdeaBfReport_StatisEvent = _Method.IdeaBfReport_StatisEvent;
            Methods.AccountRegionReport_StatisEvent = _Method.AccountRegionReport_StatisEvent;
            Methods.PlanRegionReport_StatisEvent = _Method.PlanRegionReport_StatisEvent;
            Methods.GroupRegionReport_StatisEvent = _Method.GroupRegionReport_StatisEvent;
            Methods.AccountHourReport_StatisEvent = _Method.AccountHourReport_StatisEvent;
            Methods.PlanHourReport_StatisEvent = _Method.PlanHourReport_StatisEvent;
            Methods.KeywordHourReport_StatisEvent = _Method.KeywordHourReport_StatisEvent;

            // Account token and login or authorization members are bound here. They are reached
            // through the same table as the data handlers.
            Methods.ResetAccountToken_Event = _Method.ResetAccountToken_Event;
            Methods.SetAccountToken_Event = _Method.SetAccountToken_Event;
            Methods.GetLoginInfo_Event = _Method.GetLoginInfo_Event;
            Methods.GetAuthHeader_Event = _Method.GetAuthHeader_Event;
            Methods.GetAuth_Event = _Method.GetAuth_Event;

            // The material-path lookup is bound to its own handler.
            Methods.GetUserMaterialPath_Event = _Method.GetUserMaterialPath_Event;

            Methods.Audience_AddArrayEvent = _Method.Audience_AddArrayEvent;
            Methods.Audience_UpdateArrayEvent = _Method.Audience_UpdateArrayEvent;
            Methods.Region_AddArrayEvent = _Method.Region_AddArrayEvent;
            Methods.AdConvertType_AddArrayEvent = _Method.AdConvertType_AddArrayEvent;
            Methods.AndroidApp_AddArrayEvent = _Method.AndroidApp_AddArrayEvent;
            Methods.IosApp_AddArrayEvent = _Method.IosApp_AddArrayEvent;
            Methods.AppCategory_AddArrayEvent = _Method.AppCategory_AddArrayEvent;
            Methods.Interest_AddArrayEvent = _Method.Interest_AddArrayEvent;
            Methods.ConvertMonitorType_AddArrayEvent = _Method.ConvertMonitorType_AddArrayEvent;
            Methods.CreativeIndustryTree_AddArrayEvent = _Method.CreativeIndustryTree_AddArrayEvent;
            Methods.McLogo_AddArrayEvent = _Method.McLogo_AddArrayEvent;
            Methods.SitePage_AddArrayEvent = _Method.SitePage_AddArrayEvent;
            Methods.McVideo_AddArrayEvent = _Method.McVideo_AddArrayEvent;
            Methods.TargetingPackageType_AddArrayEvent = _Method.TargetingPackageType_AddArrayEvent;
            Methods.UploadImage_AddArrayEvent = _Method.UploadImage_AddArrayEvent;
            Methods.WordPackageType_AddArrayEvent = _Method.WordPackageType_AddArrayEvent;

            // Region has a list member besides add and delete. The Hc targeting lookups are bound
            // alongside it.
            Methods.Region_ListEvent = _Method.Region_ListEvent;
            Methods.GetHcTargeting_Event = _Method.GetHcTargeting_Event;
            Methods.GetHcTargetingRelation_Event = _Method.GetHcTargetingRelation_Event;

            // Delete members match the add list above one by one, with Package_DeleteEvent as an
            // extra delete that has no add partner here.
            Methods.Package_DeleteEvent = _Method.Package_DeleteEvent;
            Methods.Audience_DeleteArrayEvent = _Method.Audience_DeleteArrayEvent;
            Methods.AdConvertType_DeleteArrayEvent = _Method.AdConvertType_DeleteArrayEvent;
            Methods.AndroidApp_DeleteArrayEvent = _Method.AndroidApp_DeleteArrayEvent;
            Methods.IosApp_DeleteArrayEvent = _Method.IosApp_DeleteArrayEvent;
            Methods.AppCategory_DeleteArrayEvent = _Method.AppCategory_DeleteArrayEvent;
            Methods.Interest_DeleteArrayEvent = _Method.Interest_DeleteArrayEvent;
            Methods.ConvertMonitorType_DeleteArrayEvent = _Method.ConvertMonitorType_DeleteArrayEvent;
            Methods.CreativeIndustryTree_DeleteArrayEvent = _Method.CreativeIndustryTree_DeleteArrayEvent;
            Methods.McLogo_DeleteArrayEvent = _Method.McLogo_DeleteArrayEvent;
            Methods.SitePage_DeleteArrayEvent = _Method.SitePage_DeleteArrayEvent;
            Methods.McVideo_DeleteArrayEvent = _Method.McVideo_DeleteArrayEvent;
            Methods.TargetingPackageType_DeleteArrayEvent = _Method.TargetingPackageType_DeleteArrayEvent;
            Methods.UploadImage_DeleteArrayEvent = _Method.UploadImage_DeleteArrayEvent;
            Methods.WordPackageType_DeleteArrayEvent = _Method.WordPackageType_DeleteArrayEvent;

            // Each medium (image, video, logo) has four Md5 members: add, delete, list and detail
            // list, each bound to its own handler.
            Methods.ImageMd5_AddArrayEvent = _Method.ImageMd5_AddArrayEvent;
            Methods.ImageMd5_DeleteArrayEvent = _Method.ImageMd5_DeleteArrayEvent;
            Methods.ImageMd5_ListArrayEvent = _Method.ImageMd5_ListArrayEvent;
            Methods.VideoMd5_AddArrayEvent = _Method.VideoMd5_AddArrayEvent;
            Methods.VideoMd5_DeleteArrayEvent = _Method.VideoMd5_DeleteArrayEvent;
            Methods.VideoMd5_ListArrayEvent = _Method.VideoMd5_ListArrayEvent;
            Methods.LogoMd5_AddArrayEvent = _Method.LogoMd5_AddArrayEvent;
            Methods.LogoMd5_DeleteArrayEvent = _Method.LogoMd5_DeleteArrayEvent;
            Methods.LogoMd5_ListArrayEvent = _Method.LogoMd5_ListArrayEvent;

            // The detail-list members sit apart from the list members above, but they follow the
            // same one-handler-per-member pattern.
            Methods.ImageMd5_DetailListArrayEvent = _Method.ImageMd5_DetailListArrayEvent;
            Methods.VideoMd5_DetailListArrayEvent = _Method.VideoMd5_DetailListArrayEvent;
            Methods.LogoMd5_DetailListArrayEvent = _Method.LogoMd5_DetailListArrayEvent;



            // The two Ocpc paid and pay-cost report members each have their own handler.
            Methods.OcpcPaidReport_AddArrayEvent = _Method.OcpcPaidReport_AddArrayEvent;

            Methods.OcpcPayCostReport_AddArrayEvent = _Method.OcpcPayCostReport_AddArrayEvent;


            Methods.CrowdFeedInfo_AddArrayEvent = _Method.CrowdFeedInfo_AddArrayEvent;
            Methods.AuFeedInfo_AddArrayEvent = _Method.AuFeedInfo_AddArrayEvent;
            Methods.CrowdFeedInfo_UpdateArrayEvent = _Method.CrowdFeedInfo_UpdateArrayEvent;
            Methods.AtpFeedInfo_AddArrayEvent = _Method.AtpFeedInfo_AddArrayEvent;

            Methods.AtpFeedInfo_UpdateArrayEvent = _Method.AtpFeedInfo_UpdateArrayEvent;
            Methods.WtpFeedInfo_AddArrayEvent = _Method.WtpFeedInfo_AddArrayEvent;

            Methods.WtpFeedInfo_UpdateArrayEvent = _Method.WtpFeedInfo_UpdateArrayEvent;
            Methods.CustomMPInfo_AddArrayEvent = _Method.CustomMPInfo_AddArrayEvent;

            Methods.CustomMPInfo_UpdateArrayEvent = _Method.CustomMPInfo_UpdateArrayEvent;

            Methods.OcpcTransFeedInfo_AddArrayEvent = _Method.OcpcTransFeedInfo_AddArrayEvent;

            Methods.OcpcTransFeedInfo_UpdateArrayEvent = _Method.OcpcTransFeedInfo_UpdateArrayEvent;
            Methods.VideoBfInfo_AddArrayEvent = _Method.VideoInfo_AddArrayEvent;

            Methods.VideoBfInfo_UpdateArrayEvent = _Method.VideoInfo_UpdateArrayEvent;
            Methods.ImageBfInfo_AddArrayEvent = _Method.ImageInfo_AddArrayEvent;

            Methods.ImageBfInfo_UpdateArrayEvent = _Method.ImageInfo_UpdateArrayEvent;
            Methods.VideoCoverImage_AddArrayEvent = _Method.VideoCoverImage_AddArrayEvent;

            // Deletes for the feed, info and cover-image types wired above.
            Methods.CrowdFeedInfo_DeleteArrayEvent = _Method.CrowdFeedInfo_DeleteArrayEvent;
            Methods.AtpFeedInfo_DeleteArrayEvent = _Method.AtpFeedInfo_DeleteArrayEvent;
            Methods.WtpFeedInfo_DeleteArrayEvent = _Method.WtpFeedInfo_DeleteArrayEvent;
            Methods.CustomMPInfo_DeleteArrayEvent = _Method.CustomMPInfo_DeleteArrayEvent;
            Methods.OcpcTransFeedInfo_DeleteArrayEvent = _Method.OcpcTransFeedInfo_DeleteArrayEvent;
            Methods.VideoBfInfo_DeleteArrayEvent = _Method.VideoInfo_DeleteArrayEvent;
            Methods.ImageBfInfo_DeleteArrayEvent = _Method.ImageInfo_DeleteArrayEvent;
            Methods.VideoCoverImage_DeleteArrayEvent = _Method.VideoCoverImage_DeleteArrayEvent;

            // Bf Md5 members follow the add, delete, list and detail-list pattern with their own
            // handlers.
            Methods.ImageBfMd5_AddArrayEvent = _Method.ImageBfMd5_AddArrayEvent;
            Methods.ImageBfMd5_DeleteArrayEvent = _Method.ImageBfMd5_DeleteArrayEvent;
            Methods.ImageBfMd5_ListArrayEvent = _Method.ImageBfMd5_ListArrayEvent;
            Methods.ImageBfMd5_DetailListArrayEvent = _Method.ImageBfMd5_DetailListArrayEvent;

            Methods.VideoBfMd5_AddArrayEvent = _Method.VideoBfMd5_AddArrayEvent;
            Methods.VideoBfMd5_DeleteArrayEvent = _Method.VideoBfMd5_DeleteArrayEvent;
            Methods.VideoBfMd5_ListArrayEvent = _Method.VideoBfMd5_ListArrayEvent;
            Methods.VideoBfMd5_DetailListArrayEvent = _Method.VideoBfMd5_DetailListArrayEvent;

            // Plain image, video, app, DMP and target info share add and update handlers with no
            // variants. Each delete, though, is bound to a Ks-named handler.
            Methods.ImageInfo_AddArrayEvent = _Method.ImageInfo_AddArrayEvent;
            Methods.ImageInfo_UpdateArrayEvent = _Method.ImageInfo_UpdateArrayEvent;
            Methods.ImageKsInfo_DeleteArrayEvent = _Method.ImageKsInfo_DeleteArrayEvent;
            Methods.VideoInfo_AddArrayEvent = _Method.VideoInfo_AddArrayEvent;
            Methods.VideoInfo_UpdateArrayEvent = _Method.VideoInfo_UpdateArrayEvent;
            Methods.VideoKsInfo_DeleteArrayEvent = _Method.VideoKsInfo_DeleteArrayEvent;
            Methods.AppInfo_AddArrayEvent = _Method.AppInfo_AddArrayEvent;
            Methods.AppInfo_UpdateArrayEvent = _Method.AppInfo_UpdateArrayEvent;
            Methods.AppKsInfo_DeleteArrayEvent = _Method.AppKsInfo_DeleteArrayEvent;
            Methods.DmpInfo_AddArrayEvent = _Method.DmpInfo_AddArrayEvent;
            Methods.DmpInfo_UpdateArrayEvent = _Method.DmpInfo_UpdateArrayEvent;
            Methods.DmpKsInfo_DeleteArrayEvent = _Method.DmpKsInfo_DeleteArrayEvent;
            Methods.TargetInfo_AddArrayEvent = _Method.TargetInfo_AddArrayEvent;
            Methods.TargetInfo_UpdateArrayEvent = _Method.TargetInfo_UpdateArrayEvent;
            Methods.TargetKsInfo_DeleteArrayEvent = _Method.TargetKsInfo_DeleteArrayEvent;

            Methods.TargetingKsInfo_DeleteArrayEvent = _Method.TargetingKsInfo_DeleteArrayEvent;
            Methods.ActionBarTextInfo_AddArrayEvent = _Method.ActionBarTextInfo_AddArrayEvent;
            Methods.ActionBarTextInfo_DeleteArrayEvent = _Method.ActionBarTextInfo_DeleteArrayEvent;

            Methods.DeepConvInfo_AddArrayEvent = _Method.DeepConvInfo_AddArrayEvent;

            Methods.DeepConvInfo_DeleteArrayEvent = _Method.DeepConvInfo_DeleteArrayEvent;
            Methods.ConvInfo_AddArrayEvent = _Method.ConvInfo_AddArrayEvent;

            Methods.ConvInfo_DeleteArrayEvent = _Method.ConvInfo_DeleteArrayEvent;
            Methods.CreativeCategoryInfo_AddArrayEvent = _Method.CreativeCategoryInfo_AddArrayEvent;

            Methods.CreativeCategoryInfo_DeleteArrayEvent = _Method.CreativeCategoryInfo_DeleteArrayEvent;
            Methods.CreativeWordInfo_AddArrayEvent = _Method.CreativeWordInfo_AddArrayEvent;

            Methods.CreativeWordInfo_DeleteArrayEvent = _Method.CreativeWordInfo_DeleteArrayEvent;
            Methods.KeyFrameInfo_AddArrayEvent = _Method.KeyFrameInfo_AddArrayEvent;

            Methods.KeyFrameInfo_DeleteArrayEvent = _Method.KeyFrameInfo_DeleteArrayEvent;
            Methods.PageInfo_AddArrayEvent = _Method.PageInfo_AddArrayEvent;

            Methods.PageInfo_DeleteArrayEvent = _Method.PageInfo_DeleteArrayEvent;
            Methods.TargetingTagsInfo_AddArrayEvent = _Method.TargetingTagsInfo_AddArrayEvent;

            Methods.TargetingTagsInfo_DeleteArrayEvent = _Method.TargetingTagsInfo_DeleteArrayEvent;
            Methods.WhiteListInfo_AddArrayEvent = _Method.WhiteListInfo_AddArrayEvent;

            Methods.WhiteListInfo_DeleteArrayEvent = _Method.WhiteListInfo_DeleteArrayEvent;
            Methods.BehaviorInfo_AddArrayEvent = _Method.BehaviorInfo_AddArrayEvent;

            Methods.BehaviorInfo_DeleteArrayEvent = _Method.BehaviorInfo_DeleteArrayEvent;
            Methods.InterestInfo_AddArrayEvent = _Method.InterestInfo_AddArrayEvent;
            Methods.InterestInfo_DeleteArrayEvent = _Method.InterestInfo_DeleteArrayEvent;
            // Ks Md5 members follow the same four-member pattern as the other Md5 groups.
            Methods.ImageKsMd5_AddArrayEvent = _Method.ImageKsMd5_AddArrayEvent;
            Methods.ImageKsMd5_DeleteArrayEvent = _Method.ImageKsMd5_DeleteArrayEvent;
            Methods.ImageKsMd5_ListArrayEvent = _Method.ImageKsMd5_ListArrayEvent;
            Methods.ImageKsMd5_DetailListArrayEvent = _Method.ImageKsMd5_DetailListArrayEvent;
            Methods.VideoKsMd5_AddArrayEvent = _Method.VideoKsMd5_AddArrayEvent;
            Methods.VideoKsMd5_DeleteArrayEvent = _Method.VideoKsMd5_DeleteArrayEvent;
            Methods.VideoKsMd5_ListArrayEvent = _Method.VideoKsMd5_ListArrayEvent;
            Methods.VideoKsMd5_DetailListArrayEvent = _Method.VideoKsMd5_DetailListArrayEvent;
            // ImagesInfo (plural) has its own add handler, separate from ImageInfo.
            Methods.ImagesInfo_AddArrayEvent = _Method.ImagesInfo_AddArrayEvent;
            Methods.VideoInfo_AddArray_Event = _Method.VideoInfo_AddArrayEvent;
            Methods.ToolsIndustryInfo_AddArrayEvent = _Method.ToolsIndustryInfo_AddArrayEvent;
            Methods.CustomAudienceInfo_AddArrayEvent = _Method.CustomAudienceInfo_AddArrayEvent;
            Methods.DataSourceInfo_AddArrayEvent = _Method.DataSourceInfo_AddArrayEvent;
            Methods.AudiencePackageInfo_AddArrayEvent = _Method.AudiencePackageInfo_AddArrayEvent;
            Methods.AudiencePackageInfo_UpdateArrayEvent = _Method.AudiencePackageInfo_UpdateArrayEvent;
            Methods.CreativeWordsInfo_AddArrayEvent = _Method.CreativeWordsInfo_AddArrayEvent;
            Methods.CreativeWordsInfo_UpdateArrayEvent = _Method.CreativeWordsInfo_UpdateArrayEvent;
            Methods.CreativeWordsInfo_DeleteArrayEvent = _Method.CreativeWordsInfo_DeleteArrayEvent;
            Methods.InterestTagsInfo_AddArrayEvent = _Method.InterestTagsInfo_AddArrayEvent;
            Methods.InterestTagsInfo_UpdateArrayEvent = _Method.InterestTagsInfo_UpdateArrayEvent;
            Methods.InterestTagsInfo_DeleteArrayEvent = _Method.InterestTagsInfo_DeleteArrayEvent;
            // Flow package, ad convert and app management follow the add, update and delete
            // pattern, each member with its own handler.
            Methods.FlowPackageInfo_DeleteArrayEvent = _Method.FlowPackageInfo_DeleteArrayEvent;
            Methods.FlowPackageInfo_AddArrayEvent = _Method.FlowPackageInfo_AddArrayEvent;
            Methods.FlowPackageInfo_UpdateArrayEvent = _Method.FlowPackageInfo_UpdateArrayEvent;
            Methods.AdConvertInfo_AddArrayEvent = _Method.AdConvertInfo_AddArrayEvent;
            Methods.AdConvertInfo_UpdateArrayEvent = _Method.AdConvertInfo_UpdateArrayEvent;
            Methods.AdConvertInfo_DeleteArrayEvent = _Method.AdConvertInfo_DeleteArrayEvent;
            Methods.AppManagementInfo_AddArrayEvent = _Method.AppManagementInfo_AddArrayEvent;
            Methods.AppManagementInfo_DeleteArrayEvent = _Method.AppManagementInfo_DeleteArrayEvent;

            Methods.ImageInfo_DeleteArrayEvent = _Method.ImageInfo_DeleteArrayEvent;

            Methods.VideosInfo_DeleteArrayEvent = _Method.VideosInfo_DeleteArrayEvent;

            // The site list has only an add member.
            Methods.SiteList_AddArrayEvent = _Method.SiteList_AddArrayEvent;

            Methods.AudiencePackages_DeleteArrayEvent = _Method.AudiencePackages_DeleteArrayEvent;
            Methods.DmpDataCustomAudience_DeleteArrayEvent = _Method.DmpDataCustomAudience_DeleteArrayEvent;
            Methods.DataSourceInfo_DeleteArrayEvent = _Method.DataSourceInfo_DeleteArrayEvent;

            // Tt Md5 members follow the same add, delete, list and detail-list pattern as the
            // other Md5 groups, which completes the table.
            Methods.ImageTtMd5_AddArrayEvent = _Method.ImageTtMd5_AddArrayEvent;
            Methods.ImageTtMd5_DeleteArrayEvent = _Method.ImageTtMd5_DeleteArrayEvent;
            Methods.ImageTtMd5_ListArrayEvent = _Method.ImageTtMd5_ListArrayEvent;
            Methods.ImageTtMd5_DetailListArrayEvent = _Method.ImageTtMd5_DetailListArrayEvent;
            Methods.VideoTtMd5_AddArrayEvent = _Method.VideoTtMd5_AddArrayEvent;
            Methods.VideoTtMd5_DeleteArrayEvent = _Method.VideoTtMd5_DeleteArrayEvent;
            Methods.VideoTtMd5_ListArrayEvent = _Method.VideoTtMd5_ListArrayEvent;
            Methods.VideoTtMd5_DetailListArrayEvent = _Method.VideoTtMd5_DetailListArrayEvent;
        }

        /// <summary>
        /// Returns the one table instance filled in by the static constructor. Accessing it also
        /// triggers that constructor on first use.
        /// </summary>
        public static DataEvents Methods => _Event;

        /// <summary>
        /// Saves records in batches of batchSize (5,000 unless the caller names another) and reports
        /// the running total after each batch. For
        /// 12,345 records, funcIn gets arrays of 5,000, 5,000 and 2,345, and progress is set to
        /// 5,000, 10,000 and then 12,345. Returns true once every record has been read. Returns
        /// false if reading, saving or reporting throws.
        /// </summary>
        public static bool SaveData<T>(Auth auth, IEnumerable<T> datas, Progress saveData, Func<Auth, T[], int> funcIn, int batchSize = 5000)
        {
            try
            {
                // Running total of items handed over, used for progress. It is an int, so it is
                // limited to int.MaxValue items.
                var readCount = 0;
                // Buffer for the current batch.
                var readTmpDatas = new List<T>();
                // The sequence is read once, in a single pass, so a lazy source is never fully
                // loaded into memory. At most batchSize items are held at a time.
                foreach (var data1 in datas)
                {
                    // If batchSize is zero or negative, the check below is true after every add.
                    // Each record is then sent alone in a one-item batch.
                    readTmpDatas.Add(data1);
                    // A batch is sent when the buffer reaches exactly batchSize items.
                    if (readTmpDatas.Count >= batchSize)
                    {
                        // When funcIn is null, nothing is saved, but records are still counted and
                        // progress is still reported.
                        if (funcIn != null)
                        {
                            // A fresh array is passed each time, so funcIn may keep it after the
                            // buffer is cleared. The int that funcIn returns is ignored, and auth
                            // is passed unchanged to every batch.
                            funcIn(auth, readTmpDatas.ToArray());
                        }

                        // Progress counts the records handed over, not the value funcIn returns.
                        readCount += readTmpDatas.Count;
                        // If saveData is null, this throws after the first batch has already been
                        // passed to funcIn. The catch below then returns false.
                        saveData.SetValue(readCount);
                        // The list is reused rather than reallocated, so its capacity stays near
                        // batchSize for the whole run.
                        readTmpDatas.Clear();
                    }
                }

                // Flushes the remainder smaller than batchSize. With an empty source, nothing is sent,
                // progress is never set, and the method still returns true.
                if (readTmpDatas.Count > 0)
                {
                    // Same null handling for funcIn as in the loop.
                    if (funcIn != null)
                    {
                        funcIn(auth, readTmpDatas.ToArray());
                    }
                    // After this step, readCount equals the number of records in the source, for
                    // example 12,345 in the summary's example.
                    readCount += readTmpDatas.Count;
                    saveData.SetValue(readCount);
                    readTmpDatas.Clear();
                }
                // True means each record was passed on (or skipped when funcIn is null) without an
                // exception, not that funcIn reported success.
                return true;
            }
            catch (Exception ex)
            {
                // The message logged is "#16494", with the exception attached. Batches sent before
                // the failure are not undone, so the caller may see false after some records were
                // already saved.
                Log.eLog.Error(Method.GetString(16494), ex);
                return false;
            }
        }

        /// <summary>
        /// The error log the save above writes to: the library's QuaveNor log (as QuaveNor.LogProvider).
        /// </summary>
        private static class Log
        {
            /// <summary>
            /// Created at most once, no later than the first error logged by SaveData.
            /// </summary>
            internal static readonly log4net.ILog eLog = MyLogBase.GetILog("QuaveNor", "");
        }

        /// <summary>
        /// Hidden-string lookup of the message above: the texts stand in a table out of a reader's
        /// sight that is not part of these sources, so it answers "#" and the number; nothing is decoded.
        /// </summary>
        private static class Method
        {
            /// <summary>
            /// The result has no other formatting: id 16494 gives "#16494".
            /// </summary>
            internal static string GetString(int aId) => "#" + aId;
        }
    }
}
