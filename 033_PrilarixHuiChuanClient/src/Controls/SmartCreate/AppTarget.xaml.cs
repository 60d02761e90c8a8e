/*
 * A popup control for choosing app targeting from two kinds of entries: app categories, read from
 * the account's database into a hierarchical union box, and keywords, picked from a recommendation
 * grid. Both kinds are kept in one list, tagged 0 for a category and 1 for a keyword, and the
 * shared select box shows only the tag of the active tab. A recommendation query and a CSV export
 * each run on a thread pool worker and hand their UI updates back to the dispatcher. SetAccid must
 * be called after RecommendType is set, because it wires the handlers, loads the categories and
 * chooses the grid columns. GetValue turns the tagged list into the result model, or into an empty
 * model when the group box key is 0.
 */
using CsvHelper;
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Helper;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using ThreadPoolHelper = Prilarix.LanmeNia.ThreadPoolHelper;

namespace Prilarix.HuiChuan.Client.Controls.SmartCreate
{
    /// <summary>
    /// AppTarget.xaml 的交互逻辑
    /// </summary>
    public partial class AppTarget : SmartCreateControlPopup, IResultFilter<SmartCreateAppTargetModel>
    {


        /// <summary>
        /// Chooses the grid columns and export headers: one name column for CLICK_SEARCH_KEYWORD,
        /// three columns for every other type. It is passed into the recommendation filter and the
        /// seed-count check.
        /// </summary>
        public ERecType RecommendType;
        public long mAccId { get; set; }
        /// <summary>
        /// Seed lines from the most recent recommendation request.
        /// </summary>
        private List<string> recommendList { get; set; }
        /// <summary>
        /// Backing store for the recommendation grid; the grid reads it through
        /// NGrid_LoadDataSource whenever it refreshes.
        /// </summary>
        private List<GridRecommendItem> recommendGridItems { get; set; } = new List<GridRecommendItem>();
        /// <summary>
        /// Keys of the selected categories only, used to push the selection back to the union box
        /// after a deletion.
        /// </summary>
        private List<string> selectItems { get; set; } = new List<string>();
        /// <summary>
        /// Combined selection of both kinds; Tag 0 marks a category (Key is the category id) and
        /// Tag 1 marks a keyword (Value is the keyword text).
        /// </summary>
        private List<Prilarix.Control.JwSelectBoxItem> selectItemsJw { get; set; } = new List<Prilarix.Control.JwSelectBoxItem>();
        /// <summary>
        /// 0 while the app tab is active, 1 while the keyword tab is active; the Clear button uses
        /// it to decide which tag to drop.
        /// </summary>
        private int sectTabIndex = 0;
        public AppTarget()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Wires every handler, so it has to run before the control is used. The column choice
        /// reads RecommendType at call time; changing the type afterwards leaves the grid columns
        /// as they are.
        /// </summary>
        private void DataInit(long aAccid)
        {
            mAccId = aAccid;
            this.JwGroupBox_AppTarget.SelectionChanged += JwGroupBox_AppTarget_SelectionChanged;
            JwSelectBox_AppTarget.DeleteItem += JwSelectBox_AppTarget_DeleteItem;
            JwButton_Clear.Click += JwButton_Clear_Click;
            this.JwTabControl_InsertType.SelectionChanged += JwTabControl_InsertType_SelectionChanged;
            // Categories are loaded once per call, from the database index mapped to this account.
            MyJwUnionBox.SetDataSource(GetMySettingApp(mAccId));
            JwButton_All_0.Click += JwButton_All_0_Click;
            JwButton_All_1.Click += JwButton_All_1_Click;
            MyJwUnionBox.SelectionChanged += MyJwUnionBox_SelectionChanged;

            this.JwButton_Recommend.Click += JwButton_Recommend_Click;
            this.JwButton_Recommend_Add.Click += JwButton_Recommend_Add_Click;
            List<ExGridMemColumn> Columns = new List<ExGridMemColumn>();
            if (this.RecommendType == ERecType.CLICK_SEARCH_KEYWORD)
            {
                Columns.Add(new ExGridMemColumn("点击搜索-关键词", nameof(GridRecommendItem.Name), ExTemplateType.TextBox));
                this.ExGrid_Recommend.InitDataGrid(Columns, new JwDataGridColumnSort(nameof(GridRecommendItem.Name), System.ComponentModel.ListSortDirection.Descending));
            }
            else
            {
                Columns.Add(new ExGridMemColumn("关键词", nameof(GridRecommendItem.Name), ExTemplateType.TextBox));
                Columns.Add(new ExGridMemColumn("点击搜索", nameof(GridRecommendItem.Uv), ExTemplateType.NumberBox));
                Columns.Add(new ExGridMemColumn("搜索量", nameof(GridRecommendItem.Pv), ExTemplateType.NumberBox));
                this.ExGrid_Recommend.InitDataGrid(Columns, new JwDataGridColumnSort(nameof(GridRecommendItem.Uv), System.ComponentModel.ListSortDirection.Descending));
            }
            // The grid pulls rows through this delegate instead of being given a list, so
            // refreshing it shows whatever recommendGridItems holds at that moment.
            this.ExGrid_Recommend.LoadDataSource = new ExGridMem.LoadDataSourceDelegate<Prilarix.ExControl.IExGridMemItem>(NGrid_LoadDataSource);

        }

