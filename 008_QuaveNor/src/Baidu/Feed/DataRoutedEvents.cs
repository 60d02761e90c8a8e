using System;
using System.Collections.Generic;
using QuaveNor.Baidu.Feed.Model;
using QuaveNor.Model;
using EGetMaterialColumnType = QuaveNor.Feed.Baidu.EGetMaterialColumnType;
using AppinfoType = QuaveNor.Baidu.Feed.Model.AppinfoType;
using ImageInfo = QuaveNor.Baidu.Feed.Model.ImageInfo;
using ImageMd5Info = QuaveNor.Baidu.Feed.Model.ImageMd5Info;
using ImageFileInfo = QuaveNor.Baidu.Feed.Model.ImageFileInfo;

namespace QuaveNor.Baidu.Feed
{
    // The Baidu feed SDK's data events, in the form that 020 Prilarix.Data.V3.Baidufeed.DataManager.Init
    // hooks them (its client names these classes QuaveNor.Feed.Baidu.*). The SDK's own calls save what they
    // get through QuaveNor.DataManager.Methods, whose handlers (QuaveNor.DataMethods over FeedBaiduFeed) write
    // the same V3 BaiduFeed tables as the 020 handlers: the calls do not raise the save events as well, so no
    // row is written twice. Raised: Apps.ListEvent (Apps.QueryAppList; no slot saves the apps), the video
    // lookup (Video.GetVideoMd5Detail) and the report time-stamp reset (SdkManager.Init).

    public partial class Account
    {
        public static event DataRoutedEventHandler<AccountBfInfo> InfoEvent;
        public static event DataRoutedEventHandler<AccountBfInfo> EditEvent;
    }

    public partial class AtpFeed
    {
        public static event DataRoutedEventHandler<AtpFeedInfo> ListEvent;
        public static event DataRoutedEventHandler<AtpFeedInfo> EditEvent;
        public static event DataRoutedEventHandler<long> DeleteEvent;
    }

    public partial class CrowdFeed
    {
        public static event DataRoutedEventHandler<ExtAudienceInfo> ListEvent;
        public static event DataRoutedEventHandler<ExtAudienceInfo> EditEvent;
    }

    public partial class CustomMP
    {
        public static event DataRoutedEventHandler<CustomMPInfo> ListEvent;
        public static event DataRoutedEventHandler<CustomMPInfo> EditEvent;
        public static event DataRoutedEventHandler<long> DeleteEvent;
    }

    public partial class Group
    {
        public static event DataRoutedEventHandler<GroupBfInfo> ListEvent;
        public static event DataRoutedEventHandler<GroupBfInfo> EditEvent;
        public static event DataRoutedEventHandler<long> DeleteEvent;
    }

    public partial class Idea
    {
        public static event DataRoutedEventHandler<IdeaBfInfo> ListEvent;
        public static event DataRoutedEventHandler<IdeaBfInfo> EditEvent;
        public static event DataRoutedEventHandler<long> DeleteEvent;
    }

    public partial class Image
    {
        public static event DataRoutedEventHandler<ImageInfo> ListEvent;
        public static event DataRoutedEventHandler<ImageInfo> EditEvent;
        public static event DataRoutedEventHandler<long> DeleteEvent;
        public static event Func<Auth, long[], List<ImageMd5Info>> GetImageMd5ByImageIdEvent;
        public static event Func<Auth, bool, object[], List<ImageFileInfo>> GetImageMd5DetailEvent;
        public static event DataRoutedEventHandler<ImageMd5Info> ListImageMd5Event;
        public static event Func<Auth, long[], bool, int> DeleteImageMd5Event;
        public static event Func<Auth, string[], Dictionary<string, QuaveNor.Thumbnail.Size>> GetImageSizeEvent;
        public static event Func<Auth, string[], Dictionary<string, ImageFileInfo>> GetImageMd5ByUrlEvent;
        public static event Func<Auth, string[], Dictionary<string, ImageFileInfo>> GetDeletedImageByUrlEvent;
        public static event DataRoutedEventHandler<ImageFileInfo> ListDeleteImageEvent;
    }

