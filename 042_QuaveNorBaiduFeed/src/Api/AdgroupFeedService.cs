/*
 * Holds the request bodies and data types for reading, adding, updating and deleting feed entries
 * at the plan (adgroup) level, and the four service methods that send them. Each method follows
 * the same path: it wraps the caller's AuthHeader in a PostData of the matching request class,
 * fills that object's body from its arguments, and posts o.Data() to the URL that GetUrl returns
 * for a fixed operation name. The answer comes back as a Result<AdgroupFeedType> in all four
 * cases. The methods keep no state of their own between calls, so they can be called in any order.
 */
using QuaveNor.Baidu.Feed.Api.Model;
using System;

namespace QuaveNor.Baidu.Feed.Api
{
    /// <summary>计划级信息流 API</summary>
    public class AdgroupFeedService : serviceBaisc
    {
        #region 获取计划级信息流服务body参数
        /// <summary>
        /// Body for getAdgroupFeed: idType picks how the numbers in ids are read, and
        /// adgroupFeedFields names the fields the server should return for each match.
        /// </summary>
        [Serializable]
        public class getAdgroupFeedRequest
        {
            /// <summary>
            /// Filled only by getAdgroupFeed, with the text names of Field members; it is never
            /// left null when set there.
            /// </summary>
            private string[] adgroupFeedFieldsField;

            /// <summary>
            /// A plain int, so an unset value is 0 rather than null; getAdgroupFeed always
            /// overwrites it with its idType argument.
            /// </summary>
            private int idTypeField;

            /// <summary>
            /// Holds the same array reference the caller passed to getAdgroupFeed, so changes to
            /// that array before the post are seen here.
            /// </summary>
            private long[] idsField;

            public string[] adgroupFeedFields
            {
                get
                {
                    return this.adgroupFeedFieldsField;
                }
                set
                {
                    this.adgroupFeedFieldsField = value;
                }
            }

            public int idType
            {
                get
                {
                    return this.idTypeField;
                }
                set
                {
                    this.idTypeField = value;
                }
            }

            public long[] ids
            {
                get
                {
                    return this.idsField;
                }
                set
                {
                    this.idsField = value;
                }
            }
        }

        #endregion

        #region 计划维度信息流
        /// <summary>
        /// One plan-level feed entry, used both as input for add and update and as the item type of
        /// every Result these methods return. Most value members are Nullable, so an unset field
        /// stays null and can be told apart from a real 0 or false.
        /// </summary>
        [Serializable]
        public class AdgroupFeedType
        {
            /// <summary>
            /// Null on a new entry that has no ID yet; an update needs a value here so the target
            /// entry can be identified.
            /// </summary>
            public Nullable<global::System.Int64> adgroupFeedId
            {
                get
                {
                    return this.adgroupFeedIdField;
                }
                set
                {
                    this.adgroupFeedIdField = value;
                }
            }
            private Nullable<global::System.Int64> adgroupFeedIdField;
            /// <summary>
            /// Links the entry to its parent campaign feed by ID; null when the caller does not set
            /// it.
            /// </summary>
            public Nullable<global::System.Int64> campaignFeedId
            {
                get
                {
                    return this.campaignFeedIdField;
                }
                set
                {
                    this.campaignFeedIdField = value;
                }
            }
            private Nullable<global::System.Int64> campaignFeedIdField;

            public string adgroupFeedName { get; set; }

            /// <summary>
            /// ftypes and producttypes are arrays of integer codes with no meaning given in this
            /// code; null and an empty array are different values here.
            /// </summary>
            public int[] ftypes { get; set; }

            public int[] producttypes { get; set; }

            /// <summary>
            /// Three states: null leaves pause unset, while true and false set it explicitly.
            /// </summary>
            public Nullable<bool> pause
            {
                get
                {
                    return this.pauseField;
                }
                set
                {
                    this.pauseField = value;
                }
            }
            private Nullable<bool> pauseField;
            public Nullable<int> status
            {
                get
                {
                    return this.statusField;
                }
                set
                {
                    this.statusField = value;
                }
            }
            private Nullable<int> statusField;
            /// <summary>
            /// A reference to an AudienceType object that holds targeting data; it stays null
            /// unless the caller assigns one.
            /// </summary>
            public AudienceType audience
            {
                get
                {
                    return this.audienceField;
                }
                set
                {
                    this.audienceField = value;
                }
            }
            private AudienceType audienceField;

