/*
 * Conversion row keyed by date, plan, group, keyword, idea, search word and device; AccountId is
 * its only writable property.
 */
namespace QuaveNor.Baidu.Venus.Model
{
    interface IQueryStatusConv
    {
        long AccountId { get; set; }
        System.DateTime Date { get; }
        long PlanId { get; }
        long GroupId { get; }
        long KeywordId { get; }
        long IdeaId { get; }
        string Searchword { get; }
        int Device { get; }
        long Conv { get; }
    }
}
