using System.Collections.Generic;
using QuaveNor.Toutiao;

namespace QuaveNor.Toutiao.Api
{
    public partial class CreativeService : serviceBaisc
    {
        /// <summary>
        /// 商品卡，live_show类型无需传此字段
        /// </summary>
        public partial class CommerceCards
        {
            /// <summary>
            /// 商品卡图片ID，通过图片素材管理获取image_list[].material_id_str。appid为1045（头条小程序）的情况下，需要填卡片的大小为（225：150）的“图片ID”，图片素材管理不支持上传此规格的图片，请客户主动联系销售，由销售与商机管理方沟通完成图片ID维护。
            /// </summary>
            public string image_id { get { return imageId; } set { imageId = value; } }

            /// <summary>
            /// 商品卡标题，算法自动生成则无需传此字段
            /// </summary>
            public string title { get { return title3; } set { title3 = value; } }

            /// <summary>
            /// 单跳类商品卡的按钮文案，不传则为默认文案，算法自动生成则无需传此字段
            /// </summary>
            public string button_text { get { return buttonText; } set { buttonText = value; } }

            /// <summary>
            /// 商品卡时长类型，具体参考R2.0 API Data Model
            /// </summary>
            public string advanced_duration_type { get { return advancedDurationType; } set { advancedDurationType = value; } }

            /// <summary>
            /// 商品卡持续时长，当advanced_duration_type为three_seconds(三秒)和custom(自定义)，需要传此字段。当advanced_duration_type为默认：三秒时，建议持续时长>=3000
            /// </summary>
            public int? advanced_duration { get { return advancedDuration; } set { advancedDuration = value; } }

            /// <summary>
            /// 落地页url，算法自动生成则无需传此字段
            /// </summary>
            public string external_url { get { return externalUrl; } set { externalUrl = value; } }

            /// <summary>
            /// 商品卡封面图标下的小字，用于展示卡片来源和推荐理由等，算法自动生成则无需传此字段
            /// </summary>
            public string source { get { return source3; } set { source3 = value; } }

            /// <summary>
            /// 商品卡封面图，算法自动生成则无需传此字段：1.根据商品id获取景洪的长宽等相关信息2根据image_info内容自动生成景洪地址
            /// </summary>
            public ImageInfo image_info { get { return imageInfo; } set { imageInfo = value; } }
        }

        /// <summary>
        /// 服务器响应内容
        /// </summary>
        public partial class CreativeCreateV2Rsp
        {
            /// <summary>
            /// This is a private field, not a public property, so a serializer that binds only
            /// public members will not read it from the server's reply or write it into a request.
            /// Unless some other code in this partial class assigns it, it keeps the int default of
            /// 0.
            /// </summary>
            private int isPresentedVideo;

            /// <summary>
            /// 广告创意所属的广告账户id
            /// </summary>
            public long advertiser_id { get; set; }

            /// <summary>
            /// 创意id
            /// </summary>
            public string ad_id { get; set; }

            /// <summary>
            /// 修改时间，格式%Y-%m-%d %H:%M:%S
            /// </summary>
            public string modify_time { get; set; }

            /// <summary>
            /// 将广告创意的页面或卡片类型的落地页地址
            /// </summary>
            public string track_url { get; set; }

            /// <summary>
            /// 可用于填充按钮的跳转还没地址，如points属性的手机号
            /// </summary>
            public string action_track_url { get; set; }

            /// <summary>
            /// 播放的有效行为埋点地址 广告点击后在落地页产生的 5 秒及 5 秒以上有效播放行为时调用
            /// </summary>
            public string video_play_effective_track_url { get; set; }

            /// <summary>
            /// 播放完成的有效行为地址，广告点击后，在落地页产生的 5 秒及 5 秒以上有效播放行为、且用户播放的视频总时长大于等于视频长度的 95%（视频长度不超过 6 秒的例外，在落地页产生的用户首次播放行为的判定条件为播放 0 秒及以上首次播放行为），且用户播放的视频长度小于等于视频长度+0.2 秒时调用
            /// </summary>
            public string video_play_done_track_url { get; set; }

            /// <summary>
            /// 展示的有效行为埋点地址 广告点击后，在落地页产生的有效播放行为（用户首次播放视频，如首次播放行为完成时间超过 20 年，视为无效行为）时调用。如数据流量计费用户，请根据测量事件native播放事件进行对应流量的计费
            /// </summary>
            public string video_play_track_url { get; set; }

            /// <summary>
            /// 评论管理 0-启用 1-禁用
            /// </summary>
            public int is_comment_disable { get; set; }

            /// <summary>
            /// 关闭详情页，当且仅当app分类为5(游戏)且该字段为0时，启用视频详情页；当且仅当close_video_detail为1后续options可以传入close_video_detail_v2枚举值，此时跳转详情页行为与close_video_detail_v2对应
            /// </summary>
            public int close_video_detail { get; set; }

            /// <summary>
            /// 创意样式，具体参考R2.0 API Data Model
            /// </summary>
            public string creative_display_mode { get; set; }

            /// <summary>
            /// 是否使用混排竞价。2：开启智能流量控制，一旦开启后，该广告的创意样式组合将由平台自动按照价格从高到低的方式进行选择使用，每一次请求选择的创意样式可能不相同，以此获得创意上量潜力。当广告组标的为头条段子时，开启智能流量控制，则段子、佛系青年、微头条强制开启
            /// </summary>
            public int smart_inventory { get; set; }

