using QuaveNor;
using QuaveNor.Feed;
using QuaveNor.Feed.Baidu;
using QuaveNor.Baidu.Feed.Model;
using QuaveNor.Thumbnail;

namespace Prilarix.Data.V3.Baidufeed {
	/// <summary>
	/// Static hub that routes platform client events to one shared DataMethods instance.
	/// </summary>
	public class DataManager {		
		private static readonly DataMethods methods;		
		public static DataMethods Methods {
			get {
				return methods;
			}
		}		
		/// <summary>
		/// Built once per process, so every handler wired in Init shares the same methods object.
		/// </summary>
		static DataManager() {
			methods = new DataMethods();
		}
        /// <summary>
        /// Call once at startup. Each call adds every handler again, so a second call makes each
        /// event run its handler twice.
        /// </summary>
        public static void Init()
        {
            // Runs before any handler is attached, so the client is set up first.
            SdkManager.Init();
			Account.InfoEvent+=methods.InfoEvent;
			Account.EditEvent+=methods.EditEvent;
			// ListEvent is shared across entity types; the single handler must cope with every
			// list payload.
			AtpFeed.ListEvent+=methods.ListEvent;
			AtpFeed.DeleteEvent+=methods.DeleteAtpFeedEvent;
			AtpFeed.EditEvent+=methods.EditEvent;
			CrowdFeed.ListEvent+=methods.ListEvent;
			CrowdFeed.EditEvent+=methods.EditEvent;
			CustomMP.ListEvent+=methods.ListEvent;
			CustomMP.EditEvent+=methods.EditEvent;
			CustomMP.DeleteEvent+=methods.DeleteMpFeedEvent;
			Group.ListEvent+=methods.ListEvent;
			Group.EditEvent+=methods.EditEvent;
			Group.DeleteEvent+=methods.DeleteGroupEvent;
			Idea.ListEvent+=methods.ListEvent;
			Idea.EditEvent+=methods.EditEvent;
			Idea.DeleteEvent+=methods.DeleteIdeaEvent;
			Image.ListEvent+=methods.ListEvent;
			Image.EditEvent+=methods.EditEvent;
			Image.DeleteEvent+=methods.DeleteImageEvent;
			Image.GetImageMd5ByImageIdEvent+=methods.GetImageMd5ByImageIdEvent;
			Image.GetImageMd5DetailEvent+=methods.GetImageMd5DetailEvent;
			// The MD5 and deleted-image lists reuse the general list handler instead of a handler
			// of their own.
			Image.ListImageMd5Event+=methods.ListEvent;
			Image.DeleteImageMd5Event+=methods.DeleteImageMd5Event;
			Image.GetImageSizeEvent+=methods.GetImageSizeEvent;
			Image.GetImageMd5ByUrlEvent+=methods.GetImageMd5ByUrlEvent;
			Image.GetDeletedImageByUrlEvent+=methods.GetDeletedImageByUrlEvent;
			Image.ListDeleteImageEvent+=methods.ListEvent;
			Ocpc.ListEvent+=methods.ListEvent;
			Plan.ListEvent+=methods.ListEvent;
			Plan.EditEvent+=methods.EditEvent;
			Plan.DeleteEvent+=methods.DeletePlanEvent;
			Video.ListEvent+=methods.ListEvent;
			Video.EditEvent+=methods.EditEvent;
			Video.DeleteEvent+=methods.DeleteVideoEvent;
			Video.GetVideoMd5ByVideoIdEvent+=methods.GetVideoMd5ByVideoIdEvent;
			Video.GetVideoMd5DetailEvent+=methods.GetVideoMd5DetailEvent;
			Video.ListVideoMd5Event+=methods.ListEvent;
			Video.DeleteVideoMd5Event+=methods.DeleteVideoMd5Event;
			// The MD5 relation lookups have their own handlers, unlike the MD5 list above.
			Video.GetMd5RelationEvent += methods.GetMd5RelationEvent;
			Video.ListMd5RelationEvent += methods.ListMd5RelationEvent;
			WtpFeed.ListEvent+=methods.ListEvent;
			WtpFeed.EditEvent+=methods.EditEvent;
			WtpFeed.DeleteEvent+=methods.DeleteWtpFeedEvent;
			TraceUrl.ListEvent+=methods.ListEvent;
			TraceUrl.DeleteEvent+=methods.DeleteBribevikSiteEvent;
			Apps.ListEvent+=methods.ListEvent;
			Apps.DeleteEvent+=methods.DeleteAppFeedEvent;
			// Report events go to separate handlers, one per level and one each for the stored
			// report index and timestamp reset.
			Report.AccountEvent+=methods.AccountReportEvent;
			Report.PlanEvent+=methods.PlanReportEvent;
			Report.GroupEvent+=methods.GroupReportEvent;
			Report.IdeaEvent+=methods.IdeaReportEvent;
			Report.GetReportIndexEvent+=methods.GetReportIndexEvent;
			Report.SetReportIndexEvent+=methods.SetReportIndexEvent;
			Report.StatisReportEvent+=methods.StatisReportEvent;
			Report.ResetUpdateTimeStampEvent+=methods.ResetUpdateTimeStampEvent;
		}
    }
}
