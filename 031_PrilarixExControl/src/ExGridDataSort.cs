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
		/// 排序字段
		/// </summary>
		public Column SortColumn { [MethodImpl(MethodImplOptions.NoInlining)] get => _sortColumn; [MethodImpl(MethodImplOptions.NoInlining)] set => _sortColumn = value; }         private Column _sortColumn;

	}
}
