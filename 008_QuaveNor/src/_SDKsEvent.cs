/*
 * Declares delegate types that fix the signatures of callbacks and contain no logic of their own.
 * Most take an Auth value first, followed by a batch of model objects, an id list or a start and
 * end date, and return an int. The list-style delegates return a List of md5 or file-info models,
 * and Region_ListEvent returns a TreeItem array. The using aliases bind the unqualified image,
 * video, logo, site page and tree item names to the Lanmenia model namespace, so the delegates for
 * other platforms spell out their Baidu.Feed, Toutiao or Kuaishou model types in full. The
 * declarations share no state and impose no call order.
 */
using System;
using System.Collections.Generic;
using QuaveNor.Model;
using ImageFileInfo = QuaveNor.Feed.Lanmenia.Model.ImageFileInfo;
using ImageMd5Info = QuaveNor.Feed.Lanmenia.Model.ImageMd5Info;
using LogoMd5Info = QuaveNor.Feed.Lanmenia.Model.LogoMd5Info;
using SitePage = QuaveNor.Feed.Lanmenia.Model.SitePage;
using TreeItem = QuaveNor.Feed.Lanmenia.Model.TreeItem;
using VideoFileInfo = QuaveNor.Feed.Lanmenia.Model.VideoFileInfo;
using VideoMd5Info = QuaveNor.Feed.Lanmenia.Model.VideoMd5Info;

//命名规范：start 服务商_数据对象_方法(参照微软的委托命名的做法)

namespace QuaveNor
{
    //planInfo
    public delegate int PlanInfo_AddArray_Event(Auth auth, PlanInfo[] infoArray);//批量添加委托
    /// <summary>
    /// The parameter type is the same PlanInfo[] as the add delegate above, here named account, so
    /// the delegate type alone separates an update handler from an add handler.
    /// </summary>
    public delegate int PlanInfo_UpdateArray_Event(Auth auth, PlanInfo[] account);
    /// <summary>
    /// Deletion receives one PlanDelete object rather than an id array, unlike the later delete
    /// delegates that take params long[].
    /// </summary>
    public delegate int PlanInfo_DeleteArray_Event(Auth auth, PlanDelete data);
    /// <summary>
    /// A statis delegate receives only a start and end DateTime and no data. Nothing in the
    /// signature checks that sDate precedes eDate, so each handler decides what a reversed or equal
    /// range means.
    /// </summary>
    public delegate int PlanReport_StatisEvent(Auth auth, DateTime sDate, DateTime eDate);
    public delegate int PlanReport_AddArray_Event(Auth auth, PlanReport[] data);

    //百度ideaInfo
    public delegate int IdeaInfo_AddArray_Event(Auth auth, IdeaInfo[] infoArray);//批量添加委托
    public delegate int IdeaInfo_UpdateArray_Event(Auth auth, IdeaInfo[] account);
    public delegate int IdeaInfo_DeleteArray_Event(Auth auth, IdeaDelete data);
    public delegate int IdeaReport_StatisEvent(Auth auth, DateTime sDate, DateTime eDate);
    public delegate int IdeaReport_AddArray_Event(Auth auth, IdeaReport[] data);

    /// <summary>
    /// The shape matches the day-level statis delegates; only the parameter names differ (startDate
    /// and endDate), and parameter names play no part when a method group is converted to this
    /// delegate.
    /// </summary>
    public delegate int PlanHourReport_StatisEvent(Auth auth, DateTime startDate, DateTime endDate); //获取实时数据统计
    public delegate int PlanHourReport_AddArray_Event(Auth auth, PlanHourReport[] data);//添加实时数据

    //region
    public delegate TreeItem[] Region_ListEvent(Auth auth);

    //快取数据事件
    public delegate void SetAccountToken_Event(List<QuaveNor.Ellanix.User.ResAccListResponse> accItems);

    //自动重载token
    public delegate void ResetAccountToken_Event(params AccountInvalidManager.LoginInfo[] datas);

    //report-store
    public delegate ReportIndex ReportIndex_Get_Event(Auth auth, int data);
    /// <summary>
    /// The get and add pair works on a single ReportIndex rather than an array, and the get side
    /// looks one up by a plain int.
    /// </summary>
    public delegate int ReportIndex_Add_Event(Auth auth, ReportIndex data);

    //获取工具行业列表
    public delegate int ToolsIndustryInfo_AddArray_Event(Auth auth,ToolsAdIndustryGetItem[] infoArray);//批量添加委托

