
namespace Prilarix.HuiChuan.Bll
{
    // Moved word for word from BSEMIdea.7.cs (out): the field half of ColumnMatchState, whose match method BSEMIdea.8 holds.
    public partial class BSEMIdea
    {
        private sealed partial class ColumnMatchState
        {
            public Prilarix.Data.V3.SqlColumn item;
        }
    }
}
