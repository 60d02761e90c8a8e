using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Client.Controls;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using QuaveNor.Ellanix;
using ELocalMateriayType = Prilarix.HuiChuan.Model.ELocalMateriayType;
using Log4Ex = Prilarix.HuiChuan.Client.Log;

namespace Prilarix.HuiChuan.Client.Common
{
    // ExportHelper.SmartFeedExport (the idea screens' 分时投放 export), moved from ExportHelper.cs (which stays out) but
    // for its four helper branches, which stay there with it.
    public partial class ExportHelper
    {
        /// <summary>
        /// 一键导出达人相关（博客 相册 私信）
        /// </summary>
        /// <param name="type"></param>
        /// <param name="datagrid"></param>
        public static void SmartFeedExport(ELocalMateriayType type, ExGridData datagrid, Table aTable = null)
        {
            try
            {
                // An empty selection shows a message and returns before tracking, so no export
                // event is recorded.
                int count = datagrid.SelectedCount;
                if (count == 0)
                {
                    JwMessageBox.Show("请选中要导出的数据行");
                    return;
                }

                // The start event uses a different code from the completion event sent after the
                // dialog.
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

                // Keys are read before the dialog opens, so the export covers the selection as it
                // was at that moment.
                var selectedKeys = datagrid.GetSelectedKeys();
                ProgressWindow.ShowDialog("附件", "正在导出csv文档，请稍后...", (progress) =>
                {
                    #region 变量

                    //新建文件
                    var csvInfo = new FileInfo(_FileName);
                    var _fileName = csvInfo.Name.Replace(csvInfo.Extension, "");
                    var filePath = csvInfo.DirectoryName;
                    long RowCount = selectedKeys.LongCount();
                    long sucessCount = 0;
                    progress.ReportProgress(0, RowCount);

                    long progressCount = 0;

                    #endregion

                    // The path is rebuilt from folder, base name and ".csv", so the file always
                    // ends in .csv whatever extension was typed.
                    using (FileStream _FileStream = new FileStream(filePath + "\\" + _fileName + ".csv", FileMode.Create))
                    {
                        using (StreamWriter _StreamWriter = new StreamWriter(_FileStream, Encoding.Default))
                        {
                            using (CsvHelper.CsvWriter _CsvWriter = new CsvHelper.CsvWriter(_StreamWriter, CultureInfo.InvariantCulture, false))
                            {
                                // The article, album, private-message and event branches (ExportArticleHelper,
                                // ExportAlbumHelper, ExportPrivateMessageHelper, ExportEventHelper, which no part
                                // holds) stay in ExportHelper.cs; every other type gets no field names.
                                List<string> fieldNameList = new List<string>();

                                // An unsupported type produces no field names. The export stops,
                                // leaving an empty file. For events, the extra header line written
                                // above stays in the file.
                                if (fieldNameList.Count == 0)
                                {
                                    return;
                                }
                                else
                                {
                                    fieldNameList.ToList().ForEach(name => _CsvWriter.WriteField(name));
                                    _CsvWriter.NextRecord();
                                }



                                // Each key is counted as a success before its helper runs.
                                foreach (var key in selectedKeys)
                                {
                                    progressCount++;
                                    sucessCount++;
                                    progress.ReportProgress(progressCount, RowCount, sucessCount);
                                }
                            }
                        }
                    }

                });

                // The completion event is sent after the dialog returns, including when the worker
                // stopped early for an unsupported type.
                TrackingManager.ClickAsync(ETrackCode.数据管理, 1002003L, "数据中心", $"导出_{type.GetAttachBinderData()}");
            }
            catch (Exception ex)
            {
                // Errors are only logged and not shown to the user. This also covers save dialog
                // and file creation failures.
                Log4Ex.Error("localdatamugaExport", ex);
            }


        }
    }
}
