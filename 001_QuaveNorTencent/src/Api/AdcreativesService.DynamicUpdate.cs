using System;
using Prilarix.Common;
using Newtonsoft.Json;

namespace QuaveNor.Tencent.Api
{
    public partial class AdcreativesService : serviceBaisc
    {
        /// <summary>
        /// Request body for the dynamic creative element set, sent under dynamic_creative_elements
        /// by dynamicCreativesUpdate. Every member is nullable, and Newtonsoft.Json writes unset
        /// members as JSON null unless the serializer settings ignore nulls. So adding a property
        /// here changes the payload of every request that uses this class.
        /// </summary>
        public class dynamicCreativeElementsadd
        {
            /// <summary>
            /// 动态创意图片 ID 列表；建议与动态创意组件 ID 数量和顺序一致，否则会依据一定规则对齐 
            /// </summary>
            public string image { get; set; }
             
            /// <summary>
            /// Second image slot, serialized under the key image2. It is a single ID string, unlike
            /// image_list, and nothing in this class ties it to image or image3.
            /// </summary>
            public string image2 { get; set; }
             
            /// <summary>
            /// Third image slot, serialized under the key image3. Like image2, it is independent of
            /// image_list, so a three-small-image layout built here is not checked against
            /// image_list's length.
            /// </summary>
            public string image3 { get; set; }

            /// <summary>
            /// 创意标题
            /// </summary>
            public string title { get; set; }
             
            /// <summary>
            /// 文本列表,若添加广告中开启了推广语填充，则进行文本数组自动填充;多语言场景下不支持开启推广语填充
            /// </summary>
            public string description { get; set; }
             
            /// <summary>
            /// 企业资质对象
            /// </summary>
            public corporate corporate { get; set; }
             
            /// <summary>
            /// 视频 ID
            /// </summary>
            public string video { get; set; }
             
            /// <summary>
            /// 图片 ID 列表，传入语言不支持时，若WEB后台开启了通过机器翻译生成现位文案，则有机器翻译文案生成；若关闭该功能，则取列表的第一IMG。多语言场景下适用
            /// </summary>
            public string[] image_options { get; set; }
             
            /// <summary>
            /// 标题列表，传入语言不支持时，若WEB后台开启了通过机器翻译生成现位文案，则有机器翻译文案生成；若关闭该功能，则取列表的第一Title。多语言场景下适用
            /// </summary>
            public string[] title_options { get; set; }
             
            /// <summary>
            /// 描 述列表，传入语言不支持时，若WEB后台开启了通过机器翻译生成现位文案，则有机器翻译文案生成；若关闭该功能，则取列表的第一Desc。多语言场景下适用
            /// </summary>
            public string[] description_options { get; set; }
             
            /// <summary>
            /// 视 频  ID 列表，传入语言不支持时若WEB后台开启了通过机器翻译生成现位文案，则有机器翻译文案生成；若关闭该功能，则取列表的第一视频ID。多语言场景下适用
            /// </summary>
            public string[] video_options { get; set; }
             
            /// <summary>
            /// 转化目标类型，DYNAMIC_CREATIVE_DEEP_LINK_TYPE_CUSTOMIZED：以 APP 或 H5的方式落地,传入时要求同时传入 url；DYNAMIC_CREATIVE_DEEP_LINK_TYPE_APP_FOR_POWERFUL  ：可跳转至 APP即 DL 小程序跳转方案,传入时要求同时传入creative_elements.mini_program_path 代表小程序卡片跳转路径;DYNAMIC_CREATIVE_DEEP_LINK_TYPE_MINI_PROGRAM ：微信小程序,传入时要求同时传入小程序AppID，即creative_elements.mini_program_id
            /// </summary>
            public string deep_link_type { get; set; }
             
            /// <summary>
            /// 链接样式，DYNAMIC_CREATIVE_LINK_NAME_TYPE_CUSTOMIZED：自定义文案（交互跳转方式非下载的视频号投放场景下会被强制替换为空）；DYNAMIC_CREATIVE_LINK_NAME_TYPE_HIDDEN：隐藏
            /// </summary>
            public string link_name_type { get; set; }
             
            /// <summary>
            /// 图片列表；图片数组，当需要传入相关字段时为必传字段，不可以传空数组，具体规则如下：单图(顶部大图卡片)：数组长度为1将鉴定为顶部大图广告，此时该值可以作为 image_list 的传入值；三小图：数组长度要大于3图片可接受的类型为png、jpg、tif及bmp
            /// </summary>
            public string[] image_list { get; set; }
             
            /// <summary>
            /// Story elements, serialized as a JSON array of elementStory objects under
            /// element_story. A null value and an empty array produce different JSON, so leave the
            /// property unset rather than assigning an empty array when no stories are meant.
            /// </summary>
            public elementStory[] element_story { get; set; }
             
            /// <summary>
            /// 落地页 URL
            /// </summary>
            public string url { get; set; }
             
            /// <summary>
            /// 按钮文字
            /// </summary>
            public string button_text { get; set; }
             
            /// <summary>
            /// 底部文本
            /// </summary>
            public string bottom_text { get; set; }

            /// <summary>
            /// 倒计时到期的时间戳；支持设置当前时间后的3天内的时间戳
            /// </summary>
            public long? countdown_expiring_timestamp { get; set; }
             
