using Prilarix.Common;

namespace Prilarix.Editor.SogouSEM
{
	/// <summary>
	/// 去除重复词规则
	/// </summary>
	public enum EDelRepeatKeywordType
	{
		/// <summary>
		/// 删除计算机质量度最低
		/// </summary>
		[AttachBinderData("删除计算机质量度最低")]
		DeletePcQualityMin,
		/// <summary>
		/// 保留计算机质量度最高
		/// </summary>
		[AttachBinderData("保留计算机质量度最高")]
		SavePcQualityMax,
		/// <summary>
		/// 删除移动质量度最低
		/// </summary>
		[AttachBinderData("删除移动质量度最低")]
		DeleteMobileQualityMin,
		/// <summary>
		/// 保留移动质量度最高
		/// </summary>
		[AttachBinderData("保留移动质量度最高")]
		SaveMobileQualityMax,
		/// <summary>
		/// 删除出价最低
		/// </summary>
		[AttachBinderData("删除出价最低")]
		DeletePriceMin,
		/// <summary>
		/// 保留出价最高
		/// </summary>
		[AttachBinderData("保留出价最高")]
		SavePriceMax,
		/// <summary>
		/// 删除展示最低
		/// </summary>
		[AttachBinderData("删除展示最低")]
		DeleteDisplayMin,
		/// <summary>
		/// 删除点击最低
		/// </summary>
		[AttachBinderData("删除点击最低")]
		DeleteClickMin,
		/// <summary>
		/// 删除消耗最低
		/// </summary>
		[AttachBinderData("删除消耗最低")]
		DeleteCostMin,
		/// <summary>
		/// 删除点击率最低
		/// </summary>
		[AttachBinderData("删除点击率最低")]
		DeleteCtrMin,
		/// <summary>
		/// 删除平均点击价格最低
		/// </summary>
		[AttachBinderData("删除平均点击价格最低")]
		DeleteCpcMin
	}
}
