/*
 * Creates, updates, deletes and lists ad groups by building each remote AdgroupService call inside
 * the inherited Results helper, which gets the auth and supplies the request header. Results come
 * back through a per-method converter. After a call returns data or succeeds, the outcome is
 * mirrored into local storage through Methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuaveNor;
using QuaveNor.Model;
using static QuaveNor.DataManager;
using QuaveNor.Baidu.Adapter;
using QuaveNor.Baidu.Api;

namespace QuaveNor.Baidu
{
    public class Group : BasicApiBaidu, Interface.IGroup
    {
        /// <summary>
        /// One client per instance, shared by all four operations.
        /// </summary>
        private readonly AdgroupService service;

        public Group() : base()
        {
            service = new AdgroupService();
        }
        /// <summary>
        /// 创建推广组
        /// </summary>
        public ReturnArray<GroupInfo> Add(Auth auth, GroupEdit[] datas)
        {
            var groupEdit = AdapterGroup.ToAdgroupTypes(datas);
            var result = Results<AdgroupService.AdgroupType, GroupInfo>(auth, (head) =>
                service.addAdgroup(head, groupEdit),
                data => new AdapterGroup(data).ToModel());
            if (result.Datas != null && result.Datas.Length > 0) Methods.GroupInfo_AddArray(auth, result.Datas);
            return result;
        }
        /// <summary>
        /// 更新推广组
        /// </summary>
        public ReturnArray<GroupInfo> Edit(Auth auth, GroupEdit[] datas)
        {
            var groupEdit = AdapterGroup.ToAdgroupTypes(datas);
            var result = Results<AdgroupService.AdgroupType, GroupInfo>(auth, (head) =>
                service.updateAdgroup(head, groupEdit),
                data => datas.Find(a => a.GroupId == data?.adgroupId)?.ToInfo());
            // Local storage is touched only when at least one item came back.
            if (result.Datas != null && result.Datas.Length > 0) Methods.GroupInfo_UpdateArray(auth, result.Datas);
            return result;
        }
        /// <summary>
        /// 删除推广组
        /// </summary>
        public ReturnArray<DeleteReturnItem> Delete(Auth auth, GroupDelete ddata)
        {
            var result = Results<object, DeleteReturnItem>(auth, (head) =>
                service.deleteAdgroup(head, ddata.GroupIds),
                fails => Array.FindAll(ddata.GroupIds, _ => new List<Fail>(fails).Exists(fail => _ == fail.Code)).Select(a => new DeleteReturnItem { id = a }).ToArray());
            // On success the whole delete request is passed to local storage.
            if (result.Status == EStatus.Success) Methods.GroupInfo_Delete(auth, ddata);
            return result;
        }
        /// <summary>
        /// 获取推广组
        /// </summary>
        public ReturnArray<GroupInfo> List(Auth auth, GroupList datas)
        {
            var result = Results<AdgroupService.AdgroupType, GroupInfo>(auth, (head) =>
                service.getAdgroup(head, datas.Ids, AdgroupService.GetAdgroupIdType.BY_ACCOUNT_ID, Array.Empty<AdgroupService.AdgroupFields>()),
                data => new AdapterGroup(data).ToModel());
            if (result.Datas != null && result.Datas.Length > 0) Methods.GroupInfo_AddArray(auth, result.Datas);
            return result;
        }
    }
}
