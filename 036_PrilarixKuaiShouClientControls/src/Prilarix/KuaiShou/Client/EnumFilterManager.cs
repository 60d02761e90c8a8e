/*
 * Holds fixed code-to-label tables as static fields: lists of MEnumFilterItem (a Chinese Text
 * label plus a long Value) for filter choices, and int-keyed dictionaries that turn a numeric code
 * back into the same kind of label. Several lists have a matching dictionary with the same codes
 * and labels, so the two must be edited together. Some lists have no dictionary, and some
 * dictionaries have no list. Every field is built once, when the class is first touched, and is
 * then shared by all callers.
 */
using Prilarix.Control;
using System.Collections.Generic;

namespace Prilarix.KuaiShou.Client
{
    /// <summary>
    /// Nothing here is per instance; all members are static, so the class serves only as a
    /// container for the tables.
    /// </summary>
    public class EnumFilterManager
    {
        /// <summary>
        /// readonly stops only reassignment of the field; the list itself stays mutable, so an Add
        /// or Remove here changes every consumer's view. Codes belong to their own table: the label
        /// at 2 here sits at 3 in CampaignStatus.
        /// </summary>
        public static readonly List<MEnumFilterItem> Pause = new List<MEnumFilterItem>
        {
            new MEnumFilterItem{ Text = "启用", Value= 1L },
            new MEnumFilterItem{ Text = "暂停", Value= 2L },
        };
        /// <summary>
        /// Must stay in step with CampaignTypeName, which repeats these five codes and labels as
        /// int keys.
        /// </summary>
        public static readonly List<MEnumFilterItem> CampaignType = new List<MEnumFilterItem>
        {
            new MEnumFilterItem{ Text = "商品购买", Value= 2L },
            new MEnumFilterItem{ Text = "商品浏览", Value= 3L },
            new MEnumFilterItem{ Text = "粉丝关注", Value= 4L },
            new MEnumFilterItem{ Text = "引流", Value= 5L },
            new MEnumFilterItem{ Text = "APP应用类", Value= 7L }
        };
        /// <summary>
        /// Mirrors CampaignStatusName entry for entry; a code added here needs a matching entry
        /// there for lookups to succeed.
        /// </summary>
        public static readonly List<MEnumFilterItem> CampaignStatus = new List<MEnumFilterItem>
        {
            new MEnumFilterItem{ Text = "有效", Value= 1L },
            new MEnumFilterItem{ Text = "暂停", Value= 3L },
            new MEnumFilterItem{ Text = "余额不足", Value= 4L },
            new MEnumFilterItem{ Text = "超出预算", Value= 5L },
            new MEnumFilterItem{ Text = "已删除", Value= 6L },
        };
        /// <summary>
        /// Has no companion dictionary, so a code read back from data can't be turned into a label
        /// through this class.
        /// </summary>
        public static readonly List<MEnumFilterItem> HostingProjectType = new List<MEnumFilterItem>
        {
            new MEnumFilterItem{ Text = "单次", Value= 1L },
            new MEnumFilterItem{ Text = "多次", Value= 2L },
        };
        /// <summary>
        /// The entry with value 0 is a no-filter choice, so callers can't treat 0 as "unset"
        /// without losing that option.
        /// </summary>
        public static readonly List<MEnumFilterItem> DeepConversionType = new List<MEnumFilterItem>
        {
            new MEnumFilterItem{ Text = "无过滤", Value= 0L },
            new MEnumFilterItem{ Text = "付费订单", Value= 3L },
            new MEnumFilterItem{ Text = "键入表单", Value= 7L },
            new MEnumFilterItem{ Text = "关键页面访问", Value= 10L },
            new MEnumFilterItem{ Text = "付费购课", Value= 11L },
            new MEnumFilterItem{ Text = "应用内付费", Value= 13L },
            new MEnumFilterItem{ Text = "注册", Value= 14L },
            new MEnumFilterItem{ Text = "授权订单提交", Value= 15L },
            new MEnumFilterItem{ Text = "授权交易", Value= 44L },
            new MEnumFilterItem{ Text = "授权订单提交(读取广告展示)", Value= 92L },
        };
        /// <summary>
        /// Codes 2 and 4 carry labels that differ only in letter case, so any mapping from text
        /// back to a value must compare case-sensitively to keep them apart.
        /// </summary>
        public static readonly List<MEnumFilterItem> BidType = new List<MEnumFilterItem>
        {
            new MEnumFilterItem{ Text = "CPM", Value= 1L },
            new MEnumFilterItem{ Text = "OCPM", Value= 2L },
            new MEnumFilterItem{ Text = "oCPM", Value= 4L },
            new MEnumFilterItem{ Text = "OCPC", Value= 6L },
            new MEnumFilterItem{ Text = "CPC", Value= 10L },
            new MEnumFilterItem{ Text = "OCLD", Value= 20L },
        };
        /// <summary>
        /// Values are long here but int in OcpxActionTypeName; the largest, 396, fits either type,
        /// so a cast between them loses nothing.
        /// </summary>
        public static readonly List<MEnumFilterItem> OcpxActionType = new List<MEnumFilterItem>
        {
            new MEnumFilterItem{ Text = "无过滤", Value= 0L },
            new MEnumFilterItem{ Text = "应用激活", Value= 2L },
            new MEnumFilterItem{ Text = "点击落地页客资量", Value= 10L },
            new MEnumFilterItem{ Text = "有效播放", Value= 11L },
            new MEnumFilterItem{ Text = "表单提交", Value= 31L },
            new MEnumFilterItem{ Text = "联系客服", Value= 53L },
            new MEnumFilterItem{ Text = "付费订单量(小程序购买)", Value= 180L },
            new MEnumFilterItem{ Text = "付费购课", Value= 190L },
            new MEnumFilterItem{ Text = "付费订单(小程序购买)", Value= 191L },
            new MEnumFilterItem{ Text = "预约", Value= 348L },
            new MEnumFilterItem{ Text = "预约(小程序预约外展)", Value= 383L },
            new MEnumFilterItem{ Text = "复制微信号/复制手机号", Value= 384L },
            new MEnumFilterItem{ Text = "直播间激活", Value= 394L },
            new MEnumFilterItem{ Text = "优化目标396", Value= 396L },
        };
        /// <summary>
        /// Shares codes 1, 3 and 17 with CreativeStatus, but code 6 has opposite labels in the two
        /// tables, so unit and creative codes must never be looked up in each other's table.
        /// </summary>
        public static readonly List<MEnumFilterItem> UnitStatus = new List<MEnumFilterItem>
        {
            new MEnumFilterItem{ Text = "准备中", Value= 1L },
            new MEnumFilterItem{ Text = "暂停", Value= 3L },
            new MEnumFilterItem{ Text = "未通过", Value= 6L },
            new MEnumFilterItem{ Text = "审核中", Value= 10L },
            new MEnumFilterItem{ Text = "投放中", Value= 11L },
            new MEnumFilterItem{ Text = "预算超出", Value= 12L },
            new MEnumFilterItem{ Text = "投放超时", Value= 14L },
            new MEnumFilterItem{ Text = "余额不足", Value= 15L },
            new MEnumFilterItem{ Text = "已删除", Value= 17L },
            new MEnumFilterItem{ Text = "未投放", Value= 19L },
            new MEnumFilterItem{ Text = "已结束", Value= 20L },
        };
        /// <summary>
        /// The largest table; every code here is repeated in CreativeStatusName, and the two must
        /// stay identical for labels to round-trip.
        /// </summary>
        public static readonly List<MEnumFilterItem> CreativeStatus = new List<MEnumFilterItem>
        {
            new MEnumFilterItem{ Text = "准备中", Value= 1L },
            new MEnumFilterItem{ Text = "暂停", Value= 3L },
            new MEnumFilterItem{ Text = "通过", Value= 6L },
            new MEnumFilterItem{ Text = "未通过", Value= 11L },
            new MEnumFilterItem{ Text = "素材审核中", Value= 12L },
            new MEnumFilterItem{ Text = "素材未通过", Value= 14L },
            new MEnumFilterItem{ Text = "审核未通过", Value= 15L },
            new MEnumFilterItem{ Text = "已删除", Value= 17L },
            new MEnumFilterItem{ Text = "素材预算超出", Value= 19L },
            new MEnumFilterItem{ Text = "审核预算超出", Value= 40L },
            new MEnumFilterItem{ Text = "审核投放时间超时", Value= 41L },
            new MEnumFilterItem{ Text = "素材投放超时", Value= 42L },
            new MEnumFilterItem{ Text = "账户进入年审", Value= 46L },
            new MEnumFilterItem{ Text = "审核草稿", Value= 52L },
            new MEnumFilterItem{ Text = "创意状态53", Value= 53L },
            new MEnumFilterItem{ Text = "创意状态55", Value= 55L },
            new MEnumFilterItem{ Text = "创意状态56", Value= 56L },
        };
        /// <summary>
        /// List order is kept as written, so anything that enumerates this shows value 2 before
        /// value 1.
        /// </summary>
        public static readonly List<MEnumFilterItem> PromotionTimeType = new List<MEnumFilterItem>
        {
            new MEnumFilterItem{ Text = "全时段投放", Value= 2L },
            new MEnumFilterItem{ Text = "指定时段投放", Value= 1L },
        };
        /// <summary>
        /// Same codes and labels as PromotionTimeType but a separate instance, so changing one does
        /// not change the other.
        /// </summary>
        public static readonly List<MEnumFilterItem> ScheduleTimeType = new List<MEnumFilterItem>
        {
            new MEnumFilterItem{ Text = "全时段投放", Value= 2L },
            new MEnumFilterItem{ Text = "指定时段投放", Value= 1L },
        };
        /// <summary>
        /// The indexer throws KeyNotFoundException for a code missing from this table, such as 6;
        /// use TryGetValue when a code may be missing.
        /// </summary>
        public static readonly Dictionary<int, string> CampaignTypeName = new Dictionary<int, string>
        {
           { 2, "商品购买"},
             { 3, "商品浏览"},
              { 4, "粉丝关注"},
               { 5, "引流"},
                { 7, "APP应用类"}
        };
        /// <summary>
        /// A repeated key in any of these initializers makes Dictionary.Add throw while the class
        /// is initialised, which surfaces as a TypeInitializationException on first use of any
        /// field.
        /// </summary>
        public static readonly Dictionary<int, string> CampaignStatusName = new Dictionary<int, string>
        {
            { 1, "有效"},
            { 3, "暂停"},
            { 4, "余额不足"},
            { 5, "超出预算"},
            { 6, "已删除"},
        };
        /// <summary>
        /// A lookup-only table; no MEnumFilterItem list offers these codes as filter choices.
        /// </summary>
        public static readonly Dictionary<int, string> AuditStatesName = new Dictionary<int, string>
        {
            { 0, "审核状态0"},
            { 1, "投放中"},
            { 3, "审核状态3"},
            { 5, "审核状态5"},
        };

