using Prilarix.Data.V3;

namespace Prilarix.HuiChuan.Bll
{
    // Moved word for word from BSEMHunter.cs (out): the selection BSEMHunter.4's SelectedColumn wraps.
    public partial class BSEMHunter
    {
        private static SqlColumn[] DefaultColumns;
    }
}