        /// <summary>
        /// Clears only the active tab's kind: on the app tab it keeps keywords (Tag 1) and clears
        /// the union box selection; on the keyword tab it keeps categories (Tag 0).
        /// </summary>
        private void JwButton_Clear_Click(object sender, RoutedEventArgs e)
        {
            if (this.sectTabIndex == 0)
            {
                selectItemsJw = selectItemsJw.FindAll(a => (int)a.Tag == 1);
                MyJwUnionBox.SetSelectedNone();
            }
            else
            {
                selectItemsJw = selectItemsJw.FindAll(a => (int)a.Tag == 0);
            }
            this.JwSelectBox_AppTarget.ClearDataSource();
        }

        private void JwTabControl_InsertType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var tabSel = (sender as JwTabControl).SelectedItem as JwTabControlItem;
            // Only a tab whose header equals this text counts as the app tab; every other tab is
            // handled as the keyword tab.
            if (tabSel.Header.Equals("应用"))
            {
                this.sectTabIndex = 0;
                JwTextBlock_TypeText.Text = "应用";
                MyJwUnionBox.Visibility = Visibility.Visible;
                ShowRecommend.Visibility = Visibility.Collapsed;
                var ss = selectItemsJw.FindAll(a => (int)a.Tag == 0);
                JwSelectBox_AppTarget.SetDataSource(ss);
            }
            else
            {
                this.sectTabIndex = 1;
                JwTextBlock_TypeText.Text = "关键词";
                MyJwUnionBox.Visibility = Visibility.Collapsed;
                ShowRecommend.Visibility = Visibility.Visible;
                // Entering the keyword tab empties the grid; earlier results in recommendGridItems
                // come back only on the next refresh.
                ExGrid_Recommend.SetDataSource(null, JwDataGridConditionType.NoCheck);
                var allText = selectItemsJw.FindAll(a => (int)a.Tag == 1);
                JwSelectBox_AppTarget.SetDataSource(allText);
            }
        }
        private List<KeyValueUnionItem> GetMySettingApp(long a)
        {
            List<KeyValueUnionItem> settings = new List<KeyValueUnionItem>();
            // Reads id, name and parent id for every category row, with no filter; each row
            // becomes one item whose Parent holds the parent id as text.
            var rows = MaterialAppCategory.Table.Select(MaterialAppCategory.Id, MaterialAppCategory.Name, MaterialAppCategory.ParentId)
            .ExecuteDataReader(DBKeyHelper.GetDBIndex(a)).Read();
            foreach (var dataReader in rows)
            {
                KeyValueUnionItem item = new KeyValueUnionItem();
                item.Key = dataReader[MaterialAppCategory.Id].ToString();
                item.Value = dataReader[MaterialAppCategory.Name].ToString();
                item.Parent = dataReader[MaterialAppCategory.ParentId].ToString();
                settings.Add(item);
            }
            return settings;
        }

