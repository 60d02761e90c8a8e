using System;

namespace QuaveNor.Model
{
    /// <summary>
    /// DPA视频列表
    /// </summary>
    public class DpaVideoList
    {
        /// <summary>
        /// 账户id
        /// </summary>
        public long AccountId { get; set; }

        /// <summary>
        /// 过滤条件
        /// </summary>
        public Toutiao.Api.ToolsService.Filtering Filtering { get; set; }

        /// <summary>
        /// 页数
        /// </summary>
        public int? Page { get; set; }

        /// <summary>
        /// 每页数量
        /// </summary>
        public int? PageSize { get; set; }
    }

    /// <summary>
    /// 视频列表
    /// </summary>
    public class DpaVideo
    {
        /// <summary>
        /// 商品库id
        /// </summary>
        public long ProductPlatformId { get; set; }

        /// <summary>
        /// 商品id
        /// </summary>
        public long ProductId { get; set; }

        /// <summary>
        /// 应用包id
        /// </summary>
        public string PackageId { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// 视频封面
        /// </summary>
        public ImageInfos ImageInfo { get; set; }

        /// <summary>
        /// 封面视频详情
        /// </summary>
        public VideoInfos VideoInfo { get; set; }
    }

    /// <summary>
    /// 视频封面
    /// </summary>
    public class ImageInfos
    {
        /// <summary>
        /// 封面视频高
        /// </summary>
        public long Height { get; set; }

        /// <summary>
        /// 视频封面id
        /// </summary>
        public string ImageId { get; set; }

        /// <summary>
        /// 封面视频宽
        /// </summary>
        public long Width { get; set; }
    }

    /// <summary>
    /// 封面视频详情
    /// </summary>
    public class VideoInfos
    {
        /// <summary>
        /// 高
        /// </summary>
        public long Height { get; set; }

        /// <summary>
        /// 宽
        /// </summary>
        public long Width { get; set; }

        /// <summary>
        /// 素材类型
        /// </summary>
        public Toutiao.EMaterialType1 ImageMode { get; set; }

        /// <summary>
        /// 视频状态
        /// </summary>
        public Toutiao.EVideosStatus Status { get; set; }

        /// <summary>
        /// 视频id
        /// </summary>
        public string VideoId { get; set; }
    }

}
