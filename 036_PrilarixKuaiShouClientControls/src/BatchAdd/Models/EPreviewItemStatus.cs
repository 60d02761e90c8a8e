namespace Prilarix.KuaiShou.Client.Controls.BatchAdd.Models
{
	/// <summary>
	/// 预览项的状态
	/// </summary>
	public enum EPreviewItemStatus
	{
		/// <summary>
		/// 未发布
		/// </summary>
		None,
		/// <summary>
		/// 已成功状态
		/// </summary>
		Published,
		/// <summary>
		/// 发布失败，由程序错误
		/// </summary>
		LocalErro,
		/// <summary>
		/// 发布失败，由快手返回
		/// </summary>
		PublishedErro,
	}
}
