using Prilarix.Data.V3;

namespace Prilarix.HuiChuan.Bll
{
    // Moved word for word from BSEMTagAbstract.cs (out): the selection BSEMTagAbstract.EditorUpdate's SelectedColumn wraps.
    public partial class BSEMTagAbstract
    {
        private static SqlColumn[] ColumnArray;
    }
}
