/*
 * Turns report request objects into ordered lists of APIHttpParameter name/value pairs, and
 * declares the request and response shapes for account, campaign and group reports. Each Build
 * method copies fields from its request in a fixed order: start date, end date, page, then type,
 * skipping any field that request kind lacks. Parameter names come from StringTable.LookupStrings
 * by numeric index, and a given field uses the same index in every builder, so changing one table
 * entry renames that field everywhere. The type parameter is added only when the request's type is
 * non-empty, which leaves the report dimension at the default the type comments describe.
 */
using System;
using System.Collections.Generic;

namespace QuaveNor.QH360.Api
{
    public partial class ReportService : serviceBaisc
    {

        #region 请求参数

        /// <summary>
        /// Builds the hourly ranking parameters: start date, end date and page are always added,
        /// and type only when set. For example, with type null the list holds three entries, and
        /// with type "kw" it holds four. A null request throws NullReferenceException on the first
        /// field read.
        /// </summary>
        private List<APIHttpParameter> BuildHourRankListParameters(reportHourRankListRequest o)
        {
            List<APIHttpParameter> parameters = new List<APIHttpParameter>();
            parameters.Add(new APIHttpParameter(StringTable.LookupStrings.CQVhcl3Syv(1698), o.startDate));
            parameters.Add(new APIHttpParameter(StringTable.LookupStrings.CQVhcl3Syv(1720), o.endDate));
            parameters.Add(new APIHttpParameter(StringTable.LookupStrings.CQVhcl3Syv(3756), o.page));
            // IsNullOrEmpty treats null and "" alike, so both omit the parameter rather than
            // sending an empty value; a whitespace-only string is still sent.
            if (!string.IsNullOrEmpty(o.type))
            {
                parameters.Add(new APIHttpParameter(StringTable.LookupStrings.CQVhcl3Syv(4374), o.type));
            }
            return parameters;
        }

        /// <summary>
        /// Count variant of the date-ranged builders: the same as BuildHourRankListParameters but
        /// with no page entry, so the list holds two or three entries.
        /// </summary>
        private List<APIHttpParameter> BuildOcpcCountParameters(reportOcpcCountRequest o)
        {
            List<APIHttpParameter> parameters = new List<APIHttpParameter>();
            parameters.Add(new APIHttpParameter(StringTable.LookupStrings.CQVhcl3Syv(1698), o.startDate));
            parameters.Add(new APIHttpParameter(StringTable.LookupStrings.CQVhcl3Syv(1720), o.endDate));
            if (!string.IsNullOrEmpty(o.type))
            {
                parameters.Add(new APIHttpParameter(StringTable.LookupStrings.CQVhcl3Syv(4374), o.type));
            }
            return parameters;
        }

        /// <summary>
        /// Same shape and keys as BuildHourRankListParameters, only reading from reportOcpcRequest;
        /// the two must change together if the field order or keys change.
        /// </summary>
        private List<APIHttpParameter> BuildOcpcParameters(reportOcpcRequest o)
        {
            List<APIHttpParameter> parameters = new List<APIHttpParameter>();
            parameters.Add(new APIHttpParameter(StringTable.LookupStrings.CQVhcl3Syv(1698), o.startDate));
            parameters.Add(new APIHttpParameter(StringTable.LookupStrings.CQVhcl3Syv(1720), o.endDate));
            parameters.Add(new APIHttpParameter(StringTable.LookupStrings.CQVhcl3Syv(3756), o.page));
            if (!string.IsNullOrEmpty(o.type))
            {
                parameters.Add(new APIHttpParameter(StringTable.LookupStrings.CQVhcl3Syv(4374), o.type));
            }
            return parameters;
        }

        /// <summary>
        /// The real-time count carries no date range and no page, so with an empty type the
        /// returned list is empty.
        /// </summary>
        private List<APIHttpParameter> BuildOcpcNowCountParameters(reportOcpcNowCountRequest o)
        {
            List<APIHttpParameter> parameters = new List<APIHttpParameter>();
            if (!string.IsNullOrEmpty(o.type))
            {
                parameters.Add(new APIHttpParameter(StringTable.LookupStrings.CQVhcl3Syv(4374), o.type));
            }
            return parameters;
        }

