/*
 * Presents a popup for choosing site pages of one account, either by picking rows in a searchable
 * grid or by typing link words one per line. SetValue, or the two-argument constructor, stores the
 * account id and builds the grid. The grid's LoadDataSource callback fetches the page list through
 * DataHelper.GetSitePages, caches it and filters it by the search word. A preselection passed as
 * value is applied when the grid first reports its item count. GetValue, which ResultFilter also
 * returns, reads the grid selection in mode key 0; in any other mode it matches the typed lines
 * against the grid rows by name and checks their count against the number set through Num.
 */
using Prilarix.Common;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Client.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Threading;
using MyLogger = Prilarix.HuiChuan.Client.MyLogger;

namespace Prilarix.LanmeNia.Client.Controls
{
    using Prilarix.HuiChuan.Client.Controls;

    /// <summary>
    /// ModuleSitePageItems.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleSitePageItems : UserControlPopup, IResultFilter<List<ModuleSitePageItem>>
    {
        private long mAccId;
        public long AccId
        {
            get { return mAccId; }
            set { mAccId = value; }
        }
        private string QueryWord { get; set; }
        /// <summary>
        /// 网页地址（用于选择的链接词）
        /// </summary>
        private List<ModuleSitePageItem> mSitePages { get; set; }

        /// <summary>
        /// Pending preselection, either a single long id or a List&lt;long?&gt;; it is cleared
        /// after the first item count change, so later refreshes don't reapply it.
        /// </summary>
        private object mValue { get; set; }

        private Result<List<ModuleSitePageItem>> mResult = new Result<List<ModuleSitePageItem>>();
        public Result<List<ModuleSitePageItem>> Result
        {
            get { return mResult; }
            private set { mResult = value; }
        }
        /// <summary>
        /// Expected number of link words, set through Num. While it stays at -1, the link-word
        /// branch of GetValue always fails, because a line count can't be -1.
        /// </summary>
        public int _Num = -1;
        public ModuleSitePageItems()
        {
            InitializeComponent();
            JwGroupBox_EditType.SelectionChanged += JwGroupBox_EditType_SelectionChanged;
        }

        /// <summary>
        /// Key 0 shows the search box and grid; any other key shows the link text box and a title
        /// giving _Num.
        /// </summary>
        private void JwGroupBox_EditType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (JwGroupBox_EditType.GetSelectedKey().ToInt(0) == 0)
            {
                JwTextBoxSearch_Search_QueryWord.Visibility = System.Windows.Visibility.Visible;
                MyExGrid.Visibility = System.Windows.Visibility.Visible;
                JwLabel_Title.Visibility = System.Windows.Visibility.Collapsed;
                JwTextBox_Link.Visibility = System.Windows.Visibility.Collapsed;
            }
            else
            {
                JwTextBoxSearch_Search_QueryWord.Visibility = System.Windows.Visibility.Collapsed;
                MyExGrid.Visibility = System.Windows.Visibility.Collapsed;
                JwLabel_Title.Visibility = System.Windows.Visibility.Visible;
                JwTextBox_Link.Visibility = System.Windows.Visibility.Visible;
                JwLabel_Title.Content = "共有链接： " + _Num .ToString()+ " 个";
            }
        }

        public ModuleSitePageItems(long aAccId, DataGridSelectionMode selectMode = DataGridSelectionMode.Single)
        {
            InitializeComponent();
            JwGroupBox_EditType.SelectionChanged += JwGroupBox_EditType_SelectionChanged;
            SetValue(aAccId, selectMode);
        }



        /// <summary>
        /// The grid pulls its rows through LoadDataSource on each ToRefreshData. A search event
        /// stores the word and refreshes, so filtering happens inside LoadDataSource. Exceptions
        /// are only logged, which can leave the grid partly set up.
        /// </summary>
        void InitDataGrid(DataGridSelectionMode aSelMode,object aValue=null)
        {
            try
            {
                List<ExGridMemColumn> columns = new List<ExGridMemColumn>();
                columns.Add(new ExGridMemColumn("Id", "编    号", ExTemplateType.TextBox, true, new ExGridMemSortDigit()));
                columns.Add(new ExGridMemColumn("Name", "页面名称", ExTemplateType.TextBox, true, new ExGridMemSortText()));
                columns.Add(new ExGridMemColumn("Addr", "页面地址", ExTemplateType.TextBlock, true, new ExGridMemSortText()));
                MyExGrid.SelectionMode = aSelMode;
                MyExGrid.InitDataGrid(columns);
                MyExGrid.LoadDataSource = new ExGridMem.LoadDataSourceDelegate<IExGridMemItem>(LoadDataSource);
                MyExGrid.ToRefreshData();
                this.mValue = aValue;
                MyExGrid.ItemSourceCountChanged += MyExGridDataItemCountChanged;
                JwTextBoxSearch_Search_QueryWord.SearchEvent = (a) =>
                {
                    QueryWord = a;
                    this.MyExGrid.ToRefreshData();
                };
            }
            catch (Exception e)
            {
                MyLogger.Error("ModuleSitePage.ctor -> ", e);
            }
        }

