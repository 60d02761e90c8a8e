using System;
using QuaveNor.Baidu.Feed;
using QuaveNor.Baidu.Feed.Model;

namespace QuaveNor.Model {
    /// <summary>
    /// Plan model for the Baidu feed platform; null fields mean the value was not supplied.
    /// </summary>
    public class PlanBfInfo {

        public long? AccountId { get; set; }

        public long? PlanId { get; set; }

        public string PlanName { get; set; }

        public int? Subject { get; set; }

        public QuaveNor.Baidu.Feed.Model.AppinfoType Appinfo { get; set; }

        /// <summary>
        /// Read this amount according to Bgtctltype: 1 and 3 mean a daily budget, 2 means a total
        /// budget.
        /// </summary>
        public double? Budget { get; set; }

        public DateTime? StartTime { get; set; }

        public DateTime? EndTime { get; set; }

        public PlanSchedule[] Schedule { get; set; }

        /// <summary>
        /// 预算表示方式(1:预算表示日预算, 3:预算表示日预算，但是是日预算不平滑消耗, 2:预算表示总预算)
        /// </summary>
        public int? Bgtctltype { get; set; }

        public bool? Pause { get; set; }

        public QuaveNor.Baidu.Feed.EPlanStatus? Status { get; set; }

        /// <summary>
        /// 0：工程计划,1：常规计划
        /// </summary>
        public int? Bstype { get; set; }

        /// <summary>
        /// 0:工程计划, 2:常规计划
        /// </summary>
        public int? PlanType { get; set; }

        public int? Objective { get; set; }

        // The campaign and e-shop link types 020 DataMethods writes into the Plan table.
        public int? CampaignType { get; set; }
        public int? EshopType { get; set; }
    }
}
