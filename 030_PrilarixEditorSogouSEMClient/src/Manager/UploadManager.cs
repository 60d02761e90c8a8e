/*
 * Uploads locally edited search-marketing material for one account: UploadContent turns a map from
 * material type to tag lists (deleted, new and updated ids) into a chain of Progress steps and
 * starts the root progress. Account, plan and group steps are linked in that order, and the last
 * one present hands off to one step per remaining material type, each running UploadEntity.
 * UploadEntity works in the order delete, add, edit, and each stage splits its ids into batches,
 * reads the edited rows from the shop database chosen by the account key, calls the plan API and
 * writes the returned ids or removals back locally. Failure counts build up in each step's Tag and
 * successes in its Value, and a Tag above zero marks the step as an error.
 */
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Model;
using QuaveNor;
using QuaveNor.SEM;
using QuaveNor.SEM.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using PlanEdit = QuaveNor.Model.PlanEdit;
using AccountEdit = QuaveNor.Model.AccountEdit;
using EPlatform = QuaveNor.EPlatform;
using Plan = QuaveNor.SEM.Plan;

namespace Prilarix.Editor.SogouSEM.Client.Manager
{
    public partial class UploadManager
    {
        /// <summary>
        /// 总进度条
        /// </summary>
        private ProgressGroup _Progress = null;
        /// <summary>
        /// 账户Key
        /// </summary>
        private long _Key = 0;
        /// <summary>
        /// 店铺的数据库编号
        /// </summary>
        private DBIndex DBIndex = null;
        /// <summary>
        /// 计划 - 已删除
        /// </summary>
        private List<long> Plan_Del_List = null;
        /// <summary>
        /// 计划 - 已恢复
        /// </summary>
        private List<long> Plan_Res_List = null;
        /// <summary>
        /// 计划编辑表的查询列
        /// </summary>
        private static SqlColumn[] PlanEditorColumns;
        private static SqlColumn[] EditorColumns2;
        private static SqlColumn[] EditorColumns3;
        private static SqlColumn[] EditorColumns4;
        private static SqlColumn[] EditorColumns5;
        private static SqlColumn[] EditorColumns6;
        private static SqlColumn[] EditorColumns7;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UploadContent(ProgressGroup _Progress, long key, Dictionary<ELocalMateriayType, Dictionary<ETagType, List<long>>> value)
        {
            try
            {
                // The parameter shadows the field, so this copy is what the later upload methods
                // use when they call _Progress.WriteLog.
                this._Progress = _Progress;
                this._Key = key;
                // The database index comes from the account key, and every later query and command
                // in this class uses it, so it must be set before any step runs.
                this.DBIndex = DBKeyHelper.GetTableIndex(this._Key);
                this._Value = value;
                // Clearing the step fields first keeps a step from an earlier call from being
                // linked into this chain.
                _AccountProgress = null; _PlanProgress = null; _GroupProgress = null;
                #region 账户/计划/组/创意/关键词
                if (value.ContainsKey(ELocalMateriayType.账户))
                {
                    _AccountProgress = new Progress(@"账户", null);
                    _AccountProgress.StartRunFunction = A_LoadAccountValue;
                }
                if (value.ContainsKey(ELocalMateriayType.计划))
                {
                    _PlanProgress = new Progress(@"计划", null);
                    _PlanProgress.StartRunFunction = A_LoadPlanValue;
                    // Links plan after account only when an account step exists, so the chain
                    // skips the types that are not in the map.
                    if (_AccountProgress != null)
                    {
                        _AccountProgress.SetNext(_PlanProgress);
                    }
                    _Progress.AddChild(_PlanProgress);
                }
                if (value.ContainsKey(ELocalMateriayType.组))
                {
                    _GroupProgress = new Progress(@"组", null);
                    _GroupProgress.StartRunFunction = A_LoadGroupValue;
                    // A group step follows the plan step when there is one, otherwise the account
                    // step, so the order is always account, plan, group with gaps closed.
                    if (_PlanProgress != null)
                    {
                        _PlanProgress.SetNext(_GroupProgress);
                    }
                    else if (_AccountProgress != null)
                    {
                        _AccountProgress.SetNext(_GroupProgress);
                    }
                    _Progress.AddChild(_GroupProgress);
                }
                List<Progress> _Children = new List<Progress>();
                // Every key other than plan and group gets its own child step that runs
                // UploadEntity on that key's tag lists.
                foreach (var item in value.Keys)
                {
                    if (item == ELocalMateriayType.计划 || item == ELocalMateriayType.组)
                    {
                        continue;
                    }
                    var _Progress1 = new Progress(@"数据 - " + item.GetAttachBinderData(), null);
                    // The foreach variable is fresh on each pass in C#, so each lambda reads the
                    // tag lists of its own key.
                    _Progress1.StartRunFunction = (x, y) =>
                    {
                        return UploadEntity(x, y, value[item]);
                    };
                    _Progress.AddChild(_Progress1);
                    _Children.Add(_Progress1);
                }
                #endregion

                #region 开始进度条
                // The first step present in the chain is marked Level1 and decides which
                // RunProgress method the root starts with. Example: with only a plan key and one
                // other type, the plan step is Level1, the root uses RunProgress2 and the plan
                // step's next steps are the one child.
                if (_AccountProgress != null)
                {
                    _AccountProgress.Level = ProgressLevel.Level1;
                    _Progress.StartRunFunction = RunProgress1;
                }
                else if (_PlanProgress != null)
                {
                    _PlanProgress.Level = ProgressLevel.Level1;
                    _Progress.StartRunFunction = RunProgress2;
                }
                else if (_GroupProgress != null)
                {
                    _GroupProgress.Level = ProgressLevel.Level1;
                    _Progress.StartRunFunction = RunProgress3;
                }
                // The per-type children hang off the last step present in the chain, so they start
                // only after account, plan and group are done.
                if (_GroupProgress != null)
                {
                    _GroupProgress.SetNext(_Children.ToArray());
                }
                else if (_PlanProgress != null)
                {
                    _PlanProgress.SetNext(_Children.ToArray());
                }
                else if (_AccountProgress != null)
                {
                    _AccountProgress.SetNext(_Children.ToArray());
                }
                else if (_Children != null)
                {
                    _Progress.StartRunFunction = RunProgress4;
                }
                // The try covers only building the chain and the RunAsync call itself; errors
                // there are logged and nothing is rethrown.
                _Progress.RunAsync();
                #endregion
            }
            catch (Exception err)
            {
                AppLogger.DefaultLog.Error(@"上传数据报错", err);
            }
        }

