using System;

namespace QuaveNor.Feed.Lanmenia.Model
{
    /// <summary>
    /// 高级样式之代码模板
    /// </summary>
    [Serializable]
    public class Template_SeniorCss
    {
        /// <summary>
        /// 主标题
        /// </summary>
        public string title;

        /// <summary>
        /// 图片Md5值
        /// </summary>
        public string pic_img;

        /// <summary>
        /// 主描述文本
        /// </summary>
        public string desc1_text;

        /// <summary>
        /// 附加描述文本1
        /// </summary>
        public string desc2_text;

        /// <summary>
        /// 附加描述文本2
        /// </summary>
        public string desc3_text;

        /// <summary>
        /// 网页链接
        /// </summary>
        public string show_url;

        /// <summary>
        /// 点击跳转链接
        /// </summary>
        public string target_url;
    }
}
