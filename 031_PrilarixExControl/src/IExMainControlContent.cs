/*
 * Content of the main control, driven by the left tree's selection: it exposes the selected items
 * and refreshes from a list or from one item.
 */
using System.Collections.Generic;
using Prilarix.ExControl.Models;
namespace Prilarix.ExControl
{
	public interface IExMainControlContent
	{
		List<MExLeftTreeFilter> SelectTreeItems { get; }

		void RefreshData(List<MExLeftTreeFilter> treeItems);

		void RefreshData(MExLeftTreeFilter treeItem);

		/// <summary>
        /// 选中的树无变化时，主动刷新
        /// </summary>
		void RefreshData();
	}

}
