/*
 * Updates a business account's profile by sending a multipart upload to the V3
 * "local_business/update" endpoint. It follows the same steps as the add call: the Auth overload
 * tries to get a Tencent header, then the header overload builds the URL and the form. The form
 * names the account through account_id instead of business_id. The result is typed as object, so
 * no response fields are mapped.
 */
using System;
using Prilarix.Common;
using QuaveNor.V3;

namespace QuaveNor.Tencent
{
    public partial class WechatAdvertiserLocalBusiness
    {
        // 企业工商号资料修改接口
        public class Update
        {
            public static Result<object> Post(Auth auth, Model model)
            {
                // When TryAuthTencent fails, the caller gets Config.AuthTokenFail<object>() and
                // nothing is sent.
                if (auth.TryAuthTencent(out QuaveNor.AuthTencent t)) return Post(t, model);
                return Config.AuthTokenFail<object>();
            }

            public static Result<object> Post(QuaveNor.AuthTencent header, Model model)
            {
                return Http.Upload<object>(header,
                    Http.GetUrl("local_business/update", Config.VersionGroup.V3), CreateHttpUpload(model));
            }

            private static HttpUpload CreateHttpUpload(Model o)
            {
                var http = new HttpUpload();
                // The screenshot is attached only if the path is non-empty and names an existing
                // file, always under "head_image.png". Otherwise no image field is sent.
                if (!string.IsNullOrEmpty(o.head_image) && System.IO.File.Exists(o.head_image))
                    http.SetFieldValue("head_image", o.head_image, "head_image.png");
                http.SetFieldValue("name", o.name);
                http.SetFieldValue("description", o.description);
                http.SetFieldValue("contact_person", o.contact_person);
                http.SetFieldValue("contact_person_mobile", o.contact_person_mobile);
                http.SetFieldValue("contact_person_card_id", o.contact_person_card_id);
                http.SetFieldValue("corporation", o.corporation);
                http.SetFieldValue("corporation_licence", o.corporation_licence);
                // industry_id and account_id are nullable ints: null is sent as an empty string
                // and 12345 as "12345". Ids above 2147483647 cannot be stored here, unlike the
                // long used by the add call.
                http.SetFieldValue("industry_id", o.industry_id.ToString());
                http.SetFieldValue("account_id", o.account_id.ToString());
                // contact_person_tele and business_content are sent only when they have text. A
                // null or empty value leaves the field out of the form.
                if (!string.IsNullOrEmpty(o.contact_person_tele))
                    http.SetFieldValue("contact_person_tele", o.contact_person_tele);
                if (!string.IsNullOrEmpty(o.business_content))
                    http.SetFieldValue("business_content", o.business_content);
                return http;
            }

            /// <summary>
            /// The form values for an update, named after these properties by CreateHttpUpload.
            /// account_id selects the account being changed.
            /// </summary>
            [Serializable]
            public class Model
            {
                // 工商资质截图路径
                public string head_image { get; set; }

                // 企业名称(25个字符以内)
                public string name { get; set; }

                // 描述性文字（300个字符以内）
                public string description { get; set; }

                // 企业联系人（提交时联系人名字，联系人微信）
                public string contact_person { get; set; }

                // 联系人手机号
                public string contact_person_mobile { get; set; }

                // 联系人身份证号
                public string contact_person_card_id { get; set; }

                // 固定联系电话
                public string contact_person_tele { get; set; }

                // 法人姓名
                public string corporation { get; set; }

                // 法人证件
                public string corporation_licence { get; set; }

                // 经营内容（纯文本/url跳转/小程序跳转，200个字符以内）
                public string business_content { get; set; }

                // 行业资质（见附录-工商行业）
                public int? industry_id { get; set; }

                // 企业工商号ID
                public int? account_id { get; set; }
            }
        }
    }
}
