using System;

namespace QuaveNor.Feed.Lanmenia.Model
{
    /// <summary>
    /// 图片MD5信息
    /// </summary>
    [Serializable]
    public class ImageMd5Info
    {
        /// <summary>
        /// MD5
        /// </summary>
        public string Md5 { get; set; }

        /// <summary>
        /// 扩展名
        /// </summary>
        public string Extension { get; set; }

        /// <summary>
        /// 图片id
        /// </summary>
        public long Id { get; set; }
    }
}
