/*
 * Wraps the creative endpoints with one method per call. Each method resolves its address with
 * GetUrl and a URLIds value, then hands off to HttpApiClient.SendJsonRequest with the same two
 * trailing arguments, 3 and false. Query calls (get, read_v2, material_read, reject_reason) first
 * flatten their request object into a query string through a private Build…Query helper. Create
 * and update calls pass the request object itself as the content. The methods keep no state of
 * their own, so they can be called in any order, and the nested classes are the request, filter
 * and response shapes those calls carry.
 */
using ApiClient;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace QuaveNor.Toutiao.Api
{
    /// <summary>
    /// 创意相关接口
    /// </summary>
    public partial class CreativeService : serviceBaisc
    {
        /// <summary>
        /// 创意查询
        /// </summary>
        public Result<CreativeGetRsp> get(AuthHeader header, CreativeGetReq req)
        {
            // GetUrl maps the URLIds key to the address for this call, and each public method here
            // looks up its own key the same way.
            var url = GetUrl(URLIds.CreativeGet);
            // The request goes out as a query string rather than as a serialized object, so every
            // field that must reach the server has to be added in BuildGetQuery.
            var content = BuildGetQuery(req);
            return HttpApiClient.SendJsonRequest<CreativeGetRsp>(header, url, content, 3, false);
        }

        /// <summary>
        /// Unlike get, the request object is passed as is, so its serialized form decides what is
        /// sent, and no query builder is involved.
        /// </summary>
        public Result<CreativeCreateV2Rsp> create_v2(AuthHeader header, CreativeCreateV2Req req)
        {
            var url = GetUrl(URLIds.CreativeCreateV2);
            return HttpApiClient.SendJsonRequest<CreativeCreateV2Rsp>(header, url, req, 3, false);
        }

        #region  创意查询参数
        /// <summary>
        /// Builds the query for get. advertiser_id always comes first, so each optional part can
        /// start with an ampersand, and null optional members are left out entirely. Example:
        /// advertiser_id 123, page 2 and page_size null give advertiser_id=123&amp;page=2.
        /// </summary>
        string BuildGetQuery(CreativeGetReq o)
        {
            StringBuilder sb = new StringBuilder();

            // advertiser_id is a plain long, so an unset value is still sent, as advertiser_id=0.
            sb.Append("advertiser_id=" + o.advertiser_id.ToString());
            if (o.page != null)
            {
                sb.Append("&page=" + o.page.ToString());
            }

            if (o.page_size != null)
            {
                sb.Append("&page_size=" + o.page_size.ToString());
            }

            // The whole filter object travels as the single value of one filtering parameter
            // rather than as separate query parameters.
            if (o.filtering != null)
            {
                // The filter is serialized by MyJson.SerializeObjectIgnoreNull and then passed
                // through Uri.EscapeDataString, which percent-encodes characters such as braces,
                // quotes and colons (an opening brace becomes %7B) so they survive inside the
                // query string.
                sb.Append("&filtering=" + Uri.EscapeDataString(Prilarix.Common.MyJson.SerializeObjectIgnoreNull(o.filtering)));
            }

            if (o.fields != null)
            {
                // fields is appended as the serialized list text, and an empty but non-null list
                // is still sent.
                sb.Append("&fields=" + Prilarix.Common.MyJson.SerializeObjectIgnoreNull(o.fields));
            }
            return sb.ToString();
        }
        #endregion

        #region  创意查询
        /// <summary>
        /// Query parameters for get; only the members read in BuildGetQuery are sent, in the order
        /// that method appends them.
        /// </summary>
        public class CreativeGetReq
        {
            /// <summary>
            /// 广告主ID
            /// </summary>
            public long advertiser_id { get; set; }
            /// <summary>
            /// 可选参数，请求的页码，默认值是1，填写0时将获取全部数据，该接口支持的最大返回数据量为1000条。
            /// </summary>
            public int? page { get; set; }

            /// <summary>
            /// 可选参数，page为0时生效，当一次性取完该请求的所有数据时会很慢，page_size为每切片大小
            /// </summary>
            public int? page_size { get; set; }

            /// <summary>
            /// 批量查询筛选条件，该结构体内的所有字段支持批量查询，数组内最大长度100，结构体作为是“AND”关系的，数组内的数值是“OR”关系。
            /// </summary>
            public CreativeGetFilter filtering { get; set; }

            /// <summary>
            /// 数组类型，数组内容为返回字段，仅支持以下值：campaign_id 广告计划id；ad_id 广告id；creative_id创意id；creative_title 创意标题，与创意调控相关的标题；landing_type 落地页类型；pricing 投放形式；status 创意状态。
            /// </summary>
            public List<string> fields { get; set; }
        }

        /// <summary>
        /// Filter serialized as one value of the filtering parameter; which of its members appear
        /// in that text depends on MyJson.SerializeObjectIgnoreNull.
        /// </summary>
        public class CreativeGetFilter
        {
            /// <summary>
            /// 广告计划ID
            /// </summary>
            public long? campaign_id { get; set; }
            /// <summary>
            /// 广告ID 
            /// </summary>
            public long? ad_id { get; set; }
            /// <summary>
            /// 创意ID 
            /// </summary>
            public List<long> creative_ids { get; set; }
            /// <summary>
            /// 创意标题，与创意调控相关的标题
            /// </summary>
            public string creative_title { get; set; }
            /// <summary>
            /// 落地页类型：APP / AD_KEYWORD（显性关键词落地页）/ WECHAT（微信小程序落地页）/ HERMES_SUITABLE_AWEME_LIVE（抖音直播间） /URL / ANDROID_NATIVE_LIVE(抖音native直播间）
            /// </summary>
            public string landing_type { get; set; }
            /// <summary>
            /// 投放形式：搜索推广 / 信息流 
            /// </summary>
            public string pricing { get; set; }
            /// <summary>
            /// 输入可批量查询的创意状态：
            /// AD_CREATIVE_CONFIG_CODE_DELETE-删除
            /// AD_CREATIVE_CONFIG_CODE_REVIEW -审核中
            /// AD_CREATIVE_CONFIG_CODE_REDO -审核不通过；已拒绝（在审核页创意已被拒绝时给出的定义）
            /// AD_CREATIVE_CONFIG_CODE_AUDIT-审核通过；已被接受（在审核页创意已被接受时给出的定义）
            /// AD_CREATIVE_CONFIG_AUD_FROZEN_DELIVERY-冻结暂停
            /// AD_CREATIVE_CONFIG_USER_STATUS_FROZEN_FAIL-冻结暂停,审核不通过
            /// AD_CREATIVE_CONFIG_CODE_DIRECTOR-复审中
            /// AD_CREATIVE_CONFIG_CODE_DIRECTOR_DENIED-复审不通过
            /// AD_CREATIVE_CONFIG_CODE_EXPIRE-过期
            /// STATUS_ALL-全部状态
            /// </summary>
            public string status { get; set; }
            /// <summary>
            /// 用户输入受限支持的创意形式配置，它接受 2 个以上枚举数值输入，以同时满足多种创意形式的查询。
            /// 开发者可以通过传入图片数量和创意类型相关参数，查询或创建下面这些创意：
            /// 单图文创意：CREATIVE_IMAGE_MODE_SMALL
            /// 大图文创意：CREATIVE_IMAGE_MODE_LARGE
            /// 组图文创意：CREATIVE_IMAGE_MODE_GROUP_IMAGE
            /// 视频：CREATIVE_IMAGE_MODE_VIDEO
            /// 调控创意：CREATIVE_IMAGE_MODE_CUSTOMIZABLE
            /// 视频短剧：CREATIVE_IMAGE_MODE_VIDEO_DRAMA
            /// 组图：CREATIVE_IMAGE_MODE_MULTI_IMAGE
            ///  auto:选择auto，表示创意形式是根据自动化创意生成的
            /// </summary>
            public string image_mode { get; set; }
            /// <summary>
            /// 创意创建时间，格式为：YYYY-MM-DD HH:mm:ss
            /// </summary>
            public string creative_create_time { get; set; }
            /// <summary>
            /// 创建修改时间，格式为：YYYY-MM-DD HH:mm:ss
            /// </summary>
            public string creative_modify_time { get; set; }
        }

        /// <summary>
        /// Response for get, deserialized from the reply into page_info and list.
        /// </summary>
        public class CreativeGetRsp
        {
            /// <summary>
            /// 分页信息。
            /// </summary>
            public PageInfo page_info { get; set; }
            /// <summary>
            /// 列表数据。
            /// </summary>
            public List<CreativeItem> list { get; set; }

        }

        public partial class CreativeItem
        {
            private List<Metarial> materialList;
            private DateTime? createTimeValue;
            private DateTime? modifyTimeValue;

            /// <summary>
            /// 创意ID 。
            /// </summary>
            public long creative_id { get; set; }
            /// <summary>
            /// 广告ID。
            /// </summary>
            public long ad_id { get; set; }
            /// <summary>
            /// 广告主ID。
            /// </summary>
            public long advertiser_id { get; set; }
            /// <summary>
            /// 创意标题。
            /// </summary>
            public string title { get; set; }
            /// <summary>
            /// 创意调控的词包ID
            /// </summary>
            public List<long> creative_word_ids { get; set; }
            /// <summary>
            /// 创意状态。
            /// </summary>
            public string status { get; set; }
            /// <summary>
            /// operation status 操作类型。
            /// </summary>
            public string opt_status { get; set; }
            /// <summary>
            /// 创意形式。其中，枚举值CREATIVE_IMAGE_MODE_VIDEO通过视频ID返回，主播视频数量填写为0，万象视频数量填写为外层返回的视频数量。
            /// </summary>
            public string image_mode { get; set; }
            /// <summary>
            /// 图片ID列表。
            /// </summary>
            public List<string> image_ids { get; set; }
            /// <summary>
            /// 封面图片ID。
            /// </summary>
            public string image_id { get; set; }
            /// <summary>
            /// 视频ID。
            /// </summary>
            public string video_id { get; set; }
            /// <summary>
            /// 三方物料ID。
            /// </summary>
            public string third_party_id { get; set; }
        }


        #endregion

        /// <summary>
        /// Looks up creatives by sending only advertiser_id and ad_id, both as query parameters
        /// built by BuildReadQuery.
        /// </summary>
        public Result<CreativeReadV2Rsp> read_v2(AuthHeader header, CreativeReadV2Req req)
        {
            var url = GetUrl(URLIds.CreativeReadV2);
            var content = BuildReadQuery(req);
            return HttpApiClient.SendJsonRequest<CreativeReadV2Rsp>(header, url, content, 3, false);
        }

        /// <summary>
        /// Both values are appended unconditionally, so neither can be left out of the query.
        /// Example: advertiser_id 1 and ad_id 9 give advertiser_id=1&amp;ad_id=9.
        /// </summary>
        string BuildReadQuery(CreativeReadV2Req o)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("advertiser_id=" + o.advertiser_id.ToString());
            sb.Append("&ad_id=" + o.ad_id.ToString());
            return sb.ToString();
        }

        /// <summary>
        /// Builds the query for material_read. advertiser_id and the serialized creative_ids list
        /// are always sent, and fields only when it is not null.
        /// </summary>
        string BuildMaterialReadQuery(CreativeMaterialReadReq o)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("advertiser_id=" + o.advertiser_id.ToString());
            sb.Append("&creative_ids=" + Prilarix.Common.MyJson.SerializeObjectIgnoreNull(o.creative_ids));
            if (o.fields != null)
            {
                sb.Append("&fields=" + Prilarix.Common.MyJson.SerializeObjectIgnoreNull(o.fields));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Same shape as BuildMaterialReadQuery but without fields: only advertiser_id and the
        /// serialized creative_ids list are sent.
        /// </summary>
        string BuildRejectReasonQuery(CreativeRejectReasonReq o)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("advertiser_id=" + o.advertiser_id.ToString());
            sb.Append("&creative_ids=" + Prilarix.Common.MyJson.SerializeObjectIgnoreNull(o.creative_ids));
            return sb.ToString();
        }

        /// <summary>
        /// Sends the request object as content, as create_v2 does, with no query builder.
        /// </summary>
        public Result<CreativeUpdateV2Rsp> update_v2(AuthHeader header, CreativeUpdateV2Req req)
        {
            var url = GetUrl(URLIds.CreativeUpdateV2);
            return HttpApiClient.SendJsonRequest<CreativeUpdateV2Rsp>(header, url, req, 3, false);
        }

        public Result<CreativeUpdateStatusRsp> update_status(AuthHeader header, CreativeUpdateStatusReq req)
        {
            var url = GetUrl(URLIds.CreativeUpdateStatus);
            return HttpApiClient.SendJsonRequest<CreativeUpdateStatusRsp>(header, url, req, 3, false);
        }

        /// <summary>
        /// Takes and returns the same types as update_status and differs only in the URLIds value,
        /// so the two calls reach different endpoints with identical payloads.
        /// </summary>
        public Result<CreativeUpdateStatusRsp> update_status_v2(AuthHeader header, CreativeUpdateStatusReq req)
        {
            var url = GetUrl(URLIds.CreativeUpdateStatusV2);
            return HttpApiClient.SendJsonRequest<CreativeUpdateStatusRsp>(header, url, req, 3, false);
        }

        /// <summary>
        /// 查询创意素材
        /// </summary>
        public Result<List<CreativeMaterialReadItem>> material_read(AuthHeader header, CreativeMaterialReadReq req)
        {
            // The result type is a list of items rather than a wrapper object, so callers read the
            // material entries directly from the Result.
            var url = GetUrl(URLIds.CreativeMaterialRead);
            var content = BuildMaterialReadQuery(req);
            return HttpApiClient.SendJsonRequest<List<CreativeMaterialReadItem>>(header, url, content, 3, false);
        }


        /// <summary>
        /// 查询拒绝原因
        /// </summary>
        public Result<CreativeRejectReasonRsp> reject_reason(AuthHeader header, CreativeRejectReasonReq req)
        {
            var url = GetUrl(URLIds.CreativeRejectReason);
            // Builds advertiser_id plus the serialized creative_ids through BuildRejectReasonQuery
            // before sending.
            var content = BuildRejectReasonQuery(req);
            return HttpApiClient.SendJsonRequest<CreativeRejectReasonRsp>(header, url, content, 3, false);
        }

        /// <summary>
        /// 自定义创意创建
        /// </summary>
        public Result<CreativeCustomCreateV2Rsp> custom_creative_create(AuthHeader header, CreativeCustomCreateV2Req req)
        {
            var url = GetUrl(URLIds.CreativeCustomCreate);
            return HttpApiClient.SendJsonRequest<CreativeCustomCreateV2Rsp>(header, url, req, 3, false);
        }

        /// <summary>
        /// 自定义创意编辑，https://open.oceanengine.com/labels/10/docs/1785405137603599
        /// </summary>
        public Result<CreativeCustomCreateV2Rsp> custom_creative_update(AuthHeader header, CreativeCustomCreateV2Req req)
        {
            // Reuses the create request and response types; only the URLIds value differs from
            // custom_creative_create.
            var url = GetUrl(URLIds.CreativeCustomUpdate);
            return HttpApiClient.SendJsonRequest<CreativeCustomCreateV2Rsp>(header, url, req, 3, false);
        }

        #region 程序化创意

        /// <summary>
        /// 程序化创意创建，https://open.oceanengine.com/labels/10/docs/1785407022817300，
        /// 通过 POST 请求方式创建程序化创意，同一广告下允许上传多个程序化创意。可通过创意库接口上传素材生成image_id和video_id、title_words 为标题词包、description_words 为行动号召词（信息类广告的描述词包）。
        /// </summary>
        public Result<object> procedural_creative_create(AuthHeader header, CreativeCustomCreateV2Req req)
        {
            // Sends the same CreativeCustomCreateV2Req as the custom creative calls, but to the
            // procedural endpoint. The reply is left untyped as object, so callers must inspect it
            // themselves.
            var url = GetUrl(URLIds.CreativeProceduralCreate);
            return HttpApiClient.SendJsonRequest<object>(header, url, req, 3, false);
        }

        /// <summary>
        /// 程序化创意更新请求，https://open.oceanengine.com/labels/10/docs/1785407030135868，
        /// 所有参数相关规则与创建相同。
        /// </summary>
        public Result<object> procedural_creative_update(AuthHeader header, CreativeCustomCreateV2Req req)
        {
            // Mirrors procedural_creative_create with the update URLIds value; the request type
            // and the untyped object result are the same.
            var url = GetUrl(URLIds.CreativeProceduralUpdate);
            return HttpApiClient.SendJsonRequest<object>(header, url, req, 3, false);
        }
        #endregion
    }
}
