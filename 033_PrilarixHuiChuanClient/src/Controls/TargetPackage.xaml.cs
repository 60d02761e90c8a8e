/*
 * Builds a popup that lists targeting packages for one account, filtered by an object type and an
 * objective type, and returns the single row the user picks. The constructor stores the three
 * filter values and then sets up the grid, whose load delegate runs the query again on every
 * refresh. Each row's audience count is turned into display text, either "-" or an include/exclude
 * summary. Load errors are logged, and whatever rows were read before the error are still shown.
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
    /// 定向包
    /// </summary>
    public partial class TargetPackage : UserControlPopup, IResultFilter<GridTargetPackageItem>
    {
        /// <summary>
        /// 账户Id
        /// </summary>
        public long AccId { get; set; }

        /// <summary>
        /// 客体类型
        /// </summary>
        public EOptTarget OptTarget { get; set; }  

        /// <summary>
        /// 客体类型下目标类型
        /// </summary>
        public EObjectiveType ObjectiveType { get; set; }  

        /// <summary>
        /// Ctr
        /// </summary>
        /// <param name="aAccId">账户Id</param>
        /// <param name="aOptTarget">客体类型</param>
        /// <param name="aObjectiveType">客体下目标类型</param>
        public TargetPackage(long aAccId, EOptTarget aOptTarget, EObjectiveType aObjectiveType)
        {
            // All three values must be set before InitGridData, because the first refresh reads
            // them to choose the database and to filter the rows.
            AccId = aAccId;
            OptTarget = aOptTarget;
            ObjectiveType = aObjectiveType;

            //初始化
            InitializeComponent();
            InitGridData();
        }

        /// <summary>
        /// 初始化GridData
        /// </summary>
        private void InitGridData()
        {
            // Setup failures are logged rather than thrown, so the popup is still constructed.
            try
            {
                //初始化DataGrid
                List<ExGridMemColumn> exGridMemColumns = new List<ExGridMemColumn>
                {
                    new ExGridMemColumn("Id","Id",  ExTemplateType.Text,   true, new ExGridMemSortDigit()),
                    new ExGridMemColumn("Name","定向包名称",ExTemplateType.Text,true, new ExGridMemSortText()),
                    new ExGridMemColumn("AudienceCount","人群包",ExTemplateType.Default,true, new ExGridMemSortText()),
                    new ExGridMemColumn("CoverageSize","预估覆盖人数",ExTemplateType.Default,true, new ExGridMemSortDigit()),
                };

                // The grid starts sorted by Id in descending order.
                MyExGrid.InitDataGrid(exGridMemColumns, new JwDataGridColumnSort("Id", System.ComponentModel.ListSortDirection.Descending));
                // The loader is attached before ToRefreshData so the first refresh has a data
                // source.
                MyExGrid.LoadDataSource = MyExGrid_LoadDataSource;
                MyExGrid.ToRefreshData();
            }
            catch (Exception ex)
            {
                MyLog.Instance.Logger.Error("InitGridData()-", ex);
            }
        }

        /// <summary>
        /// 加载生成GridTargetPackageItem
        /// </summary>
        private GridTargetPackageItem[] MyExGrid_LoadDataSource()
        {
            // Wraps the freshly queried list into an array for the grid.
            return LoadExGridAll().ToArray();
        }

        /// <summary>
        /// 加载生成GridTargetPackageItem列表
        /// </summary>
        private List<GridTargetPackageItem> LoadExGridAll()
        {
            // Created outside the try block so that a partly filled or empty list can still be
            // returned after an error.
            List<GridTargetPackageItem> gridTargetPackageItems = new List<GridTargetPackageItem>();
            try
            {

                // Two package fields and two audience counts are selected; the counts are read
                // only to build the display text.
                SqlColumn[] sqlColumns = new SqlColumn[]
                {
                    MaterialTargetingPackage.PackageId,
                    MaterialTargetingPackage.Name,
                    MaterialTargetingPackage.CoverageSize,
                    MaterialTargeting.AudiencesCount,
                    MaterialTargeting.AudiencesExceptCount
                };

                var command = MaterialTargetingPackage.Select(sqlColumns);
                // Both enums are compared by their int values, and a row must match both OptTarget
                // and ObjectiveType.
                command.WhereBuilder = MaterialTargeting.OptTarget == (int)OptTarget & MaterialTargeting.ObjectiveType == (int)ObjectiveType;

                // The database is chosen from AccId, the same way the audience popup chooses it.
                foreach (DataReaderItem dataReaderItem in command.ExecuteDataReader(DBKeyHelper.GetDBIndex(AccId)).Read())
                {
                    GridTargetPackageItem targetingItem = new GridTargetPackageItem();

                    //信息
                    targetingItem.Id = MyConvert.ToInt(dataReaderItem[MaterialTargetingPackage.PackageId], 0);
                    // The name is read with ToString and shown as it is stored.
                    targetingItem.Name = dataReaderItem[MaterialTargetingPackage.Name].ToString();

                    //人数量
                    int audiencesCount = MyConvert.ToInt(dataReaderItem[MaterialTargeting.AudiencesCount], 0);
                    // Both counts use 0 as the fallback value passed to MyConvert.ToInt.
                    int audiencesExceptCount = MyConvert.ToInt(dataReaderItem[MaterialTargeting.AudiencesExceptCount], 0);
                    // When both counts are 0 the cell shows "-"; otherwise counts of 3 and 1 give
                    // "包 3 / 排除 1 ", including the trailing space.
                    if (audiencesCount == 0 && audiencesExceptCount == 0)
                    {
                        targetingItem.AudienceCount = "-";
                    }
                    else
                    {
                        targetingItem.AudienceCount = $"包 {audiencesCount} / 排除 {audiencesExceptCount} ";
                    }

                    //预估覆盖总人数
                    targetingItem.CoverageSize = MyConvert.ToLong(dataReaderItem[MaterialTargetingPackage.CoverageSize], 0);

                    // The coverage is stored as a long, and the column's digit sort orders it
                    // numerically.
                    gridTargetPackageItems.Add(targetingItem);
                }
            }
            catch (Exception ex)
            {
                // An error partway through stops reading, but rows already added stay in the list.
                MyLog.Instance.Logger.Error("LoadExGridAll()-", ex);
            }

            // May be empty when nothing matches or the query fails.
            return gridTargetPackageItems;
        }

        #region IResultFilter实现
        /// <summary>
        /// Result
        /// </summary>
        public Result<GridTargetPackageItem> Result { get; private set; } = new Result<GridTargetPackageItem>();

        /// <summary>
        /// 获取值
        /// </summary>
        public Result<GridTargetPackageItem> GetValue()
        {
            // Only the first selected package is returned, so at most one targeting package is
            // chosen here.
            var item = MyExGrid.GetSelectedDataFirst<GridTargetPackageItem>();
            return Result.Success(item);
        }


        /// <summary>
        /// 可用于初始化UI值
        /// </summary>
        public void SetValue(GridTargetPackageItem data)
        {
        }
        #endregion

        #region UserControlPopup
        /// <summary>
        /// 筛选
        /// </summary>
        public override IResult ResultFilter()
        {
            // The popup's filter result is the current single selection.
            return GetValue();
        }
        #endregion

        /// <summary>
        /// 是否显示全选
        /// </summary>
        public void ShowAllSet(bool isShow = false)
        {
            // The select-all checkbox is hidden unless this is called with true.
            if (isShow)
            {
                JwCheckBox_AllSet.Visibility = Visibility.Visible;
            }
            else
            {
                JwCheckBox_AllSet.Visibility = Visibility.Collapsed;
            }
        }
    }

}
