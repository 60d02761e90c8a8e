/*
 * Declares the create, edit, list and delete operations for ideas; each takes an Auth plus a
 * request and returns a ReturnArray of results.
 */
using System.Collections.Generic;
using QuaveNor;
using QuaveNor.Model;

namespace IdeaManagement
{
    internal interface IIdeaService
    {
        //增加创意
        ReturnArray<IdeaInfo> Add(Auth auth, IdeaEdit[] ideaInfos);

        //修改创意
        ReturnArray<IdeaInfo> Edit(Auth auth, IdeaEdit[] ideaInfos);

        //获取创意
        ReturnArray<IdeaInfo> List(Auth auth, IdeaList ideaList);

        //删除创意
        ReturnArray<DeleteReturnItem> Delete(Auth auth, IdeaDelete ideaDelete);
    }
}
