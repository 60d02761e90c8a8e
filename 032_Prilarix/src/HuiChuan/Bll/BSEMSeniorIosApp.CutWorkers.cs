/*
 * Copies or cuts iOS-app ideas from a source database index to a target account. Each batch
 * selects the copy columns for the given idea ids and checks for cancellation before each row.
 * Each row becomes target write commands through AppendPlanCommands, and all of them run in one
 * ExCommand call on the target index. The cut path also sorts source ids into inserted and edited
 * lists for later handling, and shares one select command through CutContext.
 */
using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.HuiChuan.Common;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMSeniorIosApp
    {
        private sealed partial class CopySourceContext
        {
            internal void CopyIdeas(List<long> ids)
            {
                Prilarix.Data.V3.Command _SelectCommand = Prilarix.Data.V3.HuiChuan.SEMSeniorIosAppEditor.Select(BSEMSeniorIosApp.mCopyColumn.ToArray());
                _SelectCommand.WhereBuilder = Prilarix.Data.V3.HuiChuan.SEMSeniorIosAppEditor.IdeaId == ids.ToArray();

                // 读取要拷贝计划
                Prilarix.Data.V3.DataReader _SourceReader = _SelectCommand.ExecuteDataReader(_SourceIndex);

                List<Command> list = new List<Command>();
                foreach (Prilarix.Data.V3.DataReaderItem reader in _SourceReader.Read())
                {
                    // Returning here skips ExCommand, so nothing from a cancelled batch is written
                    // to the target.
                    if (TargetContext._Progress != null && TargetContext._Progress.IsCancel) return; // 如果取消, 则跳出
                    BSEMSeniorIosApp.AppendPlanCommands(TargetContext.aTargetAcc, item, reader, TargetContext.targetPlans, list, TargetContext._Progress);
                }

                // 执行写入命令
                BCommandHelper.ExCommand(TargetContext._TargetIndex, list, TargetContext._Progress, BSEMSeniorIosApp.SuffixText, list.Count / 3);
            }
        }

        /// <summary>
        /// Holds the state shared by every cut batch: progress, target account, target plan map,
        /// target index and one reusable select command.
        /// </summary>
        private sealed class CutContext
        {
            public Prilarix.Common.Progress _Progress;
            public long aTargetAcc;
            public Dictionary<long, List<long>> targetPlans;
            public Prilarix.Data.V3.Command _SelectCommand;
            public Prilarix.Data.V3.DBIndex _TargetIndex;
        }

        private sealed class CutSourceContext
        {
            public long item;
            public Prilarix.Data.V3.DBIndex _SourceIndex;
            public List<long> _DeleteAddId;
            public List<long> _UpdateId;
            public List<Parameters> _UpdateTags;
            public CutContext CopyState;

            internal void SyncIdeas(List<long> ids)
            {
                // This replaces the filter on the shared command, so two batches using the same
                // CutContext must not run at once.
                CopyState._SelectCommand.WhereBuilder = Prilarix.Data.V3.HuiChuan.SEMSeniorIosAppEditor.IdeaId == ids.ToArray();

                // 读取要拷贝计划
                Prilarix.Data.V3.DataReader _SourceReader = CopyState._SelectCommand.ExecuteDataReader(_SourceIndex);

                List<Command> list = new List<Command>();
                foreach (Prilarix.Data.V3.DataReaderItem reader in _SourceReader.Read())
                {
                    // On cancel, ids already added to the delete and update lists stay there even
                    // though no writes run.
                    if (CopyState._Progress != null && CopyState._Progress.IsCancel) return; // 如果取消, 则跳出
                    // 标记为新增的计划
                    if ((int)reader[Prilarix.Data.V3.HuiChuan.SEMSeniorIosAppEditor.EditorTag] == (int)ETagType.Insert)
                    {
                        // Rows tagged Insert only need their id recorded.
                        _DeleteAddId.Add((long)reader[Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId]);
                    }
                    // 标记为修改的计划
                    else
                    {
                        // Any tag other than Insert lands here, and _UpdateId and _UpdateTags grow
                        // together, so the same index in each refers to the same row.
                        _UpdateId.Add((long)reader[Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId]);
                        _UpdateTags.Add(SemHelpers.IosAppIdeaQueries.BuildTagFilter(reader, ETagType.Delete));
                    }

                    // Every row is written to the target, whatever its tag.
                    BSEMSeniorIosApp.AppendPlanCommands(CopyState.aTargetAcc, item, reader, CopyState.targetPlans, list, CopyState._Progress);
                }

                // 执行写入命令
                BCommandHelper.ExCommand(CopyState._TargetIndex, list, CopyState._Progress, BSEMSeniorIosApp.SuffixText, list.Count / 3);
            }
        }

        /// <summary>
        /// Both methods do the same thing: an ordinal string comparison of the model's ColumnName
        /// with ValidColumn.
        /// </summary>
        private sealed class ValidColumnMatcher
        {
            public string ValidColumn;

            internal bool HasValidColumnName(LocalStatusModel e)
            {
                return e.ColumnName == ValidColumn;
            }

            internal bool HasValidColumnNameCopy(LocalStatusModel e)
            {
                return e.ColumnName == ValidColumn;
            }
        }
    }
}
