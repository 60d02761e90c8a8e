namespace Prilarix.HuiChuan.Model
{
    /// <summary>
    /// 批量添加单元实体
    /// </summary>
    public class GroupBatchAddModel
    {
        /// <summary>
        /// 账户ID
        /// </summary>
        public long AccountId { get; set; }

        /// <summary>
        /// 计划ID
        /// </summary>
        public long PlanId { get; set; }

        /// <summary>
        /// 单元名称
        /// </summary>
        public string GroupName { get; set; }

        /// <summary>
        /// 投放方式（定向词或程序化）
        /// </summary>
        public SDK.Feed.Lanmenia.EDeliveryMode? DeliveryMode { get; set; }

        /// <summary>
        /// 单元ID
        /// </summary>
        public long GroupId { get; set; }

        /// <summary>
        /// 最高价
        /// </summary>
        public double MaxPrice { get; set; }

        /// <summary>
        /// 启停状态
        /// </summary>
        public Common.EPause Pause { get; set; }

        /// <summary>
        /// 标签
        /// </summary>
        public ETagType Tag { get; set; }


        /// <summary>
        /// 类型
        /// </summary>
        public Common.EObjType ObjType { get; set; }


        /// <summary>
        /// 预算
        /// </summary>
        public double Budget { get; set; }


        /// <summary>
        /// 本地推12修改
        /// </summary>
        public string LocalStatus { get; set; }
    }
}
