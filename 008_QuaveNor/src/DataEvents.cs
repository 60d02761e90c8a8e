/*
 * Declares the callback signatures through which arrays of records, single records, id lists and
 * query arguments are handed to whatever handler has been assigned, plus a DataEvents class that
 * keeps one private field for each of those delegate types. Most signatures return void and take
 * an array of one record type. The rest return a string, an int, a dynamic value or an array to
 * the invoker. The fields have no initializer, so each is null until assigned, and invoking an
 * unassigned one throws NullReferenceException. Only code inside DataEvents can read or assign
 * these private fields directly.
 */
using Prilarix.Common.Web;
using System;
using System.IO;

namespace QuaveNor
{
    public partial class DataEvents
    {
        /// <summary>
        /// Each field stores one delegate instance of its matching type, which may combine several
        /// handlers. It starts as null, so a call written as
        /// bribevikSiteInfo_Add_Event?.Invoke(items) is the form that tolerates the unassigned
        /// case, while a plain call needs an explicit null check first.
        /// </summary>
        private BribevikSiteInfo_Add_Event bribevikSiteInfo_Add_Event;
        private BribevikSiteBfInfo_Add_Event bribevikSiteBfInfo_Add_Event;
        private AccountInfo_Add_Event accountInfo_Add_Event;
        private AccountTenInfo_Add_Event accountTenInfo_Add_Event;
        private AccountTtInfo_Add_Event accountTtInfo_Add_Event;
        private AccountHcInfo_Add_Event accountHcInfo_Add_Event;
        private AccountBfInfo_Add_Event accountBfInfo_Add_Event;
        private AccountKsInfo_Add_Event accountKsInfo_Add_Event;
        /// <summary>
        /// Unlike the account Add fields above, which hold handlers taking arrays, the account
        /// Update fields hold handlers taking a single record. Updating five accounts therefore
        /// means five separate invocations, not one call with a five-element array.
        /// </summary>
        private AccountInfo_Update_Event accountInfo_Update_Event;
        private AccountTenInfo_Update_Event accountTenInfo_Update_Event;
        private AccountTtInfo_Update_Event accountTtInfo_Update_Event;
        private AccountHcInfo_Update_Event accountHcInfo_Update_Event;
        private AccountBfInfo_Update_Event accountBfInfo_Update_Event;
        private AccountKsInfo_Update_Event accountKsInfo_Update_Event;
        /// <summary>
        /// The report fields from here hold void handlers taking arrays of report rows. When
        /// several handlers are combined in one field, they run in the order they were added, and
        /// an exception thrown by one stops the ones after it from running.
        /// </summary>
        private AccountReport_AddArray_Event accountReport_AddArray_Event;
        private AccountKsReport_AddArray_Event accountKsReport_AddArray_Event;
        private AccountTenReport_AddArray_Event accountTenReport_AddArray_Event;
        private AccountTtReport_AddArray_Event accountTtReport_AddArray_Event;
        private AccountHcReport_AddArray_Event accountHcReport_AddArray_Event;
        private AccountBfReport_AddArray_Event accountBfReport_AddArray_Event;
        private AccountTtAvatarInfo_AddArray_Event accountTtAvatarInfo_AddArray_Event;
        /// <summary>
        /// The plan, group and idea fields come in AddArray and UpdateArray pairs that share one
        /// element type per variant. The same array can be passed to either field, so the field
        /// chosen is the only thing that tells the handler which operation is meant.
        /// </summary>
        private PlanInfo_AddArray_Event planInfo_AddArray_Event;
        private PlanTenInfo_AddArray_Event planTenInfo_AddArray_Event;
        private PlanTtInfo_AddArray_Event planTtInfo_AddArray_Event;
        private PlanTtInfo_V2_AddArray_Event planTtInfo_V2_AddArray_Event;
        private PlanHcInfo_AddArray_Event planHcInfo_AddArray_Event;
        private PlanBfInfo_AddArray_Event planBfInfo_AddArray_Event;
        private PlanKsInfo_AddArray_Event planKsInfo_AddArray_Event;
        private PlanInfo_UpdateArray_Event planInfo_UpdateArray_Event;
        private PlanTenInfo_UpdateArray_Event planTenInfo_UpdateArray_Event;
        private PlanTtInfo_UpdateArray_Event planTtInfo_UpdateArray_Event;
        private PlanTtInfo_V2_UpdateArray_Event planTtInfo_V2_UpdateArray_Event;
        private PlanHcInfo_UpdateArray_Event planHcInfo_UpdateArray_Event;
        private PlanBfInfo_UpdateArray_Event planBfInfo_UpdateArray_Event;
        private PlanKsInfo_UpdateArray_Event planKsInfo_UpdateArray_Event;
        /// <summary>
        /// This field and the group, idea, keyword and industry-url delete fields hold handlers
        /// that receive only identifier strings, not record objects. The invoker has to pull the
        /// ids out of its records before calling.
        /// </summary>
        private PlanInfo_DeleteArray_Event planInfo_DeleteArray_Event;
        private PlanReport_AddArray_Event planReport_AddArray_Event;
        private PlanKsReport_AddArray_Event planKsReport_AddArray_Event;
        private PlanTenReport_AddArray_Event planTenReport_AddArray_Event;
        private PlanTtReport_AddArray_Event planTtReport_AddArray_Event;
        private PlanHcReport_AddArray_Event planHcReport_AddArray_Event;
        private PlanBfReport_AddArray_Event planBfReport_AddArray_Event;
        private GroupInfo_AddArray_Event groupInfo_AddArray_Event;
        private GroupTenInfo_AddArray_Event groupTenInfo_AddArray_Event;
        private GroupTtInfo_AddArray_Event groupTtInfo_AddArray_Event;
        private GroupHcInfo_AddArray_Event groupHcInfo_AddArray_Event;
        private GroupBfInfo_AddArray_Event groupBfInfo_AddArray_Event;
        private GroupKsInfo_AddArray_Event groupKsInfo_AddArray_Event;
        private GroupInfo_UpdateArray_Event groupInfo_UpdateArray_Event;
        private GroupTenInfo_UpdateArray_Event groupTenInfo_UpdateArray_Event;
        private GroupTtInfo_UpdateArray_Event groupTtInfo_UpdateArray_Event;
        private GroupHcInfo_UpdateArray_Event groupHcInfo_UpdateArray_Event;
        private GroupBfInfo_UpdateArray_Event groupBfInfo_UpdateArray_Event;
        private GroupKsInfo_UpdateArray_Event groupKsInfo_UpdateArray_Event;
        private GroupInfo_DeleteArray_Event groupInfo_DeleteArray_Event;
        private GroupReport_AddArray_Event groupReport_AddArray_Event;
        private GroupTenReport_AddArray_Event groupTenReport_AddArray_Event;
        private GroupKsReport_AddArray_Event groupKsReport_AddArray_Event;
        private GroupTtReport_AddArray_Event groupTtReport_AddArray_Event;
        private GroupHcReport_AddArray_Event groupHcReport_AddArray_Event;
        private GroupBfReport_AddArray_Event groupBfReport_AddArray_Event;
        private IdeaInfo_AddArray_Event ideaInfo_AddArray_Event;
        private IdeaTenInfo_AddArray_Event ideaTenInfo_AddArray_Event;
        private IdeaTtInfo_AddArray_Event ideaTtInfo_AddArray_Event;
        /// <summary>
        /// These fields use Plan_IdeaTtInfo as their element type, not IdeaTtInfo, so an IdeaTtInfo
        /// array cannot be passed to them. The two families are kept in separate fields even though
        /// their names overlap.
        /// </summary>
        private Plan_IdeaTtInfo_AddArray_Event plan_IdeaTtInfo_AddArray_Event;
        private IdeaHcInfo_AddArray_Event ideaHcInfo_AddArray_Event;
        private IdeaBfInfo_AddArray_Event ideaBfInfo_AddArray_Event;
        private IdeaKsInfo_AddArray_Event ideaKsInfo_AddArray_Event;
        /// <summary>
        /// This field and many later ones end in AddArrayEvent, with no underscore before Event. A
        /// text search for "_AddArray_Event" therefore misses them, and the same split in naming
        /// runs through the rest of the class.
        /// </summary>
        private AdvProgramIdeaInfo_AddArrayEvent advProgramIdeaInfo_AddArrayEvent;
        private IdeaInfo_UpdateArray_Event ideaInfo_UpdateArray_Event;
        private IdeaTenInfo_UpdateArray_Event ideaTenInfo_UpdateArray_Event;
        private Plan_IdeaTtInfo_UpdateArray_Event plan_IdeaTtInfo_UpdateArray_Event;
        private IdeaTtInfo_UpdateArray_Event ideaTtInfo_UpdateArray_Event;
        private IdeaHcInfo_UpdateArray_Event ideaHcInfo_UpdateArray_Event;
        private IdeaBfInfo_UpdateArray_Event ideaBfInfo_UpdateArray_Event;
        private AdvProgramIdeaInfo_UpdateArrayEvent advProgramIdeaInfo_UpdateArrayEvent;
        private IdeaKsInfo_UpdateArray_Event ideaKsInfo_UpdateArray_Event;
        private IdeaInfo_DeleteArray_Event ideaInfo_DeleteArray_Event;
        private AdvProgramIdeaInfo_DeleteArrayEvent advProgramIdeaInfo_DeleteArrayEvent;
        private IdeaReport_AddArray_Event ideaReport_AddArray_Event;
        private IdeaTtReport_AddArray_Event ideaTtReport_AddArray_Event;
        private IdeaKsReport_AddArray_Event ideaKsReport_AddArray_Event;
        private IdeaHcReport_AddArray_Event ideaHcReport_AddArray_Event;
        private IdeaBfReport_AddArray_Event ideaBfReport_AddArray_Event;
        private AdvIdeaReport_AddArrayEvent advIdeaReport_AddArrayEvent;
        private KeywordInfo_AddArray_Event keywordInfo_AddArray_Event;
        private KeywordInfo_UpdateArray_Event keywordInfo_UpdateArray_Event;
        private KeywordInfo_DeleteArray_Event keywordInfo_DeleteArray_Event;
        private KeywordReport_AddArray_Event keywordReport_AddArray_Event;
        /// <summary>
        /// This field and keywordHourReport_AddArray_EventDefault further down have two distinct
        /// delegate types with the same KeywordHourReport[] parameter. A method fits both, but an
        /// instance of one type cannot be stored in the other field unless it is wrapped in a new
        /// delegate.
        /// </summary>
        private KeywordHourReport_AddArrayEvent keywordHourReport_AddArrayEvent;
        private IndustryUrlInfo_AddArray_Event industryUrlInfo_AddArray_Event;
        private IndustryUrlInfo_UpdateArray_Event industryUrlInfo_UpdateArray_Event;
        private IndustryUrlInfo_DeleteArray_Event industryUrlInfo_DeleteArray_Event;
        private SearchwordReport_AddArray_Event searchwordReport_AddArray_Event;
        private AccountRegionReport_AddArray_Event accountRegionReport_AddArray_Event;
        private PlanRegionReport_AddArray_Event planRegionReport_AddArray_Event;
        private GroupRegionReport_AddArray_Event groupRegionReport_AddArray_Event;
        private AccountHourReport_AddArray_Event accountHourReport_AddArray_Event;
        private PlanHourReport_AddArray_Event planHourReport_AddArray_Event;
        private KeywordHourReport_AddArray_EventDefault keywordHourReport_AddArray_EventDefault;
        private ConvReport_AddArray_Event convReport_AddArray_Event;
        private ConvCustomReport_AddArray_Event convCustomReport_AddArray_Event;
        private BribevikReport_AddArray_Event bribevikReport_AddArray_Event;
        private OcpcReport_AddArray_Event ocpcReport_AddArray_Event;
        /// <summary>
        /// The index pair works in two directions: the Add field pushes ReportIndex records to its
        /// handler, and the Get field returns a string that its handler builds from the table name,
        /// start time, data level, account ids and DateType.
        /// </summary>
        private ReportIndex_Add_Event reportIndex_Add_Event;
        private ReportIndex_Get_Event reportIndex_Get_Event;
        /// <summary>
        /// The Statis fields hold handlers that return a report array of the same row type they
        /// receive. If several handlers are combined in one of these fields, invoking it returns
        /// only the last handler's array and discards the earlier results.
        /// </summary>
        private AccountReport_StatisEvent accountReport_StatisEvent;
        private PlanReport_StatisEvent planReport_StatisEvent;
        private GroupReport_StatisEvent groupReport_StatisEvent;
        private IdeaReport_StatisEvent ideaReport_StatisEvent;
        private KeywordReport_StatisEvent keywordReport_StatisEvent;
        private SearchwordReport_StatisEvent searchwordReport_StatisEvent;
        private ConvReport_StatisEvent convReport_StatisEvent;
        private BribevikReport_StatisEvent bribevikReport_StatisEvent;
        private IdeaBfReport_StatisEvent ideaBfReport_StatisEvent;
        private AccountRegionReport_StatisEvent accountRegionReport_StatisEvent;
        private PlanRegionReport_StatisEvent planRegionReport_StatisEvent;
        private GroupRegionReport_StatisEvent groupRegionReport_StatisEvent;
        private AccountHourReport_StatisEvent accountHourReport_StatisEvent;
        private PlanHourReport_StatisEvent planHourReport_StatisEvent;
        private KeywordHourReport_StatisEvent keywordHourReport_StatisEvent;
        /// <summary>
        /// The token, login, auth and material-path fields hold handlers keyed by a platform
        /// string, or by a path. Several of them return a value, so a null field here fails the
        /// lookup itself rather than just skipping a notification.
        /// </summary>
        private ResetAccountToken_Event resetAccountToken_Event;
        private SetAccountToken_Event setAccountToken_Event;
        private GetLoginInfo_Event getLoginInfo_Event;
        private GetAuthHeader_Event getAuthHeader_Event;
        private GetAuth_Event getAuth_Event;
        private GetUserMaterialPath_Event getUserMaterialPath_Event;
        /// <summary>
        /// The audience and lookup-list fields mostly pair an AddArrayEvent, taking typed records,
        /// with a DeleteArrayEvent further down, taking plain strings. Six of the add fields share
        /// InfoItem as their element type but are distinct delegate types, so each must be assigned
        /// separately.
        /// </summary>
        private Audience_AddArrayEvent audience_AddArrayEvent;
        private Audience_UpdateArrayEvent audience_UpdateArrayEvent;
        private AdConvertType_AddArrayEvent adConvertType_AddArrayEvent;
        private AndroidApp_AddArrayEvent androidApp_AddArrayEvent;
        private IosApp_AddArrayEvent iosApp_AddArrayEvent;
        private AppCategory_AddArrayEvent appCategory_AddArrayEvent;
        private Interest_AddArrayEvent interest_AddArrayEvent;
        private ConvertMonitorType_AddArrayEvent convertMonitorType_AddArrayEvent;
        private CreativeIndustryTree_AddArrayEvent creativeIndustryTree_AddArrayEvent;
        private McLogo_AddArrayEvent mcLogo_AddArrayEvent;
        private SitePage_AddArrayEvent sitePage_AddArrayEvent;
        private McVideo_AddArrayEvent mcVideo_AddArrayEvent;
        private TargetingPackageType_AddArrayEvent targetingPackageType_AddArrayEvent;
        private UploadImage_AddArrayEvent uploadImage_AddArrayEvent;
        private WordPackageType_AddArrayEvent wordPackageType_AddArrayEvent;
        private Region_AddArrayEvent region_AddArrayEvent;
        /// <summary>
        /// Both handlers take plain string arguments. The region list field takes a string and
        /// returns a string, unlike the region add field above, which takes Region records and
        /// returns nothing.
        /// </summary>
        private Region_ListEvent region_ListEvent;
        private GetHcTargeting_Event getHcTargeting_Event;
        private GetHcTargetingRelation_Event getHcTargetingRelation_Event;
        /// <summary>
        /// The package delete field holds the only delete handler that returns a value, an int. It
        /// takes platform, account id and a single id rather than an array, so deleting several
        /// packages means one call per id.
        /// </summary>
        private Package_DeleteEvent package_DeleteEvent;
        private Audience_DeleteArrayEvent audience_DeleteArrayEvent;
        private AdConvertType_DeleteArrayEvent adConvertType_DeleteArrayEvent;
        private AndroidApp_DeleteArrayEvent androidApp_DeleteArrayEvent;
        private IosApp_DeleteArrayEvent iosApp_DeleteArrayEvent;
        private AppCategory_DeleteArrayEvent appCategory_DeleteArrayEvent;
        private Interest_DeleteArrayEvent interest_DeleteArrayEvent;
        private ConvertMonitorType_DeleteArrayEvent convertMonitorType_DeleteArrayEvent;
        private CreativeIndustryTree_DeleteArrayEvent creativeIndustryTree_DeleteArrayEvent;
        private McLogo_DeleteArrayEvent mcLogo_DeleteArrayEvent;
        private SitePage_DeleteArrayEvent sitePage_DeleteArrayEvent;
        private McVideo_DeleteArrayEvent mcVideo_DeleteArrayEvent;
        private TargetingPackageType_DeleteArrayEvent targetingPackageType_DeleteArrayEvent;
        private UploadImage_DeleteArrayEvent uploadImage_DeleteArrayEvent;
        private WordPackageType_DeleteArrayEvent wordPackageType_DeleteArrayEvent;
        /// <summary>
        /// Each Md5 family holds four handlers. The add handler takes Md5Info records and the
        /// delete handler takes id strings. The list handler takes one account id and returns that
        /// family's Md5Info array, and the detail-list handler takes ids and returns DetailInfo
        /// arrays.
        /// </summary>
        private ImageMd5_AddArrayEvent imageMd5_AddArrayEvent;
        private ImageMd5_DeleteArrayEvent imageMd5_DeleteArrayEvent;
        private ImageMd5_ListArrayEvent imageMd5_ListArrayEvent;
        private VideoMd5_AddArrayEvent videoMd5_AddArrayEvent;
        private VideoMd5_DeleteArrayEvent videoMd5_DeleteArrayEvent;
        private VideoMd5_ListArrayEvent videoMd5_ListArrayEvent;
        private LogoMd5_AddArrayEvent logoMd5_AddArrayEvent;
        private LogoMd5_DeleteArrayEvent logoMd5_DeleteArrayEvent;
        private LogoMd5_ListArrayEvent logoMd5_ListArrayEvent;
        private ImageMd5_DetailListArrayEvent imageMd5_DetailListArrayEvent;
        private VideoMd5_DetailListArrayEvent videoMd5_DetailListArrayEvent;
        private LogoMd5_DetailListArrayEvent logoMd5_DetailListArrayEvent;
        private OcpcPaidReport_AddArrayEvent ocpcPaidReport_AddArrayEvent;
        private OcpcPayCostReport_AddArrayEvent ocpcPayCostReport_AddArrayEvent;
        /// <summary>
        /// This field and imageInfo_AddArrayEvent further down are of two distinct delegate types
        /// that both take ImageInfo[], and videoInfo is split the same way. A handler assigned to
        /// one field is not reached by invoking the other.
        /// </summary>
        private ImageInfo_AddArray_Event imageInfo_AddArray_Event;
        private ImagesInfo_AddArray_Event imagesInfo_AddArray_Event;
        private VideoInfo_AddArray_Event videoInfo_AddArray_Event;
        private VideosInfo_AddArray_Event videosInfo_AddArray_Event;
        private ToolsLogSearchInfo_AddArray_Event toolsLogSearchInfo_AddArray_Event;
        private ToolsRegionInfo_AddArray_Event toolsRegionInfo_AddArray_Event;
        private AdvertiserGoodsInfo_AddArray_Event advertiserGoodsInfo_AddArray_Event;
        private ToolsIndustryInfo_AddArray_Event toolsIndustryInfo_AddArray_Event;
        private CustomAudienceInfo_AddArray_Event customAudienceInfo_AddArray_Event;
        private DataSourceInfo_AddArray_Event dataSourceInfo_AddArray_Event;
        private AudiencePackageInfo_AddArray_Event audiencePackageInfo_AddArray_Event;
        private AudiencePackageInfo_UpdateArray_Event audiencePackageInfo_UpdateArray_Event;
        /// <summary>
        /// The creative-words update and delete handlers both receive full CreativeWordsInfo
        /// records. The audience-package delete handler two fields below receives only strings, so
        /// delete shapes differ even within this group.
        /// </summary>
        private CreativeWordsInfo_UpdateArray_Event creativeWordsInfo_UpdateArray_Event;
        private CreativeWordsInfo_DeleteArray_Event creativeWordsInfo_DeleteArray_Event;
        private AudiencePackages_DeleteArray_Event audiencePackages_DeleteArray_Event;
        private CreativeWordsInfo_AddArray_Event creativeWordsInfo_AddArray_Event;
        private InterestTagsInfo_AddArray_Event interestTagsInfo_AddArray_Event;
        private InterestTagsInfo_UpdateArray_Event interestTagsInfo_UpdateArray_Event;
        private InterestTagsInfo_DeleteArray_Event interestTagsInfo_DeleteArray_Event;
        /// <summary>
        /// The flow-package, ad-convert, app-management, image and video delete fields from here
        /// pass whole record arrays, the same element type as their add counterparts, rather than
        /// id strings.
        /// </summary>
        private FlowPackageInfo_DeleteArray_Event flowPackageInfo_DeleteArray_Event;
        private FlowPackageInfo_AddArray_Event flowPackageInfo_AddArray_Event;
        private FlowPackageInfo_UpdateArray_Event flowPackageInfo_UpdateArray_Event;
        private AdConvertInfo_AddArray_Event adConvertInfo_AddArray_Event;
        private AdConvertInfo_UpdateArray_Event adConvertInfo_UpdateArray_Event;
        private AdConvertInfo_DeleteArray_Event adConvertInfo_DeleteArray_Event;
        private AppManagementInfo_AddArray_Event appManagementInfo_AddArray_Event;
        private AppManagementInfo_DeleteArray_Event appManagementInfo_DeleteArray_Event;
        /// <summary>
        /// This delete field takes ImageInfo records, the same element type used by both ImageInfo
        /// add fields and by imageKsInfo_DeleteArrayEvent. All four accept the same array, and only
        /// the field chosen tells them apart.
        /// </summary>
        private ImageInfo_DeleteArray_Event imageInfo_DeleteArray_Event;
        private VideosInfo_DeleteArray_Event videosInfo_DeleteArray_Event;
        private SiteList_AddArray_Event siteList_AddArray_Event;
        private DmpDataCustomAudience_DeleteArray_Event dmpDataCustomAudience_DeleteArray_Event;
        private DataSourceInfo_DeleteArray_Event dataSourceInfo_DeleteArray_Event;
        /// <summary>
        /// The Tt Md5 families have the same four-handler shape as the earlier Md5 families, but
        /// with their own Tt element types. They cover image and video only, with no logo family.
        /// </summary>
        private ImageTtMd5_AddArrayEvent imageTtMd5_AddArrayEvent;
        private ImageTtMd5_DeleteArrayEvent imageTtMd5_DeleteArrayEvent;
        private ImageTtMd5_ListArrayEvent imageTtMd5_ListArrayEvent;
        private VideoTtMd5_AddArrayEvent videoTtMd5_AddArrayEvent;
        private VideoTtMd5_DeleteArrayEvent videoTtMd5_DeleteArrayEvent;
        private VideoTtMd5_ListArrayEvent videoTtMd5_ListArrayEvent;
        private ImageTtMd5_DetailListArrayEvent imageTtMd5_DetailListArrayEvent;
        private VideoTtMd5_DetailListArrayEvent videoTtMd5_DetailListArrayEvent;
        /// <summary>
        /// The crowd, atp, wtp, custom-MP and ocpc-trans feed fields each have add, update and
        /// delete handlers taking record arrays. The au feed has an add field only.
        /// </summary>
        private CrowdFeedInfo_AddArrayEvent crowdFeedInfo_AddArrayEvent;
        private AuFeedInfo_AddArrayEvent auFeedInfo_AddArrayEvent;
        private CrowdFeedInfo_UpdateArrayEvent crowdFeedInfo_UpdateArrayEvent;
        private AtpFeedInfo_AddArrayEvent atpFeedInfo_AddArrayEvent;
        private AtpFeedInfo_UpdateArrayEvent atpFeedInfo_UpdateArrayEvent;
        private WtpFeedInfo_AddArrayEvent wtpFeedInfo_AddArrayEvent;
        private WtpFeedInfo_UpdateArrayEvent wtpFeedInfo_UpdateArrayEvent;
        private CustomMPInfo_AddArrayEvent customMPInfo_AddArrayEvent;
        private CustomMPInfo_UpdateArrayEvent customMPInfo_UpdateArrayEvent;
        private OcpcTransFeedInfo_AddArrayEvent ocpcTransFeedInfo_AddArrayEvent;
        private OcpcTransFeedInfo_UpdateArrayEvent ocpcTransFeedInfo_UpdateArrayEvent;
        /// <summary>
        /// The Bf video and image fields, and the video-cover fields, follow the same record-array
        /// pattern. Their delete handlers receive full records, as the feed deletes do.
        /// </summary>
        private VideoBfInfo_AddArrayEvent videoBfInfo_AddArrayEvent;
        private VideoBfInfo_UpdateArrayEvent videoBfInfo_UpdateArrayEvent;
        private ImageBfInfo_AddArrayEvent imageBfInfo_AddArrayEvent;
        private ImageBfInfo_UpdateArrayEvent imageBfInfo_UpdateArrayEvent;
        private VideoCoverImage_AddArrayEvent videoCoverImage_AddArrayEvent;
        private CrowdFeedInfo_DeleteArrayEvent crowdFeedInfo_DeleteArrayEvent;
        private AtpFeedInfo_DeleteArrayEvent atpFeedInfo_DeleteArrayEvent;
        private WtpFeedInfo_DeleteArrayEvent wtpFeedInfo_DeleteArrayEvent;
        private CustomMPInfo_DeleteArrayEvent customMPInfo_DeleteArrayEvent;
        private OcpcTransFeedInfo_DeleteArrayEvent ocpcTransFeedInfo_DeleteArrayEvent;
        private VideoBfInfo_DeleteArrayEvent videoBfInfo_DeleteArrayEvent;
        private ImageBfInfo_DeleteArrayEvent imageBfInfo_DeleteArrayEvent;
        private VideoCoverImage_DeleteArrayEvent videoCoverImage_DeleteArrayEvent;
        /// <summary>
        /// The Bf Md5 families repeat the four-handler shape: record add, id-string delete,
        /// account-id list and id-based detail list. Each uses its own Bf element types, so arrays
        /// from the Tt or plain families do not fit.
        /// </summary>
        private ImageBfMd5_AddArrayEvent imageBfMd5_AddArrayEvent;
        private ImageBfMd5_DeleteArrayEvent imageBfMd5_DeleteArrayEvent;
        private ImageBfMd5_ListArrayEvent imageBfMd5_ListArrayEvent;
        private VideoBfMd5_AddArrayEvent videoBfMd5_AddArrayEvent;
        private VideoBfMd5_DeleteArrayEvent videoBfMd5_DeleteArrayEvent;
        private VideoBfMd5_ListArrayEvent videoBfMd5_ListArrayEvent;
        private ImageBfMd5_DetailListArrayEvent imageBfMd5_DetailListArrayEvent;
        private VideoBfMd5_DetailListArrayEvent videoBfMd5_DetailListArrayEvent;
        /// <summary>
        /// These image, video, dmp, target and app fields pair an add and an update taking one
        /// record type with a Ks-named delete taking that same record type. For example,
        /// imageKsInfo_DeleteArrayEvent takes ImageInfo, not a separate Ks type.
        /// </summary>
        private ImageInfo_AddArrayEvent imageInfo_AddArrayEvent;
        private ImageInfo_UpdateArrayEvent imageInfo_UpdateArrayEvent;
        private ImageKsInfo_DeleteArrayEvent imageKsInfo_DeleteArrayEvent;
        private VideoInfo_AddArrayEvent videoInfo_AddArrayEvent;
        private VideoInfo_UpdateArrayEvent videoInfo_UpdateArrayEvent;
        private VideoKsInfo_DeleteArrayEvent videoKsInfo_DeleteArrayEvent;
        private DmpInfo_AddArrayEvent dmpInfo_AddArrayEvent;
        private DmpInfo_UpdateArrayEvent dmpInfo_UpdateArrayEvent;
        private DmpKsInfo_DeleteArrayEvent dmpKsInfo_DeleteArrayEvent;
        private TargetInfo_AddArrayEvent targetInfo_AddArrayEvent;
        private TargetInfo_UpdateArrayEvent targetInfo_UpdateArrayEvent;
        private TargetKsInfo_DeleteArrayEvent targetKsInfo_DeleteArrayEvent;
        /// <summary>
        /// This delete field takes TargetingKsInfo records, unlike targetKsInfo_DeleteArrayEvent
        /// just above, which takes TargetInfo. The two names differ by only a few letters, so take
        /// care when assigning them.
        /// </summary>
        private TargetingKsInfo_DeleteArrayEvent targetingKsInfo_DeleteArrayEvent;
        private AppInfo_AddArrayEvent appInfo_AddArrayEvent;
        private AppInfo_UpdateArrayEvent appInfo_UpdateArrayEvent;
        private AppKsInfo_DeleteArrayEvent appKsInfo_DeleteArrayEvent;
        /// <summary>
        /// From here to the Ks Md5 families, the fields come in add and delete pairs with no
        /// update. Both members of each pair take arrays of the same record type.
        /// </summary>
        private ActionBarTextInfo_AddArrayEvent actionBarTextInfo_AddArrayEvent;
        private ActionBarTextInfo_DeleteArrayEvent actionBarTextInfo_DeleteArrayEvent;
        private DeepConvInfo_AddArrayEvent deepConvInfo_AddArrayEvent;
        private DeepConvInfo_DeleteArrayEvent deepConvInfo_DeleteArrayEvent;
        private ConvInfo_AddArrayEvent convInfo_AddArrayEvent;
        private ConvInfo_DeleteArrayEvent convInfo_DeleteArrayEvent;
        private CreativeCategoryInfo_AddArrayEvent creativeCategoryInfo_AddArrayEvent;
        private CreativeCategoryInfo_DeleteArrayEvent creativeCategoryInfo_DeleteArrayEvent;
        private CreativeWordInfo_AddArrayEvent creativeWordInfo_AddArrayEvent;
        private CreativeWordInfo_DeleteArrayEvent creativeWordInfo_DeleteArrayEvent;
        private KeyFrameInfo_AddArrayEvent keyFrameInfo_AddArrayEvent;
        private KeyFrameInfo_DeleteArrayEvent keyFrameInfo_DeleteArrayEvent;
        private PageInfo_AddArrayEvent pageInfo_AddArrayEvent;
        private PageInfo_DeleteArrayEvent pageInfo_DeleteArrayEvent;
        private TargetingTagsInfo_AddArrayEvent targetingTagsInfo_AddArrayEvent;
        private TargetingTagsInfo_DeleteArrayEvent targetingTagsInfo_DeleteArrayEvent;
        private WhiteListInfo_AddArrayEvent whiteListInfo_AddArrayEvent;
        private WhiteListInfo_DeleteArrayEvent whiteListInfo_DeleteArrayEvent;
        private BehaviorInfo_AddArrayEvent behaviorInfo_AddArrayEvent;
        private BehaviorInfo_DeleteArrayEvent behaviorInfo_DeleteArrayEvent;
        private InterestInfo_AddArrayEvent interestInfo_AddArrayEvent;
        private InterestInfo_DeleteArrayEvent interestInfo_DeleteArrayEvent;
        /// <summary>
        /// The Ks Md5 families close the class with the same four-handler shape as the other Md5
        /// families, using Ks-specific Md5Info and DetailInfo types.
        /// </summary>
        private ImageKsMd5_AddArrayEvent imageKsMd5_AddArrayEvent;
        private ImageKsMd5_DeleteArrayEvent imageKsMd5_DeleteArrayEvent;
        private ImageKsMd5_ListArrayEvent imageKsMd5_ListArrayEvent;
        private VideoKsMd5_AddArrayEvent videoKsMd5_AddArrayEvent;
        private VideoKsMd5_DeleteArrayEvent videoKsMd5_DeleteArrayEvent;
        private VideoKsMd5_ListArrayEvent videoKsMd5_ListArrayEvent;
        private ImageKsMd5_DetailListArrayEvent imageKsMd5_DetailListArrayEvent;
        private VideoKsMd5_DetailListArrayEvent videoKsMd5_DetailListArrayEvent;
    }

