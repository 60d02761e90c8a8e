/*
 * A popup for picking promotion site pages from one or more accounts, either by selecting rows in
 * a grid or, in batch mode, by typing page names one per line. Pages are fetched on a worker
 * thread through DataHelper.GetSitePages for each account, kept in alldata after the first load,
 * and filtered by the search keyword each time the grid refreshes. GetValue, also reached through
 * ResultFilter, turns the current mode's input into a Result. SetSubject must run before the first
 * load, because Data reads subject only while alldata is still null.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

using Prilarix.Baidu.Feed.Client.Common;
using Prilarix.Common;
using Prilarix.ExControl;


using Application = System.Windows.Application;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// ModuleSitePageItems.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleSitePageItems : UserControlPopup, IResultFilter<List<ModuleSitePageItem>>
    {
        /// <summary>
        /// 公开属性列表
        /// </summary>
        public List<long> AccId { get; set; }

        /// <summary>
        /// 公开属性列表
        /// </summary>
        string keyWord { get; set; }

        /// <summary>
        /// 公开属性列表
        /// </summary>
        int subject { get; set; }

        /// <summary>
        /// 公开属性列表
        /// </summary>
        List<ModuleSitePageItem> alldata;

        public ModuleSitePageItems()
        {
            Result = new Result<List<ModuleSitePageItem>>();
            _Num = -1;
            InitializeComponent();
            // Both constructors wire the mode switch.
            JwGroupBox_EditType.SelectionChanged += Module_EditType_SelectionChanged;
        }

        #region 类型编辑
        /// <summary>
        /// Key 0, or a key that does not parse (ToInt falls back to 0), means single mode: the
        /// search box and grid are shown. Any other key shows the count label and the line-entry
        /// box.
        /// </summary>
        private void Module_EditType_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // 单个
            if (JwGroupBox_EditType.GetSelectedKey().ToInt(0) == 0)
            {
                JwTextBoxSearch_Search_QueryWord.Visibility = Visibility.Visible;
                MyExGrid.Visibility = Visibility.Visible;
                JwLabel_Title.Visibility = Visibility.Collapsed;
                JwTextBox_Link.Visibility = Visibility.Collapsed;
            }
            // 批量
            else
            {
                JwTextBoxSearch_Search_QueryWord.Visibility = Visibility.Collapsed;
                MyExGrid.Visibility = Visibility.Collapsed;
                JwLabel_Title.Visibility = Visibility.Visible;
                JwTextBox_Link.Visibility = Visibility.Visible;
                // The label shows the expected line count, for example _Num 3 gives "3个".
                JwLabel_Title.Content = "" + _Num.ToString() + "个";
            }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// Unlike the parameterless constructor, this one loads and binds the grid at once through
        /// SetValue.
        /// </summary>
        public ModuleSitePageItems(long aAccId, DataGridSelectionMode selectMode = DataGridSelectionMode.Single)
        {
            Result = new Result<List<ModuleSitePageItem>>();
            _Num = -1;
            InitializeComponent();
            JwGroupBox_EditType.SelectionChanged += Module_EditType_SelectionChanged;
            SetValue(aAccId, selectMode);
        }
        #endregion

        #region 初始化数据
        /// <summary>
        /// Builds the grid's two columns: PageId with numeric sort and width 150, and PageName with
        /// text sort. LoadDataSource is pointed at DataSouce so that ToRefreshData reruns the
        /// keyword filter. Exceptions are logged and not rethrown, so a failed setup leaves the
        /// grid partly built.
        /// </summary>
        private void InitData(DataGridSelectionMode selectMode, object value = null)
        {
            try
            {
                var MyExGridColumnTop = new List<ExGridMemColumn>();
                MyExGridColumnTop.Add(new ExGridMemColumn("PageId", "推广页面ID", ExTemplateType.TextBoxReadOnly, true, new ExGridMemSortDigit(), null, null, 150));
                MyExGridColumnTop.Add(new ExGridMemColumn("PageName", "推广页面名称", ExTemplateType.TextBoxReadOnly, true, new ExGridMemSortText(), null, null));
                MyExGrid.SelectionMode = selectMode;
                MyExGrid.InitDataGrid(MyExGridColumnTop);
                MyExGrid.LoadDataSource = DataSouce;
                // The search handler is attached after the first bind; each search stores the
                // keyword and refreshes the grid, which calls DataSouce again.
                BindData(value);
                // 关键词搜索
                JwTextBoxSearch_Search_QueryWord.SearchEvent = searchkeyword =>
                {
                    // 记录搜索条件
                    keyWord = searchkeyword;
                    // 查询当前分页数据
                    MyExGrid.ToRefreshData();
                };
            }
            catch (Exception ex)
            {
                Log.Error("初始化数据", ex);
            }
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        /// <param name="value"></param>
        private void BindData(object value)
        {
            // Fetches on a thread-pool thread, then marshals back through InvokeHelper, because
            // the grid may only be touched on the UI thread. Only a boxed long preselects a row;
            // any other value type is ignored here.
            ThreadPoolHelper.Work(() =>
            {
                var dataSouce = DataSouce();
                InvokeHelper.Invoke(() =>
                {
                    MyExGrid.SetDataSource(dataSouce);
                    // 初始化选中的计划
                    if (value is long)
                    {
                        var id = (long)value;
                        MyExGrid.SetSelectedKeys(new[] { id.ToString() });
                    }
                });
            }, "");
        }

        /// <summary>
        /// DataSouce
        /// </summary>
        /// <returns></returns>
        private ModuleSitePageItem[] DataSouce()
        {
            // Lazy load: only the first call goes to the data service, and later calls filter the
            // cached list.
            if (alldata == null)
            {
                alldata = Data();
            }
            if (keyWord.IsNullOrEmpty())
            {
                return alldata.ToArray();
            }
            // Substring match on name or on the id's text, so keyword "12" matches PageId 3125 as
            // well as a name containing "12".
            var newdata = alldata.FindAll(m => m.PageName.Contains(keyWord) || m.PageId.ToString().Contains(keyWord));
            return newdata.ToArray();
        }

        /// <summary>
        /// 数据源
        /// </summary>
        /// <returns></returns>
        private List<ModuleSitePageItem> Data()
        {
            // With no accounts set, an empty list is returned, and DataSouce then caches it.
            if (AccId == null)
            {
                return new List<ModuleSitePageItem>();
            }
            var data = new List<ModuleSitePageItem>();
            foreach (var item in AccId)
            {
                // Results from every account are appended in list order; the flag passed is true
                // only when subject equals 7.
                data.AddRange(DataHelper.GetSitePages(item, subject == 7));
            }
            return data;
        }
        #endregion

        #region 公开方法-SetValue
        /// <summary>
        /// 公开方法-SetValue
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="selectMode"></param>
        public void SetValue(long accountId, DataGridSelectionMode selectMode = DataGridSelectionMode.Single, object value = null)
        {
            // Wraps the single id so Data can loop over accounts the same way in both overloads.
            AccId = new List<long>() { accountId };
            InitData(selectMode, value);
        }

        /// <summary>
        /// 公开方法-SetValue
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="selectMode"></param>
        public void SetValue(List<long> accountId, DataGridSelectionMode selectMode = DataGridSelectionMode.Single, object value = null)
        {
            AccId = accountId;
            InitData(selectMode, value);
            // An int value does not preselect a row, because BindData reacts only to long. Instead
            // it sets the batch count, so value 5 shows "5个".
            if (value is int)
            {
                SetValue((int)value);
            }
        }

        /// <summary>
        /// 公开方法-SetSubject
        /// </summary>
        /// <param name="_subject"></param>
        public void SetSubject(int _subject)
        {
            subject = _subject;
        }

        /// <summary>
        /// 公开方法-SetValue
        /// </summary>
        public void SetValue(int count)
        {
            // Sets the count and refreshes the label at once; Num sets the count without touching
            // the label.
            _Num = count;
            JwLabel_Title.Content = "" + _Num.ToString() + "个";
        }
        #endregion

        #region 公开方法-Result
        /// <summary>
        /// 当前值
        /// </summary>
        public Result<List<ModuleSitePageItem>> Result { get; private set; }

        /// <summary>
        /// 获取值
        /// </summary>
        public Result<List<ModuleSitePageItem>> GetValue()
        {
            // In single mode the result is the grid selection. In batch mode the line count must
            // equal _Num, and each line must match a PageName exactly in the grid's data; the
            // first unmatched line fails the whole result.
            var result = new List<ModuleSitePageItem>();
            if (JwGroupBox_EditType.GetSelectedKey().ToInt(0) == 0)
            {
                result.AddRange((MyExGrid.GetSelectedDataList<ModuleSitePageItem>()));
            }
            else
            {
                var lines = JwTextBox_Link.GetLinesText(true);
                // For example, _Num 2 with three lines fails with the line-count message before
                // any name is checked.
                if (lines.Count == _Num)
                {
                    var alldata = MyExGrid.GetAllDataList<ModuleSitePageItem>();
                    foreach (var item in lines)
                    {
                        // Null entries are skipped but still counted in the line total checked
                        // above.
                        if (item != null)
                        {
                            var value = alldata.Find(p => p.PageName == item);
                            if (value != null)
                            {
                                result.Add(value);
                            }
                            else
                            {
                                return Result.Fail("" + item + "这个推广网页的地址不存在");
                            }
                        }
                    }
                }
                else
                {
                    return Result.Fail(string.Format("推广网页地址的行数不等于" + _Num.ToString() + "行"));
                }
            }
            return Result.Success(result);
        }

        /// <summary>
        /// 赋值
        /// </summary>
        public void SetValue(List<ModuleSitePageItem> data)
        {
            // Called only so that alldata is loaded; its filtered return value is discarded before
            // the rows are selected by PageId.
            DataSouce();
            MyExGrid.SetSelectedKeys(data.Select(a => a.PageId.ToString()).ToArray());
        }

        /// <summary>
        /// 获取数据域
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            // The popup's confirm path gets the same validation and messages as GetValue.
            return GetValue();
        }
        #endregion

        /// <summary>
        /// The label keeps its old text until the next mode switch or SetValue(int) call.
        /// </summary>
        public void Num(int num)
        {
            _Num = num;
        }

        /// <summary>
        /// Stays -1 until a count is given, so batch mode cannot pass the line-count check before
        /// then.
        /// </summary>
        public int _Num;
    }
}
