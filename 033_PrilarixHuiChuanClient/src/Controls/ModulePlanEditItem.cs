/*
 * Carries the settings collected to create a promotion plan; it is plain data with defaults for
 * the pause state and delivery, and nullable fields where a value may be left unset.
 */
using Prilarix.Common;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using System;
using System.Collections.Generic;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// 创建推广计划的模块
    /// </summary>
    public class ModulePlanEditItem
    {
        public EObjectiveType Type { get; set; }
        /// <summary>
        /// Nullable, yet starts as false, so a new plan is not paused unless a caller sets it.
        /// </summary>
        public bool? Paused { get; set; } = false;
        public EOptTarget OptTarget { get; set; }
        /// <summary>
        /// Standard delivery and normal delivery mode are the values a plan keeps when callers
        /// leave these two alone.
        /// </summary>
        public EDelivery Delivery { get; set; } = EDelivery.Standard;
        public EDeliveryMode DeliveryMode { get; set; } = EDeliveryMode.Normal;

        public string schemeUrl { get; set; }

        public List<Objective> Objectives { get; set; }
        public string TrackArgs { get; set; }

        public List<Targeting> Targetings { get; set; }
        /// <summary>
        /// Null leaves the budget unset, which is distinct from a budget of zero.
        /// </summary>
        public double? Budget { get; set; }

        public ScheduleType Schedule { get; set; }

        public EChargeType ChargeType { get; set; }

        /// <summary>
        /// 出价方式
        /// </summary>
        public BidType BidType { get; set; }

        /// <summary>
        /// 动态创意
        /// </summary>
        public bool enableAnxt { get; set; }

        /// <summary>
        /// 极速首投
        /// </summary>
        public int? skipFirstStage { get; set; } = null;

        /// <summary>
        /// 复活赛
        /// </summary>
        public int? slotBidding { get; set; } = null;
    }
}
