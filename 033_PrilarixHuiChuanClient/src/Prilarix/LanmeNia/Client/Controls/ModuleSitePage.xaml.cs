/*
 * Shows one account's site pages in a popup grid, with search and row selection, and returns the
 * selected rows after a count check. SetValue(accountId, ...) stores the account, clears the
 * cached list and calls Init. Init builds the columns, points the grid's loader at
 * HandlerLoadDataSource and refreshes. The search box stores its text and refreshes again.
 * Selections requested before rows exist wait in SelectData until the grid reports a non-zero row
 * count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using Prilarix.Control;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.SDKV3.Ellanix;
using Prilarix.Login.V3;
using Prilarix.Common;
using Prilarix.ExControl;
using Prilarix.Data.V3;

namespace Prilarix.LanmeNia.Client.Controls
{
    using Prilarix.HuiChuan.Client.Controls;

    /// <summary>
    /// ModuleSitePage.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleSitePage : UserControlPopup, IResultFilter<List<ModuleSitePageItem>>
    {
        /// <summary>
        /// Account whose pages are fetched; SetValue must assign it before the first load.
        /// </summary>
        public long AccId { get; set; }

        /// <summary>
        /// GetValue builds its return value by calling Fail or Success on this instance.
        /// </summary>
        Result<List<ModuleSitePageItem>> result { get; set; } = new Result<List<ModuleSitePageItem>>();

        /// <summary>
        /// Keys still waiting to be selected; cleared after they are applied once.
        /// </summary>
        string[] SelectData;

        /// <summary>
        /// Cached pages for AccId; null means not fetched yet.
        /// </summary>
        List<ModuleSitePageItem> _data;

        /// <summary>
        /// Current search text; null or empty shows every cached page.
        /// </summary>
        string _queryWord { get; set; }

        /// <summary>
        /// This constructor builds no columns and sets no loader, so SetValue(accountId, ...) must
        /// be called before use.
        /// </summary>
        public ModuleSitePage()
        {
            InitializeComponent();
        }

        public ModuleSitePage(long aAccId, DataGridSelectionMode selectMode = DataGridSelectionMode.Single)
        {
            InitializeComponent();

            SetValue(aAccId, selectMode);
        }

        /// <summary>
        /// Applies pending keys only when the grid has at least one row, then clears them so later
        /// refreshes, such as searches, do not select them again.
        /// </summary>
        private void MyExGrid_TotalCountChanged(int s)
        {
            if (s > 0)
            {
                if (SelectData != null && SelectData.Length > 0)
                {
                    InvokeHelper.Invoke(() =>
                    {
                        MyExGrid.SetSelectedKeys(SelectData);
                    });
                    SelectData = null;
                }
            }
        }

        private void Init(DataGridSelectionMode selectMode, object value = null)
        {
            try
            {
                MyExGrid.TotalCountChanged += MyExGrid_TotalCountChanged;

                // Id sorts numerically and Name and Domain sort as text; Id and Name use the
                // tree-grid template and Domain a plain text block.
                List<ExGridMemColumn> lstColumn = new List<ExGridMemColumn>();
                lstColumn.Add(new ExGridMemColumn(Prilarix.Data.V3.Ellanix.InterfaceCaptions_Ellanix.Account_SitePage_Id, "Id", ExTemplateType.ColumnType_TreeDataGrid, true, new ExGridMemSortDigit()));

                lstColumn.Add(new ExGridMemColumn(Prilarix.Data.V3.Ellanix.InterfaceCaptions_Ellanix.Account_SitePage_Name, "Name", ExTemplateType.ColumnType_TreeDataGrid, true, new ExGridMemSortText()));

                lstColumn.Add(new ExGridMemColumn(Prilarix.Data.V3.Ellanix.InterfaceCaptions_Ellanix.Account_SitePage_Domain, "Domain", ExTemplateType.ColumnType_TextBlock, true, new ExGridMemSortText()));

                MyExGrid.SelectionMode = selectMode;
                MyExGrid.InitDataGrid(lstColumn);

                // The loader is assigned before the refresh so that the refresh reads
                // HandlerLoadDataSource.
                this.MyExGrid.LoadDataSource = HandlerLoadDataSource;
                this.MyExGrid.ToRefreshData();

                // Only a boxed long preselects a row; for example 42L becomes the key "42". Any
                // other type is ignored.
                if (value is long p)
                {
                    MyExGrid.SetSelectedKeys(new string[] { p.ToString() });
                }

                JwTextBoxSearch_Search_QueryWord.SearchEvent = new Action<string>(s =>
                {
                    _queryWord = s;
                    MyExGrid.ToRefreshData();
                });
            }
            catch (Exception ex)
            {
                // The error is logged and not rethrown, so the grid may stay partly set up.
                Log4NetClient.WriteLog(ex, "初始化文件选择控件");
            }
        }

        private ModuleSitePageItem[] HandlerLoadDataSource()
        {
            // Pages are fetched only once per account set by SetValue; searches filter this cached list and never
            // go back to DataHelper.
            if (_data == null)
            {
                _data = getDatabase();
            }


            if (string.IsNullOrEmpty(_queryWord))
            {
                return _data.ToArray();
            }
            else
            {
                // The name must contain the query, with case counted, or the Id must equal it
                // exactly. The query "12" matches Id 12 but not Id 123, and it also matches the
                // name "Page12".
                return _data.FindAll(a => a.Name.Contains(_queryWord) || a.Id.ToString() == _queryWord).ToArray();
            }
        }

        private List<ModuleSitePageItem> getDatabase()
        {
            return DataHelper.GetSitePages(AccId);
        }

        public void SetValue(long accountId, DataGridSelectionMode selectMode = DataGridSelectionMode.Single, object value = null)
        {
            AccId = accountId;
            // Clearing the cache makes the next load fetch the new account's pages.
            _data = null;

            Init(selectMode, value);
        }


        public Result<List<ModuleSitePageItem>> Result
        {
            get
            {
                return result;
            }
            private set
            {
                result = value;
            }
        }

        public Result<List<ModuleSitePageItem>> GetValue()
        {
            var data = MyExGrid.GetSelectedDataList<ModuleSitePageItem>();
            // No rows selected fails; six rows fail the limit below, and one to five rows succeed.
            if (data == null || data.Count == 0)
            {
                return this.Result.Fail("请选中记录");
            }
            if (data.Count > 5)
                return this.Result.Fail("同系统下站点页面最多5个");
            return this.Result.Success(data);
        }

        public void SetValue(List<ModuleSitePageItem> data)
        {
            // Keys are applied now and also kept pending, so they are applied again once the grid
            // next reports rows, in case the data has not loaded yet.
            SelectData = data.Select(a => (a.Id).ToString()).ToArray();
            MyExGrid.SetSelectedKeys(SelectData);
        }

        /// <summary>
        /// The popup's result goes through the same checks as GetValue.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// The default of false collapses the checkbox, so it takes no layout space.
        /// </summary>
        public void ShowAllSet(bool isShow = false)
        {
            if (isShow)
                JwCheckBox_AllSet.Visibility = Visibility.Visible;
            else
                JwCheckBox_AllSet.Visibility = Visibility.Collapsed;
        }
    }
}
