using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    /// <summary>
    /// One long-label-chain component's bind edit, as BComponentLongLabelChain.UpdateBindType calls
    /// it per component: stores the level and the bound IDs on the editor row (as the built
    /// UpdateBindTypes store them), 1 when the row was updated, else 0.
    /// </summary>
    internal static class ComponentLongLabelChainProc
    {
        internal static int UpdateBindType(DBIndex aIndex, long aComponentID, EComponentBindLevel aBindLevel, string aBindIDs, Progress aProgress)
        {
            Command update = ((Table)ComponentLongLabelChainEditor).Update(
                BTag.CreateParameter(ComponentLongLabelChainEditor.ComponentLevel, aBindLevel),
                BTag.CreateParameter(ComponentLongLabelChainEditor.ComponentBindings, aBindIDs));
            update.WhereBuilder = ComponentLongLabelChainEditor.ComponentID == aComponentID;
            return update.ExecuteNonQuery(aIndex) > 0 ? 1 : 0;
        }
    }
}
