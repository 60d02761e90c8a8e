using Prilarix.Control;
namespace Prilarix.KuaiShou.Client.Controls
{
	/// <summary>
	/// IUserControlPopup
	/// </summary>
	public interface IUserControlPopup
	{
		/// <summary>
		/// 初始化
		/// </summary>
		/// <param name="windowPopup"></param>
		void Initialize(JwWindowPopup windowPopup);

		/// <summary>
		/// 执行结果
		/// </summary>
		IResult ResultFilter();

		/// <summary>
		/// 关闭窗口
		/// </summary>
		void Close(bool dialogResult);
	}
}
