using System;


namespace QuaveNor.Feed.Lanmenia.Model
{ 
    /// <summary>
    /// This class has the same fields as AutoCreativeReport but is a separate type. A change to one
    /// is not picked up by the other.
    /// </summary>
    public class AutoIdeaReport : BaseReport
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
        /// 素材ID
        /// </summary>
        public Int64 MaterialId { get; set; }

        /// <summary>
        /// 素材名称
        /// </summary>
        public String MaterialName { get; set; }

        /// <summary>
        /// 创意样式
        /// </summary>
        public Int32 IdeaStyle { get; set; }

        /// <summary>
        /// 设备 PC:2 MOBILE:16
        /// </summary>
        public Int16 Device { get; set; }

    }
}
