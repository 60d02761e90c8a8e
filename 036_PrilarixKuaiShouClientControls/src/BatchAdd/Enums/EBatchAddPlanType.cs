namespace Prilarix.KuaiShou.Client.Controls.BatchAdd.Enums
{
	/// <summary>
	/// 批量添加推广计划类型
	/// </summary>
	public enum EBatchAddPlanType
	{
		/// <summary>
		/// 销售线索
		/// </summary>
		SalesClues,

		/// <summary>
		/// ios
		/// </summary>
		IOS,

		/// <summary>
		/// Android
		/// </summary>
		Android,

		// The batch-add screens' other plan types: no file shows them, numbered after the last member.
		None = 3,
		Common = 4,
		IntelliOther = 5,
		Link = 6,
		LiveGoods = 7,
		Materials = 8,
		OCPC = 9,
		ProgramList = 10,
		Promotion_Activate = 11,
		Promotion_More_Develop = 12,
		Promotion_Retain = 13,
		Search = 14,
		ShelfGoods = 15,
		XiaoChengXu = 16,
		同时升级计划 = 17,
		simple = 18,
		ProductAppActivation = 19,
		One = 20,
		TransType = 21,
		// The mini-program and search plans under their other names.
		小程序 = XiaoChengXu,
		搜索引擎计划 = Search,
	}
}
