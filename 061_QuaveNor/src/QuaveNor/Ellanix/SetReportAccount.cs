using System;
using System.Collections.Generic;

namespace QuaveNor.Ellanix
{
    /// <summary>
    /// 荧光剂-设置账户消费
    /// </summary>
    public partial class AccService
    {
        /// <summary>
        /// 设置账户消费
        /// </summary>
        public partial class SetReportAccount
        {
            /// <summary>
            /// 百度
            /// </summary>
            public partial class Baidu
            {
            }

            /// <summary>
            /// 搜狗
            /// </summary>
            public class Sogou
            {
                /// <summary>
                /// Sogou is the only row class here that also carries position and appdownload; the
                /// Dianjing and Velsalix rows stop at ctr.
                /// </summary>
                public DateTime date { get; set; }/*日期 */
                /// <summary>
                /// Impressions are held as int while clicks are long, so an impression total above
                /// int.MaxValue cannot be represented in a row.
                /// </summary>
                public int impression { get; set; }/*展现量*/
                public long click { get; set; }/*点击量*/
                public decimal cost { get; set; }/*消费*/
                /// <summary>
                /// cpc and ctr are sent as given alongside the raw counts; nothing in this class
                /// derives them from cost, click or impression.
                /// </summary>
                public decimal cpc { get; set; }/*平均点击价格*/
                public decimal ctr { get; set; }/*点击率*/
                public decimal position { get; set; }/*平均推广排名*/
                public int appdownload { get; set; }/*APP 下载总量*/
            }

            /// <summary>
            /// 点睛
            /// </summary>
            public class Dianjing
            {
                public DateTime date { get; set; }/*日期 */
                public int impression { get; set; }/*展现量*/
                public long click { get; set; }/*点击量*/
                public decimal cost { get; set; }/*消费*/
                public decimal cpc { get; set; }/*平均点击价格*/
                public decimal ctr { get; set; }/*点击率*/
            }

            /// <summary>
            /// 神马
            /// </summary>
            public class Velsalix
            {
                public DateTime date { get; set; }/*日期 */
                public int impression { get; set; }/*展现量*/
                public long click { get; set; }/*点击量*/
                public decimal cost { get; set; }/*消费*/
                public decimal cpc { get; set; }/*平均点击价格*/
                public decimal ctr { get; set; }/*点击率*/
            }

            /// <summary>
            /// PC is 1 and Mobile is 2, a separate numbering from the 10–70 platform codes used by
            /// the plan indicator types.
            /// </summary>
            public enum Type
            {
                PC = 1,

                Mobile = 2,
            }
        }

        /// <summary>
        /// 百度请求消费
        /// </summary>
        [Serializable]
        public class SetReportAccountBaiduRequest : SetReportAccount
        {
            /// <summary>
            /// Each request type is nested inside SetReportAccount, so the bare Baidu, Sogou,
            /// Dianjing and Velsalix names here resolve to the row classes declared in that class.
            /// </summary>
            public List<Baidu> rows { get; set; }
        }

        /// <summary>
        /// 搜狗请求消费
        /// </summary>
        [Serializable]
        public class SetReportAccountSogouRequest : SetReportAccount
        {
            public List<Sogou> rows { get; set; }
        }

        /// <summary>
        /// 点睛请求消费
        /// </summary>
        [Serializable]
        public class SetReportAccountDianjingRequest : SetReportAccount
        {
            public List<Dianjing> rows { get; set; }
        }

        /// <summary>
        /// 神马请求消费
        /// </summary>
        [Serializable]
        public class SetReportAccountVelsalixRequest : SetReportAccount
        {
            public List<Velsalix> rows { get; set; }
        }
    }
}
