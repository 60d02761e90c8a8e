using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.AddModel;
using Prilarix.HuiChuan.Valid;
using GetExSelectedModel = Prilarix.Editor.SogouSEM.Model.GetExSelectedModel;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;

    // The plan edits 033's PlanEditNew and PlanControl call, each running its BPlan.Updaters worker
    // (ConvertInfoUpdater, MatchFactorUpdateContext, TargetingChangeContext, SeniorReplaceContext;
    // nothing created them) on the selected plans. BPlan.EditorUpdates's versions stand on an older data API (the
    // index as a long, SQL as text) and take the plan ids as out where 033 passes them by ref.
    public partial class BPlan
    {
        /// <summary>The selected plans with their list row and, where a worker reads it, their group's editor row.</summary>
        private static Command SelectPlansForEdit(long accId, GetExSelectedModel aId, bool aWithGroup, params SqlColumn[] aColumns)
        {
            Command command = BPlanEditor.GetJoinCommand(aColumns);
            if (aWithGroup)
            {
                command.LeftJoin(GroupEditor, new ColumnPair(PlanList.GroupId, GroupEditor.GroupId));
            }
            command.WhereBuilder = GetSelectKeyHelper.GetExWhere(accId, PlanEditor.PlanId, aId);
            return command;
        }

        /// <summary>Merges one conversion-goal setting into each selected plan (.Updaters ConvertInfoUpdater).</summary>
        public static void UpdataConvertEditor(long accId, GetExSelectedModel aId, object aValue, Progress aProgress, ref List<long> aPlanIds)
        {
            try
            {
                // The incoming value is serialized and read back, which turns any shape of object into
                // PlanConvertInfoType.
                ConvertInfoUpdater _Worker = new ConvertInfoUpdater { aProgress = aProgress, ConvertInfoSource = MyJson.Deserialize<PlanConvertInfoType>(MyJson.SerializeObject(aValue, "")), _Index = DBKeyHelper.GetDBIndex(accId), _updataCommands = new List<Command>(), planids = new ConcurrentBag<long>() };
                SelectPlansForEdit(accId, aId, false, PlanEditor.ConvertInfoType, PlanEditor.PlanId, PlanEditor.CpcBid, PlanEditor.EditorTag, PlanList.GroupId, PlanEditor.LocalStatus, PlanEditor.OptTarget, PlanEditor.RepeatTag)
                    .ExecuteDataReader(_Worker._Index, _Worker.ProcessConvertItem, 10000, true);
                BCommandHelper.ExCommand(_Worker._Index, _Worker._updataCommands, aProgress, CommandTagPrimary, _Worker._progressCount);
                aPlanIds.AddRange(_Worker.planids);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("UpdataConvertEditor", ex);
            }
        }

        /// <summary>Writes a match factor to each selected plan (.Updaters MatchFactorUpdateContext); the value is validated once for all.</summary>
        public static int UpdataMatchFactorEditor(long accId, GetExSelectedModel aId, Column aColumn, object aValue, Progress aProgress, ref List<long> aPlanIds)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel) return 0;
                MatchFactorUpdateContext _Worker = new MatchFactorUpdateContext { aProgress = aProgress, aColumn = aColumn, aValue = aValue, _Valid = PlanValid.ValidColumn(aColumn, aValue, accId), commands = new List<Command>(), _Index = DBKeyHelper.GetDBIndex(accId), _ParentIds = new ConcurrentBag<long>() };
                SelectPlansForEdit(accId, aId, true, aColumn, PlanList.GroupId, PlanList.PlanId, PlanEditor.PlanId, PlanEditor.LocalStatus, GroupEditor.DeliveryMode, PlanEditor.EditorTag, PlanEditor.RepeatTag)
                    .ExecuteDataReader(_Worker._Index, _Worker.ProcessValidationItem, 10000, true);
                int count = BCommandHelper.ExCommand(_Worker._Index, _Worker.commands, aProgress, CommandTagPrimary, _Worker.progressCount);
                aPlanIds.AddRange(_Worker._ParentIds);
                return count;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("UpdataMatchFactorEditor", ex);
                return 0;
            }
        }

        /// <summary>Resets the targeting of the selected plans (.Updaters TargetingChangeContext).</summary>
        public static int TargetingChange(long accId, GetExSelectedModel aId, Column aColumn, object aValue, Progress aProgress, ref List<long> aPlanIds)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel) return 0;
                TargetingChangeContext _Worker = new TargetingChangeContext { aProgress = aProgress, aValue = aValue, aColumn = aColumn, AccountId = accId, _UpdateCommand = new List<Command>(), _Index = DBKeyHelper.GetDBIndex(accId), _planIds = new ConcurrentBag<long>() };
                SelectPlansForEdit(accId, aId, true, PlanList.PlanId, PlanList.GroupId, GroupEditor.DeliveryMode, PlanEditor.LocalStatus, PlanEditor.Targetings, PlanEditor.EditorTag, PlanEditor.RepeatTag)
                    .ExecuteDataReader(_Worker._Index, _Worker.ProcessTargetingItem, 10000, true);
                BCommandHelper.ExCommand(_Worker._Index, _Worker._UpdateCommand, aProgress, CommandTagPrimary, _Worker._progresscount);
                aPlanIds.AddRange(_Worker._planIds);
                return _Worker._SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("TargetingChange", ex);
                return 0;
            }
        }

        /// <summary>The advanced replace of the plans' text columns (.Updaters SeniorReplaceContext); the replaced values come back.</summary>
        public static List<KeyValueItem> SeniorReplaceName(Progress aProgress, long aAccId, GetExSelectedModel aIds, WordReplaceSeniorModel aEditModel)
        {
            SeniorReplaceContext _Worker = new SeniorReplaceContext { aEditModel = aEditModel, aProgress = aProgress, _ParentIDs = new List<long>(), _Result = new List<KeyValueItem>(), _UpdateCommands = new List<Command>(), _Index = DBKeyHelper.GetDBIndex(aAccId) };
            try
            {
                List<SqlColumn> columns = new List<SqlColumn>(aEditModel.Columns) { PlanList.GroupId, PlanEditor.PlanId, PlanEditor.EditorTag, PlanEditor.LocalStatus };
                SelectPlansForEdit(aAccId, aIds, false, columns.ToArray())
                    .ExecuteDataReader(_Worker._Index, _Worker.ProcessWordReplaceItem, 10000, true);
                BCommandHelper.ExCommand(_Worker._Index, _Worker._UpdateCommands, aProgress, CommandTagSecondary, _Worker.porgressCount);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("SeniorReplaceName", ex);
            }
            return _Worker._Result;
        }

        /// <summary>
        /// Deletes the selected plans as 033's delete calls it (.ApplyChanges DeletePlanExState reads the rows):
        /// plans only local are removed with their bids, objectives, list rows, tags and child
        /// creatives, the others are marked deleted and tagged for upload, as .ApplyChanges's ApplyPlanChanges
        /// does per chunk.
        /// </summary>
        public static int DeletePlan(long acc, GetExSelectedModel list, Progress aProgress = null)
        {
            DeletePlanExState _Worker = new DeletePlanExState { aProgress = aProgress, _ParentIds = new ConcurrentBag<long>(), _NeedDelteIds = new List<long>(), _UpdateIds = new List<long>(), _TagParameter = new List<Parameters>() };
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                Command _Editor = BPlanEditor.GetJoinCommand(new List<SqlColumn>() { PlanList.GroupId, PlanEditor.EditorTag, PlanEditor.PlanId, PlanEditor.LocalStatus, PlanEditor.RepeatTag });
                _Editor.WhereBuilder = GetSelectKeyHelper.GetExWhere(acc, PlanEditor.PlanId, list);
                _Editor.ExecuteDataReader(_Index, _Worker.ReadItem, 10000, true);
                if (aProgress != null && aProgress.IsCancel)
                {
                    return _Worker._Count;
                }
                if (_Worker._NeedDelteIds.Count > 0)
                {
                    int deleted = BPlanEditor.Delete(_Index, _Worker._NeedDelteIds);
                    if (deleted > 0)
                    {
                        BPlanEditor.Deletebid(_Index, _Worker._NeedDelteIds);
                        BPlanEditor.DeleteObj(_Index, _Worker._NeedDelteIds);
                    }
                    _Worker._Count += deleted;
                    BPlanList.Delete(_Index, _Worker._NeedDelteIds);
                    BPlanEditor.DeletePlanTags(_Index, _Worker._NeedDelteIds);
                    foreach (long _PlanId in _Worker._NeedDelteIds)
                    {
                        Command _Command = IdeaList.Select(IdeaList.IdeaId);
                        _Command.WhereBuilder = IdeaList.PlanId == _PlanId;
                        ChildrenEditorDelete(_Index, _Command.ExecuteDataReader(_Index).Read().Select(x => (long)x[IdeaList.IdeaId]).ToList());
                    }
                }
                if (_Worker._UpdateIds.Count > 0)
                {
                    int updated = BPlanEditor.UpdateToDelete(_Index, _Worker._UpdateIds);
                    _Worker._Count += updated;
                    if (updated < _Worker._UpdateIds.Count)
                    {
                        AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120124));
                    }
                    BTag.InsertTag(_Index, _Worker._TagParameter);
                }
                // The groups of the plans read get their repeat flags worked out again, as the list form does.
                BPlanEditor.UpdateTagRepeat(_Index, _Worker._ParentIds.Distinct().ToList());
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(144572), ex);
            }
            return _Worker._Count;
        }
    }
}
