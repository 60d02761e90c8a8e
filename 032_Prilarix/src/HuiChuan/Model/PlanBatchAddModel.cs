/*
 * Groups account, plan, objective, targeting, scheduling, bidding, budget and negative-word
 * settings into one object of public settable properties, with no methods, defaults or validation.
 */
using Prilarix.HuiChuan.Common;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using System;

namespace Prilarix.HuiChuan.Model
{
    public class PlanBatchAddModel
    {
        public long AccountId { get; set; }
        public string PlanName { get; set; }
        public long PlanId { get; set; }

        public EPause Pause { get; set; }
        public ETagType Tag { get; set; }
        public string LocalStatus { get; set; }
        public long GroupId { get; set; }

        public EObjType Type { get; set; }
        public EOptTarget OptTarget { get; set; }
        public EDelivery Delivery { get; set; }
        /// <summary>
        /// Objectives, Targetings, Bids, NegativeWords and ExactNegativeWords stay null, not empty
        /// arrays, until assigned.
        /// </summary>
        public Objective[] Objectives { get; set; }

        public string TrackArgs { get; set; }

        public Targeting[] Targetings { get; set; }

        /// <summary>
        /// Nullable members such as Budget, ChargeType and Index can hold null, while AccountId,
        /// PlanId, GroupId, AutoTargeting and the non-nullable enums default to zero.
        /// </summary>
        public double? Budget { get; set; }
        public ScheduleType Schedule { get; set; }
        public EChargeType? ChargeType { get; set; }
        public BidType[] Bids { get; set; }
        public bool? EnableAnxt { get; set; }
        public int AutoTargeting { get; set; }
        public int? Index { get; set; }
        public EDeliveryMode? DeliveryMode { get; set; }
        public int? ComponentFlag { get; set; }
        public string[] NegativeWords { get; set; }
        public string[] ExactNegativeWords { get; set; }
        public double? ExactRotio { get; set; }
        public double? PhraseRotio { get; set; }
        public double? AbroadRotio { get; set; }
        public bool? EnableChengxt { get; set; }
        /// <summary>
        /// DirectLink is a free string with no format check here.
        /// </summary>
        public string DirectLink { get; set; }
    }
}
