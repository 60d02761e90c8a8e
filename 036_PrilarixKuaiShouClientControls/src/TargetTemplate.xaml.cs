/*
 * Shows the targeting templates of one account in a sortable grid and returns the row the user
 * selects. The constructor stores the account ID, then Init defines three columns with default
 * sort by Id descending, hands the grid LoadDataSource as its loader and asks it to refresh. The
 * loader queries the MaterialTargetTemplate table in the database picked from AccId and maps each
 * row to a GridTargetTemplateItem. GetValue, reached through ResultFilter, wraps the first
 * selected row in the shared Result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.KuaiShou;
using Prilarix.ExControl;
using Prilarix.KuaiShou.Client.Common;
using Prilarix.KuaiShou.Helper;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// 定向包模板
    /// </summary>
    public partial class TargetTemplate : UserControlPopup, IResultFilter<GridTargetTemplateItem>
    {
        /// <summary>
        /// Single Result reused by every GetValue call via Success.
        /// </summary>
        private Result<GridTargetTemplateItem> m_result = new Result<GridTargetTemplateItem>();
        
        /// <summary>
        /// 账户ID
        /// </summary>
        public long AccId { get; set; }

        public Result<GridTargetTemplateItem> Result
        {
            get { return this.m_result; }
            private set { this.m_result = value; }
        }

        public TargetTemplate(long aAccId)
        {
            // Assigned before Init because the loader that Init gives the grid reads AccId to
            // choose the database.
            this.AccId = aAccId;

            this.InitializeComponent();

            Init();
        }

        private void Init()
        {
            try
            {
                List<ExGridMemColumn> columnList = new List<ExGridMemColumn>();
                // Each column gives the bound property name, the header text, a cell template and
                // a sorter; Id sorts as digits, the other two as text.
                columnList.Add(new ExGridMemColumn("Id", "Id", ExTemplateType.TextBlock, true, new ExGridMemSortDigit()));
                columnList.Add(new ExGridMemColumn("Name", "名称", ExTemplateType.TextBlock, true, new ExGridMemSortText()));
                columnList.Add(new ExGridMemColumn("UnitCount", "引用广告组数量", ExTemplateType.Text, true, new ExGridMemSortText()));

                // Grid opens sorted by Id, highest first.
                this.MyExGrid.InitDataGrid(columnList, new JwDataGridColumnSort("Id", ListSortDirection.Descending));
                this.MyExGrid.LoadDataSource = LoadDataSource;
                this.MyExGrid.ToRefreshData();
            }
            catch (Exception ex)
            {
                Logger.Log.Error("Init", ex);
            }
        }

        /// <summary>
        /// 加载DataGrid数据
        /// </summary>
        private GridTargetTemplateItem[] LoadDataSource()
        {
            // Adapter from the list-returning query to the array form the grid's loader expects.
            return LoadDataSource_AD().ToArray();
        }

        /// <summary>
        /// 加载定向包模板数据
        /// </summary>
        private List<GridTargetTemplateItem> LoadDataSource_AD()
        {
            List<GridTargetTemplateItem> result = new List<GridTargetTemplateItem>();

            try
            {
                // Only the three columns the grid shows are selected.
                SqlColumn[] cols = { MaterialTargetTemplate.TemplateId, MaterialTargetTemplate.TemplateName, MaterialTargetTemplate.UnitCount };

                // The database is chosen per account via DBKeyHelper.GetDBIndex, so the same
                // template table is read from whichever database holds AccId.
                foreach (DataReaderItem readerItem in MaterialTargetTemplate.Select(cols).ExecuteDataReader(DBKeyHelper.GetDBIndex(this.AccId)).Read())
                {
                    GridTargetTemplateItem item = new GridTargetTemplateItem();
                    // Direct casts: a value of another type or a database null throws, which ends
                    // the loop at that row.
                    item.Id = (int)readerItem[MaterialTargetTemplate.TemplateId];
                    item.Name = (string)readerItem[MaterialTargetTemplate.TemplateName];
                    item.UnitCount = (int)readerItem[MaterialTargetTemplate.UnitCount];
                    result.Add(item);
                }

            }
            catch (Exception ex)
            {
                // After a logged failure the rows read so far are still returned, so the grid may
                // show a partial list rather than nothing.
                Logger.Log.Error("LoadDataSource_AD", ex);
            }
            return result;
        }

        /// <summary>
        /// 获取结果
        /// </summary>
        public Result<GridTargetTemplateItem> GetValue()
        {
            // Whatever GetSelectedDataFirst yields for the current selection is passed through
            // unchanged, with no check here.
            GridTargetTemplateItem item = this.MyExGrid.GetSelectedDataFirst<GridTargetTemplateItem>();
            return this.Result.Success(item);
        }

        /// <summary>
        /// 设置结果
        /// </summary>
        public void SetValue(GridTargetTemplateItem data)
        {
        }

        public override IResult ResultFilter()
        {
            // Lets the popup host fetch the chosen template through GetValue.
            return this.GetValue();
        }

    }
}
