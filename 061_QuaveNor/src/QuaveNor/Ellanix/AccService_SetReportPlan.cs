using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace QuaveNor.Ellanix
{
    public partial class AccService : ServiceBase
    {
        [Serializable]
        public class SetReportPlan
        {
            /// <summary>
            /// Device type of the uploaded rows. Its values match EReportDeviceType.PC and Mobile,
            /// but there is no All member, so one request carries rows for a single device only.
            /// </summary>
            public enum Type
            {
                PC = 1,
                Mobile = 2,
            }

            /// <summary>
            /// 账户ID
            /// </summary>
            public Int64 AccountId { get; set; }
            /// <summary>
            /// 计划ID
            /// </summary>
            public Int64 PlanId { get; set; }

            /// <summary>
            /// An unset value defaults to 0, which is not a member of this enum. Newtonsoft.Json
            /// writes enums as numbers unless a StringEnumConverter is configured.
            /// </summary>
            public Type type { get; set; }
            /// <summary>
            /// begindate and enddate are plain DateTime values with no time zone handling here, so
            /// the Kind of the value decides how Newtonsoft.Json writes it.
            /// </summary>
            public DateTime begindate { get; set; }
            public DateTime enddate { get; set; }

            /// <summary>
            /// Row for one day of a Baidu plan report. It is the only row shape with cpm and a
            /// conversion count.
            /// </summary>
            public class Baidu
            {
                /// <summary>
                /// 日期
                /// </summary>
                public DateTime date { get; set; }

                /// <summary>
                /// 展现数
                /// </summary>
                public Int32 impression { get; set; }
                /// <summary>
                /// 点击数
                /// </summary>
                public Int64 click { get; set; }
                /// <summary>
                /// 消费
                /// </summary>
                public decimal cost { get; set; }
                /// <summary>
                /// 平均点击价格
                /// </summary>
                public decimal cpc { get; set; }
                /// <summary>
                /// 点击率
                /// </summary>
                public decimal ctr { get; set; }
                /// <summary>
                /// 千次展现成本
                /// </summary>
                public decimal cpm { get; set; }
                /// <summary>
                /// 转化
                /// </summary>
                public Int32 converstion { get; set; }
            }

            /// <summary>
            /// Row for one day of a Sogou plan report. It has an average position and an app
            /// download count in place of cpm and conversions.
            /// </summary>
            public class Sogou
            {
                /// <summary>
                /// 日期
                /// </summary>
                public DateTime date { get; set; }

                /// <summary>
                /// 展现数
                /// </summary>
                public Int32 impression { get; set; }
                /// <summary>
                /// 点击数
                /// </summary>
                public Int64 click { get; set; }
                /// <summary>
                /// 消费
                /// </summary>
                public decimal cost { get; set; }
                /// <summary>
                /// 平均点击价格
                /// </summary>
                public decimal cpc { get; set; }
                /// <summary>
                /// 点击率
                /// </summary>
                public decimal ctr { get; set; }
                /// <summary>
                /// 平均排名
                /// </summary>
                public decimal position { get; set; }
                /// <summary>
                /// 下载量
                /// </summary>
                public Int32 appdownload { get; set; }
            }

            /// <summary>
            /// Row for one day of a Dianjing plan report. It has only the six fields that all four
            /// row shapes share.
            /// </summary>
            public class Dianjing
            {
                /// <summary>
                /// 日期
                /// </summary>
                public DateTime date { get; set; }

                /// <summary>
                /// 展现数
                /// </summary>
                public Int32 impression { get; set; }
                /// <summary>
                /// 点击数
                /// </summary>
                public Int64 click { get; set; }
                /// <summary>
                /// 消费
                /// </summary>
                public decimal cost { get; set; }
                /// <summary>
                /// 平均点击价格
                /// </summary>
                public decimal cpc { get; set; }
                /// <summary>
                /// 点击率
                /// </summary>
                public decimal ctr { get; set; }
            }

            /// <summary>
            /// Row for one day of a Velsalix plan report. Its fields match Dianjing, but it is kept
            /// as a separate type so each platform has its own request.
            /// </summary>
            public class Velsalix
            {
                /// <summary>
                /// 日期
                /// </summary>
                public DateTime date { get; set; }

                /// <summary>
                /// 展现数
                /// </summary>
                public Int32 impression { get; set; }
                /// <summary>
                /// 点击数
                /// </summary>
                public Int64 click { get; set; }
                /// <summary>
                /// 消费
                /// </summary>
                public decimal cost { get; set; }
                /// <summary>
                /// 平均点击价格
                /// </summary>
                public decimal cpc { get; set; }
                /// <summary>
                /// 点击率
                /// </summary>
                public decimal ctr { get; set; }
            }
        }

        [Serializable]
        public class SetReportPlanBaiduRequest : SetReportPlan
        {
            /// <summary>
            /// A null list is serialized as JSON null, not as an empty array.
            /// </summary>
            public List<SetReportPlan.Baidu> Rows { get; set; }
        }

        [Serializable]
        public class SetReportPlanSogouRequest : SetReportPlan
        {
            public List<SetReportPlan.Sogou> Rows { get; set; }
        }

        [Serializable]
        public class SetReportPlanDianjingRequest : SetReportPlan
        {
            public List<SetReportPlan.Dianjing> Rows { get; set; }
        }

        [Serializable]
        public class SetReportPlanVelsalixRequest : SetReportPlan
        {
            public List<SetReportPlan.Velsalix> Rows { get; set; }
        }

        /// <summary>
        /// Device filter for reporting. Only this enum has All = 0, so an unset value here means
        /// every device.
        /// </summary>
        public enum EReportDeviceType
        {
            All = 0,
            PC = 1,
            Mobile = 2,
        }
    }
}
