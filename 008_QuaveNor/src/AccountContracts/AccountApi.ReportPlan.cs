/*
 * Defines the data contracts for plan-level reports from the four sources named in the class
 * names. There are request types that carry a date range, per-source row types that hold reported
 * figures, and a set request that carries a plan's identity, range and a grid of untyped rows.
 * Every property is a plain read and write of one private field: nothing computes, validates or
 * converts, so values pass through unchanged both ways. The four report requests share bdate and
 * edate through iReportPlan, while each row class declares its own fields and its own metric set,
 * so row shapes differ by source. Every type is nested in the internal class AccountApi, so
 * callers name it as AccountApi.X and it cannot be reached outside the assembly.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
namespace AccountContracts
{
    internal partial class AccountApi : ServiceBase.ApiClientBase
    {
        public partial class iReportPlan
        {
            /// <summary>
            /// bdate reads and writes beginDate directly. Nothing checks that it comes before
            /// edate, so a range with edate earlier than bdate is carried unchanged, and an unset
            /// value stays at default(DateTime).
            /// </summary>
            public DateTime bdate
            {
                // Every accessor in this document carries NoInlining, so the JIT keeps each get
                // and set as a real call instead of folding it into the caller; this costs a call
                // per access but never changes the stored value.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return beginDate;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    beginDate = value;
                }
            }

            /// <summary>
            /// edate mirrors bdate over endDate; equal begin and end values are passed through as
            /// they stand.
            /// </summary>
            public DateTime edate
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return endDate;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    endDate = value;
                }
            }
        }

        /// <summary>
        /// The class adds no members to iReportPlan. The four request classes are identical in
        /// shape, so code can tell them apart only by their runtime type.
        /// </summary>
        [Serializable]
        public class MReportPlanBaiduRequest : iReportPlan
        {
        }

        /// <summary>
        /// It carries only the inherited bdate and edate range.
        /// </summary>
        [Serializable]
        public class MReportPlanDianjingRequest : iReportPlan
        {
        }

        /// <summary>
        /// It has the same shape as the other request classes; only the type name differs.
        /// </summary>
        [Serializable]
        public class MReportPlanSogouRequest : iReportPlan
        {
        }

        /// <summary>
        /// It is a range-only request like the other three, even though its row class below lacks a
        /// Type.
        /// </summary>
        [Serializable]
        public class MReportPlanVelsalixRequest : iReportPlan
        {
        }

        /// <summary>
        /// The row stores every metric as decimal, including Click and Impression, so fractional
        /// counts can be held; Cpm appears on no other row class here.
        /// </summary>
        [Serializable]
        public class MReportPlanBaiduItemResponse
        {
            /// <summary>
            /// Under formatters that honour [Serializable], the private fields, with names such as
            /// type2 and raid2, are what get written, so renaming a field alters the serialized
            /// form even when the property name stays the same.
            /// </summary>
            private long type2;
            private long raid2;
            private long planid2;
            /// <summary>
            /// Each row holds one reportDate, separate from the request range; nothing here checks
            /// that it falls between bdate and edate.
            /// </summary>
            private DateTime reportDate;
            private decimal cost;
            private decimal cpc;
            private decimal click;
            private decimal impression;
            private decimal ctr;
            private decimal cpm;

            /// <summary>
            /// Type is long here but RepPlan.type is int, so copying it across needs a narrowing
            /// cast. For example, 3000000000 exceeds int.MaxValue 2147483647 and becomes
            /// -1294967296 unchecked, or throws OverflowException in a checked context.
            /// </summary>
            public long Type
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return type2;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    type2 = value;
                }
            }

            public long Raid
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return raid2;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    raid2 = value;
                }
            }

            public long Planid
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return planid2;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    planid2 = value;
                }
            }

            public DateTime Report_date
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return reportDate;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    reportDate = value;
                }
            }

            /// <summary>
            /// Cost is held as given; the Dianjing row names its spend TotalCost instead, so
            /// mapping code cannot read Cost across all rows.
            /// </summary>
            public decimal Cost
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return cost;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    cost = value;
                }
            }

            public decimal Cpc
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return cpc;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    cpc = value;
                }
            }

            /// <summary>
            /// Click is decimal here and on the Velsalix and Sogou rows, but the Dianjing row uses
            /// an int named Clicks.
            /// </summary>
            public decimal Click
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return click;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    click = value;
                }
            }

            public decimal Impression
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return impression;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    impression = value;
                }
            }

            /// <summary>
            /// Ctr is stored, not derived: with Click 5 and Impression 200, nothing sets it to
            /// 0.025, so it holds whatever the writer assigned, including zero.
            /// </summary>
            public decimal Ctr
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return ctr;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    ctr = value;
                }
            }

            public decimal Cpm
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return cpm;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    cpm = value;
                }
            }
        }

        /// <summary>
        /// The row has eight fields, with counts as int (Views, Clicks) and spend as TotalCost, and
        /// it has no Cpc or Impression. Code that maps rows must therefore work per class rather
        /// than by shared property names.
        /// </summary>
        [Serializable]
        public class MReportPlanDianjingItemResponse
        {
            private long type3;
            private long raid3;
            private long planid3;
            private DateTime reportDate;
            /// <summary>
            /// As an int, views tops out at 2147483647; a larger count from a long or decimal
            /// source must be range-checked before assignment.
            /// </summary>
            private int views;
            private int clicks;
            private decimal ctr;
            /// <summary>
            /// totalCost is this row's only cost figure; there is no per-click cost field to go
            /// with it.
            /// </summary>
            private decimal totalCost;

            public long Type
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return type3;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    type3 = value;
                }
            }

            public long Raid
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return raid3;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    raid3 = value;
                }
            }

            public long Planid
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return planid3;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    planid3 = value;
                }
            }

            public DateTime Report_date
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return reportDate;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    reportDate = value;
                }
            }

            public int Views
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return views;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    views = value;
                }
            }

            public int Clicks
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return clicks;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    clicks = value;
                }
            }

            public decimal Ctr
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return ctr;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    ctr = value;
                }
            }

            public decimal TotalCost
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return totalCost;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    totalCost = value;
                }
            }
        }

        /// <summary>
        /// The Velsalix row has no Type property, unlike the Baidu, Dianjing and Sogou rows. Code
        /// that reads Type generically cannot treat all four row classes alike.
        /// </summary>
        [Serializable]
        public class MReportPlanVelsalixItemResponse
        {
            private long raid4;
            private long planid4;
            private DateTime reportDate;
            /// <summary>
            /// The fields match the Baidu row except that type and cpm are absent, so Cost, Cpc,
            /// Click, Impression and Ctr map one to one between those two classes.
            /// </summary>
            private decimal cost;
            private decimal cpc;
            private decimal click;
            private decimal impression;
            private decimal ctr;
            /// <summary>
            /// Raid and Planid are long, as on the other rows, so they copy directly into
            /// RepPlan.raid and RepPlan.planid.
            /// </summary>
            public long Raid
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return raid4;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    raid4 = value;
                }
            }

            public long Planid
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return planid4;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    planid4 = value;
                }
            }

            public DateTime Report_date
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return reportDate;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    reportDate = value;
                }
            }

            public decimal Cost
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return cost;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    cost = value;
                }
            }

            public decimal Cpc
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return cpc;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    cpc = value;
                }
            }

            public decimal Click
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return click;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    click = value;
                }
            }

            public decimal Impression
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return impression;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    impression = value;
                }
            }

            public decimal Ctr
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return ctr;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    ctr = value;
                }
            }
        }

        /// <summary>
        /// The row has eleven fields: the Baidu set minus Cpm, plus Position and Appdownload.
        /// </summary>
        [Serializable]
        public class MReportPlanSogouItemResponse
        {
            private long type4;
            private long raid5;
            private long planid5;
            private DateTime reportDate;
            private decimal cost;
            private decimal cpc;
            private decimal click;
            private decimal impression;
            private decimal ctr;
            /// <summary>
            /// position is decimal, so fractional values are kept as given.
            /// </summary>
            private decimal position;
            /// <summary>
            /// appDownload is a long count, while click on this same row is decimal, so the two
            /// can't be summed without a conversion.
            /// </summary>
            private long appDownload;

            public long Type
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return type4;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    type4 = value;
                }
            }

            public long Raid
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return raid5;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    raid5 = value;
                }
            }

            public long Planid
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return planid5;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    planid5 = value;
                }
            }

            public DateTime Report_date
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return reportDate;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    reportDate = value;
                }
            }

            public decimal Cost
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return cost;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    cost = value;
                }
            }

            public decimal Cpc
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return cpc;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    cpc = value;
                }
            }

            public decimal Click
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return click;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    click = value;
                }
            }

            public decimal Impression
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return impression;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    impression = value;
                }
            }

            public decimal Ctr
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return ctr;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    ctr = value;
                }
            }

            public decimal Position
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return position;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    position = value;
                }
            }

            /// <summary>
            /// Appdownload is the only row property of its kind; other row classes have no matching
            /// member to map it to.
            /// </summary>
            public long Appdownload
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return appDownload;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    appDownload = value;
                }
            }
        }

        /// <summary>
        /// The request inherits all of RepPlan and adds nothing, so its wire shape is exactly
        /// RepPlan's.
        /// </summary>
        [Serializable]
        public class MReportPlanSetRequest : RepPlan
        {
        }

        /// <summary>
        /// The class carries one plan's identity, a date range and a grid of rows. Unlike the
        /// report rows, its figures are not typed per field but held as objects in rows.
        /// </summary>
        [Serializable]
        public class RepPlan
        {
            private long raid6;
            private long planid6;
            /// <summary>
            /// type5 is an int, narrower than the long Type on the row classes (see the cast note
            /// there).
            /// </summary>
            private int type5;
            private DateTime bdate2;
            private DateTime edate2;
            /// <summary>
            /// rows2 starts null, as every reference field does, so a new RepPlan has no list until
            /// rows is set, and enumerating rows before that throws NullReferenceException.
            /// </summary>
            private List<List<object>> rows2;

            /// <summary>
            /// The lowercase names raid, planid, type, bdate, edate and rows are the public member
            /// names, so any serializer that reads properties emits them in that case.
            /// </summary>
            public long raid
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return raid6;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    raid6 = value;
                }
            }

            public long planid
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return planid6;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    planid6 = value;
                }
            }

            public int type
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return type5;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    type5 = value;
                }
            }

            /// <summary>
            /// These bdate and edate are RepPlan's own and are unrelated to iReportPlan's, since
            /// RepPlan does not derive from it. As there, no order between them is enforced.
            /// </summary>
            public DateTime bdate
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return bdate2;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    bdate2 = value;
                }
            }

            public DateTime edate
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return edate2;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    edate2 = value;
                }
            }

            /// <summary>
            /// Each inner list is one row of cells typed as object, so readers must check and cast
            /// every cell. Row length is not fixed: one row may have 3 cells and the next 5. The
            /// setter stores the reference, so later edits to the caller's list show through this
            /// property.
            /// </summary>
            public List<List<object>> rows
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return rows2;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    rows2 = value;
                }
            }
        }

        [Serializable]
        public partial class SetReportPlan
        {
            /// <summary>
            /// aid2 and pid2 back aid and pid; RepPlan uses the names raid and planid, and nothing
            /// in these types links the two classes, so any copying between them is explicit.
            /// </summary>
            private long aid2;
            private long pid2;
            /// <summary>
            /// detail is typed as ReportPlanDetail and, like the other fields, is written by
            /// field-based serialization under [Serializable].
            /// </summary>
            private ReportPlanDetail detail;
            /// <summary>
            /// These beginDate and endDate belong to SetReportPlan alone; SetReportPlan does not
            /// derive from iReportPlan, so they are separate from the fields behind its bdate and
            /// edate.
            /// </summary>
            private DateTime beginDate;
            private DateTime endDate;

            /// <summary>
            /// aid is a long read and written without checks, so zero or negative values are stored
            /// as given.
            /// </summary>
            public long aid
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return aid2;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    aid2 = value;
                }
            }

            /// <summary>
            /// pid follows the same rule: any long is accepted and returned unchanged.
            /// </summary>
            public long pid
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return pid2;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    pid2 = value;
                }
            }
        }
    }
}
