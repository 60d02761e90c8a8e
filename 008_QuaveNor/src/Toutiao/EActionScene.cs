namespace QuaveNor.Toutiao
{
    /// <summary>
    /// 行为场景 (action_scene of the Toutiao targeting and interest-action tools): each value is sent
    /// by its name (AdapterPlan sends ACTION_SCENE_UNLIMITED as "ACTION_SCENE_CUSTOM") and read back
    /// with Parse&lt;EActionScene&gt;.
    /// </summary>
    public enum EActionScene
    {
        /// <summary>
        /// 电商场景
        /// </summary>
        E_COMMERCE = 1,

        /// <summary>
        /// 资讯场景
        /// </summary>
        NEWS = 2,

        /// <summary>
        /// 应用场景
        /// </summary>
        APP = 3,

        /// <summary>
        /// 不限
        /// </summary>
        ACTION_SCENE_UNLIMITED = 4,

        /// <summary>
        /// 行为类目 (ToolsInterestActionCategory, first adapter)
        /// </summary>
        PAGE_SUBCATEGORY_TOGETHER = 5,

        /// <summary>
        /// 行为兴趣类目 (ToolsInterestActionCategory, second adapter)
        /// </summary>
        ACTIVE_TIME_INTEREST_CATEGORY = 6,
    }
}
