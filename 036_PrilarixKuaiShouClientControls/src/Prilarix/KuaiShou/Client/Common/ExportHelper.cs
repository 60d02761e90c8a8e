/*
 * Exports the rows a user selected in an ExGridData to CSV. The public Export gets the selected
 * keys, asks for a save path through a dialog and keeps the grid's visible columns, then runs the
 * private Export inside a progress window. The private Export splits the keys above a threshold
 * into several files, writes the column titles once per file, and fills each cell through the
 * caller's converter. The remembered export directory is read before the dialog and updated
 * afterwards, so the next export opens in the last folder used.
 */
using CsvHelper;
using CsvHelper.TypeConversion;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
using Prilarix.KuaiShou.Client.Controls;
using QuaveNor.Models;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Controls;
using DataTable = System.Data.DataTable;


namespace Prilarix.KuaiShou.Client.Common
{
    public class ExportHelper
    {
        /// <summary>
        /// 未支持导出
        /// </summary>
        public static readonly Dictionary<string, bool> DicRateName = new Dictionary<string, bool>()
        {
            {"快手优米" ,true},
            {"京东超市自营↳招商严选",true},
            {"京东超市招商严选" ,true},
            {"淘宝教育↳招商严选(LEO)",true},
            {"淘宝教育↳招商严选专用",true},
            {"私域流量京选新人版" ,true},
            {"私域推广京选新人专属",true},
            {"私域流量京选新人版(Suo2)",true},
            {"多多进宝二合一",true},
            {"电磁精品联盟",true},
            {"淘宝爆款选品不坏版",true},
            {"拼多多推广双佣版(Ido)",true},
            {"京喜导购-小黑板-新服务商1倍",true},
            {"私域流量京选新人版↳淘宝部分出单订单",true},
            {"京喜导购嫁接↳京喜新人优惠券",true},
            {"京喜快手长期合作专区-拼购",true},
            {"京喜内容达人专区",true},
            {"京喜双人拼购专区",true},
            {"京喜导购嫁接↳京喜新人选品库",true},
            {"京喜导购嫁接↳京喜内容达人挂链专区",true}
        };
        /// <summary>
        /// Checks run in a fixed order so that nothing is written when a step fails: first the
        /// selection, then the dialog, then the columns. The work itself is handed to the progress
        /// window.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Export(ExGridData datagrid, string _title, Func<DataReaderItem, SqlColumn, object> getExportConvertValue)
        {
            var _Keys = datagrid.GetSelectedKeys();
            // With nothing selected the user sees a tip and no dialog opens.
            if (_Keys == null || _Keys.Count == 0)
            {
                JwMessageBox.Show(Constant.tipSelectRow);

                return;
            }

             string exportPath = DataManager.Methods.GetExportPathEvent();
            string _FileName = string.Empty;

            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.InitialDirectory = exportPath;
            saveFileDialog.FileName = MyFileHelper.FullfileNameAttachNum(exportPath, _title, ".csv");
            saveFileDialog.DefaultExt = ".csv";
            saveFileDialog.Filter = "CSV文件|*.csv";
            saveFileDialog.RestoreDirectory = true;
            // The method returns only when ShowDialog gives false. Otherwise the chosen folder
            // becomes the default path for the next export.
            if (saveFileDialog.ShowDialog() == false) { return; }
            var ifileinfo = new FileInfo(saveFileDialog.FileName);
            DataManager.Methods.SetExportPathEvent(ifileinfo.DirectoryName);
            _FileName = saveFileDialog.FileName;

            var _ColumnsList = new List<ExGridDataColumn>();


            var columns = datagrid.GetJwColumns();
            if (columns == null || columns.Count <= 0) return;
            foreach (ExGridDataColumn item in columns)
            {
                // Hidden columns and the ThirdUserName column are left out. The rest keep the
                // grid's column order, which is the order of the CSV header and of every row.
                if (item.Visibility == System.Windows.Visibility.Visible && item.ColumnName != "ThirdUserName")
                {
                    _ColumnsList.Add(item);
                }
            }

            ClientHelper.ShowCustomProgress(_title, "正在导出数据时，不要停止软件使用，打开的通知软件、弹窗可能导致数据量过大时，导出用时过长；点取消按钮可以取消导出，但文件会包含已经生成的数据。", (progress) =>
            {
                Export(datagrid, _title, _FileName, _Keys, _ColumnsList, progress, getExportConvertValue);
            });
        }

