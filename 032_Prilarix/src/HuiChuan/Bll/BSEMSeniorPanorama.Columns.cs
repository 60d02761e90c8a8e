using Prilarix.Data.V3;

namespace Prilarix.HuiChuan.Bll
{
    // Moved word for word from BSEMSeniorPanorama.cs (out): the selection BSEMSeniorPanorama.SyncHelpers's SelectedColumn wraps.
    public partial class BSEMSeniorPanorama
    {
        private static SqlColumn[] ColumnArray;
    }
}
