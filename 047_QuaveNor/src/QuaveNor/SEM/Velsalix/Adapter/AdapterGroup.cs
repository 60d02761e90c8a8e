/*
 * Wraps a platform ad-group record and exposes its fields through the group-info interface, with a
 * static helper that converts the other way, from edits to records. Most properties read straight
 * from the wrapped value. Status passes through StatusManager.ToCode, and the three match-ratio
 * strings become nullable doubles. Properties with no source field return null or the default.
 * ToModel copies the mapped values into a GroupInfo, and GetArray builds fresh records from
 * GroupEdit inputs for sending back.
 */
using Prilarix.Common;
using QuaveNor.Ali;
using static QuaveNor.Ali.SEM.Adgroup;
using QuaveNor.Interface;
using QuaveNor.Model;
using System;
using System.Runtime.CompilerServices;

using QuaveNor.Velsalix;

namespace QuaveNor.SEM.Velsalix.Adapter
{
    /// <summary>
    /// 神马单元
    /// </summary>
    public class AdapterGroup : BasicAdapterVelsalix<AdgroupType>, IGroupInfo, ISDKModel<GroupInfo>
    {
        /// <summary>
        /// 创建适配器实例
        /// </summary>
        /// <param name="value">对象</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AdapterGroup(AdgroupType value)
            : base(value)
        {
        }
        /// <summary>
        /// 单元Id
        /// </summary>
        public long? GroupId => this.Value.adgroupId;
        /// <summary>
        /// 计划Id
        /// </summary>
        public long? PlanId => this.Value.campaignId;
        /// <summary>
        /// 单元名称
        /// </summary>
        public string GroupName => this.Value.adgroupName;
        /// <summary>
        /// 最高限价
        /// </summary>
        public double? MaxPrice => this.Value.maxPrice;

        /// <summary>
        /// 否定词
        /// </summary>
        public string[] NegativeWords => this.Value.negativeWords;
        /// <summary>
        /// 否定词精确匹配
        /// </summary>
        public string[] ExactNegativeWords => this.Value.exactNegativeWords;
        /// <summary>
        /// 单元暂停状态，true-单元暂停，false-单元启动
        /// </summary>
        public bool? Pause => this.Value.pause;
        /// <summary>
        /// 单元状态
        /// </summary>
        public Int32? Status => StatusManager.ToCode(EPlatform.Velsalix, EMaterialType.Group, this.Value.status);
        /// <summary>
        /// 适应平台系统
        /// </summary>
        public Int32? AdPlatformOS => this.Value.adPlatformOS;

        /// <summary>
        /// 精确匹配溢价
        /// </summary>
        public double? ExactRotio => this.Value.exactRotio.ToNullableDouble();
        /// <summary>
        /// 短语匹配溢价
        /// </summary>
        public double? PhraseRotio => this.Value.phraseRotio.ToNullableDouble();

        /// <summary>
        /// 广泛匹配溢价
        /// </summary>
        public double? AbroadRotio => this.Value.abroadRotio.ToNullableDouble();

        /// <summary>
        /// 当前系统时间
        /// </summary>
        public DateTime? AddTime => null;

        /// <summary>
        /// 操作
        /// </summary>
        public OptType Opt => default(OptType);
        /// <summary>
        /// 修改日期
        /// </summary>
        public string UpdateTime => null;

        /// <summary>
        /// 预算调整系数
        /// </summary>
        public double? AccuPriceFactor => null;

        /// <summary>
        /// 匹配控价状态
        /// </summary>
        public int? MatchPriceStatus => null;

        /// <summary>
        /// 移动出价系数
        /// </summary>
        public double? PcPriceRatio => null;

        /// <summary>
        /// 无对应关系
        /// </summary>
        public double? PriceRatio => null;

        /// <summary>
        /// 系统广泛匹配出价系数
        /// </summary>
        public double? WidePriceFactor => null;
        /// <summary>
        /// 系统词出价系数
        /// </summary>
        public double? WordPriceFactor => null;

        /// <summary>
        /// 转换成对象模型
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GroupInfo ToModel()
        {
            // PlatId is fixed at 8 for every model built here. AddTime, Opt, UpdateTime and the
            // price-factor properties are not copied, so they keep GroupInfo's own defaults.
            return new GroupInfo()
            {
                PlatId = 8,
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
                AbroadRotio= this.AbroadRotio
            };
        }

        /// <summary>
        /// The d parameter must not be null because d.Length is read directly. An empty input
        /// yields an empty result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static AdgroupType[] GetArray(GroupEdit[] d)
        {
            // The result is parallel to the input, so index i in the result always corresponds to
            // d[i].
            AdgroupType[] rst = new AdgroupType[d.Length];
            for (int i = 0; i < d.Length; i++)
            {
                // A null PlanId becomes 0. An empty but non-null negative-word array is replaced
                // by a one-element array holding "NULL", while a null array stays null. A non-null
                // ratio is turned into a string by ToString, and a null ratio stays null.
                rst[i] = new AdgroupType()
                {
                    adgroupId = d[i].GroupId,
                    campaignId = d[i].PlanId ?? 0,
                    adgroupName = d[i].GroupName,
                    maxPrice = d[i].MaxPrice,
                    negativeWords = d[i].NegativeWords != null && d[i].NegativeWords.Length == 0 ? new string[] { "NULL" } : d[i].NegativeWords,
                    exactNegativeWords = d[i].ExactNegativeWords != null && d[i].ExactNegativeWords.Length == 0 ? new string[] { "NULL" } : d[i].ExactNegativeWords,
                    pause = d[i].Pause,
                    adPlatformOS = d[i].AdPlatformOS,
                    exactRotio = d[i].ExactRotio?.ToString(),
                    phraseRotio = d[i].PhraseRotio?.ToString(),
                    abroadRotio = d[i].AbroadRotio?.ToString()
                };
                // The replacement happens only when all three ratios are non-null and equal 0. For
                // 0, 0, 0 the fields become "", "", "". For 0, 0, null the lifted comparison with
                // null is false, so the fields stay "0", "0", null.
                if (d[i].ExactRotio == 0 && d[i].PhraseRotio == 0 && d[i].AbroadRotio == 0)
                {
                    rst[i].exactRotio = string.Empty;
                    rst[i].phraseRotio = string.Empty;
                    rst[i].abroadRotio = string.Empty;
                }
            }

            return rst;
        }
    }
}
