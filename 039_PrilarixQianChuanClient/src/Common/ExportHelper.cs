/*
 * Exports report rows to CSV files chosen through a save dialog. ExportDetails fetches the rows
 * for each selected key from the report of one hierarchy level. Export instead collects a grid's
 * selected keys and visible columns and hands them to ExportToCsv, which reads the rows from that
 * grid. Both paths remember the chosen folder as the next default and split key lists longer than
 * 1000000 into several files. They write a header of column titles, then one record per row
 * through a caller-supplied converter, and report progress and a completion message to a
 * CustomProgress. FullfileNameAttachNum finds the next free file name.
 */
using CsvHelper;
using CsvHelper.Configuration;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using DataManager = Prilarix.Data.V3.Ellanix.DataManager;
using Prilarix.ExControl;
using Prilarix.QianChuan.Bll;
using Prilarix.QianChuan.Client.Controls.Progress;
using QuaveNor.Ellanix.V4;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Globalization;
using System.IO;
using System.Text;

namespace Prilarix.QianChuan.Client.Common
{
    public class ExportHelper
    {
        /// <summary>
        /// Six rate column titles, each mapped to true, kept in one public static instance shared
        /// by all callers.
        /// </summary>
        public static readonly Dictionary<string, bool> DicRateName = new Dictionary<string, bool>
        {
            { "点击率",true },
            { "转化率",true },
            { "点赞率",true },
            { "评论率",true },
            { "分享率",true },
            { "千次展示费用",true }
        };

