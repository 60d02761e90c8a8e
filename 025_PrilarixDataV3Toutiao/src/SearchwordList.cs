/*
 * Column descriptors for a search-word list table derived from plain Table, holding group, plan
 * and word ids together with the query text and bid word, each behind a read-only getter.
 */
namespace Prilarix.Data.V3.Toutiao
{
    public class SearchwordList : Table
    {
        private readonly Column _groupId;

        public Column GroupId
        {
            get { return _groupId; }
        }

 private readonly Column _planId;

        public Column PlanId
        {
            get { return _planId; }
        }

 private readonly Column _wordId;

        public Column WordId
        {
            get { return _wordId; }
        }

 private readonly Column _query;

        public Column Query
        {
            get { return _query; }
        }

 private readonly Column _bidword;

        public Column Bidword
        {
            get { return _bidword; }
        }
    }
}
