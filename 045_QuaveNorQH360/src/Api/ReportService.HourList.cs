/*
 * Defines the data types ReportService uses for three reports: current keyword figures, the hourly
 * list and the hourly rank list. Each report has a request that carries a date range and a type,
 * and some requests add groupBy and a page number. Each report also has row objects with campaign,
 * group and keyword IDs, names and counters, and a response that wraps a list of those rows. Every
 * property reads and writes a private field directly, with no checks, so null strings, zero IDs
 * and negative numbers are passed through unchanged.
 */
using System;
using System.Collections.Generic;
using Prilarix.Common;

namespace QuaveNor.QH360.Api
{
    public partial class ReportService : serviceBaisc
    {

        public partial class reportKeywordNowInfo
        {
            /// <summary>
            ///推广计划ID
            /// </summary>
            public long campaignId
            {
                // Stored exactly as given, and an ID that is never set reads back as 0, the
                // default for long.
                get { return campaignIdValue; }
                set { campaignIdValue = value; }
            }
            /// <summary>
            /// 推广组ID
            /// </summary>
            public long groupId
            {
                get { return groupIdValue; }
                set { groupIdValue = value; }
            }
            /// <summary>
            /// 关键词ID
            /// </summary>
            public long keywordId
            {
                get { return keywordIdValue; }
                set { keywordIdValue = value; }
            }
            /// <summary>
            /// 关键词
            /// </summary>
            public string keyword
            {
                // The keyword text is kept as given, so null is possible if the source row has no
                // keyword.
                get { return keywordValue; }
                set { keywordValue = value; }
            }
            /// <summary>
            /// 展现
            /// </summary>
            public int views
            {
                // This counter is an int, so an unset value reads as 0 and nothing above
                // int.MaxValue (2147483647) can be held.
                get { return viewsValue; }
                set { viewsValue = value; }
            }
            /// <summary>
            /// 点击
            /// </summary>
            public int clicks
            {
                get { return clicksValue; }
                set { clicksValue = value; }
            }
            /// <summary>
            /// 总消费
            /// </summary>
            public double totalCost
            {
                // Cost is a double, so adding costs can show binary rounding: 0.1 + 0.2 gives
                // 0.30000000000000004. Round the value before you display or compare it.
                get { return totalCostValue; }
                set { totalCostValue = value; }
            }
        }
        /// <summary>
        /// Wraps the current keyword rows. The list field has no initializer, so keywordList stays
        /// null until it is assigned, and callers must check for null before iterating.
        /// </summary>
        public class reportKeywordNowResponse
        {
            private List<reportKeywordNowInfo> keywordListValue;
            /// <summary>
            /// 关键词列表
            /// </summary>
            public List<reportKeywordNowInfo> keywordList
            {
                get { return keywordListValue; }
                set { keywordListValue = value; }
            }
        }

        /// <summary>
        /// Has the same date range, type and groupBy fields as reportHourListRequest but no page.
        /// The attribute marks it for .NET runtime serialization, and it holds only strings.
        /// </summary>
        [Serializable]
        public class reportHourListCountRequest
        {
            /// <summary>
            /// The dates are plain strings and no format or order is checked here. An end date
            /// earlier than the start date is stored without complaint.
            /// </summary>
            private string startDateValue;
            private string endDateValue;
            private string typeValue;
            private string groupByValue;
            /// <summary>
            /// 开始日期
            /// </summary>
            public string startDate
            {
                get { return startDateValue; }
                set { startDateValue = value; }
            }
            /// <summary>
            /// 结束日期
            /// </summary>
            public string endDate
            {
                get { return endDateValue; }
                set { endDateValue = value; }
            }
            /// <summary>
            /// The type is a free-form string, and nothing in this class limits which values may be
            /// set.
            /// </summary>
            public string type
            { get { return typeValue; } set { typeValue = value; } }
            /// <summary>
            /// The groupBy value is likewise any string, and it stays null when left unset.
            /// </summary>
            public string groupBy
            { get { return groupByValue; } set { groupByValue = value; } }
        }
        
