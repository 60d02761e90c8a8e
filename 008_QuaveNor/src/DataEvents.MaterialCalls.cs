/*
 * Passes batched add, update, delete and list requests for many advertising model types to
 * delegate members of this class, so the handlers attached to those delegates do the real storage
 * work. Every method first checks its array argument: a null array returns 0 or a new empty list,
 * and the delegate is not called. Otherwise the delegate is called through ?.Invoke, so a missing
 * handler gives the same 0 or empty list as a null array. Methods that share a name are overloads
 * split by element type, and some of them feed different delegates. Auth is never checked here and
 * always goes straight to the handler.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using QuaveNor.Toutiao;
using QuaveNor.Model;

namespace QuaveNor
{
    public partial class DataEvents
    {
        /// <summary>
        /// Because ids is a params array, calling this with no ids passes an empty long[] rather
        /// than null, so the handler still runs with zero ids. Only an explicit null array stops at
        /// the guard and returns 0. The int result comes from the handler, so a 0 can mean no
        /// handler, a null array, or a handler that counted nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int FlowPackageInfo_DeleteArray(Auth auth, params long[] ids)
        {
            if (ids == null)
            {
                return 0;
            }
            // If several handlers are attached to this delegate, Invoke runs each of them in order
            // and returns only the last handler's int.
            return FlowPackageInfo_DeleteArrayEvent?.Invoke(auth, ids) ?? 0;
        }

        /// <summary>
        /// Not a params method, so the caller must pass an array. An empty array is passed on
        /// unchanged. The same array instance reaches the handler, so any changes the handler makes
        /// to its elements are visible to the caller afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int FlowPackageInfo_AddArray(Auth auth, FlowPackageInfo[] infoArray)
        {
            if (infoArray == null)
            {
                return 0;
            }
            return FlowPackageInfo_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AppManagementInfo_AddArray(Auth auth, AppManagementInfo[] infoArray)
        {
            if (infoArray == null)
            {
                return 0;
            }
            return AppManagementInfo_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        /// <summary>
        /// These ids are strings, while the other delete above takes long ids.
        /// AppManagementInfo_DeleteArray(auth, null) binds null to the whole string[] and returns 0
        /// at the guard. Passing (string)null instead builds a one-element array holding null, and
        /// that array is passed to the handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AppManagementInfo_DeleteArray(Auth auth, params string[] ids)
        {
            if (ids == null)
            {
                return 0;
            }
            return AppManagementInfo_DeleteArrayEvent?.Invoke(auth, ids) ?? 0;
        }

        /// <summary>
        /// Uses the same element type as AdConvertInfo_UpdateArray but a separate delegate, so the
        /// method name alone decides whether the add or the update handler runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AdConvertInfo_AddArray(Auth auth, ToolsAdConvertCreateInfo[] infoArray)
        {
            if (infoArray == null)
            {
                return 0;
            }
            return AdConvertInfo_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int SiteList_AddArray(Auth auth, SiteList[] infoArray)
        {
            if (infoArray == null)
            {
                return 0;
            }
            return SiteList_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        /// <summary>
        /// Long-keyed delete for the same records as AdConvertInfo_AddArray; an empty params call
        /// still reaches the handler with an empty array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AdConvertInfo_DeleteArray(Auth auth, params long[] ids)
        {
            if (ids == null)
            {
                return 0;
            }
            return AdConvertInfo_DeleteArrayEvent?.Invoke(auth, ids) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AdConvertInfo_UpdateArray(Auth auth, ToolsAdConvertCreateInfo[] infoArray)
        {
            if (infoArray == null)
            {
                return 0;
            }
            return AdConvertInfo_UpdateArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        /// <summary>
        /// Update pairs with FlowPackageInfo_AddArray and FlowPackageInfo_DeleteArray; all three
        /// use their own delegates, so attaching only one handler leaves the other two returning 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int FlowPackageInfo_UpdateArray(Auth auth, FlowPackageInfo[] infoArray)
        {
            if (infoArray == null)
            {
                return 0;
            }
            return FlowPackageInfo_UpdateArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        /// <summary>
        /// One of three ImageInfo_AddArray overloads, and the compiler picks one by the array's
        /// element type. A bare null argument matches all three overloads and will not compile
        /// without a cast. This overload feeds ImageInfo_AddArray_Ex. ImagesInfo_AddArray takes the
        /// same element type but feeds ImagesInfo_AddArrayEvent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ImageInfo_AddArray(Auth auth, Toutiao.Model.ImageInfo[] infoArray)
        {
            if (infoArray == null)
            {
                return 0;
            }
            return ImageInfo_AddArray_Ex?.Invoke(auth, infoArray) ?? 0;
        }

        /// <summary>
        /// With params object[], a string[] argument is passed as is through array covariance. A
        /// long[] cannot convert to object[], so ImagesInfo_DeleteArray(auth, new long[] { 5, 6 })
        /// sends the handler a one-element array whose only item is the long[]. The handler then
        /// sees one id, not two.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ImagesInfo_DeleteArray(Auth auth, params object[] ids)
        {
            if (ids == null)
            {
                return 0;
            }
            return ImageInfo_DeleteArrayEvent?.Invoke(auth, ids) ?? 0;
        }

        /// <summary>
        /// Note the plural in the delegate name, CreativeWordsInfo_AddArrayEvent, which differs
        /// from this method's singular name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int CreativeWordInfo_AddArray(Auth auth, ToolsCreativeWordInfo[] infoArray)
        {
            if (infoArray == null)
            {
                return 0;
            }
            return CreativeWordsInfo_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DmpDataCustomAudience_DeleteArray(Auth auth, params long[] ids)
        {
            if (ids == null)
            {
                return 0;
            }
            return DmpDataCustomAudience_DeleteArrayEvent?.Invoke(auth, ids) ?? 0;
        }

        /// <summary>
        /// String-keyed delete; DataSourceInfo_AddArray takes DmpDataSourceReadItem elements, so
        /// the handler must match those items by a string key.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DataSourceInfo_DeleteArray(Auth auth, params string[] ids)
        {
            if (ids == null)
            {
                return 0;
            }
            return DataSourceInfo_DeleteArrayEvent?.Invoke(auth, ids) ?? 0;
        }

        /// <summary>
        /// Same element type as the ImageInfo_AddArray overload above, but this method feeds
        /// ImagesInfo_AddArrayEvent. Calling the wrong one of the two sends the batch to a
        /// different handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ImagesInfo_AddArray(Auth auth, Toutiao.Model.ImageInfo[] infoArray)
        {
            if (infoArray == null)
            {
                return 0;
            }
            return ImagesInfo_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DataSourceInfo_AddArray(Auth auth, DmpDataSourceReadItem[] infoArray)
        {
            if (infoArray == null)
            {
                return 0;
            }
            return DataSourceInfo_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int CustomAudienceInfo_AddArray(Auth auth, CustomAudience[] infoArray)
        {
            if (infoArray == null)
            {
                return 0;
            }
            return CustomAudienceInfo_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        /// <summary>
        /// Feeds VideoInfo_AddArray_Event, with an underscore before Event. The overloads further
        /// down use VideoBfInfo_AddArrayEvent and VideoInfo_AddArrayEvent, so each element type
        /// reaches its own handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int VideoInfo_AddArray(Auth auth, Toutiao.Model.VideoInfo[] infoArray)
        {
            if (infoArray == null)
            {
                return 0;
            }
            return VideoInfo_AddArray_Event?.Invoke(auth, infoArray) ?? 0;
        }

        /// <summary>
        /// Same object[] rules as ImagesInfo_DeleteArray: a long[] argument arrives wrapped as a
        /// single element, while a string[] arrives unwrapped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int VideosInfo_DeleteArray(Auth auth, params object[] ids)
        {
            if (ids == null)
            {
                return 0;
            }
            return VideosInfo_DeleteArrayEvent?.Invoke(auth, ids) ?? 0;
        }

        /// <summary>
        /// Despite the name, this takes ToolsVideoGetInfo rather than VideoInfo elements and feeds
        /// VideosInfo_AddArray_Ex.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int VideosInfo_AddArray(Auth auth, Toutiao.Model.ToolsVideoGetInfo[] infoArray)
        {
            if (infoArray == null)
            {
                return 0;
            }
            return VideosInfo_AddArray_Ex?.Invoke(auth, infoArray) ?? 0;
        }

        /// <summary>
        /// This method and the three after it follow the _Ex delegate naming, and
        /// ToolsIndustryInfo_AddArray uses an Event delegate; each keeps the null-array-returns-0
        /// rule.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ToolsLogSearchInfo_AddArray(Auth auth, Log[] infoArray)
        {
            if (infoArray == null)
            {
                return 0;
            }
            return ToolsLogSearchInfo_AddArray_Ex?.Invoke(auth, infoArray) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ToolsRegionInfo_AddArray(Auth auth, ToolsRegionGetItem[] infoArray)
        {
            if (infoArray == null)
            {
                return 0;
            }
            return ToolsRegionInfo_AddArray_Ex?.Invoke(auth, infoArray) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AdvertiserGoodsInfo_AddArray(Auth auth, ToolsAdvertiserGoodsListItem[] infoArray)
        {
            if (infoArray == null)
            {
                return 0;
            }
            return AdvertiserGoodsInfo_AddArray_Ex?.Invoke(auth, infoArray) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ToolsIndustryInfo_AddArray(Auth auth, ToolsAdIndustryGetItem[] infoArray)
        {
            if (infoArray == null)
            {
                return 0;
            }
            return ToolsIndustryInfo_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        /// <summary>
        /// Add side of the image MD5 group; ImageTtMd5_DeleteArray, ImageTtMd5_ListArray and
        /// ImageTtMd5_DetailListArray work on the same data through their own delegates.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ImageTtMd5_AddArray(Auth auth, Toutiao.Model.ImageMd5Info[] infoArray)
        {
            if (infoArray == null)
            {
                return 0;
            }
            return ImageTtMd5_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        /// <summary>
        /// Not params, so callers pass an object[] explicitly; isEqual defaults to true and is
        /// passed on unchanged as the handler's third argument. The meaning of the flag belongs to
        /// the handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ImageTtMd5_DeleteArray(Auth auth, object[] infoArray, bool isEqual = true)
        {
            if (infoArray == null)
            {
                return 0;
            }
            return ImageTtMd5_DeleteArrayEvent?.Invoke(auth, infoArray, isEqual) ?? 0;
        }

        /// <summary>
        /// Never returns null. Both a null array and a missing handler produce a new empty list
        /// each time, so a caller can add to that list without affecting any other caller. A list
        /// that the handler returns is passed back as is, not copied.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<Toutiao.Model.ImageMd5Info> ImageTtMd5_ListArray(Auth auth, params long[] infoArray)
        {
            if (infoArray == null)
            {
                return new List<Toutiao.Model.ImageMd5Info>();
            }
            return ImageTtMd5_ListArrayEvent?.Invoke(auth, infoArray) ?? new List<Toutiao.Model.ImageMd5Info>();
        }

        /// <summary>
        /// sKeyType comes before the params array, so it must always be given and is passed to the
        /// handler unchanged. A call with only auth and sKeyType sends an empty object[], not null,
        /// and the long[] wrapping rule of ImagesInfo_DeleteArray also applies here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<Toutiao.Model.ImageFileInfo> ImageTtMd5_DetailListArray(Auth auth, BrilaViaKeyType sKeyType, params object[] infoArray)
        {
            if (infoArray == null)
            {
                return new List<Toutiao.Model.ImageFileInfo>();
            }
            return ImageTtMd5_DetailListArrayEvent?.Invoke(auth, sKeyType, infoArray) ?? new List<Toutiao.Model.ImageFileInfo>();
        }

        /// <summary>
        /// Video counterpart of ImageTtMd5_AddArray; the delete, list and detail-list methods below
        /// mirror the image ones argument for argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int VideoTtMd5_AddArray(Auth auth, Toutiao.Model.VideoMd5Info[] infoArray)
        {
            if (infoArray == null)
            {
                return 0;
            }
            return VideoTtMd5_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        /// <summary>
        /// Same explicit object[] and isEqual = true default as ImageTtMd5_DeleteArray, forwarded
        /// to the video delegate.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int VideoTtMd5_DeleteArray(Auth auth, object[] infoArray, bool isEqual = true)
        {
            if (infoArray == null)
            {
                return 0;
            }
            return VideoTtMd5_DeleteArrayEvent?.Invoke(auth, infoArray, isEqual) ?? 0;
        }

        /// <summary>
        /// Returns a new empty list on a null array or when no handler is attached, so callers can
        /// iterate the result without a null check.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<Toutiao.Model.VideoMd5Info> VideoTtMd5_ListArray(Auth auth, params long[] infoArray)
        {
            if (infoArray == null)
            {
                return new List<Toutiao.Model.VideoMd5Info>();
            }
            return VideoTtMd5_ListArrayEvent?.Invoke(auth, infoArray) ?? new List<Toutiao.Model.VideoMd5Info>();
        }

        /// <summary>
        /// sKeyType is forwarded unchanged ahead of the items, as in ImageTtMd5_DetailListArray.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<Toutiao.Model.VideoFileInfo> VideoTtMd5_DetailListArray(Auth auth, BrilaViaKeyType sKeyType, params object[] infoArray)
        {
            if (infoArray == null)
            {
                return new List<Toutiao.Model.VideoFileInfo>();
            }
            return VideoTtMd5_DetailListArrayEvent?.Invoke(auth, sKeyType, infoArray) ?? new List<Toutiao.Model.VideoFileInfo>();
        }

        /// <summary>
        /// Start of the CrowdFeedInfo group; it is updated through CrowdFeedInfo_UpdateArray and
        /// deleted by long id through CrowdFeedInfo_DeleteArray further down.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int CrowdFeedInfo_AddArray(Auth auth, Baidu.Feed.Model.CrowdFeedInfo[] infoArray)
        {
            if (infoArray == null)
            {
                return 0;
            }
            return CrowdFeedInfo_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        /// <summary>
        /// Takes BfCrowdInfo elements and feeds AuFeedInfo_AddArrayEvent; the method, element and
        /// delegate names do not share one stem.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AuCrowdFeedInfo_AddArray(Auth auth, Baidu.Feed.Model.BfCrowdInfo[] infoArray)
        {
            if (infoArray == null)
            {
                return 0;
            }
            return AuFeedInfo_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int CrowdFeedInfo_UpdateArray(Auth auth, Baidu.Feed.Model.CrowdFeedInfo[] infoArray)
        {
            if (infoArray == null)
            {
                return 0;
            }
            return CrowdFeedInfo_UpdateArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        /// <summary>
        /// The AtpFeedInfo, WtpFeedInfo, CustomMPInfo and OcpcTransFeedInfo groups each pair an add
        /// with an update on the same element type, using separate delegates.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AtpFeedInfo_AddArray(Auth auth, Baidu.Feed.Model.AtpFeedInfo[] infoArray)
        {
            if (infoArray == null)
            {
                return 0;
            }
            return AtpFeedInfo_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AtpFeedInfo_UpdateArray(Auth auth, Baidu.Feed.Model.AtpFeedInfo[] infoArray)
        {
            if (infoArray == null)
            {
                return 0;
            }
            return AtpFeedInfo_UpdateArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int WtpFeedInfo_AddArray(Auth auth, Baidu.Feed.Model.WtpFeedInfo[] infoArray)
        {
            if (infoArray == null)
            {
                return 0;
            }
            return WtpFeedInfo_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int WtpFeedInfo_UpdateArray(Auth auth, Baidu.Feed.Model.WtpFeedInfo[] infoArray)
        {
            if (infoArray == null)
            {
                return 0;
            }
            return WtpFeedInfo_UpdateArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int CustomMPInfo_AddArray(Auth auth, Baidu.Feed.Model.CustomMPInfo[] infoArray)
        {
            if (infoArray == null)
            {
                return 0;
            }
            return CustomMPInfo_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int CustomMPInfo_UpdateArray(Auth auth, Baidu.Feed.Model.CustomMPInfo[] infoArray)
        {
            if (infoArray == null)
            {
                return 0;
            }
            return CustomMPInfo_UpdateArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int OcpcTransFeedInfo_AddArray(Auth auth, Baidu.Feed.Model.OcpcTransFeedInfo[] infoArray)
        {
            if (infoArray == null)
            {
                return 0;
            }
            return OcpcTransFeedInfo_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int OcpcTransFeedInfo_UpdateArray(Auth auth, Baidu.Feed.Model.OcpcTransFeedInfo[] infoArray)
        {
            if (infoArray == null)
            {
                return 0;
            }
            return OcpcTransFeedInfo_UpdateArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        /// <summary>
        /// Overload picked for VideoInfo arrays from the feed model namespace; it feeds
        /// VideoBfInfo_AddArrayEvent rather than either VideoInfo delegate used by the other
        /// overloads.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int VideoInfo_AddArray(Auth auth, Baidu.Feed.Model.VideoInfo[] infoArray)
        {
            if (infoArray == null)
            {
                return 0;
            }
            return VideoBfInfo_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int VideoInfo_UpdateArray(Auth auth, Baidu.Feed.Model.VideoInfo[] infoArray)
        {
            if (infoArray == null)
            {
                return 0;
            }
            return VideoBfInfo_UpdateArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        /// <summary>
        /// Second ImageInfo_AddArray overload, which feeds ImageBfInfo_AddArrayEvent; overload
        /// resolution on the element type alone decides between this and the other two.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ImageInfo_AddArray(Auth auth, Baidu.Feed.Model.ImageInfo[] infoArray)
        {
            if (infoArray == null)
            {
                return 0;
            }
            return ImageBfInfo_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ImageInfo_UpdateArray(Auth auth, Baidu.Feed.Model.ImageInfo[] infoArray)
        {
            if (infoArray == null)
            {
                return 0;
            }
            return ImageBfInfo_UpdateArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int VideoCoverImage_AddArray(Auth auth, Baidu.Feed.Model.VideoCoverImage[] infoArray)
        {
            if (infoArray == null)
            {
                return 0;
            }
            return VideoCoverImage_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        /// <summary>
        /// The params long[] here is named infoArray but carries ids. Calling with no ids sends an
        /// empty array to CrowdFeedInfo_DeleteArrayEvent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int CrowdFeedInfo_DeleteArray(Auth auth, params long[] infoArray)
        {
            if (infoArray == null)
            {
                return 0;
            }
            return CrowdFeedInfo_DeleteArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AtpFeedInfo_DeleteArray(Auth auth, params long[] infoArray)
        {
            if (infoArray == null)
            {
                return 0;
            }
            return AtpFeedInfo_DeleteArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int WtpFeedInfo_DeleteArray(Auth auth, params long[] infoArray)
        {
            if (infoArray == null)
            {
                return 0;
            }
            return WtpFeedInfo_DeleteArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int CustomMPInfo_DeleteArray(Auth auth, params long[] infoArray)
        {
            if (infoArray == null)
            {
                return 0;
            }
            return CustomMPInfo_DeleteArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int OcpcTransFeedInfo_DeleteArray(Auth auth, params long[] infoArray)
        {
            if (infoArray == null)
            {
                return 0;
            }
            return OcpcTransFeedInfo_DeleteArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        /// <summary>
        /// Shares the VideoInfo_DeleteArray name only with itself, so long ids always go to
        /// VideoBfInfo_DeleteArrayEvent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int VideoInfo_DeleteArray(Auth auth, params long[] infoArray)
        {
            if (infoArray == null)
            {
                return 0;
            }
            return VideoBfInfo_DeleteArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        /// <summary>
        /// String-keyed delete feeding ImageBfInfo_DeleteArrayEvent; a lone null literal argument
        /// binds to the array and returns 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ImageInfo_DeleteArray(Auth auth, params string[] infoArray)
        {
            if (infoArray == null)
            {
                return 0;
            }
            return ImageBfInfo_DeleteArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int VideoCoverImage_DeleteArray(Auth auth, params long[] infoArray)
        {
            if (infoArray == null)
            {
                return 0;
            }
            return VideoCoverImage_DeleteArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        /// <summary>
        /// Third ImageInfo_AddArray overload, feeding ImageInfo_AddArrayEvent; its delete
        /// counterpart is ImageKsInfo_DeleteArray, not ImageInfo_DeleteArray.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ImageInfo_AddArray(Auth auth, Kuaishou.Model.ImageInfo[] infoArray)
        {
            if (infoArray == null)
            {
                return 0;
            }
            return ImageInfo_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ImageInfo_UpdateArray(Auth auth, Kuaishou.Model.ImageInfo[] infoArray)
        {
            if (infoArray == null)
            {
                return 0;
            }
            return ImageInfo_UpdateArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        /// <summary>
        /// Because of the different method name, string ids here go to ImageKsInfo_DeleteArrayEvent
        /// and never to the string-keyed ImageInfo_DeleteArray handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ImageKsInfo_DeleteArray(Auth auth, params string[] infoArray)
        {
            if (infoArray == null)
            {
                return 0;
            }
            return ImageKsInfo_DeleteArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int VideoInfo_AddArray(Auth auth, Kuaishou.Model.VideoInfo[] infoArray)
        {
            if (infoArray == null)
            {
                return 0;
            }
            return VideoInfo_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int VideoInfo_UpdateArray(Auth auth, Kuaishou.Model.VideoInfo[] infoArray)
        {
            if (infoArray == null)
            {
                return 0;
            }
            return VideoInfo_UpdateArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        /// <summary>
        /// Video counterpart of ImageKsInfo_DeleteArray: string ids go to
        /// VideoKsInfo_DeleteArrayEvent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int VideoKsInfo_DeleteArray(Auth auth, params string[] infoArray)
        {
            if (infoArray == null)
            {
                return 0;
            }
            return VideoKsInfo_DeleteArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AppInfo_AddArray(Auth auth, Kuaishou.Model.AppInfo[] infoArray)
        {
            if (infoArray == null)
            {
                return 0;
            }
            return AppInfo_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AppInfo_UpdateArray(Auth auth, Kuaishou.Model.AppInfo[] infoArray)
        {
            if (infoArray == null)
            {
                return 0;
            }
            return AppInfo_UpdateArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        /// <summary>
        /// Long-id delete for the AppInfo records added or updated by the two methods above.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AppKsInfo_DeleteArray(Auth auth, params long[] infoArray)
        {
            if (infoArray == null)
            {
                return 0;
            }
            return AppKsInfo_DeleteArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DmpInfo_AddArray(Auth auth, Kuaishou.Model.DmpInfo[] infoArray)
        {
            if (infoArray == null)
            {
                return 0;
            }
            return DmpInfo_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DmpInfo_UpdateArray(Auth auth, Kuaishou.Model.DmpInfo[] infoArray)
        {
            if (infoArray == null)
            {
                return 0;
            }
            return DmpInfo_UpdateArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DmpKsInfo_DeleteArray(Auth auth, params long[] infoArray)
        {
            if (infoArray == null)
            {
                return 0;
            }
            return DmpKsInfo_DeleteArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int TargetInfo_AddArray(Auth auth, Kuaishou.Model.TargetInfo[] infoArray)
        {
            if (infoArray == null)
            {
                return 0;
            }
            return TargetInfo_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int TargetInfo_UpdateArray(Auth auth, Kuaishou.Model.TargetInfo[] infoArray)
        {
            if (infoArray == null)
            {
                return 0;
            }
            return TargetInfo_UpdateArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        /// <summary>
        /// TargetKsInfo_DeleteArray and TargetingKsInfo_DeleteArray take the same long ids but use
        /// different delegates, so the chosen name decides which handler runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int TargetKsInfo_DeleteArray(Auth auth, params long[] infoArray)
        {
            if (infoArray == null)
            {
                return 0;
            }
            return TargetKsInfo_DeleteArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int TargetingKsInfo_DeleteArray(Auth auth, params long[] infoArray)
        {
            if (infoArray == null)
            {
                return 0;
            }
            return TargetingKsInfo_DeleteArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ActionBarTextInfo_AddArray(Auth auth, Kuaishou.Model.ActionBarTextInfo[] infoArray)
        {
            if (infoArray == null)
            {
                return 0;
            }
            return ActionBarTextInfo_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        /// <summary>
        /// There is no array to check, so the only 0 result without a handler call is a missing
        /// handler. The handler gets only auth and chooses what to remove.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ActionBarTextInfo_DeleteArray(Auth auth)
        {
            return ActionBarTextInfo_DeleteArrayEvent?.Invoke(auth) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeepConvInfo_AddArray(Auth auth, Kuaishou.Model.DeepConvInfo[] infoArray)
        {
            if (infoArray == null)
            {
                return 0;
            }
            return DeepConvInfo_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        /// <summary>
        /// Same shape as ActionBarTextInfo_DeleteArray: only auth is forwarded, and 0 also comes
        /// back when no handler is attached.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeepConvInfo_DeleteArray(Auth auth)
        {
            return DeepConvInfo_DeleteArrayEvent?.Invoke(auth) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ConvInfo_AddArray(Auth auth, Kuaishou.Model.ConvInfo[] infoArray)
        {
            if (infoArray == null)
            {
                return 0;
            }
            return ConvInfo_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        /// <summary>
        /// Only auth is passed; the result is the last attached handler's int, or 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ConvInfo_DeleteArray(Auth auth)
        {
            return ConvInfo_DeleteArrayEvent?.Invoke(auth) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int CreativeCategoryInfo_AddArray(Auth auth, Kuaishou.Model.CreativeCategoryInfo[] infoArray)
        {
            if (infoArray == null)
            {
                return 0;
            }
            return CreativeCategoryInfo_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        /// <summary>
        /// Clears through CreativeCategoryInfo_DeleteArrayEvent with auth alone; pairs with
        /// CreativeCategoryInfo_AddArray above.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int CreativeCategoryInfo_DeleteArray(Auth auth)
        {
            return CreativeCategoryInfo_DeleteArrayEvent?.Invoke(auth) ?? 0;
        }
    }
}
