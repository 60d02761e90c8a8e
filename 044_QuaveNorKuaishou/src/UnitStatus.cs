/*
 * Ad group status codes; every member has an explicit value.
 */
namespace QuaveNor.Kuaishou
{
	/// <summary>
	/// 组状态
	/// </summary>
	public enum UnitStatus
	{
		计划已暂停 = 1,
		计划超预算 = 3,
		余额不足 = 6,
		已删除 = 10,
		审核中 = 11,
		审核未通过 = 12,
		已结束 = 14,
		已暂停 = 15,
		组超预算 = 17,
		未达投放时间 = 19,
		有效 = 20
	}
}
