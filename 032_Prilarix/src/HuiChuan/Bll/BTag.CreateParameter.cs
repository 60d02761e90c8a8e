using System;
using Prilarix.Data.V3;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BTag
    {
        /// <summary>
        /// One column's parameter, its value converted to the column's type as GetParameter does; an
        /// enum value is taken as its number. Called by BComponentShortlabelchain.UpdateBindType.
        /// </summary>
        public static Parameter CreateParameter(Column aColumn, object aValue)
        {
            ParameterArray array = new ParameterArray();
            GetParameter(aColumn, aValue is Enum ? System.Convert.ToInt64(aValue) : aValue, ref array);
            return array.ToArray()[0];
        }
    }
}
