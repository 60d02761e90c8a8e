namespace Prilarix.KuaiShou.Client.Controls
{
	/// <summary>
	/// ECopyLocalStatus
	/// </summary>
	public enum ECopyLocalStatus
	{
		///<summary>
		///无
		///</summary>
		None,
		///<summary>
		///成功
		///</summary>
		Sucessed,
		///<summary>
		///无可用
		///</summary>
		Warn,
		///<summary>
		///失败
		///</summary>
		Falied,
	}
}
