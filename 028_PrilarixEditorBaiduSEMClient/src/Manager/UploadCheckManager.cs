/*
 * Runs a pre-upload check of one account's promotion materials: it reads tag records from the
 * account's table, sorts each record into passed or failed by its local status and repeat status,
 * and collects the passed IDs by material type and tag. Check picks one of two set-ups. Both build
 * a chain of Progress steps under the given ProgressGroup and then start the group, and most steps
 * work through batches of IDs in parallel. Plan steps run before group steps, and group steps
 * before other types, because failed plans and groups with the Error tag are stored in shared bags
 * that later steps read to fail their children. Failures are written to the step's log through
 * WriteError, and passes go into the shared result that GetResult returns.
 */
using Prilarix.Common;
using static Prilarix.Data.V3.Sem;
using Prilarix.Common.Extensions;
using EnumExtensions = Prilarix.Common.Extensions.EnumExtensions;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Client.Controls;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Model;
using QuaveNor;
using QuaveNor.SEM;
using QuaveNor.SEM.Model;
using log4net;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Prilarix.Editor.BaiduSEM.Client.Manager
{    
    /// <summary>
    /// 审核预处理管理器
    /// </summary>
    public class UploadCheckManager
    {
        #region 字段
        /// <summary>
        /// Maps material type to tag to the IDs that passed a check. Only _AddType writes to it,
        /// and it does so under a lock on this dictionary, because the plain inner lists are
        /// appended to from parallel batches.
        /// </summary>
        private ConcurrentDictionary<ELocalMateriayType, ConcurrentDictionary<ETagType, List<long>>> _result
            = new ConcurrentDictionary<ELocalMateriayType, ConcurrentDictionary<ETagType, List<long>>>();

        /// <summary>
        /// Account ID parsed from the group's Tag in the constructor.
        /// </summary>
        private long _AccountId;
        /// <summary>
        /// The group that owns every step built by CheckNormal and CheckComplex; each Check call
        /// adds its steps to it and starts it.
        /// </summary>
        private ProgressGroup _Group;
        /// <summary>
        /// Table index for this account. Every query and name lookup in the class runs against it.
        /// </summary>
        private DBIndex _dBIndex;
        #endregion
        #region 构造函数
        /// <summary>
        /// The group's Tag must hold the account ID. It is converted once here, and the table index
        /// is derived from it, so one manager serves one account.
        /// </summary>
        public UploadCheckManager(ProgressGroup aGroup)
        {
            _Group = aGroup;
            _AccountId = MyConvert.ToLong(aGroup.Tag);
            // Computed once and reused by all checks, so a manager cannot switch accounts after
            // construction.
            _dBIndex = DBKeyHelper.GetTableIndex(0, _AccountId);
        }
        #endregion

        #region 方法
        #region 最外部调用方法
        /// <summary>
        /// 审核方法
        /// </summary>
        /// <param name="aMaterialIds">可能含有相同的id数据</param>
        /// <param name="aDataType"></param>
        /// <param name="aIsChildren">自动检索子类</param>
        public void Check(List<long> aMaterialIds,ELocalMateriayType aDataType, bool aIsChildren = false)
        {
            try
            {
                // Account, plan and group checks first have to find which child material types
                // exist and order their steps, so they go through CheckComplex. Every other type
                // goes through CheckNormal, which has a fixed three-step chain.
                if (aDataType == ELocalMateriayType.Account || aDataType == ELocalMateriayType.Plan || aDataType == ELocalMateriayType.Group)
                {
                    CheckComplex(aMaterialIds, aDataType, aIsChildren);
                }
                else
                {
                    CheckNormal(aMaterialIds, aDataType);
                }
            }
            catch (Exception ex)
            {
                MyLog.Instance.Error("检查任务创建失败:", ex);
            }                       
        }

        /// <summary>
        /// 简单对象检查
        /// </summary>
        /// <param name="aMaterialIds"></param>
        /// <param name="aDataType"></param>
        private void CheckNormal(List<long> aMaterialIds, ELocalMateriayType aDataType)
        {
            try
            {
                //检查进度
                Progress _checkPlan = new Progress("检查素材状态", null);
                // The chain is: plan status of the materials, then group status, then the
                // materials themselves.
                Progress task = new Progress("创波配置", null);
                Progress _contentTask = new Progress("检查" + EnumExtensions.GetAttachBinderData(aDataType), null);
                // This order matters. The plan step fills _ErrorPlanID and the group step fills
                // _ErrorGroupID before the content step reads them to fail children of failed
                // parents.
                _checkPlan.SetNext(task);
                task.SetNext(_contentTask);
                // Registers the three steps as children of the group so that they are shown under
                // it.
                _Group.SetChild(_checkPlan, task, _contentTask);
                
                _checkPlan.StartRunFunction = (task2, p) => //检查
                {
                    // CheckPlan reads the plan IDs of the given materials and then checks those
                    // plans.
                    return CheckPlan(task2, p, aMaterialIds, aDataType);
                };
                task.StartRunFunction = (task2, p) => //创波
                {
                    // CheckGroup reads the group IDs of the given materials and then checks those
                    // groups.
                    return CheckGroup(task2, p, aMaterialIds, aDataType);
                };
                _contentTask.StartRunFunction = (task2, p) =>//内容
                {
                    // Current type and query type are the same, so CheckComplexData filters on the
                    // material IDs themselves.
                    return CheckComplexData(task2, p, aDataType, aDataType, aMaterialIds);
                };
                _Group.StartRunFunction = (parent) => //赋值
                {
                    // Starting the group runs only the first step. The other two are reached
                    // through SetNext.
                    _checkPlan.Run();
                };
                _Group.RunAsync();
            }
            catch (Exception ex)
            {
                MyLog.Instance.Error("检查任务创建失败:", ex);
            }
        }
        /// <summary>
        /// 复杂对象检测
        /// </summary>
        /// <param name="aMaterialIds"></param>
        /// <param name="aDataType"></param>
        /// <param name="aIsChildren"></param>
        private void CheckComplex(List<long> aMaterialIds, ELocalMateriayType aDataType, bool aIsChildren)
        {
            try
            {
                // 获取计划下属的数据类型
                ConcurrentBag<int> _Bag = new ConcurrentBag<int>();
                // For an account, every non-zero data type in the table is collected, without
                // filtering by the given IDs.
                if (aDataType == ELocalMateriayType.Account)
                {
                    // 查询备下属的物料
                    Command _Com = Tag._.Select(Tag._.DataTypes);
                    // Grouping by DataTypes gives one row for each distinct type.
                    _Com.Group = new GroupBy(new Column[] { Tag._.DataTypes });
                    foreach (var item in _Com.ExecuteDataReader(_dBIndex).Read())
                    {
                        int _DataType = (int)item[Tag._.DataTypes];
                        // Rows of type 0 are skipped, so no step is made for them.
                        if (_DataType == 0)
                        {
                            continue;
                        }
                        _Bag.Add(_DataType);
                    }                        
                }
                else
                {
                    // For a plan or group, the IDs are split into batches by AppConfig.TaskCount
                    // and the batches are queried in parallel. The ConcurrentBag gathers types
                    // from all batches without a lock.
                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(aMaterialIds, AppConfig.TaskCount), (ids) =>
                    {
                        try
                        {
                            // The base match is the given IDs, restricted to the given type.
                            WhereBuilder _Where = Tag._.Id == ids.ToArray();
                            _Where.And(Tag._.DataTypes == (int)aDataType);
                            // With aIsChildren, records of any other type that sit under the given
                            // plans or groups are added through Or, so their types also get steps.
                            if (aIsChildren && aDataType == ELocalMateriayType.Plan)
                            {
                                _Where.Or(Tag._.PlanID == ids.ToArray() & Tag._.DataTypes != (int)aDataType);
                            }
                            if (aIsChildren && aDataType == ELocalMateriayType.Group)
                            {
                                _Where.Or(Tag._.GroupID == ids.ToArray() & Tag._.DataTypes != (int)aDataType);
                            }
                            Command _Com = Tag._.Select(Tag._.DataTypes);
                            _Com.WhereBuilder = _Where;
                            _Com.Group = new GroupBy(new Column[] { Tag._.DataTypes });
                            foreach (var item in _Com.ExecuteDataReader(_dBIndex).Read())
                            {
                                int _DataType = (int)item[Tag._.DataTypes];
                                if (_DataType == 0)
                                {
                                    continue;
                                }
                                _Bag.Add(_DataType);
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failed batch is logged, and only the types it would have found are
                            // lost. The other batches go on.
                            MyLog.Instance.Error("检查任务创建失败:", ex);
                        }
                    });
                }

                //进度总信息模块
                Progress _PlanProgress = null;
                Progress _GroupProgress = null;
                List<Progress> _Children = new List<Progress>();
                // Distinct leaves one step per type, even when several batches reported the same
                // type.
                foreach (int item in _Bag.ToList().Distinct().ToList())
                {                    
                    ELocalMateriayType _Type = (ELocalMateriayType)item;
                    Progress _TypeProgress = new Progress("检查" + EnumExtensions.GetAttachBinderData(_Type), null);
                    _TypeProgress.StartRunFunction = (task, p) =>
                    {
                        // _Type is declared inside the loop, so each lambda keeps its own type and
                        // not the last one.
                        return CheckComplexData(task, p, _Type, aDataType, aMaterialIds);
                    };
                    _Group.AddChild(_TypeProgress);
                    // Plan and group steps are held back so they can head the chain. All other
                    // types go into _Children.
                    if (_Type == ELocalMateriayType.Plan)
                    {
                        _PlanProgress = _TypeProgress;
                    }
                    else if (_Type == ELocalMateriayType.Group)
                    {
                        _GroupProgress = _TypeProgress;
                    }
                    else
                    {
                        _Children.Add(_TypeProgress);
                    }                    
                }
                // With a plan step, it runs first. The group step follows it, and all other types
                // follow the group step (or the plan step when there is no group step), since
                // SetNext takes an array.
                if (_PlanProgress != null)
                {
                    _PlanProgress.Level = ProgressLevel.Warn;
                    _Group.StartRunFunction = (parent) =>
                    {
                        _PlanProgress.RunAsync();
                    };
                    if (_GroupProgress != null)
                    {
                        _PlanProgress.SetNext(_GroupProgress);
                        if (_Children.Count > 0)
                        {
                            _GroupProgress.SetNext(_Children.ToArray());
                        }
                    }
                    // There is no group step here, so the other types follow the plan step
                    // directly.
                    if (_GroupProgress == null && _Children.Count > 0)
                    {
                        _PlanProgress.SetNext(_Children.ToArray());
                    }

                }
                else if (_GroupProgress != null)
                {
                    // With no plan step, the group step heads the chain and the other types follow
                    // it.
                    _GroupProgress.Level = ProgressLevel.Warn;
                    _Group.StartRunFunction = (parent) =>
                    {
                        _GroupProgress.RunAsync();
                    };
                    if (_Children.Count > 0)
                    {
                        _GroupProgress.SetNext(_Children.ToArray());
                    }
                }
                else if (_Children.Count > 0)
                {
                    // With neither plan nor group steps, nothing has to finish first, so all type
                    // steps start together.
                    _Group.StartRunFunction = (parent) =>
                    {
                        foreach (var item in _Children)
                        {
                            item.RunAsync();
                        }                        
                    };
                }                
                else
                {
                    // No types were found. A single step reports that no promotion data was
                    // detected and succeeds, so the group still runs to an end.
                    Progress _NoneProgress = new Progress("检查" + EnumExtensions.GetAttachBinderData(aDataType), null);
                    _NoneProgress.StartRunFunction = (task, p) => { task.SetText("未检测到有推广数据"); return ProgressState.Success; };
                    _Group.AddChild(_NoneProgress);
                    _Group.StartRunFunction = (parent) =>
                    {
                        _NoneProgress.RunAsync();
                    };
                }
                // Starts the group, which calls the StartRunFunction chosen above.
                _Group.RunAsync();
            }
            catch (Exception ex)
            {
                MyLog.Instance.Error("检查任务创建失败:", ex);
            }
        }


        /// <summary>
        /// Returns the dictionary itself, not a copy. It holds only what the steps have added so
        /// far.
        /// </summary>
        public ConcurrentDictionary<ELocalMateriayType, ConcurrentDictionary<ETagType, List<long>>> GetResult()
        {
            return _result;
        }
        #endregion

        #region 执行方法
        #region 检测数据是否有各项数据 
        private List<long> Defaults()
        {
            List<long> result = new List<long>();
            foreach (var item in Enum.GetValues(typeof(ELocalMateriayType)))
            {
                result.Add((int)item);
            }
            return result;
        }
        /// <summary>
        /// 统一检测方法
        /// </summary>
        /// <param name="task"></param>
        /// <param name="parent"></param>
        /// <param name="aCurrentType">实际类型</param>
        /// <param name="aDataType">在查询条件中返回的数据类型</param>
        /// <param name="aMaterialIds"></param>
        /// <returns></returns>
        private ProgressState CheckComplexData( Progress task, 
                                                IProgress parent,
                                                ELocalMateriayType aCurrentType,
                                                ELocalMateriayType aDataType,
                                                List<long> aMaterialIds)
        {
            // Exceptions inside a batch are caught per batch. Only an error outside the batches
            // makes this step return Fail.
            try
            {
                // Progress is shown as counts. The text is set through UpdateProgressText and at
                // the end of each batch.
                task.ValueType = ProgressValueType.Count;
                task.MinInterval = -1;
                // aMaterialIds are split into batches by AppConfig.TaskCount. Each batch runs its
                // own query in parallel.
                List<List<long>> _GroupId = ListSplitHelper<long>.SplitByCount(aMaterialIds, AppConfig.TaskCount);
                int _ErrorCount = 0;
                int _SuccessCount = 0;
                Parallel.ForEach(_GroupId, (ids) =>
                {
                    try
                    {
                        WhereBuilder _Where = Tag._.DataTypes == (int)aCurrentType;
                        // If the types are the same, the IDs are the records themselves. Otherwise
                        // they are parent IDs: with aDataType Plan the records under those plans
                        // are read, and with Group those under the groups. For any other
                        // aDataType, such as Account, only the type condition applies.
                        if (aCurrentType == aDataType)
                        {
                            _Where.And(Tag._.Id == ids.ToArray());
                        }
                        else
                        {
                            if (aDataType == ELocalMateriayType.Plan)
                            {
                                _Where.And(Tag._.PlanID == ids.ToArray());
                            }
                            if (aDataType == ELocalMateriayType.Group)
                            {
                                _Where.And(Tag._.GroupID == ids.ToArray());
                            }
                        }
                        Command _Com = Tag._.Select();
                        _Com.WhereBuilder = _Where;
                        DataReader _Reader = _Com.ExecuteDataReader(_dBIndex);
                        // 检测计划是否有问题
                        int _ReadCount = 0;
                        foreach (var item in _Reader.Read())
                        {
                            Interlocked.Increment(ref _ReadCount);
                            // 状态错误
                            string _ErrorStatus = (string)item[Tag._.LocalStatus];
                            // Tags and RepeatStatus are read as strings and parsed with
                            // MyConvert.ToInt, with 0 given as the default.
                            int _ErrorCode = MyConvert.ToInt((string)item[Tag._.Tags], 0);
                            int _ErrorRepeat = MyConvert.ToInt((string)item[Tag._.RepeatStatus], 0);
                            ETagType _Tag = (ETagType)_ErrorCode;
                            // 检查一下错误信息，如果错误则记录信息
                            if (!string.IsNullOrEmpty(_ErrorStatus) || _ErrorRepeat != 0)
                            {
                                Interlocked.Increment(ref _ErrorCount);
                                // Failed plans and groups with the Error tag are remembered, so
                                // records checked later under them can be failed too. This relies
                                // on the plan and group steps running first.
                                if (aCurrentType == ELocalMateriayType.Plan && _Tag == ETagType.Error)
                                {
                                    _ErrorPlanID.Add((long)item[Tag._.Id]);
                                }
                                if (aCurrentType == ELocalMateriayType.Group && _Tag == ETagType.Error)
                                {
                                    _ErrorGroupID.Add((long)item[Tag._.Id]);
                                }
                                UpdateProgressText(task, _SuccessCount, _ErrorCount, ref _ReadCount);
                                this.WriteError(task, aCurrentType, (long)item[Tag._.Id], _ErrorStatus, _ErrorRepeat);
                            }
                            else
                            {
                                // 计划上有错误被自动错误的推广组或计划关键词
                                if (_Tag == ETagType.Error)
                                {
                                    long _BasePlanID = (long)item[Tag._.PlanID];
                                    long _BaseGroupID = (long)item[Tag._.GroupID];
                                    if (_ErrorPlanID.Contains(_BasePlanID) || _ErrorGroupID.Contains(_BaseGroupID))
                                    {
                                        WriteError(task, aCurrentType, (long)item[Tag._.Id], _ErrorStatus, _ErrorRepeat, "父类错误，子类不执行上传");
                                        Interlocked.Increment(ref _ErrorCount);
                                        UpdateProgressText(task, _SuccessCount, _ErrorCount, ref _ReadCount);
                                        continue;
                                    }
                                }
                                //状态正确
                                Interlocked.Increment(ref _SuccessCount);
                                _AddType(aCurrentType,_Tag, (long)item[Tag._.Id]);
                                UpdateProgressText(task, _SuccessCount, _ErrorCount, ref _ReadCount);
                            }
                        }
                        // At the end of each batch the text is set under a lock on the step. It
                        // shows the totals counted so far across all batches.
                        lock (task)
                        {
                            task.SetText(string.Format("审核成功{0}个,失败{1}个", _SuccessCount, _ErrorCount));
                        }
                    }
                    catch (Exception ex)
                    {
                        MyLog.Instance.Error("检查计划状态失败:", ex);
                    }
                });
                // Success is returned no matter how the batches ended, since batch errors are only
                // logged.
                return ProgressState.Success;
            }
            catch (Exception ex)
            {
                MyLog.Instance.Error("检查计划状态失败:", ex);
                return ProgressState.Fail;
            }
        }

        /// <summary>
        /// 每处理一批数据刷新一次进度文字
        /// </summary>
        /// <param name="aTask"></param>
        /// <param name="aSuccessCount"></param>
        /// <param name="aErrorCount"></param>
        /// <param name="aReadCount"></param>
        private void UpdateProgressText(Progress aTask, int aSuccessCount, int aErrorCount, ref int aReadCount)
        {
            // Refreshes only when the batch's read count reaches exactly AppConfig.TaskCount, then
            // resets the count. With TaskCount 200, the text is refreshed after records 200, 400
            // and 600 of a batch, and any remainder is left for the caller's final update.
            lock (aTask)
            {
                if (aReadCount != AppConfig.TaskCount)
                {
                    return;
                }
                // The counts are the values passed in, so they are the totals as the caller saw
                // them when it made the call.
                aTask.SetText(string.Format("审核成功{0}个,失败{1}个", aSuccessCount, aErrorCount));
                aReadCount = 0;
            }
        }
        #endregion

        #region 检查上级状态
        /// <summary>
        /// 检查计划合计
        /// </summary>
        /// <param name="task"></param>
        /// <param name="parent"></param>
        /// <param name="ids"></param>
        /// <param name="aType"></param>
        /// <returns></returns>
        private ProgressState CheckPlan(Progress task, IProgress parent, List<long> ids, ELocalMateriayType aType)
        {
            // On an error the step logs it and returns Fail. Plans already added to the result
            // stay there.
            try
            {
                task.ValueType = ProgressValueType.Count;
                task.MinInterval = -1;
                // First query: the records of aType, limited to ids when any are given. Only their
                // PlanID is used.
                Command _Com = Tag._.Select(Tag._.Tags, Tag._.PlanID, Tag._.LocalStatus, Tag._.RepeatStatus);
                _Com.WhereBuilder = Tag._.DataTypes == (int)aType;
                // When ids is null or empty, every record of that type is read.
                if (ids != null && ids.Count > 0)
                {
                    _Com.WhereBuilder.And(Tag._.Id == ids.ToArray());
                }
                DataReader _Reader = _Com.ExecuteDataReader(_dBIndex);
                // 读取计划的id
                List<long> _PlanIDs = new List<long>();
                foreach (var item in _Reader.Read())
                {
                    // The List.Contains test keeps each plan ID once, however many materials share
                    // that plan.
                    if (_PlanIDs.Contains((long)item[Tag._.PlanID]))
                    {
                        continue;
                    }
                    _PlanIDs.Add((long)item[Tag._.PlanID]);
                }
                // With no plan IDs, the total is set to 0 and the step succeeds without a second
                // query.
                if (_PlanIDs.Count == 0)
                {
                    task.SetTotalValue(0);
                    return ProgressState.Success;
                }
                // 查询计划的审核结果
                WhereBuilder _Where = Tag._.Id == _PlanIDs.ToArray();
                _Where.And(Tag._.DataTypes == (int)ELocalMateriayType.Plan);
                Command _PlanCom = Tag._.Select(Tag._.Id, Tag._.Tags, Tag._.LocalStatus, Tag._.RepeatStatus);
                _PlanCom.WhereBuilder = _Where;
                DataReader _PlanReader = _PlanCom.ExecuteDataReader(_dBIndex);
                int _SuccessCount = 0;
                int _FaliCount = 0;
                int _ReadCount = 0;
                foreach (var item in _PlanReader.Read())
                {
                    Interlocked.Increment(ref _ReadCount);
                    ETagType _tag = (ETagType)(int)item[Tag._.Tags];
                    int _Repeat = MyConvert.ToInt(item[Tag._.RepeatStatus], 0);
                    // The pass rule is the same as in CheckComplexData: no local status text and a
                    // repeat status of 0.
                    if (string.IsNullOrEmpty((string)item[Tag._.LocalStatus]) && _Repeat == 0)
                    {
                        Interlocked.Increment(ref _SuccessCount);
                        _AddType(ELocalMateriayType.Plan, _tag, (long)item[Tag._.Id]);
                    }
                    else
                    {
                        Interlocked.Increment(ref _FaliCount);
                        // Only failed plans with the Error tag go into _ErrorPlanID, where later
                        // steps read them.
                        if ((int)item[Tag._.Tags] == (int)ETagType.Error)
                        {
                            _ErrorPlanID.Add((long)item[Tag._.Id]);
                        }
                        this.WriteError(task, ELocalMateriayType.Plan, (long)item[Tag._.Id], (string)item[Tag._.LocalStatus], _Repeat);
                    }
                    UpdateProgressText(task, _SuccessCount, _FaliCount, ref _ReadCount);
                }
                // A non-zero count means records were read since the last refresh. With TaskCount
                // 100 and 250 plans, the text is refreshed at 100 and 200 in UpdateProgressText
                // and here at 250. With exactly 200 plans the count is 0 at the end, and the
                // refresh at 200 already shows the totals.
                if (_ReadCount != 0)
                {
                    task.SetText(string.Format("审核成功{0}个,失败{1}个", _SuccessCount, _FaliCount));
                }
                return ProgressState.Success;
            }
            catch (Exception ex)
            {
                MyLog.Instance.Error("检查计划状态失败:", ex);
                return ProgressState.Fail;
            }
        }

        /// <summary>
        /// Runs the same two-query check as CheckPlan, but for the groups of the given materials,
        /// with the first query run per batch in parallel.
        /// </summary>
        private ProgressState CheckGroup(Progress task, IProgress parent, List<long> ids, ELocalMateriayType aType)
        {            
            try
            {
                task.ValueType = ProgressValueType.Count;
                task.MinInterval = -1;
                List<List<long>> _GroupId = ListSplitHelper<long>.SplitByCount(ids, AppConfig.TaskCount);
                int _SuccessCount = 0;
                int _FaliCount = 0;
                // A fresh GUID string acts as the lock object that this call's batches share for
                // their final text update.
                string _lock = MyGuid.NewGuid();
                // Shared by all batches. TryAdd fails for a group ID that any batch has already
                // taken, so each group is checked once per call, even when its materials fall into
                // different batches.
                ConcurrentDictionary<long, byte> _CheckedGroupIDs = new ConcurrentDictionary<long, byte>();
                // 这里没记录列表，因为错误中记录错误信息
                Parallel.ForEach(_GroupId, (_Ids) =>
                {
                    Command _Com = Tag._.Select(Tag._.GroupID, Tag._.Tags, Tag._.LocalStatus, Tag._.RepeatStatus);
                    _Com.WhereBuilder = Tag._.DataTypes == (int)aType;
                    // A null or empty batch reads every record of aType.
                    if (_Ids != null && _Ids.Count > 0)
                    {
                        _Com.WhereBuilder.And(Tag._.Id == _Ids.ToArray());
                    }
                    DataReader _Reader = _Com.ExecuteDataReader(_dBIndex);
                    // 读取推广组的id
                    List<long> _GroupIDs = new List<long>();
                    foreach (var item in _Reader.Read())
                    {
                        if (!_CheckedGroupIDs.TryAdd((long)item[Tag._.GroupID], 0))
                        {
                            continue;
                        }
                        _GroupIDs.Add((long)item[Tag._.GroupID]);
                    }
                    // A batch whose groups were all taken by other batches ends here and writes
                    // nothing.
                    if (_GroupIDs.Count == 0)
                    {
                        return;
                    }
                    // 查询推广组的审核结果
                    WhereBuilder _Where = Tag._.Id == _GroupIDs.ToArray();
                    _Where.And(Tag._.DataTypes == (int)ELocalMateriayType.Group);
                    Command _GroupCom = Tag._.Select(Tag._.Id, Tag._.Tags, Tag._.LocalStatus, Tag._.RepeatStatus);
                    _GroupCom.WhereBuilder = _Where;
                    DataReader _GroupReader = _GroupCom.ExecuteDataReader(_dBIndex);
                    int _ReadCount = 0;
                    foreach (var item in _GroupReader.Read())
                    {
                        Interlocked.Increment(ref _ReadCount);
                        ETagType _tag = (ETagType)(int)item[Tag._.Tags];
                        int _Repeat = MyConvert.ToInt(item[Tag._.RepeatStatus], 0);
                        if (string.IsNullOrEmpty((string)item[Tag._.LocalStatus]) && _Repeat == 0)
                        {
                            Interlocked.Increment(ref _SuccessCount);
                            _AddType(ELocalMateriayType.Group, _tag, (long)item[Tag._.Id]);
                        }
                        else
                        {
                            // Failed groups with the Error tag go into _ErrorGroupID so that the
                            // content step can fail their children.
                            if ((int)item[Tag._.Tags] == (int)ETagType.Error)
                            {
                                _ErrorGroupID.Add((long)item[Tag._.Id]);
                            }
                            Interlocked.Increment(ref _FaliCount);
                            this.WriteError(task, ELocalMateriayType.Group, (long)item[Tag._.Id], (string)item[Tag._.LocalStatus], _Repeat);
                        }
                        UpdateProgressText(task, _SuccessCount, _FaliCount, ref _ReadCount);
                    }
                    // This batch's final refresh is done under the shared lock. The counts are
                    // totals across all batches.
                    lock (_lock)
                    {
                        if (_ReadCount != 0)
                        {
                            task.SetText(string.Format("审核成功{0}个,失败{1}个", _SuccessCount, _FaliCount));
                        }
                    }
                });
                return ProgressState.Success;
            }
            catch (Exception ex)
            {
                MyLog.Instance.Error("检查计划状态失败:", ex);
                return ProgressState.Fail;
            }            
        }
        #endregion

        /// <summary>
        /// Looks up the record's name by type, then writes a line for aMessage if one is given,
        /// then writes either the repeat-status error text or, when there is none, the text of the
        /// first local-status error. Exceptions are logged and not rethrown, so a failed lookup
        /// does not stop the check.
        /// </summary>
        private void WriteError(
            Progress aTask, 
            ELocalMateriayType aType, 
            long aID,
            string aLocalStatus,
            int aRepeat,
            string aMessage="")
        {
            try
            {
                string _Name = "";
                switch (aType)
                {
                    case ELocalMateriayType.Plan:
                        // Plan and group names come from lookups on this account's index. Keyword
                        // and idea values are turned into text and become null when the lookup
                        // returns null.
                        _Name = BPlan.GetPlanName(_dBIndex.Plat, _dBIndex.ID, aID, true);
                        break;
                    case ELocalMateriayType.Group:
                        _Name = BGroup.GetGroupName(_dBIndex.Plat, _dBIndex.ID, aID, true);
                        break;
                    case ELocalMateriayType.Keyword:
                        _Name = BKeyword.GetKeyword(_dBIndex.Plat, _dBIndex.ID, aID, KeywordEditor.Keyword)?.ToString();
                        break;
                    case ELocalMateriayType.Idea:
                        _Name = BIdea.GetIdea(_dBIndex.Plat, _dBIndex.ID, aID, IdeaEditor.Title)?.ToString();
                        break;
                    default:
                        // Other types use the type's bound text as their name.
                        _Name = aType.GetAttachBinderData();
                        break;
                }
                // With aMessage set, this line is written in addition to any status line below.
                if (!string.IsNullOrEmpty(aMessage))
                {
                    aTask.WriteLog(new string[] { aType.GetAttachBinderData(), _Name, aMessage });
                }                
                // A repeat error takes precedence. Its text is logged, and the local status is not
                // logged.
                if (aRepeat != 0)
                {
                    string _ErrorReadableLocalString = ErrorManager.GetErrorMessage(Prilarix.Common.EPlatform.Baidu, aRepeat, "");
                    aTask.WriteLog(new string[] { aType.GetAttachBinderData(), _Name, _ErrorReadableLocalString });
                    return;
                }
                if (!string.IsNullOrEmpty(aLocalStatus))
                {
                    // The local status holds a JSON list of LocalStatusModel. Only the first
                    // entry's ErrorCode is turned into text, and a null or empty list writes
                    // nothing more.
                    List<LocalStatusModel> errors = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatus);
                    if (errors == null || errors.Count == 0)
                    { 
                        return;
                    }
                    string _lo = ErrorManager.GetErrorMessage(Prilarix.Common.EPlatform.Baidu, errors[0].ErrorCode, "");
                    aTask.WriteLog(new string[] { aType.GetAttachBinderData(), _Name, _lo });
                }                
            } catch (Exception ex)
            {
                MyLog.Instance.Error("写出日志异常", ex);
            }
        }

        /// <summary>
        /// IDs of failed plans and groups that carry the Error tag. These are instance fields that
        /// nothing in the class clears, so they keep entries from earlier checks on the same
        /// manager.
        /// </summary>
        private ConcurrentBag<long> _ErrorPlanID = new ConcurrentBag<long>();
        private ConcurrentBag<long> _ErrorGroupID = new ConcurrentBag<long>();
        /// <summary>
        /// 添加结果
        /// </summary>
        /// <param name="aType"></param>
        /// <param name="aTags"></param>
        /// <param name="aID"></param>
        private void _AddType(ELocalMateriayType aType, ETagType aTags, long aID)
        {
            try
            {
                // The lock makes the check-then-create steps and the List.Add a single unit.
                // Without it, two batches could each create the same inner dictionary or list and
                // lose IDs, and List<long> cannot take parallel Add calls.
                lock (_result)
                {
                    if (!_result.ContainsKey(aType)) {
                        _result[aType] = new ConcurrentDictionary<ETagType, List<long>>();
                    }
                    if (!_result[aType].ContainsKey(aTags))
                    {
                        _result[aType][aTags] = new List<long>();
                    }
                    // IDs are appended without a duplicate check, so an ID reached by two batches,
                    // for example a repeated ID in the input, is stored twice.
                    _result[aType][aTags].Add(aID);
                }
            }
            catch (Exception ex)
            {
                // On an error the ID is logged and dropped from the result.
                MyLog.Instance.Error(ex);
            }
        }
        #endregion
        #endregion
    }
}
