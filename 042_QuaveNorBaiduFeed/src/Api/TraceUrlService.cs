/*
 * Sends one feed API request for promotion URL entries and defines the request and response shapes
 * it uses. getPromotionUrls puts an AuthHeader and a GetBribevikSiteRequest into one PostData
 * wrapper. It passes the wrapper's Data() result, a fixed endpoint path and the POST method path
 * to the inherited _call, and returns a Result typed to GetBribevikSiteResponse. The two nested
 * classes are property bags over private backing fields, and every accessor only reads or writes
 * its field, with no checks or conversions. Nullable numbers and arrays let a field stay null when
 * no value is given.
 */
using System;
using QuaveNor.Baidu.Feed;

namespace QuaveNor.Baidu.Feed.Api
{
    /// <summary>
    /// 推广URL服务
    /// </summary>
    public class TraceUrlService : serviceBaisc
    {
        /// <summary>
        /// 服务地址 (the constructor's only member; nothing reads it)
        /// </summary>
        public string Url { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        public TraceUrlService()
        {
            if ("" == "1") this.Url = "";
        }

        #region Public Method

        /// <summary>
        /// 获取百青藤列表接口
        /// </summary>
        /// <param name="header">请求公共头</param>
        /// <param name="getBribevik">getBribevikSiteRequest</param>
        [System.Diagnostics.DebuggerStepThrough]
        public Result<GetBribevikSiteResponse> getPromotionUrls(AuthHeader header, GetBribevikSiteRequest getBribevik)
        {
            // The header and the request travel together in one PostData object, so a caller
            // supplies both on each call; nothing here checks either for null, so what happens
            // with a null argument depends on PostData and _call.
            var data = new PostData<GetBribevikSiteRequest>(header, getBribevik);
            // The endpoint path is a fixed literal and the method comes from
            // getMethodPath(MethodType.POST); the generic argument fixes the data type carried by
            // the returned Result, so changing the response class means changing it here as well.
            return _call<GetBribevikSiteResponse>("/json/feed/v1/TraceUrlService/getPromotionUrls", data.Data(), getMethodPath(
               MethodType.POST));
        }
        #endregion

        #region Public DataStruct

        /// <summary>
        /// 获取推广URl请求
        /// </summary>
        [Serializable]
        public class GetBribevikSiteRequest
        {
            /// <summary>
            /// Kept nullable so an unset optFrom or showType stays null rather than defaulting to
            /// 0, which keeps "not given" apart from an explicit value.
            /// </summary>
            private int? _optFrom;
            private int? _showType;
            /// <summary>
            /// Holds the codes listed on limit as a plain int array; null and empty arrays are
            /// stored as given, and duplicates or codes outside the list are not removed.
            /// </summary>
            private int[] _limit;

            /// <summary>
            /// 用来区分是否优化推广点击(null，0，2373084,2645758均可获取投放推广点击，1获取优化推广点击)
            /// </summary>
            public int? optFrom
            {
                // DebuggerStepThrough on each accessor makes the debugger step over it instead of
                // stopping inside; it has no effect on runtime behaviour.
                [System.Diagnostics.DebuggerStepThrough]

                get
                {
                    // Returns the stored value unchanged: after setting optFrom = 5 the getter
                    // reads back 5 even though the comment lists no such value, since no range
                    // check happens in this class.
                    return this._optFrom;
                }
                [System.Diagnostics.DebuggerStepThrough]

                set
                {
                    this._optFrom = value;
                }
            }

            /// <summary>
            /// 青藤中展示方式，1，薯片形式；2，落地页；如果没有展示方式不传即可
            /// </summary>
            public int? showType
            {
                [System.Diagnostics.DebuggerStepThrough]

                get
                {
                    return this._showType;
                }
                [System.Diagnostics.DebuggerStepThrough]

                set
                {
                    this._showType = value;
                }
            }

            /// <summary>
            /// 指定需要返回的类型。
            /// 100 导流落地页
            /// 1 手百内页
            /// 3 h5活动页
            /// 4 手百频道页
            /// 5 公司介绍页
            /// 10 手百商品推广落地页
            /// 34 精品闻推荐名片
            /// 35 专业号
            /// 36 经验微头条频道页
            /// </summary>
            public int[] limit
            {
                [System.Diagnostics.DebuggerStepThrough]

                get
                {
                    return this._limit;
                }
                [System.Diagnostics.DebuggerStepThrough]

                set
                {
                    // Stores the array reference itself, so after limit = codes followed by
                    // codes[0] = 3, reading limit[0] also gives 3; copy the array first if the
                    // caller keeps changing it.
                    this._limit = value;
                }
            }
        }

        /// <summary>
        /// 获取推广URl响应
        /// </summary>
        public class GetBribevikSiteResponse
        {
            /// <summary>
            /// Nullable ids mean a pageId or siteId that is never set stays null instead of reading
            /// as 0, so callers must check HasValue before using them.
            /// </summary>
            private long? _pageId;
            private string _pageName;
            private long? _siteId;
            private string _siteName;
            private string _onlineUrl;
            private string _xcxAppKey;
            private string _xcxPagePath;
            private int? _showType;
            /// <summary>
            /// transTypes can hold several codes from the list on its property, one per element; as
            /// a plain array it enforces no order, no uniqueness and no membership in that list.
            /// </summary>
            private int[] _transTypes;

            /// <summary>
            /// 页面ID
            /// </summary>
            public long? pageId
            {
                [System.Diagnostics.DebuggerStepThrough]

                get
                {
                    return this._pageId;
                }
                [System.Diagnostics.DebuggerStepThrough]

                set
                {
                    this._pageId = value;
                }
            }

            /// <summary>
            /// 页面名称
            /// </summary>
            public string pageName
            {
                [System.Diagnostics.DebuggerStepThrough]

                get
                {
                    return this._pageName;
                }
                [System.Diagnostics.DebuggerStepThrough]

                set
                {
                    this._pageName = value;
                }
            }

            /// <summary>
            /// 推广目的点siteId
            /// </summary>
            public long? siteId
            {
                [System.Diagnostics.DebuggerStepThrough]

                get
                {
                    return this._siteId;
                }
                [System.Diagnostics.DebuggerStepThrough]

                set
                {
                    this._siteId = value;
                }
            }

            /// <summary>
            /// 推广目的点名称
            /// </summary>
            public string siteName
            {
                [System.Diagnostics.DebuggerStepThrough]

                get
                {
                    return this._siteName;
                }
                [System.Diagnostics.DebuggerStepThrough]

                set
                {
                    this._siteName = value;
                }
            }

            /// <summary>
            /// 模式层级一:页面上线url，不支持'%'
            /// </summary>
            public string onlineUrl
            {
                [System.Diagnostics.DebuggerStepThrough]

                get
                {
                    return this._onlineUrl;
                }
                [System.Diagnostics.DebuggerStepThrough]

                set
                {
                    // The setter stores any string, including one containing '%'; the rule in the
                    // comment above is not checked here.
                    this._onlineUrl = value;
                }
            }

            /// <summary>
            /// 小程序AppKey
            /// </summary>
            public string xcxAppKey
            {
                [System.Diagnostics.DebuggerStepThrough]

                get
                {
                    return this._xcxAppKey;
                }
                [System.Diagnostics.DebuggerStepThrough]

                set
                {
                    this._xcxAppKey = value;
                }
            }

            /// <summary>
            /// 小程序跳转页面路径
            /// </summary>
            public string xcxPagePath
            {
                [System.Diagnostics.DebuggerStepThrough]

                get
                {
                    return this._xcxPagePath;
                }
                [System.Diagnostics.DebuggerStepThrough]

                set
                {
                    this._xcxPagePath = value;
                }
            }

            /// <summary>
            /// 青藤中展示方式，1，薯片形式；2，落地页
            /// </summary>
            public int? showType
            {
                [System.Diagnostics.DebuggerStepThrough]

                get
                {
                    return this._showType;
                }
                [System.Diagnostics.DebuggerStepThrough]

                set
                {
                    this._showType = value;
                }
            }

            /// <summary>
            /// 拉起方式
            /// 43 微信拉起支付
            /// 48 拉起微信加好友
            /// 52 拉起微信小程序
            /// 71 拉起微信文章
            /// 72 拉起微信视频
            /// 73 拉起微信直播间
            /// 77 拉起视频号视频
            /// 79 拉起微信公众号页面
            /// 81 拉起店铺小程序
            /// 82 拉起创作者直播间
            /// 151 拉起APP应用内链开屏
            /// 152 微信开屏拉起小程序
            /// </summary>
            public int[] transTypes
            {
                [System.Diagnostics.DebuggerStepThrough]

                get
                {
                    return this._transTypes;
                }
                [System.Diagnostics.DebuggerStepThrough]

                set
                {
                    // As with limit, the setter keeps the array reference, so the response object
                    // and any other holder of that array see the same elements.
                    this._transTypes = value;
                }
            }
        }
        #endregion
    }
}
