/*
 * Shows a grid of plans, each joined to its plan-list name and owning account, and returns the
 * plans the user ticks, grouped by platform and account. The constructor builds a search cache
 * from a select-join command and grid columns from DisplayColumn. It then wires GetSearchIndex and
 * LoadData into the grid as callbacks and triggers the first load. Each load builds one search
 * index per configured account, all sharing the grid's current where clause. When the popup's
 * result is read, the selected row keys are grouped into platform, account and plan ids and
 * wrapped as a success or a failure.
 */
using System;
using System.Collections.Generic;
using QuaveNor.Ellanix.V4;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.Common;
using static QuaveNor.Ellanix.V4.Account;


namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// ModuleSelectorPlan.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleSelectorPlan : UserControlPopup, IResultFilter<List<SelectedIndex<long>>>
    {
        /// <summary>
        /// 数据
        /// </summary>
        private SearchCache cache;

        /// <summary>
        /// 规定输出格式
        /// </summary>
        private Result<List<SelectedIndex<long>>> m_Result = new Result<List<SelectedIndex<long>>>();


        /// <summary>
        /// 构造方法
        /// </summary>
        public ModuleSelectorPlan()
        {
            // Must run first, because JwDataGrid_List is created by the XAML and every later step
            // uses it.
            InitializeComponent();

            //需要显示的列
            //传入表Table, 需要显示的列，需要筛选的列
            cache = new SearchCache(GetCommand(), new Column[] { });


            //初始化列表数据 DisplayColumn列表格里面的列显示
            List<ExGridDataColumn> displayColumns = GetInitColumn(out int FixedColumnCount, DisplayColumn);

            // The cache and the column list must already exist here; FixedColumnCount always comes
            // back as 1 from GetInitColumn.
            JwDataGrid_List.InitDataGrid(cache, displayColumns, null, FixedColumnCount, 120, 50, 800);

            // Both callbacks are set before ToRefreshData so that the first refresh can build
            // indexes and load rows.
            JwDataGrid_List.GetSearchIndex = GetSearchIndex;
            JwDataGrid_List.LoadData = LoadData;

            JwDataGrid_List.ToRefreshData();
        }



        /// <summary>
        /// 需要显示的列，在传入表基础上的联合查询 查询语句
        /// </summary>
        /// <returns>Prilarix.Data.V3.Command</returns>
        private Command GetCommand()
        {
            // Plan is the base table. PlanList is matched on PlanId to supply PlanName, and
            // Account is matched through PlanList.AccountId. Because both joins are inner joins, a
            // plan with no matching list row or account never reaches the grid.
            Command command = Sem.Plan.Select(new SqlColumn[] //第一个表， 传入数组检索的列,不填就是全部
            {
                Sem.Account.PlatId,
                Sem.Account.AccountName,
                Sem.Account.AccountId,
                Sem.Plan.PlanId,
                Sem.PlanList.PlanName,
            });

            //join父表,
            command.InnerJoin(Sem.PlanList,
             new ColumnPair[] { new ColumnPair(Sem.PlanList.PlanId, Sem.Plan.PlanId) });
            // This join uses PlanList.AccountId, so it relies on PlanList having been joined on
            // the line above.
            command.InnerJoin(Sem.Account,
              new ColumnPair[] { new ColumnPair(Sem.PlanList.AccountId, Sem.Account.AccountId) });

            return command;
        }

        /// <summary>
        /// 读取SearchIndex列表
        /// </summary>
        /// <param name="cearch"></param>
        /// <returns></returns>
        private SearchIndex[] GetSearchIndex(ExGridDataCondition cearch)
        {
            List<SearchIndex> rv = new List<SearchIndex>();

            // One index per entry in AppConfig.AccountList; an empty account list yields an empty
            // array, so the grid loads no rows.
            foreach (var account in AppConfig.AccountList)
            {
                SearchIndex index = new SearchIndex();
                // The table index comes from the platform number and the account id; an Aid that
                // MyConvert cannot turn into a long falls back to the supplied default of 0.
                index.Index = DBKeyHelper.GetTableIndex((int)account.Plat, MyConvert.ToLong(account.Aid, 0L));
                // Every account's index carries the same filter, so one grid filter applies across
                // all accounts.
                index.Where = cearch.Where;
                rv.Add(index);
            }

            return rv.ToArray();
        }



        public Result<List<SelectedIndex<long>>> Result
        {
            get { return m_Result; }
            private set
            {
                this.m_Result = value;
            }
        }


        /// <summary>
        /// 实现IResultFilter<T1> 接口中的方法
        /// </summary>
        /// <returns>IResult</returns>
        public override IResult ResultFilter()
        {
            // The popup host reads the result through this override, which simply defers to
            // GetValue.
            return this.GetValue();
        }

        /// <summary>
        /// 实现IResultFilter<TItem> 接口中的方法
        /// </summary>
        /// <returns>Result<TItem></returns>
        public Result<List<SelectedIndex<long>>> GetValue()
        {
            try
            {
                var data = SelectedBuild();
                // SelectedBuild catches its own errors and returns whatever it collected, so a
                // failure while reading the selection usually shows up here as the
                // no-plan-selected failure.
                if (data == null || data.Count <= 0)
                {
                    return this.Result.Fail("未选择计划");
                }


                return this.Result.Success(data);

            }
            catch (Exception ex)
            {
                LogHelper.Error("切换模块错误", ex);
                return this.Result.Fail("切换模块错误");
            }
        }


        /// <summary>
        /// 实现IResultFilter<T1> 接口中的方法
        /// </summary>
        public void SetValue(List<SelectedIndex<long>> data)
        {

        }

        /// <summary>
        /// 转换选择的数据
        /// </summary>
        /// <returns>List<SelectedIndex<long>></returns>
        private List<SelectedIndex<long>> SelectedBuild()
        {
            List<SelectedIndex<long>> rv = new List<SelectedIndex<long>>();
            try
            {
                // Regroups the flat selected keys so that each platform-account pair produces a
                // single entry.
                Dictionary<int, Dictionary<long, List<long>>> selected = EachRow(JwDataGrid_List.GetSelectedKeys());

                foreach (var plat in selected)
                {
                    foreach (var acc in plat.Value)
                    {

                        // For example, selected rows (plat 1, account 10, plan 5), (1, 10, 6) and
                        // (1, 11, 7) produce two entries: (1, 10, [5, 6]) and (1, 11, [7]).
                        rv.Add(new SelectedIndex<long>(plat.Key, acc.Key, acc.Value, 0));

                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("切换模块错误", ex);
            }

            return rv;
        }

        /// <summary>
        /// 转换选择的数据, 方便后续更改成统一账户情况
        /// 这里返回的结果只有一个账户信息
        /// </summary>
        /// <param name="selected">选择的数据</param>
        /// <returns>Dictionary<int, Dictionary<long, List<long>>>(int: 平台ID, Dictionary<long: 账户id, List<long>: 账户下面的计划>)</returns>
        private Dictionary<int, Dictionary<long, List<long>>> EachRow(List<SearchKey> selected)
        {
            Dictionary<int, Dictionary<long, List<long>>> rv = new Dictionary<int, Dictionary<long, List<long>>>();

            var datas = selected.ToArray();

            // No selected rows gives an empty dictionary, which GetValue then reports as a
            // failure.
            if (datas == null || datas.Length == 0)
            {
                return rv;
            }

            foreach (var item in datas)
            {
                int plat = item.DBIndex.RealPlat;
                long accid = item.DBIndex.ID;
                // The first key part is cast to string and parsed; a text that does not parse
                // becomes plan id 0, and a non-string value makes the cast throw.
                long planid = MyConvert.ToLong((string)item.Key[0], 0L);

                // The inner dictionary and list are created the first time a platform or account
                // appears. Repeated plan ids are appended again, not removed.
                if (!rv.ContainsKey(plat))
                {
                    rv[plat] = new Dictionary<long, List<long>>();
                }

                if (!rv[plat].ContainsKey(accid))
                {
                    rv[plat][accid] = new List<long>();
                }

                rv[plat][accid].Add(planid);

            }

            return rv;
        }


        /// <summary>
        /// 展示的列
        /// </summary>
        public static readonly Dictionary<string, Column> DisplayColumn =
    new Dictionary<string, Column>
    {
        {"平台ID", Sem.Account.PlatId},
        {"平台账户", Sem.Account.AccountName},
        {"计划名称",Sem.PlanList.PlanName },
        {"账户ID",Sem.Account.AccountId },
        {"计划ID", Sem.Plan.PlanId},


    };

        /// <summary>
        /// 读取格式化后删选后的数据
        /// </summary>
        /// <returns></returns>
        private IJwDataGridItem[] LoadData(ExGridDataCondition cearch)
        {
            // Reuses GetSearchIndex, so every load spans all configured accounts under the current
            // filter, and each row is materialised as a PlanSelectorItem.
            return cache.GetIndexs<PlanSelectorItem>(GetSearchIndex(cearch));
        }

        /// <summary>
        /// 读取datagrid的列
        /// </summary>
        /// <returns></returns>
        private List<ExGridDataColumn> GetInitColumn(out int FixedColumnCount, Dictionary<string, Column> DisplayColumn)
        {
            List<ExGridDataColumn> datagridColumns = new List<ExGridDataColumn>();
            // Fixed at one, whatever columns are displayed.
            FixedColumnCount = 1;
            foreach (var item in DisplayColumn)
            {
                // The MSearchColumnType output is not used here; only the grid column is kept.
                GetExGridDataColumn(item.Value
        , out ExGridDataColumn column, out MSearchColumnType column2);
                // The column is null only when GetExGridDataColumn caught an exception, so a
                // column that fails to build is skipped and the others still appear.
                if (column != null)
                {
                    datagridColumns.Add(column);
                }

            }
            return datagridColumns;
        }


        /// <summary>
        /// 设置列
        /// </summary>
        private void GetExGridDataColumn(Column display, out ExGridDataColumn column, out MSearchColumnType column2)
        {
            try
            {
                // Cases are matched on the lowercased column name. planname, planid and
                // accountname each get their own flag and numeric settings, and every other
                // column, such as the platform and account ids, takes the default branch.
                switch (display.Name.ToLower())
                {
                    case "planname":
                        column = new ExGridDataColumn(
            (SqlColumn)display,
            true,
            true,
            new ExGridDataFilterText(),
            null,
            null,
            null,
            null);
                        column2 = new MSearchColumnType(display, FilterEnum.Text);
                        break;
                    case "planid":
                        column = new ExGridDataColumn(
            (SqlColumn)display,
            true,
            true,
            new ExGridDataFilterText(),
            null,
            300);
                        column2 = new MSearchColumnType(display, FilterEnum.Text);

                        break;
                    case "accountname":
                        column = new ExGridDataColumn(
            (SqlColumn)display,
            false,
            true,
            new ExGridDataFilterText(),
            null,
            280);
                        column2 = new MSearchColumnType(display, FilterEnum.Text);
                        break;
                    default:
                        column = new ExGridDataColumn(
             (SqlColumn)display,
             false,
             true,
             new ExGridDataFilterText(),
             null,
             100);
                        column2 = new MSearchColumnType(display, FilterEnum.Text);
                        break;
                }

            }
            catch (Exception ex)
            {
                // Both out parameters must be assigned on this path too, because C# requires every
                // out parameter to be set before the method returns.
                column = null;
                column2 = null;
                LogHelper.Error("GetExGridDataColumn生成时出错", ex);
            }

        }

        /// <summary>
        /// 计划选择器使用的行
        /// </summary>
        public class PlanSelectorItem : ExGridDataItem
        {
            /// <summary>
            /// 获取key
            /// </summary>
            public override string GetKey()
            {
                // The key joins the platform, account and plan ids with hyphens, for example
                // "1-10-5", so identical plan ids under different accounts still get distinct
                // keys.
                return
                    this.platid.ToString() + "-" +
                    this.accountid.ToString() + "-" +
                    this.planid.ToString();
            }

            /// <summary>
            /// 平台ID
            /// </summary>
            public int platid { get { return this.DBIndex.RealPlat; } }

            /// <summary>
            /// 账户ID
            /// </summary>
            public long accountid { get { return this.DBIndex.ID; } }

            /// <summary>
            /// 计划ID
            /// </summary>
            public long planid { get { return MyConvert.ToLong(this.Key[0], 0L); } }

            /// <summary>
            /// 账户名称
            /// </summary>
            public string accountname
            {
                get
                {
                    // Reads the joined AccountName value out of the row by its column.
                    var rv = this[Sem.Account.AccountName];
                    return rv.ToString() ?? "";
                }
            }

            /// <summary>
            /// 计划名称
            /// </summary>
            public string planname
            {
                get
                {
                    // Reads the joined PlanName value from PlanList in the same way as
                    // accountname.
                    var rv = this[Sem.PlanList.PlanName];
                    return rv.ToString() ?? "";
                }
            }
        }



       
    }
}
