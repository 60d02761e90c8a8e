using System;


namespace QuaveNor.Feed.Lanmenia.Model
{ 
    /// <summary>
    /// This class has no Serializable mark, so binary serialization of it and of its subclasses
    /// fails. Device uses the codes PC 2 and MOBILE 16.
    /// </summary>
    public class AutoCreativeReport : BaseReport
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