    /// <summary>
    /// 报告下载
    /// </summary>
    public delegate void Download_Event(string filePath, DateTime date, Stream fs);


    /// <summary>
    /// Takes a whole array of BribevikSiteInfo and returns nothing. The invoker learns of a failure
    /// only if the handler throws, and nothing in the signature stops a null or empty array from
    /// reaching the handler.
    /// </summary>
    public delegate void BribevikSiteInfo_Add_Event(BribevikSiteInfo[] items);
    /// <summary>
    /// 落地页数据处理
    /// </summary>
    public delegate void BribevikSiteBfInfo_Add_Event(BribevikSiteBfInfo[] items);

    /// <summary>
    /// 账户数据处理
    /// </summary>
    public delegate void AccountInfo_Add_Event(AccountInfo[] items);

    /// <summary>
    /// Each account variant has its own element type. An array of one variant cannot be passed to
    /// another variant's delegate, even where the records look alike.
    /// </summary>
    public delegate void AccountTenInfo_Add_Event(AccountTenInfo[] items);
    public delegate void AccountTtInfo_Add_Event(AccountTtInfo[] items);
    public delegate void AccountHcInfo_Add_Event(AccountHcInfo[] items);
    public delegate void AccountBfInfo_Add_Event(AccountBfInfo[] items);
    public delegate void AccountKsInfo_Add_Event(AccountKsInfo[] items); 

