/*
 * Wraps a set of report-query HTTP endpoints. Each public request method takes an auth header and
 * a typed request, turns the request into a JSON body with a matching private builder, and passes
 * it with a path under apiV1 to HttpApiClient.SendJsonRequest, returning that Result unchanged.
 * Two convenience methods, advertiser_getToday and advertiser_getHourReport, build an advertiser
 * request themselves, call advertiser_get, and repackage its status, code, message and request_id
 * around either the first list item or the whole list. The builders write JSON by string
 * concatenation: the required fields come first and the optional ones follow only when set, and
 * every date goes out as yyyy-MM-dd, so any time of day is dropped.
 */
using Prilarix.Common;
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.CompilerServices;
using ApiClient;

namespace QuaveNor.Toutiao.Api
{
    /// <summary>
    /// 数据报表
    /// </summary>
    public partial class ReportService : serviceBaisc
    {
        #region 广告主维度趋势报表
        /// <summary>
        /// 广告主维度趋势报表
        /// </summary>
        /// <param name="header"></param>
        /// <param name="req"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<ReportAdvertiserGetRsp> advertiser_get(AuthHeader header, ReportAdvertiserGetReq req)
        {
            // Every public request method in this class passes the same trailing arguments, 3 and
            // false, to SendJsonRequest. When adding an endpoint, copy that pattern so it matches
            // the others.
            return HttpApiClient.SendJsonRequest<ReportAdvertiserGetRsp>(header, apiV1 + "/report/advertiser/get/", BuildAdvertiserQuery(req), 3, false);
        }
        #endregion

        #region 简化的广告主维度趋势报表

        /// <summary>
        /// 简化的广告主维度趋势报表
        /// 方法会指定分项为账户, 默认日期为当天
        /// </summary>
        /// <param name="header"></param>
        /// <param name="advertiserid">广告主ID</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<ReportAdvertiserGetItem> advertiser_getToday(AuthHeader header, long advertiserid = 0)
        {
            // An id of zero means "use the account from the header", so callers may omit the
            // argument. As a result, an advertiser id of 0 itself can never be sent from here.
            if (advertiserid == 0)
                advertiserid = header.accountId;
            // Both dates are DateTime.Now, and the builder keeps only the date part, so the query
            // spans the single current local day. A call just before midnight and one just after
            // ask for different days. Grouping by advertiser with daily granularity is what makes
            // a single row the expected answer.
            var req = new ReportAdvertiserGetReq
            {
                advertiser_id = advertiserid,
                start_date = DateTime.Now,
                end_date = DateTime.Now,
                group_by = new List<string> { "STAT_GROUP_BY_ADVERTISER" },
                time_granularity = "TIME_GRANULARITY_DAILY"
            };
            // Going through advertiser_get means the simplified form shares the same endpoint and
            // the same JSON builder as the raw call.
            var job = this.advertiser_get(header, req);
            // Status starts as Fail, so when job is null the caller still gets a failure result
            // with null data instead of a null Result.
            var rtn = new Result<ReportAdvertiserGetItem>() { status = ResultStatus.Fail };
            if (job != null)
            {
                // The response types differ (a list response versus a single item), so a new
                // Result is built and only the transport fields are copied across.
                rtn.status = job.status;
                rtn.request_id = job.request_id;
                rtn.message = job.message;
                rtn.code = job.code;
            }
            // Only the first list entry is kept, and it is taken as the day's row. A missing or
            // empty list leaves data null even when status is Success, so callers must check data
            // as well as status.
            if (job.status == ResultStatus.Success && job.data!=null && job.data.list!=null && job.data.list.Count>0)
            {
                rtn.data = job.data.list[0];
            }
            return rtn;
        }
        #endregion

        #region 获取广告主展示数据

