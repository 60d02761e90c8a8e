/*
 * Filter preset of type ExGridFilterType.DigitPercent; it supplies no enum source and passes the
 * optional custom delegate through.
 */
using System.Runtime.CompilerServices;
using Prilarix.Control.Model;

namespace Prilarix.ExControl.Controls
{
    public class ExGridMemoryFilterDigitPercent : ExGridFilter<bool, object>
    {
        [MethodImpl]
        public ExGridMemoryFilterDigitPercent(ExGridFilterCustomDelegate<bool, object> aCustomFilterFun = null)
            : base(ExGridFilterType.DigitPercent, null, aCustomFilterFun)
        {
        }
    }
}
