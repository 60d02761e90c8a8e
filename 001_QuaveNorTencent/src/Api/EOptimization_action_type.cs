namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// 深度优化的目标类型
    /// </summary>
    public enum EOptimization_action_type
    {
        /// <summary>
        /// 行为+激活
        /// </summary>
        DEEP_OPTIMIZATION_ACTION_TYPE_DOUBLE_GOAL_BID = 0,

        /// <summary>
        /// 成功完成1级目标后开始进行2级目标优化
        /// </summary>
        DEEP_OPTIMIZATION_ACTION_TYPE_TWO_STAGE_BID = 1,
    }
}
