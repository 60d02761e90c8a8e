using Newtonsoft.Json;
using System;

namespace QuaveNor.Baidu.Feed.Model
{
    /// <summary>
    /// 人群包上传文件的信息
    /// </summary>
    public class CrowdFileInfo
    {
        /// <summary>
        /// 人群包文件ID
        /// </summary>
        [JsonProperty("file_id")]
        public Int64? FileId { get; set; }
    }
}