    public delegate int ToolsLogSearchInfo_AddArray_Event(Auth auth,Log[] infoArray);//批量添加委托

    //获取工具地域定向列表
    public delegate int ToolsRegionInfo_AddArray_Event(Auth auth, ToolsRegionGetItem[] infoArray);

    // 工具视频列表
    public delegate int VideosInfo_AddArray_Event(Auth auth, Toutiao.Model.ToolsVideoGetInfo[] infoArray);
    /// <summary>
    /// With params object[], ids of any type can be passed one by one: handler(auth, 5L, "a")
    /// builds object[] { 5L, "a" } with the long boxed, and handler(auth) passes an empty array
    /// rather than null.
    /// </summary>
    public delegate int VideosInfo_DeleteArray_Event(Auth auth, params object[] infoArray);

    #region event SearchwordReport
    /// <summary>
    /// The add delegate is declared before its statis partner here, while other pairs use the
    /// reverse order; declaration order imposes no calling order.
    /// </summary>
    public delegate int SearchwordReport_AddArray_Event(Auth auth, SearchwordReport[] data);
    public delegate int SearchwordReport_StatisEvent(Auth auth, DateTime sDate, DateTime eDate);
    #endregion

    #region 图片视频文件md5
    /// <summary>
    /// VideoMd5Info resolves through the alias to the Lanmenia model. It is a different type from
    /// Baidu.Feed.Model.VideoMd5Info, which the Bf delegates below use.
    /// </summary>
    public delegate int VideoMd5_AddArrayEvent(Auth auth, VideoMd5Info[] infoArray);

    /// <summary>
    /// When the delegate is invoked through this type, the delegate's own default applies:
    /// handler(auth, ids) passes isEqual = true whatever default the target method declares.
    /// </summary>
    public delegate int VideoMd5_DeleteArrayEvent(Auth auth, long[] ids , bool isEqual=true);

    /// <summary>
    /// Calling with no ids passes an empty long array, so a handler must decide what an empty
    /// filter means.
    /// </summary>
    public delegate List<VideoMd5Info> VideoMd5_ListArrayEvent(Auth auth, params long[] ids);
    /// <summary>
    /// The detail list takes params object[] where the plain list takes long[]. For example, (auth,
    /// 12L) arrives as object[] { 12L }, so a handler has to unbox or convert each entry.
    /// </summary>
    public delegate List<VideoFileInfo> VideoMd5_DetailListArrayEvent(Auth auth, params object[] ids);

    public delegate int ImageMd5_AddArrayEvent(Auth auth, ImageMd5Info[] infoArray);

    /// <summary>
    /// Image deletion mirrors video deletion: ids are long, and isEqual defaults to true.
    /// </summary>
    public delegate int ImageMd5_DeleteArrayEvent(Auth auth, long[] ids, bool isEqual=true);

    public delegate List<ImageMd5Info> ImageMd5_ListArrayEvent(Auth auth, params long[] ids);
    public delegate List<ImageFileInfo> ImageMd5_DetailListArrayEvent(Auth auth, params object[] ids);

    public delegate int LogoMd5_AddArrayEvent(Auth auth, LogoMd5Info[] infoArray);

    public delegate int LogoMd5_DeleteArrayEvent(Auth auth, long[] ids, bool isEqual = true);

    public delegate List<LogoMd5Info> LogoMd5_ListArrayEvent(Auth auth, params long[] ids);
    /// <summary>
    /// The logo detail list returns ImageFileInfo items, the same element type as the image detail
    /// list, not a logo-specific type.
    /// </summary>
    public delegate List<ImageFileInfo> LogoMd5_DetailListArrayEvent(Auth auth, params object[] ids);
    #endregion

    #region 百度
    /// <summary>
    /// UploadImage is named through the full Lanmenia model path rather than an alias, and its
    /// delete counterpart takes params long[] ids.
    /// </summary>
    public delegate int UploadImage_AddArrayEvent(Auth auth, QuaveNor.Feed.Lanmenia.Model.UploadImage[] infoArray);//批量添加委托
    public delegate int UploadImage_DeleteArrayEvent(Auth auth, params long[] ids);
    public delegate int WordPackageType_AddArrayEvent(Auth auth, QuaveNor.Feed.Lanmenia.Model.WordPackageType[] infoArray);
    public delegate int WordPackageType_DeleteArrayEvent(Auth auth, params long[] ids);
    /// <summary>
    /// The element type is the same aliased TreeItem that Region_ListEvent returns, so an array
    /// from a list handler can be passed straight to an add handler without conversion.
    /// </summary>
    public delegate int Region_AddArrayEvent(Auth auth, QuaveNor.Feed.Lanmenia.Model.TreeItem[] infoArray);

