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
        /// <summary>
        /// 是否展示标题: the relation whose library gives the app shown in the creative's title (021
        /// DataMethods takes the app id from the first relation so flagged).
        /// </summary>
        public bool IsShowTitle { get; set; }
        /// <summary>
        /// LibType read as the library-type enum; the same value, not written twice.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public EMaterialLibType LibRelationType { get { return (EMaterialLibType)LibType; } set { LibType = (int)value; } }
        /// <summary>
        /// The material's use in the creative, as the stored relation list gives it (032 BComponentIosApp's value
        /// update keeps a materials list only when it holds a screenshot). Not written when unset, so the relations
        /// sent to the platform stay as they were.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public EUsageType? usageType { get; set; }
    }

    /// <summary>
    /// A material's use in a creative (MaterialLibRelationVo.usageType).
    /// </summary>
    public enum EUsageType
    {
        // No value shown: the first value (a choice).
        ScreenShot = 1,
    }
}
