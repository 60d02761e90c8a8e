using System;
using QuaveNor.Model;
using QuaveNor.Velsalix.Api;
using QuaveNor.Interface;
using Prilarix.Common;
using QuaveNor.MyStatus;

namespace QuaveNor.Velsalix.Adapter
{
    /// <summary>
    /// Every property reads from Value, the wrapped API object handed to the base constructor, so
    /// all of them reflect that one object's current fields.
    /// </summary>
    public class AdapterGroup : BasicAdapterVelsalix<AdgroupService.AdgroupType>, IGroupInfo, global::QuaveNor.Interface.ISDKModel<GroupInfo>
    {
        public AdapterGroup(AdgroupService.AdgroupType value) : base(value)
        {
        }

        public long? GroupId
        {
            get
            {
                return Value.adgroupId;
            }
        }

        public long? PlanId
        {
            get
            {
                return Value.campaignId;
            }
        }

        public string GroupName
        {
            get
            {
                return Value.adgroupName;
            }
        }

        public double? MaxPrice
        {
            get
            {
                return Value.maxPrice;
            }
        }

        public string[] NegativeWords
        {
            get
            {
                return Value.negativeWords;
            }
        }

        public string[] ExactNegativeWords
        {
            get
            {
                return Value.exactNegativeWords;
            }
        }

        public bool? Pause
        {
            get
            {
                return Value.pause;
            }
        }

        public int? Status
        {
            get
            {
                // Converts the platform's raw status into a code through StatusManager, with the
                // platform, material type Group and device PC fixed.
                return QuaveNor.MyStatus.StatusManager.ToCode(EPlatform.VelsaLix, EMaterialType.Group, Value.status, EDevice.PC);
            }
        }
        public int? AdPlatformOS
        {
            get
            {
                return Value.adPlatformOS;
            }
        }

        public double? ExactRotio
        {
            get
            {
                return MyConvert.ToDouble(Value.exactRotio, 0);
            }
        }

        public double? PhraseRotio
        {
            get
            {
                return MyConvert.ToDouble(Value.phraseRotio, 0);
            }
        }

        public double? AbroadRotio
        {
            get
            {
                return MyConvert.ToDouble(Value.abroadRotio, 0);
            }
        }

        public DateTime? AddTime
        {
            get
            {
                // Reading this or any of the other throwing properties through IGroupInfo raises
                // NotSupportedException, so callers must avoid them for Velsalix groups.
                throw new NotSupportedException();
            }
        }

        public OptType Opt
        {
            get
            {
                throw new NotSupportedException();
            }
        }

        public string UpdateTime
        {
            get
            {
                throw new NotSupportedException();
            }
        }

        public double? AccuPriceFactor
        {
            get
            {
                throw new NotSupportedException();
            }
        }

        public int? MatchPriceStatus
        {
            get
            {
                throw new NotSupportedException();
            }
        }

        public double? PcPriceRatio
        {
            get
            {
                throw new NotSupportedException();
            }
        }

        public double? PriceRatio
        {
            get
            {
                throw new NotSupportedException();
            }
        }

        public double? WidePriceFactor
        {
            get
            {
                throw new NotSupportedException();
            }
        }

        public double? WordPriceFactor
        {
            get
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// PlatId is always VelsaLix. Only the properties that do not throw are copied, which is
        /// why the unsupported ones cannot break this conversion.
        /// </summary>
        public GroupInfo ToModel()
        {
            return new GroupInfo()
            {
                PlatId = (int)EPlatform.VelsaLix,
                GroupId = this.GroupId,
                PlanId = this.PlanId,
                GroupName = this.GroupName,
                MaxPrice = this.MaxPrice,
                NegativeWords = this.NegativeWords,
                ExactNegativeWords = this.ExactNegativeWords,
                Pause = this.Pause,
                Status = this.Status,
                AdPlatformOS = this.AdPlatformOS,
                ExactRotio = this.ExactRotio,
                PhraseRotio = this.PhraseRotio,
                AbroadRotio = this.AbroadRotio
            };
        }
        /// <summary>
        /// Builds one API object per edit, in the same order. An empty input gives an empty array,
        /// and a null input throws on datas.Length.
        /// </summary>
        internal static AdgroupService.AdgroupType[] ToApi(GroupEdit[] datas)
        {
            var _velsalix = new AdgroupService.AdgroupType[datas.Length];
            for (var w = 0; w < datas.Length; w++)
            {
                _velsalix[w] = new AdgroupService.AdgroupType()
                {
                    adgroupId = datas[w].GroupId,
                    campaignId = datas[w].PlanId.HasValue ? datas[w].PlanId.Value : 0,
                    adgroupName = datas[w].GroupName,
                    maxPrice = datas[w].MaxPrice,
                    negativeWords = (datas[w].NegativeWords != null && datas[w].NegativeWords.Length == 0) ? new string[] { "remove" } : datas[w].NegativeWords,
                    exactNegativeWords = (datas[w].ExactNegativeWords != null && datas[w].ExactNegativeWords.Length == 0) ? new string[] { "remove" } : datas[w].ExactNegativeWords,
                    pause = datas[w].Pause
                };
            }
            return _velsalix;
        }
    }
}