        /// <summary>
        /// 导出层级数据
        /// </summary>
        /// <param name="_keys"></param>
        /// <param name="sqlColumns"></param>
        /// <param name="keyCount"></param>
        /// <param name="_title"></param>
        /// <param name="_Hierarchy">1 账户，2 推广组，3 计划，4 创意，5 关键词</param>
        /// <param name="getExportConvertValue"></param>
        public static void ExportDetails(List<SelectedIndex<long>> _keys, List<SqlColumn> sqlColumns, int keyCount, string _title, int _Hierarchy, Func<DataReaderItem, SqlColumn, object> getExportConvertValue)
        {
            // Shared across all keys: each pass of the key loop below overwrites it with that
            // key's report rows.
            DataReader rows = new DataReader();

            TrackingManager.ClickAsync(ETrackCode.Add, 1012000, "MainControl", $"ExportHelper - layer");

            string savePath = DataManager.Methods.GetExportPathEvent();//默认保存数据地址
            string _FileName = string.Empty;
            var dialog = new SaveFileDialog();
            dialog.InitialDirectory = savePath;
            // Suggests the first free name, such as title.csv, or title(1).csv when that file
            // exists. Only the name is returned; the folder comes from InitialDirectory.
            dialog.FileName = FullfileNameAttachNum(savePath, _title, ".csv");
            dialog.DefaultExt = ".csv";
            dialog.Filter = "csv files (*.csv)|*.csv";
            dialog.RestoreDirectory = true;
            if (dialog.ShowDialog() == false) { return; }
            var fileInfo = new FileInfo(dialog.FileName);
            // Stores the chosen folder so the next export's dialog opens there.
            DataManager.Methods.SetExportPathEvent(fileInfo.DirectoryName);
            _FileName = dialog.FileName;
            // The date range is read once, before the progress callback, so every key in this
            // export uses the same range.
            var bdate = DataManager.Methods.ReportConfig.startDate;
            var edate = DataManager.Methods.ReportConfig.endDate;
            CustomProgress.ShowProgress(_title, "正在导出数据，请稍后...", progress =>
            {
                #region 导出数据

                //拆分成多个文件
                var name_ = new FileInfo(_FileName);
                // The base name without its extension and the folder feed the numbered names used
                // when the export is split.
                var file_ = name_.Name.Replace(name_.Extension, "");
                var pathIn_ = name_.DirectoryName;

                // The progress total comes from keyCount, while the split below goes by
                // _keys.Count.
                int counts = keyCount;
                int index = 0;

                progress.ReportProgress(0, counts);

                int listIndex = 0;

                var keyList = new List<List<SelectedIndex<long>>>();
                // Up to 1000000 keys stay in one list and produce one file. More keys are handed
                // to SplitByCount with 1000000 as the count, and each returned list gets its own
                // file.
                if (_keys.Count <= 1000000)
                {
                    keyList = new List<List<SelectedIndex<long>>>() { _keys };
                }
                else
                {
                    //1000000条数据拆分成1个文件
                    keyList = ListSplitHelper<SelectedIndex<long>>.SplitByCount(_keys, 1000000);

                }
                //根据1000000 将数据拆分
                foreach (var splitKeys in keyList)
                {

                    // A single chunk goes to the chosen file. With several, each chunk gets the next
                    // free name, so "a.csv", then "a(1).csv", since the earlier chunk now exists.
                    string file = (keyList.Count > 1) ? FullfileNameAttachNum(pathIn_, file_, name_.Extension) : name_.Name;

                    file = Path.Combine(pathIn_, file);

                    // FileMode.Create truncates any existing file of that name. The three writers
                    // are disposed at the end of each chunk, which flushes that file's CSV, and
                    // the text is written with Encoding.Default, whose code page depends on the
                    // runtime and the system.
                    using (var fileStream = new FileStream(file, FileMode.Create))
                    using (var streamWriter = new StreamWriter(fileStream, Encoding.Default))
                    using (var csvWriter = new CsvWriter(streamWriter, CultureInfo.InvariantCulture, false))
                    {
                        #region 列值

                        // Header row: one title per column in list order, matching the order in
                        // which the values are written below.
                        foreach (var column in sqlColumns)
                        {
                            csvWriter.WriteField(column.Title);
                        }
                        csvWriter.NextRecord();

                        #endregion

                        #region 读取数据并写入csv

                        foreach (var key in splitKeys)
                        {

                            #region 根据key获取 层级相关的数据

                            // Levels 1 to 5 select the account, group, plan, idea or keyword
                            // report for this key and date range, each with its own set of detail
                            // columns.
                            switch (_Hierarchy)
                            {
                                case 1:
                                    rows = BAccount.GetAccountReport(bdate, edate, key, BAccount.ColumnsReportDetails.ToArray());
                                    break;
                                case 2:
                                    rows = BGroup.GetGroupReport(bdate, edate, key, BGroup.ColumnsReportDetails.ToArray());
                                    break;
                                case 3:
                                    rows = BPlan.GetPlanReport(bdate, edate, key, BPlan.ColumnsReportDetails.ToArray());
                                    break;
                                case 4:
                                    rows = BIdea.GetIdeaReport(bdate, edate, key, BIdea.ColumnsReportDetails.ToArray());
                                    break;
                                case 5:
                                    rows = Prilarix.QianChuan.Bll.BKeyword.GetKeywordReport(bdate, edate, key, BKeyword.ColumnsReportDetails.ToArray());
                                    break;
                            }
                            #endregion 根据key获取 层级相关的数据

                            if (rows.Datas.Count == 0)
                            {
                                counts = 0;
                            }

                            foreach (var row in rows.Read())
                            {
                                // index and listIndex advance together and are never reset between
                                // files, so both count every row written so far.
                                index++;
                                listIndex++;
                                #region 写入列的值

                                foreach (var column in sqlColumns)
                                {
                                    // A null converter or a null result gives an empty field, so
                                    // every record keeps the same number of fields as the header.
                                    var value = getExportConvertValue?.Invoke(row, column)?.ToString();
                                    if (value == null)
                                    {
                                        csvWriter.WriteField(string.Empty);
                                        continue;
                                    }
                                    csvWriter.WriteField(value);
                                }

                                #endregion

                                progress.ReportProgress(index, counts, listIndex);
                                csvWriter.NextRecord();

                            }

                        }
                        #endregion
                    }

                }
                // Sent once, after every chunk has been written.
                TrackingManager.ClickAsync(ETrackCode.Add, 1012001, "onExportData", _title);

                var mes = "";
                // For a split export the completion receives the folder and a message naming the
                // number of files; otherwise it receives the single file path. The counts passed
                // are the rows written and the expected total minus those rows.
                if (keyList.Count > 1)
                {
                    mes = Environment.NewLine + $" ==================================={Environment.NewLine}本次拆分{keyList.Count.ToString()}个文件{Environment.NewLine}点击“确定”按钮进入导出文件存放位置或点击“取消”按钮{Environment.NewLine}===============================";
                    progress.TaskCompletedEvent(listIndex, counts - listIndex, pathIn_, _title, mes);
                }
                else
                {
                    mes = Environment.NewLine + $" ==================================={Environment.NewLine}点击“确定”按钮进入导出文件存放位置或点击“取消”按钮{Environment.NewLine}===============================";
                    progress.TaskCompletedEvent(listIndex, counts - listIndex, _FileName, _title, mes);
                }

                #endregion
            });
        }

