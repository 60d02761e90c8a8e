/*
 * Holds one Lanmenia plan's settings as plain settable properties with no logic. The scalars and
 * enums are nullable, so an unset value stays distinct from a default, and lists carry the
 * objectives, targeting and bids.
 */
using System;
using System.Collections.Generic;
using QuaveNor.Lanmenia;

namespace QuaveNor.Model {
    public class PlanHcInfo {

        public long? PlanId { get; set; }

        public long? GroupId { get; set; }

        public string PlanName { get; set; }

        public EObjectiveType? Type { get; set; }

        public bool? Paused { get; set; }

        /// <summary>
        /// This is the Lanmenia EPlanStatus, distinct from the Baidu and Kuaishou enums of the same
        /// name.
        /// </summary>
        public QuaveNor.Lanmenia.EPlanStatus? State { get; set; }

        public EOptTarget? OptTarget { get; set; } //重点指标//授权 API2.0.1 及以上版本支持用户指定重点考核指标，当版本号为 API1.0.0时返回值为空

        public EDelivery? Delivery { get; set; }

        public List<Objective> Objectives { get; set; }  //推广目的//Pkg 推广目的//回传行为

        public string TrackArgs { get; set; } //跟踪参数

        public List<TargetingHc> Targetings { get; set; } // 定向

        public double? Budget { get; set; }

        public ScheduleType Schedule { get; set; }

        public EChargeType? ChargeType { get; set; }

        public List<BidType> Bids { get; set; } // 出价

        public EAnxtStatus? AnxtStatus { get; set; } //移动联盟允许推广状态

        public bool? EnableAnxt { get; set; } //移动联盟是否允许推广，true:启用，false:不启用
    }
}
