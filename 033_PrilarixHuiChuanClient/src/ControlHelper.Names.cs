using System.Collections.ObjectModel;
using System.Windows.Controls;

namespace Prilarix.HuiChuan.Client
{
    // ControlHelper.ColumnHeaderChanged(type, columns) (Idea_HorVideoControl): the grid's column save, as the built style
    // screens do it; CheckOperate(): the edit permission check before cut and delete-re-add, which stays closed.
    public partial class ControlHelper
    {
        internal static void ColumnHeaderChanged(ColumnConfigEnum configType, ObservableCollection<DataGridColumn> columns) => Common.ColumnConfigHelper.SaveColumnConfig(configType, columns);

        internal static bool CheckOperate() => Common.ColumnConfigHelper.CheckOperate();
    }
}
