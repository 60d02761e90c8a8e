// QianChuan SDK tool calls (QuaveNor.Feed.Qianchuan.Tools), which no part holds. They are calls to the
// ad platform's web API, which is not rebuilt here: each is a plain stand-in that answers a failed
// call (EStatus.WebFail, no data), which the client's callers already handle by showing nothing.
// Only the members the client calls; the category nodes are the shared Toutiao model the client
// names (QuaveNor.Model.ToolsInterestActionCategory).
using QuaveNor.Model;

namespace QuaveNor.Feed.Qianchuan
{
    public static class Tools
    {
        /// <summary>
        /// 行为类目 (behaviour categories for the given days and scenes)
        /// </summary>
        public static ReturnArray<ToolsInterestActionCategory> ListInterestActionActionCategory(long accountId, ToolsInterestActionInterestCategory request)
        {
            return NotAvailable<ToolsInterestActionCategory>();
        }

        /// <summary>
        /// 兴趣类目 (interest categories)
        /// </summary>
        public static ReturnArray<ToolsInterestActionCategory> ListInterestActionInterestCategory(long accountId)
        {
            return NotAvailable<ToolsInterestActionCategory>();
        }

        internal static ReturnArray<T> NotAvailable<T>() where T : class, new()
        {
            return new ReturnArray<T> { Status = EStatus.WebFail, Message = "QianChuan API is not available in this build" };
        }
    }

    /// <summary>
    /// Request of the behaviour-category call.
    /// </summary>
    public class ToolsInterestActionInterestCategory
    {
        public long AccountId { get; set; }
        public int? ActionDays { get; set; }
        public EActionScene[] ActionScene { get; set; }
    }
}
