using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.KuaiShou;
using QuaveNor.Feed.Kuaishou;
using Prilarix.KuaiShou.Helper;

namespace Prilarix.KuaiShou.Client.Controls;

public class ModuleTargetTemplate : UserControlPopup, IResultFilter<MTargetTemplate>, IComponentConnector
{
	private List<KeyValueItem> _selectedItems = new List<KeyValueItem>();

	private readonly Result<MTargetTemplate> result = new Result<MTargetTemplate>();

	internal StackPanel StackPanel_TargetTemplate;

	internal JwSelectBox JwSelectBox_TargetTemplate;

	internal JwButton JwButton_TargetTemplate_Add;

	private bool _contentLoaded;

	private long AccountId { get; set; }

	public Result<MTargetTemplate> Result => result;

	public ModuleTargetTemplate()
	{
		InitializeComponent();
		RegisterEvent();
	}

	private void RegisterEvent()
	{
		TargetEvent.ConditionChangedEvent += TargetEvent_ConditionChangedEvent;
		JwSelectBox_TargetTemplate.DeleteItem += JwSelectBox_TargetTemplate_DeleteItem;
		JwButton_TargetTemplate_Add.Click += JwButton_TargetTemplate_Add_Click;
	}

	private void TargetEvent_ConditionChangedEvent(long accountId, EPlanType a, EScope b, EPlatType c, ESpeed d, EOcpxActionType e)
	{
		AccountId = accountId;
	}

	private void JwButton_TargetTemplate_Add_Click(object sender, RoutedEventArgs e)
	{
		TargetTemplate targetTemplate = new TargetTemplate(AccountId);
		if (ShellWindow.PopupShowDialog("\u5e38\u7528\u6a21\u677f", targetTemplate, Window.GetWindow(this)))
		{
			_selectedItems.Clear();
			if (targetTemplate.Result.Data != null)
			{
				_selectedItems.Add(new KeyValueItem
				{
					Key = targetTemplate.Result.Data.Id.ToString(),
					Value = $"\u3010{targetTemplate.Result.Data.Name}\u3011\uff1a{targetTemplate.Result.Data.Id}",
					Tag = targetTemplate.Result.Data
				});
			}
			JwSelectBox_TargetTemplate.SetDataSource(_selectedItems);
		}
	}

	private void JwSelectBox_TargetTemplate_DeleteItem(JwSelectBox sender, JwSelectBoxItem item)
	{
		KeyValueItem keyValueItem = _selectedItems.Find((KeyValueItem c) => c.Key == item.Key);
		if (keyValueItem != null)
		{
			_selectedItems.Remove(keyValueItem);
		}
	}

	private List<GridTargetTemplateItem> GetTemplateList()
	{
		List<GridTargetTemplateItem> list = new List<GridTargetTemplateItem>();
		try
		{
			SqlColumn[] columns = new SqlColumn[3]
			{
				MaterialTargetTemplate.TemplateId,
				MaterialTargetTemplate.TemplateName,
				MaterialTargetTemplate.UnitCount
			};
			foreach (DataReaderItem item2 in MaterialTargetTemplate.Select(columns).ExecuteDataReader(DBKeyHelper.GetDBIndex(AccountId)).Read())
			{
				GridTargetTemplateItem item = new GridTargetTemplateItem
				{
					Id = (int)item2[MaterialTargetTemplate.TemplateId],
					Name = (string)item2[MaterialTargetTemplate.TemplateName],
					UnitCount = (int)item2[MaterialTargetTemplate.UnitCount]
				};
				list.Add(item);
			}
		}
		catch (Exception ex)
		{
			LogHelper.Logger.Error("\u83b7\u53d6\u5e38\u7528\u6a21\u677f\u5217\u8868\u65f6\u51fa\u9519", ex);
		}
		return list;
	}

	public override IResult ResultFilter()
	{
		return GetValue();
	}

	public Result<MTargetTemplate> GetValue()
	{
		MTargetTemplate mTargetTemplate = new MTargetTemplate();
		List<JwSelectBoxItem> items = JwSelectBox_TargetTemplate.GetItems();
		if (items == null || items.Count == 0)
		{
			return Result.Fail("\u8bf7\u9009\u62e9\u5e38\u7528\u6a21\u677f\u4fe1\u606f");
		}
		mTargetTemplate.TemplateId = MyConvert.ToLong(items[0].Key, 0L);
		mTargetTemplate.TemplateTarget = KuaiShouClient.Data.KuaiShouDataHelper.GetTemplateTarget(AccountId, mTargetTemplate.TemplateId.GetValueOrDefault());
		return Result.Success(mTargetTemplate);
	}

	public void SetValue(MTargetTemplate data)
	{
		_selectedItems.Clear();
		if (data != null && data.TemplateId != 0L)
		{
			List<GridTargetTemplateItem> list = GetTemplateList();
			KeyValueItem keyValueItem = new KeyValueItem();
			keyValueItem.Key = data.TemplateId.ToString();
			GridTargetTemplateItem gridTargetTemplateItem = list.Find((GridTargetTemplateItem c) => c.Id == data.TemplateId);
			if (gridTargetTemplateItem != null)
			{
				keyValueItem.Value = gridTargetTemplateItem.Name;
			}
			else
			{
				keyValueItem.Value = keyValueItem.Key;
			}
			_selectedItems.Add(keyValueItem);
		}
		JwSelectBox_TargetTemplate.SetDataSource(_selectedItems);
	}

	[DebuggerNonUserCode]
	[GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
	public void InitializeComponent()
	{
		if (!_contentLoaded)
		{
			_contentLoaded = true;
			Application.LoadComponent(this, new Uri("/Prilarix.KuaiShou.Client;component/controls/moduletargettemplate.xaml", UriKind.Relative));
		}
	}

	[GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
	[DebuggerNonUserCode]
	[EditorBrowsable(EditorBrowsableState.Never)]
	void IComponentConnector.Connect(int connectionId, object target)
	{
		switch (connectionId)
		{
		case 1:
			StackPanel_TargetTemplate = (StackPanel)target;
			break;
		case 2:
			JwSelectBox_TargetTemplate = (JwSelectBox)target;
			break;
		case 3:
			JwButton_TargetTemplate_Add = (JwButton)target;
			break;
		default:
			_contentLoaded = true;
			break;
		}
	}
}
