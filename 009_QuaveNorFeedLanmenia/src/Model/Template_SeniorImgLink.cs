using Newtonsoft.Json;
using System;

namespace QuaveNor.Feed.Lanmenia.Model
{
    /// <summary>
    /// 高级样式之图文链接
    /// </summary>
    [Serializable]
    public class Template_SeniorImgLink
    {
        /// <summary>
        /// 主标题
        /// </summary>
        public string title;

        /// <summary>
        /// 主描述文本
        /// </summary>
        public string desc_text;

        /// <summary>
        /// 图片Md5值
        /// </summary>
        public string pic_img;

        /// <summary>
        /// 网页链接
        /// </summary>
        public string show_url;

        /// <summary>
        /// 点击跳转链接
        /// </summary>
        public string target_url;

        /// <summary>
        /// 子链文本1
        /// </summary>
        [JsonProperty(PropertyName = "1_subpath_text")]
        public string subpath_text_1;

        /// <summary>
        /// 子链地址1
        /// </summary>
        [JsonProperty(PropertyName = "1_subpath_url")]
        public string subpath_url_1;

        /// <summary>
        /// 子链文本2
        /// </summary>
        [JsonProperty(PropertyName = "2_subpath_text")]
        public string subpath_text_2;

        /// <summary>
        /// 子链地址2
        /// </summary>
        [JsonProperty(PropertyName = "2_subpath_url")]
        public string subpath_url_2;
    }
}
