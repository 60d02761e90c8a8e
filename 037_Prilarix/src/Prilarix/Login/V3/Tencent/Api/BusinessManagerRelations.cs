using Prilarix.Common;
using Prilarix.Login.V3.Common;
using System;
using System.Collections.Generic;
using TencentAuthClient;
//状态枚举	解释
//WAIT_AUDIT	待审核
//AUDIT_STATE_PASS	审核通过
//AUDIT_STATE_REJECT	审核拒绝

namespace Prilarix.Login.V3.Tencent.Api
{
    /// <summary>
    /// 广告主
    /// </summary>
    public class BusinessManagerRelations
    {
        /// <summary>
        /// 获取广告账户广告主信息
        /// </summary>
        public class Get
        {

            /// <summary>
            /// 获取广告账户广告主信息
            /// </summary>
            /// <param name="header"></param>
            /// <param name="data"></param>
            /// <returns></returns>
            public static Result<Data> Post(AuthTencent header, Model data)
            {
                // Fetches one page only; to read further pages the caller sets page to 2, 3 and so
                // on with the same page_size and calls again. A new Model asks for page 1 with 10
                // rows and advertiser_type 1. Only page, page_size and advertiser_type reach the
                // query string. The system_status strings in the result are the ones listed at the
                // top of the file: WAIT_AUDIT, AUDIT_STATE_PASS and AUDIT_STATE_REJECT.
                return TencentApiClient.FetchResult<Data>(header, "business_manager/relations/get/", BeanToQuery(data).ToQueryString());

            }
            /// <summary>
            /// bean 转 Query
            /// </summary>
            /// <param name="c"></param>
            /// <returns></returns>
            private static UrlQuerys BeanToQuery(Model c) => new UrlQuerys
            {
                { "page", c.page },
                { "page_size", c.page_size },
                { "advertiser_type", c.advertiser_type },
            };
            /// <summary>
            /// 接口请求参数
            /// </summary>
            public class Model
            {
                /// <summary>
                /// 默认值 1
                /// </summary>
                public int page { get; set; } = 1;
                /// <summary>
                /// 默认值 10
                /// </summary>
                public int page_size { get; set; } = 10;
                ///  默认值 1
                public int advertiser_type { get; set; } = 1;
            }

            /// <summary>
            /// Only list is declared, so any paging totals in the response are not kept. A caller
            /// walking pages has to judge the end from the list itself, for example when it holds
            /// fewer rows than page_size. Code reading list should allow for it being null or
            /// empty.
            /// </summary>
            public class Data
            {

                /// <summary>
                /// 广告主列表
                /// </summary>
                public Item[] list { get; set; }
            }
            /// <summary>
            /// 广告主
            /// </summary>
            public class Item
            {

                /// <summary>
                /// 广告账户ID
                /// </summary>
                public Int64 account_id { get; set; }

                /// <summary>
                ///日限额
                /// </summary>
                public Int64 daily_budget { get; set; }

                /// <summary>
                ///账户状态	见状态枚举
                /// </summary>
                public string system_status { get; set; }

                /// <summary>
                ///拒绝原因	拒绝补充信息，可能为空
                /// </summary>
                public string reject_message { get; set; }
                /// <summary>
                ///公司名称
                /// </summary>
                public string corporation_name { get; set; }
                /// <summary>
                ///营业执照号
                /// </summary>
                public string corporation_licence { get; set; }
                /// <summary>
                ///营业执照图片id
                /// </summary>
                public string certification_image_id { get; set; }
                /// <summary>
                ///营业执照图片
                /// </summary>
                public string certification_image { get; set; }
                /// <summary>
                ///身份证 号
                /// </summary>
                public string identity_number { get; set; }
                /// <summary>
                ///个体经营资格证
                /// </summary>
                public IndividualQualificationType individual_qualification { get; set; }
                /// <summary>
                ///公司logo名称
                /// </summary>
                public string corporate_image_name { get; set; }
                /// <summary>
                ///公司logo图片id
                /// </summary>
                public string corporate_image_logo { get; set; }
                /// <summary>
                ///系统行业ID
                /// </summary>
                public Int64 system_industry_id { get; set; }
                /// <summary>
                ///自定义行业
                /// </summary>
                public string customized_industry { get; set; }
                /// <summary>
                ///主体域名	域名如：qq.com，仅系统行业ID为1007001、1007002、1007011、1007012、5008004、5008005时可用
                /// </summary>
                public string website { get; set; }
                /// <summary>
                ///主体域名列表。
                /// </summary>
                public List<WebSitesType> websites { get; set; }

