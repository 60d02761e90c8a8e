// The loop state of BSEMSeniorGoodsHologram's Copy, delete, re-add, column update and word edits
// (BSEMSeniorGoodsHologram.cs), written from their callers. Each chunk body follows the per-chunk
// body of the same job in BSEMSeniorGoodsHologram.6.cs (left out) and the word edits follow
// WordEditSync in BSEMSeniorGoodsHologram.7.cs.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Diagnostics;
using GoodsHologramAds;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMSeniorGoodsHologram
    {
        private sealed class AccountFilter
        {
            public long AccountId;

            internal bool MatchesAccount(QuaveNor.Ellanix.Account.AccItem a)
            {
                return a.Aid == AccountId;
            }
        }

        /// <summary>
        /// One chunk of DeleteSEMSeniorGoodsHologram: rows already tagged Delete are counted, rows
        /// tagged Add are removed, every other row is tagged Delete with a tag row queued for upload.
        /// </summary>
        private sealed class DeleteTagSync
        {
            public Progress aProgress;
            public int _Count;
            public DBIndex _Index;
            public List<SqlColumn> _NeedColumn;

            internal void SyncTags(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                Command command = SEMSeniorGoodsHologramEditor.Select(_NeedColumn.ToArray());
                command.WhereBuilder = SEMSeniorGoodsHologramEditor.IdeaId == ids.ToArray();
                List<long> addIds = new List<long>();
                List<long> deleteIds = new List<long>();
                List<Parameters> tagParams = new List<Parameters>();
                foreach (DataReaderItem item in command.ExecuteDataReader(_Index).Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    BCommandHelper.ReportProgress(aProgress, 1, LocalStatusValue);
                    ETagType tag = (ETagType)(int)item[SEMSeniorGoodsHologramEditor.EditorTag];
                    if (tag == ETagType.Delete)
                    {
                        System.Threading.Interlocked.Increment(ref _Count);
                    }
                    else if (tag == ETagType.Add)
                    {
                        addIds.Add((long)item[SEMSeniorGoodsHologramEditor.IdeaId]);
                    }
                    else
                    {
                        deleteIds.Add((long)item[SEMSeniorGoodsHologramEditor.IdeaId]);
                        tagParams.Add((Parameters)HologramAdRepository.BuildTagFilter(item, ETagType.Delete));
                    }
                }

                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                if (addIds.Count > 0)
                {
                    int count = HologramAdRepository.DeleteHologramsByIds(_Index, addIds);
                    System.Threading.Interlocked.Add(ref _Count, count);
                    BSEMIdeaList.Delete(_Index, addIds);
                    BTag.DeleteTag(_Index, addIds, ELocalMateriayType.SEMSeniorGoodsHologram, true, null);
                }
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                if (deleteIds.Count > 0)
                {
                    int count = HologramAdRepository.UpdateEditorTagByIds(_Index, deleteIds);
                    System.Threading.Interlocked.Add(ref _Count, count);
                    BTag.InsertTag(_Index, tagParams);
                }
            }
        }

        /// <summary>
        /// One chunk of DeleteReAddSEMSeniorGoodsHologram: each creative is inserted again under a new
        /// id (tagged Add), then the chunk's originals are deleted.
        /// </summary>
        private sealed class AddIdeasContext
        {
            public Progress aProgress;
            public long AccountId;
            public int _SuccessCount;
            public DBIndex _Index;
            public List<SqlColumn> _NeedColumns;

            internal void AddIdeas(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                Command command = HologramAdRepository.SelectWithIdeaJoin(_NeedColumns);
                command.WhereBuilder = SEMSeniorGoodsHologramEditor.IdeaId == ids.ToArray();
                List<Command> commands = new List<Command>();
                foreach (DataReaderItem row in command.ExecuteDataReader(_Index).Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    long id = AddMaterialID.GetAddID(AccountId, ELocalMateriayType.Idea);
                    string title = (string)row[SEMSeniorGoodsHologramEditor.Title];
                    BCommandHelper.IdeaDeleteAdd(commands, id, row, HologramAdRepository.CreateInsertHologramAdById, HologramAdRepository.InsertTagFromReader, title);
                    System.Threading.Interlocked.Increment(ref _SuccessCount);
                    if (commands.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommand(_Index, commands, aProgress, LocalStatusValue, commands.Count / 3);
                        commands.Clear();
                    }
                }
                BCommandHelper.ExCommand(_Index, commands, aProgress, LocalStatusValue, commands.Count / 3);
                AddMaterialID.SetUUID(AccountId);
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                DeleteSEMSeniorGoodsHologram(AccountId, ids, null);
            }
        }

        /// <summary>
        /// One chunk of UpdataEditor: rows whose value already equals aValue are only reported; the
        /// others get the value, their local status merged with the column's validation, and a tag.
        /// </summary>
        private sealed class UpdateIdeasContext
        {
            public Progress aProgress;
            public Column aColumn;
            public object aValue;
            public ValidResult _Valid;
            public DBIndex _Index;
            public int _SuccessCount;

            internal void UpdateIdeas(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                DataReader data = SelectIdeaColumnsByIds(aColumn, ids).ExecuteDataReader(_Index);
                List<Command> commands = new List<Command>();
                int done = 0;
                foreach (DataReaderItem row in data.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    object value = row[aColumn];
                    if (value != null && aValue != null && BTag.CheckValue(aColumn, value, aValue))
                    {
                        BCommandHelper.ReportProgress(aProgress, 1, RepeatTagValue);
                        continue;
                    }
                    List<LocalStatusModel> models = MyJson.Deserialize<List<LocalStatusModel>>((string)row[SEMSeniorGoodsHologramEditor.LocalStatus]);
                    string newLocalStatus = BuildStatusJson(_Valid, models, aColumn.Name);
                    int editTag = (int)row[SEMSeniorGoodsHologramEditor.EditorTag];
                    Command update = SEMSeniorGoodsHologramEditor.Update();
                    update.Parameters = new Parameters[] { BuildUpdateParameters(aColumn, aValue, editTag, newLocalStatus, null) };
                    long idea = (long)row[IdeaList.IdeaId];
                    update.WhereBuilder = SEMSeniorGoodsHologramEditor.IdeaId == idea;
                    if (editTag == 0)
                    {
                        editTag = (int)ETagType.Update;
                    }
                    BCommandHelper.IdeaEdit(commands, update, idea, row, (ETagType)editTag, newLocalStatus, HologramAdRepository.InsertTagFromReader);
                    if (commands.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommand(_Index, commands, aProgress, RepeatTagValue, commands.Count / 2);
                        done += commands.Count / 2;
                        commands.Clear();
                    }
                }
                BCommandHelper.ExCommand(_Index, commands, aProgress, RepeatTagValue, commands.Count / 2);
                done += commands.Count / 2;
                System.Threading.Interlocked.Add(ref _SuccessCount, done);
            }
        }

        /// <summary>
        /// The loop shared by the word edits: rows are read with their base and status columns, the
        /// edit is applied to each, and a changed row is re-added (backup) or edited in place and tagged.
        /// </summary>
        private abstract class WordEditChunk
        {
            public Progress aProgress;
            public long AccountId;
            public DBIndex _Index;
            public ConcurrentBag<long> _ParentIds;

            protected abstract bool NeedBackup { get; }

            protected abstract bool Apply(string localStatus, DataReaderItem item, ref ParameterArray para);

            protected void Run(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                var columns = new List<SqlColumn>();
                columns.AddRange(BaseColumns);
                columns.AddRange(StatusColumns);

                var values = HologramAdRepository.SelectHolograms(_Index, columns.ToArray(), SEMSeniorGoodsHologramEditor.IdeaId == list.ToArray());
                var commands = new List<Command>();
                foreach (var dataReaderItem in values.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }

                    var para = new ParameterArray();
                    var localStatus = (string)dataReaderItem[SEMSeniorGoodsHologramEditor.LocalStatus];
                    if (!Apply(localStatus, dataReaderItem, ref para))
                    {
                        continue;
                    }
                    _ParentIds.Add((long)dataReaderItem[IdeaList.PlanId]);

                    var titleValue = GetColumnParameterValue((string)dataReaderItem[SEMSeniorGoodsHologramEditor.Title], para, IdeaList.Title);
                    var localValue = GetParameterValue(localStatus, para);
                    if (NeedBackup)
                    {
                        AppendInsertCommands(AccountId, commands, para, dataReaderItem, titleValue, "", localValue);
                    }
                    else
                    {
                        var tagType = (ETagType)(int)dataReaderItem[SEMSeniorGoodsHologramEditor.EditorTag];
                        if (tagType == 0)
                        {
                            para.Add(SEMSeniorGoodsHologramEditor.EditorTag, (int)ETagType.Update, false);
                            tagType = ETagType.Update;
                        }
                        var sourceTitle = (string)dataReaderItem[SEMSeniorGoodsHologramEditor.Title];
                        BCommandHelper.IdeaWordEdit(commands, (long)dataReaderItem[SEMSeniorGoodsHologramEditor.IdeaId], dataReaderItem, para, tagType, localValue, HologramAdRepository.UpdateHologramById, HologramAdRepository.InsertTagFromReader, sourceTitle);
                    }

                    if (commands.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommand(_Index, commands, aProgress, RepeatTagValue, commands.Count / 3);
                        commands.Clear();
                    }
                }

                BCommandHelper.ExCommand(_Index, commands, aProgress, RepeatTagValue, commands.Count / 3);
            }
        }

        private sealed class WordCommonEditContext : WordEditChunk
        {
            public WordCommonEditModel wordCommonEditModel;

            protected override bool NeedBackup => wordCommonEditModel.NeedBackup;

            protected override bool Apply(string localStatus, DataReaderItem item, ref ParameterArray para)
            {
                return BSEMSeniorGoodsHologram.ApplyWordCommonEdit(AccountId, localStatus, item, wordCommonEditModel, ref para);
            }

            internal void ApplyWordCommonEdit(List<long> list) => Run(list);
        }

        private sealed class WordDeleteEditContext : WordEditChunk
        {
            public WordDeleteEditModel wordDeleteEditModel;

            protected override bool NeedBackup => wordDeleteEditModel.NeedBackup;

            protected override bool Apply(string localStatus, DataReaderItem item, ref ParameterArray para)
            {
                return BSEMSeniorGoodsHologram.ApplyWordDelete(localStatus, item, wordDeleteEditModel, ref para);
            }

            internal void ApplyWordDelete(List<long> list) => Run(list);
        }

        private sealed class WordReplaceEditContext : WordEditChunk
        {
            public WordReplaceEditModel wordReplaceEditModel;
            public Regex _Regex;

            protected override bool NeedBackup => wordReplaceEditModel.NeedBackup;

            protected override bool Apply(string localStatus, DataReaderItem item, ref ParameterArray para)
            {
                return BSEMSeniorGoodsHologram.ApplyWordReplace(AccountId, localStatus, item, wordReplaceEditModel, _Regex, ref para);
            }

            internal void ApplyWordReplace(List<long> list) => Run(list);
        }
    }
}