            /// <summary>
            /// bidtype and bid are separate nullable values, so either one can be set without the
            /// other.
            /// </summary>
            public Nullable<int> bidtype
            {
                get
                {
                    return this.bidtypeField;
                }
                set
                {
                    this.bidtypeField = value;
                }
            }
            private Nullable<int> bidtypeField;
            public Nullable<double> bid
            {
                get
                {
                    return this.bidField;
                }
                set
                {
                    this.bidField = value;
                }
            }
            private Nullable<double> bidField;
            /// <summary>
            /// Holds the OCPCType settings object; null when no such settings are given.
            /// </summary>
            public OCPCType ocpc
            {
                get
                {
                    return this.ocpcField;
                }
                set
                {
                    this.ocpcField = value;
                }
            }
            private OCPCType ocpcField;

            /// <summary>
            /// Points to the AutoOptType declared below, which groups the strategy codes and the
            /// maximum bid.
            /// </summary>
            public AutoOptType autoOpt
            {
                get
                {
                    return this.autoOptField;
                }
                set
                {
                    this.autoOptField = value;
                }
            }
            private AutoOptType autoOptField;

            /// <summary>
            /// A nullable long ID; null means no linked ID is set.
            /// </summary>
            public Nullable<long> atpFeedId
            {
                get
                {
                    return this.atpFeedIdField;
                }
                set
                {
                    this.atpFeedIdField = value;
                }
            }
            private Nullable<long> atpFeedIdField;

            /// <summary>
            /// Auto-property with no backing field of its own; it defaults to null like the other
            /// strings.
            /// </summary>
            public string optOcpcUrl { get; set; }
        }
        #endregion

        #region 信息流相关细分类型
        /// <summary>计划级的成效出价优化设置</summary>
        [Serializable]
        public class AutoOptType
        {

            /// <summary>
            /// Integer strategy codes, kept as a plain array; null and empty are distinct.
            /// </summary>
            public int[] autoOptStrategies { get; set; }

            /// <summary>
            /// Nullable, so leaving the maximum bid unset (null) differs from setting it to 0.
            /// </summary>
            public Nullable<double> autoOptMaxBid
            {
                get
                {
                    return this.autoOptMaxBidField;
                }
                set
                {
                    this.autoOptMaxBidField = value;
                }
            }
            private Nullable<double> autoOptMaxBidField;
        }
        #endregion

        /// <summary>
        /// getAdgroupFeed turns these members into their text names and sends them as the requested
        /// field list, so renaming a member changes the text sent. When no fields are given, every
        /// member is sent, so adding a member here also widens every default request. Members are
        /// numbered 0 to 43 in the order they are declared.
        /// </summary>
        [Serializable]
        public enum Field
        {
            adgroupFeedId, campaignFeedId, adgroupFeedName, ftypes, producttypes,
            pause, status, age, sex, education, region, intentTag, intentIntension,
            keywords, keywordsExtend, articleType, place, bizArea, customArea,
            useractiontype, device, net, app, crowd, excludeCrowd,
            mediaBindType, mediaCategoriesBindType, mediaCategories, mediaidsBindType, mediaPackage, mediaids,
            newInterests, androidVersion, iosVersion, lifeStage, customMediaPackage,
            customAge,
            autoExpansion,
            bidtype, bid, ocpc, autoOpt, atpFeedId, excludeTrans,
        }

        /// <summary>
        /// Holds one piece of creative content: texts, links, pictures, an optional video and the
        /// grouped elements. It is a plain container, and none of its properties check or change
        /// their values.
        /// </summary>
        public class Material
        {

            private string titleField;

            private string brandField;

