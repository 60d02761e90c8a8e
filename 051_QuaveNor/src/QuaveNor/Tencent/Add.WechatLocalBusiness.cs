/*
 * Builds and sends the multipart upload that adds an enterprise local-business profile to the V3
 * local_business/add endpoint. A caller fills Model and calls either Post overload. The Auth
 * overload first tries to turn its credentials into an AuthTencent header, and only if that
 * succeeds does it hand off to the header overload. That overload builds the URL, turns Model into
 * an HttpUpload one field at a time, and returns the reply parsed as Data.
 */
using System;
using Prilarix.Common;
using QuaveNor.V3;

namespace QuaveNor.Tencent
{
    public partial class WechatAdvertiserLocalBusiness
    {
        // 企业工商号资料添加接口
        public class Add
        {
            public static Result<Data> Post(Auth auth, Model model)
            {
                // If TryAuthTencent fails, no request is made and the configured auth-token
                // failure result is returned instead.
                if (auth.TryAuthTencent(out QuaveNor.AuthTencent t)) return Post(t, model);
                return Config.AuthTokenFail<Data>();
            }


            public static Result<Data> Post(QuaveNor.AuthTencent header, Model model)
            {
                var url =
                    Http.GetUrl("local_business/add", Config.VersionGroup.V3);
                return Http.Upload<Data>(header, url, CreateHttpUpload(model));
            }

            private static HttpUpload CreateHttpUpload(Model o)
            {
                var http = new HttpUpload();
                // head_image holds a local file path. The file is attached under the fixed name
                // head_image.png only when the path is non-empty and the file exists, so a wrong
                // path silently drops the image instead of failing the call.
                if (!string.IsNullOrEmpty(o.head_image) && System.IO.File.Exists(o.head_image))
                    http.SetFieldValue("head_image", o.head_image, "head_image.png");
                http.SetFieldValue("name", o.name);
                http.SetFieldValue("description", o.description);
                http.SetFieldValue("contact_person", o.contact_person);
                http.SetFieldValue("contact_person_mobile", o.contact_person_mobile);
                http.SetFieldValue("contact_person_card_id", o.contact_person_card_id);
                http.SetFieldValue("corporation", o.corporation);
                http.SetFieldValue("corporation_licence", o.corporation_licence);
                // industry_id is nullable, and a null Nullable<long> prints as an empty string, so
                // a missing value is still sent as an empty field.
                http.SetFieldValue("industry_id", o.industry_id.ToString());
                // business_id is already a string, so it is passed as is like the other text fields.
                http.SetFieldValue("business_id", o.business_id);
                // The two optional fields are added only when non-empty, while every field above
                // is always sent, even when its value is null.
                if (!string.IsNullOrEmpty(o.contact_person_tele))
                    http.SetFieldValue("contact_person_tele", o.contact_person_tele);
                if (!string.IsNullOrEmpty(o.business_content))
                    http.SetFieldValue("business_content", o.business_content);
                return http;
            }

            [Serializable]
            public class Model
            {
                // 工商营业执照照片文件,文件最大不超与2M；照片规定尺寸为320*320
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

                // 工商业务类型ID（见附录-工商业务类型）
                public string business_id { get; set; }
            }

            [Serializable]
            public class Data
            {
                // 企业工商号ID
                public long? account_id { get; set; }
            }
        }
    }
}
