/*
 * A popup lists import templates in a data grid and returns the rows the user selects. Before the
 * control loads, SetValue stores the import type and fills one of two row collections. OnLoaded
 * then builds the grid columns for that type and binds the matching collection. Each row's delete
 * button removes the template from the smart-create manager, from PreviewItemData and from the
 * local collection, then re-binds the grid. GetValue, which ResultFilter also calls, wraps the
 * selected rows in an ImportModel.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Media.Imaging;
using Prilarix.ExControl;
using Prilarix.Control;
using Prilarix.Common;
using QuaveNor;
using Prilarix.HuiChuan.Client.Controls.SmartCreate.Modules;
using System.Collections.ObjectModel;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;

namespace Prilarix.HuiChuan.Client.Controls.SmartCreate
{
	public partial class SmartCreateImportControl : UserControlPopup, IResultFilter<ImportModel>
	{
		/// <summary>
		/// These are the Plan columns, placed between the leading column and the operation column,
		/// so a Plan grid has six columns in all. This static list is shared by every instance, so
		/// a change to it affects every later load.
		/// </summary>
		public static List<ExColumnConfigModel> mPlanImportColumn = new List<ExColumnConfigModel>
		{
			new ExColumnConfigModel
			{
				Name = "GHgi0FvGDOM",
				ColumnName = "GHgi0y5dOQe",
				Width = 90.0
			},
			new ExColumnConfigModel
			{
				Name = "GHgi0j7Ignu",
				ColumnName = "GHgi0LNP9V4",
				Width = 67.0
			},
			new ExColumnConfigModel
			{
				Name = "GHgi0PWIBLO",
				ColumnName = "GHgi0OXQZCc",
				Width = 67.0
			},
			new ExColumnConfigModel
			{
				Name = "GHgi0jv0c1l",
				ColumnName = "GHgi0zatrDq",
				Width = 90.0
			}
		};

		/// <summary>
		/// These are the Label columns; with the leading and operation columns, a Label grid has
		/// five columns.
		/// </summary>
		public static List<ExColumnConfigModel> mLabelImportColumn = new List<ExColumnConfigModel>
		{
			new ExColumnConfigModel
			{
				Name = "GHgi0bCSOI7",
				ColumnName = "GHgi0q25mCW",
				Width = 90.0
			},
			new ExColumnConfigModel
			{
				Name = "GHgi06nWcNN",
				ColumnName = "GHgi0Nh51ZZ",
				Width = 90.0
			},
			new ExColumnConfigModel
			{
				Name = "GHgi0cUYGgW",
				ColumnName = "GHgi0P7imtt",
				Width = 120.0
			}
		};

		public ModelLevel modelLevel;

		/// <summary>
		/// SetValue sets this field, and every method that branches on the import type reads it.
		/// Only Plan and Label have any effect.
		/// </summary>
		private EImportType mImportType;

		/// <summary>
		/// This collection is filled by SetValue and bound to the grid when the type is Plan.
		/// Deletes also remove rows from it.
		/// </summary>
		private ObservableCollection<PlanImportModel> mPlanImportList = new ObservableCollection<PlanImportModel>();

		private ObservableCollection<LabelImportModel> mLabelImportList = new ObservableCollection<LabelImportModel>();

		/// <summary>
		/// This result is exposed through the Result property, whose Success call GetValue uses to
		/// wrap its answer.
		/// </summary>
		private Result<ImportModel> mResult = new Result<ImportModel>();

		public SmartCreateImportControl()
		{
			InitializeComponent();
			// Columns and data are set up only on Loaded, so SetValue must run before the popup is
			// shown, or the grid is built for whatever mImportType already holds.
			base.Loaded += new RoutedEventHandler(OnLoaded);
		}

		private void OnLoaded(object sender, RoutedEventArgs e)
		{
			try
			{
				// Any type other than Plan or Label builds no columns here. RefreshGrid then binds
				// nothing either.
				switch (mImportType)
				{
				case EImportType.Plan:
					InitColumns(mPlanImportColumn);
					break;
				case EImportType.Label:
					InitColumns(mLabelImportColumn);
					break;
				}
				RefreshGrid();
			}
			catch (Exception ex)
			{
				应用程序日志.Logger.Error("GHgi0Lfl4qV", ex);
			}
		}

		private void InitColumns(List<ExColumnConfigModel> columns)
		{
			try
			{
				List<ExGridMemColumn> list = new List<ExGridMemColumn>();
				// This fixed leading column, 130 wide, uses the same binding path as the delete
				// button's Tag. The value shown in it is the key that deletion uses.
				list.Add(new ExGridMemColumn("GHgi0AtCEj0", "GHgi0pEuN6Y", CreateTextTemplate("GHgi0pEuN6Y"), true, null, null, null, 130.0));
				foreach (ExColumnConfigModel item in columns)
				{
					ExGridMemColumn exGridMemColumn = CreateColumn(item);
					// CreateColumn returns null when building a column throws, so a failed column
					// is left out and the others are still added.
					if (exGridMemColumn != null)
					{
						list.Add(exGridMemColumn);
					}
				}
				// The operation column goes last, so the delete button always sits at the right
				// edge after the type-specific columns.
				list.Add(CreateOperationColumn());
				JwDataGrid_Content.InitDataGrid<ExGridMemColumn>(list);
			}
			catch (Exception ex)
			{
				应用程序日志.Logger.Error("GHgi0YiMeGC", ex);
			}
		}

		private ExGridMemColumn CreateOperationColumn()
		{
			try
			{
				DataTemplate dataTemplate = new DataTemplate();
				FrameworkElementFactory frameworkElementFactory = new FrameworkElementFactory(typeof(StackPanel));
				frameworkElementFactory.SetValue(StackPanel.HorizontalAlignmentProperty, HorizontalAlignment.Center);
				frameworkElementFactory.SetValue(StackPanel.VerticalAlignmentProperty, VerticalAlignment.Center);
				frameworkElementFactory.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal);
				// The button's Tag is bound to the same path as the leading column.
				// DeleteButton_Click reads that Tag as the template name.
				Binding binding = new Binding("GHgi0pEuN6Y");
				FrameworkElementFactory frameworkElementFactory2 = new FrameworkElementFactory(typeof(JwButton));
				frameworkElementFactory2.SetBinding(JwButton.TagProperty, binding);
				frameworkElementFactory2.SetValue(JwButton.MarginProperty, new Thickness(10.0, 0.0, 5.0, 0.0));
				frameworkElementFactory2.SetValue(JwButton.ImageProperty, base.Resources["GHgi0PhhbBF"] as BitmapImage);
				frameworkElementFactory2.SetValue(JwButton.StyleProperty, base.Resources["GHgi0bfSRnh"] as Style);
				// The handler is attached through the factory, so every generated row button calls
				// DeleteButton_Click.
				frameworkElementFactory2.AddHandler(JwButton.ClickEvent, new RoutedEventHandler(DeleteButton_Click));
				frameworkElementFactory.AppendChild(frameworkElementFactory2);
				dataTemplate.VisualTree = frameworkElementFactory;
				return new ExGridMemColumn("GHgi03WuqSH", "GHgi004ZEmz", dataTemplate, true, null, null, null, 67.0);
			}
			catch (Exception ex)
			{
				应用程序日志.Logger.Error("GHgi0UCCufV", ex);
				return null;
			}
		}

		private ExGridMemColumn CreateColumn(ExColumnConfigModel config)
		{
			try
			{
				DataTemplate columnTemplate = CreateTextTemplate(config.ColumnName);
				return new ExGridMemColumn(config.Name, config.ColumnName, columnTemplate, true, null, null, null, config.Width);
			}
			catch (Exception ex)
			{
				应用程序日志.Logger.Error("GHgi08GHOZD", ex);
				return null;
			}
		}

		private DataTemplate CreateTextTemplate(string columnName)
		{
			DataTemplate dataTemplate = new DataTemplate();
			FrameworkElementFactory frameworkElementFactory = new FrameworkElementFactory(typeof(Grid));
			// A binding with no path binds the Grid's Tag to the whole row object, while the
			// TextBlock shows only the named property.
			Binding textBinding = new Binding();
			frameworkElementFactory.SetBinding(Grid.TagProperty, textBinding);
			FrameworkElementFactory frameworkElementFactory2 = new FrameworkElementFactory(typeof(TextBlock));
			Binding binding = new Binding(columnName);
			binding.Mode = BindingMode.OneWay;
			frameworkElementFactory2.SetValue(TextBlock.MarginProperty, new Thickness(20.0, 0.0, 20.0, 0.0));
			// Each TextBlock's name is the column's property name, so the text in a cell can be
			// found by that name.
			frameworkElementFactory2.SetValue(TextBlock.NameProperty, columnName);
			frameworkElementFactory2.SetBinding(TextBlock.TextProperty, binding);
			frameworkElementFactory2.SetValue(TextBlock.TextTrimmingProperty, TextTrimming.CharacterEllipsis);
			frameworkElementFactory2.SetValue(TextBlock.VerticalAlignmentProperty, VerticalAlignment.Center);
			frameworkElementFactory.AppendChild(frameworkElementFactory2);
			dataTemplate.VisualTree = frameworkElementFactory;
			return dataTemplate;
		}

		private void DeleteButton_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				// Clicks from any sender other than a JwButton are ignored.
				if (!(sender is JwButton jwButton))
				{
					return;
				}
				// MyConvert turns the bound Tag into a string. That string is matched against
				// TemplateName in the delete methods.
				string temName = MyConvert.ToString(jwButton.Tag);
				switch (mImportType)
				{
				case EImportType.Plan:
					DeletePlanTemplate(temName);
					break;
				case EImportType.Label:
					DeleteLabelTemplate(temName);
					break;
				}
			}
			catch (Exception ex)
			{
				应用程序日志.Logger.Error("GHgi0sU88kF", ex);
			}
		}

		private void DeletePlanTemplate(string templateName)
		{
			string temName = templateName;
			try
			{
				// The manager delete runs first. If it throws, control jumps to catch, and
				// PreviewItemData and the grid list stay as they were.
				SmartCreateManager.DeleteSmartCreateTemp(null, EDistributionLevel.Plan, temName);
				PreviewItemData.PlanData.Remove(temName);
				// This matches the row whose TemplateName equals the clicked name exactly
				// (case-sensitive), then re-binds the grid so the row disappears.
				mPlanImportList.Remove(mPlanImportList.Find((PlanImportModel m) => m.TemplateName.Equals(temName)));
				RefreshGrid();
			}
			catch (Exception ex)
			{
				应用程序日志.Logger.Error("GHgi0rK4IPT", ex);
			}
		}

		private void DeleteLabelTemplate(string templateName)
		{
			string temName = templateName;
			try
			{
				SmartCreateManager.DeleteSmartCreateTemp(null, EDistributionLevel.IdeaCommon, temName);
				PreviewItemData.IdeaCommonData.Remove(temName);
				// This mirrors DeletePlanTemplate, but uses the IdeaCommon level and the
				// IdeaCommon preview data.
				mLabelImportList.Remove(mLabelImportList.Find((LabelImportModel m) => m.TemplateName.Equals(temName)));
				RefreshGrid();
			}
			catch (Exception ex)
			{
				应用程序日志.Logger.Error("GHgi0Ch2Ls4", ex);
			}
		}

		public void RefreshGrid()
		{
			try
			{
				switch (mImportType)
				{
				case EImportType.Plan:
					((JwDataGrid)JwDataGrid_Content).SetDataSource(mPlanImportList, JwDataGridConditionType.None);
					break;
				case EImportType.Label:
					((JwDataGrid)JwDataGrid_Content).SetDataSource(mLabelImportList, JwDataGridConditionType.None);
					break;
				}
			}
			catch (Exception ex)
			{
				应用程序日志.Logger.Error("GHgi06OdYYs", ex);
			}
		}

		public Result<ImportModel> Result
		{
			get
			{
				return mResult;
			}
			private set
			{
				mResult = value;
			}
		}

		public override IResult ResultFilter()
		{
			return GetValue();
		}

		public Result<ImportModel> GetValue()
		{
			try
			{
				// Only the property for the current type is filled; the other list on the
				// ImportModel stays unset.
				ImportModel importModel = new ImportModel();
				switch (mImportType)
				{
				case EImportType.Plan:
					// Only rows selected in the grid are returned, not the whole list.
					importModel.PlanImportModel = JwDataGrid_Content.GetSelectedDataList<PlanImportModel>();
					break;
				case EImportType.Label:
					importModel.LabelImportModel = JwDataGrid_Content.GetSelectedDataList<LabelImportModel>();
					break;
				}
				return Result.Success(importModel);
			}
			catch (Exception ex)
			{
				应用程序日志.Logger.Error("GHgi0EcAKHU", ex);
				return null;
			}
		}

		public void SetValue(ImportModel data)
		{
			try
			{
				// A null argument leaves the import type and both lists unchanged.
				if (data == null)
				{
					return;
				}
				EImportType importType = data.ImportType;
				switch (importType)
				{
				case EImportType.Plan:
					mImportType = EImportType.Plan;
					{
						// Rows are appended to what is already there, so calling SetValue twice
						// with the same data shows each row twice.
						foreach (PlanImportModel pld in data.PlanImportModel)
						{
							mPlanImportList.Add(pld);
						}
						break;
					}
				case EImportType.Label:
					mImportType = EImportType.Label;
					{
						foreach (LabelImportModel pld2 in data.LabelImportModel)
						{
							mLabelImportList.Add(pld2);
						}
						break;
					}
				}
			}
			catch (Exception ex)
			{
				应用程序日志.Logger.Error("GHgi0iBVVUe", ex);
			}
		}

		public void SetColum(ImportModel importModel)
		{
			try
			{
				switch (importModel.ImportType)
				{
				case EImportType.Plan:
					break;
				case EImportType.Objective:
					break;
				case EImportType.Targeting:
					break;
				case EImportType.Idea:
					break;
				case EImportType.Label:
					break;
				}
			}
			catch (Exception ex)
			{
				应用程序日志.Logger.Error("GHgi0CZcKFH", ex);
			}
		}
	}
}
