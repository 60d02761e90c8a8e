/*
 * Wraps the ad-group level of a feed advertising API. The nested Field enum names the fields a
 * query can ask for. DpaAdgroupFeedType and DpaAudienceType describe an ad group and its
 * targeting, and four small request classes each wrap one call's body. Each of the four public
 * methods follows the same path: it builds a PostData of its request type from the AuthHeader,
 * fills the body, and posts data.Data() to a URL that GetUrl builds from the calling method's own
 * name. The post is typed to return Result<DpaAdgroupFeedType>. The methods share no state, and no
 * call order between them is needed.
 */
using QuaveNor.Baidu.Feed.Api.Model;
using System;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace QuaveNor.Baidu.Feed.Api
{
    /// <summary>
    /// 广告组层级
    /// </summary>
    public class DpaAdgroupFeedService : serviceBaisc
    {
        /// <summary>
        /// Member names are sent as plain strings, so renaming or reordering members changes what
        /// getAdgroupFeed requests. Any member added here is also requested whenever a caller
        /// passes no fields.
        /// </summary>
        public enum Field
        {
            /// <summary>
            /// 广告组id
            /// </summary>
            adgroupFeedId,
            /// <summary>
            /// 计划id
            /// </summary>
            campaignFeedId,
            /// <summary>
            /// 广告组名
            /// </summary>
            adgroupFeedName,
            /// <summary>
            /// 物料类型（1：商品，2：视频，3 落地页）
            /// </summary>
            ftypes,
            /// <summary>
            /// 推广套餐，ftypes 取值3时候，表示创意类型，只支持
            /// 附加图片（31）,附加视频（32），附加橱窗（33）
            /// </summary>
            producttypes,
            /// <summary>
            /// 계획 상태(true: 중지됨, false: 중지되지 않음)
            /// </summary>
            pause,
            /// <summary>
            /// 计划状态（5：生效中，1992129：计划预算不足，1992130：达到账户日预算，1992131：达到账户总预算，1992132：账户被冻结，1992133：当前时间不投放，1992134：计划暂停，1992135：计划被删除）
            /// </summary>
            status,
            /// <summary>
            /// 产品集
            /// </summary>
            productSetId,
            /// <summary>
            /// 投放人群 json
            /// {"premium":6,"keywords":[{"name":"全行业词","categoryIds":[18]}],"interests":[112],"newInterests":[143,114,115,116,118,119,120,121],"region":["39400"],"age":["3"],"sex":["1"],"education":["3","4"],"device":["3"],"net":["9"],"paKeywords":[],"paCrowd":[1534]}
            /// </summary>
            audience,
            /// <summary>
            /// 出价方式 cpc：1， cpm：2，roi：4
            /// </summary>
            bidtype,
            /// <summary>
            /// 出价
            /// </summary>
            bid,
            /// <summary>
            /// 是否开启了oCPC头条上下联动4：开启了，非4：不展示
            /// </summary>
            ocpc,
        }

        /// <summary>
        /// The same shape serves as the element type of the add, update and delete arrays and as
        /// the type of the results. Its fields named here match the Field enum one for one.
        /// </summary>
        [Serializable]
        public class DpaAdgroupFeedType
        {
            /// <summary>
            /// 广告组id
            /// </summary>
            private Int64 _adgroupFeedId;
            /// <summary>
            /// Int64 and not nullable, so an unset id reads as 0 rather than null.
            /// </summary>
            public Int64 adgroupFeedId { get { return this._adgroupFeedId; } set { this._adgroupFeedId = value; } }

            /// <summary>
            /// 计划id
            /// </summary>
            private Int64 _campaignFeedId;
            public Int64 campaignFeedId { get { return this._campaignFeedId; } set { this._campaignFeedId = value; } }

            /// <summary>
            /// 广告组名
            /// </summary>
            private String _adgroupFeedName;
            public String adgroupFeedName { get { return this._adgroupFeedName; } set { this._adgroupFeedName = value; } }

            /// <summary>
            /// 추천 요소 유형(1: 상품, 2: 비디오, 3 랜딩 페이지)
            /// </summary>
            private int[] _ftypes;
            /// <summary>
            /// Takes the codes listed above, and several may be set at once since the field is an
            /// array.
            /// </summary>
            public int[] ftypes { get { return this._ftypes; } set { this._ftypes = value; } }

            /// <summary>
            /// 추천 요소 제휴
            /// ftypes 가치 3은 창의적인 유형을 나타내며 이미지 첨부(31), 동영상 첨부(32), 진열장 첨부(33)만 지원합니다.
            /// </summary>
            private int[] _producttypes;
            public int[] producttypes { get { return this._producttypes; } set { this._producttypes = value; } }

            /// <summary>
            /// 계획 상태(true: 중지됨, false: 중지되지 않음)
            /// </summary>
            private Boolean? _pause;
            /// <summary>
            /// Nullable, like status, productSetId, bidtype and bid, so unset can be told apart
            /// from false or 0; a plain Boolean would read false when unset.
            /// </summary>
            public Boolean? pause { get { return this._pause; } set { this._pause = value; } }

            /// <summary>
            /// 계획 상태（5：생효중，1992129：계획 예산 부족，1992130：계정 일일 예산에 도달，1992131：계정 총 예산에 도달，1992132：계정이 동결되었습니다，1992133：현재 시간 투입불가，1992134：계획 정지，1992135：계획 삭제됨）
            /// </summary>
            private int? _status;
            public int? status { get { return this._status; } set { this._status = value; } }

            /// <summary>
            /// 생산품 모음
            /// </summary>
            private Int64? _productSetId;
            public Int64? productSetId { get { return this._productSetId; } set { this._productSetId = value; } }

            /// <summary>
            /// 고객 투입 json
            /// {"premium":6,"keywords":[{"name":"全行业词","categoryIds":[18]}],"interests":[112],"newInterests":[143,114,115,116,118,119,120,121],"region":["39400"],"age":["3"],"sex":["1"],"education":["3","4"],"device":["3"],"net":["9"],"paKeywords":[],"paCrowd":[1534]}
            /// </summary>
            private DpaAudienceType _audience;
            /// <summary>
            /// Holds a DpaAudienceType object, not a raw JSON string. Each of its members is a
            /// String except deepLink.
            /// </summary>
            public DpaAudienceType audience { get { return this._audience; } set { this._audience = value; } }

            /// <summary>
            /// 가격 책정 방식 cpc:1, cpm:2, roi:4
            /// </summary>
            private int? _bidtype;
            /// <summary>
            /// Takes the codes listed above, and bid holds the matching amount as a Double.
            /// </summary>
            public int? bidtype { get { return this._bidtype; } set { this._bidtype = value; } }

            /// <summary>
            /// 가격
            /// </summary>
            private Double? _bid;
            public Double? bid { get { return this._bid; } set { this._bid = value; } }

            /// <summary>
            /// oCPC Toutiao가 링크되었는지 여부 4 : 켜짐, 4가 아님 : 표시되지 않음
            /// </summary>
            private OCPCType _ocpc;
            /// <summary>
            /// Holds an OCPCType object, while Field.ocpc only names the field in a query.
            /// </summary>
            public OCPCType ocpc { get { return this._ocpc; } set { this._ocpc = value; } }
        }

        /// <summary>
        /// Every member is a String and starts as null, except deepLink. Being a plain bool,
        /// deepLink is false until it is set.
        /// </summary>
        [Serializable]
        public class DpaAudienceType
        {
            /// <summary>
            /// 旧人群：高意向人群 1
            /// </summary>
            private String _premium;
            public String premium { get { return this._premium; } set { this._premium = value; } }

            /// <summary>
            /// 旧人群：搜索人群
            /// </summary>
            private String _paKeywords;
            public String paKeywords { get { return this._paKeywords; } set { this._paKeywords = value; } }

            /// <summary>
            /// 旧人群：兴趣定向
            /// </summary>
            private String _interests;
            public String interests { get { return this._interests; } set { this._interests = value; } }

            /// <summary>
            /// 新人群：兴趣行为
            /// </summary>
            private String _newInterests;
            public String newInterests { get { return this._newInterests; } set { this._newInterests = value; } }

            /// <summary>
            /// 旧人群：品牌保护人群
            /// </summary>
            private String _paCrowd;
            public String paCrowd { get { return this._paCrowd; } set { this._paCrowd = value; } }

            /// <summary>
            /// 人群：年龄
            /// </summary>
            private String _age;
            public String age { get { return this._age; } set { this._age = value; } }

            /// <summary>
            /// 人群：性別
            /// </summary>
            private String _sex;
            public String sex { get { return this._sex; } set { this._sex = value; } }

            /// <summary>
            /// 人群：教育背景
            /// </summary>
            private String _education;
            public String education { get { return this._education; } set { this._education = value; } }

            /// <summary>
            /// 人群：设备
            /// </summary>
            private String _device;
            public String device { get { return this._device; } set { this._device = value; } }

            /// <summary>
            /// 人群：网络环境
            /// </summary>
            private String _net;
            public String net { get { return this._net; } set { this._net = value; } }

            /// <summary>
            /// 人群：地域
            /// </summary>
            private String _region;
            public String region { get { return this._region; } set { this._region = value; } }

            /// <summary>
            /// 定向扩量：地域智能扩量
            /// </summary>
            private String _autoRegion;
            /// <summary>
            /// The strings hold values as given; nothing in this class parses or checks them.
            /// </summary>
            public String autoRegion { get { return this._autoRegion; } set { this._autoRegion = value; } }

            /// <summary>
            /// 媒体分类类型
            /// </summary>
            private String _mediaCategoriesBindType;
            public String mediaCategoriesBindType { get { return this._mediaCategoriesBindType; } set { this._mediaCategoriesBindType = value; } }

            /// <summary>
            /// 媒体分类
            /// </summary>
            private String _mediaCategories;
            public String mediaCategories { get { return this._mediaCategories; } set { this._mediaCategories = value; } }

            /// <summary>
            /// 媒体类型：“0，0表示无类型”
            /// </summary>
            private String _mediaidsBindType;
            public String mediaidsBindType { get { return this._mediaidsBindType; } set { this._mediaidsBindType = value; } }

            /// <summary>
            /// 媒体列表：下发媒体库名称
            /// </summary>
            private String _mediaids;
            public String mediaids { get { return this._mediaids; } set { this._mediaids = value; } }

            /// <summary>
            /// 媒体包：-1100：优质媒体，-1101：新闻媒体，-1102：工具媒体，-1103：视频媒体，-1104：小说媒体， -1105：游戏媒体，-1106：自定义
            /// </summary>
            private String _mediaPackage;
            /// <summary>
            /// The media package codes are kept as a string, for example "-1100", and not as
            /// numbers.
            /// </summary>
            public String mediaPackage { get { return this._mediaPackage; } set { this._mediaPackage = value; } }

            /// <summary>
            /// 定向扩量：兴趣智能扩展比例，扩展初始值100
            /// </summary>
            private String _autoExpansion;
            public String autoExpansion { get { return this._autoExpansion; } set { this._autoExpansion = value; } }

            /// <summary>
            /// 媒体包（-1106：自定义）
            /// </summary>
            private String _customMediaPackage;
            public String customMediaPackage { get { return this._customMediaPackage; } set { this._customMediaPackage = value; } }

            /// <summary>
            /// 定向扩量：吸粉智能扩量
            /// </summary>
            private bool _deepLink;
            /// <summary>
            /// A plain bool, so an audience built without setting it carries false rather than
            /// leaving the value out.
            /// </summary>
            public bool deepLink { get { return this._deepLink; } set { this._deepLink = value; } }
        }

        /// <summary>
        /// Body for getAdgroupFeed. Its three members are filled from that method's arguments.
        /// </summary>
        [Serializable]
        public class getDpaAdgroupFeedRequest
        {
            /// <summary>
            /// 쿼리할 필드
            /// </summary>
            private String[] _adgroupFeedFields;
            public String[] adgroupFeedFields { get { return this._adgroupFeedFields; } set { this._adgroupFeedFields = value; } }

            /// <summary>
            /// ID 유형(1: 배경 유형, 2: 개체 유형, 3: 플랜별 유형, 4: 광고 그룹 유형)
            /// </summary>
            private int _idType;
            /// <summary>
            /// getAdgroupFeed copies its idType argument here without checking that it is one of
            /// the listed codes.
            /// </summary>
            public int idType { get { return this._idType; } set { this._idType = value; } }

            /// <summary>
            /// ID 목록, 각 요청의 총 ID 수는 200개를 초과하지 않음
            /// </summary>
            private Int64[] _ids;
            /// <summary>
            /// getAdgroupFeed passes ids through without counting them, so the caller must keep
            /// each call within the 200-id cap.
            /// </summary>
            public Int64[] ids { get { return this._ids; } set { this._ids = value; } }
        }

        /// <summary>
        /// This class and the update and delete bodies below share the same single member. They
        /// differ only by type, so each call gets its own PostData body type.
        /// </summary>
        [Serializable]
        public class addDpaAdgroupFeedRequest
        {
            /// <summary>
            /// 广告组类型信息，包括广告组名称、预算等
            /// </summary>
            private DpaAdgroupFeedType[] _adgroupFeedTypes;
            public DpaAdgroupFeedType[] adgroupFeedTypes { get { return this._adgroupFeedTypes; } set { this._adgroupFeedTypes = value; } }
        }

        [Serializable]
        public class updateDpaAdgroupFeedRequest
        {
            /// <summary>
            /// 광고 그룹 유형 정보 업데이트
            /// </summary>
            private DpaAdgroupFeedType[] _adgroupFeedTypes;
            /// <summary>
            /// updateAdgroupFeed sets this to the caller's array as given.
            /// </summary>
            public DpaAdgroupFeedType[] adgroupFeedTypes { get { return this._adgroupFeedTypes; } set { this._adgroupFeedTypes = value; } }
        }

        [Serializable]
        public class deleteDpaAdgroupFeedRequest
        {
            /// <summary>
            /// 삭제할 광고 그룹 유형
            /// </summary>
            private DpaAdgroupFeedType[] _adgroupFeedTypes;
            /// <summary>
            /// deleteAdgroupFeed takes whole DpaAdgroupFeedType objects here, not bare ids.
            /// </summary>
            public DpaAdgroupFeedType[] adgroupFeedTypes { get { return this._adgroupFeedTypes; } set { this._adgroupFeedTypes = value; } }
        }


        /// <summary>
        /// NoInlining keeps GetCurrentMethod reporting this method, since its name goes into
        /// GetUrl. Inlining it into a caller could report the caller's name instead, and the same
        /// holds for the three methods below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<DpaAdgroupFeedType> getAdgroupFeed(AuthHeader header, int idType, Int64[] ids, params Field[] fields)
        {
            // Yields "getAdgroupFeed", so renaming this method changes the value given to GetUrl.
            var s = System.Reflection.MethodInfo.GetCurrentMethod().Name;


            var data = new PostData<getDpaAdgroupFeedRequest>(header);
            data.body.idType = idType;
            data.body.ids = ids;
            // An empty params list, from a call that names no fields, and an explicit null array
            // both fall into the default branch.
            if (fields == null || fields.Length == 0)
            {
                // Requests every field. Enum.GetNames returns names sorted by their values, which
                // here is the declared order: adgroupFeedId through ocpc, 12 names.
                data.body.adgroupFeedFields = System.Enum.GetNames(typeof(Field));
            }
            else
            {
                // Maps each requested field to its name in the order given, keeping duplicates.
                // For example, calling with Field.bid and Field.status gives ["bid", "status"].
                String[] tmp = new string[fields.Length];
                for (int i = 0; i < fields.Length; i++)
                {
                    tmp[i] = fields[i].ToString();
                }
                data.body.adgroupFeedFields = tmp;
            }
            // Posts the filled body, with 3 as the final argument, and returns the Result typed to
            // DpaAdgroupFeedType.
            return Http.HttpPost<DpaAdgroupFeedType>(GetUrl(s, "", ""), data.Data(), 3);
        }


        /// <summary>
        /// Sends the given ad groups to be added in one call. The array is not checked for null or
        /// emptiness before it is posted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<DpaAdgroupFeedType> addAdgroupFeed(AuthHeader header, DpaAdgroupFeedType[] adgroupTypes)
        {
            // Yields "addAdgroupFeed" for GetUrl, in the same way as getAdgroupFeed.
            var s = System.Reflection.MethodInfo.GetCurrentMethod().Name;


            var data = new PostData<addDpaAdgroupFeedRequest>(header);
            data.body.adgroupFeedTypes = adgroupTypes;

            // Same post as getAdgroupFeed, differing only in the URL name and the body type.
            return Http.HttpPost<DpaAdgroupFeedType>(GetUrl(s, "", ""), data.Data(), 3);
        }


        /// <summary>
        /// Sends changed ad groups, with each element's fields as they stand. A nullable field left
        /// null stays null in the body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<DpaAdgroupFeedType> updateAdgroupFeed(AuthHeader header, DpaAdgroupFeedType[] adgroupTypes)
        {
            var s = System.Reflection.MethodInfo.GetCurrentMethod().Name;


            var data = new PostData<updateDpaAdgroupFeedRequest>(header);
            data.body.adgroupFeedTypes = adgroupTypes;

            // Same post as addAdgroupFeed, with "updateAdgroupFeed" as the name passed to GetUrl.
            return Http.HttpPost<DpaAdgroupFeedType>(GetUrl(s, "", ""), data.Data(), 3);
        }


        /// <summary>
        /// Asks for removal of the given ad groups. The array is not checked for null or emptiness
        /// before it is posted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<DpaAdgroupFeedType> deleteAdgroupFeed(AuthHeader header, DpaAdgroupFeedType[] adgroupTypes)
        {
            var s = System.Reflection.MethodInfo.GetCurrentMethod().Name;


            var data = new PostData<deleteDpaAdgroupFeedRequest>(header);
            data.body.adgroupFeedTypes = adgroupTypes;

            // Same post as the other calls, with "deleteAdgroupFeed" as the name passed to GetUrl.
            return Http.HttpPost<DpaAdgroupFeedType>(GetUrl(s, "", ""), data.Data(), 3);
        }
    }
}
