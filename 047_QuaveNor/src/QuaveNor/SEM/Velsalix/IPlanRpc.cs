using System.Collections.Generic;
using QuaveNor;
using QuaveNor.Model;

namespace QuaveNor.SEM.Velsalix
{
    /**
     * 计划服务远程接口
     */
    internal interface IPlanRpc
    {
        /// <summary>
        /// 计划-添加
        /// </summary>
        ReturnArray<PlanInfo> Add(Auth auth, PlanEdit[] plans);

        /// <summary>
        /// 计划-修改
        /// </summary>
        ReturnArray<PlanInfo> Edit(Auth auth, PlanEdit[] edits);

        /// <summary>
        /// 计划-查询
        /// </summary>
        ReturnArray<PlanInfo> List(Auth auth, PlanList query);

        /// <summary>
        /// 计划-简单查询
        /// </summary>
        ReturnArray<PlanSimpleInfo> SimpleList(Auth auth, PlanList query);

        /// <summary>
        /// 计划-删除
        /// </summary>
        ReturnArray<DeleteReturnItem> Delete(Auth auth, PlanDelete planDelete);
    }
}