            /// <summary>
            /// 指定坑位继承需要生效的位置和样式。0 在线头条、段子样式（头条+段子，不含更多）新闻应用
            /// </summary>
            public string scene_inventory { get; set; }

            /// <summary>
            /// 优+展示方式。0-不开启 1-开启
            /// </summary>
            public string generate_derived_ad { get; set; }

            /// <summary>
            /// 投放版位，具体参考R2.0 API Data Model
            /// </summary>
            public List<string> inventory_type { get; set; }

            /// <summary>
            /// 品牌名称
            /// </summary>
            public string source { get; set; }

            /// <summary>
            /// 应用名称。应用分类为小说的时候，必须传入正确的小说名;应用分类为游戏的时候，应用名称需要为开发者在Bytedance Ecommerce AD平台登记的名称，且最多支持30个UTF－8字符
            /// </summary>
            public string app_name { get; set; }

            /// <summary>
            /// 子标题，长度不限制，字数过多被截断
            /// </summary>
            public string sub_title { get; set; }

            /// <summary>
            /// 二方落地页url，样式为deeplink时，需要传入标准scheme
            /// </summary>
            public string web_url { get; set; }

            /// <summary>
            /// 定向聚焦词，创意标签，可选
            /// </summary>
            public List<string> ad_keywords { get; set; }

            /// <summary>
            /// 三级行业
            /// </summary>
            public long third_industry_id { get; set; }

            /// <summary>
            /// 高级创意类型，具体参考R2.0 API Data Model
            /// </summary>
            public string advanced_creative_type { get; set; }

            /// <summary>
            /// 标题。标题支持最大50字符，其中：非英文字母算2个字符；若存在标题模版，则此处传入的标题只用于预览环节，实际展示优先级为：标题模版生成标题>标题在线生成>标题列表第一个标题
            /// </summary>
            public string advanced_creative_title { get; set; }

            /// <summary>
            /// 手机号points留资类落地页时，该字段表示落地页的手机号信息
            /// </summary>
            public string phone_number { get; set; }

            /// <summary>
            /// 按钮文案每个版位对应的按钮文案，注意：传空数组时，会取消当前已有的本字段，导致本字段变为空，非必传字段
            /// </summary>
            public string button_text { get; set; }

            /// <summary>
            /// 行为类型为通话（callDirectly和callConsult）的时候，action_text字段用于传电话号，而非行为描述，创意会根据行为类型判断是传行为描述还是电话号
            /// </summary>
            public string action_text { get; set; }

            /// <summary>
            /// 表单url用于授权获取uid，小程序同学创建卡片中获取
            /// </summary>
            public string form_url { get; set; }

            /// <summary>
            /// 样式素材模式，对应创意中心创建广告上方的创意制作，后续只有选择“样式创意”或“程序化创意”才能传入
            /// </summary>
            public string creative_material_mode { get; set; }

            /// <summary>
            /// 素材组创建者在平台的唯一id。当创建广告创意时创建对应creative_material_mode类型的素材组，ies_core_user_id字段即为创建者id
            /// </summary>
            public string ies_core_user_id { get; set; }

            /// <summary>
            /// 账号授权、自动创建、开通授权关联状态。0-不是2-是
            /// </summary>
            public int is_feed_and_fav_see { get; set; }

            /// <summary>
            /// 创意行为类型与选中的创意样式有绑定关系，具体类型含义/可选枚举参考R2.0 API Data Model，具体的创意行为类型与选中的创意样式绑定关系参考Data Model,选中的创意样式与标的查看全文内容绑定关系参考Data Model
            /// </summary>
            public int native_type { get; set; }

            /// <summary>
            /// 标题列表(程序化创意）单标题长度限制为50(其中：中文汉字或全角符号计数2次，英文字母数字、半角符号计数1次)，请避免超出广告投放场景的对应样式的实际显示长度
            /// </summary>
            public List<TitleItem> title_list { get; set; }

            /// <summary>
            /// 文本列表(程序化创意）
            /// </summary>
            public List<AbstractList> abstract_list { get; set; }

            /// <summary>
            /// 图片列表(程序化创意）
            /// </summary>
            public List<ImageItem> image_list { get; set; }

            /// <summary>
            /// 创意列表（程序化创意）当场景选择选中为推荐流和详情页时。非二级列表complex_competive_v1标的请使用
            /// </summary>
            public List<CustomCreativeItem> creatives { get; set; }

            /// <summary>
            /// 自定义组件
            /// </summary>
            public List<CommerceCards> commerce_cards { get; set; }

            /// <summary>
            /// 可试玩url广告素材自带的试玩有关的url
            /// </summary>
            public string playable_url { get; set; }

            /// <summary>
            /// 动态创意模板id没有样式的创意场景下可以传入此字段,支持投放头条三个feed版位（段子、头条、头条+段子）
            /// </summary>
            public int template_id { get; set; }

            /// <summary>
            /// 动态创意组件库id
            /// </summary>
            public List<int> dpa_dict_ids { get; set; }

            /// <summary>
            /// 推广卡片
            /// </summary>
            public PromotionCard promotion_card { get; set; }

            /// <summary>
            /// 程序化创意ID，对应投放页“程序化创意”下拉选项；当creative_material_mode为程序化创意时，procedural_package_id必填，可在《查询程序化创意策略列表》接口获取
            /// </summary>
            public long procedural_package_id { get; set; }

            /// <summary>
            /// 程序化创意补充版本号，需要procedural_package_id在前提下才能使用，同样可以从《查询程序化创意策略列表》接口获取
            /// </summary>
            public long procedural_package_version { get; set; }
        }
    }
}