        /// <summary>
        /// 获取广告主展示数据
        /// </summary>
        /// <param name="header"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="advertiserid"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<List<ReportAdvertiserGetItem>> advertiser_getHourReport(AuthHeader header, DateTime startDate, DateTime endDate, long advertiserid = 0)
        {
            // Same defaulting as advertiser_getToday: zero falls back to header.accountId.
            if (advertiserid == 0)
                advertiserid = header.accountId;

            // Hourly granularity over the given range. Only the date part of each bound is sent,
            // so startDate 10:00 and endDate 15:00 on the same day still ask for every hour of
            // that whole day.
            var req = new ReportAdvertiserGetReq
            {
                advertiser_id = advertiserid,
                start_date = startDate,
                end_date = endDate,
                group_by = new List<string> { "STAT_GROUP_BY_ADVERTISER" },
                time_granularity = "TIME_GRANULARITY_HOURLY"
            };
            var job = this.advertiser_get(header, req);

            // The list stays null unless the call succeeded and returned a list. Unlike
            // advertiser_getToday, an empty list is passed through as an empty list rather than
            // turned into null.
            List<ReportAdvertiserGetItem> list = null;
            if (job.status == ResultStatus.Success && job.data != null && job.data.list != null)
            {
                list = job.data.list;
            }
            // Status, code, message and request_id come straight from job, so a failed call
            // surfaces its own status and message with null data.
            return new Result<List<ReportAdvertiserGetItem>>() { status = job.status, data = list, code = job.code, message = job.message, request_id = job.request_id };
        }

        #endregion

        #region 推广计划报表
        /// <summary>
        /// 推广计划报表
        /// </summary>
        /// <param name="header"></param>
        /// <param name="req"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<ReportCampaignGetRsp> campaign_get(AuthHeader header, ReportCampaignGetReq req)
        {
            // The campaign, ad and creative builders emit the same field set. A new filter or
            // ordering option must therefore be added to each builder separately.
            return HttpApiClient.SendJsonRequest<ReportCampaignGetRsp>(header, apiV1 + "/report/campaign/get/", BuildCampaignQuery(req), 3, false);
        }
        #endregion

        #region 广告报表
        /// <summary>
        /// 广告报表
        /// </summary>
        /// <param name="header"></param>
        /// <param name="req"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<ReportAdGetRsp> ad_get(AuthHeader header, ReportAdGetReq req)
        {
            // The body comes from BuildAdQuery, whose fields match the campaign builder one for
            // one. The Result is returned without post-processing.
            return HttpApiClient.SendJsonRequest<ReportAdGetRsp>(header, apiV1 + "/report/ad/get/", BuildAdQuery(req), 3, false);
        }
        #endregion

        #region 创意报表
        /// <summary>
        /// 创意报表
        /// </summary>
        /// <param name="header"></param>
        /// <param name="req"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<ReportCreativeGetRsp> creative_get(AuthHeader header, ReportCreativeGetReq req)
        {
            // The body comes from BuildCreativeQuery, which has the same field set as the campaign
            // and ad builders.
            return HttpApiClient.SendJsonRequest<ReportCreativeGetRsp>(header, apiV1 + "/report/creative/get/", BuildCreativeQuery(req), 3, false);
        }
        #endregion

        #region 综合数据报表

        /// <summary>
        /// 综合数据报表
        /// </summary>
        /// <param name="header"></param>
        /// <param name="req"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<ReportIntegratedGetRsp> integrated_get(AuthHeader header, ReportIntegratedGetReq req)
        {
            // The integrated builder sends no time_granularity but adds post_filtering, so these
            // requests take a different set of options from the campaign, ad and creative
            // requests.
            return HttpApiClient.SendJsonRequest<ReportIntegratedGetRsp>(header, apiV1 + "/report/integrated/get/", BuildIntegratedQuery(req), 3, false);
        }

        #endregion

        #region 代理商数据报表

        /// <summary>
        /// 代理商数据报表
        /// </summary>
        /// <param name="header"></param>
        /// <param name="req"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<ReportAgentGetV2Rsp> agent_get_v2(AuthHeader header, ReportAgentGetV2Req req)
        {
            // This is the only request keyed by agent_id instead of advertiser_id. Its builder
            // also treats both dates as optional.
            return HttpApiClient.SendJsonRequest<ReportAgentGetV2Rsp>(header, apiV1 + "/report/agent/get_v2/", BuildAgentQuery(req), 3, false);
        }

        #endregion
        
        #region 黑名单广告报表

