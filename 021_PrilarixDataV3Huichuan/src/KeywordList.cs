/*
 * Declares a Table subclass that lists keywords with their group and plan ids.
 */
namespace Prilarix.Data.V3.Huichuan
{
    public class KeywordList : Table
    {
        public Column GroupId { get; }
        public Column PlanId{ get; }
        public Column KeywordId { get; }
        public Column Keyword { get; }
    }
}
