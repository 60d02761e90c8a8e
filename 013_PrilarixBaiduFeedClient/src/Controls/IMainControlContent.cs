using System.Collections.Generic;
using Prilarix.Baidu.Feed.Model;

namespace Prilarix.Baidu.Feed.Client.Controls;

/// <summary>
/// 左边控件加载内容控件接口，内容控件必须实现刷新数据功能
/// </summary>
public interface IMainControlContent
{
	/// <summary>
	/// 当前选中的树节点
	/// </summary>
	List<MLeftTreeFilter> SelectTreeItems { get; }

	/// <summary>
	/// 按条件筛选数据
	/// </summary>
	void RefreshData(List<MLeftTreeFilter> treeItems);

	/// <summary>
	/// 按属性刷新数据
	/// </summary>
	void RefreshData(MLeftTreeFilter treeItem);

	/// <summary>
	/// 刷新当前数据
	/// </summary>
	void RefreshData();
}
