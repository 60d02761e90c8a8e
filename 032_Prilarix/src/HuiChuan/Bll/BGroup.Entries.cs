using System;
using System.Collections.Generic;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using GetExSelectedModel = Prilarix.Editor.SogouSEM.Model.GetExSelectedModel;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    // The word edits 033's GroupControl calls, each running its Bll.BGroup worker (CommonEditWorker,
    // DeleteWorker, ReplaceWorker; nothing created them) on the selected groups, in the form of the
    // built WordEditInsert (BGroup.EditorData). BGroup_New's versions stand on GroupEditor columns no part holds.
    public partial class BGroup
    {
        /// <summary>The selected groups with the edited columns, as WordEditInsert reads them.</summary>
        private static Command SelectForWordEdit(long acc, GetExSelectedModel Ids, List<SqlColumn> aColumns)
        {
            Command select = HuiChuan.GroupEditor.Select(MergeColumns(aColumns).ToArray());
            select.WhereBuilder = GetSelectKeyHelper.GetExWhere(acc, HuiChuan.GroupEditor.GroupId, Ids);
            return select;
        }

        /// <summary>Repeat tags are rebuilt only when the group name column was edited, as WordEditInsert does.</summary>
        private static void UpdateRepeatAfterWordEdit(DBIndex aIndex, List<SqlColumn> aColumns)
        {
            if (aColumns.Find(_ => _.Name == HuiChuan.GroupEditor.GroupName.Name) != null)
            {
                BGroupEditor.UpdateTagRepeat(aIndex);
            }
        }

        public static void WordEditCommon(Progress aProgress, long acc, GetExSelectedModel Ids, object aEditMode)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel) { return; }
                WordCommonEditModel model = (WordCommonEditModel)aEditMode;
                CommonEditWorker _Worker = new CommonEditWorker { aProgress = aProgress, wordCommonEditModel = model, _Commands = new List<Command>(), _Index = DBKeyHelper.GetDBIndex(acc) };
                SelectForWordEdit(acc, Ids, model.Columns).ExecuteDataReader(_Worker._Index, _Worker.ProcessRow, 10000, true);
                BCommandHelper.ExCommand(_Worker._Index, _Worker._Commands, aProgress, CommandLabel, _Worker.proGressCount);
                UpdateRepeatAfterWordEdit(_Worker._Index, model.Columns);
            }
            catch (Exception exception)
            {
                AppLogger.Logger.Error("BGroup.WordEditCommon", exception);
            }
        }

        public static void WordEditDelete(Progress aProgress, long acc, GetExSelectedModel Ids, object aEditMode)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel) { return; }
                WordDeleteEditModel model = (WordDeleteEditModel)aEditMode;
                DeleteWorker _Worker = new DeleteWorker { aProgress = aProgress, wordDeleteEditModel = model, _Commands = new List<Command>(), _Index = DBKeyHelper.GetDBIndex(acc) };
                SelectForWordEdit(acc, Ids, model.Columns).ExecuteDataReader(_Worker._Index, _Worker.ProcessRow, 10000, true);
                BCommandHelper.ExCommand(_Worker._Index, _Worker._Commands, aProgress, CommandLabel, _Worker.progressCount);
                UpdateRepeatAfterWordEdit(_Worker._Index, model.Columns);
            }
            catch (Exception exception)
            {
                AppLogger.Logger.Error("BGroup.WordEditDelete", exception);
            }
        }

        public static void WordEditReplace(Progress aProgress, long acc, GetExSelectedModel Ids, object aEditMode)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel) { return; }
                WordReplaceEditModel model = (WordReplaceEditModel)aEditMode;
                // The regex is built once and shared by all rows.
                ReplaceWorker _Worker = new ReplaceWorker { aProgress = aProgress, wordReplaceEditModel = model, _Regex = WordEditHelper.GetWordEditRegex(model.FindString, model.ROpt), _Commands = new List<Command>(), _Index = DBKeyHelper.GetDBIndex(acc) };
                SelectForWordEdit(acc, Ids, model.Columns).ExecuteDataReader(_Worker._Index, _Worker.ProcessRow, 10000, true);
                BCommandHelper.ExCommand(_Worker._Index, _Worker._Commands, aProgress, CommandLabel, _Worker.progressCount);
                UpdateRepeatAfterWordEdit(_Worker._Index, model.Columns);
            }
            catch (Exception exception)
            {
                AppLogger.Logger.Error("BGroup.WordEditReplace", exception);
            }
        }
    }
}

namespace Prilarix.HuiChuan.Bll
{
    using System.Linq;
    using System.Threading.Tasks;
    using Prilarix.Common;
    using Prilarix.Data.V3;
    using Prilarix.HuiChuan.Common;
    using Prilarix.HuiChuan.Helper;
    using GetExSelectedModel = Prilarix.Editor.SogouSEM.Model.GetExSelectedModel;
    using HcData = Prilarix.Data.V3.HuiChuan;
    using BGroupList = Prilarix.LanmeNia.Bll.BGroupList;

