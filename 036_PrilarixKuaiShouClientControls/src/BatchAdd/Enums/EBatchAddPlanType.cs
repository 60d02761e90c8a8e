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
	}
}
