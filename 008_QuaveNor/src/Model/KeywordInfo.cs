using System;
using QuaveNor.Interface;

namespace QuaveNor.Model
{
    /// <summary>
    /// Serializable so a whole record, including its array fields, can be passed through .NET
    /// binary or remoting serialization.
    /// </summary>
    [Serializable]
    public partial class KeywordInfo : IKeywordInfo
    {
        /// <summary>
        /// Every value field is nullable, so a record can carry only some fields and a null stays
        /// distinct from zero or false.
        /// </summary>
        public int? PlatId { get; set; }
        /// <summary>
        /// 账户ID
        /// </summary>
        public long? AccountId { get; set; }
        /// <summary>
        /// 关键词ID
        /// </summary>
        public long? KeywordId { get; set; }
        /// <summary>
        /// 组ID
        /// </summary>
        public long? GroupId { get; set; }
        /// <summary>
        /// 关键词
        /// </summary>
        public string Keyword { get; set; }
        /// <summary>
        /// 出价
        /// </summary>
        public double? Price { get; set; }
        /// <summary>
        /// 移动访问url
        /// </summary>
        public string MobileDestinationUrl { get; set; }
        /// <summary>
        /// 1短语精确2新精确3短语4精确
        /// </summary>
        public int? MatchType { get; set; }
        /// <summary>
        /// Price type code (the Sogou keyword file's PriceType column; the Sem Keyword table's PriceType)
        /// </summary>
        public int? PriceType { get; set; }
        /// <summary>
        /// 推广单元是否暂停
        /// </summary>
        public bool? Pause { get; set; }
        /// <summary>
        /// 状态
        /// </summary>
        public int? Status { get; set; }
        /// <summary>
        /// pc访问url
        /// </summary>
        public string PcDestinationUrl { get; set; }
        /// <summary>
        /// pc转化指标 target_cost_pc
        /// </summary>
        public long? PcQuality { get; set; }
        /// <summary>
        /// 移动转化指标 target_cost
        /// </summary>
        public long? Quality { get; set; }
        /// <summary>
        /// 投放计划ID
        /// </summary>
        public long? PlanId { get; set; }
        /// <summary>
        /// 关键词类型  1推荐词 2拓展词 3 匹配词
        /// </summary>
        public int? PhraseType { get; set; }
        /// <summary>
        /// 匹配偏好  0精确匹配1中等匹配2模糊匹配3较为模糊4很模糊
        /// </summary>
        public int? WmatchPrefer { get; set; }
        /// <summary>
        /// PC优化模型校准 1校准0未校准
        /// </summary>
        public int? PcReliable { get; set; }
        /// <summary>
        /// PC优化模型错误原因 1冷启动数据不足2近期数据不足3近期回传不足4冷启动指标不合理5数据正常，指标不合理
        /// </summary>
        public int? PcReason { get; set; }
        /// <summary>
        /// PC优化模型指标比例
        /// </summary>
        public int[] PcScale { get; set; }
        /// <summary>
        /// 移动转化指标 target_cost
        /// </summary>
        public long? MobileQuality { get; set; }
        /// <summary>
        /// 移动优化模型校准 1校准0未校准
        /// </summary>
        public int? MobileReliable { get; set; }
        /// <summary>
        /// 移动优化模型错误原因 1冷启动数据不足2近期数据不足3近期回传不足4冷启动指标不合理5数据正常，指标不合理
        /// </summary>
        public int? MobileReason { get; set; }
        /// <summary>
        /// 移动优化模型指标比例
        /// </summary>
        public int[] MobileScale { get; set; }
        /// <summary>
        /// 业务应用 1订单2询单3取电话4留资
        /// </summary>
        public int[] Tabs { get; set; }
        /// <summary>
        /// 左侧竞价指导价  微信显示为左2左侧竞价指导价
        /// </summary>
        public double? LeftPriceGuide { get; set; }
        /// <summary>
        /// 左侧排名第3的竞价指导价 移动显示该字段
        /// </summary>
        public double? Left3PriceGuide { get; set; }
        /// <summary>
        /// 拓展门槛出价
        /// </summary>
        public double? MPriceGuide { get; set; }
        /// <summary>
        /// Opt is the one non-nullable enum field here, so it always holds a value, which is the
        /// enum's zero value when nothing sets it.
        /// </summary>
        public OptType Opt { get; set; }
        public string NegativeReason { get; set; }
        public string DeeplinkUrl { get; set; }
        public string OptStatus { get; set; }
        /// <summary>
        /// 移动端状态
        /// </summary>
        public int? MobileStatus { get; set; }
        /// <summary>
        /// pc暂停原因
        /// </summary>
        public string Cause { get; set; }
        /// <summary>
        /// pc行业困难出价最低值
        /// </summary>
        public double? PcLowestPrice { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? AddTime { get; set; }
        /// <summary>
        /// 更新时间
        /// </summary>
        public string UpdateTime { get; set; }
        /// <summary>
        /// 泛词匹配标签 0否1是
        /// </summary>
        public int? WildcardTag { get; set; }
        /// <summary>
        /// 暂停原因
        /// </summary>
        public string TagCause { get; set; }
        /// <summary>
        /// 快应用跳转地址
        /// </summary>
        public string MiniProgramUrl { get; set; }
        /// <summary>
        /// Mobile counterpart of PcLowestPrice; null means no value was supplied, not a price of
        /// zero.
        /// </summary>
        public double? MobileLowestPrice { get; set; }
        /// <summary>
        /// 关键词访问url
        /// </summary>
        public string Url { get; set; }
        /// <summary>
        /// 关键词更高级访问url
        /// </summary>
        public string MobileUrl { get; set; }
        /// <summary>
        /// 是否会出词 是否在前端词包展示（根据白名单）0否1是
        /// </summary>
        public int? IsShow { get; set; }
        /// <summary>
        /// Whether the keyword was written back (Sogou keyword list's IsBackInsert, 0 no 1 yes; 014 DataMethods stores it)
        /// </summary>
        public int? IsBackInsert { get; set; }
        /// <summary>
        /// Why it was written back (Sem Keyword table's BackInsertReason)
        /// </summary>
        public string BackInsertReason { get; set; }
        /// <summary>
        /// Why it cannot show (Sem Keyword table's CantShowReason)
        /// </summary>
        public string CantShowReason { get; set; }

    }
}
