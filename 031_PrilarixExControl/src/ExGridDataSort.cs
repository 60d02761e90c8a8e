/*
 * Describes one sort on a data grid: the column-taking constructor passes the column's Name and
 * the direction (ascending unless given) to the base sort, and keeps the column object itself in
 * SortColumn.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Prilarix.Control;
using Prilarix.Data.V3;

namespace Prilarix.ExControl
{
	/// <summary>
	/// 数据表格排序
	/// </summary>
	public class ExGridDataSort : JwDataGridColumnSort
	{
		/// <summary>
		/// 默认构造函数
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ExGridDataSort()
		{
		}

		/// <summary>
		/// 按列排序（排序名取列名，与表格列的 SortMemberPath 相同）
		/// </summary>
		/// <param name="aSortColumn">排序字段</param>
		/// <param name="aSortDirection">排序方向</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ExGridDataSort(Column aSortColumn, ListSortDirection aSortDirection = ListSortDirection.Ascending) : base(aSortColumn.Name, aSortDirection)
		{
			// The base receives only the name, so the column object is kept here; the
			// parameterless constructor leaves it null.
			SortColumn = aSortColumn;
		}

		/// <summary>
		/// 排序字段
		/// </summary>
		public Column SortColumn { [MethodImpl(MethodImplOptions.NoInlining)] get => _sortColumn; [MethodImpl(MethodImplOptions.NoInlining)] set => _sortColumn = value; }         private Column _sortColumn;

	}
}
