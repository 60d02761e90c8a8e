using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Model;
using QuaveNor;
using GroupEdit = QuaveNor.Model.GroupEdit;

namespace Prilarix.Editor.BaiduSEM.Client.Manager
{
    /// <summary>
    /// The steps UploadContent chains and no piece holds, written from their callers: the plan step and
    /// its row loads hand on to _UploadContent and the plan rows moved from UploadManager_new_; the ad
    /// group step runs deletes, adds and edits as the plan step does; the "new item" step finds its ids
    /// in the task detail UploadWindow.SetProgress set.
    /// </summary>
    public partial class UploadManager
    {
        /// <summary>The plan columns GetPlan reads: the edited values and the downloaded ones beside them as "...Old".</summary>
        private static readonly SqlColumn[] _planEditColumns =
        {
            Sem.PlanEditor.PlanId, Sem.PlanEditor.PlanName, Sem.PlanEditor.Budget, Sem.PlanEditor.ExactNegativeWords,
            Sem.PlanEditor.ExcludeIp, Sem.PlanEditor.NegativeWords, Sem.PlanEditor.Pause, Sem.PlanEditor.RegionType,
            Sem.PlanEditor.RegionTarget, Sem.PlanEditor.RegionPriceFactor, Sem.PlanEditor.Schedule, Sem.PlanEditor.ShowProb,
            Sem.Plan.Budget.As("BudgetOld"), Sem.Plan.ExactNegativeWords.As("ExactNegativeWordsOld"),
            Sem.Plan.ExcludeIp.As("ExcludeIpOld"), Sem.Plan.NegativeWords.As("NegativeWordsOld"), Sem.Plan.Pause.As("PauseOld"),
            Sem.Plan.RegionType.As("RegionTypeOld"), Sem.Plan.RegionTarget.As("RegionTargetOld"), Sem.Plan.Schedule.As("ScheduleOld"),
        };

        /// <summary>The plan columns GetPlanUpdated reads.</summary>
        private static readonly SqlColumn[] _planUpdatedColumns =
        {
            Sem.PlanEditor.PlanId, Sem.PlanEditor.PlanName, Sem.PlanEditor.Budget, Sem.PlanEditor.BidPrefer,
            Sem.PlanEditor.ExactNegativeWords, Sem.PlanEditor.ExcludeIp, Sem.PlanEditor.NegativeWords, Sem.PlanEditor.Pause,
            Sem.PlanEditor.Device, Sem.PlanEditor.RegionType, Sem.PlanEditor.RegionTarget, Sem.PlanEditor.RegionPriceFactor,
            Sem.PlanEditor.Schedule, Sem.PlanEditor.ShowProb,
        };

        /// <summary>计划修改: the plan deletes, adds and edits of _UploadContent.</summary>
        private ProgressState UpdatePlan(Progress progress, IProgress parent, Dictionary<ETagType, List<long>> value)
        {
            return _UploadContent(progress, parent, value);
        }

        /// <summary>The full rows of new plans (GetPlanUpdated).</summary>
        private QuaveNor.Model.PlanEdit[] LoadUpload_Plan(List<long> planIds, ETagType tag)
        {
            return GetPlanUpdated(planIds, tag);
        }

        /// <summary>The changed fields of edited plans (GetPlan).</summary>
        private QuaveNor.Model.PlanEdit[] LoadEdit_Plan(List<long> planIds, ETagType tag)
        {
            return GetPlan(planIds, tag);
        }

        /// <summary>The plan names by id, for the failure log (GetPlan).</summary>
        private Dictionary<long, string> QueryValue(List<long> planIds)
        {
            return GetPlan(planIds);
        }

        /// <summary>The stored pause flag as the platform's: 1 is paused (as the Bll reads Pause).</summary>
        private static bool GetBool(int pause)
        {
            return pause == 1;
        }

        /// <summary>The stored pause flag as .Keywords reads it: GetBool.</summary>
        private static bool PauseToBool(int pause) => GetBool(pause);

        /// <summary>The plan step as .Keywords's RunProgress starts it: UpdatePlan.</summary>
        private ProgressState RunProgressPlan(Progress progress, IProgress parent, Dictionary<ETagType, List<long>> value) => UpdatePlan(progress, parent, value);

        /// <summary>The unit (ad group) step as .Keywords's RunProgress starts it: UpdateGroup.</summary>
        private ProgressState RunProgressFlow(Progress progress, IProgress parent, Dictionary<ETagType, List<long>> value) => UpdateGroup(progress, parent, value);

