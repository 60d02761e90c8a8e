using Newtonsoft.Json;

namespace QuaveNor.Feed.Lanmenia.Model
{
    /// <summary>
    /// 出价更新类型
    /// </summary>
    public class BidUpdateType { public int? UpdateType { get; set; } public int? Percentage { get; set; } public string Value { get; set; } public int ConvertType { get; set; } }
    
    /// <summary>
    /// 优化目标与投放类型
    /// </summary>
    public class OptTargetDeliveryType { public int ConvertType { get; set; } public int OptTarget { get; set; } public int DeliveryType { get; set; } }
    
    /// <summary>
    /// 批量计划暂停请求
    /// </summary>
    public class HcPauseEdit { public long[] Ids { get; set; } public bool Pause { get; set; } }
    
    /// <summary>
    /// 批量计划出价方式请求
    /// </summary>
    public class HcBidTypeEdit { public long[] Ids { get; set; } public double Bid { get; set; } public EBidStage BidStage { get; set; } public int OriginalType { get; set; } }
    
    /// <summary>
    /// 批量定向-地域
    /// </summary>
    public class HcRegionEdit { public long[] Ids { get; set; } public ERegionType RegionType { get; set; } public int[] Regions { get; set; } public string RegionPepole { get; set; } }
    
    /// <summary>
    /// 批量定向-网络
    /// </summary>
    public class HcNetEdit { public long[] Ids { get; set; } public string Net { get; set; } }
    
    /// <summary>
    /// 批量定向-年龄
    /// </summary>
    public class HcAgeEdit { public long[] Ids { get; set; } public string Age { get; set; } }
    
    /// <summary>
    /// 批量定向-性别
    /// </summary>
    public class HcGenderEdit { public long[] Ids { get; set; } public EGender Gender { get; set; } }
    
    /// <summary>
    /// 批量定向-平台
    /// </summary>
    public class HcPlatformEdit { public long[] Ids { get; set; } public string Platform { get; set; } }
    
    /// <summary>
    /// 批量定向-转化类型
    /// </summary>
    public class HcConvTypeEdit { public long[] Ids { get; set; } public EConvertFilter ConvertType { get; set; } }
    
    /// <summary>
    /// 批量定向-智能定向
    /// </summary>
    public class HcIntelliTargetingEdit { public long[] Ids { get; set; } public EIntelliTargeting IntelliTargeting { get; set; } }
    
    /// <summary>
    /// 批量定向-人群定向
    /// </summary>
    public class HcAudienceEdit { public long[] Ids { get; set; } public EAudienceTargeting AudienceType { get; set; } public AudienceType[] Audiences { get; set; } }
    
    /// <summary>
    /// 批量计划预算配置请求
    /// </summary>
    public class HcBudgetEdit { public long[] Ids { get; set; } public bool force { get; set; } = true; public double Budget { get; set; } }
    
    /// <summary>
    /// 批量计划投放日期
    /// </summary>
    public class HcScheduleEdit { public long[] Ids { get; set; } public ScheduleType Schedule { get; set; } }
}
