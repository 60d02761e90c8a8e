/*
 * Wraps a set of advertiser-account calls. Each public method chooses an endpoint through _getUrl
 * with an APIConfig.UrlTyp value and supplies either a hand-built query string or a request
 * object. It hands both, with the caller's AuthHeader, to the inherited _request and returns that
 * call's Result typed to one of the nested response classes. Methods that take an account id or an
 * id list fall back to header.accountId when the id is not positive or the list is null or empty,
 * so a caller can query its own account without naming it. Two private helpers assemble the fund
 * query strings from optional request fields.
 */
using System;
using System.Text;
using System.Linq;
using System.Collections.Generic;
using Prilarix.Common;
namespace QuaveNor.Toutiao.Api
{
    /// <summary>
    /// Adds no fields of its own; which account a call targets comes only from the AuthHeader and
    /// the ids or request objects passed in.
    /// </summary>
    public class AdvertiserService: serviceBaisc
    {
        #region /open_api/2/advertiser/info/ 获取广告账户信息
        /// <summary>
        /// Element type of the list that info returns; balance is read as a double and create_time
        /// as a DateTime.
        /// </summary>
        public class AdvertiserInfoRsp
        {
            public long id { get; set; }
            public string name { get; set; }
            public string description { get; set; }
            public string email { get; set; }
            public string contacter { get; set; }
            public string phonenumber { get; set; }
            public string role { get; set; }
            public string status { get; set; }
            public string telephone { get; set; }
            public string address { get; set; }
            public string license_url { get; set; }
            public string license_no { get; set; }
            public string license_province { get; set; }
            public string license_city { get; set; }
            public string company { get; set; }
            public string brand { get; set; }
            public string promotion_area { get; set; }
            public string promotion_center_province { get; set; }
            public string promotion_center_city { get; set; }
            public string first_industry_name { get; set; }
            public string second_industry_name { get; set; }
            public string reason { get; set; }
            public double balance { get; set; }
            public DateTime create_time { get; set; }

        }
        /// <summary>
        /// Fetches account details for a list of ids. A null or empty list is replaced by a
        /// one-element list holding header.accountId, so info(h, null) asks only about h's own
        /// account. The ids, and any field names, are serialized by MyJson.SerializeObject into the
        /// query string.
        /// </summary>
        public Result<List<AdvertiserInfoRsp>> info(
            AuthHeader header,
            List<long> advertiser_ids,
            params string[] fields
        )
        {
            // Replacing the list rather than rejecting it keeps the query non-empty. The null test
            // on fields below is needed because a caller can pass null explicitly for a params
            // array.
            if (advertiser_ids == null || advertiser_ids.Count <= 0)
                advertiser_ids = new List<long> { header.accountId };
            // The fields parameter is appended only when at least one name is given, so
            // info(header, ids) with no extra arguments leaves it out of the query entirely.
            return _request<List<AdvertiserInfoRsp>>(
                   header,
                   _getUrl(APIConfig.UrlTyp.AdvertiserInfo),
                   $"?advertiser_ids={MyJson.SerializeObject(advertiser_ids)}{(fields != null && fields.Length > 0 ? $"&fields={MyJson.SerializeObject(fields)}" : "")}",
                   3
               );
        }
        #endregion

        #region /open_api/2/advertiser/public_info/ 获取公开的广告账户信息
        /// <summary>
        /// Holds AdvertiserPublicInfoItem entries under a property named data.
        /// </summary>
        public class AdvertiserPublicInfoIRsp
        {
            public List<AdvertiserPublicInfoItem> data { get; set; }

        }

        /// <summary>
        /// Public subset of account data: id, name, company and the two industry names.
        /// </summary>
        public class AdvertiserPublicInfoItem
        {
            public long id { get; set; }
            public string name { get; set; }
            public string company { get; set; }
            public string first_industry_name { get; set; }
            public string second_industry_name { get; set; }

            public long Parid { get; set; }//auth_info的账户id，子账户读母账户的
            public string ParName { get; set; }//auth_info的昵称，子账户读母账户的
        }
        /// <summary>
        /// Uses the same defaulting as info, so null or empty ids become the header's account. No
        /// field filter is offered, and the result is typed directly as a list of
        /// AdvertiserPublicInfoItem.
        /// </summary>
        public Result<List<AdvertiserPublicInfoItem>> advertiser_public_info(AuthHeader header,List<long> advertiser_ids=null)
        {
            if (advertiser_ids == null || advertiser_ids.Count <= 0)
                advertiser_ids = new List<long> { header.accountId };
           return _request<List<AdvertiserPublicInfoItem>>(
                header,
                _getUrl(APIConfig.UrlTyp.AdvertiserPublicInfo),
                $"?advertiser_ids={MyJson.SerializeObject(advertiser_ids)}",
                3
            );
        }
        #endregion

