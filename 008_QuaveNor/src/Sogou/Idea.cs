/*
 * Wraps the Sogou CPC idea service so that each add, edit, delete or list request goes through the
 * inherited Results helper with the caller's Auth. The outcome is then copied into local data
 * through DataManager.Methods. AdapterIdea.ToRawModel converts incoming edits before sending, and
 * each returned idea type is turned back into an IdeaInfo. The local copy changes only after the
 * remote call returns usable data or, for delete, a Success status.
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
    public class Idea : BasicApiSogou, Interface.IIdea
    {
        /// <summary>
        /// A single client per Idea instance, reused by every method.
        /// </summary>
        private readonly CpcIdeaService m_CpcIdeaService;
        public Idea()
        {
            m_CpcIdeaService = new CpcIdeaService();

        }
        public ReturnArray<IdeaInfo> Add(Auth auth, IdeaEdit[] datas)
        {
            // Built before Results runs, so the request lambda only wraps the converted array in
            // the add request.
            var ideaEdit = AdapterIdea.ToRawModel(datas);
            var rtn = Results<CpcIdeaService.addCpcIdeaResponse, IdeaInfo>(
                    auth,
                    head => m_CpcIdeaService.addCpcIdea(head, new CpcIdeaService.addCpcIdeaRequest
                    {
                        cpcIdeaTypes = ideaEdit
                    }),
                    data => data?.cpcIdeaTypes?.Select(x => new AdapterIdea(x).ToModel()).ToArray()
                );
            if (rtn.Datas != null && rtn.Datas.Length > 0)
            {
                Methods.IdeaInfo_AddArray(auth, rtn.Datas);
            }
            return rtn;
        }

        public ReturnArray<IdeaInfo> Edit(Auth auth, IdeaEdit[] datas)
        {
            var ideaEdit = AdapterIdea.ToRawModel(datas);
            // Unlike add, the converted array goes straight to updateCpcIdea without a request
            // wrapper.
            var rtn = Results<CpcIdeaService.updateCpcIdeaResponse, IdeaInfo>(
                    auth,
                    head => m_CpcIdeaService.updateCpcIdea(head, ideaEdit),
                    data => data?.cpcIdeaTypes?.Select(x => new AdapterIdea(x).ToModel()).ToArray()
                );
            // Server-returned ideas overwrite the local copies only when at least one item came
            // back.
            if (rtn.Datas != null && rtn.Datas.Length > 0)
            {
                Methods.IdeaInfo_UpdateArray(auth, rtn.Datas);
            }
            return rtn;
        }

        public ReturnArray<DeleteReturnItem> Delete(Auth auth, IdeaDelete ddata)
        {
            var rtn = Results<object, DeleteReturnItem>(
                auth,
                head => m_CpcIdeaService.deleteCpcIdea(head, ddata.IdeaIds, 0),
                fails =>
                {
                    var falsList = new List<Fail>(fails);
                    // Returns each requested idea id that equals some Fail's Code; with ids {3, 4}
                    // and a fail coded 4, this gives a single item with id 4.
                    return Array.FindAll(ddata.IdeaIds, (_) => falsList.Exists(fail => _ == fail.Code)).Select((_) => new DeleteReturnItem()
                    {
                        id = _
                    }).ToArray();
                }
            );
            // Any status other than Success leaves every local idea row untouched.
            if (rtn.Status == EStatus.Success)
            {
                Methods.IdeaInfo_Delete(auth, ddata);
            }
            return rtn;
        }

        public ReturnArray<IdeaInfo> List(Auth auth, IdeaList datas)
        {
            var rtn = Results<CpcIdeaService.getCpcByCpcIdeaIdResponse, IdeaInfo>(
                    auth,
                    head => m_CpcIdeaService.getCpcIdeaByCpcIdeaId(head, new CpcIdeaService.getCpcByCpcIdeaIdRequest
                    {
                        cpcIdeaIds = datas.Ids,
                        getTemp = 1
                    }),
                    data => data?.cpcIdeaTypes?.Select(x => new AdapterIdea(x).ToModel()).ToArray()
                );
            if (rtn.Datas != null && rtn.Datas.Length > 0)
            {
                // Listed ideas are saved with the add routine used after a remote add, so a read
                // also populates local data.
                Methods.IdeaInfo_AddArray(auth, rtn.Datas);
            }
            return rtn;
        }

    }
}
