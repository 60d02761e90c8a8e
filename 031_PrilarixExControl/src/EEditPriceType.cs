using Prilarix.Common;
using log4net;



namespace Prilarix.ExControl
{
	/// <summary>
	/// The numbers are set explicitly, so stored or passed values keep their meaning if members are
	/// reordered.
	/// </summary>
	public enum EEditPriceType
	{
		NotLimit = 0, // 不限
		Price = 1, // 指定价格
		Proportion = 2, // 比例
		ChangePrice = 3, // 价格转换
		Ladder = 4, // 移动到阶梯头
		None = NotLimit, // 不改价: the name MEditPriceItem gives 0
	}
}
