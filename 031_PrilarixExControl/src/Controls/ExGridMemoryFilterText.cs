/*
 * Filter preset of type ExGridFilterType.Text with no enum source; only the optional custom
 * delegate is forwarded.
 */
using System.Runtime.CompilerServices;
using Prilarix.Control.Model;

namespace Prilarix.ExControl.Controls
{
    public class ExGridMemoryFilterText : ExGridFilter<bool, object>
    {
        [MethodImpl]
        public ExGridMemoryFilterText(ExGridFilterCustomDelegate<bool, object> aCustomFilterFun = null)
            : base(ExGridFilterType.Text, null, aCustomFilterFun)
        {
        }
    }
}
