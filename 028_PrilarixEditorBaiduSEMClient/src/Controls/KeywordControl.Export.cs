// KeywordControl.GridData's btn_export_Click, moved word for word: another version of the keyword export (an Excel
// export with another product's smart filter, BindKeywordManager/JwComponent/ExcelHelper, CustomProgress.ShowProgressBar);
// the export that is built is .ExportCsv's ExportKeywordsToCsv. Left out in Prilarix.csproj.
using CsvHelper;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using Prilarix.Login.V4;
using Prilarix.Data.V3;
using QuaveNor.Ellanix.V4;
using Prilarix.Data.V3.SEM;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Client.Controls.Edit;
using Prilarix.Editor.BaiduSEM.Client.Controls.Progress;
using Prilarix.Editor.BaiduSEM.Client.Controls.CommandManager;
using Prilarix.Editor.BaiduSEM.Model;
using static QuaveNor.Extensions;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using QuaveNor.Model;
using QuaveNor.SEM;
using System.Windows.Input;
using QuaveNor;
using EPlatform = QuaveNor.EPlatform;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    public partial class KeywordControl : MainControlContent
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btn_export_Click(object sender, RoutedEventArgs args)
        {
            try
            {
                if (!HasSelected())
                {
                    MessageBoxX.Alert("导出失败，请至少选中一个关键词", "+|");
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.Menu, 1012000, "D3", "关键词 导出 Excel");
                string dir = AppConfig.Method.GetExportPathEvent();
                string _FileName = string.Empty;

                var saveDialog = new Microsoft.Win32.SaveFileDialog();
                saveDialog.InitialDirectory = dir;
                saveDialog.FileName = FileHelper.FileAttachNum_FileName(dir, "全部关键词", "xlsx");
                saveDialog.DefaultExt = "xlsx";
                saveDialog.Filter = "Excel 表格文件(*.xlsx)|*.xlsx";
                saveDialog.RestoreDirectory = true;
                if (saveDialog.ShowDialog() == false)
                {
                    return;
                }

                FileInfo f = new FileInfo(saveDialog.FileName);
                // The chosen folder is stored as the starting folder for the next export.
                AppConfig.Method.SetExportPathEvent(f.DirectoryName);
                _FileName = saveDialog.FileName;

                List<ExGridDataColumn> pEGDCs = new List<ExGridDataColumn>();

                // Only columns visible at click time are exported, in grid order. If there are no
                // columns, the method returns after the save dialog without writing anything.
                List<ExGridDataColumn> source = JwDataGrid_Keyword.GetJwColumns();
                if (source == null || source.Count <= 0)
                {
                    return;
                }
                foreach (var col in source)
                {
                    if (col.Visibility == Visibility.Visible)
                    {
                        pEGDCs.Add(col);
                    }
                }

                string title = "全部关键词";
                new CustomProgress().ShowProgressBar(title, "正在为您导出关键词，请稍等...", (CustomProgress progress) =>
                {
                    KeywordItem[] adgs = null;
                    // Nothing is exported until the grid has loaded once and at least one tree
                    // item is selected. An empty result ends the progress action silently.
                    if (_keywordCondition != null && SelectTreeItems != null && SelectTreeItems.Count > 0)
                    {
                        // A fresh condition has no Where, so the export covers every keyword under
                        // the selected tree items, not just the filtered or checked rows. Its
                        // empty sort also replaces the grid sort on the data source.
                        adgs = _keywordSearchCache.GetIndexs<KeywordItem>(GetSearchIndex(new ExGridDataCondition()));
                    }
                    if (adgs == null || adgs.Length <= 0)
                    {
                        return;
                    }
                    DataTable datatable = new DataTable();
                    // Rows pass through CSV text into a DataTable. MissingFieldFound is null, so
                    // short rows load with empty fields instead of raising an error.
                    using (CsvReader csvReader = new CsvReader(new StreamReaderCustom(adgs.CreateDataReader()), new CsvHelper.Configuration.CsvConfiguration(System.Globalization.CultureInfo.CurrentCulture)
                    {
                        MissingFieldFound = null,
                        ReadingExceptionOccurred = ReadingException_Occurred
                    }))
                    {
                        datatable.Load(csvReader.AsDataReader());
                    }
                    IEnumerable<EnumFilterItem> jw = JwComponent.Attributes.GetAttributeValue(BindKeywordManager.GetFilterBindKeywordSelected().Value);
                    TrackingManager.ClickAsync(ETrackCode.FilterSelected, 1012000, "AF_KEYSET18_" + AppConfig.Method.GetFilterScheme(), $"智能筛选 导出 名称([{BindKeywordManager.GetFilterBindKeywordSelected().Label}]) 规则([" + string.Join("][", jw.Select(m => m.Label)) + "])");

                    string _title = title;
                    // The ellipsis is added based on the full path length (over 30 characters),
                    // while the title itself stays unshortened.
                    if (_FileName.Length > 30)
                    {
                        _title += "...";
                    }
                    progress.ProgressText = string.Format("【{0}】正在导出关键词...", _title);
                    progress.ProgressDetail = string.Format("共 {0} 个关键词", datatable.Rows.Count);
                    progress.ProcessHandle(() =>
                    {
                        #region  智能筛选的状态处理
                        TrackingManager.ClickAsync(ETrackCode.FilterSelected, 1012000, "AF_KEYSET18_" + AppConfig.Method.GetFilterScheme(), $"智能筛选 导出 名称([{BindKeywordManager.GetFilterBindKeywordSelected().Label}]) 规则([" + string.Join("][", jw.Select(m => m.Label)) + "])");
                        #endregion

                        ExcelHelper.DBToExcelByDataTable(_FileName, datatable, pEGDCs);
                    },
                    () =>
                    {
                        // Success is judged only by the file existing once the write finishes.
                        if (File.Exists(_FileName))
                        {
                            if (MessageBoxX.Show(this, string.Format("【{0}】导出成功！", title), "+|", MessageBoxButton.OKCancel, MessageBoxImage.Question, MessageBoxResult.No, new string[2] { "立即打开", "取消" }) == MessageBoxResult.OK)
                            {
                                AppProcess.ExecuteFile(_FileName);
                            }
                        }
                        else
                        {
                            MessageBoxX.Alert("导出文件失败，请以管理员身份重新打开软件！", "+|");
                        }
                    });
                });
            }
            catch (Exception ex)
            {
                _log.Error("导出关键词出错：", ex);
            }
        }
    }
}