        /// <summary>
        /// The row counters n and j are never reset between chunks, so progress and the final count
        /// cover all the selected keys, not each file.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void Export(ExGridData datagrid, string title, string fileName, List<SearchKey> keys, List<ExGridDataColumn> columns, CustomProgress progress, Func<DataReaderItem, SqlColumn, object> getExportConvertValue)
        {
            var fileInfo = new FileInfo(fileName);
            // This yields the base name without its extension, which is used to number the chunk
            // files.
            var name = fileInfo.Name.Replace(fileInfo.Extension, "");
            var path = fileInfo.DirectoryName;
            int sum = keys.Count;
            int j = 0;
            progress.ReportProgress(0, sum);
            int n = 0;
            List<List<SearchKey>> eSplist = new List<List<SearchKey>>();
            // Exactly 1,000,000 keys stay in one chunk and go to the chosen file. At 1,000,001
            // keys the list is split and several files are written.
            if (keys.Count <= 1000000)
            {
                eSplist = new List<List<SearchKey>>() { keys };
            }
            else
            {
                eSplist = ListSplitHelper<SearchKey>.SplitByCount(keys, 1000000);
            }
            foreach (var item in eSplist)
            {
                // A single chunk uses the chosen name. With several chunks each gets a file name
                // made from the base name, so they go to separate files rather than one.
                string newFileName = eSplist.Count > 1 ? MyFileHelper.FullfileNameAttachNum(path, name, fileInfo.Extension) : fileName;
                var str2 = Path.Combine(path, newFileName);
                using (var fileStream = new FileStream(str2, FileMode.Create))
                {
                    // Encoding.Default sets the CSV's byte encoding, so its bytes depend on the
                    // platform the program runs on.
                    using (StreamWriter streamWriter = new StreamWriter(fileStream, Encoding.Default))
                    {
                        using (CsvWriter csvWriter = new CsvWriter(streamWriter, CultureInfo.InvariantCulture, false))
                        {
                            #region 表头标题
                            if (columns == null || columns.Count == 0) return;
                            foreach (ExGridDataColumn item2 in columns)
                            {
                                csvWriter.WriteField(item2.ColumnTitle);
                            }
                            //写入标题行的换行符
                            csvWriter.NextRecord();
                            #endregion

                            // This fetches only the rows for the current chunk's keys. They are
                            // written in the order the grid returns them.
                            var Rs = datagrid.GetDataRow(item.ToArray());
                            foreach (DataReaderItem dr in Rs)
                            {
                                n++;
                                j++;
                                foreach (ExGridDataColumn item3dept in columns)
                                {
                                    // When a column has no SqlColumn, one is built from its
                                    // ColumnName and aliased to the same name. The converter then
                                    // always gets a column to look up.
                                    var r4 = item3dept.Column ?? Prilarix.Data.V3.Column.To(item3dept.ColumnName).As(item3dept.ColumnName);
                                    object convertValue = null;

                                    if (getExportConvertValue != null)
                                    {
                                        convertValue = getExportConvertValue(dr, r4);
                                    }


                                    // A missing converter or a null converted value writes an
                                    // empty field. This keeps later cells under the right headers.
                                    if (convertValue == null)
                                    {
                                        csvWriter.WriteField(String.Empty);
                                        continue;
                                    }

                                    if (convertValue != null)
                                    {
                                        csvWriter.WriteField(convertValue);
                                    }
                                }
                                // Progress is reported after each row, before the record ends,
                                // with j as the running total across files.
                                progress.ReportProgress(n, sum, j);
                                csvWriter.NextRecord();

                            }
                        }
                    }
                }
            }
            // The tracking call runs once after every chunk is written. Its returned task is not
            // awaited.
            Prilarix.KuaiShou.TrackingManager.ClickAsync(ETrackCode.ExportOrder, 1012000L, "导出订单数据", "优化功能体验、可直接发送给小助理");

            if (eSplist.Count > 1)
            {
                // With several files, Finish gets the folder instead of one file. The second
                // argument is the number of keys minus the rows written, so it is zero when every
                // key gave a row.
                progress.Finish(j, sum - j, path, title, "导出已完成,共计导出" + eSplist.Count.ToString() + "个文件");
            }
            else
            {
                progress.Finish(j, sum - j, fileName, title, "导出已完成");
            }

        }
    }

}
