using System;

namespace QuaveNor.Baidu.Feed.Model
{
    public class ImageCropEdit
    {
        //图片链接，支持http、https
        public string SrcUrl { get; set; }

        //图片宽度
        public int Width { get; set; }

        //图片高度
        public int Height { get; set; }

        //图片描述
        public string Desc { get; set; }
    }

    /// <summary>
    /// All filters are nullable or arrays, so an unset filter stays null rather than sending a zero
    /// or an empty range.
    /// </summary>
    public class ImageList
    {
        //图片分辨率【数组长度为2】
        public int[] Resolution { get; set; }

        //图片大小array
        public int[] Size { get; set; }

        //图片格式类型 【jpeg| png| jpg| bmp| gif】
        public string[] Format { get; set; }

        //上传时间范围，格式 YYYY-MM-DD
        public string[] Date { get; set; }

        //分页索引 默认1 
        public int? Page { get; set; }

        //分页条数 默认100 
        public int? PageSize { get; set; }

        //是否过滤是否为收藏文件
        public int? IsCollected { get; set; }
    }

    /// <summary>
    /// FailReason is only meaningful when Status is 2; it holds the reason code as a string, so
    /// compare it as text, not as a number.
    /// </summary>
    public class VideoCoverImage
    {
        //视频唯一ID
        public long VideoId { get; set; }

        //处理状态，1:成功 2:失败
        public int Status { get; set; }

        //视频竖版封面URL
        public string VerticalCover { get; set; }

        //视频横版封面URL
        public string HorizontalCover { get; set; }

        /// <summary>
        /// 失败原因 当视频处理状态为 2 时 会出现错误原因
        ///0 没有原因
        ///1 参数错误
        ///2 拉取视频数据失败
        ///3 发生错误，请稍后再试
        /// </summary>
        public string FailReason { get; set; }
    }

    /// <summary>
    /// PageSize and Page start at 100 and 1 here, unlike ImageList, where both stay null until set,
    /// so a new VideoList always sends paging values.
    /// </summary>
    public class VideoList
    {
        //视频id数组
        public long[] Ids { get; set; }

        /// <summary>
        /// 分页条数	默认100 最大500
        /// </summary>
        public int? PageSize { get; set; } = 100;

        /// <summary>
        /// 分页索引  默认1
        /// </summary>
        public int? Page { get; set; } = 1;
    }

    public class VideoTextInfo
    {
        //上传视频时的视频文本信息
        public string VideoText { get; set; }
    }


    /// <summary>
    /// Marked Serializable so the local file metadata can be stored and reloaded between uploads;
    /// new fields must themselves be serializable.
    /// </summary>
    [Serializable]
    public class ImageMd5Info
    {
        //md5
        public string Md5 { get; set; }

        //图片后缀 
        public string Extension { get; set; }

        //图片uid
        public string ImageId { get; set; }
    }

    [Serializable]
    public class VideoMd5Info
    {
        //视频md5
        public string Md5 { get; set; }

        //视频后缀
        public string Extension { get; set; }

        //封面图片后缀
        public string CoverExtension { get; set; }

        //视频uid
        public long VideoId { get; set; }
    }

    [Serializable]
    public class VideoFileInfo
    {
        //视频ID
        public long VideoId { get; set; }

        //视频时长
        public int Duration { get; set; }

        //视频文件名称
        public string Name { get; set; }

        //视频md5
        public string Md5 { get; set; }

        //视频后缀 
        public string Extension { get; set; }

        //视频封面后缀 
        public string CoverExtension { get; set; }

        //视频文件
        public string FullFile { get; set; }

        //本地视频文件是否存在 (013 MaterialStyleHelper): FullFile is probed on disk on each read
        public bool IsLocalExist => !string.IsNullOrEmpty(FullFile) && System.IO.File.Exists(FullFile);

        //视频缩略图路径
        public string ThumbnailImagePath { get; set; }

        //视频格式：960x540	横版视频 960x960	方形视频
        public EVideoFormat VideoFormat
        {
            get
            {
                // Computed on every read from Width and Height, so setting either dimension
                // changes the reported format; nothing is stored for it, so it is never out of
                // step with the size.
                return MaterialHelper.GetVideoFormat(this.Width,this.Height);
            }
        }

        //视频宽度
        public int Width { get; set; }

        //视频高度
        public int Height { get; set; }

        //视频添加日期
        public DateTime AddTime { get; set; }

        //视频修改日期
        public DateTime ModTime { get; set; }

        // The platform, account, size and play address 020 DataMethods reads with the video.
        public EPlatform Plat { get; set; }
        public long AccountId { get; set; }
        public string Capacity { get; set; }
        public string Url { get; set; }
    }
}