        /// <summary>
        /// 上传账户数据
        /// </summary>
        /// <param name="self"></param>
        /// <param name="value"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ProgressState A_LoadAccountValue(Progress self, IProgress value)
        {
            try
            {
                // A cancelled step returns before anything is read or sent.
                if (self.IsCancel)
                {
                    return ProgressState.canceled;
                }
                var accountEdit = LoadAccountValue();
                // LoadAccountValue returns null only when loading threw, and that case is reported
                // as success, so no upload is tried and the chain goes on.
                if (accountEdit == null)
                {
                    return ProgressState.success;
                }
                self.ValueType = ProgressValueType.AnimateMode;
                #region 上传
                // The && means the local SaveAccount runs only after the remote edit reports
                // Success, and the step succeeds only if both do.
                if (SDK.SEM.Account.Edit(AuthHelper.GetAuth(_Key), accountEdit).Status == SDK.EStatus.Success && UploadSaveManager.SaveAccount(DBIndex))
                {
                    self.InvokeProgressEvent(new ProgressNotice() { Text = @"账户保存成功" });
                    return ProgressState.success;
                }
                self.InvokeProgressEvent(new ProgressNotice() { Text = @"账户上传失败" });
                return ProgressState.error;
                #endregion
            }
            catch (Exception err)
            {
                AppLogger.DefaultLog.Error(@"上传账户数据报错", err);
                return ProgressState.error;
            }
        }
        /// <summary>
        /// 加载账户数据
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private AccountEdit LoadAccountValue()
        {
            try
            {
                // Every row of the account editor table is read; each row overwrites the fields
                // set by the one before, so the last row wins.
                DataReader dr = Sem.AccountEditor.Select().ExecuteDataReader(DBIndex);
                SDK.Model.AccountEdit accountEdit = new SDK.Model.AccountEdit();
                // With no rows the result still carries the account id but has no budget, region,
                // IP list or platform set.
                accountEdit.AccountId = _Key;
                foreach (var item in dr.Read())
                {
                    accountEdit.Budget = item[Sem.AccountEditor.Budget];
                    // RegionTarget and ExcludeIp are stored as serialized text and turned back
                    // into arrays here.
                    accountEdit.RegionTarget = ((string)item[Sem.AccountEditor.RegionTarget]).Deserialize<int[]>();
                    accountEdit.ExcludeIp = ((string)item[Sem.AccountEditor.ExcludeIp]).Deserialize<string[]>();
                    accountEdit.BudgetType = item[Sem.AccountEditor.BudgetType];
                    accountEdit.PlatId = (int)EPlatform.SOGO;
                }
                return accountEdit;
            }
            catch (Exception err)
            {
                AppLogger.DefaultLog.Error(@"加载账户数据报错", err);
                return null;
            }
        }
        /// <summary>
        /// 上传各项内容
        /// </summary>
        /// <param name="self"></param>
        /// <param name="value"></param>
        /// <param name="v"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ProgressState UploadEntity(Progress self, IProgress value, Dictionary<ETagType, List<long>> v)
        {
            try
            {
                // A null or empty tag map counts as success without touching the Progress state.
                if (v == null || v.Count == 0)
                {
                    return ProgressState.success;
                }
                if (self.IsCancel)
                {
                    return ProgressState.canceled;
                }
                // The total is the number of ids in all tag lists, with a null list counted as
                // zero. Example: 3 deleted and 2 new ids give a total of 5.
                int sum = 0;
                foreach (var item in v)
                {
                    sum += item.Value == null ? 0 : item.Value.Count;
                }
                self.ValueType = ProgressValueType.AnimateMode;
                self.MinInterval = -1;
                self.SetTotalValue(sum);
                // Stages run in the fixed order delete, add, edit, and each one reads and adds to
                // the Value and Tag left by the one before.
                if (v.TryGetValue(ETagType.DEL, out var list1))
                {
                    _UploadEntity_DEL(self, list1);
                    //执行删除操作后，需要间隔一定时间再做下一个动作
                    Thread.Sleep(1500);
                }
                if (v.TryGetValue(ETagType.NEW, out var list2))
                {
                    _UploadEntity_NEW(self, list2);
                }
                if (v.TryGetValue(ETagType.UPDATE, out var list3))
                {
                    _UploadEntity_UPD(self, list3);
                }
                if (self.IsCancel)
                {
                    return ProgressState.canceled;
                }
                else if (self.Tag.ToInt(0) > 0)
                {
                    return ProgressState.error;
                }
                else
                {
                    return ProgressState.success;
                }
            }
            catch (Exception err)
            {
                AppLogger.DefaultLog.Error(@"上传数据报错", err);
                return ProgressState.error;
            }
        }