    /// <summary>
    /// 修改账户
    /// </summary>
    public delegate void AccountInfo_Update_Event(AccountInfo item);

    /// <summary>
    /// These update signatures take a single record, not an array. A null item is passed straight
    /// to the handler, since the signature does not reject it.
    /// </summary>
    public delegate void AccountTenInfo_Update_Event(AccountTenInfo item);
    public delegate void AccountTtInfo_Update_Event(AccountTtInfo item);
    public delegate void AccountHcInfo_Update_Event(AccountHcInfo item);
    public delegate void AccountBfInfo_Update_Event(AccountBfInfo item);
    public delegate void AccountKsInfo_Update_Event(AccountKsInfo item);

    /// <summary>
    /// 账户报告
    /// </summary>
    public delegate void AccountReport_AddArray_Event(AccountReport[] items);

    /// <summary>
    /// Report rows are passed as arrays, so one call can deliver a batch of any length, including
    /// zero rows. How empty input is treated depends on the handler assigned.
    /// </summary>
    public delegate void AccountKsReport_AddArray_Event(AccountKsReport[] items);
    public delegate void AccountTenReport_AddArray_Event(AccountTenReport[] items);
    public delegate void AccountTtReport_AddArray_Event(AccountTtReport[] items);
    public delegate void AccountHcReport_AddArray_Event(AccountHcReport[] items);
    public delegate void AccountBfReport_AddArray_Event(AccountBfReport[] items);

