/*
 * Adapts one split text row to the group interface and to a GroupInfo model, reading each cell by
 * the column positions held in VelsalixGroupIndex through conversion helpers on the base class.
 * ToModel copies the twelve column-backed properties into a new GroupInfo. The members with no
 * column are left at their defaults there. Status is not read as it stands but mapped through
 * StatusManager first.
 */
using Prilarix.Common;
using QuaveNor.Interface;
using QuaveNor.Model;
using QuaveNor.MyStatus;
using System;

namespace QuaveNor.Velsalix
{
    /// <summary>
    /// Wraps one split row of the exported file; every field is read lazily through the column
    /// positions in VelsalixGroupIndex, so each property re-parses its cell on every access.
    /// </summary>
    public class AdapterGroupFile : BasicAdapterFileVelsalix<VelsalixGroupIndex>, IGroupInfo, global::QuaveNor.Interface.ISDKModel<GroupInfo>
    {
        public AdapterGroupFile(string[] values, VelsalixGroupIndex index) : base(values, index)
        {
        }

        public long? PlanId => ToLong(Index.PlanId);

        public long? GroupId => ToLong(Index.GroupId);

        public string GroupName => TotValue(Index.GroupName);

        public double? MaxPrice => ToDouble(Index.MaxPrice);

        public double? ExactRotio => ToDouble(Index.ExactRotio);

        public string[] NegativeWords => ToArray(Index.NegativeWords);

        public string[] ExactNegativeWords => ToArray(Index.ExactNegativeWords);

        public bool? Pause => ToBool(Index.Pause);

        /// <summary>
        /// The raw integer cell is turned into a status code by StatusManager, always with the
        /// platform, group material type and PC as device, whatever the row holds.
        /// </summary>
        public int? Status => StatusManager.ToCode(EPlatform.VelsaLix, EMaterialType.Group, ToInt(Index.Status), EDevice.PC);

        public int? AdPlatformOS => ToInt(Index.AdPlatformOS);

        public double? AbroadRotio => ToDouble(Index.AbroadRotio);

        public double? PhraseRotio => ToDouble(Index.PhraseRotio);

        /// <summary>
        /// These members have no column in the index and return fixed defaults, so ToModel does not
        /// copy them.
        /// </summary>
        public OptType Opt => default(OptType);
        public string UpdateTime => null;
        public double? AccuPriceFactor => null;
        public int? MatchPriceStatus => null;
        public double? PcPriceRatio => null;
        public double? PriceRatio => null;
        public double? WidePriceFactor => null;
        public double? WordPriceFactor => null;
        public DateTime? AddTime => null;

        public GroupInfo ToModel()
        {
            // The model gets values taken once at this call, so later reads of the GroupInfo do
            // not parse the row again.
            return new GroupInfo
            {
                PlanId = this.PlanId,
                GroupId = this.GroupId,
                GroupName = this.GroupName,
                MaxPrice = this.MaxPrice,
                ExactRotio = this.ExactRotio,
                NegativeWords = this.NegativeWords,
                ExactNegativeWords = this.ExactNegativeWords,
                Pause = this.Pause,
                Status = this.Status,
                AdPlatformOS = this.AdPlatformOS,
                AbroadRotio = this.AbroadRotio,
                PhraseRotio = this.PhraseRotio,
            };
        }
    }
}
