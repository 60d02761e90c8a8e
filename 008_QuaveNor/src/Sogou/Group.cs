/*
 * Wraps the Sogou CPC group service so that adding, editing, deleting and listing groups each go
 * through the inherited Results helper with the caller's Auth. Each outcome is then copied into
 * local data through DataManager.Methods. Incoming GroupEdit arrays are converted by AdapterGroup
 * before sending, and each returned group type is converted back into a GroupInfo. Local writes
 * happen only after the remote call: for add, edit and list when the returned data is non-empty,
 * and for delete when the status is Success.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static QuaveNor.DataManager;
using QuaveNor.Model;
using QuaveNor.Sogou.Adapter;
using QuaveNor.Sogou.Api;

namespace QuaveNor.Sogou
{
    public class Group : BasicApiSogou, Interface.IGroup
    {
        /// <summary>
        /// One service client is created per Group instance and shared by all four methods.
        /// </summary>
        private readonly CpcGrpService m_CpcGrpService;
        public Group()
        {
            m_CpcGrpService = new CpcGrpService();

        }
        public ReturnArray<GroupInfo> Add(Auth auth, GroupEdit[] datas)
        {
            // The conversion runs once, before Results, so the request lambda only packages an
            // already-built array.
            var groupEdit = AdapterGroup.AdaptToUnCommonArray(datas);
            // Null-conditional access makes the mapping lambda return null instead of throwing
            // when the response or its cpcGrpTypes is null.
            var rtn = Results<CpcGrpService.addCpcGrpResponse, GroupInfo>(
                    auth,
                    head => m_CpcGrpService.addCpcGrp(head, new CpcGrpService.addCpcGrpRequest
                    {
                        cpcGrpTypes = groupEdit
                    }),
                    data => data?.cpcGrpTypes?.Select(x => new AdapterGroup(x).ToModel()).ToArray()
                );
            // A null or empty result array skips the local write, so a failed or empty add stores
            // nothing.
            if (rtn.Datas != null && rtn.Datas.Length > 0)
            {
                Methods.GroupInfo_AddArray(auth, rtn.Datas);
            }
            return rtn;
        }

        public ReturnArray<GroupInfo> Edit(Auth auth, GroupEdit[] datas)
        {
            var groupEdit = AdapterGroup.AdaptToUnCommonArray(datas);
            // Update passes the converted array straight to updateCpcGrp, while add wraps it in a
            // request object.
            var rtn = Results<CpcGrpService.updateCpcGrpResponse, GroupInfo>(
                    auth,
                    head => m_CpcGrpService.updateCpcGrp(head, groupEdit),
                    data => data?.cpcGrpTypes?.Select(x => new AdapterGroup(x).ToModel()).ToArray()
                );
            if (rtn.Datas != null && rtn.Datas.Length > 0)
            {
                // Edit refreshes existing local rows with the server's versions rather than adding
                // new ones.
                Methods.GroupInfo_UpdateArray(auth, rtn.Datas);
            }
            return rtn;
        }

        public ReturnArray<DeleteReturnItem> Delete(Auth auth, GroupDelete ddata)
        {
            var rtn = Results<object, DeleteReturnItem>(
                auth,
                head => m_CpcGrpService.deleteCpcGrp(head, ddata.GroupIds),
                fails =>
                {
                    var falsList = new List<Fail>(fails);
                    // Keeps only the requested ids that equal the Code of some Fail; for ids {5,
                    // 7} and one fail with Code 7, the result holds a single item with id 7.
                    return Array.FindAll(ddata.GroupIds, (_) => falsList.Exists(fail => _ == fail.Code)).Select((_) => new DeleteReturnItem()
                    {
                        id = _
                    }).ToArray();
                }
            );
            // The local delete runs only when the whole call is Success, so a partial failure leaves
            // every local row in place.
            if (rtn.Status == EStatus.Success)
            {
                Methods.GroupInfo_Delete(auth, ddata);
            }
            return rtn;
        }

        public ReturnArray<GroupInfo> List(Auth auth, GroupList datas)
        {
            var rtn = Results<CpcGrpService.getCpcGrpByCpcGrpIdResponse, GroupInfo>(
                    auth,
                    head => m_CpcGrpService.getCpcGrpByCpcGrpId(head, new CpcGrpService.getCpcGrpByCpcGrpIdRequest
                    {
                        cpcGrpIds = datas.Ids
                    }),
                    data => data?.cpcGrpTypes?.Select(x => new AdapterGroup(x).ToModel()).ToArray()
                );
            if (rtn.Datas != null && rtn.Datas.Length > 0)
            {
                // Listed groups are stored with the same add routine used after a remote add, so a
                // read also fills local data.
                Methods.GroupInfo_AddArray(auth, rtn.Datas);
            }
            return rtn;
        }

    }
}
