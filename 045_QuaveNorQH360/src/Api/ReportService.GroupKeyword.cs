/*
 * Plain data types for report requests and results, nested inside ReportService, where each value
 * sits in a private backing field behind a get/set property with no checks. Request types carry
 * the filters for a report call: a type string that decides how idList is read, date strings where
 * a range applies, a level string and, for paged calls, a page number. Each Count request has the
 * same filters as its paged counterpart except page, so one set of values can fill both. Response
 * types wrap a List of row objects holding names, IDs, views, clicks and cost.
 */
using System;
using System.Collections.Generic;


namespace QuaveNor.QH360.Api
{
    public partial class ReportService : serviceBaisc
    {
        #region 获取当前账户某段时间内推广计划的汇总数据
        //返回数据结构 
        public partial class reportGroupInfo
        {
            public long campaignId { get { return campaignIdValue2; } set { campaignIdValue2 = value; } }//推广计划ID
            public string campaignName { get { return campaignNameValue; } set { campaignNameValue = value; } }//推广计划名
            public long groupId { get { return campaignIdValue; } set { campaignIdValue = value; } }//推广组ID
            public string groupName { get { return campaignNameValue2; } set { campaignNameValue2 = value; } }//推广组名
            /// <summary>
            /// Counts are int, so one row holds at most 2,147,483,647 clicks or views. totalCost is
            /// a double, so summing many rows can show small rounding differences; for example, 0.1
            /// + 0.2 gives 0.30000000000000004.
            /// </summary>
            public int clicks { get { return clicksValue; } set { clicksValue = value; } }//点击量
            public int views { get { return viewsValue; } set { viewsValue = value; } }//展现量
            public double totalCost { get { return totalCostValue; } set { totalCostValue = value; } }//消费
        }

        public class reportGroupResponse
        {
            /// <summary>
            /// Stays null until a list is assigned, so check groupList for null before enumerating
            /// it. A null list and an empty list are separate cases.
            /// </summary>
            private List<reportGroupInfo> groupListValue;
            public List<reportGroupInfo> groupList { get { return groupListValue; } set { groupListValue = value; } }//报告结果集
        }
        #endregion
        #region 获取指定计划组内推广组的当日实时状态数据——Count
        //请求数据结构 
        [Serializable]
        public class reportGroupNowCountRequest
        {
            /// <summary>
            /// Nothing limits type to known values, so a misspelled type is passed on unchanged.
            /// </summary>
            private string typeValue;
            public string type { get { return typeValue; } set { typeValue = value; } }//请求类型
        }
        #endregion

        #region 获取指定计划组内推广组的当日实时状态数据——Now
        //请求数据结构 
        [Serializable]
        public class reportGroupNowRequest
        {
            private string typeValue;
            /// <summary>
            /// Defaults to 0 when never set. The property accepts any int, including zero or
            /// negative pages.
            /// </summary>
            private int pageValue;
            public string type { get { return typeValue; } set { typeValue = value; } }//请求类型
            public int page { get { return pageValue; } set { pageValue = value; } }//请求页码
        }
        #endregion

        #region 获取当前账户某段时间内关键词的汇总数据——Count
        //请求数据结构 
        [Serializable]
        public class reportKeywordCountRequest
        {
            /// <summary>
            /// Dates are plain strings, not DateTime, so the YYYY-MM-DD format is up to the caller.
            /// A value from DateTime.ToString("yyyy-MM-dd") fits, and nothing here checks that
            /// start comes before end.
            /// </summary>
            private string startDateValue;
            private string endDateValue;
            private string typeValue;
            /// <summary>
            /// Read as campaign IDs or group IDs depending on type, so type and idList must be set
            /// together. The array defaults to null, and an empty array is kept as it is.
            /// </summary>
            private long[] idListValue;
            private string levelValue;
            public string startDate { get { return startDateValue; } set { startDateValue = value; } }//查询开始日期，格式为YYYY-MM-DD
            public string endDate { get { return endDateValue; } set { endDateValue = value; } }//查询结束日期，格式为YYYY-MM-DD
            public string type { get { return typeValue; } set { typeValue = value; } }//请求类型是按推广计划(campaign)还是按推广组(group)
            public long[] idList { get { return idListValue; } set { idListValue = value; } }//推广组ID列表（type为campaign则传campaignID数组）
            public string level { get { return levelValue; } set { levelValue = value; } }//关键词来源，one_word，more_word，ynamic_word
        }
        #endregion

        #region 获取当前账户某段时间内关键词的汇总数--keyword
        //请求数据结构 
        public class reportKeywordRequest
        {
            private string startDateValue;
            private string endDateValue;
            private string typeValue;
            /// <summary>
            /// Apart from page, these fields mirror reportKeywordCountRequest, so the same filter
            /// values can be copied across when paging through the keywords that a Count call
            /// covered.
            /// </summary>
            private int pageValue;
            private long[] idListValue;
            private string levelValue;
            public string startDate { get { return startDateValue; } set { startDateValue = value; } }//查询开始日期，格式为YYYY-MM-DD
            public string endDate { get { return endDateValue; } set { endDateValue = value; } }//查询结束日期，格式为YYYY-MM-DD
            public string type { get { return typeValue; } set { typeValue = value; } }//请求类型是按推广计划(campaign)还是按推广组(group)
            public int page { get { return pageValue; } set { pageValue = value; } }//请求页码
            public long[] idList { get { return idListValue; } set { idListValue = value; } }//推广组ID列表（type为campaign则传campaignID数组）
            public string level { get { return levelValue; } set { levelValue = value; } }//关键词来源，one_word，more_word，ynamic_word
        }