        /// <summary>
        /// Runs on every change of the grid's item count, but applies the preselection only while
        /// mValue is set.
        /// </summary>
        private void MyExGridDataItemCountChanged(int obj)
        {
            
            if (mValue != null)
            {
                InvokeHelper.Invoke(new Action(SetMyExGridSelect));
                mValue = null;
            }
        }

        /// <summary>
        /// Ids are turned into strings because the grid selects by key text; in the list case a
        /// null entry becomes a null key.
        /// </summary>
        void SetMyExGridSelect()
        {
            if (this.mValue is long)
            {
                long id = (long)this.mValue;
                MyExGrid.SetSelectedKeys(id.ToString());
            }
            else if (this.mValue is List<long?>)
            {
                MyExGrid.SetSelectedKeys((this.mValue as List<long?>).Select(a => a.HasValue ? a.ToString() : null).ToArray());
            }
        }
   

        /// <summary>
        /// The page list is fetched once per instance and then reused. With QueryWord "12", a page
        /// with Id 12 or a name containing "12", such as "Page12", is kept; the name match is
        /// case-sensitive.
        /// </summary>
        private ModuleSitePageItem[] LoadDataSource()
        {
            if (mSitePages == null)
            {
                mSitePages = InitSearchData();
            }
            if (string.IsNullOrEmpty(QueryWord))
            {
                return this.mSitePages.ToArray();
            }
            else
            {
                return mSitePages.FindAll(a => a.Name.Contains(QueryWord) || a.Id.ToString() == QueryWord).ToArray();
            }
        }

        List<ModuleSitePageItem> InitSearchData()
        {
            List<ModuleSitePageItem> rtn = DataHelper.GetSitePages(this.AccId);
            return rtn;
        }


        /// <summary>
        /// AccId is set before InitDataGrid because LoadDataSource reads pages for that account
        /// when the grid asks for rows.
        /// </summary>
        public void SetValue(long accountId, DataGridSelectionMode selectMode = DataGridSelectionMode.Single, object value = null)
        {
            this.AccId = accountId;
            InitDataGrid(selectMode, value);
        }



        public Result<List<ModuleSitePageItem>> GetValue()
        {
            List<ModuleSitePageItem> list = new List<ModuleSitePageItem>();
            // Key 0 returns the grid selection as it is, with no count check.
            if (JwGroupBox_EditType.GetSelectedKey().ToInt(0) == 0)
            {
                list.AddRange(this.MyExGrid.GetSelectedDataList<ModuleSitePageItem>());
            }
            else
            {
                // Every line must equal the Name of a row loaded in the grid. The first line
                // without a match fails the whole result, and null lines are skipped but still
                // counted. For example, with _Num 3, three lines naming existing pages succeed,
                // while two lines fail with the count message.
                List<string> texts = JwTextBox_Link.GetLinesText(true);
                if (texts.Count == _Num)
                {
                    List<ModuleSitePageItem> items = MyExGrid.GetAllDataList<ModuleSitePageItem>();
                    foreach (string item in texts)
                    {
                        if (item != null)
                        {
                             ModuleSitePageItem finded = items.Find(a => a.Name == item );
                            if (finded != null)
                            {
                                list.Add(finded);
                            }
                            else
                            {
                                return this.Result.Fail("链接词： " + item + " 没有匹配到相应的文件");
                            }
                        }
                    }
                }
                else
                {
                    return this.Result.Fail("在回传的数据中没有找到： " + _Num .ToString()+ " 个链接词");
                }
            }
            return this.Result.Success(list);
        }

        /// <summary>
        /// LoadDataSource is called only so the page list gets cached; its returned array is
        /// discarded, and the selection goes by Id text.
        /// </summary>
        public void SetValue(List<ModuleSitePageItem> data)
        {
            LoadDataSource();
            MyExGrid.SetSelectedKeys(data.Select(a => a.Id.ToString()).ToArray());
        }

        /// <summary>
        /// The popup's result comes from GetValue, so failures carry the messages built there.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public void Num(int num)
        {
            _Num = num;
        }
    }
}