    /// <summary>
    /// 头条头像数据
    /// </summary>
    public delegate void AccountTtAvatarInfo_AddArray_Event(AccountTtAvatarInfo[] items);

    /// <summary>
    /// 推广计划数据处理
    /// </summary>
    public delegate void PlanInfo_AddArray_Event(PlanInfo[] items);
    /// <summary>
    /// The Ten and Tt plan signatures are separate types, and a second Tt signature follows with
    /// its own PlanTtInfo_V2 element type.
    /// </summary>
    public delegate void PlanTenInfo_AddArray_Event(PlanTenInfo[] items);
    public delegate void PlanTtInfo_AddArray_Event(PlanTtInfo[] items);
    /// <summary>
    /// PlanTtInfo_V2 is a distinct element type, so PlanTtInfo arrays and PlanTtInfo_V2 arrays go
    /// through different delegates and different fields.
    /// </summary>
    public delegate void PlanTtInfo_V2_AddArray_Event(PlanTtInfo_V2[] items);

    public delegate void PlanHcInfo_AddArray_Event(PlanHcInfo[] items);
    public delegate void PlanBfInfo_AddArray_Event(PlanBfInfo[] items);
    public delegate void PlanKsInfo_AddArray_Event(PlanKsInfo[] items);

    /// <summary>
    /// 修改推广计划
    /// </summary>
    public delegate void PlanInfo_UpdateArray_Event(PlanInfo[] items);
    /// <summary>
    /// The plan update signatures take arrays, unlike the account update signatures, which take one
    /// record. A single plan is updated by passing a one-element array.
    /// </summary>
    public delegate void PlanTenInfo_UpdateArray_Event(PlanTenInfo[] items);
    public delegate void PlanTtInfo_UpdateArray_Event(PlanTtInfo[] items);
    public delegate void PlanTtInfo_V2_UpdateArray_Event(PlanTtInfo_V2[] items);

    public delegate void PlanHcInfo_UpdateArray_Event(PlanHcInfo[] items);
    public delegate void PlanBfInfo_UpdateArray_Event(PlanBfInfo[] items);
    public delegate void PlanKsInfo_UpdateArray_Event(PlanKsInfo[] items);

    /// <summary>
    /// 删除推广计划
    /// </summary>
    public delegate void PlanInfo_DeleteArray_Event(string[] dyIds);

    /// <summary>
    /// 推广计划报告
    /// </summary>
    public delegate void PlanReport_AddArray_Event(PlanReport[] items);

    /// <summary>
    /// The Ks, Ten, Tt, Hc and Bf plan report signatures mirror the account report set, one element
    /// type per variant.
    /// </summary>
    public delegate void PlanKsReport_AddArray_Event(PlanKsReport[] items);
    public delegate void PlanTenReport_AddArray_Event(PlanTenReport[] items);
    public delegate void PlanTtReport_AddArray_Event(PlanTtReport[] items);
    public delegate void PlanHcReport_AddArray_Event(PlanHcReport[] items);
    public delegate void PlanBfReport_AddArray_Event(PlanBfReport[] items);