        private void JwButton_All_0_Click(object sender, RoutedEventArgs e)
        {
            MyJwUnionBox.SetLevelSelected(0);
        }
        private void JwButton_All_1_Click(object sender, RoutedEventArgs e)
        {
            MyJwUnionBox.SetLevelSelected(1);
        }
        /// <summary>
        /// items1 are newly selected categories and items2 are deselected ones; when both are empty
        /// nothing happens and the select box is not redrawn.
        /// </summary>
        private void MyJwUnionBox_SelectionChanged(List<KeyValueUnionItem> items1, List<KeyValueUnionItem> items2)
        {
            if (items1.Count == 0 && items2.Count == 0)
            {
                return;
            }
            foreach (var item in items1)
            {
                // A match here skips only this item; keys are compared whole, so key "1" does not
                // match an existing "12".
                var result = selectItemsJw.Find(c => c.Key == item.Key);
                if (result != null)
                {
                    continue;
                }
                JwSelectBoxItem kvItem = new JwSelectBoxItem();
                kvItem.Key = item.Key;
                kvItem.Value = item.Value;
                kvItem.Tag = 0;
                selectItemsJw.Add(kvItem);
                selectItems.Add(item.Key);
            }
            // Removal goes by key; the string is taken out of selectItems even if no entry was
            // found in the combined list.
            foreach (var item in items2)
            {
                var result = selectItemsJw.Find(c => c.Key == item.Key);
                if (result != null)
                {
                    selectItemsJw.Remove(result);
                }
                selectItems.Remove(item.Key);
            }
            // Only categories are shown here, so keywords stay hidden while the app tab's union
            // box changes.
            var allText = selectItemsJw.FindAll(a => (int)a.Tag == 0);
            JwSelectBox_AppTarget.SetDataSource(allText);
        }

        private void JwSelectBox_AppTarget_DeleteItem(Prilarix.Control.JwSelectBox arg1, Prilarix.Control.JwSelectBoxItem aKvItem)
        {
            // Only category keys are in selectItems; for a keyword item this finds nothing and
            // just the Prilarix list entry is removed.
            var aid = selectItems.Find(c => c == aKvItem.Key);
            if (aid != null)
            {
                selectItems.Remove(aid);
            }
            selectItemsJw.Remove(aKvItem);
            // Resyncs the union box with the remaining category keys, so a category deleted from
            // the select box is also unchecked there.
            MyJwUnionBox.SetSelectedKeys(selectItems.ToArray());
        }

