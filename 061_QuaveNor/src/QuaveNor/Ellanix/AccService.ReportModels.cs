/*
 * Holds the data shapes that AccService's nested request and response types carry: date-range
 * report requests, row-table responses, four index requests that share one base, an index item, a
 * single-account metric snapshot and report-setting records. Each type is a plain holder of
 * private fields behind public get/set properties, with no validation or computed values. Whatever
 * a caller assigns is what a serializer or later reader sees. Only ResReportAccountSimpleResponse
 * and TodayReportRequest give fields starting values. Elsewhere lists start null and non-nullable
 * dates start at DateTime.MinValue.
 */
namespace QuaveNor.Ellanix
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    public partial class AccService : ServiceBase
    {
        /// <summary>
        /// Request for a simple report over a list of accounts and a date range. Nothing here
        /// checks that bdate is not after edate or that ids is non-empty. A fresh instance has ids
        /// null and both dates at DateTime.MinValue until they are set.
        /// </summary>
        [Serializable]
        public class ReportAccountSimpleRequest
        {
            /// <summary>
            /// Under [Serializable], field-based serializers such as BinaryFormatter write these
            /// private field names. Renaming a field therefore changes the serialized form, even
            /// though the public property names stay the same.
            /// </summary>
            private Prilarix.Common.EPlatform platform;
            /// <summary>
            /// Raw int exposed as type. No enum or range check constrains it, so any int, negatives
            /// included, is stored as given.
            /// </summary>
            private int accountType;
            /// <summary>
            /// Left null by the constructor, so readers of ids must handle null as well as an empty
            /// list. Duplicate ids are kept as given, since List&lt;long&gt; does not remove them.
            /// </summary>
            private List<long> accountIds;
            private DateTime beginDate;
            private DateTime endDate;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ReportAccountSimpleRequest()
            {
            }

            public Prilarix.Common.EPlatform plat
            {
                // NoInlining, as on every accessor in this file, stops the JIT from inlining the
                // getter, so each read is a real method call.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.platform;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.platform = value;
                }
            }

            public int type
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.accountType;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.accountType = value;
                }
            }

            public List<long> ids
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.accountIds;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.accountIds = value;
                }
            }

            /// <summary>
            /// bdate and edate store the DateTime exactly as assigned, Kind included. DateTime
            /// equality ignores Kind, so a local and a UTC value with the same ticks compare equal.
            /// </summary>
            public DateTime bdate
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.beginDate;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.beginDate = value;
                }
            }

            public DateTime edate
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.endDate;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.endDate = value;
                }
            }
        }

        /// <summary>
        /// Response holding one account's report rows for one platform. The constructor creates
        /// both row tables empty, so a fresh instance has zero rows instead of null. A null only
        /// appears if one is assigned through Rows or MobileRows.
        /// </summary>
        [Serializable]
        public class ResReportAccountSimpleResponse
        {
            private Prilarix.Common.EPlatform platform;
            private long accountId;
            /// <summary>
            /// Each inner List&lt;object&gt; is one row of untyped cells. No column schema or row
            /// length is enforced, so producer and consumer must agree on column order, and each
            /// cell must be cast on read.
            /// </summary>
            private List<List<object>> pageRows;
            private List<List<object>> mobileRows;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ResReportAccountSimpleResponse()
            {
                this.pageRows = new List<List<object>>();
                this.mobileRows = new List<List<object>>();
            }

            public Prilarix.Common.EPlatform plat
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.platform;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.platform = value;
                }
            }

            public long AccountId
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.accountId;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.accountId = value;
                }
            }

            /// <summary>
            /// Rows is backed by pageRows and MobileRows by mobileRows. The setter stores the list
            /// reference without copying it, so a list passed in stays shared with the caller, and
            /// later changes on either side show on both.
            /// </summary>
            public List<List<object>> Rows
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.pageRows;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.pageRows = value;
                }
            }

            public List<List<object>> MobileRows
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.mobileRows;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.mobileRows = value;
                }
            }
        }

        /// <summary>
        /// Base of four request types that add nothing to it. ids starts null and type starts at
        /// the zero value of EReportDeviceType until set.
        /// </summary>
        [Serializable]
        public class MReportAccountIndexBase
        {
            private List<long> reportIds;
            private AccService.EReportDeviceType deviceType;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public MReportAccountIndexBase()
            {
            }

            public List<long> ids
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.reportIds;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.reportIds = value;
                }
            }

            public AccService.EReportDeviceType type
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.deviceType;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.deviceType = value;
                }
            }
        }

        /// <summary>
        /// Declares no members beyond MReportAccountIndexBase. This type and its three siblings
        /// differ only in runtime type, so code holding the base type can tell them apart only by a
        /// type test.
        /// </summary>
        [Serializable]
        public class MReportAccountIndexBaiduRequest : MReportAccountIndexBase
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            public MReportAccountIndexBaiduRequest()
            {
            }
        }

        /// <summary>
        /// Same shape as the other index requests, with ids and type inherited unchanged.
        /// </summary>
        [Serializable]
        public class MReportAccountIndexDianjingRequest : MReportAccountIndexBase
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            public MReportAccountIndexDianjingRequest()
            {
            }
        }

        [Serializable]
        public class MReportAccountIndexVelsalixRequest : MReportAccountIndexBase
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            public MReportAccountIndexVelsalixRequest()
            {
            }
        }

        /// <summary>
        /// Last of the four empty subclasses. A member added here would exist on this request
        /// alone, not on the base or its siblings.
        /// </summary>
        [Serializable]
        public class MReportAccountIndexSogouRequest : MReportAccountIndexBase
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            public MReportAccountIndexSogouRequest()
            {
            }
        }

        /// <summary>
        /// One index entry keyed by Type, Raid and Platform. The four period bounds are nullable,
        /// so null means never set and is distinct from DateTime.MinValue. UpdateTime is not
        /// nullable and reads as DateTime.MinValue when never assigned.
        /// </summary>
        [Serializable]
        public class MReportAccountIndexItemResponse
        {
            private AccService.EReportDeviceType deviceType;
            private long raidValue;
            /// <summary>
            /// ReportStart and ReportEnd are stored separately from DataStart and DataEnd. Nothing
            /// relates the two ranges or checks a start against its end, so a set ReportStart with
            /// a null ReportEnd is kept as is.
            /// </summary>
            private DateTime? reportStartValue;
            private DateTime? reportEndValue;
            private DateTime? dataStartValue;
            private DateTime? dataEndValue;
            private DateTime updateTimeValue;
            private Prilarix.Common.EPlatform platformValue;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public MReportAccountIndexItemResponse()
            {
            }

            public AccService.EReportDeviceType Type
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.deviceType;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.deviceType = value;
                }
            }

            public long Raid
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.raidValue;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.raidValue = value;
                }
            }

            public DateTime? ReportStart
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.reportStartValue;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.reportStartValue = value;
                }
            }

            public DateTime? ReportEnd
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.reportEndValue;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.reportEndValue = value;
                }
            }

            public DateTime? DataStart
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.dataStartValue;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.dataStartValue = value;
                }
            }

            public DateTime? DataEnd
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.dataEndValue;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.dataEndValue = value;
                }
            }

            public DateTime UpdateTime
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.updateTimeValue;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.updateTimeValue = value;
                }
            }

            /// <summary>
            /// Backed by platformValue. It uses the capitalised name Platform where the request
            /// types use plat, so property-name mapping between them does not line up on its own.
            /// </summary>
            public Prilarix.Common.EPlatform Platform
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.platformValue;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.platformValue = value;
                }
            }
        }

        /// <summary>
        /// One account's metrics as doubles plus a timestamp. Unlike the EPlatform fields elsewhere
        /// in this file, plat is an int, so moving a value to or from an EPlatform property needs
        /// an explicit cast. A C# cast from int to an enum succeeds even for undefined values.
        /// </summary>
        [Serializable]
        public class TodayReportRequest
        {
            private int platform;
            private long accountId;
            private string accountName;
            /// <summary>
            /// The five metrics are independent fields. cpc and ctr are stored as assigned and are
            /// never derived from click, cost or impression. Setting click to 5 and impression to
            /// 100 on a fresh instance leaves ctr at 0, not 0.05.
            /// </summary>
            private double impressionCount;
            private double clickCount;
            /// <summary>
            /// cost is a double here but a decimal in SetReportAccount.Baidu. Casting double to
            /// decimal throws OverflowException for NaN, infinity or values beyond decimal's range.
            /// Going from decimal to double can lose digits.
            /// </summary>
            private double costValue;
            private double cpcValue;
            private double ctrValue;
            private DateTime reportTime;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public TodayReportRequest()
            {
                // Starting accountName at string.Empty means a fresh instance returns an empty
                // string, not null, from aname. The setter still accepts null.
                this.accountName = string.Empty;
            }

            public int plat
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.platform;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.platform = value;
                }
            }

            public long AccountId
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.accountId;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.accountId = value;
                }
            }

            public string aname
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.accountName;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.accountName = value;
                }
            }

            public double impression
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.impressionCount;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.impressionCount = value;
                }
            }

            public double click
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.clickCount;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.clickCount = value;
                }
            }

            public double cost
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.costValue;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.costValue = value;
                }
            }

            public double cpc
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.cpcValue;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.cpcValue = value;
                }
            }

            public double ctr
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.ctrValue;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.ctrValue = value;
                }
            }

            /// <summary>
            /// dtime is a single instant with no paired end, unlike the classes that carry a begin
            /// and end date.
            /// </summary>
            public DateTime dtime
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.reportTime;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.reportTime = value;
                }
            }
        }

        /// <summary>
        /// Differs from SetReportAccount below only by the case of its first letter. C# treats the
        /// two as separate types, so references must match case exactly, and case-insensitive
        /// languages cannot tell them apart. It pairs a long raid key, an int type and a date range
        /// with a row table.
        /// </summary>
        [Serializable]
        public class setReportAccount
        {
            private long raidValue;
            private int reportType;
            private DateTime beginDate;
            private DateTime endDate;
            /// <summary>
            /// rows3, exposed as rows, starts null here, unlike the row lists of
            /// ResReportAccountSimpleResponse. Readers must null-check it before iterating.
            /// </summary>
            private List<List<object>> rows3;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public setReportAccount()
            {
            }

            public long raid
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.raidValue;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.raidValue = value;
                }
            }

            /// <summary>
            /// type is an int here, while SetReportAccount.type holds a Type value. Nothing
            /// converts between the two.
            /// </summary>
            public int type
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.reportType;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.reportType = value;
                }
            }

            public DateTime bdate
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.beginDate;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.beginDate = value;
                }
            }

            public DateTime edate
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.endDate;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.endDate = value;
                }
            }

            public List<List<object>> rows
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.rows3;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.rows3 = value;
                }
            }
        }

        [Serializable]
        public partial class SetReportAccount
        {
            /// <summary>
            /// This part of the partial SetReportAccount holds a long id, a Type value and a begin
            /// and end date. It has no ordering check between begindate and enddate, and
            /// accountType starts null.
            /// </summary>
            private long accountId;
            private Type accountType;
            private DateTime beginDateValue;
            private DateTime endDateValue;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public SetReportAccount()
            {
            }

            public long AccountId
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.accountId;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.accountId = value;
                }
            }

            public Type type
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.accountType;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.accountType = value;
                }
            }

            /// <summary>
            /// begindate and enddate are spelled differently from bdate and edate in the other
            /// classes. Copying dates between these types must be written out by hand, since
            /// matching by name finds no pair.
            /// </summary>
            public DateTime begindate
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.beginDateValue;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.beginDateValue = value;
                }
            }

            public DateTime enddate
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.endDateValue;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.endDateValue = value;
                }
            }

            public partial class Baidu
            {
                /// <summary>
                /// Nested per-date metric record mixing int, long and decimal. This part declares
                /// no constructor and assigns no field.
                /// </summary>
                private DateTime reportDate;
                /// <summary>
                /// impression is an int, capped at 2,147,483,647, while click is a long. Summing
                /// impressions across many records in int arithmetic wraps silently in an unchecked
                /// context, which widening each value to long before adding avoids.
                /// </summary>
                private int impressionCount;
                private long clickCount;
                /// <summary>
                /// cost, cpc, ctr and cpm are decimal, so a value like 0.1 is stored exactly,
                /// unlike the double fields of TodayReportRequest. None of them is computed from
                /// the counts.
                /// </summary>
                private decimal costValue;
                private decimal cpcValue;
                private decimal ctrValue;
                private decimal cpmValue;
                private int conversionCount;

                public DateTime date
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get
                    {
                        return this.reportDate;
                    }
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    set
                    {
                        this.reportDate = value;
                    }
                }

                public int impression
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get
                    {
                        return this.impressionCount;
                    }
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    set
                    {
                        this.impressionCount = value;
                    }
                }

                public long click
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get
                    {
                        return this.clickCount;
                    }
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    set
                    {
                        this.clickCount = value;
                    }
                }

                public decimal cost
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get
                    {
                        return this.costValue;
                    }
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    set
                    {
                        this.costValue = value;
                    }
                }

                public decimal cpc
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get
                    {
                        return this.cpcValue;
                    }
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    set
                    {
                        this.cpcValue = value;
                    }
                }

                public decimal ctr
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get
                    {
                        return this.ctrValue;
                    }
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    set
                    {
                        this.ctrValue = value;
                    }
                }

                public decimal cpm
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get
                    {
                        return this.cpmValue;
                    }
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    set
                    {
                        this.cpmValue = value;
                    }
                }

                /// <summary>
                /// converstion is used with exactly this spelling by any property-name mapping or
                /// serializer. Like impression, it holds an int count.
                /// </summary>
                public int converstion
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get
                    {
                        return this.conversionCount;
                    }
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    set
                    {
                        this.conversionCount = value;
                    }
                }
            }
        }
    }
}
