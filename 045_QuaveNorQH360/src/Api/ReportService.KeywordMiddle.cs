/*
 * Holds nullable intermediate rows for keyword, current-keyword and hourly report data, and turns
 * each row into the matching ReportService result type through ToActual. That result type has
 * non-nullable numeric and date fields. Each missing number becomes zero and a missing DateTime
 * becomes DateTime.MinValue, while strings are copied as they are, null included. The response
 * wrappers keep a List of these rows and convert it one element at a time with LINQ, leaving a
 * null list null and keeping element order. Every accessor and converter is marked
 * MethodImplOptions.NoInlining, so the JIT keeps each one as its own call rather than merging it
 * into the caller.
 */
using System;

using System.Linq;
using System.Collections.Generic;
using QuaveNor.QH360;
using log4net;

namespace QuaveNor.QH360.Api
{
    public partial class ReportService : serviceBaisc
    {

        public partial class reportKeywordResponseMiddle
        {
            internal sealed partial class KeywordConverterCache
            {
                /// <summary>
                /// Hands a single reportKeywordInfoMiddle to its own ToActual and returns whatever
                /// that produces, so this method adds no defaults or checks of its own.
                /// </summary>
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                internal ReportService.reportKeywordInfo ConvertToActual(ReportService.reportKeywordInfoMiddle o)
                {
                    return o.ToActual();
                }
            }
        }

        /// <summary>
        /// Intermediate record for one current keyword row; any field may be unset (null) until
        /// ToActual fixes a value for each one.
        /// </summary>
        public class reportKeywordNowInfoMiddle
        {
            /// <summary>
            /// Nullable so that a row with no date can be held; ToActual turns null into
            /// DateTime.MinValue.
            /// </summary>
            private DateTime? dateValue;
            private string typeValue;
            private long? campaignIdValue;
            private long? groupIdValue;
            private long? keywordIdValue;
            /// <summary>
            /// Strings need no nullable wrapper, so null here reaches the converted row unchanged.
            /// </summary>
            private string keywordValue;
            /// <summary>
            /// Counters are nullable int; an unset counter is reported as 0 after conversion, so 0
            /// and "absent" look the same downstream.
            /// </summary>
            private int? viewsValue;
            private int? clicksValue;
            /// <summary>
            /// Cost is a nullable double and becomes 0.0 when unset.
            /// </summary>
            private double? totalCostValue;

            /// <summary>
            /// Plain stored property with no validation: any value, null included, is kept as given
            /// and read back as is.
            /// </summary>
            public DateTime? date
            {
                // NoInlining makes the JIT call this getter as a separate method; it has no effect
                // on the value returned.
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return dateValue;
                }

                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    dateValue = value;
                }
            }

