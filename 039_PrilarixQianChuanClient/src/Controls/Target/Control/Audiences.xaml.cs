/*
 * Shows the audiences of one ad account in a sortable grid popup and returns the rows the user
 * selects. The constructor stores the account id and builds the grid. It then registers
 * LoadDataSource as the grid's data callback and refreshes, which reads the audience table through
 * GetAudienceItems. GetValue and ResultFilter wrap the grid's current selection in the Result
 * object created at construction.
 */
using Prilarix.Common;
using Prilarix.ExControl;
using Prilarix.QianChuan.Client.Controls.Interface;
using Prilarix.QianChuan.Client.Controls.Models;
using Prilarix.QianChuan.Client.Controls.Target.Models.GridItem;
using Prilarix.QianChuan.Helper;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Prilarix.QianChuan.Client.Controls.Target.Control
{
    // Inner using: the client's own Result<T> (ambiguous with Prilarix.ExControl's at file level).
    using Prilarix.QianChuan.Client.Controls.Models;
    using Prilarix.QianChuan.Client.Controls.Interface;
    /// <summary>
    /// Audiences.xaml 的交互逻辑
    /// </summary>
    public partial class Audiences : UserControlPopup, IResultFilter<List<GridAudienceItem>>
    {
        /// <summary>
        /// 广告账户ID
        /// </summary>
        public long AccId { get; set; }
        /// <summary>
        /// 返回数据
        /// </summary>
        public Result<List<GridAudienceItem>> Result { get; private set; }

        /// <param name="aAccId">广告账户ID</param>
        public Audiences(long aAccId)
        {
            // Created once here; every later GetValue call reports its selection through this same
            // Result instance.
            this.Result = new Result<List<GridAudienceItem>>();
            // Must be set before InitGrid, because the refresh it triggers picks the database
            // through GetDBIndex(AccId).
            this.AccId = aAccId;
            // Runs before InitGrid because MyExGrid is one of the fields this call creates.
            InitializeComponent();
            this.InitGrid();
        }

        /// <summary>
        /// 初始化表
        /// </summary>
        private void InitGrid()
        {
            // Errors while building or loading the grid are logged rather than rethrown, so the
            // constructor does not throw for them.
            try
            {
                List<ExGridMemColumn> lstHead = new List<ExGridMemColumn>();
                lstHead.Add(new ExGridMemColumn("AudienceId", "人群ID", ExTemplateType.DataTemplate, true, new ExGridMemSortDigit(), null));
                lstHead.Add(new ExGridMemColumn("AudienceName", "人群名称", ExTemplateType.DataTemplate, true, new ExGridMemSortText(), null));
                lstHead.Add(new ExGridMemColumn("CoverNum", "覆盖人数", ExTemplateType.MultiBinding, true, new ExGridMemSortText(), null));

                // The grid's initial sort is the audience-name column, descending.
                this.MyExGrid.InitDataGrid( lstHead, new Prilarix.Control.JwDataGridColumnSort("人群名称", System.ComponentModel.ListSortDirection.Descending));
                // Assigned before ToRefreshData so that the refresh has a source to pull rows
                // from.
                this.MyExGrid.LoadDataSource = LoadDataSource;
                this.MyExGrid.ToRefreshData();
            }
            catch (Exception ex)
            {
                PublicHelper.Log.Error("AudiencesControl.xaml.cs -> InitGrid()", ex);
            }

        }
        /// <summary>
        /// 加载数据
        /// </summary>
        /// <returns></returns>
        private GridAudienceItem[] LoadDataSource()
        {
            return this.GetAudienceItems().ToArray();
        }

        /// <summary>
        /// 根据账户读取定向人群主体
        /// </summary>
        /// <returns></returns>
        private List<GridAudienceItem> GetAudienceItems()
        {
            List<GridAudienceItem> lItems = new List<GridAudienceItem>();

            Data.V3.SqlColumn[] columns = new Data.V3.SqlColumn[3]
            {
                Data.V3.QianChuan.MaterialCustomAudience.RetargetingTagsId,
                Data.V3.QianChuan.MaterialCustomAudience.Name,
                Data.V3.QianChuan.MaterialCustomAudience.CoverNum
            };
            // The query names only the three columns and sets no condition here. It runs against
            // the database chosen by the account id.
            foreach (var item in Data.V3.QianChuan.MaterialCustomAudience.Select(columns).ExecuteDataReader(Helper.DBKeyHelper.GetDBIndex(AccId)).Read())
            {
                GridAudienceItem objItem = new GridAudienceItem();
                // The tag id column is cast to string and converted with 0L as the default
                // argument.
                objItem.AudienceId = MyConvert.ToLong((string)item[Data.V3.QianChuan.MaterialCustomAudience.RetargetingTagsId], 0L);
                objItem.AudienceName = item[Data.V3.QianChuan.MaterialCustomAudience.Name].ToString();
                // A direct unboxing cast: the column value must be a boxed long, and any other
                // type, including DBNull, throws InvalidCastException.
                objItem.CoverNum = (long)item[Data.V3.QianChuan.MaterialCustomAudience.CoverNum];

                lItems.Add(objItem);

            }
            return lItems;
        }

        /// <summary>
        /// 获取返回值
        /// </summary>
        /// <returns></returns>
        public Result<List<GridAudienceItem>> GetValue()
        {
            // Reads the grid's currently selected rows, typed as GridAudienceItem.
            List<GridAudienceItem> lst = this.MyExGrid.GetSelectedDataList<GridAudienceItem>();
            return this.Result.Success(lst);
        }

        /// <summary>
        /// 获取筛选项
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            // Delegates to GetValue, so the filter result is the current grid selection.
            return GetValue();
        }

        public void SetValue(List<GridAudienceItem> data)
        {

        }
    }

}
