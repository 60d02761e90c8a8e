using Prilarix.Data.V3;

namespace Prilarix.HuiChuan.Bll
{
    // Moved word for word from BKeyword.cs (out): the selection BKeyword.Constructor's SelectedColumn wraps.
    public partial class BKeyword
    {
        private static SqlColumn[] ColumnArray;
    }
}