        /// <summary>
        /// Key 0 hides the tab control and select box. The selections stay in memory, but GetValue
        /// ignores them while the key is 0.
        /// </summary>
        private void JwGroupBox_AppTarget_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.JwGroupBox_AppTarget.GetSelectedKey<int>() == 0)
            {
                this.JwTabControl_InsertType.Visibility = Visibility.Collapsed;
                ShowSelectBox.Visibility = Visibility.Collapsed;
            }
            else
            {
                this.JwTabControl_InsertType.Visibility = Visibility.Visible;
                ShowSelectBox.Visibility = Visibility.Visible;
            }
        }

        private void JwButton_Recommend_Add_Click(object sender, RoutedEventArgs e)
        {
            // Duplicates are detected by keyword text, not by key, so the same word from a second
            // query is not added again.
            foreach (var item in this.ExGrid_Recommend.GetSelectedDataFlow<GridRecommendItem>())
            {
                var result = selectItemsJw.Find(c => { return c.Value == item.Name.ToString(); });
                if (result == null)
                {
                    JwSelectBoxItem selItem = new JwSelectBoxItem();
                    // The key is the recommendation's Id, but GetValue reads only Value for
                    // keywords.
                    selItem.Key = item.Id.ToString();
                    selItem.Value = item.Name.ToString();
                    selItem.Tag = 1;
                    selectItemsJw.Add(selItem);
                }
            }
            var allText = selectItemsJw.FindAll(a => (int)a.Tag == 1);
            JwSelectBox_AppTarget.SetDataSource(allText);
        }

        /// <summary>
        /// An invalid seed list returns silently, with no message. Otherwise the button stays
        /// disabled and the loading indicator shows until Query's finally block restores them on
        /// the UI thread.
        /// </summary>
        private void JwButton_Recommend_Click(object sender, RoutedEventArgs e)
        {
            recommendList = GetRecommedListEvent();
            var isValidate = CheckSearchWordValidateEvent(recommendList, RecommendType);
            if (!isValidate)
                return;
            this.JwButton_Recommend.IsEnabled = false;
            this.MyJwLoading.DelayShow();
            ThreadPoolHelper.Work(() =>
            {
                Query(recommendList, RecommendType);
            }, "");
        }
        /// <summary>
        /// Runs on a worker thread, so every message box is posted to the dispatcher.
        /// </summary>
        private void ExportList(string aSaveFilePath)
        {
            try
            {
                if (string.IsNullOrEmpty(aSaveFilePath))
                {
                    return;
                }
                List<string> tmpHeaders = new List<string>();
                // The headers follow the same per-type layout as the grid columns built in
                // DataInit, so each data row lines up with its header.
                if (RecommendType == ERecType.CLICK_SEARCH_KEYWORD)
                {
                    tmpHeaders.Add("点击搜索-关键词");
                }
                else
                {
                    tmpHeaders.Add("关键词");
                    tmpHeaders.Add("点击搜索");
                    tmpHeaders.Add("搜索量");
                }
                using (var fileStream = new FileStream(aSaveFilePath, FileMode.Create))
                using (var streamWriter = new StreamWriter(fileStream, Encoding.Default))
                using (var csv = new CsvWriter(streamWriter, CultureInfo.InvariantCulture, false))
                {
                    foreach (var items in tmpHeaders)
                    {
                        csv.WriteField(items);
                    }
                    csv.NextRecord();
                    foreach (var item in this.ExGrid_Recommend.GetAllDataFlow<GridRecommendItem>())
                    {
                        if (RecommendType == ERecType.CLICK_SEARCH_KEYWORD)
                        {
                            csv.WriteField(item.Name);
                        }
                        else
                        {
                            csv.WriteField(item.Name);
                            csv.WriteField(item.Uv);
                            csv.WriteField(item.Pv);
                        }
                        csv.NextRecord();
                    }

                }

                // Checked after the using blocks have disposed the writers, so the file has
                // already been flushed and closed.
                if (File.Exists(aSaveFilePath))
                {
                    this.Dispatcher.BeginInvoke(new System.Action(() =>
                    {
                        if (JwMessageBox.Show(Window.GetWindow(this), "创建导出成功，是否要打开文件夹？", "打开文件", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                        {
                            // Process.Start is given the file path, so the file opens in its
                            // associated program.
                            System.Diagnostics.Process.Start(aSaveFilePath);
                        }
                    }), System.Windows.Threading.DispatcherPriority.Normal);
                }
            }
            catch (Exception e)
            {
                AppClass.Log.Error("导出点击搜索", e);
                this.Dispatcher.BeginInvoke(new System.Action(() =>
                {
                    string sMsg = e.Message;
                    if (string.IsNullOrEmpty(sMsg))
                    {
                        sMsg = "导出异常";
                    }
                    JwMessageBox.Show(sMsg, "提示");
                }), System.Windows.Threading.DispatcherPriority.Normal);
            }
            finally
            {
                // Blocks the worker until the UI thread has run an empty delegate.
                this.Dispatcher.Invoke(() => { });
            }
        }

        /// <summary>
        /// Exports every row the grid holds, not just the selected ones. An empty grid stops here
        /// with a message.
        /// </summary>
        private void JwButton_Export_Click(object sender, RoutedEventArgs e)
        {
            if (this.ExGrid_Recommend.TotalCount == 0)
            {
                JwMessageBox.Show("没有任何可以导出的数据", "提示");
                return;
            }
            // The default name joins the recommendation type's description with today's date, for
            // example "关键词推荐-<desc>-2024-05-01".
            string _FileName = string.Format("关键词推荐-{0}-{1}", this.RecommendType.ToDesc(), System.DateTime.Now.ToString("yyyy-MM-dd"));
            System.String FolderPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
            Microsoft.Win32.SaveFileDialog dialog = new Microsoft.Win32.SaveFileDialog();
            dialog.InitialDirectory = FolderPath;
            // The suggested name is built by a helper from the desktop folder, the base name and
            // the ".csv" extension.
            dialog.FileName = Prilarix.Common.FileHelper.FileAttachNum_FileName(FolderPath, _FileName, ".csv");
            dialog.DefaultExt = ".csv";
            dialog.Filter = "csv文件(*.csv)|*.csv|文本文件(*.txt)|*.txt";
            dialog.RestoreDirectory = true;
            if (dialog.ShowDialog() == false)
            {
                return;
            }
            FileInfo aFol = new System.IO.FileInfo(dialog.FileName);
            // The chosen path is copied into the closure before the worker starts, so the worker
            // never reads the dialog.
            _FileName = dialog.FileName;
            ThreadPoolHelper.Work(() =>
            {
                ExportList(_FileName);
            }, "");
        }
        /// <summary>
        /// Collapses the rich text box's content first, then returns its lines using the box's own
        /// line handling.
        /// </summary>
        private List<string> GetRecommedListEvent()
        {
            JwTextBoxRich_Word.Distinct();
            return JwTextBoxRich_Word.GetLinesText(true);
        }
        /// <summary>
        /// The three listed types all require between 1 and 20 seed lines: 0 or 21 lines fails, 1
        /// or 20 passes. Any other type passes with no check.
        /// </summary>
        private bool CheckSearchWordValidateEvent(List<string> keywords, ERecType type)
        {
            switch (type)
            {
                case ERecType.CLICK_SEARCH_KEYWORD:
                    {
                        if (keywords == null || keywords.Count == 0 || keywords.Count > 20)
                        {
                            return false;
                        }
                    }
                    break;
                case ERecType.FLOW_WORDS_RECOMMAND:
                    {
                        if (keywords == null || keywords.Count == 0 || keywords.Count > 20)
                        {
                            return false;
                        }
                    }
                    break;
                case ERecType.OUTERCHAIN_WORDS_RECOMMAND:
                    {
                        if (keywords == null || keywords.Count == 0 || keywords.Count > 20)
                        {
                            return false;
                        }
                    }
                    break;
                default:
                    break;
            }
            return true;
        }

        private GridRecommendItem[] NGrid_LoadDataSource()
        {
            return recommendGridItems.ToArray();
        }
        /// <summary>
        /// Runs on a thread pool worker. The finally block always refreshes the grid, re-enables
        /// the button and ends the loading indicator, after failure, exception or success alike.
        /// </summary>
        private void Query(List<string> recommendList, ERecType type)
        {
            try
            {

                RecommendFilter filter = new RecommendFilter();
                filter.Seeds = recommendList.ToArray();
                filter.Type = type;
                var result = Material.ListRecommend(mAccId, filter);
                if (result.Status != EStatus.Successful)
                {
                    // On an unsuccessful status the old rows are not cleared, so the refresh in
                    // finally shows the previous results again.
                    this.Dispatcher.Invoke(() => { }, System.Windows.Threading.DispatcherPriority.Normal);
                    return;
                }
                // The list is rebuilt on the worker thread; the grid sees the new rows only when
                // the finally block refreshes it on the UI thread.
                recommendGridItems.Clear();
                if (result.Datas != null && result.Datas.Length > 0)
                {
                    foreach (var item in result.Datas)
                    {
                        GridRecommendItem aItem = new GridRecommendItem(item);
                        recommendGridItems.Add(aItem);
                    }
                }
            }
            catch (Exception ex)
            {
                AppClass.Log.Error("获取数据异常!", ex);
                return;
            }
            finally
            {
                this.Dispatcher.Invoke(() =>
                {
                    this.ExGrid_Recommend.ToRefreshData();
                    this.JwButton_Recommend.IsEnabled = true;
                    this.MyJwLoading.EndShow();
                });
            }
        }

        /// <summary>
        /// Returns the keyword text of the rows selected in the grid, not the entries already added
        /// to the select box.
        /// </summary>
        public List<string> GetRecommendList()
        {
            List<string> names = new List<string>();
            foreach (var item in this.ExGrid_Recommend.GetSelectedDataFlow<GridRecommendItem>())
            {
                names.Add(item.Name);
            }
            return names;
        }
        #region 接口


        /// <summary>
        /// One Result instance is reused; each GetValue call passes a new model to its Success.
        /// </summary>
        public Result<SmartCreateAppTargetModel> Result { get; } = new Result<SmartCreateAppTargetModel>();
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// Example: entries {Key "12", Tag 0} and {Key "7", Value "game", Tag 1} give Appcategory
        /// [12] and App ["game"]. An empty list gives null, not an empty array, and a key that
        /// MyConvert cannot parse becomes category 0.
        /// </summary>
        public Result<SmartCreateAppTargetModel> GetValue()
        {
            int tabSel = this.JwGroupBox_AppTarget.GetSelectedKey<int>();
            SmartCreateAppTargetModel resultModel = new SmartCreateAppTargetModel();
            // Key 0 means no app targeting: both fields are null whatever is selected.
            if (tabSel == 0)
            {
                resultModel.App = null;
                resultModel.Appcategory = null;
                return this.Result.Success(resultModel);
            }
            List<string> listTmpApp = new List<string>();
            List<long> listTmpAppCategory = new List<long>();
            foreach (var item in selectItemsJw)
            {
                if (MyConvert.ToInt(item.Tag, 0) == 0)
                {
                    listTmpAppCategory.Add(MyConvert.ToInt(item.Key, 0));
                }
                else
                {
                    listTmpApp.Add(item.Value);
                }
            }
            resultModel.App = listTmpApp.Count == 0 ? null : listTmpApp.ToArray();
            resultModel.Appcategory = listTmpAppCategory.Count == 0 ? null : listTmpAppCategory.ToArray();
            return this.Result.Success(resultModel);
        }

        /// <summary>
        /// Switches the group box to index 1 when either array has entries, so targeting is shown
        /// as on.
        /// </summary>
        public void SetValue(SmartCreateAppTargetModel data)
        {
            if (data.App?.Length > 0 || data.Appcategory?.Length > 0)
            {
                this.JwGroupBox_AppTarget.SelectedIndex = 1;
            }
            if (data.App != null)
            {
                // Keyword entries get the text as both Key and Value, with Tag 1. They are
                // appended without a duplicate check and appear in the select box only when the
                // keyword tab redraws it.
                foreach (var item in data.App)
                {
                    JwSelectBoxItem kvItem = new JwSelectBoxItem();
                    kvItem.Key = item;
                    kvItem.Value = item;
                    kvItem.Tag = 1;
                    selectItemsJw.Add(kvItem);
                }
            }
            if (data.Appcategory != null)
            {
                List<string> tmpCats = new List<string>();
                // Category ids become strings, for example 12 becomes "12", to match the union box
                // keys loaded in GetMySettingApp.
                foreach (var item in data.Appcategory)
                {
                    tmpCats.Add(item.ToString());
                }
                this.MyJwUnionBox.SetSelectedKeys(tmpCats.ToArray());
            }
        }
        #endregion
        /// <summary>
        /// Entry point that starts the control for an account; it sets mAccId and hands it to
        /// DataInit, which sets it again and does all the wiring.
        /// </summary>
        public void SetAccid(long aAccid)
        {
            mAccId = aAccid;

            this.DataInit(mAccId);
        }
    }
}
