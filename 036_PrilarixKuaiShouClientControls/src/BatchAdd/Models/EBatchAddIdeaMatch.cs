namespace Prilarix.KuaiShou.Client.Controls.BatchAdd.Models
{
	/// <summary>
	/// EBatchAddIdeaMatch
	/// </summary>
	public enum EBatchAddIdeaMatch
	{
		/// <summary>
		/// 全部
		/// </summary>
		All,
		/// <summary>
		/// 按订单
		/// </summary>
		Order,
		/// <summary>
		/// 按素材
		/// </summary>
		Material,
		/// <summary>
		/// 按标题
		/// </summary>
		Title,
	}
}
