using System;
using System.Collections.Generic;
namespace Prilarix.Login.V3.Tencent.Api
{
    /// <summary>
    /// Acts only as a container, so calls read as Advertiser.Get.Post.
    /// </summary>
    public class Advertiser
    {
        /// <summary>
        /// 查询广告层级
        /// </summary>
        public class Get
        {
            /// <summary>
            /// 查询广告层级
            /// </summary>
            /// <returns></returns>
            public static Result<Data> Post(AuthTencent header, Model data)
            {
                // The request goes through the shared client as a query string on the relative
                // path "advertiser/get/", using the caller's auth header. Whatever that client
                // returns, including an error result, is passed back unchanged.
                var result = TencentAuthClient.TencentApiClient.FetchResult<Data>(header, "advertiser/get/", PostData(data).ToQueryString());
                return result;
            }

            /// <summary>
            /// Maps Model to the service's parameter names. account_id, page and page_size are
            /// always written. The two optional lists are written only when they have content.
            /// </summary>
            private static Prilarix.Common.UrlQuerys PostData(Model c)
            {
                Prilarix.Common.UrlQuerys dict = new Prilarix.Common.UrlQuerys();
                dict["account_id"] = c.AccountId;
                dict["page"] = c.Page;
                dict["page_size"] = c.PageSize;
                // The filtering and fields parameters are added only when their arrays hold at
                // least one element. Null and empty arrays both leave the parameter out, so the
                // request never carries an empty "[]". Each array is serialized to JSON text and
                // sent as one query value, not as repeated keys.
                if (c.Filterings != null && c.Filterings.Length > 0)
                {
                    dict["filtering"] = Prilarix.Common.MyJson.SerializeObject(c.Filterings, "");
                }
                // Fields limits which Item properties the service fills. Properties that are not
                // requested keep their C# defaults, for example 0 for the long fields.
                if (c.Fields != null && c.Fields.Length > 0)
                {
                    dict["fields"] = Prilarix.Common.MyJson.SerializeObject(c.Fields, "");
                }
                return dict;
            }

            public class Model
            {
                /// <summary>
                /// Nullable, and written to the query as is; nothing here checks it before sending.
                /// </summary>
                public long? AccountId { get; set; }
                /// <summary>
                /// Paging starts at 1, and this default means the first page is requested when the
                /// caller leaves Page unset.
                /// </summary>
                public int Page { get; set; } = 1;
                /// <summary>
                /// Sent on every request, so a Model that does not set it asks for 10 records per
                /// page.
                /// </summary>
                public int PageSize { get; set; } = 10;
                public Filtering[] Filterings { get; set; }
                public string[] Fields { get; set; }
            }
            /// <summary>
            /// Response payload. One page of accounts is returned per call, and Model.Page selects
            /// which page.
            /// </summary>
            public class Data
            {
                /// <summary>
                /// The lowercase, underscored property names here and in the nested types match the
                /// service's field names, such as account_id, rather than C# naming. Keep them in
                /// step with those keys.
                /// </summary>
                public Item[] list { get; set; }
            }
            public class Item
            {
                /// <summary>
                /// 广告主 ID
                /// </summary>
                /// <remarks>
                /// 少于 10 位纯数字，创建时由系统自动生成（广告主账户 ID 是广告投放环节的主体账户，在常规推广场景下，每个营业执照维度创建 1 个，在 3 小时内审核通过，可在广告管理平台获取账户 ID）（类型：Long，必填）
                /// </remarks>
                public long account_id { get; set; }
    
                /// <summary>
                /// 广告主账号日预算，单位：分（类型：Long，必填）
                /// </summary>
                /// <remarks>
                /// 广告主账户日预算，单位：分，true数值，即3000即为30元,当取值为0时表示不限制，当账户预算大于0的时候，该账户下所有广告账户预算限额都设置为账户预算，广告主账户日预算：令账户级别下所有日预算之和等于广告主账户日预算；不能小于账户下所有下层级的日预算之和（可以为空）
                /// </remarks>
                public long daily_budget { get; set; }
    
