using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using SemSeniorCards;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    /// <summary>
    /// The loop state of .CopyCut's paste (copy and cut), written from its callers in the form of the
    /// other senior creatives' paste workers (BSEMSeniorCardSubChain.PasteWorkers, BSEMSeniorGoodsHologram.Workers).
    /// </summary>
    public partial class BSEMSeniorCard
    {
        internal sealed class CopyContext
        {
            public Progress _Progress;
            public long aTargetAcc;
            public Dictionary<long, List<long>> targetPlans;
            public DBIndex _TargetIndex;
        }

        internal sealed class CopyPlanContext
        {
            public long item;
            public DBIndex _SourceIndex;
            public CopyContext TargetContext;

            /// <summary>
            /// Copies one chunk of the source account's cards into the target plans; what
            /// BuildCopyCommands leaves buffered is run at the end of the chunk.
            /// </summary>
            internal void CopyPlanBatch(List<long> ids)
            {
                List<SqlColumn> columns = new List<SqlColumn>();
                columns.AddRange(BaseColumns);
                columns.AddRange(APICopyIdeaColumn);
                Command select = SemCardQueries.BuildIdeaSelect(columns);
                select.WhereBuilder = SEMSeniorCardEditor.IdeaId == ids.ToArray();
                List<Command> commands = new List<Command>();
                foreach (DataReaderItem row in select.ExecuteDataReader(_SourceIndex).Read())
                {
                    if (TargetContext._Progress != null && TargetContext._Progress.IsCancel)
                    {
                        return;
                    }
                    BuildCopyCommands(TargetContext.aTargetAcc, item, row, TargetContext.targetPlans, commands, TargetContext._Progress);
                }
                BCommandHelper.ExCommand(TargetContext._TargetIndex, commands, TargetContext._Progress, DefaultNote, commands.Count / 3);
            }
        }

        internal sealed class CutContext
        {
            public Progress _Progress;
            public long aTargetAcc;
            public Dictionary<long, List<long>> targetPlans;
            public Command _SelectCommand;
            public DBIndex _TargetIndex;
        }

        internal sealed class CutSourceContext
        {
            public long item;
            public DBIndex _SourceIndex;
            public List<long> _DeleteAddId;
            public List<long> _UpdateId;
            public List<Parameters> _UpdateTags;
            public CutContext SelectContext;

            /// <summary>
            /// Moves one chunk of cards: each row is copied to the target; a card only added
            /// locally (EditorTag 1) is queued for deletion, any other gets a Delete tag row, and
            /// the caller applies both lists once every chunk is done. The select command is
            /// shared by the chunks, so its filter is set and read one chunk at a time.
            /// </summary>
            internal void UpdateTagsBatch(List<long> ids)
            {
                List<DataReaderItem> rows = new List<DataReaderItem>();
                lock (SelectContext._SelectCommand)
                {
                    SelectContext._SelectCommand.WhereBuilder = SEMSeniorCardEditor.IdeaId == ids.ToArray();
                    rows.AddRange(SelectContext._SelectCommand.ExecuteDataReader(_SourceIndex).Read());
                }
                List<Command> commands = new List<Command>();
                foreach (DataReaderItem row in rows)
                {
                    if (SelectContext._Progress != null && SelectContext._Progress.IsCancel)
                    {
                        return;
                    }
                    lock (_UpdateTags)
                    {
                        if ((int)row[SEMSeniorCardEditor.EditorTag] == (int)ETagType.Add)
                        {
                            _DeleteAddId.Add((long)row[IdeaList.IdeaId]);
                        }
                        else
                        {
                            _UpdateId.Add((long)row[IdeaList.IdeaId]);
                            _UpdateTags.Add(new Parameters(SemCardQueries.BuildTagFilter(row, ETagType.Delete)));
                        }
                    }
                    BuildCopyCommands(SelectContext.aTargetAcc, item, row, SelectContext.targetPlans, commands, SelectContext._Progress);
                }
                BCommandHelper.ExCommand(SelectContext._TargetIndex, commands, SelectContext._Progress, DefaultNote, commands.Count / 3);
            }
        }
    }
}
