using Prilarix.Common;

namespace Prilarix.Editor.SogouSEM.Model.Import
{
	/// <summary>
	/// 导入类型
	/// </summary>
	public enum EImportType
	{
		/// <summary>
		/// Csv is 0, the default.
		/// </summary>
		Csv,
		Account
	}
}
