using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

using Prilarix.Common;
using Prilarix.Control;

namespace Prilarix.ExControl
{
	/// <summary>
	/// Select edits only the chosen value of the cell; Contain is the other matching mode.
	/// </summary>
	public enum EBatchEditSelectType
	{
		Select, // 选中值，匹配该单元格中的选择值进行编辑
		Contain,
		// 030 CommonDataSource.GetBatchColumnsByType: the Select_/Contain_ column sets.
		ForegoingColumn = Select,
		ContainColumn = Contain,
		// 033 CommonDataSource's name for the select mode (its Replace set fills BatchEdit's select list):
		// the same state as Select.
		Replace = Select,
		// The Baidu SEM client (027/028) names these: the same members under its names (its
		// BatchAddManager adds under the selected tree, SelectParent, for Consistent: the Select tab).
		Consistent = Select,
		Kotashu = Contain,
		// 033 BatchAddManager: adding under the selected parents, and adding with the parents found by
		// their names; numbered after the largest.
		ADDINFO = 5,
		SEARCH = 6,
	}
}
