/*
 * Exports the rows a user selected in an ExGridData to CSV and reads negative-keyword rows back
 * from CSV. Export runs on the calling side: it checks the selection, asks for a target file,
 * remembers the chosen folder and picks the visible columns. It then hands the actual writing to
 * ExportToFile inside a MBusy progress callback. ExportToFile writes a header line, an optional
 * summary line, and one line per data row, and splits very large selections across several files.
 * NegativeImport parses a six-column file into MNegativeImport items, skipping incomplete rows and
 * filling blank optional fields with a fixed placeholder.
 */
using CsvHelper;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.Editor.BaiduSEM.Client.Controls;

using Prilarix.Editor.BaiduSEM.Client.Controls.Progress;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.ExControl;
using log4net;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Threading;


namespace Prilarix.Editor.BaiduSEM.Client.Common
{
    /// <summary>
    /// Holds static CSV export and import helpers, plus two instance lookups (GetPlat,
    /// GetMatchType) that keep no state.
    /// </summary>
    public class ExportHelpers
    {
        // The id BaseReport_KeywordStatic keys its advanced-search templates by (ExportKeyword.ToString()):
        // its own name (a choice; the code shows no value).
        internal const string ExportKeyword = nameof(ExportKeyword);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Export(ExGridData datagrid, string _title, Func<Prilarix.Data.V3.DataReaderItem, Prilarix.Data.V3.SqlColumn, object> getExportConvertValue)
        {
            //检查选中的项数量是否超过设定值，做出提示。
            List<Prilarix.Data.V3.SearchKey> _Keys = datagrid.GetSelectedKeys();
            // A null or empty selection ends the export before any dialog opens, so no file is
            // created.
            if (_Keys == null || _Keys.Count == 0)
            {
                Prilarix.Control.JwMessageBox.Show(PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(7878) /*没有可以导出的数据。*/);
                return;
            }

            // The dialog opens in the folder stored by the last export, and the proposed name
            // comes from FileAttachNum_FileName for the title plus the CSV extension in that
            // folder.
            string InitialDirectory = Prilarix.Data.V3.Ellanix.DataManager.Methods.GetExportPathEvent();

            string _FileName = string.Empty;
            SaveFileDialog save = new SaveFileDialog();
            save.InitialDirectory = InitialDirectory;
            save.FileName = Prilarix.Common.FileHelper.FileAttachNum_FileName(InitialDirectory, _title, PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(7930) /*.csv*/);
            save.DefaultExt = PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(7930) /*.csv*/;
            save.Filter = PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(7942) /*csv文件 (.csv)|*.csv*/;
            save.RestoreDirectory = true;
            // ShowDialog returns a nullable bool, so only an explicit false (Cancel) aborts here.
            if (save.ShowDialog() == false)
                return;

            FileInfo _File = new FileInfo(save.FileName);
            // The chosen folder is saved before the columns are checked, so a grid with no columns
            // still updates the remembered export path.
            Prilarix.Data.V3.Ellanix.DataManager.Methods.SetExportPathEvent(_File.DirectoryName);

            _FileName = save.FileName;
            List<ExGridDataColumn> _ColumnsList = new List<ExGridDataColumn>();

            List<ExGridDataColumn> jwColumns = datagrid.GetJwColumns();
            if (jwColumns == null || jwColumns.Count <= 0)
            {
                return;
            }
            // Only visible columns are exported, in grid order, and the operation column is always
            // left out, so header and data cells stay aligned by this one list.
            foreach (ExGridDataColumn column in jwColumns)
            {
                if (column.Visibility != Visibility.Visible)
                    continue;

                if (column.ColumnName == PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(45600) /* 操作 */)
                    continue;

                _ColumnsList.Add(column);
            }



            // The file work happens inside the MBusy callback, which supplies the CustomProgress
            // that ExportToFile reports to.
            Prilarix.Editor.BaiduSEM.Client.Controls.MBusy.Show(_title, PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(7974) /*执行异步任务中*/, (progress) =>
            {
                ExportToFile(datagrid, _title, _FileName, _Keys, _ColumnsList, progress, getExportConvertValue);
            });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ExportToFile(ExGridData datagrid, string title, string exportPath, List<Prilarix.Data.V3.SearchKey> _Keys, List<ExGridDataColumn> _ColumnsList, CustomProgress progress, Func<Prilarix.Data.V3.DataReaderItem, Prilarix.Data.V3.SqlColumn, object> getExportConvertValue)
        {
            FileInfo _File = new FileInfo(exportPath);
            // fileName is the name without its extension and is reused when numbered names are
            // needed for further chunks.
            var fileName = _File.Name.Replace(_File.Extension, "");
            var directoryName = _File.DirectoryName;
            int totalCount = _Keys.Count;
            int totalBatchCount = 0;
            // itemIndex and totalBatchCount count rows across all chunks and are never reset, so
            // progress and the final counts cover the whole selection rather than one file.
            progress.ReportProgress(0, totalCount);

            int itemIndex = 0;
            List<List<Prilarix.Data.V3.SearchKey>> list = new List<List<Prilarix.Data.V3.SearchKey>>();
            // Up to 1,000,000 keys give a single chunk that goes to the exact path the user
            // picked. For example, 1,200,000 keys exceed the limit and are handed to SplitByCount
            // with 1,000,000, producing several chunks and therefore several files.
            if (_Keys.Count <= 1000000)
            {
                list = new List<List<Prilarix.Data.V3.SearchKey>>() { _Keys };
            }
            else
            {
                list = Prilarix.Common.ListSplitHelper<Prilarix.Data.V3.SearchKey>.SplitByCount(_Keys, 1000000);
            }

            foreach (var item in list)
            {
                // A single chunk goes to the chosen file. With several, each chunk asks for a fresh
                // numbered name in the chosen folder, so later chunks do not overwrite the first file.
                string realFileName = (list.Count > 1) ? Prilarix.Common.FileHelper.FileAttachNum_FileName(directoryName, fileName, _File.Extension) : _File.Name;
                realFileName = System.IO.Path.Combine(directoryName, realFileName);
                // FileMode.Create replaces an existing file of that name. Text is written in
                // Encoding.Default with invariant culture, and the false argument lets the
                // CsvWriter dispose the writer when it is disposed.
                using (var fs = new FileStream(realFileName, FileMode.Create))
                using (StreamWriter sw = new StreamWriter(fs, Encoding.Default))
                using (var csv = new CsvWriter(sw, System.Globalization.CultureInfo.InvariantCulture, false))
                {
                    if (_ColumnsList == null || _ColumnsList.Count == 0) { return; }
                    //导出表头
                    foreach (ExGridDataColumn columnItem in _ColumnsList)
                    {
                        csv.WriteField(columnItem.ColumnTitle);
                    }
                    csv.NextRecord();
                    MSummaryRow itemSumRow = null;
                    // The grid's selection state and summary row are read through
                    // InvokeHelper.Invoke on the grid. A summary line is written only when
                    // IsSelectedAll is true, and a null or false value writes none.
                    Prilarix.Control.InvokeHelper.Invoke(datagrid, () =>
                    {
                        if (datagrid.IsSelectedAll.HasValue)
                        {
                            if (datagrid.IsSelectedAll.Value)
                            {
                                itemSumRow = datagrid.GetSummaryRow() as MSummaryRow;
                         
                            }
                        }
                    }, "");
                    // The summary line is written into every chunk file, right under its header.
                    if (itemSumRow != null)
                    {
                        bool isFirstColumn = true;
                        foreach (var columnItem in _ColumnsList)
                        {
                            // Each summary cell is looked up by the column's underlying SQL column
                            // name. The null-conditional chain yields a null name, and so an empty
                            // cell, when a grid column has no SqlColumn.
                            string itemCell = itemSumRow.GetPropertyValue(columnItem?.Column?.Column.Name)?.ToString();
                            if (isFirstColumn)
                            {
                                // A fixed prefix goes before the first summary cell, so that cell
                                // is never empty even when its value is null.
                                itemCell = PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(76220) + itemCell;
                                isFirstColumn = false;
                            }
                            if (string.IsNullOrEmpty(itemCell))
                            {
                                csv.WriteField(string.Empty);
                            }
                            else
                            {
                                csv.WriteField(itemCell);
                            }
                        }
                        csv.NextRecord();
                    }

                    // Rows are fetched for this chunk's keys only. The number of rows written may
                    // be lower than the number of keys, and that shortfall is what the completion
                    // call reports.
                    foreach (var itemRow in datagrid.GetDataRow(item.ToArray()))
                    {
                        itemIndex++;
                        totalBatchCount++;
                        foreach (ExGridDataColumn columnItem in _ColumnsList)
                        {
                            Prilarix.Data.V3.SqlColumn column = columnItem.Column;
                            if (column == null)
                            {
                                // Columns without a SqlColumn get one built from the column name,
                                // aliased to itself, so the converter always receives a column.
                                column = Prilarix.Data.V3.Column.To(columnItem.ColumnName).As(columnItem.ColumnName);
                            }
                            // With no converter supplied every data cell is written empty, while
                            // the header and summary lines are unaffected.
                            object value = getExportConvertValue == null ? null : getExportConvertValue.Invoke(itemRow, column);
                            if (value == null)
                            {
                                csv.WriteField(string.Empty);
                            }
                            else
                            {
                                csv.WriteField(value);
                            }

                        }
                        // Progress is reported after each row, using the running row count against
                        // the total number of selected keys.
                        progress.ReportProgress(itemIndex, totalCount, totalBatchCount);
                        csv.NextRecord();

                    }
                    continue;
                }
            }
            // With several chunks the completion points to the folder and its message includes the
            // number of files. With one chunk it points to the exact file path. The second count
            // is keys selected minus rows written.
            if (list.Count > 1)
            {
                progress.OnCompletedEvent(totalBatchCount, totalCount - totalBatchCount, directoryName, title, PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(76230) + list.Count.ToString() + PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(76246));
            }
            else
            {
                progress.OnCompletedEvent(totalBatchCount, totalCount - totalBatchCount, exportPath, title, PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(76258));
            }


        }

        /// <summary>
        /// Maps the values 0 to 3 to four fixed strings, and any other value returns an empty
        /// string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetPlat(int aPlat)
        {
            string rtn = "";
            switch (aPlat)
            {
                case 0:
                    rtn = PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6268);
                    break;
                case 1:
                    rtn = PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6276);
                    break;
                case 2:
                    rtn = PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6290);
                    break;
                case 3:
                    rtn = PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6304);
                    break;
            }
            return rtn;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetMatchType(int aPlat, string aMatchType)
        {
            return "";
        }

        /// <summary>
        /// 通用（子账户专用）否定词导入
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<MNegativeImport> NegativeImport(string aFilePath, out string[] aErrorInfo)
        {
            // An open failure and a parse failure both still return the list, and aErrorInfo stays
            // null only on full success.
            List<MNegativeImport> rtn = new List<MNegativeImport>();
            aErrorInfo = null;

            StreamReader reader = null;
            try
            {
                reader = new StreamReader(aFilePath, System.Text.Encoding.Default);
            }
            catch (Exception ex)
            {
                if (reader != null) { reader.Close(); }
                Prilarix.Editor.BaiduSEM.Client.ExConfig.GetLog().Error(PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(76272), ex);
                // When the file cannot be opened, the error info has two entries: a fixed message
                // and the exception text.
                aErrorInfo = new string[] { PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(76304), ex.Message };
                return rtn;
            }

            CsvReader csvReader = null;
            try
            {
                csvReader = new CsvReader(reader, System.Globalization.CultureInfo.InvariantCulture, false);
                // The first line of the file is read and then used as the header, so data starts
                // on the second line. Fields are read by position, not by header name.
                csvReader.Read();//头部不然要的，直接读取
                csvReader.ReadHeader();//读取标题
                while (csvReader.Read())
                {
                    MNegativeImport item = new MNegativeImport();
                    item.Plat = csvReader.GetField(0);
                    // Platform, account and plan are required, and a row missing any of them is
                    // dropped silently.
                    if (string.IsNullOrEmpty(item.Plat)) { continue; }
                    item.AccountName = csvReader.GetField(1);
                    if (string.IsNullOrEmpty(item.AccountName)) { continue; }
                    item.PlanName = csvReader.GetField(2);
                    if (string.IsNullOrEmpty(item.PlanName)) { continue; }
                    item.GroupName = csvReader.GetField(3);
                    if (string.IsNullOrEmpty(item.GroupName))
                    {
                        item.GroupName = PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(5338) /* 无 */;
                    }
                    item.NegativeStr = csvReader.GetField(4);
                    item.ExNegativeStr = csvReader.GetField(5);
                    // A row is dropped only when both negative-word fields are empty. If only one
                    // is empty, that one gets the placeholder, so a kept item always has both
                    // fields set.
                    if (string.IsNullOrEmpty(item.NegativeStr) && string.IsNullOrEmpty(item.ExNegativeStr))
                    {
                        continue;
                    }
                    if (string.IsNullOrEmpty(item.NegativeStr))
                    {
                        item.NegativeStr = PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(5338) /* 无 */;
                    }
                    else if (string.IsNullOrEmpty(item.ExNegativeStr))
                    {
                        item.ExNegativeStr = PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(5338) /* 无 */;
                    }
                    rtn.Add(item);
                }
            }
            catch (Exception ex)
            {
                Prilarix.Editor.BaiduSEM.Client.ExConfig.GetLog().Error(PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(76272), ex);
                // Rows parsed before the failure are still returned alongside this fixed two-part
                // error message.
                aErrorInfo = new string[] { PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(76320), PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(76336) };
                return rtn;
            }
            finally
            {
                // The StreamReader is closed in every outcome of parsing, including the early
                // return from the catch.
                if (reader != null) { reader.Close(); }
            }
            return rtn;
        }

        /// <summary>
        /// Maps four column names, including average CPC, to true, so a key lookup serves as a
        /// membership test for these names.
        /// </summary>
        public static readonly Dictionary<string, bool> DicRateName = new Dictionary<string, bool>()
        {
             { PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(14856) /* 平均 CPC*/, true },
             { PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(76362), true },
             { PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(76372), true },
             { PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(76382), true },
        };
    }
}
