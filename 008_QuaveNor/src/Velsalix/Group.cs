/*
 * Carries out group add, edit, delete and lookup against AdgroupService and mirrors each result
 * into local storage through Methods. Each operation hands Results the auth, a call that takes a
 * request head and invokes the service, and a converter from the service response into model
 * items. The returned ReturnArray then decides whether the local copy changes. Add and List store
 * their results with GroupInfo_AddArray, Edit uses GroupInfo_UpdateArray, and Delete removes
 * locally based on the returned status.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static QuaveNor.DataManager;
using QuaveNor.Model;
using AdgroupService = QuaveNor.Velsalix.Api.AdgroupService;
using AdapterGroup = QuaveNor.Velsalix.Adapter.AdapterGroup;

namespace QuaveNor.Velsalix
{
    /// <summary>
    /// 神马推广计划相关方法
    /// </summary>
    public class Group : BasicApiVelsalix , Interface.IGroup
    {
        /// <summary>
        /// 计划
        /// </summary>
        readonly AdgroupService adgroupService;

        /// <summary>
        /// 计划
        /// </summary>
        public ReturnArray<Model.GroupInfo> Add(
            Auth auth,
            Model.GroupEdit[] datas)
        {
            // The edit models are converted to the service request shape once, before Results
            // runs, and the same conversion feeds updateAdgroup in Edit.
            var groupEdit = AdapterGroup.ToApi(datas);

            var rd = Results<AdgroupService.adgroupInfo, GroupInfo>(
                auth,
                head => adgroupService.addAdgroup(head, groupEdit),
                data =>
                {
                    // A null response or a null adgroupTypes yields null rather than an empty
                    // array, and the Datas check below treats both as nothing to store.
                    if (null == data || null == data.adgroupTypes)
                        return null;

                    var temArray = new GroupInfo[data.adgroupTypes.Length];

                    for (var i = 0; i < data.adgroupTypes.Length; ++i)
                    {
                        // Each service entry is wrapped in AdapterGroup and converted in place, so
                        // the model array keeps the service's order and length.
                        temArray[i] = new AdapterGroup(data.adgroupTypes[i])
                            .ToModel();
                    }

                    return temArray;
                });

            // Local storage is touched only when at least one item came back; for example, three
            // returned groups are all passed to GroupInfo_AddArray in a single call.
            if (null != rd.Datas && 0 < rd.Datas.Length)
            {
                Methods.GroupInfo_AddArray(auth, rd.Datas);
            }
            return rd;
        }

        /// <summary>
        /// 计划
        /// </summary>
        public ReturnArray<Model.GroupInfo> Edit(
            Auth auth, 
            Model.GroupEdit[] datas)
        {
            var groupEdit = AdapterGroup.ToApi(datas);

            var rd = Results<AdgroupService.adgroupInfo, GroupInfo>(
                auth,
                head => adgroupService.updateAdgroup(head, groupEdit),
                data =>
                {
                    // This is the same null handling and conversion as in Add; only the service
                    // call and the local update differ.
                    if (null == data || null == data.adgroupTypes)
                        return null;

                    var temArray = new GroupInfo[data.adgroupTypes.Length];

                    for (var i = 0; i < data.adgroupTypes.Length; ++i)
                    {
                        temArray[i] = new AdapterGroup(data.adgroupTypes[i])
                            .ToModel();
                    }

                    return temArray;
                });

            if (null != rd.Datas && 0 < rd.Datas.Length)
            {
                // Edit updates existing local rows instead of adding new ones.
                Methods.GroupInfo_UpdateArray(auth, rd.Datas);
            }
            return rd;
        }

        /// <summary>
        /// 计划
        /// </summary>
        public ReturnArray<Model.DeleteReturnItem> Delete(
            Auth auth,
            Model.GroupDelete ddata)
        {
            // The converter keeps each requested id that equals some failure's Code. For requested
            // ids A, B and C and one failure whose Code equals B, the result is a single
            // DeleteReturnItem with id B.
            var rd = this.Results<AdgroupService.adGroupDeleteResponse, DeleteReturnItem>(
                auth,
                head => adgroupService.deleteAdgroup(head, ddata.GroupIds),
                fails => Array.FindAll(ddata.GroupIds, _ => fails.ToList().Exists(fail => _ == fail.Code))
                .Select(_ => new DeleteReturnItem { id = _ }).ToArray()
            );

            // The local delete runs only when the status equals EStatus.Success, and it removes
            // every requested id.
            if (EStatus.Success == rd.Status)
            {
                Methods.GroupInfo_Delete(auth, ddata);
            }
            return rd;
        }

        /// <summary>
        /// 计划
        /// </summary>
        public ReturnArray<Model.GroupInfo> List(
            Auth auth,
            Model.GroupList datas)
        {
            // The lookup is by datas.Ids, and any groups found are stored locally with
            // GroupInfo_AddArray, just as in Add.
            var rd = Results<AdgroupService.adgroupInfo, GroupInfo>(
                auth,
                head => adgroupService.getAdgroupByAdgroupId(head, datas.Ids),
                data =>
                {
                    if (null == data || null == data.adgroupTypes)
                        return null;

                    var temArray = new GroupInfo[data.adgroupTypes.Length];

                    for (var i = 0; i < data.adgroupTypes.Length; ++i)
                    {
                        temArray[i] = new AdapterGroup(data.adgroupTypes[i])
                            .ToModel();
                    }

                    return temArray;
                });

            if (null != rd.Datas && 0 < rd.Datas.Length)
            {
                Methods.GroupInfo_AddArray(auth, rd.Datas);
            }
            return rd;
        }

        public Group()
        {
            // Each Group instance creates one AdgroupService, which its four operations share.
            adgroupService = new AdgroupService();
        }
    }
}
