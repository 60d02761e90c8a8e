using System;

namespace QuaveNor.Feed.Lanmenia.Model
{
    /// <summary>
    /// 高级样式之Android落地页
    /// </summary>
    [Serializable]
    public class Template_SeniorAndroid
    {
        /// <summary>
        /// 主标题
        /// </summary>
        public string title;

        /// <summary>
        /// Android应用进入app首页上方显示的名称
        /// </summary>
        public string appname_h1;

        /// <summary>
        /// Android应用进入app首页下方显示的介绍
        /// </summary>
        public string appdesc_text;

        /// <summary>
        /// 网页链接
        /// </summary>
        public string show_url;

        /// <summary>
        /// 跳转渠道链接，跳转到腾讯有道应用市场
        /// </summary>
        public string target_url;

        /// <summary>
        /// 图文广告-应用图标
        /// </summary>
        public string pic_img;

        /// <summary>
        /// 安卓的下载地址,跳转到腾讯有道应用市场
        /// </summary>
        public string androiddownload_url;

        /// <summary>
        /// 安卓应用包名
        /// </summary>
        public string package_name_h1;

        /// <summary>
        /// 安卓应用版本
        /// </summary>
        public string package_version_h1;

        /// <summary>
        /// 开发者
        /// </summary>
        public string developer_h1;

        /// <summary>
        /// 隐私政策
        /// </summary>
        public string privacy_policy_url;

        /// <summary>
        /// 权限
        /// </summary>
        public string permission_url;

        /// <summary>
        /// 更新内容
        /// </summary>
        public string androiddetail_url;
    }
}
