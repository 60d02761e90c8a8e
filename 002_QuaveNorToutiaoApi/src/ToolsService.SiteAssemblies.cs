using System;
using System.Collections.Generic;

namespace QuaveNor.Toutiao.Api
{
    /// <summary>
    /// 工具类
    /// </summary>
    public partial class ToolsService : serviceBaisc
    {

        /// <summary>
        /// 图片组件物料
        /// </summary>
        public class ImageAssembly
        {
            /// <summary>
            /// 物料名称
            /// </summary>
            public String Name { get; set; }
            /// <summary>
            /// 物料链接
            /// </summary>
            public String image_url { get; set; }
            /// <summary>
            /// id（传入不同的 ic_id 可以实现同坑替换不同的卡片样式。ic_id 需要以 "_ttGenActive" 为后缀。）
            /// 当值为 "ttgen_element_to_card_id" 时, 代表这是一个内嵌模块. 内嵌模块将「字段扩展」的内容映射到组件, 后文详解
            /// </summary>
            public String IcId { get; set; }
            /// <summary>
            /// 点击跳转链接的配置，可为空，为空的场景下表示当前物料不需要支持点击跳转。
            /// </summary>
            public List<Link> Link3 { get; set; }
            /// <summary>
            /// 圆角
            /// </summary>
            public float? border_radius { get; set; }
            /// <summary>
            /// 是否作为背景，目前只支持一个坑设置一张背景。当有多个物料设置 is_cover 为 1 的时候，组件以数组顺序为准，将第一个 is_cover 为 1 的物料设置为背景。
            /// </summary>
            public int? is_cover { get; set; }
            /// <summary>
            /// 相对于坑位的距离
            /// </summary>
            public float? X { get; set; }
            /// <summary>
            /// 相对于坑位的距离
            /// </summary>
            public float? Y { get; set; }
            /// <summary>
            /// 物料宽
            /// </summary>
            public float? width { get; set; }
            /// <summary>
            /// 物料高
            /// </summary>
            public float? height { get; set; }
            /// <summary>
            /// 位置，枚举值，可选参数为 "top","middle","bottom"。 
            /// 当只有是 is_cover 的物料并且没有配置 [x，y，width，height] 任意值时需要配置 float 值; 
            /// 配置 float 后坑位其余功能相关配置值均无效，坑位即为该要素的大小
            /// </summary>
            public String @float { get; set; }
        }

        /// <summary>
        /// 浮层、底部吸底吸顶、底部浮层的跳转链接
        /// </summary>
        public class Link
        {
            /// <summary>
            /// webview跳转: 跳转链接
            /// </summary>
            public String Url { get; set; }
            /// <summary>
            /// webview跳转: 跳转链接协议头
            /// </summary>
            public String scheme { get; set; }
            /// <summary>
            /// webview跳转: 小程序跳转
            /// </summary>
            public String quick_app { get; set; }
            /// <summary>
            /// webview跳转: scheme|webview|quick_app
            /// </summary>
            public String link_type { get; set; }
        }

        /// <summary>
        /// 图组组件物料
        /// </summary>
        public class GroupImageAssembly
        {
            /// <summary>
            /// 物料名称
            /// </summary>
            public String Name { get; set; }
            /// <summary>
            /// 组件类型："normal":普通轮播；"loop":无缝轮播；"continuity":无缝滚动
            /// </summary>
            public String group_type { get; set; }
            /// <summary>
            /// 自动播放 0：不自动 1：自动
            /// </summary>
            public int? auto_play { get; set; }
            /// <summary>
            /// 轮播属性配置
            /// </summary>
            public List<GroupContent> group_content { get; set; }
            /// <summary>
            /// 相对于坑位的距离
            /// </summary>
            public float? X { get; set; }
            /// <summary>
            /// 相对于坑位的距离
            /// </summary>
            public float? Y { get; set; }
            /// <summary>
            /// 物料宽
            /// </summary>
            public float? width { get; set; }
            /// <summary>
            /// 物料高
            /// </summary>
            public float? height { get; set; }
            /// <summary>
            /// 位置，枚举值，可选参数为 "top","middle","bottom"。 
            /// 当只有是 is_cover 的物料并且没有配置 [x，y，width，height] 任意值时需要配置 float 值; 
            /// 配置 float 后坑位其余功能相关配置值均无效，坑位即为该要素的大小
            /// </summary>
            public String @float { get; set; }
        }

