/*
 * Writes grid data to CSV files on a background task and reports progress and completion through a
 * CustomProgress. The first overload takes rows already flattened into dictionaries. It writes one
 * line from the first row into a file in the temp folder, then copies that file to the configured
 * export folder. The second overload streams rows from an ExGridData: a header of column titles,
 * then one line per row built by a caller-supplied converter, with a new file started every
 * million rows and the grid's summary row appended when all rows are selected. In both overloads
 * the writers are captured locals that the inner lambda opens and closes, and any exception is
 * reported as a failure message and logged.
 */
using CsvHelper;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Client.Controls;
using log4net;
using Microsoft.Win32;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;

namespace Prilarix.HuiChuan.Client.Common
{
    public partial class ExportHelper
    {
        /// <summary>
        /// Returns at once, because the work runs in Task.Run, so callers only learn the outcome
        /// through progress. Only exportRows.First() is written, and it must contain a key for
        /// every col.ColumnName; a missing key makes the indexer throw, which ends in the catch.
        /// </summary>
        public static void ExportGridCSV(List<Dictionary<string, string>> exportRows, string _title, string _FileName, List<ExColumnConfigModel> _ColumnsList, CustomProgress progress)
        {


            Task.Run(() =>
            {
                try
                {
                    int count = 0;
                    int selectRowCount = 0;
                    CsvWriter? _CsvWriter = null;
                    StreamWriter _StreamWriter = null;
                    FileStream _FileStream = null;


                    if (!Directory.Exists(Path.GetTempPath()))
                        Directory.CreateDirectory(Path.GetTempPath());

                    // EndsWith is case-sensitive, so "report.CSV" becomes "report.CSV.csv".
                    if (!_FileName.EndsWith(".csv"))
                        _FileName += ".csv";

                    string _fileName  = _FileName;

                    // Replace turns "report.csv" into the pattern "report*.csv", so any earlier
                    // file sharing that base name in either folder counts as a clash. Only the
                    // destination name changes to title_yyyyMMddHHmmssfff.csv; the temp file keeps
                    // _FileName and is simply overwritten.
                    bool isFull = Directory.GetFiles(Path.GetTempPath(), _FileName.Replace(".csv", "*.csv")).Length > 0
                        || (Directory.Exists(AppConfig.GetExportFilePath()) && Directory.GetFiles(AppConfig.GetExportFilePath(), _FileName.Replace(".csv", "*.csv")).Length > 0);
                    if (isFull)
                    {
                        _fileName = _title + "_" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".csv";
                    }

                    // Despite its name, dstDir is a full file path. File.Copy without overwrite
                    // throws if that file already exists, which is why the timestamped name is
                    // chosen on a clash.
                    string dstDir = Path.Combine(AppConfig.GetExportFilePath(), _fileName);
                    string srcFile = Path.Combine(Path.GetTempPath(), _FileName);
                    Action<string> doDataTableToCsv = (f) =>
                    {
                        count = 0;

                        // FileMode.Create truncates any existing file. The CsvWriter is built with
                        // leaveOpen false, so disposing it also closes the underlying writer.
                        _FileStream = new FileStream(f, FileMode.Create);
                        _StreamWriter = new StreamWriter(_FileStream, Encoding.Default);
                        _CsvWriter = new CsvWriter(_StreamWriter, CultureInfo.InvariantCulture, false);

                        count++;
                        // selectRowCount is never advanced, so this reports 0 of exportRows.Count.
                        progress.ReportProgress(selectRowCount, exportRows.Count, -1);

                        var tmpItems = exportRows;
                        if (tmpItems.Any())
                        {
                            bool isFirst = true;
                            foreach (var col in _ColumnsList)
                            {
                                string value = tmpItems.First()[col.ColumnName];
                                // Only the first column's value gets the "合计：" prefix, so that
                                // field is never empty; any other empty value is written as an
                                // empty field.
                                if (isFirst)
                                {
                                    value = "合计：" + value;
                                    isFirst = false;
                                }

                                if (string.IsNullOrEmpty(value))
                                {
                                    _CsvWriter.WriteField(string.Empty);
                                }
                                else
                                {
                                    _CsvWriter.WriteField(value);
                                }
                            }
                            _CsvWriter.NextRecord();
                        }




                        _CsvWriter.Dispose();
                        _StreamWriter.Dispose();
                        _FileStream.Dispose();
                    };

                    doDataTableToCsv(srcFile);
                    // OutPath points at the temp copy, and completion is reported before File.Copy
                    // runs. If the copy then throws, the catch also reports a failure message.
                    progress.OutPath = srcFile;
                    progress.ReportProgress(-1, -1, -1, true, $"{_title}-文件已生成");
                    
                    File.Copy(srcFile, dstDir);

                }
                catch (Exception ex)
                {
                    progress.ReportProgress(-1, -1, -1, true, "导出失败: " + ex.Message + string.Empty.Next(10));
                    LogHelper.Log.Error("导出CSV", ex);
                }
            });

        }
        /// <summary>
        /// If getExportConvertValue is left null, every converted value is null, so every data
        /// field is written empty. Only the header and the summary line carry text in that case.
        /// </summary>
        public static void ExportGridCSV(ExGridData datagrid, string _title, string _FileName, List<ExGridDataColumn> _ColumnsList, CustomProgress progress, Func<DataReaderItem, Prilarix.Data.V3.SqlColumn, object?> getExportConvertValue = null)
        {

            Task.Run(() =>
            {
                try
                {
                    int count = 0;
                    int fileCount = 1;
                    int progressCount = 0;
                    int sucessCount = 0;
                    int allCount = 0;
                    CsvWriter? _CsvWriter = null;
                    StreamWriter _StreamWriter = null;
                    FileStream _FileStream = null;
                    string _fileName;

                    string filePath = AppConfig.GetExportFilePath();
                    if (!Directory.Exists(filePath))
                        Directory.CreateDirectory(filePath);

                    if (!_FileName.EndsWith(".csv"))
                        _FileName += ".csv";


                    // Unlike the other overload, only the export folder is searched for name
                    // clashes, and the timestamped name has no underscore between title and time.
                    bool isFull = Directory.GetFiles(filePath, _FileName.Replace(".csv", "*.csv")).Length > 0;

                    if (isFull)
                    {
                        _fileName = _title + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".csv";
                    }
                    else
                        _fileName = _FileName;
                    // OutPath names the first file only; rollover files are not reflected here.
                    progress.OutPath = Path.Combine(filePath, _fileName);
                    Action doDataTableToCsv = () =>
                {
                    count = 0;
                    // From here on _fileName holds the full path. fileName keeps the bare base
                    // name, which is needed later to build the names of rollover files.
                    _fileName = Path.Combine(filePath, _fileName);
                    FileInfo fileInfo = new FileInfo(_fileName);
                    string fileName = Path.GetFileNameWithoutExtension(_fileName);

                    _FileStream = new FileStream(_fileName, FileMode.Create);
                    _StreamWriter = new StreamWriter(_FileStream, Encoding.Default);
                    _CsvWriter = new CsvWriter(_StreamWriter, CultureInfo.InvariantCulture, false);
                    var _MateriayType = AppConfig.Material_SearchCondition.ELocalMateriayType;

                    ExportSearch(_MateriayType, _ColumnsList);

                    foreach (var column in _ColumnsList)
                    {
                        _CsvWriter.WriteField(column.ColumnTitle);

                    }
                    _CsvWriter.NextRecord();





                    datagrid.EnumData((item) =>
                    {

                        // count is the number of data rows already in the current file. When it
                        // reaches 1,000,000, the current writers are closed and a new file is
                        // opened before this row is written. For example, 2,500,000 rows are split
                        // into files of 1,000,000, 1,000,000 and 500,000 rows.
                        if (count >= 1000000)
                        {
                            count = 0;
                            fileCount++;

                            if (_CsvWriter != null)
                                _CsvWriter.Dispose();
                            if (_StreamWriter != null)
                                _StreamWriter.Dispose();
                            if (_FileStream != null)
                                _FileStream.Dispose();


                            // The name of each new file comes from the base name and the original
                            // extension; it is re-combined with filePath because the writers need
                            // a full path.
                            _fileName = FullfileNameAttachNum(filePath, fileName, fileInfo.Extension);
                            _fileName = Path.Combine(filePath, _fileName);
                            _FileStream = new FileStream(_fileName, FileMode.Create);
                            _StreamWriter = new StreamWriter(_FileStream, Encoding.Default);
                            _CsvWriter = new CsvWriter(_StreamWriter, CultureInfo.InvariantCulture, false);

                            //添加csv的表头
                            ExportSearch(_MateriayType, _ColumnsList);

                            foreach (var column in _ColumnsList)
                            {
                                _CsvWriter.WriteField(((ExGridDataColumn)column).ColumnTitle);

                            }
                            _CsvWriter.NextRecord();

                            //sumRow
                            MSummaryRow itemSumRow = null;
                            // This code runs on a background task, so the grid's selection state
                            // and summary row are read on the grid's own thread through
                            // InvokeHelper. If IsSelectedAll is null or false, no summary line is
                            // written. In rollover files the summary therefore follows the header,
                            // and the last file also gets it at the end.
                            Prilarix.Control.InvokeHelper.Invoke(datagrid, () =>
                            {
                                if (datagrid.IsSelectedAll.HasValue)
                                {
                                    if (datagrid.IsSelectedAll.Value)
                                        itemSumRow = datagrid.GetSummaryRow() as MSummaryRow;
                                }
                            });
                            if (itemSumRow != null)
                            {
                                bool isFirst = true;
                                foreach (var col in _ColumnsList)
                                {
                                    // Summary values are looked up by the SQL column name. A null
                                    // result gives an empty field, except in the first column,
                                    // which still receives the label.
                                    string value = itemSumRow.GetPropertyValue(col?.Column?.Column.Name)?.ToString();
                                    if (isFirst)
                                    {
                                        value = "合计：" + value;
                                        isFirst = false;
                                    }

                                    if (string.IsNullOrEmpty(value))
                                    {
                                        _CsvWriter.WriteField(string.Empty);
                                    }
                                    else
                                    {
                                        _CsvWriter.WriteField(value);
                                    }
                                }
                                _CsvWriter.NextRecord();
                            }
                        }
                        progressCount++;
                        sucessCount++;
                        foreach (var col in _ColumnsList)
                        {
                            var column = col.Column;
                            // Grid columns without a SqlColumn get one built from ColumnName and
                            // aliased to itself, so the converter always receives a column.
                            if (column == null)
                            {
                                column = Column.To(((ExGridDataColumn)col).ColumnName).As(((ExGridDataColumn)col).ColumnName);
                            }

                            // Writes one field per configured column, in order, so data rows line
                            // up with the header.
                            object? value = getExportConvertValue?.Invoke(item, column);
                            if (value == null)
                            {
                                _CsvWriter.WriteField(string.Empty);
                            }
                            else if (((ExGridDataColumn)col).ColumnName == NeoKingdomColumn.UncollectedFee.ColumnName)  // 剩余回款
                            {
                                if (value.ToString() == NeoKingdomColumn.EMPTYString)
                                {
                                    _CsvWriter.WriteField(NeoKingdomColumn.UncollectedFeeValue);
                                }
                                else
                                {
                                    _CsvWriter.WriteField<object>(value);
                                }
                            }
                            else if (((ExGridDataColumn)col).ColumnName == NeoKingdomColumn.UncollectedFeeRate.ColumnName)   //剩余回款比例
                            {
                                if (value.ToString() == NeoKingdomColumn.EMPTY)
                                {
                                    _CsvWriter.WriteField(NeoKingdomColumn.UncollectedFeeRateValue);
                                }
                                else
                                {
                                    _CsvWriter.WriteField<object>(value);
                                }
                            }
                            else
                            {
                                _CsvWriter.WriteField<object>(value);
                            }

                        }

                        // allCount is never assigned here, so the reported total stays 0 while the
                        // processed and success counts grow together.
                        progress.ReportProgress(progressCount, allCount, sucessCount);
                        _CsvWriter.NextRecord();
                        // The increment comes after the write, so the check at the top of the
                        // callback sees the rows already stored in the current file.
                        count++;
                        return true;
                    });

                    //sumRow
                    MSummaryRow itemSumRow2 = null;
                    // This is the same summary logic as the rollover path, now appended to the
                    // last open file after every row has been enumerated.
                    Prilarix.Control.InvokeHelper.Invoke(datagrid, () =>
                    {
                        if (datagrid.IsSelectedAll.HasValue)
                        {
                            if (datagrid.IsSelectedAll.Value)
                                itemSumRow2 = datagrid.GetSummaryRow() as MSummaryRow;
                        }
                    });

                    if (itemSumRow2 != null)
                    {
                        bool isFirst = true;
                        foreach (var col in _ColumnsList)
                        {
                            string value = itemSumRow2.GetPropertyValue(col?.Column?.Column.Name)?.ToString();
                            if (isFirst)
                            {
                                value = "合计：" + value;
                                isFirst = false;
                            }

                            if (string.IsNullOrEmpty(value))
                            {
                                _CsvWriter.WriteField(string.Empty);
                            }
                            else
                            {
                                _CsvWriter.WriteField(value);
                            }
                        }
                        _CsvWriter.NextRecord();
                    }
                    // After enumeration the writers hold only the last file, so disposing them
                    // here flushes and closes it.
                    _CsvWriter.Dispose();
                    _StreamWriter.Dispose();
                    _FileStream.Dispose();
                };

                    doDataTableToCsv();
                    // Success is reported only after every file has been closed.
                    progress.ReportProgress(-1, -1, -1, true, $"{_title}-文件已生成");
                }
                catch (Exception ex)
                {
                    progress.ReportProgress(-1, -1, -1, true, "导出失败: " + ex.Message + string.Empty.Next(10));
                    LogHelper.Log.Error("导出CSV", ex);
                }
            });

        }
    }
}
