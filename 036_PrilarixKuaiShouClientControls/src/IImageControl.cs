namespace Prilarix.KuaiShou.Client.Controls
{
	/// <summary>
	/// IImageControl
	/// </summary>
	public interface IImageControl
	{
		/// <summary>
		/// 图片数据
		/// </summary>
		ImageItem ImageItem { get; }
	}
}