    #endregion

    #region 程序化

    /// <summary>
    /// Add and update share the WtpFeedInfo[] element type; delete takes params long[], so it can
    /// be called with individual ids or none.
    /// </summary>
    public delegate int WtpFeedInfo_AddArrayEvent(Auth auth, QuaveNor.Baidu.Feed.Model.WtpFeedInfo[] infoArray);//批量添加委托
    public delegate int WtpFeedInfo_UpdateArrayEvent(Auth auth, QuaveNor.Baidu.Feed.Model.WtpFeedInfo[] infoArray);
    public delegate int WtpFeedInfo_DeleteArrayEvent(Auth auth, params long[] infoArray);

    /// <summary>
    /// Same add, update and delete shape as the Wtp delegates, applied to OcpcTransFeedInfo.
    /// </summary>
    public delegate int OcpcTransFeedInfo_AddArrayEvent(Auth auth, QuaveNor.Baidu.Feed.Model.OcpcTransFeedInfo[] infoArray);//批量添加委托
    public delegate int OcpcTransFeedInfo_UpdateArrayEvent(Auth auth, QuaveNor.Baidu.Feed.Model.OcpcTransFeedInfo[] infoArray);
    public delegate int OcpcTransFeedInfo_DeleteArrayEvent(Auth auth, params long[] infoArray);

    #endregion

    #region 百意

    public delegate int IdeaBfInfo_AddArray_Event(Auth auth, IdeaBfInfo[] infoArray);//批量添加委托
    public delegate int IdeaBfInfo_UpdateArray_Event(Auth auth, IdeaBfInfo[] account);
    public delegate int IdeaBfReport_StatisEvent(Auth auth, DateTime startDate, DateTime endDate);
    public delegate int IdeaBfReport_AddArray_Event(Auth auth, IdeaBfReport[] data);

    public delegate int PlanBfInfo_AddArray_Event(Auth auth, PlanBfInfo[] infoArray);//批量添加委托
    public delegate int PlanBfInfo_UpdateArray_Event(Auth auth, PlanBfInfo[] account);
    public delegate int PlanBfReport_AddArray_Event(Auth auth, PlanBfReport[] data);

    /// <summary>
    /// These Bf delegates use Baidu.Feed.Model types. Their class names match the Lanmenia aliases,
    /// but the types are distinct, so a handler for one family does not convert to the other.
    /// </summary>
    public delegate int VideoBfMd5_AddArrayEvent(Auth auth, QuaveNor.Baidu.Feed.Model.VideoMd5Info[] infoArray);
    public delegate int VideoBfMd5_DeleteArrayEvent(Auth auth, long[] ids, bool isEqual = true);
    public delegate List<Baidu.Feed.Model.VideoMd5Info> VideoBfMd5_ListArrayEvent(Auth auth, params long[] ids);
    public delegate List<Baidu.Feed.Model.VideoFileInfo> VideoBfMd5_DetailListArrayEvent(Auth auth, params object[] ids);

    public delegate int VideoBfInfo_AddArrayEvent(Auth auth, QuaveNor.Baidu.Feed.Model.VideoInfo[] infoArray);//批量添加委托
    public delegate int VideoBfInfo_UpdateArrayEvent(Auth auth, QuaveNor.Baidu.Feed.Model.VideoInfo[] infoArray);
    public delegate int VideoBfInfo_DeleteArrayEvent(Auth auth, params long[] infoArray);

    public delegate int VideoCoverImage_AddArrayEvent(Auth auth, QuaveNor.Baidu.Feed.Model.VideoCoverImage[] infoArray);
    public delegate int VideoCoverImage_DeleteArrayEvent(Auth auth, params long[] infoArray);

