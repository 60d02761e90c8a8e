/*
 * Builds a list of target URL strings for a popup, typed by hand or picked from recommended
 * keywords fetched for an account, and returns them as a string array result. The selects list
 * backs the select box that GetValue reads, and a group box key of 0 means no targeting, which
 * returns null. A recommend search runs on a thread pool thread: GetListRecommend fills GridItems,
 * then refreshes the grid on the UI thread, and the grid pulls those rows back through
 * LoadDataSource. Export writes the grid's rows to a CSV file in the background.
 */
using Prilarix.LanmeNia;
using CsvHelper;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Client.Common;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Prilarix.HuiChuan.Client.Controls.SmartCreate
{
    /// <summary>
    /// UrlTarget.xaml 的交互逻辑
    /// </summary>
    public partial class UrlTarget : SmartCreateControlPopup, IResultFilter<string[]>
    {
        /// <summary>
        /// Sent with every recommend request; it stays 0 until SetAccid or this property sets it.
        /// </summary>
        public long mAccId { get; set; } = 0;
        /// <summary>
        /// Chooses the grid columns in Init, the count check, the request type and the CSV layout.
        /// Init runs inside the constructor, so it always sees this initial Onion value; a later
        /// change affects searching and export but not the columns already built.
        /// </summary>
        public ERecType RecommendType = ERecType.Onion;
        /// <summary>
        /// The terms of the latest search, read on the UI thread and then handed to the worker
        /// thread.
        /// </summary>
        List<string> FindList { get; set; }

        /// <summary>
        /// Rows of the last successful search. They are filled on the worker thread and read by
        /// LoadDataSource when the grid refreshes.
        /// </summary>
        List<GridRecommendItem> GridItems { get; set; } = new List<GridRecommendItem>();

        List<KeyValueItem> items = new List<KeyValueItem>();

        /// <summary>
        /// Chosen values shown in the select box. Duplicates are detected by Value, so the same
        /// text is never added twice through the add buttons.
        /// </summary>
        List<JwSelectBoxItem> selects = new List<JwSelectBoxItem>();

        /// <summary>
        /// Supplies keys "0", "1", … for manual entries. It is not reset by Clear or SetValue, so
        /// keys keep growing for the control's lifetime.
        /// </summary>
        long AddIndex = 0;

        public UrlTarget()
        {
            this.InitializeComponent();
            Init();
        }

        /// <summary>
        /// Wires the button, tab and box handlers, builds the grid columns for the current
        /// RecommendType and registers LoadDataSource as the grid's row provider.
        /// </summary>
        void Init()
        {
            this.JwGroupBox_UrlTarget.SelectionChanged += JwGroupBox_UrlTarget_SelectionChanged;
            this.JwSelectBox_UrlTarget.DeleteItem += JwSelectBox_UrlTarget_DeleteItem;
            this.JwButton_Clear.Click += JwButton_Clear_Click;

            this.JwTabControl_InsertType.SelectionChanged += JwTabControl_InsertType_SelectionChanged;

            this.JwButton_Recommend.Click += JwButton_Recommend_Click;
            this.JwButton_Recommend_Add.Click += JwButton_Recommend_Add_Click;

            this.JwButton_Manual_Add.Click += JwButton_Manual_Add_Click;

            // For Seed the grid has one text column sorted by Name descending. Otherwise it has
            // Name plus uv/pv progress columns and sorts by UvPrint descending.
            List<ExGridMemColumn> colsTemp = new List<ExGridMemColumn>();
            if (RecommendType == ERecType.Seed)
            {
                colsTemp.Add(new ExGridMemColumn("种子词", nameof(GridRecommendItem.Name),
                    ExTemplateType.Text, true, new ExGridMemSortText(null)));
                ExGrid_Recommend.InitDataGrid<ExGridMemColumn>(colsTemp, new JwDataGridColumnSort(nameof(GridRecommendItem.Name), System.ComponentModel.ListSortDirection.Descending));
            }
            else
            {
                colsTemp.Add(new ExGridMemColumn("关键词", nameof(GridRecommendItem.Name),
                    ExTemplateType.Text, true, new ExGridMemSortText(null)));
                colsTemp.Add(new ExGridMemColumn("uv量级", nameof(GridRecommendItem.UvPrint),
                    ExTemplateType.Progress, true, new ExGridMemSortText(null)));
                colsTemp.Add(new ExGridMemColumn("pv量级", nameof(GridRecommendItem.PvPrint),
                    ExTemplateType.Progress, true, new ExGridMemSortText(null)));
                ExGrid_Recommend.InitDataGrid<ExGridMemColumn>(colsTemp, new JwDataGridColumnSort(nameof(GridRecommendItem.UvPrint), System.ComponentModel.ListSortDirection.Descending));
            }

            // The grid calls this back to get its rows, so ToRefreshData after a search makes it
            // re-read GridItems.
            ExGrid_Recommend.LoadDataSource = LoadDataSource;
        }

        private void JwButton_Clear_Click(object sender, RoutedEventArgs e)
        {
            selects.Clear();
            JwSelectBox_UrlTarget.SetDataSource(selects);
        }

        /// <summary>
        /// A tab whose header is exactly "手动输入" shows the manual panel. Any other tab shows the
        /// recommend panel and empties the grid, but GridItems keeps its rows.
        /// </summary>
        private void JwTabControl_InsertType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            //手动
            if (((sender as JwTabControl).SelectedItem as JwTabControlItem).Header.Equals("手动输入"))
            {
                ShowManual.Visibility = Visibility.Visible;
                ShowRecommend.Visibility = Visibility.Collapsed;
                return;
            }
            else
            {
                ShowManual.Visibility = Visibility.Collapsed;
                ShowRecommend.Visibility = Visibility.Visible;
                //切换清空表格
                ExGrid_Recommend.SetDataSource(null, JwDataGridConditionType.NONE);
            }
        }

        /// <summary>
        /// Removes the matching entry from items by key and the deleted entry from selects by
        /// instance, so the list stays in step with what the box shows.
        /// </summary>
        private void JwSelectBox_UrlTarget_DeleteItem(JwSelectBox arg1, JwSelectBoxItem selectBoxItem)
        {
            var sl = items.Find(c => c.Key == selectBoxItem.Key);
            if (sl != null)
            {
                items.Remove(sl);
            }
            selects.Remove(selectBoxItem);
        }

        /// <summary>
        /// Key 0 means targeting is off, so the input tabs and select box are hidden. Any other key
        /// shows them. GetValue checks the same key.
        /// </summary>
        private void JwGroupBox_UrlTarget_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.JwGroupBox_UrlTarget.GetSelectedKey<int>() == 0)
            {
                this.JwTabControl_InsertType.Visibility = Visibility.Collapsed;
                this.ShowSelectBox.Visibility = Visibility.Collapsed;
            }
            else
            {
                this.JwTabControl_InsertType.Visibility = Visibility.Visible;
                this.ShowSelectBox.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// 导出网址
        /// </summary>
        private void JwButton_ExcelCSV_Click(object sender, RoutedEventArgs e)
        {
            // With no rows in the grid, a message is shown and no save dialog opens.
            if (this.ExGrid_Recommend.TotalCount == 0)
            {
                JwMessageBox.Show("网址数量为0！", "HuiChuanClient");
                return;
            }

            // The default name is the type's description followed by a 14-digit yyyyMMddHHmmss
            // stamp in parentheses.
            var _FileName = $"{HuichuanEnumnExtensions.ToDesc(this.RecommendType)}({ DateTime.Now.ToString("yyyyMMddHHmmss")})";
            var myDocument = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            Microsoft.Win32.SaveFileDialog sfd = new Microsoft.Win32.SaveFileDialog
            {
                InitialDirectory = myDocument,
                FileName = FileHelper.FileAttachNum_FileName(myDocument, _FileName, FileConst.FileType_CSV),
                DefaultExt = FileConst.FileType_CSV,
                Filter = FileConst.FileFilter_CSV,
                RestoreDirectory = true
            };

            // ShowDialog returns bool?, so only an explicit false cancels the export.
            if (sfd.ShowDialog() == false)
            {
                return;
            }

            FileInfo newFile = new FileInfo(sfd.FileName);
            _FileName = sfd.FileName;
            // Export runs on a pool thread. ExportFile_CSV routes its prompts back to the UI
            // thread with InvokeEx.
            ThreadPoolHelper.Work(() =>
            {
                ExportFile_CSV(_FileName);
            });
        }

        /// <summary>
        /// 添加已选取推荐
        /// </summary>
        private void JwButton_Recommend_Add_Click(object sender, RoutedEventArgs e)
        {
            // Each selected grid row is added unless a select box item already has its Name as
            // Value. The row's Id becomes the key.
            foreach (var item in this.ExGrid_Recommend.GetSelectedDataFlow<GridRecommendItem>())
            {
                if (selects.Find(a => a.Value == item.Name.ToString()) == null)
                {
                    JwSelectBoxItem value = new JwSelectBoxItem();
                    value.Key = item.Id.ToString();
                    value.Value = item.Name;
                    selects.Add(value);
                }
            }
            JwSelectBox_UrlTarget.SetDataSource(selects);
        }

        /// <summary>
        /// 推荐种子,搜索按钮
        /// </summary>
        private void JwButton_Recommend_Click(object sender, RoutedEventArgs e)
        {
            // A term count outside the allowed range returns quietly, without a message and before
            // the button is disabled.
            FindList = ListRecommend();
            if (!ListRecommendCheck(FindList, RecommendType))
            {
                return;
            }
            // The button stays disabled and the loading indicator visible until the finally block
            // in GetListRecommend undoes both.
            this.JwButton_Recommend.IsEnabled = false;
            this.MyJwLoading.DelayShow();
            ThreadPoolHelper.Work(() =>
            {
                GetListRecommend(FindList, RecommendType);
            });
        }

        /// <summary>
        /// 添加手动输入网址
        /// </summary>
        private void JwButton_Manual_Add_Click(object sender, RoutedEventArgs e)
        {
            // Each line becomes an item unless its text is already present. For example, with
            // AddIndex at 3, lines "a", "b", "a" add a→"3" and b→"4", skip the second "a", and
            // leave AddIndex at 5.
            foreach (var item in this.JwTextBoxRich_Manual.GetLinesText(true))
            {
                if (selects.Find(a => a.Value == item) == null)
                {
                    JwSelectBoxItem jw = new JwSelectBoxItem();
                    jw.Key = AddIndex.ToString();
                    jw.Value = item;
                    selects.Add(jw);
                    AddIndex++;
                }
            }
            //清除输入框
            this.JwTextBoxRich_Manual.Clear();
            this.JwSelectBox_UrlTarget.SetDataSource(selects);
        }

        /// <summary>
        /// 导出
        /// </summary>
        /// <param name="aSaveFilePath"></param>
        private void ExportFile_CSV(string aSaveFilePath)
        {
            try
            {
                if (string.IsNullOrEmpty(aSaveFilePath))
                {
                    return;
                }
                //创建表头
                List<string> lstTable = new List<string>();
                // The header must match the fields written per row below: one column for Seed,
                // three otherwise.
                if (this.RecommendType == ERecType.Seed)
                {
                    lstTable.Add("种子词");
                }
                else
                {
                    lstTable.Add("关键词");
                    lstTable.Add("uv量级");
                    lstTable.Add("pv量级");
                }

                // FileMode.Create overwrites an existing file at the chosen path.
                using (var fs = new FileStream(aSaveFilePath, FileMode.Create))
                {
                    using (var sw = new StreamWriter(fs, Encoding.Default))
                    {
                        // With leaveOpen false, disposing the CsvWriter also closes the
                        // StreamWriter beneath it.
                        using (var csv = new CsvHelper.CsvWriter(sw, System.Globalization.CultureInfo.InvariantCulture, false))
                        {
                            //设置表头
                            foreach (var str in lstTable)
                            {
                                csv.WriteField(str);
                            }
                            csv.NextRecord(); //表头写完换行

                            //设置表的内容
                            foreach (var item in this.ExGrid_Recommend.GetAllDataFlow<GridRecommendItem>())
                            {
                                if (RecommendType == ERecType.Seed)
                                {
                                    csv.WriteField(item.Name);
                                }
                                else
                                {
                                    csv.WriteField(item.Name);
                                    csv.WriteField(item.Uv);
                                    csv.WriteField(item.Pv);
                                }

                                csv.NextRecord();//写入内容换行
                            }
                        }
                    }
                }

                // Reached only after all writers are disposed and the file is closed, so the
                // default application can open it.
                if (File.Exists(aSaveFilePath))
                {
                    this.InvokeEx(() =>
                    {
                        if (JwMessageBox.Show(Window.GetWindow(this), "打开文件?", "导出完成", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                        {
                            Process.Start(aSaveFilePath);
                        }
                    });
                }

            }
            catch (Exception ex)
            {
                // Any failure during writing is logged here, and its message is shown on the UI
                // thread.
                LogManager.Instance.Error("导出CSV失败,", ex);

                this.InvokeEx(() =>
                {
                    string aMessage = ex.Message;
                    if (string.IsNullOrEmpty(aMessage))
                    {
                        // Falls back to a fixed text when the exception carries no message.
                        aMessage = "未访问到文件";
                    }
                    JwMessageBox.Show(aMessage, "错误");
                });
            }
        }

        /// <summary>
        /// 获取文本框中去重后的列表
        /// </summary>
        /// <returns></returns>
        private List<string> ListRecommend()
        {
            // Distinct is called on the text box itself and its return value is ignored. The list
            // then comes from a fresh read of the box's lines.
            JwTextBoxRich_Word.Distinct();
            return JwTextBoxRich_Word.GetLinesText(true);
        }

        /// <summary>
        /// Seed, Emerging and Onion each require 1 to 20 terms. For example, 21 lines or none
        /// return false. Any other enum value passes unchecked.
        /// </summary>
        private bool ListRecommendCheck(List<string> FindList, ERecType RecommendType)
        {
            switch (RecommendType)
            {
                case ERecType.Seed:
                    if (FindList == null || FindList.Count == 0 || FindList.Count > 20)
                    {
                        return false;
                    }
                    break;
                case ERecType.Emerging:
                    if (FindList == null || FindList.Count == 0 || FindList.Count > 20)
                    {
                        return false;
                    }
                    break;
                case ERecType.Onion:
                    if (FindList == null || FindList.Count == 0 || FindList.Count > 20)
                    {
                        return false;
                    }
                    break;
            }
            return true;
        }

        /// <summary>
        /// Gives the grid a snapshot array of GridItems, so later list changes do not alter rows
        /// already handed over.
        /// </summary>
        private GridRecommendItem[] LoadDataSource()
        {
            return GridItems.ToArray();
        }

        /// <summary>
        /// 获取种子关键词
        /// </summary>
        /// <param name="FindList"></param>
        private void GetListRecommend(List<string> FindList, ERecType RecommendType)
        {
            try
            {
                // The request carries the search terms and type. The account id is whatever mAccId
                // holds, 0 if it was never set.
                var filter = new RecommendFilter();
                filter.Seeds = FindList.ToArray();
                filter.Type = RecommendType;
                var res = Material.ListRecommend(mAccId, filter);
                // On a failed response the message is shown on the UI thread and GridItems keeps
                // the previous search's rows, which the finally block redisplays.
                if (!res.IsSuccess())
                {
                    this.InvokeEx(() =>
                    {
                        JwMessageBox.Show("获取失败，请刷新KEY", "HCClient");
                    });
                    return;
                }

                // Cleared only after a successful response, so a success with no data leaves the
                // grid empty.
                GridItems.Clear();
                if (res.Datas == null || res.Datas.Length == 0)
                    return;
                foreach (var item in res.Datas)
                {
                    GridRecommendItem model = new GridRecommendItem(item);
                    GridItems.Add(model);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are only logged; the user sees no message, just the grid refreshed.
                LogManager.Instance.Error("获取种子关键词失败,", ex);
            }
            finally
            {
                // Runs on every path, including both early returns, so the button is always
                // re-enabled and the loading indicator closed.
                InvokeEx(() =>
                {
                    this.ExGrid_Recommend.ToRefreshData();
                    this.JwButton_Recommend.IsEnabled = true;
                    this.MyJwLoading.EndShow();
                });
            }
        }

        /// <summary>
        /// 获取选择的网址
        /// </summary>
        /// <returns></returns>
        public List<string> GetRecommendList()
        {
            // Returns the names of the selected grid rows, not the select box contents that
            // GetValue returns.
            List<string> datas = new List<string>();
            var items = this.ExGrid_Recommend.GetSelectedDataFlow<GridRecommendItem>();
            foreach (var item in items)
            {
                datas.Add(item.Name);
            }
            return datas;
        }

        /// <summary>
        /// One Result instance is reused, and each GetValue call reports success through it.
        /// </summary>
        public Result<string[]> Result { get; } = new Result<string[]>();

        /// <summary>
        /// The popup's result hook delegates to GetValue, so it never reports a failure.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public Result<string[]> GetValue()
        {
            // Targeting off yields success with null rather than an empty array.
            if (this.JwGroupBox_UrlTarget.GetSelectedKey<int>() == 0)
            {
                return this.Result.Success(null);
            }
            string[] values = this.JwSelectBox_UrlTarget.GetItemsValues().ToArray();
            return this.Result.Success(values);
        }
        /// <summary>
        /// Restores a saved value. Null or an empty array switches targeting off; otherwise each
        /// string becomes both key and value, and targeting is switched on with key 1. Duplicate
        /// strings in the input are kept as separate items.
        /// </summary>
        public void SetValue(string[] data)
        {
            items.Clear();
            selects.Clear();

            if (data == null || data.Length == 0)
            {
                this.JwSelectBox_UrlTarget.SetDataSource(selects);
                this.JwGroupBox_UrlTarget.SetSelectedByKey<int>(0);
                return;
            }
            foreach (var str in data)
            {
                JwSelectBoxItem value = new JwSelectBoxItem
                {
                    Key = str,
                    Value = str
                };
                selects.Add(value);
            }
            this.JwGroupBox_UrlTarget.SetSelectedByKey<int>(1);
            this.JwSelectBox_UrlTarget.SetDataSource(selects);
        }

        /// <summary>
        /// Stores the account used by later recommend searches. It should be called before
        /// searching, or requests go out with account 0.
        /// </summary>
        public void SetAccid(long aAccid)
        {
            mAccId = aAccid;
        }
    }

}
