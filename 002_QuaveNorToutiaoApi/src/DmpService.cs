/*
 * Wraps a set of remote data-management endpoints: each public method resolves its endpoint URL
 * from a DmpEnum value through GetApiUrl and hands an AuthHeader plus a payload to HttpApiClient,
 * returning its typed Result. Three kinds of payload are sent: a multipart upload for the data
 * file, the request object itself for calls that create or change something, and a hand-built
 * query string for the three read calls. The nested classes are the request and response shapes.
 * Their fields chain the calls: the upload response's file_path feeds the file_paths lists of
 * create and update, and the returned data_source_id or custom_audience_id keys later calls.
 */
using ApiClient;
using QuaveNor.Toutiao;
using Prilarix.Common;
using QuaveNor.Toutiao;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using static QuaveNor.Toutiao.ETouTiao.Dmp;
namespace QuaveNor.Toutiao.Api
{
    /// <summary>
    /// 巨量Dmp API，数据接入全链路封装，基于V3接口方案
    /// </summary>
    public class DmpService : serviceBaisc
    {
        /// <summary>
        /// 提交DMP待接入数据源文件
        /// </summary>
        public Result<DmpDataSourceFileUploadRsp> data_source_file_upload(AuthHeader header, DmpDataSourceFileUploadReq req)
        {
            // Unlike every other call this goes through UploadFile with a multipart body from
            // BuildFileUpload, so the JSON request object is never sent; if the local file is
            // absent the request still goes out, carrying only advertiser_id.
            return HttpApiClient.UploadFile<DmpDataSourceFileUploadRsp>(header, GetApiUrl(DmpEnum.data_source_file_upload_v30.GetValue()), this.BuildFileUpload(req));
        }

        /// <summary>
        /// 新建DMP用户数据源
        /// </summary>
        public Result<DmpDataSourceCreateRsp> data_source_create(AuthHeader header, DmpDataSourceCreateReq req)
        {
            // The whole request object is passed as the payload, so every property, including an
            // unset data_source_type, is handed to the client; the data_source_id in the response
            // is the key that update and read take.
            return HttpApiClient.SendJsonRequest<DmpDataSourceCreateRsp>(header, GetApiUrl(DmpEnum.data_source_create_v30.GetValue()), req, 3, false);
        }

        /// <summary>
        /// 更新DMP用户数据源
        /// </summary>
        public Result<object> data_source_update(AuthHeader header, DmpDataSourceUpdateReq req)
        {
            // Typed as object because no field of the reply is read here; success or failure
            // travels only through the Result wrapper.
            return HttpApiClient.SendJsonRequest<object>(header, GetApiUrl(DmpEnum.data_source_update_v30.GetValue()), req, 3, false);
        }

        /// <summary>
        /// 查询数据源
        /// </summary>
        public Result<DmpDataSourceReadRsp> data_source_read(AuthHeader header, DmpDataSourceReadReq req)
        {
            // The request object is not sent as is; it is flattened into a query string first,
            // because data_source_id_list must become a single JSON-text value.
            return HttpApiClient.SendJsonRequest<DmpDataSourceReadRsp>(header, GetApiUrl(DmpEnum.data_source_read_v30.GetValue()), this.BuildDataSourceReadQuery(req), 3, false);
        }

        /// <summary>
        /// 查询人群包
        /// </summary>
        public Result<DmpDataCustomAudienceRsp> custom_audience_select(AuthHeader header, DmpDataCustomAudienceSelectReq req)
        {
            // Paging goes through the optional offset and limit, which
            // BuildCustomAudienceSelectQuery adds only when they are set; the response's offset
            // and total_num let a caller tell whether another page remains.
            return HttpApiClient.SendJsonRequest<DmpDataCustomAudienceRsp>(header, GetApiUrl(DmpEnum.custom_audience_select_v30.GetValue()), this.BuildCustomAudienceSelectQuery(req), 3, false);
        }

        /// <summary>
        /// 查询人群包详情
        /// </summary>
        public Result<DmpDataCustomAudienceRsp> custom_audience_read(AuthHeader header, DmpDataCustomAudienceReadReq req)
        {
            // Shares DmpDataCustomAudienceRsp with the select call, so a caller reads
            // custom_audience_list the same way whether it listed audiences by page or asked for
            // specific ids.
            return HttpApiClient.SendJsonRequest<DmpDataCustomAudienceRsp>(header, GetApiUrl(DmpEnum.custom_audience_read_v30.GetValue()), this.BuildCustomAudienceReadQuery(req), 3, false);
        }

