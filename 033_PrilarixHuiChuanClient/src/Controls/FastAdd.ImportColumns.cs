using CsvHelper;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.HuiChuan.ImportExport.Import;
using Prilarix.HuiChuan.Client.Controls;
using Prilarix.HuiChuan.Common;
using QuaveNor.Enum;
using QuaveNor.Feed.Lanmenia;
using static QuaveNor.BelnoDex.Account;
using static QuaveNor.BelnoDex.Account.GetFeatureMap;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using Prilarix.HuiChuan.Client.Common;
using log4net;

namespace Prilarix.HuiChuan.Client.Controls;

public partial class FastAdd : UserControlPopup, IResultFilter<MFastAddInfo>
{
	private class IdeaGridItemComparer : IEqualityComparer<IdeaGridItem>
	{
		public bool Equals(IdeaGridItem a, IdeaGridItem b)
		{
			return !(a.Image1 != b.Image1 || a.IdeaTitle != b.IdeaTitle || a.Style != b.Style);
		}

		public int GetHashCode(IdeaGridItem a)
		{
			return string.Format("a{0}b{1}c{2}", a.Image1, a.IdeaTitle, a.Style).GetHashCode();
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private ExGridMemColumn CreateColumn(ExColumnConfigModel aModel)
	{
		try
		{
			ExGridMemColumn val = null;
			switch (aModel.ColumnName.ToLower())
			{
			case "key1":
				val = new ExGridMemColumn(aModel.Name, aModel.ColumnName, null, true, null, new ExGridMemFilter(new List<MEnumFilterItem>
				{
					new MEnumFilterItem
					{
						Text = EBachAddState.Loading.GetAttachBinderData(),
						Value = 4L
					},
					new MEnumFilterItem
					{
						Text = EBachAddState.Published.GetAttachBinderData(),
						Value = 1L
					},
					new MEnumFilterItem
					{
						Text = EBachAddState.PublishedErro.GetAttachBinderData(),
						Value = 3L
					},
					new MEnumFilterItem
					{
						Text = EBachAddState.LocalErro.GetAttachBinderData(),
						Value = 2L
					}
				}, null), null, 150.0, null, null);
				break;
			case "viewproductid":
			{
				DataTemplate val3 = null;
				InvokeHelper.Invoke(delegate
				{
					DataTemplate val4 = new DataTemplate();
					FrameworkElementFactory val5 = new FrameworkElementFactory(typeof(Grid));
					Binding val6 = new Binding();
					val5.SetBinding(FrameworkElement.TagProperty, (BindingBase)(object)val6);
					FrameworkElementFactory val7 = new FrameworkElementFactory(typeof(TextBlock));
					Binding val8 = new Binding(aModel.ColumnName);
					val8.Mode = BindingMode.OneWay;
					val7.SetValue(FrameworkElement.MarginProperty, new Thickness(20.0, 0.0, 20.0, 0.0));
					val7.SetValue(FrameworkElement.NameProperty, aModel.ColumnName);
					val7.SetBinding(TextBlock.TextProperty, (BindingBase)(object)val8);
					val7.SetValue(TextBlock.TextTrimmingProperty, TextTrimming.CharacterEllipsis);
					val7.SetValue(FrameworkElement.VerticalAlignmentProperty, VerticalAlignment.Center);
					((FrameworkElementFactory)val5).AppendChild(val7);
					FrameworkElementFactory val9 = new FrameworkElementFactory(typeof(JwButtonImage));
					val9.SetValue(FrameworkElement.MarginProperty, new Thickness(0.0, 0.0, 4.0, 0.0));
					val9.SetValue(FrameworkElement.HorizontalAlignmentProperty, HorizontalAlignment.Right);
					val9.SetValue(JwButtonImage.ImageProperty, (BitmapImage)this.Resources["JwChanedButtonImage"]);
					val9.SetValue(FrameworkElement.TagProperty, aModel.ColumnName);
					val9.AddHandler(ButtonBase.ClickEvent, new RoutedEventHandler(MyBTN_Click), false);
					Binding val10 = new Binding("ChangeProductIdVisibility");
					val10.Mode = BindingMode.OneWay;
					val10.Converter = new Int2VisibilityConverter();
					val9.SetBinding(UIElement.VisibilityProperty, (BindingBase)(object)val10);
					((FrameworkElementFactory)val5).AppendChild(val9);
					val4.VisualTree = val5;
					val3 = val4;
				});
				val = new ExGridMemColumn(aModel.Name, aModel.ColumnName, val3, true, null, new ExGridMemFilter(JwDataGridFilterType.Text, null), null, null, null, null);
				JwButton val11 = new JwButton();
				((FrameworkElement)val11).Tag = aModel.ColumnName;
				val11.SetStyle = JwButtonStyleTag.Link;
				((ContentControl)val11).Content = (object)"查找替换";
				((ButtonBase)val11).Click += new RoutedEventHandler(ExGridMemColumnHeader_Click);
				((JwDataGridTemplateColumn)val).HeaderControl = (FrameworkElement)(object)val11;
				break;
			}
			case "viewpage":
			case "viewpage2":
				val = new ExGridMemColumn(aModel.Name, aModel.ColumnName, default(ExTemplateType), true, null, null, null, 150.0, null, null);
				break;
			case "key2":
			case "key3":
			case "key5":
			case "key6":
			{
				string text = aModel.Name + ":";
				val = JwColumnNameKeyHelp(aModel.Name, aModel.ColumnName, text);
				break;
			}
			case "viewcaption":
			{
				string aHelp = "封面";
				val = JwColumnNameKeyHelp(aModel.Name, aModel.ColumnName, aHelp);
				break;
			}
			default:
				val = JwChanColumn(aModel.Name, aModel.ColumnName);
				break;
			}
			return val;
		}
		catch (Exception ex)
		{
			((ILog)MyLoger.MyLoger.ErrorLog).Error((object)"创建列模板失败:", ex);
			return null;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private ExGridMemColumn JwChanColumn(string name, string columnName)
	{
		ExGridMemColumn val = new ExGridMemColumn(name, columnName, JwColumnTemplate(columnName), true, null, null, null, 150.0, null, null);
		JwButton val2 = new JwButton();
		((FrameworkElement)val2).Tag = columnName;
		val2.SetStyle = JwButtonStyleTag.Link;
		((ContentControl)val2).Content = (object)"查找替换";
		((ButtonBase)val2).Click += new RoutedEventHandler(ExGridMemColumnHeader_Click);
		((JwDataGridTemplateColumn)val).HeaderControl = (FrameworkElement)(object)val2;
		return val;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private ExGridMemColumn JwColumnNameKeyHelp(string name, string columnName, string aHelp)
	{
		ExGridMemColumn val = new ExGridMemColumn(name, columnName, JwColumnTemplate(columnName), true, null, null, null, 170.0, null, null);
		JwButton val2 = new JwButton();
		((FrameworkElement)val2).Tag = columnName;
		val2.SetStyle = JwButtonStyleTag.Link;
		((ContentControl)val2).Content = (object)"查找替换";
		((ButtonBase)val2).Click += new RoutedEventHandler(ExGridMemColumnHeader_Click);
		Image val3 = new Image
		{
			Source = this.Resources["Add"] as BitmapImage,
			ToolTip = aHelp,
			Stretch = Stretch.None,
			Margin = new Thickness(0.0, 0.0, 5.0, 0.0)
		};
		StackPanel val4 = new StackPanel
		{
			Orientation = Orientation.Horizontal
		};
		val4.Children.Add((UIElement)(object)val3);
		val4.Children.Add((UIElement)(object)val2);
		((JwDataGridTemplateColumn)val).HeaderControl = (FrameworkElement)(object)val4;
		return val;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private DataTemplate JwColumnTemplate(string aColumnName)
	{
		DataTemplate val = new DataTemplate();
		FrameworkElementFactory val2 = new FrameworkElementFactory(typeof(Grid));
		Binding val3 = new Binding();
		val2.SetBinding(FrameworkElement.TagProperty, (BindingBase)(object)val3);
		FrameworkElementFactory val4 = new FrameworkElementFactory(typeof(TextBlock));
		Binding val5 = new Binding(aColumnName);
		val5.Mode = BindingMode.OneWay;
		val4.SetValue(FrameworkElement.MarginProperty, new Thickness(20.0, 0.0, 20.0, 0.0));
		val4.SetValue(FrameworkElement.NameProperty, aColumnName);
		val4.SetBinding(TextBlock.TextProperty, (BindingBase)(object)val5);
		val4.SetValue(TextBlock.TextTrimmingProperty, TextTrimming.CharacterEllipsis);
		val4.SetValue(FrameworkElement.VerticalAlignmentProperty, VerticalAlignment.Center);
		((FrameworkElementFactory)val2).AppendChild(val4);
		FrameworkElementFactory val6 = new FrameworkElementFactory(typeof(JwButtonImage));
		val6.SetValue(FrameworkElement.MarginProperty, new Thickness(0.0, 0.0, 4.0, 0.0));
		val6.SetValue(FrameworkElement.HorizontalAlignmentProperty, HorizontalAlignment.Right);
		val6.SetValue(JwButtonImage.ImageProperty, this.Resources["ClearValue"] as BitmapImage);
		val6.SetValue(FrameworkElement.TagProperty, aColumnName);
		val6.AddHandler(ButtonBase.ClickEvent, new RoutedEventHandler(Clear), false);
		Binding val7 = new Binding("IsChange");
		val7.Mode = BindingMode.OneWay;
		val7.Converter = new Int2VisibilityConverter();
		val6.SetBinding(UIElement.VisibilityProperty, (BindingBase)(object)val7);
		((FrameworkElementFactory)val2).AppendChild(val6);
		val.VisualTree = val2;
		return val;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal void ImportCsv(string fileName)
	{
		try
		{
			if (string.IsNullOrEmpty(CsvImportHelper.Check(fileName)))
			{
				string content = "数据读取中...";
				Progress aProgress = new Progress(content);
				JwActivity.DisplayWaitPage(aProgress, content, null);
				aProgress.ProgressRunMain = delegate
				{
					List<string> headerList = GetHeaderList(fileName);
					CSVConfig.SetWrite(fileName, headerList.ToArray());
					JwActivity.Main.RemoveWaitPage(aProgress);
				};
				return;
			}
			InvokeHelper.Invoke(delegate
			{
				JwActivity.OpenMessageWindow("很抱歉，csv文件仅支持导入新建，暂不支持批量修改！");
			});
		}
		catch (Exception ex)
		{
			((ILog)MyLoger.MyLoger.ErrorLog).Error((object)"批量创建-导入失败！", ex);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private List<string> GetHeaderList(string filename)
	{
		List<string> list = new List<string>();
		using (StreamReader reader = new StreamReader(filename, FileHelper.GetFileType(filename)))
		{
			using (CsvReader csvReader = new CsvReader(reader, CSVConfig.GetConfig(out bool _)))
			{
				csvReader.Read();
				csvReader.ReadHeader();
				list = csvReader.HeaderRecord.ToList();
			}
		}
		return list;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void UpdateObjectiveCount()
	{
		int num = 0;
		int num2 = 0;
		int num3 = 0;
		foreach (IGrouping<EObjectiveType, MFastAdd> group in importRows.GroupBy((MFastAdd o) => o.VObjective))
		{
			switch (group.Key)
			{
			case EObjectiveType.Leads:
				num3 = group.Count();
				break;
			case EObjectiveType.Visited:
				num2 = group.Count();
				break;
			case EObjectiveType.SalesOrder:
				num = group.Count();
				break;
			}
		}
		JwGroupBox_Objective.ItemsText = $"全部：{importRows.Count}个，转化线索：{num3}个，访问：{num2}个，下单：{num}个";
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void SetButtonEnabled(bool aIsEnabled)
	{
		((UIElement)(object)JwButton_Import).IsEnabled = aIsEnabled;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void RefreshImportList()
	{
		RefreshGrid();
		UpdateObjectiveCount();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void EnableImportButton()
	{
		SetButtonEnabled(aIsEnabled: true);
	}
}
