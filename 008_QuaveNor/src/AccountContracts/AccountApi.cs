using System;
using System.Collections.Generic;

namespace AccountContracts {
    /// <summary>
    /// 数  据  类 base
    /// </summary>
    internal partial class AccountApi : ServiceBase.ApiClientBase {

        /// <summary>
        /// 请求帐户登陆[搜狗]
        /// </summary>
        [Serializable]
        public class SG_LogonRequest {

            /// <summary>
            /// uid
            /// </summary>
            public long uid { get; set; }

            /// <summary>
            /// ln
            /// </summary>
            public string LoginName { get; set; }

            /// <summary>
            /// pwd
            /// </summary>
            public string pwd { get; set; }
        }

        /// <summary>
        /// 请求帐户登陆[点睛]
        /// </summary>
        [Serializable]
        public class DJ_LogonRequest {

            /// <summary>
            /// uid
            /// </summary>
            public long uid { get; set; }

            /// <summary>
            /// ln
            /// </summary>
            public string LoginName { get; set; }

            /// <summary>
            /// pwd
            /// </summary>
            public string pwd { get; set; }
        }

        /// <summary>
        /// 请求 登陆[搜狗]
        /// </summary>
        [Serializable]
        public class GetLogonSogouRequest {

            /// <summary>
            /// accid
            /// </summary>
            public long accid { get; set; }
        }

        /// <summary>
        /// 响应 登陆[搜狗]
        /// </summary>
        [Serializable]
        public class LogonSogouResponse {

            /// <summary>
            /// uid
            /// </summary>
            public long uid { get; set; }

            /// <summary>
            /// ln
            /// </summary>
            public string LoginName { get; set; }

            /// <summary>
            /// pwd
            /// </summary>
            public string pwd { get; set; }

            /// <summary>
            /// 更新时间
            /// </summary>
            public DateTime Timestamp { get; set; }
        }

        /// <summary>
        /// 删除 登陆
        /// </summary>
        [Serializable]
        public class DelLogon {

            /// <summary>
            /// userid
            /// </summary>
            public long userid { get; set; }

            /// <summary>
            /// accid
            /// </summary>
            public long accid { get; set; }
        }

        /// <summary>
        /// 删除 登陆[百度]
        /// </summary>
        [Serializable]
        public class DelLogonBaidu : DelLogon { }

        /// <summary>
        /// 删除 登陆[点睛]
        /// </summary>
        [Serializable]
        public class DelLogonDianjing : DelLogon { }

        /// <summary>
        /// 删除 登陆[搜狗]
        /// </summary>
        [Serializable]
        public class DelLogonSogou : DelLogon { }

        /// <summary>
        /// 删除 登陆[神马]
        /// </summary>
        [Serializable]
        public class DelLogonVelsalix : DelLogon { }

        /// <summary>
        /// 账户信息 base
        /// </summary>
        [Serializable]
        public class AccInfo {

            /// <summary>
            /// 账户:id
            /// </summary>
            public long accid { get; set; }
        }

        /// <summary>
        /// 账户信息 base
        /// </summary>
        [Serializable]
        public class AccInfos {

            /// <summary>
            /// 账户:ids
            /// </summary>
            public List<long> accids { get; set; }
        }

        /// <summary>
        /// 请求 账户信息[内网][百度]
        /// </summary>
        [Serializable]
        public class AccInnerBaiduRequest {

            /// <summary>
            /// 账户数量
            /// </summary>
            public int count { get; set; }
        }

        /// <summary>
        /// 响应 账户信息[内网][百度]
        /// </summary>
        [Serializable]
        public class AccInnerBaiduResponse {

            /// <summary>
            /// 账户:id
            /// </summary>
            public long AccountId { get; set; }

            /// <summary>
            /// 账户:账户名称
            /// </summary>
            public string AccountName { get; set; }

            /// <summary>
            /// 账户:账户密码
            /// </summary>
            public string AccountPassword { get; set; }
        }

