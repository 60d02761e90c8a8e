/*
 * Optimization target codes; 封面点击数 is 0, 点击 11, 首日ROI 191, 完件 384.
 */
namespace QuaveNor.Kuaishou.Model
{
	/// <summary>
	/// 优化目标枚举
	/// </summary>
	public enum OcpxActionType
	{
		封面点击数,
		行为数 = 2,
		曝光 = 10,
		点击,
		下载完成 = 31,
		表单转化 = 53,
		激活数 = 180,
		付费 = 190,
		首日ROI,
		有效线索 = 348,
		授信 = 383,
		完件,
		订单提交 = 394,
		注册 = 396
	}
}