    /// <summary>
    /// 推广单元数据处理
    /// </summary>
    public delegate void GroupInfo_AddArray_Event(GroupInfo[] items);
    /// <summary>
    /// The group add signatures repeat the per-variant pattern used for plans, one delegate type
    /// per element type.
    /// </summary>
    public delegate void GroupTenInfo_AddArray_Event(GroupTenInfo[] items);
    public delegate void GroupTtInfo_AddArray_Event(GroupTtInfo[] items);
    public delegate void GroupHcInfo_AddArray_Event(GroupHcInfo[] items);
    public delegate void GroupBfInfo_AddArray_Event(GroupBfInfo[] items);
    public delegate void GroupKsInfo_AddArray_Event(GroupKsInfo[] items);

    /// <summary>
    /// 修改推广单元
    /// </summary>
    public delegate void GroupInfo_UpdateArray_Event(GroupInfo[] items);

    /// <summary>
    /// The group update signatures take arrays. Their element types match the group add signatures,
    /// so one array fits both the add and the update delegate of a variant.
    /// </summary>
    public delegate void GroupTenInfo_UpdateArray_Event(GroupTenInfo[] items);
    public delegate void GroupTtInfo_UpdateArray_Event(GroupTtInfo[] items);
    public delegate void GroupHcInfo_UpdateArray_Event(GroupHcInfo[] items);
    public delegate void GroupBfInfo_UpdateArray_Event(GroupBfInfo[] items);
    public delegate void GroupKsInfo_UpdateArray_Event(GroupKsInfo[] items);

    /// <summary>
    /// 删除推广单元
    /// </summary>
    public delegate void GroupInfo_DeleteArray_Event(string[] dwArtivityIDs);

    /// <summary>
    /// 推广单元报告
    /// </summary>
    public delegate void GroupReport_AddArray_Event(GroupReport[] items);

    /// <summary>
    /// The group report variants are declared in a different order from the plan ones (Ten before
    /// Ks). Matching by name rather than by position avoids wiring the wrong handler.
    /// </summary>
    public delegate void GroupTenReport_AddArray_Event(GroupTenReport[] items);
    public delegate void GroupKsReport_AddArray_Event(GroupKsReport[] items);
    public delegate void GroupTtReport_AddArray_Event(GroupTtReport[] items);
    public delegate void GroupHcReport_AddArray_Event(GroupHcReport[] items);
    public delegate void GroupBfReport_AddArray_Event(GroupBfReport[] items);

    /// <summary>
    /// 创意数据处理
    /// </summary>
    public delegate void IdeaInfo_AddArray_Event(IdeaInfo[] items);
    
    /// <summary>
    /// The Ten and Tt idea signatures are followed by a Plan_IdeaTtInfo signature that is a
    /// separate type with its own element type.
    /// </summary>
    public delegate void IdeaTenInfo_AddArray_Event(IdeaTenInfo[] items);
    public delegate void IdeaTtInfo_AddArray_Event(IdeaTtInfo[] items);
    /// <summary>
    /// Plan_IdeaTtInfo arrays go only through this signature and its update counterpart, not
    /// through the IdeaTtInfo ones.
    /// </summary>
    public delegate void Plan_IdeaTtInfo_AddArray_Event(Plan_IdeaTtInfo[] items);

    /// <summary>
    /// The Hc, Bf and Ks idea add signatures follow the same one-array-per-variant shape.
    /// </summary>
    public delegate void IdeaHcInfo_AddArray_Event(IdeaHcInfo[] items);
    public delegate void IdeaBfInfo_AddArray_Event(IdeaBfInfo[] items);
    public delegate void IdeaKsInfo_AddArray_Event(IdeaKsInfo[] items);

    /// <summary>
    /// This signature uses the AddArrayEvent spelling without the underscore, while taking an array
    /// just as the idea signatures above do.
    /// </summary>
    public delegate void AdvProgramIdeaInfo_AddArrayEvent(AdvProgramIdeaInfo[] items);


    /// <summary>
    /// 修改创意
    /// </summary>
    public delegate void IdeaInfo_UpdateArray_Event(IdeaInfo[] items);
    
    /// <summary>
    /// The Ten idea update and the Plan_IdeaTtInfo update each accept the same element type as
    /// their add counterparts.
    /// </summary>
    public delegate void IdeaTenInfo_UpdateArray_Event(IdeaTenInfo[] items);
    public delegate void Plan_IdeaTtInfo_UpdateArray_Event(Plan_IdeaTtInfo[] items);
    
    /// <summary>
    /// This IdeaTtInfo update is declared after the Plan_IdeaTtInfo one, so declaration order does
    /// not follow the add list.
    /// </summary>
    public delegate void IdeaTtInfo_UpdateArray_Event(IdeaTtInfo[] items);

    /// <summary>
    /// AdvProgramIdeaInfo's update sits between the Bf and Ks idea updates and, like the add, uses
    /// the AddArrayEvent-style spelling.
    /// </summary>
    public delegate void IdeaHcInfo_UpdateArray_Event(IdeaHcInfo[] items);
    public delegate void IdeaBfInfo_UpdateArray_Event(IdeaBfInfo[] items);
    public delegate void AdvProgramIdeaInfo_UpdateArrayEvent(AdvProgramIdeaInfo[] items);
    public delegate void IdeaKsInfo_UpdateArray_Event(IdeaKsInfo[] items);

    /// <summary>
    /// 删除创意
    /// </summary>
    public delegate void IdeaInfo_DeleteArray_Event(string[] dwIdeaIDs);
    /// <summary>
    /// Same string-array shape as the idea delete above, with the same parameter name, but a
    /// distinct type. A method fits either, while a delegate instance of one type does not convert
    /// to the other.
    /// </summary>
    public delegate void AdvProgramIdeaInfo_DeleteArrayEvent(string[] dwIdeaIDs);

    /// <summary>
    /// 创意报告
    /// </summary>
    public delegate void IdeaReport_AddArray_Event(IdeaReport[] items);

    /// <summary>
    /// The idea report variants include Tt, Ks, Hc and Bf. There is no Ten idea report signature,
    /// unlike the account, plan and group report sets.
    /// </summary>
    public delegate void IdeaTtReport_AddArray_Event(IdeaTtReport[] items);
    public delegate void IdeaKsReport_AddArray_Event(IdeaKsReport[] items);
    public delegate void IdeaHcReport_AddArray_Event(IdeaHcReport[] items);
    public delegate void IdeaBfReport_AddArray_Event(IdeaBfReport[] items);
    /// <summary>
    /// The AdvIdeaReport signature uses the AddArrayEvent spelling and its own element type.
    /// </summary>
    public delegate void AdvIdeaReport_AddArrayEvent(AdvIdeaReport[] items);

    /// <summary>
    /// 关键词数据处理
    /// </summary>
    public delegate void KeywordInfo_AddArray_Event(KeywordInfo[] items);
    

    /// <summary>
    /// 修改关键词
    /// </summary>
    public delegate void KeywordInfo_UpdateArray_Event(KeywordInfo[] items);

    /// <summary>
    /// 删除关键词
    /// </summary>
    public delegate void KeywordInfo_DeleteArray_Event(string[] keywordIds);

    /// <summary>
    /// 关键词报告
    /// </summary>
    public delegate void KeywordReport_AddArray_Event(KeywordReport[] items);

    /// <summary>
    /// Same KeywordHourReport[] parameter as KeywordHourReport_AddArray_EventDefault below, but a
    /// different delegate type. Each has its own field, and each must be assigned before it is
    /// invoked.
    /// </summary>
    public delegate void KeywordHourReport_AddArrayEvent(KeywordHourReport[] items);


    /// <summary>
    /// The industry-url signatures form a full add, update and delete set: add and update take
    /// records, and delete takes id strings.
    /// </summary>
    public delegate void IndustryUrlInfo_AddArray_Event(IndustryUrlInfo[] items);
    public delegate void IndustryUrlInfo_UpdateArray_Event(IndustryUrlInfo[] items);
    /// <summary>
    /// Only ids reach this handler. The records behind them are not passed along.
    /// </summary>
    public delegate void IndustryUrlInfo_DeleteArray_Event(string[] industryUrlIds);

    /// <summary>
    /// Search-word report rows arrive as an array, like the other report signatures, and have a
    /// matching Statis signature below.
    /// </summary>
    public delegate void SearchwordReport_AddArray_Event(SearchwordReport[] items);

    /// <summary>
    /// 账户报告
    /// </summary>
    public delegate void AccountRegionReport_AddArray_Event(AccountRegionReport[] items);

    /// <summary>
    /// 计划报告
    /// </summary>
    public delegate void PlanRegionReport_AddArray_Event(PlanRegionReport[] items);

    /// <summary>
    /// 推广单元报告
    /// </summary>
    public delegate void GroupRegionReport_AddArray_Event(GroupRegionReport[] items);
    /// <summary>
    /// 账户分时报告
    /// </summary>
    public delegate void AccountHourReport_AddArray_Event(AccountHourReport[] items);

    /// <summary>
    /// The plan hourly report signature has no account-style doc summary, but its shape matches the
    /// account hourly report above.
    /// </summary>
    public delegate void PlanHourReport_AddArray_Event(PlanHourReport[] items);


    /// <summary>
    /// Identical parameter list to KeywordHourReport_AddArrayEvent. Keeping both as separate types
    /// means a handler has to be attached to each field it should serve.
    /// </summary>
    public delegate void KeywordHourReport_AddArray_EventDefault(KeywordHourReport[] items);

    /// <summary>
    /// The conversion report signatures, plain and custom, take arrays of their own row types.
    /// </summary>
    public delegate void ConvReport_AddArray_Event(ConvReport[] items);

