/*
 * System supplies [Serializable] for this wrapper around one long group-id array.
 */
using System;

namespace QuaveNor.Feed.Lanmenia.Model
{
    [Serializable]
    public class GroupDelete
    {
        /// <summary>
        /// 必传 推广组id列表
        /// </summary>
        public long[] GroupIds { get; set; }
    }
}
