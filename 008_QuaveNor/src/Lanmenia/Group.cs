/*
 * Runs batch operations on ad groups for one account: delete, add, edit, pause toggling and
 * listing. Each public static method passes its input and the matching instance method of the
 * shared _main object to OperManager.BatchOper. The instance methods call AdGroupService through
 * Results, turn the response into model objects and then update the DataManager cache. The To*
 * variants run the same batch calls inside a Progress task, count the items handled and log one
 * row per failure. SimpleList and List read directly with an Auth resolved for the account,
 * without batching.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Prilarix.Common;
using Prilarix.Data;

using QuaveNor.Lanmenia.Api;
using QuaveNor.Model;

namespace QuaveNor.Lanmenia
{
    /// <summary>
    /// 推广组批量处理
    /// </summary>
    public class Group : BasicApiHuichuan
    {
        #region main

        #region static

        /// <summary>
        /// Shared instance through which every static entry point reaches the instance methods and
        /// their one Service client.
        /// </summary>
        static Group _main = new Group();

        /// <summary>
        /// Service client used by every instance method; one is created with each Group instance.
        /// </summary>
        readonly AdGroupService Service = new AdGroupService();

        #endregion

        #region ToCache

        /// <summary>
        /// 删除推广组
        /// </summary>
        /// <param name="accountId">账户ID</param>
        public static ReturnArray<DeleteReturnItem> Delete(long accountId, params long[] groupIds)
        {
            // If the batch call fails, the Check fallback retries each id alone, so one bad id
            // does not sink the rest of the batch. Its result is matched against the ids of the
            // current chunk.
            return OperManager.BatchOper(QuaveNor.EPlatform.GoldMine, accountId, groupIds,
                (auth, edits) => OperManager.Check(_main.Delete(auth, new GroupDelete { GroupIds = edits }), edits,
                _del => _main.Delete(auth, new GroupDelete { GroupIds = new long[] { _del } })),
                EMaterialType.Group, EOperationType.Delete);
        }

        /// <summary>
        /// 添加推广组
        /// </summary>
        public static ReturnArray<GroupHcInfo> Add(long accountId, GroupHcEdit[] datas)
        {
            // The last argument lets BatchOper write an index (idx) into each GroupHcEdit's Index
            // property.
            return OperManager.BatchOper(QuaveNor.EPlatform.GoldMine, accountId, datas, _main.Add, EMaterialType.Group, EOperationType.Add, (idx, t) => t.Index = idx);
        }

        /// <summary>
        /// 编辑推广组
        /// </summary>
        public static ReturnArray<GroupHcInfo> Edit(long accountId, GroupHcEdit[] datas)
        {
            // Same shape as Add, but it uses EOperationType.Update and the instance Edit, which
            // updates cached groups instead of adding them.
            return OperManager.BatchOper(QuaveNor.EPlatform.GoldMine, accountId, datas, _main.Edit, EMaterialType.Group, EOperationType.Update, (idx, t) => t.Index = idx);
        }

        /// <summary>
        /// 修改推广组暂停状态
        /// </summary>
        public static ReturnArray<GroupHcInfo> EditPaused(long accountId, HcPauseEdit data)
        {
            // Here Check also gets a matcher: an id from the chunk counts as done only when some
            // returned GroupHcInfo has that GroupId. data.Pause is read inside the lambdas, so
            // every chunk and every single-id retry applies the same pause state; data itself must
            // not be null, since data.Ids is read first.
            return OperManager.BatchOper(QuaveNor.EPlatform.GoldMine, accountId, data.Ids,
                (auth, edits) => OperManager.Check<long, GroupHcInfo>(_main.EditPaused(auth, edits, data.Pause), edits,
                _edit => _main.EditPaused(auth, new long[] { _edit }, data.Pause),
                (_idata, _rdata) => Array.Exists(_rdata, a => a.GroupId == _idata), EMaterialType.Group),
                EMaterialType.Group, EOperationType.Update);
        }

        /// <summary>
        /// 获取推广组简单信息
        /// </summary>
        public static ReturnArray<GroupSimpleInfo> SimpleList(long accountId, GroupList data)
        {
            // Reads without batching and without writing the cache.
            return _main.SimpleList(Auth.GetAuth(QuaveNor.EPlatform.GoldMine, accountId), data);
        }

        /// <summary>
        /// 获取列表
        /// </summary>
        public static ReturnArray<GroupHcInfo> List(long accountId, params long[] ids)
        {
            // A null or empty ids array makes the instance List fetch every group of the account;
            // whatever it returns is added to the cache.
            return _main.List(Auth.GetAuth(QuaveNor.EPlatform.GoldMine, accountId), ids);
        }

        #endregion

        #region ToTask

        #region Delete
        /// <summary>
        /// 批量删除
        /// </summary>
        internal static IProgress ToDelete(long accountId, params long[] groupIds)
        {
            // The name is the platform description, a colon, the account id, a space and the
            // material description; for account 42 that is "<platform>:42 <group>".
            string progressName = string.Format(QuaveNor.EPlatform.GoldMine.ToDesc() + ":{0} {1}", accountId, EMaterialType.Group.ToDesc());
            Progress progress = new Progress(progressName, null)
            {
                StartRunFunction = (task, parent) =>
                {
                    // count is captured by the chunk lambda and grows by each chunk's length after
                    // the service call returns. If chunks of 100 and 50 ids run, the task shows
                    // 100, then 150.
                    int count = 0;
                    // The batch result is stored in task.Tag for whoever reads the finished task.
                    // This path has no Check fallback. A failure is logged as six columns:
                    // platform, account, the failed id, an empty name, code and message.
                    task.Tag = OperManager.BatchOper(QuaveNor.EPlatform.GoldMine, accountId, groupIds,
                        (auth, edits) =>
                        {
                            var data = _main.Delete(auth, new GroupDelete { GroupIds = edits });
                            count += edits.Length;
                            task.SetValue(count);
                            return data;
                        },
                        EMaterialType.Group, EOperationType.Delete,
                        (auth, fail, edits) => task.WriteLog(new string[] { auth.Plat.ToDesc(), auth.AccountId.ToString(), fail.GetItem(edits).ToString(), string.Empty, fail.Code.ToString(), fail.Message }));
                    // Finished is returned whatever happened; per-item failures show only in the
                    // log rows and in task.Tag.
                    return ProgressState.Finished;
                }
            };
            return progress;
        }
        #endregion

        #region Add
        /// <summary>
        /// 添加
        /// </summary>
        internal static IProgress ToAdd(long accountId, GroupHcEdit[] datas)
        {
            string progressName = string.Format(QuaveNor.EPlatform.GoldMine.ToDesc() + ":{0} {1}", accountId, EMaterialType.Group.ToDesc());
            Progress progress = new Progress(progressName, null)
            {
                StartRunFunction = (task, parent) =>
                {
                    // Same running count as in ToDelete, advanced once per Add chunk.
                    int count = 0;
                    // Failure rows leave the id column empty and log the group name. When GetItem
                    // finds no item, the ?. operator makes the name null. The final lambda stores
                    // indexes as in the public Add.
                    task.Tag = OperManager.BatchOper(QuaveNor.EPlatform.GoldMine, accountId, datas,
                        (auth, edits) =>
                        {
                            var data = _main.Add(auth, edits);
                            count += edits.Length;
                            task.SetValue(count);
                            return data;
                        },
                        EMaterialType.Group, EOperationType.Add,
                        (auth, fail, edits) => task.WriteLog(new string[] { auth.Plat.ToDesc(), auth.AccountId.ToString(), string.Empty, fail.GetItem(edits)?.GroupName, fail.Code.ToString(), fail.Message }),
                        (idx, t) => t.Index = idx);
                    return ProgressState.Finished;
                }
            };
            return progress;
        }
        #endregion

        #region Edit
        /// <summary>
        /// 编辑
        /// </summary>
        internal static IProgress ToEdit(long accountId, GroupHcEdit[] datas)
        {
            string progressName = string.Format(QuaveNor.EPlatform.GoldMine.ToDesc() + ":{0} {1}", accountId, EMaterialType.Group.ToDesc());
            Progress progress = new Progress(progressName, null)
            {
                StartRunFunction = (task, parent) =>
                {
                    // Same running count, advanced once per Edit chunk.
                    int count = 0;
                    // Failure rows log the group id. (GetItem(...)?.GroupId).GetValueOrDefault()
                    // turns a missing item into "0" instead of throwing.
                    task.Tag = OperManager.BatchOper(QuaveNor.EPlatform.GoldMine, accountId, datas,
                        (auth, edits) =>
                        {
                            var data = _main.Edit(auth, edits);
                            count += edits.Length;
                            task.SetValue(count);
                            return data;
                        },
                        EMaterialType.Group, EOperationType.Update,
                        (auth, fail, edits) => task.WriteLog(new string[] { auth.Plat.ToDesc(), auth.AccountId.ToString(), (fail.GetItem(edits)?.GroupId).GetValueOrDefault().ToString(), string.Empty, fail.Code.ToString(), fail.Message }),
                        (idx, t) => t.Index = idx);
                    return ProgressState.Finished;
                }
            };
            return progress;
        }
        #endregion

        #region EditPaused
        /// <summary>
        /// 修改暂停状态
        /// </summary>
        internal static IProgress ToEditPaused(long accountId, HcPauseEdit data)
        {
            string progressName = string.Format(QuaveNor.EPlatform.GoldMine.ToDesc() + ":{0} {1}", accountId, EMaterialType.Group.ToDesc());
            Progress progress = new Progress(progressName, null)
            {
                StartRunFunction = (task, parent) =>
                {
                    // The count grows by the chunk length once Check returns, even when Check has
                    // split the chunk into single-id calls.
                    int count = 0;
                    // This combines the public EditPaused's Check and matcher with the progress
                    // count and the per-failure log of ToDelete.
                    task.Tag = OperManager.BatchOper(QuaveNor.EPlatform.GoldMine, accountId, data.Ids,
                        (auth, edits) => {
                            var d = OperManager.Check<long, GroupHcInfo>(_main.EditPaused(auth, edits, data.Pause), edits,
                                _edit => _main.EditPaused(auth, new long[] { _edit }, data.Pause),
                                (_idata, _rdata) => Array.Exists(_rdata, a => a.GroupId == _idata), EMaterialType.Group);
                            count += edits.Length;
                            task.SetValue(count);
                            return d;
                        },EMaterialType.Group, EOperationType.Update,
                        (auth, fail, edits) => task.WriteLog(new string[] { auth.Plat.ToDesc(), auth.AccountId.ToString(), fail.GetItem(edits).ToString(), string.Empty, fail.Code.ToString(), fail.Message }));
                    return ProgressState.Finished;
                }
            };
            return progress;
        }
        #endregion

        #endregion

        #endregion

        #region ~self

        #region ToCache

        /// <summary>
        /// Pairs the ids returned by the service with the submitted edits through
        /// OperManager.Select. Each edit is converted with ToInfo, given its new GroupId and marked
        /// as not paused, so added groups enter the cache as running.
        /// </summary>
        GroupHcInfo[] Select(AdGroupService.AdGroupIdInfo result, GroupHcEdit[] datas)
        {
            return OperManager.Select(result.adGroupIds, datas, (ti1, ti2) =>
            {
                var d = ti2.ToInfo();
                d.GroupId = ti1;
                d.Pause = false;
                return d;
            });
        }

        /// <summary>
        /// 添加
        /// </summary>
        ReturnArray<GroupHcInfo> Add(Auth auth, GroupHcEdit[] datas)
        {
            // Results gets two lambdas: one sends the request built by AdapterGroup.GetGroupType
            // using the header it is handed, and one turns the response into GroupHcInfo[].
            var ret = Results(auth, head => Service.addAdGroup(head, AdapterGroup.GetGroupType(datas)), data => Select(data, datas));
            // The cache is written only when at least one item came back; a null or empty Datas
            // leaves it unchanged.
            if (ret.Datas != null && ret.Datas.Length > 0)
            {
                // 写入缓存
                DataManager.Methods.GroupInfo_AddArray(auth, ret.Datas);
            }
            return ret;
        }

        /// <summary>
        /// 编辑
        /// </summary>
        ReturnArray<GroupHcInfo> Edit(Auth auth, GroupHcEdit[] datas)
        {
            // The pairing is the same as in Select, except that Pause keeps whatever ToInfo
            // produced instead of being forced to false.
            var ret = Results(auth, head => Service.updateAdGroup(head, AdapterGroup.GetGroupType(datas)),
                data => OperManager.Select(data.adGroupIds, datas, (ti1, ti2) =>
                {
                    var d = ti2.ToInfo();
                    d.GroupId = ti1;
                    return d;
                }));
            // Edited groups replace their cached entries through UpdateArray, not AddArray.
            if (ret.Datas != null && ret.Datas.Length > 0)
            {
                // 写入缓存
                DataManager.Methods.GroupInfo_UpdateArray(auth, ret.Datas);
            }
            return ret;
        }

        /// <summary>
        /// 删除
        /// </summary>
        ReturnArray<DeleteReturnItem> Delete(Auth auth, GroupDelete ddata)
        {
            // Each id the service reports back becomes a DeleteReturnItem; the requested GroupIds
            // are the second list handed to Select.
            var ret = Results(auth, head => Service.deleteAdGroup(head, ddata.GroupIds),
                data => OperManager.Select(data.adGroupIds, ddata.GroupIds, (ti1, ti2) => new DeleteReturnItem { id = ti1 }));
            // The cache removal uses the requested ids in ddata and runs without looking at what
            // ret holds.
            DataManager.Methods.GroupInfo_Delete(auth, ddata);
            return ret;
        }

        /// <summary>
        /// 获取信息列表
        /// </summary>
        ReturnArray<GroupHcInfo> List(Auth auth, params long[] ids)
        {
            // A non-empty ids array fetches only those groups; otherwise every group of the
            // account is requested.
            var ret = Results<AdGroupService.AdGroupInfo, GroupHcInfo>(auth,
                head => ids != null && ids.Length > 0 ? Service.getAdGroupByAdGroupId(head, ids) : Service.getAllAdGroup(head),
                data =>
                {
                    // A null response, or one without adGroupTypes, yields null Datas, which skips
                    // the cache write below.
                    if (data != null && data.adGroupTypes != null)
                    {
                        List<GroupHcInfo> result = new List<GroupHcInfo>(data.adGroupTypes.Length);
                        foreach (var item in data.adGroupTypes)
                        {
                            // Each raw item is wrapped in an AdapterGroup carrying the account id
                            // from auth, then converted with ToModel.
                            result.Add(new AdapterGroup(item) { AccountId = auth.AccountId }.ToModel());
                        }
                        return result.ToArray();
                    }
                    return null;
                });
            if (ret.Datas != null && ret.Datas.Length > 0)
            {
                // 写入缓存
                DataManager.Methods.GroupInfo_AddArray(auth, ret.Datas);
            }
            return ret;
        }

        /// <summary>
        /// 获取推广组简单信息
        /// </summary>
        ReturnArray<GroupSimpleInfo> SimpleList(Auth auth,GroupList ddata)
        {
            // The choice between a fetch by id and a fetch of all groups is the same as in List,
            // but nothing is cached here.
            return Results<AdGroupService.AdGroupInfo, GroupSimpleInfo>(auth,
                head => ddata.Ids != null && ddata.Ids.Length > 0 ? Service.getAdGroupByAdGroupId(head, ddata.Ids) : Service.getAllAdGroup(head),
                data =>
                {
                    if (data != null && data.adGroupTypes != null)
                    {
                        List<GroupSimpleInfo> result = new List<GroupSimpleInfo>(data.adGroupTypes.Length);
                        foreach (var item in data.adGroupTypes)
                        {
                            // A null id becomes 0. status gets the same Language value for every
                            // item, whatever the item's own state.
                            result.Add(new GroupSimpleInfo { groupId = item.id.GetValueOrDefault(), groupName = item.name,pause = item.paused ,status = Language._江田西 });
                        }
                        return result.ToArray();
                    }
                    return null;
                });
        }

        /// <summary>
        /// 修改推广组暂停状态
        /// </summary>
        ReturnArray<GroupHcInfo> EditPaused(Auth auth, long[] datas, bool pause)
        {
            // One updatePaused call applies the single pause flag to every id in datas.
            var ret = Results(auth, head => Service.updatePaused(head, datas, pause),
                data =>
                {
                    // Returned ids become minimal GroupHcInfo objects holding only GroupId and
                    // Pause. The public EditPaused matcher looks up these GroupIds. A response
                    // without ids gives an empty array, so nothing is cached.
                    if(data != null && data.adGroupIds != null)
                    {
                        return data.adGroupIds.Select(a => new GroupHcInfo { GroupId = a, Pause = pause}).ToArray();
                    }
                    else
                    {
                        return new GroupHcInfo[0];
                    }
                });
            // The cache update receives these minimal objects with only GroupId and Pause set.
            if (ret.Datas != null && ret.Datas.Length > 0)
            {
                // 写入缓存
                DataManager.Methods.GroupInfo_UpdateArray(auth, ret.Datas);
            }
            return ret;
        }

        #endregion

        #endregion

    }
}
