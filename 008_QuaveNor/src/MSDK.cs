using Prilarix.Common;
using System;


namespace QuaveNor
{
    partial class MSDK : MSDKBase
    {
        #region 搜狗
        [Serializable]
        public partial class MUserCacheSogou
        {
            /// <summary>
            /// 类别
            /// </summary>
            public int t { get; set; }

            /// <summary>
            /// 时间
            /// </summary>
            public DateTime dt { get; set; }

        }
        /// <summary>
        /// Adds nothing to AccInfo; it exists as a separate type for Sogou single-account queries.
        /// </summary>
        [Serializable]
        public class GetInfoSogouRequest : AccInfo
        {
        }

        /// <summary>
        /// Adds nothing to AccInfos; it exists as a separate type for Sogou multi-account queries.
        /// </summary>
        [Serializable]
        public class GetInfosSogouRequest : AccInfos
        {
        }

        /// <summary>
        /// Holds two balances, ba and bu; the field comments name ba as the one to rely on for the
        /// account balance.
        /// </summary>
        [Serializable]
        public class AccInfoSGResponse
        {
            /// <summary>
            /// Sogou account identifier, matching the aid keys listed in the opt filter of the full
            /// request.
            /// </summary>
            public long aid { get; set; }
            public string an { get; set; }

            /// <summary>
            /// 余额BA
            /// </summary>
            public double ba { get; set; }

            /// <summary>
            /// 总花费
            /// </summary>
            public double tc { get; set; }

            /// <summary>
            /// 总消耗
            /// </summary>
            public double tp { get; set; }

            /// <summary>
            /// 余额：建议使用BA作为账户余额依据
            /// </summary>
            public double bu { get; set; }

            /// <summary>
            /// 账户状态，启用0 （账户被法人冻结 账户被代理冻结 账户被搜狗冻结）1 暂停 （2不可用） （3账户已删除）6 账户被法人冻结
            /// </summary>
            public int t { get; set; }

            /// <summary>
            /// 记录时间
            /// </summary>
            public DateTime dt { get; set; }
        }

        /// <summary>
        /// Inherits every field of AccInfoSGResponse, so one object holds both the request
        /// parameters and the account snapshot they returned; adding a field to the response class
        /// also adds it here.
        /// </summary>
        [Serializable]
        public class AccInfoSG_FullRequest : AccInfoSGResponse
        {
            /// <summary>
            /// req
            /// </summary>
            public string r { get; set; }

            /// <summary>
            /// eips
            /// </summary>
            public string eips { get; set; }

            /// <summary>
            /// 多个数据点查询period的数据
            /// </summary>
            public string d { get; set; }

            /// <summary>
            /// 查询所有账号的信息（组合查询）；csv:aid=3,aid=23,aid=760；其中aid为可选项；不填写查询全部
            /// </summary>
            public string opt { get; set; }
        }

        #endregion
        #region 神马

        /// <summary>
        /// Cached Velsalix account state; c and p are the previous totals, kept for comparison with
        /// the next snapshot's totals.
        /// </summary>
        [Serializable]
        public class MUserCacheVelsalix
        {
            /// <summary>
            /// 用户ID
            /// </summary>
            public long uid { get; set; }
            /// <summary>
            /// 用户账户名
            /// </summary>
            public string un { get; set; }

            /// <summary>
            /// 账户余额
            /// </summary>
            public double ba { get; set; }

            /// <summary>
            /// 上次总消费
            /// </summary>
            public double c { get; set; }

            /// <summary>
            /// 上次总曝光
            /// </summary>
            public double p { get; set; }

            /// <summary>
            /// 账户状态
            /// </summary>
            public int but { get; set; }

            /// <summary>
            /// 实时实际花费【推荐使用此数据获取当时实时账户消费情况】
            /// </summary>
            public double bu { get; set; }

            /// <summary>
            /// 用户备注
            /// </summary>
            public string rd { get; set; }

            /// <summary>
            /// 监控状态
            /// </summary>
            public int us { get; set; }

            /// <summary>
            /// 时间
            /// </summary>
            public DateTime dt { get; set; }

        }
        /// <summary>
        /// Adds nothing to AccInfo; it is a separate type for Velsalix single-account queries.
        /// </summary>
        [Serializable]
        public class GetInfoVelsalixRequest : AccInfo
        {
        }

        /// <summary>
        /// Adds nothing to AccInfos; it is a separate type for Velsalix multi-account queries.
        /// </summary>
        [Serializable]
        public class GetInfosVelsalixRequest : AccInfos
        {
        }

        /// <summary>
        /// Velsalix snapshot with the same fields as MUserCacheVelsalix, so a response can be copied
        /// field by field into the cache entry.
        /// </summary>
        [Serializable]
        public class AccInfoSMResponse
        {
            public long uid { get; set; }
            public string un { get; set; }

            /// <summary>
            /// 账户余额
            /// </summary>
            public double ba { get; set; }

            /// <summary>
            /// 总消费
            /// </summary>
            public double c { get; set; }
            
            /// <summary>
            /// 总曝光
            /// </summary>
            public double p { get; set; }
            
            public int but { get; set; }

            /// <summary>
            /// 实时实际花费【推荐使用此数据获取当时实时账户消费情况】
            /// </summary>
            public double bu { get; set; }

            /// <summary>
            /// 用户备注
            /// </summary>
            public string rd { get; set; }

            public int us { get; set; }

            public DateTime dt { get; set; }
        }

        /// <summary>
        /// Inherits every field of AccInfoSMResponse, so the request parameters and the returned
        /// snapshot travel together; response fields added later appear here too.
        /// </summary>
        [Serializable]
        public class AccInfoSM_FullRequest : AccInfoSMResponse
        {
            /// <summary>
            /// request id
            /// </summary>
            public string rt { get; set; }

            /// <summary>
            /// 多个数据点查询period的数据
            /// </summary>
            public string ei { get; set; }

            /// <summary>
            /// 查询所有账号的信息（组合查询）；csv:aid=3,aid=23,aid=760；其中aid为可选项；不填写查询全部
            /// </summary>
            public string od { get; set; }

            public string wbu { get; set; }
        }
        #endregion
        #region 百度新版sdk
        /// <summary>
        /// Date range for a Baidu account-level report; bdate and edate are carried as given, with
        /// no ordering between them enforced here.
        /// </summary>
        [Serializable]
        public class MReportAccountBaiduRequest
        {
            public long id { get; set; }
            public ReportType type { get; set; }
            public DateTime bdate { get; set; }
            public DateTime edate { get; set; }
        }
        [Serializable]
        public partial class MReportAccountBaiduItemResponse
        {
            /// <summary>
            /// Amounts here are decimal while the Sogou and Velsalix models use double, so converting
            /// between them can round.
            /// </summary>
            public ReportType Type { get; set; }
            public long Raid { get; set; }
            public DateTime Report_date { get; set; }
            public decimal Cost { get; set; }
            public decimal Cpc { get; set; }
        }
        #endregion
    }
}
