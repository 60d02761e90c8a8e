namespace QuaveNor.Feed.Lanmenia.Model
{
	/// <summary>
	///     开放平台定向包对象类型
	/// </summary>
	public class TargetingPackageType
	{
		/// <summary>
		///     定向包的ID
		/// </summary>
		public int? Id { get; set; }

		/// <summary>
		///     定向包名称
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		///     推广目标类型
		/// </summary>
		public int? ObjectiveType { get; set; }

		/// <summary>
		///     投放目标:IMG_TXT(图文),VIDEO(视频),CUSTOMER_AD(平台互动广告),FORM_AD(表单广告),APP_DOWNLOAD(APP下载),MOBILE_IMG_TXT(移动端图文),COLLECT_AD(收藏广告),DIRECT_BROADCAST(直播推广),PAYMENT_CYCLE_IS_NULL(移动端表单广告)
		/// </summary>
		public int? OptTarget { get; set; }

		/// <summary>
		///     定向内容
		/// </summary>
		public Targeting Content { get; set; }

		/// <summary>
		///     预估覆盖人群
		/// </summary>
		public string TargetingGroupName { get; set; }

		/// <summary>
		///     预估覆盖人群数(根据定向内容计算)
		/// </summary>
		public int? CoverageSize { get; set; }

		/// <summary>
		///     关联该定向的推广项数量
		/// </summary>
		public int? CampaignNum { get; set; }
	}
}
