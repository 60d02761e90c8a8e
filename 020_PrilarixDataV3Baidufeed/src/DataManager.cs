/*
 * Connects the Baidu feed SDK to one shared handler object. A static constructor creates a single
 * DataMethods instance, and Init first initializes the SDK manager and then attaches that
 * instance's methods to the SDK's static events. The list and edit events of every table go to two
 * shared handlers, while each delete and report event gets a handler of its own. The handlers on
 * Methods answer events only after Init has attached them.
 */
using QuaveNor;
using QuaveNor.Feed;
using QuaveNor.Feed.Baidu;
using QuaveNor.Baidu.Feed.Model;
using QuaveNor.Thumbnail;

namespace Prilarix.Data.V3.Baidufeed {
	// The Baidu feed SDK's classes (008 QuaveNor.Baidu.Feed), named plainly: QuaveNor holds a Report and a
	// SdkManager of its own, and this namespace the tables Account, Group, Idea, Plan and Video (named through FeedSdk).
	using FeedSdk = QuaveNor.Baidu.Feed;
	using SdkManager = QuaveNor.Baidu.Feed.SdkManager;
	using AtpFeed = QuaveNor.Baidu.Feed.AtpFeed;
	using CrowdFeed = QuaveNor.Baidu.Feed.CrowdFeed;
	using CustomMP = QuaveNor.Baidu.Feed.CustomMP;
	using Image = QuaveNor.Baidu.Feed.Image;
	using Ocpc = QuaveNor.Baidu.Feed.Ocpc;
	using WtpFeed = QuaveNor.Baidu.Feed.WtpFeed;
	using TraceUrl = QuaveNor.Baidu.Feed.TraceUrl;
	using Apps = QuaveNor.Baidu.Feed.Apps;
	using Report = QuaveNor.Baidu.Feed.Report;

	/// <summary>
	/// Holds only static members and keeps no per-instance state.
	/// </summary>
	public class DataManager {		
		/// <summary>
		/// This is the one handler instance that every subscription in Init points to. It is
		/// readonly and set only in the static constructor, so the same object serves every event
		/// for the life of the process.
		/// </summary>
		private static readonly DataMethods methods;		
		public static DataMethods Methods {
			get {
				return methods;
			}
		}		
		/// <summary>
		/// Runs before the first use of DataManager, so Methods is non-null even when Init has not
		/// been called yet.
		/// </summary>
		static DataManager() {
			methods = new DataMethods();
		}
        /// <summary>
        /// Each call adds another subscription to every event, so calling Init twice makes each
        /// handler run twice per raised event.
        /// </summary>
        public static void Init()
        {
            // Runs before any handler is attached.
            SdkManager.Init();
			// EditEvent takes the edit events of Account, AtpFeed, CrowdFeed, CustomMP, Group,
			// Idea, Image, Plan, Video and WtpFeed alike.
			FeedSdk.Account.InfoEvent+=methods.InfoEvent;
			FeedSdk.Account.EditEvent+=methods.EditEvent;
			// ListEvent takes the list events of every table, including the image MD5, video MD5
			// and deleted-image lists.
			AtpFeed.ListEvent+=methods.ListEvent;
			AtpFeed.DeleteEvent+=methods.DeleteAtpFeedEvent;
			AtpFeed.EditEvent+=methods.EditEvent;
			CrowdFeed.ListEvent+=methods.ListEvent;
			CrowdFeed.EditEvent+=methods.EditEvent;
			CustomMP.ListEvent+=methods.ListEvent;
			CustomMP.EditEvent+=methods.EditEvent;
			CustomMP.DeleteEvent+=methods.DeleteMpFeedEvent;
			FeedSdk.Group.ListEvent+=methods.ListEvent;
			FeedSdk.Group.EditEvent+=methods.EditEvent;
			FeedSdk.Group.DeleteEvent+=methods.DeleteGroupEvent;
			FeedSdk.Idea.ListEvent+=methods.ListEvent;
			FeedSdk.Idea.EditEvent+=methods.EditEvent;
			FeedSdk.Idea.DeleteEvent+=methods.DeleteIdeaEvent;
			Image.ListEvent+=methods.ListEvent;
			Image.EditEvent+=methods.EditEvent;
			Image.DeleteEvent+=methods.DeleteImageEvent;
			Image.GetImageMd5ByImageIdEvent+=methods.GetImageMd5ByImageIdEvent;
			Image.GetImageMd5DetailEvent+=methods.GetImageMd5DetailEvent;
			Image.ListImageMd5Event+=methods.ListEvent;
			Image.DeleteImageMd5Event+=methods.DeleteImageMd5Event;
			Image.GetImageSizeEvent+=methods.GetImageSizeEvent;
			Image.GetImageMd5ByUrlEvent+=methods.GetImageMd5ByUrlEvent;
			Image.GetDeletedImageByUrlEvent+=methods.GetDeletedImageByUrlEvent;
			Image.ListDeleteImageEvent+=methods.ListEvent;
			Ocpc.ListEvent+=methods.ListEvent;
			Ocpc.DeleteEvent+=methods.DeleteOcpcEvent;
			FeedSdk.Plan.ListEvent+=methods.ListEvent;
			FeedSdk.Plan.EditEvent+=methods.EditEvent;
			FeedSdk.Plan.DeleteEvent+=methods.DeletePlanEvent;
			FeedSdk.Video.ListEvent+=methods.ListEvent;
			FeedSdk.Video.EditEvent+=methods.EditEvent;
			FeedSdk.Video.DeleteEvent+=methods.DeleteVideoEvent;
			FeedSdk.Video.GetVideoMd5ByVideoIdEvent+=methods.GetVideoMd5ByVideoIdEvent;
			FeedSdk.Video.GetVideoMd5DetailEvent+=methods.GetVideoMd5DetailEvent;
			FeedSdk.Video.ListVideoMd5Event+=methods.ListEvent;
			FeedSdk.Video.DeleteVideoMd5Event+=methods.DeleteVideoMd5Event;
			FeedSdk.Video.GetMd5RelationEvent += methods.GetMd5RelationEvent;
			// ListMd5RelationEvent is the one list event here that is routed to its own handler
			// rather than to ListEvent.
			FeedSdk.Video.ListMd5RelationEvent += methods.ListMd5RelationEvent;
			WtpFeed.ListEvent+=methods.ListEvent;
			WtpFeed.EditEvent+=methods.EditEvent;
			WtpFeed.DeleteEvent+=methods.DeleteWtpFeedEvent;
			TraceUrl.ListEvent+=methods.ListEvent;
			TraceUrl.DeleteEvent+=methods.DeleteBribevikSiteEvent;
			Apps.ListEvent+=methods.ListEvent;
			Apps.DeleteEvent+=methods.DeleteAppFeedEvent;
			// Each report event has its own handler, covering account, plan, group and idea
			// reports, getting and setting the report index, statistics and the timestamp reset.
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
