using Newtonsoft.Json;

namespace QuaveNor.Feed.Lanmenia.Model
{
    /// <summary>
    /// 下载组件模版中的变量
    /// </summary>
    public class Component_SingleAndroidAppDownload
    {
        /// <summary>
        /// 文案
        /// </summary>
        public string c_text_text_1 { get; set; }
        /// <summary>
        /// No JsonProperty attributes are used, so each property name is serialized as the template
        /// variable key; renaming a property changes the field the platform receives.
        /// </summary>
        public string c_text_text_2 { get; set; }
        public string c_text_text_3 { get; set; }
        /// <summary>
        /// 按钮文案
        /// </summary>
        public string c_text_button_1 { get; set; }
        /// <summary>
        /// 下载链接
        /// </summary>

        public string c_download_url_button_1 { get; set; }
        /// <summary>
        /// 按钮图片链接
        /// </summary>
        public string c_image_url_button_1 { get; set; }
        /// <summary>
        /// 按钮图片id
        /// </summary>
        public string c_image_id_button_1 { get; set; }
        /// <summary>
        /// 第三方上报
        /// </summary>
        public string c_button_id_button_1 { get; set; }

        /// <summary>
        /// Package name of the app behind the download button.
        /// </summary>
        public string c_package_name_button_1 { get; set; }
        /// <summary>
        /// Version of that package, kept as a string.
        /// </summary>
        public string c_package_version_button_1 { get; set; }
        /// <summary>
        /// 第三方上报
        /// </summary>
        public string c_text_text_4 { get; set; }
        /// <summary>
        /// First click link of the component.
        /// </summary>
        public string c_click_url_link_1 { get; set; }
        /// <summary>
        /// 微信：这里为公众号页面链接
        /// </summary>
        public string c_click_url_link_2 { get; set; }
    }
}