                /// <summary>
                /// 系统审核状态（类型：String，必填）
                /// </summary>
                /// <remarks>
                /// 枚举值：APPROVAL_PASSED： 审核通过，APPROVAL_REJECTED： 审核未通过，APPROVAL_CANCLE： 已撤销审核，WAIT_APPROVAL： 待审核，CORPORATION_AUTH： 资质认证中（执照类）,WAIT_CORPORATION_AUTH： 待认证(执照类),LICENSE_REJECTED： 执照不通过，WAIT_INDIVIDUAL_QUALIFICATION： 待认证（主体为个人），WAIT_AUDITORS_SUPPLEMENTARY_FILES： 待认证（审核人员要求补充草图）,ITEM_4：4级行业待认证，WAIT_ITEM_4_QUALIFICATION_UPLOAD： 待上传4级行业资质，ITEM_4_QUALIFICATION_APPROVAL_PASSED： 4级行业认证资质审核通过，ITEM_4_QUALIFICATION_APPROVAL_REJOECTED： 4级行业认证资质审核未通过（可为空）
                /// </remarks>
                public string system_status { get; set; }
    
                /// <summary>
                /// 系统审核不通过原因
                /// </summary>
                /// <remarks>
                /// 广告主账户系统审核不通过原因，可以为空，审核不过会出现
                /// </remarks>
                public string reject_message { get; set; }
    
                /// <summary>
                /// 资质认证: 企业名称（类型：String，必填）
                /// </summary>
                /// <remarks>
                /// 企业认证资质 店铺名称，真实、完整的企业名称，字符不能超过40个，个人主体情况下密文存储，前端展示为**，用户如需查看可联系系统管理员（可为空）
                /// </remarks>
                public string corporation_name { get; set; }
    
                /// <summary>
                /// 资质认证: 营业执照信息（类型：String，必填）
                /// </summary>
                /// <remarks>
                /// 企业认证资质 营业执照，营业执照序列号，上传后进行OCR识别返回,个人主体情况下密文存储，前端展示为**，用户如需查看可联系系统管理员（可为空）
                /// </remarks>
                public string corporation_licence { get; set; }
    
                /// <summary>
                /// 资质认证: 营业执照（类型：String，必填）
                /// </summary>
                /// <remarks>
                /// 企业认证资质 营业执照，营业执照图片 ID
                /// </remarks>
                public string certification_image_id { get; set; }
    
                /// <summary>
                /// 资质认证: 营业执照（类型：String，必填）
                /// </summary>
                /// <remarks>
                /// 企业认证资质 营业执照，营业执照图片 URL
                /// </remarks>
                public string certification_image { get; set; }
    
                /// <summary>
                /// 资质认证: 证件号码（类型：String，必填）
                /// </summary>
                /// <remarks>
                /// 个人认证资质 证件号码，个人证件号码,密文存储，前端展示为**，用户如需查看可联系系统管理员（可为空）
                /// </remarks>
                public string identity_number { get; set; }
    
                /// <summary>
                /// 资质认证: 上传证件（类型：Object，必填）
                /// </summary>
                /// <remarks>
                /// 个人认证资质 上传证件，用户上传证件图片数据,密文存储，前端展示为**，用户如需查看可联系系统管理员（可为空）
                /// </remarks>
                public IndividualQualificationType individual_qualification { get; set; }
    
                /// <summary>
                /// 品牌资质 名称（类型：String，必填）
                /// </summary>
                /// <remarks>
                /// 品牌资质图片 名称（可为空）
                /// </remarks>
                public string corporate_image_name { get; set; }
    
                /// <summary>
                /// 品牌资质 URL（类型：String，必填）
                /// </summary>
                /// <remarks>
                /// 品牌资质图片 URL 地址，无对应的 Logo 传空字符串（可为空）
                /// </remarks>
                public string corporate_image_logo { get; set; }
    
                /// <summary>
                /// 广告主行业:行业 ID（类型：Long，必填）
                /// </summary>
                /// <remarks>
                /// 广告主行业 ID,枚举值：具体 ID参考 行业ID API（可为空）
                /// </remarks>
                public long system_industry_id { get; set; }
    
