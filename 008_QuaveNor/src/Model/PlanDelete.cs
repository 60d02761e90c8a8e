using System;

namespace QuaveNor.Model
{
    /// <summary>
    /// 删除计划的参数
    /// </summary>
    [Serializable]
    public class PlanDelete
    {
        /// <summary>
        /// 计划ID
        /// </summary>
        public long[] PlanIds { get; set; }
    }
}