        /// <summary>
        /// 单元修改: deletes, then adds, then edits, on one progress, counted as the plan step counts
        /// (Value the uploaded rows, Tag the errors).
        /// </summary>
        private ProgressState UpdateGroup(Progress progress, IProgress parent, Dictionary<ETagType, List<long>> value)
        {
            try
            {
                if (value == null || value.Count == 0)
                {
                    return ProgressState.Completed;
                }
                if (progress.IsCancel)
                {
                    return ProgressState.UserCancel;
                }
                progress.ValueType = ProgressValueType.Count;
                progress.MinInterval = -1;
                progress.SetTotalValue(value.Sum(a => a.Value?.Count ?? 0));
                Auth auth = this._AccountId.GetAuth();
                int done = 0;
                int error = 0;

                if (value.TryGetValue(ETagType.Del, out List<long> deletes) && deletes != null)
                {
                    foreach (var ids in ListSplitHelper<long>.SplitByCount(deletes, OperManager.GetQuantityLimit(Prilarix.Common.EPlatform.Baidu, EMaterialType.Group, EOperationType.Delete)))
                    {
                        if (progress.IsCancel) break;
                        var result = QuaveNor.Group.Delete(auth, new QuaveNor.Model.GroupDelete { GroupIds = ids.ToArray() });
                        WriteGroupFails(result, null);
                        int saved = result != null && result.Status == EStatus.Success ? UploadSaveManager.SaveGroup(_DBIndex, ids) : 0;
                        done += Math.Max(saved, 0);
                        error += ids.Count - Math.Max(saved, 0);
                        ShowGroupCount(progress, done, error);
                    }
                }
                if (value.TryGetValue(ETagType.Add, out List<long> adds) && adds != null)
                {
                    foreach (var ids in ListSplitHelper<long>.SplitByCount(adds, OperManager.GetQuantityLimit(Prilarix.Common.EPlatform.Baidu, EMaterialType.Group, EOperationType.Add)))
                    {
                        if (progress.IsCancel) break;
                        GroupEdit[] rows = LoadGroups(ids);
                        var result = QuaveNor.Group.Add(auth, rows);
                        List<int> failed = WriteGroupFails(result, rows);
                        // The returned groups come in request order, less the failed ones, as the plan adds read them.
                        var datas = result?.Datas ?? new QuaveNor.Model.GroupInfo[0];
                        for (int i = 0, j = 0; i < rows.Length && j < datas.Length; i++)
                        {
                            if (failed.Contains(i))
                        {
                            // Its keywords and creatives are then held back (_failedGroupIds).
                            _failedGroupIds.Add(rows[i].GroupId.Value);
                            continue;
                        }
                            UploadSaveManager.SaveNewIdGroup(_DBIndex, rows[i].GroupId.Value, datas[j].GroupId.Value);
                            done++;
                            j++;
                        }
                        error += failed.Count + (ids.Count - rows.Length);
                        ShowGroupCount(progress, done, error);
                    }
                }
                if (value.TryGetValue(ETagType.Edit, out List<long> edits) && edits != null)
                {
                    foreach (var ids in ListSplitHelper<long>.SplitByCount(edits, OperManager.GetQuantityLimit(Prilarix.Common.EPlatform.Baidu, EMaterialType.Group, EOperationType.Put)))
                    {
                        if (progress.IsCancel) break;
                        GroupEdit[] rows = LoadGroups(ids);
                        var result = QuaveNor.Group.Edit(auth, rows);
                        WriteGroupFails(result, rows);
                        List<long> okIds = (result?.Datas ?? new QuaveNor.Model.GroupInfo[0]).Where(a => a != null && a.GroupId.HasValue).Select(a => a.GroupId.Value).ToList();
                        int saved = okIds.Count > 0 ? UploadSaveManager.UpdateGroup(_DBIndex, okIds) : 0;
                        done += saved;
                        error += ids.Count - saved;
                        ShowGroupCount(progress, done, error);
                    }
                }

                if (progress.IsCancel)
                {
                    return ProgressState.UserCancel;
                }
                return error > 0 ? ProgressState.Failure : ProgressState.Completed;
            }
            catch (Exception ex)
            {
                LogHelper.Or.Error(BaiduSemNamespace.UploadManager_UploadAccount_修改账户___Exception, ex);
                return ProgressState.Failure;
            }
        }

        private static void ShowGroupCount(Progress progress, int done, int error)
        {
            progress.Tag = error;
            progress.SetValue(done);
            progress.SetText(string.Format(BaiduSemNamespace.UploadManager_UploadDelete__0___1___错误__2__, done, error));
        }

