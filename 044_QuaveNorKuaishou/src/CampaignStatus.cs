namespace QuaveNor.Kuaishou
{
	/// <summary>
	/// 计划的状态
	/// </summary>
	public enum CampaignStatus
	{
		已暂停 = 1,
		/// <summary>
		/// Values skip 2; the numbers are the API's codes, not ordinals.
		/// </summary>
		计划超预算 = 3,
		有效 = 4,
		已删除 = 5,
		余额不足 = 6
	}
}