            private string subtitleField;

            private string userPortraitField;

            /// <summary>
            /// Array of PictureInfo, each carrying its own image, link, texts and size.
            /// </summary>
            private PictureInfo[] picturesField;

            /// <summary>
            /// pictureWidth and pictureHeight are Nullable here, unlike PictureInfo.width and
            /// height, so a Material can leave the size unset.
            /// </summary>
            private Nullable<double> pictureWidthField;

            private Nullable<double> pictureHeightField;

            private string urlField;

            private string downloadUrlField;

            private Nullable<long> videoidField;

            private string posterField;

            private string videoText1Field;

            private string videoText2Field;

            private string naUrlField;

            private string monitorUrlField;

            private string exposureUrlField;

            private string brandEshopField;

            private string userPortraitEshopField;

            private string urlEshopField;

            private string isDeprecatePictureSizeField;

            private string isDeleteDownloadUrlField;

            /// <summary>
            /// Exposed through the property video_url, not videoUrl, so anything that reads
            /// property names sees the underscore form.
            /// </summary>
            private string videoUrlField;

            /// <summary>
            /// Refers to an Elements object whose string arrays group titles, pictures and videos.
            /// </summary>
            private Elements elementsField;

            private string desc1Field;

            public string title
            {
                get
                {
                    return this.titleField;
                }
                set
                {
                    this.titleField = value;
                }
            }

            public string brand
            {
                get
                {
                    return this.brandField;
                }
                set
                {
                    this.brandField = value;
                }
            }

            public string subtitle
            {
                get
                {
                    return this.subtitleField;
                }
                set
                {
                    this.subtitleField = value;
                }
            }

            public string userPortrait
            {
                get
                {
                    return this.userPortraitField;
                }
                set
                {
                    this.userPortraitField = value;
                }
            }

            public PictureInfo[] pictures
            {
                get
                {
                    return this.picturesField;
                }
                set
                {
                    this.picturesField = value;
                }
            }

            public Nullable<double> pictureWidth
            {
                get
                {
                    return this.pictureWidthField;
                }
                set
                {
                    this.pictureWidthField = value;
                }
            }

            public Nullable<double> pictureHeight
            {
                get
                {
                    return this.pictureHeightField;
                }
                set
                {
                    this.pictureHeightField = value;
                }
            }

            public string url
            {
                get
                {
                    return this.urlField;
                }
                set
                {
                    this.urlField = value;
                }
            }

            public string downloadUrl
            {
                get
                {
                    return this.downloadUrlField;
                }
                set
                {
                    this.downloadUrlField = value;
                }
            }

            public Nullable<long> videoid
            {
                get
                {
                    return this.videoidField;
                }
                set
                {
                    this.videoidField = value;
                }
            }

            public string poster
            {
                get
                {
                    return this.posterField;
                }
                set
                {
                    this.posterField = value;
                }
            }

            public string videoText1
            {
                get
                {
                    return this.videoText1Field;
                }
                set
                {
                    this.videoText1Field = value;
                }
            }

            public string videoText2
            {
                get
                {
                    return this.videoText2Field;
                }
                set
                {
                    this.videoText2Field = value;
                }
            }

            public string naUrl
            {
                get
                {
                    return this.naUrlField;
                }
                set
                {
                    this.naUrlField = value;
                }
            }

            public string monitorUrl
            {
                get
                {
                    return this.monitorUrlField;
                }
                set
                {
                    this.monitorUrlField = value;
                }
            }

            public string exposureUrl
            {
                get
                {
                    return this.exposureUrlField;
                }
                set
                {
                    this.exposureUrlField = value;
                }
            }

            public string brandEshop
            {
                get
                {
                    return this.brandEshopField;
                }
                set
                {
                    this.brandEshopField = value;
                }
            }

            public string userPortraitEshop
            {
                get
                {
                    return this.userPortraitEshopField;
                }
                set
                {
                    this.userPortraitEshopField = value;
                }
            }

            public string urlEshop
            {
                get
                {
                    return this.urlEshopField;
                }
                set
                {
                    this.urlEshopField = value;
                }
            }