        #region /open_api/2/advertiser/qualification/get/ 查询当前账户单项资质审核相关信息
        /// <summary>
        /// Shared response shape: qualification_get, qualification_submit and qualification_create
        /// all return it, so a change here alters what all three read.
        /// </summary>
        public class AdvertiserQualificationGetRsp
        {
            public AdvertiserQualificationGetSubjectItem subject { get; set; }
            public List<AdvertiserQualificationGetOtherItem> others { get; set; }
            public AdvertiserQualificationGetPromotionItem promotion { get; set; }
            public long advertiser_id { get; set; }
            public int status { get; set; }
            public string reject_reason { get; set; }
        }
        /// <summary>
        /// Read-back form of the subject qualification. It carries the same fields as
        /// AdvertiserQualificationSubmitSubjectItem plus status, reject_reason and picture_url, so
        /// a field added to one side has no counterpart on the other until added there too.
        /// </summary>
        public class AdvertiserQualificationGetSubjectItem
        {
            public long qualification_id { get; set; }
            public string company_name { get; set; }
            public int company_type { get; set; }
            public int check_type { get; set; }
            /// <summary>
            /// Same LicenseType type as the submit subject's qualification_type, so a value read
            /// here can be assigned straight into a submit request.
            /// </summary>
            public ETouTiao.Advertiser.LicenseType qualification_type { get; set; }
            public string qualification_code { get; set; }
            public string registered_nation_name { get; set; }
            public string registered_province_name { get; set; }
            public string registered_city_name { get; set; }
            public bool has_effective_date { get; set; }
            public string effective_date { get; set; }
            public string proprietor_name { get; set; }
            public string address { get; set; }
            public int status { get; set; }
            public string reject_reason { get; set; }
            public string attachment_id { get; set; }
            public string picture_url { get; set; }
        }

        /// <summary>
        /// Qualifications other than the subject, each with its own status and reject_reason.
        /// </summary>
        public class AdvertiserQualificationGetOtherItem
        {
            public long qualification_id { get; set; }
            public int status { get; set; }
            public string reject_reason { get; set; }
            public string attachment_id { get; set; }
            public string picture_url { get; set; }
        }
        /// <summary>
        /// Promotion qualification as read back: its content text plus status and reject_reason.
        /// </summary>
        public class AdvertiserQualificationGetPromotionItem
        {
            public long qualification_id { get; set; }
            public int status { get; set; }
            public string content { get; set; }
            public string reject_reason { get; set; }
        }
        /// <summary>
        /// advertiser_id defaults to 0, and any value of 0 or below falls back to header.accountId.
        /// For example, qualification_get(h) sends '?advertiser_id=' plus h.accountId, while
        /// qualification_get(h, 77) sends '?advertiser_id=77'.
        /// </summary>
        public Result<AdvertiserQualificationGetRsp> qualification_get(
            AuthHeader header,
            long advertiser_id = 0
        )
        {
            if (advertiser_id <= 0)
                advertiser_id = header.accountId;
            return _request<AdvertiserQualificationGetRsp>(
                header,
                _getUrl(APIConfig.UrlTyp.AdvertiserQualificationGet),
                $"?advertiser_id={advertiser_id}",
                3
            );
        }
        #endregion

        #region /open_api/2/advertiser/qualification/submit/ 提交账户规范创意单项资质审核申请
        /// <summary>
        /// Sent as an object to _request rather than as a query string. Nothing in
        /// qualification_submit fills in advertiser_id, so the caller must set it.
        /// </summary>
        public class AdvertiserQualificationSubmitReq
        {

            public AdvertiserQualificationSubmitSubjectItem subject { get; set; }
            public List<AdvertiserQualificationSubmitOtherItem> others { get; set; }

            public AdvertiserQualificationSubmitPromotionItem promotion { get; set; }
            public long advertiser_id { get; set; }
        }

