using Prilarix.Data.V3;

namespace Prilarix.HuiChuan.Bll
{
    // Moved word for word from BSEMHunter.cs (out): the selection BSEMHunter.PlanSync's SelectedColumn wraps.
    public partial class BSEMHunter
    {
        private static SqlColumn[] DefaultColumns;
    }
}
