using Prilarix.Data.V3;

namespace Prilarix.HuiChuan.Bll
{
    // Moved word for word from BKeyword.cs (out): the selection BKeyword.6's SelectedColumn wraps.
    public partial class BKeyword
    {
        private static SqlColumn[] ColumnArray;
    }
}
