/*
 * Manages Toutiao ad groups for one account, with each group sent to the platform as a campaign
 * through CampaignService. The public static methods resolve authorization, batch the work through
 * OperManager and then call instance methods on one shared Group. Those instance methods wrap each
 * CampaignService call in the Result or Results helpers. Results that reach the platform are
 * mirrored into a local store through DataManager.Methods: adds and list reads add rows, edits and
 * status changes update rows, and deletes remove rows. SimpleList reads either every group page by
 * page or only the requested ids in chunks, then reduces each row to a lighter shape.
 */
using QuaveNor.Toutiao.Api;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace QuaveNor.Toutiao
{
    /// <summary>
    /// 单元
    /// </summary>
    public partial class Group : BasicApiToutiao
    {
        /// <summary>
        /// Single instance shared by every static method, so all of them use the same
        /// CampaignService object.
        /// </summary>
        private static Group api = new Group();
        /// <summary>
        /// 服务
        /// </summary>
        private readonly CampaignService _campaign;
        /// <summary>
        /// 默认
        /// </summary>
        public Group()
        {
            // Created once per Group; AddData, UpdateData, UpdateStatus and ListData all send
            // their requests through it.
            _campaign = new CampaignService();
        }
        /// <summary>
        /// 删除计划
        /// </summary>
        /// <param name="accountId">账号ID</param>
        /// <param name="groupIds">计划ID</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<SDK.Model.GroupTtInfo> Delete(long accountId, EOptStatus status, long[] groupIds)
        {
            // The status goes to UpdateStatus unchanged, so this overload pauses, enables or
            // deletes depending on that status. OperManager tags the work as EOperationType.Delete
            // whatever the status is.
            return OperManager.BatchOper(EPlatform.Toutiao, accountId, groupIds, (auth, edits) =>
            {
                return api.UpdateStatus(auth, status, edits);
            }, EMaterialType.Group, EOperationType.Delete);
        }
        /// <summary>
        /// The form 065's group grid calls (Group.Delete(accountId, ids)): a delete, handing on with EOptStatus.delete.
        /// </summary>
        public static ReturnArray<SDK.Model.GroupTtInfo> Delete(long accountId, long[] groupIds)
        {
            return Delete(accountId, EOptStatus.delete, groupIds);
        }
        /// <summary>        
        /// 获取计划
        /// </summary>
        /// <returns></returns>        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<SDK.Model.GroupTtInfo> List(long accountId, SDK.Model.GroupList ddata)
        {
            // No DataOperation is given here, unlike SimpleList. ListData caches the rows it
            // returns unless auth.DataType is Data.
            return api.ListData(Auth.GetAuth(EPlatform.Toutiao, accountId), ddata);
        }
        /// <summary>
        /// 添加计划
        /// </summary>
        /// <param name="accountId">账号ID</param>
        /// <param name="datas">编辑对象</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<SDK.Model.GroupTtInfo> Add(long accountId, SDK.Model.GroupTtEdit[] datas)
        {
            // AddData sends one create request per edit, so a batch can partly succeed.
            return OperManager.BatchOper(EPlatform.Toutiao, accountId, datas, (auth, edits) =>
            {
                return api.AddData(auth, edits);
            }, EMaterialType.Group, EOperationType.Add);
        }
        /// <summary>
        /// 修改计划
        /// </summary>
        /// <param name="accountId">账号ID</param>
        /// <param name="datas">编辑对象</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<SDK.Model.GroupTtInfo> Edit(long accountId, SDK.Model.GroupTtEdit[] datas)
        {
            return OperManager.BatchOper(EPlatform.Toutiao, accountId, datas, (auth, edits) =>
            {
                return api.UpdateData(auth, edits);
            }, EMaterialType.Group, EOperationType.Update);
        }
        /// <summary>        
        /// 修改多个计划
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="status">暂停或启用</param>
        /// <param name="datas">编辑对象</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<SDK.Model.GroupTtInfo> EditPaused(long accountId, EOptStatus status, long[] datas)
        {
            // Same path as the three-argument Delete, but tagged UpdateOther. Passing delete here
            // still deletes the groups on the platform and removes their local rows.
            return OperManager.BatchOper(EPlatform.Toutiao, accountId, datas, (auth, edits) =>
            {
                return api.UpdateStatus(auth, status, edits);
            }, EMaterialType.Group, EOperationType.UpdateOther);
        }
        /// <summary>
        /// 获取全部计划列表简单信息，速度快
        /// </summary>
        /// <param name="accountId">账号ID</param>
        /// <param name="ddata">搜索条件</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<SDK.Model.GroupSimpleInfo> SimpleList(long accountId, SDK.Model.GroupList ddata)
        {
            List<long> ids = new List<long>();
            var rs = new ReturnArray<SDK.Model.GroupSimpleInfo>();
            // Only a null Ids list means "all groups". An empty, non-null array takes the by-id
            // branch.
            if (ddata.Ids == null) //获取所有计划列表，在内存获取数据，再生成实体
            {
                // Requests pages of 1000 with no id filter. The combined result from GetByPage
                // supplies Status, Fails and Message as it is.
                var list = OperManager.GetByPage(
                        (page, pageSize) =>
                        {
                            return api.ListData(Auth.GetAuth(EPlatform.Toutiao, accountId, DataOperation.Note), new SDK.Model.GroupList
                            {
                                Page = page,
                                PageSize = pageSize
                            });
                        },
                        1000
                    );
                if (list.Status == EStatus.Success && list.Datas != null)
                {
                    // GroupId.Value and Status.Value throw InvalidOperationException if a row
                    // lacks either value. The status number is cast to EPlanStatus and turned into
                    // its description text.
                    rs.Datas = list.Datas.Select(a => new SDK.Model.GroupSimpleInfo()
                    {
                        groupId = a.GroupId.Value,
                        groupName = a.GroupName,
                        pause = a.Pause,
                        status = ((EPlanStatus)a.Status.Value).ToDesc()
                    }).ToArray();
                }
                // These fields are copied even when no data came back. In that case Datas keeps
                // whatever the new ReturnArray held, and the fetch's failure details still reach
                // the caller.
                rs.Status = list.Status;
                rs.Fails = list.Fails;
                rs.Message = list.Message;
            }
            else
            {
                ///表示只获取部分数据，则必须在网络获取最新数据
                Fail fail = null;
                // Ids go out in chunks of 100, and each chunk is its own filtered request. The
                // fail variable is shared by every chunk, so a later failure overwrites an earlier
                // one. Example: if chunks 1 and 3 fail, only chunk 3's first failure is reported.
                rs.Datas = OperManager.GetByPage(
                    (_ids) =>
                    {
                        var res = api.ListData(Auth.GetAuth(EPlatform.Toutiao, accountId, DataOperation.Note), new SDK.Model.GroupList
                        {
                            Ids = _ids
                        });
                        // A failed chunk that still returns rows keeps those rows. The failure is
                        // recorded, but the rows are not dropped.
                        if (res.Status != EStatus.Success)
                        {
                            // Only the first entry of the chunk's failures is kept. When there are
                            // none, a placeholder failure with code -4 stands in.
                            if (res.Fails != null)
                                fail = res.Fails[0];
                            else
                                fail = new Fail
                                {
                                    Code = -4,
                                    Message = ""
                                };
                        }
                        if (res.Datas == null) return null;
                        ids.AddRange(res.Datas.Select(a => a.GroupId.Value));

                        return res.Datas;
                    },
                    ddata.Ids, 100).Select(a => new SDK.Model.GroupSimpleInfo()
                    {
                        groupId = a.GroupId.Value,
                        groupName = a.GroupName,
                        pause = a.Pause,
                        status = ((EPlanStatus)a.Status.Value).ToDesc()
                    }).ToArray();
                // A single failing chunk marks the whole result Fail, even though rows from
                // successful chunks stay in Datas. This method never reports Part, unlike AddData.
                if (fail != null)
                {
                    rs.Status = EStatus.Fail;
                    rs.Fails = new[] { fail };
                    rs.Message = fail.Message;
                }
                else rs.Status = EStatus.Success;

            }
            return rs;
        }
        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<SDK.Model.GroupTtInfo> AddData(Auth auth, SDK.Model.GroupTtEdit[] datas)
        {
            var rs = new ReturnArray<SDK.Model.GroupTtInfo>();
            var fails = new List<Fail>();
            var list = new List<SDK.Model.GroupTtInfo>();
            for (var i = 0; i < datas.Length; i++)
            {
                // Converts the SDK edit into the platform's create payload. The index i is kept so
                // that a failure can point back to this edit.
                var planEdit = AdapterGroup.Get(datas[i]);
                // The response mapper keeps only the new campaign_id. Every other field of the
                // stored row comes from the edit below.
                var post = Result(auth, head =>
                {
                    return _campaign.create(head, planEdit);
                }, a =>
                {
                    return new SDK.Model.GroupTtInfo
                    {
                        GroupId = a.campaign_id
                    };
                });
                if (post.Status == EStatus.Success)
                {
                    // Builds the stored row from the caller's edit because the response carries
                    // only the id. A missing Status defaults to enabled and a missing Pause
                    // defaults to false, matching what the platform was asked to create.
                    var info = datas[i].ToInfo();
                    if (info.Status == null)
                        info.Status = QuaveNor.EPlanStatus.CAMPAIGN_STATUS_ENABLE;
                    if (info.Pause == null)
                        info.Pause = false;
                    info.GroupId = post.Data.GroupId;

                    list.Add(info);
                }
                else
                {
                    // Postion is the index into datas, so the caller can tell which input edit
                    // failed.
                    fails.Add(new Fail
                    {
                        Code = post.Code,
                        Postion = i,
                        Message = post.Message
                    });
                }
            }
            // Example: 3 edits with 2 successes gives Part, 0 successes gives Fail, and no
            // failures gives Success. An empty input also gives Success.
            if (fails.Count > 0) rs.Status = list.Count > 0 ? EStatus.Part : EStatus.Fail;
            else rs.Status = EStatus.Success;
            rs.Datas = list.ToArray();
            rs.Fails = fails.ToArray();
            // Only groups that were created successfully are added to the local store.
            if (rs.Datas != null && rs.Datas.Length > 0)
                DataManager.Methods.GroupInfo_AddArray(auth, rs.Datas);

            return rs;
        }
        /// <summary>
        /// 更新计划数据
        /// </summary>
        /// <param name="datas"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<SDK.Model.GroupTtInfo> UpdateData(Auth auth, SDK.Model.GroupTtEdit[] datas)
        {
            var rs = new ReturnArray<SDK.Model.GroupTtInfo>();
            var fails = new List<Fail>();
            var list = new List<SDK.Model.GroupTtInfo>();
            for (var i = 0; i < datas.Length; i++)
            {
                // GetUpdate builds the update payload, which is separate from the create payload
                // built by Get.
                var planEdit = AdapterGroup.GetUpdate(datas[i]);
                var post = Result(auth, head =>
                {
                    return _campaign.update(head, planEdit);
                }, data =>
                {
                    // The returned row is the caller's edit with the platform's campaign_id set.
                    // When the response has no data, null is returned.
                    if (data != null)
                    {
                        var info = datas[i].ToInfo();
                        info.GroupId = data.campaign_id;
                        return info;
                    }
                    return null;
                });
                if (post.Status == EStatus.Success)
                {
                    list.Add(post.Data);
                }
                else
                {
                    fails.Add(new Fail
                    {
                        Code = post.Code,
                        Postion = i,
                        Message = post.Message
                    });
                }
            }
            // Uses the same Part, Fail and Success rule as AddData.
            if (fails.Count > 0) rs.Status = list.Count > 0 ? EStatus.Part : EStatus.Fail;
            else rs.Status = EStatus.Success;
            rs.Datas = list.ToArray();
            rs.Fails = fails.ToArray();
            // The local rows are updated from edit-derived info, not from a fresh read of the
            // platform.
            if (rs.Datas != null && rs.Datas.Length > 0)
                DataManager.Methods.GroupInfo_UpdateArray(auth, rs.Datas);

            return rs;
        }
        /// <summary>
        /// 修改状态
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="ddata"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<SDK.Model.GroupTtInfo> DeleteData(Auth auth, SDK.Model.GroupDelete ddata)
        {
            // Delegates to UpdateStatus with delete, so a successful call removes the local rows.
            return UpdateStatus(auth, EOptStatus.delete, ddata.GroupIds);
        }
        /// <summary>
        /// 修改数据
        /// </summary>
        /// <param name="datas"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<SDK.Model.GroupTtInfo> UpdateStatus(Auth auth, EOptStatus status, long[] datas)
        {

            // All ids go in one request with a single opt_status, so they succeed or fail
            // together. Any status other than disable maps to enabled and not paused.
            bool pause = status == EOptStatus.disable;
            // groupStatus is also computed for delete. That value is used only in the returned
            // rows, because the delete branch below stores nothing.
            var groupStatus = pause ? QuaveNor.EPlanStatus.CAMPAIGN_STATUS_DISABLE : QuaveNor.EPlanStatus.CAMPAIGN_STATUS_ENABLE;
            var resData = Results(auth, head =>
            {
                return _campaign.update_status(head, new Toutiao.Api.CampaignService.CampaignUpdateStatusReq
                {
                    advertiser_id = auth.AccountId,
                    campaign_ids = datas.ToList(),
                    opt_status = status.ApiName()
                });
            }, data =>
            {
                // Returns an empty array rather than null when the platform echoes no ids, so
                // Datas is empty, not missing.
                if (data == null || data.campaign_ids == null) return new SDK.Model.GroupTtInfo[] { };
                // Delete never reaches the local store through this mapping, because the delete
                // branch removes the rows instead.
                return data.campaign_ids.Select(a => new SDK.Model.GroupTtInfo
                {
                    GroupId = a,
                    Pause = pause,
                    Status = groupStatus
                }).ToArray();
            });
            if (resData.Status == EStatus.Success)
            {
                // Every id gets the state implied by the requested status, because one status applies
                // to the whole request. The local update uses the requested ids, not the ids the
                // platform returned.
                if (status == EOptStatus.delete) //如果是开启或暂停可以直接在更新对象上赋值
                    DataManager.Methods.GroupInfo_Delete(auth, new SDK.Model.GroupDelete { GroupIds = datas });
                else
                    DataManager.Methods.GroupInfo_UpdateArray(auth,
                        datas.Select(a => new SDK.Model.GroupTtInfo
                        {
                            AccountId = auth.AccountId,
                            GroupId = a,
                            Status = groupStatus,
                            Pause = pause,
                        }).ToArray());

            }
            // When the call does not succeed, the local store is left unchanged and the platform
            // result is returned as it came.
            return resData;
        }
        /// <summary>        
        /// 获取列表
        /// </summary>        
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<SDK.Model.GroupTtInfo> ListData(Auth auth, SDK.Model.GroupList ddata)
        {
            // A filter is set only for a non-empty Ids list. Null or empty Ids leaves the filter
            // null, so the whole requested page of groups is read.
            CampaignService.CampaignGetFilterItem filtering = null;
            if (ddata.Ids != null && ddata.Ids.Length > 0)
            {
                filtering = new CampaignService.CampaignGetFilterItem
                {
                    ids = new List<long>(ddata.Ids)
                };
            }
            // Page, PageSize and Fields are passed through unchanged. SimpleList's by-id branch
            // leaves Page and PageSize at their defaults.
            ReturnArray<SDK.Model.GroupTtInfo> rs = Results(auth, head =>
            {
                return _campaign.get(head, new CampaignService.CampaignGetReq
                {
                    advertiser_id = head.accountId,
                    filtering = filtering,
                    page = ddata.Page,
                    page_size = ddata.PageSize,
                    fields = ddata.Fields,
                });
            }, data =>
            {
                // A missing list maps to null, so rs.Datas is null and the caching step below is
                // skipped.
                if (data == null || data.list == null) return null;
                List<SDK.Model.GroupTtInfo> list = new List<SDK.Model.GroupTtInfo>(data.list.Count);
                foreach (var plan in data.list)
                {
                    // AdapterGroup converts each platform record into the SDK model. AccountId is
                    // then set from auth on each row.
                    list.Add(new AdapterGroup(plan)
                    {
                        AccountId = auth.AccountId
                    }.ToModel());
                }
                return list.ToArray();
            });
            // Every non-empty result is written to the local store unless the auth's DataType is
            // Data.
            if (auth.DataType != EDataType.Data &&
                    rs.Datas != null && rs.Datas.Length > 0)
                DataManager.Methods.GroupInfo_AddArray(auth, rs.Datas);
            return rs;
        }
    }
}
