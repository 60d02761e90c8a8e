using System;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    // Moved word for word from BSEMTagAbstract.Workers.cs (out): the status-column match BSEMTagAbstract.RowEdits's GetParameterValue finds by.
    public partial class BSEMTagAbstract
    {
        [Serializable]
        private sealed class ColumnFilterCache
        {
            public static readonly ColumnFilterCache Instance = new ColumnFilterCache();
            public static Func<Parameter, bool> StatusColumnPredicate;

            /// <summary>
            /// Matches a parameter by its column name against the editor table's LocalStatus
            /// column.
            /// </summary>
            internal bool IsStatusColumn(Parameter parameter)
            {
                return parameter.Column.Name.Equals(SEMTagAbstractEditor.LocalStatus.Name);
            }
        }
    }
}
