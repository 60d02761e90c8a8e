namespace Prilarix.KuaiShou.Client.Controls.BatchAdd.Models
{
	/// <summary>
	/// EBatchAddPlanMatch
	/// </summary>
	public enum EBatchAddPlanMatch
	{
		/// <summary>
		/// 全部
		/// </summary>
		All,
		/// <summary>
		/// 按推广策略
		/// </summary>
		Strategy,
		/// <summary>
		/// 按行业类目
		/// </summary>
		Target,
	}
}
