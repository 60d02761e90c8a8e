using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    /// <summary>
    /// One long-label-chain component's bind edit, as BComponentLongLabelChain.UpdateBindType calls
    /// it per component: the bind edit of ComponentBindCommands (the form of the family's batch
    /// worker, BComponentLongLabelChain.EditWorkers BindUpdateState.ProcessBindings). 1 when the row was
    /// updated, else 0.
    /// </summary>
    internal static class ComponentLongLabelChainProc
    {
        internal static int UpdateBindType(DBIndex aIndex, long aComponentID, EComponentBindLevel aBindLevel, string aBindIDs, Progress aProgress)
        {
            List<Command> updates = new List<Command>();
            List<Command> tags = new List<Command>();
            ComponentBindCommands.Build(aIndex, ComponentLongLabelChainEditor, ComponentLongLabelChainEditor.ComponentID, ComponentLongLabelChainEditor.ComponentID == aComponentID,
                ELocalMateriayType.ComponentLongLabelChain, aBindLevel, aBindIDs, null, updates, tags);
            if (updates.Count == 0)
            {
                return 0;
            }
            int updated = Operation.ExecuteNonQuery(aIndex, updates.ToArray());
            Operation.ExecuteNonQuery(aIndex, tags.ToArray());
            return updated > 0 ? 1 : 0;
        }
    }
}
