/*
 * Wires the QianChuan SDK's events to data handling. Init first calls SdkManager.Init, then
 * subscribes methods of one shared DataMethods instance to the SDK's account, group, plan, idea,
 * material, audience, tools and report events. Methods exposes that same instance, so code that
 * calls it directly and the SDK's event callbacks work on one object. Init has to run before those
 * events are raised for them to reach any handler here. Each += appends a subscription, so a
 * second call to Init would attach every handler again.
 */
using QuaveNor.Toutiao.Model;
using QuaveNor;

namespace Prilarix.Data.V3.Qianchuan
{
    // The QianChuan SDK's classes, named plainly: Prilarix.Data.V3 holds a Tools and QuaveNor a Report and a SdkManager of their own.
    using SdkManager = QuaveNor.Feed.Qianchuan.SdkManager;
    using File = QuaveNor.Feed.Qianchuan.File;
    using Keywords = QuaveNor.Feed.Qianchuan.Keywords;
    using Dmp = QuaveNor.Feed.Qianchuan.Dmp;
    using Tools = QuaveNor.Feed.Qianchuan.Tools;
    using Report = QuaveNor.Feed.Qianchuan.Report;

    public class DataManager
    {
        /// <summary>
        /// Built by the static initializer before Init or Methods is first used, so Init's
        /// subscriptions and Methods always refer to this one object.
        /// </summary>
        private static readonly DataMethods consumer = new DataMethods();
        public static DataMethods Methods { get { return consumer; } }

        public static void Init()
        {
            SdkManager.Init();

            #region 广告账户         
            // Edit events from accounts, groups, plans, ideas and keywords go to the one shared
            // EditEvent handler. List events from groups, plans, ideas, keywords and the creative
            // tool go to the shared ListEvent. Each kind of delete has its own handler.
            QuaveNor.Feed.Qianchuan.Account.InfoEvent += consumer.InfoEvent;
            QuaveNor.Feed.Qianchuan.Account.EditEvent += consumer.EditEvent;
            #endregion

            #region 广告组
            QuaveNor.Feed.Qianchuan.Group.ListEvent += consumer.ListEvent;
            QuaveNor.Feed.Qianchuan.Group.EditEvent += consumer.EditEvent;
            QuaveNor.Feed.Qianchuan.Group.DeleteEvent += consumer.DeleteGroupEvent;
            #endregion

            #region 广告计划
            QuaveNor.Feed.Qianchuan.Plan.ListEvent += consumer.ListEvent;
            QuaveNor.Feed.Qianchuan.Plan.EditEvent += consumer.EditEvent;
            QuaveNor.Feed.Qianchuan.Plan.DeleteEvent += consumer.DeletePlanEvent;
            #endregion

            #region 创意
            QuaveNor.Feed.Qianchuan.Idea.ListEvent += consumer.ListEvent;
            QuaveNor.Feed.Qianchuan.Idea.EditEvent += consumer.EditEvent;
            QuaveNor.Feed.Qianchuan.Idea.DeleteEvent += consumer.DeleteIdeaEvent;
            QuaveNor.Feed.Qianchuan.Idea.DeletePlanIdeaEvent += consumer.DeletePlanIdeaEvent;
            // Idea additions go to the same ListEvent handler that receives idea lists.
            QuaveNor.Feed.Qianchuan.Idea.AddEvent += consumer.ListEvent;
            #endregion

            #region 素材中心
            File.GetImageMd5DetailEvent += consumer.GetImageMd5DetailEvent;
            Keywords.ListEvent += consumer.ListEvent;
            Keywords.EditEvent += consumer.EditEvent;
            Keywords.DeleteEvent += consumer.DeleteKeywordEvent;
            Keywords.DeletePlanEvent += consumer.DeletePlanKeywordEvent;
            File.DeleteImageEvent += consumer.DeleteImageInfoEventt;
            File.DeleteImageMd5Event += consumer.DeleteImageTtMd5Eventt;
            File.DeleteVideoEvent += consumer.DeleteVideoInfoEventt;
            File.ListVideoEvent += consumer.ListVideoEvent;
            File.ListImageEvent += consumer.ListImageEvent;
            File.ListImageMd5Event += consumer.AddImageTtMd5ArrayEvent;
            File.GetImageMd5ByImageIdEvent += consumer.ListImageTtMd5ArrayEvent;
            File.GetImageMd5ByImageIdEvent += consumer.ListImageTtMd5ArrayEvent;
            File.ListVideoMd5Event += consumer.AddVideoTtMd5ArrayEvent;
            // Video edits are routed to ListVideoEvent, the handler that also receives video
            // lists.
            File.EditVideoEvent += consumer.ListVideoEvent;
            File.DeleteVideoMd5Event += consumer.DeleteVideoTtMd5ArrayEvent;
            File.GetVideoMd5ByVideoIdEvent += consumer.ListVideoTtMd5ArrayEvent;
            File.GetVideoMd5DetailEvent += consumer.ListVideoTtMd5DetailEvent;

            // Adding custom audiences and listing them both end in ListCustomAudienceInfoEvent.
            Dmp.CustomAudienceInfo_AddArrayEvent += consumer.ListCustomAudienceInfoEvent;
            Dmp.ListCustomAudienceEvent += consumer.ListCustomAudienceInfoEvent;

            Tools.ListToolsAdIndustryGetEvent += consumer.ToolsIndustryInfo_AddArrayEvent;
            Tools.ListToolsCreativeEvent += consumer.ListEvent;
            Tools.DeleteToolsCreativeEvent += consumer.DeleteCreativeWordsEvent;
            #endregion

            #region 报表
            Report.AccountEvent += consumer.AccountReportEvent;
            Report.PlanEvent += consumer.PlanReportEvent;
            Report.GroupEvent += consumer.GroupReportEvent;
            Report.IdeaEvent += consumer.IdeaReportEvent;

            // Report-index reads and writes and the update-timestamp reset each have a handler
            // separate from the four per-level report events above.
            Report.GetReportIndexEvent += consumer.GetReportIndexEvent;
            Report.SetReportIndexEvent += consumer.SetReportIndexEvent;
            Report.ResetUpdateTimeStampEvent += consumer.ResetUpdateTimeStampEvent;
            #endregion
        }
    }
}