        //返回数据结构 
        public class reportKeywordInfo
        {
            /// <summary>
            /// date is a DateTime while the request dates are strings, so a returned row's date
            /// must be formatted back to YYYY-MM-DD before it is reused in a request.
            /// </summary>
            private DateTime dateValue;
            private string typeValue;
            private long campaignIdValue;
            private string campaignNameValue;
            private long groupIdValue;
            private string groupNameValue;
            private long keywordIdValue;
            private string keywordValue;
            private int viewsValue;
            private int clicksValue;
            private double totalCostValue;
            /// <summary>
            /// Positions are strings, not numbers, so they are kept exactly as received and must be
            /// parsed before any averaging or comparison. A failed parse must be handled by the
            /// caller.
            /// </summary>
            private string avgPositionValue;
            private string mavgPositionValue;
            private string urlValue;
            private string mobileUrlValue;
            public DateTime date { get { return dateValue; } set { dateValue = value; } }//日期，格式为YYYY-MM-DD
            public string type { get { return typeValue; } set { typeValue = value; } }//类型：campaign(推广计划)、group(推广组)、keyword(关键词)、creative(创意)
            public long campaignId { get { return campaignIdValue; } set { campaignIdValue = value; } }//推广计划ID
            public string campaignName { get { return campaignNameValue; } set { campaignNameValue = value; } }//推广计划名
            public long groupId { get { return groupIdValue; } set { groupIdValue = value; } }//推广组ID
            public string groupName { get { return groupNameValue; } set { groupNameValue = value; } }//推广组名
            public long keywordId { get { return keywordIdValue; } set { keywordIdValue = value; } }//关键词ID
            public string keyword { get { return keywordValue; } set { keywordValue = value; } }//关键词
            public int views { get { return viewsValue; } set { viewsValue = value; } }//展现量
            public int clicks { get { return clicksValue; } set { clicksValue = value; } }//点击量
            public double totalCost { get { return totalCostValue; } set { totalCostValue = value; } }//消费
            public string avgPosition { get { return avgPositionValue; } set { avgPositionValue = value; } }//平均排位
            public string mavgPosition { get { return mavgPositionValue; } set { mavgPositionValue = value; } }//无限制平均排位
            public string url { get { return urlValue; } set { urlValue = value; } }//落地页原始URL
            public string mobileUrl { get { return mobileUrlValue; } set { mobileUrlValue = value; } }//落地页移动原始URL
        }

        public class reportKeywordResponse
        {
            /// <summary>
            /// Null until assigned, like groupList, so check it before counting or looping over
            /// keyword rows.
            /// </summary>
            private List<reportKeywordInfo> keywordListValue;
            public List<reportKeywordInfo> keywordList { get { return keywordListValue; } set { keywordListValue = value; } }//报告结果集
        }
        #endregion
        #region 获取指定计划组内推广组的当日实时状态数据——Count--关键字
        //请求数据结构 
        [Serializable]
        public class reportKeywordNowCountRequest
        {
            private string typeValue;
            /// <summary>
            /// Carries no dates, so only type, idList and level narrow the result. An empty or null
            /// idList is stored as it is.
            /// </summary>
            private long[] idListValue;
            private string levelValue;
            public string type { get { return typeValue; } set { typeValue = value; } }//请求类型
            public long[] idList { get { return idListValue; } set { idListValue = value; } }//推广计划ID列表
            public string level { get { return levelValue; } set { levelValue = value; } }//关键词来源
        }
        #endregion

        #region 获取指定计划组内推广组的当日实时状态数据——now--关键字
        //请求数据结构 
        [Serializable]
        public class reportKeywordNowRequest
        {
            private string typeValue;
            /// <summary>
            /// The paged counterpart of reportKeywordNowCountRequest: the same three filters plus
            /// page, which defaults to 0 when not set.
            /// </summary>
            private int pageValue;
            private long[] idListValue;
            private string levelValue;
            public string type { get { return typeValue; } set { typeValue = value; } }//请求类型
            public int page { get { return pageValue; } set { pageValue = value; } }//请求页码
            public long[] idList { get { return idListValue; } set { idListValue = value; } }//推广计划ID列表
            public string level { get { return levelValue; } set { levelValue = value; } }//关键词来源
        }

        //返回数据结构 
        public partial class reportKeywordNowInfo
        {
            /// <summary>
            /// Held as DateTime, so it also carries a time of day. Only its date part matches the
            /// YYYY-MM-DD form, so format it before comparing with request date strings.
            /// </summary>
            private DateTime dateValue;//日期，格式为YYYY-MM-DD
            private string typeValue;//类型：campaign(推广计划)、group(推广组)、keyword(关键词)
            private long campaignIdValue;//推广计划ID
            private long groupIdValue;//推广组ID
            private long keywordIdValue;//关键词ID
            private string keywordValue;//关键词
            private int viewsValue;//展现量
            private int clicksValue;//点击量
            private double totalCostValue;//消费
            public DateTime date { get { return dateValue; } set { dateValue = value; } }
            public string type { get { return typeValue; } set { typeValue = value; } }
        }
        #endregion
    }
}
