using Newtonsoft.Json;
using System;

namespace QuaveNor.Baidu.Feed.Model
{
    /// <summary>
    /// 创意元素
    /// </summary>
    public class Elements
    {
        /// <summary>
        /// 标题内容 elements.titles
        /// </summary>
        [JsonProperty("titles")]
        public String[] Titles { get; set; }
        /// <summary>
        /// 单图列表
        /// </summary>
        [JsonProperty("single_pic")]
        public String[] SinglePic { get; set; }
        /// <summary>
        /// 大图列表
        /// </summary>
        [JsonProperty("large_pic")]
        public String[] LargePic { get; set; }
        /// <summary>
        /// 三图列表
        /// </summary>
        [JsonProperty("package_3pic")]
        public String[] Package3Pic { get; set; }
        /// <summary>
        /// 横版视频列表
        /// </summary>
        [JsonProperty("horizontal_videos")]
        public String[] HorizontalVideos { get; set; }
        /// <summary>
        /// 竖版视频列表
        /// </summary>
        [JsonProperty("vertical_videos")]
        public String[] VerticalVideos { get; set; }
    }
}
