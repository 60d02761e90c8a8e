using Newtonsoft.Json;
using System;

namespace QuaveNor.Feed.Lanmenia.Model
{

    /// <summary>
    /// 高级导航样式模板
    /// </summary>
    [Serializable]
    public class Template_SeniorNavigationSupremacy
    {
        /// <summary>
        /// 推广标题
        /// </summary>
        public string title;

        /// <summary>
        /// 推广描述
        /// </summary>
        public string desc_text;

        /// <summary>
        /// 推广显示链接
        /// </summary>
        public string show_url;

        /// <summary>
        /// 推广目标链接
        /// </summary>
        public string target_url;

        /// <summary>
        /// 标题
        /// </summary>
        [JsonProperty("1_subtitle_h1")]
        public string pictitle1;

        /// <summary>
        /// 标题
        /// </summary>
        [JsonProperty("2_subtitle_h1")]
        public string pictitle2;

        /// <summary>
        /// 标题
        /// </summary>
        [JsonProperty("3_subtitle_h1")]
        public string pictitle3;
        /// <summary>
        /// pictitle1_h2文案1
        /// </summary>
        [JsonProperty("1_1_subpath_text")]
        public string h11;

        /// <summary>
        ///  pictitle1_h2文案2
        /// </summary>
        [JsonProperty("1_2_subpath_text")]
        public string h12;

        /// <summary>
        ///  pictitle1_h2文案3
        /// </summary>
        [JsonProperty("1_3_subpath_text")]
        public string h13;

        /// <summary>
        ///  pictitle1_h2文案4
        /// </summary>
        [JsonProperty("1_4_subpath_text")]
        public string h14;

        /// <summary>
        /// 子路径1跳转链接
        /// </summary>
        [JsonProperty("1_subpath_url")]
        public string targeturl1;

        /// <summary>
        ///  pictitle2_h2文案1
        /// </summary>
        [JsonProperty("2_1_subpath_text")]
        public string h21;

        /// <summary>
        /// pictitle2_h2文案2
        /// </summary>
        [JsonProperty("2_2_subpath_text")]
        public string h22;

        /// <summary>
        /// picture2_h2文案3
        /// </summary>
        [JsonProperty("2_3_subpath_text")]
        public string h23;

        /// <summary>
        ///picture2_h2文案4
        /// </summary>
        [JsonProperty("2_4_subpath_text")]
        public string h24;

        /// <summary>
        /// 子路径2跳转链接
        /// </summary>
        [JsonProperty("2_subpath_url")]
        public string targeturl2;

        /// <summary>
        /// 子路径3文案
        /// </summary>
        [JsonProperty("3_subpath_h1")]
        public string more;

        /// <summary>
        /// 主推位图片1 400*250
        /// </summary>
        [JsonProperty("pic1_img")]
        public string pic1img;

        /// <summary>
        /// 主推位图片2 400*250
        /// </summary>
        [JsonProperty("pic2_img")]
        public string pic2img;

        /// <summary>
        /// 主推位图片3 400*250
        /// </summary>
        [JsonProperty("pic3_img")]
        public string pic3img;

        /// <summary>
        /// 主推位图片4 400*250
        /// </summary>
        [JsonProperty("pic4_img")]
        public string pic4img;
    }

    /// <summary>
    /// 高级安卓多应用样式模板
    /// </summary>
    [Serializable]
    public class Template_SeniorAndroidMultiSupremacy
    {
        /// <summary>
        /// 推广标题
        /// </summary>
        public string title;

        /// <summary>
        /// 推广描述
        /// </summary>
        public string desc_text;

        /// <summary>
        /// 推广显示链接
        /// </summary>
        public string show_url;

        /// <summary>
        /// 推广目标链接
        /// </summary>
        public string target_url;

        /// <summary>
        /// APP1推广描述 40字以内
        /// </summary>
        [JsonProperty("1_appdesc_text")]
        public string app1desc;

        /// <summary>
        /// APP2推广描述 40字以内
        /// </summary>
        [JsonProperty("2_appdesc_text")]
        public string app2desc;

        /// <summary>
        /// APP3推广描述 40字以内
        /// </summary>
        [JsonProperty("3_appdesc_text")]
        public string app3desc;

