using QuaveNor.Feed.Lanmenia;
using System;

namespace QuaveNor.Feed.Lanmenia.Model    //3.0素材模型
{
    /// <summary>
    /// 视频素材数据
    /// </summary>
    [Serializable]
    public class VideoFileInfo
    {
        /// <summary>
        /// 视频素材ID（云示素材库中的ID）
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// 时长
        /// </summary>
        public int Duration { get; set; }
        /// <summary>
        /// 视频名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 视频MD5值
        /// </summary>
        public string Md5 { get; set; }
        /// <summary>
        /// 视频扩展名
        /// </summary>
        public string Extension { get; set; }
        /// <summary>
        /// 视频本地路径
        /// </summary>
        public string FullFile { get; set; }
        /// <summary>
        /// 视频封面路径
        /// </summary>
        public string ThumbnailImagePath { get; set; }
        /// <summary>
        /// 视频宽度
        /// </summary>
        public int Width { get; set; }
        /// <summary>
        /// 视频高度
        /// </summary>
        public int Height { get; set; }
        /// <summary>
        /// 视频素材横竖版类型
        /// </summary>
        public EVideoFormat VideoFormat
        {
            // There is no setter, so binary serialization of this [Serializable] class never
            // stores this value. After deserialization it is rebuilt from the restored Width and
            // Height.
            get
            {
                // Computed on every read from Width and Height rather than stored, so the format
                // always follows the current dimensions. Set both dimensions before reading it;
                // with the default zero width and height the result is whatever MaterialHelper
                // returns for 0 by 0.
                return QuaveNor.MaterialHelper.GetVideoFormat(Width, Height);
            }
        }
        /// <summary>
        /// 审核状态
        /// </summary>
        public EAuditStatus AuditState { get; set; }
        /// <summary>
        /// 视频文件大小
        /// </summary>
        public long? VideoSize { get; set; }
        /// <summary>
        /// 视频播放地址
        /// </summary>
        public string Url { get; set; }
        /// <summary>
        /// 视频KEY
        /// </summary>
        public string Key { get; set; }
        /// <summary>
        /// 本地视频文件是否存在
        /// </summary>
        public bool IsLocalExist
        {
            // There is no setter, so this state is never serialized. A copy read back on another
            // machine checks that machine's file system, not the one where FullFile was recorded.
            get
            {
                // Evaluated anew on each read: the file is probed on disk every time, so the
                // result can change between two reads and each read costs a file-system call. A
                // null or empty FullFile yields false without touching the disk, and File.Exists
                // also returns false for a directory path or one the process cannot access.
                return (!string.IsNullOrEmpty(FullFile) && System.IO.File.Exists(FullFile));
            }
        }
    }
    /// <summary>
    /// 图片素材数据
    /// </summary>
    [Serializable]
    public class ImageFileInfo
    {
        /// <summary>
        /// 图片素材ID（云示素材库中的ID）
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// 图片名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 图片MD5值
        /// </summary>
        public string Md5 { get; set; }
        /// <summary>
        /// 图片宽度
        /// </summary>
        public int Width { get; set; }
        /// <summary>
        /// 图片高度
        /// </summary>
        public int Height { get; set; }
        /// <summary>
        /// 图片扩展名
        /// </summary>
        public string Extension { get; set; }
        /// <summary>
        /// 图片本地路径
        /// </summary>
        public string FullFile { get; set; }
        /// <summary>
        /// 审核状态
        /// </summary>
        public EAuditStatus AuditState { get; set; }
    }

    /// <summary>
    /// 词包类型
    /// </summary>
    public class WordPackageType
    {
        /// <summary>
        /// 词包ID
        /// </summary>
        public long? Id { get; set; }
        /// <summary>
        /// 词包名称
        /// </summary>
        public string PackageName { get; set; }
        /// <summary>
        /// 词包类型ID 0：非定向词包
        /// 12：商品关键词
        /// 1：自定义词包
        /// 19：行业词包
        /// 20：同类竞品词包
        /// 21：三级行业
        /// </summary>
        public int? PackageType { get; set; }
        /// <summary>
        /// 词包类型说明 非定向/商品关键词/自定义词包/行业词包/同类竞品词包/三级行业
        /// </summary>
        public string PackageTypeDesc { get; set; }
        /// <summary>
        /// 词包默认词
        /// </summary>
        public string DefaultWord { get; set; }
        /// <summary>
        /// 词包中明细词数
        /// </summary>
        public int? PackageSize { get; set; }
        /// <summary>
        /// 覆盖人数占比
        /// </summary>
        public float ConverageRate { get; set; }

        /// <summary>
        /// 词包中明细词
        /// </summary>
        public string[] DetailWords { get; set; }
    }
    /// <summary>
    /// IOS应用信息
    /// </summary>
    public class IosAppInfo
    {
        /// <summary>
        /// 应用ID
        /// </summary>
        public long? AppId { get; set; }
        /// <summary>
        /// 应用名称
        /// </summary>
        public string AppName { get; set; }
        /// <summary>
        /// 应用图标
        /// </summary>
        public string AppIcon { get; set; }
        /// <summary>
        /// 短链接
        /// </summary>
        public string TargetUrl { get; set; }
        /// <summary>
        /// IOS头条ap链接
        /// </summary>
        public string IosTargetUrl { get; set; }
        /// <summary>
        /// IOS Appstore 下载地址
        /// </summary>
        public string IosDownloadUrl { get; set; }
        /// <summary>
        /// PpIos详情页链接 56版原生展现必传字段
        /// </summary>
        public string PpIosDetailUrl { get; set; }
        /// <summary>
        /// 状态 1-下线 2-上线
        /// </summary>
        public int? State { get; set; }
        /// <summary>
        /// 下线原因
        /// </summary>
        public string OffReason { get; set; }
    }

    /// <summary>
    /// 推荐类型(当层)
    /// </summary>
    public class RecommendType
    {
        /// <summary>
        /// 标签ID
        /// </summary>
        public long? Id { get; set; }
        /// <summary>
        /// 标签说明
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 标签类型 0 固定样式 1扩展
        /// </summary>
        public int? Uv { get; set; }
        /// <summary>
        /// 标签索引 值越大 权重越高
        /// </summary>
        public int? Pv { get; set; }
    }

}