        /// <summary>
        /// Input form of the subject qualification: the read-back subject's fields without status,
        /// reject_reason and picture_url.
        /// </summary>
        public class AdvertiserQualificationSubmitSubjectItem
        {
            public long qualification_id { get; set; }
            public string company_name { get; set; }
            public int company_type { get; set; }
            public int check_type { get; set; }
            public ETouTiao.Advertiser.LicenseType qualification_type { get; set; }
            public string qualification_code { get; set; }
            public string registered_nation_name { get; set; }
            public string registered_province_name { get; set; }
            public string registered_city_name { get; set; }
            public bool has_effective_date { get; set; }
            public string effective_date { get; set; }
            public string proprietor_name { get; set; }
            public string address { get; set; }
            public string attachment_id { get; set; }
        }

        /// <summary>
        /// Pairs an existing qualification_id with an attachment_id for submission.
        /// </summary>
        public class AdvertiserQualificationSubmitOtherItem
        {
            public long qualification_id { get; set; }
            public string attachment_id { get; set; }
        }
        /// <summary>
        /// The promotion part of a submit carries only its content text.
        /// </summary>
        public class AdvertiserQualificationSubmitPromotionItem
        {
            public string content { get; set; }
        }

        /// <summary>
        /// Passes req through as it is, with no fallback to header.accountId. The reply is read as
        /// AdvertiserQualificationGetRsp, the same shape qualification_get returns.
        /// </summary>
        public Result<AdvertiserQualificationGetRsp> qualification_submit(
            AuthHeader header,
            AdvertiserQualificationSubmitReq req
        )
        {
            return _request<AdvertiserQualificationGetRsp>(
                header,
                _getUrl(APIConfig.UrlTyp.AdvertiserQualificationSubmit),
                req,
                3
            );
        }
        #endregion

        #region /open_api/2/advertiser/qualification/create 提交特定账户规范创意单项资质审核申请
        /// <summary>
        /// Unlike the submit request, this names the qualification type by a string rather than by
        /// LicenseType.
        /// </summary>
        public class AdvertiserQualificationCreateReq {
            /// <summary>
            /// 账户id
            /// </summary>
            public long advertiser_id { get; set; }
            /// <summary>
            /// 单项资质类型: HE_SHI_YA_LI
            /// </summary>
            public string qualification_type { get; set; }
            /// <summary>
            /// 资质图片编码 用户资质图片素材上传后返回值image_id
            /// </summary>
            public string qualification_img_id { get; set; }
            /// <summary>
            /// 账户主体类型：AD_2_1; 账户为3.0+时传已废弃的AD_LICENCE
            /// </summary>
            public string ad_qualification_type { get; set; }
        }
        /// <summary>
        /// Sends req whole and shares its response type with qualification_get and
        /// qualification_submit. A change to AdvertiserQualificationGetRsp affects all three.
        /// </summary>
        public Result<AdvertiserQualificationGetRsp> qualification_create(
            AuthHeader header,
            AdvertiserQualificationCreateReq req
        )
        {
            return _request<AdvertiserQualificationGetRsp>(
                header,
                _getUrl(APIConfig.UrlTyp.AdvertiserQualificationCreate),
                req,
                3
            );
        }
        #endregion

        #region /open_api/v1.3/advertiser/qualification/select/查询账户规范及创意单项资质审核信息（新版）
        /// <summary>
        /// Response for qualification_select_v2; its entries come back under list.
        /// </summary>
        public class AdvertiserQualificationRsp {
            public List<AdvertiserQualificationItem> list { get; set; }
        }

        public class AdvertiserQualificationItem
        {
            public long qualification_id { get; set; }
            /// <summary>
            /// qualification_type is a plain int here, unlike the LicenseType used by the get and
            /// submit shapes. Values cannot be assigned between the two without a conversion.
            /// </summary>
            public int qualification_type { get; set; }
            public string picture_preview_url { get; set; }
            public int status { get; set; }
            public string reject_reason { get; set; }
            /// <summary>
            /// audit_time is kept as the raw string; no date parsing happens in this class.
            /// </summary>
            public string audit_time { get; set; }
        }

        /// <summary>
        /// Same fallback as qualification_get: 0 or a negative id is replaced by header.accountId
        /// before the query is built.
        /// </summary>
        public Result<AdvertiserQualificationRsp> qualification_select_v2(
            AuthHeader header,
            long advertiser_id = 0
        )
        {
            if (advertiser_id <= 0)
                advertiser_id = header.accountId;
            return _request<AdvertiserQualificationRsp>(
                header,
                _getUrl(APIConfig.UrlTyp.AdvertiserQualificationSelectV2),
                $"?advertiser_id={advertiser_id}",
                3
            );
        }
        #endregion

