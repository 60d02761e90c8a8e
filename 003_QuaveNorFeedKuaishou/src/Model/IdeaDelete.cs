using System;

namespace QuaveNor.Feed.Kuaishou.Model
{
    /// <summary>
    /// API - IdeaDelete
    /// </summary>
    [Serializable]
    public class IdeaDelete
    {
        /// <summary>
        /// 创意IDs
        /// </summary>
        public long[] IdeaIds { get; set; }
    }
}
