using System.Collections.Generic;


namespace QuaveNor.Model
{
    /// <summary>
    /// One predicted metric for a suggestion. Value is typed as object, so its runtime type depends
    /// on how the response is deserialized; read Unit before treating it as a percentage or a
    /// count.
    /// </summary>
    public class PredictEffectItem
    {
        /// <summary>
        /// 预测指标
        /// </summary>
        public PredictEffectKey Key { get; set; }
        /// <summary>
        /// 预测指标值
        /// </summary>
        public object Value { get; set; }
        /// <summary>
        /// 单位
        /// </summary>
        public PredictEffectUnit Unit { get; set; }
        /// <summary>
        /// 指标含义
        /// </summary>
        public string Desc { get; set; }
        /// <summary>
        /// 出价和预估指标逻辑 注明:返回理论预估值, 可用于排序，消耗与出价和预估指标逻辑息息相关
        /// </summary>
        public string Logic { get; set; }
    }

    /// <summary>
    /// Wraps the unit as a string rather than an enum, so unit values other than the documented
    /// ones still deserialize without failing.
    /// </summary>
    public class PredictEffectUnit
    {
        /// <summary>
        /// 单位
        /// PERCENT 百分比
        /// AMOUNT 数量
        /// </summary>
        public string Unit { get; set; }
    }

    /// <summary>
    /// Response payload listing recommended creatives. TotalCount is reported separately and is not
    /// derived from MaterialList, so the two may differ when the list is paged or empty.
    /// </summary>
    public class AdviceContent
    {
        /// <summary>
        /// 返回的优化素材总数
        /// </summary>
        public long TotalCount { get; set; }
        /// <summary>
        /// 推荐素材列表
        /// </summary>
        public List<CreativeRecommendType> MaterialList { get; set; }
    }

    /// <summary>
    /// Request to accept one suggestion. OperationType is a plain int, so any out-of-range code
    /// reaches the service unchecked. OperationParam may stay null when the operation needs no
    /// parameters.
    /// </summary>
    public class AcceptAdvice
    {
        /// <summary>
        /// 1.调整预算/2.调整单元出价/3.修改转化目标/4.新增素材/5.延期投放时间/6.调整版位/7.调整关键词出价/8.新增定向/9.删除重复关键词/10.调整地域定向/11.添加创意/12.否词推荐/13.修改定向包
        /// </summary>
        public int OperationType { get; set; }
        /// <summary>
        /// 优化建议操作参数（选填）
        /// </summary>
        public AdviceAcceptParam OperationParam { get; set; }
        /// <summary>
        ///0: IDEA系统推荐;1: 创捷助手;2: Dr;
        /// </summary>
        public int Source { get; set; }
        /// <summary>
        /// 优化建议id
        /// </summary>
        public long AdviceId { get; set; }
        /// <summary>
        /// 记录在账户中的推荐key，token+key唯一
        /// </summary>
        public string AdviceKey { get; set; } = JsonTool.GetPlaceholder();
    }

    /// <summary>
    /// Batch-accept entry keyed by AdviceId and AdviceKey, with the optional input carried in
    /// AcceptInfo instead of an operation type.
    /// </summary>
    public class AcceptAdviceList
    {
        /// <summary>
        /// 优化建议入参（选填）
        /// </summary>
        public AcceptInfo AcceptInfo { get; set; }
        /// <summary>
        /// 优化建议id
        /// </summary>
        public long AdviceId { get; set; }
        /// <summary>
        /// 记录在账户中的推荐key，token+key唯一
        /// </summary>
        public string AdviceKey { get; set; } = JsonTool.GetPlaceholder();
    }

    /// <summary>
    /// Creatives are supplied either inline through Items or as a text file through DownloadUrl.
    /// </summary>
    public class AcceptInfo
    {
        public List<CreativeRecommendType> Items { get; set; }
        /// <summary>
        /// 建议下载url，TXT格式
        /// </summary>
        public string DownloadUrl { get; set; }
    }

