using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using ApiClient;
using Newtonsoft.Json.Linq;
using TtDownload = QuaveNor.Toutiao.Download;

namespace QuaveNor.Toutiao.Api
{
    /// <summary>
    /// 直播间数据报表: the live-room reports that the 065 live-room screen asks (the room analysis and
    /// its flow categories). No part holds these requests: written in the form of this service's
    /// report calls, from the fields of the 008 model LiveRoomReport that the 025 handlers store.
    /// The two paths are a choice (the names the model's reports imply).
    /// </summary>
    public partial class ReportService
    {
        public class ReportLiveRoomGetReq
        {
            public long advertiser_id { get; set; }
            public DateTime start_date { get; set; }
            public DateTime end_date { get; set; }
            public int page { get; set; } = 1;
            public int page_size { get; set; } = 100;
        }

        /// <summary>The answer: the rows, each with the model's fields in the API's snake_case names.</summary>
        public class ReportLiveRoomGetRsp
        {
            public List<JObject> list { get; set; }
            public PageInfo page_info { get; set; }
        }

        /// <summary>直播间数据 (by room and day).</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<ReportLiveRoomGetRsp> live_room_attribute_get(AuthHeader header, ReportLiveRoomGetReq req)
        {
            return HttpApiClient.SendJsonRequest<ReportLiveRoomGetRsp>(header, apiV1 + "/report/live_room/attribute/get/", BuildLiveRoomQuery(req), 3, false);
        }

        /// <summary>直播间数据（流量来源）.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<ReportLiveRoomGetRsp> live_room_flow_category_get(AuthHeader header, ReportLiveRoomGetReq req)
        {
            return HttpApiClient.SendJsonRequest<ReportLiveRoomGetRsp>(header, apiV1 + "/report/live_room/flow_category/get/", BuildLiveRoomQuery(req), 3, false);
        }

        private static string BuildLiveRoomQuery(ReportLiveRoomGetReq o)
        {
            return "advertiser_id=" + o.advertiser_id + "&start_date=" + o.start_date.ToString("yyyy-MM-dd") + "&end_date=" + o.end_date.ToString("yyyy-MM-dd")
                + "&page=" + o.page + "&page_size=" + o.page_size;
        }

        /// <summary>
        /// One page of a live-room report (the flow categories when flowCategory, else the room
        /// analysis) for one day, in the form of GetRegion; null when the account has no token.
        /// </summary>
        public ReportPage GetLiveRoom(Auth auth, bool flowCategory, DateTime day, int page = 1)
        {
            var header = Header(auth);
            if (header == null) return null;
            var req = new ReportLiveRoomGetReq { advertiser_id = auth.AccountId, start_date = day, end_date = day, page = page };
            var r = flowCategory ? live_room_flow_category_get(header, req) : live_room_attribute_get(header, req);
            return new ReportPage
            {
                Status = "E" + r.code,
                Report = (r.data?.list ?? new List<JObject>()).Select(i => new ReportRow { Item = i }).ToList(),
                PageInfo = new TtDownload.PageInfo { Page = r.data?.page_info?.page ?? page, TotalPage = r.data?.page_info?.total_page ?? page }
            };
        }
    }
}
