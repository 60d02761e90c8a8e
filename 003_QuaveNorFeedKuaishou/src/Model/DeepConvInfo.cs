namespace QuaveNor.Feed.Kuaishou.Model
{
    /// <summary>
    /// 深度转化信息: what the platform offers an account for an app and plan type (003 Group.ListDeepConvInfo,
    /// read by the 036 group and hosting editors); the Is* flags are 1 where the conversion is open.
    /// </summary>
    public class DeepConvInfo
    {
        /// <summary>
        /// 计划类型
        /// </summary>
        public EPlanType? PlanType { get; set; }

        public long? AppId { get; set; }

        public int? IsActivate { get; set; }

        public int? IsFormSubmit { get; set; }

        public int? IsCreditGrant { get; set; }

        public int? IsPurchase { get; set; }

        public int? IsWanJian { get; set; }

        public int? IsValidClue { get; set; }

        public int? IsFirstdayRoi { get; set; }

        public int? IsRegister { get; set; }

        public int? IsOrderSubmit { get; set; }

        public int? IsAddWechat { get; set; }

        public int? IsAppInvoked { get; set; }

        public int? IsMultiConversion { get; set; }

        public int? IsAdWatchTimes { get; set; }

        public int? IsOrderPaied { get; set; }

        /// <summary>
        /// 可选的深度转化目标
        /// </summary>
        public DeepConvItem[] DeepConversionTypes { get; set; }
    }

    public class DeepConvItem
    {
        public string Desc { get; set; }

        public int DeepConversionType { get; set; }
    }
}
