using System;
using Prilarix.Common;
using Prilarix.Editor.BaiduSEM.Common;

namespace Prilarix.Editor.BaiduSEM.Model
{
    /// <summary>
    /// Column groups offered in the column setup. Values are implicit, so inserting a member
    /// renumbers all the later ones.
    /// </summary>
    public enum ColumnConfigEnum
    {
        /// <summary>账户属性</summary>
        [AttachBinderData("账户属性")]
        Account,
        /// <summary>计划属性</summary>
        [AttachBinderData("计划属性")]
        Plan,
        /// <summary>推广组属性</summary>
        [AttachBinderData("推广组属性")]
        Group,
        /// <summary>关键词属性</summary>
        [AttachBinderData("关键词属性")]
        Keyword,
        /// <summary>创意属性</summary>
        [AttachBinderData("创意属性")]
        Idea,
        /// <summary>oCPC出价策略</summary>
        [AttachBinderData("oCPC出价策略")]
        oCPC,
        /// <summary>创意优化</summary>
        [AttachBinderData("创意优化")]
        IdeaRecommend,
        /// <summary>图片资产</summary>
        [AttachBinderData("图片资产")]
        ImageAssets,
        /// <summary>搜索词属性</summary>
        [AttachBinderData("搜索词属性")]
        SearchWord,
        /// <summary>基础指标</summary>
        [AttachBinderData("基础指标")]
        Basic,
        /// <summary>转化指标</summary>
        [AttachBinderData("转化指标")]
        Convert,
        /// <summary>百度转化指标</summary>
        [AttachBinderData("百度转化指标")]
        BaiduConvert,
        /// <summary>落地页转化指标</summary>
        [AttachBinderData("落地页转化指标")]
        LandingConvert,
        // 028 ColumnConfigHelper (its default-column table): the same sets under its names.
        KeyWord = Keyword,
        OCPC = oCPC,
        LandingPageConvert = LandingConvert,
    }

    /// <summary>
    /// Lists the same groups as ColumnConfigEnum, but LandingConvert and BaiduConvert are in the
    /// opposite order, so equal names have different values and these enums cannot be converted by
    /// number.
    /// </summary>
    public enum ColumnSortEnum
    {
        /// <summary>账户属性</summary>
        [AttachBinderData("账户属性")]
        Account,
        /// <summary>计划属性</summary>
        [AttachBinderData("计划属性")]
        Plan,
        /// <summary>推广组属性</summary>
        [AttachBinderData("推广组属性")]
        Group,
        /// <summary>关键词属性</summary>
        [AttachBinderData("关键词属性")]
        Keyword,
        /// <summary>创意属性</summary>
        [AttachBinderData("创意属性")]
        Idea,
        /// <summary>oCPC出价策略</summary>
        [AttachBinderData("oCPC出价策略")]
        oCPC,
        /// <summary>创意优化</summary>
        [AttachBinderData("创意优化")]
        IdeaRecommend,
        /// <summary>图片资产</summary>
        [AttachBinderData("图片资产")]
        ImageAssets,
        /// <summary>搜索词属性</summary>
        [AttachBinderData("搜索词属性")]
        SearchWord,
        /// <summary>基础指标</summary>
        [AttachBinderData("基础指标")]
        Basic,
        /// <summary>转化指标</summary>
        [AttachBinderData("转化指标")]
        Convert,
        /// <summary>落地页转化指标</summary>
        [AttachBinderData("落地页转化指标")]
        LandingConvert,
        /// <summary>百度转化指标</summary>
        [AttachBinderData("百度转化指标")]
        BaiduConvert,
    }

    /// <summary>
    /// 下载类型
    /// </summary>
    public enum DownloadType
    {
        /// <summary>数据</summary>
        Data,
        /// <summary>质量度</summary>
        Quality
    }
}
