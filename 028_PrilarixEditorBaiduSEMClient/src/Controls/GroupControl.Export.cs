// GroupControl.Hotkeys.cs's Button_Export_Click and WriteRowData, moved word for word: another version of the
// group export on helpers no part holds (WindowHelper.ShowMessage/ShowMessageYesNo, KeyPorgressResult,
// Progress.CustomPro.bProgress, GetDataReaders, GetExportValue, Client.AppConfig); left out in Prilarix.csproj.
// Built: Common/ExportHelpers.Export, called by GroupControl.Handlers.cs Button_Export_Click.
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Client.Controls.Progress;
using Prilarix.Editor.BaiduSEM.Model;
using QuaveNor.V3;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.IO;
using System.Windows.Threading;
using System.Windows.Input;
using QuaveNor.Ellanix.V4;
using CsvHelper;
using Prilarix.Login.V4;
using System.Windows.Media.Media3D;
using static QuaveNor.Ellanix.V4.Account;
using System.Diagnostics;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    public partial class GroupControl : MainControlContent
    {
        public void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Checked before any dialog, so nothing is prompted or tracked with an empty
                // selection.
                int _Count = GetSelectedCount();
                if (_Count == 0)
                {

                    WindowHelper.ShowMessage("请先选择需要导出的数据", "导出", false);
                    return;
                }
                TrackingManager.ClickAsync(
                       ETrackCode.Recommend, 1012000L, "导出审核对话框", "导出选中的数据");


                string local = AppConfig.Method.GetExportPathEvent();

                string _FileName = string.Empty;
                var newFile = new Microsoft.Win32.SaveFileDialog();
                newFile.InitialDirectory = local;
                // Proposes a default file name in the remembered export folder.
                newFile.FileName = Prilarix.Common.FileHelper.FileAttachNum_FileName(local, "百度推广助手导出数据", ".csv");
                newFile.DefaultExt = ".csv";
                newFile.Filter = "CSV (.csv)|*.csv";
                newFile.RestoreDirectory = true;
                if (newFile.ShowDialog() == false)
                {
                    return;
                }
                FileInfo dInfo = new FileInfo(newFile.FileName);
                // Saves the chosen folder so the next export opens there.
                AppConfig.Method.SetExportPathEvent(dInfo.DirectoryName);
                _FileName = newFile.FileName;
                List<ExGridDataColumn> _ColumnsList = new List<ExGridDataColumn>();
                List<ExGridDataColumn> columns = JwDataGrid_Group.GetJwColumns();
                if (columns == null || columns.Count <= 0)
                {
                    return;
                }
                foreach (var column in columns)
                {
                    // Only visible columns are exported, in grid order. The header row and every
                    // data row use this same list, so the columns stay aligned.
                    if (column.Visibility == System.Windows.Visibility.Visible)
                    {
                        _ColumnsList.Add(column);
                    }
                }

                string _title = "百度推广助手导出数据";

                Prilarix.Editor.BaiduSEM.Client.Controls.Progress.CustomPro.bProgress(_title, "取消", (progress) =>
                {
                    #region
                    // The confirmation runs inside the progress callback. Answering no ends the
                    // export with no file written.
                    if (KeyPorgressResult.Yes == WindowHelper.ShowMessageYesNo("是", "否", "是否开始导出数据", _title, false, 0.5)) 
                    {
                        var checkCount = GetSelectedCount();
                        int pageSize = 1000;
                        int pageIndex = 1;
                        // false overwrites any existing file. Encoding.UTF8 writes a byte order
                        // mark.
                        using (var writer = new StreamWriter(_FileName, false, Encoding.UTF8))   //true在文件后面添加 另外也可以FileMode.Append
                        using (CsvWriter csv = new CsvWriter(writer, System.Globalization.CultureInfo.InvariantCulture))
                        {

                            // The header row is written once, before any page is read.
                            csv.WriteField(_ColumnsList.Select(u => u.Header).ToArray());
                            csv.NextRecord();
                            for (int page = 1; page <= _Count; page += pageSize)
                            {
                                // A null page stops reading, but the rows already written stay in
                                // the file.
                                var readers = GetDataReaders(page, pageSize);
                                if (readers == null)
                                {
                                    break;
                                }
                                foreach (var reader in readers)
                                {
                                    foreach (var item in reader)
                                    {
                                        // A failing row is logged and skipped, so one bad row does
                                        // not stop the export.
                                        try
                                        {
                                            WriteRowData(_ColumnsList, item, csv, ref checkCount, ref pageIndex);
                                        }
                                        catch (Exception ex)
                                        {
                                            AppConfig.Log.Error("WriteRowData:", ex);
                                        }
                                    }
                                }
                                // Progress is shown as pageIndex times pageSize over checkCount,
                                // and the fraction falls back to 1 when checkCount is 0. With
                                // pageIndex 3, pageSize 1000 and checkCount 4000, this shows
                                // "3000/4000" and 0.75.
                                progress.SetProgressValue(string.Format("{0}/{1}", pageIndex * pageSize, checkCount), checkCount > 0 ? (double)pageIndex * pageSize / checkCount : 1d);
                            }
                        }

                        if (KeyPorgressResult.Yes == WindowHelper.ShowMessageYesNo("打开", "取消", "导出数据成功,是否打开" + _FileName + "?", _title, true, 0.7))
                        {
                            System.Diagnostics.Process process = new System.Diagnostics.Process();
                            // Shell execute opens the CSV with the program registered for the file
                            // type.
                            process.StartInfo.UseShellExecute = true;
                            process.StartInfo.FileName = _FileName;
                            process.Start();
                        }
                    }
                    #endregion
                }, null);
            }
            catch (Exception ex)
            {
                Prilarix.Editor.BaiduSEM.Client.AppConfig.Log.Error("GetSearchIndexs:", ex);
            }
        }

        void WriteRowData(List<ExGridDataColumn> _ColumnsList, Prilarix.Data.V3.DataReaderItem data, CsvWriter csv, ref int checkCount, ref int pageIndex)
        {
            try
            {
                // Both counters are passed by ref and go up once per row, before any field is
                // written. The progress line reads them.
                checkCount++;
                pageIndex++;
                foreach (ExGridDataColumn column in _ColumnsList)
                {
                    // A null value still writes an empty field, so later fields stay under their
                    // headers.
                    object objValue = data[column.Column.Column];
                    if (objValue == null)
                    {
                        csv.WriteField(string.Empty);
                        continue;
                    }
                    var bidRrefer = data[Sem.PlanEditor.BidPrefer].ToString();
                    // A zero PC price with BidPrefer 1 is exported as the lead price with a label.
                    // A PcLeadPrice of 2.5 gives "¥2.5(离线线索)". MobilePrice works the same way with
                    // BidPrefer 2. The (int) cast requires BidPrefer to be stored as an int.
                    if (column.Column.Column.Name.Equals("PcPrice") && Prilarix.Common.MyConvert.ToDouble(objValue) == 0 && (int)data[Sem.PlanEditor.BidPrefer] == 1)
                    {
                        objValue = "¥" + data["PcLeadPrice"].ToString() + "(离线线索)";
                    }
                    else if (column.Column.Column.Name.Equals("MobilePrice") && Prilarix.Common.MyConvert.ToDouble(objValue) == 0 && (int)data[Sem.PlanEditor.BidPrefer] == 2)
                    {
                        objValue = "¥" + data["MobileLeadPrice"].ToString() + "(离线线索)";
                    }
                    // Every other value goes through the column-specific export formatting.
                    object _objValue = GetExportValue(column.Column.Column, objValue);
                    csv.WriteField(_objValue);
                }

                // The record is ended only after all columns are written. If an exception stops it
                // partway, the following row's fields may join the same record.
                csv.NextRecord();
            }
            catch (Exception ex)
            {
                AppConfig.Log.Error("WriteRowData:", ex);
            }
        }
    }
}