    public delegate void ConvCustomReport_AddArray_Event(ConvCustomReport[] items);
    /// <summary>
    /// BribevikReport rows also have a Statis signature below that returns a BribevikReport array.
    /// </summary>
    public delegate void BribevikReport_AddArray_Event(BribevikReport[] items);

    /// <summary>
    /// The Ocpc report signature is void and array-based. The paid and pay-cost report signatures
    /// further down follow the same shape.
    /// </summary>
    public delegate void OcpcReport_AddArray_Event(OcpcReport[] items);

    /// <summary>
    /// Takes ReportIndex records and returns nothing. It is paired with the Get signature below,
    /// which returns a string instead of records.
    /// </summary>
    public delegate void ReportIndex_Add_Event(ReportIndex[] items);
    /// <summary>
    /// startTime and accountIds are plain strings, so a list of accounts reaches the handler packed
    /// into one string, and no date type checks startTime. If several handlers are combined, only
    /// the last one's string is returned.
    /// </summary>
    public delegate string ReportIndex_Get_Event(string tableName, string startTime, string dataLevel, string accountIds, DateType dateType);

    /// <summary>
    /// Each Statis signature takes rows, a columns string, a start and an end DateTime, and a
    /// groupField string, and returns rows of the same type. Nothing in the signature requires
    /// startDate to be before endDate. If two combined handlers return 3 rows and 5 rows, the
    /// invoker receives the 5-row array.
    /// </summary>
    public delegate AccountReport[] AccountReport_StatisEvent(AccountReport[] datas, string columns, DateTime startDate, DateTime endDate, string groupField);
    public delegate PlanReport[] PlanReport_StatisEvent(PlanReport[] datas, string columns, DateTime startDate, DateTime endDate, string groupField);
    public delegate GroupReport[] GroupReport_StatisEvent(GroupReport[] datas, string columns, DateTime startDate, DateTime endDate, string groupField);
    public delegate IdeaReport[] IdeaReport_StatisEvent(IdeaReport[] datas, string columns, DateTime startDate, DateTime endDate, string groupField);
    public delegate KeywordReport[] KeywordReport_StatisEvent(KeywordReport[] datas, string columns, DateTime startDate, DateTime endDate, string groupField);
    /// <summary>
    /// The search-word and conversion Statis signatures follow the same five-parameter shape, so a
    /// handler written for one row type can be adapted to another by changing only the element
    /// type.
    /// </summary>
    public delegate SearchwordReport[] SearchwordReport_StatisEvent(SearchwordReport[] datas, string columns, DateTime startDate, DateTime endDate, string groupField);
    public delegate ConvReport[] ConvReport_StatisEvent(ConvReport[] datas, string columns, DateTime startDate, DateTime endDate, string groupField);
    public delegate BribevikReport[] BribevikReport_StatisEvent(BribevikReport[] datas, string columns, DateTime startDate, DateTime endDate, string groupField);
    /// <summary>
    /// IdeaBfReport is the only idea report variant with its own Statis signature. The other idea
    /// report variants have none.
    /// </summary>
    public delegate IdeaBfReport[] IdeaBfReport_StatisEvent(IdeaBfReport[] datas, string columns, DateTime startDate, DateTime endDate, string groupField);
    public delegate AccountRegionReport[] AccountRegionReport_StatisEvent(AccountRegionReport[] datas, string columns, DateTime startDate, DateTime endDate, string groupField);
    public delegate PlanRegionReport[] PlanRegionReport_StatisEvent(PlanRegionReport[] datas, string columns, DateTime startDate, DateTime endDate, string groupField);
    public delegate GroupRegionReport[] GroupRegionReport_StatisEvent(GroupRegionReport[] datas, string columns, DateTime startDate, DateTime endDate, string groupField);
    /// <summary>
    /// The hourly Statis signatures, for account, plan and keyword, return arrays of hourly rows in
    /// the same five-parameter form.
    /// </summary>
    public delegate AccountHourReport[] AccountHourReport_StatisEvent(AccountHourReport[] datas, string columns, DateTime startDate, DateTime endDate, string groupField);
    public delegate PlanHourReport[] PlanHourReport_StatisEvent(PlanHourReport[] datas, string columns, DateTime startDate, DateTime endDate, string groupField);
    /// <summary>
    /// KeywordHourReport has one Statis signature, shared by whichever of the two keyword hourly
    /// add fields fed the rows.
    /// </summary>
    public delegate KeywordHourReport[] KeywordHourReport_StatisEvent(KeywordHourReport[] datas, string columns, DateTime startDate, DateTime endDate, string groupField);


    /// <summary>
    /// Takes a platform string and a media id and returns nothing. Whether the token was actually
    /// reset is visible only through exceptions from the handler.
    /// </summary>
    public delegate void ResetAccountToken_Event(string platform, string mediaId);

    /// <summary>
    /// Receives both tokens and a SetAuth_Event callback, and returns a string produced by the
    /// handler. The callback is passed in as an argument, so the handler decides whether and when
    /// to call it.
    /// </summary>
    public delegate string SetAccountToken_Event(string platform, string mediaId, string accessToken, string refreshToken, SetAuth_Event callback);

    /// <summary>
    /// onlyState defaults to false, so an invocation may omit it. The result is dynamic: member
    /// access on it is bound at run time, and a wrong member name fails with RuntimeBinderException
    /// instead of a compile error.
    /// </summary>
    public delegate dynamic GetLoginInfo_Event(string platform, string redirectUrl, log4net.ILog log, bool onlyState = false);

    /// <summary>
    /// Returns dynamic built from platform and access token. The same run-time binding rule as
    /// GetLoginInfo applies to whatever the invoker reads from it.
    /// </summary>
    public delegate dynamic GetAuthHeader_Event(string platform, string accessToken);

    /// <summary>
    /// Takes a platform, a code and a state, and returns a string. If several handlers are
    /// combined, only the last one's string reaches the invoker.
    /// </summary>
    public delegate string GetAuth_Event(string platform, string code, string state);

    /// <summary>
    /// Maps one path string to another through the handler. Any null or empty path is passed
    /// through unchanged to the handler.
    /// </summary>
    public delegate string GetUserMaterialPath_Event(string path);

    /// <summary>
    /// The audience add and update signatures share the Audience element type, so the same array
    /// fits both delegates.
    /// </summary>
    public delegate void Audience_AddArrayEvent(Audience[] items);

    public delegate void Audience_UpdateArrayEvent(Audience[] items);

    /// <summary>
    /// AdConvertType, AppCategory, Interest, ConvertMonitorType, TargetingPackageType and
    /// WordPackageType all take InfoItem arrays but are separate delegate types, so one InfoItem
    /// handler has to be attached to each field separately.
    /// </summary>
    public delegate void AdConvertType_AddArrayEvent(InfoItem[] items);

    /// <summary>
    /// The Android and iOS app signatures each take their own element type. Their delete
    /// counterparts take plain strings.
    /// </summary>
    public delegate void AndroidApp_AddArrayEvent(AndroidApp[] items);

    public delegate void IosApp_AddArrayEvent(IosApp[] items);

    public delegate void AppCategory_AddArrayEvent(InfoItem[] items);

    public delegate void Interest_AddArrayEvent(InfoItem[] items);   

    public delegate void ConvertMonitorType_AddArrayEvent(InfoItem[] items);

    /// <summary>
    /// CreativeIndustryTree, McLogo, SitePage and McVideo each take arrays of their own record
    /// type, and each has a string-array delete signature below.
    /// </summary>
    public delegate void CreativeIndustryTree_AddArrayEvent(CreativeIndustryTree[] items);

    public delegate void McLogo_AddArrayEvent(McLogo[] items);

    public delegate void SitePage_AddArrayEvent(SitePage[] items);

    public delegate void McVideo_AddArrayEvent(McVideo[] items);

    public delegate void TargetingPackageType_AddArrayEvent(InfoItem[] items);

    /// <summary>
    /// UploadImage records go in through this signature, and the matching delete takes id strings.
    /// </summary>
    public delegate void UploadImage_AddArrayEvent(UploadImage[] items);

    public delegate void WordPackageType_AddArrayEvent(InfoItem[] items);

    /// <summary>
    /// Region records are added as an array, while the region list signature below works only with
    /// strings.
    /// </summary>
    public delegate void Region_AddArrayEvent(Region[] items);

    /// <summary>
    /// Takes one string parameter and returns a string. Any structure in either string is defined
    /// by the handler, not by this signature.
    /// </summary>
    public delegate string Region_ListEvent(string regionParam);

    /// <summary>
    /// Returns dynamic for one account id. Callers binding to members of the result get run-time,
    /// not compile-time, checking.
    /// </summary>
    public delegate dynamic GetHcTargeting_Event(string accountId);

    /// <summary>
    /// Same dynamic return as the call above, with an extra type string selecting what the handler
    /// looks up.
    /// </summary>
    public delegate dynamic GetHcTargetingRelation_Event(string accountId, string type);

    /// <summary>
    /// Returns an int from the handler, and returns the last handler's int if several are combined.
    /// It is also the only delete signature that is not array-based.
    /// </summary>
    public delegate int Package_DeleteEvent(string platform, string accountId, string id);

    /// <summary>
    /// The delete signatures from here to WordPackageType take string arrays. Their parameter names
    /// vary (audienceIds, items, ids), but the shape is the same.
    /// </summary>
    public delegate void Audience_DeleteArrayEvent(string[] audienceIds);

    public delegate void AdConvertType_DeleteArrayEvent(string[] items);

    public delegate void AndroidApp_DeleteArrayEvent(string[] items);

    public delegate void IosApp_DeleteArrayEvent(string[] items);

