/*
 * Carries intention targeting as a numeric array of targeting tag IDs, unlike behavior_enum's
 * string tags.
 */
namespace QuaveNor.Tencent.Api
{
    public class intention
    {
        /// <summary>
        /// 定向人群ID列表。可以通过intention/targeting_tags_suggestions.get接口，获取推荐词对应的定向人群ID。
        /// </summary>
        public long[] targeting_tags { get; set; }
    }
}