        /// <summary>
        /// 进入站外展示页的链接（如果有）
        /// </summary>
        [JsonProperty("3_subpath_h1")]
        public string more;

        /// <summary>
        /// 大图片（158*96）
        /// </summary>
        [JsonProperty("pic_img")]
        public string picimg;

        /// <summary>
        /// APP1名称
        /// </summary>
        [JsonProperty("appname1_h1")]
        public string app1name;

        /// <summary>
        /// APP1小图片（128*128）
        /// </summary>
        [JsonProperty("pic1_img")]
        public string pic1img;

        /// <summary>
        /// Android端下载链接
        /// </summary>
        [JsonProperty("1_androiddownload_url")]
        public string app1download;

        /// <summary>
        /// APP2名称
        /// </summary>
        [JsonProperty("appname2_h1")]
        public string app2name;

        /// <summary>
        /// APP2小图片（128*128）
        /// </summary>
        [JsonProperty("pic2_img")]
        public string pic2img;

        /// <summary>
        /// Android端下载链接
        /// </summary>
        [JsonProperty("2_androiddownload_url")]
        public string app2download;

        /// <summary>
        /// APP3名称
        /// </summary>
        [JsonProperty("appname3_h1")]
        public string app3name;

        /// <summary>
        /// APP3小图片（128*128）
        /// </summary>
        [JsonProperty("pic3_img")]
        public string pic3img;

        /// <summary>
        /// Android端下载链接
        /// </summary>
        [JsonProperty("3_androiddownload_url")]
        public string app3download;
    }

    /// <summary>
    /// 高级iOS多应用样式模板
    /// </summary>
    [Serializable]
    public class Template_SeniorIosMultiSupremacy
    {
        /// <summary>
        /// 推广标题
        /// </summary>
        public string title;

        /// <summary>
        /// 推广描述
        /// </summary>
        public string desc_text;

        /// <summary>
        /// 推广显示链接
        /// </summary>
        public string show_url;

        /// <summary>
        /// 推广目标链接
        /// </summary>
        public string target_url;

        /// <summary>
        /// APP1推广描述 40字以内
        /// </summary>
        [JsonProperty("1_appdesc_text")]
        public string app1desc;

        /// <summary>
        /// APP2推广描述 40字以内
        /// </summary>
        [JsonProperty("2_appdesc_text")]
        public string app2desc;

        /// <summary>
        /// APP3推广描述 40字以内
        /// </summary>
        [JsonProperty("3_appdesc_text")]
        public string app3desc;

        /// <summary>
        /// 进入站外展示页的链接（如果有）
        /// </summary>
        [JsonProperty("3_subpath_h1")]
        public string more;

        /// <summary>
        /// 大图片（158*96）
        /// </summary>
        [JsonProperty("pic_img")]
        public string picimg;

        /// <summary>
        /// APP1名称
        /// </summary>
        [JsonProperty("appname1_h1")]
        public string app1name;

        /// <summary>
        /// APP1小图片（128*128）
        /// </summary>
        [JsonProperty("pic1_img")]
        public string pic1img;

        /// <summary>
        /// IOS端下载链接
        /// </summary>
        [JsonProperty("1_iosdownload_url")]
        public string app1download;

        /// <summary>
        /// APP2名称
        /// </summary>
        [JsonProperty("appname2_h1")]
        public string app2name;

        /// <summary>
        /// APP2小图片（128*128）
        /// </summary>
        [JsonProperty("pic2_img")]
        public string pic2img;

        /// <summary>
        /// IOS端下载链接
        /// </summary>
        [JsonProperty("2_iosdownload_url")]
        public string app2download;

        /// <summary>
        /// APP3名称
        /// </summary>
        [JsonProperty("appname3_h1")]
        public string app3name;

        /// <summary>
        /// APP3小图片（128*128）
        /// </summary>
        [JsonProperty("pic3_img")]
        public string pic3img;

        /// <summary>
        /// IOS端下载链接
        /// </summary>
        [JsonProperty("3_iosdownload_url")]
        public string app3download;
    }


    /// <summary>
    /// 推广计划 标签
    /// </summary>
    public class Template_Highlight
    {
        /// <summary>
        /// logo图片URL 126*42
        /// </summary>
        public string logo_img { set; get; }
    }
}
