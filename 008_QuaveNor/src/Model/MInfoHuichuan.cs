/*
 * Holds one record as plain settable properties with no behaviour; most scalar fields are
 * nullable, so an unset value stays null, and the list fields carry objectives, targetings,
 * schedule and bids.
 */
using System;
using System.Collections.Generic;

namespace QuaveNor.Model
{
    public class MInfoHuichuan
    {
        public long? id { get; set; }
        /// <summary>
        /// Unlike id, this is a non-nullable long, so it reads 0 when never assigned.
        /// </summary>
        public long adGroupId { get; set; }
        public string name { get; set; }
        public int? type { get; set; }
        public bool? paused { get; set; }
        public int? state { get; set; }
        public int? optTarget { get; set; }
        public int? delivery { get; set; }
        //三元组：：：：
        public List<Objective> objectives { get; set; }
        //二元组：：：：
        public string trackArgs { get; set; }
        //二元组，根据类型而定的定向
        public List<Targeting> targetings { get; set; }
        public double? budget { get; set; }
        /// <summary>
        /// Null when unset, which is distinct from an empty list.
        /// </summary>
        public List<PlanSchedule> schedule { get; set; }
        //开始推广时间：
        public DateTime? startDate { get; set; }
        //结束推广时间，无线则不需要传，long日期的long值
        public DateTime? endDate { get; set; }
        public int? chargeType { get; set; }
        //三元：：：
        public List<BidType> bids { get; set; }
        public int? anxtStatus { get; set; }
        public int? index { get; set; }
    }

    
}