            public string isDeprecatePictureSize
            {
                get
                {
                    return this.isDeprecatePictureSizeField;
                }
                set
                {
                    this.isDeprecatePictureSizeField = value;
                }
            }

            public string isDeleteDownloadUrl
            {
                get
                {
                    return this.isDeleteDownloadUrlField;
                }
                set
                {
                    this.isDeleteDownloadUrlField = value;
                }
            }

            public string video_url
            {
                get
                {
                    return this.videoUrlField;
                }
                set
                {
                    this.videoUrlField = value;
                }
            }

            public Elements elements
            {
                get
                {
                    return this.elementsField;
                }
                set
                {
                    this.elementsField = value;
                }
            }

            public string desc1
            {
                get
                {
                    return this.desc1Field;
                }
                set
                {
                    this.desc1Field = value;
                }
            }
        }

        /// <summary>
        /// A single picture entry inside Material.pictures.
        /// </summary>
        public class PictureInfo
        {

            private string imageField;

            private string urlField;

            private string desc1Field;

            private string desc2Field;

            /// <summary>
            /// width and height are plain doubles, so an unset size reads as 0 rather than null.
            /// </summary>
            private double widthField;

            private double heightField;

            private string naUrlField;

            public string image
            {
                get
                {
                    return this.imageField;
                }
                set
                {
                    this.imageField = value;
                }
            }

            public string url
            {
                get
                {
                    return this.urlField;
                }
                set
                {
                    this.urlField = value;
                }
            }

            public string desc1
            {
                get
                {
                    return this.desc1Field;
                }
                set
                {
                    this.desc1Field = value;
                }
            }

            public string desc2
            {
                get
                {
                    return this.desc2Field;
                }
                set
                {
                    this.desc2Field = value;
                }
            }

            public double width
            {
                get
                {
                    return this.widthField;
                }
                set
                {
                    this.widthField = value;
                }
            }

            public double height
            {
                get
                {
                    return this.heightField;
                }
                set
                {
                    this.heightField = value;
                }
            }

            public string naUrl
            {
                get
                {
                    return this.naUrlField;
                }
                set
                {
                    this.naUrlField = value;
                }
            }
        }

        /// <summary>
        /// Groups creative elements as string arrays, one for each kind of element; each array is
        /// null until assigned.
        /// </summary>
        public class Elements
        {
            public string[] titles { get; set; }

            public string[] singlePic { get; set; }

            public string[] largePic { get; set; }

            public string[] package3Pic { get; set; }

            public string[] horizontalVideos { get; set; }

            public string[] verticalVideos { get; set; }
        }

        #region 新增信息流服务body参数
        /// <summary>新增信息流服务body参数</summary>
        [Serializable]
        public class addAdgroupFeedRequest
        {
            /// <summary>计划级信息流</summary>
            public AdgroupFeedType[] adgroupFeedTypes { get; set; }
        }
        #endregion

        #region 修改信息流服务body参数
        /// <summary>
        /// Same shape as addAdgroupFeedRequest, with the same property name, but it keeps an
        /// explicit backing field.
        /// </summary>
        [Serializable]
        public class updateAdgroupFeedRequest
        {
            private AdgroupFeedType[] adgroupFeedTypesField;

            public AdgroupFeedType[] adgroupFeedTypes
            {
                get
                {
                    return this.adgroupFeedTypesField;
                }
                set
                {
                    this.adgroupFeedTypesField = value;
                }
            }
        }
        #endregion

        #region 删除信息流服务body参数
        /// <summary>删除信息流服务body参数</summary>
        [Serializable]
        public class deleteAdgroupFeedRequest
        {
            /// <summary>
            /// Filled by deleteAdgroupFeed with the IDs of the entries to remove.
            /// </summary>
            public long[] adgroupFeedIds { get; set; }
        }
        #endregion