    // The delete, delete-re-add and paste 033's GroupControl calls, each running its BGroup.CopyWorkers worker
    // (DeleteSelectedContext, DeleteReAddContext, CopyGroupWorker, CutSourceWithProgressWorker; nothing
    // created them) on the selected groups. BGroup_New's versions stand on GroupEditor columns no part holds.
    public partial class BGroup
    {
        /// <summary>Deletes the selected groups by editor tag: local (Add) groups go with their list rows and tags, the others become pending deletes with a Delete tag.</summary>
        public static int DeleteGroup(long acc, GetExSelectedModel list, Progress aProgress = null)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel) return 0;
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                DeleteSelectedContext _Worker = new DeleteSelectedContext { aProgress = aProgress, _NeedDelteIds = new List<long>(), _UpdateIds = new List<long>(), _TagParameter = new List<Parameters>() };
                Command select = HcData.GroupEditor.Select(HcData.GroupEditor.EditorTag, HcData.GroupEditor.GroupId, HcData.GroupEditor.LocalStatus, HcData.GroupEditor.RepeatTag);
                select.WhereBuilder = GetSelectKeyHelper.GetExWhere(acc, HcData.GroupEditor.GroupId, list);
                select.ExecuteDataReader(_Index, _Worker.CollectTagChange, 10000, true);
                if (_Worker._NeedDelteIds.Count > 0)
                {
                    _Worker._Count += BGroupEditor.Delete(_Index, _Worker._NeedDelteIds);
                    BGroupList.Delete(_Index, _Worker._NeedDelteIds);
                    BGroupEditor.DeleteGroupTags(_Index, _Worker._NeedDelteIds);
                }
                if (_Worker._UpdateIds.Count > 0)
                {
                    _Worker._Count += BGroupEditor.UpdateToDelete(_Index, _Worker._UpdateIds);
                    BTag.InsertTag(_Index, _Worker._TagParameter);
                }
                if (aProgress != null && aProgress.IsCancel) return 0;
                BGroupEditor.UpdateTagRepeat(_Index);
                return _Worker._Count;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("BGroup.DeleteGroup", ex);
                return 0;
            }
        }

        /// <summary>Deletes the selected groups and adds them again under new ids, their plans moved to the new ids.</summary>
        public static int DeleteReAddGroup(long acc, GetExSelectedModel list, Progress aProgress = null)
        {
            try
            {
                if ((aProgress != null && aProgress.IsCancel) || (!list.GetDic.Keys.Contains(acc) && !list.IsExceptSelected)) return 0;
                DeleteReAddContext _Worker = new DeleteReAddContext { AccountId = acc, aProgress = aProgress, _Command = new List<Command>(), _Index = DBKeyHelper.GetDBIndex(acc) };
                Command select = HcData.GroupEditor.Select(mAllSource.ToArray());
                select.WhereBuilder = GetSelectKeyHelper.GetExWhere(acc, HcData.GroupEditor.GroupId, list);
                int count = 0;
                select.ExecuteDataReader(_Worker._Index, item => { count++; return _Worker.RebuildGroupRecord(item); }, 10000, true);
                BCommandHelper.ExCommand(_Worker._Index, _Worker._Command, aProgress, EmptyText, _Worker.ProcessedCount);
                AddMaterialID.SetUUID(acc);
                if (aProgress != null && aProgress.IsCancel) return 0;
                BGroupEditor.UpdateTagRepeat(_Worker._Index);
                return count;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("BGroup.DeleteReAddGroup", ex);
                return 0;
            }
        }

        /// <summary>Pastes the copied (or cut) groups of each source account, with their plans, into the target account, a batch at a time.</summary>
        public static void Paste(long aTargetAccount, Progress aProgress, CopyCutPasteType editType, Dictionary<long, List<long>> indexs)
        {
            try
            {
                DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAccount);
                foreach (long _SourceAccount in indexs.Keys)
                {
                    if (aProgress != null && aProgress.IsCancel) return;
                    DBIndex _SourceIndex = DBKeyHelper.GetDBIndex(_SourceAccount);
                    List<List<long>> batches = ListSplitHelper<long>.SplitByCount(indexs[_SourceAccount], AppConfig.TaskCount);
                    switch (editType)
                    {
                        case CopyCutPasteType.Copy:
                            {
                                CopyGroupWorker _Worker = new CopyGroupWorker { _SourceAccount = _SourceAccount, _SourceIndex = _SourceIndex, State = new CopyGroupState { aProgress = aProgress, aTargetAccount = aTargetAccount, _TargetIndex = _TargetIndex } };
                                Parallel.ForEach(batches, _Worker.CopyBatch);
                                break;
                            }
                        case CopyCutPasteType.Cut:
                            {
                                // The worker's select command is shared through its context, so the batches run one after another.
                                CutSourceWithProgressWorker _Worker = new CutSourceWithProgressWorker { _SourceAccount = _SourceAccount, _SourceIndex = _SourceIndex, State = new CutWithProgressContext { aProgress = aProgress, aTargetAccount = aTargetAccount, _SelectCommand = HcData.GroupEditor.Select(mAllSource.ToArray()), _TargetIndex = _TargetIndex } };
                                batches.ForEach(_Worker.MoveBatch);
                                BGroupEditor.UpdateTagRepeat(_SourceIndex);
                                break;
                            }
                    }
                }
                AddMaterialID.SetUUID(aTargetAccount);
                BGroupEditor.UpdateTagRepeat(_TargetIndex);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("BGroup.Paste", ex);
            }
        }
    }
}
