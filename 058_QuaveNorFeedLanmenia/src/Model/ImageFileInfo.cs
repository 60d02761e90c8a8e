using System;

namespace QuaveNor.Feed.Lanmenia.Model
{
    /// <summary>
    /// 图片信息
    /// </summary>
    [Serializable()]
    public class ImageFileInfo
    {
        /// <summary>
        /// Id
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// 名字
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// md5
        /// </summary>
        public string Md5 { get; set; }
        /// <summary>
        /// 宽度
        /// </summary>
        public int Width { get; set; }
        /// <summary>
        /// 高度
        /// </summary>
        public int Height { get; set; }
        /// <summary>
        /// 后缀
        /// </summary>
        public string Extension { get; set; }
        /// <summary>
        /// 图片地址
        /// </summary>
        public string FullFile { get; set; }
        /// <summary>
        /// 审核状态
        /// </summary>
        public EAuditStatus AuditState { get; set; }
    }

}