        /// <summary>根据信息流ID、计划ID或推广单元ID获取信息流</summary>
        /// <param name="idType">ID类型 ID类型：1：信息流ID 2：计划ID 3：推广单元ID</param>
        /// <param name="ids">ID集合（一次请求最多支持1000个）</param>
        /// <param name="fields">返回的数据列表</param>
        /// <returns>计划级信息流</returns>
        public Result<AdgroupFeedType> getAdgroupFeed(AuthHeader header, int idType, long[] ids, params Field[] fields)
        {
            // The PostData is built from the header first, and its body is filled afterwards; each
            // call builds a new PostData.
            PostData<getAdgroupFeedRequest> o = new PostData<getAdgroupFeedRequest>(header);
            o.body.idType = idType;
            o.body.ids = ids;
            // Because fields is a params array, calling with no fields gives an empty array rather
            // than null; null comes only from an explicit null, and both cases take this branch.
            if (fields == null
            || fields.Length == 0)
            {
                // Enum.GetNames returns the names ordered by their values, so the list follows the
                // declaration order of Field, all 44 names from adgroupFeedId to excludeTrans.
                o.body.adgroupFeedFields = System.Enum.GetNames(typeof(Field));
            }
            else
            {
                // Copies the chosen members as text, keeping the caller's order and any
                // duplicates; for example, fields {Field.bid, Field.pause} become {"bid",
                // "pause"}. A value cast from an int outside Field would become its number as
                // text.
                string[] nfs = new string[fields.Length];
                for (int i = 0; i < fields.Length; i++)
                {
                    nfs[i] = fields[i].ToString();
                }
                o.body.adgroupFeedFields = nfs;
            }

            // The string passed to GetUrl is fixed and does not follow the method name, so
            // renaming the method leaves the endpoint unchanged.
            return Http.HttpPost<AdgroupFeedType>(GetUrl("getAdgroupFeed"), o.Data());
        }

        /// <summary>为计划或推广单元添加信息流</summary>
        /// <param name="adgroupTypes">计划</param>
        /// <returns>计划级信息流</returns>
        public Result<AdgroupFeedType> addAdgroupFeed(AuthHeader header, AdgroupFeedType[] adgroupTypes)
        {
            // The caller's array goes straight into the body without checks, so a null or empty
            // array is posted as it is.
            PostData<addAdgroupFeedRequest> o = new PostData<addAdgroupFeedRequest>(header);
            o.body.adgroupFeedTypes = adgroupTypes;

            // Posts to the "addAdgroupFeed" operation and returns the server's result typed as
            // AdgroupFeedType.
            return Http.HttpPost<AdgroupFeedType>(GetUrl("addAdgroupFeed"), o.Data());
        }

        /// <summary>
        /// Same steps as addAdgroupFeed, but it uses updateAdgroupFeedRequest and the
        /// "updateAdgroupFeed" operation; each entry's ID has to identify an existing entry.
        /// </summary>
        public Result<AdgroupFeedType> updateAdgroupFeed(AuthHeader header, AdgroupFeedType[] adgroupTypes)
        {
            PostData<updateAdgroupFeedRequest> o = new PostData<updateAdgroupFeedRequest>(header);
            o.body.adgroupFeedTypes = adgroupTypes;

            return Http.HttpPost<AdgroupFeedType>(GetUrl("updateAdgroupFeed"), o.Data());
        }

        /// <summary>
        /// Despite its name, adgroupTypes here is an array of entry IDs, not AdgroupFeedType
        /// objects.
        /// </summary>
        public Result<AdgroupFeedType> deleteAdgroupFeed(AuthHeader header, long[] adgroupTypes)
        {
            PostData<deleteAdgroupFeedRequest> o = new PostData<deleteAdgroupFeedRequest>(header);
            // The IDs are placed under adgroupFeedIds, the one property of the delete body.
            o.body.adgroupFeedIds = adgroupTypes;

            // The result keeps the AdgroupFeedType item type, as in the other three methods, even
            // though the request only carries IDs.
            return Http.HttpPost<AdgroupFeedType>(GetUrl("deleteAdgroupFeed"), o.Data());
        }
    }
}
