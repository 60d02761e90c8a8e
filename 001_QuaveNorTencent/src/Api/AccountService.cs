using Prilarix.Common;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using Privonex.TencentAPI;

namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// 广告账户
    /// </summary>
    public partial class AccountService:serviceBaisc
    {

        /// <summary>
        /// 完主体实名认证并一键开户。
        /// </summary>
        /// <param name="header">授权</param>
        /// <param name="addAdvertiser">请求</param>
        /// <returns></returns>
        public Result<AccountAdvertiser_updateRsp> Advertiser_add(AuthHeader header, AccountAdvertiser_add addAdvertiser)
        {
            // Opening an account returns the same response shape as an update, which carries only
            // the account ID.
            return ApiUtil.MyDoService<AccountAdvertiser_updateRsp>(header, GetUrl("/v3.0/advertiser/add"), addAdvertiser);
        }

        /// <summary>
        /// 广告主信息更新
        /// </summary>
        /// <param name="header"></param>
        /// <param name="updateAdvertiser"></param>
        /// <returns></returns>
        public Result<AccountAdvertiser_updateRsp> Advertiser_update(AuthHeader header, AccountAdvertiser_update updateAdvertiser)
        {
            return ApiUtil.MyDoService<AccountAdvertiser_updateRsp>(header, GetUrl("/v3.0/advertiser/update"), updateAdvertiser);
        }

        /// <summary>
        /// 广告主信息返回
        /// <param name="header"></param>
        /// <param name="accountId">广告主账户（此处无意义）</param>
        /// <param name="page"></param>
        /// <param name="page_size"></param>
        /// <param name="filtering"></param>
        /// <returns></returns>
        /// </summary>
        public Result<AccountAdvertiser_getRsp> advertiser_get(AuthHeader header, long? accountId, int page = 1, int page_size = 10, List<Filtering> filtering = null)
        {
            // The paging and filter arguments only shape the request body built below. The
            // accountId value is written into that body only when it is not null.
            return ApiUtil.MyDoService<AccountAdvertiser_getRsp>(header, GetUrl("/v3.0/advertiser/get"), AccountAdvertiser_getPara(accountId,page, page_size,filtering));
        }

        /// <summary>
        /// Builds the body for the advertiser query as a run of JSON members with no enclosing
        /// braces. The pieces are joined by commas; page takes one only when the account ID was
        /// written before it.
        /// </summary>
        private string AccountAdvertiser_getPara(long? o, int page = 1, int page_size = 10, List<Filtering> filtering = null)
        {
            string req = string.Empty;
            // The account ID is written only when one is given. Page and paging size always
            // follow, each after a comma when something was written before it.
            if (o != null)
            {
                req += "\"account_id\":" + o.Value.ToString();
            }
            req += (req.Length > 0 ? "," : "") + "\"page\":" + page.ToString();
            req += ",\"page_size\":" + page_size.ToString();

            // A null or empty filter list adds nothing. Otherwise the whole list is serialized as
            // one JSON array under "filtering".
            if (filtering != null && filtering.Count > 0)
            {
                // 转换成成员列表形式
                req += ", \"filtering\":" + Prilarix.Common.MyJson.SerializeObject(filtering);
            }
            // This list names the columns asked for. A property of AccountAdvertiser_getType whose
            // column is dropped from here keeps its default value in the result. The list also
            // includes "fundlist" and "daily_budget", which feed the matching properties of the
            // response type.
            req += ",\"fields\":" + Prilarix.Common.MyJson.SerializeObject(new List<string>() { Tencent.Constants.AccountNO, Tencent.Constants.corporate_image_name, Tencent.Constants.corporate_image_logo, Tencent.Constants.system_status, Tencent.Constants.reject_message, Tencent.Constants.corporation_name,Tencent.Constants.corporation_licence, Tencent.Constants.industry_qualification_image,Tencent.Constants.ad_qualification_image, Tencent.Constants.certification_image,Tencent.Constants.identity_number, Tencent.Constants.individual_qualification,Tencent.Constants.customized_industry, Tencent.Constants.website, Tencent.Constants.websites, Tencent.Constants.website_domain,Tencent.Constants.website_icp_image_id,Tencent.Constants.website_icp_image,Tencent.Constants.contact_person, Tencent.Constants.contact_person_email,Tencent.Constants.contact_person_telephone, Tencent.Constants.contact_person_mobile,Tencent.Constants.wechat_spec,Tencent.Constants.wechat_account_id,Tencent.Constants.wechat_account_name,Tencent.Constants.industry_qualification_image_id_list,Tencent.Constants.ad_qualification_image_id_list,Tencent.Constants.system_industry_id,Tencent.Constants.industry_name,Tencent.Constants.fundlist,Tencent.Constants.daily_budget });

            return req;
        }


        /// <summary>
        /// 资质新增
        /// </summary>
        /// <param name="header"></param>
        /// <param name="addQualifications"></param>
        /// <returns></returns>
        public Result<QualificationsAddResponse> Qualifications_add(AuthHeader header, AccountAdvertiser_Qualifications_Add addQualifications)
        {
            return ApiUtil.MyDoService<QualificationsAddResponse>(header, GetUrl("/v3.0/advertiser/qualifications/add"), addQualifications);
        }

        /// <summary>
        /// 获取资质列表
        /// </summary>
        /// <param name="account_id"></param>
        /// <param name="qualification_type"></param>
        /// <param name="filtering"></param>
        /// <returns></returns>
        public Result<AccountAdvertiser_Qualifications_getType> Qualifications_get(AuthHeader header, long account_id, EQualificationType qualification_type, string[] filtering)
        {
            // The three arguments are handed straight to Qualifications_getPara.
            return ApiUtil.MyDoService<AccountAdvertiser_Qualifications_getType>(header, GetUrl("/v3.0/advertiser/qualifications/get"), Qualifications_getPara(account_id,qualification_type,filtering));
        }

        /// <summary>
        /// Builds the body for the qualification query in the form of the other builders here: JSON
        /// members with no enclosing braces. A null or empty filtering list adds nothing.
        /// </summary>
        private string Qualifications_getPara(long o, EQualificationType qualification_type, string[] filtering)
        {
            string req = "\"account_id\":" + o.ToString();
            req += ",\"qualification_type\":\"" + qualification_type.ToString() + "\"";
            if (filtering != null && filtering.Length > 0)
            {
                req += ",\"filtering\":" + Prilarix.Common.MyJson.SerializeObject(filtering);
            }
            return req;
        }


        /// <summary>
        /// 删除资质
        /// </summary>
        /// <param name="header"></param>
        /// <param name="deleteQualifications"></param>
        /// <returns></returns>
        public Result<object> Qualifications_delete(AuthHeader header, AccountAdvertiser_qualifications_delete deleteQualifications)
        {
            // The delete result is typed as object, so the caller gets no typed fields back from
            // it.
            return ApiUtil.MyDoService<object>(header, GetUrl("/v3.0/advertiser/qualifications/delete"), deleteQualifications);
        }

        /// <summary>
        /// 广告主资金操作
        /// </summary>
        /// <param name="header"></param>
        /// <param name="addFundTransfer"></param>
        /// <returns></returns>
        public Result<AccountFundTransfer_addRsp> Fund_Transfer_add(AuthHeader header, AccountFundTransfer_add addFundTransfer)
        {
            // Moves funds on the fund service. The amount is in fen (one hundredth of a yuan). An
            // amount of 0 only runs the checks and moves no money, according to the field comment
            // on AccountFundTransfer_add.
            return ApiUtil.MyDoService<AccountFundTransfer_addRsp>(header, GetUrl("/v3.0/fund/transfer/add"), addFundTransfer);
        }

        /// <summary>
        /// 资金查询
        /// </summary>
        /// <param name="header"></param>
        /// <param name="accountId"></param>
        /// <returns></returns>
        public Result<AccountFundTransfer_getRsp> funds_get(AuthHeader header, long accountId)
        {
            // The accountId value is a non-null long here, but the builder takes a long? and so
            // accepts null as well.
            return ApiUtil.MyDoService<AccountFundTransfer_getRsp>(header, GetUrl("/v3.0/funds/get"), funds_getPara(accountId));
        }

        /// <summary>
        /// Builds the funds query body as JSON members without braces. The account ID is written
        /// with ToString, so the number goes out unquoted.
        /// </summary>
        private string funds_getPara(long? o)
        {
            string req = "\"account_id\":"+o.ToString();
            // Requests the fund type, balance, fund status and real-time cost, matching the four
            // properties of AccountFundTransfer_getType.
            req += ",\"fields\":" + Prilarix.Common.MyJson.SerializeObject(new List<string>() { Tencent.Constants.fund_type, Tencent.Constants.balance,Tencent.Constants.fund_status,Tencent.Constants.realtime_cost});
            return req;
        }

        /// <summary>
        /// 资金结算，按天
        /// </summary>
        /// <param name="header"></param>
        /// <param name="accountId"></param>
        /// <param name="fund_type"></param>
        /// <param name="daterange"></param>
        /// <param name="trade_type"></param>
        /// <returns></returns>
        public Result<AccountFundTransfer_getRsp> Fund_Statements_Daily_get(AuthHeader header, long accountId, EFundType fund_type,Date_RangeType daterange, ETradeType trade_type)
        {
            // The response is read as AccountFundTransfer_getRsp, the same type used for the
            // balance query.
            return ApiUtil.MyDoService<AccountFundTransfer_getRsp>(header, GetUrl("/v3.0/fund_statements/daily/get"), Fund_Statements_Daily_getPara(accountId,fund_type,daterange,trade_type));
        }

        /// <summary>
        /// Builds the daily statement body. The enum values are written through ToString, so each
        /// member value is the enum name exactly as declared.
        /// </summary>
        private string Fund_Statements_Daily_getPara(long? o, EFundType fund_type, Date_RangeType daterange, ETradeType trade_type)
        {
            string req = "\"account_id\":" + o.ToString();
            req += ",\"fund_type\":\"" + fund_type.ToString() + "\"";
            // When daterange is null, the null operand in the concatenation adds empty text, so
            // the key is written with no value after it. When it is not null, the object becomes a
            // JSON object such as {"start_date":"…","end_date":"…"}.
            req += ",\"date_range\":" + (daterange == null ? null : Prilarix.Common.MyJson.SerializeObject(daterange));
            req += ",\"trade_type\":\"" + trade_type.ToString() + "\"";
            // Requests the fund type, date, income, expense and balance after the transaction for
            // each day.
            req += ",\"fields\":" + Prilarix.Common.MyJson.SerializeObject(new List<string>() { Tencent.Constants.fund_type, Tencent.Constants.date,Tencent.Constants.income, Tencent.Constants.expense, Tencent.Constants.post_balance});
            return req;
        }

        /// <summary>
        /// 指定小时/分钟粒度消耗查询
        /// </summary>
        /// <param name="header"></param>
        /// <param name="accountId"></param>
        /// <param name="fund_type"></param>
        /// <param name="daterange"></param>
        /// <param name="page"></param>
        /// <param name="page_size"></param>
        /// <returns></returns>
        public Result<AccountFundTransfer_FundStatementsDetailed_getRsp> Fund_Statements_Detailed_get(AuthHeader header, long accountId, EFundType fund_type, Date_RangeType daterange, int page = 1, int page_size=10)
        {
            // Returns one page of transaction records together with its paging information.
            return ApiUtil.MyDoService<AccountFundTransfer_FundStatementsDetailed_getRsp>(header, GetUrl("/v3.0/fund_statements/detailed/get"), Fund_Statements_Detailed_getPara(accountId, fund_type, daterange,page,page_size));
        }

        /// <summary>
        /// Builds the detailed statement body. Unlike the daily call, daterange is always
        /// serialized, with no null check.
        /// </summary>
        private string Fund_Statements_Detailed_getPara(long? o, EFundType fund_type, Date_RangeType daterange, int page = 1, int page_size = 10)
        {
            string req = "\"account_id\":" + o.ToString();
            req += ",\"fund_type\":\"" + fund_type.ToString() + "\"";
            req += ",\"date_range\":" + Prilarix.Common.MyJson.SerializeObject(daterange);
            // Page and paging size are passed through unchanged, with no range check. With the
            // defaults, the request asks for the first 10 records.
            req += ",\"page\":" + page.ToString();
            req += ",\"page_size\":" + page_size.ToString();
            // Requests the columns read into AccountFundTransfer_FundStatementsDetailed_getType.
            // The date column is not in this list.
            req += ",\"fields\":" + Prilarix.Common.MyJson.SerializeObject(new List<string>() { Tencent.Constants.external_bill_no, Tencent.Constants.trade_type, Tencent.Constants.amount, Tencent.Constants.description });
            return req;
        }

        /// <summary>
        /// 获取实时消耗数据
        /// </summary>
        /// <param name="header"></param>
        /// <param name="accountId"></param>
        /// <param name="level"></param>
        /// <param name="date"></param>
        /// <param name="filtering"></param>
        /// <param name="page"></param>
        /// <param name="page_size"></param>
        /// <returns></returns>
        public Result<AccountRealtimeCost_getRsp> Realtime_Cost_get(AuthHeader header, long accountId, ECostLevelType level, string date, List<Filtering> filtering = null, int page = 1, int page_size=10)
        {
            // The page and filters are carried into the body. The level is sent as its enum name.
            return ApiUtil.MyDoService<AccountRealtimeCost_getRsp>(header, GetUrl("/v3.0/realtime_cost/get"), Realtime_Cost_getPara(accountId,level,date,filtering,page,page_size));
        }

        /// <summary>
        /// Builds the real-time cost body. The date string is written as a quoted JSON string
        /// value.
        /// </summary>
        private string Realtime_Cost_getPara(long o, ECostLevelType level, string date, List<Filtering> filtering = null, int page = 1, int page_size = 10)
        {
            string req = "\"account_id\":" + o.ToString();
            req += ",\"level\":\"" + level.ToString() + "\"";
            req += ",\"date\":" + new JValue(date).ToString(Newtonsoft.Json.Formatting.None);
            req += ",\"page\":" + page.ToString();
            req += ",\"page_size\":" + page_size.ToString();


            // Same rule as the advertiser query: the filter member is sent only when the list
            // holds at least one item.
            if (filtering != null && filtering.Count > 0)
            {
                // 转换成成员列表形式
                req += ", \"filtering\":" + Prilarix.Common.MyJson.SerializeObject(filtering);
            }
            // Requests the campaign ID and cost columns. The CampaignId constant is also placed in
            // the list.
            req += ",\"fields\":" + Prilarix.Common.MyJson.SerializeObject(new List<string>() { Tencent.Constants.campaign_id, Tencent.Constants.CampaignId, Tencent.Constants.cost});
            return req;
        }

        #region 类型
        /// <summary>
        /// 添加qualification使用的资质参数体
        /// </summary>
        public class AccountAdvertiser_Qualifications_Add
        {
            /// <summary>
            /// 账户ID
            /// </summary>
            public long account_id { get; set; }

            /// <summary>
            /// 具体的资质
            /// </summary>
            public qualification_spec qualification_spec { get; set; }

            /// <summary>
            /// 资质的类型
            /// 选择不同类型时，具体的资质规格qualification_spec需要填写指定的字段，每种资质类型所需要的参数见下表。
            /// </summary>
            public EQualificationType qualification_type { get; set; }

        }
        /// <summary>
        /// Holds one sub-spec for each qualification type. Which sub-spec must be filled depends on
        /// qualification_type in AccountAdvertiser_Qualifications_Add.
        /// </summary>
        public class qualification_spec
        {
            public industry_spec industry_spec { get; set; }
            public ad_spec ad_spec { get; set; }
            public additional_industry_spec additional_industry_spec { get; set; }
            public industry_wechat_spec industry_wechat_spec { get; set; }
            public ad_wechat_spec ad_wechat_spec { get; set; }
        }
        /// <summary>
        /// Industry qualification. The image IDs come from an earlier image upload.
        /// </summary>
        public class industry_spec
        {
            public long system_industry_id { get; set; }
            public long business_scope_id { get; set; }
            public string qualification_code { get; set; }
            public string[] image_id_list { get; set; }
        }
        public class ad_spec
        {
            public string qualification_code { get; set; }
            public string[] image_id_list { get; set; }
        }

        /// <summary>
        /// Has the same fields as industry_spec but is sent under its own key.
        /// </summary>
        public class additional_industry_spec
        {
            public long system_industry_id { get; set; }
            public long business_scope_id { get; set; }
            public string qualification_code { get; set; }
            public string[] image_id_list { get; set; }
        }
        public class industry_wechat_spec
        {
            public string qualification_name { get; set; }
            public string image_id { get; set; }
        }
        public class ad_wechat_spec
        {
            public string qualification_name { get; set; }
            public string image_id { get; set; }
        }

        /// <summary>
        /// Holds the ID of the newly added qualification. That ID is needed later to delete the
        /// qualification.
        /// </summary>
        public class QualificationsAddResponse
        {
            /// <summary>
            /// 资质ID
            /// </summary>
            public long qualification_id { get; set; }
        }

        /// <summary>
        /// Shared by both the add call and the update call.
        /// </summary>
        public class AccountAdvertiser_updateRsp
        {
            /// <summary>
            /// 账户ID
            /// </summary>
            public long account_id { get; set; }
        }

        /// <summary>
        /// Request body for opening an account. The image fields hold IDs of uploaded images, not
        /// the image data.
        /// </summary>
        public class AccountAdvertiser_add
        {

            /// <summary>
            /// 公司营业执照名称
            /// </summary>
            public string corporation_name { get; set; }

            /// <summary>
            /// 公司营业执照（,jpg,.png,jpeg 格式，图片文件大小不超过 8MB）image_id
            /// </summary>
            public string certification_image_id { get; set; }

            /// <summary>
            /// 网址官网（网址域名）
            /// </summary>
            public string website { get; set; }

            /// <summary>
            /// 网站备案
            /// </summary>
            public string icp_image_id { get; set; }

            /// <summary>
            /// 个体工商户营业执照特殊类型相关信息
            /// </summary>
            public individual_qualificationType individual_qualification { get; set; }

            /// <summary>
            /// 行业类别/id
            /// </summary>
            public long? system_industry_id { get; set; }

            /// <summary>
            /// Custom industry name, used together with system_industry_id.
            /// </summary>
            public string customized_industry { get; set; }

            /// <summary>
            /// 行业资质图片id列表
            /// </summary>
            public string[] industry_qualification_image_id_list { get; set; }

            /// <summary>
            /// 广告资质图片列表
            /// </summary>
            public string[] ad_qualification_image_id_list { get; set; }


            public string corporate_image_name { get; set; }

            /// <summary>
            /// 联系人座机号
            /// </summary>
            public string contact_person_telephone { get; set; }

            /// <summary>
            /// 联系人手机号
            /// </summary>
            public string contact_person_mobile { get; set; }

            public string certification_number { get; set; }

        }

        /// <summary>
        /// Request body for updating an advertiser. daily_budget is a non-null long, so it is
        /// always serialized, with 0 when it is not set.
        /// </summary>
        public class AccountAdvertiser_update
        {
            /// <summary>
            /// 账户ID
            /// </summary>
            public long account_id { get; set; }

            /// <summary>
            /// 日预算
            /// </summary>
            public long daily_budget { get; set; }

            /// <summary>
            /// 公司营业执照名称
            /// </summary>
            public string corporation_name { get; set; }

            /// <summary>
            /// 公司营业执照证照图片 ID
            /// </summary>
            public string certification_image_id { get; set; }

            public string corporate_image_name { get; set; }

            /// <summary>
            /// 个体工商户营业执照特殊类型相关信息
            /// </summary>
            public individual_qualificationType individual_qualification { get; set; }

            /// <summary>
            /// 行业类型 ID
            /// </summary>
            public long? system_industry_id { get; set; }

            /// <summary>
            /// 网址官网
            /// </summary>
            public string website { get; set; }

            /// <summary>
            /// 网站备案 ICP 图片 ID
            /// </summary>
            public string icp_image_id { get; set; }

            /// <summary>
            /// 行业资质图片 ID 列表
            /// </summary>
            public string[] industry_qualification_image_id_list { get; set; }

            /// <summary>
            /// 广告资质图片 ID 列表
            /// </summary>
            public string[] ad_qualification_image_id_list { get; set; }

            /// <summary>
            /// 联系人座机号
            /// </summary>
            public string contact_person_telephone { get; set; }

            /// <summary>
            /// 联系人手机号
            /// </summary>
            public string contact_person_mobile { get; set; }

            /// <summary>
            /// Operator details for the WeChat public platform account.
            /// </summary>
            public MPUpdateinfoType mp_info { get; set; }
        }


        public class MPUpdateinfoType
        {
            /// <summary>
            /// 微信公众平台行业类型ID
            /// </summary>
            public long system_industry_id { get; set; }

            /// <summary>
            /// 联系人
            /// </summary>
            public string contact_person { get; set; }

            public string contact_person_telephone { get; set; }

            /// <summary>
            /// 微信公众平台运营主体类型
            /// </summary>
            public EBusinessType business_type { get; set; }

            /// <summary>
            /// 微信公众平台业务类型
            /// </summary>
            public string business_content { get; set; }


        }

        /// <summary>
        /// Mirrors the query arguments of Qualifications_get.
        /// </summary>
        public class getQualifications
        {
            public long account_id { get; set; }

            public EQualificationType qualification_type { get; set; }

            public string[] filtering { get; set; }
        }

        /// <summary>
        /// The property name is fieId as written here. The serialized key follows that spelling.
        /// </summary>
        public class filtering
        {
            public long fieId { get; set; }

            public string[] values { get; set; }
        }

        /// <summary>
        /// Despite the name, this type is used as the result of the qualification list call.
        /// </summary>
        public class AccountAdvertiser_Qualifications_getType
        {
            /// <summary>
            /// 资质 id
            /// </summary>
            public long qualification_id { get; set; }

            /// <summary>
            /// 资质名称，仅用于领取红包资质。
            /// </summary>
            public string qualification_name { get; set; }

            /// <summary>
            /// 资质图片，仅用于领取红包资质。
            /// </summary>
            public string qualification_image { get; set; }

            /// <summary>
            /// 资质有效期（格式：YYYY-MM-DD）。
            /// </summary>
            public string valid_date { get; set; }

            /// <summary>
            /// 资质状态，仅用于领取红包资质。
            /// </summary>
            public string qualification_status { get; set; }

            /// <summary>
            /// 资质类型
            /// </summary>
            public EQualificationType qualification_type { get; set; }

            /// <summary>
            /// 审核被拒绝原因。
            /// </summary>
            public string reject_message { get; set; }
        }

        public class AccountAdvertiser_qualifications_delete
        {
            /// <summary>
            /// 账户ID
            /// </summary>
            public long account_id { get; set; }
            /// <summary>
            /// 资质ID
            /// </summary>
            public long qualification_id { get; set; }
        }

        /// <summary>
        /// A page of advertisers together with its paging information.
        /// </summary>
        public class AccountAdvertiser_getRsp
        {
            public List<AccountAdvertiser_getType> list { get; set; }

            public PageInfo page_info { get; set; }
        }

        public class AccountAdvertiser_getType
        {
            /// <summary>
            /// 【基本信息】账户 ID。
            /// </summary>
            public long account_id { get; set; }

            /// <summary>
            /// 日预算
            /// </summary>
            public long daily_budget { get; set; }

            /// <summary>
            /// 【基本信息】账户状态。
            /// </summary>
            public string system_status { get; set; }

            /// <summary>
            /// 【基本信息】审核不通过原因。
            /// </summary>
            public string reject_message { get; set; }

            /// <summary>
            /// 【企业信息】公司营业执照名称。
            /// </summary>
            public string corporation_name { get; set; }

            /// <summary>
            /// 【企业信息】公司营业执照。
            /// </summary>
            public string corporation_licence { get; set; }

            /// <summary>
            /// 【企业信息】公司营业执照证照图片 ID。
            /// </summary>
            public string certification_image_id { get; set; }

            /// <summary>
            /// 【企业信息】公司营业执照证照图片地址。
            /// </summary>
            public string certification_image { get; set; }

            /// <summary>
            /// 【个体工商户信息】身份证号码。
            /// </summary>
            public string identity_number { get; set; }

            /// <summary>
            /// 【个体工商户信息】个体工商户相关信息。
            /// </summary>
            public individual_qualificationType individual_qualification { get; set; }

            /// <summary>
            /// 【个体工商户信息】证照名称（即营业执照名称）。
            /// </summary>
            public string corporate_image_name { get; set; }

            /// <summary>
            /// 【企业信息】证照 Logo。
            /// </summary>
            public string corporate_image_logo { get; set; }

            /// <summary>
            /// 【基本信息】行业类别。
            /// </summary>
            public long system_industry_id { get; set; }

            /// <summary>
            /// 【基本信息】自定义行业（当system_industry_id等于162时返回自定义的行业名称）。
            /// </summary>
            public string customized_industry { get; set; }

            /// <summary>
            /// 网站官网（网址域名）。
            /// </summary>
            public string website { get; set; }

            /// <summary>
            /// 网站信息。
            /// </summary>
            public List<websitesType> websites { get; set; }

            /// <summary>
            /// 【行业资质图片】 ID 列表（通过上传图片接口上传图片获取）。
            /// </summary>
            public List<string> industry_qualification_image_id_list { get; set; }

            /// <summary>
            /// 【行业资质图片】列表。
            /// </summary>
            public List<string> industry_qualification_image { get; set; }

            /// <summary>
            /// 【广告资质图片】 ID 列表（通过上传图片接口上传图片获取）。
            /// </summary>
            public List<string> ad_qualification_image_id_list { get; set; }

            /// <summary>
            /// 【广告资质图片】列表。
            /// </summary>
            public List<string> ad_qualification_image { get; set; }

            /// <summary>
            /// 【联系人信息】联系人姓名。
            /// </summary>
            public string contact_person { get; set; }

            /// <summary>
            /// 【联系人信息】联系人邮箱。
            /// </summary>
            public string contact_person_email { get; set; }

            /// <summary>
            /// 【联系人信息】联系人座机号。
            /// </summary>
            public string contact_person_telephone { get; set; }

            /// <summary>
            /// 【联系人信息】联系人手机号。
            /// </summary>
            public string contact_person_mobile { get; set; }

            /// <summary>
            /// 【公众号运营主体信息】公众号运营主体信息（只有行业选择为“科技/互联网/电子商务/软件服务/IT硬件与设备/电子技术/通信/网络游戏”或者“教育/院校/课程培训/会议/展览”时存在）。
            /// </summary>
            public MPGetinfoType wechat_spec { get; set; }

            /// <summary>
            /// 账户资金列表
            /// </summary>
            public List<AccountFundTransfer_getType> fundlist { get; set; }

        }

        public class MPGetinfoType
        {
            /// <summary>
            /// 微信公众平台账号 ID。
            /// </summary>
            public string wechat_account_id { get; set; }

            /// <summary>
            /// 微信公众平台账号名称。
            /// </summary>
            public string wechat_account_name { get; set; }

            /// <summary>
            /// 【公众号运营主体信息】微信公众平台运营主体的状态。
            /// </summary>
            public string system_status { get; set; }

            /// <summary>
            /// 【公众号运营主体信息】微信公众平台运营主体的行业类型的ID。
            /// </summary>
            public long system_industry_id { get; set; }

            /// <summary>
            /// 【公众号运营主体信息】微信公众平台运营主体的行业。
            /// </summary>
            public string industry_name { get; set; }

            /// <summary>
            /// 【公众号运营主体信息】微信公众平台运营主体的联系人。
            /// </summary>
            public string contact_person { get; set; }

            /// <summary>
            /// 【公众号运营主体信息】微信公众平台运营主体的联系人座机号 。
            /// </summary>
            public string contact_person_telephone { get; set; }

            /// <summary>
            /// 【公众号运营主体信息】微信公众平台运营主体类型。
            /// </summary>
            public string business_type { get; set; }

            /// <summary>
            /// 【公众号运营主体信息】微信公众平台运营主体的业务类型。
            /// </summary>
            public string business_content { get; set; }

            /// <summary>
            /// 【公众号运营主体信息】审核不通过原因。
            /// </summary>
            public string reject_message { get; set; }
        }


        /// <summary>
        /// A page of detailed transaction records.
        /// </summary>
        public class AccountFundTransfer_FundStatementsDetailed_getRsp
        {
            /// <summary>
            /// 流水列表
            /// </summary>
            public List<AccountFundTransfer_FundStatementsDetailed_getType> list { get; set; }

            /// <summary>
            /// 分页信息
            /// </summary>
            public PageInfo page_info { get; set; }
        }

        /// <summary>
        /// amount is in fen. The date column is not requested in the detailed query, so date can
        /// come back empty.
        /// </summary>
        public class AccountFundTransfer_FundStatementsDetailed_getType
        {
            /// <summary>
            /// 日期
            /// </summary>
            public string date { get; set; }

            /// <summary>
            /// 流水单号，如果交易流水从广告Ads后台账户资金操作【充值/转账】产生，且未提供资金流水单外部单号，则返回默认值（AdsOpenAPI:<操作支付交易号>） ，如果交易流水从腾讯广告Ads投放产生，则返回广告createtime-adid 
            /// </summary>
            public string external_bill_no { get; set; }

            /// <summary>
            /// 交易类型
            /// </summary>
            public ETradeType trade_type { get; set; }

            /// <summary>
            /// 本次交易取整到"分"的金额
            /// </summary>
            public long amount { get; set; }

            /// <summary>
            /// 交易描述。
            /// </summary>
            public string description { get; set; }
        }

        /// <summary>
        /// external_bill_no must be unique both per account and per caller. Resending the same
        /// number after a timeout returns is_repeated set to true when the earlier transfer already
        /// succeeded, so a retry must reuse the original number rather than create a new one.
        /// </summary>
        public class AccountFundTransfer_add
        {
            /// <summary>
            /// 账户ID
            /// </summary>
            public long account_id { get; set; }

            /// <summary>
            /// 账户资金类型
            /// 资金转账的「发送方」和「接收方」的账户的资金类型不能为「FUND_TYPE_GRANT - 赠款」
            /// </summary>
            public string fund_type { get; set; }

            /// <summary>
            /// 转账金额，最小转账单位为"分"。
            /// 当转账金额为0时，表示此接口仅完成校验，不会触发真实的资金划转。
            /// </summary>
            public long amount { get; set; }

            /// <summary>
            /// 资金划转类型
            /// </summary>
            public string transfer_type { get; set; }

            /// <summary>
            /// 账户流水单外部单号，需要保证账户下的唯一性，且需要保证「接口调用方」维度下的唯一性。
            /// 请注意，当要求外部单据号必须为数字格式时，仅限制为数字格式，不能包含任何英文字母等其他字符。
            /// </summary>
            public string external_bill_no { get; set; }

            /// <summary>
            /// 备注。
            /// </summary>
            public string memo { get; set; }
        }


        /// <summary>
        /// Both dates use the format yyyy-MM-dd. The start may be at most one year back, and the
        /// end may not be later than today.
        /// </summary>
        public class Date_RangeType
        {
            /// <summary>
            /// 日期起始范围,格式：YYYY-mm-dd 如“2019-06-06”.
            /// 查询的起始日期，大于等于start_date。start_date 不能超过1年。
            /// </summary>
            public string start_date { get; set; }

            /// <summary>
            /// 日期截止范围,格式：YYYY-mm-dd 如“2019-06-06”.
            /// 查询的结束日期，小于等于end_date, end_date不能超过当天。
            /// </summary>
            public string end_date { get; set; }
        }
        /// <summary>
        /// time is a Unix timestamp, which may be in seconds or microseconds. For example,
        /// 1632472974010255 is in microseconds and 1632472974 is in seconds, so check the number of
        /// digits before converting.
        /// </summary>
        public class AccountFundTransfer_addRsp
        {
            /// <summary>
            /// 账户资金类型
            /// </summary>
            public string fund_type { get; set; }

            /// <summary>
            /// 转账金额，最小转账单位为"分"。
            /// </summary>
            public long amount { get; set; }

            /// <summary>
            /// 账户流水单外部单号
            /// </summary>
            public string external_bill_no { get; set; }

            /// <summary>
            /// 资金划转的时间, unix时间戳, 时间精度到微妙, 如: 1632472974010255，1632472974
            /// </summary>
            public long time { get; set; }

            /// <summary>
            /// 该操作是否为重复操作。
            /// 当某次资金划转操作因为超时/5xx错误/网络异常等原因导致客户无法判断是否操作成功时，可以重新尝试划转操作，此次划转若成功则响应体中的is_repeated字段为false；
            /// 若客户收到is_repeated字段为true的响应，表示前序请求已经执行成功。
            /// </summary>
            public bool is_repeated { get; set; }
        }

        /// <summary>
        /// Front and back images of the identity card for a sole proprietor, given as IDs of
        /// uploaded images.
        /// </summary>
        public class individual_qualificationType
        {
            /// <summary>
            /// 身份证头像面图片 ID 
            /// </summary>
            public string identification_front_image_id { get; set; }
            /// <summary>
            /// 身份证国徽面图片 ID
            /// </summary>
            public string identification_back_image_id { get; set; }
        }

        public class websitesType
        {
            /// <summary>
            /// 网址域名。
            /// </summary>
            public string website_domain { get; set; }

            /// <summary>
            /// 网址ICP 主体许可文件图片 ID 。
            /// </summary>
            public string icp_image_id { get; set; }

            /// <summary>
            /// 审核状态。
            /// </summary>
            public string system_status { get; set; }

            /// <summary>
            /// 审核不通过原因。
            /// </summary>
            public string reject_message { get; set; }
        }

        public class AccountFundTransfer_get
        {
            /// <summary>
            /// 账户ID
            /// </summary>
            public long account_id { get; set; }
        }

        /// <summary>
        /// Holds one entry per fund type of the account.
        /// </summary>
        public class AccountFundTransfer_getRsp
        {
            /// <summary>
            /// 账户资金列表
            /// </summary>
            public List<AccountFundTransfer_getType> list { get; set; }
        }

        /// <summary>
        /// balance and realtime_cost are in fen. balance = top-ups + transfers in + grants − spend
        /// − transfers out, so 10000 in, 2000 granted, 3000 spent and 1000 out gives 8000. Spend
        /// can lag by two to five minutes.
        /// </summary>
        public class AccountFundTransfer_getType
        {
            /// <summary>
            /// 账户类型
            /// </summary>
            public string fund_type { get; set; }

            /// <summary>
            /// 账户余额，单位"分"。余额 = 充值 + 转账调入 + 赠款 - 账户自助查询消耗 - 转账调出。
            /// 备注：账户自助查询消耗需要通过本接口的fund_statements_daily数据结果表反应。账户消耗可能出现2-5分钟的延迟
            /// </summary>
            public long balance { get; set; }

            /// <summary>
            /// 账户资金状态
            /// </summary>
            public string fund_status { get; set; }

            /// <summary>
            /// 实时消耗。备注：账户自助查询消耗需要通过本接口的fund_statements_daily数据结果表反应。账户消耗可能出现2-5分钟的延迟
            /// </summary>
            public long realtime_cost { get; set; }
        }

        /// <summary>
        /// A page of real-time spend rows.
        /// </summary>
        public class AccountRealtimeCost_getRsp
        {
            /// <summary>
            /// 实时消耗数据列表
            /// </summary>
            public List<AccountRealtimeCost_getType> list { get; set; }

            /// <summary>
            /// 分页信息
            /// </summary>
            public PageInfo page_info { get; set; }
        }

        /// <summary>
        /// The meaning of each ID depends on level. At account level, campaign_id holds the account
        /// ID. At campaign level, adgroup_id holds the campaign ID.
        /// </summary>
        public class AccountRealtimeCost_getType
        {
            /// <summary>
            /// 【campaign_id == account_id】账户 ID。level==REPORT_LEVEL_ACCOUNT
            /// </summary>
            public long campaign_id { get; set; }

            /// <summary>
            /// 【adgroup_id == campaign_id】广告组 ID。level==REPORT_LEVEL_CAMPAIGN
            /// </summary>
            public long adgroup_id { get; set; }

            /// <summary>
            /// 消耗
            /// </summary>
            public long cost { get; set; }
        }

        #endregion
    }
}