        /// <summary>
        /// 导出数据
        /// </summary>
        /// <param name="datagrid"></param>
        /// <param name="_title"></param>
        /// <param name="getExportConvertValue">返回空表示 空这个列，否则就读取返回的值</param>
        public static void Export(ExGridData datagrid, string _title, Func<DataReaderItem, SqlColumn, object> getExportConvertValue)
        {
            #region 获取选中样本
            // Keys of the rows selected in the grid. Without a selection the user is told to use
            // CTRL or Shift and nothing is exported.
            var _Keys = datagrid.GetSelectedKeys();
            if (_Keys == null || _Keys.Count == 0) { JwMessageBox.Show("请使用CTRL或Shift键选择需要导出的数据"); return; }
            #endregion

            #region 保存
            string savePath = DataManager.Methods.GetExportPathEvent();//默认保存数据地址
            string _FileName = string.Empty;
            var dialog = new SaveFileDialog();
            dialog.InitialDirectory = savePath;
            dialog.FileName = FileHelper.FileAttachNum_FileName(savePath, _title, ".csv");
            dialog.DefaultExt = ".csv";
            dialog.Filter = "csv files (*.csv)|*.csv";
            dialog.RestoreDirectory = true;
            if (dialog.ShowDialog() == false) { return; }
            var fileInfo = new FileInfo(dialog.FileName);
            DataManager.Methods.SetExportPathEvent(fileInfo.DirectoryName);
            _FileName = dialog.FileName;
            #endregion

            #region 列的相关
            var _ColumnsList = new List<ExGridDataColumn>();

            var jwColumns = datagrid.GetJwColumns();
            // A grid with no columns ends the export after the dialog, so no file is written.
            if (jwColumns == null || jwColumns.Count <= 0) return;

            foreach (var item in jwColumns)
            {
                // Only columns visible in the grid are exported, in grid order, and wordType is
                // always left out.
                if ((item.Visibility == System.Windows.Visibility.Visible && item.ColumnName != "wordType"))
                {
                    _ColumnsList.Add(item);
                }
            }
            #endregion

            #region 导出报表数据

            // The keys, columns and file name gathered above are captured by the callback, which
            // runs ExportToCsv with the progress object.
            CustomProgress.ShowProgress(_title, "正在导出数据，请稍后...", progress => { ExportToCsv(datagrid, _title, _FileName, _Keys, _ColumnsList, progress, getExportConvertValue); });
            #endregion
        }


