// ExportHelper's export by a report template (ExportByTemplate, ExportRowsByTemplate), moved word for word from
// ExportHelper.cs (which stays out) so that the hour report's CreateReport builds.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Client.Controls;

namespace Prilarix.HuiChuan.Client.Common
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    public partial class ExportHelper
    {
        /// <summary>
        /// 通过模板导出
        /// </summary>
        /// <param name="showColumns"></param>
        /// <param name="exportRows"></param>
        /// <param name="_title"></param>
        public static void ExportByTemplate(List<ExColumnConfigModel> showColumns, List<Dictionary<string, string>> exportRows, string _title)
        {
            string _FileName;
            List<ExColumnConfigModel> _ColumnsList;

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

            _ColumnsList = new List<ExColumnConfigModel>();
            // Columns are checked only after the folder has been saved, and an empty column list
            // ends the export without creating a file.
            if (showColumns == null || showColumns.Count <= 0)
                return;

            foreach (var _JwDataGridTemplateColumn in showColumns)
            {
                // Unlike the grid export, template columns have no visibility check. Only the
                // selection, editor tag and local status columns are removed.
                if (_JwDataGridTemplateColumn.ColumnName == "选择" || _JwDataGridTemplateColumn.ColumnName.Equals(HuiChuan.SEMIdeaEditor.EditorTag.Name) || _JwDataGridTemplateColumn.ColumnName.Equals(HuiChuan.SEMIdeaEditor.LocalStatus.Name))
                    continue;
                _ColumnsList.Add(_JwDataGridTemplateColumn);
            }

            ProgressWindow.ShowDialog(_title, "正在导出csv文档，请稍后...", (progress) =>
            {
                ExportRowsByTemplate(exportRows, _title, _FileName, _ColumnsList, progress);
            });
        }

        #region xxx

        /// <summary>
        /// 通过模板导出
        /// </summary>
        /// <param name="rows"></param>
        /// <param name="title"></param>
        /// <param name="fileFullName"></param>
        /// <param name="columns"></param>
        /// <param name="progress"></param>
        private static void ExportRowsByTemplate(List<Dictionary<string, string>> rows, string title, string fileFullName, List<ExColumnConfigModel> columns, CustomProgress progress)
        {
            #region 操作
            //新建文件
            var csvInfo = new FileInfo(fileFullName);
            var fileName = csvInfo.Name.Replace(csvInfo.Extension, "");
            var filePath = csvInfo.DirectoryName;
            long RowCount = rows.Count;
            long sucessCount = 0;
            progress.ReportProgress(0, RowCount);

            long progressCount = 0;

            // The file actually written uses the name FullfileNameAttachNum returns for the chosen
            // folder and base name, combined back into a full path.
            var fileFull = FullfileNameAttachNum(filePath, fileName, csvInfo.Extension);
            fileFull = Path.Combine(filePath, fileFull);
            using (FileStream _FileStream = new FileStream(fileFull, FileMode.Create))
            {
                using (StreamWriter _StreamWriter = new StreamWriter(_FileStream, Encoding.Default))
                {
                    using (CsvHelper.CsvWriter _CsvWriter = new CsvHelper.CsvWriter(_StreamWriter, CultureInfo.InvariantCulture, false))
                    {

                        // This return runs after FileMode.Create has already made or truncated the
                        // file, so it leaves the file empty.
                        if (columns == null || columns.Count == 0)
                            return;


                        {
                            foreach (var column in columns)
                            {
                                _CsvWriter.WriteField(column.Name);
                            }
                        }
                        // The header row uses the column display names, and each value is looked
                        // up by ColumnName.
                        _CsvWriter.NextRecord();

                        //进入文本行
                        foreach (var row in rows)
                        {
                            progressCount++;
                            sucessCount++;
                            // An empty row dictionary still produces a blank record and counts as
                            // a success, so the row count matches the input.
                            if (row.Count <= 0)
                            {
                                _CsvWriter.NextRecord();
                                continue;
                            }

                            //循环字段
                            foreach (var column in columns)
                            {

                                #region  取得基础字段、扩展字段
                                string value = null;

                                // A missing key or an empty value writes an empty field, which
                                // keeps later fields under their correct headers.
                                row.TryGetValue(column.ColumnName, out value);
                                if (value == null || value == "")
                                {
                                    _CsvWriter.WriteField(string.Empty);
                                    continue;
                                }



                                #endregion




                                #region 要加 \t 避免打开时被自动转化
                                if (column.ColumnName == "账户ID")
                                {
                                    _CsvWriter.WriteField("\t" + value);
                                }
                                else if (column.ColumnName == "状态")
                                {
                                    // Only the exact value "活跃中" is renamed to "已投放". Any other
                                    // status is written unchanged.
                                    if (value.ToString() == "活跃中")
                                    {
                                        _CsvWriter.WriteField("已投放");
                                    }
                                    else
                                    {
                                        _CsvWriter.WriteField(value);
                                    }
                                }
                                else if (column.ColumnName == "大客户标记")
                                {
                                    // Only the exact value "非大客户" becomes "否". Other values are
                                    // written unchanged.
                                    if (value.ToString() == "非大客户")
                                    {
                                        _CsvWriter.WriteField("否");
                                    }
                                    else
                                    {
                                        _CsvWriter.WriteField(value);
                                    }
                                }
                                else
                                {
                                    _CsvWriter.WriteField(value);
                                }

                                #endregion
                            }
                            progress.ReportProgress(progressCount, RowCount, sucessCount);

                            //换行
                            _CsvWriter.NextRecord();
                        }
                    }
                }
            }

            // Every input row counts as a success, so the failure count here is always zero.
            progress.WriteExportCsvLog((int)sucessCount, (int)(RowCount - sucessCount), fileFullName, title, "数据中心");
            #endregion
        }
        #endregion
    }
}
