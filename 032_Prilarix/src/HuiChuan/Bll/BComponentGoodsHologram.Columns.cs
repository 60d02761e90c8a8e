using Prilarix.Data.V3;

namespace Prilarix.HuiChuan.Bll
{
    // The copy columns that LanmeNia BComponentGoodsHologram.SelectedColumn reads and sets, moved word for word
    // from BComponentGoodsHologram.cs (another version, still out; README).
    public partial class BComponentGoodsHologram
    {
        #region 复制列
        private static SqlColumn[] columnArray;
        #endregion
    }
}
