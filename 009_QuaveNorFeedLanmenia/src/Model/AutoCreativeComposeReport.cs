using System;


namespace QuaveNor.Feed.Lanmenia.Model
{ 
    /// <summary>
    /// One row per composite creative, keyed by ComposeId instead of a material. Device uses the
    /// same codes, PC 2 and MOBILE 16.
    /// </summary>
    public class AutoCreativeComposeReport : BaseReport
    {
        /// <summary>
        /// 账户id
        /// </summary>
        public Int64 AccountID { get; set; }

        /// <summary>
        /// 单元id
        /// </summary>
        public Int64 GroupId { get; set; }

        /// <summary>
        /// 计划id
        /// </summary>
        public Int64 PlanId { get; set; }

        /// <summary>
        /// 组合创意id
        /// </summary>
        public Int64 ComposeId { get; set; }

        /// <summary>
        /// 设备 PC:2 MOBILE:16
        /// </summary>
		public Int16 Device{ get; set; }

    }
}
