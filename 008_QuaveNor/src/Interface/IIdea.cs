using QuaveNor.Model;

namespace QuaveNor.Interface
{
    /// <summary>
    /// 创意接口: the idea calls of one search platform, as the QuaveNor.Idea facade sends them to the
    /// client it holds for auth.Plat (Baidu, QH360, Sogou, Velsalix).
    /// </summary>
    public interface IIdea
    {
        ReturnArray<IdeaInfo> Add(Auth auth, IdeaEdit[] datas);

        ReturnArray<IdeaInfo> Edit(Auth auth, IdeaEdit[] datas);

        ReturnArray<DeleteReturnItem> Delete(Auth auth, IdeaDelete ddata);

        ReturnArray<IdeaInfo> List(Auth auth, IdeaList datas);
    }
}
