/*
 * Fetches an enterprise local-business profile from the V3 local_business/get endpoint. Both Post
 * overloads build the same URL and the same query string from Model. One authenticates with an
 * Auth object and the other with an AuthTencent header, and both return the reply parsed as Data.
 * Data holds the submitted profile fields plus review_status and reject_message.
 */
using System;
using Prilarix.Common;
using QuaveNor.V3;

namespace QuaveNor.Tencent
{
    public partial class WechatAdvertiserLocalBusiness
    {
        // 企业工商号资料拉取接口
        public class Get
        {
            public static Result<Data> Post(Auth auth, Model model)
            {
                return Http.Post<Data>(auth,
                    Http.GetUrl("local_business/get", Config.VersionGroup.V3),
                    GenerateUrlQuery(model).ToQueryString());
            }

            public static Result<Data> Post(QuaveNor.AuthTencent header, Model model)
            {
                return Http.Get<Data>(header,
                    Http.GetUrl("local_business/get", Config.VersionGroup.V3),
                    GenerateUrlQuery(model).ToQueryString());
            }

            /// <summary>
            /// account_id is always included, even when left at its default of zero. fields is
            /// added only when the array is non-null, serialized into a single value by
            /// MyJson.SerializeObjectIgnoreNull. For example, account_id 123 with fields null
            /// yields only the account_id parameter.
            /// </summary>
            private static UrlQuerys GenerateUrlQuery(Model o)
            {
                var q = new UrlQuerys();
                q["account_id"] = o.account_id;
                if (o.fields != null) q["fields"] = MyJson.SerializeObjectIgnoreNull(o.fields);
                return q;
            }

            [Serializable]
            public class Model
            {
                // 广告主帐号ID，官方已将原来的 advertiser_id 参数改为 account_id 参数，建议开发者调用接口时使用 account_id 参数，使用 account_id 参数时，表示要操作的账户为客户账户
                public long account_id { get; set; }

                // 控制需要拉取的字段，不填则默认返回所有字段，请见数据结构_ Account查看不同账号类型大客户/媒介/子客
                public string[] fields { get; set; }
            }

            /// <summary>
            /// Every member is a reference or nullable type, so any field the server leaves out of
            /// its reply, for example because fields limited it, stays null.
            /// </summary>
            [Serializable]
            public class Data
            {
                // 营业执照原图片路径
                public string head_image_url { get; set; }

                // 企业名称（25个字符以内）
                public string name { get; set; }

                // 描述性文字（300个字符以内）
                public string description { get; set; }

                // 企业联系人（提交时联系人名字，联系人微信）
                public string contact_person { get; set; }

                // 联系人手机号
                public string contact_person_mobile { get; set; }

                // 联系人身份证号
                public string contact_person_card_id { get; set; }

                // 固定联系电话（选填）
                public string contact_person_tele { get; set; }

                // 法人姓名
                public string corporation { get; set; }

                // 法人证件
                public string corporation_licence { get; set; }

                // 经营内容（纯文本/url跳转/小程序跳转，200个字符以内）
                public string business_content { get; set; }

                // 行业资质（见附录-工商行业）
                public long? industry_id { get; set; }

                // 企业工商号ID
                public long? account_id { get; set; }

                // 工商业务类型ID（见附录-工商业务类型）
                public string business_id { get; set; }

                // 未过审原因，仅在审核失败时有效
                public string reject_message { get; set; }

                // 资质审核状态
                public string review_status { get; set; }
            }
        }
    }
}
