/*
 * Manages the plan grid's saved advanced-search templates, group filtering and plan editing.
 * Templates are read from storage on a worker thread and then shown in the combo box on the UI
 * thread. The setup dialog reports a chosen template back through TemplateChanged, which turns its
 * conditions into a custom grid filter and refreshes the data. Deleting a template re-reads the
 * stored list, removes the match and saves the list again, and each change reloads the combo box.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls.EasyCopy.Models;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using static QuaveNor.Lanmenia.Account;
using QuaveNor.Ellanix;
using static QuaveNor.Ellanix.Account;
using ThreadPoolHelper = Prilarix.LanmeNia.ThreadPoolHelper;

namespace Prilarix.HuiChuan.Client.Controls;

/// <summary>
/// PlanControl.xaml 的交互逻辑
/// </summary>
public partial class PlanControl : MainControlContent
{
	/// <summary>
	/// Runs once per type, before any instance uses the shared lists; the advanced-search special
	/// column list starts empty.
	/// </summary>
	static PlanControl()
	{
		_ColumnSpecial = new List<ColumnConfigEnum>
		{
			ColumnConfigEnum.搜索对标,
			ColumnConfigEnum.移动分,
			ColumnConfigEnum.日常限额,
			ColumnConfigEnum.内容智能撑词,
			ColumnConfigEnum.程序化创意,
			ColumnConfigEnum.正逻辑新,
			ColumnConfigEnum.反逻辑新,
			ColumnConfigEnum.优质流量,
			ColumnConfigEnum.付费方式,
			ColumnConfigEnum.出价方式
		};
		AdvSearchColumnSpecial = new List<MSearchColumnType>();
	}

	private SearchIndex[] getSelectedAccount(ExGridDataCondition condition)
	{
		return GetAccountSelected(condition);
	}

	private IJwDataGridItem[] loadIndexsAction(ExGridDataCondition condition)
	{
		return searchCache.GetIndexs<PlanItem>(GetAccountSelected(condition));
	}

	private void IniAdvSearch()
	{
		// Templates are fetched off the UI thread so that reading them does not block the control.
		ThreadPoolHelper.Work(HttpGetAdvSearch, string.Empty);
	}

	private void HttpGetAdvSearch()
	{
		var templates = AdvSearchManager.GetSearchTemplates(ModuleName, DataCache.UserId, DataBase);
		// ItemsSource has to be set on the UI thread, so the result is sent back with BeginInvoke.
		InvokeHelper.BeginInvoke(() =>
		{
			JwComboBoxSearch_AdvSearch.ItemsSource = templates;
		}, this);
	}

	private void BtnAdvSearchSetup_Click(object sender, RoutedEventArgs e)
	{
		try
		{
			var moduleAdvSearch = new ModuleAdvSearch();
			// Passing TemplateChanged lets the dialog hand the chosen template back to this
			// control.
			moduleAdvSearch.IniAdvSearch(ModuleName, AdvSearchColumnSpecial, TemplateChanged);
			ShellWindow.PopupShowDialog("搜索设置", moduleAdvSearch, Window.GetWindow(this));
		}
		catch (Exception ex)
		{
			Logger.Error(ModuleName + " 搜索设置 异常。", ex);
		}
	}

	private void TemplateChanged(MAdvSearchTemplateItem selectedTemplate)
	{
		// The combo box is reloaded first, even when no template was chosen, so edits made in the
		// dialog show up.
		IniAdvSearch();
		if (selectedTemplate == null)
			return;
		var num = GetAdvSearchWhere(selectedTemplate.Conditions);
		JwDataGrid_Plan.SetFilterCustomWhere("自定义", selectedTemplate.TemplateName, num);
		RefreshData();
	}

	private void BtnAdvSearchDel_Click(object sender, RoutedEventArgs e)
	{
		try
		{
			if (!(sender is Button { Tag: MAdvSearchTemplateItem }))
				return;
			if (JwMessageBox.Show("删除搜索模板：" + ((MAdvSearchTemplateItem)((Button)sender).Tag).TemplateName + "?", "询问框", JwMessageBoxButton.YesNo) != MessageBoxResult.Yes)
				return;
			// The list is re-read and matched by UUID, because the button's Tag may not be the
			// same instance as an item in the freshly loaded list.
			var searchTemplates = AdvSearchManager.GetSearchTemplates(ModuleName, DataCache.UserId, DataBase);
			MAdvSearchTemplateItem mAdvSearchTemplateItem = null;
			foreach (MAdvSearchTemplateItem item in searchTemplates)
			{
				if (((MAdvSearchTemplateItem)((Button)sender).Tag).UUID == item.UUID)
				{
					mAdvSearchTemplateItem = item;
					break;
				}
			}

			if (mAdvSearchTemplateItem != null)
			{
				searchTemplates.Remove(mAdvSearchTemplateItem);
			}

			// Runs even when no UUID matched, in which case the unchanged list is written back.
			AdvSearchManager.SaveTemplates(ModuleName, DataCache.UserId, searchTemplates);
			IniAdvSearch();
		}
		catch (Exception ex)
		{
			Logger.Error(ModuleName + " 删除搜索模板 异常。", ex);
		}
	}

	internal void DefaultGroup_Click(KeyValueItem mge)
	{
		try
		{
			// A null tag becomes 0, and only a positive id attaches a filter; for example, a tag
			// of 12 filters on GroupId == 12.
			var num = ((mge.Tag == null) ? 0 : mge.Tag.ToLong(0L));
			if (num > 0)
			{
				var key = mge.Key;
				WhereBuilder whereBuilder = new WhereBuilder();
				whereBuilder.And(Prilarix.Data.V3.HuiChuan.GroupList.GroupId == num);
				JwDataGrid_Plan.SetFilterAttach(ModuleName + smGroup, smSearchGroup, key, whereBuilder);
			}
		}
		catch (Exception ex)
		{
			Logger.Error(smSearchGroup + "异常：", ex);
		}
	}

	private void BtnPlanEdit_Click()
	{
		PlanEdit.LoadData(JwDataGrid_Plan.GetSelectedKeysList());
	}
}
