using System;

namespace QuaveNor.Feed.Lanmenia.Model
{
    /// <summary>
    /// Logo MD5信息
    /// </summary>
    [Serializable]
    public class LogoMd5Info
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
        /// Logo id
        /// </summary>
        public long Id { get; set; }
    }
}
