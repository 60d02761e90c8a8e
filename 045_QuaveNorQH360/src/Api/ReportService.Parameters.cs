/*
 * Turns each kind of report request object into an ordered list of name/value APIHttpParameter
 * entries, with one private builder per request type inside the partial ReportService class. Every
 * builder makes a fresh list, appends its fields in a fixed order and returns it, so the builders
 * share no state and can be called in any order. Plain fields such as dates, level, page and
 * groupBy are always appended, type and ad_type only when non-empty, and region and idList only
 * when non-null, after MyJson.SerializeObject turns them into JSON text. A null request object
 * makes any builder throw NullReferenceException at its first field access.
 */
using System.Collections.Generic;
using Prilarix.Common;

namespace QuaveNor.QH360.Api
{
    public partial class ReportService : serviceBaisc
    {

        #region  验证数据的生成，一般情况请不要修改
        /// <summary>
        /// 地域报告( service.report.regionReport)
        /// </summary>
        private List<APIHttpParameter> BuildRegionParameters(reportRegionRequest o)
        {
            // Builds the region report parameters from up to seven fields in a fixed order. For
            // example, with type set to "", region null and idList set, the result is startDate,
            // endDate, level, page, idList, which is five entries.
            var parameters = new List<APIHttpParameter>();
                // The start and end dates are added with no null or empty check, so whatever the
                // request holds, null included, goes straight to the APIHttpParameter constructor.
                parameters.Add(new APIHttpParameter("startDate",o.startDate));
                parameters.Add(new APIHttpParameter("endDate",o.endDate));
            // string.IsNullOrEmpty treats both null and "" as absent, so an empty type leaves the
            // key out instead of sending it with no value. A whitespace-only type such as " " is
            // not empty and is still sent.
            if(!string.IsNullOrEmpty(o.type))
            {
                parameters.Add(new APIHttpParameter("type",o.type));
            }
                // Level and page are always included and passed through as they are, with no range
                // or default check here.
                parameters.Add(new APIHttpParameter("level",o.level));
                parameters.Add(new APIHttpParameter("page",o.page));
            // Region is sent as one JSON string under a single key. A null region leaves the key
            // out, while any non-null value is serialized and sent whatever it contains.
            if (o.region != null)
            {
                var region_json = MyJson.SerializeObject(o.region,"");
                parameters.Add(new APIHttpParameter("region",region_json));
            }
            // Same rule as region: idList is serialized only when non-null. It is appended last,
            // so it always follows region when both are present.
            if (o.idList != null)
            {
                var idList_json = MyJson.SerializeObject(o.idList,"");
                parameters.Add(new APIHttpParameter("idList",idList_json));
            }
            return parameters;
        }
        /// <summary>
        /// 地域统计报告 函数(service.report.regionCountReport)
        /// </summary>
        private List<APIHttpParameter> BuildCityCountParameters(reportCityCountRequest o)
        {
            // Sends only the date range plus the optional type, with no page, so the list has two
            // or three entries. A type of "" gives just startDate and endDate.
            var parameters = new List<APIHttpParameter>();
                parameters.Add(new APIHttpParameter("startDate",o.startDate));
                parameters.Add(new APIHttpParameter("endDate",o.endDate));
            if(!string.IsNullOrEmpty(o.type))
            {
                parameters.Add(new APIHttpParameter("type",o.type));
            }
            return parameters;
        }
        /// <summary>
        /// 地域城市报告 函数(service.report.cityReport)
        /// </summary>
        private List<APIHttpParameter> BuildCityParameters(reportCityRequest o)
        {
            // Same fields as the city count builder, with page appended after the optional type,
            // which gives three or four entries.
            var parameters = new List<APIHttpParameter>();
                parameters.Add(new APIHttpParameter("startDate",o.startDate));
                parameters.Add(new APIHttpParameter("endDate",o.endDate));
            if(!string.IsNullOrEmpty(o.type))
            {
                parameters.Add(new APIHttpParameter("type",o.type));
            }
                parameters.Add(new APIHttpParameter("page",o.page));
            return parameters;
        }
        /// <summary>
        /// 无效点击统计 函数(service.report.invalidClickCountReport)
        /// </summary>
        private List<APIHttpParameter> BuildInvalidClickCountParameters(reportInvalidClickCountRequest o)
        {
            // Takes the same three fields, in the same order and with the same empty-type rule, as
            // the city count builder.
            var parameters = new List<APIHttpParameter>();
                parameters.Add(new APIHttpParameter("startDate",o.startDate));
                parameters.Add(new APIHttpParameter("endDate",o.endDate));
            if(!string.IsNullOrEmpty(o.type))
            {
                parameters.Add(new APIHttpParameter("type",o.type));
            }
            return parameters;
        }
        /// <summary>
        /// 无效点击报告 函数(service.report.invalidClickReport)
        /// </summary>
        private List<APIHttpParameter> BuildInvalidClickParameters(reportInvalidClickRequest o)
        {
            // Page goes last, after the optional type. With type set the order is startDate,
            // endDate, type, page. Without it the order is startDate, endDate, page.
            var parameters = new List<APIHttpParameter>();
                parameters.Add(new APIHttpParameter("startDate",o.startDate));
                parameters.Add(new APIHttpParameter("endDate",o.endDate));
            if(!string.IsNullOrEmpty(o.type))
            {
                parameters.Add(new APIHttpParameter("type",o.type));
            }
                parameters.Add(new APIHttpParameter("page",o.page));
            return parameters;
        }
        /// <summary>
        /// 凤巢统计报告 函数( JSON.stringify({startDate:query.startDate,endDate:query.endDate,type:query.type,ad_type:query.ad_type}))
        /// </summary>
        private List<APIHttpParameter> BuildFengwuCountParameters(reportFengwuCountRequest o)
        {
            // Two optional strings are each checked on their own, so any of the four combinations
            // of type and ad_type can occur. If both are empty, only the two dates remain.
            var parameters = new List<APIHttpParameter>();
                parameters.Add(new APIHttpParameter("startDate",o.startDate));
                parameters.Add(new APIHttpParameter("endDate",o.endDate));
            if(!string.IsNullOrEmpty(o.type))
            {
                parameters.Add(new APIHttpParameter("type",o.type));
            }
            // ad_type is tested independently of type, so it can be sent even when type is left
            // out.
            if(!string.IsNullOrEmpty(o.ad_type))
            {
                parameters.Add(new APIHttpParameter("ad_type",o.ad_type));
            }
            return parameters;
        }
        /// <summary>
        /// 凤巢报告 函数 ( JSON.stringify({startDate:query.startDate,endDate:query.endDate,type:query.type,page:query.page}) )
        /// </summary>
        private List<APIHttpParameter> BuildFengwuParameters(reportFengwuRequest o)
        {
            // Unlike the other builders that take page, this one appends page before the optional
            // type. With type set the order is startDate, endDate, page, type. Keep this order if
            // list position matters to whatever consumes the list.
            var parameters = new List<APIHttpParameter>();
                parameters.Add(new APIHttpParameter("startDate",o.startDate));
                parameters.Add(new APIHttpParameter("endDate",o.endDate));
                parameters.Add(new APIHttpParameter("page",o.page));
            if(!string.IsNullOrEmpty(o.type))
            {
                parameters.Add(new APIHttpParameter("type",o.type));
            }
            return parameters;
        }
        /// <summary>
        /// 推广计划实时数据统计 函数(service.report.campaignNowCountReport)
        /// </summary>
        private List<APIHttpParameter> BuildCampaignNowCountParameters(reportCampaignNowCountRequest o)
        {
            // Sends no dates at all. With a null or empty type the returned list has zero entries,
            // and it is returned empty rather than null.
            var parameters = new List<APIHttpParameter>();
            if(!string.IsNullOrEmpty(o.type))
            {
                parameters.Add(new APIHttpParameter("type",o.type));
            }
            return parameters;
        }
        /// <summary>
        /// 推广计划实时数据报告 函数(service.report.campaignNowReport)
        /// </summary>
        private List<APIHttpParameter> BuildCampaignNowParameters(reportCampaignNowRequest o)
        {
            // The optional type comes first and page is always added, so a null type gives a list
            // holding only page.
            var parameters = new List<APIHttpParameter>();
            if(!string.IsNullOrEmpty(o.type))
            {
                parameters.Add(new APIHttpParameter("type",o.type));
            }
                parameters.Add(new APIHttpParameter("page",o.page));
            return parameters;
        }
        /// <summary>
        /// 推广组实时数据统计 函数(service.report.groupNowCountReport)
        /// </summary>
        private List<APIHttpParameter> BuildGroupNowCountParameters(reportGroupNowCountRequest o)
        {
            // Same shape as the campaign real-time count: at most one entry, type, and an empty
            // list when type is null or "".
            var parameters = new List<APIHttpParameter>();
            if(!string.IsNullOrEmpty(o.type))
            {
                parameters.Add(new APIHttpParameter("type",o.type));
            }
            return parameters;
        }
        /// <summary>
        /// 推广组实时数据报告 函数(service.report.groupNowReport)
        /// </summary>
        private List<APIHttpParameter> BuildGroupNowParameters(reportGroupNowRequest o)
        {
            // Same shape as the campaign real-time report: an optional type followed by an
            // unconditional page.
            var parameters = new List<APIHttpParameter>();
            if(!string.IsNullOrEmpty(o.type))
            {
                parameters.Add(new APIHttpParameter("type",o.type));
            }
                parameters.Add(new APIHttpParameter("page",o.page));
            return parameters;
        }
        /// <summary>
        /// 关键词实时数据统计函数(service.report.keywordNowCountReport)
        /// </summary>
        private List<APIHttpParameter> BuildKeywordNowCountParameters(reportKeywordNowCountRequest o)
        {
            // Level comes first, before the optional type, and the optional JSON idList comes
            // last. With type set and idList null the list is level, type.
            var parameters = new List<APIHttpParameter>();
                parameters.Add(new APIHttpParameter("level",o.level));
            if(!string.IsNullOrEmpty(o.type))
            {
                parameters.Add(new APIHttpParameter("type",o.type));
            }
            // A non-null idList is serialized to one JSON string. A null one leaves the key out,
            // so the list ends after level or type.
            if (o.idList != null)
            {
                var idList_json = MyJson.SerializeObject(o.idList,"");
                parameters.Add(new APIHttpParameter("idList",idList_json));
            }
            return parameters;
        }
        /// <summary>
        /// 关键词实时数据报告 函数(service.report.keywordNowReport)
        /// </summary>
        private List<APIHttpParameter> BuildKeywordNowParameters(reportKeywordNowRequest o)
        {
            // Type, if present, comes first, followed by page and level, which are always added,
            // and then the optional idList. With type "" and idList null the result is page,
            // level.
            var parameters = new List<APIHttpParameter>();
            if(!string.IsNullOrEmpty(o.type))
            {
                parameters.Add(new APIHttpParameter("type",o.type));
            }
                parameters.Add(new APIHttpParameter("page",o.page));
                parameters.Add(new APIHttpParameter("level",o.level));
            if (o.idList != null)
            {
                var idList_json = MyJson.SerializeObject(o.idList,"");
                parameters.Add(new APIHttpParameter("idList",idList_json));
            }
            return parameters;
        }
        /// <summary>
        /// 搜索词实时数据统计函数(service.report.querywordNowCountReport)
        /// </summary>
        private List<APIHttpParameter> BuildQuerywordNowCountParameters(reportQuerywordNowCountRequest o)
        {
            // At most one entry: type, when non-empty. Otherwise the list is empty.
            var parameters = new List<APIHttpParameter>();
            if(!string.IsNullOrEmpty(o.type))
            {
                parameters.Add(new APIHttpParameter("type",o.type));
            }
            return parameters;
        }
        /// <summary>
        /// reportQuerywordNowReport 函数(service.report.querywordNowReport)
        /// </summary>
        private List<APIHttpParameter> BuildQuerywordNowParameters(reportQuerywordNowRequest o)
        {
            // An optional type, then page, which is always added. The list holds one or two
            // entries.
            var parameters = new List<APIHttpParameter>();
            if(!string.IsNullOrEmpty(o.type))
            {
                parameters.Add(new APIHttpParameter("type",o.type));
            }
                parameters.Add(new APIHttpParameter("page",o.page));
            return parameters;
        }
        /// <summary>
        /// 创意实时数据报告 函数(service.report.creativeNowReport)
        /// </summary>
        private List<APIHttpParameter> BuildCreativeNowParameters(reportCreativeNowRequest o)
        {
            // Uses the same field order as the keyword real-time report: type if non-empty, page,
            // level, then idList if non-null. That gives two to four entries.
            var parameters = new List<APIHttpParameter>();
            if(!string.IsNullOrEmpty(o.type))
            {
                parameters.Add(new APIHttpParameter("type",o.type));
            }
                parameters.Add(new APIHttpParameter("page",o.page));
                parameters.Add(new APIHttpParameter("level",o.level));
            if (o.idList != null)
            {
                var idList_json = MyJson.SerializeObject(o.idList,"");
                parameters.Add(new APIHttpParameter("idList",idList_json));
            }
            return parameters;
        }
        /// <summary>
        /// 创意实时数据统计 函数(service.report.creativeNowCountReport)
        /// </summary>
        private List<APIHttpParameter> BuildCreativeNowCountParameters(reportCreativeNowCountRequest o)
        {
            // Uses the keyword real-time count layout: level always, type if non-empty, idList if
            // non-null. Level is therefore always the first entry.
            var parameters = new List<APIHttpParameter>();
                parameters.Add(new APIHttpParameter("level",o.level));
            if(!string.IsNullOrEmpty(o.type))
            {
                parameters.Add(new APIHttpParameter("type",o.type));
            }
            if (o.idList != null)
            {
                var idList_json = MyJson.SerializeObject(o.idList,"");
                parameters.Add(new APIHttpParameter("idList",idList_json));
            }
            return parameters;
        }
        /// <summary>
        /// 物料下拉实时数据报告 函数(service.report.sublinkNowReport)
        /// </summary>
        private List<APIHttpParameter> BuildSublinkNowParameters(reportSublinkNowRequest o)
        {
            // Same layout as the creative and keyword real-time reports: type, page, level,
            // idList, with type and idList optional.
            var parameters = new List<APIHttpParameter>();
            if(!string.IsNullOrEmpty(o.type))
            {
                parameters.Add(new APIHttpParameter("type",o.type));
            }
                parameters.Add(new APIHttpParameter("page",o.page));
                parameters.Add(new APIHttpParameter("level",o.level));
            if (o.idList != null)
            {
                var idList_json = MyJson.SerializeObject(o.idList,"");
                parameters.Add(new APIHttpParameter("idList",idList_json));
            }
            return parameters;
        }
        /// <summary>
        /// 物料下拉实时数据统计 函数(service.report.sublinkNowCountReport)
        /// </summary>
        private List<APIHttpParameter> BuildSublinkNowCountParameters(reportSublinkNowCountRequest o)
        {
            // Same layout as the keyword and creative real-time counts, starting with an
            // unconditional level.
            var parameters = new List<APIHttpParameter>();
                parameters.Add(new APIHttpParameter("level",o.level));
            if(!string.IsNullOrEmpty(o.type))
            {
                parameters.Add(new APIHttpParameter("type",o.type));
            }
            if (o.idList != null)
            {
                var idList_json = MyJson.SerializeObject(o.idList,"");
                parameters.Add(new APIHttpParameter("idList",idList_json));
            }
            return parameters;
        }
        /// <summary>
        /// 地域实时数据报告 函数(service.report.regionNowReport)
        /// </summary>
        private List<APIHttpParameter> BuildRegionNowParameters(reportRegionNowRequest o)
        {
            // Sends no type and no dates. Page and level always come first, so the list has at
            // least two entries, and four when both region and idList are non-null.
            var parameters = new List<APIHttpParameter>();
                parameters.Add(new APIHttpParameter("page",o.page));
                parameters.Add(new APIHttpParameter("level",o.level));
            // Region is serialized and appended before idList, so with both set the order is page,
            // level, region, idList.
            if (o.region != null)
            {
                var region_json = MyJson.SerializeObject(o.region,"");
                parameters.Add(new APIHttpParameter("region",region_json));
            }
            if (o.idList != null)
            {
                var idList_json = MyJson.SerializeObject(o.idList,"");
                parameters.Add(new APIHttpParameter("idList",idList_json));
            }
            return parameters;
        }
        /// <summary>
        /// 地域实时数据统计 函数(service.report.regionNowCountReport)
        /// </summary>
        private List<APIHttpParameter> BuildRegionNowCountParameters(reportRegionNowCountRequest o)
        {
            // Combines level, the optional type, and the optional JSON region and idList. For
            // example, with type "", region set and idList null, the list is level, region.
            var parameters = new List<APIHttpParameter>();
                parameters.Add(new APIHttpParameter("level",o.level));
            if(!string.IsNullOrEmpty(o.type))
            {
                parameters.Add(new APIHttpParameter("type",o.type));
            }
            if (o.region != null)
            {
                var region_json = MyJson.SerializeObject(o.region,"");
                parameters.Add(new APIHttpParameter("region",region_json));
            }
            if (o.idList != null)
            {
                var idList_json = MyJson.SerializeObject(o.idList,"");
                parameters.Add(new APIHttpParameter("idList",idList_json));
            }
            return parameters;
        }
        /// <summary>
        /// 城市实时数据统计函数(service.report.cityNowCountReport)
        /// </summary>
        private List<APIHttpParameter> BuildCityNowCountParameters(reportCityNowCountRequest o)
        {
            // At most one entry, type. A null or empty type yields an empty list.
            var parameters = new List<APIHttpParameter>();
            if(!string.IsNullOrEmpty(o.type))
            {
                parameters.Add(new APIHttpParameter("type",o.type));
            }
            return parameters;
        }
        /// <summary>
        /// 城市实时数据报告函数(service.report.cityNowReport)
        /// </summary>
        private List<APIHttpParameter> BuildCityNowParameters(reportCityNowRequest o)
        {
            // An optional type followed by page, which is always added.
            var parameters = new List<APIHttpParameter>();
            if(!string.IsNullOrEmpty(o.type))
            {
                parameters.Add(new APIHttpParameter("type",o.type));
            }
                parameters.Add(new APIHttpParameter("page",o.page));
            return parameters;
        }
        /// <summary>
        /// 无效点击实时数据统计函数(service.report.invalidClickNowCountReport)
        /// </summary>
        private List<APIHttpParameter> BuildInvalidClickNowCountParameters(reportInvalidClickNowCountRequest o)
        {
            // The only real-time builder here that sends startDate and endDate, which are always
            // added. Its shape matches the invalid-click count builder: dates, then the optional
            // type.
            var parameters = new List<APIHttpParameter>();
                parameters.Add(new APIHttpParameter("startDate",o.startDate));
                parameters.Add(new APIHttpParameter("endDate",o.endDate));
            if(!string.IsNullOrEmpty(o.type))
            {
                parameters.Add(new APIHttpParameter("type",o.type));
            }
            return parameters;
        }
        /// <summary>
        /// 无效点击实时数据报告(service.report.invalidClickNowReport)
        /// </summary>
        private List<APIHttpParameter> BuildInvalidClickNowParameters(reportInvalidClickNowRequest o)
        {
            // The matching real-time report sends no dates, only the optional type and then page.
            var parameters = new List<APIHttpParameter>();
            if(!string.IsNullOrEmpty(o.type))
            {
                parameters.Add(new APIHttpParameter("type",o.type));
            }
                parameters.Add(new APIHttpParameter("page",o.page));
            return parameters;
        }
        /// <summary>
        /// 凤巢实时数据统计函数(service.report.fengwuNowCountReport)
        /// </summary>
        private List<APIHttpParameter> BuildFengwuNowCountParameters(reportFengwuNowCountRequest o)
        {
            // Same as the Fengwu count layout without the dates. With both type and ad_type empty,
            // the returned list is empty.
            var parameters = new List<APIHttpParameter>();
            if(!string.IsNullOrEmpty(o.type))
            {
                parameters.Add(new APIHttpParameter("type",o.type));
            }
            if(!string.IsNullOrEmpty(o.ad_type))
            {
                parameters.Add(new APIHttpParameter("ad_type",o.ad_type));
            }
            return parameters;
        }
        /// <summary>
        /// 凤巢实时数据报告函数(service.report.fengwuNowReport)
        /// </summary>
        private List<APIHttpParameter> BuildFengwuNowParameters(reportFengwuNowRequest o)
        {
            // Order is type if non-empty, ad_type if non-empty, then page. Here page is always
            // last, unlike BuildFengwuParameters, where page comes before type.
            var parameters = new List<APIHttpParameter>();
            if(!string.IsNullOrEmpty(o.type))
            {
                parameters.Add(new APIHttpParameter("type",o.type));
            }
            if(!string.IsNullOrEmpty(o.ad_type))
            {
                parameters.Add(new APIHttpParameter("ad_type",o.ad_type));
            }
                parameters.Add(new APIHttpParameter("page",o.page));
            return parameters;
        }
        /// <summary>
        /// 分时数据统计(service.report.hourListCountReport)
        /// </summary>
        private List<APIHttpParameter> BuildHourListCountParameters(reportHourListCountRequest o)
        {
            // groupBy is always sent, between the dates and the optional type, and gets no empty
            // check, unlike type.
            var parameters = new List<APIHttpParameter>();
                parameters.Add(new APIHttpParameter("startDate",o.startDate));
                parameters.Add(new APIHttpParameter("endDate",o.endDate));
                parameters.Add(new APIHttpParameter("groupBy",o.groupBy));
            if(!string.IsNullOrEmpty(o.type))
            {
                parameters.Add(new APIHttpParameter("type",o.type));
            }
            return parameters;
        }
        /// <summary>
        /// 分时/分价查询(service.report.hourListReport)
        /// </summary>
        private List<APIHttpParameter> BuildHourListParameters(reportHourListRequest o)
        {
            // groupBy and page both come before the optional type, giving four or five entries,
            // for example startDate, endDate, groupBy, page, type.
            var parameters = new List<APIHttpParameter>();
                parameters.Add(new APIHttpParameter("startDate",o.startDate));
                parameters.Add(new APIHttpParameter("endDate",o.endDate));
                parameters.Add(new APIHttpParameter("groupBy",o.groupBy));
                parameters.Add(new APIHttpParameter("page",o.page));
            if(!string.IsNullOrEmpty(o.type))
            {
                parameters.Add(new APIHttpParameter("type",o.type));
            }
            return parameters;
        }
        /// <summary>
        /// 分时排名统计(service.report.hourRankCountReport)
        /// </summary>
        private List<APIHttpParameter> BuildHourRankCountParameters(reportHourRankCountRequest o)
        {
            // Same shape as the city count and invalid-click count builders: the two dates, then
            // type only when non-empty, for two or three entries.
            var parameters = new List<APIHttpParameter>();
                parameters.Add(new APIHttpParameter("startDate",o.startDate));
                parameters.Add(new APIHttpParameter("endDate",o.endDate));
            if(!string.IsNullOrEmpty(o.type))
            {
                parameters.Add(new APIHttpParameter("type",o.type));
            }
            return parameters;
        }
        #endregion

    }
}