        /// <summary>
        /// 轮播属性配置
        /// </summary>
        public class GroupContent
        {
            /// <summary>
            ///  物料链接
            /// </summary>
            public String image_url { get; set; }
            /// <summary>
            /// id：同坑替换不同样式。ic_id 需要以 "_ttGenActive" 为后缀。 当值为 "ttgen_element_to_card_id" 时, 代表这是一个内嵌模块. 内嵌模块将「字段扩展」的内容映射到组件, 后文详解
            /// </summary>
            public String IcId { get; set; }
            /// <summary>
            /// 点击跳转链接的配置，可为空，为空的场景下表示当前物料不需要支持点击跳转。
            /// </summary>
            public List<Link> Link2 { get; set; }
            /// <summary>
            /// 当一张图片不具备唯一性的时候需要使用此标签，通过传入 “#001”，在组件进行点击跳转的链接中自动替换为 group_content 对应的字段值。 由生态通过不同的入口传入值，依次为视频Id（vid）、直播间Id（room_id）、用户Id（user_id）、商品Id（item_id）、抖音小程序Id（dyapp_id）
            ///  <para>获取URL: 1. content.vid 微头条Id;  2. 直播间id content.room_id; 4. 资讯id content.news_id;   7. 点赞量content.digg_count; 9. 评论量content.comment_count; 11. 问答回答数content.count; </para>
            /// </summary>
            public String Tag { get; set; }
        }

        /// <summary>
        /// 文本物料
        /// </summary>
        public class TextAssembly
        {
            /// <summary>
            /// 物料名称
            /// </summary>
            public String Name { get; set; }
            /// <summary>
            /// 文本内容
            /// </summary>
            public String content { get; set; }
            /// <summary>
            /// 文字颜色
            /// </summary>
            public String color { get; set; }
            /// <summary>
            /// 点击跳转链接的配置，可为空，为空的场景下表示当前物料不需要支持点击跳转。
            /// </summary>
            public Link Link5 { get; set; }
            /// <summary>
            /// 文字字体
            /// </summary>
            public String font_family { get; set; }
            /// <summary>
            /// 文字大小
            /// </summary>
            public float? font_size { get; set; }
            /// <summary>
            /// 文字样式：["bold","italic","underline","line-through"]
            /// </summary>
            public List<string> font_style { get; set; }
            /// <summary>
            /// 文字间距
            /// </summary>
            public float? letter_spacing { get; set; }
            /// <summary>
            /// 行高
            /// </summary>
            public float? line_height { get; set; }
            /// <summary>
            /// 文本左右对齐方式：left|right|center
            /// </summary>
            public String text_align { get; set; }
            /// <summary>
            /// 相对于坑位的距离
            /// </summary>
            public float? X { get; set; }
            /// <summary>
            /// 相对于坑位的距离
            /// </summary>
            public float? Y { get; set; }
            /// <summary>
            /// 物料宽
            /// </summary>
            public float? width { get; set; }
            /// <summary>
            /// 物料高
            /// </summary>
            public float? height { get; set; }
            /// <summary>
            /// 位置，枚举值，可选参数为 "top","middle","bottom"。 
            /// 当只有是 is_cover 的物料并且没有配置 [x，y，width，height] 任意值时需要配置 float 值; 
            /// 配置 float 后坑位其余功能相关配置值均无效，坑位即为该要素的大小
            /// </summary>
            public String @float { get; set; }
        }

        /// <summary>
        /// 富文本物料
        /// </summary>
        public partial class RichTextAssembly
        {
            /// <summary>
            /// 物料名称
            /// </summary>
            public String Name { get; set; }
            /// <summary>
            /// 富文本，不支持script节点，如果使用camelCase命名法， 必须用象儿童语法书写dom元素样式名称（例：将“fontSize”写为"font-size"），支持 p 标签和 span
            /// </summary>
            public String content { get; set; }
            /// <summary>
            /// 点击跳转链接的配置，可为空，为空的场景下表示当前物料不需要支持点击跳转。
            /// </summary>
            public Link Link4 { get; set; }
        }
    }
}
