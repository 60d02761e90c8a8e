/*
 * Shows an hourly idea report in a grid. The grid asks for search indexes and rows through
 * delegates, and each query reads the hourly report table joined up through the idea, plan, group
 * and account tables. The query runs once per selected account database and is limited to the
 * chosen day range and device. A summary row comes from a parallel query with the summary columns
 * and the same indexes, and export turns each cell into display text. Columns come from the user's
 * column configuration with day and hour forced to the front, while a background task fills a
 * static list of searchable column types used by the advanced search dialog. Saved advanced-search
 * templates become a custom grid filter and trigger a refresh.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using QuaveNor;
using ExecSumHelper = Prilarix.HuiChuan.Client.Helpers.OperationHelper;
using static Prilarix.Data.V3.HuiChuan;
using EllanixLog = Prilarix.HuiChuan.Client.LogHelper;

namespace Prilarix.HuiChuan.Client.Controls
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;
    public partial class BaseReport_IdeaHour : MainControlContent
    {
        /// <summary>
        /// Built once in the constructor from the joined hourly query with no extra columns; the
        /// grid reads rows through it, and GetSearchIndex1 overwrites its Sort on every call.
        /// </summary>
        private SearchCache BaseReportIdeaHourCache;

        /// <summary>
        /// Fixed key that scopes saved templates, the grid's search identity, background task names
        /// and log prefixes to this report.
        /// </summary>
        private readonly string AdvSearchUUID;

        private ExecSumHelper SumHelper;

        /// <summary>
        /// Column categories handed to ColumnConfigHelper to fetch the user's configured columns
        /// for this report.
        /// </summary>
        private static readonly List<ColumnConfigEnum> DisplayColumnList = new List<ColumnConfigEnum>
        {
            ColumnConfigEnum.Time,
            ColumnConfigEnum.Structure,
            ColumnConfigEnum.Attribute,
            ColumnConfigEnum.Effect,
            ColumnConfigEnum.Consume
        };

        /// <summary>
        /// Static, so every instance shares it; GetAllColum replaces and refills it on a pool
        /// thread, and it is passed to the advanced search dialog as the searchable columns.
        /// </summary>
        private static List<MSearchColumnType> AllSearchTypeList = new List<MSearchColumnType>();

        /// <summary>
        /// Order matters: InitializeComponent creates JwDataGrid_Report before Init_DataGrid wires
        /// it, and the cache must exist before GetBaseReportColumnList hands it to InitDataGrid.
        /// </summary>
        public BaseReport_IdeaHour()
        {
            AdvSearchUUID = "BaseReport_IdeaHour";
            SumHelper = new ExecSumHelper();
            InitializeComponent();
            // Starts empty, so GetSearchIndex1 yields no indexes and no rows load until the
            // selection is filled in.
            base.SelectTreeItems = new List<MLeftTreeFilter>();
            BaseReportIdeaHourCache = new SearchCache(GetQueryLines(), new Column[0]);
            Init_DataGrid();
            GetBaseReportColumnList();
        }

        private void Init_DataGrid()
        {
            // The grid calls these delegates itself; LoadData1 calls GetSearchIndex1 again, so the
            // same filters drive row loading and the summary row.
            JwDataGrid_Report.GetSearchIndex = GetSearchIndex1;
            JwDataGrid_Report.LoadData = LoadData1;
            JwDataGrid_Report.SearchWatermark = "按[账户ID][账户名称][想法ID][创意ID][创意标题]进行搜索...";
            // Combining the report key with the account level gives a different search identity
            // per account level.
            JwDataGrid_Report.SearchUnique = AdvSearchUUID + base.AccountLevel;
            JwDataGrid_Report.TrackingFilterEvent += DataGrid_Report_TrackingFilterEvent;
            JwDataGrid_Report.TrackingSortChangedEvent += DataGrid_Report_TrackingSortChangedEvent;
            JwDataGrid_Report.TrackingTextSearchEvent += DataGrid_Report_TrackingTextSearchEvent;
            Button_Export.Click += Button_Export_Click;
            InitAdvSearch();
            JwDataGrid_Report.SummaryRowDelegate = SummaryRow;
        }

        public override void RefreshData()
        {
            JwDataGrid_Report.ToRefreshData();
        }

        /// <summary>
        /// Produces one SearchIndex per selected account. The account only chooses the database
        /// index through DBKeyHelper, and every index carries the same condition: optional device,
        /// inclusive day range and the grid's own filter. With no selected accounts it returns an
        /// empty array.
        /// </summary>
        private SearchIndex[] GetSearchIndex1(ExGridDataCondition exGridDataCondition)
        {
            List<SearchIndex> list = new List<SearchIndex>();
            // Dates become integer day keys to match the Day column; a start and end on the same
            // date give day equal to day2, a one-day range.
            int day = DateTimeHelper.GetDay(_SDate);
            int day2 = DateTimeHelper.GetDay(_EDate);
            foreach (MLeftTreeFilter selectTreeItem in SelectTreeItems)
            {
                WhereBuilder whereBuilder = new WhereBuilder();
                // A negative _Device means every device, so no device condition is added.
                if (_Device >= 0)
                {
                    whereBuilder.And((IdeaReportHour.Device == _Device));
                }
                // Both ends are inclusive.
                whereBuilder.And((IdeaReportHour.Day >= day & IdeaReportHour.Day <= day2));
                whereBuilder.And(exGridDataCondition.Where);
                list.Add(new SearchIndex
                {
                    Index = DBKeyHelper.GetDBIndex(selectTreeItem.accId),
                    Where = whereBuilder
                });
            }
            // The grid's current sort is stored on the cache as a side effect, so both the row
            // path and the summary path set it.
            BaseReportIdeaHourCache.Sort = exGridDataCondition.Sort;
            return list.ToArray();
        }

        private IJwDataGridItem[] LoadData1(ExGridDataCondition exGridDataCondition)
        {
            // Rows are read from the cache as BaseReportIdeaHourItem for the indexes built from
            // the current grid condition.
            IJwDataGridItem[] items = BaseReportIdeaHourCache.GetIndexs<BaseReportIdeaHourItem>(GetSearchIndex1(exGridDataCondition));
            return items;
        }

        /// <summary>
        /// The inner joins link hourly rows to idea, plan, group and account, so an hourly row
        /// whose idea, plan, group or account row is absent drops out. GetSummaryColumn repeats the
        /// same chain, and the two must stay in step for the totals to match the rows.
        /// </summary>
        private Command GetQueryLines()
        {
            Command command = IdeaReportHour.Select(BIdeaReport.DisplayBaseHourColumn.Values.ToArray());
            command.InnerJoin(IdeaList, new ColumnPair[1]
            {
            new ColumnPair(IdeaReportHour.IdeaId, IdeaList.IdeaId)
            });
            command.InnerJoin(PlanList, new ColumnPair[1]
            {
            new ColumnPair(IdeaList.PlanId, PlanList.PlanId)
            });
            command.InnerJoin(GroupList, new ColumnPair[1]
            {
            new ColumnPair(PlanList.GroupId, GroupList.GroupId)
            });
            command.InnerJoin(HuiChuan.Account, new ColumnPair[1]
            {
            new ColumnPair(GroupList.AccountId, HuiChuan.Account.AccountId)
            });
            return command;
        }

        /// <summary>
        /// The list of rows passed in is not used; the total comes from a summary query run over
        /// the same search indexes as the rows.
        /// </summary>
        private IJwDataGridItem SummaryRow(ExGridDataCondition exGridDataCondition, List<IJwDataGridItem> list)
        {
            Command command = GetSummaryColumn();
            SearchIndex[] searchIndex = GetSearchIndex1(exGridDataCondition);
            return SumHelper.CreateSummaryRow(JwDataGrid_Report, command, searchIndex, BIdeaReport.DisplayBaseHourSummaryColumn, BIdeaReport.DisplayBaseHourColumn);
        }

        /// <summary>
        /// Same join chain as GetQueryLines, but it selects the summary columns.
        /// </summary>
        private Command GetSummaryColumn()
        {
            Command command = IdeaReportHour.Select(BIdeaReport.DisplayBaseHourSummaryColumn.Values.ToArray());
            command.InnerJoin(IdeaList, new ColumnPair[1]
            {
            new ColumnPair(IdeaReportHour.IdeaId, IdeaList.IdeaId)
            });
            command.InnerJoin(PlanList, new ColumnPair[1]
            {
            new ColumnPair(IdeaList.PlanId, PlanList.PlanId)
            });
            command.InnerJoin(GroupList, new ColumnPair[1]
            {
            new ColumnPair(PlanList.GroupId, GroupList.GroupId)
            });
            command.InnerJoin(HuiChuan.Account, new ColumnPair[1]
            {
            new ColumnPair(GroupList.AccountId, HuiChuan.Account.AccountId)
            });
            return command;
        }

        /// <summary>
        /// Export failures are logged and swallowed, so no error reaches the user.
        /// </summary>
        public void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ExportHelper.ExportByFlow(JwDataGrid_Report, "想法日常数据报表", GetExportCellValue);
            }
            catch (Exception exception)
            {
                EllanixLog.LocalLog.Error("Export_Click", exception);
            }
        }

        /// <summary>
        /// Turns each exported cell into display text, choosing the format by the lower-cased
        /// column name, or by the alias when the name is empty (the alias is used as is, not
        /// lower-cased).
        /// </summary>
        private object GetExportCellValue(DataReaderItem dteItem, SqlColumn sqlColumn)
        {
            string a = (string)dteItem[sqlColumn];
            // Null or empty values export as "--" before any column-specific formatting.
            if (a == null || string.IsNullOrEmpty(a))
            {
                return "--";
            }
            string text = sqlColumn.Name?.ToLower();
            if (string.IsNullOrEmpty(text))
            {
                text = sqlColumn.AsName;
            }
            switch (text)
            {
            case "biddingstatus":
                // A value that does not parse is passed on as 0.
                return CommonTypeManager.GetBdStatusDesc(MyConvert.ToInt(a, 0));
            case "pauseintention":
                return CommonTypeManager.GetPauseDesc(a);
            case "platform":
                {
                    int key = MyConvert.ToInt(a, 0);
                    // A platform key not found in the name table exports as "--".
                    if (FilterManager.PlatformName.TryGetValue(key, out string value))
                    {
                        return value;
                    }
                    return "--";
                }
            case "device":
                // Reads the raw value as an int; 2 maps to iOS, 1 to Android, and any other value,
                // 0 included, to PC.
                switch ((int)dteItem[sqlColumn])
                {
                case 2:
                    return "iOS";
                case 1:
                    return "Android";
                default:
                    return "PC";
                }
            case "day":
                {
                    // Converts the integer day key back to a date, the reverse of
                    // DateTimeHelper.GetDay used for filtering.
                    DateTime dateTimeByDay = DateTimeHelper.GetDateTimeByDay((int)dteItem[sqlColumn]);
                    return dateTimeByDay.ToString("yyyy/MM/dd");
                }
            case "hour":
                {
                    // Pads single-digit hours, so 7 gives "07:00-07:59" and 14 gives
                    // "14:00-14:59".
                    int num = (int)dteItem[sqlColumn];
                    string text2 = MyConvert.ToString(num);
                    if (num < 10)
                    {
                        text2 = "0" + num;
                    }
                    return text2 + ":00-" + text2 + ":59";
                }
            default:
                // Columns listed by name in DicRateName export as percentages.
                if (!string.IsNullOrEmpty(sqlColumn.Name) && ExportHelper.DicRateName.ContainsKey(sqlColumn.Name.ToLower()))
                {
                    return RoundDouble2(a);
                }
                if (sqlColumn.Column.Type == DataType.Double)
                {
                    // Double columns get two decimals, so 3.14159 gives "3.14".
                    return ((double)dteItem[sqlColumn]).ToString("0.00");
                }
                return a;
            }
        }

        /// <summary>
        /// Parses to double (0 when parsing fails) and keeps up to two decimals, so "3.5" gives
        /// "3.5%" and "2" gives "2%".
        /// </summary>
        private string RoundDouble2(object value)
        {
            return MyConvert.ToDouble(value, 0.0).ToString("0.##") + "%";
        }

        private void DataGrid_Report_TrackingTextSearchEvent(object action)
        {
            // Records a text search in the grid as a tracking click, without waiting for it.
            TrackingManager.ClickAsync(ETrackCode.HuiChuan2_Up_ResultSearch, 2001001L, "(BaseReport_IdeaHour)", "想法日常数据报表");
        }

        private void DataGrid_Report_TrackingSortChangedEvent(object action)
        {
            string empty = string.Empty;
            // The sort column name is sent only when the action is a column sort; otherwise an
            // empty name is tracked.
            if (action is JwDataGridColumnSort jwDataGridColumnSort)
            {
                empty = jwDataGridColumnSort.ColumnSortName;
            }
            TrackingManager.ClickAsync(ETrackCode.HuiChuan2_Up_ResultSearch, 2003001L, "(Name)" + empty, "想法日常数据报表");
        }

        private void DataGrid_Report_TrackingFilterEvent(object action)
        {
            // A filter is tracked only when the action is an ExGridDataColumn, and then with its
            // column name.
            if (action is ExGridDataColumn exGridDataColumn)
            {
                TrackingManager.ClickAsync(ETrackCode.HuiChuan2_Up_ResultSearch, 2002001L, "(Name)" + exGridDataColumn.ColumnName, "想法日常数据报表");
            }
        }

        /// <summary>
        /// Applies a saved template clicked in the list; the sender must be a Border whose Tag
        /// holds the template. A template whose conditions produce no clauses is ignored, and any
        /// current advanced filter stays in place.
        /// </summary>
        private void AdvSearchTemplate_ItemClick(object sender, RoutedEventArgs e)
        {
            if (!(sender is Border))
            {
                return;
            }
            Border obj = sender as Border;
            MAdvSearchTemplateItem tag = obj.Tag as MAdvSearchTemplateItem;
            if (tag == null)
            {
                return;
            }
            WhereBuilder advSearchWhere = GetAdvSearchWhere(tag.Conditions);
            if (advSearchWhere.WhereCount > 0)
            {
                // Registered under the "AdvSearch" key with the template name as its label, the
                // same key SearchCallback uses.
                JwDataGrid_Report.SetFilterCustomWhere("AdvSearch", tag.TemplateName, advSearchWhere);
                JwDataGrid_Report.ToRefreshData();
            }
        }

        /// <summary>
        /// Combines with AND the clause from each condition and skips conditions that yield
        /// nothing; null or empty input gives a builder with WhereCount 0.
        /// </summary>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            WhereBuilder whereBuilder = new WhereBuilder();
            if (conditions == null || conditions.Count <= 0)
            {
                return whereBuilder;
            }
            foreach (MAdvSearchColumnCondition condition in conditions)
            {
                WhereBuilder whereBuilder2 = AdvSearchManager.FilterValue(condition.Column, condition.Filter);
                if (whereBuilder2.WhereCount > 0)
                {
                    whereBuilder.And(whereBuilder2);
                }
            }
            return whereBuilder;
        }

        /// <summary>
        /// Opens the advanced search dialog on the template stored in the button's Tag, with the
        /// shared search column list and SearchCallback to apply the result.
        /// </summary>
        private void Ui_AddTemplate_Clicked(object sender, RoutedEventArgs e)
        {
            try
            {
                Button button = sender as Button;
                MAdvSearchTemplateItem mAdvSearchTemplateItem;
                if (!(button is Button) || (mAdvSearchTemplateItem = button.Tag as MAdvSearchTemplateItem) == null)
                {
                    return;
                }
                new ModuleAdvSearch().IniAdvSearch(AdvSearchUUID, AllSearchTypeList, SearchCallback, mAdvSearchTemplateItem);
            }
            catch (Exception exception)
            {
                EllanixLog.LocalLog.Error(AdvSearchUUID + "-AddTemplate_Clicked", exception);
            }
        }

        /// <summary>
        /// Deletes a template only after a Yes answer: it reloads the user's templates, removes the
        /// one whose UUID matches, saves the list back and reloads the templates.
        /// </summary>
        private void Ui_DeleteTemplate_Clicked(object sender, RoutedEventArgs e)
        {
            try
            {
                Button button = sender as Button;
                MAdvSearchTemplateItem mAdvSearchTemplateItem;
                if (!(button is Button) || (mAdvSearchTemplateItem = button.Tag as MAdvSearchTemplateItem) == null || Prilarix.Control.JwMessageBox.Show("确定要删除模板 " + mAdvSearchTemplateItem.TemplateName + " 吗？", "高级搜索", JwMessageBoxButton.YesNo) != MessageBoxResult.Yes)
                {
                    return;
                }
                MSearchTemplates searchTemplates = AdvSearchManager.GetSearchTemplates(AdvSearchUUID, DataCache.UserId, Prilarix.Data.V3.HuiChuan.DataBase);
                MAdvSearchTemplateItem mAdvSearchTemplateItem2 = null;
                foreach (MAdvSearchTemplateItem item in searchTemplates)
                {
                    if (mAdvSearchTemplateItem.UUID == item.UUID)
                    {
                        mAdvSearchTemplateItem2 = item;
                        break;
                    }
                }
                // If no stored template matches, the unchanged list is still saved.
                if (mAdvSearchTemplateItem2 != null)
                {
                    searchTemplates.Remove(mAdvSearchTemplateItem2);
                }
                AdvSearchManager.SaveTemplates(AdvSearchUUID, DataCache.UserId, searchTemplates);
                InitAdvSearch();
            }
            catch (Exception exception)
            {
                EllanixLog.LocalLog.Error(AdvSearchUUID + "-DeleteTemplate_Clicked", exception);
            }
        }

        private void Ui_CreateTemplate_Clicked(object sender, RoutedEventArgs e)
        {
            try
            {
                // A null template opens the dialog for creating a new one.
                new ModuleAdvSearch().IniAdvSearch(AdvSearchUUID, AllSearchTypeList, SearchCallback, null);
            }
            catch (Exception exception)
            {
                EllanixLog.LocalLog.Error(AdvSearchUUID + "-CreateTemplate_Clicked", exception);
            }
        }

        /// <summary>
        /// Called by the dialog with its result. Templates are reloaded first, and a null result
        /// stops there. Unlike AdvSearchTemplate_ItemClick, the where is applied even when it has
        /// no clauses.
        /// </summary>
        private void SearchCallback(MAdvSearchTemplateItem param)
        {
            InitAdvSearch();
            if (param == null)
            {
                return;
            }
            WhereBuilder advSearchWhere = GetAdvSearchWhere(param.Conditions);
            JwDataGrid_Report.SetFilterCustomWhere("AdvSearch", param.TemplateName, advSearchWhere);
            JwDataGrid_Report.ToRefreshData();
        }

        private void InitAdvSearch()
        {
            // Fetches this report's templates for the current user on a pool thread, then posts
            // back to the UI thread.
            ThreadHelper.Pool(delegate
            {
                AdvSearchManager.GetSearchTemplates(AdvSearchUUID, DataCache.UserId, Prilarix.Data.V3.HuiChuan.DataBase);
                InvokeHelper.BeginInvoke(delegate
                {
                });
            }, "");
        }

        /// <summary>
        /// Builds the visible columns and binds them with the cache to the grid, then fills the
        /// searchable column list in the background; the task name joins the report key and the
        /// current user id.
        /// </summary>
        private void GetBaseReportColumnList()
        {
            try
            {
                int totalFixedCount;
                List<ExGridDataColumn> columnConfig = GetColumnConfig(out totalFixedCount);
                JwDataGrid_Report.InitDataGrid(BaseReportIdeaHourCache, columnConfig, null, totalFixedCount, 120.0, 50.0, 800.0);
                ThreadHelper.Pool(GetAllColum, AdvSearchUUID + GlobalAttribute.CurrentUserId);
            }
            catch (Exception exception)
            {
                EllanixLog.LocalLog.Error("GetDisplayColumn3", exception);
            }
        }

        /// <summary>
        /// Maps the user's configured columns to grid columns through DisplayBaseHourColumn,
        /// skipping names it does not contain, then always puts day and hour at positions 0 and 1.
        /// The fixed count starts at 3 and grows by one for each fixed configured column found in
        /// the dictionary, even if its grid column failed to build; two such columns give 5.
        /// </summary>
        private List<ExGridDataColumn> GetColumnConfig(out int totalFixedCount)
        {
            int value;
            List<ExColumnConfigModel> columnConfig = ColumnConfigHelper.GetColumnConfig(DisplayColumnList, out value);
            List<ExGridDataColumn> list = new List<ExGridDataColumn>();
            totalFixedCount = 3;
            foreach (ExColumnConfigModel item in columnConfig)
            {
                if (BIdeaReport.DisplayBaseHourColumn.TryGetValue(item.ColumnName.ToLower(), out SqlColumn value2))
                {
                    GetExGridDataColumn2(value2, out ExGridDataColumn exGridDataColumn, out MSearchColumnType mSearchColumnType);
                    if (exGridDataColumn != null)
                    {
                        list.Add(exGridDataColumn);
                    }
                    if (item.IsFixed)
                    {
                        totalFixedCount++;
                    }
                }
            }
            // Indexing "day" and "hour" directly requires both keys; a missing key throws out of
            // this method to the callers' catch blocks.
            GetExGridDataColumn2(BIdeaReport.DisplayBaseHourColumn["day"], out ExGridDataColumn exGridDataColumn2, out MSearchColumnType mSearchColumnType2);
            GetExGridDataColumn2(BIdeaReport.DisplayBaseHourColumn["hour"], out ExGridDataColumn exGridDataColumn3, out MSearchColumnType mSearchColumnType3);
            list.Insert(0, exGridDataColumn2);
            list.Insert(1, exGridDataColumn3);
            return list;
        }

        /// <summary>
        /// Replaces the shared static list with a new one and then fills it, adding a search type
        /// for each display column that yields one; day yields none, and columns whose build failed
        /// are left out.
        /// </summary>
        private void GetAllColum()
        {
            try
            {
                AllSearchTypeList = new List<MSearchColumnType>();
                foreach (KeyValuePair<string, SqlColumn> item in BIdeaReport.DisplayBaseHourColumn)
                {
                    GetExGridDataColumn2(item.Value, out ExGridDataColumn _, out MSearchColumnType mSearchColumnType);
                    if (mSearchColumnType != null)
                    {
                        AllSearchTypeList.Add(mSearchColumnType);
                    }
                }
            }
            catch (Exception exception)
            {
                EllanixLog.LocalLog.Error("InitAllColumnList", exception);
            }
        }

        /// <summary>
        /// Builds both the grid column and the advanced-search type for one column by its
        /// lower-cased name. On any exception both outputs are null and the error is logged, and
        /// the callers then skip that column.
        /// </summary>
        private void GetExGridDataColumn2(SqlColumn sqlColumn, out ExGridDataColumn exGridDataColumn, out MSearchColumnType searchColumnType)
        {
            try
            {
                switch (sqlColumn.Name.ToLower())
                {
                // Day uses a date filter bound to FilterDayRange and is kept out of advanced
                // search.
                case "day":
                    exGridDataColumn = new ExGridDataColumn(sqlColumn, canSearch: false, isShow: true, new ExGridDataFilter(JwDataGridFilterType.Date, null, FilterDayRange))
                    {
                        ColumnTitle = "日期"
                    };
                    searchColumnType = null;
                    break;
                // These three names get a text filter with canSearch false, while the three names
                // below get canSearch true; all six offer contains-text advanced search.
                case "planname":
                case "groupname":
                case "ideatitle":
                    exGridDataColumn = new ExGridDataColumn(sqlColumn, canSearch: false, isShow: true, new ExGridDataFilterText(null));
                    searchColumnType = new MSearchColumnType(sqlColumn, FilterEnum.ContainsText, null, "");
                    break;
                case "iscampaign":
                case "useradvance":
                case "isreachpublicpraise":
                    exGridDataColumn = new ExGridDataColumn(sqlColumn, canSearch: true, isShow: true, new ExGridDataFilterText(null));
                    searchColumnType = new MSearchColumnType(sqlColumn, FilterEnum.ContainsText, null, "");
                    break;
                case "device":
                {
                    // Enum choices for device are 0 for all, 1 for Android and 2 for iOS, the same
                    // 1 and 2 mapping the export uses.
                    List<MEnumFilterItem> list = new List<MEnumFilterItem>
                    {
                        new MEnumFilterItem
                        {
                            Text = "全部",
                            Value = 0L
                        },
                        new MEnumFilterItem
                        {
                            Text = "Android",
                            Value = 1L
                        },
                        new MEnumFilterItem
                        {
                            Text = "iOS",
                            Value = 2L
                        }
                    };
                    exGridDataColumn = new ExGridDataColumn(sqlColumn, canSearch: false, isShow: true, new ExGridDataFilterEnum(list));
                    searchColumnType = new MSearchColumnType(sqlColumn, FilterEnum.Enum, list, "");
                    break;
                }
                // Every other column, hour included, gets a numeric filter. The title suffix
                // depends on the case-sensitive ending of Name: "clickrate" gets "(%)", "xrate2"
                // gets "(‱)", and a "rate3" ending leaves the title unchanged.
                default:
                {
                    string title = sqlColumn.Title;
                    if (sqlColumn.Name.EndsWith("rate"))
                    {
                        title += "(%)";
                    }
                    else if (sqlColumn.Name.EndsWith("rate2"))
                    {
                        title += "(‱)";
                    }
                    else if (sqlColumn.Name.EndsWith("rate3"))
                    {
                        title += "";
                    }
                    exGridDataColumn = new ExGridDataColumn(sqlColumn, title, canSearch: false, isShow: true, new ExGridDataFilterDigit(null));
                    searchColumnType = new MSearchColumnType(sqlColumn, FilterEnum.Digit, null, title);
                    break;
                }
                }
            }
            catch (Exception exception)
            {
                exGridDataColumn = null;
                searchColumnType = null;
                EllanixLog.LocalLog.Error("InitColumnList-解析出错 ", exception);
            }
        }

        /// <summary>
        /// Turns a date filter into an inclusive Day range from its first two values, so two dates
        /// one day apart give a two-day range; with fewer than two values it returns null.
        /// </summary>
        private WhereBuilder FilterDayRange(SqlColumn column, MSearchFilter filter)
        {
            if (filter.FilterItem.ValueList.Count > 1)
            {
                int day = DateTimeHelper.GetDay(MyConvert.ToDateTime(filter.FilterItem.ValueList[0]));
                int day2 = DateTimeHelper.GetDay(MyConvert.ToDateTime(filter.FilterItem.ValueList[1]));
                return (column.Column >= day & column.Column <= day2);
            }
            return null;
        }

        /// <summary>
        /// Rebuilds columns from the current configuration, refreshes the search types in the
        /// background, resets the grid columns against the same cache and reloads the data; errors
        /// are logged.
        /// </summary>
        internal void ResetAllData()
        {
            try
            {
                int totalFixedCount;
                List<ExGridDataColumn> columnConfig = GetColumnConfig(out totalFixedCount);
                ThreadHelper.Pool(GetAllColum, AdvSearchUUID + GlobalAttribute.CurrentUserId);
                JwDataGrid_Report.ResetColumn(BaseReportIdeaHourCache, columnConfig, null, totalFixedCount);
                JwDataGrid_Report.ToRefreshData();
            }
            catch (Exception exception)
            {
                EllanixLog.LocalLog.Error("Grid_Content_To_Write_Clicked", exception);
            }
        }
    }
}
