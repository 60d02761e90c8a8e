/*
 * Holds a plan as a set of mostly nullable properties and turns it into a PlanEdit through ToEdit.
 * ToEdit copies most properties one to one, so a null stays null in the edit. A few fields are
 * left behind, and a missing group id becomes zero.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace QuaveNor.Feed.Lanmenia.Model
{
    /// <summary>
    /// 计划属性类
    /// </summary>
    public class PlanInfo
    {
        public long? PlanId { get; set; }

        /// <summary>
        /// When this is null, ToEdit sends 0 through GetValueOrDefault, so a plan with no group id
        /// yields an edit whose group id is 0.
        /// </summary>
        public long? GroupId { get; set; }

        public string PlanName { get; set; }

        public EObjectiveType? Type { get; set; }

        public bool? Paused { get; set; }

        /// <summary>
        /// ToEdit does not copy this, so a state change cannot travel through that conversion.
        /// </summary>
        public EPlanStatus? State { get; set; }

        public EOptTarget? OptTarget { get; set; }

        public EDelivery? Delivery { get; set; }

        public Objective[] Objectives { get; set; }

        public string TrackArgs { get; set; }

        public Targeting[] Targetings { get; set; }

        public double? Budget { get; set; }

        public ScheduleType Schedule { get; set; }

        public EChargeType? ChargeType { get; set; }

        public BidType[] Bids { get; set; }

        /// <summary>
        /// ToEdit does not copy this; only EnableAnxt goes into the edit.
        /// </summary>
        public EAnxtStatus? AnxtStatus { get; set; }

        public bool? EnableAnxt { get; set; }

        public EDeliveryMode? DeliveryMode { get; set; }

        public int? ComponentFlag { get; set; }

        public string[] NegativeWords { get; set; }

        public string[] ExactNegativeWords { get; set; }

        /// <summary>
        /// ToEdit maps ExactRatio, PhraseRatio and AbroadRatio onto PlanEdit's ExactRotio,
        /// PhraseRotio and AbroadRotio.
        /// </summary>
        public string ExactRatio { get; set; }

        public string PhraseRatio { get; set; }

        public string AbroadRatio { get; set; }

        public bool? EnableChengxt { get; set; }

        public string NegativeReason { get; set; }

        public int? ShowMode { get; set; }

        public string MatchFactor { get; set; }

        public string DirectLink { get; set; }

        public List<UrlType> groupTargetUrl { get; set; }

        public string CpcBid { get; set; }

        public ConvertInfoType ConvertInfoType { get; set; }

        /// <summary>
        /// ToEdit does not pass this on.
        /// </summary>
        public IdeaPubInfo IdeaPubInfo { get; set; }

        /// <summary>
        /// Builds a new PlanEdit on each call from the current values. NegativeReason, ShowMode,
        /// MatchFactor, State, AnxtStatus and IdeaPubInfo are left out, so setting them here has no
        /// effect on the edit.
        /// </summary>
        public PlanEdit ToEdit()
        {
            return new PlanEdit
            {
                PlanId = this.PlanId,
                GroupId = this.GroupId.GetValueOrDefault(),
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
                AbroadRotio = this.AbroadRatio,
                ComponentFlag = this.ComponentFlag,
                DeliveryMode = this.DeliveryMode,
                EnableChengxt = this.EnableChengxt,
                ExactNegativeWords = this.ExactNegativeWords,
                ExactRotio = this.ExactRatio,
                NegativeWords = this.NegativeWords,
                PhraseRotio = this.PhraseRatio,
                DirectLink = this.DirectLink,
                groupTargetUrl = this.groupTargetUrl,
                CpcBid = this.CpcBid,
                ConvertInfoType = this.ConvertInfoType
            };
        }
    }
}