        /// <summary>
        /// 黑名单广告报表
        /// </summary>
        /// <param name="header"></param>
        /// <param name="req"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<ReportMistyGetRsp> misty_get(AuthHeader header, ReportMistyGetReq req)
        {
            // The misty builder writes exactly the same fields as the integrated builder, in the
            // same order.
            return HttpApiClient.SendJsonRequest<ReportMistyGetRsp>(header, apiV1 + "/report/misty/get/", BuildMistyQuery(req), 3, false);
        }

        #endregion

        #region 创意视频播放数据报表

        /// <summary>
        /// 创意视频播放数据报表
        /// </summary>
        /// <param name="header"></param>
        /// <param name="req"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<ReportVideoGetRsp> video_get(AuthHeader header, ReportVideoGetReq req)
        {
            // Returns SendJsonRequest's Result directly, with no repackaging, unlike the two
            // advertiser convenience methods.
            return HttpApiClient.SendJsonRequest<ReportVideoGetRsp>(header, apiV1 + "/report/video/get/", BuildVideoGetQuery(req), 3, false);
        }
        #endregion

        #region 视频流失率报表
        /// <summary>
        /// 视频流失率报表
        /// </summary>
        /// <param name="header"></param>
        /// <param name="req"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<ReportVideoFrameGetRsp> video_frame_get(AuthHeader header, ReportVideoFrameGetReq req)
        {
            // Like the other raw report calls, the typed Result is returned as it comes back from
            // SendJsonRequest.
            return HttpApiClient.SendJsonRequest<ReportVideoFrameGetRsp>(header, apiV1 + "/report/video_frame/get/", BuildVideoFrameQuery(req), 3, false);
        }
        #endregion

        #region 可用人群报表
        /// <summary>
        /// 可用人群报表-地域
        /// </summary>
        /// <param name="header"></param>
        /// <param name="req"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<List<ReportAudienceProvinceRsp>> audience_province(AuthHeader header, ReportAudienceComprehensiveReq req)
        {
            // All five audience methods share ReportAudienceComprehensiveReq and
            // BuildAudienceQuery, and differ only in path and element type. The response is read
            // directly as a list rather than a wrapper holding one.
            return HttpApiClient.SendJsonRequest<List<ReportAudienceProvinceRsp>>(header, apiV1 + "/report/audience/province/get/", BuildAudienceQuery(req), 3, false);
        }

        /// <summary>
        /// 可用人群报表-性别
        /// </summary>
        /// <param name="header"></param>
        /// <param name="req"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<List<ReportAudienceGenderRsp>> audience_gender(AuthHeader header, ReportAudienceComprehensiveReq req)
        {
            // Same body as the other audience calls; only the path and the element type change.
            return HttpApiClient.SendJsonRequest<List<ReportAudienceGenderRsp>>(header, apiV1 + "/report/audience/gender/get/", BuildAudienceQuery(req), 3, false);
        }


        /// <summary>
        /// 可用人群报表-TAG
        /// </summary>
        /// <param name="header"></param>
        /// <param name="req"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<List<ReportAudienceTagRsp>> audience_tag(AuthHeader header, ReportAudienceComprehensiveReq req)
        {
            // Same body as the other audience calls; only the path and the element type change.
            return HttpApiClient.SendJsonRequest<List<ReportAudienceTagRsp>>(header, apiV1 + "/report/audience/tag/get/", BuildAudienceQuery(req), 3, false);
        }

        /// <summary>
        /// 可用人群报表-年龄
        /// </summary>
        /// <param name="header"></param>
        /// <param name="req"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<List<ReportAudienceAgeRsp>> audience_age(AuthHeader header, ReportAudienceComprehensiveReq req)
        {
            // Same body as the other audience calls; only the path and the element type change.
            return HttpApiClient.SendJsonRequest<List<ReportAudienceAgeRsp>>(header, apiV1 + "/report/audience/age/get/", BuildAudienceQuery(req), 3, false);
        }

        /// <summary>
        /// 可用人群报表-城市
        /// </summary>
        /// <param name="header"></param>
        /// <param name="req"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<List<ReportAudienceCityRsp>> audience_city(AuthHeader header, ReportAudienceComprehensiveReq req)
        {
            // Same body as the other audience calls; only the path and the element type change.
            return HttpApiClient.SendJsonRequest<List<ReportAudienceCityRsp>>(header, apiV1 + "/report/audience/city/get/", BuildAudienceQuery(req), 3, false);
        }
        #endregion


