/*
 * Holds an array of creative ids, per its comment, to delete together.
 */
using System;


namespace QuaveNor.Feed.Lanmenia.Model
{ 
	[Serializable]
    public class IdeaDelete
    {
        /// <summary>
        /// 创意id
        /// </summary>
        public long[] IdeaIds { get; set; }
    }
}
