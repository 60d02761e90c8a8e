using System.Collections.Generic;

namespace Prilarix.Editor.BaiduSEM.Model
{
    public class MLeftTreeFilter
    {
        /// <summary>
        /// 平台
        /// </summary>
        public int plat { get; set; }

        /// <summary>
        /// 账号ID
        /// </summary>
        public long accId { get; set; }

        /// <summary>
        /// 当前ids的集合
        /// </summary>
        public List<long> Ids { get; set; }

        /// <summary>
        /// 计划的ids
        /// </summary>
        public List<long> PlanIds { get; set; }

        /// <summary>
        /// 当前选中的ids在进行批量操作时，视频、推荐组件筛选默认计划的id
        /// </summary>
        public List<long> HalfPlanIds { get; set; }

        /// <summary>
        /// 账户维度选中开启为true,账户下某一计划维度为false
        /// </summary>
        public bool IsCheckedAcc { get; set; }
    }
}