        #region 私有方法



        /// <summary>
        /// 序列化为 Json
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private String BuildAdvertiserQuery(ReportAdvertiserGetReq o)
        {
            // Builds the JSON text by hand instead of serializing the whole object. That way,
            // fields the caller left unset are omitted from the body entirely rather than sent as
            // null.
            StringBuilder x = new StringBuilder();

            // advertiser_id is always written first and unquoted, as a JSON number. Opening the
            // object with it is what lets every later append begin with a comma.
            x.Append("{\"advertiser_id\":" + o.advertiser_id.ToString());
            // Both dates are required here and formatted as yyyy-MM-dd inside quotes. Any hour or
            // minute in the DateTime is discarded.
            x.Append(",\"start_date\":\"" + o.start_date.ToString("yyyy-MM-dd") + "\"");
            x.Append(",\"end_date\":\"" + o.end_date.ToString("yyyy-MM-dd") + "\"");
            // page and page_size are nullable. Each is omitted when null, and when it has a value
            // it is written unquoted as its numeric string.
            if (o.page != null)
            {
                x.Append(",\"page\":" + o.page.ToString());
            }
            if (o.page_size != null)
            {
                x.Append(",\"page_size\":" + o.page_size.ToString());
            }
            // MyJson turns the list into a JSON array, for example ["STAT_GROUP_BY_ADVERTISER"]
            // for the two convenience methods.
            if (o.group_by != null)
            {
                x.Append(",\"group_by\":" + MyJson.SerializeObject(o.group_by));
            }
            // An empty string is treated the same as null. When present, the value is placed
            // between quotes exactly as given.
            if (!string.IsNullOrEmpty(o.time_granularity))
            {
                x.Append(",\"time_granularity\":\"" + o.time_granularity + "\"");
            }
            // Closing brace; no trailing comma is possible, because every optional field is
            // written with a leading comma.
            x.Append("}");

            return x.ToString();
        }


        /// <summary>
        /// 序列化为 Json
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private String BuildCampaignQuery(ReportCampaignGetReq o)
        {
            // Same required fields and pagination as the advertiser builder, plus filtering and
            // the two ordering fields.
            StringBuilder x = new StringBuilder();

            x.Append("{\"advertiser_id\":" + o.advertiser_id.ToString());
            x.Append(",\"start_date\":\"" + o.start_date.ToString("yyyy-MM-dd") + "\"");
            x.Append(",\"end_date\":\"" + o.end_date.ToString("yyyy-MM-dd") + "\"");
            if (o.page != null)
            {
                x.Append(",\"page\":" + o.page.ToString());
            }
            if (o.page_size != null)
            {
                x.Append(",\"page_size\":" + o.page_size.ToString());
            }
            if (o.group_by != null)
            {
                x.Append(",\"group_by\":" + MyJson.SerializeObject(o.group_by));
            }
            if (!string.IsNullOrEmpty(o.time_granularity))
            {
                x.Append(",\"time_granularity\":\"" + o.time_granularity + "\"");
            }
            // filtering is serialized as a whole by MyJson, so whatever shape the object has is
            // sent as that nested JSON value.
            if (o.filtering != null)
            {
                x.Append(",\"filtering\":" + MyJson.SerializeObject((o.filtering)));
            }
            // order_field and order_type are checked independently, so either can be sent without
            // the other.
            if (!string.IsNullOrEmpty(o.order_field))
            {
                x.Append(",\"order_field\":\"" + o.order_field + "\"");
            }
            if (!string.IsNullOrEmpty(o.order_type))
            {
                x.Append(",\"order_type\":\"" + o.order_type + "\"");
            }
            x.Append("}");
            return x.ToString();
        }


