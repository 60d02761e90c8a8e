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
            // NoInlining keeps this getter an actual call on every access, so callers always reach
            // the single shared DataMethods instance through this class.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => methods;
        }


        /// <summary>
        /// NoInlining keeps Init an actual method call instead of letting its body be inlined into
        /// the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Init()
        {
            // The SDK is initialized before any handler is attached, so every event subscription
            // below happens after SdkManager.Init has returned.
            SdkManager.Init();

            // Init is not guarded against repeat calls. Each call adds every handler again, and a
            // second call makes each event run its handler twice.
            Account.InfoEvent += methods.InfoEvent;
            // EditEvent is shared by the account, plan, group, DMP, app, target, video and hosting
            // edits. It also handles group put-status changes, so it must accept the arguments of
            // all of these events.
            Account.EditEvent += methods.EditEvent;
            Account.ListWhiteListEvent += methods.ListListWhiteListEvent;
            Account.DeleteWhiteListEvent += methods.DeleteWhiteListEvent;

            // ListEvent is shared by plan, group, app and hosting lists. Any change to it affects
            // all four.
            Plan.ListEvent += methods.ListEvent;
            Plan.EditEvent += methods.EditEvent;
            Plan.DeleteEvent += methods.DeletePlanEvent;
            Plan.UpdateHostingProjectEvent += methods.UpdateHostingProjectEvent;

            Group.ListEvent += methods.ListEvent;
            Group.EditEvent += methods.EditEvent;
            Group.DeleteEvent += methods.DeleteGroupEvent;
            Group.EditPutStatusEvent += methods.EditEvent;
            Group.DeleteTargetingEvent += methods.DeleteTargetingEvent;

            Idea.ListIdeaEvent += methods.ListIdeaEvent;
            Idea.ListProgramIdeaEvent += methods.ListProgramIdeaEvent;
            Idea.EditIdeaEvent += methods.EditIdeaEvent;
            Idea.EditProgramIdeaEvent += methods.EditProgramIdeaEvent;
            // Changes to a creative's put status go to the same handler as ordinary creative
            // edits.
            Idea.EditPutStatusEvent += methods.EditIdeaEvent;
            Idea.DeleteIdeaEvent += methods.DeleteIdeaEvent;
            Idea.DeleteProgramIdeaEvent += methods.DeleteProgramIdeaEvent;
            Idea.ListActionBarTextEvent += methods.ListActionBarTextEvent;
            Idea.DeleteActionBarTextEvent += methods.DeleteActionBarTextEvent;
            Idea.ListCreativeCategoryEvent += methods.ListCreativeCategoryEvent;
            Idea.DeleteCreativeCategoryEvent += methods.DeleteCreativeCategoryEvent;

            Dmp.EditEvent += methods.EditEvent;
            Dmp.DeleteEvent += methods.DeleteDMPEvent;
            Dmp.ListEvent += methods.ListDMPEvent;

            App.ListEvent += methods.ListEvent;
            App.EditEvent += methods.EditEvent;
            App.DeleteEvent += methods.DeleteAppEvent;

            Image.ListEvent += methods.ListImageEvent;
            Image.DeleteEvent += methods.DeleteImageEvent;
            Image.DeleteImageMd5Event += methods.DeleteImageMd5Event;
            Image.GetImageMd5ByImageIdEvent += methods.GetImageMd5ByImageIdEvent;
            Image.ListImageMd5Event += methods.ListImageMd5Event;
            Image.GetImageMd5DetailEvent += methods.GetImageMd5DetailEvent;

            Lp.ListPageEvent += methods.ListPageEvent;
            Lp.DeleteEvent += methods.DeletePageEvent;

            Gw.ListPageGroupEvent += methods.ListPageGroupEvent;
            Gw.DeleteEvent += methods.DeletePageGroupEvent;

            Target.ListEvent += methods.ListTargetEvent;
            Target.EditEvent += methods.EditEvent;
            Target.DeleteEvent += methods.DeleteTargetEvent;

            Tool.ListTargetingTagsEvent += methods.ListTargetingTagsEvent;
            Tool.DeleteTargetingTagsEvent += methods.DeleteTargetingTagsEvent;
            Tool.ListKeyFrameEvent += methods.ListKeyFrame;
            Tool.ListConvInfoEvent += methods.ListConvInfo;
            Tool.DeleteConvInfoEvent += methods.DeleteConvInfoEvent;
            Tool.ListBehaviorEvent += methods.ListBehavior;
            Tool.DeleteBehaviorEvent += methods.DeleteBehaviorEvent;
            Tool.ListInterestEvent += methods.ListInterest;
            Tool.DeleteInterestEvent += methods.DeleteInterestEvent;
            Tool.ListCreativeWordEvent += methods.ListCreativeWordEvent;
            Tool.DeleteCreativeWordEvent += methods.DeleteCreativeWordEvent;

            Video.ListEvent += methods.ListVideoEvent;
            Video.EditEvent += methods.EditEvent;
            Video.DeleteEvent += methods.DeleteVideoEvent;
            Video.DeleteVideoMd5Event += methods.DeleteVideoMd5Event;
            Video.GetVideoMd5ByVideoIdEvent += methods.GetVideoMd5ByVideoIdEvent;
            Video.ListMd5Event += methods.ListMd5Event;
            Video.GetVideoMd5DetailEvent += methods.GetVideoMd5DetailEvent;

            Hosting.ListEvent += methods.ListEvent;
            Hosting.EditEvent += methods.EditEvent;
            Hosting.DeleteEvent += methods.DeleteHostingProjectEvent;

            Report.AccountEvent += methods.AccountReporEvent;
            Report.PlanEvent += methods.PlanReporEvent;
            Report.GroupEvent += methods.GroupReporEvent;
            Report.IdeaEvent += methods.IdeaReportEvent;
            Report.AdvIdeaEvent += methods.AdvIdeaReportEvent;
            // The report index getter and setter, and the timestamp reset, all go to the shared
            // methods instance, so report progress is kept in one place for every report level.
            Report.GetReportIndexEvent += methods.GetReportIndexEvent;
            Report.SetReportIndexEvent += methods.SetReportIndexEvent;
            Report.ResetUpdateTimeStampEvent += methods.ResetUpdateTimeStampEvent;
        }

    }
}
