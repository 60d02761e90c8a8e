/*
 * Column that carries its own sort and filter objects. Outside code can read them, but only this
 * class can replace them, so the column types derived from it differ only in how they call the
 * base constructor.
 */
using System.Runtime.CompilerServices;
using System.Windows;

namespace Prilarix.ExControl.Controls
{
    public class ExGridMemoryColumn : ExGridColumn
    {
        private ExGridSort aSort;
        private ExGridFilter<bool, object> aFilter;

        public ExGridSort Sort
        {
            get
            {
                return aSort;
            }
            [MethodImpl]
            private set
            {
                aSort = value;
            }
        }

        public ExGridFilter<bool, object> Filter
        {
            get
            {
                return aFilter;
            }
            [MethodImpl]
            private set
            {
                aFilter = value;
            }
        }
    }
}
