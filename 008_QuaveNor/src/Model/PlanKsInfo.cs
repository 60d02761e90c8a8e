/*
 * Carries one Kuaishou plan's fields as settable properties with no behavior, with nullable
 * scalars so missing values stay unset.
 */
using System;
using QuaveNor.Kuaishou;

namespace QuaveNor.Model {
    public class PlanKsInfo {

        public long? AccountId { get; set; }

        public long? PlanId { get; set; }

        public string PlanName { get; set; }

        public int? PlanType { get; set; }

        public EPlanStatus? Status { get; set; }

        public bool? Pause { get; set; }

        public int? CreateChannel { get; set; }

        public DateTime? CreateTime { get; set; }

        public DateTime? UpdateTime { get; set; }

        public double? DayBudget { get; set; }

        /// <summary>
        /// Kept next to the single DayBudget, and nothing here checks its length or ties it to that
        /// value.
        /// </summary>
        public double[] DayBudgetSchedule { get; set; }
    }
}
