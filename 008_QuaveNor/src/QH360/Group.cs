/*
 * Wraps a remote group service. Each operation turns the model input into a service request, sends
 * it through the inherited Result/Results helpers (a delegate that builds the request from a
 * header, plus a mapper from the response to GroupInfo), and then copies successful results into
 * DataManager's local store. Add, Edit and List use one batch call each. Delete calls the service
 * once per id and builds its own overall status.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuaveNor.Model;

namespace QuaveNor.QH360
{
    public class Group : BasicApiQH360, Interface.IGroup
    {
        /// <summary>
        /// Created once in the constructor and shared by every call on this instance.
        /// </summary>
        private readonly Api.GroupService service;

        public Group()
        {
            service = new Api.GroupService();
        }

        public ReturnArray<GroupInfo> Add(Auth auth, GroupEdit[] datas)
        {
            var groupEdit = Adapter.AdapterGroup.ToBatchAddInfos(datas);
            // Only GroupId is filled from the returned id list; a missing list maps to null Datas.
            var response = Results<Api.GroupService.groupBatchAddResponse, GroupInfo>(auth,
                 head => service.batchAdd(head, groupEdit),
                 data => data?.groupIdList?.Select(a => new GroupInfo { GroupId = a })?.ToArray());
            if (response.Datas?.Length > 0)
            {
                // The local store is written only when at least one id came back.
                DataManager.Methods.GroupInfo_AddArray(auth, response.Datas);
            }
            return response;
        }

        public ReturnArray<GroupInfo> Edit(Auth auth, GroupEdit[] datas)
        {
            var groupEdit = Adapter.AdapterGroup.ToBatchUpdateInfos(datas);
            var response = Results<Api.GroupService.groupBatchUpdateResponse, GroupInfo>(auth,
                head => service.batchUpdate(head, groupEdit),
                data =>
                {
                    if (data?.affectedRecords == null)
                        return null;
                    // Each affected id is matched back to the caller's input by GroupId; an id
                    // with no matching input leaves a null entry at that index.
                    var list = new GroupInfo[data.affectedRecords.Count];
                    for (int i = 0; i < data.affectedRecords.Count; i++)
                    {
                        list[i] = datas.Find(a => a.GroupId == data?.affectedRecords[i])?.ToInfo();
                    }
                    return list;
                });
            if (response.Fails?.Length > 0)
            {
                // A failure with a positive Id gets Postion set to the index of the input with
                // that GroupId, e.g. Id 7 matching datas[2] gives Postion 2; unmatched failures
                // keep their Postion.
                foreach (Fail fail in response.Fails)
                {
                    if (fail.Id > 0)
                    {
                        var ll = Array.FindIndex(datas, a => a.GroupId == fail.Id);
                        if (ll >= 0)
                        {
                            fail.Postion = ll;
                        }
                    }
                }
            }
            if (response.Datas?.Length > 0)
            {
                DataManager.Methods.GroupInfo_UpdateArray(auth, response.Datas);
            }
            return response;
        }

        public ReturnArray<DeleteReturnItem> Delete(Auth auth, GroupDelete ddata)
        {
            var d = new ReturnArray<DeleteReturnItem>();
            var fails = new List<Fail>();
            var datas = new List<DeleteReturnItem>();
            // Ids are deleted one by one in order, and a failed id does not stop the loop.
            for (int i = 0; i < ddata.GroupIds.Length; i++)
            {
                var response = Result<Api.GroupService.groupDeleteByIdResponse, GroupInfo>(auth,
                     head => service.deleteById(head, ddata.GroupIds[i]),
                     data => new GroupInfo { PlanId = ddata.GroupIds[i] });
                if (response.Status == EStatus.Success)
                {
                    datas.Add(new DeleteReturnItem { id = ddata.GroupIds[i] });
                }
                else
                {
                    // Postion is the index into GroupIds.
                    fails.Add(new Fail { Code = response.Code, Postion = i });
                }
            }
            if (fails.Count > 0)
            {
                // With 3 ids and 1 failure the result is PartialSuccess; if all fail it is Fail;
                // an empty GroupIds gives Success with empty arrays.
                d.Status = datas.Count > 0 ? EStatus.PartialSuccess : EStatus.Fail;
            }
            else
            {
                d.Status = EStatus.Success;
            }
            d.Datas = datas.ToArray();
            d.Fails = fails.ToArray();
            if (d.Status == EStatus.Success)
            {
                // The local store is updated only when every id succeeded, so a partial success
                // leaves it unchanged.
                DataManager.Methods.GroupInfo_Delete(auth, ddata);
            }
            return d;
        }

        public ReturnArray<GroupInfo> List(Auth auth, GroupList ddata)
        {
            var response = Results<Api.GroupService.getInfoByIdListResponse, GroupInfo>(auth,
                head => service.getInfoByIdList(head, ddata.Ids),
                data =>
                {
                    if (data?.groupList == null)
                        return null;
                    var list = new List<GroupInfo>(data.groupList.Count);
                    foreach (var item in data.groupList)
                    {
                        list.Add(new Adapter.AdapterGroup(item).ToModel());
                    }
                    return list.ToArray();
                });
            if (response.Datas != null)
            {
                foreach (var item in response.Datas)
                {
                    // Paused groups get Status 201; a Pause of false or null gives 200.
                    if (item.Pause == true)
                    {
                        item.Status = 201;
                    }
                    else
                    {
                        item.Status = 200;
                    }
                }
            }
            if (response.Datas?.Length > 0)
            {
                // Listed groups go into the local store through the same AddArray path as Add.
                DataManager.Methods.GroupInfo_AddArray(auth, response.Datas);
            }
            return response;
        }
    }
}