                /// <summary>
                /// 广告主行业:自定义行业（类型：String，必填）
                /// </summary>
                /// <remarks>
                /// 广告主行业自定义字段,自定义行业,当行业 ID 为 1000000000001/1000000000002/1000000000003/1000000000005/1000000000006/1000000000009/1000000000010/1000000000018/1000010000001/1000010000002（可为空）
                /// </remarks>
                public string customized_industry { get; set; }

                /// <summary>
                /// 广告主网站：已经授权并完成备案的网站域名
                /// </summary>
                public string website { get; set; }

                /// <summary>
                /// 广告主行业:落地页域名
                /// </summary>
                /// <remarks>
                /// 根据具体行业要求，提供是否要求ICP备案时提供已经授权并完成备案的网站域名，如提供，需要填写相关信息,可为空
                /// </remarks>
                public List<WebSitesType> websites { get; set; }

                /// <summary>
                /// 广告主行业:行业资质 ID（类型：List [String]，必填）
                /// </summary>
                /// <remarks>
                /// 广告主行业自定义字段,行业资质文件 ID，由图片上传接口（ /v2/images/upload/ ）返回，当行业类型为自定义行业，比如商品批发，则需要认证资质（当行业类型为自定义行业，系统判断需要认证资质时，该字段不能为空）（可为空）
                /// </remarks>
                public List<string> industry_qualification_image_id_list { get; set; }

                /// <summary>
                /// 广告主行业:行业资质 URL（类型：List [String]，必填）
                /// </summary>
                /// <remarks>
                /// 行业资质文件 URL 列表（可为空）
                /// </remarks>
                public List<string> industry_qualification_image { get; set; }

                /// <summary>
                /// 广告主行业:广告备案资质 ID（类型：List [String]，必填）
                /// </summary>
                /// <remarks>
                /// 广告主行业自定义字段,广告备案资质文件 ID，由图片上传接口（ /v2/images/upload/ ）返回，行业特定选项字段，不满足上报条件可能审核不一定通过（类型：List [String]，可为空）
                /// </remarks>
                public List<string> ad_qualification_image_id_list { get; set; }

                /// <summary>
                /// 广告主行业:广告备案资质 URL（类型：List [String]，必填）
                /// </summary>
                /// <remarks>
                /// 广告备案资质文件 URL 列表（可为空）
                /// </remarks>
                public List<string> ad_qualification_image { get; set; }

                /// <summary>
                /// 账户信息:联系人（类型：String，必填）
                /// </summary>
                /// <remarks>
                /// 广告主账户信息 联系人，识别具体的联系人，只可包含汉字和字母,请填写真实的联系人信息，字符不能超过30个（可为空）
                /// </remarks>
                public string contact_person { get; set; }

                /// <summary>
                /// 账户信息:联系人邮箱（类型：String，必填）
                /// </summary>
                /// <remarks>
                /// 广告主账户信息 联系人邮箱，识别具体的联系人邮箱账户，联系人邮箱，可为空
                /// </remarks>
                public string contact_person_email { get; set; }

                /// <summary>
                /// 账户信息:联系人座机（类型：String，必填）
                /// </summary>
                /// <remarks>
                /// 广告主账户信息 联系人座机，识别具体的联系人座机，不可为空
                /// </remarks>
                public string contact_person_telephone { get; set; }

                /// <summary>
                /// 账户信息:联系人手机（类型：String，必填）
                /// </summary>
                /// <remarks>
                /// 广告主账户信息 联系人手机，识别具体的联系人手机（可为空）
                /// </remarks>
                public string contact_person_mobile { get; set; }

                /// <summary>
                /// 微信信息
                /// </summary>
                public MPGetinfoType wechat_spec { get; set; }
            }
            /// <summary>
            /// One landing-page domain. It carries its own review status and reject message,
            /// separate from the account-level system_status on Item.
            /// </summary>
            public class WebSitesType
            {
                /// <summary>
                /// 广告主行业:落地页域名:网站域名
                /// </summary>
                public string website_domain { get; set; }