        /// <summary>
        /// 上传数据 - 删除状态
        /// </summary>
        /// <param name="self"></param>
        /// <param name="ids"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void _UploadEntity_DEL(Progress self, List<long> ids)
        {
            // remaining counts the ids not yet through a finished batch; if an exception stops the
            // loop, that many ids, the failing batch included, are added to Tag as failures.
            int remaining = (ids != null) ? ids.Count : 0;
            try
            {
                if (self.IsCancel)
                {
                    return;
                }
                // Batch size is the platform's delete limit for plans; a Value of -1 is taken as
                // zero progress.
                var lists = ListSplitHelper<long>.SplitByCount(ids, OperManager.GetQuantityLimit(EPlatform.SOGO, EMaterialType.PLAN, EOperationType.删除));
                var auth = AuthHelper.GetAuth(_Key);
                int _value = self.Value == -1 ? 0 : (int)self.Value;
                int _tag_ = self.Tag.ToInt(0);
                foreach (var item in lists)
                {
                    if (self.IsCancel)
                    {
                        return;
                    }
                    var result = Plan.Delete(auth, new PlanDelete()
                    {
                        PlanIds = item.ToArray()
                    });
                    // Names are read only so that failure log lines can show the plan name next to
                    // its id.
                    var dict_by = _GetNameByIds(item);
                    List<long> listResult = new List<long>();
                    if (result.Fails != null)
                    {
                        foreach (var fail in result.Fails)
                        {
                            // Failures with these two codes are skipped, so their ids are treated
                            // like successes: deleted locally and counted in Value.
                            if (fail.Code == 1000011 || fail.Code == 1000015)
                            {
                                continue;
                            }
                            // Postion is an index into this batch, so the ids in item must be in
                            // the same order they were sent to Plan.Delete; a failure whose
                            // position is not in the batch (-1 when the response gives none) fails
                            // every id of the batch and is logged under the id from the response;
                            // an id with no local row logs "0".
                            bool inBatch = fail.Postion >= 0 && item.Count > fail.Postion;
                            var id = inBatch ? item[fail.Postion] : fail.Id.GetValueOrDefault();
                            if (inBatch) listResult.Add(id); else listResult.AddRange(item);
                            _Progress.WriteLog(EMaterialType.PLAN.GetAttachBinderData(), id.ToString(), dict_by.ContainsKey(id) ? dict_by[id] : "0", fail.Code.ToString(), fail.Message);
                        }
                    }
                    // sl holds the batch ids not listed as failures; they are removed from the
                    // local store, their count is added to Value and the rest of the batch to Tag.
                    // Example: batch [10, 11, 12] with one failure at position 1 gives sl [10,
                    // 12], so Value rises by 2 and Tag by 1.
                    int _fail = 0;
                    var sl = item.Except(listResult).ToList();
                    if (sl != null && sl.Count > 0)
                    {
                        _fail = sl.Count;
                        UploadSaveManager.DelPlanValues(DBIndex, sl);
                    }
                    _value = _value + _fail;
                    _tag_ = _tag_ + (item.Count - _fail);
                    self.Tag = _tag_;
                    self.SetValue(_value);
                    self.SetText($"总数:{_value}; 失败:{_tag_}");
                    // remaining drops only after a batch is fully counted, so a batch that throws
                    // is counted once by the catch block.
                    remaining -= item.Count;
                }
            }
            catch (Exception err)
            {
                AppLogger.DefaultLog.Error(@"上传数据 - 删除状态报错", err);
                // The ids that were not processed are added to Tag so that UploadEntity reports an
                // error.
                if (self != null && remaining > 0)
                {
                    self.Tag = self.Tag.ToInt(0) + remaining;
                }
            }
        }
        /// <summary>
        /// 上传数据 - 新增状态
        /// </summary>
        /// <param name="self"></param>
        /// <param name="ids"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void _UploadEntity_NEW(Progress self, List<long> ids)
        {
            try
            {
                if (ids == null || ids.Count == 0)
                {
                    return;
                }
                if (self.IsCancel)
                {
                    return;
                }
                // Batch size is the platform's add limit for plans, and Value and Tag continue
                // from the delete stage.
                var lists = ListSplitHelper<long>.SplitByCount(ids, OperManager.GetQuantityLimit(EPlatform.SOGO, EMaterialType.PLAN, EOperationType.添加));
                int value = self.Value == -1 ? 0 : (int)self.Value;
                int _tag_ = self.Tag.ToInt(0);
                foreach (var item in lists)
                {
                    if (self.IsCancel)
                    {
                        return;
                    }
                    var models = _LoadEntityUpdateCommon(item, ETagType.NEW);
                    //模型体不存在，则直接更新数据即可
                    if (models == null)
                    {
                        foreach (var item1 in item)
                        {
                            Interlocked.Increment(ref _tag_);
                            self.Tag = _tag_;
                            // Plan_Del_List must already hold a list when this runs; a null list
                            // throws here, and the catch only logs it.
                            Plan_Del_List.Add(item1);
                            _Progress.WriteLog(EMaterialType.PLAN.GetAttachBinderData(), item1.ToString(), "", "0", @"修改数据库数据");
                        }
                        self.SetText($"总数:{value}; 失败:{_tag_}");
                        return;
                    }
                    else
                    {
                        var rList = Plan.Add(AuthHelper.GetAuth(_Key), models);
                        var result = rList.Datas;
                        // Failure positions index into models, which holds only the ids found in
                        // the editor table and in query order, not the order of item.
                        if (rList.Fails != null)
                        {
                            foreach (var item1 in rList.Fails)
                            {
                                string name = "新增数据失败";
                                // A position outside models leaves the name as the default text
                                // and adds nothing to Plan_Del_List.
                                if (item1.Postion >= 0 && models.Length > item1.Postion)
                                {
                                    name = models[item1.Postion].PlanName;
                                    // A new plan the API rejected is added to Plan_Del_List by the
                                    // local id taken from its model.
                                    Plan_Del_List.Add((long)models[item1.Postion].PlanId);
                                }
                                _Progress.WriteLog(EMaterialType.PLAN.GetAttachBinderData(), item1.Id.ToString(), name, item1.Code.ToString(), item1.Message);
                                Interlocked.Increment(ref _tag_);
                            }
                        }

                        List<Command> cmds = new List<Command>();
                        if (result != null && result.Length > 0)
                        {
                            // result[i] is paired with models[i] by position; entries that are
                            // null or have PlanId 0 were not created and are skipped, so they add
                            // nothing to Value.
                            for (int i = 0; i < result.Length; i++)
                            {
                                if (result[i] == null || result[i].PlanId == 0)
                                {
                                    continue;
                                }
                                // UpdateOldId queues commands that replace the local id with the
                                // id the platform returned and store its status.
                                UploadSaveManager.UpdateOldId((long)models[i].PlanId, (long)result[i].PlanId, result[i].Status, cmds);
                                value++;
                                // Commands are flushed once the list grows past
                                // AppConfig.CommandMaxCount, and whatever is left is run after the
                                // loop, which may be an empty list.
                                if (cmds.Count > AppConfig.CommandMaxCount)
                                {
                                    BCommandHelper.ExCommandNoProgress(DBIndex, cmds);
                                    cmds.Clear();
                                }
                            }
                        }
                        BCommandHelper.ExCommandNoProgress(DBIndex, cmds);
                        // Tag and Value are written back after each batch, so a cancel between
                        // batches keeps the counts of the batches already done.
                        self.Tag = _tag_;
                        self.SetValue(value);
                    }
                }
                self.SetText($"总数:{value}; 失败:{_tag_}");
            }
            catch (Exception err)
            {
                AppLogger.DefaultLog.Error(@"上传数据 - 新增状态报错", err);
            }
        }
        /// <summary>
        /// 上传数据 - 编辑状态
        /// </summary>
        /// <param name="self"></param>
        /// <param name="ids"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void _UploadEntity_UPD(Progress self, List<long> ids)
        {
            try
            {
                if (ids == null || ids.Count == 0)
                {
                    return;
                }
                if (self.IsCancel)
                {
                    return;
                }
                // Edits go in fixed batches of 10, not by the platform limit used for delete and
                // add.
                var lists = ListSplitHelper<long>.SplitByCount(ids, 10);
                int _tag_ = self.Tag.ToInt(0);
                int value = self.Value == -1 ? 0 : (int)self.Value;
                foreach (var item in lists)
                {
                    if (self.IsCancel)
                    {
                        return;
                    }
                    var models = _LoadEntityUpdateCommon(item, ETagType.UPDATE);
                    //模型体不存在，则直接更新数据即可
                    if (models == null)
                    {
                        foreach (var item1 in item)
                        {
                            Interlocked.Increment(ref _tag_);
                            self.Tag = _tag_;
                            _Progress.WriteLog(EMaterialType.PLAN.GetAttachBinderData(), item1.ToString(), "", "0", @"修改数据库数据");
                        }
                        self.SetText($"总数:{value}; 失败:{_tag_}");
                        return;
                    }
                    var rList = Plan.Edit(AuthHelper.GetAuth(_Key), models);
                    var result = rList.Datas;
                    if (rList.Fails != null)
                    {
                        foreach (var item1 in rList.Fails)
                        {
                            string name = "新增数据失败";
                            // Only the plan name is taken from a failed position here, and the
                            // default log text is the same one the add stage uses.
                            if (item1.Postion >= 0 && models.Length > item1.Postion)
                            {
                                name = models[item1.Postion].PlanName;
                            }
                            _Progress.WriteLog(EMaterialType.PLAN.GetAttachBinderData(), item1.Id.ToString(), name, item1.Code.ToString(), item1.Message);
                            Interlocked.Increment(ref _tag_);
                        }
                    }
                    List<Command> cmds = new List<Command>();
                    if (result != null && result.Length > 0)
                    {
                        // The returned plans are reloaded through PlanInfoHelper before
                        // UpdateArrayOldId builds the commands that store them locally.
                        result = PlanInfoHelper.LoadPlanInfos(_Key, result);
                        UploadSaveManager.UpdateArrayOldId(result, cmds);
                        // value is this batch's result count plus the step's current Value (-1
                        // read as 0). Example: a Value of 5 and 10 results give 15; a batch with
                        // no results keeps the previous value.
                        value = result.Length + (self.Value == -1 ? 0 : (int)self.Value);
                    }
                    // Commands run once per batch; with no results the list is empty.
                    BCommandHelper.ExCommandNoProgress(DBIndex, cmds);
                    self.Tag = _tag_;
                    self.SetValue(value);
                }
                self.SetText($"总数:{value}; 失败:{_tag_}");
            }
            catch (Exception err)
            {
                AppLogger.DefaultLog.Error(@"上传数据 - 编辑状态报错", err);
            }
        }
        /// <summary>
        /// 加载模型 - 修改状态
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="typeState"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private PlanEdit[] _LoadEntityUpdateCommon(List<long> ids, ETagType typeState)
        {
            try
            {
                // Only plans whose PlanId is in ids are read, so ids with no editor row get no
                // model, and no rows gives an empty array rather than null.
                var cmd = Sem.PlanEditor.Select(PlanEditorColumns);
                cmd.WhereBuilder = (Sem.PlanEditor.PlanId == ids.ToArray());
                var dr = cmd.ExecuteDataReader(DBIndex);//有效属性
                List<PlanEdit> pe = new List<PlanEdit>();
                foreach (var item in dr.Read())
                {
                    PlanEdit plan = new PlanEdit();
                    plan.PlatId = (long)EPlatform.SOGO;
                    plan.PlanId = item[Sem.PlanEditor.PlanId];
                    plan.PlanName = item[Sem.PlanEditor.PlanName];
                    //一般情况下预算是必须设置的，预算为0的情况表示不限预算
                    if (typeState == ETagType.NEW)
                    {
                        plan.Budget = _LoadNullDouble(item[Sem.PlanEditor.Budget], typeState);
                    }
                    else if (typeState == ETagType.UPDATE)
                    {
                        if (_BudgetDisposal(plan.PlanId.Value, item[Sem.PlanEditor.Budget]))
                        {
                            plan.Budget = _LoadNullDouble(item[Sem.PlanEditor.Budget], typeState);
                        }
                    }
                    var _exwords = ((string)item[Sem.PlanEditor.ExactNegativeWords]).Deserialize<string[]>();
                    plan.ExactNegativeWords = _exwords;
                    // Missing negative word lists become empty arrays, never null.
                    if (_exwords == null)
                    {
                        plan.ExactNegativeWords = new string[0];
                    }
                    var _words = ((string)item[Sem.PlanEditor.NegativeWords]).Deserialize<string[]>();
                    plan.NegativeWords = _words;
                    if (_words == null)
                    {
                        plan.NegativeWords = new string[0];
                    }
                    plan.Pause = _ToBool((int)item[Sem.PlanEditor.Pause]);
                    plan.PriceRatio = item[Sem.PlanEditor.PriceRatio];
                    // RegionTarget is set only when the stored text is not empty, otherwise it
                    // stays unset.
                    if (item[Sem.PlanEditor.RegionTarget].ToString() != "")
                    {
                        plan.RegionTarget = ((string)item[Sem.PlanEditor.RegionTarget]).Deserialize<List<int>>().ToArray();
                    }
                    plan.RegionType = item[Sem.PlanEditor.RegionType];
                    plan.Schedule = ((string)item[Sem.PlanEditor.Schedule]).Deserialize<SDK.Model.PlanSchedule[]>();
                    // Any JoinUnion value other than 1 is sent as "0".
                    plan.JoinUnion = (int)item[Sem.PlanEditor.JoinUnion] == 1 ? "1" : "0";
                    pe.Add(plan);
                }
                return pe.ToArray();
            }
            catch (Exception err)
            {
                AppLogger.DefaultLog.Error(@"加载模型 - 修改状态报错", err);
                return null;
            }
        }
        /// <summary>
        /// 处理预算数据
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool _BudgetDisposal(long key, double value)
        {
            // The stored budget is read from the Plan table, and the WHERE clause uses the
            // Plan.PlanId column.
            var cmd = Sem.Plan.Select(Sem.Plan.Budget);
            cmd.WhereBuilder = (Sem.Plan.PlanId == key);
            var _newValue = cmd.ExecuteScalar(DBIndex);
            // A missing stored budget reads as 0, and the values must match exactly for the result
            // to be false. Example: stored 100 and edited 100 give false, so the budget is not
            // sent; stored 100 and edited 120 give true.
            if (_newValue.ToDouble(0) == value)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 加载值
        /// </summary>
        /// <param name="value"></param>
        /// <param name="tag"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double? _LoadNullDouble(DataReaderValue value, ETagType tag)
        {
            // The raw value is read as text and parsed with a default of 0, so empty or unreadable
            // text takes the zero path.
            double _value = ((string)value).ToDouble(0);
            if (_value != 0)
            {
                return _value;
            }
            // A zero budget becomes null for a new plan, so no budget is sent, and stays 0 for an
            // update, so 0 is sent. Example: "0" gives null for NEW and 0 for UPDATE; "250" gives
            // 250 for both.
            if (tag == ETagType.NEW)
            {
                return null;
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// 加载名称
        /// </summary>
        /// <param name="ids"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Dictionary<long, string> _GetNameByIds(List<long> ids)
        {
            // Names come from the plan list table keyed by PlanId; ids with no row are left out,
            // and the caller logs "0" for them.
            var cmd = Sem.PlanList.Select(Sem.PlanList.PlanId, Sem.PlanList.PlanName);
            cmd.WhereBuilder = (Sem.PlanList.PlanId == ids.ToArray());
            var dr = cmd.ExecuteDataReader(DBIndex);
            var result = new Dictionary<long, string>();
            foreach (var item in dr.Read())
            {
                // If a PlanId appears twice, the later row's name replaces the earlier one.
                result[item[Sem.PlanList.PlanId]] = item[Sem.PlanList.PlanName];
            }
            return result;
        }
    }
}
