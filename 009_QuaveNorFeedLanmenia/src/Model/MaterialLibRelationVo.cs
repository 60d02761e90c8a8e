using System;

namespace QuaveNor.Feed.Lanmenia.Model
{
    /// <summary>
    /// Each entry ties a creative to one material in one library; IdeaEdit holds these as an array.
    /// </summary>
    [Serializable]
    public class MaterialLibRelationVo
    {
        /// <summary>
        /// 素材库类型枚举
        /// </summary>
        public int LibType { get; set; }
        /// <summary>
        /// 素材库id
        /// </summary>
        public long LibId { get; set; }
        /// <summary>
        /// 素材序号
        /// </summary>
        public int IndexInMaterial { get; set; }
    }
}