                /// <summary>
                /// 广告主行业:落地页域名:ICP 备案图片 ID
                /// </summary>
                public string icp_image_id { get; set; }

                /// <summary>
                /// 广告主行业:落地页域名:系统审核状态
                /// </summary>
                public string system_status { get; set; }

                /// <summary>
                /// 广告主行业:落地页域名:系统审核不通过原因
                /// </summary>
                public string reject_message { get; set; }
            }
            /// <summary>
            /// The linked messaging account. Its review status, industry and contact details are
            /// reported apart from the advertiser account's own fields.
            /// </summary>
            public class MPGetinfoType
            {
                /// <summary>
                /// 账户信息:UGCID：微信ID
                /// </summary>
                public string wechat_account_id { get; set; }

                /// <summary>
                /// 账户信息:微信名称
                /// </summary>
                public string wechat_account_name { get; set; }

                /// <summary>
                /// 账户信息:系统审核状态
                /// </summary>
                public string system_status { get; set; }

                /// <summary>
                /// 账户信息:系统审核行业id
                /// </summary>
                public long system_industry_id { get; set; }

                /// <summary>
                /// 账户信息:系统审核行业名称
                /// </summary>
                public string industry_name { get; set; }

                /// <summary>
                /// 账户信息:联系人
                /// </summary>
                public string contact_person { get; set; }

                /// <summary>
                /// 账户信息:手机号
                /// </summary>
                public string contact_person_telephone { get; set; }

                /// <summary>
                /// 账户信息:主体资质信息
                /// </summary>
                public string business_type { get; set; }

                /// <summary>
                /// 账户信息:企业名称
                /// </summary>
                public string business_content { get; set; }

                /// <summary>
                /// 账户信息:账户拒绝原因
                /// </summary>
                public string reject_message { get; set; }
            }

            /// <summary>
            /// Image IDs for a personal-identity qualification. The summaries note that they may be
            /// empty while review is in progress.
            /// </summary>
            public class IndividualQualificationType
            {
                /// <summary>
                /// 资质-上传证件:证件正面照 ID，OCR解析结果（当主体为个人时，且审核过程中，该字段可为空）
                /// </summary>
                public string identification_front_image_id { get; set; }

                /// <summary>
                /// 资质-上传证件:证件反面照 ID（当主体为个人时，且审核过程中，该字段可为空）
                /// </summary>
                public string identification_back_image_id { get; set; }
            }
            /// <summary>
            /// One filter condition. PostData serializes the whole array into the single filtering
            /// parameter. Use IN when values holds several entries and EQUALS for a single one.
            /// </summary>
            public class Filtering
            {
                /// <summary>
                /// 过滤字段（类型：String，必填）
                /// </summary>
                /// <remarks>
                /// 分页并且查询账号列表需要，枚举 VALUES：adgroup_id， campaign_id， system_status， speed_mode
                /// </remarks>
                public string field { get; set; }

                /// <summary>
                /// 比较操作（类型：String，必填）
                /// </summary>
                /// <remarks>
                /// 分页并且查询账号列表需要，枚举值：EQUALS： 等于，IN： 在范围中
                /// </remarks>
                public string @operator { get; set; }

                /// <summary>
                /// 过滤字段可选值（类型：List [String]，必填）
                /// </summary>
                public List<string> values { get; set; }

                /// <summary>
                /// Builds the JSON for one condition by string concatenation. field and operator
                /// are inserted between quotes exactly as they are, and only values goes through
                /// the serializer. For example, field "system_status" and operator "EQUALS" give
                /// {"field":"system_status","operator":"EQUALS","values":…}, where … is the
                /// serialized list.
                /// </summary>
                public string GetString()
                {
                    string c = "{\"field\":\"" + field+ "\",";
                    c += "\"operator\":\"" + @operator + "\",";
                    c += "\"values\":" + Prilarix.Common.MyJson.SerializeObject(values, "") + "}";
                    return c;
                }
            }
        }
    }
}
