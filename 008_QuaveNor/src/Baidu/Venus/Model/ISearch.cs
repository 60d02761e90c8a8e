/*
 * Read-only row linking a search word to its plan, group, idea and keyword, with date, display,
 * click and cost values.
 */
namespace QuaveNor.Baidu.Venus.Model
{
    interface ISearch
    {
        long PlanId { get; }
        long GroupId { get; }
        long IdeaId { get; }
        long KeywordId { get; }
        string Keyword { get; }
        string Searchword { get; }
        System.DateTime Date { get; }
        int Display { get; }
        int Click { get; }
        double Cost { get; }
    }
}