        /// <summary>
        /// 序列化为 Json
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private String BuildAdQuery(ReportAdGetReq o)
        {
            // Identical in fields and order to BuildCampaignQuery; keep the two in step when
            // changing either one.
            StringBuilder x = new StringBuilder();

            x.Append("{\"advertiser_id\":" + o.advertiser_id.ToString());
            x.Append(",\"start_date\":\"" + o.start_date.ToString("yyyy-MM-dd") + "\"");
            x.Append(",\"end_date\":\"" + o.end_date.ToString("yyyy-MM-dd") + "\"");
            if (o.page != null)
            {
                x.Append(",\"page\":" + o.page.ToString());
            }
            if (o.page_size != null)
            {
                x.Append(",\"page_size\":" + o.page_size.ToString());
            }
            if (o.group_by != null)
            {
                x.Append(",\"group_by\":" + MyJson.SerializeObject(o.group_by));
            }
            if (!string.IsNullOrEmpty(o.time_granularity))
            {
                x.Append(",\"time_granularity\":\"" + o.time_granularity + "\"");
            }
            if (o.filtering != null)
            {
                x.Append(",\"filtering\":" + MyJson.SerializeObject((o.filtering)));
            }
            if (!string.IsNullOrEmpty(o.order_field))
            {
                x.Append(",\"order_field\":\"" + o.order_field + "\"");
            }
            if (!string.IsNullOrEmpty(o.order_type))
            {
                x.Append(",\"order_type\":\"" + o.order_type + "\"");
            }
            x.Append("}");
            return x.ToString();
        }


        /// <summary>
        /// 序列化为 Json
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private String BuildCreativeQuery(ReportCreativeGetReq o)
        {
            // Identical in fields and order to BuildCampaignQuery and BuildAdQuery.
            StringBuilder x = new StringBuilder();

            x.Append("{\"advertiser_id\":" + o.advertiser_id.ToString());
            x.Append(",\"start_date\":\"" + o.start_date.ToString("yyyy-MM-dd") + "\"");
            x.Append(",\"end_date\":\"" + o.end_date.ToString("yyyy-MM-dd") + "\"");
            if (o.page != null)
            {
                x.Append(",\"page\":" + o.page.ToString());
            }
            if (o.page_size != null)
            {
                x.Append(",\"page_size\":" + o.page_size.ToString());
            }
            if (o.group_by != null)
            {
                x.Append(",\"group_by\":" + MyJson.SerializeObject(o.group_by));
            }
            if (!string.IsNullOrEmpty(o.time_granularity))
            {
                x.Append(",\"time_granularity\":\"" + o.time_granularity + "\"");
            }
            if (o.filtering != null)
            {
                x.Append(",\"filtering\":" + MyJson.SerializeObject((o.filtering)));
            }
            if (!string.IsNullOrEmpty(o.order_field))
            {
                x.Append(",\"order_field\":\"" + o.order_field + "\"");
            }
            if (!string.IsNullOrEmpty(o.order_type))
            {
                x.Append(",\"order_type\":\"" + o.order_type + "\"");
            }
            x.Append("}");
            return x.ToString();
        }

        /// <summary>
        /// 序列化为 Json
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private String BuildAudienceQuery(ReportAudienceComprehensiveReq o)
        {
            // Unlike the other builders, id_type and metrics are written unconditionally, and only
            // ids is optional.
            StringBuilder x = new StringBuilder();
            x.Append("{\"advertiser_id\":" + o.advertiser_id.ToString());
            x.Append(",\"start_date\":\"" + o.start_date.ToString("yyyy-MM-dd") + "\"");
            x.Append(",\"end_date\":\"" + o.end_date.ToString("yyyy-MM-dd") + "\"");
            // id_type is appended through its string form with no quotes, so that text must
            // already be a valid JSON value, such as a number.
            x.Append(",\"id_type\":" + o.id_type);
            // metrics is always serialized, even when the caller did not set it, whereas ids just
            // below is skipped when null.
            x.Append(",\"metrics\":" + MyJson.SerializeObject(o.metrics));
            if (o.ids != null)
            {
                x.Append(",\"ids\":" + MyJson.SerializeObject(o.ids));
            }
            x.Append("}");
            return x.ToString();
        }