        /// <summary>
        /// 发布人群包
        /// </summary>
        public Result<object> custom_audience_publish(AuthHeader header, DmpDataCustomAudiencePublishReq req)
        {
            return HttpApiClient.SendJsonRequest<object>(header, GetApiUrl(DmpEnum.custom_audience_publish_v30.GetValue()), req, 3, false);
        }

        /// <summary>
        /// 推送人群包
        /// </summary>
        public Result<object> custom_audience_push_v2(AuthHeader header, DmpDataCustomAudiencePushV2Req req)
        {
            // target_advertiser_ids lists the accounts that receive the audience named by
            // custom_audience_id, which belongs to advertiser_id.
            return HttpApiClient.SendJsonRequest<object>(header, GetApiUrl(DmpEnum.custom_audience_push_v30.GetValue()), req, 3, false);
        }

        /// <summary>
        /// 删除人群包
        /// </summary>
        public Result<DmpDataCustomAudienceDeleteRsp> custom_audience_delete(AuthHeader header, DmpDataCustomAudienceDeleteReq req)
        {
            // The response carries only the id of the deleted audience, so a caller can check it
            // against the one it asked to delete.
            return HttpApiClient.SendJsonRequest<DmpDataCustomAudienceDeleteRsp>(header, GetApiUrl(DmpEnum.custom_audience_delete_v30.GetValue()), req, 3, false);
        }

        /// <summary>
        /// 创建人群包-user侧相似
        /// </summary>
        public Result<DmpDataCustomAudienceLookalikeRsp> custom_audience_lookalike(AuthHeader header, DmpDataCustomAudienceLookalikeReq req)
        {
            // Builds a new audience from the seed audience in custom_audience_id; the new id comes
            // back in the response and can then be published or pushed like any other.
            return HttpApiClient.SendJsonRequest<DmpDataCustomAudienceLookalikeRsp>(header, GetApiUrl(DmpEnum.custom_audience_lookalike_v30.GetValue()), req, 3, false);
        }

        /// <summary>
        /// 创建人群包 - 集合计算
        /// </summary>
        public Result<DmpDataCustomAudienceCalcRsp> custom_audience_calc(AuthHeader header, DmpDataCustomAudienceCalcReq req)
        {
            // The audiences listed in union_ids are combined into one new audience, whose id is
            // returned.
            return HttpApiClient.SendJsonRequest<DmpDataCustomAudienceCalcRsp>(header, GetApiUrl(DmpEnum.custom_audience_calc_v30.GetValue()), req, 3, false);
        }

