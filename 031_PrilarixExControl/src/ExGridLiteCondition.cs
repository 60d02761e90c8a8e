/*
 * Carries the filter condition and sort order for the lite grid as a WhereBuilder and a Sort. Both
 * are readable everywhere but assignable only inside this assembly.
 */
using System.Windows;


using Prilarix.Control;
using Prilarix.Data.V3;

namespace Prilarix.ExControl
{
    public class ExGridLiteCondition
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
