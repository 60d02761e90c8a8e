/*
 * Serializable request body listing the keyword IDs to delete.
 */
using System;

namespace QuaveNor.Feed.Lanmenia.Model
{
    /// <summary>
    /// 删除关键词 Body
    /// </summary>
    [Serializable]
    public class KeywordDelete
    {
        /// <summary>
        /// No count or null check is applied to these IDs here.
        /// </summary>
        public long[] KeywordIds { set; get; }
    }
}
