using System;
using System.Collections.Generic;
using System.Linq;
using QuaveNor.Enum;
using QuaveNor.Model;

namespace QuaveNor.Toutiao
{
    public class AdapterPlanFile :
        BasicAdapterFileToutiao<PlanIndex>,
        IToPlanFile,
        global::QuaveNor.Interface.ISDKModel<PlanInfo>
    {

        /// <summary>
        /// The constructor only forwards the split values and the index to the base class, so no
        /// field is parsed until a property is read.
        /// </summary>
        public AdapterPlanFile(string[] values, PlanIndex index) : base(values, index)
        {
        }

        /// <summary>
        /// PlanId stays nullable here, and ToModel turns a null result into 0 through
        /// GetValueOrDefault, so a row whose id converts to null produces a plan with PlanId 0.
        /// </summary>
        public long? PlanId => this.ToLong(this.Index.PlanId);

        public string PlanName => this.ToValueOriginal(this.Index.PlanName);

        public bool? Pause => this.ToBool(this.Index.Pause);

        public int? Status => this.ToInt(this.Index.Status);

        public double? Budget => this.ToDouble(this.Index.Budget);

        /// <summary>
        /// RegionTarget goes through its own converter and yields int codes, while the word-list
        /// and IP properties get string arrays from ToArray.
        /// </summary>
        public int[] RegionTarget => this.ToRegionTarget(this.Index.RegionTarget);

        public string[] NegativeWords => this.ToArray(this.Index.NegativeWords);

        public PlanSchedule[] Schedule => this.ToSchedule(this.Index.Schedule);

        public double? PriceRatio => this.ToDouble(this.Index.PriceRatio);

        public string[] ExactNegativeWords => this.ToArray(this.Index.ExactNegativeWords);

        public string[] ExcludeIp => this.ToArray(this.Index.ExcludeIp);

        public int? ShowProb => this.ToInt(this.Index.ShowProb);

        public int? Device => this.ToInt(this.Index.Device);

        public double? PcPriceRatio => this.ToDouble(this.Index.PcPriceRatio);

        public int? CampaignType => this.ToInt(this.Index.CampaignType);

        public bool? IsDynamicCreative => this.ToBool(this.Index.DynCreativeLogo);

        public bool? IsDynamicTagSublink => this.ToBool(this.Index.DynCreativeLogo);

        public bool? IsDynamicTitle => this.ToBool(this.Index.DynCreativeTitle);

        public bool? IsDynamicHotRedirect => this.ToBool(this.Index.DynCreativeRedirectHotspot);

        public int? BidPrefer => this.ToInt(this.Index.BidPrefer);

        public OfflineTimeType[] BudgetOfflineTime => null;

        public string DynCreativeExclusion => null;

        public PlanInfo ToModel()
        {
            // PlatId is always the TouTiao enum value cast to int and is never read from the row.
            // Every other member comes from the properties above, so each field is converted
            // exactly once while this model is built.
            var Info = new PlanInfo
            {
                PlatId = (int)EPlatform.TouTiao,
                PlanId = this.PlanId.GetValueOrDefault(),
                PlanName = this.PlanName,
                Budget = this.Budget,
                RegionTarget = this.RegionTarget,
                ExcludeIp = this.ExcludeIp,
                NegativeWords = this.NegativeWords,
                ExactNegativeWords = this.ExactNegativeWords,
                Schedule = this.Schedule,
                BudgetOfflineTime = this.BudgetOfflineTime,
                ShowProb = this.ShowProb,
                Device = this.Device,
                Pause = this.Pause,
                Status = this.Status,
                DynCreativeExclusion = this.DynCreativeExclusion,
                CampaignType = this.CampaignType,
                IsDynamicCreative = this.IsDynamicCreative,
                IsDynamicTagSublink = this.IsDynamicTagSublink,
                IsDynamicTitle = this.IsDynamicTitle,
                IsDynamicHotRedirect = this.IsDynamicHotRedirect,
                BidPrefer = this.BidPrefer,
                PriceRatio = this.PriceRatio,
                PcPriceRatio = this.PcPriceRatio
            };

            return Info;
        }
    }
}
