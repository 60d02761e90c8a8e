/*
 * Filter preset of type ExGridFilterType.Digit with no enum source; an optional custom filter
 * delegate is passed through.
 */
using System.Runtime.CompilerServices;
using Prilarix.Control.Model;

namespace Prilarix.ExControl.Controls
{
    public class ExGridMemoryFilterDigit : ExGridFilter<bool, object>
    {
        [MethodImpl]
        public ExGridMemoryFilterDigit(ExGridFilterCustomDelegate<bool, object> aCustomFilterFun = null)
            : base(ExGridFilterType.Digit, null, aCustomFilterFun)
        {
        }
    }
}