    public delegate int ImageBfMd5_AddArrayEvent(Auth auth, QuaveNor.Baidu.Feed.Model.ImageMd5Info[] infoArray);
    /// <summary>
    /// Unlike the Bf video delegates, Bf image delete and list use string ids. A call passes
    /// string[] { "..." }, not long[], and isEqual again defaults to true.
    /// </summary>
    public delegate int ImageBfMd5_DeleteArrayEvent(Auth auth, string[] ids, bool isEqual = true);
    public delegate List<Baidu.Feed.Model.ImageMd5Info> ImageBfMd5_ListArrayEvent(Auth auth, params string[] ids);
    /// <summary>
    /// isMd5 sits before the params array because a params parameter must come last. Callers
    /// therefore write (auth, true, id1, id2), and the bool cannot be left out.
    /// </summary>
    public delegate List<Baidu.Feed.Model.ImageFileInfo> ImageBfMd5_DetailListArrayEvent(Auth auth, bool isMd5, params object[] ids);

    public delegate int ImageBfInfo_AddArrayEvent(Auth auth, QuaveNor.Baidu.Feed.Model.ImageInfo[] infoArray);//批量添加委托
    public delegate int ImageBfInfo_UpdateArrayEvent(Auth auth, QuaveNor.Baidu.Feed.Model.ImageInfo[] infoArray);
    /// <summary>
    /// Bf image info deletion takes params string[], matching the string ids of the Bf image md5
    /// delegates.
    /// </summary>
    public delegate int ImageBfInfo_DeleteArrayEvent(Auth auth, params string[] infoArray);

    public delegate int IosApp_AddArrayEvent(Auth auth, QuaveNor.Feed.Lanmenia.Model.IosAppInfo[] infoArray);
    public delegate int IosApp_DeleteArrayEvent(Auth auth, params long[] ids);

    public delegate int Interest_AddArrayEvent(Auth auth, QuaveNor.Feed.Lanmenia.Model.InterestType[] infoArray);
    public delegate int Interest_DeleteArrayEvent(Auth auth, params long[] ids);

    /// <summary>
    /// Each Mc add delegate takes a Lanmenia model array, and its delete partner takes params
    /// long[] ids.
    /// </summary>
    public delegate int McVideo_AddArrayEvent(Auth auth, QuaveNor.Feed.Lanmenia.Model.McVideo[] infoArray);//批量添加委托
    public delegate int McVideo_DeleteArrayEvent(Auth auth, params long[] ids);

    public delegate int McLogo_AddArrayEvent(Auth auth, QuaveNor.Feed.Lanmenia.Model.McLogo[] infoArray);//批量添加委托
    public delegate int McLogo_DeleteArrayEvent(Auth auth, params long[] ids);
    #endregion

    #region 程序化优化
    public delegate int OcpcReport_AddArray_Event(Auth auth, OcpcReport[] data);

    /// <summary>
    /// These two take Hc report arrays even though they are grouped with the Ocpc delegates; only
    /// the element type tells paid-cost from paid reports.
    /// </summary>
    public delegate int OcpcPayCostReport_AddArrayEvent(Auth auth, OcpcPayCostHcReport[] infoArray);
    public delegate int OcpcPaidReport_AddArrayEvent(Auth auth, OcpcPaidHcReport[] infoArray);
    #endregion

    #region 旧事件
    /// <summary>
    /// SitePage here is the Lanmenia alias; its delete delegate takes params long[] ids.
    /// </summary>
    public delegate int SitePage_AddArrayEvent(Auth auth, SitePage[] infoArray);//批量添加委托
    public delegate int SitePage_DeleteArrayEvent(Auth auth, params long[] ids);

    public delegate int SiteList_AddArray_Event(Auth auth, SiteList[] infoArray);//批量添加委托

    #region huichuan event
    public delegate int PlanHcInfo_AddArray_Event(Auth auth, PlanHcInfo[] infoArray);//批量添加委托
    public delegate int PlanHcInfo_UpdateArray_Event(Auth auth, PlanHcInfo[] account);
    public delegate int PlanHcReport_AddArray_Event(Auth auth, PlanHcReport[] data);

    public delegate int IdeaHcInfo_AddArray_Event(Auth auth, IdeaHcInfo[] infoArray);//批量添加委托
    public delegate int IdeaHcInfo_UpdateArray_Event(Auth auth, IdeaHcInfo[] account);
    public delegate int IdeaHcReport_AddArray_Event(Auth auth, IdeaHcReport[] data);

    public delegate int KeywordInfo_AddArray_Event(Auth auth, KeywordInfo[] infoArray);//批量添加委托
    public delegate int KeywordInfo_UpdateArray_Event(Auth auth, KeywordInfo[] account);
    public delegate int KeywordInfo_DeleteArray_Event(Auth auth, KeywordDelete data);

