using System.Collections.Generic;
using System.Threading;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BComponentLongChain
    {
        // Moved word for word from BComponentLongChain.cs (which stays out): .3's SelectedColumn sets and reads it.
        private static SqlColumn[] ColumnArray;

        /// <summary>
        /// One batch of UpdateBindType (.3), in the form of the family's AddBindTagByID (.6) and the
        /// sibling families' bind workers: a row whose level and bindings already match is left;
        /// else both are written, an unedited row (tag 0) is marked edited (2) and its tag row
        /// inserted, an edited one has its tag row updated. The updated rows are added to
        /// _SuccessCount, and the progress moves by the batch size.
        /// </summary>
        private sealed class BindUpdateContext
        {
            public Progress aProgress;
            public EComponentBindLevel aBindLevel;
            public string aBindIDs;
            public DBIndex _Index;
            public int _SuccessCount;

            internal void ResetBindings(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                Command select = ComponentLongChainEditor.Select(ComponentLongChainEditor.ComponentID, ComponentLongChainEditor.ComponentLevel,
                    ComponentLongChainEditor.ComponentBindings, ComponentLongChainEditor.EditorTag, ComponentLongChainEditor.LocalStatus);
                select.WhereBuilder = ComponentLongChainEditor.ComponentID == ids.ToArray();
                List<Command> updates = new List<Command>();
                List<Command> tags = new List<Command>();
                foreach (DataReaderItem item in select.ExecuteDataReader(_Index).Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    if (BTag.CheckValue(ComponentLongChainEditor.ComponentLevel, item[ComponentLongChainEditor.ComponentLevel], (int)aBindLevel)
                        && BTag.CheckValue(ComponentLongChainEditor.ComponentBindings, item[ComponentLongChainEditor.ComponentBindings], aBindIDs))
                    {
                        continue;
                    }
                    ParameterArray pars = new ParameterArray();
                    BTag.GetParameter(ComponentLongChainEditor.ComponentLevel, (object)(int)aBindLevel, ref pars, true);
                    BTag.GetParameter(ComponentLongChainEditor.ComponentBindings, (object)aBindIDs, ref pars, true);
                    long id = (long)item[ComponentLongChainEditor.ComponentID];
                    string localStatus = (string)item[ComponentLongChainEditor.LocalStatus];
                    if ((int)item[ComponentLongChainEditor.EditorTag] == 0)
                    {
                        pars.Add(ComponentLongChainEditor.EditorTag, (int?)2, false);
                        tags.Add(BTag.InsertTagCommand(id, 0L, 0L, ETagType.Update, ELocalMateriayType.ComponentLongChain, localStatus, null));
                    }
                    else
                    {
                        tags.Add(BTag.UpdateTagCommand(id, ELocalMateriayType.ComponentLongChain, (int)item[ComponentLongChainEditor.EditorTag], localStatus, 0L));
                    }
                    updates.Add(ComponentLongChainEditor.Update((Parameters)pars, (WhereBuilder)(ComponentLongChainEditor.ComponentID == id)));
                }
                if (updates.Count > 0)
                {
                    Interlocked.Add(ref _SuccessCount, Operation.ExecuteNonQuery(_Index, updates.ToArray()));
                }
                if (tags.Count > 0)
                {
                    Operation.ExecuteNonQuery(_Index, tags.ToArray());
                }
                if (aProgress != null)
                {
                    lock (this)
                    {
                        aProgress.SetValue(aProgress.Value + ids.Count);
                    }
                }
            }
        }

        /// <summary>
        /// The column whose local-status entry .3's BuildLocalStatusJson replaces or clears (as the
        /// sibling families' ValidColumnContext).
        /// </summary>
        private sealed class ValidColumnContext
        {
            public string ValidColumn;

            internal bool MatchesValidColumnName(LocalStatusModel e)
            {
                return e.ColumnName == ValidColumn;
            }

            internal bool MatchesLocalStatusColumn(LocalStatusModel e)
            {
                return e.ColumnName == ValidColumn;
            }
        }
    }
}