        /// <summary>Writes each failure to the task log; answers the request positions that failed.</summary>
        private List<int> WriteGroupFails(Return result, GroupEdit[] rows)
        {
            var positions = new List<int>();
            if (result?.Fails == null) return positions;
            foreach (var fail in result.Fails)
            {
                string name = rows != null && rows.Length > fail.Postion && fail.Postion >= 0 ? rows[fail.Postion].GroupName : "";
                if (rows != null) positions.Add(fail.Postion);
                this._Progress.WriteLog(EMaterialType.Group.GetAttachBinderData(), fail.Id.ToString(), name, fail.Code.ToString(), fail.Message);
            }
            return positions;
        }

        /// <summary>The ad group rows to send, read with the client's group column list (_groupColumn).</summary>
        private GroupEdit[] LoadGroups(List<long> groupIds)
        {
            var cmd = Sem.GroupEditor.Select(_groupColumn);
            cmd.InnerJoin(Sem.GroupList, new ColumnPair(Sem.GroupEditor.GroupId, Sem.GroupList.GroupId));
            cmd.InnerJoin(Sem.PlanEditor, new ColumnPair(Sem.GroupList.PlanId, Sem.PlanEditor.PlanId));
            cmd.WhereBuilder = Sem.GroupEditor.GroupId == groupIds.ToArray();
            var list = new List<GroupEdit>();
            foreach (var item in cmd.ExecuteDataReader(_DBIndex).Read())
            {
                list.Add(new GroupEdit
                {
                    PlatId = 0,
                    PlanId = (long?)item[Sem.GroupList.PlanId],
                    GroupId = (long?)item[Sem.GroupEditor.GroupId],
                    GroupName = (string)item[Sem.GroupEditor.GroupName],
                    MaxPrice = (double?)item[Sem.GroupEditor.MaxPrice],
                    NegativeWords = MyJson.Deserialize<string[]>((string)item[Sem.GroupEditor.NegativeWords]) ?? new string[0],
                    ExactNegativeWords = MyJson.Deserialize<string[]>((string)item[Sem.GroupEditor.ExactNegativeWords]) ?? new string[0],
                    Pause = GetBool(MyConvert.ToInt((string)item[Sem.GroupEditor.Pause], 0)),
                });
            }
            return list.ToArray();
        }

        /// <summary>
        /// 新建 step of one material type (keywords, creatives, URLs, oCPC): its ids are the task detail
        /// UploadWindow.SetProgress set on the task. Creatives hand on to .Ideas's UploadIdea, keywords to .Keywords's
        /// RunProgress; the piece that uploads oCPC (.TargetPackages) is left out of the build, so the ids of the others
        /// are written to the task log as not uploaded and the step fails.
        /// </summary>
        private ProgressState UploadItem(Progress progress, IProgress parent, EMaterialType type)
        {
            if (progress.IsCancel)
            {
                return ProgressState.UserCancel;
            }
            // UploadContent casts the local material type to EMaterialType; it is read back as such.
            var local = (ELocalMateriayType)(int)type;
            var detail = (this._Progress?.TaskTag as TaskTag)?.TaskDetail as Dictionary<ELocalMateriayType, Dictionary<ETagType, List<long>>>;
            if (detail == null || !detail.TryGetValue(local, out var tags) || tags == null || tags.Count == 0)
            {
                return ProgressState.Completed;
            }
            // The pieces below read the account and its database under their own fields.
            this._authAccountId = this._AccountId;
            this._uploadDb = this._DBIndex;
            // Plans whose add failed in the plan step: their creatives are held back (_failedPlanIds).
            this._failedPlanIds.AddRange(this._Errors);
            if (local == ELocalMateriayType.Idea)
            {
                return UploadIdea(progress, parent, tags);
            }
            if (local == ELocalMateriayType.Keyword)
            {
                return RunProgress(progress, parent, local, tags);
            }
            int error = 0;
            foreach (var pair in tags)
            {
                foreach (var id in pair.Value ?? new List<long>())
                {
                    error++;
                    this._Progress.WriteLog(local.GetAttachBinderData(), id.ToString(), "", "", "");
                }
            }
            LogHelper.Or.Error("UploadItem: the upload of " + local + " is not in the build (UploadManager.5)");
            progress.Tag = error;
            return ProgressState.Failure;
        }
    }

    /// <summary>The account's request credentials as UploadManager asks them (AuthHelper.GetAuth).</summary>
    internal static class UploadAuthExtensions
    {
        internal static Auth GetAuth(this long accountId)
        {
            return Prilarix.Editor.BaiduSEM.Client.Common.AuthHelper.GetAuth(accountId);
        }
    }

    /// <summary>The platform flag UploadContent asks the account's database by.</summary>
    internal static class FlagHelper
    {
        // A choice: 0, the platform number the client's other DBKeyHelper.GetTableIndex callers pass.
        internal const int Account = 0;
    }
}