    /// <summary>
    /// Named without the _Event suffix used elsewhere, but declared the same way: Auth plus an
    /// array, returning int.
    /// </summary>
    public delegate int KeywordSuggest(Auth auth, KeywordSuggestInfo[] infoArray);

    public delegate int KeywordReport_StatisEvent(Auth auth, DateTime sDate, DateTime eDate);
    public delegate int KeywordReport_AddArray_Event(Auth auth, KeywordReport[] data);

    public delegate int PlanRegionReport_StatisEvent(Auth auth, DateTime startDate, DateTime endDate);
    public delegate int PlanRegionReport_AddArray_Event(Auth auth, PlanRegionReport[] data);

    public delegate int KeywordHourReport_StatisEvent(Auth auth, DateTime startDate, DateTime endDate);
    public delegate int KeywordHourReport_AddArrayEvent(Auth auth, KeywordHourReport[] infoArray);
    /// <summary>
    /// The signature is identical to KeywordHourReport_AddArrayEvent above. A method matching one
    /// converts to either, but an instance of one delegate type cannot be assigned to a variable of
    /// the other without wrapping.
    /// </summary>
    public delegate int KeywordHourReport_AddArray_EventDefault(Auth auth, KeywordHourReport[] data);

    //推荐词
    public delegate int IndustryUrlInfo_AddArray_Event(Auth auth, IndustryUrlInfo[] data);//批量添加委托
    public delegate int IndustryUrlInfo_UpdateArray_Event(Auth auth, IndustryUrlInfo[] data);
    /// <summary>
    /// Like plan and idea deletion, industry URL deletion receives a single IndustryUrlDelete
    /// object rather than ids.
    /// </summary>
    public delegate int IndustryUrlInfo_DeleteArray_Event(Auth auth, IndustryUrlDelete data);

    #endregion

    #region BRIBEVIK PC event

    /// <summary>
    /// The Bribevik report keeps the same statis-then-add pair.
    /// </summary>
    public delegate int BribevikReport_StatisEvent(Auth auth, DateTime sDate, DateTime eDate);
    public delegate int BribevikReport_AddArray_Event(Auth auth, BribevikReport[] data);

    #endregion

    #region BRIBEVIK mobile event

    /// <summary>
    /// Both Bribevik site callbacks take BribevikSiteInfo[].
    /// </summary>
    public delegate int BribevikSiteInfo_Add_Event(Auth auth, BribevikSiteInfo[] datas);

    /// <summary>
    /// The Bf variant has the same signature as BribevikSiteInfo_Add_Event but is a separate type.
    /// </summary>
    public delegate int BribevikSiteBfInfo_Add_Event(Auth auth, BribevikSiteInfo[] datas);

    #endregion

    #region toutiao
    public delegate int PlanTtInfo_AddArray_Event(Auth auth, PlanTtInfo[] infoArray);//批量添加委托
    /// <summary>
    /// The V2 add and update delegates take the same PlanTtInfo[] as the unversioned ones; only the
    /// delegate type separates the two handler sets.
    /// </summary>
    public delegate int PlanTtInfo_V2_AddArray_Event(Auth auth, PlanTtInfo[] infoArray);//批量添加委托
    public delegate int PlanTtInfo_UpdateArray_Event(Auth auth, PlanTtInfo[] account);
    public delegate int PlanTtInfo_V2_UpdateArray_Event(Auth auth, PlanTtInfo[] account);
    public delegate int PlanTtReport_AddArray_Event(Auth auth, PlanTtReport[] data);

    public delegate int IdeaTtInfo_AddArray_Event(Auth auth, IdeaTtInfo[] infoArray);//批量添加委托
    public delegate int IdeaTtInfo_UpdateArray_Event(Auth auth, IdeaTtInfo[] account);
    public delegate int IdeaTtReport_AddArray_Event(Auth auth, IdeaTtReport[] data);

    /// <summary>
    /// Same signatures as the IdeaTtInfo add and update delegates above, declared as separate
    /// types.
    /// </summary>
    public delegate int Plan_IdeaTtInfo_AddArray_Event(Auth auth, IdeaTtInfo[] infoArray);//批量添加委托
    public delegate int Plan_IdeaTtInfo_UpdateArray_Event(Auth auth, IdeaTtInfo[] account);

