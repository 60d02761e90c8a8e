/*
 * Exports report detail rows, and selected records of one attachment type, to CSV files picked in
 * a save dialog. Both public methods take the same path: record a tracking click, ask for a file
 * name starting in the remembered export folder, store the chosen folder back, then write the file
 * inside a modal progress window whose callback reports progress per key. ExportDetails looks up
 * each selected key in a report built for the configured date range and writes a header plus one
 * line per key. SmartFeedExport writes header names from a field list chosen by type and hands
 * each selected key to that type's helper, which writes its records.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;

using CsvHelper;

using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Client.Controls;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using QuaveNor.Ellanix;

using Microsoft.Win32;
using ELocalMateriayType = Prilarix.HuiChuan.Model.ELocalMateriayType;
using Log4Ex = Prilarix.HuiChuan.Client.Log;

namespace Prilarix.HuiChuan.Client.Common
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    public partial class ExportHelper
    {
        static VideoIdeaManagement _VideoMaterialModel;


        /// <summary>
        /// 导出明细
        /// </summary>
        /// <param name="_keys"></param>
        /// <param name="sqlColumns"></param>
        /// <param name="keyCount"></param>
        /// <param name="_title"></param>
        /// <param name="_Hierarchy"></param>
        /// <param name="getExportConvertValue"></param>
        public static void ExportDetails(List<SelectedIndex<long>> _keys, List<SqlColumn> sqlColumns, int keyCount, string _title, int _Hierarchy, Func<DataReaderItem, SqlColumn, object> getExportConvertValue)
        {
            #region 变量

            // Reused for every key and cleared at the top of each iteration, so it holds only the
            // current line; values are read from it by column index and by alias.
            DataReader rows = new DataReader();
            string _FileName;
            DateTime bdate;
            DateTime edate;

            #endregion

            // Recorded before the dialog opens, so the click is tracked even when the user
            // cancels.
            TrackingManager.ClickAsync(ETrackCode.数据管理, 1012000L, "报表管理", $"{_title}");

            var filepath = DataManager.Methods.GetExportPathEvent();
            _FileName = string.Empty;
            var saveFileDialog = new Microsoft.Win32.SaveFileDialog
            {
                InitialDirectory = filepath,
                FileName = FullfileNameAttachNum(filepath, _title, ".csv"),
                DefaultExt = ".csv",
                Filter = "Csv file (*.csv)|*.csv",
                RestoreDirectory = true
            };
            bool? _showdialog = saveFileDialog.ShowDialog();
            // Cancelling returns before the export folder is stored or any file is created.
            if (_showdialog == false)
                return;

            var csvinfo = new FileInfo(saveFileDialog.FileName);
            // The chosen folder becomes the initial directory of the next export, whether or not
            // this export succeeds.
            DataManager.Methods.SetExportPathEvent(csvinfo.DirectoryName);
            _FileName = saveFileDialog.FileName;
            // The dates are read here and captured by the callback below, so the report uses the
            // range configured when the dialog closed.
            bdate = DataManager.Methods.ReportConfig.startDate;
            edate = DataManager.Methods.ReportConfig.endDate;
            ProgressWindow.ShowDialog(_title, "正在导出csv文档，请稍后...", (progress) =>
            {
                // Holds the aliases of every column after the first keyCount. For example, 10
                // columns with keyCount 4 give 6 aliases, taken from indices 4 through 9.
                string[] colummns = new string[sqlColumns.Count - keyCount];
                for (long i = 0; i < colummns.Length; i++)
                {
                    colummns[i] = sqlColumns[(int)(keyCount + i)].SqlAlias;
                }

                long _Count = 0;
                StreamWriter outSw = null;
                progress.ReportProgress(_Count, _keys.Count);
                progress.Message = "正在导出csv文档，请稍后...";

                Prilarix.HuiChuan.Reports.Report _Report = null;
                if (_keys.Count > int.MaxValue)
                {
                    _Report = ReportHelper.GetReport(_Hierarchy, bdate, edate, false);
                }
                else
                {
                    _Report = ReportHelper.GetReport(_Hierarchy, bdate, edate, true);
                }

                {
                    foreach (SelectedIndex<long> _key in _keys)
                    {
                        // Keeps lines from earlier keys out of the row written for this key.
                        rows.Clear();
                        #region 根据传入的ID查询出对应行
                        // A failed lookup only shows a message box; the loop still runs the
                        // writing steps for this key with rows left empty and counts it.
                        try
                        {
                            DataReaderItem line = _Report.RowData.GetLine(_key.Key);
                            // The column at index 3 holds the row type; statistics rows have that
                            // cell replaced with a readable label before export.
                            if (line[sqlColumns[3].SqlAlias].Equals(Prilarix.HuiChuan.Model.ELocalRowType.数据统计))
                            {
                                line[sqlColumns[3].SqlAlias] = "点击率、转化率、点击成本";
                            }
                            rows.AddRow(line);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                        #endregion

                        //第一次读取ID，进行列名
                        if (_Count == 0)
                        {
                            // The writer is created on the first key only and overwrites any
                            // existing file; later keys append to the same stream.
                            if (_keys.Count > int.MaxValue)
                            {
                                outSw = new StreamWriter(_FileName, false, Encoding.UTF8);
                            }
                            else
                            {
                                outSw = new StreamWriter(_FileName, false, Encoding.Default);
                            }
                            // The third argument is CsvHelper's leaveOpen, so disposing this
                            // writer flushes the header but leaves outSw open for the data lines.
                            using (CsvHelper.CsvWriter csvWriter = new CsvHelper.CsvWriter(outSw, CultureInfo.InvariantCulture, true))
                            {
                                // Only the first keyCount minus _Hierarchy key columns are
                                // written. With keyCount 5 and _Hierarchy 2, columns 0 to 2 are
                                // written, 3 and 4 are skipped, and the aliases from index 5
                                // follow.
                                for (int j = 0; j < (keyCount - _Hierarchy); j++)
                                {
                                    csvWriter.WriteField(sqlColumns[j].DisplayName);
                                }

                                // Header cells for the value columns use the display name looked
                                // up by alias, in the same order as the data cells below.
                                colummns.ToList().ForEach(n => csvWriter.WriteField(ReportHelper.GetDisplayNameFrom(n, sqlColumns)));
                                csvWriter.NextRecord();
                            }
                        }

                        // A new CsvWriter wraps the shared stream for each line; leaveOpen keeps
                        // outSw usable after this writer is disposed.
                        using (CsvHelper.CsvWriter csvWriter = new CsvHelper.CsvWriter(outSw, CultureInfo.InvariantCulture, true))
                        {
                            for (int j = 0; j < (keyCount - _Hierarchy); j++)
                            {
                                csvWriter.WriteField(rows.GetValue(j, sqlColumns[j]));
                            }
                            // The caller's converter is tried first for each value column; when it
                            // returns null, the raw string stored under that alias is written.
                            colummns.ToList().ForEach(n => csvWriter.WriteField(getExportConvertValue(rows, ReportHelper.GetSqlColumnFrom(n, sqlColumns)) ?? rows.GetString(n)));
                            csvWriter.NextRecord();

                        }
                        // Counts every key processed, including failed lookups; it drives the
                        // first-key header test and the progress bar.
                        _Count++;
                        progress.ReportProgress(_Count, _keys.Count);

                    }
                    // outSw stays null only when _keys is empty, in which case no file is created.
                    if (outSw != null)
                    {
                        outSw.Close();
                        outSw.Dispose();
                    }
                    // Logs processed and remaining counts; after the loop completes, _Count equals
                    // _keys.Count, so the second count is 0.
                    progress.WriteExportCsvLog((int)_Count, (int)(_keys.Count - _Count), _FileName, _title, "报表管理");
                    // This completion click is recorded only when the loop finishes without an
                    // exception escaping.
                    TrackingManager.ClickAsync(ETrackCode.数据管理, TrackingManager.数据管理.账户导出_3, "报表管理", $"{_title}");
                }

            });
        }













        /// <summary>
        /// 一键导出达人相关（博客 相册 私信）
        /// </summary>
        /// <param name="type"></param>
        /// <param name="datagrid"></param>
        public static void SmartFeedExport(ELocalMateriayType type, ExGridData datagrid, Table aTable = null)
        {
            // Exceptions thrown on this call path are written to the log instead of being shown to
            // the user.
            try
            {
                int count = datagrid.SelectedCount;
                // With no rows selected, the method returns before any tracking click or dialog.
                if (count == 0)
                {
                    JwMessageBox.Show("请选中要导出的数据行");
                    return;
                }

                // Start click; the matching completion click is sent after the progress window
                // returns.
                TrackingManager.ClickAsync(ETrackCode.数据管理, 1002001L, "数据中心", $"导出_{type.GetAttachBinderData()}");
                

                string filepath = DataManager.Methods.GetExportPathEvent();
                var _FileName = string.Empty;
                var saveFileDialog = new Microsoft.Win32.SaveFileDialog
                {
                    InitialDirectory = filepath,
                    FileName = FileHelper.FileAttachNum_FileName(filepath, type.GetAttachBinderData() + "附件", ".csv"),
                    DefaultExt = ".csv",
                    Filter = "Csv file (*.csv)|*.csv",
                    RestoreDirectory = true
                };
                bool? _showdialog = saveFileDialog.ShowDialog();
                if (_showdialog == false)
                    return;
                var csvinfo = new FileInfo(saveFileDialog.FileName);
                DataManager.Methods.SetExportPathEvent(csvinfo.DirectoryName);
                _FileName = saveFileDialog.FileName;

                // The column configs are passed to every type helper, and for events they also
                // become an extra header line.
                var _List = GetColumnConfigs();

                // Keys are captured before the progress window opens, so the callback works on a
                // fixed selection.
                var selectedKeys = datagrid.GetSelectedKeys();
                ProgressWindow.ShowDialog("附件", "正在导出csv文档，请稍后...", (progress) =>
                {
                    #region 变量

                    //新建文件
                    var csvInfo = new FileInfo(_FileName);
                    // Rebuilds the output path from the chosen name without its extension. For
                    // example, "D:\out\report.csv" becomes "report", and the file is reopened as
                    // "D:\out\report.csv".
                    var _fileName = csvInfo.Name.Replace(csvInfo.Extension, "");
                    var filePath = csvInfo.DirectoryName;
                    long RowCount = selectedKeys.LongCount();
                    long sucessCount = 0;
                    progress.ReportProgress(0, RowCount);

                    long progressCount = 0;

                    #endregion

                    // FileMode.Create replaces an existing file of the same name.
                    using (FileStream _FileStream = new FileStream(filePath + "\\" + _fileName + ".csv", FileMode.Create))
                    {
                        using (StreamWriter _StreamWriter = new StreamWriter(_FileStream, Encoding.Default))
                        {
                            // With leaveOpen false, disposing the CsvWriter also disposes the
                            // StreamWriter it wraps.
                            using (CsvHelper.CsvWriter _CsvWriter = new CsvHelper.CsvWriter(_StreamWriter, CultureInfo.InvariantCulture, false))
                            {
                                List<string> fieldNameList;
                                if (type == ELocalMateriayType.artical)
                                {
                                    fieldNameList = ExportArticleHelper.TableFieldName;
                                }
                                else if (type == ELocalMateriayType.album)
                                {
                                    fieldNameList = ExportAlbumHelper.TableFieldName;
                                }
                                else if (type == ELocalMateriayType.privateMessage)
                                {
                                    fieldNameList = ExportPrivateMessageHelper.TableFieldName;
                                }
                                else if (type == ELocalMateriayType.@event)
                                {
                                    // Only for events: the shared config list is reversed in
                                    // place, so ExportEventHelper later receives it in that
                                    // reversed order, and its names form a first header line above
                                    // the field names.
                                    _List.Reverse();
                                    foreach (var item in _List)
                                    {
                                        _CsvWriter.WriteField(item.Name);
                                    }
                                    _CsvWriter.NextRecord();
                                    fieldNameList = ExportEventHelper.TableFieldName;
                                }
                                else
                                {
                                    // Any other type gets an empty field list and takes the early
                                    // return below.
                                    fieldNameList = new List<string>();
                                }

                                if (fieldNameList.Count == 0)
                                {
                                    // Leaves the callback early: the file has already been
                                    // created, and it stays empty except for the event config line
                                    // when that branch ran.
                                    return;
                                }
                                else
                                {
                                    fieldNameList.ToList().ForEach(name => _CsvWriter.WriteField(name));
                                    _CsvWriter.NextRecord();
                                }



                                // Both counters rise before the helper runs, so sucessCount counts
                                // attempted keys; every helper writes to the same CsvWriter, and
                                // only the article helper also receives the progress object.
                                foreach (var key in selectedKeys)
                                {
                                    progressCount++;
                                    sucessCount++;
                                    if (type == ELocalMateriayType.artical)
                                    {
                                        ExportArticleHelper.ExportRecordsToFile(_CsvWriter, key, _List, progress);
                                    }
                                    else if (type == ELocalMateriayType.album)
                                    {
                                        ExportAlbumHelper.ExportRecordsToFile(_CsvWriter, key, _List);
                                    }
                                    else if (type == ELocalMateriayType.privateMessage)
                                    {
                                        ExportPrivateMessageHelper.ExportRecordsToFile(_CsvWriter, key, _List);
                                    }
                                    else if (type == ELocalMateriayType.@event)
                                    {
                                        ExportEventHelper.ExportRecordsToFile(_CsvWriter, key, _List);
                                    }
                                    // The progress bar advances once per selected key, not once
                                    // per record a helper writes.
                                    progress.ReportProgress(progressCount, RowCount, sucessCount);
                                }
                            }
                        }
                    }

                });

                // Reached after the progress window returns, including when its callback left
                // early because of an empty field list.
                TrackingManager.ClickAsync(ETrackCode.数据管理, 1002003L, "数据中心", $"导出_{type.GetAttachBinderData()}");
            }
            catch (Exception ex)
            {
                // Logs the exception under a fixed tag; the user gets no message from this
                // handler.
                Log4Ex.Error("localdatamugaExport", ex);
            }


        }

    }

}
