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
        // Moved word for word from BComponentLongChain.cs (which stays out): .BindType's SelectedColumn sets and reads it.
        private static SqlColumn[] ColumnArray;

        /// <summary>
        /// One batch of UpdateBindType (.BindType): the bind edit of ComponentBindCommands (the form of the
        /// family's AddBindTagByID, .EditsById, and the sibling families' bind workers). The updated rows are
        /// added to _SuccessCount, and the progress moves by the batch size.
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
                List<Command> updates = new List<Command>();
                List<Command> tags = new List<Command>();
                if (!ComponentBindCommands.Build(_Index, ComponentLongChainEditor, ComponentLongChainEditor.ComponentID, ComponentLongChainEditor.ComponentID == ids.ToArray(),
                    ELocalMateriayType.ComponentLongChain, aBindLevel, aBindIDs, aProgress, updates, tags))
                {
                    return;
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
        /// The column whose local-status entry .BindType's BuildLocalStatusJson replaces or clears (as the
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
