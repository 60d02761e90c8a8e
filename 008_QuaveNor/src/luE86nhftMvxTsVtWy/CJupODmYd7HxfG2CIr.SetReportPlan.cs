/*
 * Defines the data shapes for a report-plan rewrite request: SetReportPlan carries a report type
 * and a date range, and four platform-specific request classes derive from it, each adding a rows
 * list of daily metric records. Every row class shares cdate, impression, click, cost, cpc and
 * ctr; the Baidu row adds cpm and report, and the Sogou row adds position and report. The classes
 * only hold data and do no validation or computation, so keeping the rows consistent with the date
 * range is left to the code that fills them.
 */
using System;   
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Security.Policy;

using System.Runtime;

using System.Runtime.Remoting.Lifetime;

namespace luE86nhftMvxTsVtWy
{
    internal partial class CJupODmYd7HxfG2CIr : MNUJf7X1odPfJ3VdTr7.FT2xLeXwUMsOLIfRAta
    {
        public partial class SetReportPlan
        {
            /// <summary>
            /// Each of the three header properties reads and writes straight through to its backing
            /// field with no checks, so nothing here keeps begindate at or before enddate.
            /// </summary>
            public zS6mdo3Rf7Va5PKaDWP type { get { return cti; } set { cti = value; } }
            public DateTime begindate { get { return ctj; } set { ctj = value; } }
            public DateTime enddate { get { return ctk; } set { ctk = value; } }
            /// <summary>
            /// One row holds the plan metrics for one date (cdate); click is a long while
            /// impression is an int, so the two counts have different ranges.
            /// </summary>
            public class BaiduPlanRow
            {    
                public DateTime cdate { get; set; }
                public int impression { get; set; }
                public long click { get; set; }
                public decimal cost { get; set; }
                public decimal cpc { get; set; }
                public decimal ctr { get; set; }
                public decimal cpm { get; set; }
                public int report { get; set; }
            }
            /// <summary>
            /// Same layout as BaiduPlanRow, except that position takes the place of cpm.
            /// </summary>
            public class SogouPlanRow
            {
                public DateTime cdate { get; set; }
                public int impression { get; set; }
                public long click { get; set; }
                public decimal cost { get; set; }
                public decimal cpc { get; set; }
                public decimal ctr { get; set; }
                public decimal position { get; set; }
                public int report { get; set; }
            }
            /// <summary>
            /// Dianjing and Velsalix rows hold only the shared metric set, with no platform extras.
            /// </summary>
            public class DianjingPlanRow
            {
                public DateTime cdate { get; set; }
                public int impression { get; set; }
                public long click { get; set; }
                public decimal cost { get; set; }

                public decimal cpc { get; set; }
                public decimal ctr { get; set; }
            }
            public class VelsalixPlanRow
            {
                public DateTime cdate { get; set; }

                public int impression { get; set; }

                public long click { get; set; }

                public decimal cost { get; set; }

                public decimal cpc { get; set; }

                public decimal ctr { get; set; }
            }
        }
        /// <summary>
        /// 百度报告计划重写请求类
        /// </summary>
        [Serializable]
        public class SetReportPlanBaiduRequest : SetReportPlan
        {
            /// <summary>
            /// Each request subclass adds only its rows list, which stays null until it is
            /// assigned; the inherited header supplies the type and dates.
            /// </summary>
            public List<BaiduPlanRow> rows { get; set; }
        }
        /// <summary>
        /// 搜狗报告计划重写请求类
        /// </summary>
        [Serializable]
        public class SetReportPlanSogouRequest : SetReportPlan
        {
            public List<SogouPlanRow> rows { get; set; }
        }
        /// <summary>
        /// 点睛报告计划重写请求类
        /// </summary>
        [Serializable]
        public class SetReportPlanDianjingRequest : SetReportPlan
        {
            public List<DianjingPlanRow> rows { get; set; }
        }
        /// <summary>
        /// 神马报告计划重写请求类
        /// </summary>
        [Serializable]
        public class SetReportPlanVelsalixRequest : SetReportPlan
        {
            public List<VelsalixPlanRow> rows { get; set; }
        }
    }
}
