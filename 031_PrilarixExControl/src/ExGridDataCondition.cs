/*
 * Holds a WhereBuilder condition and a Sort that any code can read but only code in this assembly
 * can assign, through the internal setters.
 */
using Prilarix.Data.V3;

namespace Prilarix.ExControl
{
    public class ExGridDataCondition
    {
        private WhereBuilder where;

        public WhereBuilder Where
        {
            get { return where; }
            internal set { where = value; }
        }

        private Sort sort;

        public Sort Sort
        {
            get { return sort; }
            internal set { sort = value; }
        }
    }
}