    public delegate void AppCategory_DeleteArrayEvent(string[] items);

    public delegate void Interest_DeleteArrayEvent(string[] items);   

    /// <summary>
    /// ConvertMonitorType through UploadImage deletes name their parameter ids, while the
    /// InfoItem-based deletes name it items. Both are plain strings.
    /// </summary>
    public delegate void ConvertMonitorType_DeleteArrayEvent(string[] ids);

    public delegate void CreativeIndustryTree_DeleteArrayEvent(string[] ids);

    public delegate void McLogo_DeleteArrayEvent(string[] ids);

    public delegate void SitePage_DeleteArrayEvent(string[] ids);

    public delegate void McVideo_DeleteArrayEvent(string[] ids);

    public delegate void TargetingPackageType_DeleteArrayEvent(string[] items);

    public delegate void UploadImage_DeleteArrayEvent(string[] ids);

    public delegate void WordPackageType_DeleteArrayEvent(string[] items);

    /// <summary>
    /// Image Md5 add takes ImageMd5Info records. The delete, list and detail signatures that follow
    /// round out the family.
    /// </summary>
    public delegate void ImageMd5_AddArrayEvent(ImageMd5Info[] items);

    public delegate void ImageMd5_DeleteArrayEvent(string[] ids);

    /// <summary>
    /// Takes one account id and returns ImageMd5Info records. If several handlers are combined,
    /// only the last handler's array is returned.
    /// </summary>
    public delegate ImageMd5Info[] ImageMd5_ListArrayEvent(string accountId);

    public delegate void VideoMd5_AddArrayEvent(VideoMd5Info[] items);

    public delegate void VideoMd5_DeleteArrayEvent(string[] ids);

    /// <summary>
    /// The video list mirrors the image list: one account id in, one VideoMd5Info array out.
    /// </summary>
    public delegate VideoMd5Info[] VideoMd5_ListArrayEvent(string accountId);

    public delegate void LogoMd5_AddArrayEvent(LogoMd5Info[] items);

    public delegate void LogoMd5_DeleteArrayEvent(string[] ids);

    /// <summary>
    /// The logo list completes the plain Md5 families, with the same account-id-in, array-out
    /// shape.
    /// </summary>
    public delegate LogoMd5Info[] LogoMd5_ListArrayEvent(string accountId);

    /// <summary>
    /// Takes id strings and returns ImageMd5_DetailInfo records rather than the ImageMd5Info type
    /// used by add and list.
    /// </summary>
    public delegate ImageMd5_DetailInfo[] ImageMd5_DetailListArrayEvent(string[] ids);

    public delegate VideoMd5_DetailInfo[] VideoMd5_DetailListArrayEvent(string[] ids);

    /// <summary>
    /// The logo detail list returns LogoMd5_DetailInfo for a set of ids, matching the image and
    /// video detail lists.
    /// </summary>
    public delegate LogoMd5_DetailInfo[] LogoMd5_DetailListArrayEvent(string[] ids);

    /// <summary>
    /// The Ocpc paid and pay-cost report signatures each take arrays of their own row type and
    /// return nothing.
    /// </summary>
    public delegate void OcpcPaidReport_AddArrayEvent(OcpcPaidReport[] items);

    public delegate void OcpcPayCostReport_AddArrayEvent(OcpcPayCostReport[] items);

    /// <summary>
    /// ImageInfo and ImagesInfo are distinct element types with separate signatures, as are
    /// VideoInfo and VideosInfo below.
    /// </summary>
    public delegate void ImageInfo_AddArray_Event(ImageInfo[] items);

    public delegate void ImagesInfo_AddArray_Event(ImagesInfo[] items);

    public delegate void VideoInfo_AddArray_Event(VideoInfo[] items);

    /// <summary>
    /// VideosInfo arrays go through this signature and through the VideosInfo delete signature,
    /// which also takes records rather than ids.
    /// </summary>
    public delegate void VideosInfo_AddArray_Event(VideosInfo[] items);

    /// <summary>
    /// The tools, goods, custom-audience and data-source signatures are add-only here. Only
    /// DataSourceInfo also has a delete signature, which takes records.
    /// </summary>
    public delegate void ToolsLogSearchInfo_AddArray_Event(ToolsLogSearchInfo[] items);

    public delegate void ToolsRegionInfo_AddArray_Event(ToolsRegionInfo[] items);

    public delegate void AdvertiserGoodsInfo_AddArray_Event(AdvertiserGoodsInfo[] items);

    public delegate void ToolsIndustryInfo_AddArray_Event(ToolsIndustryInfo[] items);

    public delegate void CustomAudienceInfo_AddArray_Event(CustomAudienceInfo[] items);

    public delegate void DataSourceInfo_AddArray_Event(DataSourceInfo[] items);

    /// <summary>
    /// The audience-package add and update signatures share AudiencePackageInfo, while its delete
    /// signature takes strings.
    /// </summary>
    public delegate void AudiencePackageInfo_AddArray_Event(AudiencePackageInfo[] items);

    public delegate void AudiencePackageInfo_UpdateArray_Event(AudiencePackageInfo[] items);

    public delegate void CreativeWordsInfo_UpdateArray_Event(CreativeWordsInfo[] items);

    /// <summary>
    /// The creative-words delete receives full records, so the handler has the whole
    /// CreativeWordsInfo, not only an id.
    /// </summary>
    public delegate void CreativeWordsInfo_DeleteArray_Event(CreativeWordsInfo[] items);

    /// <summary>
    /// Unlike the package-info add and update, this delete signature takes plain strings.
    /// </summary>
    public delegate void AudiencePackages_DeleteArray_Event(string[] items);

    public delegate void CreativeWordsInfo_AddArray_Event(CreativeWordsInfo[] items);

    public delegate void InterestTagsInfo_AddArray_Event(InterestTagsInfo[] items);

    public delegate void InterestTagsInfo_UpdateArray_Event(InterestTagsInfo[] items);

    /// <summary>
    /// The interest-tags delete, like its add and update, passes InterestTagsInfo records.
    /// </summary>
    public delegate void InterestTagsInfo_DeleteArray_Event(InterestTagsInfo[] items);

    /// <summary>
    /// The flow-package delete is declared before its add and update, and all three take
    /// FlowPackageInfo arrays.
    /// </summary>
    public delegate void FlowPackageInfo_DeleteArray_Event(FlowPackageInfo[] items);

    public delegate void FlowPackageInfo_AddArray_Event(FlowPackageInfo[] items);

    public delegate void FlowPackageInfo_UpdateArray_Event(FlowPackageInfo[] items);

    public delegate void AdConvertInfo_AddArray_Event(AdConvertInfo[] items);

    public delegate void AdConvertInfo_UpdateArray_Event(AdConvertInfo[] items);

    /// <summary>
    /// The ad-convert, app-management, image, videos, dmp-custom-audience and data-source deletes
    /// all pass full records.
    /// </summary>
    public delegate void AdConvertInfo_DeleteArray_Event(AdConvertInfo[] items);

    public delegate void AppManagementInfo_AddArray_Event(AppManagementInfo[] items);

    public delegate void AppManagementInfo_DeleteArray_Event(AppManagementInfo[] items);

    /// <summary>
    /// Takes ImageInfo records, the same element type as both ImageInfo add signatures and the
    /// ImageKsInfo delete.
    /// </summary>
    public delegate void ImageInfo_DeleteArray_Event(ImageInfo[] items);

    public delegate void VideosInfo_DeleteArray_Event(VideosInfo[] items);

    /// <summary>
    /// Site lists are passed as SiteListInfo arrays. The delegate name and the element type name
    /// differ, so look up the element type by signature, not by name.
    /// </summary>
    public delegate void SiteList_AddArray_Event(SiteListInfo[] items);

    /// <summary>
    /// The DMP custom-audience delete takes DmpDataCustomAudience records. There is no matching add
    /// signature here.
    /// </summary>
    public delegate void DmpDataCustomAudience_DeleteArray_Event(DmpDataCustomAudience[] items);

    public delegate void DataSourceInfo_DeleteArray_Event(DataSourceInfo[] items);

    /// <summary>
    /// The Tt Md5 signatures reuse the plain Md5 pattern: record add, id-string delete, account-id
    /// list and id detail list.
    /// </summary>
    public delegate void ImageTtMd5_AddArrayEvent(ImageTtMd5Info[] items);

    public delegate void ImageTtMd5_DeleteArrayEvent(string[] ids);

    /// <summary>
    /// Returns ImageTtMd5Info records for one account id. The last handler's array wins when
    /// several are combined.
    /// </summary>
    public delegate ImageTtMd5Info[] ImageTtMd5_ListArrayEvent(string accountId);

    public delegate void VideoTtMd5_AddArrayEvent(VideoTtMd5Info[] items);

    public delegate void VideoTtMd5_DeleteArrayEvent(string[] ids);

    public delegate VideoTtMd5Info[] VideoTtMd5_ListArrayEvent(string accountId);

    /// <summary>
    /// The Tt detail lists take ids and return ImageTtMd5_DetailInfo or VideoTtMd5_DetailInfo
    /// arrays.
    /// </summary>
    public delegate ImageTtMd5_DetailInfo[] ImageTtMd5_DetailListArrayEvent(string[] ids);

    public delegate VideoTtMd5_DetailInfo[] VideoTtMd5_DetailListArrayEvent(string[] ids);

    /// <summary>
    /// The crowd-feed add, update and delete signatures all take CrowdFeedInfo arrays. The delete
    /// is declared much further down.
    /// </summary>
    public delegate void CrowdFeedInfo_AddArrayEvent(CrowdFeedInfo[] items);

