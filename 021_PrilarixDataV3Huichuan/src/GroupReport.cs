using Prilarix.Data.V3;

namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// 账户数据  
    /// </summary>
    public class GroupReport : TableReport
    {
        /// <summary>
        /// Report columns add to those inherited from TableReport, keyed by plan ID.
        /// </summary>
        private readonly Column group_id = new Column("GroupId", typeof(int));//计划ID
        private readonly Column delivery_mode = new Column("DeliveryMode", typeof(int));//投放方式:0-标准推广 1-智能推广
        private readonly Column objective_type = new Column("ObjectiveType", typeof(int));//推广目的:0-推商品链接 1-推落地页
        /// <summary>
        /// Binding types: 0 credits the first conversion, 1 the last.
        /// </summary>
        private readonly Column bind_track_type = new Column("BindingTrackType", typeof(int));//绑定的转化类型:0-首次 1-末次
        private readonly Column deep_bind_track_type = new Column("DeepBindingTrackType", typeof(int));//绑定的深度转化类型:0-首次 1-末次
        /// <summary>
        /// PaidReason 1 is click cost rounded up; 2 is spend under one fen carried into another
        /// value.
        /// </summary>
        private readonly Column paid_reason = new Column("PaidReason", typeof(int));//扣费详情:1-系统按点击向上取整即二次点击扣费结果 2-消耗不足一分以上的钱转化成言值结果，即三砖汤滞留的钱转化成言值结果

        /// <summary>
        /// 计划ID
        /// </summary>
        /// <summary>
        /// The text of an objective-type code (BaseReportGroupHourItem), as the day rows (BaseReportGroupDayItem) show it.
        /// </summary>
        public string GetObjectiveTypeText(int type)
        {
            switch (type)
            {
                case 1: return "激活量";
                case 2: return "转化量";
                case 4: return "落地页打开";
                case 8: return "落地页访问";
                case 16: return "视频有效播放";
                case 32: return "视频完整播放";
                default: return "";
            }
        }

        public Column GroupId => group_id;
        /// <summary>
        /// 投放方式:[标准推广-0,智能推广-1]
        /// </summary>
        public Column DeliveryMode => delivery_mode;
        /// <summary>
        /// 推广目的:0-推商品链接 1-推落地页
        /// </summary>
        public Column ObjectiveType => objective_type;
        /// <summary>
        /// 绑定的转化类型:0-首次 1-末次
        /// </summary>
        public Column BindingTrackType => bind_track_type;
        /// <summary>
        /// 绑定的深度转化类型:0-首次 1-末次
        /// </summary>
        public Column DeepBindingTrackType => deep_bind_track_type;
        /// <summary>
        /// 扣费详情:1-系统按点击向上取整即二次点击扣费结果 2-消耗不足一分以上的钱转化成言值结果，即三砖汤滞留的钱转化成言值结果
        /// </summary>
        public Column PaidReason => paid_reason;
    }
}
