using Prilarix.Common;
using QuaveNor.Ali;
using static QuaveNor.Ali.SEM.Adgroup;
using QuaveNor.Interface;
using QuaveNor.Sogou;
using QuaveNor.Model;
using OptType = QuaveNor.Model.OptType;
using System;
using System.Runtime.CompilerServices;

namespace QuaveNor.SEM.Velsalix.Adapter
{

    /// <summary>
    /// 包装神马文件单元类型
    /// </summary>
    public class AdapterGroupFile : BasicAdapterFileVelsalix, IGroupInfo, ISDKModel<GroupInfo>
    {
        /// <summary>
        /// 创建适配器实例
        /// </summary>
        /// <param name="header">类型</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AdapterGroupFile(CsvItems header)
            : base(header)
        {
        }

        /// <summary>
        /// 推广计划ID
        /// </summary>
        public long? PlanId => ToNullableLong("推广计划ID");
        /// <summary>
        /// 推广单元ID
        /// </summary>
        public long? GroupId => ToNullableLong("推广单元ID");
        /// <summary>
        /// 推广单元名称
        /// </summary>
        public string GroupName => ToValue("推广单元名称");
        /// <summary>
        /// 最高限价
        /// </summary>
        public double? MaxPrice => ToNullableDouble("最高价");
        /// <summary>
        /// 精确匹配溢价比例
        /// </summary>
        public double? ExactRotio => ToNullableDouble("精确溢价比例");
        /// <summary>
        /// 否定词
        /// </summary>
        public string[] NegativeWords => ToArray("否定词", "&&");
        /// <summary>
        /// 否定词精确匹配
        /// </summary>
        public string[] ExactNegativeWords => ToArray("否定词精确匹配", "&&");
        /// <summary>
        ///是否暂停
        /// </summary>
        public bool ? Pause => ToNullableBool("推广状态");
        /// <summary>
        /// 推广单元状态
        /// </summary>
        public int? Status => StatusManager.ToCode(EPlatform.Velsalix, EMaterialType.Group, ToNullableInt("推广单元状态"));
        /// <summary>
        /// 适应平台系统
        /// </summary>
        public Int32? AdPlatformOS => ToNullableInt("系统匹配类型");
        /// <summary>
        /// 广泛匹配溢价
        /// </summary>
        public double? AbroadRotio => ToNullableDouble("广泛溢价比例");
        /// <summary>
        /// 短语溢价
        /// </summary>
        public double? PhraseRotio => ToNullableDouble("短语溢价比例");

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
        /// 当前系统时间
        /// </summary>
        public DateTime? AddTime => null;

        /// <summary>
        /// 转换成对象模型
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GroupInfo ToModel()
        {
            // This builds the model from one CSV row through the column names read below. `PlatId`
            // is not set here, so the model keeps its default, unlike the service adapter, which
            // sets 8. A column that is missing or empty feeds whatever the base class's
            // `ToNullable*`, `ToValue` or `ToArray` helper returns for it. The file's "最高价" column
            // feeds `MaxPrice`. The "推广状态" column is read as the pause flag. The "推广单元状态" column
            // goes through `StatusManager` to the shared status code, the same way as the service
            // path. Negative words in both columns are split on "&&". Renaming any column string
            // breaks the match with the exported header, and the property then reads as the
            // helper's empty result. `AddTime`, `UpdateTime`, `Opt` and the price factors are
            // constant null or default in this adapter, so they are left out of the model. The
            // ratios stay doubles here. They become strings only when edits are sent back through
            // `AdapterGroup.GetArray`.
            return new GroupInfo()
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
                PhraseRotio = this.PhraseRotio
            };
        }
    }

}
