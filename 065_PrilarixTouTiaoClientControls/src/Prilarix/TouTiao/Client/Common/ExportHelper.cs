/*
 * Exports report rows to CSV files that the user picks through a save dialog. The two public entry
 * points remember the chosen folder, then run the writing inside a Loading progress window.
 * ExportDetails fetches rows per key from a report source chosen by hierarchy level. Export passes
 * the grid's selected keys and visible columns to ExportGridRows. Both writers split keys into
 * chunks of 1,000,000, write one header plus data rows per chunk file, and finish by reporting
 * written and remaining counts to the progress window.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows;
using CsvHelper;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
using QuaveNor.Ellanix.V4;
using Prilarix.TouTiao.Bll;
using Prilarix.TouTiao.Client.Controls.Progress;
using Microsoft.Win32;

namespace Prilarix.TouTiao.Client.Common;

public class ExportHelper
{
	/// <summary>
	/// Maps six CreativeList column keys to true.
	/// </summary>
	public static readonly Dictionary<string, bool> DicRateName = new Dictionary<string, bool>
	{
		{
			"CreativeList.Display",
			true
		},
		{
			"CreativeList.Click",
			true
		},
		{
			"CreativeList.Show",
			true
		},
		{
			"CreativeList.Install",
			true
		},
		{
			"CreativeList.Start",
			true
		},
		{
			"CreativeList.Finish",
			true
		}
	};

	/// <summary>
	/// Writes one CSV row per report row for every key, with the columns given by sqlColumns;
	/// keyCount is the total used for progress and results.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void ExportDetails(List<SelectedIndex<long>> _keys, List<Prilarix.Data.V3.SqlColumn> sqlColumns, int keyCount, string _title, int _Hierarchy, Func<DataReaderItem, Prilarix.Data.V3.SqlColumn, object> getExportConvertValue)
	{
		DataReader rows = new DataReader();
		TrackingManager.ClickAsync(ETrackCode.Report, 1012000L, "export", "ExportDetails");
		string exportPathEvent = DataManager.Methods.GetExportPathEvent();
		string _FileName = string.Empty;
		SaveFileDialog saveFileDialog = new SaveFileDialog();
		saveFileDialog.InitialDirectory = exportPathEvent;
		saveFileDialog.FileName = FullfileNameAttachNum(exportPathEvent, _title, ".csv");
		saveFileDialog.DefaultExt = ".csv";
		saveFileDialog.Filter = "csv(Comma delimited)(*.csv)|*.csv";
		saveFileDialog.RestoreDirectory = true;
		// ShowDialog returns a nullable bool, so the export stops only on an explicit false and
		// goes on when the result is true or null.
		bool? isChecked = saveFileDialog.ShowDialog();
		bool valueOrDefault = false;
		if (isChecked.GetValueOrDefault() == valueOrDefault && isChecked.HasValue)
		{
			return;
		}
		FileInfo fileInfo = new FileInfo(saveFileDialog.FileName);
		// Saving the folder makes the next export's dialog open in the same place.
		DataManager.Methods.SetExportPathEvent(fileInfo.DirectoryName);
		_FileName = saveFileDialog.FileName;
		// The date range is read once, outside the delegate, so every key in this export uses the
		// same bdate and edate.
		DateTime bdate = DataManager.Methods.ReportConfig.startDate;
		DateTime edate = DataManager.Methods.ReportConfig.endDate;
		Loading.Show(_title, "正在导出...", delegate(CustomProgress progress)
		{
			FileInfo fileInfo2 = new FileInfo(_FileName);
			// Replace drops every occurrence of the extension, so "a.csv" gives "a" and
			// "a.csv.csv" also gives "a".
			string text = fileInfo2.Name.Replace(fileInfo2.Extension, "");
			string directoryName = fileInfo2.DirectoryName;
			int num = keyCount;
			int num2 = 0;
			progress.ReportProgress(0, num);
			int num3 = 0;
			// With 2,500,000 keys, SplitByCount yields three chunks, so three files are written;
			// at 1,000,000 or fewer the original list is the only chunk.
			List<List<SelectedIndex<long>>> list = (_keys.Count <= 1000000) ? new List<List<SelectedIndex<long>>> { _keys } : ListSplitHelper<SelectedIndex<long>>.SplitByCount(_keys, 1000000);
			foreach (List<SelectedIndex<long>> item in list)
			{
				// A single chunk is written to the chosen file. With several chunks a fresh name is
				// picked for every chunk by probing the disk, so the output goes to "name(1).csv",
				// "name(2).csv" and so on rather than overwriting existing files.
				string text2 = (list.Count > 1) ? FullfileNameAttachNum(directoryName, text, fileInfo2.Extension) : fileInfo2.Name;
				text2 = Path.Combine(directoryName, text2);
				using FileStream stream = new FileStream(text2, FileMode.Create);
				using StreamWriter streamWriter = new StreamWriter(stream, Encoding.Default);
				using CsvWriter csvWriter = new CsvWriter(streamWriter, System.Globalization.CultureInfo.InvariantCulture);
				foreach (Prilarix.Data.V3.SqlColumn sqlColumn in sqlColumns)
				{
					csvWriter.WriteField(sqlColumn.Title);
				}
				csvWriter.NextRecord();
				foreach (SelectedIndex<long> item2 in item)
				{
					// Levels 1 to 5 choose the account, group, plan, idea or keyword report for
					// this key.
					switch (_Hierarchy)
					{
					case 1:
						rows = BAccount.GetAccountReport(bdate, edate, item2, BAccount.ColumnsReportDetails.ToArray());
						break;
					case 2:
						rows = BGroup.GetGroupReport(bdate, edate, item2, BGroup.ColumnsReportDetails.ToArray());
						break;
					case 3:
						rows = BPlan.GetPlanReport(bdate, edate, item2, BPlan.ColumnsReportDetails.ToArray());
						break;
					case 4:
						rows = BIdea.GetIdeaReport(bdate, edate, item2, BIdea.ColumnsReportDetails.ToArray());
						break;
					case 5:
						rows = BKeyword.GetKeywordReport(bdate, edate, item2, BKeyword.ColumnsReportDetails.ToArray());
						break;
					}
					if (rows.Datas.Count == 0)
					{
						num = 0;
					}
					foreach (DataReaderItem item3 in rows.Read())
					{
						num3++;
						num2++;
						foreach (Prilarix.Data.V3.SqlColumn sqlColumn2 in sqlColumns)
						{
							// A null converter or a null converted value becomes an empty field,
							// so the column count per row always matches the header.
							object obj = getExportConvertValue?.Invoke(item3, sqlColumn2);
							csvWriter.WriteField(obj?.ToString() ?? string.Empty);
						}
						// num3 and num2 both count rows written so far and num is the expected
						// total.
						progress.ReportProgress(num3, num, num2);
						csvWriter.NextRecord();
					}
				}
			}
			TrackingManager.ClickAsync(ETrackCode.Report, 1012001L, "export", _title);
			// A split export reports the folder, since several files were made; a single file
			// reports its full path.
			if (list.Count > 1)
			{
				progress.ShowResult(num2, num - num2, directoryName, _title, "数据总条数超过150万条。分" + list.Count + "个文件导出");
			}
			else
			{
				progress.ShowResult(num2, num - num2, _FileName, _title, "最终");
			}
		}, null);
	}

	/// <summary>
	/// Checks for a selection, asks for a file, keeps the visible columns other than the row
	/// checkbox, then hands the work to ExportGridRows.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void Export(ExGridData datagrid, string _title, Func<DataReaderItem, Prilarix.Data.V3.SqlColumn, object> getExportConvertValue)
	{
		List<SearchKey> _Keys = datagrid.GetSelectedKeys();
		if (_Keys == null || _Keys.Count == 0)
		{
			JwMessageBox.Show("请选中要导出的数据行");
			return;
		}
		string exportPathEvent = DataManager.Methods.GetExportPathEvent();
		string _FileName = string.Empty;
		SaveFileDialog saveFileDialog = new SaveFileDialog();
		saveFileDialog.InitialDirectory = exportPathEvent;
		// Unlike ExportDetails, the suggested name comes from FileHelper rather than
		// FullfileNameAttachNum.
		saveFileDialog.FileName = FileHelper.FileAttachNum_FileName(exportPathEvent, _title, ".csv");
		saveFileDialog.DefaultExt = ".csv";
		saveFileDialog.Filter = "csv(Comma delimited)(*.csv)|*.csv";
		saveFileDialog.RestoreDirectory = true;
		bool? isChecked = saveFileDialog.ShowDialog();
		bool valueOrDefault = false;
		if (isChecked.GetValueOrDefault() == valueOrDefault && isChecked.HasValue)
		{
			return;
		}
		FileInfo fileInfo = new FileInfo(saveFileDialog.FileName);
		DataManager.Methods.SetExportPathEvent(fileInfo.DirectoryName);
		_FileName = saveFileDialog.FileName;
		List<ExGridDataColumn> _ColumnsList = new List<ExGridDataColumn>();
		List<ExGridDataColumn> jwColumns = datagrid.GetJwColumns();
		if (jwColumns == null || jwColumns.Count <= 0)
		{
			return;
		}
		foreach (ExGridDataColumn item in jwColumns)
		{
			// Hidden columns and the "chRowCheck" selection column are left out of the export.
			if (item.Visibility == Visibility.Visible && !(item.ColumnName == "chRowCheck"))
			{
				_ColumnsList.Add(item);
			}
		}
		Loading.Show(_title, "正在导出...", delegate(CustomProgress progress)
		{
			ExportGridRows(datagrid, _title, _FileName, _Keys, _ColumnsList, progress, getExportConvertValue);
		}, null);
	}

	/// <summary>
	/// Writes the grid rows for the selected keys, applying a few per-column value rewrites, and
	/// reports progress against the key count.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private static void ExportGridRows(ExGridData datagrid, string title, string fileName, List<SearchKey> keys, List<ExGridDataColumn> columns, CustomProgress progress, Func<DataReaderItem, Prilarix.Data.V3.SqlColumn, object> getExportConvertValue)
	{
		FileInfo fileInfo = new FileInfo(fileName);
		string text = fileInfo.Name.Replace(fileInfo.Extension, "");
		string directoryName = fileInfo.DirectoryName;
		int count = keys.Count;
		int num = 0;
		progress.ReportProgress(0, count);
		int num2 = 0;
		// Same chunking as ExportDetails: above 1,000,000 keys each chunk gets its own numbered
		// file.
		List<List<SearchKey>> list = (keys.Count <= 1000000) ? new List<List<SearchKey>> { keys } : ListSplitHelper<SearchKey>.SplitByCount(keys, 1000000);
		foreach (List<SearchKey> item in list)
		{
			string text2 = (list.Count > 1) ? FileHelper.FileAttachNum_FileName(directoryName, text, fileInfo.Extension) : fileInfo.Name;
			text2 = Path.Combine(directoryName, text2);
			using FileStream stream = new FileStream(text2, FileMode.Create);
			using StreamWriter streamWriter = new StreamWriter(stream, Encoding.Default);
			using CsvWriter csvWriter = new CsvWriter(streamWriter, System.Globalization.CultureInfo.InvariantCulture);
			// The file is already created at this point, so an empty column list leaves it empty
			// and ends the export without a result display.
			if (columns == null || columns.Count == 0)
			{
				return;
			}
			foreach (ExGridDataColumn item2 in columns)
			{
				csvWriter.WriteField(item2.ColumnTitle);
			}
			csvWriter.NextRecord();
			// Rows are pulled from the grid for the keys of the current chunk only.
			foreach (DataReaderItem item3 in datagrid.GetDataRow(item.ToArray()))
			{
				num2++;
				num++;
				foreach (ExGridDataColumn item4 in columns)
				{
					// Columns without a SqlColumn get one built from the column name, aliased to
					// that same name, so the converter always receives a column.
					Prilarix.Data.V3.SqlColumn sqlColumn = item4.Column ?? Column.To(item4.ColumnName).As(item4.ColumnName);
					object obj = getExportConvertValue?.Invoke(item3, sqlColumn);
					if (obj == null)
					{
						csvWriter.WriteField(string.Empty);
					}
					else if (item4.ColumnName == "tag_id")
					{
						// The leading apostrophe keeps spreadsheet programs from turning the tag
						// id into a number.
						csvWriter.WriteField("'" + ((obj != null) ? obj.ToString() : null));
					}
					else if (item4.ColumnName == "is_disabled")
					{
						// Only the exact string "true" is replaced with a label; any other value
						// is written as is.
						if (obj.ToString() == "true")
						{
							csvWriter.WriteField("暂停");
						}
						else
						{
							csvWriter.WriteField(obj);
						}
					}
					else if (item4.ColumnName == "status")
					{
						// Only a status of "1" is replaced with a label; other codes are written
						// unchanged.
						if (obj.ToString() == "1")
						{
							csvWriter.WriteField("启用");
						}
						else
						{
							csvWriter.WriteField(obj);
						}
					}
					else
					{
						csvWriter.WriteField(obj);
					}
				}
				// Progress totals use keys.Count, so rows returned by the grid are counted against
				// the number of selected keys.
				progress.ReportProgress(num2, count, num);
				csvWriter.NextRecord();
			}
		}
		TrackingManager.ClickAsync(ETrackCode.Report, 1012001L, "export", title);
		// The remaining count passed to ShowResult is count - num, the keys minus the rows
		// actually written.
		if (list.Count > 1)
		{
			progress.ShowResult(num, count - num, directoryName, title, "数据总条数超过150万条。分" + list.Count + "个文件导出");
		}
		else
		{
			progress.ShowResult(num, count - num, fileName, title, "最终");
		}
	}

	/// <summary>
	/// Returns a file name (without the folder) that does not yet exist in aFilePath, adding a
	/// number in parentheses when needed.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static string FullfileNameAttachNum(string aFilePath, string aFileName, string aExt)
	{
		try
		{
			int num = 1;
			string text = $"{aFileName}{aExt}";
			string text2 = Path.Combine(aFilePath, text);
			// If "Report.csv" and "Report(1).csv" exist, the loop tries "Report(1).csv", then
			// "Report(2).csv", and returns "Report(2).csv".
			while (File.Exists(text2))
			{
				text = $"{aFileName}({num}){aExt}";
				text2 = Path.Combine(aFilePath, text);
				num++;
			}
			return text;
		}
		catch (Exception exception)
		{
			// On any error the bare name is returned without the extension, so callers get a name
			// without ".csv".
			LogHelper.instance.Error("csv名加序号时出错!", exception);
			return aFileName;
		}
	}
}