    public partial class Ocpc
    {
        public static event DataRoutedEventHandler<OcpcTransFeedInfo> ListEvent;
        public static event DataRoutedEventHandler<long> DeleteEvent;

        /// <summary>
        /// 013 ConvControl's local saves and removals of conversion links (Ocpc.List(auth, infos),
        /// Ocpc.Delete(auth, id)): handed to the data store that hooks the events; 0 without one.
        /// </summary>
        public static int List(Auth auth, params OcpcTransFeedInfo[] datas) => ListEvent?.Invoke(auth, datas) ?? 0;
        public static int Delete(Auth auth, params long[] ids) => DeleteEvent?.Invoke(auth, ids) ?? 0;
    }

    public partial class Plan
    {
        public static event DataRoutedEventHandler<PlanBfInfo> ListEvent;
        public static event DataRoutedEventHandler<PlanBfInfo> EditEvent;
        public static event DataRoutedEventHandler<long> DeleteEvent;
    }

    public partial class Video
    {
        public static event DataRoutedEventHandler<VideoInfo> ListEvent;
        public static event DataRoutedEventHandler<VideoInfo> EditEvent;
        public static event DataRoutedEventHandler<long> DeleteEvent;
        public static event Func<Auth, long[], List<VideoMd5Info>> GetVideoMd5ByVideoIdEvent;
        public static event Func<Auth, EGetMaterialColumnType, object[], List<VideoFileInfo>> GetVideoMd5DetailEvent;
        public static event DataRoutedEventHandler<VideoMd5Info> ListVideoMd5Event;
        public static event Func<Auth, long[], bool, int> DeleteVideoMd5Event;
        public static event Func<Auth, string, string[]> GetMd5RelationEvent;
        public static event Func<Auth, string, string, int> ListMd5RelationEvent;

        /// <summary>
        /// The stored videos whose column mcType holds one of keys (the client's video lookups by id, url
        /// or md5), answered by the data store that hooks GetVideoMd5DetailEvent; an empty list without one.
        /// </summary>
        public static List<VideoFileInfo> GetVideoMd5Detail(Auth auth, EGetMaterialColumnType mcType, params object[] keys)
        {
            return GetVideoMd5DetailEvent?.Invoke(auth, mcType, keys) ?? new List<VideoFileInfo>();
        }
    }

    public partial class WtpFeed
    {
        public static event DataRoutedEventHandler<WtpFeedInfo> ListEvent;
        public static event DataRoutedEventHandler<WtpFeedInfo> EditEvent;
        public static event DataRoutedEventHandler<long> DeleteEvent;
    }

    public partial class TraceUrl
    {
        public static event DataRoutedEventHandler<BribevikSiteInfo> ListEvent;
        public static event DataRoutedEventHandler<long> DeleteEvent;
    }

    public partial class Apps
    {
        public static event DataRoutedEventHandler<AppinfoType> ListEvent;
        public static event DataRoutedEventHandler<long> DeleteEvent;
    }

    public partial class Report
    {
        public static event DataRoutedEventHandler<AccountBfReport> AccountEvent;
        public static event DataRoutedEventHandler<PlanBfReport> PlanEvent;
        public static event DataRoutedEventHandler<GroupBfReport> GroupEvent;
        public static event DataRoutedEventHandler<IdeaBfReport> IdeaEvent;
        public static event Func<Auth, EReportType, ReportIndex> GetReportIndexEvent;
        public static event Func<Auth, EReportType, DateTime, DateTime, DateTime?, int> SetReportIndexEvent;
        public static event Func<Auth, EReportType, DateTime, DateTime, int> StatisReportEvent;
        public static event Action<Auth, EReportType> ResetUpdateTimeStampEvent;

        /// <summary>
        /// Raises ResetUpdateTimeStampEvent (SdkManager.Init hands it to ConfigEvents.ResetUpdateTimeStampEvent).
        /// </summary>
        public static void OnResetUpdateTimeStamp(Auth auth, EReportType rType)
        {
            ResetUpdateTimeStampEvent?.Invoke(auth, rType);
        }
    }
}