    /// <summary>
    /// Only creative recommendations carry accept parameters here; leaving CreativeRecommend null
    /// accepts the recommended plan as a whole.
    /// </summary>
    public class AdviceAcceptParam
    {
        /// <summary>
        /// 创意推荐采纳的参数，不采纳则解析推荐计划完成具体创意推荐操作
        /// </summary>
        public CreativeRecommendAcceptInfo CreativeRecommend { get; set; }
    }

    /// <summary>
    /// TotalCount is sent as given and is not checked against Items.Count. Filters narrow which of
    /// the creatives are actually accepted.
    /// </summary>
    public class CreativeRecommendAcceptInfo
    {
        /// <summary>
        /// 优化的创意总数
        /// </summary>
        public int TotalCount { get; set; }
        /// <summary>
        /// 优化的创意列表
        /// </summary>
        public List<CreativeRecommendType> Items { get; set; }
        /// <summary>
        /// 创意过滤，只有满足过滤条件的创意才会被采纳
        /// </summary>
        public List<FieldFilter> Filters { get; set; }
    }

    /// <summary>
    /// Shared creative shape used both in responses and in accept requests. Fields marked as not
    /// returned keep their default values (0 or null) unless the caller fills them in.
    /// </summary>
    public class CreativeRecommendType
    {
        /// <summary>
        /// 创意ID (旧版透出)
        /// </summary>
        public long CreativeId { get; set; }
        /// <summary>
        /// 创意标题	(旧版透出)
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// 采纳前创意标题 (旧版透出)
        /// </summary>
        public string OldTitle { get; set; }
        /// <summary>
        /// 创意第一条描述	(旧版透出)
        /// </summary>
        public string Description1 { get; set; }
        /// <summary>
        /// 创意第二条描述  (旧版透出)
        /// </summary>
        public string Description2 { get; set; }
        /// <summary>
        /// 计划ID (旧版透出)
        /// </summary>
        public long CampaignId { get; set; }
        /// <summary>
        /// 计划名称(不返回，调用方自行获取)	(旧版透出)
        /// </summary>
        public string CampaignName { get; set; }
        /// <summary>
        /// 单元ID   (旧版透出)
        /// </summary>
        public long AdgroupId { get; set; }
        /// <summary>
        /// 单元名称	(旧版透出)
        /// </summary>
        public string AdgroupName { get; set; }
        /// <summary>
        /// 采纳前pc端创建的创意所对应的displayUrl	(旧版透出)
        /// </summary>
        public string PcDisplayUrl { get; set; }
        /// <summary>
        /// 采纳前pc端创建的创意所对应的destinationUrl	(旧版透出)
        /// </summary>
        public string PcDestinationUrl { get; set; }
        /// <summary>
        /// 采纳前移动端创建的创意所对应的displayUrl	(旧版透出)
        /// </summary>
        public string MobileDisplayUrl { get; set; }
        /// <summary>
        /// 采纳前移动端创建的创意所对应的destinationUrl	(旧版透出)
        /// </summary>
        public string MobileDestinationUrl { get; set; }
        /// <summary>
        /// 创意偏好: 1代表标准创意，默认值;2代表商品创意;3代表工业创意 (旧版透出)
        /// </summary>
        public int CreativePreference { get; set; }
        /// <summary>
        /// 人群购买理由卖点	(旧版透出)
        /// </summary>
        public string CrowdAttentionSellPoint { get; set; }
        /// <summary>
        /// md5串(不返回，调用方自行获取)	(旧版透出)
        /// </summary>
        public string CreativeMd5 { get; set; }
        /// <summary>
        /// 预估点击数(不返回，调用方自行获取)	(旧版透出)
        /// </summary>
        public long Click { get; set; }
        /// <summary>
        /// 预估点击率(不返回，调用方自行获取)	(旧版透出)
        /// </summary>
        public double Ctr { get; set; }
        /// <summary>
        /// 创意画面ID	(旧版透出)
        /// </summary>
        public long McId { get; set; }
    }
}
