using Prilarix.Data.V3;

namespace Prilarix.Data.V3.Toutiao
{
    /// <summary>
    /// 今日头条视频素材
    /// </summary>
    public class MaterialVideo : Table
    {
        #region Table


        /// <summary>
        /// 素材ID
        /// </summary>
        public Column MaterialId { get; }

        /// <summary>
        /// ID
        /// </summary>
        public Column Id { get; }

        /// <summary>
        /// 大小（B）
        /// </summary>
        public Column Size { get; }

        /// <summary>
        /// 宽
        /// </summary>
        public Column Width { get; }

        /// <summary>
        /// 高
        /// </summary>
        public Column Height { get; }

        /// <summary>
        /// 视频 URL
        /// </summary>
        public Column Url { get; }

        /// <summary>
        /// 视频格式
        /// </summary>
        public Column Format { get; }

        /// <summary>
        /// 视频 MD5
        /// </summary>
        public Column Signature { get; }

        /// <summary>
        /// 素材生成时间
        /// </summary>
        public Column CreateTime { get; }

        /// <summary>
        /// 文件名
        /// </summary>
        public Column Filename { get; }

        /// <summary>
        /// 视频封面 URL
        /// </summary>
        public Column PosterUrl { get; }

        /// <summary>
        /// 码率
        /// </summary>
        public Column BitRate { get; }

        /// <summary>
        /// 视频时长
        /// </summary>
        public Column Duration { get; }

        /// <summary>
        /// 来源
        /// </summary>
        public Column Source { get; }
        #endregion
    }
}
