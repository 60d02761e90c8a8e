/*
 * Three-way parameter choice: None (0, the default), No (1), Yes (2).
 */
using System.Runtime.CompilerServices;

namespace Prilarix.Editor.SogouSEM.Model.Import
{
	/// <summary>
	/// 有参数处理
	/// </summary>
	public enum ParameterOperat
	{
		None,
		No,
		Yes
	}
}
