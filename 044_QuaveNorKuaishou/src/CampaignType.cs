/*
 * Campaign goal codes; 推广品牌活动 is 4, 收集销售线索 5, 直播推广 14.
 */
namespace QuaveNor.Kuaishou
{
	/// <summary>
	/// 广告目标
	/// </summary>
	public enum CampaignType
	{
		提升应用安装 = 2,
		获取电商下单 = 3,
		推广品牌活动,
		收集销售线索,
		提高应用活跃 = 7,
		小店商品推广 = 13,
		直播推广
	}
}