        /// <summary>
        /// Real-time paged variant: page is always added and type only when set, with no dates,
        /// giving one or two entries.
        /// </summary>
        private List<APIHttpParameter> BuildOcpcNowParameters(reportOcpcNowRequest o)
        {
            List<APIHttpParameter> parameters = new List<APIHttpParameter>();
            parameters.Add(new APIHttpParameter(StringTable.LookupStrings.CQVhcl3Syv(3756), o.page));
            if (!string.IsNullOrEmpty(o.type))
            {
                parameters.Add(new APIHttpParameter(StringTable.LookupStrings.CQVhcl3Syv(4374), o.type));
            }
            return parameters;
        }

        #endregion

        #region 账户报告

        /// <summary>
        /// The dates are plain strings, so nothing in this class checks the format or the
        /// yesterday-or-earlier range described below.
        /// </summary>
        [Serializable]
        public class reportAccountDailyRequest
        {
            /// <summary>
            /// 	开始时间 只支持昨天和历史前天，如2018-01-19或2018-01-20
            /// </summary>
            public string startDate { get; set; }
            /// <summary>
            /// 	结束时间 只支持昨天和历史前天，如2018-01-19或2018-01-20
            /// </summary>
            public string endDate { get; set; }
            /// <summary>
            /// 	为空或者“”，拉取账户下设备/账户/计划/单元/创意五个层级报告
            ///wap/pc    拉取设备报告
            /// user    拉取账户报告
            /// camp    拉取计划报告
            ///unit    拉取单元报告
            ///kw        拉取关键词报告
            /// creative 拉取创意报告维度
            /// </summary>
            public string type { get; set; }
            /// <summary>
            /// 	账户层级类型,从dev/user/camp/unit/kw/creative 6个枚举选择一个，所选择层级必须是type指定的报告类型
            /// 例如：type为空或者wap/pc ,则 level=dev
            /// type为kw,则level=dev/user/camp/unit/kw
            ///cost、views、clicks准确
            ///conv、source_conv可能延迟返回
            ///api_conv、api_callback、api_conv长时间延迟返回
            /// </summary>
            public string level { get; set; }

            /// <summary>
            /// Defaults level to user, so a caller who sets only type must still pick a level that
            /// type allows. For example, type kw accepts user, but an empty type calls for dev
            /// according to the level comment above.
            /// </summary>
            public reportAccountDailyRequest()
            {
                level = "user";
            }
        }
        /// <summary>
        /// One row of a daily account report. The date here is a DateTime, while the requests carry
        /// dates as strings.
        /// </summary>
        public class reportAccountDailyInfo
        {
            /// <summary>
            /// 返回type为空或wap/pc,报告层级为dev;
            /// 返回type为user，报告层级为userlevel
            /// </summary>
            public string type { get; set; }
            /// <summary>
            /// 日期 
            /// </summary>
            public DateTime date { get; set; }
            /// <summary>
            /// 展现
            /// </summary>
            public int views { get; set; }
            /// <summary>
            /// 点击
            /// </summary>
            public int clicks { get; set; }
            /// <summary>
            /// 消费
            /// </summary>
            public double totalCost { get; set; }


        }
        /// <summary>
        /// dailyList is an auto-property with no initialiser, so it stays null until something
        /// assigns it.
        /// </summary>
        public class reportAccountDailyResponse
        {
            public List<reportAccountDailyInfo> dailyList { get; set; }

        }


        #endregion

        #region 计划报告

        /// <summary>
        /// Count requests have no page, unlike reportCampaignRequest below. The allowed type values
        /// are the same for both.
        /// </summary>
        [Serializable]
        public class reportCampaignCountRequest
        {
            /// <summary>
            /// 开始时间 只支持昨天或历史前天，如 30-01-2018或2018-01-20
            /// </summary>
            public string startDate { get; set; }
            /// <summary>
            /// 结束时间 只支持昨天或历史前天，如30-05-2018或2018-05-20
            /// </summary>
            public string endDate { get; set; }
            /// <summary>
            /// 为空或者“”，按账户维度拉取计划报告
            ///wap/pc 按账户设备维度报告
            ///kw 按账户关键词维度报告
            /// creative 按账户创意维度报告
            /// </summary>
            public string type { get; set; }
        }
        /// <summary>
        /// page is an int and defaults to 0 when the caller never sets it.
        /// </summary>
        [Serializable]
        public class reportCampaignRequest
        {
            /// <summary>
            /// 开始时间 只支持昨天和历史前天，如2018-01-19或2018-01-20
            /// </summary>
            public string startDate { get; set; }
            /// <summary>
            /// 结束时间 只支持昨天和历史前天，如2018-01-19或2018-01-20
            /// </summary>
            public string endDate { get; set; }
            /// <summary>
            /// 为空或者“”，按账户维度拉取计划报告
            ///wap/pc 按账户设备维度报告
            ///kw 按账户关键词维度报告
            /// creative 按账户创意维度报告
            /// </summary>
            public string type { get; set; }
            /// <summary>
            /// 当前页数据编号
            /// </summary>
            public int page { get; set; }
        }
        /// <summary>
        /// One campaign row. campaignId is a long, while clicks and views are int, matching the
        /// totals in reportAccountDailyInfo.
        /// </summary>
        public class reportCampaignInfo
        {
            /// <summary>
            /// 日期
            /// </summary>
            public DateTime date { get; set; }
            /// <summary>
            /// 计划ID
            /// </summary>
            public long campaignId { get; set; }
            /// <summary>
            /// 计划名
            /// </summary>
            public string campaignName { get; set; }
            /// <summary>
            /// 点击
            /// </summary>
            public int clicks { get; set; }
            /// <summary>
            /// 展现
            /// </summary>
            public int views { get; set; }
            /// <summary>
            /// 消费 消费数额
            /// </summary>
            public double totalCost { get; set; }

        }
        /// <summary>
        /// Like dailyList, campaignList is null until assigned.
        /// </summary>
        public class reportCampaignResponse
        {
            public List<reportCampaignInfo> campaignList { get; set; }
        }