    public delegate int ImageTtMd5_AddArrayEvent(Auth auth, QuaveNor.Toutiao.Model.ImageMd5Info[] infoArray);
    /// <summary>
    /// ids is a plain object[], not params, so callers must build the array themselves, while
    /// isEqual still defaults to true.
    /// </summary>
    public delegate int ImageTtMd5_DeleteArrayEvent(Auth auth, object[] ids, bool isEqual = true);
    public delegate List<Toutiao.Model.ImageMd5Info> ImageTtMd5_ListArrayEvent(Auth auth, params long[] ids);
    /// <summary>
    /// The key type comes before the params array, so it is always passed explicitly, for example
    /// (auth, keyType, id1, id2).
    /// </summary>
    public delegate List<Toutiao.Model.ImageFileInfo> ImageTtMd5_DetailListArrayEvent(Auth auth, Toutiao.BrilaViaKeyType sKeyType, params object[] ids);


    public delegate int VideoTtMd5_AddArrayEvent(Auth auth, Toutiao.Model.VideoMd5Info[] infoArray);
    public delegate int VideoTtMd5_DeleteArrayEvent(Auth auth, object[] ids, bool isEqual = true);
    public delegate List<Toutiao.Model.VideoMd5Info> VideoTtMd5_ListArrayEvent(Auth auth, params long[] ids);
    public delegate List<Toutiao.Model.VideoFileInfo> VideoTtMd5_DetailListArrayEvent(Auth auth, Toutiao.BrilaViaKeyType sKeyType, params object[] ids);

    public delegate int ImageInfo_AddArray_Event(Auth auth, Toutiao.Model.ImageInfo[] infoArray);
    /// <summary>
    /// ImagesInfo_AddArray_Event has exactly the signature of ImageInfo_AddArray_Event, both over
    /// Toutiao.Model.ImageInfo[].
    /// </summary>
    public delegate int ImagesInfo_AddArray_Event(Auth auth, Toutiao.Model.ImageInfo[] infoArray);
    public delegate int ImageInfo_DeleteArray_Event(Auth auth, params object[] infoArray);

    public delegate int VideoInfo_AddArray_Event(Auth auth, Toutiao.Model.VideoInfo[] infoArray);


    public delegate int ImageKsMd5_AddArrayEvent(Auth auth, QuaveNor.Kuaishou.Model.ImageMd5Info[] infoArray);
    public delegate int ImageKsMd5_DeleteArrayEvent(Auth auth, string[] ids, bool isEqual = true);
    public delegate List<Kuaishou.Model.ImageMd5Info> ImageKsMd5_ListArrayEvent(Auth auth, params string[] ids);
    public delegate List<Kuaishou.Model.ImageFileInfo> ImageKsMd5_DetailListArrayEvent(Auth auth, bool isMd5, params object[] ids);

    public delegate int VideoKsMd5_AddArrayEvent(Auth auth, QuaveNor.Kuaishou.Model.VideoMd5Info[] infoArray);
    public delegate int VideoKsMd5_DeleteArrayEvent(Auth auth, string[] ids, bool isEqual = true);
    public delegate List<Kuaishou.Model.VideoMd5Info> VideoKsMd5_ListArrayEvent(Auth auth, params string[] ids);
    public delegate List<Kuaishou.Model.VideoFileInfo> VideoKsMd5_DetailListArrayEvent(Auth auth, bool isMd5, params object[] ids);

    public delegate int ImageKsInfo_DeleteArrayEvent(Auth auth, params string[] datas);

    /// <summary>
    /// The name differs from ImageInfo_AddArray_Event only by the missing underscore, and the
    /// element type is Kuaishou.Model.ImageInfo rather than the Toutiao model.
    /// </summary>
    public delegate int ImageInfo_AddArrayEvent(Auth auth, Kuaishou.Model.ImageInfo[] infoArray);
    public delegate int ImageInfo_UpdateArrayEvent(Auth auth, Kuaishou.Model.ImageInfo[] infoArray);
    public delegate int VideoInfo_AddArrayEvent(Auth auth, QuaveNor.Kuaishou.Model.VideoInfo[] infoArray);
    public delegate int VideoInfo_UpdateArrayEvent(Auth auth, QuaveNor.Kuaishou.Model.VideoInfo[] infoArray);
    public delegate int VideoKsInfo_DeleteArrayEvent(Auth auth, params string[] datas);
    #endregion

