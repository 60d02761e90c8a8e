/*
 * Lists one account's mobile site pages in a grid with keyword search and selectable rows.
 * SetValue, or the two-argument constructor, stores the account id and runs InitWirelessPage,
 * which defines two columns, registers LoadSitePages as the grid's loader and refreshes the grid.
 * LoadSitePages fetches pages through DataHelper.GetSitePages once, caches them in SitePages, and
 * filters them by QueryWord, which SearchEvent sets before refreshing. GetValue returns the rows
 * selected in the grid.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3.Ellanix;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Prilarix.Baidu.Feed.Client.Common;
using Prilarix.ExControl;
using MaterialSubject = Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Enum.EType.ESubjectType;

namespace Prilarix.Baidu.Feed.Client.Controls {

    /// <summary>
    /// ModuleSitePage.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleSitePage : UserControlPopup, IResultFilter<List<ModuleSitePageItem>> {

        public long AccId { get; set; } = 0;

        private string QueryWord { get; set; } = string.Empty;
        /// <summary>
        /// Remains null until the first load. After that it is reused, so later changes to AccId or
        /// _isShop do not trigger a new query.
        /// </summary>
        private List<ModuleSitePageItem> SitePages;

        /// <summary>
        /// Read only when the page cache is first filled, so IsShop must run before the grid first
        /// loads to take effect.
        /// </summary>
        public bool _isShop { get; set; } = false;//是否是微页面

        public Result<List<ModuleSitePageItem>> Result {
            get;
            private set;
        } = new Result<List<ModuleSitePageItem>>();

        public ModuleSitePage() {
            InitializeComponent();
        }

        public ModuleSitePage(long aAccId, System.Windows.Controls.DataGridSelectionMode selectMode = System.Windows.Controls.DataGridSelectionMode.Single) {
            InitializeComponent();
            SetValue(aAccId, selectMode);
        }
        /// <summary>
        /// 初始化移动终端页面
        /// </summary>
        private void InitWirelessPage(System.Windows.Controls.DataGridSelectionMode selectMode, object value = null) {
            try {
                List<ExGridMemColumn> cList = new List<ExGridMemColumn>();
                cList.Add(new ExGridMemColumn("移动终端页面ID", "PageId", ExTemplateType.Txt, true, new ExGridMemSortDigit(null)));
                cList.Add(new ExGridMemColumn("当前页面地址", "PageName", ExTemplateType.Txt, true, new ExGridMemSortText(null)));
                this.MyExGrid.SelectionMode = selectMode;
                this.MyExGrid.InitDataGrid<ExGridMemColumn>(cList, null);
                this.MyExGrid.LoadDataSource = LoadSitePages;
                // The refresh calls LoadSitePages, so the page query runs here on the first
                // initialisation.
                this.MyExGrid.ToRefreshData();

                // Preselection happens only when a boxed long is passed, and values of any other
                // type are ignored.
                if (value is long) {
                    long pageId = (long)value;
                    this.MyExGrid.SetSelectedKeys(pageId.ToString());
                }

                JwTextBoxSearch_Search_QueryWord.SearchEvent = SearchEvent;
            } catch (Exception ex) {

                // Any error during setup is logged here and not rethrown.
                MyLog.logger.Error("移动终端页面 Init 初始化异常", ex);
            }

        }
        /// <summary>
        /// 获取数据集合
        /// </summary>
        /// <returns></returns>
        private ModuleSitePageItem[] LoadSitePages() {

            if (this.SitePages == null) {
                this.SitePages = QuerySitePages();
            }
            if (string.IsNullOrEmpty(this.QueryWord)) {
                return this.SitePages.ToArray();
            }
            // The match is a case-sensitive substring test on the name or on the id text. For
            // example, query "12" matches a page with PageId 3120.
            return this.SitePages.FindAll(delegate (ModuleSitePageItem dr) {
                if (dr.PageName.Contains(this.QueryWord) || dr.PageId.ToString().Contains(this.QueryWord)) {
                    return true;
                }
                return false;
            }).ToArray();

        }
        private List<ModuleSitePageItem> QuerySitePages() {

            return DataHelper.GetSitePages(this.AccId, this._isShop);

        }
        /// <summary>
        /// 按关键字筛选页面
        /// </summary>
        /// <param name="sQueryWord"></param>
        private void SearchEvent(string sQueryWord) {

            // An empty or null word makes LoadSitePages return the full cached list.
            this.QueryWord = sQueryWord;
            this.MyExGrid.ToRefreshData();
        }
        /// <summary>
        /// 初始化方法
        /// </summary>
        /// <param name="accountId"></param>
        public void SetValue(long accountId, System.Windows.Controls.DataGridSelectionMode selectMode = System.Windows.Controls.DataGridSelectionMode.Single, object value = null) {
            this.AccId = accountId;
            this.InitWirelessPage(selectMode, value);
        }
        /// <summary>
        /// 是否是自定义落地页
        /// </summary>
        /// <param name="msubject"></param>
        public void IsShop(int msubject) {
            // Only the TemplateShop subject sets the shop flag, and every other value clears it.
            if (msubject == (int)MaterialSubject.TemplateShop) {
                this._isShop = true;
            } else {
                this._isShop = false;
            }
        }

        public Result<List<ModuleSitePageItem>> GetValue() {

            var result = this.MyExGrid.GetSelectedDataList<ModuleSitePageItem>();
            return this.Result.Success(this.MyExGrid.GetSelectedDataList<ModuleSitePageItem>());

        }
        /// <summary>
        /// 设置value的值
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(List<ModuleSitePageItem> data) {

            // Fills the cache before keys are selected, and the selection uses PageId strings,
            // which are the same keys the grid's PageId column displays.
            this.LoadSitePages();
            this.MyExGrid.SetSelectedKeys(
                data.Select(a => a.PageId.ToString()).ToArray());

        }
        public override IResult ResultFilter() {
            return this.GetValue();
        }
    }
}
