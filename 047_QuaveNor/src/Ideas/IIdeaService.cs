/*
 * Declares batch idea operations, each taking an Auth. Add, Edit and List return idea info arrays,
 * and Delete returns one result per item.
 */
using QuaveNor;
using QuaveNor.Model;
namespace Ideas
{
	internal interface IIdeaService
	{
		ReturnArray<IdeaInfo> Add(Auth auth, IdeaEdit[] ideas);
		ReturnArray<IdeaInfo> Edit(Auth auth, IdeaEdit[] ideas);
		ReturnArray<IdeaInfo> List(Auth auth, IdeaList request);
		ReturnArray<DeleteReturnItem> Delete(Auth auth, IdeaDelete request);
	}
}
