/*
 * Sends ad-group add, update, delete and list requests through one shared AdgroupsService, making
 * one remote call per input item for the batch methods. Each call goes through the base class's
 * Result or Results helper, which gets the auth, builds the request head and maps the response
 * into a model. Per-item outcomes are gathered into a ReturnArray whose Status is Success when
 * nothing failed, Partial when some items failed and Fail when all failed. Successful results are
 * then mirrored into the local DataManager store: Add and List add entries, Edit updates them, and
 * Delete removes them only after a fully successful batch.
 */
using QuaveNor.Tencent.Api;
using QuaveNor.Model;
using QuaveNor.Tencent.Adapter;
using QuaveNor;
using System.Linq;

namespace QuaveNor.Tencent
{
    /// <summary>
    /// 推广组
    /// </summary>
    public class Group : BasicApiTencent
    {
        /// <summary>
        /// One service instance serves every call this Group object makes.
        /// </summary>
        readonly AdgroupsService service = new AdgroupsService();
        /// <summary>
        /// 推广组-添加
        /// </summary>
        /// <param name="auth">证书</param>
        /// <param name="datas">添加对象集合</param>
        public ReturnArray<GroupTenInfo> Add(Auth auth, GroupTenEdit[] datas)
        {
            ReturnArray<GroupTenInfo> data = new ReturnArray<GroupTenInfo>();
            // Failures and successes are kept in separate lists, so indexes in Datas do not line
            // up with indexes in the input array.
            var fails = new System.Collections.Generic.List<QuaveNor.Fail>();
            var successs = new System.Collections.Generic.List<GroupTenInfo>();
            for (var j = 0; j < datas.Length; j++)
            {
                // Add maps through ToTencent while Edit uses ToTencentUpdate; the two are not
                // interchangeable.
                var groupEdit = AdapterGroup.ToTencent(datas[j]);
                var r = Result(auth, (head) => service.Adgroups_add(head, groupEdit), (backdata) =>
                {
                    return new GroupTenInfo
                    {
                        GroupId = backdata.adgroup_id,
                    };
                });
                if (r.Status == EStatus.Success)
                {
                    successs.Add(r.Data);
                }
                else
                {
                    // Postion is the item's index in datas. For example, with three inputs where
                    // item 1 fails, Datas holds two entries and Fails holds one entry with Postion
                    // 1.
                    fails.Add(new QuaveNor.Fail { Code = r.Code, Postion = j });
                }
            }
            if (fails.Count > 0)
            {
                // An empty datas array leaves both lists empty, so the Status is Success with no
                // Datas.
                data.Status = successs.Count > 0 ? EStatus.Partial : EStatus.Fail;
            }
            else
            {
                data.Status = EStatus.Success;
            }
            data.Datas = successs.ToArray();
            data.Fails = fails.ToArray();
            // The local store is written only for items the remote call accepted. Failed items are
            // never cached.
            if (data.Datas != null && data.Datas.Length > 0)
            {
                SDK.DataManager.Methods.GroupInfo_AddArray(auth, data.Datas);
            }
            return data;
        }
        /// <summary>
        /// 推广组-编辑
        /// </summary>
        /// <param name="auth">证书</param>
        /// <param name="datas">更新对象集合</param>
        public ReturnArray<GroupTenInfo> Edit(Auth auth, GroupTenEdit[] datas)
        {
            ReturnArray<GroupTenInfo> data = new ReturnArray<GroupTenInfo>();
            var fails = new System.Collections.Generic.List<QuaveNor.Fail>();
            var successs = new System.Collections.Generic.List<GroupTenInfo>();
            for (var j = 0; j < datas.Length; j++)
            {
                // Each item is mapped for update and sent on its own call, so one item's failure
                // does not stop the rest of the batch.
                var groupEdit = AdapterGroup.ToTencentUpdate(datas[j]);
                var r = Result(auth, (head) => service.Adgroups_update(head, groupEdit), (backdata) =>
                {
                    return new GroupTenInfo
                    {
                        GroupId = backdata.adgroup_id,
                    };
                });
                if (r.Status == EStatus.Success)
                {
                    successs.Add(r.Data);
                }
                else
                {
                    fails.Add(new QuaveNor.Fail { Code = r.Code, Postion = j });
                }
            }
            if (fails.Count > 0)
            {
                data.Status = successs.Count > 0 ? EStatus.Partial : EStatus.Fail;
            }
            else
            {
                data.Status = EStatus.Success;
            }
            data.Datas = successs.ToArray();
            data.Fails = fails.ToArray();
            if (data.Datas != null && data.Datas.Length > 0)
            {
                // Only successfully updated groups are written back to the local store.
                SDK.DataManager.Methods.GroupInfo_UpdateArray(auth, data.Datas);
            }
            return data;
        }
        /// <summary>
        /// 推广组-删除
        /// </summary>
        /// <param name="auth">证书</param>
        /// <param name="ddata">删除组合对象</param>
        public ReturnArray<DeleteReturnItem> Delete(Auth auth, GroupDelete ddata)
        {
            ReturnArray<DeleteReturnItem> data = new ReturnArray<DeleteReturnItem>();
            var fails = new System.Collections.Generic.List<QuaveNor.Fail>();
            var successs = new System.Collections.Generic.List<DeleteReturnItem>();
            for (var i = 0; i < ddata.GroupIds.Length; i++)
            {
                // Each id is deleted in a separate request scoped to auth.AccountId. The Fail
                // Postion refers to the index in GroupIds.
                var r = Result(auth, (head) => service.Adgroups_delete(head, new AdgroupsService.AdgroupTypeDelete
                {
                    account_id = auth.AccountId,
                    adgroup_id = ddata.GroupIds[i],
                }), (backdata) =>
                {
                    return new GroupTenInfo
                    {
                        GroupId = ddata.GroupIds[i],
                    };
                });
                if (r.Status == EStatus.Success)
                {
                    // A success is recorded by the requested id; the mapped GroupTenInfo from the
                    // callback is not used.
                    successs.Add(new DeleteReturnItem { id = ddata.GroupIds[i] });
                }
                else
                {
                    fails.Add(new QuaveNor.Fail { Code = r.Code, Postion = i });
                }
            }
            if (fails.Count > 0)
            {
                data.Status = successs.Count > 0 ? EStatus.Partial : EStatus.Fail;
            }
            else
            {
                data.Status = EStatus.Success;
            }
            data.Datas = successs.ToArray();
            data.Fails = fails.ToArray();
            // Unlike Add and Edit, the local store is changed only when every deletion succeeded,
            // and then the whole GroupDelete is passed. On Partial, nothing is removed locally. An
            // empty GroupIds array also reaches this call, because its Status is Success.
            if (data.Status == EStatus.Success)
            {
                SDK.DataManager.Methods.GroupInfo_Delete(auth, ddata);
            }
            return data;
        }
        /// <summary>
        /// 推广组-列表
        /// </summary>
        /// <param name="auth">证书</param>
        /// <param name="ddata">条件</param>
        public ReturnArray<GroupTenInfo> List(Auth auth, GroupList ddata)
        {
            System.Collections.Generic.List<Filtering> filtering = null;
            // The filter is built only when ids are given. Otherwise filtering stays null and the
            // request is limited only by Page and PageSize.
            if (ddata.Ids != null && ddata.Ids.Length > 0)
            {
                filtering = new System.Collections.Generic.List<Filtering>
                {
                    new Filtering{
                          // The filter field is chosen by IdType, and each numeric id is sent as a
                          // string value.
                          field = ddata.IdType.ToTenFiled(),
                          @operator = StringDecryptor.Decrypt(301854),
                          values   = ddata.Ids.Select(a=>a.ToString()).ToList(),
                    }
                };
            }
            // The null-conditional chain leaves Datas null when the response or its list is
            // missing, and the check below handles that case.
            var data = Results(auth, (head) => service.Adgroups_get(head, new AdgroupsService.AdgroupTypeGetInfoRequest
            {
                accountId = head.accountId,
                filtering = filtering,
                page = ddata.Page,
                page_size = ddata.PageSize
            }), (result) => result?.list?.Select(x => new AdapterGroup(x).ToModel())?.ToArray());
            if (data.Datas != null && data.Datas.Length > 0)
            {
                // Listed groups are added to the local store, so each list call refreshes the
                // cache with the returned page.
                DataManager.Methods.GroupInfo_AddArray(auth, data.Datas);
            }
            return data;
        }
    }
}
