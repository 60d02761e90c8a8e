/*
 * A WPF user control that lets the user pick a CSV file, reads only its header row and lists the
 * headers recognised for the current platform in a grid, where each column can be switched between
 * ignored and enabled. Choosing a file in button_Path_Click calls SetForm, which checks that the
 * file can be opened, detects its encoding, parses the header with CsvHelper and keeps names that
 * IsExists accepts for the platform returned by GetPlatformType. The rows live in m_DataList,
 * which the grid edits through Click_Ignore and Click_NoIgnore and which GetCsvColumns reads back.
 * GetPlatformType must be assigned before a file is loaded, or no rows are built.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Editor.SogouSEM.ImportExport.Import;
using Prilarix.ExControl;
using log4net;
using Microsoft.Win32;

namespace Prilarix.Editor.SogouSEM.Client.Controls
{
    /// <summary>
    /// Interaction logic for ImportCsv.xaml
    /// </summary>
    public partial class ImportCsv : UserControl
    {
        /// <summary>
        /// Emptied and refilled by every SetForm call and read by GetCsvColumns, so it holds the
        /// last loaded header plus any ignore choices made since.
        /// </summary>
        private ObservableCollection<ImportCsvColumn> m_DataList = new ObservableCollection<ImportCsvColumn>();
        /// <summary>
        /// Static, so every instance of the control shares the folder of the most recently chosen
        /// file as the dialog's starting directory.
        /// </summary>
        private static String paths;  // 为了某个功能而添加的静态全局变量

        /// <summary>
        /// Asked by SetForm for the platform whose column list filters the header; when unassigned,
        /// SetForm returns false without showing a message.
        /// </summary>
        public Func<EPlatform> GetPlatformType;

        public ImportCsv()
        {
            InitializeComponent();

            button_Path.Click += button_Path_Click;
            Button_Download.Click += button_Download_Click;
        }

        private void button_Download_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Shows the file dialog, remembers the folder, loads the header, and shows the path in the
        /// text box only when SetForm succeeds; any exception is logged and not shown to the user.
        /// </summary>
        private void button_Path_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                OpenFileDialog fileDialog = new OpenFileDialog();
                // With DereferenceLinks off, a chosen shortcut is returned as the shortcut's own
                // path rather than its target.
                fileDialog.DereferenceLinks = false;
                if (paths != null)
                {
                    fileDialog.InitialDirectory = paths;
                }
                else
                {
                    fileDialog.InitialDirectory = AppConfig.Method.GetOpenPathEvent(156);
                }
                
                fileDialog.DefaultExt = ".csv 导入";
                fileDialog.Filter = "csv 导入|*.csv";

                bool? result = fileDialog.ShowDialog();
                // A cancelled dialog returns here and leaves the current path, grid and remembered
                // folder unchanged.
                if (result == false)
                {
                    return;
                }
                // Removing the file name leaves the folder with its trailing separator, for
                // example "C:\data\a.csv" becomes "C:\data\".
                paths = fileDialog.FileName.Replace(fileDialog.SafeFileName, "");
                AppConfig.Method.SetOpenPathEvent(fileDialog.FileName, 0);
                if (SetForm(fileDialog.FileName))
                {
                    JwTextBox_Path.Text = fileDialog.FileName;
                }
                else
                {
                    JwTextBox_Path.Text = "";
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(ex);
            }
        }

        /// <summary>
        /// 忽略
        /// </summary>
        private void Click_Ignore(object sender, RoutedEventArgs e)
        {
            try
            {
                // The row acted on is the row whose button raised the event, or the grid's
                // selected item when the sender carries no row.
                ImportCsvColumn tmp = (sender as FrameworkElement)?.DataContext as ImportCsvColumn
                    ?? this.DataGrid_CsvColumn.SelectedItem as ImportCsvColumn;
                if (tmp == null)
                    return;

                // IsIgnore 1 is what excludes the row from GetCsvColumns; ImportStatus is only the
                // text shown in the grid.
                tmp.IsIgnore = 1;
                tmp.ImportStatus = "忽略";
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("ImportCsv_Main.Click_Ignore", ex);
            }
        }

        /// <summary>
        /// 启用
        /// </summary>
        private void Click_NoIgnore(object sender, RoutedEventArgs e)
        {
            try
            {
                ImportCsvColumn tmp = (sender as FrameworkElement)?.DataContext as ImportCsvColumn
                    ?? this.DataGrid_CsvColumn.SelectedItem as ImportCsvColumn;
                if (tmp == null)
                    return;

                // Restores the row so GetCsvColumns returns its column name again.
                tmp.IsIgnore = 0;
                tmp.ImportStatus = "启用";
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("ImportCsv_Main.Click_NoIgnore", ex);
            }
        }

        /// <summary>
        /// Rebuilds the grid from the header of the file at path and returns false when the path is
        /// empty, the file cannot be opened, no platform is available or parsing throws; a missing
        /// or empty header still returns true with no rows.
        /// </summary>
        private bool SetForm(string path)
        {
            try
            {
                // The grid is detached and the list emptied first, so every early return below
                // leaves no rows from the previous file.
                DataGrid_CsvColumn.ItemsSource = null;
                m_DataList.Clear();
                SetEventMessage("");
                if (string.IsNullOrEmpty(path))
                {
                    SetEventMessage("请先选择cvs文件");
                    return false;
                }

                try
                {
                    // FileStream's default sharing allows only other readers, so this open fails
                    // while another program holds the file for writing, and the user is told to
                    // close it.
                    using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
                    {
                    }
                }
                catch (Exception ex)
                {
                    SetEventMessage("文件被打开，请先关闭文件\r\n" + ex.Message);
                    return false;
                }

                // Encoding.Default is replaced by the encoding that FileHelper.GetFileType
                // reports, and both readers below use it.
                Encoding fileType = Encoding.Default;

                fileType = FileHelper.GetFileType(path);

                string ff = "";
                using (System.IO.StreamReader sr = new System.IO.StreamReader(path, fileType))
                {
                    ff = sr.ReadLine();
                }

                EPlatform? platform = GetPlatformType?.Invoke();
                if (platform == null)
                    return false;
                Dictionary<string, string> dictTmep = new Dictionary<string, string>();

                using (System.IO.StreamReader sr = new System.IO.StreamReader(path, fileType))
                {
                    // CsvHelper needs Read before ReadHeader, so the first record is taken as the
                    // header and no data rows are read.
                    using (CsvHelper.CsvReader csv = new CsvHelper.CsvReader(sr, CsvConfig.GetConfig("import")))
                    {
                        csv.Read();
                        csv.ReadHeader();
                        string[] strHeader = csv.HeaderRecord;
                        // An empty header returns true with the grid still detached and m_DataList
                        // empty.
                        if (strHeader == null || strHeader.Length == 0)
                            return true;

                        foreach (var it in strHeader)
                        {
                            // The trimmed name is both looked up and stored, so surrounding spaces
                            // in the file do not stop a match.
                            var key = it.Trim();
                            if (string.IsNullOrEmpty(key))
                                continue;

                            // Headers unknown to the chosen platform are dropped silently rather
                            // than listed.
                            if (!IsExists(platform.Value, key))
                            {
                                continue;
                            }

                            // Only the first occurrence of a repeated header is kept.
                            if (dictTmep.ContainsKey(key))
                                continue;

                            //匹配搜索量
                            if (platform == EPlatform.HuiChuan)
                            {
                                if (key.StartsWith("搜索量(七日均值)"))
                                {
                                    string s1 = key.Replace("搜索量(七日均值)", "搜索量(三日均值)");
                                    key = key + "," + s1 + ",";
                                }
                                if (key.StartsWith("搜索量(三日均值)"))
                                {
                                    string s1 = key.Replace("搜索量(三日均值)", "搜索量(七日均值)");
                                    key = key + "," + s1 + ",";
                                }
                                if (key.StartsWith("搜索量(三日均值)"))
                                {
                                    string s1 = key.Replace("搜索量(三日均值)", "搜索量(七日均值)");
                                    key = key + "," + s1 + ",";
                                }
                                if (key.StartsWith("搜索量(七日均值)"))
                                {
                                    string s1 = key.Replace("搜索量(七日均值)", "搜索量(三日均值)");
                                    key = key + "," + s1 + ",";
                                }
                            }


                            // Every new row starts enabled and not ignored, so by default all
                            // recognised columns are imported.
                            ImportCsvColumn item = new ImportCsvColumn();
                            item.Column = key;
                            item.ImportStatus = "启用";
                            item.IsEnable = 1;
                            item.IsIgnore = 0;

                            m_DataList.Add(item);
                            dictTmep[key] = key;
                        }

                        // The grid is bound once, after all headers have been processed.
                        DataGrid_CsvColumn.SetDataSource(m_DataList, JwDataGridConditionType.Normal);
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("SetForm", ex);
                return false;
            }
        }

        /// <summary>
        /// An empty message hides the text block and a non-empty one shows it; the update runs
        /// through InvokeHelper.Invoke and exceptions are logged.
        /// </summary>
        private void SetEventMessage(string message)
        {
            try
            {
                InvokeHelper.Invoke(() =>
                {
                    if (string.IsNullOrEmpty(message))
                    {
                        TextBlock_Message.Visibility = Visibility.Collapsed;
                        TextBlock_Message.Text = "";
                        return;
                    }
                    TextBlock_Message.Visibility = Visibility.Visible;
                    TextBlock_Message.Text = message;
                });
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("SaveWorkspaceUI", ex);
            }
        }

        /// <summary>
        /// 判断列是否是对应平台的导入列
        /// </summary>
        /// <param name="platform">平台</param>
        /// <param name="column">列名称</param>
        /// <returns></returns>
        private bool IsExists(EPlatform platform, string column)
        {
            if (string.IsNullOrEmpty(column))
                return false;
            switch (platform)
            {
                case EPlatform.QH360:
                    {
                        if (ImportColumnSource.QH360Column.ContainsKey(column))
                            return true;
                    }
                    break;
                case EPlatform.Baidu:
                    {
                        if (ImportColumnSource.BaiduColumn.ContainsKey(column))
                            return true;
                    }
                    break;
                case EPlatform.Velsalix:
                    {
                        if (ImportColumnSource.VelsalixColumn.ContainsKey(column))
                            return true;
                    }
                    break;
                case EPlatform.Sogou:
                    {
                        if (ImportColumnSource.SogouColumn.ContainsKey(column))
                            return true;
                    }
                    break;
                case EPlatform.HuiChuan:
                    {
                        if (ImportColumnSource.HuiChuanColumn.ContainsKey(column))
                            return true;
                    }
                    break;
            }

            return false;
        }


        /// <summary>
        /// 清空路径
        /// </summary>
        public void ClearPath()
        {
            // Only the text box and the grid are cleared; m_DataList keeps its rows, so
            // GetCsvColumns returns the previous columns until SetForm runs again.
            JwTextBox_Path.Text = null;
            this.DataGrid_CsvColumn.SetDataSource(null, JwDataGridConditionType.Normal);
        }

        /// <summary>
        /// 根据路径更新列
        /// </summary>
        public void UpdateColumnSource()
        {
            // Reloading rebuilds every row, so earlier ignore choices are lost; the result of
            // SetForm is discarded and the text box keeps the path even if loading fails.
            var path = JwTextBox_Path.Text;
            if (!string.IsNullOrEmpty(path))
            {
                SetForm(path);
            }
        }

        /// <summary>
        /// 输出路径
        /// </summary>
        /// <returns></returns>
        public string GetPath()
        {
            string path = "";
            try
            {
                // The text is read inside InvokeHelper.Invoke; if it throws, the error is logged
                // and an empty string is returned.
                InvokeHelper.Invoke(() =>
                {
                    path = JwTextBox_Path.Text.Trim();
                });
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(ex);
            }

            return path;
        }

        /// <summary>
        /// 输出导入列
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> GetCsvColumns()
        {
            // Collects the enabled rows' names cut at the first '(', for example "点击量(次)" becomes
            // "点击量", with key and value equal so repeated names collapse to one entry; returns
            // null when no column is enabled or on error, so callers must check for null.
            try
            {
                Dictionary<string, string> dist = new Dictionary<string, string>();
                foreach (var it in this.m_DataList)
                {
                    if (it.IsIgnore == 0)
                    {
                        string col = it.Column.Split('(')[0];
                        dist[col] = col;
                    }
                }
                if (dist.Count > 0)
                    return dist;
                return null;
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("ImportCsv.GetCsvColumns", ex);
                return null;
            }
        }
    }

    /// <summary>
    /// 导入列
    /// </summary>
    public class ImportCsvColumn : ExGridDataItem
    {
        private string m_Column;
        private string m_ImportStatus;
        private int m_IsIgnore;
        private int m_IsEnable;
        private string m_ID;

        /// <summary>
        /// The grid identifies rows by ID instead of by column name.
        /// </summary>
        public override string GetKey()
        {
            return ID;
        }
        /// <summary>
        /// Created on first access with MyGuid.NewGuid and then kept for the life of the row.
        /// </summary>
        public string ID { get { return m_ID ?? (m_ID = MyGuid.NewGuid()); } }
        /// <summary>
        /// 属性名称
        /// </summary>
        public string Column
        {
            get { return m_Column; }
            set
            {
                m_Column = value;
                NotifyPropertyChanged("Column");
            }
        }
        /// <summary>
        /// 导入状态
        /// </summary>
        public string ImportStatus
        {
            get { return m_ImportStatus; }
            set
            {
                m_ImportStatus = value;
                NotifyPropertyChanged("ImportStatus");
            }
        }
        /// <summary>
        /// 是否忽略
        /// 0 导入
        /// 1 忽略
        /// </summary>
        public int IsIgnore
        {
            get { return m_IsIgnore; }
            set
            {
                m_IsIgnore = value;
                NotifyPropertyChanged("IsIgnore");
            }
        }
        /// <summary>
        /// 是否没有打√
        /// </summary>
        public int IsEnable
        {
            get { return m_IsEnable; }
            set
            {
                m_IsEnable = value;
                NotifyPropertyChanged("IsEnable");
            }
        }
    }
}
