/*
 * Forwards creative add, edit, delete and lookup requests to a TemplateCreativeService and mirrors
 * the results into local storage through DataManager.Methods. Each public method gives the shared
 * Results helper two lambdas: one makes the remote call with the request header, and the other
 * turns the service response into models through AdapterIdea. Add and Edit first convert the
 * IdeaEdit input with AdapterIdea.SubObjectAdapter. After the call, they write the returned
 * records locally only when the result holds at least one item. List reads from the service but
 * writes nothing locally.
 */
using QuaveNor.Velsalix.Adapter;
using QuaveNor.Velsalix.Api;
using System.Linq;
using System.Collections.Generic;
using QuaveNor.Model;
using static QuaveNor.DataManager;

namespace QuaveNor.Velsalix
{
    public class Idea : BasicApiVelsalix,Interface.IIdea
    {
        /// <summary>
        /// One service instance is created per Idea object and reused by every call on it.
        /// </summary>
        private readonly TemplateCreativeService _serviceClass;

        public Idea()
        {
            _serviceClass = new TemplateCreativeService();
        }

        public ReturnArray<IdeaInfo> Add(Auth auth, IdeaEdit[] datas)
        {
            var ideaEdit = AdapterIdea.SubObjectAdapter(datas);
            
            var re = Results<TemplateCreativeService.creativesInfo, IdeaInfo>(auth,
                head => _serviceClass.addCreative(head, ideaEdit), data =>
                {
                    // A null response or a null creatives list yields null Datas rather than an
                    // empty array, and the length check below then skips the local write.
                    return data?.creatives ==null ?null : data.creatives.Select(one => new AdapterIdea(one).ToModel()).ToArray();
                });

            if (re.Datas != null && re.Datas.Length>0)
            {
                Methods.IdeaInfo_AddArray(auth, re.Datas);              
            }

            return re;
        }

        public ReturnArray<IdeaInfo> Edit(Auth auth, IdeaEdit[] datas)
        {
            var ideaEdit = AdapterIdea.SubObjectAdapter(datas);
            var re = Results<TemplateCreativeService.creativesInfo, IdeaInfo>(auth,
                 head => _serviceClass.updateCreative(head, ideaEdit, 0),
                 data =>
                 {
                     return data?.creatives == null ? null : data.creatives.Select(one => new AdapterIdea(one).ToModel()).ToArray();
                 });

            if (re.Datas != null && re.Datas.Length > 0)
            {
                Methods.IdeaInfo_UpdateArray(auth, re.Datas);
            }

            return re;
        }



        public ReturnArray<DeleteReturnItem> Delete(Auth auth, IdeaDelete ddata)
        {
            var re = Results<TemplateCreativeService.creativeDeleteResponse, DeleteReturnItem>(
                auth, head => _serviceClass.deleteCreative(head, ddata.IdeaIds, 0), data =>
                {

                    // The delete response is read as a sequence of Fail entries. Each requested id
                    // that equals some entry's Code becomes a DeleteReturnItem, so ids with no
                    // matching Fail are not returned.
                    var fails = new List<Fail>(data);
                    var returnArray = System.Array.FindAll(ddata.IdeaIds, _ => {
                                return fails.Exists(fail => _ == fail.Code);
                    }).Select(one=>new DeleteReturnItem { id=one}).ToArray();

                    return returnArray;
                });
            // The local delete uses the whole request rather than the returned items, and it runs
            // whenever Status is Success.
            if (re.Status == EStatus.Success)
            {
                Methods.IdeaInfo_Delete(auth,ddata);
            }

            return re;
        }
        

        public ReturnArray<IdeaInfo> List(Auth auth, IdeaList datas)
        {           
            return Results<TemplateCreativeService.creativesInfo, IdeaInfo>(auth,
                head => _serviceClass.getCreativeByCreativeIds(head, datas.Ids, 0), data =>
                {
                    return data?.creatives == null ? null : data.creatives.Select(one => new AdapterIdea(one).ToModel()).ToArray();
                });
        }
    }
}
