using System;

namespace QuaveNor.Feed.Lanmenia.Model
{   
    /// <summary>
    /// Filter for asking for keyword suggestions. Any member left null is simply absent from the
    /// request.
    /// </summary>
    public class RecommendFilter
    {
        /// <summary>
        /// 最大数量
        /// </summary>
        public long? MaxNum { get; set; }
        /// <summary>
        /// 词过滤
        /// </summary>
        public string[] Excludes { get; set; }
        /// <summary>
        /// 种子词
        /// </summary>
        public string[] Seeds { get; set; }
        /// <summary>
        /// 类型ID
        /// </summary>
        public ERecType? Type { get; set; }
    }
}
