namespace QuaveNor.Toutiao {
    /// <summary>
    /// 抖音粉丝时间范围
    /// </summary>
    public enum EAwemeFanTimeScope {  
         /// <summary>
         /// 15天
         /// </summary>
        [Prilarix.Common.AttachBinderData("15天")]
         FIFTEEN_DAYS = 0,

         /// <summary>
         /// 30天
         /// </summary>
        [Prilarix.Common.AttachBinderData("30天")]
         THIRTY_DAYS = 1,

         /// <summary>
         /// 60天
         /// </summary>
        [Prilarix.Common.AttachBinderData("60天")]
         SIXTY_DAYS = 2
     }
}
