/*
 * Describes the request side of an advertising API client: a token holder, a name/value parameter
 * pair, a base service class that builds endpoint URLs and upload descriptors, nested request and
 * targeting payload classes, and process-wide settings. A service built on serviceBasic fixes its
 * server path segment once in the constructor. BuildUrl then joins Config.ApiHost, the version,
 * that segment, an optional subject and namespace, and the final path piece. Config holds static
 * state shared by every service instance, so changing ApiHost changes every URL that BuildUrl
 * builds afterwards. The nested classes only carry values, and none of them checks the ranges
 * their comments describe.
 */
using System;
using System.Net;
using System.IO;
using System.Security.Cryptography;
using Prilarix.Common;
using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;

namespace QuaveNor.Kuaishou
{
    /// <summary>
    /// Only a pair of settable values; nothing here checks that the id is positive or that the
    /// token is non-empty.
    /// </summary>
    public class AuthHeader
    {
        /// <summary>
        /// 系统为您提供的广告主帐号
        /// </summary>
        public long accountId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// access_token
        /// </summary>
        public string accessToken
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
    }

    /// <summary>
    /// Http参数类
    /// </summary>
    [Serializable]
    public class HttpParameter
    {
        /// <summary>
        /// 初始化Http参数对象
        /// </summary>
        /// <param name="name">参数名称</param>
        /// <param name="value">参数的值</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal HttpParameter(string name, object value)
        {
            // Name and Value have private setters, so a parameter cannot change once built; Value
            // keeps the object passed in, with no conversion or null check.
            Name = name;
            Value = value;
        }

