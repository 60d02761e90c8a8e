/*
 * Pushes locally edited SEM data for one account to the remote API and records the results in the
 * local store. UploadContent turns the requested material types into Progress steps: account, plan
 * and ad-group edits are chained one after another, and every other type becomes a creation step
 * that runs after the last of those. The plan helpers split id lists into batches sized by
 * OperManager's limits and call the remote Plan API once per batch. They write results back
 * through UploadSaveManager and keep a running error count in the step's Tag, which _UploadContent
 * uses to choose between Completed and Failure. UploadContent must set _AccountId and _DBIndex
 * before any step runs.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Prilarix.Common.Extensions;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Model;
using QuaveNor;
using QuaveNor.SEM;

namespace Prilarix.Editor.BaiduSEM.Client.Manager
{
    /// <summary>
    /// 修改内容上传
    /// </summary>
    public partial class UploadManager
    {
        /// <summary>
        /// The group that owns the steps built by UploadContent. The plan helpers write their
        /// per-item logs here, not to the step Progress they receive as a parameter of the same
        /// name.
        /// </summary>
        private ProgressGroup _Progress;

        /// <summary>
        /// 账户Id
        /// </summary>
        private long _AccountId;

        /// <summary>
        /// DBIndex
        /// </summary>
        private DBIndex _DBIndex;

        /// <summary>
        /// 上传失败的计划Id
        /// </summary>
        private List<long> _Errors = new List<long>();

        private List<long> _GroupErrors;

        private static SqlColumn[] _SelectColumns1;
        private static SqlColumn[] _SelectColumns2;
        private static SqlColumn[] _SelectColumns3;
        private static SqlColumn[] _SelectColumns4;
        private static SqlColumn[] _SelectColumns5;
        private static SqlColumn[] _SelectColumns6;
        private static SqlColumn[] _SelectColumns7;
        private static SqlColumn[] _SelectColumns8;
        private static SqlColumn[] _SelectColumns9;
        private static SqlColumn[] _SelectColumns10;
        private static SqlColumn[] _SelectColumns11;

        /// <summary>
        /// 上传内容
        /// </summary>
        public void UploadContent(ProgressGroup _Progress, long key, Dictionary<ELocalMateriayType, Dictionary<ETagType, List<long>>> value)
        {
            try
            {
                // These values are kept on the instance so that the step lambdas, which run later
                // from RunAsync, share the same group, account and table index.
                this._Progress = _Progress;
                this._AccountId = key;
                // The table index comes from the account key and decides which local tables every
                // later read and save uses.
                this._DBIndex = DBKeyHelper.GetTableIndex(FlagHelper.Account, key);

                Progress _AccountProgress = null;
                Progress _PlanProgress = null;
                Progress _GroupProgress = null;
                if (value.ContainsKey(ELocalMateriayType.Account))
                {
                    // Unlike the plan and ad-group steps, the account step is not added to the
                    // group's children; it is reached only as the group's first step, set up
                    // further down.
                    _AccountProgress = new Progress("账户修改", null);
                    _AccountProgress.StartRunFunction = (cProgress, noans) =>
                    {
                        return UploadAccount(cProgress, noans);
                    };
                }
                if (value.ContainsKey(ELocalMateriayType.Plan))
                {
                    _PlanProgress = new Progress("计划修改", null);
                    _PlanProgress.StartRunFunction = (cProgress, noans) =>
                    {
                        // The value map is captured here, so the plan step reads the plan tag
                        // lists only when it actually runs.
                        return UpdatePlan(cProgress, noans, value[ELocalMateriayType.Plan]);
                    };
                    // When both exist, the plan step runs after the account step.
                    if (_AccountProgress != null)
                    {
                        _AccountProgress.SetNext(_PlanProgress);
                    }
                    _Progress.AddChild(_PlanProgress);
                }
                if (value.ContainsKey(ELocalMateriayType.AdGroup))
                {
                    _GroupProgress = new Progress("单元修改", null);
                    _GroupProgress.StartRunFunction = (cProgress, noans) =>
                    {
                        return UpdateGroup(cProgress, noans, value[ELocalMateriayType.AdGroup]);
                    };
                    // Ad-group edits follow the plan step, or follow the account step directly
                    // when there are no plan edits. The order is therefore always account, plan,
                    // ad group, with any missing link skipped.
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

                // Account, Plan and AdGroup already have their own chained steps, so only the other keys
                // become "new item" steps.
                foreach (var item in value.Keys)
                {
                    // Every other key becomes its own creation step. The step label adds the
                    // type's binder text, and the key is cast to EMaterialType for UploadItem.
                    if (item == ELocalMateriayType.Account || item == ELocalMateriayType.Plan || item == ELocalMateriayType.AdGroup)
                    {
                        continue;
                    }
                    Progress ItemProgress = new Progress("新建" + item.GetAttachBinderData(), null);
                    ItemProgress.StartRunFunction = (cProgress, noans) =>
                    {
                        return UploadItem(cProgress, noans, (EMaterialType)item);
                    };
                    _Progress.AddChild(ItemProgress);
                    _Children.Add(ItemProgress);
                }

                // The earliest step in the account, plan, ad-group order is marked First and
                // started by the group; the rest run through SetNext.
                if (_AccountProgress != null)
                {
                    _AccountProgress.Level = ProgressLevel.First;
                    _Progress.SetStartRunFunction((cProgress, noans) =>
                    {
                        return _AccountProgress.Execute(cProgress);
                    });
                }
                else if (_PlanProgress != null)
                {
                    _PlanProgress.Level = ProgressLevel.First;
                    _Progress.SetStartRunFunction((cProgress, noans) =>
                    {
                        return _PlanProgress.Execute(cProgress);
                    });
                }
                else if (_GroupProgress != null)
                {
                    _GroupProgress.Level = ProgressLevel.First;
                    _Progress.SetStartRunFunction((cProgress, noans) =>
                    {
                        return _GroupProgress.Execute(cProgress);
                    });
                }

                // All creation steps hang off the last chained step. Example: keys Account and
                // Keyword give the account step followed by the keyword step; keys Plan, AdGroup
                // and Keyword give plan, then ad group, then keyword.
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
                    // With no account, plan or ad-group edits, the group runs the creation steps
                    // one by one itself and reports Completed without looking at their results.
                    _Progress.SetStartRunFunction((cProgress, noans) =>
                    {
                        foreach (var item in _Children)
                        {
                            item.Execute(cProgress);
                        }
                        return ProgressState.Completed;
                    });
                }

                // Starts the chain without waiting for it. Outcomes of the steps come back through
                // their ProgressState; an exception while building the chain is only logged.
                _Progress.RunAsync();
            }
            catch (Exception ex)
            {
                LogHelper.Or.Error(BaiduSemNamespace.UploadManager_UploadContent, ex);
            }
        }

        /// <summary>
        /// 修改账户
        /// </summary>
        private ProgressState UploadAccount(Progress _Progress, IProgress noans)
        {
            try
            {
                // A cancelled run stops before any remote call is made.
                if (_Progress.IsCancel)
                {
                    return ProgressState.UserCancel;
                }

                QuaveNor.Model.AccountEdit value = GetAccountEdit();

                // GetAccountEdit returns null only when reading or parsing the local edit threw.
                // That case is reported as Completed, so nothing is sent.
                if (value == null)
                {
                    return ProgressState.Completed;
                }

                _Progress.ValueType = ProgressValueType.Count;
                _Progress.MinInterval = -1;

                // The local save runs only after the remote edit succeeds, because &&
                // short-circuits. Both must succeed for the step to report Completed.
                if (QuaveNor.SEM.Account.Edit(this._AccountId.GetAuth(), value).Status == EStatus.Success &&
                    UploadSaveManager.SaveAccount(_DBIndex))
                {
                    _Progress.InvokeProgressEvent(new ProgressNotice { Text = BaiduSemNamespace.UploadManager_UploadAccount_账户_已修改 });
                    return ProgressState.Completed;
                }

                _Progress.InvokeProgressEvent(new ProgressNotice { Text = BaiduSemNamespace.UploadManager_UploadAccount_账户修改_更新失败 });

                return ProgressState.Failure;
            }
            catch (Exception ex)
            {
                LogHelper.Or.Error(BaiduSemNamespace.UploadManager_UploadAccount_修改账户___Exception, ex);
                return ProgressState.Failure;
            }
        }

        /// <summary>
        /// 获取修改账户
        /// </summary>
        private QuaveNor.Model.AccountEdit GetAccountEdit()
        {
            try
            {
                var reader = Sem.AccountEditor.Select().ExecuteDataReader(_DBIndex);
                var edit = new QuaveNor.Model.AccountEdit();
                edit.AccountId = this._AccountId;
                var items = reader.Read();
                // Each row overwrites the same fields, so with several rows the last one wins.
                // With no rows, the result carries only AccountId and default values.
                foreach (var item in items)
                {
                    edit.Budget = (double?)item[Sem.AccountEditor.Budget];
                    // RegionTarget and ExcludeIp are stored as JSON text and deserialized into
                    // arrays here. A parse failure lands in the catch and yields null.
                    edit.RegionTarget = MyJson.Deserialize<int[]>((string)item[Sem.AccountEditor.RegionTarget]);
                    edit.ExcludeIp = MyJson.Deserialize<string[]>((string)item[Sem.AccountEditor.ExcludeIp]);
                    edit.BudgetType = (int?)item[Sem.AccountEditor.BudgetType];
                    edit.PlatId = 0;
                }
                return edit;
            }
            catch (Exception ex)
            {
                LogHelper.Or.Error(BaiduSemNamespace.UploadManager_GetAccountEdit___Exception, ex);
            }
            return null;
        }

        /// <summary>
        /// 上传数据
        /// </summary>
        private ProgressState _UploadContent(Progress _Progress, IProgress noans, Dictionary<ETagType, List<long>> value)
        {
            try
            {
                // A null or empty map means there is nothing to upload for this type, and that
                // counts as success.
                if (value == null || value.Count == 0)
                {
                    return ProgressState.Completed;
                }
                if (_Progress.IsCancel)
                {
                    return ProgressState.UserCancel;
                }
                int totalValue = 0;

                // The total is the sum of all tag lists, with a null list counting as zero. For
                // example, 3 deletes and 2 adds give a total of 5, which the helpers advance
                // toward.
                foreach (var item in value)
                {
                    totalValue += item.Value?.Count ?? 0;
                }

                _Progress.ValueType = ProgressValueType.Count;
                _Progress.MinInterval = -1;

                _Progress.SetTotalValue(totalValue);

                // Deletes run first, then adds, then edits. Each helper starts from the current
                // Value and Tag, so counts accumulate across all three.
                if (value.TryGetValue(ETagType.Del, out List<long> _Delete))
                {
                    UploadDelete(_Progress, _Delete);
                }
                if (value.TryGetValue(ETagType.Add, out List<long> _Add))
                {
                    UploadAdd(_Progress, _Add);
                }
                if (value.TryGetValue(ETagType.Edit, out List<long> _Edit))
                {
                    UploadEdit(_Progress, _Edit);
                }

                if (_Progress.IsCancel)
                {
                    return ProgressState.UserCancel;
                }
                else if (MyConvert.ToInt(_Progress.Tag) > 0)
                {
                    return ProgressState.Failure;
                }
                else
                {
                    return ProgressState.Completed;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Or.Error(BaiduSemNamespace.UploadManager_UploadAccount_修改账户___Exception, ex);
                return ProgressState.Failure;
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        private void UploadDelete(Progress _Progress, List<long> value)
        {
            try
            {
                if (_Progress.IsCancel)
                {
                    return;
                }
                // Ids are split into batches no larger than the plan delete limit returned by
                // OperManager.
                List<List<long>> Limit_enumerable = ListSplitHelper<long>.SplitByCount(value, OperManager.GetQuantityLimit(Prilarix.Common.EPlatform.Baidu, EMaterialType.Plan, EOperationType.Delete));
                Auth auth = this._AccountId.GetAuth();
                // A Value of -1 means nothing has been counted yet, so counting starts at 0;
                // otherwise it continues from what earlier helpers set.
                int value_ = _Progress.Value == -1 ? 0 : (int)_Progress.Value;
                int Error = MyConvert.ToInt(_Progress.Tag);
                foreach (var item in Limit_enumerable)
                {
                    if (_Progress.IsCancel)
                    {
                        return;
                    }
                    var result1 = QuaveNor.SEM.Plan.Delete(auth,new QuaveNor.SEM.Model.PlanDelete() { PlanIds = item.ToArray() });
                    // QueryValue maps each id in the batch to the text used as the plan name in
                    // failure logs.
                    var Lisss = QueryValue(item);
                    List<long> NotExists = new List<long>();

                    if (result1.Fails != null)
                    {
                        foreach (var Error1 in result1.Fails)
                        {
                            // Failures with these two codes are not logged. Their ids join the
                            // successful ones, so the matching local rows are cleared as well.
                            if (Error1.Code == 90111 || Error1.Code == 90115)
                            {
                                NotExists.Add(Error1.Id.Value);
                                continue;
                            }
                            this._Progress.WriteLog(EMaterialType.Plan.GetAttachBinderData(), Error1.Id.ToString(), Lisss[Error1.Id.Value], Error1.Code.ToString(), Error1.Message);
                        }
                    }
                    int SuccessCount = 0;
                    List<long> SuccessList = new List<long>();
                    if (result1.Datas != null && result1.Datas.Length > 0)
                    {
                        SuccessList = result1.Datas.Select(a => a.Id).ToList();
                    }
                    if (NotExists.Count > 0)
                    {
                        SuccessList.AddRange(NotExists);
                    }
                    if (SuccessList.Count > 0)
                    {
                        // The count used for progress is the number the local store reports as
                        // updated, not the number the API returned.
                        SuccessCount = UploadSaveManager.Delete_StateZero(_DBIndex, SuccessList);
                    }

                    value_ += SuccessCount;
                    // Example: a batch of 100 with 95 deleted, 3 failing with those codes and 2
                    // other failures gives a success list of 98. If all 98 local rows update,
                    // Value grows by 98 and Error by 2.
                    Error += item.Count - SuccessCount;
                    _Progress.Tag = Error;
                    _Progress.SetValue(value_);
                    _Progress.SetText(string.Format(BaiduSemNamespace.UploadManager_UploadDelete__0___1___错误__2__, value_, Error));
                }
            }
            catch (Exception ex)
            {
                LogHelper.Or.Error(BaiduSemNamespace.UploadManager_UploadAccount_修改账户___Exception, ex);
                // An exception adds only one error, whatever the batch size, and the remaining
                // batches are skipped.
                _Progress.Tag = MyConvert.ToInt(_Progress.Tag) + 1;
            }
        }


        /// <summary>
        /// 新增
        /// </summary>
        private void UploadAdd(Progress _Progress, List<long> value)
        {
            try
            {
                if (value == null || value.Count == 0)
                {
                    return;
                }
                if (_Progress.IsCancel)
                {
                    return;
                }
                List<List<long>> Limit_enumerable = ListSplitHelper<long>.SplitByCount(value, OperManager.GetQuantityLimit(Prilarix.Common.EPlatform.Baidu, EMaterialType.Plan, EOperationType.Add));
                int value_ = _Progress.Value == -1 ? 0 : (int)_Progress.Value;
                int Error = MyConvert.ToInt(_Progress.Tag);
                foreach (var item in Limit_enumerable)
                {
                    if (_Progress.IsCancel)
                    {
                        return;
                    }
                    // LoadUpload_Plan builds the add payloads for the batch. On null, every id in
                    // the batch is logged as an error and put in _Errors, and all later batches
                    // are skipped.
                    var EditContent = LoadUpload_Plan(item, ETagType.Add);
                    if (EditContent == null)
                    {
                        foreach (long item1 in item)
                        {
                            Interlocked.Increment(ref Error);
                            _Progress.Tag = Error;
                            this._Errors.Add(item1);
                            this._Progress.WriteLog(EMaterialType.Plan.GetAttachBinderData(), item1.ToString(), BaiduSemNamespace.UploadManager__UploadAdd_添加页面_未查询到资源, BaiduSemNamespace.UploadManager__UploadAdd_RunTimeError, "");
                        }
                        _Progress.SetText(string.Format(BaiduSemNamespace.UploadManager_UploadDelete__0___1___错误__2__, value_, Error));
                        return;
                    }
                    var result1 = QuaveNor.SEM.Plan.Add(this._AccountId.GetAuth(), EditContent);
                    var item2 = result1.Datas;
                    if (result1.Fails != null)
                    {
                        foreach (var Error1 in result1.Fails)
                        {
                            string PlanName = BaiduSemNamespace.UploadManager__UploadAdd_空计划名称;
                            // Postion indexes the payload array. When it is out of range, the
                            // placeholder name stays and no plan id is added to _Errors.
                            if (EditContent.Length > Error1.Postion)
                            {
                                PlanName = EditContent[Error1.Postion].PlanName;
                                _Errors.Add(EditContent[Error1.Postion].PlanId.Value);
                            }
                            this._Progress.WriteLog(EMaterialType.Plan.GetAttachBinderData(), Error1.Id?.ToString() ?? BaiduSemNamespace.UploadManager__UploadAdd_数据未创建, PlanName, Error1.Code.ToString(), Error1.Message);
                            Interlocked.Increment(ref Error);
                        }
                    }

                    // i walks the payloads and j walks the returned data, and j only advances for
                    // payloads not in _Errors. Returned items must therefore come back in payload
                    // order with the failed ones left out. Example: payloads A, B, C with B
                    // failing give data A', C'; A pairs with A', B is skipped, and C pairs with
                    // C'.
                    for (int i = 0, j = 0; i < EditContent.Length; i++)
                    {
                        // _Errors lives on the instance, so ids that failed in earlier batches or
                        // calls are skipped here too.
                        if (!_Errors.Exists(eitem => eitem == EditContent[i].PlanId.Value))
                        {
                            // Saves the remote plan id and name against the local plan id.
                            UploadSaveManager.Save_Status0(_DBIndex, EditContent[i].PlanId.Value, item2[j].PlanId.Value, EditContent[i].PlanName);
                            value_++;

                            j++;
                        }
                    }

                    // Tag is written after each batch, so _UploadContent and the later helpers see
                    // the running error total.
                    _Progress.Tag = Error;
                    _Progress.SetValue(value_);
                }
                _Progress.SetText(string.Format(BaiduSemNamespace.UploadManager_UploadDelete__0___1___错误__2__, value_, Error));
            }
            catch (Exception ex)
            {
                LogHelper.Or.Error(BaiduSemNamespace.UploadManager_UploadAdd_添加页面_Error, ex);
                _Progress.Tag = MyConvert.ToInt(_Progress.Tag) + 1;
            }
        }

        /// <summary>
        /// 编辑
        /// </summary>
        private void UploadEdit(Progress _Progress, List<long> value)
        {
            try
            {
                if (value == null || value.Count == 0)
                {
                    return;
                }
                if (_Progress.IsCancel)
                {
                    return;
                }
                List<List<long>> Limit_enumerable = ListSplitHelper<long>.SplitByCount(value, OperManager.GetQuantityLimit(Prilarix.Common.EPlatform.Baidu, EMaterialType.Plan, EOperationType.Put));
                int Error = MyConvert.ToInt(_Progress.Tag);
                int value_ = _Progress.Value == -1 ? 0 : (int)_Progress.Value;
                foreach (var item in Limit_enumerable)
                {
                    if (_Progress.IsCancel)
                    {
                        return;
                    }
                    // LoadEdit_Plan builds the edit payloads. On null, every id in the batch is
                    // counted and logged as an error and the remaining batches are skipped; unlike
                    // adds, these ids are not put in _Errors.
                    QuaveNor.Model.PlanEdit[] EditContent = LoadEdit_Plan(item, ETagType.Edit);
                    if (EditContent == null)
                    {
                        foreach (long item1 in item)
                        {
                            Interlocked.Increment(ref Error);
                            _Progress.Tag = Error;
                            this._Progress.WriteLog(EMaterialType.Plan.GetAttachBinderData(), item1.ToString(), BaiduSemNamespace.UploadManager__UploadAdd_添加页面_未查询到资源, BaiduSemNamespace.UploadManager__UploadAdd_RunTimeError, "");
                        }
                        _Progress.SetText(string.Format(BaiduSemNamespace.UploadManager_UploadDelete__0___1___错误__2__, value_, Error));
                        return;
                    }
                    var result1 = QuaveNor.SEM.Plan.Edit(this._AccountId.GetAuth(), EditContent);

                    if (result1.Fails != null)
                    {
                        foreach (var Error1 in result1.Fails)
                        {
                            string PlanName = BaiduSemNamespace.UploadManager__UploadAdd_空计划名称;

                            // Postion indexes the payload array to recover the plan name for the
                            // log.
                            if (EditContent.Length > Error1.Postion)
                            {
                                PlanName = EditContent[Error1.Postion].PlanName;
                            }
                            this._Progress.WriteLog(EMaterialType.Plan.GetAttachBinderData(), Error1.Id?.ToString() ?? BaiduSemNamespace.UploadManager__UploadAdd_数据未创建, PlanName, Error1.Code.ToString(), Error1.Message);
                            Interlocked.Increment(ref Error);
                        }
                    }
                    if (result1.Datas != null && result1.Datas.Length > 0)
                    {
                        // Only the ids the API returned as edited are marked as accepted in the
                        // local store.
                        List<long> ids = result1.Datas.Select(a => a.PlanId).ToList().ConvertAll(a=>a.Value);
                        UploadSaveManager.UpdateBaiduOk(_DBIndex, ids);
                        // Value is rebuilt from the stored progress on each batch, because the
                        // previous SetValue already holds the earlier counts. For example, a
                        // progress of 5 and 10 returned ids give 15.
                        value_ = ids.Count + (_Progress.Value == -1 ? 0 : (int)_Progress.Value);

                    }
                    _Progress.Tag = Error;
                    _Progress.SetValue(value_);
                }
                _Progress.SetText(string.Format(BaiduSemNamespace.UploadManager_UploadDelete__0___1___错误__2__, value_, Error));
            }
            catch (Exception ex)
            {
                LogHelper.Or.Error(BaiduSemNamespace.UploadManager_UploadEdit_修改页面__2, ex);
                // An exception counts as a single error, however many ids were left in the batch.
                _Progress.Tag = MyConvert.ToInt(_Progress.Tag) + 1;
            }
        }
    }
}
