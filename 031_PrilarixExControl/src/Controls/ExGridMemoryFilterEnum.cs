/*
 * Filter preset of type ExGridFilterType.Enum whose choices come from the caller's MEnumFilterItem
 * list; the optional custom delegate is passed along with it.
 */
using System.Runtime.CompilerServices;
using Prilarix.Control.Model;
using System.Collections.Generic;

namespace Prilarix.ExControl.Controls
{
    public class ExGridMemoryFilterEnum : ExGridFilter<bool, object>
    {
        [MethodImpl]
        public ExGridMemoryFilterEnum(List<MEnumFilterItem> aEnumSource, ExGridFilterCustomDelegate<bool, object> aCustomFilterFun = null)
            : base(ExGridFilterType.Enum, aEnumSource, aCustomFilterFun)
        {
        }
    }
}
