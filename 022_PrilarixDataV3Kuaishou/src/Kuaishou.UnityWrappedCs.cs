/*
 * Connects events raised by the Kuaishou SDK wrapper to one shared handler object. DataManager
 * holds a single static DataMethods instance and exposes it through Methods. Init first
 * initialises the SDK through SdkManager. It then attaches that instance's handlers to the static
 * events on Account, Plan, Group, Idea, Dmp, App, Image, Lp, Gw, Target, Tool, Video, Hosting and
 * Report. Because every subscription points at the same instance, any state DataMethods keeps is
 * shared by all those event sources.
 */
using System.Runtime.CompilerServices;
using QuaveNor.Feed.Kuaishou;

namespace Prilarix.Data.V3.Kuaishou
{
    /// <summary>
    /// sdk 事件绑定数据管理方法
    /// </summary>
    public class DataManager
    {
        // 数据管理方法
        private static readonly DataMethods methods = new DataMethods();
        // 数据管理方法
        public static DataMethods Methods
        {
            // Returns the same instance whose handlers Init subscribes, so callers see whatever
            // that object records when the events fire.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => methods;
        }


        /// <summary>
        /// Call this only once: each += adds another delegate, so a second call makes every handler
        /// run twice per raised event, and nothing here unsubscribes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Init()
        {
            // The SDK is initialised before any handler is attached.
            SdkManager.Init();

            // Account's edit event goes to the generic EditEvent handler, which is also used by
            // Plan, Group, Dmp, App, Target, Video and Hosting; Account's other events get
            // handlers of their own.
            QuaveNor.Feed.Kuaishou.Account.InfoEvent += methods.InfoEvent;
            QuaveNor.Feed.Kuaishou.Account.EditEvent += methods.EditEvent;
            QuaveNor.Feed.Kuaishou.Account.ListWhiteListEvent += methods.ListListWhiteListEvent;
            QuaveNor.Feed.Kuaishou.Account.DeleteWhiteListEvent += methods.DeleteWhiteListEvent;

            // Plan, Group, App and Hosting all send their list events to the one ListEvent
            // handler, while each kind's delete goes to its own handler, such as DeletePlanEvent
            // here.
            QuaveNor.Feed.Kuaishou.Plan.ListEvent += methods.ListEvent;
            QuaveNor.Feed.Kuaishou.Plan.EditEvent += methods.EditEvent;
            QuaveNor.Feed.Kuaishou.Plan.DeleteEvent += methods.DeletePlanEvent;
            QuaveNor.Feed.Kuaishou.Plan.UpdateHostingProjectEvent += methods.UpdateHostingProjectEvent;

            QuaveNor.Feed.Kuaishou.Group.ListEvent += methods.ListEvent;
            QuaveNor.Feed.Kuaishou.Group.EditEvent += methods.EditEvent;
            QuaveNor.Feed.Kuaishou.Group.DeleteEvent += methods.DeleteGroupEvent;
            // Group put-status changes reuse the same EditEvent handler as ordinary edits, so that
            // handler receives both kinds of raise.
            QuaveNor.Feed.Kuaishou.Group.EditPutStatusEvent += methods.EditEvent;
            QuaveNor.Feed.Kuaishou.Group.DeleteTargetingEvent += methods.DeleteTargetingEvent;

            QuaveNor.Feed.Kuaishou.Idea.ListIdeaEvent += methods.ListIdeaEvent;
            QuaveNor.Feed.Kuaishou.Idea.ListProgramIdeaEvent += methods.ListProgramIdeaEvent;
            QuaveNor.Feed.Kuaishou.Idea.EditIdeaEvent += methods.EditIdeaEvent;
            QuaveNor.Feed.Kuaishou.Idea.EditProgramIdeaEvent += methods.EditProgramIdeaEvent;
            // Idea put-status changes share EditIdeaEvent with ordinary idea edits rather than
            // using the generic EditEvent.
            QuaveNor.Feed.Kuaishou.Idea.EditPutStatusEvent += methods.EditIdeaEvent;
            QuaveNor.Feed.Kuaishou.Idea.DeleteIdeaEvent += methods.DeleteIdeaEvent;
            QuaveNor.Feed.Kuaishou.Idea.DeleteProgramIdeaEvent += methods.DeleteProgramIdeaEvent;
            QuaveNor.Feed.Kuaishou.Idea.ListActionBarTextEvent += methods.ListActionBarTextEvent;
            QuaveNor.Feed.Kuaishou.Idea.DeleteActionBarTextEvent += methods.DeleteActionBarTextEvent;
            QuaveNor.Feed.Kuaishou.Idea.ListCreativeCategoryEvent += methods.ListCreativeCategoryEvent;
            QuaveNor.Feed.Kuaishou.Idea.DeleteCreativeCategoryEvent += methods.DeleteCreativeCategoryEvent;

            // Dmp reuses the generic EditEvent for edits, but its list and delete events use
            // DMP-specific handlers.
            QuaveNor.Feed.Kuaishou.Dmp.EditEvent += methods.EditEvent;
            QuaveNor.Feed.Kuaishou.Dmp.DeleteEvent += methods.DeleteDMPEvent;
            QuaveNor.Feed.Kuaishou.Dmp.ListEvent += methods.ListDMPEvent;

            QuaveNor.Feed.Kuaishou.App.ListEvent += methods.ListEvent;
            QuaveNor.Feed.Kuaishou.App.EditEvent += methods.EditEvent;
            QuaveNor.Feed.Kuaishou.App.DeleteEvent += methods.DeleteAppEvent;

            // Image wires list, delete and several MD5 lookup and list events, each to a dedicated
            // handler; Image has no edit subscription.
            QuaveNor.Feed.Kuaishou.Image.ListEvent += methods.ListImageEvent;
            QuaveNor.Feed.Kuaishou.Image.DeleteEvent += methods.DeleteImageEvent;
            QuaveNor.Feed.Kuaishou.Image.DeleteImageMd5Event += methods.DeleteImageMd5Event;
            QuaveNor.Feed.Kuaishou.Image.GetImageMd5ByImageIdEvent += methods.GetImageMd5ByImageIdEvent;
            QuaveNor.Feed.Kuaishou.Image.ListImageMd5Event += methods.ListImageMd5Event;
            QuaveNor.Feed.Kuaishou.Image.GetImageMd5DetailEvent += methods.GetImageMd5DetailEvent;

            QuaveNor.Feed.Kuaishou.Lp.ListPageEvent += methods.ListPageEvent;
            QuaveNor.Feed.Kuaishou.Lp.DeleteEvent += methods.DeletePageEvent;

            QuaveNor.Feed.Kuaishou.Gw.ListPageGroupEvent += methods.ListPageGroupEvent;
            QuaveNor.Feed.Kuaishou.Gw.DeleteEvent += methods.DeletePageGroupEvent;

            // Target list and delete use dedicated handlers, while Target edits go to the shared
            // EditEvent.
            QuaveNor.Feed.Kuaishou.Target.ListEvent += methods.ListTargetEvent;
            QuaveNor.Feed.Kuaishou.Target.EditEvent += methods.EditEvent;
            QuaveNor.Feed.Kuaishou.Target.DeleteEvent += methods.DeleteTargetEvent;

            // Tool only subscribes list and delete pairs for each kind of data; none of its events
            // use the shared handlers.
            QuaveNor.Feed.Kuaishou.Tool.ListTargetingTagsEvent += methods.ListTargetingTagsEvent;
            QuaveNor.Feed.Kuaishou.Tool.DeleteTargetingTagsEvent += methods.DeleteTargetingTagsEvent;
            QuaveNor.Feed.Kuaishou.Tool.ListKeyFrameEvent += methods.ListKeyFrame;
            QuaveNor.Feed.Kuaishou.Tool.ListConvInfoEvent += methods.ListConvInfo;
            QuaveNor.Feed.Kuaishou.Tool.DeleteConvInfoEvent += methods.DeleteConvInfoEvent;
            QuaveNor.Feed.Kuaishou.Tool.ListBehaviorEvent += methods.ListBehavior;
            QuaveNor.Feed.Kuaishou.Tool.DeleteBehaviorEvent += methods.DeleteBehaviorEvent;
            QuaveNor.Feed.Kuaishou.Tool.ListInterestEvent += methods.ListInterest;
            QuaveNor.Feed.Kuaishou.Tool.DeleteInterestEvent += methods.DeleteInterestEvent;
            QuaveNor.Feed.Kuaishou.Tool.ListCreativeWordEvent += methods.ListCreativeWordEvent;
            QuaveNor.Feed.Kuaishou.Tool.DeleteCreativeWordEvent += methods.DeleteCreativeWordEvent;

            // Video follows the Image pattern for MD5 events, plus an edit subscription to the
            // shared EditEvent.
            QuaveNor.Feed.Kuaishou.Video.ListEvent += methods.ListVideoEvent;
            QuaveNor.Feed.Kuaishou.Video.EditEvent += methods.EditEvent;
            QuaveNor.Feed.Kuaishou.Video.DeleteEvent += methods.DeleteVideoEvent;
            QuaveNor.Feed.Kuaishou.Video.DeleteVideoMd5Event += methods.DeleteVideoMd5Event;
            QuaveNor.Feed.Kuaishou.Video.GetVideoMd5ByVideoIdEvent += methods.GetVideoMd5ByVideoIdEvent;
            QuaveNor.Feed.Kuaishou.Video.ListMd5Event += methods.ListMd5Event;
            QuaveNor.Feed.Kuaishou.Video.GetVideoMd5DetailEvent += methods.GetVideoMd5DetailEvent;

            QuaveNor.Feed.Kuaishou.Hosting.ListEvent += methods.ListEvent;
            QuaveNor.Feed.Kuaishou.Hosting.EditEvent += methods.EditEvent;
            QuaveNor.Feed.Kuaishou.Hosting.DeleteEvent += methods.DeleteHostingProjectEvent;

            // Report events bind only to report-specific handlers; none of the entity handlers
            // above are reused.
            Report.AccountEvent += methods.AccountReporEvent;
            Report.PlanEvent += methods.PlanReporEvent;
            Report.GroupEvent += methods.GroupReporEvent;
            Report.IdeaEvent += methods.IdeaReportEvent;
            Report.AdvIdeaEvent += methods.AdvIdeaReportEvent;
            // The get and set events for the report index go to the same instance, so any index
            // value kept between them lives in that one object.
            Report.GetReportIndexEvent += methods.GetReportIndexEvent;
            Report.SetReportIndexEvent += methods.SetReportIndexEvent;
            Report.ResetUpdateTimeStampEvent += methods.ResetUpdateTimeStampEvent;
        }

    }
}