                /// <summary>
                ///行业资质列表
                /// </summary>
                public List<string> industry_qualification_image_id_list { get; set; }
                /// <summary>
                ///行业资质图片列表
                /// </summary>
                public List<string> industry_qualification_image { get; set; }
                /// <summary>
                ///广告资质列表
                /// </summary>
                public List<string> ad_qualification_image_id_list { get; set; }
                /// <summary>
                ///广告资质列表
                /// </summary>
                public List<string> ad_qualification_image { get; set; }
                /// <summary>
                ///	联系人
                /// </summary>
                public string contact_person { get; set; }
                /// <summary>
                ///联系人邮箱
                /// </summary>
                public string contact_person_email { get; set; }
                /// <summary>
                ///联系人座机
                /// </summary>
                public string contact_person_telephone { get; set; }
                /// <summary>
                ///联系人手机
                /// </summary>
                public string contact_person_mobile { get; set; }
                /// <summary>
                ///自定义微信广告主信息
                /// </summary>
                public MPGetinfoType wechat_spec { get; set; }
            }
            /// <summary>
            /// 主体域名
            /// </summary>
            public class WebSitesType
            {
                /// <summary>
                ///域名
                /// </summary>
                public string website_domain { get; set; }

                /// <summary>
                ///ICP 备案书图片
                /// </summary>
                public string icp_image_id { get; set; }

                /// <summary>
                ///域名审核状态
                /// </summary>
                public string system_status { get; set; }

                /// <summary>
                ///域名拒绝理由
                /// </summary>
                public string reject_message { get; set; }
            }
            /// <summary>
            /// 自定义微信广告主信息
            /// </summary>
            public class MPGetinfoType
            {
                /// <summary>
                /// 微信公众号ID
                /// </summary>
                public string wechat_account_id { get; set; }
                /// <summary>
                /// 微信公众号名称
                /// </summary>
                public string wechat_account_name { get; set; }
                /// <summary>
                ///账户状态	见状态枚举
                /// </summary>
                public string system_status { get; set; }
                /// <summary>
                ///系统行业ID
                /// </summary>
                public Int64 system_industry_id { get; set; }
                /// <summary>
                ///行业名
                /// </summary>
                public string industry_name { get; set; }
                /// <summary>
                ///联系人
                /// </summary>
                public string contact_person { get; set; }
                /// <summary>
                ///座机
                /// </summary>
                public string contact_person_telephone { get; set; }
                /// <summary>
                ///主营业务	营业执照上主营业务，占第一位的业务，长度小于 64 位
                /// </summary>
                public string business_type { get; set; }
                /// <summary>
                ///补充经营范围
                /// </summary>
                public string business_content { get; set; }
                /// <summary>
                ///拒绝理由
                /// </summary>
                public string reject_message { get; set; }
            }

            /// <summary>
            /// 个体经营资格证
            /// </summary>
            public class IndividualQualificationType
            {
                /// <summary>
                ///身份证人像面
                /// </summary>
                public string identification_front_image_id { get; set; }

                /// <summary>
                ///身份证国徽面
                /// </summary>
                public string identification_back_image_id { get; set; }
            }

            /// <summary>
            /// 过滤
            /// </summary>
            public class Filtering
            {
                /// <summary>
                /// 字段名
                /// </summary>
                public string field { get; set; }
                /// <summary>
                /// 操作
                /// </summary>
                public string @operator { get; set; }
                /// <summary>
                /// 字符值
                /// </summary>
                public List<string> values { get; set; }

                /// <summary>
                /// Builds the filter as one query parameter whose value is JSON-like text, so it is
                /// written by hand rather than through UrlQuerys.
                /// </summary>
                public string GetString()
                {
                    // The "{" is passed in as a string because a bare brace inside an interpolated
                    // string would open a placeholder. Only values goes through the serializer;
                    // field and operator are written between the quotes exactly as set. For
                    // example, field "account_id" with operator "EQUALS" gives text starting
                    // filtering=[{"field":"account_id","operator":"EQUALS","values": and followed
                    // by whatever MyJson makes of the list, then the closing }].
                    return $"filtering=[{"{"}\"field\":\"{field}\",\"operator\":\"{@operator}\",\"values\":{MyJson.SerializeObject(values, "")}{"}"}]";
                }

            }
        }
    }
}
