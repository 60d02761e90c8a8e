/*
 * Defines plain data-holder classes nested in CreativeService that describe parts of a creative:
 * promotion cards, title and image entries, single- and double-line abstracts, custom creative
 * items and commerce cards. The classes link by reference. CustomCreativeItem and AbstractList
 * point to MTextabstractinfo and MStructabstractinfo, and MTextabstractinfo holds a list of
 * MBidwordlist entries. No method here checks, converts or fills in values; every property stores
 * and returns what the caller sets. Every accessor is marked MethodImplOptions.NoInlining, so the
 * JIT keeps each one as a separate call instead of inlining it into callers.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace QuaveNor.Toutiao.Api
{
    /// <summary>
    /// 创意相关服务
    /// </summary>
    public partial class CreativeService : serviceBaisc
    {
        /// <summary>
        /// 推广卡片 promotion card
        /// </summary>
        public partial class PromotionCard
        {
            /// <summary>
            /// call to action
            /// </summary>
            public string call_to_action
            {
                // Returns callToAction exactly as stored, with no fallback or formatting applied
                // on read.
                [MethodImpl(MethodImplOptions.NoInlining)] get { return callToAction; }
                // Stores the value without any check, so null, empty or any other text is accepted
                // and comes back unchanged from the getter.
                [MethodImpl(MethodImplOptions.NoInlining)] set { callToAction = value; }
            }
            /// <summary>
            /// 是否增加点击本人作品封面跳转作品落地页
            /// </summary>
            public bool enable_personal_action
            {
                // Exposes enablePersonalAction under the snake_case name; the getter only returns
                // it.
                [MethodImpl(MethodImplOptions.NoInlining)] get { return enablePersonalAction; }
                // Assigns the flag directly, and nothing else on the card changes when it is set.
                [MethodImpl(MethodImplOptions.NoInlining)] set { enablePersonalAction = value; }
            }
            /// <summary>
            /// 产品卡片所需图片素材
            /// </summary>
            public string product_image_id
            {
                // Returns productImageId as stored; the id stays a string and is never parsed into
                // a number.
                [MethodImpl(MethodImplOptions.NoInlining)] get { return productImageId; }
                // Accepts any string, including null or empty, as the image id.
                [MethodImpl(MethodImplOptions.NoInlining)] set { productImageId = value; }
            }
        }
        /// <summary>
        /// 标题池
        /// </summary>
        public class TitleItem
        {
            /// <summary>
            /// 标题内容
            /// </summary>
            public string title { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
            /// <summary>
            /// 关联创意词id
            /// </summary>
            public List<long> creative_word_ids { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
            /// <summary>
            /// Dpa动态标签id
            /// </summary>
            public List<long?> dpa_dict_ids { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        }
        /// <summary>
        /// 视频创意的字段值域
        /// </summary>
        public class ImageItem
        {
            /// <summary>
            /// 大图评论组件 image_mode
            /// </summary>
            public string image_mode { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
            /// <summary>
            /// 封面图片素材id
            /// </summary>
            public string image_id { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
            /// <summary>
            /// 视频素材Id
            /// </summary>
            public string video_id { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
            /// <summary>
            /// 封面图片组素材Id
            /// </summary>
            public List<string> image_ids { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
            /// <summary>
            /// dpa动态素材展示方式
            /// </summary>
            public List<int> template_ids { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        }
        /// <summary>
        /// 标题池
        /// </summary>
        public class AbstractList
        {
            /// <summary>
            /// 单行标题创意的推广文案
            /// </summary>
            public MTextabstractinfo text_abstract_info { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
            /// <summary>
            /// 双行标题创意的推广标题
            /// </summary>
            public MStructabstractinfo struct_abstract_info { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        }
        /// <summary>
        /// Pairs a label with its text for a double-line abstract. AbstractList holds one such
        /// pair, while CustomCreativeItem carries a list of them, so a custom creative can supply
        /// several label and text pairs.
        /// </summary>
        public class MStructabstractinfo
        {
            /// <summary>
            /// 双行标题创意的推广标题标签
            /// </summary>
            public string abstract_label { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
            /// <summary>
            /// 双行标题创意的推广标题内容
            /// </summary>
            public string abstract_text { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        }

        /// <summary>
        /// 定制创意，当入参包含creative_id时，则不需提供image_ids, image_id, video_id等素材入参
        /// </summary>
        public class CustomCreativeItem
        {
            /// <summary>
            /// 定制化创意id
            /// </summary>
            public long? creative_id { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
            /// <summary>
            /// 创意标题，需提供新素材
            /// </summary>
            public string title { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
            /// <summary>
            /// 关联创意词ID
            /// </summary>
            public List<long> creative_word_ids { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
            /// <summary>
            /// 组图样式
            /// </summary>
            public string image_mode { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
            /// <summary>
            /// 图片信息创意，图片素材ID列表
            /// </summary>
            public List<string> image_ids { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
            /// <summary>
            /// 图片素材id
            /// </summary>
            public string image_id { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
            /// <summary>
            /// 视频素材id
            /// </summary>
            public string video_id { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
            /// <summary>
            /// 视频封面派生出来的image_id
            /// </summary>
            public int? derive_poster_cid { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
            /// <summary>
            /// 模板id
            /// </summary>
            public List<int> template_id { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
            /// <summary>
            /// Dpa动态标签id
            /// </summary>
            public List<long> dpa_dict_ids { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
            /// <summary>
            /// Dpa模板
            /// </summary>
            public int? dpa_template { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
            /// <summary>
            /// Dpa视频素材id列表
            /// </summary>
            public List<string> dpa_video_task_ids { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
            /// <summary>
            /// Dpa视频素材模板类型
            /// </summary>
            public string dpa_video_template_type { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
            /// <summary>
            /// 模板氛围图素材
            /// </summary>
            public string template_image_id { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
            /// <summary>
            /// 支持开发者上传的素材进行模板填充，推出多种样式的广告创意
            /// </summary>
            public string third_party_id { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
            /// <summary>
            /// 单行标题创意的推广文案
            /// </summary>
            public MTextabstractinfo text_abstract_info { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
            /// <summary>
            /// 双行标题创意的推广标题
            /// </summary>
            public List<MStructabstractinfo> struct_abstract_info { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
            /// <summary>
            /// 动态商品广告所需内容
            /// </summary>
            public List<TemplateDataList> template_data_list { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
            /// <summary>
            /// 大图评论组件
            /// </summary>
            public List<ComponentInfo> component_info { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
            /// <summary>
            /// 互动小游戏
            /// </summary>
            public PlayableInfo playable_info { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        }
        /// <summary>
        /// 动态商品广告所需内容
        /// </summary>
        public class TemplateDataList
        {
            /// <summary>
            /// 背景素材id
            /// </summary>
            public string background_image_id { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        }
        /// <summary>
        /// Holds the text of a single-line abstract together with the creative words and bid words
        /// linked to it. AbstractList and CustomCreativeItem each reference one instance rather
        /// than a list. Its creative_word_ids are int values, so an id above 2147483647 cannot be
        /// held here, whereas TitleItem and CustomCreativeItem use long ids.
        /// </summary>
        public class MTextabstractinfo
        {
            /// <summary>
            /// Plain string with no length or content check, so any text set here is kept as is.
            /// </summary>
            public string abstract_text { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
            /// <summary>
            /// 关联创意词ID
            /// </summary>
            public List<int> creative_word_ids { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
            /// <summary>
            /// Each MBidwordlist entry carries only a defaultword string, so this list is a
            /// sequence of such words. An unassigned list stays null rather than empty, and callers
            /// must check for that before iterating.
            /// </summary>
            public List<MBidwordlist> bidword_list { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        }
        /// <summary>
        /// Wraps a single word so that it can sit in MTextabstractinfo.bidword_list. It has no
        /// other members.
        /// </summary>
        public class MBidwordlist
        {
            /// <summary>
            /// 出价词关联的兜底词均为该字段
            /// </summary>
            public string defaultword { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        }


        /// <summary>
        /// 商品卡片
        /// </summary>
        public partial class CommerceCards
        {
            /// <summary>
            /// Backing store for the type property. One of the component codes listed on type is
            /// expected, but any string is accepted.
            /// </summary>
            private string type2;
            /// <summary>
            /// Backing store for start_time, kept as a raw string. No date parsing happens, so the
            /// format is whatever the caller supplies.
            /// </summary>
            private string startTime;
            /// <summary>
            /// Backing store for end_time, also a raw string. Nothing compares it with startTime,
            /// so an end that falls before the start is not caught here.
            /// </summary>
            private string endTime;
            /// <summary>
            /// Image id kept as a string. Like the other private reference fields below, it is null
            /// until something assigns it.
            /// </summary>
            private string imageId;
            /// <summary>
            /// Title text held under the name title3, null until assigned.
            /// </summary>
            private string title3;
            /// <summary>
            /// Button text string, stored without any length check.
            /// </summary>
            private string buttonText;
            /// <summary>
            /// Duration type kept as a string, separate from the numeric advancedDuration.
            /// </summary>
            private string advancedDurationType;
            /// <summary>
            /// Nullable int, so null, meaning no value was given, stays distinct from an explicit
            /// 0.
            /// </summary>
            private int? advancedDuration;
            /// <summary>
            /// URL kept as a plain string, with no format check at this level.
            /// </summary>
            private string externalUrl;
            /// <summary>
            /// String held under the name source3, null until assigned.
            /// </summary>
            private string source3;
            /// <summary>
            /// Reference to an ImageInfo object. It is null until assigned, so readers must handle
            /// the missing case.
            /// </summary>
            private ImageInfo imageInfo;
            /// <summary>
            /// 组件类型：
            /// FANS_SHOPPING_COMPONENT：粉丝专属小店橱窗商品列表
            /// SELECTED_GOODS_COMPONENT：优选商品列表（根据creative_type不同，可能下映为巨量优质货盘，仅对全域场景下的通投广告生效）
            /// SELECTED_DARENGE_GOODS_COMPONENT：达人推荐商品列表
            /// RELEVANT_TASTE_GOODS_COMPONENT：留资页推荐商品列表（仅一代小店支持）
            /// ANCHOR_GOODS_COMPONENT：抖音号挂载商品（获得抖音号授权的广告主支持）
            /// YUNSHEN_GOODS_COMPONENT：云上优选商品列表（仅平台内部人员支持）
            /// MERCHANT_GOODS_COMPONENT：商家优选商品广告）
            /// LITE_JOIN_ACTIVITY_GOODS_COMPONENT：潮流分论坛报名组件
            /// </summary>
            public string type
            {
                // Returns type2. The field name differs from the property name, so a search for a
                // "type" field will not find it.
                [MethodImpl(MethodImplOptions.NoInlining)] get { return type2; }
                // Writes type2 directly. A code outside the listed set is stored without
                // complaint.
                [MethodImpl(MethodImplOptions.NoInlining)] set { type2 = value; }
            }
            /// <summary>
            /// 组件在创意上的展现开始时间
            /// </summary>
            public string start_time
            {
                // Returns startTime unchanged as text.
                [MethodImpl(MethodImplOptions.NoInlining)] get { return startTime; }
                // Stores the start time string as given, including null or empty.
                [MethodImpl(MethodImplOptions.NoInlining)] set { startTime = value; }
            }
            /// <summary>
            /// 组件在创意上的展现结束时间
            /// </summary>
            public string end_time
            {
                // Returns endTime unchanged as text.
                [MethodImpl(MethodImplOptions.NoInlining)] get { return endTime; }
                // Stores the end time string as given. No ordering against start_time is enforced.
                [MethodImpl(MethodImplOptions.NoInlining)] set { endTime = value; }
            }
        }
    }
}