    #region tencent
    public delegate int PlanTenInfo_AddArray_Event(Auth auth, PlanTenInfo[] infoArray);//批量添加委托
    public delegate int PlanTenInfo_UpdateArray_Event(Auth auth, PlanTenInfo[] account);
    public delegate int PlanTenReport_AddArray_Event(Auth auth, PlanTenReport[] data);

    public delegate int IdeaTenInfo_AddArray_Event(Auth auth, IdeaTenInfo[] infoArray);//批量添加委托
    public delegate int IdeaTenInfo_UpdateArray_Event(Auth auth, IdeaTenInfo[] account);
    #endregion

    #region kuaishou
    public delegate int PlanKsInfo_AddArray_Event(Auth auth, PlanKsInfo[] infoArray);//批量添加委托
    public delegate int PlanKsInfo_UpdateArray_Event(Auth auth, PlanKsInfo[] account);
    public delegate int PlanKsReport_AddArray_Event(Auth auth, PlanKsReport[] data);

    public delegate int IdeaKsInfo_AddArray_Event(Auth auth, IdeaKsInfo[] infoArray);//批量添加委托
    public delegate int IdeaKsInfo_UpdateArray_Event(Auth auth, IdeaKsInfo[] account);
    public delegate int IdeaKsReport_AddArray_Event(Auth auth, IdeaKsReport[] data);


    public delegate int WhiteListInfo_AddArrayEvent(Auth auth, Kuaishou.Model.WhiteListInfo[] infoArray);
    /// <summary>
    /// These delete delegates take only Auth, with no ids, so the Auth value is all a handler has
    /// to scope the delete.
    /// </summary>
    public delegate int WhiteListInfo_DeleteArrayEvent(Auth auth);

    public delegate int KeyFrameInfo_AddArrayEvent(Auth auth, Kuaishou.Model.KeyFrameInfo[] infoArray);
    public delegate int KeyFrameInfo_DeleteArrayEvent(Auth auth);
    public delegate int PageInfo_AddArrayEvent(Auth auth, Kuaishou.Model.PageInfo[] infoArray);
    public delegate int PageInfo_DeleteArrayEvent(Auth auth);

    public delegate int InterestInfo_AddArrayEvent(Auth auth, QuaveNor.Kuaishou.Model.BehaviorInterestItem[] infoArray);//批量添加委托
    public delegate int InterestInfo_DeleteArrayEvent(Auth auth);//批量删除委托

    public delegate int TargetInfo_AddArrayEvent(Auth auth, QuaveNor.Kuaishou.Model.TargetInfo[] infoArray);
    public delegate int TargetInfo_UpdateArrayEvent(Auth auth, QuaveNor.Kuaishou.Model.TargetInfo[] infoArray);
    /// <summary>
    /// Target deletion takes params long[]; TargetingKsInfo_DeleteArrayEvent below has the
    /// identical signature as a separate type.
    /// </summary>
    public delegate int TargetKsInfo_DeleteArrayEvent(Auth auth, params long[] datas);

    public delegate int TargetingPackageType_AddArrayEvent(Auth auth, QuaveNor.Feed.Lanmenia.Model.TargetingPackageType[] infoArray);
    /// <summary>
    /// Deletion of targeting package types receives md5 strings, not numeric ids.
    /// </summary>
    public delegate int TargetingPackageType_DeleteArrayEvent(Auth auth, params string[] md5s);
    public delegate int TargetingTagsInfo_AddArrayEvent(Auth auth, Kuaishou.Model.TargetTagInfo[] infoArray);
    public delegate int TargetingTagsInfo_DeleteArrayEvent(Auth auth);
    public delegate int TargetingKsInfo_DeleteArrayEvent(Auth auth, params long[] datas);
    #endregion

    #region event InterestTags
    public delegate int InterestTagsInfo_AddArray_Event(Auth auth, InterestTagsInfo[] infoArray);
    public delegate int InterestTagsInfo_DeleteArray_Event(Auth auth, params long[] infoArray);
    /// <summary>
    /// The update delegate is declared after delete, yet has the same parameter shape as add.
    /// </summary>
    public delegate int InterestTagsInfo_UpdateArray_Event(Auth auth, InterestTagsInfo[] infoArray);
    #endregion

    #region Package
    /// <summary>
    /// Package deletion receives a single AudienceDelete object and returns int, like the other
    /// object-based delete delegates.
    /// </summary>
    public delegate int Package_DeleteEvent(Auth auth, AudienceDelete data);//删除包
    #endregion
    #endregion
}
