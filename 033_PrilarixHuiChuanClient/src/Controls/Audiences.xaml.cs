/*
 * Builds a popup that lists the account's audience packages in a sortable grid and returns the
 * rows the user selects. The constructor stores the account id and then sets up the grid. The
 * grid's load delegate reads the packages from the account's database once and caches them in
 * DicAudienceItem. Later refreshes, including those triggered by the search box, only filter that
 * cached list by SearchWord. ResultFilter and GetValue hand back all selected rows wrapped in
 * Result.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Helper;
using QuaveNor.Feed.Lanmenia;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// 定向线索人群页面
    /// </summary>
    public partial class Audiences : UserControlPopup, IResultFilter<List<GridAudienceItem>>
    {
        /// <summary>
        /// 账户Id
        /// </summary>
        public long AccId { get; set; }

        /// <summary>
        /// 搜索框关键字
        /// </summary>
        private string SearchWord;

        /// <summary>
        /// 全部
        /// </summary>
        private List<GridAudienceItem> DicAudienceItem;

        /// <summary>
        /// Ctr
        /// </summary>
        /// <param name="aAccId">账户Id</param>
        public Audiences(long aAccId)
        {
            // AccId must be set before InitGridData runs, because the first refresh queries the
            // database chosen from this id.
            AccId = aAccId;

            //初始化
            InitializeComponent();
            // Runs after InitializeComponent because it uses MyExGrid and the search box defined
            // in the XAML.
            InitGridData();
        }

        /// <summary>
        /// 初始化GridData
        /// </summary>
        private void InitGridData()
        {
            // Any setup failure is logged and swallowed, so the popup is still constructed,
            // possibly with an unconfigured grid.
            try
            {
                //初始化DataGrid
                List<ExGridMemColumn> exGridMemColumns = new List<ExGridMemColumn>
                {
                    new ExGridMemColumn("AudienceId","ID",  ExTemplateType.Text,   true, new ExGridMemSortDigit()),
                    new ExGridMemColumn("AudienceType","类型",ExTemplateType.Text,true, new ExGridMemSortText()),
                    new ExGridMemColumn("AudienceName","人群包名称",  ExTemplateType.Default,   true, new ExGridMemSortText()),
                    new ExGridMemColumn("CreateTime","创建时间",  ExTemplateType.Default,   true, new ExGridMemSortText()),
                };

                // Columns are listed in display order, and the grid opens sorted descending on the
                // column keyed "类型".
                MyExGrid.InitDataGrid(exGridMemColumns, new JwDataGridColumnSort("类型", System.ComponentModel.ListSortDirection.Descending));

                // The loader is attached before the first ToRefreshData so the refresh has a data
                // source to read from.
                MyExGrid.LoadDataSource = MyExGrid_LoadDataSource;

                // Each search from the box updates SearchWord and refreshes the grid through the
                // handler below.
                JwTextBoxSearch_Search_QueryWord.SearchEvent = JwTextBoxSearch_Search_QueryWord_SearchEvent;

                MyExGrid.ToRefreshData();
            }
            catch (Exception ex)
            {
                MyLog.Instance.Logger.Error("InitGridData()-", ex);
            }
        }

        private GridAudienceItem[] MyExGrid_LoadDataSource()
        {
            // Copies the filtered list into an array, so the grid never holds the cached list
            // itself.
            return LoadExGridAll().ToArray();
        }

        /// <summary>
        /// 加载所有
        /// </summary>
        /// <returns></returns>
        private List<GridAudienceItem> LoadExGridAll()
        {
            // The query runs only on the first load; later refreshes reuse the cached list, so
            // rows added to the database afterwards do not appear in this popup.
            if (DicAudienceItem == null)
            {
                DicAudienceItem = new List<GridAudienceItem>();

                var command = MaterialAudience.Select(new SqlColumn[]
                {
                MaterialAudience.Id,
                MaterialAudience.PackageType,
                MaterialAudience.Name,
                MaterialAudience.CreateTime
                });

                // The & operator combines the two conditions, so a row must meet both:
                // PackageStatus not 5 and PushStatus equal to 1.
                command.WhereBuilder = (MaterialAudience.PackageStatus != 5 & MaterialAudience.PushStatus == 1);

                // The database is chosen per account through DBKeyHelper.GetDBIndex(AccId), and
                // each row read becomes one grid item.
                foreach (DataReaderItem dataReaderItem in command.ExecuteDataReader(DBKeyHelper.GetDBIndex(AccId)).Read())
                {
                    GridAudienceItem audienceItem = new GridAudienceItem();

                    //信息
                    audienceItem.AudienceId = MyConvert.ToInt(dataReaderItem[MaterialAudience.Id], 0);
                    // The raw package type is read as an int, with 0 passed as the fallback value.
                    int audienceType = MyConvert.ToInt(dataReaderItem[MaterialAudience.PackageType], 0);
                    // The int is cast to EAudiencePackageType, and its ToDesc text is what the
                    // type column shows and sorts on.
                    audienceItem.AudienceType = ((EAudiencePackageType)audienceType).ToDesc();
                    audienceItem.AudienceName = dataReaderItem[MaterialAudience.Name].ToString();
                    // The zero-padded year-month-day format makes the text sort on this column
                    // match chronological order.
                    audienceItem.CreateTime = ((DateTime)dataReaderItem[MaterialAudience.CreateTime]).ToString("yyyy-MM-dd");


                    DicAudienceItem.Add(audienceItem);
                }
            }

            // When there is no search word, the whole cached list is returned as the same
            // instance.
            if (string.IsNullOrEmpty(SearchWord))
            {
                return DicAudienceItem;
            }
            else
            {
                // Matches a case-sensitive substring in the name or in the decimal id; for
                // example, the word "12" keeps the row with id 3120.
                var items = DicAudienceItem.FindAll(t => t.AudienceName.Contains(SearchWord) || t.AudienceId.ToString().Contains(SearchWord));
                return items;
            }
        }


        #region IResultFilter实现
        /// <summary>
        /// Result
        /// </summary>
        public Result<List<GridAudienceItem>> Result { get; private set; } = new Result<List<GridAudienceItem>>();

        /// <summary>
        /// 获取值
        /// </summary>
        public Result<List<GridAudienceItem>> GetValue()
        {
            // Returns every selected row, not just the first one.
            var items = MyExGrid.GetSelectedDataList<GridAudienceItem>();
            return Result.Success(items);
        }


        /// <summary>
        /// 可用于初始化UI值
        /// </summary>
        public void SetValue(List<GridAudienceItem> data)
        {
        }
        #endregion

        #region UserControlPopup
        /// <summary>
        /// 筛选
        /// </summary>
        public override IResult ResultFilter()
        {
            // The popup's filter result is simply the current selection.
            return GetValue();
        }
        #endregion

        /// <summary>
        /// 是否显示全选
        /// </summary>
        public void ShowAllSet(bool isShow = false)
        {
            // Called with no argument it hides the select-all checkbox, because isShow defaults to
            // false.
            if (isShow)
            {
                JwCheckBox_AllSet.Visibility = Visibility.Visible;
            }
            else
            {
                JwCheckBox_AllSet.Visibility = Visibility.Collapsed;
            }
        }


        #region 触发事件

        /// <summary>
        /// JwTextBoxSearch输入触发
        /// </summary>
        private void JwTextBoxSearch_Search_QueryWord_SearchEvent(string obj)
        {
            // The cache is kept, so the refresh only re-filters it and does not query the database
            // again.
            SearchWord = obj;
            MyExGrid.ToRefreshData();
        }
        #endregion
    }
}
