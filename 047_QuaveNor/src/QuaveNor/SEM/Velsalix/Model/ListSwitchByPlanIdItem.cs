using System;

namespace QuaveNor.SEM.Velsalix.Model
{
    /// <summary>
    ///     通过搜索方案ID查询物料使用范围的返回数据
    /// </summary>
    [Serializable]
    public class ListSwitchByPlanIdItem
    {
        /// <summary>
        ///     组件物料中打开或关闭的物料类型，返回ID的组合
        /// </summary>
        public int ComponentFlag { get; set; }

        /// <summary>
        ///     关联的ID
        /// </summary>
        public long PlanId { get; set; }
    }
}
