/*
 * Carries one action-point ID together with the creative group IDs whose binding to it is being
 * edited.
 */
namespace QuaveNor.Baidu.Feed.Model
{
    /// <summary>
    /// 修改创意组和行动点关系
    /// </summary>
    public class BindAtpEdit
    {
        public long AtpFeedId { get; set; }

        public long[] GroupIds { get; set; }
    }
}
