using System;

namespace QuaveNor.Toutiao.Model
{
    /// <summary>
    /// Records a video's checksum and extensions together with the material library IDs it was
    /// saved under.
    /// </summary>
    [Serializable]
    public class VideoMd5Info
    {
        public string Md5 { get; set; }
        public string Extension { get; set; }

        /// <summary>
        /// 封面图片扩展名
        /// </summary>
        public string CoverExtension { get; set; }

        /// <summary>
        /// 素材库视频ID，通过视频保存API获取
        /// </summary>
        public long MaterialId { get; set; }

        /// <summary>
        /// 素材库视频ID,通过视频保存API获取
        /// </summary>
        public string Id { get; set; }
    }

    /// <summary>
    /// Describes one video material: file size, dimensions, duration, paths, cover image and
    /// material library IDs.
    /// </summary>
    [Serializable]
    public class VideoFileInfo
    {
        /// <summary>
        /// 素材库视频ID，通过视频保存API获取
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// 视频大小
        /// </summary>
        public long Size { set; get; }

        /// <summary>
        /// 视频宽
        /// </summary>
        public int Width { set; get; }

        /// <summary>
        /// 视频高
        /// </summary>
        public int Height { set; get; }

        /// <summary>
        /// Filled independently of FullFile, so one can be set while the other stays empty.
        /// </summary>
        public string VideoUrl { set; get; }

        /// <summary>
        /// 视频时长,单位秒
        /// </summary>
        public double Duration { set; get; }

        /// <summary>
        /// Kept as a plain string and never checked against Md5 here.
        /// </summary>
        public string VideoSignature { set; get; }
        public string PosterUrl { set; get; }

        /// <summary>
        /// 视频比特率
        /// </summary>
        public int? BitRate { set; get; }

        /// <summary>
        /// 视频格式
        /// </summary>
        public string Format { set; get; }

        /// <summary>
        /// 视频id 资源表
        /// </summary>
        public long MaterialId { set; get; }

        /// <summary>
        /// Nullable so a record with no known creation time can still be built and serialized.
        /// </summary>
        public DateTime? CreateTime { set; get; }

        public EMaterialSource Source { set; get; }
        /// <summary>
        /// 素材名称
        /// </summary>
        public string Name { set; get; }

        /// <summary>
        /// 视频Md5值
        /// </summary>
        public string Md5 { set; get; }

        /// <summary>
        /// 后缀
        /// </summary>
        public string Extension { set; get; }

        /// <summary>
        /// 封面图片扩展名
        /// </summary>
        public string CoverExtension { get; set; }

        /// <summary>
        /// 视频文件路径
        /// </summary>
        public string FullFile { get; set; }

        /// <summary>
        /// 封面图片
        /// </summary>
        public string ThumbnailImagePath { get; set; }

        /// <summary>
        /// Derived on every read from Width and Height, so it is never stored and always tracks the
        /// current dimensions.
        /// </summary>
        public EVideoFormat VideoFormat
        {
            get
            {
                // With Width or Height still zero, the result is whatever MaterialHelper returns
                // for zero sizes.
                return MaterialHelper.GetVideoFormat(Width, Height);
            }
        }
    }

    /// <summary>
    /// Describes one image material; it carries both a numeric MaterialId and a string Id.
    /// </summary>
    [Serializable]
    public class ImageFileInfo
    {
        /// <summary>
        /// 素材库图片ID，通过图片保存API获取
        /// </summary>
        public long MaterialId { get; set; }

        public string Md5 { set; get; }

        /// <summary>
        /// 图片宽
        /// </summary>
        public int Width { set; get; }

        /// <summary>
        /// 图片高
        /// </summary>
        public int Height { set; get; }

        /// <summary>
        /// 图片后缀
        /// </summary>
        public string Extension { set; get; }

        /// <summary>
        /// 文件全路径
        /// </summary>
        public string FullFile { set; get; }

        /// <summary>
        /// 素材库图片ID，通过图片保存API获取
        /// </summary>
        public string Id { set; get; }

        /// <summary>
        /// 文件大小
        /// </summary>
        public long Size { set; get; }

        public string FileName { get; set; }
    }
}