        /// <summary>
        /// The list request adds the page number to the count request's fields and is also marked
        /// for runtime serialization.
        /// </summary>
        [Serializable]
        public class reportHourListRequest
        {
            private string startDateValue;
            private string endDateValue;
            private string typeValue;
            /// <summary>
            /// The page number is an int that defaults to 0 when never set, and nothing here
            /// rejects zero or negative pages.
            /// </summary>
            private int pageValue;
            private string groupByValue;
            /// <summary>
            /// 开始日期
            /// </summary>
            public string startDate
            {
                get { return startDateValue; }
                set { startDateValue = value; }
            }
            /// <summary>
            /// 结束日期
            /// </summary>
            public string endDate
            {
                get { return endDateValue; }
                set { endDateValue = value; }
            }
            public string type
            { get { return typeValue; } set { typeValue = value; } }
            public int page
            { get { return pageValue; } set { pageValue = value; } }
            public string groupBy
            { get { return groupByValue; } set { groupByValue = value; } }
        }


        /// <summary>
        /// One row of the hourly list. The string date plus the int hour mark the time slot, and
        /// the ID and name pairs mark the campaign, group and keyword.
        /// </summary>
        public class reportHourListInfo
        {
            /// <summary>
            /// The date is held as text here, unlike the DateTime used by the rank rows, so two
            /// rows for the same day match only if their strings match exactly.
            /// </summary>
            private string dateValue;
            private int hourValue;
            private long campaignIdValue;
            private string campaignNameValue;
            private long groupIdValue;
            private string groupNameValue;
            private long keywordIdValue;
            private string keywordValue;
            /// <summary>
            /// The field is named differently from its neighbours, but views reads and writes it in
            /// the same direct way.
            /// </summary>
            private int _views;
            private int clicksValue;
            private double totalCostValue;
            /// <summary>
            /// 日期
            /// </summary>
            public string date
            {
                get { return dateValue; }
                set { dateValue = value; }
            }
            /// <summary>
            /// 时
            /// </summary>
            public int hour
            {
                // There is no range check, so any int is stored and the setter does not limit the
                // value to the hours of a day.
                get { return hourValue; }
                set { hourValue = value; }
            }
            /// <summary>
            /// 推广计划ID
            /// </summary>
            public long campaignId
            {
                get { return campaignIdValue; }
                set { campaignIdValue = value; }
            }
            /// <summary>
            /// 推广计划名称
            /// </summary>
            public string campaignName
            {
                get { return campaignNameValue; }
                set { campaignNameValue = value; }
            }
            /// <summary>
            /// 推广组ID
            /// </summary>
            public long groupId
            {
                get { return groupIdValue; }
                set { groupIdValue = value; }
            }
            /// <summary>
            /// 推广组名称
            /// </summary>
            public string groupName
            {
                get { return groupNameValue; }
                set { groupNameValue = value; }
            }
            /// <summary>
            /// 关键词ID
            /// </summary>
            public long keywordId
            {
                get { return keywordIdValue; }
                set { keywordIdValue = value; }
            }
            /// <summary>
            /// 关键词
            /// </summary>
            public string keyword
            {
                get { return keywordValue; }
                set { keywordValue = value; }
            }
            /// <summary>
            /// 展现
            /// </summary>
            public int views
            {
                get { return _views; }
                set { _views = value; }
            }
            /// <summary>
            /// 点击
            /// </summary>
            public int clicks
            {
                get { return clicksValue; }
                set { clicksValue = value; }
            }
            /// <summary>
            /// 总消费
            /// </summary>
            public double totalCost
            {
                get { return totalCostValue; }
                set { totalCostValue = value; }
            }
        }

        /// <summary>
        /// Wraps the hourly rows. As with the keyword response, hourList is null until assigned,
        /// and an empty result differs from a missing one only if the caller sets an empty list.
        /// </summary>
        public class reportHourListResponse
        {
            private List<reportHourListInfo> hourListValue;
            /// <summary>
            /// 分时数据列表
            /// </summary>
            public List<reportHourListInfo> hourList
            {
                get { return hourListValue; }
                set { hourListValue = value; }
            }
        }

