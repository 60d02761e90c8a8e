using Newtonsoft.Json;

namespace QuaveNor.Feed.Lanmenia.Model
{
    /// <summary>
    /// 全息商品(默认组件)
    /// </summary>
    public class Component_HologramOfGoods
    {

        /// <summary>
        /// 文案1
        /// </summary>
        public string c_text_text_1 { get; set; }

        /// <summary>
        /// 文案2
        /// </summary>
        public string c_text_text_2 { get; set; }

        /// <summary>
        /// 文案3
        /// </summary>
        public string c_text_text_3 { get; set; }

        /// <summary>
        /// 文案4
        /// </summary>
        public string c_text_text_4 { get; set; }

        /// <summary>
        /// 文案5
        /// </summary>
        public string c_text_text_5 { get; set; }

        /// <summary>
        /// 跳转链接
        /// </summary>
        public string c_click_url_link_1 { get; set; }

        /// <summary>
        /// 图片地址
        /// </summary>
        public string c_image_url_picture_1 { get; set; }

        /// <summary>
        /// 图片id
        /// </summary>
        public string c_image_id_picture_1 { get; set; }
    }
}
