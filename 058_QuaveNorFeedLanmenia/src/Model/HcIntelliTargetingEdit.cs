/*
 * Pairs plan ids with one intelligent-targeting setting; Ids starts as an empty array rather than
 * null.
 */
namespace QuaveNor.Feed.Lanmenia.Model
{
    /// <summary>
    /// 批量编辑智能定向
    /// </summary>
    public class HcIntelliTargetingEdit
    {
        /// <summary>
        /// 推广计划ids列表
        /// </summary>
        public long[] Ids { get; set; } = new long[0];
        public EIntelliTargeting IntelliTargeting { get; set; }
    }
}