        /// <summary>
        /// 创建人群包 - 规则计算
        /// </summary>
        public Result<DmpDataCustomAudienceRuleRsp> custom_audience_rule(AuthHeader header, DmpDataCustomAudienceRuleReq req)
        {
            // The new audience is defined by the profiles rules rather than by an uploaded file;
            // is_publish_auto is nullable, so leaving it null keeps it at whatever value the
            // client writes for null.
            return HttpApiClient.SendJsonRequest<DmpDataCustomAudienceRuleRsp>(header, GetApiUrl(DmpEnum.custom_audience_rule_v30.GetValue()), req, 3, false);
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        private HttpUpload BuildFileUpload(DmpDataSourceFileUploadReq o)
        {
            // Builds the multipart form: advertiser_id is always added, while the file and its
            // signature are added only together.
            HttpUpload httpUpload = new HttpUpload();
            httpUpload.SetFieldValue("advertiser_id", o.advertiser_id.ToString());
            // Checking first means a bad path gives a form without a file rather than a failure
            // while reading it; the caller learns of the problem only from the remote reply.
            if (System.IO.File.Exists(o.file))
            {
                // The file is always labelled application/zip, whatever its extension, so the
                // caller must pass an archive.
                httpUpload.SetFieldValue("file", o.file, "application/zip");
                // The signature is computed here from the file's bytes by MyMD5.GetFileMD5, so the
                // request's own file_signature property is never read.
                httpUpload.SetFieldValue("file_signature", Prilarix.Common.MyMD5.GetFileMD5(o.file));
            }
            return httpUpload;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string BuildDataSourceReadQuery(DmpDataSourceReadReq o)
        {
            StringBuilder stringBuilder = new StringBuilder();
            // For advertiser_id 42 and ids "a" and "b" the result is
            // advertiser_id=42&data_source_id_list= followed by the JSON array text of those ids;
            // the pairs are joined with a bare ampersand and no escaping is added here.
            stringBuilder.Append("advertiser_id=" + o.advertiser_id.ToString());
            stringBuilder.Append("&data_source_id_list=" + Prilarix.Common.MyJson.SerializeObject(o.data_source_id_list, ""));
            return stringBuilder.ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string BuildCustomAudienceSelectQuery(DmpDataCustomAudienceSelectReq o)
        {
            StringBuilder stringBuilder = new StringBuilder();
            // advertiser_id and select_type are always written, because they are non-nullable;
            // select_type 0 is written as 0, not dropped.
            stringBuilder.Append("advertiser_id=" + o.advertiser_id.ToString());
            stringBuilder.Append("&select_type=" + o.select_type.ToString());
            // A null value is left out of the string entirely rather than sent empty. For
            // advertiser_id 5, select_type 1, offset null and limit 10 the result is
            // advertiser_id=5&select_type=1&limit=10; with offset 20 as well it becomes
            // advertiser_id=5&select_type=1&offset=20&limit=10.
            if (o.offset.HasValue)
            {
                // On a nullable that has a value, ToString yields the plain number, so offset 20
                // is written as 20.
                stringBuilder.Append("&offset=" + o.offset.ToString());
            }
            if (o.limit.HasValue)
            {
                stringBuilder.Append("&limit=" + o.limit.ToString());
            }
            return stringBuilder.ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string BuildCustomAudienceReadQuery(DmpDataCustomAudienceReadReq o)
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("advertiser_id=" + o.advertiser_id.ToString());
            // The id list is written as JSON text in the same way as the data source read query,
            // so ids 7 and 8 give advertiser_id=... &custom_audience_ids= followed by the array
            // [7,8].
            stringBuilder.Append("&custom_audience_ids=" + Prilarix.Common.MyJson.SerializeObject(o.custom_audience_ids, ""));
            return stringBuilder.ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DmpService()
        {

        }

        /// <summary>
        /// file is a path on the local disk that BuildFileUpload reads; file_signature here is not
        /// used, since the signature is always recomputed from the file.
        /// </summary>
        public class DmpDataSourceFileUploadReq
        {
            public long advertiser_id { get; set; }
            public string file { get; set; }
            public string file_signature { get; set; }
        }

        /// <summary>
        /// Only file_path is mapped from the reply; that value is what goes into the file_paths
        /// list of a create or update request.
        /// </summary>
        public class DmpDataSourceFileUploadRsp
        {
            /// <summary>
            /// DMP侧文件存储的路径
            /// </summary>
            public string file_path { get; set; }
        }

        public class DmpDataSourceCreateReq
        {
            public long advertiser_id { get; set; }
            public string data_source_name { get; set; }
            public string description { get; set; }
            /// <summary>
            /// https://open.oceanengine.com/labels/7/docs/1696710632109063#_DataFormat
            /// </summary>
            public int data_format { get; set; }
            /// <summary>
            /// https://open.oceanengine.com/labels/7/docs/1696665496974340
            /// </summary>
            public int file_storage_type { get; set; }
            /// <summary>
            /// A list, so the result of several uploads can be joined into one data source.
            /// </summary>
            public List<string> file_paths { get; set; }
            /// <summary>
            /// 默认是自有人群包“DEFAULT_PERSONA”
            /// </summary>
            public string data_source_type { get; set; }
        }

        /// <summary>
        /// The id is a string here and in the other data source classes, while audience ids are
        /// long.
        /// </summary>
        public class DmpDataSourceCreateRsp
        {
            public string data_source_id { get; set; }
        }

        /// <summary>
        /// Like the create request but keyed by an existing data_source_id; operation_type picks
        /// what the listed files do to it.
        /// </summary>
        public class DmpDataSourceUpdateReq
        {
            public long advertiser_id { get; set; }
            public string data_source_id { get; set; }
            /// <summary>
            /// https://open.oceanengine.com/labels/7/docs/1696676703326220#_OperationType
            /// </summary>
            public int operation_type { get; set; }
            /// <summary>
            /// https://open.oceanengine.com/labels/7/docs/1696710632109063#_DataFormat
            /// </summary>
            public int data_format { get; set; }
            /// <summary>
            /// https://open.oceanengine.com/labels/7/docs/1696665496974340#_FileStorageType
            /// </summary>
            public int file_storage_type { get; set; }
            public List<string> file_paths { get; set; }
        }

        /// <summary>
        /// The ids are not sent as separate parameters; BuildDataSourceReadQuery turns the list
        /// into one JSON value.
        /// </summary>
        public class DmpDataSourceReadReq
        {
            public long advertiser_id { get; set; }
            public List<string> data_source_id_list { get; set; }
        }

        public class DmpDataSourceReadRsp
        {
            /// <summary>
            /// Holds one item for each data source found.
            /// </summary>
            public List<DmpDataSourceReadItem> data_list { get; set; }
        }

        public class DmpDataSourceReadItem
        {
            public string name { get; set; }
            public string data_source_id { get; set; }
            public string description { get; set; }
            /// <summary>
            /// https://open.oceanengine.com/labels/7/docs/1696676703326220#_DmpDataSourceStatus
            /// </summary>
            public int status { get; set; }
            /// <summary>
            /// 覆盖人群量
            /// </summary>
            public long cover_num { get; set; }
            /// <summary>
            /// 上传数
            /// </summary>
            public long upload_num { get; set; }
            /// <summary>
            /// These times are nullable DateTime values, while Audience and CustomAudience keep
            /// their times as strings, so the two shapes parse dates differently.
            /// </summary>
            public DateTime? create_time { get; set; }
            public DateTime? modify_time { get; set; }
            public long? lastest_published_change_log_id { get; set; }
            public DateTime? lastest_published_time { get; set; }
            public string data_source_type { get; set; }
            public List<ChangeLog> change_logs { get; set; }
            /// <summary>
            /// The audience linked to this data source, in the fuller Audience shape rather than
            /// CustomAudience.
            /// </summary>
            public Audience default_audience { get; set; }
        }

        /// <summary>
        /// One entry of a data source's history; the lastest_published_change_log_id on the item
        /// refers to one of these change_log_id values.
        /// </summary>
        public class ChangeLog
        {
            public long change_log_id { get; set; }
            public DateTime? create_time { get; set; }
            public DateTime? modify_time { get; set; }
            public int action { get; set; }
            public List<string> file_paths { get; set; }
            public int status { get; set; }
            /// <summary>
            /// file_storage_type and data_format are strings here although the create and update
            /// requests send them as int, so values read back cannot be copied into a request
            /// without conversion.
            /// </summary>
            public string file_storage_type { get; set; }
            public string data_format { get; set; }
            public string message { get; set; }
        }

        /// <summary>
        /// Unlike CustomAudience, every count and status here is non-nullable, so a missing field
        /// comes back as 0.
        /// </summary>
        public class Audience
        {
            public long advertiser_id { get; set; }
            public long custom_audience_id { get; set; }
            public string name { get; set; }
            public int custom_type { get; set; }
            public int source { get; set; }
            public int status { get; set; }
            public int push_status { get; set; }
            /// <summary>
            /// 人群包量(用户数)
            /// </summary>
            public long upload_num { get; set; }
            /// <summary>
            /// 覆盖量
            /// </summary>
            public long cover_num { get; set; }
            /// <summary>
            /// Dates are left as raw strings; any parsing is up to the caller.
            /// </summary>
            public string expiry_date { get; set; }
            public string create_time { get; set; }
            public string modify_time { get; set; }
            public int isdel { get; set; }
            public int calculate_sub_type { get; set; }
            public int calculate_type { get; set; }
            public string data_source_id { get; set; }
            public string tag { get; set; }
            public string third_party_info { get; set; }
            public string delivery_status { get; set; }
        }

        /// <summary>
        /// Turned into a query string by BuildCustomAudienceSelectQuery rather than serialized as
        /// an object.
        /// </summary>
        public class DmpDataCustomAudienceSelectReq
        {
            public long advertiser_id { get; set; }
            /// <summary>
            /// 1表示根据人群包创建时间倒序排序；2表示根据人群创建时间正序排序；
            /// </summary>
            public int select_type { get; set; }
            /// <summary>
            /// 翻页时的偏移量，表示本次查询时从第几个数据开始查询。从 0 开始
            /// </summary>
            public long? offset { get; set; }
            /// <summary>
            /// 本次查询获取的数据量，最大为 10.
            /// </summary>
            public int? limit { get; set; }
        }

        /// <summary>
        /// Shared by the select and read calls; offset and total_num are nullable, so a reply
        /// without paging data leaves them null instead of 0.
        /// </summary>
        public class DmpDataCustomAudienceRsp
        {
            public List<CustomAudience> custom_audience_list { get; set; }
            public long? offset { get; set; }
            public long? total_num { get; set; }
        }

        public class CustomAudience
        {
            public long custom_audience_id { get; set; }
            public int isdel { get; set; }
            /// <summary>
            /// 数据源id，官方将token提取存储了。这里为提交文件后的返回值。
            /// </summary>
            public string data_source_id { get; set; }
            public string name { get; set; }
            public string source { get; set; }
            /// <summary>
            /// Counts and statuses in this class are nullable, so a field absent from a reply stays
            /// null rather than reading as 0.
            /// </summary>
            public int? status { get; set; }
            public string delivery_status { get; set; }
            public long? cover_num { get; set; }
            public long? upload_num { get; set; }
            public string tag { get; set; }
            public long? push_status { get; set; }
            public string create_time { get; set; }
            public string modify_time { get; set; }
            public string third_party_info { get; set; }
        }

        public class DmpDataCustomAudienceReadReq
        {
            public long advertiser_id { get; set; }
            /// <summary>
            /// Becomes a JSON array in the query string, not repeated parameters.
            /// </summary>
            public List<long> custom_audience_ids { get; set; }
        }

        public class DmpDataCustomAudiencePublishReq
        {
            public long advertiser_id { get; set; }
            public long custom_audience_id { get; set; }
        }

        public class DmpDataCustomAudiencePushV2Req
        {
            public long advertiser_id { get; set; }
            public long custom_audience_id { get; set; }
            /// <summary>
            /// The list holds the receiving accounts; advertiser_id is the account that owns the
            /// audience.
            /// </summary>
            public List<long> target_advertiser_ids { get; set; }
        }

        public class DmpDataCustomAudienceDeleteReq
        {
            public long advertiser_id { get; set; }
            public long custom_audience_id { get; set; }
        }

        public class DmpDataCustomAudienceDeleteRsp
        {
            public long custom_audience_id { get; set; }
        }

        public class DmpDataCustomAudienceLookalikeReq
        {
            public long advertiser_id { get; set; }
            public long custom_audience_id { get; set; }
            public string tag { get; set; }
            public string name { get; set; }
            public long lookalike_num { get; set; }
            public string platform { get; set; }
            public int is_contain_seed { get; set; }
            public List<string> app_platform { get; set; }
        }

        public class DmpDataCustomAudienceLookalikeRsp
        {
            public long custom_audience_id { get; set; }
        }

        public class DmpDataCustomAudienceCalcReq
        {
            public long advertiser_id { get; set; }
            public string tag { get; set; }
            public string name { get; set; }
            /// <summary>
            /// The ids of the existing audiences that are combined into the new one.
            /// </summary>
            public List<long> union_ids { get; set; }
        }

        public class DmpDataCustomAudienceCalcRsp
        {
            public long custom_audience_id { get; set; }
        }

        public class DmpDataCustomAudienceRuleReq
        {
            public long advertiser_id { get; set; }
            public string tag { get; set; }
            public string name { get; set; }
            public string profile_type { get; set; }
            /// <summary>
            /// Each entry is one rule for the new audience.
            /// </summary>
            public List<profiles> profiles { get; set; }
            public int? is_publish_auto { get; set; }
        }

        public class profiles
        {
            public string behavior_code { get; set; }
            public string days { get; set; }
            public string dpa_id { get; set; }
            public string brand_id { get; set; }
            public string travel_id { get; set; }
            public string subject { get; set; }
            public List<long> ad_ids { get; set; }
            /// <summary>
            /// Despite the singular name this is a list of account ids.
            /// </summary>
            public List<long> advertiser_id { get; set; }
            public string action { get; set; }
            public int? custom { get; set; }
            public string start_time { get; set; }
            public string end_time { get; set; }
            public string frequency_type { get; set; }
            public long? frequency_count { get; set; }
        }

        public class DmpDataCustomAudienceRuleRsp
        {
            public long custom_audience_id { get; set; }
        }

        /// <summary>
        /// One identifier record: the id value, its DataType from the statically imported
        /// ETouTiao.Dmp, a timestamp as a long and a list of tags.
        /// </summary>
        public class IdItem
        {
            public long timestamp { get; set; }
            public DataType dataType { get; set; }
            public string id { get; set; }
            public List<string> tags { get; set; }
        }
    }
}
