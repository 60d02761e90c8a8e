/*
 * A serializable result model that adds a list of per-plan switch items to the fields it inherits
 * from MComponentReturn.
 */
namespace QuaveNor.SEM.Velsalix.Model
{
    [System.Serializable]
    public class ListSwitchByPlanIdData : MComponentReturn
    {
        /// <summary>
        /// 实时推广创意开关
        /// </summary>
        public ListSwitchByPlanIdItem[] PlanComponentFlagList { get; set; }
    }
}
