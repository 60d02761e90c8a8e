/*
 * Preset filters for in-memory columns, each fixing the FilterType of ExGridFilter<bool, object>.
 * The Digit, DigitPercent and Text presets store a null EnumSource. The Enum and EnumString
 * presets require the item list to be passed in. Every preset takes an optional custom delegate
 * that defaults to null.
 */
using System;
using System.Collections.Generic;
using Prilarix.Control;

namespace Prilarix.ExControl
{
    public class ExGridMemoryFilterDigit : ExGridFilter<bool, object>
    {
        public ExGridMemoryFilterDigit(ExGridFilterCustomDelegate<bool, object> aCustomFilterFun = null)
            : base(ExGridFilterType.Digit, null, aCustomFilterFun)
        {
        }
    }

    public class ExGridMemoryFilterDigitPercent : ExGridFilter<bool, object>
    {
        public ExGridMemoryFilterDigitPercent(ExGridFilterCustomDelegate<bool, object> aCustomFilterFun = null)
            : base(ExGridFilterType.DigitPercent, null, aCustomFilterFun)
        {
        }
    }

    public class ExGridMemoryFilterEnum : ExGridFilter<bool, object>
    {
        /// <summary>
        /// Stores the given list as EnumSource. It differs from ExGridMemoryFilterEnumString only
        /// in the FilterType it sets.
        /// </summary>
        public ExGridMemoryFilterEnum(List<MEnumFilterItem> aEnumSource, ExGridFilterCustomDelegate<bool, object> aCustomFilterFun = null)
            : base(ExGridFilterType.Enum, aEnumSource, aCustomFilterFun)
        {
        }
    }

    public class ExGridMemoryFilterEnumString : ExGridFilter<bool, object>
    {
        public ExGridMemoryFilterEnumString(List<MEnumFilterItem> aEnumSource, ExGridFilterCustomDelegate<bool, object> aCustomFilterFun = null)
            : base(ExGridFilterType.EnumString, aEnumSource, aCustomFilterFun)
        {
        }
    }

    public class ExGridMemoryFilterText : ExGridFilter<bool, object>
    {
        public ExGridMemoryFilterText(ExGridFilterCustomDelegate<bool, object> aCustomFilterFun = null)
            : base(ExGridFilterType.Text, null, aCustomFilterFun)
        {
        }
    }
}
