using Prilarix.Data.V3;

namespace Prilarix.HuiChuan.Bll
{
    /// <summary>
    /// The selected-columns field, moved word for word from BComponentLongLabelChain.cs (which stays
    /// out), so that .BindType's SelectedColumn that sets and reads it builds.
    /// </summary>
    public partial class BComponentLongLabelChain
    {
        static SqlColumn[] ColumnArray;
    }
}
