/*
 * Reads one Baidu plan record out of a row of string fields. A PlanIndex says where each field
 * sits in the row. Each property converts its field with a helper from BasicAdapterFileBaidu every
 * time it is read, and nothing is cached. ToModel gathers the converted properties into a PlanInfo
 * tagged with the Baidu platform, so callers build the adapter from a row and its index and then
 * call ToModel.
 */
using Prilarix.Common;
using QuaveNor;
using static QuaveNor.DataManager;
using QuaveNor.Model;
using QuaveNor.MyStatus;
using System;

namespace QuaveNor.Baidu
{
    /// <summary>
    /// Typed reader over one plan row; the generic argument fixes PlanIndex as the column map
    /// handed to the base class.
    /// </summary>
    public class AdapterPlanFile : BasicAdapterFileBaidu<PlanIndex>
    {
        /// <summary>
        /// Only hands the raw values and index to the base; no parsing happens here, so a bad field
        /// shows up only when its property is read.
        /// </summary>
        public AdapterPlanFile(string[] values, PlanIndex index) : base(values, index)
        {
        }

        public long? PlanId
        {
            get { return ToLong(Index.PlanId); }
        }

        public string PlanName
        {
            get { return ToValueOriginal(Index.PlanName); }
        }

        public bool? Pause
        {
            get { return ToBool(Index.Pause); }
        }

        public int? Status
        {
            // The raw status integer is mapped to a shared status code for Baidu plans, always
            // looked up as the PC device whatever the Device column holds.
            get { return StatusManager.ToCode(EPlatform.Baidu, EMaterialType.Plan, ToInt(Index.Status), EDevice.PC); }
        }

        public double? Budget
        {
            get { return ToDouble(Index.Budget); }
        }

        public int? RegionType
        {
            get { return ToInt(Index.RegionType); }
        }
        public int[] RegionTarget
        {
            // Region, schedule and word lists go through their own base helpers rather than the
            // scalar converters, since each of these fields holds several values.
            get { return ToRegionTarget(Index.RegionTarget); }
        }
        public string[] NegativeWords
        {
            get { return ToArray(Index.NegativeWords); }
        }
        public PlanSchedule[] Schedule
        {
            get { return ToSchedule(Index.Schedule); }
        }
        public double? PriceRatio
        {
            get { return ToDouble(Index.PriceRatio); }
        }
        public string[] ExactNegativeWords
        {
            get { return ToArray(Index.ExactNegativeWords); }
        }
        public string[] ExcludeIp
        {
            get { return ToArray(Index.ExcludeIp); }
        }
        public int? ShowProb
        {
            get { return ToInt(Index.ShowProb); }
        }
        public int? Device
        {
            get { return ToInt(Index.Device); }
        }
        public double? PcPriceRatio
        {
            get { return ToDouble(Index.PcPriceRatio); }
        }
        public int? CampaignType
        {
            get { return ToInt(Index.CampaignType); }
        }
        public bool? IsDynamicCreative
        {
            get { return ToBool(Index.DynCreativeLogo); }
        }
        public bool? IsDynamicTagSublink
        {
            get { return ToBool(Index.DynCreativeLogo); }
        }
        public bool? IsDynamicTitle
        {
            get { return ToBool(Index.DynCreativeTitle); }
        }
        public bool? IsDynamicHotRedirect
        {
            get { return ToBool(Index.DynCreativeRedirectHotspot); }
        }
        public int? BidPrefer
        {
            get { return ToInt(Index.BidPrefer); }
        }
        public OfflineTimeType[] BudgetOfflineTime
        {
            get { return null; }
        }
        public string DynCreativeExclusion
        {
            get { return null; }
        }

        /// <summary>
        /// 将当前类型转换成 PlanInfo 类型
        /// </summary>
        public PlanInfo ToModel()
        {
            // PlanId falls back to 0 when ToLong gives null, so the model always carries a
            // non-null id; every other value is copied as read, nulls included.
            return new PlanInfo()
            {
                PlatId = (int)EPlatform.Baidu,
                PlanId = PlanId ?? 0,
                PlanName = PlanName,
                Budget = this.Budget,
                RegionType = this.RegionType,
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
        }
    }
}