        /// <summary>
        /// 参数名称
        /// </summary>
        internal string Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set;
        }
        /// <summary>
        /// 参数的值
        /// </summary>
        internal object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set;
        }
    }

    /// <summary>
    /// API连接基类
    /// </summary>
    public class serviceBasic
    {
        /// <summary>
        /// Server segment placed after the version in every slash-joined URL; only the constructor
        /// sets it, and nothing changes it afterwards.
        /// </summary>
        string serUrl = null;
        /// <summary>
        /// 实例化 API接口 对象
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal serviceBasic(string server)
        {
            // Stored exactly as given, with no trimming, so a server passed as "ad/" produces
            // "ad//" in the joined path.
            serUrl = server;
        }

        /// <summary>
        /// The services are built with no argument (new UnitService()); their paths then carry no
        /// server segment.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal serviceBasic() : this(string.Empty)
        {
        }

        /// <summary>
        /// 获取请求地址
        /// </summary>
        /// <param name="lastUrl">地址结尾</param>
        /// <param name="_namespace">接口命名空间</param>
        /// <param name="_subject">接口主体</param>
        /// <param name="_version">接口版本</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string BuildUrl(string lastUrl, string _namespace = "", string _subject = "", string _version = "v1")
        {
            // CampaignService's form: a full path ending "access_token=" and a query suffix in place of the version; PostWithRetry fills token and account.
            if (("" + _version).StartsWith("&") && ("" + lastUrl).EndsWith("access_token=")) return Config.ApiHost + lastUrl + _version;
            // Subject takes priority over namespace: when a subject is given, the path is
            // version/server/subject/namespace/last, so subject comes before namespace in the URL.
            // With server "ad", subject "unit", namespace "list", last "get", the result is
            // Config.ApiHost + "/v1/ad/unit/list/get".
            if (!string.Empty.Equals(_subject))
            {
                // Because the tests compare with string.Empty.Equals, a null subject counts as
                // given and lands here, where concatenation treats it as empty text; the "" prefix
                // in the query-suffix test likewise keeps a null version or last piece from
                // throwing.
                return Config.ApiHost + "/" + _version + "/" + serUrl + "/" + _subject + "/" + _namespace + "/" + lastUrl;
            }
            // Reached only with an empty subject; with server "ad", namespace "campaign", last
            // "list" and version "v1", the result is Config.ApiHost + "/v1/ad/campaign/list".
            if (!string.Empty.Equals(_namespace))
            {
                return Config.ApiHost + "/" + _version + "/" + serUrl + "/" + _namespace + "/" + lastUrl;
            }
            // Neither subject nor namespace given: server "ad" and last "report" give
            // Config.ApiHost + "/v1/ad/report"; the version is inserted as given, so passing "v2"
            // changes only that segment.
            return Config.ApiHost + "/" + _version + "/" + serUrl + "/" + lastUrl;
        }

        /// <summary>
        /// Builds the descriptor for a multipart file field without opening the file, so whether
        /// the path exists is not checked here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal UploadFile CreateUploadFile(string path)
        {
            // A null or empty path yields null rather than an exception, so callers must handle a
            // missing descriptor.
            if (string.IsNullOrEmpty(path)) return null;
            // The form field name is fixed to "file"; Filename keeps only the last path component,
            // so "D:\img\a.jpg" gives "a.jpg", while path keeps the full location.
            return new UploadFile() { Name = "file", path = path, Filename = Path.GetFileName(path) };
        }

        /// <summary>
        /// 获取推广单元数据请求
        /// </summary>
        [Serializable]
        public class getInfoRequest
        {
            /// <summary>
            /// 广告主ID（只有代理商账户能够传入多个广告主ID，其他账户只能传入取token授权的广告主ID）
            /// </summary>
            public long advertiser_id
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set;
            }
        }

        /// <summary>
        /// 获取推广计划数据请求
        /// </summary>
        [Serializable]
        public class getRequest
        {
            /// <summary>
            /// 广告主ID（只有代理商账户能够传入多个广告主ID，其他账户只能传入取token授权的广告主ID）
            /// </summary>
            public long advertiser_id
            {
                // One id per request object; as a plain long, an id that is never set holds 0.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set;
            }

            /// <summary>
            /// 查询起始日期，格式:yyyy-MM-dd
            /// </summary>
            public string start_date
            {
                // Dates are plain strings; nothing converts them or checks them against the
                // yyyy-MM-dd form, so callers must format them.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set;
            }

            /// <summary>
            /// 查询结束日期，格式:yyyy-MM-dd
            /// </summary>
            public string end_date
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set;
            }

            /// <summary>
            /// 页码。默认值为1
            /// </summary>
            public int? page
            {
                // Nullable so a page can be left unset instead of becoming 0; neither the default
                // of 1 nor the 10 to 200 range of page_size is applied in this class.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set;
            }

            /// <summary>
            /// 每页数量。默认值为50，最小10条，最大200条
            /// </summary>
            public int? page_size
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set;
            }
        }

        /// <summary>
        /// Seven independent arrays, one per weekday; the class does not check array length or that
        /// elements are 0 or 1, and a day that is never set stays null.
        /// </summary>
        public class Schedule
        {
            /// <summary>
            /// 周一投放时段，每个元素对应每小时内投放时间，取值:1（全天可投）0（不可投）
            /// </summary>
            public int[] mon
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set;
            }

            /// <summary>
            /// 周二投放时段，每个元素对应每小时内投放时间，取值:1（全天可投）0（不可投）
            /// </summary>
            public int[] tues
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set;
            }

            /// <summary>
            /// 周三投放时段，每个元素对应每小时内投放时间，取值:1（全天可投）0（不可投）
            /// </summary>
            public int[] wed
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set;
            }

            /// <summary>
            /// 周四投放时段，每个元素对应每小时内投放时间，取值:1（全天可投）0（不可投）
            /// </summary>
            public int[] thur
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set;
            }

            /// <summary>
            /// 周五投放时段，每个元素对应每小时内投放时间，取值:1（全天可投）0（不可投）
            /// </summary>
            public int[] fri
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set;
            }

            /// <summary>
            /// 周六投放时段，每个元素对应每小时内投放时间，取值:1（全天可投）0（不可投）
            /// </summary>
            public int[] sat
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set;
            }

            /// <summary>
            /// 周日投放时段，每个元素对应每小时内投放时间，取值:1（全天可投）0（不可投）
            /// </summary>
            public int[] sun
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set;
            }
        }

        /// <summary>
        /// Application identity for a promotion; the rule against duplicate apps in its comments is
        /// not enforced by this class.
        /// </summary>
        public class DiverseData
        {
            /// <summary>
            /// 应用名，请避免同账户编辑重复类型的应用
            /// </summary>
            public string app_name
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set;
            }

            /// <summary>
            /// 应用包名
            /// </summary>
            public string app_package_name
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set;
            }

            /// <summary>
            ///  应用类型：1-IOS、2-ANDROID
            /// </summary>
            public int device_os_type
            {
                // Plain int: 1 and 2 are the documented values, and any other number, including
                // the default 0, is stored unchanged.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set;
            }
        }

        /// <summary>
        /// Both bounds are nullable, and the listed value sets and the rule that max exceeds min
        /// are not checked here, so min 24 with max 23 is accepted.
        /// </summary>
        public class Age
        {
            /// <summary>
            /// 年龄下限，取值范围:17，18，24，40。
            /// 当max为null时，min的取值可为17，18，24,40。
            /// </summary>
            public int? min
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set;
            }

            /// <summary>
            /// 年龄上限，取值范围:23，39，50
            /// 当max不为null时，min的取值只能为17，18，24。且max>min
            /// </summary>
            public int? max
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set;
            }
        }

        /// <summary>
        /// The switches are ints rather than bools, so each one defaults to 0 when not set.
        /// </summary>
        public class Intelli_Extend
        {
            /// <summary>
            /// 是否开启人群扩展（如果该参数为1，自动放量）
            /// </summary>
            public int is_open
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set;
            }

            /// <summary>
            /// 扩展的时候，忽略年龄放开年龄的限制
            /// </summary>
            public int no_age_break
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set;
            }

            /// <summary>
            /// 扩展的时候，忽略性别放开性别的限制
            /// </summary>
            public int no_gender_break
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set;
            }

            /// <summary>
            /// 扩展的时候，忽略地域放开地域的限制
            /// </summary>
            public int no_area_break
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set;
            }
        }

        /// <summary>
        /// Two free-text fields; the numeric-ID requirement tied to target_url_type is not checked,
        /// since this class has no such field.
        /// </summary>
        public class DisplayInfo
        {
            /// <summary>
            /// 推广描述，以"快把我加入购物车吧"为例
            /// </summary>
            public string description
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set;
            }

            /// <summary>
            /// 1.点击跳转三方落地页的文案，请避免同账户编辑重复文案的落地页
            /// 2.当target_url_type = 2时，只能填入有效的“快手磁力号数字ID”
            /// </summary>
            public string action_bar_text
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set;
            }
        }
    }

    /// <summary>
    /// 全局设置
    /// </summary>
    public class Config
    {
        /// <summary>
        /// 代理设置
        /// </summary>
        public static Boolean IsSysProxy = false;
        /// <summary>
        /// Web 代理
        /// </summary>
        public static IWebProxy Proxy = null;
        /// <summary>
        /// token无效
        /// </summary>
        public static Func<Int32, Int64, long, string> VailTokenError { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        /// <summary>
        /// The scheme and host that serviceBasic.BuildUrl puts in front of every service path.
        /// </summary>
        public static string ApiHost { get; set; } = "https://ad.e.kuaishou.com";
        /// <summary>
        /// Name of the request header that carries the access token.
        /// </summary>
        internal const string accessToken = "Access-Token";
    }
}
