/*
 * Pairs one campaign ID with the component IDs listed under it.
 */
using System;

namespace QuaveNor.SEM.Velsalix.Model
{
    /// <summary>
    ///     通过搜索方案的物料Id列表查询的返回数据
    /// </summary>
    [Serializable]
    public class ListIdByPlanIdItem
    {
        public long CampaignId { get; set; }

        public long[] CampaignComponentIds { get; set; }
    }
}