            public string type
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return typeValue;
                }

                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    typeValue = value;
                }
            }

            public long? campaignId
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return campaignIdValue;
                }

                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    campaignIdValue = value;
                }
            }

            public long? groupId
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return groupIdValue;
                }

                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    groupIdValue = value;
                }
            }

            public long? keywordId
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return keywordIdValue;
                }

                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    keywordIdValue = value;
                }
            }

            public string keyword
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return keywordValue;
                }

                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    keywordValue = value;
                }
            }

            public int? views
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return viewsValue;
                }

                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    viewsValue = value;
                }
            }

            public int? clicks
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return clicksValue;
                }

                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    clicksValue = value;
                }
            }

            public double? totalCost
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return totalCostValue;
                }

                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    totalCostValue = value;
                }
            }

            /// <summary>
            /// Builds a new reportKeywordNowInfo and fills each non-nullable field with the stored
            /// value or its default. Example: keywordId 42, clicks null and totalCost 3.5 give
            /// keywordId 42, clicks 0 and totalCost 3.5. The source object is only read, so calling
            /// this twice gives two separate objects with equal values.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public ReportService.reportKeywordNowInfo ToActual()
            {
                // The null-coalescing operator picks the stored value when it has one, otherwise
                // the literal default: DateTime.MinValue for date, 0L for the ids, 0 for the
                // counters and 0.0 for cost; type and keyword are copied directly.
                return new ReportService.reportKeywordNowInfo
                {
                    date = this.date ?? default(DateTime),
                    type = this.type,
                    campaignId = this.campaignId ?? 0L,
                    groupId = this.groupId ?? 0L,
                    keywordId = this.keywordId ?? 0L,
                    keyword = this.keyword,
                    views = this.views ?? 0,
                    clicks = this.clicks ?? 0,
                    totalCost = this.totalCost ?? 0.0
                };
            }
        }

        /// <summary>
        /// Wrapper for a list of current keyword rows, converted as a whole by ToActual.
        /// </summary>
        public class reportKeywordNowResponseMiddle
        {
            /// <summary>
            /// May be null, empty or populated; ToActual treats null and empty differently.
            /// </summary>
            private List<ReportService.reportKeywordNowInfoMiddle> keywordListValue;

            /// <summary>
            /// The getter returns the stored list reference itself, so changes a caller makes to it
            /// are seen by any later ToActual.
            /// </summary>
            public List<ReportService.reportKeywordNowInfoMiddle> keywordList
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return keywordListValue;
                }

                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    keywordListValue = value;
                }
            }

            /// <summary>
            /// A null keywordList stays null in the result, an empty list gives a new empty list,
            /// and otherwise every element is converted in order into a new List. A null element
            /// makes o.ToActual() throw NullReferenceException, which stops the whole conversion.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public ReportService.reportKeywordNowResponse ToActual()
            {
                // The conditional is checked first because Select on a null list would throw
                // ArgumentNullException.
                return new ReportService.reportKeywordNowResponse
                {
                    keywordList = ((this.keywordList == null) ? null : this.keywordList.Select(delegate (ReportService.reportKeywordNowInfoMiddle o)
                    {
                        // Each element is converted by its own ToActual, so the zero and MinValue
                        // defaults described there apply per row.
                        return o.ToActual();
                    }).ToList<ReportService.reportKeywordNowInfo>())
                };
            }
        }

        /// <summary>
        /// Intermediate record for one hourly keyword row, including campaign and group names;
        /// numeric fields are nullable until ToActual.
        /// </summary>
        public class reportHourListInfoMiddle
        {
            /// <summary>
            /// Unlike the current-keyword row, the date is held as a string and is not parsed, so
            /// its format is whatever the setter received.
            /// </summary>
            private string dateValue;
            /// <summary>
            /// Nullable hour; no range check is made, so any int, including values outside 0..23,
            /// passes through ToActual.
            /// </summary>
            private int? hourValue;
            private long? campaignIdValue;
            /// <summary>
            /// Names are strings and are copied as is by ToActual, null included.
            /// </summary>
            private string campaignNameValue;
            private long? groupIdValue;
            private string groupNameValue;
            private long? keywordIdValue;
            private string keywordValue;
            /// <summary>
            /// Missing views, clicks or cost end up as 0 after conversion.
            /// </summary>
            private int? viewsValue;
            private int? clicksValue;
            private double? totalCostValue;

            /// <summary>
            /// Stored without parsing or trimming; ToActual copies this string directly into the
            /// result's date.
            /// </summary>
            public string date
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return dateValue;
                }

                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    dateValue = value;
                }
            }

            /// <summary>
            /// An unset hour becomes 0 after conversion, so hour 0 and "no hour" cannot be told
            /// apart in the result.
            /// </summary>
            public int? hour
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return hourValue;
                }

                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    hourValue = value;
                }
            }

            public long? campaignId
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return campaignIdValue;
                }

                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    campaignIdValue = value;
                }
            }

            public string campaignName
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return campaignNameValue;
                }

                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    campaignNameValue = value;
                }
            }

            public long? groupId
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return groupIdValue;
                }

                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    groupIdValue = value;
                }
            }

            public string groupName
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return groupNameValue;
                }

                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    groupNameValue = value;
                }
            }

            public long? keywordId
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return keywordIdValue;
                }

                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    keywordIdValue = value;
                }
            }

            public string keyword
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return keywordValue;
                }

                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    keywordValue = value;
                }
            }

            public int? views
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return viewsValue;
                }

                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    viewsValue = value;
                }
            }

            public int? clicks
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return clicksValue;
                }

                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    clicksValue = value;
                }
            }

            public double? totalCost
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return totalCostValue;
                }

                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    totalCostValue = value;
                }
            }

            /// <summary>
            /// Builds a new reportHourListInfo from this row with the same null-to-default rule as
            /// the current-keyword conversion, except that date is a string and so stays null when
            /// unset. Example: hour null, campaignId 7 and views null give hour 0, campaignId 7 and
            /// views 0.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public ReportService.reportHourListInfo ToActual()
            {
                // Only value-type fields use ??; campaignName, groupName, keyword and date keep
                // their null, so consumers of the result must still handle null strings.
                return new ReportService.reportHourListInfo
                {
                    date = this.date,
                    hour = this.hour ?? 0,
                    campaignId = this.campaignId ?? 0L,
                    campaignName = this.campaignName,
                    groupId = this.groupId ?? 0L,
                    groupName = this.groupName,
                    keywordId = this.keywordId ?? 0L,
                    keyword = this.keyword,
                    views = this.views ?? 0,
                    clicks = this.clicks ?? 0,
                    totalCost = this.totalCost ?? 0.0
                };
            }
        }

        /// <summary>
        /// Wrapper for a list of hourly rows; the same null-list and per-element rules as the
        /// current-keyword wrapper apply.
        /// </summary>
        public class reportHourListResponseMiddle
        {
            /// <summary>
            /// Null, empty or populated; the getter hands out this same reference, not a copy.
            /// </summary>
            private List<ReportService.reportHourListInfoMiddle> hourListValue;

            public List<ReportService.reportHourListInfoMiddle> hourList
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return hourListValue;
                }

                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    hourListValue = value;
                }
            }

            /// <summary>
            /// Returns a response whose hourList is null when the source list is null and otherwise
            /// a new list of converted rows in the same order. A null element throws
            /// NullReferenceException from o.ToActual().
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public ReportService.reportHourListResponse ToActual()
            {
                // Checking for null before Select keeps a null list from raising
                // ArgumentNullException inside LINQ.
                return new ReportService.reportHourListResponse
                {
                    hourList = ((this.hourList == null) ? null : this.hourList.Select(delegate (ReportService.reportHourListInfoMiddle o)
                    {
                        // Per-row conversion; ToList materializes the sequence at once, so later
                        // changes to the source list do not affect the returned list.
                        return o.ToActual();
                    }).ToList<ReportService.reportHourListInfo>())
                };
            }
        }

        public partial class reportHourRankListInfoMiddle
        {
            /// <summary>
            /// Intermediate record for an hourly rank row, with a nullable DateTime date in
            /// contrast to the string date of the hourly list row.
            /// </summary>
            private DateTime? dateValue;
            private int? hourValue;
            /// <summary>
            /// Rank is held as a nullable long, a wider type than the int counters beside it.
            /// </summary>
            private long? rankValue;
            private int? viewsValue;
            private int? clicksValue;
            private double? totalCostValue;
            /// <summary>
            /// Campaign, group and keyword ids are nullable long, as in the other rows, so an unset
            /// id is null rather than 0 while held here.
            /// </summary>
            private long? campaignIdValue;
            private string campaignNameValue;
            private long? groupIdValue;
            private string groupNameValue;
            private long? keywordIdValue;
            private string keywordValue;
            /// <summary>
            /// Free-form string; nothing here limits which values it may hold.
            /// </summary>
            private string typeValue;
            /// <summary>
            /// Nullable int with no range check in its setter.
            /// </summary>
            private int? pageValue;

            /// <summary>
            /// Plain stored property: the setter keeps any value, null included, and the getter
            /// returns it unchanged.
            /// </summary>
            public DateTime? date
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return dateValue;
                }

                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    dateValue = value;
                }
            }

            public int? hour
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return hourValue;
                }

                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    hourValue = value;
                }
            }

            public long? rank
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return rankValue;
                }

                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    rankValue = value;
                }
            }

            public int? views
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return viewsValue;
                }

                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    viewsValue = value;
                }
            }

            public int? clicks
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return clicksValue;
                }

                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    clicksValue = value;
                }
            }

            public double? totalCost
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return totalCostValue;
                }

                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    totalCostValue = value;
                }
            }

            public long? campaignId
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return campaignIdValue;
                }

                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    campaignIdValue = value;
                }
            }

            public string campaignName
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return campaignNameValue;
                }

                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    campaignNameValue = value;
                }
            }

            public long? groupId
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return groupIdValue;
                }

                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    groupIdValue = value;
                }
            }
        }
    }
}
