using QuaveNor.Model;

namespace QuaveNor.Interface
{
    /// <summary>
    /// 关键词接口: the keyword calls of one search platform, as the QuaveNor.Keyword facade sends them to the
    /// client it holds for auth.Plat (Baidu, QH360, Sogou, Velsalix).
    /// </summary>
    public interface IKeyword
    {
        ReturnArray<KeywordInfo> Add(Auth auth, KeywordEdit[] datas);

        ReturnArray<KeywordInfo> Edit(Auth auth, KeywordEdit[] datas);

        ReturnArray<DeleteReturnItem> Delete(Auth auth, KeywordDelete ddata);

        ReturnArray<KeywordInfo> List(Auth auth, KeywordList datas);
    }
}