        /// <summary>
        /// The name is spelled DeepConvsion, unlike DeepConversionType; callers must use it exactly
        /// as written.
        /// </summary>
        public static readonly Dictionary<int, string> DeepConvsionTypeName = new Dictionary<int, string>
        {
            { 0, "无过滤"},
            { 3, "付费订单"},
            { 7, "键入表单"},
            { 10, "关键页面访问"},
            { 11, "付费购课"},
            { 13, "应用内付费"},
            { 14, "注册"},
            { 15, "授权订单提交"},
            { 44, "授权交易"},
            { 92, "授权订单提交(读取广告展示)"},
        };
        /// <summary>
        /// Keys are int while BidType values are long, so a filter value like 20L needs an explicit
        /// (int) cast before it can index this table.
        /// </summary>
        public static readonly Dictionary<int, string> BidTypeName = new Dictionary<int, string>
        {
            { 1, "CPM"},
            { 2, "OCPM"},
            { 4, "oCPM"},
            { 6, "OCPC"},
            { 10, "CPC"},
            { 20, "OCLD"},
        };
        /// <summary>
        /// Holds the same fourteen codes as OcpxActionType; updating only one side leaves labels
        /// that can't be resolved.
        /// </summary>
        public static readonly Dictionary<int, string> OcpxActionTypeName = new Dictionary<int, string>
        {
            { 0, "无过滤"},
            { 2, "应用激活"},
            { 10, "点击落地页客资量"},
            { 11, "有效播放"},
            { 31, "表单提交"},
            { 53, "联系客服"},
            { 180, "付费订单量(小程序购买)"},
            { 190, "付费购课"},
            { 191, "付费订单(小程序购买)"},
            { 348, "预约"},
            { 383, "预约(小程序预约外展)"},
            { 384, "复制微信号/复制手机号"},
            { 394, "直播间激活"},
            { 396, "优化目标396"},
        };
        /// <summary>
        /// A separate code set from CampaignStatusName, such as 2 and 7, which that table lacks, so
        /// the two are not interchangeable.
        /// </summary>
        public static readonly Dictionary<int, string> CampaignStatesName = new Dictionary<int, string>
        {
            { 0, "计划状态0"},
            { 1, "计划状态1"},
            { 2, "计划状态2"},
            { 3, "计划状态3"},
            { 5, "计划状态5"},
            { 7, "计划状态7"},
        };

