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
		Delete,
		// 030 ModuleIPExclude: 添加 adds to the list, 覆盖 replaces it.
		添加 = Add,
		覆盖 = Replace,
		// 030 AccountControl's IP exclusion: Cover replaces the list, Override adds to it.
		Cover = Replace,
		Override = Add
	}
}