        /// <summary>
        /// 序列化为 Json
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private String BuildIntegratedQuery(ReportIntegratedGetReq o)
        {
            // Compared with the campaign builder, this one drops time_granularity and adds
            // post_filtering.
            StringBuilder x = new StringBuilder();

            x.Append("{\"advertiser_id\":" + o.advertiser_id.ToString());
            x.Append(",\"start_date\":\"" + o.start_date.ToString("yyyy-MM-dd") + "\"");
            x.Append(",\"end_date\":\"" + o.end_date.ToString("yyyy-MM-dd") + "\"");
            if (o.page != null)
            {
                x.Append(",\"page\":" + o.page.ToString());
            }
            if (o.page_size != null)
            {
                x.Append(",\"page_size\":" + o.page_size.ToString());
            }
            if (o.group_by != null)
            {
                x.Append(",\"group_by\":" + MyJson.SerializeObject(o.group_by));
            }
            if (o.filtering != null)
            {
                x.Append(",\"filtering\":" + MyJson.SerializeObject((o.filtering)));
            }
            // post_filtering is serialized by MyJson in the same way as filtering, and appears
            // only when it is non-null.
            if (o.post_filtering != null)
            {
                x.Append(",\"post_filtering\":" + MyJson.SerializeObject((o.post_filtering)));
            }
            if (!string.IsNullOrEmpty(o.order_field))
            {
                x.Append(",\"order_field\":\"" + o.order_field + "\"");
            }
            if (!string.IsNullOrEmpty(o.order_type))
            {
                x.Append(",\"order_type\":\"" + o.order_type + "\"");
            }
            x.Append("}");
            return x.ToString();
        }

        /// <summary>
        /// 序列化为 Json
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private String BuildAgentQuery(ReportAgentGetV2Req o)
        {
            // agent_id opens the object in place of advertiser_id, and both dates are nullable, so
            // a body can consist of agent_id alone.
            StringBuilder x = new StringBuilder();
            x.Append("{\"agent_id\":" + o.agent_id.ToString());
            // .Value is read only after the null check, so an unset date is left out instead of
            // throwing.
            if (o.start_date != null)
            {
                x.Append(",\"start_date\":\"" + o.start_date.Value.ToString("yyyy-MM-dd") + "\"");
            }
            if (o.end_date != null)
            {
                x.Append(",\"end_date\":\"" + o.end_date.Value.ToString("yyyy-MM-dd") + "\"");
            }
            if (o.page != null)
            {
                x.Append(",\"page\":" + o.page.ToString());
            }
            if (o.page_size != null)
            {
                x.Append(",\"page_size\":" + o.page_size.ToString());
            }
            if (o.filtering != null)
            {
                x.Append(",\"filtering\":" + MyJson.SerializeObject((o.filtering)));
            }
            x.Append("}");
            return x.ToString();
        }

        /// <summary>
        /// 序列化为 Json
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private String BuildMistyQuery(ReportMistyGetReq o)
        {
            // Writes exactly the fields of BuildIntegratedQuery, in the same order, including
            // post_filtering.
            StringBuilder x = new StringBuilder();

            x.Append("{\"advertiser_id\":" + o.advertiser_id.ToString());
            x.Append(",\"start_date\":\"" + o.start_date.ToString("yyyy-MM-dd") + "\"");
            x.Append(",\"end_date\":\"" + o.end_date.ToString("yyyy-MM-dd") + "\"");
            if (o.page != null)
            {
                x.Append(",\"page\":" + o.page.ToString());
            }
            if (o.page_size != null)
            {
                x.Append(",\"page_size\":" + o.page_size.ToString());
            }
            if (o.group_by != null)
            {
                x.Append(",\"group_by\":" + MyJson.SerializeObject(o.group_by));
            }
            if (o.filtering != null)
            {
                x.Append(",\"filtering\":" + MyJson.SerializeObject((o.filtering)));
            }
            if (o.post_filtering != null)
            {
                x.Append(",\"post_filtering\":" + MyJson.SerializeObject((o.post_filtering)));
            }
            if (!string.IsNullOrEmpty(o.order_field))
            {
                x.Append(",\"order_field\":\"" + o.order_field + "\"");
            }
            if (!string.IsNullOrEmpty(o.order_type))
            {
                x.Append(",\"order_type\":\"" + o.order_type + "\"");
            }
            x.Append("}");
            return x.ToString();
        }
        #endregion
    }
}