        /// <summary>
        /// Carries only the date range and the type, with neither groupBy nor page, so grouping
        /// cannot be expressed for rank counts.
        /// </summary>
        [Serializable]
        public class reportHourRankCountRequest
        {
            private string startDateValue;
            private string endDateValue;
            private string typeValue;
            /// <summary>
            /// 开始日期
            /// </summary>
            public string startDate
            {
                get { return startDateValue; }
                set { startDateValue = value; }
            }
            /// <summary>
            /// 结束日期
            /// </summary>
            public string endDate
            {
                get { return endDateValue; }
                set { endDateValue = value; }
            }
            public string type
            { get { return typeValue; } set { typeValue = value; } }
        }

        /// <summary>
        /// Adds page to the rank count request's fields. This class has no Serializable attribute,
        /// so serializers that require the attribute will not accept it.
        /// </summary>
        public class reportHourRankListRequest
        {
            private string startDateValue;
            private string endDateValue;
            private string typeValue;
            /// <summary>
            /// The page number again defaults to 0 when unset.
            /// </summary>
            private int pageValue;
            /// <summary>
            /// 开始日期
            /// </summary>
            public string startDate
            {
                get { return startDateValue; }
                set { startDateValue = value; }
            }
            /// <summary>
            /// 结束日期
            /// </summary>
            public string endDate
            {
                get { return endDateValue; }
                set { endDateValue = value; }
            }
            public string type
            { get { return typeValue; } set { typeValue = value; } }
            public int page
            { get { return pageValue; } set { pageValue = value; } }
        }

        public partial class reportHourRankListInfo
        {
            /// <summary>
            /// The date is a DateTime rather than a string, so an unset value reads as
            /// DateTime.MinValue instead of null, and parsing happens before this object is filled.
            /// </summary>
            private DateTime dateValue;
            private int _hour;
            /// <summary>
            /// The rank is a long and is stored as given, so 0 means either "never set" or a real
            /// value of 0.
            /// </summary>
            private long rankValue;
            private int viewsValue;
            private int clicksValue;
            private double totalCostValue;
            private long campaignIdValue;
            private string campaignNameValue;
            private long groupIdValue;
            private string groupNameValue;
            private long keywordIdValue;
            private string keywordValue;
            private string typeValue;
            private int pageIndex;
            /// <summary>
            /// 日期
            /// </summary>
            public DateTime date
            {
                get { return dateValue; }
                set { dateValue = value; }
            }
            /// <summary>
            /// 时
            /// </summary>
            public int hour
            {
                get { return _hour; }
                set { _hour = value; }
            }
            /// <summary>
            /// 排名
            /// </summary>
            public long rank
            {
                // The getter returns the stored rank unchanged, with no ordering or bounds applied
                // in this class.
                get { return rankValue; }
                set { rankValue = value; }
            }
            /// <summary>
            /// 展现
            /// </summary>
            public int views
            {
                get { return viewsValue; }
                set { viewsValue = value; }
            }
            /// <summary>
            /// 点击
            /// </summary>
            public int clicks
            {
                get { return clicksValue; }
                set { clicksValue = value; }
            }
            /// <summary>
            /// 总消费
            /// </summary>
            public double totalCost
            {
                // This total has the same double rounding behaviour as the other totalCost
                // properties.
                get { return totalCostValue; }
                set { totalCostValue = value; }
            }
            /// <summary>
            /// 推广计划ID
            /// </summary>
            public long campaignId
            {
                get { return campaignIdValue; }
                set { campaignIdValue = value; }
            }
            /// <summary>
            /// 推广计划名称
            /// </summary>
            public string campaignName
            {
                get { return campaignNameValue; }
                set { campaignNameValue = value; }
            }
            /// <summary>
            /// 推广组ID
            /// </summary>
            public long groupId
            {
                get { return groupIdValue; }
                set { groupIdValue = value; }
            }
            /// <summary>
            /// 推广组名称
            /// </summary>
            public string groupName
            {
                get { return groupNameValue; }
                set { groupNameValue = value; }
            }
            /// <summary>
            /// 关键词ID
            /// </summary>
            public long keywordId
            {
                get { return keywordIdValue; }
                set { keywordIdValue = value; }
            }
            /// <summary>
            /// 关键词
            /// </summary>
            public string keyword
            {
                get { return keywordValue; }
                set { keywordValue = value; }
            }
            /// <summary>
            /// The row-level type string is kept as given and stays null when not set.
            /// </summary>
            public string type 
            {
                get { return typeValue; }
                set { typeValue = value; }
            }
        }
    }
}
