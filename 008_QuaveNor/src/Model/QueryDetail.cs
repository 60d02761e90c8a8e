/*
 * Groups a DetailQueryCondition with an integer source and an advice key.
 */
namespace QuaveNor.Model
{
    public class QueryDetail
    {
        public DetailQueryCondition Condition { get; set; }
        public int Source { get; set; }
        public string AdviceKey { get; set; }
    }
}