            /// <summary>
            /// 小程序ID
            /// </summary>
            public string mini_program_id { get; set; }
             
            /// <summary>
            /// 小程序路径参数
            /// </summary>
            public string mini_program_path { get; set; }
             
            /// <summary>
            /// Label objects, serialized as an array under label. The property carries the same
            /// name as its element type, so inside this class "label" refers to the property, and
            /// the type may need qualifying if it is ever referenced here.
            /// </summary>
            public label[] label { get; set; }
             
            /// <summary>
            /// 商品标签数据；优惠券、今日爆款等
            /// </summary>
            public string[] product_tags { get; set; }
             
            /// <summary>
            /// 标志描述
            /// </summary>
            public string logo_description { get; set; }
             
            /// <summary>
            /// 固定标识
            /// </summary>
            public string logo { get; set; }
             
            /// <summary>
            /// 左下角说明文字
            /// </summary>
            public string left_bottom_txt { get; set; }
             
            /// <summary>
            /// 点击动画效果
            /// </summary>
            public string animation_effect { get; set; }
             
            /// <summary>
            /// 视频播放页电话按钮，格式为【区号】【固话号码】，如：“010-6666xxxx”
            /// </summary>
            public string phone { get; set; }
             
            /// <summary>
            /// 视频播放页按钮
            /// </summary>
            public videoPopupButton video_popup_button { get; set; }

            /// <summary>
            /// 按钮链接
            /// </summary>
            public string button_url { get; set; }
             
            /// <summary>
            /// 品牌信息
            /// </summary>
            public brand brand { get; set; }
             
            /// <summary>
            /// 短视频结构
            /// </summary>
            public shortVideoStruct short_video_struct { get; set; }
             
            /// <summary>
            /// 长视频结构
            /// </summary>
            public longVideoStruct long_video_struct { get; set; }
             
            /// <summary>
            /// 图片banner结构
            /// </summary>
            public bannerContent banner_content { get; set; }
             
            /// <summary>
            /// 卡片样式结构
            /// </summary>
            public card_Content card_content { get; set; }
             
            /// <summary>
            /// 固定标题
            /// </summary>
            public string caption { get; set; }
        }

        private class AllowDenySwitchConverter : JsonConverter
        {
            public override bool CanConvert(Type objectType)
            {
                return objectType == typeof(bool);
            }

            public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
            {
                return true.Equals(reader.Value) || "ALLOW".Equals(reader.Value as string, StringComparison.OrdinalIgnoreCase);
            }

            public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
            {
                writer.WriteValue((bool)value ? "ALLOW" : "DENY");
            }
        }

        /// <summary>
        /// 修改动态创意(/v3.0/adcreatives/dynamic_creatives/update) 接口调用频率控制是100次/分钟。
        /// access_token与user_id一一对应，user_id与account_id一一对应，因此access_token与account_id亦一一对应。
        /// </summary>
        public class dynamicCreativesUpdate
        {
            /// <summary>
            /// 代表操作方，即为哪个广告账户下的动态创意进行修改动作；操作方需要继承动态创意基地账户的操作权限。当通过一方合作方 api 操作时，可以直接使用 updater 即代理商或服务商账号下的账户 ID 操作，也可使用 TAM 账户 ID 进行操作（TAM 账户需要继承 updater 的权限，否则操作失败，这种情况下，account_id 代表TAM账户，updater 代表 TAM 的上级代理商或服务商账户）；当通过二方合作方 api 操作时，account_id 直接作为 updater 即可（也可传 TAM 账户，需要 account_id 继承 updater 权限，这种情况下，account_id 是 TAM 广告账户，updater 是 TAM 账户的上级代理商或服务商账户）；当通过代理商或服务商账户操作时，account_id 即可作为 updater 使用；当通过广告主账户操作时，account_id 直接作为 updater 即可。
            /// </summary>
            public long account_id { get; set; }
             
            /// <summary>
            /// 动态创意 id
            /// </summary>
            public long dynamic_creative_id { get; set; }
             
            /// <summary>
            /// 动态创意基地组件 ID
            /// </summary>
            public long dynamic_creative_template_id { get; set; }
             
            /// <summary>
            /// 创意模块，创意模块应与动态创意组件类型完全匹配，展示顺序按照对应组件顺序展示，传入结构保持一致与创意元素baseModel一致
            /// </summary>
            public dynamicCreativeElementsadd dynamic_creative_elements { get; set; }
             
            /// <summary>
            /// 一键唤起链接
            /// </summary>
            public string deep_link_url { get; set; }
             
            /// <summary>
            /// 展示监测链接
            /// </summary>
            public string impression_tracking_url { get; set; }
             
            /// <summary>
            /// 点击监测链接
            /// </summary>
            public string click_tracking_url { get; set; }
             
            /// <summary>
            /// 允许用户在视频播放页评论。ALLOW：允许  DENY：不允许
            /// </summary>
            [JsonConverter(typeof(AllowDenySwitchConverter))]
            public bool? feeds_video_comment_switch { get; set; }
             
            /// <summary>
            /// 可点击组件链接至商品详情页。ALLOW：允许  DENY：不允许
            /// </summary>
            [JsonConverter(typeof(AllowDenySwitchConverter))]
            public bool? union_market_switch { get; set; }
        }
    }
}
