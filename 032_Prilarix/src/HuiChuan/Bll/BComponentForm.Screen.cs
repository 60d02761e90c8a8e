using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using ComponentFormData;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using QuaveNor;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    // The form screen's entry points (033 ComponentFormControl calls them), moved word for word from
    // BComponentForm.EditorData.cs, which stays out (README).
    public partial class BComponentForm
    {
        /// <summary>
        /// 批量修改落地页绑定信息
        /// </summary>
        /// <param name="aBindLevel"></param>
        /// <param name="aId"></param>
        /// <returns></returns>
        public static int UpdateBindType(long accId, List<long> aId, EComponentBindLevel aBindLevel, string aBindIDs, Progress aProgress)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
                var _Index = DBKeyHelper.GetDBIndex(accId);
                var filelist = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
                int _SuccessCount = 0;
                Parallel.ForEach(filelist, (imgsIds) =>
                {
                    foreach (var item in imgsIds)
                    {
                        // Cancelling breaks out of the current chunk only. Other chunks stop at
                        // their next id check.
                        if (aProgress != null && aProgress.IsCancel)
                        { break; }
                        // A row counts as a success only when exactly one row was affected.
                        // ComponentFormEditor has no UpDateBindInfo in 021: the bindings and level are
                        // written with the table's Update.
                        ParameterArray _BindParameters = new ParameterArray();
                        _BindParameters.Add(ComponentFormEditor.ComponentBindings, aBindIDs, false);
                        _BindParameters.Add(ComponentFormEditor.ComponentLevel, (int)aBindLevel, false);
                        if (ComponentFormEditor.Update(_BindParameters.ToArray()).Where(ComponentFormEditor.ComponentID == item).ExecuteNonQuery(_Index) == 1)
                        {
                            Interlocked.Add(ref _SuccessCount, 1);
                        }
                    }
                });
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(126100), ex);
                return 0;
            }
        }
    }

    // The form screen's other entry points (033 ComponentFormControl calls them), each starting the family's
    // .CopyWorkers/.DeleteWorker worker per chunk (nothing created them; BComponentForm.cs and .EditorData hold another version's API, and stay out).
    public partial class BComponentForm
    {
        // The lock the .CopyWorkers UpdateTask takes around its progress step; no value is shown (a choice: its own name).
        private static readonly string updateLockTag = nameof(updateLockTag);

        // Moved word for word from BComponentForm.cs (out): the copy columns .SelectedItem's SelectedColumn keeps.
        static SqlColumn[] copyColumnArray;

        /// <summary>Restores the rows from the server copy (.DeleteWorker ComponentFormDeleteJob per chunk).</summary>
        public static int Restore(long acc, List<long> list, Progress aProgress)
        {
            int _SuccessCount = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), ids =>
                {
                    ComponentFormDeleteJob _Job = new ComponentFormDeleteJob { aProgress = aProgress, _Index = _Index };
                    _Job.DeleteByIds(ids);
                    Interlocked.Add(ref _SuccessCount, _Job._SuccessCount);
                });
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("Restore", ex);
            }
            return _SuccessCount;
        }

        /// <summary>Deletes the rows (.CopyWorkers DeleteState per chunk).</summary>
        public static int Delete(long acc, List<long> list, Progress aProgress = null)
        {
            if (aProgress != null && aProgress.IsCancel)
            { return 0; }
            DeleteState _State = new DeleteState { aProgress = aProgress, _Index = DBKeyHelper.GetDBIndex(acc), _Lock = deleteLockTag };
            try
            {
                // DeleteState selects the ids it is given; the whole list is passed, so one pass covers every id.
                _State.ProcessStatusChanges(list);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("Delete", ex);
            }
            return _State._Count;
        }

        /// <summary>Re-adds the rows under new ids and deletes the originals (.CopyWorkers DeleteReAddState per chunk).</summary>
        public static int DeleteReAdd(long acc, List<long> list, Progress aProgress = null)
        {
            DeleteReAddState _State = new DeleteReAddState { aProgress = aProgress, AccountId = acc };
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), _State.MigrateComponents);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("DeleteReAdd", ex);
            }
            return _State._SuccessCount;
        }

        /// <summary>Pastes copied or cut rows into the target account (.CopyWorkers CopyBatch / PasteCutItemState per chunk).</summary>
        public static void Paste(long aTargetAccount, CopyCutPasteType editType, Dictionary<long, List<long>> indexs, Progress progress)
        {
            try
            {
                DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAccount);
                Command _SelectCommand = ComponentFormEditor.Select(selectColumns.ToArray());
                foreach (long sourceAccountId in indexs.Keys)
                {
                    if (progress != null && progress.IsCancel)
                    { return; }
                    DBIndex _SourceIndex = DBKeyHelper.GetDBIndex(sourceAccountId);
                    // The chunks share one select command, so they run one after another.
                    foreach (List<long> ids in ListSplitHelper<long>.SplitByCount(indexs[sourceAccountId], AppConfig.TaskCount))
                    {
                        if (editType == CopyCutPasteType.Copy)
                        {
                            new CopyBatch { _SourceAccount = sourceAccountId, _SourceIndex = _SourceIndex, Context = new CopyContext { aTargetAccount = aTargetAccount, aProgress = progress, _SelectCommand = _SelectCommand, _TargetIndex = _TargetIndex } }.CopyComponents(ids);
                        }
                        else if (editType == CopyCutPasteType.Cut && sourceAccountId != aTargetAccount)
                        {
                            new PasteCutItemState { _SourceAccount = sourceAccountId, _SourceIndex = _SourceIndex, Context = new PasteCutState { aProgress = progress, aTargetAccount = aTargetAccount, _SelectCommand = _SelectCommand, _TargetIndex = _TargetIndex } }.ProcessBatch(ids);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("Paste", ex);
            }
        }

        /// <summary>Sets one column on the rows; the value is validated once, its result kept as the row's local status for that column.</summary>
        public static int UpdataEditor(long accId, List<long> aId, Column aColumn, object aValue, Progress aProgress)
        {
            int _SuccessCount = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
                ValidResult _Valid = ComponentFormValid.ValidColumn(aColumn, aValue);
                DBIndex _Index = DBKeyHelper.GetDBIndex(accId);
                List<SqlColumn> _Columns = MergeColumns(new List<SqlColumn>());
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount), ids =>
                {
                    WordEditWorker _Worker = new WordEditWorker
                    {
                        aProgress = aProgress,
                        _Index = _Index,
                        _Columns = _Columns,
                        Apply = (string aLocalStatus, DataReaderItem aItem, ref ParameterArray aModify) =>
                        {
                            aModify.Add(aColumn, aValue, false);
                            aModify.Add(ComponentFormEditor.LocalStatus, MyJson.SerializeObject(ValidCommon.GetLocalStatusModel(_Valid, MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatus), aColumn.Name)), false);
                            return true;
                        }
                    };
                    _Worker.ApplyEdits(ids);
                    Interlocked.Add(ref _SuccessCount, _Worker._SuccessCount);
                });
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("UpdataEditor", ex);
            }
            return _SuccessCount;
        }

        /// <summary>Common word edit (.CopyWorkers UpdateTask per chunk).</summary>
        public static void WordEditCommon(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                WordCommonEditModel _Model = aEditMode as WordCommonEditModel;
                UpdateTask _Task = new UpdateTask { aProgress = aProgress, AccountId = acc, _Index = DBKeyHelper.GetDBIndex(acc), _Columns = MergeColumns(_Model.Columns), wordCommonEditModel = _Model };
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, _Task.ProcessUpdates);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("WordEditCommon", ex);
            }
        }

        public static void WordEditDelete(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            WordDeleteEditModel _Model = aEditMode as WordDeleteEditModel;
            RunWordEdit(aProgress, acc, Ids, _Model.Columns, (string aLocalStatus, DataReaderItem aItem, ref ParameterArray aModify) => ApplyDeleteWordEdit(aLocalStatus, aItem, _Model, ref aModify));
        }

        public static void WordEditReplace(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            WordReplaceEditModel _Model = aEditMode as WordReplaceEditModel;
            // The regex is built once and shared by all chunks.
            Regex _Regex = WordEditHelper.GetWordEditRegex(_Model.FindString, _Model.ROpt);
            RunWordEdit(aProgress, acc, Ids, _Model.Columns, (string aLocalStatus, DataReaderItem aItem, ref ParameterArray aModify) => ApplyReplaceWordEdit(acc, aLocalStatus, aItem, _Model, _Regex, ref aModify));
        }

        public static void WordEditInsert(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            WordInsertEditModel _Model = aEditMode as WordInsertEditModel;
            RunWordEdit(aProgress, acc, Ids, _Model.Columns, (string aLocalStatus, DataReaderItem aItem, ref ParameterArray aModify) => ApplyWordEditInsert((long)aItem[ComponentFormEditor.ComponentID], aLocalStatus, aItem, _Model, ref aModify));
        }

        // The delete, replace and insert word edits: one WordEditWorker per chunk, four at a time.
        static void RunWordEdit(Progress aProgress, long acc, List<long> Ids, List<SqlColumn> aColumns, ApplyEdit aApply)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                { return; }
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                List<SqlColumn> _Columns = MergeColumns(aColumns);
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, ids =>
                {
                    new WordEditWorker { aProgress = aProgress, _Index = _Index, _Columns = _Columns, Apply = aApply }.ApplyEdits(ids);
                });
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("WordEdit", ex);
            }
        }

        delegate bool ApplyEdit(string aLocalStatus, DataReaderItem aItem, ref ParameterArray aModify);

        /// <summary>
        /// One chunk of an edit: each row's changes from Apply are written, an unchanged row becomes Update,
        /// and its tag is added or refreshed, as the .CopyWorkers UpdateTask writes a common word edit.
        /// </summary>
        private sealed class WordEditWorker
        {
            public Progress aProgress;
            public DBIndex _Index;
            public List<SqlColumn> _Columns;
            public ApplyEdit Apply;
            public int _SuccessCount;

            internal void ApplyEdits(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                { return; }
                foreach (DataReaderItem dr1 in ComponentFormQueries.SelectComponents(_Index, _Columns.ToArray(), ComponentFormEditor.ComponentID == list.ToArray()).Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    { return; }
                    ParameterArray result = new ParameterArray();
                    string lLocalStatus = (string)dr1[ComponentFormEditor.LocalStatus];
                    if (!Apply(lLocalStatus, dr1, ref result))
                    { continue; }
                    string _MID = GetParameterValue(lLocalStatus, result);
                    if ((int)dr1[ComponentFormEditor.EditorTag] == (int)ETagType.Unchanged)
                    {
                        result.Add(ComponentFormEditor.EditorTag, (int)ETagType.Update, false);
                    }
                    ComponentFormQueries.ExecuteUpdate(_Index, ComponentFormEditor.ComponentID == (long)dr1[ComponentFormEditor.ComponentID], new Parameters[] { result });
                    if (HasNoEditorTag(_Index, dr1))
                    {
                        BTag.InsertTag(_Index, ComponentFormQueries.BuildNewTagParameters((long)dr1[ComponentFormEditor.ComponentID], ETagType.Update, _MID));
                    }
                    else
                    {
                        BTag.UpdateTag(_Index, (long)dr1[ComponentFormEditor.ComponentID], ELocalMateriayType.ComponentForm, (int)dr1[ComponentFormEditor.EditorTag], _MID, (long)dr1[ComponentFormEditor.Repeat]);
                    }
                    Interlocked.Increment(ref _SuccessCount);
                }
                if (aProgress != null)
                {
                    lock (updateLockTag)
                    {
                        aProgress.SetValue(MyConvert.ToInt(aProgress.Value, 0) + list.Count);
                    }
                }
            }
        }
    }
}
