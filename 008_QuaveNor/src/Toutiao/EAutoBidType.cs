namespace QuaveNor.Toutiao {
    /// <summary>
    /// 自动出价类型。是否智能投放
    /// </summary>
    public enum EAutoBidType {  
         /// <summary>
         /// 常规投放
         /// </summary>
        [Prilarix.Common.AttachBinderData("常规投放")]
         SMART_BID_CUSTOM = 0,

         /// <summary>
         /// 放量投放
         /// </summary>
        [Prilarix.Common.AttachBinderData("放量投放")]
         SMART_BID_CONSERVATIVE = 1,
         // Filter lists of 064 Prilarix.TouTiao.Common.EnumFilterManager
         常规出价 = SMART_BID_CUSTOM,
         [Prilarix.Common.AttachBinderData("oCPM")] oCPM = 2,
         // 065 ModuleSmartBidType names these (numbered after the largest: a choice).
         ORDER = 3,
         ORDER_ALL = 4,
         // 065 ModuleCopy, ModuleNewCopy and EasyCopyHelper name these (numbered after the largest: a choice).
         CPA = 5,
         OCPC = 6,
         AutoCPC = 7,
         // 065 SmartAddPublishInfo's balanced bid (numbered after the largest: a choice).
         Balance = 8,
         // 065 PlanCreateControl's steady and exploring automatic bids and PlanEditControl's UCPC (numbered after the largest: a choice).
         自动稳投 = 9,
         自动探索 = 10,
         UCPC = 11,
         // 065 BatchAddPolicy's bid choices: the regular bid as 常规出价 (an alias), the conversion bid after the largest.
         常规竞价 = 常规出价,
         OCPX = 12
     }
}
