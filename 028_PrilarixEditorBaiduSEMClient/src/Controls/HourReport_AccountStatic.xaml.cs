/*
 * Hosts an hourly account report grid that reads rows from the hour-statistics table joined to
 * accounts, scoped to the accounts picked in a left tree, the chosen device and a date range.
 * RefreshData stores those choices and asks the grid to reload; the grid then calls back into
 * _GetIndexs, which builds one search index per selected account, and the shared SearchCache loads
 * rows for those indexes. Saved advanced-search templates are loaded on a pool thread into a combo
 * box, and a chosen template becomes an extra filter on the grid. Grid columns come from the
 * user's column configuration plus three leading columns, and CSV export formats each cell through
 * _GetValue.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.Control;
using System.Linq;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Common;
using QuaveNor;
using QuaveNor.Ellanix.V4;
using Prilarix.Editor.BaiduSEM.Client.Controls.Modules;
using Prilarix.Editor.BaiduSEM.Client.Common;
using User = QuaveNor.Ellanix.V4.User;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// Interaction logic for HourReport_AccountStatic.xaml
    /// </summary>
    public partial class HourReport_AccountStatic : UserControl, IRefreshControl
    {
        /// <summary>
        /// Each entry becomes one SearchIndex in _GetIndexs, so an empty list yields no indexes and
        /// no rows.
        /// </summary>
        private List<Model.MLeftTreeFilter> _selectTreeItems = new List<Model.MLeftTreeFilter>();

        /// <summary>
        /// Static, so it holds the GetDateRangeText of the most recently constructed instance, and
        /// _GetValue reads the dates of that instance during export.
        /// </summary>
        internal static Func<string> DateRangeText;

        SearchCache _Cache;
        /// <summary>
        /// Used as the key for storing and loading search templates, as the dialog key, and as a
        /// prefix in log messages.
        /// </summary>
        private readonly string _setName = "HourReport_AccountStatic";
        private Bll.EditorHelper _Sql_CenterData = new Bll.EditorHelper();

        /// <summary>
        /// Defaults cover seven days back to yesterday, keeping the time of day at construction,
        /// until RefreshData replaces them.
        /// </summary>
        private DateTime dSDate = DateTime.Now.AddDays(-7);
        private DateTime dEDate = DateTime.Now.AddDays(-1);

        /// <summary>
        /// Defaults to 0; any negative value turns off the device filter in _GetIndexs.
        /// </summary>
        private int iDevice;

        /// <summary>
        /// Static, so every instance shares one list; it is rebuilt on a pool thread and handed to
        /// the advanced-search dialog as the columns a user may filter on.
        /// </summary>
        private static List<MSearchColumnType> _dPopupSearchColumnTypes = new List<MSearchColumnType>();

        /// <summary>
        /// The column groups passed to ColumnConfigHelper to read the user's visible columns and
        /// their fixed state.
        /// </summary>
        private static readonly List<Model.ColumnConfigEnum> _configColumnTypes = new List<Model.ColumnConfigEnum>
        {
            Model.ColumnConfigEnum.account,
            Model.ColumnConfigEnum.plan,
            Model.ColumnConfigEnum.unitPlan,
            Model.ColumnConfigEnum.keyword,
            Model.ColumnConfigEnum.ideaTitle
        };

        #region 初始化
        public HourReport_AccountStatic()
        {
            InitializeComponent();

            this._selectTreeItems = new List<Model.MLeftTreeFilter>();


            // The cache has to exist before iniDataColumn, which hands it to InitDataGrid, and
            // before the grid's load callbacks run.
            this._Cache = new SearchCache(this.SelectCommand(), new Column[] { });

            ini_AdvSearch();            //初始化高级搜索

            iniDataColumn();            //初始化所有数据列

            // Publishes this instance's date range text through the static delegate, replacing the
            // delegate left by any earlier instance.
            HourReport_AccountStatic.DateRangeText = new Func<string>(this.GetDateRangeText);
        }

        #region private void ini_AdvSearch()
        /// <summary>
        /// Wires the template combo box buttons to the handlers below and gives the grid its three
        /// callbacks: search indexes, row loading and the summary row. Templates are then loaded in
        /// the background.
        /// </summary>
        private void ini_AdvSearch()
        {
            JwComboBoxSearch_AdvSearch.SelectedValuePath = "TemplateID";
            JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";
            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += new RoutedEventHandler(CbAdvSearch_ItemBorderMouseDown);
            JwComboBoxSearch_AdvSearch.ButtonAddClick += new RoutedEventHandler(CbAdvSearch_AddClick);
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick += new RoutedEventHandler(CbAdvSearch_DeleteClick);
            JwComboBoxSearch_AdvSearch.ButtonEditClick += new RoutedEventHandler(CbAdvSearch_EditClick);

            JwDataGrid_Report.GetSearchIndex = new ExGridData.GetSearchIndexDelegate(GetGridSearchIndex);
            JwDataGrid_Report.LoadData = new ExGridData.LoadDataDelegate(LoadGridData);
            JwDataGrid_Report.SearchWatermark = "Search...";
            JwDataGrid_Report.SearchUnique = this._setName + "36" + 154.ToString();
            Button_Export.Click += new RoutedEventHandler(Button_Export_Click);

            initialTemplate();

            this.JwDataGrid_Report.SummaryRowDelegate = new Func<ExGridDataCondition, List<IJwDataGridItem>, IJwDataGridItem>(this.SummaryRow);
        }
        #endregion

        #region private IJwDataGridItem returnSummaryRow(ExGridDataCondition cond, List<IJwDataGridItem> result)
        /// <summary>
        /// Builds the totals row by handing the summary-column command and the same indexes used
        /// for the data rows to EditorHelper.CreateSummaryRow, so totals follow the same account,
        /// device and filter scope as the grid.
        /// </summary>
        private IJwDataGridItem returnSummaryRow(ExGridDataCondition cond, List<IJwDataGridItem> result)
        {
            Command sqlSCmd = this._SelectCommand();
            return this._Sql_CenterData.CreateSummaryRow(this.JwDataGrid_Report, sqlSCmd, this._GetIndexs(cond), BAccountReport.HourStaticSummaryColumn, BAccountReport.DisplayHourStaticColumn);
        }
        #endregion

        #region private Command _SelectCommand()
        /// <summary>
        /// Selects the summary columns, as opposed to SelectCommand's display columns; the inner
        /// join on AccountId drops hour rows with no matching account.
        /// </summary>
        private Command _SelectCommand()
        {
            Command command = Sem.AccountReportConvertHourStatis.Select(BAccountReport.HourStaticSummaryColumn.Values.ToArray());
            command.InnerJoin(Sem.Account, new ColumnPair(Sem.AccountReportConvertHourStatis.AccountId, Sem.Account.AccountId));
            return command;
        }
        #endregion

        #region public void RefreshData(DateTime _sdate, DateTime _edate, int _device, List<Model.MLeftTreeFilter> _selectTreeItems)
        /// <summary>
        /// The fields have to be set before ToRefreshData, because the grid's reload calls back
        /// into _GetIndexs, which reads them. The caller's list is kept by reference, not copied.
        /// </summary>
        public void RefreshData(DateTime _sdate, DateTime _edate, int _device, List<Model.MLeftTreeFilter> _selectTreeItems)
        {
            this.dSDate = _sdate;
            this.dEDate = _edate;
            this.iDevice = _device;
            this._selectTreeItems = _selectTreeItems;
            this.JwDataGrid_Report.ToRefreshData();
        }
        #endregion
        #region private SearchIndex[] _GetIndexs(ExGridDataCondition cond)
        /// <summary>
        /// For each selected account, gets a table index from its platform and account id, then
        /// ANDs an optional device filter with the grid's own filter. The date range is not part of
        /// this WHERE; instead it is passed with the index and device to DBKeyHelper.ReportStatis.
        /// For example, two selected accounts and iDevice 1 give two indexes, each with Device == 1
        /// AND the grid condition. The sort is copied onto the shared cache even when no indexes
        /// are produced.
        /// </summary>
        private SearchIndex[] _GetIndexs(ExGridDataCondition cond)
        {
            List<SearchIndex> list = new List<SearchIndex>();
            foreach (var item in this._selectTreeItems)
            {
                SearchIndex searchIndex = new SearchIndex();
                var tableIndex = DBKeyHelper.GetTableIndex(item.plat, item.accId);
                searchIndex.Index = tableIndex;
                WhereBuilder setWhere = new WhereBuilder();
                // A negative iDevice means all devices, so no device clause is added.
                if (this.iDevice >= 0)
                {
                    setWhere.And(Prilarix.Data.V3.Sem.AccountReportConvertHourStatis.Device == this.iDevice);
                }
                setWhere.And(cond.Where);
                searchIndex.Where = setWhere;
                list.Add(searchIndex);
                DBKeyHelper.ReportStatis(Prilarix.Data.V3.Sem.AccountReportConvertHourStatis, searchIndex.Index, this.dSDate, this.dEDate, this.iDevice);
            }
            this._Cache.Sort = cond.Sort;
            return list.ToArray();
        }
        #endregion
        #region private Command SelectCommand()
        /// <summary>
        /// Selects the display columns, which are the set the grid columns and export read. It is
        /// passed to the SearchCache in the constructor.
        /// </summary>
        private Command SelectCommand()
        {
            Command command = Prilarix.Data.V3.Sem.AccountReportConvertHourStatis.Select(BAccountReport.DisplayHourStaticColumn.Values.ToArray());
            command.InnerJoin(Prilarix.Data.V3.Sem.Account, new ColumnPair(Sem.AccountReportConvertHourStatis.AccountId, Sem.Account.AccountId));
            return command;
        }
        #endregion

        #region private SearchIndex[] GetGridSearchIndex(ExGridDataCondition cond)
        private SearchIndex[] GetGridSearchIndex(ExGridDataCondition cond)
        {
            return this._GetIndexs(cond);
        }
        #endregion

        #region private IJwDataGridItem[] LoadGridData(ExGridDataCondition cond)
        /// <summary>
        /// Sorting is applied inside _GetIndexs, before the cache reads the rows, so calling it
        /// first here matters for row order.
        /// </summary>
        private IJwDataGridItem[] LoadGridData(ExGridDataCondition cond)
        {
            IJwDataGridItem[] items = this._Cache.GetIndexs<HourReportAccountStaticItem>(this._GetIndexs(cond));
            return items;
        }
        #endregion

        #region private IJwDataGridItem SummaryRow(ExGridDataCondition cond, List<IJwDataGridItem> result)
        private IJwDataGridItem SummaryRow(ExGridDataCondition cond, List<IJwDataGridItem> result)
        {
            return this.returnSummaryRow(cond, result);
        }
        #endregion

        #region private string GetDateRangeText()
        /// <summary>
        /// Formats both ends with date and time; the export writes this text into the bdstatus
        /// column.
        /// </summary>
        private string GetDateRangeText()
        {
            return this.dSDate.ToString("yyyy-MM-dd HH:mm:ss") + " - " + this.dEDate.ToString("yyyy-MM-dd HH:mm:ss");
        }
        #endregion

        #endregion

        #region 右上角按钮

        #region public void Button_Export_Click(Object sender, RoutedEventArgs e)
        /// <summary>
        /// Writes the grid to a CSV file and formats each cell through _GetValue. Any failure is
        /// logged and not shown to the user.
        /// </summary>
        public void Button_Export_Click(Object sender, RoutedEventArgs e)
        {
            try
            {
                ExportHelpers.Export(this.JwDataGrid_Report, "Hour(SEM Client).csv", new Func<DataReaderItem, SqlColumn, object>(this._GetValue));
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("导出(", ex);
            }
        }
        #endregion

        #region private object _GetValue(DataReaderItem item, SqlColumn column)
        /// <summary>
        /// Matches on the lowercased column name, falling back to AsName (not lowercased) when the
        /// name is empty. The bdstatus column always gets the date range, even when the cell is
        /// empty. Other empty cells become "". Known names get description text, device codes or
        /// dates. Any remaining column is formatted as a rate, as a double or as raw text.
        /// </summary>
        private object _GetValue(DataReaderItem item, SqlColumn column)
        {
            string name = column.Name?.ToLower();
            if (string.IsNullOrEmpty(name))
            {
                name = column.AsName;
            }
            if (name == "bdstatus")
            {
                return HourReport_AccountStatic.DateRangeText();
            }
            string text = (string)item[column];
            if (text == null || string.IsNullOrEmpty(text))
            {
                return "";
            }
            switch (name)
            {
                case "isdelete":
                    return CommonTypeManager.GetBdStatusDesc(MyConvert.ToInt(text, 0));
                case "pause":
                    return CommonTypeManager.GetPauseDesc(text);
                case "device":
                    // Device codes are mapped as 2 to "M" and 1 to "PC", and every other code to
                    // "Another".
                    switch ((int)item[column])
                    {
                        case 2:
                            return "M";
                        case 1:
                            return "PC";
                        default:
                            return "Another";
                    }
                case "dy":
                    // dy holds a day number, which DateTimeHelper turns back into a date;
                    // DPopupSearchColumnTypes_DY does the opposite conversion when filtering.
                    return DateTimeHelper.GetDateTimeByDay((int)item[column]).ToString("yyyy-MM-dd HH:mm:ss");
                default:
                    // Rate columns listed in ExportHelpers.DicRateName are printed with two
                    // decimals and a percent sign, for example "12.3456" gives "12.35%".
                    if (!string.IsNullOrEmpty(column.Name) && ExportHelpers.DicRateName.ContainsKey(column.Name.ToLower()))
                    {
                        return this.GetRateText(text);
                    }
                    Column col = column.Column;
                    bool flag;
                    if (col is null)
                    {
                        flag = false;
                    }
                    else
                    {
                        flag = col.Type == DataType.Double;
                    }
                    // Double columns are rounded to two decimals, for example 0.5 gives "0.50";
                    // other types keep the reader's text.
                    if (flag)
                    {
                        return ((double)item[column]).ToString("#0.00");
                    }
                    return text;
            }
        }
        #endregion

        /// <summary>
        /// Non-numeric input falls back to 0 and prints as "0.00%".
        /// </summary>
        private string GetRateText(object value)
        {
            return MyConvert.ToDouble(value, 0).ToString("0.00") + "%";
        }

        #endregion

        #region 高级筛选
        #region private void CbAdvSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e)
        /// <summary>
        /// Applies a clicked template as the grid filter under the "AdvWhere" key, then reloads. A
        /// template whose conditions produce no clauses is ignored and leaves the current filter in
        /// place.
        /// </summary>
        private void CbAdvSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem templateItem = null;
            Border border = sender as Border;
            if (border != null)
            {
                templateItem = border.Tag as MAdvSearchTemplateItem;
            }
            if (templateItem == null)
            {
                return;
            }
            WhereBuilder advSearchWhere = this.GetAdvSearchWhere(templateItem.Conditions);
            if (advSearchWhere.WhereCount <= 0)
            {
                return;
            }
            this.JwDataGrid_Report.SetFilterCustomWhere("AdvWhere", templateItem.TemplateName, advSearchWhere);
            this.JwDataGrid_Report.ToRefreshData();
        }
        #endregion

        #region public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        /// <summary>
        /// ANDs together the clause of each condition that produces one and skips the ones that
        /// produce nothing. Null or empty input gives an empty builder, which callers read through
        /// WhereCount.
        /// </summary>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            WhereBuilder result = new WhereBuilder();
            if (conditions == null || conditions.Count <= 0)
            {
                return result;
            }
            foreach (MAdvSearchColumnCondition current in conditions)
            {
                WhereBuilder where = AdvSearchManager.FilterValue(current.Column, current.Filter);
                if (where.WhereCount > 0)
                {
                    result.And(where);
                }
            }
            return result;
        }
        #endregion

        #region private void CbAdvSearch_EditClick(object sender, RoutedEventArgs e)
        /// <summary>
        /// Opens the advanced-search dialog on the template attached to the clicked button's Tag.
        /// The dialog reports its result through AdvSearchCallback.
        /// </summary>
        private void CbAdvSearch_EditClick(object sender, RoutedEventArgs e)
        {
            try
            {
                Button button = sender as Button;
                MAdvSearchTemplateItem editTemplate;
                if (button == null)
                {
                    return;
                }
                editTemplate = button.Tag as MAdvSearchTemplateItem;
                if (editTemplate == null)
                {
                    return;
                }
                ModuleAdvSearch advSearch = new ModuleAdvSearch();
                advSearch.IniAdvSearch(this._setName, HourReport_AccountStatic._dPopupSearchColumnTypes,
                    (MAdvSearchTemplateItem item) => { this.AdvSearchCallback(item); }, editTemplate);

                ShellWindow.PopupShowDialog("Advanced Search", advSearch, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(this._setName + " private void CbAdvSearch_EditClick(object sender, RoutedEventArgs e)", ex);
            }
        }
        #endregion
        #region private void CbAdvSearch_DeleteClick(object sender, RoutedEventArgs e)
        /// <summary>
        /// After the user confirms, reloads the stored templates, removes the first one whose UUID
        /// matches the clicked template, saves the list and refreshes the combo box. If no UUID
        /// matches, the unchanged list is still saved.
        /// </summary>
        private void CbAdvSearch_DeleteClick(object sender, RoutedEventArgs e)
        {
            try
            {
                Button button0 = sender as Button;
                MAdvSearchTemplateItem model;
                if (button0 == null)
                {
                    return;
                }
                model = button0.Tag as MAdvSearchTemplateItem;
                if (model == null)
                {
                    return;
                }
                if (JwMessageBox.Show("Are you sure you want to delete template (" + model.TemplateName + ")?", "Message",
                    JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    MSearchTemplates tlpls = AdvSearchManager.GetSearchTemplates(this._setName, User.UserId, Sem.DataBase);
                    MAdvSearchTemplateItem mAdvSearchTemplateItem = null;
                    foreach (MAdvSearchTemplateItem tlp in tlpls)
                    {
                        if (model.UUID != tlp.UUID)
                        {
                            continue;
                        }
                        mAdvSearchTemplateItem = tlp;
                        break;
                    }
                    if (mAdvSearchTemplateItem != null)
                    {
                        tlpls.Remove(mAdvSearchTemplateItem);
                    }
                    AdvSearchManager.SaveTemplates(this._setName, User.UserId, tlpls);
                    this.initialTemplate();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(this._setName + " private void CbAdvSearch_DeleteClick(object sender, RoutedEventArgs e)", ex);
            }
        }
        #endregion
        #region private void CbAdvSearch_AddClick(object sender, RoutedEventArgs e)
        /// <summary>
        /// Same dialog as the edit handler but with no template, so the user starts a new one.
        /// </summary>
        private void CbAdvSearch_AddClick(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch advSearch = new ModuleAdvSearch();
                advSearch.IniAdvSearch(this._setName, HourReport_AccountStatic._dPopupSearchColumnTypes, (MAdvSearchTemplateItem item) => { this.AdvSearchCallback(item); }, null);
                ShellWindow.PopupShowDialog("Advanced Search", advSearch, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(this._setName + " private void CbAdvSearch_AddClick(object sender, RoutedEventArgs e)", ex);
            }
        }
        #endregion
        #region private void AdvSearchCallback(MAdvSearchTemplateItem templateItem)
        /// <summary>
        /// Reloads the combo box first, so a saved template shows even when the dialog returns
        /// null. Unlike the item click, the filter is applied and the grid reloaded even when the
        /// conditions produce no clauses.
        /// </summary>
        private void AdvSearchCallback(MAdvSearchTemplateItem templateItem)
        {
            this.initialTemplate();
            if (templateItem == null)
            {
                return;
            }
            WhereBuilder advSearchWhere = this.GetAdvSearchWhere(templateItem.Conditions);
            this.JwDataGrid_Report.SetFilterCustomWhere("AdvWhere", templateItem.TemplateName, advSearchWhere);
            this.JwDataGrid_Report.ToRefreshData();
        }
        #endregion

        #region private void initialTemplate()
        /// <summary>
        /// Runs the template query off the UI thread; LoadTemplates then marshals the result back.
        /// </summary>
        private void initialTemplate()
        {
            ThreadHelper.Pool(new Action(this.LoadTemplates), "");
        }
        #endregion

        #region private void LoadTemplates()
        /// <summary>
        /// ItemsSource is set through InvokeHelper.BeginInvoke because this runs on a pool thread,
        /// and WPF controls may only be changed on their dispatcher thread.
        /// </summary>
        private void LoadTemplates()
        {
            MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(this._setName, User.UserId, Sem.DataBase);
            InvokeHelper.BeginInvoke(new Action(() => { this.JwComboBoxSearch_AdvSearch.ItemsSource = templates; }), null, true, DispatcherPriority.Normal);
        }
        #endregion
        #endregion

        #region private void iniDataColumn()
        /// <summary>
        /// Builds the visible columns and the fixed-column count, sets up the grid with the shared
        /// cache, then fills the search column types in the background. An exception is logged and
        /// leaves the grid uninitialised.
        /// </summary>
        private void iniDataColumn()
        {
            try
            {
                int index;
                List<ExGridDataColumn> columns = this.GetGridColumnsByWorkSpace(out index);

                this.JwDataGrid_Report.InitDataGrid<ExGridDataColumn>(this._Cache, columns, null, new int?(index), 120, 50, 800);
                ThreadHelper.Pool(new Action(this.iniDataColumn_dPopupSearchColumnTypes), this._setName + "_HourStatic");
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("#Prilarix.09F4923287BC2E337032BAE1BC6C227E5.cs createGrid()", ex);
            }
        }

        #region private List<ExGridDataColumn> GetGridColumnsByWorkSpace(out int fixIndex)
        /// <summary>
        /// Keeps each configured column that exists among the display columns, except dy, then puts
        /// three columns in front. Because each goes in at position 0, the final order is Campaign,
        /// IsDelete, Date, then the configured columns. fixIndex starts at 3 for those three and
        /// adds one for each kept column marked fixed; for example, two fixed configured columns
        /// give 5.
        /// </summary>
        private List<ExGridDataColumn> GetGridColumnsByWorkSpace(out int fixIndex)
        {
            int configIndex;
            List<ExColumnConfigModel> list = ColumnConfigHelper.GetColumnConfig(HourReport_AccountStatic._configColumnTypes, out configIndex);
            List<ExGridDataColumn> list2 = new List<ExGridDataColumn>();
            fixIndex = 3;
            foreach (ExColumnConfigModel eColumn in list)
            {
                SqlColumn sqlColumn;
                if (BAccountReport.DisplayHourStaticColumn.TryGetValue(eColumn.ColumnName.ToLower(), out sqlColumn) && !(eColumn.ColumnName.ToLower() == "dy"))
                {
                    ExGridDataColumn dataColumn;
                    MSearchColumnType searchColumn;
                    this.setGridColumns(sqlColumn, out dataColumn, out searchColumn);
                    if (dataColumn != null)
                    {
                        list2.Add(dataColumn);
                    }
                    if (eColumn.IsFixed)
                    {
                        fixIndex++;
                    }
                }
            }
            ExGridDataColumn exGridDataColumn;
            MSearchColumnType searchColumnType;
            this.setGridColumns(BAccountReport.DisplayHourStaticColumn["dy"], out exGridDataColumn, out searchColumnType);
            list2.Insert(0, exGridDataColumn);
            list2.Insert(0, new ExGridDataColumn("roleid", "IsDelete", null, new double?(173.0)));
            list2.Insert(0, new ExGridDataColumn("rolename", "Campaign", null, new double?(173.0)));
            return list2;
        }
        #endregion

        #region private void iniDataColumn_dPopupSearchColumnTypes()
        /// <summary>
        /// Builds a search column type for every display column, including ones not shown in the
        /// grid. dy is left out because setGridColumns returns no search type for it.
        /// </summary>
        private void iniDataColumn_dPopupSearchColumnTypes()
        {
            try
            {
                HourReport_AccountStatic._dPopupSearchColumnTypes = new List<MSearchColumnType>();
                foreach (KeyValuePair<string, SqlColumn> keyValuePair in BAccountReport.DisplayHourStaticColumn)
                {
                    ExGridDataColumn exGridDataColumn;
                    MSearchColumnType item;
                    this.setGridColumns(keyValuePair.Value, out exGridDataColumn, out item);
                    if (item != null)
                    {
                        HourReport_AccountStatic._dPopupSearchColumnTypes.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("#Prilarix.09F4923287BC2E337032BAE1BC6C227E5.cs Sub_InitialDPopupSearchColumnTypes()", ex);
            }
        }
        #endregion

        #region private void setGridColumns(SqlColumn column, out ExGridDataColumn dataColumn, out MSearchColumnType searchCulumn)
        /// <summary>
        /// Chooses the filter and search style from the lowercased name. Campaign and rolename get
        /// text filters, isdelete gets a three-choice enum, and dy gets a custom date-range filter
        /// with no advanced-search entry. Every other column is numeric. If an exception occurs,
        /// both outputs are set to null so callers can skip the column.
        /// </summary>
        private void setGridColumns(SqlColumn column, out ExGridDataColumn dataColumn, out MSearchColumnType searchCulumn)
        {
            try
            {
                string name = column.Name.ToLower();
                if (!(name == "dy"))
                {
                    if (name == "campaign" || name == "rolename")
                    {
                        dataColumn = new ExGridDataColumn(column, true, true, new ExGridDataFilterText(null), null, null, null, null, default(ExTemplateType));
                        searchCulumn = new MSearchColumnType(column, FilterEnum.none_combobox, null, "", "", true);
                    }
                    else if (name == "isdelete")
                    {
                        List<MEnumFilterItem> items = new List<MEnumFilterItem>();
                        items.Add(new MEnumFilterItem
                        {
                            Text = "Local",
                            Value = 0L
                        });
                        items.Add(new MEnumFilterItem
                        {
                            Text = "Normal",
                            Value = 1L
                        });
                        items.Add(new MEnumFilterItem
                        {
                            Text = "Unknow",
                            Value = 2L
                        });
                        dataColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterEnum(items, null), null, null, null, null, default(ExTemplateType));
                        searchCulumn = new MSearchColumnType(column, FilterEnum.combobox, items, "", "", true);
                    }
                    else
                    {
                        string text = column.Title;
                        // The unit suffixes are matched against the original, case-sensitive Name,
                        // not the lowercased one, and are added to both the grid title and the
                        // search title; a column whose name ends in "price" and is titled "Avg"
                        // becomes "Avg(元)".
                        if (column.Name.EndsWith("price"))
                        {
                            text += "(元)";
                        }
                        else if (column.Name.EndsWith("pricley"))
                        {
                            text += "(元)";
                        }
                        else if (column.Name.EndsWith("click"))
                        {
                            text += "(次)";
                        }
                        dataColumn = new ExGridDataColumn(column, text, false, true, new ExGridDataFilterDigit(null), null, null, null, null, default(ExTemplateType));
                        searchCulumn = new MSearchColumnType(column, FilterEnum.versus_number, null, text, "", true);
                    }
                }
                else
                {
                    // The Date column gets a custom filter so a picked date range becomes a
                    // day-number range through DPopupSearchColumnTypes_DY.
                    dataColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilter(JwDataGridFilterType.Custom, null, new ExGridDataFilterCustomDelegate(this.DPopupSearchColumnTypes_DY)), null, null, null, null, default(ExTemplateType))
                    {
                        ColumnTitle = "Date"
                    };
                    searchCulumn = null;
                }
            }
            catch (Exception ex)
            {
                dataColumn = null;
                searchCulumn = null;
                LogHelper.Log.Error("#Prilarix.09F4923287BC2E337032BAE1BC6C227E5.cs Sub_InitialDPopupSearchColumnTypes/setGridColumns()", ex);
            }
        }
        #endregion

        #region private WhereBuilder DPopupSearchColumnTypes_DY(SqlColumn column, MSearchFilter filter)
        /// <summary>
        /// Converts the first two picked values to day numbers and returns an inclusive range on
        /// the column, so picking the same start and end date matches exactly that day. With fewer
        /// than two values it returns null, which adds no condition.
        /// </summary>
        private WhereBuilder DPopupSearchColumnTypes_DY(SqlColumn column, MSearchFilter filter)
        {
            if (filter.FilterItem.ValueList.Count > 1)
            {
                int day = DateTimeHelper.GetDay(MyConvert.ToDateTime(filter.FilterItem.ValueList[0]));
                int day2 = DateTimeHelper.GetDay(MyConvert.ToDateTime(filter.FilterItem.ValueList[1]));
                return column.Column >= day & column.Column <= day2;
            }
            return null;
        }
        #endregion
        #endregion

        #region internal void WS_ResetComlumn()
        /// <summary>
        /// Called after the column configuration changes. It rebuilds the columns and fixed count
        /// the same way as at startup, refills the search column types in the background, applies
        /// the columns to the grid and reloads the data.
        /// </summary>
        internal void WS_ResetComlumn()
        {
            try
            {
                int num;
                List<ExGridDataColumn> list = this.GetGridColumnsByWorkSpace(out num);
                ThreadHelper.Pool(new Action(this.iniDataColumn_dPopupSearchColumnTypes), this._setName + "_HourStatic");
                this.JwDataGrid_Report.ResetColumn<ExGridDataColumn>(this._Cache, list, null, new int?(num));
                this.JwDataGrid_Report.ToRefreshData();
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("#Prilarix.09F4923287BC2E337032BAE1BC6C227E5.cs WS_ResetComlumn(bool rsSetColumn)", ex);
            }
        }
        #endregion
    }
}