        /// <summary>
        /// Real-time campaign requests drop the date range: the count form carries only type, and
        /// the paged form below adds page.
        /// </summary>
        [Serializable]
        public class reportCampaignNowCountRequest
        {
            /// <summary>
            /// 为空或者“”，按账户维度拉取计划报告
            ///wap/pc 按账户设备维度报告
            ///kw 按账户关键词维度报告
            /// creative 按账户创意维度报告
            /// </summary>
            public string type { get; set; }
        }
        [Serializable]
        public class reportCampaignNowRequest
        {
            /// <summary>
            /// 为空或者“”，按账户维度拉取计划报告
            ///wap/pc 按账户设备维度报告
            ///kw 按账户关键词维度报告
            /// creative 按账户创意维度报告
            /// </summary>
            public string type { get; set; }
            /// <summary>
            /// 当前页数据编号
            /// </summary>
            public int page { get; set; }
        }

        #endregion

        #region 组报告
        /// <summary>
        /// Group requests mirror the campaign requests field for field, including the same type
        /// values and the absence of page on the count form.
        /// </summary>
        [Serializable]
        public class reportGroupCountRequest
        {
            /// <summary>
            /// 开始时间 只支持昨天或历史前天，如 30-01-2018或2018-01-20
            /// </summary>
            public string startDate { get; set; }
            /// <summary>
            /// 结束时间 只支持昨天或历史前天，如30-05-2018或2018-05-20
            /// </summary>
            public string endDate { get; set; }
            /// <summary>
            /// 为空或者“”，按账户维度拉取组报告
            ///wap/pc 按账户设备维度报告
            ///kw 按账户关键词维度报告
            /// creative 按账户创意维度报告
            /// </summary>
            public string type { get; set; }
        }
        /// <summary>
        /// Paged group request; like the other paged requests, it carries page next to the date
        /// range and type.
        /// </summary>
        [Serializable]
        public class reportGroupRequest
        {
            /// <summary>
            ///  开始时间 只支持昨天和历史前天，如2018-01-19或2018-01-20
            /// </summary>
            public string startDate { get; set; }
            /// <summary>
            /// 结束时间 只支持昨天和历史前天，如2018-01-19或2018-01-20
            /// </summary>
            public string endDate { get; set; }
            /// <summary>
            /// 为空或者“”，按账户维度拉取组报告
            ///wap/pc 按账户设备维度报告
            ///kw 按账户关键词维度报告
            /// creative 按账户创意维度报告
            /// </summary>
            public string type { get; set; }
            /// <summary>
            /// 当前页数据编号
            /// </summary>
            public int page { get; set; }
        }


        public partial class reportGroupInfo
        {
            private long campaignIdValue2;
            private string campaignNameValue;
            private long campaignIdValue;
            private string campaignNameValue2;
            private int clicksValue;
            private int viewsValue;
            private double totalCostValue;

            /// <summary>
            /// 日期
            /// </summary>
            public DateTime date { get; set; }
        }
        #endregion


        /// <summary>
        /// Holds only totals and no rows, so it is not tied to any one report kind.
        /// </summary>
        public class reportCountResponse
        {
            public int totalNumber { get; set; }
            public int totalPage { get; set; }
        }
    }
}
