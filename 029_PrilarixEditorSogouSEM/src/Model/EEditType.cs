using Prilarix.Common;

namespace Prilarix.Editor.SogouSEM.Model
{
	/// <summary>
	/// 数据操作类型
	/// </summary>
	public enum EEditType
	{
		/// <summary>
		/// Add is 0, the default value.
		/// </summary>
		Add,
		Replace,
		Delete
	}
}
