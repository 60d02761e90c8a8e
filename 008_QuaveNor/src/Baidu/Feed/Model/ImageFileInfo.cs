using System;

namespace QuaveNor.Baidu.Feed.Model
{
    /// <summary>
    /// 图片 实体类
    /// </summary>
    [Serializable]
    public class ImageFileInfo
    {
        #region 字段

        /// <summary>
        /// Plain backing fields with no checks: every property stores whatever it is given, so null
        /// names, zero or negative sizes and mismatched extensions are kept as is and must be
        /// handled by the code that reads them.
        /// </summary>
        private string imageId;
        private string md5;
        private int width;
        private int height;
        private string extension;
        private string fullFile;
        private string imageName;
        private string url;
        /// <summary>
        /// Size is a long so files over 2 GB (int.MaxValue bytes) still fit; it holds bytes, e.g.
        /// 1048576 for a 1 MB image.
        /// </summary>
        private long size;

        #endregion

        #region 构造方法

        /// <summary>
        /// 构造函数
        /// </summary>
        public ImageFileInfo()
        {
        }

        #endregion

        #region 属性

        /// <summary>
        /// 图片Id
        /// </summary>
        public string ImageId { get => imageId; set => imageId = value; }

        /// <summary>
        /// 图片MD5
        /// </summary>
        public string Md5 { get => md5; set => md5 = value; }
        /// <summary>
        /// 宽度
        /// </summary>
        public int Width { get => width; set => width = value; }
        /// <summary>
        /// 高度
        /// </summary>
        public int Height { get => height; set => height = value; }
        /// <summary>
        /// 扩展名(.png  .jpg .gif .jpeg .bmp)
        /// </summary>
        public string Extension { get => extension; set => extension = value; }
        /// <summary>
        /// 文件全路径
        /// </summary>
        public string FullFile { get => fullFile; set => fullFile = value; }
        /// <summary>
        /// 图片名称
        /// </summary>
        public string ImageName { get => imageName; set => imageName = value; }
        /// <summary>
        /// 图片Url路径
        /// </summary>
        public string Url { get => url; set => url = value; }
        /// <summary>
        /// 文件大小
        /// </summary>
        public long Size { get => size; set => size = value; }
        // The source type and modification time 020 DataMethods reads from ImageManage.
        public int SourceType { get; set; }
        public DateTime ModTime { get; set; }

        #endregion
    }
}
