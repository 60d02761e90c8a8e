namespace QuaveNor.Feed.Kuaishou.Model
{
    /// <summary>
    /// 程序化计划广告位列表
    /// </summary>
    public class RelateUnits
    {
        /// <summary>
        /// 组ID
        /// </summary>
        public long? GroupId { get; set; }
        /// <summary>
        /// 组名称
        /// </summary>
        public string GroupName { get; set; }
        /// <summary>
        /// 计划ID
        /// </summary>
        public long? PlanId { get; set; }
        /// <summary>
        /// 计划类型  1、PC 2、W
        /// </summary>
        public int? PlanType { get; set; }
        /// <summary>
        /// 投放状态      
		/// 1 投放中 
		/// 2 计划暂停 
		/// 3 暂停投放 
		/// 4 开始投放 
		/// 5 结束投放 
		/// 6 待重审 
		/// 7 审核未通过
        /// </summary>
        public int? PutStatus { get; set; }
        /// <summary>
        /// 审核状态
		/// 1 待审核 2 审核中 3 审核通过 4 审核未通过
        /// </summary>
        public int? ReviewStatus { get; set; }
        /// <summary>
        /// 媒体定向状态
		/// true 不定向 false 定向
        /// </summary>
        public bool? MediaUsing { get; set; }
        /// <summary>
        /// 媒体定向类型
		/// 1 关键词定向 2 重定向 DMP 包3 Device ID 定向 4 主播定向 5 公众号定向 7 AID 定向 10 MCN 定向 12 KOC 主播定向 14 Tag 定向 15 LAT 定向 （媒体定向字段共 2、6、8、9、11、13、16 供 b 端使用）
        /// </summary>
        public int? MediaType { get; set; }
    }
}
