/*
 * Builds a list of words or titles, either typed by hand or chosen from recommendations that a
 * remote call returns for up to 20 seed words. Typed and chosen entries both go into
 * JwSelectBoxItems, which backs the select box; each add path skips a value already present and
 * then rebinds the box. A recommendation request runs on the thread pool and fills Recommends, and
 * then the grid is refreshed on the UI thread, where it pulls those rows through LoadDataSource.
 * GetValue and SetValue read and restore the choice: group-box key 0 stands for "all" and maps to
 * a null array, any other key to the selected values.
 */
using Prilarix.LanmeNia;
using CsvHelper;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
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
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using InvokeHelper = Prilarix.Control.InvokeHelper;

namespace Prilarix.HuiChuan.Client.Controls.SmartCreate
{
    /// <summary>
    /// 通投智选-创意标题数据采集
    /// </summary>
    public partial class InterestKeyword : SmartCreateControlPopup, IResultFilter<string[]>
    {
        /// <summary>
        /// Shared result object; GetValue builds each returned success through it.
        /// </summary>
        public Result<string[]> Result { get; } = new Result<string[]>();
        /// <summary>
        /// Account id sent with every recommendation request; SetAccid also assigns it.
        /// </summary>
        public long mAccId { get; set; }
        /// <summary>
        /// Init reads this while the constructor runs, so the grid columns follow the value held at
        /// that moment, while the CSV export and the recommendation request read it when they run.
        /// </summary>
        public ERecType RecommendType = ERecType.推荐;
        /// <summary>
        /// Seed words from the latest recommend click; null until the first click.
        /// </summary>
        List<string> keywords {
            get;
            set;
        } = null;
        /// <summary>
        /// Rows from the last successful request; cleared and refilled on the worker thread, read
        /// by the grid through LoadDataSource.
        /// </summary>
        List<GridRecommendItem> Recommends { get; set; } = new List<GridRecommendItem>();
        /// <summary>
        /// Searched by key and trimmed when the select box reports a deleted item.
        /// </summary>
        List<KeyValueItem> keyValueItems { get; set; } = new List<KeyValueItem>();
        /// <summary>
        /// Backing list of the select box; the add paths keep each Value unique, but SetValue adds
        /// the given strings without that check.
        /// </summary>
        List<JwSelectBoxItem> JwSelectBoxItems { get; set; } = new List<JwSelectBoxItem>();
        /// <summary>
        /// Next key for a manually typed word; starts at 0, grows only when a new word is added and
        /// is not reset by the clear button.
        /// </summary>
        long manualKeyIndex;
        public InterestKeyword()
        {
           
            // Init subscribes to named elements, so it must run after InitializeComponent has
            // created them.
            InitializeComponent();
            Init();
        }
        private void Init()
        {
            //显示的类型(全部，推词，自填)
            JwGroupBox_Keyword.SelectionChanged += JwGroupBox_Keyword_SelectionChanged;
            //删除节点时的回调
            JwSelectBox_InterestKeyword.DeleteItem += JwSelectBox_InterestKeyword_DeleteItem;
            //重置所有选择
            JwButton_Clear.Click += JwButton_Clear_Click;
            //页签切换
            JwTabControl_InsertType.SelectionChanged += JwTabControl_InsertType_SelectionChanged;

            // Fetches recommendations for the seed words typed in the word box.
            JwButton_Recommend.Click += JwButton_Recommend_Click;
            JwButton_Recommend_Add.Click += JwButton_Recommend_Add_Click;
            //加载手动填写的词
            JwButton_Manual_Add.Click += (s, e) =>
            {
                // Each line of the manual text box is one candidate word.
                var lines = JwTextBoxRich_Manual.GetLinesText(true);
                foreach (var item in lines)
                {
                    // Duplicates are skipped by value, so typing "a" twice adds one item with key
                    // 0, and the next new word gets key 1.
                    var aIsExist = JwSelectBoxItems.Find(a => a.Value == item);
                    if (aIsExist == null)
                    {
                        var aJwSelectBoxItem = new JwSelectBoxItem()
                        {
                            Key = manualKeyIndex.ToString(),
                            Value = item
                        };
                        JwSelectBoxItems.Add(aJwSelectBoxItem);
                        manualKeyIndex++;
                    }
                }
                // The text box is emptied and the whole list is rebound so the box shows the
                // merged result.
                JwTextBoxRich_Manual.Clear();
                JwSelectBox_InterestKeyword.SetDataSource(JwSelectBoxItems);
            };
            //构造datatable中的数据以及排序等功能
            List<ExGridMemColumn> gridMemColumns = new List<ExGridMemColumn>();
            // Keyword mode shows one column sorted by name descending; every other type shows
            // title, Pv and Uv columns sorted by Pv descending.
            if (RecommendType == ERecType.关键字)
            {
                var aExGridMemColumn1 = new ExGridMemColumn("推词", "Name", ExTemplateType.Input, true, new ExGridMemSortText(), null);
                gridMemColumns.Add(aExGridMemColumn1);
                ExGrid_Recommend.InitDataGrid(gridMemColumns, new JwDataGridColumnSort("Name", System.ComponentModel.ListSortDirection.Descending));
            }
            else
            {
                var aExGridMemColumn1 = new ExGridMemColumn("标题", "Name", ExTemplateType.Input, true, new ExGridMemSortText(), null);
                gridMemColumns.Add(aExGridMemColumn1);
                var aExGridMemColumn2 = new ExGridMemColumn("推广效果均值", "Pv", ExTemplateType.Text, true, new ExGridMemSortText(), null);
                gridMemColumns.Add(aExGridMemColumn2);
                var aExGridMemColumn3 = new ExGridMemColumn("优质受众均值", "Uv", ExTemplateType.Text, true, new ExGridMemSortText(), null);
                gridMemColumns.Add(aExGridMemColumn3);
                ExGrid_Recommend.InitDataGrid(gridMemColumns, new JwDataGridColumnSort("Pv", System.ComponentModel.ListSortDirection.Descending));
            }

            // The grid takes a snapshot array of Recommends whenever it loads, so refilling the
            // list shows only after a refresh.
            ExGrid_Recommend.LoadDataSource = () =>
            {
                return Recommends.ToArray();
            };
        }
        /// <summary>
        /// 重置
        /// </summary>
        private void JwButton_Clear_Click(object sender, RoutedEventArgs e)
        {
            // Empties the selection but leaves manualKeyIndex, so later manual keys keep counting
            // up.
            JwSelectBoxItems.Clear();
            JwSelectBox_InterestKeyword.SetDataSource(JwSelectBoxItems);
        }
        /// <summary>
        /// 数据获取页签切换
        /// </summary>
        private void JwTabControl_InsertType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The tab is chosen by its header text; switching to the recommendation tab also
            // empties the grid.
            if (((sender as JwTabControl).SelectedItem as JwTabControlItem).Header.Equals("手动输入"))
            {
                ShowManual.Visibility = Visibility.Visible;
                ShowRecommend.Visibility = Visibility.Collapsed;
            }
            else
            {
                ShowManual.Visibility = Visibility.Collapsed;
                ShowRecommend.Visibility = Visibility.Visible;
                ExGrid_Recommend.SetDataSource(null, JwDataGridConditionType.AndOR);
            }
        }
        /// <summary>
        /// 推词按钮
        /// </summary>
        private void JwButton_Recommend_Click(object sender, RoutedEventArgs e)
        {
            // The seed words must pass CheckRecommend (1 to 20 lines); otherwise the click does
            // nothing and shows no message.
            keywords = GetRecommendSource();
            if (!CheckRecommend(keywords, RecommendType))
            {
                return;
            }
            
            // Button and loading view are set before the worker starts; the worker's finally block
            // restores both on every path.
            JwButton_Recommend.IsEnabled = false;
            MyJwLoading.DelayShow();
           
            // The remote call runs off the UI thread so the window stays responsive.
            ThreadPoolHelper.Work(() => 
            {
                GetRecommendSource(keywords, RecommendType);
            });            
        }
        /// <summary>
        /// 添加勾选的推荐词
        /// </summary>
        private void JwButton_Recommend_Add_Click(object sender, RoutedEventArgs e)
        {
            // Only checked grid rows are added; the grid row's Id becomes the key and duplicates
            // are detected by name.
            var aSelectItems = ExGrid_Recommend.GetSelectedDataFlow<GridRecommendItem>();
            foreach (var item in aSelectItems)
            {
                var aIsExist = JwSelectBoxItems.Find(a => a.Value == item.Name);
                if (aIsExist == null)
                {
                    var aJwSelectBoxItem = new JwSelectBoxItem();
                    aJwSelectBoxItem.Key = item.Id.ToString();
                    aJwSelectBoxItem.Value = item.Name;
                    JwSelectBoxItems.Add(aJwSelectBoxItem);
                }
            }
            JwSelectBox_InterestKeyword.SetDataSource(JwSelectBoxItems);
        }      
        /// <summary>
        /// 选择全部或者输入推荐方式切换时
        /// </summary>
        private void JwGroupBox_Keyword_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Key 0 hides the tab control and the select box; any other key shows them.
            if (this.JwGroupBox_Keyword.GetSelectedKey<int>() == 0)
            {
                JwTabControl_InsertType.Visibility = Visibility.Collapsed;
                ShowSelectBox.Visibility = Visibility.Collapsed;
            }
            else
            {
                JwTabControl_InsertType.Visibility = Visibility.Visible;
                ShowSelectBox.Visibility = Visibility.Visible;
            }
        }
        /// <summary>
        /// 删除节点时，判断是否是推词中的词
        /// </summary>
        private void JwSelectBox_InterestKeyword_DeleteItem(JwSelectBox aJwSelectBox, JwSelectBoxItem aKvItem)
        {
            // Removes the entry with the same key from keyValueItems when one exists, then the
            // item from the backing list.
            var aKeyValueItem = keyValueItems.Find(c => c.Key == aKvItem.Key);
            if (aKeyValueItem != null)
            {
                keyValueItems.Remove(aKeyValueItem);
            }
            JwSelectBoxItems.Remove(aKvItem);
        }
        /// <summary>
        /// 下载推荐词
        /// </summary>
        private void JwButton_Recommend_Down(object sender, RoutedEventArgs e)
        {
            // An empty grid ends the export with a prompt before any dialog opens.
            if (ExGrid_Recommend.TotalCount == 0)
            {
                JwMessageBox.Show("没有可导出的推荐数据", "提示");
                return;
            }
            //导出文件夹
            var DefaultFileName = $"通投推荐{RecommendType.ToDesc()}-{DateTime.Now.ToString("ddhhmmss")}";
            var folder = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            var aSaveFileDialog = new Microsoft.Win32.SaveFileDialog();
            aSaveFileDialog.InitialDirectory = folder;
            aSaveFileDialog.FileName = FileHelper.FileAttachNum_FileName(folder, DefaultFileName, ".csv");
            aSaveFileDialog.DefaultExt = ".csv";
            aSaveFileDialog.Filter = "csv (*.csv)|*.csv|txt (.txt)|*.txt";
            aSaveFileDialog.RestoreDirectory = true;
            // ShowDialog returns a nullable bool; only an explicit false stops here.
            if (aSaveFileDialog.ShowDialog() == false)
            {
                return;
            }
            // From here the chosen path replaces the default name and is handed to the worker.
            FileInfo file = new FileInfo(aSaveFileDialog.FileName);
            DefaultFileName = aSaveFileDialog.FileName;

            // The CSV is written on the thread pool; the UI is reached only through InvokeHelper.
            ThreadPoolHelper.Work(() => SaveRecommendToCsv(DefaultFileName));
        }
        /// <summary>
        /// 保存推词文件
        /// </summary>
        private void SaveRecommendToCsv(string aSaveFilePath)
        {
            try
            {
                // An empty path writes nothing and shows no message.
                if (string.IsNullOrEmpty(aSaveFilePath))
                {
                    return;
                }
                List<string> colmuns = new List<string>();
                // Header order must match the field order written per row below: for titles that
                // is name, Uv, then Pv, unlike the grid's Pv-then-Uv column order.
                if (RecommendType == ERecType.关键字) //关键字推荐
                {
                    colmuns.Add("推词");
                }
                else //标题
                {
                    colmuns.Add("标题");
                    colmuns.Add("优质受众均值");
                    colmuns.Add("推广效果均值");
                }
                // FileMode.Create overwrites an existing file of the same name.
                using (var aFileStream = new FileStream(aSaveFilePath, FileMode.Create))
                {
                    // Encoding.Default makes the bytes follow the platform's default text
                    // encoding.
                    using (var aStreamWriter = new StreamWriter(aFileStream, Encoding.Default))
                    {
                        // Invariant culture keeps number formatting independent of the user's
                        // locale settings.
                        using (var csvWriter = new CsvWriter(aStreamWriter, CultureInfo.InvariantCulture))
                        {
                            foreach (var item in colmuns)
                            {
                                csvWriter.WriteField(item);
                            }
                            csvWriter.NextRecord();

                            // Exports every row the grid holds, not only the checked ones.
                            var dates = ExGrid_Recommend.GetAllDataFlow<GridRecommendItem>();
                            //添加数据
                            foreach (var item in dates)
                            {
                                if (RecommendType == ERecType.关键字) //关键字推荐
                                {
                                    csvWriter.WriteField(item.Name);
                                }
                                else //标题
                                {
                                    csvWriter.WriteField(item.Name);
                                    csvWriter.WriteField(item.Uv);
                                    csvWriter.WriteField(item.Pv);
                                }
                                csvWriter.NextRecord();
                            }
                        }
                    }
                }
                // The prompt is posted to the UI thread; answering Yes opens the file with its
                // associated program.
                if (File.Exists(aSaveFilePath))
                {
                    InvokeHelper.BeginInvoke(() =>
                    {
                        if (JwMessageBox.Show(Window.GetWindow(this),
                            $"导出文件成功，是否立即查看？", "提示", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                        {
                            Process.Start(aSaveFilePath);
                        }
                    });
                }
            }
            catch (Exception ex)
            {
                // Failures such as a locked file are logged and shown on the UI thread, with fixed
                // text when the exception message is empty.
                Nlogger.Instance.Error("导出文件错误：", ex);
                InvokeHelper.BeginInvoke(() =>
                {
                    string aMsg = ex.Message;
                    if (string.IsNullOrEmpty(aMsg))
                    {
                        aMsg = "文件有错或者被占用";
                    }
                    JwMessageBox.Show(aMsg, "错误");
                });
            }
        }
        
        /// <summary>
        /// 得到推荐来源的词列表列表
        /// </summary>
        private List<string> GetRecommendSource()
        {
            // Duplicate lines are removed in the text box itself before the lines are read.
            JwTextBoxRich_Word.Distinct();
            return JwTextBoxRich_Word.GetLinesText(true);
        }
        /// <summary>
        /// 输入的词是否可以获取推荐词
        /// </summary>
        private bool CheckRecommend(List<string> aSource, ERecType aRecommendType)
        {
            // All three listed types share the 1 to 20 seed limit; any other type passes without a
            // check.
            switch (aRecommendType)
            {
                case ERecType.关键字:
                    if (aSource == null || aSource.Count == 0 || aSource.Count > 20)
                    {
                        return false;
                    }
                    break;
                case ERecType.推荐:
                    if (aSource == null || aSource.Count == 0 || aSource.Count > 20)
                    {
                        return false;
                    }
                    break;
                case ERecType.标题:
                    if (aSource == null || aSource.Count == 0 || aSource.Count > 20)
                    {
                        return false;
                    }
                    break;
                default:
                    break;
            }
            return true;
        }

        /// <summary>
        /// 同步推荐词
        /// </summary>
        private void GetRecommendSource(List<string> aSource, ERecType aRecommendType)
        {
            try
            {
                // The seed words and the recommendation type form the request sent with the
                // account id.
                var aRecommendFilter = new RecommendFilter
                {
                    Seeds = aSource.ToArray(),
                    Type = aRecommendType,
                };
                var aReRecommend = Material.ListRecommend(mAccId, aRecommendFilter);

                // On a failed status Recommends keeps its earlier rows; the finally block still
                // refreshes the grid and re-enables the button.
                if (aReRecommend.Status != EStatus.Success)
                {
                    return;
                }
                // Cleared only after a successful status; a null or empty Datas leaves the grid
                // empty.
                Recommends.Clear();
                if (aReRecommend.Datas != null && aReRecommend.Datas.Length > 0)
                {
                    //构造词
                    foreach (var aRecommendItem in aReRecommend.Datas)
                    {
                        // Each returned item is wrapped in a grid row object.
                        GridRecommendItem aGridRecommendItem = new GridRecommendItem(aRecommendItem);
                        Recommends.Add(aGridRecommendItem);
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception is only logged; the user sees the grid refresh with whatever
                // Recommends holds.
                Nlogger.Instance.Error("获取推荐词异常", ex);
            }
            finally
            {
                // Invoke runs this synchronously on the UI thread after success, failure or
                // exception alike.
                InvokeHelper.Invoke(() =>
                {
                    ExGrid_Recommend.ToRefreshData();
                    JwButton_Recommend.IsEnabled = true;
                    MyJwLoading.EndShow();
                });
            }
        }
        /// <summary>
        /// 得到推词中的勾选, 如果是关键字推荐，则词就是关键字  否则是标题
        /// </summary>
        public List<string> GetRecommendList()
        {
            // Returns the Name of each checked grid row, a keyword or a title depending on the
            // type.
            List<string> ret = new List<string>();
            var aSelectItems = ExGrid_Recommend.GetSelectedDataFlow<GridRecommendItem>();
            foreach (var item in aSelectItems)
            {
                ret.Add(item.Name);
            }
            return ret;
        }

        /// <summary>
        /// The popup's result hook reuses GetValue.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public Result<string[]> GetValue()
        {
            // Key 0 ("all") succeeds with a null array rather than an empty one.
            if (JwGroupBox_Keyword.GetSelectedKey<int>() == 0)
            {
                return Result.Success(null as string[]);
            }
            // Any other key returns whatever values the select box reports as selected.
            string[] aV = JwSelectBox_InterestKeyword.GetSelectedValues().ToArray();
            return Result.Success(aV);
        }

        /// <summary>
        /// Restores the state that GetValue reports: a null or empty array selects key 0, anything
        /// else key 1 with each string used as both key and value.
        /// </summary>
        public void SetValue(string[] data)
        {
            JwSelectBoxItems.Clear();
            if (data == null || data.Length == 0)
            {
                JwSelectBox_InterestKeyword.SetDataSource(JwSelectBoxItems);
                JwGroupBox_Keyword.SetSelectedByKey<int>(0);
                return;
            }
            foreach (var item in data)
            {
                var aJwSelectBoxItem = new JwSelectBoxItem()
                {
                    Key = item,
                    Value = item
                };
                JwSelectBoxItems.Add(aJwSelectBoxItem);
            }
            JwGroupBox_Keyword.SetSelectedByKey<int>(1);
            JwSelectBox_InterestKeyword.SetDataSource(JwSelectBoxItems);
        }

        /// <summary>
        /// Sets the account used by later recommendation requests.
        /// </summary>
        public void SetAccid(long aAccid)
        {
            mAccId = aAccid;
        }
    }
}
