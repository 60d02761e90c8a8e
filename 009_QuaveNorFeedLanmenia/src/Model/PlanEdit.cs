/*
 * Holds the editable fields of a plan and turns them into a PlanInfo through ToInfo, which builds
 * a new object on each call and copies values across one by one. Most properties are nullable, so
 * an unset value reaches the PlanInfo as null rather than a default. GroupId and AutoTargeting are
 * plain value types and always hold a number, zero if never set.
 */
using QuaveNor.Feed.Lanmenia;
using System;
using System.Collections.Generic;

namespace QuaveNor.Feed.Lanmenia.Model
{
    public class PlanEdit
    {
        public long? PlanId { get; set; }

        public long GroupId { get; set; }

        public string PlanName { get; set; }

        public EObjectiveType? Type { get; set; }

        public bool? Paused { get; set; }

        public EOptTarget? OptTarget { get; set; }

        public EDelivery? Delivery { get; set; }

        public Objective[] Objectives { get; set; }

        public string TrackArgs { get; set; }

        public Targeting[] Targetings { get; set; }

        public double? Budget { get; set; }

        public ScheduleType Schedule { get; set; }

        public EChargeType? ChargeType { get; set; }

        public BidType[] Bids { get; set; }

        public bool? EnableAnxt { get; set; }

        public int AutoTargeting { get; set; }

        public int? Index { get; set; }

        /// <summary>
        /// Unlike the other nullable properties, DeliveryMode starts as EDeliveryMode.Feed, so a
        /// fresh edit passes Feed to PlanInfo unless a caller sets another mode or null.
        /// </summary>
        public EDeliveryMode? DeliveryMode { get; set; } = EDeliveryMode.Feed;

        public int? ComponentFlag { get; set; }

        public string[] NegativeWords { get; set; }

        public string[] ExactNegativeWords { get; set; }

        public string ExactRotio { get; set; }

        public string PhraseRotio { get; set; }

        public string AbroadRotio { get; set; }

        public bool? EnableChengxt { get; set; }

        public string DirectLink { get; set; }

        public string MatchFactor { get; set; }

        public List<UrlType> groupTargetUrl { get; set; }

        public string CpcBid { get; set; }

        public ConvertInfoType ConvertInfoType { get; set; }

        public PlanInfo ToInfo()
        {
            // Arrays and the list are assigned by reference, so the PlanInfo shares Objectives,
            // Targetings, Bids, the negative word arrays and groupTargetUrl with this edit;
            // changing an element through one shows in the other.
            var into = new PlanInfo
            {
                PlanId = this.PlanId,
                GroupId = this.GroupId,
                PlanName = this.PlanName,
                Type = this.Type,
                Paused = this.Paused,
                OptTarget = this.OptTarget,
                Delivery = this.Delivery,
                Objectives = this.Objectives,
                TrackArgs = this.TrackArgs,
                Targetings = this.Targetings,
                Budget = this.Budget,
                Schedule = this.Schedule,
                ChargeType = this.ChargeType,
                Bids = this.Bids,
                EnableAnxt = this.EnableAnxt,
            };
            // Only an explicit true gives Open; false and null both give Close. So EnableAnxt =
            // null yields AnxtStatus Close, while EnableAnxt itself stays null on the copy.
            into.AnxtStatus = (this.EnableAnxt == true ? EAnxtStatus.Open : EAnxtStatus.Close);
            // The Rotio strings land on PlanInfo's Ratio members: AbroadRotio here, with
            // ExactRotio and PhraseRotio below.
            into.AbroadRatio = AbroadRotio;
            into.ComponentFlag = ComponentFlag;
            into.DeliveryMode = DeliveryMode;
            into.EnableChengxt = EnableChengxt;
            into.ExactNegativeWords = ExactNegativeWords;
            into.ExactRatio = this.ExactRotio;
            into.NegativeWords = this.NegativeWords;
            into.PhraseRatio = this.PhraseRotio;
            into.DirectLink = this.DirectLink;
            into.MatchFactor = this.MatchFactor;
            into.groupTargetUrl = groupTargetUrl;
            into.CpcBid = CpcBid;
            into.ConvertInfoType = this.ConvertInfoType;
            return into;
        }
    }
}