    /// <summary>
    /// The au feed has only this add signature, with no update or delete.
    /// </summary>
    public delegate void AuFeedInfo_AddArrayEvent(AuFeedInfo[] items);

    public delegate void CrowdFeedInfo_UpdateArrayEvent(CrowdFeedInfo[] items);

    public delegate void AtpFeedInfo_AddArrayEvent(AtpFeedInfo[] items);

    public delegate void AtpFeedInfo_UpdateArrayEvent(AtpFeedInfo[] items);

    public delegate void WtpFeedInfo_AddArrayEvent(WtpFeedInfo[] items);

    public delegate void WtpFeedInfo_UpdateArrayEvent(WtpFeedInfo[] items);

    public delegate void CustomMPInfo_AddArrayEvent(CustomMPInfo[] items);

    public delegate void CustomMPInfo_UpdateArrayEvent(CustomMPInfo[] items);

    public delegate void OcpcTransFeedInfo_AddArrayEvent(OcpcTransFeedInfo[] items);

    public delegate void OcpcTransFeedInfo_UpdateArrayEvent(OcpcTransFeedInfo[] items);

    /// <summary>
    /// The Bf video and image signatures take arrays of their own Bf element types for add, update
    /// and delete.
    /// </summary>
    public delegate void VideoBfInfo_AddArrayEvent(VideoBfInfo[] items);

    public delegate void VideoBfInfo_UpdateArrayEvent(VideoBfInfo[] items);

    public delegate void ImageBfInfo_AddArrayEvent(ImageBfInfo[] items);

    public delegate void ImageBfInfo_UpdateArrayEvent(ImageBfInfo[] items);

    /// <summary>
    /// The video-cover add and delete signatures both take VideoCoverImageInfo. The delegate name
    /// omits "Info", while the element type includes it.
    /// </summary>
    public delegate void VideoCoverImage_AddArrayEvent(VideoCoverImageInfo[] items);

    public delegate void CrowdFeedInfo_DeleteArrayEvent(CrowdFeedInfo[] items);

    public delegate void AtpFeedInfo_DeleteArrayEvent(AtpFeedInfo[] items);

    public delegate void WtpFeedInfo_DeleteArrayEvent(WtpFeedInfo[] items);

    public delegate void CustomMPInfo_DeleteArrayEvent(CustomMPInfo[] items);

    public delegate void OcpcTransFeedInfo_DeleteArrayEvent(OcpcTransFeedInfo[] items);

    public delegate void VideoBfInfo_DeleteArrayEvent(VideoBfInfo[] items);

    public delegate void ImageBfInfo_DeleteArrayEvent(ImageBfInfo[] items);

    /// <summary>
    /// The video-cover delete passes full records, consistent with the other feed and Bf deletes
    /// around it.
    /// </summary>
    public delegate void VideoCoverImage_DeleteArrayEvent(VideoCoverImageInfo[] items);

    /// <summary>
    /// The Bf Md5 signatures repeat the four-part Md5 pattern with Bf-specific element types.
    /// </summary>
    public delegate void ImageBfMd5_AddArrayEvent(ImageBfMd5Info[] items);

    public delegate void ImageBfMd5_DeleteArrayEvent(string[] ids);

    /// <summary>
    /// Returns ImageBfMd5Info records for one account id. A null handler field makes the invocation
    /// itself throw.
    /// </summary>
    public delegate ImageBfMd5Info[] ImageBfMd5_ListArrayEvent(string accountId);

    public delegate void VideoBfMd5_AddArrayEvent(VideoBfMd5Info[] items);

    public delegate void VideoBfMd5_DeleteArrayEvent(string[] ids);

    public delegate VideoBfMd5Info[] VideoBfMd5_ListArrayEvent(string accountId);

    public delegate ImageBfMd5_DetailInfo[] ImageBfMd5_DetailListArrayEvent(string[] ids);

    /// <summary>
    /// Takes ids and returns VideoBfMd5_DetailInfo records, the last member of the Bf Md5 set.
    /// </summary>
    public delegate VideoBfMd5_DetailInfo[] VideoBfMd5_DetailListArrayEvent(string[] ids);

    /// <summary>
    /// ImageInfo add and update here are distinct types from ImageInfo_AddArray_Event, although the
    /// parameter type is identical.
    /// </summary>
    public delegate void ImageInfo_AddArrayEvent(ImageInfo[] items);

    public delegate void ImageInfo_UpdateArrayEvent(ImageInfo[] items);

    /// <summary>
    /// The Ks-named delete takes ImageInfo, the same element type as the add and update just above.
    /// </summary>
    public delegate void ImageKsInfo_DeleteArrayEvent(ImageInfo[] items);

    public delegate void VideoInfo_AddArrayEvent(VideoInfo[] items);

    public delegate void VideoInfo_UpdateArrayEvent(VideoInfo[] items);

    public delegate void VideoKsInfo_DeleteArrayEvent(VideoInfo[] items);

    public delegate void DmpInfo_AddArrayEvent(DmpInfo[] items);

    public delegate void DmpInfo_UpdateArrayEvent(DmpInfo[] items);

    /// <summary>
    /// The DMP delete takes DmpInfo, matching its add and update, not a Ks-specific type.
    /// </summary>
    public delegate void DmpKsInfo_DeleteArrayEvent(DmpInfo[] items);

    public delegate void TargetInfo_AddArrayEvent(TargetInfo[] items);

    public delegate void TargetInfo_UpdateArrayEvent(TargetInfo[] items);

    /// <summary>
    /// The target delete takes TargetInfo. The TargetingKsInfo delete that follows takes a
    /// different element type.
    /// </summary>
    public delegate void TargetKsInfo_DeleteArrayEvent(TargetInfo[] items);

    /// <summary>
    /// TargetingKsInfo has only this delete signature here, with no add or update.
    /// </summary>
    public delegate void TargetingKsInfo_DeleteArrayEvent(TargetingKsInfo[] items);

    public delegate void AppInfo_AddArrayEvent(AppInfo[] items);

    public delegate void AppInfo_UpdateArrayEvent(AppInfo[] items);

    public delegate void AppKsInfo_DeleteArrayEvent(AppInfo[] items);

    /// <summary>
    /// ActionBarText through Interest are declared as add and delete pairs of one record type each,
    /// with no update signatures.
    /// </summary>
    public delegate void ActionBarTextInfo_AddArrayEvent(ActionBarTextInfo[] items);

    public delegate void ActionBarTextInfo_DeleteArrayEvent(ActionBarTextInfo[] items);

    public delegate void DeepConvInfo_AddArrayEvent(DeepConvInfo[] items);

    public delegate void DeepConvInfo_DeleteArrayEvent(DeepConvInfo[] items);

    public delegate void ConvInfo_AddArrayEvent(ConvInfo[] items);

    public delegate void ConvInfo_DeleteArrayEvent(ConvInfo[] items);

    public delegate void CreativeCategoryInfo_AddArrayEvent(CreativeCategoryInfo[] items);

    public delegate void CreativeCategoryInfo_DeleteArrayEvent(CreativeCategoryInfo[] items);

    public delegate void CreativeWordInfo_AddArrayEvent(CreativeWordInfo[] items);

    public delegate void CreativeWordInfo_DeleteArrayEvent(CreativeWordInfo[] items);

    public delegate void KeyFrameInfo_AddArrayEvent(KeyFrameInfo[] items);

    public delegate void KeyFrameInfo_DeleteArrayEvent(KeyFrameInfo[] items);

    public delegate void PageInfo_AddArrayEvent(PageInfo[] items);

    public delegate void PageInfo_DeleteArrayEvent(PageInfo[] items);

    public delegate void TargetingTagsInfo_AddArrayEvent(TargetingTagsInfo[] items);

    public delegate void TargetingTagsInfo_DeleteArrayEvent(TargetingTagsInfo[] items);

    public delegate void WhiteListInfo_AddArrayEvent(WhiteListInfo[] items);

    public delegate void WhiteListInfo_DeleteArrayEvent(WhiteListInfo[] items);

    public delegate void BehaviorInfo_AddArrayEvent(BehaviorInfo[] items);

    public delegate void BehaviorInfo_DeleteArrayEvent(BehaviorInfo[] items);

    public delegate void InterestInfo_AddArrayEvent(InterestInfo[] items);

    public delegate void InterestInfo_DeleteArrayEvent(InterestInfo[] items);

    /// <summary>
    /// The Ks Md5 signatures finish the Md5 pattern with Ks-specific types for image and video.
    /// </summary>
    public delegate void ImageKsMd5_AddArrayEvent(ImageKsMd5Info[] items);

    public delegate void ImageKsMd5_DeleteArrayEvent(string[] ids);

    /// <summary>
    /// Returns ImageKsMd5Info records for one account id. If handlers are combined, only the last
    /// one's array is kept.
    /// </summary>
    public delegate ImageKsMd5Info[] ImageKsMd5_ListArrayEvent(string accountId);

    public delegate void VideoKsMd5_AddArrayEvent(VideoKsMd5Info[] items);

    public delegate void VideoKsMd5_DeleteArrayEvent(string[] ids);

    public delegate VideoKsMd5Info[] VideoKsMd5_ListArrayEvent(string accountId);  

    /// <summary>
    /// Takes ids and returns ImageKsMd5_DetailInfo records. An empty id array is passed to the
    /// handler as is.
    /// </summary>
    public delegate ImageKsMd5_DetailInfo[] ImageKsMd5_DetailListArrayEvent(string[] ids);
    
    /// <summary>
    /// Returns VideoKsMd5_DetailInfo records for the given ids. It is the last signature in the
    /// namespace block.
    /// </summary>
    public delegate VideoKsMd5_DetailInfo[] VideoKsMd5_DetailListArrayEvent(string[] ids);
}
