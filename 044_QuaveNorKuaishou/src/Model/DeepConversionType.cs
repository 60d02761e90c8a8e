namespace QuaveNor.Kuaishou.Model
{
	/// <summary>
	/// 深度转换类型
	/// </summary>
	public enum DeepConversionType
	{
		/// <summary>
		/// 无 is 0, so an unset field reads as no deep goal.
		/// </summary>
		无,
		付费 = 3,
		次日存留 = 7,
		完件 = 10,
		授信 = 11,
		添加购物车 = 13,
		提交订单 = 14,
		购买 = 15,
		有效线索 = 44,
		付费ROI = 92,
		// 036 GroupControl's name of no deep goal (as EDeepConversionType).
		NONE = 无,
	}
}
