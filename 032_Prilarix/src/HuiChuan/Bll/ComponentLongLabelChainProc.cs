using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    /// <summary>
    /// One long-label-chain component's bind edit, as BComponentLongLabelChain.UpdateBindType calls
    /// it per component, in the form of the family's batch worker (BComponentLongLabelChain.6
    /// BindUpdateState.ProcessBindings): a row whose level and bindings already match is left; else
    /// both are written, an unedited row (tag 0) is marked edited (2) and its tag row inserted, an
    /// edited one has its tag row updated. 1 when the row was updated, else 0.
    /// </summary>
    internal static class ComponentLongLabelChainProc
    {
        internal static int UpdateBindType(DBIndex aIndex, long aComponentID, EComponentBindLevel aBindLevel, string aBindIDs, Progress aProgress)
        {
            Command select = ComponentLongLabelChainEditor.Select(ComponentLongLabelChainEditor.ComponentID, ComponentLongLabelChainEditor.ComponentLevel,
                ComponentLongLabelChainEditor.ComponentBindings, ComponentLongLabelChainEditor.EditorTag, ComponentLongLabelChainEditor.LocalStatus);
            select.WhereBuilder = ComponentLongLabelChainEditor.ComponentID == aComponentID;
            foreach (DataReaderItem item in select.ExecuteDataReader(aIndex).Read())
            {
                if (BTag.CheckValue(ComponentLongLabelChainEditor.ComponentLevel, item[ComponentLongLabelChainEditor.ComponentLevel], (int)aBindLevel)
                    && BTag.CheckValue(ComponentLongLabelChainEditor.ComponentBindings, item[ComponentLongLabelChainEditor.ComponentBindings], aBindIDs))
                {
                    return 0;
                }
                ParameterArray pars = new ParameterArray();
                BTag.GetParameter(ComponentLongLabelChainEditor.ComponentLevel, (object)(int)aBindLevel, ref pars, true);
                BTag.GetParameter(ComponentLongLabelChainEditor.ComponentBindings, (object)aBindIDs, ref pars, true);
                int editorTag = (int)item[ComponentLongLabelChainEditor.EditorTag];
                if (editorTag == 0)
                {
                    pars.Add(ComponentLongLabelChainEditor.EditorTag, (int?)2, false);
                }
                string localStatus = (string)item[ComponentLongLabelChainEditor.LocalStatus];
                Command tag = editorTag == 0
                    ? BTag.InsertTagCommand(aComponentID, 0L, 0L, ETagType.Update, ELocalMateriayType.ComponentLongLabelChain, localStatus, null)
                    : BTag.UpdateTagCommand(aComponentID, ELocalMateriayType.ComponentLongLabelChain, editorTag, localStatus, 0L);
                int updated = Operation.ExecuteNonQuery(aIndex, ComponentLongLabelChainEditor.Update((Parameters)pars, (WhereBuilder)(ComponentLongLabelChainEditor.ComponentID == aComponentID)));
                Operation.ExecuteNonQuery(aIndex, tag);
                return updated > 0 ? 1 : 0;
            }
            return 0;
        }
    }
}
