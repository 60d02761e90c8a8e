/*
 * Part of the keyword control that supplies the advanced-search template list, the enum filter for
 * the tab column, and the export of keyword rows to a CSV file. Export starts in
 * ExportKeywordsToCsv. It clears the per-account tab cache and writes a header row, then reads
 * either the selected grid rows or one database query per account index. Each row passes through
 * CacheAccountTabs, then WriteCsvRow, then a progress report. The summary progress call and the
 * tracking click run only after the writer and file stream are disposed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using Prilarix.Common;
using Prilarix.Control;
using CsvHelper;
using Prilarix.Data.V3;
using CsvHelper.Configuration;
using System.Globalization;
using Prilarix.Data.V3.SEM;
using Prilarix.ExControl;
using Prilarix.Login.V4;
using QuaveNor.Ellanix.V4;
using Prilarix.Editor.BaiduSEM.Client.Controls.Progress;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Client.Controls.Edit;
using Prilarix.Editor.BaiduSEM.ImportExport.Export;
using Prilarix.Editor.BaiduSEM.ImportExport.Import;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
	public partial class KeywordControl : MainControlContent
	{
		static List<MSearchColumnType> SearchColumnTypes = new List<MSearchColumnType>()
		{

		};
		static List<ColumnConfigEnum> ExportRequiredColumns = new List<ColumnConfigEnum>()
		{
			ColumnConfigEnum.keyword,
			ColumnConfigEnum.matchType,
			ColumnConfigEnum.PcUrl,
			ColumnConfigEnum.MoblieUrl,
			ColumnConfigEnum.hangyeUrl
		};
		private SearchIndex[] GetSearchIndexes(ExGridDataCondition a)
		{
			return GetConditionIndexes(a);
		}

		private void UpdateKeywordColumns()
		{
			ColumnConfigEnum.keyword.UpdateExGridDataColumn(JwDataGrid_Keyword.Columns);
		}
		/// <summary>
		/// Holds lowercased names of four statistics columns, so any name compared against this
		/// list must be lowercased first.
		/// </summary>
		static List<string> RatioColumnNames = new List<string>() { Sem.KeywordReportConvertStatis.CTR.Name.ToLower(), Sem.KeywordReportConvertStatis.ITR.Name.ToLower(), Sem.KeywordReportConvertStatis.CAR.Name.ToLower(), Sem.KeywordReportConvertStatis.WSR.Name.ToLower() };

		/// <summary>
		/// A failed grid refresh is logged and swallowed, so callers carry on as if the refresh had
		/// succeeded.
		/// </summary>
		private void RefreshGrid()
		{
			try
			{
				JwDataGrid_Keyword.FreshChontrol();
			}
			catch (Exception ex)
			{
				LogManager.ExportLog.Error("onQueryClick error ", ex);
			}
		}
		/// <summary>
		/// Six built-in templates come first, then the templates stored for this user and database.
		/// Each built-in UUID gets a new value from MyGuid.NewGuid on every call, so the IDs differ
		/// between loads.
		/// </summary>
		private void LoadSearchTemplates()
		{
			MSearchTemplates templates = new MSearchTemplates();
			templates.Add(new MAdvSearchTemplateItem()
			{
				TemplateName = "待删除的词",
				UUID = "System-推广管理-关键词-" + MyGuid.NewGuid(),
				Conditions = new List<MAdvSearchColumnCondition>()
				{
					new MAdvSearchColumnCondition()
					{
						Column = Sem.KeywordEditor.Pause,
						Filter = new MSearchFilterItem(0)
						{
							FilterSign = EFilterSign.Equal,
							ValueList = new List<object>{
								0, 1
							}
						}
					}
				}
			});
			templates.Add(new MAdvSearchTemplateItem()
			{
				TemplateName = "新词",
				UUID = "System-推广管理-关键词-" + MyGuid.NewGuid(),
				Conditions = new List<MAdvSearchColumnCondition>()
				{
					new MAdvSearchColumnCondition()
					{
						// Unlike the other built-in templates, which match the values 0 and 1,
						// this one matches the tag values 1, 2 and 3.
						Column = Sem.KeywordEditor.Tag,
						Filter = new MSearchFilterItem(0)
						{
							FilterSign = EFilterSign.Equal,
							ValueList = new List<object>{
								1, 2, 3
							}
						}
					}
				}
			});
			templates.Add(new MAdvSearchTemplateItem()
			{
				TemplateName = "未上传",
				UUID = "System-推广管理-关键词-" + MyGuid.NewGuid(),
				Conditions = new List<MAdvSearchColumnCondition>()
				{
					new MAdvSearchColumnCondition()
					{
						Column = Sem.KeywordEditor.LocalStatus,
						Filter = new MSearchFilterItem(0)
						{
							FilterSign = EFilterSign.Equal,
							ValueList = new List<object>{
								0, 1
							}
						}
					}
				}
			});
			templates.Add(new MAdvSearchTemplateItem()
			{
				TemplateName = "非重复词",
				UUID = "System-推广管理-关键词-" + MyGuid.NewGuid(),
				Conditions = new List<MAdvSearchColumnCondition>()
				{
					new MAdvSearchColumnCondition()
					{
						Column = Sem.KeywordEditor.RepeatTag,
						Filter = new MSearchFilterItem(0)
						{
							FilterSign = EFilterSign.Equal,
							ValueList = new List<object>{
								0, 1
							}
						}
					}
				}
			});
			templates.Add(new MAdvSearchTemplateItem()
			{
				TemplateName = "计划ID",
				UUID = "System-推广管理-关键词-" + MyGuid.NewGuid(),
				Conditions = new List<MAdvSearchColumnCondition>()
				{
					new MAdvSearchColumnCondition()
					{
						Column = Sem.PlanEditor.PlanId,
						Filter = new MSearchFilterItem(0)
						{
							FilterSign = EFilterSign.Equal,
							ValueList = new List<object>()
							{
								0, 1
							}
						}
					}
				}
			});
			templates.Add(new MAdvSearchTemplateItem()
			{
				TemplateName = "计划名称",
				UUID = "System-推广管理-关键词-" + MyGuid.NewGuid(),
				Conditions = new List<MAdvSearchColumnCondition>()
				{
					new MAdvSearchColumnCondition()
					{
						Column = Sem.PlanEditor.PlanName,
						Filter = new MSearchFilterItem(0)
						{
							FilterSign = EFilterSign.Equal,
							ValueList = new List<object>()
							{
								0, 1
							}
						}
					}
				}
			});
			foreach (MAdvSearchTemplateItem item in AdvSearchManager.GetSearchTemplates(this.XJ3eQvCYPp, User.UserId, Sem.DataBase))
			{
				templates.Add(item);
			}
			// The finished list is passed to the combo box through InvokeHelper.BeginInvoke at
			// Normal dispatcher priority instead of being assigned directly here.
			InvokeHelper.BeginInvoke(new Action(() =>
			{
				((ItemsControl)JwComboBoxSearch_AdvSearch).ItemsSource = templates;
			}), this, true, DispatcherPriority.Normal);
		}

		/// <summary>
		/// The safe cast means a column that is not a JwDataGridTemplateColumn returns false
		/// instead of throwing; otherwise the result depends only on the column title.
		/// </summary>
		private static bool IsTabColumn(DataGridColumn column)
		{
			JwDataGridTemplateColumn templateColumn = column as JwDataGridTemplateColumn;
			return templateColumn != null && templateColumn.ColumnTitle == PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(15892);
		}

		/// <summary>
		/// Precondition: pass only columns for which IsTabColumn is true, because a column of any
		/// other type becomes null here and the property writes throw.
		/// </summary>
		private static void ClearTabFilter(DataGridColumn column)
		{
			JwDataGridTemplateColumn templateColumn = column as JwDataGridTemplateColumn;
			templateColumn.FilterType = default(JwDataGridFilterType);
			templateColumn.FilterEnumSource = null;
		}

		/// <summary>
		/// Turns each of the account's tabs into an enum filter item: TabId is the value, TabName
		/// the text, and a 15x15 icon is filled with the brush parsed from the tab's colour string.
		/// The same precondition as ClearTabFilter applies to the column type.
		/// </summary>
		private static void LoadTabFilter(DataGridColumn column, long accId)
		{
			BrushConverter converter = new BrushConverter();
			List<MEnumFilterItem> items = BKeyword.GetSelectTab(accId).Read().Select(item => new MEnumFilterItem()
			{
				Value = (long)item[Sem.TabsEditor.TabId],
				Text = (string)item[Sem.TabsEditor.TabName],
				LeftContent = new Viewbox()
				{
					Width = 15d,
					Height = 15d,
					Child = new System.Windows.Shapes.Path()
					{
						Fill = (Brush)converter.ConvertFromString((string)item[Sem.TabsEditor.tabColor]),
						Data = System.Windows.Media.Geometry.Parse(PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(94462))
					}
				}
			}).ToList();
			JwDataGridTemplateColumn templateColumn = column as JwDataGridTemplateColumn;
			templateColumn.FilterType = JwDataGridFilterType.Enum;
			templateColumn.FilterEnumSource = items;
		}

		/// <summary>
		/// Queries the tab table at most once per account during an export, because later rows from
		/// an account already in _accountTabNames return early. If two tabs share an ID, the later
		/// one overwrites the name.
		/// </summary>
		private void CacheAccountTabs(DataReaderItem row)
		{
			long accountId = (long)row[PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6682)];
			if (_accountTabNames.ContainsKey(accountId))
			{
				return;
			}
			Dictionary<int, string> tabs = new Dictionary<int, string>();
			foreach (DataReaderItem tab in BKeyword.GetSelectTab(accountId).Read())
			{
				tabs[(int)tab[Sem.TabsEditor.TabId]] = (string)tab[Sem.TabsEditor.TabName];
			}
			_accountTabNames[accountId] = tabs;
		}

		private void ExportKeywordsToCsv(CustomProgress progress, string fileName, List<ExGridDataColumn> columnsList, string title)
		{
			// Resetting the cache here makes each export read current tab names instead of reusing
			// those cached by an earlier export.
			_accountTabNames = new Dictionary<long, Dictionary<int, string>>();
			// allCount drives every progress report and the final failure count. For example, 500
			// expected rows with 480 written gives 480 and 20 to the summary call.
			int allCount = GetExportCount();
			int sucessCount = 0;
			progress.ReportProgress(0, allCount);
			int progressCount = 0;
			CsvConfiguration config = new CsvConfiguration(CultureInfo.InvariantCulture);
			config.ReadingExceptionOccurred += OnKeywordCsvReadingException;
			// FileMode.Create truncates an existing file, so the target is emptied before anything
			// else is checked.
			using (FileStream stream = new FileStream(fileName, FileMode.Create))
			using (StreamWriter writer = new StreamWriter(stream, Encoding.Default))
			using (CsvWriter csvWriter = new CsvWriter(writer, config))
			{
				// With no columns, the method returns after the file has been created. The file
				// stays empty, and the summary and tracking calls are skipped.
				if (columnsList == null || columnsList.Count == 0)
				{
					return;
				}
				foreach (ExGridDataColumn column in columnsList)
				{
					string header = column.ColumnTitle;
					ELocalMateriayType materialType;
					// The header is the grid column title unless the column's table name maps to a
					// material type, in which case ExportHelper supplies the title.
					if (ExportHelper.TableNameTypes.TryGetValue(column.Column.Column.Table.GetTableName(), out materialType))
					{
						header = ExportHelper.GetTitle(materialType, column.Column);
					}
					csvWriter.WriteField(header);
				}
				// Ends the header record so that data rows start on a new line.
				csvWriter.NextRecord();
				GetExSelectedModel searchCondition = GetExportSelection();
				SearchIndex index = new SearchIndex();
				// Explicit selections that are not in except mode export only the selected grid
				// rows. Every other case queries each account index in searchCondition.mIndexs.
				if (searchCondition.GetDic.Count > 0 && !searchCondition.IsExceptSelected)
				{
					List<SearchKey> keys = JwDataGrid_Keyword.GetSelectedKeys();
					foreach (DataReaderItem row in JwDataGrid_Keyword.GetDataRow(keys.ToArray()))
					{
						CacheAccountTabs(row);
						WriteCsvRow(columnsList, row, csvWriter, ref progressCount, ref sucessCount);
						progress.ReportProgress(progressCount, allCount, sucessCount);
					}
				}
				else
				{
					foreach (SearchIndex account in searchCondition.mIndexs)
					{
						// match.acc must be set before the Find call that uses match.agu.
						eq match = new eq();
						match.acc = account;
						Command command = CreateExportCommand();
						// The table index is derived from the fixed value 0 and the current
						// account's index ID.
						DBIndex dbIndex = DBKeyHelper.GetTableIndex(0, match.acc.Index.ID);
						index = searchCondition.mIndexs.Find(match.agu);
						command.WhereBuilder = index.Where;
						// In except mode, this account's deselected keyword IDs are excluded from
						// the query. Accounts with no entry in GetDic export without that extra
						// clause.
						if (searchCondition.GetDic.Count > 0 && searchCondition.IsExceptSelected && searchCondition.GetDic.Keys.Contains(match.acc.Index.ID))
						{
							command.WhereBuilder.And(Sem.KeywordEditor.KeywordId != searchCondition.GetDic[match.acc.Index.ID].ToArray());
						}
						// The callback returns true for every row and writes rows in the order the
						// reader delivers them.
						command.ExecuteDataReader(dbIndex, item =>
						{
							CacheAccountTabs(item);
							WriteCsvRow(columnsList, item, csvWriter, ref progressCount, ref sucessCount);
							progress.ReportProgress(progressCount, allCount, sucessCount);
							return true;
						}, 10000, true);
					}
				}
			}
			// This runs after the using blocks close, so the writer and file stream are disposed
			// before the counts and file name are reported.
			progress.kMxpfp128t(sucessCount, allCount - sucessCount, fileName, title, PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(76258));
			TrackingManager.ClickAsync(ETrackCode.Standard, 1012001L, PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(93918), PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(19488));
		}

		private sealed partial class eq
		{
			/// <summary>
			/// Current account index for one loop iteration, assigned before the search-index
			/// lookup.
			/// </summary>
			public SearchIndex acc;
		}
	}
}
