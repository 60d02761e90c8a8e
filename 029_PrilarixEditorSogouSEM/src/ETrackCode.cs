using Prilarix.Common;

namespace Prilarix.Editor.SogouSEM
{
	/// <summary>
	/// Numbering starts at 1, so 0 is no defined code; later members are 2 and 3.
	/// </summary>
	public enum ETrackCode
	{
		搜狗编辑器_系统 = 1,
		搜狗编辑器_操作,
		搜狗编辑器_功能,
		// The track codes the 030 screens name and no file declared: numbered after the last (a choice).
		Operate,
		Query,
		创意模块,
		浏览,
		导出,
		Search,
		Button,
		授列授权版报告编辑区,
		需提效助手授权英文版编辑区,
		Cmp,
		Grid,
		Product,
		Click,
		CommandBarAction,
		toolbar_jump,
		nav_switch,
		ToolsDataExport,
		ToolsReportAnalysis,
		Report,
		XiaoluButton
	}
}
