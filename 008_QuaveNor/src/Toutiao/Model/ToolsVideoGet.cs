/*
 * Identifies one video by its string id within an account given by a long id.
 */
namespace QuaveNor.Toutiao.Model
{
    public class ToolsVideoGet
    {
        public long AccountId { get; set; }

        public string VideoId { get; set; }
    }
}
