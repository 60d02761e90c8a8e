namespace Prilarix.Editor.SogouSEM.Model.Import
{
	/// <summary>
	/// 描述2操作方式
	/// </summary>
	public enum Desc2Operat
	{
		/// <summary>
		/// 保留
		/// </summary>
		Reserve,
		/// <summary>
		/// 忽略
		/// </summary>
		Ignore
	}
}
