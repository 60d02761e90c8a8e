using QuaveNor.Model;

namespace QuaveNor.Interface
{
    /// <summary>
    /// 单元接口: the group calls of one search platform, as the QuaveNor.Group facade sends them to the
    /// client it holds for auth.Plat (Baidu, QH360, Sogou, Velsalix).
    /// </summary>
    public interface IGroup
    {
        ReturnArray<GroupInfo> Add(Auth auth, GroupEdit[] datas);

        ReturnArray<GroupInfo> Edit(Auth auth, GroupEdit[] datas);

        ReturnArray<DeleteReturnItem> Delete(Auth auth, GroupDelete ddata);

        ReturnArray<GroupInfo> List(Auth auth, GroupList datas);
    }
}
