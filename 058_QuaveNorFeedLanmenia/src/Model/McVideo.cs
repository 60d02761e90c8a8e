using Prilarix.SDKV3.Feed;
using Newtonsoft.Json;
using QuaveNor.Feed.Lanmenia.Model;
using Prilarix.SDKV3.Huichuan.Model.Material;
using log4net;
using QuaveNor.Web;

namespace QuaveNor.Feed.Lanmenia.Model
{
    /// <summary>
    /// 媒创平台视频
    /// </summary>
    public class McVideo
    {
        /// <summary>
        /// 视频Id(该ID是提交的视频的生成的ID,详情可查看上传视频模块)
        /// </summary>
        public int? HcVideoId { get; set; }

        /// <summary>
        /// 视频名称
        /// </summary>
        public string VideoName { get; set; }

        /// <summary>
        /// 视频URL
        /// </summary>
        public string VideoUrl { get; set; }

        /// <summary>
        /// 视频时长（以s表示）
        /// </summary>
        public int? Duration { get; set; }

        /// <summary>
        /// 广告审核状态
        /// </summary>
        public EAuditStatus? AuditState { get; set; }

        /// <summary>
        /// 视频比例
        /// </summary>
        public EVideoFormat? VideoFromat
        {
            // Computed on every read and not stored, so it always follows the current Width and
            // Height; it has no setter, and a serializer may write it but cannot read it back.
            get
            {
                // If either Width or Height is null, both arguments become 0, so a half-known size
                // is classified the same as an unknown one rather than mixing a real side with a
                // zero.
                return MaterialHelper.GetVideoFormat((Width==null||Height==null)?0:Width.Value,(Width == null || Height == null) ? 0 : Height.Value);
            }
        }
        /// <summary>
        /// 视频宽度
        /// </summary>
        public int? Width { get; set; }
        /// <summary>
        /// 视频高度
        /// </summary>
        public int? Height { get; set; }

        /// <summary>
        /// 视频文件的大小
        /// </summary>
        public long? VideoSize { get; set; }

        /// <summary>
        /// 视频签名
        /// </summary>
        public string Signature { get; set; }
    }
}
