/*
 * Export file formats: CSV (0) or JBK (1), with display labels.
 */
using Prilarix.Common;

namespace Prilarix.Editor.SogouSEM.Common
{
	/// <summary>
	/// 文件类型
	/// </summary>
	public enum EExportFileType
	{
		[AttachBinderData("CSV格式")]
		CSV,
		[AttachBinderData("JBK格式")]
		JBK
	}
}
