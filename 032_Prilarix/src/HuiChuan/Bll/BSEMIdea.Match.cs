
namespace Prilarix.HuiChuan.Bll
{
    // Moved word for word from BSEMIdea.EditWorkers.cs (out): the field half of ColumnMatchState, whose match method BSEMIdea.ParaWorkers holds.
    public partial class BSEMIdea
    {
        private sealed partial class ColumnMatchState
        {
            public Prilarix.Data.V3.SqlColumn item;
        }
    }
}
