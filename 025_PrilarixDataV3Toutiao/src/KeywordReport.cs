/*
 * Column descriptors for a keyword report table holding word id, plan id and the word text, each
 * reachable only through a read-only getter.
 */
namespace Prilarix.Data.V3.Toutiao
{
    public class KeywordReport : TableReport
    {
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

 private readonly Column _word;

        public Column Word
        {
            get { return _word; }
        }
    }
}