        #region /open_api/2/advertiser/avatar/submit/ 提交账户头像审核
        /// <summary>
        /// Payload for avatar_submit. advertiser_id is not defaulted there, so it must be set by
        /// the caller.
        /// </summary>
        public class AdvertiserAvatarSubmitReq {
            public long advertiser_id { get; set; }
            public string image_id { get; set; }
            public string source_info { get; set; }
        }
        /// <summary>
        /// A submit reads back only the account id; avatar status and reasons are available through
        /// avatar_get.
        /// </summary>
        public class AdvertiserAvatarSubmitRsp {
            public long advertiser_id { get; set; }
        }
        /// <summary>
        /// Sends req unchanged as the request object.
        /// </summary>
        public Result<AdvertiserAvatarSubmitRsp> avatar_submit(
            AuthHeader header,
            AdvertiserAvatarSubmitReq req
        )
        {
            return _request<AdvertiserAvatarSubmitRsp>(
                    header,
                    _getUrl(APIConfig.UrlTyp.AdvertiserAvatarSubmit),
                    req,
                    3
                );
        }
        #endregion

        #region /open_api/2/advertiser/avatar/get/ 查询特定账户头像信息
        /// <summary>
        /// Statuses are kept as strings, with separate status and reason pairs for the avatar
        /// itself and for source_info.
        /// </summary>
        public class AdvertiserAvatarGetRsp {

            public long advertiser_id { get; set; }
            public string avatar_status { get; set; }
            public string avatar_reason { get; set; }
            public string source_status { get; set; }
            public string source_info { get; set; }
            public string source_reason { get; set; }
            public AvatarInfo avatar_info { get; set; }

        }
        /// <summary>
        /// Image details; height and width are read as doubles.
        /// </summary>
        public class AvatarInfo {
            public string web_uri { get; set; }
            public string audit_web_uri { get; set; }
            public double height { get; set; }
            public double width { get; set; }
        }

        /// <summary>
        /// An advertiser_id of 0 or below, including the default, is replaced by header.accountId.
        /// </summary>
        public Result<AdvertiserAvatarGetRsp> avatar_get(
            AuthHeader header,
            long advertiser_id=0
        )
        {
            if (advertiser_id <= 0)
                advertiser_id = header.accountId;
            return _request<AdvertiserAvatarGetRsp>(
                    header,
                    _getUrl(APIConfig.UrlTyp.AdvertiserAvatarGet),
                    $"?advertiser_id={advertiser_id}",
                    3
                );
        }
        #endregion

        #region /open_api/2/advertiser/fund/get/ 获取账户资金数据
        /// <summary>
        /// All amounts are doubles. Each kind of money has a total and a valid_ counterpart
        /// (balance, cash, grant, return_goods_abs), while return_goods_cost has none.
        /// </summary>
        public class AdvertiserFundGetRsp
        {
            public long advertiser_id { get; set; }
            public string name { get; set; }
            public string email { get; set; }
            public double balance { get; set; }
            public double valid_balance { get; set; }
            public double cash { get; set; }
            public double valid_cash { get; set; }
            public double grant { get; set; }
            public double valid_grant { get; set; }
            public double return_goods_abs { get; set; }
            public double valid_return_goods_abs { get; set; }
            public double return_goods_cost { get; set; }
        }
        /// <summary>
        /// Same id fallback as avatar_get: omitting the id reads the header account's funds.
        /// </summary>
        public Result<AdvertiserFundGetRsp> fund_get(
            AuthHeader header,
            long advertiser_id=0
        )
        {
            if (advertiser_id <= 0)
                advertiser_id = header.accountId;
            return _request<AdvertiserFundGetRsp>(
                    header,
                    _getUrl(APIConfig.UrlTyp.AdvertiserFundGet),
                    $"?advertiser_id={advertiser_id}",
                    3
                );
        }
        #endregion

