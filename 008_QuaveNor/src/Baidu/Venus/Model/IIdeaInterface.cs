/*
 * Idea contract shaped like the plan one but without SimpleList: Add and Edit take IdeaEdit
 * arrays, List an IdeaList filter and Delete an IdeaDelete, each after the Auth.
 */
namespace QuaveNor.Baidu.Venus.Model
{
    interface IIdeaInterface
    {
        QuaveNor.ReturnArray<QuaveNor.Model.IdeaInfo> Add(QuaveNor.Auth auth, QuaveNor.Model.IdeaEdit[] idea);
        QuaveNor.ReturnArray<QuaveNor.Model.IdeaInfo> Edit(QuaveNor.Auth auth, QuaveNor.Model.IdeaEdit[] idea);
        QuaveNor.ReturnArray<QuaveNor.Model.IdeaInfo> List(QuaveNor.Auth auth, QuaveNor.Model.IdeaList filter);
        QuaveNor.ReturnArray<QuaveNor.Model.DeleteReturnItem> Delete(QuaveNor.Auth auth, QuaveNor.Model.IdeaDelete delete);
    }
}
