using QuaveNor.Model;

namespace QuaveNor.Interface
{
    /// <summary>
    /// 计划接口: the plan calls of one search platform, as the QuaveNor.Plan facade sends them to the
    /// client it holds for auth.Plat (Baidu, QH360, Sogou, Velsalix).
    /// </summary>
    public interface IPlan
    {
        ReturnArray<PlanInfo> Add(Auth auth, PlanEdit[] datas);

        ReturnArray<PlanInfo> Edit(Auth auth, PlanEdit[] datas);

        ReturnArray<DeleteReturnItem> Delete(Auth auth, PlanDelete ddata);

        ReturnArray<PlanInfo> List(Auth auth, PlanList datas);

        ReturnArray<PlanSimpleInfo> SimpleList(Auth auth, PlanList ddata);
    }
}
