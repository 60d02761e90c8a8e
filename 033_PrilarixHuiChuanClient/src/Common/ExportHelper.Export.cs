// ExportHelper's report export (DicRateName, Export, ExportSelectedData, ExportByFlow, TableNameTypes), moved word
// for word from ExportHelper.cs (which stays out) so that the report and senior screens that call them build.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;

using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Client.Controls;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using QuaveNor.Ellanix;

using ELocalMateriayType = Prilarix.HuiChuan.Model.ELocalMateriayType;

namespace Prilarix.HuiChuan.Client.Common
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    public partial class ExportHelper
    {
        public static Dictionary<string, ELocalMateriayType> TableNameTypes;

        /// <summary>
        /// 数据报表章颜色
        /// </summary>
        public static readonly Dictionary<string, bool> DicRateName = new Dictionary<string, bool>()
        {
            { "点击率",  true},
            { "目标完成率",  true},

        };


        /// <summary>
        /// 导出报表
        /// </summary>
        /// <param name="datagrid"></param>
        /// <param name="_title"></param>
        /// <param name="getExportConvertValue"></param>
        public static void Export(ExGridData datagrid, string _title, Func<DataReaderItem, SqlColumn, object> getExportConvertValue)
        {
            #region 变量

            string _FileName;
            List<ExGridDataColumn> _ColumnsList;

            #endregion

            // Nothing is exported without a selection, so the user is told before the save dialog
            // opens.
            if (datagrid.HasSelected == false)
            {
                JwMessageBox.Show("请选中要导出的数据行");
                return;
            }

            if (_title.EndsWith("账户报表"))
            {
                TrackingManager.ClickAsync(ETrackCode.数据管理, 1002002L, "报表管理", $"{_title}");
            }


            if (_title.EndsWith("推广计划报表"))
            {
                // The tracked label puts the report kind first and then the rest of the title. For
                // example, "ABC推广计划报表" is sent as "推广计划报表-ABC".
                TrackingManager.ClickAsync(ETrackCode.数据管理, 1002000L, "报表管理", "推广计划报表-" + _title.Replace("推广计划报表", ""));
            }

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
            if (_showdialog == false)
                return;
            var csvinfo = new FileInfo(saveFileDialog.FileName);
            DataManager.Methods.SetExportPathEvent(csvinfo.DirectoryName);
            _FileName = saveFileDialog.FileName;

            _ColumnsList = new List<ExGridDataColumn>();
            var grid = datagrid.GetJwColumns();
            // Without any grid columns there is nothing to write, and no file is created. The
            // export folder has already been saved at this point.
            if (grid == null || grid.Count <= 0)
                return;

            foreach (var _JwDataGridTemplateColumn in grid)
            {
                // Hidden columns, the selection checkbox column and the editor tag and local
                // status columns are left out, so the CSV holds only visible data columns.
                if (_JwDataGridTemplateColumn.Visibility != Visibility.Visible || _JwDataGridTemplateColumn.ColumnName == "选择" || _JwDataGridTemplateColumn.ColumnName.Equals(HuiChuan.SEMIdeaEditor.EditorTag.Name) || _JwDataGridTemplateColumn.ColumnName.Equals(HuiChuan.SEMIdeaEditor.LocalStatus.Name))
                    continue;
                _ColumnsList.Add(_JwDataGridTemplateColumn);
            }

            ProgressWindow.ShowDialog(_title, "正在导出csv文档，请稍后...", (progress) =>
            {
                ExportSelectedData(datagrid, _title, _FileName, _ColumnsList, progress, getExportConvertValue);
            });
        }

        #region xxx

        private static void ExportSelectedData(ExGridData grid, string title, string fileFullName, List<ExGridDataColumn> columns, CustomProgress customProgress, Func<DataReaderItem, SqlColumn, object> convertValue)
        {
            #region 共享变量
            // The row callback push reads these class-level fields. They must all be set before
            // ExecuteReadSelectedData runs, and they are not reset afterwards.
            _ColumnsList = columns;
            datagrid = grid;
            getExportConvertValue = convertValue;
            progress = customProgress;

            if (_ColumnsList == null || _ColumnsList.Count == 0)
                return;

            //新建文件
            fileInfo = new FileInfo(fileFullName);
            // The base name is the file name with its extension text removed.
            fileName = fileInfo.Name.Replace(fileInfo.Extension, "");
            filePath = fileInfo.DirectoryName;
            _MateriayType = GetMateriayTypeFromTitle(title);

            allCount = datagrid.SelectedCount;
            sucessCount = 0;
            progress.ReportProgress(0, allCount);

            progressCount = 0;
            fileCount = 0;

            count = 1000000;

            _fileName = string.Empty;

            _FileStream = null;
            _StreamWriter = null;
            _CsvWriter = null;
            #endregion
            // Rows are delivered to push, which creates and writes the files. The writer fields
            // may still be null afterwards if no row was written.
            ExGridDataHelper.ExecuteReadSelectedData(datagrid, push, null, false);


            // Writers are disposed from the outermost wrapper inward: CsvWriter, then
            // StreamWriter, then FileStream. This flushes buffered text before the file handle
            // closes.
            if (_CsvWriter != null)
                _CsvWriter.Dispose();

            if (_StreamWriter != null)
                _StreamWriter.Dispose();
            if (_FileStream != null)
                _FileStream.Dispose();
            // Failed rows are the selected count minus the rows push counted as successful.
            progress.WriteExportCsvLog((int)sucessCount, (int)(allCount - sucessCount), fileFullName, title, "数据中心");

            if (title.EndsWith("账户报表"))
            {
                TrackingManager.ClickAsync(ETrackCode.数据管理, 1002003L, "报表管理", $"{title}");
            }


            if (title.EndsWith("推广计划报表"))
            {
                TrackingManager.ClickAsync(ETrackCode.数据管理, 1002003L, "报表管理", "推广计划报表-" + title.Replace("推广计划报表", ""));
            }
        }
        #endregion

        /// <summary>
        /// 通过流程导出
        /// </summary>
        public static void ExportByFlow(ExGridData datagrid, string _title, Func<DataReaderItem, SqlColumn, object> getExportConvertValue)
        {
            #region 变量

            string _FileName;
            List<ExGridDataColumn> _ColumnsList;

            #endregion

            // The export gate is checked before the selection, tracking or save dialog.
            if (!ProgressWindow.IsExportData())
                return;

            if (datagrid.HasSelected == false)
            {
                JwMessageBox.Show("请选中要导出的数据行");
                return;
            }

            if (_title.EndsWith("账户报表"))
            {
                TrackingManager.ClickAsync(ETrackCode.数据管理, 1002002L, "报表管理", $"{_title}");
            }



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
            if (_showdialog == false)
                return;
            var csvinfo = new FileInfo(saveFileDialog.FileName);
            DataManager.Methods.SetExportPathEvent(csvinfo.DirectoryName);
            _FileName = saveFileDialog.FileName;

            _ColumnsList = new List<ExGridDataColumn>();
            var grid = datagrid.GetJwColumns();
            if (grid == null || grid.Count <= 0)
                return;

            foreach (var _JwDataGridTemplateColumn in grid)
            {
                if (_JwDataGridTemplateColumn.Visibility != Visibility.Visible || _JwDataGridTemplateColumn.ColumnName == "选择" || _JwDataGridTemplateColumn.ColumnName.Equals(HuiChuan.SEMIdeaEditor.EditorTag.Name) || _JwDataGridTemplateColumn.ColumnName.Equals(HuiChuan.SEMIdeaEditor.LocalStatus.Name))
                    continue;
                _ColumnsList.Add(_JwDataGridTemplateColumn);
            }

            ProgressWindow.ShowDialog(_title, "正在导出csv文档，请稍后...", (progress) =>
            {
                #region 操作
                // Reading and writing are handed to CreateThreads with the prepared file name and
                // column list. The trailing 100 is passed to the progress dialog.
                ExGridDataHelper.CreateThreads(datagrid, _FileName, _title, _ColumnsList, progress, getExportConvertValue, null);
                #endregion
            }, null, 100);
        }
    }
}
