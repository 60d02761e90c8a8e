/*
 * Column descriptors for the search-word report table, with the search-word list's columns minus
 * group id, on the report base instead of plain Table.
 */
namespace Prilarix.Data.V3.Toutiao
{
    public class SearchwordReport : TableReport
    {
        private readonly Column _query;

        public Column Query
        {
            get { return _query; }
        }

 private readonly Column _wordId;

        public Column WordId
        {
            get { return _wordId; }
        }

 private readonly Column _planId;

        public Column PlanId
        {
            get { return _planId; }
        }

 private readonly Column _bidword;

        public Column Bidword
        {
            get { return _bidword; }
        }
    }
}
