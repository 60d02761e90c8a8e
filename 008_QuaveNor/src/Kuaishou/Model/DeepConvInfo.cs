
namespace QuaveNor.Kuaishou.Model
{
    /// <summary>
    /// 深度转化信息
    /// </summary>
    public class DeepConvInfo
    {
        /// <summary>
        /// 计划类型（AppActive\APPDEEP）
        /// </summary>
        public EPlanType? PlanType { get; set; }

        /// <summary>
        /// 程序ID
        /// </summary>
        public long? AppId { get; set; }

        /// <summary>
        /// 激活 0为关闭 1为打开
        /// </summary>        
        public int? IsActivate { get; set; }

        /// <summary>
        /// 表单提交
        /// </summary>        
        public int? IsFormSubmit { get; set; }

        /// <summary>
        /// 关键行为
        /// </summary>        
        public int? IsCreditGrant { get; set; }

        /// <summary>
        /// 内购
        /// </summary>        
        public int? IsPurchase { get; set; }

        /// <summary>
        /// 完播
        /// </summary>        
        public int? IsWanJian { get; set; }

        /// <summary>
        /// 有效线索提交
        /// </summary>        
        public int? IsValidClue { get; set; }

        /// <summary>
        /// 首日LTV || 首日ROI
        /// </summary>        
        public int? IsFirstdayRoi { get; set; }

        /// <summary>
        /// 注册
        /// </summary>        
        public int? IsRegister { get; set; }

        /// <summary>
        /// 下单
        /// </summary>        
        public int? IsOrderSubmit { get; set; }

        /// <summary>
        /// 添加微信
        /// </summary>        
        public int? IsAddWechat { get; set; }

        /// <summary>
        /// 应用内调用激活
        /// </summary>        
        public int? IsAppInvoked { get; set; }

        /// <summary>
        /// 多次转化
        /// </summary>        
        public int? IsMultiConversion { get; set; }

        /// <summary>
        /// 观看广告
        /// </summary>        
        public int? IsAdWatchTimes { get; set; }

        /// <summary>
        /// 订单支付
        /// </summary>        
        public int? IsOrderPaied { get; set; }

        /// <summary>
        /// 深度转化类型ID和名称
        /// </summary>        
        public DeepConvItem[] DeepConversionTypes { get; set; }
    }

    /// <summary>
    /// 深度转化类型
    /// </summary>
    public class DeepConvItem
    {
        /// <summary>
        /// 描述
        /// </summary>
        public string Desc { get; set; }

        /// <summary>
        /// 类型
        /// </summary>
        public int DeepConversionType { get; set; }
    }
}