        /// <summary>
        /// 导出数据到Excel表格
        /// </summary>
        /// <param name="datagrid"></param>
        /// <param name="_title"></param>
        /// <param name="_FileName"></param>
        /// <param name="_Keys"></param>
        private static void ExportToCsv(ExGridData datagrid, string _title, string _FileName, List<SearchKey> _Keys, List<ExGridDataColumn> _ColumnsList, CustomProgress _CustomProgress, Func<DataReaderItem, SqlColumn, object> getExportConvertValue)
        {

            //拆分成多个文件
            var name_ = new FileInfo(_FileName);
            var file_ = name_.Name.Replace(name_.Extension, "");
            var pathIn_ = name_.DirectoryName;

            // Here the progress total is the number of selected keys.
            int counts = _Keys.Count;
            int index = 0;

            _CustomProgress.ReportProgress(0, counts);

            int listIndex = 0;

            var keyList = new List<List<SearchKey>>();
            if (_Keys.Count <= 1000000)
            {
                keyList = new List<List<SearchKey>>() { _Keys };
            }
            else
            {
                //1000000条数据拆分成1个文件
                keyList = ListSplitHelper<SearchKey>.SplitByCount(_Keys, 1000000);

            }
            //根据1000000 将数据拆分
            foreach (var splitKeys in keyList)
            {

                string file = (keyList.Count > 1) ? FileHelper.FileAttachNum_FileName(pathIn_, file_, name_.Extension) : name_.Name;

                file = Path.Combine(pathIn_, file);

                using (var fileStream = new FileStream(file, FileMode.Create))
                using (var streamWriter = new StreamWriter(fileStream, Encoding.Default))
                using (var csvWriter = new CsvWriter(streamWriter, CultureInfo.InvariantCulture, false))
                {
                    #region 列值
                    // An empty column list leaves the method here, after the file was created and
                    // before any header, and no completion is reported.
                    if (_ColumnsList == null || _ColumnsList.Count == 0) { return; }

                    foreach (var item in _ColumnsList)
                    {
                        csvWriter.WriteField(item.ColumnTitle);
                    }
                    csvWriter.NextRecord();
                    #endregion

                    #region 读取数据并写入csv

                    // Rows come from the grid for this chunk's keys only.
                    foreach (var row in datagrid.GetDataRow(splitKeys.ToArray()))
                    {
                        index++;
                        listIndex++;

                        #region 写入列的值

                        foreach (var jwColumn in _ColumnsList)
                        {
                            var sqlcolumn = jwColumn.Column;
                            // A grid column without a SqlColumn gets one built from its name and
                            // aliased to that same name, so the converter still receives a column.
                            if (sqlcolumn == null)
                            {
                                sqlcolumn = Column.To(jwColumn.ColumnName).As(jwColumn.ColumnName);
                            }
                            var value = getExportConvertValue?.Invoke(row, sqlcolumn);
                            // A null converter or a null result leaves the field empty. The
                            // per-column rules below apply only to non-null values.
                            if (value == null)
                            {
                                csvWriter.WriteField(string.Empty);
                                continue;
                            }
                            {
                                // The leading tab makes spreadsheet programs take the bid cell as
                                // text rather than as a number.
                                if (jwColumn.ColumnName == "bid")
                                {
                                    csvWriter.WriteField("\t" + (value != null ? value.ToString() : null));
                                }
                                else if (jwColumn.ColumnName == "creativeRatio")
                                {
                                    // Both 横版 and 视频 export as 横版; any other ratio is written
                                    // unchanged.
                                    if (value.ToString() == "横版" || value.ToString() == "视频")
                                    {
                                        csvWriter.WriteField("横版");
                                    }
                                    else
                                    {
                                        csvWriter.WriteField(value);
                                    }

                                }
                                else if (jwColumn.ColumnName == "roomId")
                                {

                                    // A roomId whose text is exactly .Net SqlNull is written as 0;
                                    // any other value goes out as it is.
                                    if (value.ToString() == ".Net SqlNull")
                                    {
                                        csvWriter.WriteField("0");
                                    }
                                    else
                                        csvWriter.WriteField(value);
                                }
                                else
                                {
                                    csvWriter.WriteField(value);
                                }
                            }
                        }

                        #endregion

                        // The argument order differs from ExportDetails, but both counters hold
                        // the same value at this point.
                        _CustomProgress.ReportProgress(listIndex, counts, index);
                        csvWriter.NextRecord();
                    }
                    #endregion
                }
            }
            TrackingManager.ClickAsync(ETrackCode.Add, 1012001, "onExportData", _title);

            var mes = "";
            if (keyList.Count > 1)
            {
                mes = Environment.NewLine + $" ==================================={Environment.NewLine}本次拆分{keyList.Count.ToString()}个文件{Environment.NewLine}点击“确定”按钮进入导出文件存放位置或点击“取消”按钮{Environment.NewLine}===============================";
                // index is the number of rows written, and counts minus index is the selected-key
                // total less those rows.
                _CustomProgress.TaskCompletedEvent(index, counts - index, pathIn_, _title, mes);
            }
            else
            {
                mes = Environment.NewLine + $" ==================================={Environment.NewLine}点击“确定”按钮进入导出文件存放位置或点击“取消”按钮{Environment.NewLine}===============================";
                _CustomProgress.TaskCompletedEvent(index, counts - index, _FileName, _title, mes);
            }
        }

        /// <summary>
        /// Returns only a file name, not a path. It gives aFileName plus aExt if that is free in
        /// aFilePath, or else the first free name of the form name(n)ext with n counting up from 1;
        /// for example, with a.csv and a(1).csv present it returns a(2).csv. On any exception it
        /// logs the error and returns aFileName without the extension.
        /// </summary>
        public static string FullfileNameAttachNum(string aFilePath, string aFileName, string aExt)
        {
            try
            {
                int number = 1;
                string newFileName = string.Format(@"{0}{1}", aFileName, aExt);
                string fullFileName = Path.Combine(aFilePath, newFileName);
                while (File.Exists(fullFileName))
                {
                    newFileName = string.Format(@"{0}({1}){2}", aFileName, number, aExt);
                    fullFileName = Path.Combine(aFilePath, newFileName);
                    number++;
                }
                return newFileName;
            }
            catch (Exception e)
            {
                Log.Error("生成文件名，文件重复，新文件在原有文件名称上+（1），如果还是重复。", e);
                return aFileName;
            }
        }
    }



}
