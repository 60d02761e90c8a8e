namespace QuaveNor.Model
{
    /// <summary>
    /// 自定义能力包
    /// </summary>
    public class MCustomMPs
    {
       /// <summary>
       /// 平台id
       /// </summary>
        public int platId { get; set; }

       /// <summary>
       /// 账户id
       /// </summary>
        public long accountId { get; set; }

       /// <summary>
       /// 能力包id
       /// </summary>
        public long mpId { get; set; }

       /// <summary>
       /// 能力包名称
       /// </summary>
        public string mpName { get; set; }

       /// <summary>
       /// 能力包类型
       ///百度：定向传1
       ///头条：廉价流量传2
       ///Tip:;针对百度feed返回1：自定义新增;100:系统;133:定制包;浮层等;0(添加定向）
       /// </summary>
        public int mpType { get; set; }

       /// <summary>
       /// 能力包下物料ID列表(必填)
       /// </summary>
        public long[] mediaids { get; set; }

       /// <summary>
       /// 能力包下物料数量(必填)
       /// </summary>
        public int mediaIdCount { get; set; }

       /// <summary>
       /// 能力包关联的广告组ID列表(百度feed返回参数)
       /// </summary>
        public long[] adgroupFeedIds { get; set; }

       /// <summary>
       /// 能力包流量类型(为0时，mpCustomFlow参数必填)
       /// </summary>
        public int flowType { get; set; }
    }

    /// <summary>
    /// 能力包流量包
    /// </summary>
	public class MEditorCustomMPs
	{
        /// <summary>
        /// 平台id
        /// </summary>
		public int platId { get; set; }

        /// <summary>
        /// 账户id
        /// </summary>
		public long accountId { get; set; }

		/// <summary>
		/// Sits alongside the same fields as MCustomMPs but adds position, and the nullable mpId,
		/// mpType and flowType let an edit leave a value unset, distinct from zero.
		/// </summary>
		public int position { get; set; }

		/// <summary>
		/// Null here, unlike the non-nullable mpId on MCustomMPs, means no package ID is supplied.
		/// </summary>
		public long? mpId { get; set; }

		public string mpName { get; set; }

		public int? mpType { get; set; }

		/// <summary>
		/// Unlike mediaids on MCustomMPs, this carries no paired count field.
		/// </summary>
		public long[] mediaids { get; set; }

		/// <summary>
		/// On MCustomMPs a flowType of 0 marks mpCustomFlow as required; null means no flow type is
		/// supplied.
		/// </summary>
		public int? flowType { get; set; }
	}
}