        #region /open_api/2/advertiser/fund/daily_stat/ 查询账户流水
        /// <summary>
        /// page and page_size are nullable so that leaving them unset drops them from the query
        /// built by fund_daily_stat_query.
        /// </summary>
        public class AdvertiserFundDailyStatReq {
            /// <summary>
            /// 账户id
            /// </summary>
            public long advertiser_id { get; set; }
            /// <summary>
            /// 开始日期
            /// </summary>
            public string start_date { get; set; }
            /// <summary>
            /// 结束日期
            /// </summary>
            public string end_date { get; set; }
            /// <summary>
            /// 页面，从1开始
            /// </summary>
            public int?   page { get; set; }
            /// <summary>
            /// 页面大小
            /// </summary>
            public int?   page_size { get; set; }

        }
        /// <summary>
        /// One page of daily records in list, with a PageInfo alongside for paging.
        /// </summary>
        public class AdvertiserFundDailyStatRsp {
            public List<AdvertiserFundDailyItem> list { get; set; }
            public PageInfo page_info { get; set; }
        }
        public class AdvertiserFundDailyItem
        {
            public long advertiser_id { get; set; }
            public string date { get; set; }
            public double balance { get; set; }
            public double cash_cost { get; set; }
            public double cost { get; set; }
            public double frozen { get; set; }
            public double income { get; set; }
            public double reward_cost { get; set; }
            public double return_goods_cost { get; set; }
            public double transfer_in { get; set; }
            public double transfer_out { get; set; }
        }
        /// <summary>
        /// Unlike the single-id lookups, advertiser_id is taken as given from req with no fallback
        /// to the header, so an unset id is sent as 0. The query string comes from
        /// fund_daily_stat_query.
        /// </summary>
        public Result<AdvertiserFundDailyStatRsp> fund_daily_stat(
            AuthHeader header,
            AdvertiserFundDailyStatReq req
        )
        {
            return _request<AdvertiserFundDailyStatRsp>(
                    header,
                    _getUrl(APIConfig.UrlTyp.AdvertiserFundDailyStat),
                    fund_daily_stat_query(req),
                    3
                );
        }

        /// <summary>
        /// Builds the query in a fixed order: advertiser_id always comes first after '?', and each
        /// later parameter is joined by '&amp;'. Null or empty dates and unset page values are
        /// skipped. req must not be null, since its fields are read directly.
        /// </summary>
        private string fund_daily_stat_query(AdvertiserFundDailyStatReq req)
        {
            StringBuilder query = new StringBuilder();
            // This append supplies the '?', so it must stay first for the '&' joins below to form
            // a valid query. For example, advertiser_id 42 with no dates, page 2 and page_size
            // null yields '?advertiser_id=42&page=2'.
            query.Append("?advertiser_id=" + req.advertiser_id.ToString());
            if (!string.IsNullOrEmpty(req.start_date))
                query.Append("&start_date=" + req.start_date);
            if (!string.IsNullOrEmpty(req.end_date))
                query.Append("&end_date=" + req.end_date);
            // ToString on an int? with a value gives just its digits, so page 3 appends '&page=3'.
            if (req.page.HasValue)
                query.Append("&page=" + req.page.ToString());
            if (req.page_size.HasValue)
                query.Append("&page_size=" + req.page_size.ToString());
            return query.ToString();
        }
        #endregion

        #region /open_api/2/advertiser/fund/transaction/get_by_transaction_type/ 获取账户单种资金流水
        /// <summary>
        /// Unlike the daily-stat request, the dates and transaction_type are always placed in the
        /// query, whether set or not.
        /// </summary>
        public class AdvertiserFundTransactionGetReq {
            /// <summary>
            /// 账户id
            /// </summary>
            public long advertiser_id { get; set; }
            /// <summary>
            /// 开始日期
            /// </summary>
            public string start_date { get; set; }

            /// <summary>
            /// 结束日期
            /// </summary>
            public string end_date { get; set; }
            /// <summary>
            /// 交易类型:5付款,57抢票预算红包,100活动,200达人返点返现 3赔付退款
            /// </summary>
            public string transaction_type { get; set; }
            /// <summary>
            /// 页面，从1开始
            /// </summary>
            public int? page { get; set; }
            /// <summary>
            /// 页面大小
            /// </summary>
            public int? page_size { get; set; }
        }
        /// <summary>
        /// Only the list is read back, even though the request carries page and page_size.
        /// </summary>
        public class AdvertiserFundTransactionGetRsp {
            public List<AdvertiserFundDailyTransactionGetItem> list { get; set; }
        }
        /// <summary>
        /// create_time stays a raw string, while transaction_seq, remitter and payee are read as
        /// longs.
        /// </summary>
        public class AdvertiserFundDailyTransactionGetItem
        {
            public long advertiser_id { get; set; }
            public string transaction_type { get; set; }
            public string create_time { get; set; }
            public double amount { get; set; }
            public double frozen { get; set; }
            public double cash { get; set; }
            public double grant { get; set; }
            public double return_goods { get; set; }
            public long transaction_seq { get; set; }
            public long remitter { get; set; }
            public long payee { get; set; }
            public double dealbase { get; set; }
        }

