/*
 * Lets the user choose a CSV file, reads only its header row, and lists in a grid the header names
 * the current platform supports, where each one can be ignored or restored. A second button writes
 * a header-only CSV template whose columns come from a template chosen in a popup. Init_CsvColumn
 * is the shared step: the browse handler and UpdateColumnSource both call it, and it refills
 * listSource, which the ignore handlers edit and GetCsvColumns reads. The host must assign
 * GetPlatformType before a file is read, or no columns are listed. GetPath and GetCsvColumns hand
 * the chosen path and the non-ignored column names back to the host.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.Login.V4;
using static QuaveNor.User;
using Prilarix.Editor.BaiduSEM.Client.Common;
using Prilarix.Editor.BaiduSEM.Client.Config;
using Prilarix.Editor.BaiduSEM.Client.Controls.Progress;
using Prilarix.Editor.BaiduSEM.ImportExport.Import;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Threading;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// ImportCsv.xaml 的交互逻辑
    /// </summary>
    public partial class ImportCsv : UserControl
    {
        #region Variable
        /// <summary>
        /// Rows bound to DataGrid_CsvColumn. Init_CsvColumn clears and refills it on every header
        /// read, and each row's IsIgnore flag decides whether GetCsvColumns returns that column.
        /// </summary>
        private ObservableCollection<ImportCsvColumn> listSource;
        /// <summary>
        /// Supplied by the host. Init_CsvColumn calls it on each read and returns false when it is
        /// unset, so the platform it returns decides which header names are accepted.
        /// </summary>
        public Func<Prilarix.Common.EPlatform> GetPlatformType;
        #endregion


        #region Constructor

        /// <summary>
        /// constructor
        /// </summary>
        public ImportCsv()
        {
            // Created before InitializeComponent and Init, so it already exists when the handlers
            // and Init_CsvColumn use it.
            listSource = new ObservableCollection<ImportCsvColumn>();
            InitializeComponent();

            //绑定事件
            Init();
        }

        #endregion

        #region 初始化

        private void Init()
        {
            button_Path.Click += button_Path_Click;
            Button_Download.Click += Button_Download_Click;
        }

        /// <summary>
        ///下载 Button_Download_Click 
        /// </summary>
        private void Button_Download_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                // The popup returns false when cancelled, which ends the download. Otherwise
                // win.Result.Data is the template key used both for the column lookup and for the
                // file name.
                ImportTemplate win = new ImportTemplate();
                if (ShellWindow.PopupShowDialog("导入模板选择", win, Window.GetWindow(this)) == false)
                {
                    return;
                }

                // Only the AsName of each template column is used, and it becomes a header cell in
                // the written file.
                var sqlColumns = Prilarix.Editor.BaiduSEM.Client.Common.CommonDataSource.GetLocalMaterialTemplate(win.Result.Data);

                List<String> AsNameList = new List<string>();
                List<String> defaults = new List<string>();
                // Keeps the first occurrence of each AsName in template order, so the names [A, B,
                // A] give the header A,B.
                foreach (var col in sqlColumns)
                {
                    //表头去重
                    if (!AsNameList.Contains(col.AsName))
                    {
                        AsNameList.Add(col.AsName);

                    }
                }

                var dir = AppConfig.Method.GetExportPathEvent();

                //参数写入
                string _FileName = string.Empty;
                Microsoft.Win32.SaveFileDialog saveFileDialog = new Microsoft.Win32.SaveFileDialog();
                saveFileDialog.InitialDirectory = dir;
                string _filename = string.Empty;
                // The key is compared in lower case. "pc" and any value not listed fall to the
                // default PC file name.
                switch (win.Result.Data.ToString().ToLower())
                {
                    case "report":
                        _filename = "素材导入模板（百科-报告）";
                        break;
                    case "product":
                        _filename = "素材导入模板（百科-产品）";
                        break;
                    case "qa":
                        _filename = "素材导入模板（百科-问答）";
                        break;
                    case "pc":
                    default:
                        _filename = "素材导入模板（PC）";
                        break;
                }
                // The chosen base name plus a fixed suffix is passed with the folder and extension
                // to FileHelper.FileAttachNum_FileName, which builds the suggested file name.
                saveFileDialog.FileName = FileHelper.FileAttachNum_FileName(dir, _filename + "导入模板选择", ".csv");
                saveFileDialog.DefaultExt = ".csv";
                saveFileDialog.Filter = "CSV文件 (*.csv)|*.csv|所有文件|*.*";
                saveFileDialog.RestoreDirectory = true;
                var dialog = saveFileDialog.ShowDialog();
                if (dialog == false)
                {
                    return;
                }

                System.IO.FileInfo f = new System.IO.FileInfo(saveFileDialog.FileName);

                // Remembers the folder of the saved file so the next export dialog opens there.
                AppConfig.Method.SetExportPathEvent(f.DirectoryName);

                _FileName = saveFileDialog.FileName;

                //CSV导出

                string _title = "下载素材导入模板";

                // The file is written inside the callback given to CommonDataSource.Progress, so
                // the work runs under the progress display titled _title.
                Prilarix.Editor.BaiduSEM.Client.Common.CommonDataSource.Progress(_title, "正在填充下载模板数据项，请稍后...", (progress) =>
                {

                    // FileMode.Create replaces any existing file at the chosen path.
                    using (FileStream outputStreamtemp = new FileStream(_FileName, FileMode.Create))
                    {
                        // The template is written in Encoding.Default, the platform's default
                        // encoding, rather than UTF-8.
                        using (StreamWriter w = new StreamWriter(outputStreamtemp, System.Text.Encoding.Default))
                        {
                            using (var csv = new CsvHelper.CsvWriter(w, CSVConfig.GetConfig(",")))
                            {
                                // With no header names, the callback returns before
                                // FinishAndClose, which leaves behind the empty file that
                                // FileMode.Create has already made.
                                if (AsNameList == null || AsNameList.Count == 0)
                                {
                                    return;
                                }
                                foreach (string asName in AsNameList)
                                {
                                    csv.WriteField(asName);
                                }
                                // Ends the header row.
                                csv.NextRecord();
                                foreach (string value in defaults)
                                {
                                    csv.WriteField(value);
                                }

                            }
                        }
                    }

                    // Reports completion with the saved path and the dialog title.
                    progress.FinishAndClose(1, 0, _FileName, _title, "模板下载完成");
                    return;
                });

        
            }
            catch (Exception exception)
            {

                // Any failure, including a file that cannot be written, is only logged and no
                // message is shown to the user.
                Log4JHelper.Logger.Error("下载素材模板时", exception);

            }
        }
        #endregion

        #region 按钮事件

        private void button_Path_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Microsoft.Win32.OpenFileDialog dialog = new Microsoft.Win32.OpenFileDialog();
                // With DereferenceLinks false, picking a shortcut returns the path of the shortcut
                // file itself, not the path of its target.
                dialog.DereferenceLinks = false;
                // Slot 0 of the stored open paths is shared by this dialog and SetOpenPathEvent
                // below.
                dialog.InitialDirectory = AppConfig.Method.GetOpenPathEvent(0);
                dialog.DefaultExt = ".csv";
                dialog.Filter = "CSV文件 (*.csv)|*.csv|所有文件|*.*";
                var result = dialog.ShowDialog();
                if (result == false)
                {
                    return;
                }
                // The folder is remembered even if the header read that follows fails.
                AppConfig.Method.SetOpenPathEvent(dialog.FileName, 0);
                //根据选择的文件初始化列表
                if (Init_CsvColumn(dialog.FileName))
                {
                    // The path stays in the text box only when the read succeeds. Clearing it on
                    // failure means GetPath and UpdateColumnSource then see no file.
                    JwTextBox_Path.Text = dialog.FileName;
                }
                else
                {
                    JwTextBox_Path.Text = "";
                }

            }
            catch (Exception exception)
            {

                Log4JHelper.Logger.Error(exception);

            }
        }



        /// <summary>
        /// 屏蔽忽略
        /// </summary>
        private void ignore_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Does nothing when no row is selected.
                if (DataGrid_CsvColumn.SelectedItem == null)
                {
                    return;
                }

                // The as cast yields null for any selected item that is not an ImportCsvColumn,
                // and the check below then returns.
                ImportCsvColumn row = DataGrid_CsvColumn.SelectedItem as ImportCsvColumn;

                if (row == null)
                {
                    return;
                }

                // IsIgnore 1 keeps the column out of GetCsvColumns. ImportStatus is only the
                // status text shown in the grid.
                row.IsIgnore = 1;
                row.ImportStatus = "屏蔽";


            }
            catch (Exception exception)
            {

                Log4JHelper.Logger.Error("导入素材", exception);

            }
        }

        /// <summary>
        /// 取消屏蔽
        /// </summary>
        private void cancel_ignore_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (DataGrid_CsvColumn.SelectedItem == null)
                {
                    return;
                }

                ImportCsvColumn row = DataGrid_CsvColumn.SelectedItem as ImportCsvColumn;

                if (row == null)
                {
                    return;
                }

                // Resets the row to the same values Init_CsvColumn gives new rows, so the column
                // is returned by GetCsvColumns again.
                row.IsIgnore = 0;
                row.ImportStatus = "正常";
            }
            catch (Exception exception)
            {

                Log4JHelper.Logger.Error("导入素材", exception);

            }
        }

        #endregion


        #region  公共方法

        /// <summary>
        /// 读取指定的CSV文件的表头信息
        /// </summary>
        /// <param name="csvPath"></param>
        /// <returns></returns>
        private bool Init_CsvColumn(string csvPath)
        {
            try
            {
                // The grid is unbound here and bound again only by SetDataSource below, so every
                // early return leaves it empty.
                DataGrid_CsvColumn.ItemsSource = null;
                listSource.Clear();

                SetMessage("");



                //文件判空，文件是否存在
                if (string.IsNullOrEmpty(csvPath))
                {
                    SetMessage("未选择CSV文件");
                    return false;
                }


                //判断文件是否已经打开或者被占用
                try
                {
                    // Opens the file read-only and closes it at once as a probe. A file that is
                    // locked or missing throws here, and the exception text is shown in the
                    // message block.
                    using (FileStream outputStreamtemp = new FileStream(csvPath, FileMode.Open, FileAccess.Read))
                    {
                    }
                }
                catch (Exception ex)
                {
                    SetMessage("文件无法打开：" + ex.Message);
                    return false;
                }



                //读取标题
                System.Text.Encoding encodefile = System.Text.Encoding.Default;
                // The encoding comes from FileHelper.GetFileType, and both reads below use that
                // same encoding.
                encodefile = FileHelper.GetFileType(csvPath);

                string sourceCode = "";
                using (var reader = new StreamReader(csvPath, encodefile))
                {
                    // Only the first line is read, to pick the delimiter. An empty file gives
                    // null, Contains then throws, and the outer catch returns false.
                    sourceCode = reader.ReadLine();
                }
                string _Delimiter = ",";
                // Any tab in the first line selects tab-separated parsing, so "Keyword\tUnit" is
                // read with a tab delimiter and "Keyword,Unit" with a comma.
                if (sourceCode.Contains("\t"))
                {
                    _Delimiter = "\t";
                }
                else
                {
                    _Delimiter = ",";
                }

                var platformType = GetPlatformType?.Invoke();

                // Returns false without setting a message, so the caller clears the path.
                if (platformType == null)
                {
                    return false;
                }


                // Records the names already added so that each header is listed only once.
                Dictionary<String, String> titleset = new Dictionary<string, string>();
                //此处读取逻辑效率较高，支持的条数较多
                CsvHelper.Configuration.CsvConfiguration configuration = new CsvHelper.Configuration.CsvConfiguration(System.Globalization.CultureInfo.InvariantCulture)
                {
                    ReadingExceptionOccurred = CsvImportHelper.ReadingExceptionCallback,
                    HasHeaderRecord = true,
                    Delimiter = _Delimiter,
                };

                using (var reader = new StreamReader(csvPath, encodefile))
                {
                    using (var csv = new CsvHelper.CsvReader(reader, configuration))
                    {

                        // CsvHelper needs Read before ReadHeader, and HeaderRecord is filled only
                        // after both calls.
                        csv.Read();
                        csv.ReadHeader();

                        var headers = csv.HeaderRecord;

                        //如果头部，则返回
                        if (headers == null || headers.Length == 0)
                        {
                            // A file with no header cells counts as success, but the grid stays
                            // unbound and listSource stays empty.
                            return true;
                        }

                        foreach (string str in headers)
                        {
                            // Names are trimmed before the support check and the duplicate check,
                            // so " Keyword" and "Keyword" count as one, and the first one read is
                            // kept.
                            string str1 = str.Trim();
                            if (!string.IsNullOrEmpty(str1) && this.IsSupplementSupportColumn(platformType.Value, str1) && !titleset.ContainsKey(str1))
                            {
                                ImportCsvColumn item = new ImportCsvColumn();
                                item.Column = str1;
                                item.ImportStatus = "正常";
                                item.IsEnable = 1;
                                item.IsIgnore = 0;
                                listSource.Add(item);
                                titleset[str1] = str1;
                            }
                        }

                        // Binds the refilled collection to the grid. This is the only point where
                        // the grid is bound again after being cleared above.
                        DataGrid_CsvColumn.SetDataSource(listSource);

                    }
                }
                return true;
            }
            catch (Exception exception)
            {
                // Any parse or read error ends in false, which the browse handler turns into an
                // empty path.
                Log4JHelper.Logger.Error("读取指定的CSV文件的表头信息", exception);
                return false;
            }
        }

        /// <summary>
        /// 更新消息提示
        /// </summary>
        /// <param name="text"></param>
        private void SetMessage(string text)
        {
            Action action = () =>
            {
                // An empty or null text hides the message block instead of showing blank space.
                if (string.IsNullOrEmpty(text))
                {
                    this.TextBlock_Message.Visibility = Visibility.Collapsed;
                    this.TextBlock_Message.Text = "";
                }
                else
                {
                    this.TextBlock_Message.Visibility = Visibility.Visible;
                    this.TextBlock_Message.Text = text;
                }
            };
            try
            {
                // The update is run through InvokeHelper.Invoke, and any exception it raises is
                // logged, not rethrown.
                InvokeHelper.Invoke(action);
            }
            catch (Exception exception)
            {

                Log4JHelper.Logger.Error("更新消息提示", exception);

            }
        }


        /// <summary>
        /// 判断某列是否为补充素材支持的列
        /// </summary>
        /// <param name="platformType"></param>
        /// <param name="column"></param>
        /// <returns></returns>
        private bool IsSupplementSupportColumn(Prilarix.Common.EPlatform platformType, string column)
        {
            if (string.IsNullOrEmpty(column))
            {
                return false;
            }

            // A platform outside these four cases falls through to false, so every header is
            // rejected.
            switch (platformType)
            {
                case Prilarix.Common.EPlatform.Q360:
                    // Matching is by key lookup in the column dictionary of the platform.
                    if (ImportColumnSource.QH360Column.ContainsKey(column))
                    {
                        return true;
                    }
                    break;
                case Prilarix.Common.EPlatform.Baidu:
                    if (ImportColumnSource.BaiduColumn.ContainsKey(column))
                    {
                        return true;
                    }
                    break;
                case Prilarix.Common.EPlatform.Huichuan:
                    if (ImportColumnSource.HuichuanColumn.ContainsKey(column))
                    {
                        return true;
                    }
                    break;
                case Prilarix.Common.EPlatform.Sogou:
                    if (ImportColumnSource.SogouColumn.ContainsKey(column))
                    {
                        return true;
                    }
                    break;
            }

            return false;
        }


        /// <summary>
        /// 根据平台更新素材源数据
        /// </summary>
        public void UpdateColumnSource()
        {
            // Reads the text box directly, while GetPath goes through InvokeHelper.
            string path = JwTextBox_Path.Text;


            if (!string.IsNullOrEmpty(path))
            {
                // The result is ignored. The path text stays even if this read fails, while the
                // browse handler clears it.
                Init_CsvColumn(path);

            }

        }


        /// <summary>
        /// GetPath
        /// </summary>
        public string GetPath()
        {
            string path = "";
            // The path is trimmed. If the invoke throws, the empty string set above is returned.
            Action action = () => { path = JwTextBox_Path.Text.Trim(); };
            try
            {
                InvokeHelper.Invoke(action);
            }
            catch (Exception exception)
            {

                Log4JHelper.Logger.Error(exception);

            }
            return path;
        }

        /// <summary>
        /// 返回绑定的CSV表头列
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> GetCsvColumns()
        {
            try
            {

                //获取绑定的列表数据
                Dictionary<String, String> columns = new Dictionary<string, string>();

                foreach (var data in listSource)
                {


                    // Only rows with IsIgnore exactly 0 are included.
                    if (data.IsIgnore == 0)
                    {
                        // Key and value are both the column name. Init_CsvColumn already removed
                        // duplicates, so each name appears once.
                        columns[data.Column] = data.Column;
                    }
                }

                if (columns.Count > 0)
                {
                    return columns;
                }


                // Returns null, not an empty dictionary, when no file is loaded or every column is
                // ignored.
                return null;
            }
            catch (Exception exception)
            {
                Log4JHelper.Logger.Error("返回绑定的CSV表头列", exception);

                return null;
            }
        }
        #endregion


    }


    /// <summary>
    /// ImportCsvColumn
    /// <para>
    /// <b>Inherits from <see cref="ExGridDataItem"/>.</b>
    /// </para>
    /// </summary>
    public class ImportCsvColumn : Prilarix.ExControl.ExGridDataItem
    {
        public override string GetKey()
        {
            // The grid item key is the lazily created ID, not the column name.
            return ID;
        }

        /// <summary>
        /// 唯一ID
        /// </summary>
        public string ID
        {
            // The ID is generated on the first read and then kept, so the key of a row stays the
            // same for its whole life.
            get { return id ?? (id = MyGuid.NewGuid()); }
        }

        private string id;




        private string column;

        public string Column
        {
            get
            {
                return column;
            }

            set
            {
                column = value;
                NotifyPropertyChanged("Column");
            }
        }



        private string importStatus;

        public string ImportStatus
        {
            get
            {
                return importStatus;
            }

            set
            {
                importStatus = value;
                // Raises the change notification so the status cell updates when the ignore
                // handlers change this value.
                NotifyPropertyChanged("ImportStatus");
            }
        }

        private int isIgnore;

        public int IsIgnore
        {
            get
            {
                return isIgnore;
            }

            set
            {
                isIgnore = value;
                // Raises the change notification so grid bindings see the flag set by the ignore
                // handlers.
                NotifyPropertyChanged("IsIgnore");
            }
        }

        private int isEnable;

        public int IsEnable
        {
            get
            {
                return isEnable;
            }

            set
            {
                isEnable = value;
                NotifyPropertyChanged("IsEnable");
            }
        }
    }
}
