using Newtonsoft.Json;

namespace QuaveNor.Feed.Lanmenia.Model
{
    /// <summary>
    /// 品牌优势导航(默认组件)
    /// </summary>
    public class Component_HotAdvantageNavigation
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
        /// 文案6
        /// </summary>
        public string c_text_text_6 { get; set; }

        /// <summary>
        /// 跳转链接
        /// </summary>
        public string c_click_url_link_1 { get; set; }

        /// <summary>
        /// 文案7
        /// </summary>
        public string c_text_text_7 { get; set; }

        /// <summary>
        /// 文案8
        /// </summary>
        public string c_text_text_8 { get; set; }

        /// <summary>
        /// 文案9
        /// </summary>
        public string c_text_text_9 { get; set; }

        /// <summary>
        /// 跳转链接
        /// </summary>
        public string c_click_url_link_2 { get; set; }

        /// <summary>
        /// 文案10
        /// </summary>
        public string c_text_text_10 { get; set; }

        /// <summary>
        /// 文案11
        /// </summary>
        public string c_text_text_11 { get; set; }

        /// <summary>
        /// 文案12
        /// </summary>
        public string c_text_text_12 { get; set; }

        /// <summary>
        /// 跳转链接
        /// </summary>
        public string c_click_url_link_3 { get; set; }
    }
}
