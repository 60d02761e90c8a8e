/*
 * Request body that names a crowd package built from an earlier upload ID, mapping each property
 * to its snake_case JSON key via Newtonsoft.
 */
using Newtonsoft.Json;
using System;

namespace QuaveNor.Baidu.Feed.Model
{
    /// <summary>
    /// FileId is not nullable, so an unset ID serializes as 0.
    /// </summary>
    public class AddCrowdFeedWithFileIdEdit
    {
        /// <summary>
        /// 人群包上传ID
        /// </summary>
        [JsonProperty("file_id")]
        public Int64 FileId { get; set; }
        /// <summary>
        /// 人群包上传文件类型
        /// </summary>
        [JsonProperty("crowd_type")]
        public ECrowdType CrowdType { get; set; }
        /// <summary>
        /// 人群包名称
        /// </summary>
        [JsonProperty("crowd_name")]
        public String CrowdName { get; set; }

    }
}
