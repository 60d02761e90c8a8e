/*
 * Like the Enum preset but typed ExGridFilterType.EnumString. It takes the caller's
 * MEnumFilterItem list as its choices, plus an optional custom delegate.
 */
using System.Runtime.CompilerServices;
using Prilarix.Control.Model;
using System.Collections.Generic;

namespace Prilarix.ExControl.Controls
{
    public class ExGridMemoryFilterEnumString : ExGridFilter<bool, object>
    {
        [MethodImpl]
        public ExGridMemoryFilterEnumString(List<MEnumFilterItem> aEnumSource, ExGridFilterCustomDelegate<bool, object> aCustomFilterFun = null)
            : base(ExGridFilterType.EnumString, aEnumSource, aCustomFilterFun)
        {
        }
    }
}
