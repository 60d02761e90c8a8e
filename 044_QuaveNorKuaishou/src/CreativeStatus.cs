/*
 * Creative status codes; members without a value continue by one, so 审核中 = 41, 部分素材审核失败 = 56.
 */
namespace QuaveNor.Kuaishou
{
	/// <summary>
	/// 创意状态
	/// </summary>
	public enum CreativeStatus
	{
		计划已暂停 = 1,
		计划超预算 = 3,
		余额不足 = 6,
		组审核中 = 11,
		组审核未通过,
		已结束 = 14,
		组已暂停,
		组超预算 = 17,
		未达投放时间 = 19,
		已删除 = 40,
		审核中,
		审核未通过,
		已暂停 = 46,
		投放中 = 52,
		作品异常,
		视频素材审核失败 = 55,
		部分素材审核失败
	}
}
