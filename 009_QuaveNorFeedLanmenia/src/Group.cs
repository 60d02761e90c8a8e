/*
 * Wraps the Huichuan ad-group requests and keeps local subscribers in step with what the platform
 * reports back. The static methods keyed by account id pass their input to OperManager.BatchOper.
 * BatchOper hands an Auth and a slice of that input to an instance method on the shared G_Group,
 * which posts the request through ResultArray and maps the response into GroupInfo or
 * DeleteReturnItem records. When the combined result carries data, the wrapper then raises
 * ListEvent, EditEvent or DeleteEvent with an Auth fetched for DataOperation.InsertOnUpdate.
 */
using Prilarix.Common;
using QuaveNor.Feed.Lanmenia.Model;
using static QuaveNor.BelnoDex.AdGroup;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaveNor.Feed.Lanmenia
{
    public class Group : BasicApi
    {
        /// <summary>
        /// Single shared instance through which every static wrapper reaches the instance request
        /// methods.
        /// </summary>
        static Group G_Group = new Group();

        /// <summary>
        /// 该事件在Add和List方法中触发
        /// </summary>
        public static event DataRoutedEventHandler<GroupInfo> ListEvent;
        /// <summary>
        /// 该事件在Edit、EditPaused、EditBudget、EditNegWords、EditRegion方法中触发
        /// </summary>
        public static event DataRoutedEventHandler<GroupInfo> EditEvent;
        /// <summary>
        /// 该事件在Delete方法中触发，传入被删除的GroupIds
        /// </summary>
        public static event DataRoutedEventHandler<long> DeleteEvent;
        /// <summary>
        /// 该事件在DeleteEdit方法中触发
        /// </summary>
        public static event DataRoutedEventHandler<long> DeleteEditEvent;

        /// <summary>
        /// 当调用Add或List方法后，将被调用
        /// </summary>
        public static int List(Auth auth, params GroupInfo[] datas)
        {
            // Returns 0 for a null or empty array and when nothing is subscribed. With several
            // subscribers, a multicast delegate returns only the last handler's value.
            if (datas == null || datas.Length == 0) return 0;

            return ListEvent?.Invoke(auth, datas) ?? 0;
        }
        /// <summary>
        /// 当调用Edit相关方法后，将被调用
        /// </summary>
        public static int Edit(Auth auth, params GroupInfo[] datas)
        {
            if (datas == null || datas.Length == 0) return 0;

            return EditEvent?.Invoke(auth, datas) ?? 0;
        }
        /// <summary>
        /// 当调用Delete方法后，将被调用
        /// </summary>
        public static int Delete(Auth auth, params long[] datas)
        {
            // Unlike List and Edit, only null is filtered here, so an empty id array still reaches
            // DeleteEvent subscribers.
            if (datas == null) return 0;

            return DeleteEvent?.Invoke(auth, datas) ?? 0;
        }
        /// <summary>
        /// 触发DeleteEditEvent
        /// </summary>
        public static int DeleteEdit(Auth auth, params long[] datas)
        {
            // As in Delete, an empty array is passed on to subscribers.
            if (datas == null) return 0;

            return DeleteEditEvent?.Invoke(auth, datas) ?? 0;
        }

        public static ReturnArray<DeleteReturnItem> Delete(long accountId, params long[] groupIds)
        {
            // The batch lambda deletes all ids in one request. The second lambda handed to Check
            // repeats the delete for a single id.
            var results = OperManager.BatchOper(EPlatform.Huichuan, accountId, groupIds, (auth, edits) =>
            {
                return OperManager.Check(Group.G_Group.Delete(auth, new GroupDelete { GroupIds = edits }), edits, _del => Group.G_Group.Delete(auth, new GroupDelete { GroupIds = new long[] { _del } }));
            }, EMaterialType.Group, EOperationType.Delete);

            // Subscribers get only the ids the platform confirmed as deleted; none are raised when
            // it confirmed none, since an empty list would clear every local group.
            if (results.Datas?.Length > 0)
            {
                // The event Auth is fetched anew with InsertOnUpdate rather than reusing the batch
                // Auth. Only the Id of each returned item is forwarded.
                Delete(Auth.GetAuth(EPlatform.Huichuan, accountId, DataOperation.InsertOnUpdate), results.Datas.Select(i => i.Id).ToArray());
            }

            return results;
        }

        // 033 EasyCopyHelper adds one GroupEdit at a time: the batch add of that one.
        public static ReturnArray<GroupInfo> Add(long accountId, GroupEdit data) => Add(accountId, new GroupEdit[] { data });

        public static ReturnArray<GroupInfo> Add(long accountId, GroupEdit[] datas)
        {
            // The last argument writes the index BatchOper supplies into each GroupEdit's Index
            // before the request is made.
            var results = OperManager.BatchOper(EPlatform.Huichuan, accountId, datas, (auth, edits) => { return G_Group.Add(auth, edits); }, EMaterialType.Group, EOperationType.Add, (idx, t) => t.Index = idx);
            if (results.Datas != null && results.Datas.Length > 0) List(Auth.GetAuth(EPlatform.Huichuan, accountId, DataOperation.InsertOnUpdate), results.Datas);
            return results;
        }

        public static ReturnArray<GroupInfo> Edit(long accountId, GroupEdit[] datas)
        {
            var results = OperManager.BatchOper(EPlatform.Huichuan, accountId, datas, (auth, edits) =>
            {
                return G_Group.Edit(auth, edits);
            }, EMaterialType.Group, EOperationType.Edit, (idx, t) => t.Index = idx);
            // Subscribers receive the GroupInfo records that the instance Edit built from the
            // submitted edits, not values read back from the platform.
            if (results.Datas != null && results.Datas.Length > 0) Edit(Auth.GetAuth(EPlatform.Huichuan, accountId, DataOperation.InsertOnUpdate), results.Datas);
            return results;
        }

        public static ReturnArray<GroupInfo> EditPaused(long accountId, HcPauseEdit data)
        {
            // The Check predicate counts an input id as done when a returned GroupInfo has the
            // same GroupId. EditBudget, EditNegWords and EditRegion use the same pattern.
            var results = OperManager.BatchOper(EPlatform.Huichuan, accountId, data.Ids, (auth, edits) => { return OperManager.Check(Group.G_Group.EditPaused(auth, edits, data.Pause), edits, _edit => Group.G_Group.EditPaused(auth, new long[] { _edit }, data.Pause), (_idata, _rdata) => Array.Exists(_rdata, a => a.GroupId == _idata), EMaterialType.Group); }, EMaterialType.Group, EOperationType.Edit);
            // These GroupInfo records carry only GroupId and Pause, so EditEvent handlers get
            // partial records here.
            if (results.Datas != null && results.Datas.Length > 0) Edit(Auth.GetAuth(EPlatform.Huichuan, accountId, DataOperation.InsertOnUpdate), results.Datas);
            return results;
        }

        public static ReturnArray<GroupInfo> EditBudget(long accountId, HcBudgetEdit data)
        {
            // Budget and force are captured from data and sent unchanged in both the batch call
            // and the single-id call.
            var results = OperManager.BatchOper(EPlatform.Huichuan, accountId, data.Ids, (auth, edits) => { return OperManager.Check(Group.G_Group.EditBudget(auth, edits, data.Budget, data.force), edits, _edit => Group.G_Group.EditBudget(auth, new long[] { _edit }, data.Budget, data.force), (_idata, _rdata) => Array.Exists(_rdata, a => a.GroupId == _idata), EMaterialType.Group); }, EMaterialType.Group, EOperationType.Edit);
            if (results.Datas != null && results.Datas.Length > 0) Edit(Auth.GetAuth(EPlatform.Huichuan, accountId, DataOperation.InsertOnUpdate), results.Datas);
            return results;
        }

        public static ReturnArray<GroupInfo> EditNegWords(long accountId, HcNegWordEdit data)
        {
            // NegWords and ExNegWords are sent together on every call, including the single-id
            // one.
            var results = OperManager.BatchOper(EPlatform.Huichuan, accountId, data.Ids, (auth, edits) => { return OperManager.Check(Group.G_Group.EditNegWord(auth, edits, data.NegWords, data.ExNegWords), edits, _edit => Group.G_Group.EditNegWord(auth, new long[] { _edit }, data.NegWords, data.ExNegWords), (_idata, _rdata) => Array.Exists(_rdata, a => a.GroupId == _idata), EMaterialType.Group); }, EMaterialType.Group, EOperationType.Edit);
            if (results.Datas != null && results.Datas.Length > 0) Edit(Auth.GetAuth(EPlatform.Huichuan, accountId, DataOperation.InsertOnUpdate), results.Datas);
            return results;
        }

        /// <summary>
        /// Calls the instance method directly, without BatchOper, and raises no event.
        /// </summary>
        public static ReturnArray<GroupSimpleInfo> SimpleList(long accountId, GroupList data) => Group.G_Group.SimpleList(Auth.GetAuth(EPlatform.Huichuan, accountId), data);

        public static ReturnArray<GroupInfo> List(long accountId, params long[] ids)
        {
            // This Auth is fetched without InsertOnUpdate and is reused for ListEvent, unlike the
            // other wrappers. Null or empty ids make the instance List fetch every group of the
            // account.
            var auth = Auth.GetAuth(EPlatform.Huichuan, accountId);
            var results = G_Group.List(auth, new GroupList { Ids = ids, });
            if (results.Datas != null && results.Datas.Length > 0) List(auth, results.Datas);
            return results;
        }

        public static ReturnArray<GroupInfo> EditRegion(long accountId, long[] datas, ERegionType allRegion, int[] regions, ERegionOperateType regionOperateType = ERegionOperateType.Cover)
        {
            // Region settings are captured once and applied the same way to every id in the batch.
            var results = OperManager.BatchOper(EPlatform.Huichuan, accountId, datas, (auth, edits) => { return OperManager.Check(Group.G_Group.EditRegion(auth, edits, allRegion, regions, regionOperateType), edits, _edit => Group.G_Group.EditRegion(auth, new long[] { _edit }, allRegion, regions, regionOperateType), (_idata, _rdata) => Array.Exists(_rdata, a => a.GroupId == _idata), EMaterialType.Group); }, EMaterialType.Group, EOperationType.Edit);
            if (results.Datas != null && results.Datas.Length > 0) Edit(Auth.GetAuth(EPlatform.Huichuan, accountId, DataOperation.InsertOnUpdate), results.Datas);
            return results;
        }

        internal ReturnArray<GroupInfo> Add(Auth auth, GroupEdit[] datas)
        {
            // The response's idIndices point back into datas. For example, indices [2, 0] collect
            // datas[2] and then datas[0]. These are paired with adGroupIds through
            // OperManager.Select, and each pair becomes a GroupInfo carrying the returned GroupId
            // and the caller's AccountId. A null response or a null id list yields null.
            return ResultArray(auth, () => AddAdGroup.Post(auth, Mapper.Groups(datas)), data => { if (data == null || data.adGroupIds == null) return null; else { var idts = new List<GroupEdit>(); foreach (var idt in data.idIndices) { var data2 = datas[idt.index]; idts.Add(data2); } return OperManager.Select(data.adGroupIds, idts.ToArray(), (ti1, ti2) => { var a = ti2.ToInfo(); a.GroupId = ti1; a.AccountId = auth.AccountId; return a; }); } });
        }

        public ReturnArray<GroupInfo> Edit(Auth auth, GroupEdit[] datas)
        {
            // Only edits whose GroupId appears among the returned adGroupIds are kept. Every edit
            // needs a GroupId, because .Value throws on a null one. Each kept edit is converted
            // with ToInfo and nothing else.
            return ResultArray(auth, () => UpdateAdGroup.Post(auth, Mapper.Groups(datas)), data => data == null || data.adGroupIds == null ? null : OperManager.Select(data.adGroupIds, datas.Where(a => data.adGroupIds.Contains(a.GroupId.Value)).ToArray(), (ti1, ti2) => { var a = ti2.ToInfo(); return a; }));
        }

        public ReturnArray<DeleteReturnItem> Delete(Auth auth, GroupDelete ddata)
        {
            // Each DeleteReturnItem holds only the id from Select; the paired value ti2 is not
            // used.
            return ResultArray(auth, () => DeleteAdGroup.Post(auth, ddata.GroupIds), data => OperManager.Select(data.adGroupIds, ddata.GroupIds, (ti1, ti2) => new DeleteReturnItem { Id = ti1 }));
        }

        public ReturnArray<GroupInfo> List(Auth auth, GroupList datas)
        {
            // Null or empty Ids choose GetAllAdGroup, and any other value queries those ids only.
            // The account id comes from auth, not from the response.
            return ResultArray(auth, () => { if (datas.Ids == null || datas.Ids.Length == 0) return GetAllAdGroup.Post(auth); else return GetAdGroupByAdGroupId.Post(auth, datas.Ids); }, data => { if (data == null || data.adGroupTypes == null) return null; else return Mapper.Groups(auth.AccountId, data.adGroupTypes); });
        }

        public ReturnArray<GroupSimpleInfo> SimpleList(Auth auth, GroupList datas)
        {
            var results = this.List(auth, datas);
            var list = new List<GroupSimpleInfo>();
            if (results.Datas != null)
            {
                foreach (var item in results.Datas)
                {
                    // Status is the description of EPaused.Paused or EPaused.Enabled when Pause is
                    // set, and "-" when Pause is null. GroupId.Value requires every listed group
                    // to have an id.
                    list.Add(new GroupSimpleInfo { GroupId = item.GroupId.Value, GroupName = item.GroupName, Pause = item.Pause, Status = item.Pause.HasValue ? (item.Pause.Value ? EPaused.Paused : EPaused.Enabled).ToDesc() : "-", });
                }
            }

            // Datas is always an array, empty when List returned none. Code, Fails, Message and
            // Status are copied from the List result.
            return new ReturnArray<GroupSimpleInfo> { Code = results.Code, Fails = results.Fails, Message = results.Message, Status = results.Status, Datas = list.ToArray() };
        }

        public ReturnArray<GroupInfo> EditPaused(Auth auth, long[] datas, bool pause)
        {
            // A null response or id list yields an empty array here, whereas Add and Edit map that
            // case to null.
            var result = ResultArray(auth, () => UpdatePaused.Post(auth, datas, pause), data => { if (data == null || data.adGroupIds == null) return new GroupInfo[0]; else return data.adGroupIds.Select(a => new GroupInfo { GroupId = a, Pause = pause, }).ToArray(); });
            return result;
        }

        public ReturnArray<GroupInfo> EditBudget(Auth auth, long[] datas, double budget, bool force = true)
        {
            // The Budget in each record is the requested value echoed back, not one read from the
            // platform.
            return ResultArray(auth, () => UpdateBudget.Post(auth, datas, budget, force), data => { if (data == null || data.adGroupIds == null) return new GroupInfo[0]; else return data.adGroupIds.Select(a => new GroupInfo { GroupId = a, Budget = budget, }).ToArray(); });
        }

        public ReturnArray<GroupInfo> EditNegWord(Auth auth, long[] datas, string[] negWords, string[] exNegWords)
        {
            // Each word list is sent with 1 beside it when supplied and null when absent. The
            // records echo the requested lists as NegativeWords and NegativeQuerys.
            var result = ResultArray(auth, () => ModifyNegWord.Post(auth, datas, negWords, negWords == null ? null : 1, exNegWords, exNegWords == null ? null : 1), data => { if (data == null || data.adGroupIds == null) return new GroupInfo[0]; else return data.adGroupIds.Select(a => new GroupInfo { GroupId = a, NegativeWords = negWords, NegativeQuerys = exNegWords }).ToArray(); });
            return result;
        }

        public ReturnArray<GroupInfo> EditRegion(Auth auth, long[] datas, ERegionType allRegion, int[] regions, ERegionOperateType regionOperateType = ERegionOperateType.Cover)
        {
            // Both enums are sent as their integer values. The records repeat the requested
            // AllRegion and Regions.
            return ResultArray(auth, () => UpdateRegion.Post(auth, datas, (int)allRegion, regions, (int)regionOperateType), data => { if (data == null || data.adGroupIds == null) return new GroupInfo[0]; else return data.adGroupIds.Select(a => new GroupInfo { GroupId = a, AllRegion = allRegion, Regions = regions }).ToArray(); });
        }
    }
}
