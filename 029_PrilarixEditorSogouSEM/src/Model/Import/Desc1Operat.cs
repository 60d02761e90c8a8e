using Prilarix.Common;

namespace Prilarix.Editor.SogouSEM.Model.Import
{
	/// <summary>
	/// 描述1操作方式
	/// </summary>
	public enum Desc1Operat
	{
		/// <summary>
		/// 保留
		/// </summary>
		Reserve,
		/// <summary>
		/// 拆分
		/// </summary>
		Splite
	}
}