        /// <summary>
        /// 请求 账户信息[百度]
        /// </summary>
        [Serializable]
        public class GetInfoBaiduRequest : AccInfo { }

        /// <summary>
        /// 请求 账户信息[批量][百度]
        /// </summary>
        [Serializable]
        public class GetInfosBaiduRequest : AccInfos { }

        /// <summary>
        /// 请求 账户信息[点睛]
        /// </summary>
        [Serializable]
        public class GetInfoDianjingRequest : AccInfo { }

        /// <summary>
        /// 请求 账户信息[批量][点睛]
        /// </summary>
        [Serializable]
        public class GetInfosDianjingRequest : AccInfos { }

        /// <summary>
        /// 响应 账户信息[简化][点睛]
        /// </summary>
        [Serializable]
        public class AccInfoDJResponse {

            /// <summary>
            /// 账户:uid
            /// </summary>
            public long uid { get; set; }

            /// <summary>
            /// 账户:账户昵称
            /// </summary>
            public string UserName { get; set; }

            /// <summary>
            /// 账户:cn
            /// </summary>
            public string CampaignName { get; set; }

            /// <summary>
            /// 账户:s
            /// </summary>
            public int Status { get; set; }

            /// <summary>
            /// 账户:e
            /// </summary>
            public string Error { get; set; }

            /// <summary>
            /// 账户:余额
            /// </summary>
            public double Balance { get; set; }

            /// <summary>
            /// 账户:花费
            /// </summary>
            public double Budget { get; set; }

            /// <summary>
            /// 账户:月预算花费
            /// </summary>
            public double MonthlyBudget { get; set; }

            /// <summary>
            /// 账户:更新
            /// </summary>
            public DateTime Timestamp { get; set; }
        }

        /// <summary>
        /// 请求 账户信息[完整][点睛]
        /// </summary>
        [Serializable]
        public class AccInfoDJ_FullRequest : AccInfoDJResponse {

            /// <summary>
            /// This full form inherits every field of the simplified response, such as uid, status,
            /// balance, budget and timestamp, and adds the keyword and ad settings below. Any
            /// change to the base class changes this shape as well.
            /// </summary>
            public string Keyword { get; set; }

            /// <summary>
            /// This is held as an int, so unlike the long account ids it only takes values within
            /// the Int32 range.
            /// </summary>
            public int AdGroupId { get; set; }

            public string AdTitle { get; set; }

            /// <summary>
            /// This is kept as free text, and nothing in this class limits it to a fixed set of
            /// modes.
            /// </summary>
            public string MatchMode { get; set; }

            public string Creative { get; set; }

            public string Info1 { get; set; }

            public string Info2 { get; set; }

            public string Region { get; set; }

            /// <summary>
            /// The count is an int, so it only holds totals up to the Int32 maximum.
            /// </summary>
            public int ImpressionCount { get; set; }
        }

        /// <summary>
        /// 数  据  结  构 - 实体层 - 用户 - [搜狗] - 缓存用户[直达]
        /// </summary>
        [Serializable]
        public partial class MUserCacheSogou {

            /// <summary>
            /// The class is marked Serializable, so formatters that honor that attribute store
            /// private fields by their names. Renaming this field or its neighbour would keep data
            /// stored earlier from reading back into it.
            /// </summary>
            private int rank;

            /// <summary>
            /// This field is private and has no property in this part of the class, so callers here
            /// can't read or set it. It still travels with the object under formatters that copy
            /// fields.
            /// </summary>
            private DateTime updatedAt;

            /// <summary>
            /// 账户:id
            /// </summary>
            public long AccountId { get; set; }

            /// <summary>
            /// 账户:余额
            /// </summary>
            public double Balance { get; set; }

            /// <summary>
            /// 账户:搜狗 - tc
            /// </summary>
            public double TotalCost2 { get; set; }

            /// <summary>
            /// 账户:搜狗 - tp
            /// </summary>
            public double TotalPrice { get; set; }

            /// <summary>
            /// 账户:花费
            /// </summary>
            public double Budget { get; set; }
        }
    }
}
