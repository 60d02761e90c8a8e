/*
 * Shows ad-account performance for a list of account ids in a grid, either one row per account per
 * day or one summary row per account, and exports the selected rows to CSV. SetDataSource stores
 * the ids and runs the query on a worker thread, and changing the summary-level combo box reruns
 * it. Both query paths read the date range and device from the app's report settings, build
 * AccountReportModel rows with DisplayHelper formatting, and pass the list to Invoke, which
 * replaces the grid contents on the UI thread. Export writes the grid's column titles as a header,
 * then nine fields per selected row in the same order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using CsvHelper;
using CsvHelper.Configuration;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Client.Common;
using Prilarix.Editor.BaiduSEM.Client.Controls.Progress;
using Prilarix.ExControl;
using static QuaveNor.Ellanix.V4.Report;
using Prilarix.Common;
using Prilarix.Data.V3.SEM;
using log4net;
using Microsoft.Win32;

namespace Prilarix.Editor.BaiduSEM.Client.Controls.Report
{
	/// <summary>
	/// AccountDayReport.xaml 的交互逻辑
	/// </summary>
	public partial class AccountDayReport : UserControl
	{
		/// <summary>
		/// Account ids from the last non-empty SetDataSource call; SearchData does nothing while
		/// this is null or empty.
		/// </summary>
		List<long> _AccountIds;
		/// <summary>
		/// Summary-level columns: account name plus totals from AccountReportConvertStatis; there
		/// is no Day column, so allLevel builds its date text from the configured range.
		/// </summary>
		static SqlColumn[] _sqlColumns1 = new SqlColumn[]
		{
			Sem.Account.AccountName,
			Sem.AccountReportConvertStatis.Cost,
			Sem.AccountReportConvertStatis.Display,
			Sem.AccountReportConvertStatis.Click,
			Sem.AccountReportConvertStatis.CTR,
			Sem.AccountReportConvertStatis.CPC,
			Sem.AccountReportConvertStatis.Conv,
			Sem.AccountReportConvertStatis.ConvCost
		};
		/// <summary>
		/// Day-level columns; Day is an integer day number that dayLevel turns back into a
		/// yyyy-MM-dd string.
		/// </summary>
		static SqlColumn[] _sqlColumns2 = new SqlColumn[]
		{
			Sem.Account.AccountName,
			Sem.AccountReport.Day,
			Sem.AccountReport.Cost,
			Sem.AccountReport.Display,
			Sem.AccountReport.Click,
			Sem.AccountReport.CTR,
			Sem.AccountReport.CPC,
			Sem.AccountReportConvert.Conv,
			Sem.AccountReportConvert.ConvCost
		};
		/// <summary>
		/// The grid's column definitions; export reuses their ColumnTitle values as the CSV header,
		/// so their order must match the nine WriteField calls per row.
		/// </summary>
		List<ExGridMemColumn> _DataSources;

		public AccountDayReport()
		{
			InitializeComponent();
			#region 初始化所有变量
			try
			{

				// Each column binds to the AccountReportModel property of the same name; the first
				// two sort as text, the seven metric columns sort as digits and carry a filter,
				// and only Ctr uses a number filter.
				List<ExGridMemColumn> list1 = new List<ExGridMemColumn>();
				list1.Add(new ExGridMemColumn(nameof(AccountReportModel.AccountName), "AccountName", ExTemplateType.nothing, false,
					new ExGridMemSortText(), null, null, null, null, null));
				list1.Add(new ExGridMemColumn(nameof(AccountReportModel.ReportDate), "ReportDate", ExTemplateType.nothing, false,
					new ExGridMemSortText(), null, null, null, null, null));
				list1.Add(new ExGridMemColumn(nameof(AccountReportModel.Cost), "Cost", ExTemplateType.nothing, true,
					new ExGridMemSortDigit(), new ExGridMemFilter(JwDataGridFilterType.text), null, null, null, null));
				list1.Add(new ExGridMemColumn(nameof(AccountReportModel.Display), "Display", ExTemplateType.nothing, true,
					new ExGridMemSortDigit(), new ExGridMemFilter(JwDataGridFilterType.text), null, null, null, null));
				list1.Add(new ExGridMemColumn(nameof(AccountReportModel.Click), "Click", ExTemplateType.nothing, true,
					new ExGridMemSortDigit(), new ExGridMemFilter(JwDataGridFilterType.text), null, null, null, null));
				list1.Add(new ExGridMemColumn(nameof(AccountReportModel.Ctr), "Ctr", ExTemplateType.nothing, true,
					new ExGridMemSortDigit(), new ExGridMemFilter(JwDataGridFilterType.number), null, null, null, null));
				list1.Add(new ExGridMemColumn(nameof(AccountReportModel.Cpc), "Cpc", ExTemplateType.nothing, true,
					new ExGridMemSortDigit(), new ExGridMemFilter(JwDataGridFilterType.text), null, null, null, null));
				list1.Add(new ExGridMemColumn(nameof(AccountReportModel.Conv), "Conv", ExTemplateType.nothing, true,
					new ExGridMemSortDigit(), new ExGridMemFilter(JwDataGridFilterType.text), null, null, null, null));
				list1.Add(new ExGridMemColumn(nameof(AccountReportModel.ConvCost), "ConvCost", ExTemplateType.nothing, true,
					new ExGridMemSortDigit(), new ExGridMemFilter(JwDataGridFilterType.text), new Converter.DoubleConverter(), null, null, null));
				_DataSources = list1;
				// The grid starts sorted by account name, ascending.
				MyDataGrid.InitDataGrid<ExGridMemColumn>(list1, new JwDataGridColumnSort(nameof(AccountReportModel.AccountName), ListSortDirection.Ascending)
					, 2, 120, 50, 800);
				#endregion
				#region ComboBox_SummaryLevel
				List<JwComboBoxItem> list2 = new List<JwComboBoxItem>();
				// Tag holds the enum so the Selected handler can cast it directly, while Key holds
				// its integer value as text, which SetDataSource reads back with
				// GetSelectedKey<int>.
				list2.Add(new JwComboBoxItem() { Value = "账户展现点击", Key = ((int)ESummaryLevel.All).ToString(), Tag = ESummaryLevel.All });
				list2.Add(new JwComboBoxItem() { Value = "每日展现点击", Key = ((int)ESummaryLevel.Day).ToString(), Tag = ESummaryLevel.Day });
				ComboBox_SummaryLevel.SetDataSource(list2);
				// Index 1 is the "每日" item, so the daily breakdown is the default level.
				ComboBox_SummaryLevel.SelectedIndex = 1;
				ComboBox_SummaryLevel.Selected += ComboBox_SummaryLevel_Selected;
				#endregion
				#region Button_Export
				Button_Export.Click += Button_Export_Click;
				#endregion
			}
			catch (Exception e)
			{
				LogHelper.Error("AccountDayReport.AccountDayReport", e);
			}
		}

		private void ComboBox_SummaryLevel_Selected(JwComboBoxItem item)
		{
			try
			{
				if (item == null) return;
				// Tag must hold an ESummaryLevel; any other value makes the cast throw, which is
				// caught and logged.
				ESummaryLevel flag = (ESummaryLevel)item.Tag;
				SearchData(flag);
			}
			catch (Exception e)
			{
				LogHelper.Error("AccountDayReport.ComboBox_SummaryLevel_Selected", e);
			}
		}

		private void Button_Export_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				// Only selected rows are exported; with none selected a notice is shown and
				// nothing else happens.
				var sDatas = MyDataGrid.GetSelectedDataList<AccountReportModel>();
				if (sDatas == null || sDatas.Count == 0)
				{
					UI.Notify(ConstString.Export, ConstString.GridSelectNone, false);
					return;
				}
				var defaultDir = AppConfig.Method.GetExportPathEvent();
				string _FileName = string.Empty;
				SaveFileDialog saveFileDialog = new SaveFileDialog();
				saveFileDialog.InitialDirectory = defaultDir;
				saveFileDialog.FileName = FileHelper.FileAttachNum_FileName(defaultDir, "账户表现整体数据", ".csv");
				saveFileDialog.DefaultExt = ".csv";
				saveFileDialog.Filter = "CSV文本文件 (*.csv)|*.csv|所有文件 (*.*)|*.*";
				saveFileDialog.RestoreDirectory = true;
				if (saveFileDialog.ShowDialog() == false)
					return;
				FileInfo fileInfo = new FileInfo(saveFileDialog.FileName);
				// The chosen folder becomes the default export folder for the next export.
				AppConfig.Method.SetExportPathEvent(fileInfo.DirectoryName);
				_FileName = saveFileDialog.FileName;
				string _title = "正在导出...";
				// The export body runs inside ProgressWindow.Work, which receives progress from 0
				// up to the number of selected rows.
				ProgressWindow.Work(_title, ConstString.ExportTitle, (progress) =>
				{
					int total = sDatas.Count;
					int exportedCount = 0;
					progress.ReportProgress(0, total);
					int insertTotalCount = 0;
					var csvConfiguration = new CsvConfiguration(CultureInfo.InvariantCulture);
					csvConfiguration.ReadingExceptionOccurred += Read;
					// FileMode.Create replaces an existing file, and text is written with
					// Encoding.Default, the platform's default encoding.
					using (var fileStream = new FileStream(_FileName, FileMode.Create))
					using (var fileWriter = new StreamWriter(fileStream, Encoding.Default))
					using (var csvWriter = new CsvWriter(fileWriter, csvConfiguration))
					{
						if (_DataSources == null || _DataSources.Count == 0)
							return;
						foreach (var modelItem in _DataSources)
						{
							csvWriter.WriteField(modelItem.ColumnTitle);
						}
						csvWriter.NextRecord();
						// Both counters rise together, so with three selected rows progress goes
						// 1/3, 2/3, 3/3 before the result is set.
						foreach (var item in sDatas)
						{
							insertTotalCount++;
							exportedCount++;
							csvWriter.WriteField(item.AccountName);
							csvWriter.WriteField(item.ReportDate);
							csvWriter.WriteField(item.Cost);
							csvWriter.WriteField(item.Display);
							csvWriter.WriteField(item.Click);
							csvWriter.WriteField(item.Ctr);
							csvWriter.WriteField(item.Cpc);
							csvWriter.WriteField(item.Conv);
							csvWriter.WriteField(item.ConvCost);
							progress.ReportProgress(insertTotalCount, total, exportedCount);
							csvWriter.NextRecord();
						}
					}
					// The second argument is total minus exported; once the loop has run over
					// every row, that is zero.
					progress.SetResult(exportedCount, total - exportedCount, _FileName, _title, "导出完成！");
				});
			}
			catch (Exception ex)
			{
				LogHelper.Error("AdAccountMain.Button_Print_Click", ex);
			}
		}

		/// <summary>
		/// Logs only the exception message of a CSV reading error and returns false to the handler.
		/// </summary>
		private bool Read(ReadingExceptionOccurredArgs args)
		{
			var e = args.Exception;
			LogHelper.Error(e.Message);
			return false;
		}

		public void SetDataSource(List<long> aAccs)
		{
			try
			{
				// A null or empty list is ignored, leaving the previous ids and grid contents in
				// place.
				if (aAccs == null || aAccs.Count == 0)
					return;
				// The loading image is shown before the worker starts and hidden once the query
				// and grid update have run.
				ShowLoading(true);
				ThreadPoolHelper.Work(() =>
				{
					_AccountIds = aAccs;
					// The selected item's Key is parsed as an int and cast back to ESummaryLevel.
					int flag = ComboBox_SummaryLevel.GetSelectedKey<int>();
					SearchData((ESummaryLevel)flag);
					ShowLoading(false);
				});
			}
			catch (Exception e)
			{
				LogHelper.Error("AccountDayReport.SetDataSource", e);
			}
		}
		#region SearchData
		/// <summary>
		/// Level values other than Day and All match no case and do nothing.
		/// </summary>
		private void SearchData(ESummaryLevel level)
		{
			try
			{
				if (_AccountIds == null || _AccountIds.Count == 0) return;
				switch (level)
				{
					case ESummaryLevel.Day: dayLevel(); break;
					case ESummaryLevel.All: allLevel(); break;
				}
			}
			catch (Exception e)
			{
				LogHelper.Error("AccountDayReport.SearchData", e);
			}
		}
		/// <summary>
		/// 账户每日展现点击统计
		/// </summary>
		private void dayLevel()
		{
			try
			{
				// Without saved settings the range runs from seven days ago to one day ago, both
				// taken from the current time, with device 0.
				var sysConfig = AppConfig.Method.GetReportSetEvent();
				if (sysConfig == null)
				{
					sysConfig = new MReportConfig();
					sysConfig.startDate = DateTime.Now.AddDays(-7);
					sysConfig.endDate = DateTime.Now.AddDays(-1);
					sysConfig.device = 0;
				}
				List<AccountReportModel> models = new List<AccountReportModel>();
				// Both ends are inclusive and compared as DateTimeHelper day numbers, and device
				// must match exactly; one filter is built and reused for every account.
				WhereBuilder where = new WhereBuilder();
				where.And(Sem.AccountReport.Day >= DateTimeHelper.GetDay(sysConfig.startDate));
				where.And(Sem.AccountReport.Day <= DateTimeHelper.GetDay(sysConfig.endDate));
				where.And(Sem.AccountReport.Device == sysConfig.device);
				foreach (var item in _AccountIds)
				{
					// One query per account, so rows are appended grouped by account in the order
					// of _AccountIds.
					var r = BReport.GetAccountAllReport(item, where, _sqlColumns2);
					if (r == null) return;
					foreach (DataReaderItem record in r.Read())
					{
						AccountReportModel model = new AccountReportModel();
						model.ReportDate = DateTimeHelper.GetDateTimeByDay((int)record[Sem.AccountReport.Day]).ToString("yyyy-MM-dd");
						model.AccountName = (string)record[Sem.Account.AccountName];
						model.Cost = DisplayHelper.Double((double?)record[Sem.AccountReport.Cost]);
						model.Click = DisplayHelper.Long((long?)record[Sem.AccountReport.Click]);
						model.Display = DisplayHelper.Long((long?)record[Sem.AccountReport.Display]);
						// CTR goes through DoublePercent; cost-type values use Double and counts
						// use Long.
						model.Ctr = DisplayHelper.DoublePercent((double?)record[Sem.AccountReport.CTR]);
						model.Cpc = DisplayHelper.Double((double?)record[Sem.AccountReport.CPC]);
						model.Conv = DisplayHelper.Long((long?)record[Sem.AccountReportConvert.Conv]);
						model.ConvCost = DisplayHelper.Double((double?)record[Sem.AccountReportConvert.ConvCost]);
						models.Add(model);
					}
				}
				Invoke(models);
			}
			catch (Exception e)
			{
				LogHelper.Error("AccountDayReport.dayLevel", e);
			}
		}
		/// <summary>
		/// （选择时间段）账户汇总展现点击统计
		/// </summary>
		private void allLevel()
		{
			try
			{
				var sysConfig = AppConfig.Method.GetReportSetEvent();
				if (sysConfig == null)
				{
					sysConfig = new MReportConfig();
					sysConfig.startDate = DateTime.Now.AddDays(-7);
					sysConfig.endDate = DateTime.Now.AddDays(-1);
					sysConfig.device = 0;
				}
				List<AccountReportModel> models = new List<AccountReportModel>();
				foreach (var item in _AccountIds)
				{
					// Only the account id and columns go into this query; the configured range is
					// used only as the ReportDate label.
					var r = BAccount.GetAccount(item, _sqlColumns1);
					if (r == null) return;
					foreach (DataReaderItem record in r.Read())
					{
						AccountReportModel model = new AccountReportModel();
						// Start and end are joined with 到, so every row of one run carries the
						// same range text.
						model.ReportDate = sysConfig.startDate.ToString(("yyyy-MM-dd")) + "到" + sysConfig.endDate.ToString(("yyyy-MM-dd"));
						model.AccountName = (string)record[Sem.Account.AccountName];
						model.Cost = DisplayHelper.Double((double?)record[Sem.AccountReportConvertStatis.Cost]);
						model.Click = DisplayHelper.Long((long?)record[Sem.AccountReportConvertStatis.Click]);
						model.Display = DisplayHelper.Long((long?)record[Sem.AccountReportConvertStatis.Display]);
						model.Ctr = DisplayHelper.DoublePercent((double?)record[Sem.AccountReportConvertStatis.CTR]);
						model.Cpc = DisplayHelper.Double((double?)record[Sem.AccountReportConvertStatis.CPC]);
						model.Conv = DisplayHelper.Long((long?)record[Sem.AccountReportConvertStatis.Conv]);
						model.ConvCost = DisplayHelper.Double((double?)record[Sem.AccountReportConvertStatis.ConvCost]);
						models.Add(model);
					}
				}
				Invoke(models);
			}
			catch (Exception e)
			{
				LogHelper.Error("AccountDayReport.allLevel", e);
			}
		}

		/// <summary>
		/// Clearing before setting replaces the grid contents instead of appending, and
		/// InvokeHelper runs both steps on the UI thread because the queries run on a worker
		/// thread.
		/// </summary>
		private void Invoke(List<AccountReportModel> models)
		{
			try
			{
				InvokeHelper.Invoke(() =>
				{
					MyDataGrid.ClearDataSource();
					MyDataGrid.SetDataSource(models);
				});
			}
			catch (Exception e)
			{
				LogHelper.Error("AccountDayReport.Invoke", e);
			}
		}

		/// <param name="aValue">是否显示</param>
		private void ShowLoading(bool aValue)
		{
			// Marshalled through InvokeHelper because SetDataSource calls this from both the UI
			// thread and the worker thread.
			InvokeHelper.Invoke(() =>
			{
				Image_Loading.Visibility = aValue ? Visibility.Visible : Visibility.Collapsed;
			});
		}
		#endregion
	}
}
