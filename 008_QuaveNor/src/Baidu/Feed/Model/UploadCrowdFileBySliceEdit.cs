/*
 * Request body for one slice of a crowd file upload, carrying the slice's index, the total slice
 * count, the file type code, an MD5 and base64 data.
 */
using Newtonsoft.Json;
using System;

namespace QuaveNor.Baidu.Feed.Model
{
    /// <summary>
    /// Chunk runs from 0 to Chunks - 1, so three slices go out as 0, 1 and 2 with Chunks = 3;
    /// base64 grows data by 4/3, so a 10MB request holds under about 7.5MB of raw bytes.
    /// </summary>
    public class UploadCrowdFileBySliceEdit
    {
        /// <summary>
        /// 上传的文件名
        /// </summary>
        [JsonProperty("file_name")]
        public String FileName { get; set; }
        /// <summary>
        ///总分片数量
        /// </summary>
        [JsonProperty("chunks")]
        public Int32 Chunks { get; set; }
        /// <summary>
        /// 当前分片号（ps:从0开始)
        /// </summary>
        [JsonProperty("chunk")]
        public Int32 Chunk { get; set; }
        /// <summary>
        /// 上传文件类型 1:IMEI，2:OAID，3:MAC，4:IP
        /// </summary>
        [JsonProperty("crowd_type")]
        public Int32 CrowdType { get; set; }
        /// <summary>
        /// 文件md5值，用来校验上传的文件的正确性，必须是md5库小写的32位字符，如md5('content')='9a0364b9e99bb480dd25e1f0284c8555'
        /// </summary>
        [JsonProperty("md5")]
        public String Md5 { get; set; }
        /// <summary>
        /// 按base64方式编码的文件数据内容，单次请求数据包大小应小于10MB
        /// </summary>
        [JsonProperty("base64_content")]
        public String Base64Content { get; set; }
    }
}
