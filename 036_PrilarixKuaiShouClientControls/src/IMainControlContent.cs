using System.Collections.Generic;
using Prilarix.KuaiShou.Model;
namespace Prilarix.KuaiShou.Client.Controls
{
	/// <summary>
	/// IMainControlContent
	/// </summary>
	public interface IMainControlContent
	{
		///<summary>
		///长达树筛选参数
		///</summary>
		List<MLeftTreeFilter> SelectTreeItems { get; }


		/// <summary>
		/// 刷新
		/// </summary>
		void RefreshData(List<MLeftTreeFilter> treeItems);

		/// <summary>
		/// 刷新
		/// </summary>
		void RefreshData(MLeftTreeFilter treeItem);




		/// <summary>
		/// 刷新页面数据
		/// </summary>
		void RefreshData();
	}
}
