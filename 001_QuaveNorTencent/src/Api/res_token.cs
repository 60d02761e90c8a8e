using System.Collections.Generic;

namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// Token response: both expiry values are lengths in seconds, as the 7200 second access token
    /// lifetime shows, not absolute times, so callers must add them to the moment the response
    /// arrived.
    /// </summary>
    public class res_token
    {
        /// <summary>
        /// 授权账户信息
        /// </summary>
        public Authorizer_Info authorizer_info { get; set; }

        /// <summary>
        /// 获取授权账户接口调用凭据，access_token有效时间7200秒，需要自行刷新，建议用refresh_token
        /// </summary>
        public string access_token { get; set; }

        /// <summary>
        /// 刷新access_token的token
        /// </summary>
        public string refresh_token { get; set; }

        /// <summary>
        /// 获取授权账户接口调用凭据，access_token有效时间7200秒，需要自行刷新，建议用refresh_token。
        /// </summary>
        public long access_token_expires_in { get; set; }

        /// <summary>
        /// 刷新access_token的token，一般有效期14~30天
        /// </summary>
        public long refresh_token_expires_in { get; set; }
    }

    /// <summary>
    /// The advertiser account that granted access; account_id is the numeric ID used in later calls
    /// such as getPagesRequest, while account_uin is only a display value.
    /// </summary>
    public class Authorizer_Info
    {
        /// <summary>
        /// 授权账户显示ID
        /// </summary>
        public string account_uin { get; set; }

        /// <summary>
        /// 授权账户的广告主ID
        /// </summary>
        public long account_id { get; set; }

        /// <summary>
        /// 当前授权账户可用的推广link的URL scope列表，具体参考获取推广链接接口
        /// </summary>
        public string[] scope_list { get; set; }
    }


    /// <summary>
    /// Inclusive numeric bounds; nothing here checks that min is not greater than max.
    /// </summary>
    public class ValueRange
    {
        /// <summary>
        /// 最小值
        /// </summary>
        public long min { get; set; }

        /// <summary>
        /// 最大值
        /// </summary>
        public long max { get; set; }
    }

    /// <summary>
    /// 数据起始时间。如：start_date = "2020-06-28"，必填。
    /// 字符串：日期按照YYYY-MM-DD格式传入 
    /// 枚举：TODAY：今天，CURRENT_WEEK：本周，CURRENT_MONTH：本月，YESTERDAY：昨天，LAST_7_DAYS：近7天，LAST_30_DAYS：近30天，LAST_90_DAYS：近90天。
    /// 只返回在时间段内（统计日期≥start_date & 统计日期≤end_date）投放过的数据。
    /// </summary>
    public class DateRangeType
    {
        /// <summary>
        /// Holds either a YYYY-MM-DD date or one of the relative range names listed above, so it is
        /// kept as a string rather than a DateTime.
        /// </summary>
        public string start_date { get; set; }


        /// <summary>
        /// 数据结束时间。
        /// 如：end_date = "2020-07-28"，必填。
        /// 字符串：日期按照YYYY-MM-DD格式传入， 枚举：TODAY：今天，CURRENT_WEEK：本周，CURRENT_MONTH：本月，YESTERDAY：昨天，LAST_7_DAYS：近7天，LAST_30_DAYS：近30天，LAST_90_DAYS：近90天。
        /// 只返回在时间段内（统计日期≥start_date & 统计日期≤end_date）投放过的数据。
        /// </summary>
        public string end_date { get; set; }
    }
    /// <summary>
    /// 过滤规则，用户可查看过滤规则字段支持的过滤符，过滤符之间为“且”的关系。
    /// </summary>
    public class Filtering
    {

        /// <summary>
        /// 字段
        /// </summary>
        public string field { get; set; }


        /// <summary>
        /// 过滤符
        /// </summary>
        public string @operator { get; set; }

        /// <summary>
        /// 值 数组
        /// </summary>
        public List<string> values { get; set; }

        /// <summary>
        /// Builds a one-line text summary of this filter from the field, the operator and the
        /// values serialized as JSON.
        /// </summary>
        public string GetString()
        {
            // The parts are joined with no separators, so field "a" with operator "EQUALS" and
            // values ["1"] gives fieldaoperatorEQUALS["1"]; a null field or operator adds nothing
            // between the labels.
            return "field" + field + "" + "operator" + @operator + "" + Prilarix.Common.MyJson.SerializeObject(values);
        }
    }

}