        /// <summary>
        /// Mirrors UnitStatus; a lookup of 6 here returns the not-passed label, while the same code
        /// in CreativeStatusName returns passed.
        /// </summary>
        public static readonly Dictionary<int, string> UnitStatusName = new Dictionary<int, string>
        {
            { 1, "准备中"},
            { 3, "暂停"},
            { 6, "未通过"},
            { 10, "审核中"},
            { 11, "投放中"},
            { 12, "预算超出"},
            { 14, "投放超时"},
            { 15, "余额不足"},
            { 17, "已删除"},
            { 19, "未投放"},
            { 20, "已结束"},
        };
        /// <summary>
        /// Its keys equal the values in CreativeStatus, so a Value taken from that list, cast to
        /// int, always resolves here.
        /// </summary>
        public static readonly Dictionary<int, string> CreativeStatusName = new Dictionary<int, string>
        {
              { 1, "准备中"},
            { 3, "暂停"},
            { 6, "通过"},
            { 11, "未通过"},
            { 12, "素材审核中"},
            { 14, "素材未通过"},
            { 15, "审核未通过"},
            { 17, "已删除"},
            { 19, "素材预算超出"},
            { 40, "审核预算超出"},
            { 41, "审核投放时间超时"},
            { 42, "素材投放超时"},
            { 46, "账户进入年审"},
            { 52, "审核草稿"},
            { 53, "创意状态53"},
            { 55, "创意状态55"},
            { 56, "创意状态56"},
        };
        /// <summary>
        /// Only codes 1 and 2 resolve; any other put-status code makes the indexer throw.
        /// </summary>
        public static readonly Dictionary<int, string> PutStatusName = new Dictionary<int, string>
        {
            { 1, "投放状态1"},
            { 2, "暂停"},
        };
    }
}