        /// <summary>
        /// Builds its query through fund_transaction_query and, like fund_daily_stat, uses
        /// req.advertiser_id as given with no fallback to the header.
        /// </summary>
        public Result<AdvertiserFundTransactionGetRsp> fund_transaction_get(
            AuthHeader header,
            AdvertiserFundTransactionGetReq req
        )
        {
            return _request<AdvertiserFundTransactionGetRsp>(
                    header,
                    _getUrl(APIConfig.UrlTyp.AdvertiserFundTransactionGet),
                    fund_transaction_query(req),
                    3
                );
        }

        /// <summary>
        /// Always emits advertiser_id, start_date, end_date and transaction_type in that order;
        /// only page and page_size are optional. A null string concatenates as empty, so an unset
        /// start_date still produces '&amp;start_date=' with nothing after it. For example, id 7,
        /// transaction_type "5" and page_size 50 with the rest unset gives
        /// '?advertiser_id=7&amp;start_date=&amp;end_date=&amp;transaction_type=5&amp;page_size=50'.
        /// </summary>
        private string fund_transaction_query(AdvertiserFundTransactionGetReq req)
        {
            StringBuilder query = new StringBuilder();
            query.Append("?advertiser_id=" + req.advertiser_id.ToString());
            query.Append("&start_date=" + req.start_date);
            query.Append("&end_date=" + req.end_date);
            query.Append("&transaction_type=" + req.transaction_type);
            if (req.page.HasValue)
                query.Append("&page=" + req.page.ToString());
            if (req.page_size.HasValue)
                query.Append("&page_size=" + req.page_size.ToString());
            return query.ToString();
        }
        #endregion

        #region /open_api/2/advertiser/budget/get/ 获取广告账户预算
        /// <summary>
        /// Budget entries for the requested accounts come back under list.
        /// </summary>
        public class BudgetGetRsp {
            public List<BudgetGetItem> list { get; set; }
        }

        /// <summary>
        /// budget_mode is a string and budget a double, exactly as the caller later sends them in
        /// BudgetUpdateReq.
        /// </summary>
        public class BudgetGetItem
        {
            public long advertiser_id { get; set; }
            public string budget_mode { get; set; }
            public double budget { get; set; }
        }

        /// <summary>
        /// A null or empty id list, including the default, becomes a one-element list of
        /// header.accountId. The list is serialized by MyJson.SerializeObject into the
        /// advertiser_ids parameter.
        /// </summary>
        public Result<BudgetGetRsp> budget_get(
            AuthHeader header,
           List<long> advertiser_ids=null
        )
        {
            if (advertiser_ids == null || advertiser_ids.Count <= 0)
                advertiser_ids = new List<long> { header.accountId };
            return _request<BudgetGetRsp>(
                    header,
                    _getUrl(APIConfig.UrlTyp.AdvertiserBudgetGet),
                    $"?advertiser_ids={MyJson.SerializeObject(advertiser_ids)}",
                    3
                );
        }
        #endregion

        #region /open_api/2/advertiser/budget/update/ 更新广告账户预算
        /// <summary>
        /// Covers a single account, whose advertiser_id the caller must set because budget_update
        /// does not default it.
        /// </summary>
        public class BudgetUpdateReq {
            public long advertiser_id { get; set; }
            public string budget_mode { get; set; }
            public double budget { get; set; }
        }
        /// <summary>
        /// The reply is read as Result&lt;object&gt;, so no response class is bound and callers get
        /// no typed fields back from it.
        /// </summary>
        public Result<object> budget_update(
            AuthHeader header,
            BudgetUpdateReq req
        )
        {
            return _request<object>(
                    header,
                    _getUrl(APIConfig.UrlTyp.AdvertiserBudgetUpdate),
                    req,
                    3
                );
        }
        #endregion
    }
}
