/*
 * Shows audience packages from the account's database in a grid inside a popup and returns the
 * selected rows as the popup's result. The constructor stores the account id, the paid flag, the
 * ids to exclude and an optional platform code, and then builds the grid. The grid's load delegate
 * queries rows filtered by those values and caches them in MyList. In paid mode a selection
 * handler locks the choice to one third-party platform code by disabling rows with any other code,
 * and clearing the selection removes the lock. ResultFilter wraps the rows selected at that moment
 * in a success result.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.KuaiShou;
using Prilarix.ExControl;
using QuaveNor.Feed.Kuaishou;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Prilarix.KuaiShou.Helper;
using TimeStrampConverter = Prilarix.Baidu.Feed.Common.TimeStrampConverter;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// Audiences.xaml 的交互逻辑
    /// </summary>
    public partial class Audiences : UserControlPopup, IResultFilter<List<GridAudienceItem>>
    {
        /// <summary>
        /// 快手账户ID
        /// </summary>
        public long AccId { get; set; }

        bool IsPaid { get; set; } = false;// 是否付费

        long[] SelectedIds { get; set; } // 筛选已有的受众包
        int? TpCode { get; set; } // 第三方平台编码


        public Audiences(long aAccId, long[] selectedIds = null, bool isPaid = false, int? thirdPlatformCode = null)
            : base()
        {

            // Result is created before the grid is built, so GetValue can wrap a selection at any
            // time.
            this.Result = new Result<List<GridAudienceItem>>();

            this.AccId = aAccId;

            this.IsPaid = isPaid;

            SelectedIds = selectedIds;

            TpCode = thirdPlatformCode;

            // InitializeComponent must run before ExGridNew, because MyExGrid is defined in the
            // XAML.
            InitializeComponent();

            ExGridNew();
        }

        void ExGridNew()
        {
            try
            {
                // Only paid mode turns off select-all and hooks the selection handler, which
                // disables rows of other platform codes once the first row is picked.
                if (this.IsPaid)
                {
                    MyExGrid.SelectedKeysChanged += MyExGrid_SelectedKeysChanged;
                    MyExGrid.CanSelectAll = false;
                }

                List<ExGridMemColumn> a_List_Column = new List<ExGridMemColumn>();
                a_List_Column.Add(new ExGridMemColumn("AudienceId", "受众包ID", ExTemplateType.Text, true, new ExGridMemSortDigit()));
                a_List_Column.Add(new ExGridMemColumn("AudienceName", "受众包名称", ExTemplateType.Text, true, new ExGridMemSortText()));
                a_List_Column.Add(new ExGridMemColumn("AudienceType", "需求类型", ExTemplateType.ContentPresenter, true, new ExGridMemSortText()));
                a_List_Column.Add(new ExGridMemColumn("CreateTime", "生成时间", ExTemplateType.ContentPresenter, true, new ExGridMemSortText()));

                // The initial sort is on the name column, in descending order.
                MyExGrid.InitDataGrid(a_List_Column, new JwDataGridColumnSort("受众包名称", System.ComponentModel.ListSortDirection.Descending));
                // The delegate is called on refresh, and each call rebuilds the row list from the
                // database.
                MyExGrid.LoadDataSource = new ExGridMem.LoadDataSourceDelegate<IExGridMemItem>(() =>
                {
                    List<GridAudienceItem> a_List_GridValue = new List<GridAudienceItem>();

                    var items = new SqlColumn[] {
                        MaterialPopulation.OrientationId, MaterialPopulation.PopulationType, MaterialPopulation.OrientationName,MaterialPopulation.CreateTime
                        ,MaterialPopulation.ThirdPlatformCode

                    };

                    // Only rows with status 4 are loaded, and type 7 rows are shown in paid mode
                    // and hidden otherwise.
                    var where = new WhereBuilder();

                    where.And(MaterialPopulation.Status == 4);
                    if (IsPaid)
                    {
                        where.And(MaterialPopulation.Type == 7);
                    }
                    else
                    {
                        where.And(MaterialPopulation.Type != 7);
                    }

                    // Ids passed to the constructor are left out of the result, and a null or
                    // empty array excludes nothing.
                    if (SelectedIds != null && SelectedIds.Length > 0)
                    {
                        where.And(MaterialPopulation.OrientationId != SelectedIds.Select(p => new Value(p)).ToArray());
                    }

                    // When the constructor gets a platform code, only rows with that code are
                    // loaded, and the selection handler starts with TpCode already set.
                    if (TpCode != null)
                    {
                        where.And(MaterialPopulation.ThirdPlatformCode == TpCode);

                    }


                    var cmd = MaterialPopulation.Select(items);
                    cmd.WhereBuilder = where;

                    // The database index is chosen from the account id.
                    var reader = cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(this.AccId)).Read();
                    foreach (var dataReaderItem in reader)
                    {
                        var model = new GridAudienceItem();
                        model.AudienceId = (long)dataReaderItem[MaterialPopulation.OrientationId];
                       
                        var type = (int)dataReaderItem[MaterialPopulation.PopulationType];
                        model.AudienceType =  ((EPopulationType)type).ToDesc();
                        model.AudienceName = (string)dataReaderItem[MaterialPopulation.OrientationName];
                        // The stored time is a string that is converted to a double, with 0 passed
                        // as the default, then turned into a date and formatted as "yyyy-MM-dd
                        // HH:mm:ss".
                        model.CreateTime = TimeStrampConverter.UnixTimeStampToDateTime(MyConvert.ToDouble((string)dataReaderItem[MaterialPopulation.CreateTime], 0)).ToString("yyyy-MM-dd HH:mm:ss");

                        model.ThirdPlatformCode =(int?)dataReaderItem[MaterialPopulation.ThirdPlatformCode];
                        a_List_GridValue.Add(model);
                    }
                    // MyList keeps the loaded rows, so the selection handler can enable or disable
                    // them later.
                    MyList = a_List_GridValue;
                    return a_List_GridValue.ToArray();
                });
                MyExGrid.ToRefreshData();
            }
            catch (Exception ex)
            {
                // Failures while building the grid are logged here and are not thrown out of the
                // constructor.
                DrataVexLogs.Error("初始化receiptGrid出现错误：", ex);
            }

           
        }

        /// <summary>
        /// 选择后触发
        /// </summary>
        /// <param name="lists"></param>
        private void MyExGrid_SelectedKeysChanged(List<string> lists)
        {
            // When the constructor was given ids to exclude, the platform lock is skipped
            // entirely.
            if (SelectedIds != null)
            {
                return;
            }
            // The first pick with no code fixed sets the lock. For example, picking a row with
            // code 2 disables every row whose code is 1 or null.
            if (TpCode == null && lists.Count == 1)
            {
              
                // 先获取是第三方受众包，还是代投受众包
                TpCode = MyExGrid.GetSelectedDataFirst<GridAudienceItem>().ThirdPlatformCode;
                foreach (var item in MyList)
                {
                    if (item.ThirdPlatformCode != TpCode)
                    {
                        item.RowIsDisabled = true;
                    }
                }
            }
            else if (lists.Count == 0)
            {
                // An empty selection clears the lock and enables every row again. This also
                // discards a code that was passed to the constructor.
                TpCode = null;
              
                foreach (var item in MyList)
                {
                    if (item.RowIsDisabled)
                    {
                        item.RowIsDisabled = false;
                    }
                }
            }

        }

        List<GridAudienceItem> MyList { get; set; } = new List<GridAudienceItem>();


        public Result<List<GridAudienceItem>> Result { get; private set; }

        /// <summary>
        /// 获取返回值
        /// </summary>
        public Result<List<GridAudienceItem>> GetValue()
        {
            // Returns the rows currently selected in the grid, whatever their count.
            var a_List_GridAudienceItem = MyExGrid.GetSelectedDataList<GridAudienceItem>();
            return this.Result.Success(a_List_GridAudienceItem);
        }

        public void SetValue(List<GridAudienceItem> data)
        {

        }

        /// <summary>
        /// The popup's filter result is the current selection, taken through GetValue.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }
    }


}
