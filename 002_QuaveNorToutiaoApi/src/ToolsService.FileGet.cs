/*
 * Defines the data shapes for the material-query calls of ToolsService. Each request carries an
 * advertiser_id plus either a list of ids or a filter with optional paging. The responses return
 * lists of ImageInfo, VideoInfo or ToolsVideoInfo entries, most of them with a PageInfo. VideoInfo
 * holds no values of its own here: each of its properties passes through to a member it names.
 */
using System.Collections.Generic;

namespace QuaveNor.Toutiao.Api
{
    /// <summary>
    /// 素材管理
    /// </summary>
    public partial class ToolsService : serviceBaisc
    {
        public partial class VideoInfo
        {
            /// <summary>
            /// Each get/set pair reads and writes exactly the member it names, and no two
            /// properties name the same member, so setting one property never changes another. The
            /// members do not follow the property names; for example, material_id is stored in
            /// fileSize and filename in createTime.
            /// </summary>
            public double? height { get => height9; set => height9 = value; }
            public string url { get => url4; set => url4 = value; }
            public double duration { get => duration3; set => duration3 = value; }
            public string video_signature { get => format3; set => format3 = value; }
            public string signature { get => signature3; set => signature3 = value; }
            public string poster_url { get => filename4; set => filename4 = value; }
            public int? bit_rate { get => bitRateValue; set => bitRateValue = value; }
            public string format { get => formatValue; set => formatValue = value; }
            public long material_id { get => fileSize; set => fileSize = value; }
            public string source { get => sourceValue; set => sourceValue = value; }
            public string create_time { get => createTimeValue; set => createTimeValue = value; }
            public string filename { get => createTime; set => createTime = value; }

            public string video_id { get => id; set => id = value; }
        }
        /// <summary>
        /// 获取图片素材信息
        /// </summary>
        public class FileImageAdGetReq
        {
            public long advertiser_id { get; set; }
            /// <summary>
            /// Images are selected directly by this id list, whereas FileImageGetReq places ids
            /// inside a filter and adds paging.
            /// </summary>
            public List<string> image_ids { get; set; }
        }
        /// <summary>
        /// 获取图片素材信息
        /// </summary>
        public class FileImageAdGetRsp
        {
            public PageInfo page_info { get; set; }

            public List<ImageInfo> list { get; set; }
        }
        /// <summary>
        /// 获取视频素材信息
        /// </summary>
        public class FileVideoAdGetReq
        {
            public long advertiser_id { get; set; }
            public List<string> video_ids { get; set; }
        }
        /// <summary>
        /// 获取视频素材信息
        /// </summary>
        public class FileVideoAdGetRsp
        {
            /// <summary>
            /// Unlike FileImageAdGetRsp, this response has no page_info, so only the list comes
            /// back.
            /// </summary>
            public List<VideoInfo> list { get; set; }
        }

        /// <summary>
        /// 获取图片素材信息
        /// </summary>
        public class FileImageGetReq
        {
            public long advertiser_id { get; set; }
            public FileImageGetFilter filtering { get; set; }
            /// <summary>
            /// page and page_size are nullable, so a request that leaves them null gives no value
            /// for either.
            /// </summary>
            public int? page { get; set; }
            public int? page_size { get; set; }
        }
        public class FileImageGetFilter
        {
            public List<string> image_ids { get; set; }
            /// <summary>
            /// width and height are plain doubles, so a filter that never sets them still carries 0
            /// for both, whereas FileVideoGetFilter uses double? and can leave them null.
            /// </summary>
            public double width { get; set; }
            public double height { get; set; }
            public List<float> ratio { get; set; }
        }
        public class FileImageGetRsp
        {
            public List<ImageInfo> list { get; set; }
            public PageInfo page_info { get; set; }
        }
        /// <summary>
        /// 获取视频素材信息
        /// </summary>
        public class FileVideoGetReq
        {
            public long advertiser_id { get; set; }
            public FileVideoGetFilter filtering { get; set; }
            public int? page { get; set; }
            public int? page_size { get; set; }
        }
        public class FileVideoGetFilter
        {
            /// <summary>
            /// Nullable here, so an unset width or height stays null rather than becoming 0 as in
            /// FileImageGetFilter.
            /// </summary>
            public double? width { get; set; }
            public double? height { get; set; }
            public List<float> ratio { get; set; }
            public List<string> video_ids { get; set; }
        }
        /// <summary>
        /// 获取视频素材信息
        /// </summary>
        public class FileVideoGetRsp
        {
            public List<VideoInfo> list { get; set; }
            public PageInfo page_info { get; set; }
        }
        /// <summary>
        /// 获取优质视频素材信息
        /// </summary>
        public class ToolsVideoGetReq
        {
            public long advertiser_id { get; set; }
            /// <summary>
            /// Only a single video_id is taken, rather than the id lists used by the other video
            /// requests.
            /// </summary>
            public string video_id { get; set; }
        }
        /// <summary>
        /// 获取优质视频素材信息
        /// </summary>
        public class ToolsVideoGetRsp
        {
            /// <summary>
            /// status comes back as a string beside the ToolsVideoInfo list, and this response has
            /// no page_info.
            /// </summary>
            public string status { get; set; }
            public List<ToolsVideoInfo> list { get; set; }
        }
    }
}
