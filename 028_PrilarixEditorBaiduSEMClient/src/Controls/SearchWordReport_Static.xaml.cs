/*
 * Shows a search-word statistics report in a paged data grid and lets the user act on the selected
 * rows. RefreshData stores the date range, device and left-tree selections; the grid then calls
 * back GetSearchIndex, which builds one query scope per selected tree item, and LoadData, which
 * reads rows through a SearchCache built from the display command. The Add Keyword and Add
 * Negative Word buttons collect the distinct search words of the selected rows and open popups. On
 * submit, those popups run one progress task per platform/account pair against the platform edit
 * services. Saved advanced-search templates, stored per user under HASH, become a custom
 * "AdvSearch" grid filter. Grid columns come from the user's column configuration, with a "Modify"
 * template column always placed first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Client.Common;
using Prilarix.Editor.BaiduSEM.Client.Controls.Modules;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.ExControl;
using QuaveNor.SEM;
using QuaveNor.SEM.Model;
using PlanEdit = QuaveNor.Model.PlanEdit;
using GroupEdit = QuaveNor.Model.GroupEdit;
using QuaveNor.V3;
using QuaveNor.Ellanix.V4;
using Auth = QuaveNor.Auth;
using IStateResult = Prilarix.Editor.BaiduSEM.Client.Controls.ResultState;
using PlanInfo = QuaveNor.Model.PlanInfo;
using GroupInfo = QuaveNor.Model.GroupInfo;
using OperManager = QuaveNor.OperManager;
using EMaterialType = QuaveNor.EMaterialType;
using EOperationType = QuaveNor.EOperationType;
using CommonTypeManager = QuaveNor.CommonTypeManager;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// SearchWordReport_Static.xaml 的交互逻辑
    /// </summary>
    public partial class SearchWordReport_Static : UserControl, IRefreshControl
    {
        /// <summary>
        /// Key passed when loading and saving search templates, and part of the grid's search key
        /// and the template-column pool job name, so changing it changes which saved templates this
        /// control sees.
        /// </summary>
        private readonly string HASH = "977571e5-dfce-4346-9cb1-195aca296574";

        /// <summary>
        /// Static, and assigned by every constructor to that instance's GetDateRangeText, so when
        /// several instances exist, Export's "day" text comes from the most recently constructed
        /// one.
        /// </summary>
        internal static Func<string> _dateRangeText;

        /// <summary>
        /// Cell template for the leading "Modify" column, read once and inserted again each time
        /// the columns are rebuilt.
        /// </summary>
        private DataTemplate _composingTextBlockTemplate;
        /// <summary>
        /// Tree selections from the last RefreshData; each entry yields one SearchIndex. Until
        /// RefreshData runs, the list is empty and GetSearchIndex returns an empty array.
        /// </summary>
        private List<MLeftTreeFilter> _ids = new List<MLeftTreeFilter>();
        /// <summary>
        /// Built once over GetDisplayCommand's columns; its Sort is overwritten on every
        /// GetSearchIndex call.
        /// </summary>
        private Prilarix.Data.V3.SearchCache _searchCache;
        private Bll.EditorHelper _KeywordsManager = new Bll.EditorHelper();
        /// <summary>
        /// Defaults to a seven-day window ending yesterday: if now is the 10th, _sDate is the 3rd
        /// and _eDate the 9th, both keeping the current time of day.
        /// </summary>
        private DateTime _sDate = DateTime.Now.AddDays(-7);
        private DateTime _eDate = DateTime.Now.AddDays(-1);
        /// <summary>
        /// Any value of 0 or more adds a Device equality filter in GetSearchIndex; a negative value
        /// leaves device unfiltered.
        /// </summary>
        private int _searchDevice = 0;

        /// <summary>
        /// Order matters: the template must be read after InitializeComponent loads the XAML
        /// resources, and both it and the cache must exist before IniAdvSearch passes them to the
        /// grid.
        /// </summary>
        public SearchWordReport_Static()
        {
            InitializeComponent();

            _composingTextBlockTemplate = ((DataGridTemplateColumn)Resources["persistentTemplate"]).CellTemplate;

            _searchCache = new Prilarix.Data.V3.SearchCache(this.GetDisplayCommand(), new Column[] { });

            this.IniDataGrid();

            this.IniAdvSearch();

            // Published last, so Export's "day" text reads this instance's current _sDate/_eDate
            // at export time.
            _dateRangeText = this.GetDateRangeText;
        }

        /// <summary>
        /// Wires the three buttons and the template combo (value is UUID, display is TemplateName),
        /// starts the background template load, and hands the grid its callbacks for query scopes,
        /// data and the summary row.
        /// </summary>
        private void IniDataGrid()
        {
            this.Button_Export.Click += Button_Export_Click;
            this.Button_Add_Keyword.Click += Button_Add_Keyword_Click;
            this.Button_Add_NegativeWord.Click += Button_Add_NegativeWord_Click;

            this.JwComboBoxSearch_AdvSearch.SelectedValuePath = "UUID";
            this.JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";
            this.JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += JwComboBoxSearch_AdvSearch_ItemBorderMouseDown;
            this.JwComboBoxSearch_AdvSearch.ButtonAddClick += JwComboBoxSearch_AdvSearch_ButtonAddClick;
            this.JwComboBoxSearch_AdvSearch.ButtonDeleteClick += JwComboBoxSearch_AdvSearch_ButtonDeleteClick;
            this.JwComboBoxSearch_AdvSearch.ButtonEditClick += JwComboBoxSearch_AdvSearch_ButtonEditClick;

            // Returns at once; the combo's ItemsSource is filled later on the UI thread by
            // LoadSearchTemplate.
            this.BeginLoadSearchTemplate();

            // The grid invokes these delegates whenever it needs scopes or rows, so every refresh
            // recomputes the scopes from the current filter fields.
            this.JwDataGrid_SearchWord.GetSearchIndex = (a) => { return this.GetSearchIndex(a); };
            this.JwDataGrid_SearchWord.LoadData = (a) => { return this.LoadData(a); };
            this.JwDataGrid_SearchWord.JwDataGrid.SearchWatermark = "按关键词搜索";
            this.JwDataGrid_SearchWord.JwDataGrid.SearchUnique = this.HASH + "_dg_searchWord_" + 154.ToString();
            this.JwDataGrid_SearchWord.SummaryRowDelegate = (a, b) => { return this.DataGrid_SearchWord_SummaryRowDelegate(a, b); };
        }

        /// <summary>
        /// Builds the totals row with GetCommands' summary columns over the same scopes LoadData
        /// uses, so totals follow the same tree, device and grid filters.
        /// </summary>
        private IJwDataGridItem DataGrid_SearchWord_SummaryRowDelegate(ExGridDataCondition condition, List<IJwDataGridItem> list)
        {
            Command cmd = this.GetCommands();

            SearchIndex[] indexs = this.GetSearchIndex(condition);

            return this._KeywordsManager.CreateSummaryRow(this.JwDataGrid_SearchWord, cmd, indexs, BSearchWord.StaticSummaryColumn, BSearchWord.DisplayStaticColumn);
        }

        /// <summary>
        /// Same join chain as GetDisplayCommand but selecting the summary columns and without the
        /// Keyword left join. The inner joins drop statistics rows that lack a matching keyword,
        /// idea, group, plan or account row, while AccountExtend is left-joined so accounts without
        /// an extension row remain.
        /// </summary>
        private Command GetCommands()
        {
            Command cmd = Sem.SearchwordReportAllConvertStatis.Select(BSearchWord.StaticSummaryColumn.Values.ToArray());
            cmd.InnerJoin(Sem.KeywordList, new ColumnPair(Sem.KeywordList.KeywordId, Sem.SearchwordReportAllConvertStatis.KeywordId));
            cmd.InnerJoin(Sem.IdeaList, new ColumnPair(Sem.IdeaList.IdeaId, Sem.SearchwordReportAllConvertStatis.IdeaId));
            cmd.InnerJoin(Sem.GroupList, new ColumnPair(Sem.KeywordList.GroupId, Sem.GroupList.GroupId));
            cmd.InnerJoin(Sem.PlanList, new ColumnPair(Sem.GroupList.PlanId, Sem.PlanList.PlanId));
            cmd.InnerJoin(Sem.Account, new ColumnPair(Sem.PlanList.AccountId, Sem.Account.AccountId));
            cmd.LeftJoin(Sem.AccountExtend, new ColumnPair(Sem.Account.AccountId, Sem.AccountExtend.AccountId));
            return cmd;
        }

        /// <summary>
        /// Stores the new filters and triggers a grid refresh, which calls back into GetSearchIndex
        /// and LoadData. The selection list is kept by reference, not copied.
        /// </summary>
        public void RefreshData(DateTime _sdate, DateTime _edate, int _device, List<MLeftTreeFilter> _selectTreeItems)
        {
            this._sDate = _sdate;
            this._eDate = _edate;
            this._searchDevice = _device;

            this._ids = _selectTreeItems;
            this.ToRefreshData();
        }

        /// <summary>
        /// 刷新数据视图
        /// </summary>
        private void ToRefreshData()
        {
            this.JwDataGrid_SearchWord.JwDataGrid.ToRefreshData();
        }

        /// <summary>
        /// 获取查询条件
        /// </summary>
        private SearchIndex[] GetSearchIndex(ExGridDataCondition condition)
        {
            // One scope per tree item: selecting two accounts gives two SearchIndex entries, each
            // with its own table index and WHERE.
            List<SearchIndex> indexs = new List<SearchIndex>();
            foreach (MLeftTreeFilter item in _ids)
            {
                SearchIndex index = new SearchIndex();
                // Table index derived from the item's platform and account id.
                index.Index = DBKeyHelper.GetTableIndex(item.plat, item.accId);

                WhereBuilder where = new WhereBuilder();
                if (this._searchDevice >= 0)
                {
                    where.And(Sem.SearchwordReportAllConvertStatis.Device == this._searchDevice);
                }
                // Restricts to the item's plan ids only when the account itself is not checked and
                // ids exist; a checked account or an empty id list covers all of the account's
                // plans.
                if (!item.IsCheckedAcc && (item.Ids != null && item.Ids.Count > 0))
                {
                    where.And(Sem.PlanList.PlanId == item.Ids.ToArray());
                }
                where.And(condition.Where);
                index.Where = where;
                indexs.Add(index);

                // Called for each scope with the stored date range and device; this is the only
                // place the dates enter the query path in this control.
                DBKeyHelper.ReportStatis(Sem.SearchwordReportAllConvertStatis, index.Index, this._sDate, this._eDate, this._searchDevice);
            }

            // 处理排序
            _searchCache.Sort = condition.Sort;

            return indexs.ToArray();
        }

        private IJwDataGridItem[] LoadData(ExGridDataCondition condition)
        {
            // Rebuilds the scopes on each call and reads the rows as SearchWordReportStaticItem.
            IJwDataGridItem[] items = this._searchCache.GetIndexs<SearchWordReportStaticItem>(this.GetSearchIndex(condition));
            return items;
        }

        /// <summary>
        /// 查询条件
        /// </summary>
        private Command GetDisplayCommand()
        {
            // Display query: the statistics row joined up through keyword list, idea, group, plan
            // and account. Keyword is left-joined on the statistics KeywordId, so rows without a
            // Keyword row are kept.
            Command cmd = Sem.SearchwordReportAllConvertStatis.Select(BSearchWord.DisplayStaticColumn.Values.ToArray());
            cmd.InnerJoin(Sem.KeywordList, new ColumnPair(Sem.KeywordList.KeywordId, Sem.SearchwordReportAllConvertStatis.KeywordId));
            cmd.InnerJoin(Sem.IdeaList, new ColumnPair(Sem.IdeaList.IdeaId, Sem.SearchwordReportAllConvertStatis.IdeaId));
            cmd.InnerJoin(Sem.GroupList, new ColumnPair(Sem.KeywordList.GroupId, Sem.GroupList.GroupId));
            cmd.InnerJoin(Sem.PlanList, new ColumnPair(Sem.GroupList.PlanId, Sem.PlanList.PlanId));
            cmd.InnerJoin(Sem.Account, new ColumnPair(Sem.PlanList.AccountId, Sem.Account.AccountId));
            cmd.LeftJoin(Sem.AccountExtend, new ColumnPair(Sem.Account.AccountId, Sem.AccountExtend.AccountId));
            cmd.LeftJoin(Sem.Keyword, new ColumnPair(Sem.SearchwordReportAllConvertStatis.KeywordId, Sem.Keyword.KeywordId));
            return cmd;
        }

        /// <summary>
        /// Exports the grid, passing Export as the per-cell formatter; any exception is logged and
        /// not shown to the user.
        /// </summary>
        public void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ExportHelpers.Export(this.JwDataGrid_SearchWord, "搜索词报表", this.Export);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("搜索词报表", ex);
            }
        }
        /// <summary>
        /// Formats one cell for export. The lowercased Name is used, or AsName as given when Name
        /// is empty. "day" gives the whole date-range text on every row, "modify" gives an empty
        /// cell, and a null or empty value gives "-".
        /// </summary>
        private object Export(DataReaderItem model, SqlColumn col)
        {
            string _name = col.Name?.ToLower();
            if (String.IsNullOrEmpty(_name)) _name = col.AsName;
            if (_name == "day") return _dateRangeText();
            if (_name == "modify") return "";

            string value = (string)model[col];
            if (value == null || String.IsNullOrEmpty(value)) return "-";
            // Status and pause values are turned into their text descriptions.
            if (_name == "status") return CommonTypeManager.GetBdStatusDesc(value.ToInt());
            if (_name == "paused") return CommonTypeManager.GetPauseDesc(value);
            if (_name == "adrank")
            {
                switch ((int)model[col])
                {
                    case 2:
                        return "不宜推广";
                    case 1:
                        return "待激活";
                }
                return "有效";
            }
            if (_name == "day")
            {
                int day = (int)model[col];
                return day.GetDateTimeByDay().ToString("yyyy/MM/dd");
            }

            // Columns listed in DicRateName become percentages via GetRateDesc.
            if (!String.IsNullOrEmpty(col.Name) && ExportHelpers.DicRateName.ContainsKey(col.Name.ToLower()))
            {
                return this.GetRateDesc(value);
            }

            if (col.Column.Type == DataType.Double)
            {
                // Keeps up to sixteen decimals with no trailing zeros: 1.50 becomes "1.5" and 2.0
                // becomes "2".
                return ((double)model[col]).ToString("0.################");
            }

            return value;
        }
        /// <summary>
        /// Two decimals at most plus a percent sign: "12.3456" becomes "12.35%" and "3" becomes
        /// "3%".
        /// </summary>
        private string GetRateDesc(object value)
        {
            return value.ToDouble().ToString("0.##") + "%";
        }

        /// <summary>
        /// Both dates as yyyy/MM/dd joined by " - "; used for the export "day" column.
        /// </summary>
        private string GetDateRangeText()
        {
            return this._sDate.ToString("yyyy/MM/dd") + " - " + this._eDate.ToString("yyyy/MM/dd");
        }

        /// <summary>
        /// 获取批量操作的ID集
        /// </summary>
        /// <returns></returns>
        private List<SelectedIndex<long>> GetOperate()
        {
            List<SelectedIndex<long>> result = new List<SelectedIndex<long>>();
            try
            {
                Dictionary<int, Dictionary<long, List<long>>> dic = this.FormatOperate(this.JwDataGrid_SearchWord.GetSelectedKeys());
                foreach (var p in dic)
                {
                    foreach (var d in p.Value)
                    {
                        result.Add(new SelectedIndex<long>(p.Key, d.Key, d.Value, 0));
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("格式化获取层级选择关系", ex);
            }
            return result;
        }
        /// <summary>
        /// 格式化SearchKey - 按平台，账户  层级广告
        /// </summary>
        /// <param name="keys"></param>
        private Dictionary<int, Dictionary<long, List<long>>> FormatOperate(List<SearchKey> keys)
        {
            Dictionary<int, Dictionary<long, List<long>>> result = new Dictionary<int, Dictionary<long, List<long>>>();
            SearchKey[] searchKeys = keys.ToArray();
            if (searchKeys == null || searchKeys.Length == 0) return result;
            foreach (var item in searchKeys)
            {
                int plat = item.DBIndex.RealPlat;
                long accId = item.DBIndex.ID;
                long id = ((string)item.Key[0]).ToLong();

                if (!result.ContainsKey(plat))
                    result[plat] = new Dictionary<long, List<long>>();

                if (!result[plat].ContainsKey(accId))
                    result[plat][accId] = new List<long>();

                result[plat][accId].Add(id);
            }
            return result;
        }

        /// <summary>
        /// Returns null unless exactly one key is selected, and also null when that key is not a
        /// SearchWordReportStaticItem.
        /// </summary>
        private SearchWordReportStaticItem GetSelectedItem()
        {
            List<SearchKey> keys = this.JwDataGrid_SearchWord.GetSelectedKeys();
            if (keys == null || keys.Count != 1)
            {
                return null;
            }
            return keys[0] as SearchWordReportStaticItem;
        }

        /// <summary>
        /// 添加关键词
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Add_Keyword_Click(object sender, RoutedEventArgs e)
        {
            // Gated by TryEditor; a false result ends the handler silently.
            try
            {
                if (!Bll.EditorHelper.TryEditor())
                {
                    return;
                }

                // Selections of 10000 rows or more are refused with a message, so at most 9999
                // rows go forward.
                if (this.JwDataGrid_SearchWord.SelectedCount >= 10000)
                {
                    JwMessageBox.Show(BSearchWord.DATA_COUNR_MESSAGE);
                    return;
                }

                List<SearchWordReportStaticItem> currData = this.JwDataGrid_SearchWord.GetSelectedDataList<SearchWordReportStaticItem>();
                if (currData == null) return;

                // Distinct, non-empty search words in first-seen order: "a", "", "a", "b" gives
                // "a", "b".
                List<string> searchwords = new List<string>();
                foreach (var item in currData)
                {
                    if (String.IsNullOrEmpty(item.searchword)) continue;
                    if (searchwords.Contains(item.searchword)) continue;

                    searchwords.Add(item.searchword);
                }

                string title = "添加关键词";
                bool isPartSucessed = false;
                ModuleAddKeyword updateControl = new ModuleAddKeyword() { Width = 1024, Height = 500 };
                updateControl.SetValue(new ModuleAddKeyword.Model() { SearchWords = searchwords });
                // On submit, Groups supplies the SelectedIndex items and GetProgress builds one
                // task per item. Full success returns the module's result; otherwise the
                // partial-save message is returned when isPartSucessed is set, else the run's own
                // result.
                updateControl.ClickSubmit += (button, data) =>
                {
                    ModuleAddKeyword.Model itemResultData = updateControl.Result.Data;

                    IResult result = Bll.EditorHelper.RunSelectedIndexProgress(() =>
                    {
                        return itemResultData.Groups;
                    }, (item) =>
                    {
                        return this.GetProgress(item.plat, item.accId, item.keys, itemResultData, ref isPartSucessed);
                    }, "添加关键词", "");
                    if (result.State == IStateResult.Success)
                    {
                        return updateControl.Result;
                    }
                    else
                    {
                        if (isPartSucessed)
                        {
                            return updateControl.Result.Fail("关键词已批量保存，不能全部保存成功");
                        }
                        else
                        {
                            return result;
                        }
                    }
                };

                // The grid is refreshed only when the dialog reports true; a cancelled dialog
                // leaves the current rows in place.
                if (ShellWindow.PopupShowDialog(title, updateControl, Window.GetWindow(this)))
                {
                    BeginRefreshData();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("执行编辑", ex);
            }
        }

        /// <summary>
        /// Builds a task that adds every search word as a keyword to each selected group in one
        /// account. For each group it creates one MKeyword per word with the platform's match type,
        /// running state, price and the two URLs, then calls BKeyword.Add once for that group.
        /// </summary>
        private Prilarix.Common.Progress GetProgress(int plat, long accId, List<long> idList, ModuleAddKeyword.Model itemResultData, ref bool isPartSucessed)
        {
            Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
            sp.StartRunFunction = (p, parent) =>
            {
                try
                {
                    List<long> sucessedIdList = new List<long>();
                    List<long> failedIdList = new List<long>();

                    int failedCount = 0;

                    // Match type is chosen per platform from the module result.
                    int matchType = itemResultData.MatchType[plat];
                    #region 执行 - 添加关键词
                    // Reads group id, plan id and group name for the selected group ids in this
                    // account.
                    Data.V3.DataReader reader2 = Editor.BaiduSEM.Bll.BGroup.Selects(plat, accId, idList, new SqlColumn[] { Sem.Group.GroupId, Sem.Plan.PlanId, Sem.GroupList.GroupName });
                    foreach (DataReaderItem model in reader2.Read())
                    {
                        long groupId = (long)model[Sem.Group.GroupId];
                        long planId = (long)model[Sem.Plan.PlanId];
                        string groupName = (string)model[Sem.GroupList.GroupName];

                        List<MKeyword> kws = new List<MKeyword>();
                        foreach (string word in itemResultData.SearchWords)
                        {
                            MKeyword _keyword = new MKeyword()
                            {
                                GroupId = groupId,
                                PlanId = planId,
                                Keyword = word,
                                MatchType = matchType,
                                Pause = EPause.Run,
                                Price = itemResultData.Price.ToDouble(0),
                                VisitUrl = itemResultData.PCUrl,
                                MobileDestinationUrl = itemResultData.MBUrl,
                            };
                            kws.Add(_keyword);
                        }

                        // Each failed Add counts one group as failed and logs it with the account
                        // name and group name; the id lists are overwritten on every call.
                        if (!Editor.BaiduSEM.Bll.BKeyword.Add(accId, kws, sp, out sucessedIdList, out failedIdList))
                        {
                            failedCount++;

                            string id = Bll.EditorHelper.GetAccountName((EPlatform)plat, accId);
                            sp.WriteLog("向", id + " " + accId + "添加关键词！添加失败", groupName);
                        }
                    }
                    #endregion
                    // 执行完成
                    sp.Tag = new MTaskProgressTip() { Sucessed = idList.Count - failedCount, Failed = failedCount };
                    return ProgressState.Success;
                }
                catch (Exception ex)
                {
                    // An exception counts every requested group as failed; the task still returns
                    // Success on both paths.
                    sp.Tag = new MTaskProgressTip() { Sucessed = 0, Failed = idList.Count };
                    LogHelper.Log.Error("执行编辑", ex);
                }
                return ProgressState.Success;
            };
            return sp;
        }

        /// <summary>
        /// 添加否定词
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Add_NegativeWord_Click(object sender, RoutedEventArgs e)
        {
            // Same gate, row limit and distinct-word collection as the keyword handler; the dialog
            // result is not used for a refresh here.
            try
            {
                if (!Bll.EditorHelper.TryEditor())
                {
                    return;
                }
                if (this.JwDataGrid_SearchWord.SelectedCount >= 10000)
                {
                    JwMessageBox.Show(BSearchWord.DATA_COUNR_MESSAGE);
                    return;
                }

                List<SearchWordReportStaticItem> currData = this.JwDataGrid_SearchWord.GetSelectedDataList<SearchWordReportStaticItem>();
                if (currData == null) return;

                List<string> searchwords = new List<string>();
                foreach (var item in currData)
                {
                    if (String.IsNullOrEmpty(item.searchword)) continue;
                    if (searchwords.Contains(item.searchword)) continue;

                    searchwords.Add(item.searchword);
                }

                string title = "添加否定词";
                ModuleAddNegativeWords control = new ModuleAddNegativeWords() { Width = 800, Height = 400 };
                control.SetValue(new ModuleAddNegativeWords.Model()
                {
                    SearchWords = searchwords,
                });
                control.ClickSubmit += (button, data) =>
                {
                    return this.EditNeatives(button, data);
                };
                ShellWindow.PopupShowDialog(title, control, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("执行编辑", ex);
            }
        }

        /// <summary>
        /// Runs one task per SelectedIndex from Items. IsPlan chooses between plan-level and
        /// group-level negative words, and any item whose edit succeeds fully or partly sets
        /// isPartSucessed. Each task returns Success whatever the edit outcome. The returned result
        /// follows the same three cases as the keyword submit.
        /// </summary>
        private IResult EditNeatives(UserControlPopup.ButtonType button, object data)
        {
            ModuleAddNegativeWords control = (ModuleAddNegativeWords)data;
            ModuleAddNegativeWords.Model itemResultData = control.Result.Data;
            bool isPartSucessed = false;

            IResult result = Bll.EditorHelper.RunSelectedIndexProgress(() =>
            {
                return itemResultData.Items;
            }, (_item) =>
            {
                Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
                sp.StartRunFunction = (p, parent) =>
                {
                    if (itemResultData.IsPlan)
                    {
                        if (this.DoEditPlan(itemResultData, _item, sp))
                        {
                            isPartSucessed = true;
                        }
                    }
                    else
                    {
                        if (this.DoEditGroup(itemResultData, _item, sp))
                        {
                            isPartSucessed = true;
                        }
                    }
                    return ProgressState.Success;
                };
                return sp;
            }, "添加关键词", "");
            if (result.State == IStateResult.Success)
            {
                return control.Result;
            }
            else
            {
                if (isPartSucessed)
                {
                    return control.Result.Fail("关键词已批量保存，不能全部保存成功");
                }
                else
                {
                    return result;
                }
            }
        }

        /// <summary>
        /// 给计划添加否词
        /// </summary>
        /// <param name="model"></param>
        /// <param name="item"></param>
        /// <param name="p"></param>
        /// <returns></returns>
        private bool DoEditPlan(ModuleAddNegativeWords.Model itemResultData, SelectedIndex<long> item, Prilarix.Common.Progress p)
        {
            #region 编辑计划 - 添加否定词
            // Builds one PlanEdit per plan found for the selected ids, carrying the search words.
            // IsExNegativeWord picks the negative-word builder and otherwise the exact
            // negative-word builder. All edits go in a single Plan.Edit call, and the id → name
            // map lets ChangeBind report each plan by name.
            List<PlanEdit> list = new List<PlanEdit>();

            Data.V3.DataReader reader = Editor.BaiduSEM.Bll.BPlan.Selects(item.plat, item.accId, item.keys, new SqlColumn[] {
                Sem.Plan.PlanId,
                Sem.PlanList.PlanName
            });

            Dictionary<long, string> keyvalue = new Dictionary<long, string>();
            foreach (DataReaderItem model in reader.Read())
            {
                long planId = (long)model[Sem.Plan.PlanId];
                string planName = (string)model[Sem.PlanList.PlanName];
                keyvalue[planId] = planName;

                PlanEdit editItem = null;
                bool isChanged;
                if (itemResultData.IsExNegativeWord)
                {
                    editItem = Bll.EditorHelper.GetPlanNegativeWordsEdit(item.plat, item.accId, planId, new MNegativeword()
                    {
                        NegativeWordsType = NegativeWords.Default,
                        NegativeWords = itemResultData.SearchWords,
                    }, out isChanged);
                }
                else
                {
                    editItem = Bll.EditorHelper.GetPlanExactNegativeWordsEdit(item.plat, item.accId, planId, new MNegativeword()
                    {
                        NegativeWordsType = NegativeWords.Default,
                        NegativeWords = itemResultData.SearchWords,
                    }, out isChanged);
                }
                list.Add(editItem);
            }
            QuaveNor.ReturnArray<PlanInfo> edit = QuaveNor.Plan.Edit(Auth.GetAuth((EPlatform)item.plat, item.accId), list.ToArray());
            KeywordManagerManager.ChangeBind(item.plat, item.accId, item.keys, edit, p, OperKeywordEnum.Null, keyvalue, false);

            // True for full or partial success; any other status returns false.
            if (edit.Status == QuaveNor.EStatus.Success || edit.Status == QuaveNor.EStatus.PartSucc)
            {
                return true;
            }
            #endregion
            return false;
        }
        /// <summary>
        /// 给推广组添加否词
        /// </summary>
        /// <param name="item"></param>
        /// <param name="p"></param>
        /// <returns></returns>
        private bool DoEditGroup(ModuleAddNegativeWords.Model itemResultData, SelectedIndex<long> item, Prilarix.Common.Progress p)
        {
            #region 编辑推广组 - 添加否定词
            // Group counterpart of DoEditPlan, building one GroupEdit per group read for the
            // selected ids, with the same choice between the negative-word and exact negative-word
            // builders.
            List<GroupEdit> list = new List<GroupEdit>();
            Data.V3.DataReader reader = Editor.BaiduSEM.Bll.BGroup.Selects(item.plat, item.accId, item.keys,
                new SqlColumn[] {
                    Sem.Group.GroupId,
                    Sem.Plan.PlanId,
                    Sem.GroupList.GroupName,
                });

            Dictionary<long, string> keyvalue = new Dictionary<long, string>();
            foreach (DataReaderItem model in reader.Read())
            {
                long groupId = (long)model[Sem.Group.GroupId];
                long planId = (long)model[Sem.Plan.PlanId];
                string groupName = (string)model[Sem.GroupList.GroupName];
                keyvalue[groupId] = groupName;

                GroupEdit editItem = null;
                bool isChanged;
                if (itemResultData.IsExNegativeWord)
                {
                    editItem = Bll.EditorHelper.GetGroupNegativeWordsEdit(item.plat, item.accId, groupId, new MNegativeword()
                    {
                        NegativeWordsType = NegativeWords.Default,
                        NegativeWords = itemResultData.SearchWords,
                    }, out isChanged);
                }
                else
                {
                    editItem = Bll.EditorHelper.GetGroupExactNegativeWordsEdit(item.plat, item.accId, groupId, new MNegativeword()
                    {
                        NegativeWordsType = NegativeWords.Default,
                        NegativeWords = itemResultData.SearchWords,
                    }, out isChanged);
                }
                // For platform value 3 the edit also carries the group's plan id.
                if (item.plat == 3) editItem.PlanId = planId;
                list.Add(editItem);
            }

            bool isSucessed = false;
            // Edits are sent in chunks split by the platform's per-call quantity limit for group
            // edits, one Group.Edit and one ChangeBind per chunk.
            int invokeQuantityLimit = OperManager.GetQuantityLimit((EPlatform)item.plat, EMaterialType.group, EOperationType.edit);
            List<List<GroupEdit>> _lists = ListSplitHelper<GroupEdit>.SplitByCount(list, invokeQuantityLimit);
            foreach (var editItems in _lists)
            {
                QuaveNor.ReturnArray<GroupInfo> edit = Group.Edit(Auth.GetAuth((EPlatform)item.plat, item.accId), editItems.ToArray());
                KeywordManagerManager.ChangeBind(item.plat, item.accId, item.keys, edit, p, OperKeywordEnum.Null, keyvalue, false);

                // Set on any chunk with full or partial success; a later failing chunk does not
                // clear it.
                if (edit.Status == QuaveNor.EStatus.Success || edit.Status == QuaveNor.EStatus.PartSucc)
                {
                    isSucessed = true;
                }
            }
            return isSucessed;
            #endregion
        }

        /// <summary>
        /// 添加关键词
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Add_Keyword_Click_(object sender, RoutedEventArgs e)
        {
            if (!Bll.EditorHelper.TryEditor())
            {
                return;
            }

            SearchWordReportStaticItem selectItem = this.GetSelectedItem();
            string title = "添加关键词";
            bool isPartSucessed = false;
            ModuleAddKeyword updateControl = new ModuleAddKeyword() { Width = 1024, Height = 500 };
            updateControl.SetValue(new ModuleAddKeyword.Model() { SearchWords = new List<string>() { selectItem?.searchword } });
            updateControl.ClickSubmit += (button, data) =>
            {
                ModuleAddKeyword.Model itemResultData = updateControl.Result.Data;

                IResult result = Bll.EditorHelper.RunSelectedIndexProgress(() =>
                {
                    return itemResultData.Groups;
                }, (item) =>
                {
                    return this.GetProgress(item.plat, item.accId, item.keys, itemResultData, ref isPartSucessed);
                }, "添加关键词", "");
                if (result.State == IStateResult.Success)
                {
                    return updateControl.Result;
                }
                else
                {
                    if (isPartSucessed)
                    {
                        return updateControl.Result.Fail("关键词已批量保存，不能全部保存成功");
                    }
                    else
                    {
                        return result;
                    }
                }
            };

            ShellWindow.PopupShowDialog(title, updateControl, Window.GetWindow(this));
        }
        /// <summary>
        /// 添加否定词
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Add_NegativeWord_Click_(object sender, RoutedEventArgs e)
        {
            if (!Bll.EditorHelper.TryEditor())
            {
                return;
            }

            SearchWordReportStaticItem selectItem = this.GetSelectedItem();
            string title = "添加否定词";
            ModuleAddNegativeWords control = new ModuleAddNegativeWords() { Width = 800, Height = 400 };
            control.SetValue(new ModuleAddNegativeWords.Model()
            {
                SearchWords = new List<string>() { selectItem?.searchword },
            });
            control.ClickSubmit += (button, data) =>
            {
                return this.EditNeatives(button, data);
            };
            ShellWindow.PopupShowDialog(title, control, Window.GetWindow(this));
        }

        /// <summary>
        /// Rebuilds the columns from the current configuration, restarts the template-column load,
        /// puts the Modify column back at position 0, resets the grid's columns and refreshes.
        /// Errors are logged.
        /// </summary>
        internal void BeginLoadColumn()
        {
            try
            {
                int frozenIndex;
                List<ExGridDataColumn> cols = this.LoadColumnFreshConfig(out frozenIndex);

                ThreadHelper.Pool(this.LoadTemplateColumns, this.HASH + "_Template_SearchParam_Statis_");

                cols.Insert(0, new ExGridDataColumn("persistentTemplate", "Modify", _composingTextBlockTemplate, null, 80));
                this.JwDataGrid_SearchWord.ResetColumn(this._searchCache, cols, null, frozenIndex);
                this.JwDataGrid_SearchWord.JwDataGrid.ToRefreshData();
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("", ex);
            }
        }

        /// <summary>
        /// 更新报表设置
        /// </summary>
        private void BeginRefreshData()
        {
            InvokeHelper.BeginInvoke(() => {
                try
                {
                    this.JwDataGrid_SearchWord.FreshChontrol();
                }
                catch (Exception ex)
                {
                    LogHelper.Log.Error("更新报表设置", ex);
                }
            });
        }

        #region 筛选器
        /// <summary>
        /// Applies the template held in the clicked Border's Tag as the "AdvSearch" filter. A
        /// template whose conditions produce no clauses is ignored, so the current filter stays.
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem templateItem = null;
            Border item = sender as Border;
            if (item != null)
            {
                templateItem = item.Tag as MAdvSearchTemplateItem;
            }
            if (templateItem == null) return;

            WhereBuilder advSearchWhere = this.GetAdvSearchWhere(templateItem.Conditions);

            if (advSearchWhere.WhereCount <= 0) return;

            this.JwDataGrid_SearchWord.SetFilterCustomWhere("AdvSearch", templateItem.TemplateName, advSearchWhere);
            this.ToRefreshData();
        }

        /// <summary>
        /// ANDs the clause from each condition and skips conditions that yield none; null or empty
        /// input gives an empty builder. Three conditions where one yields nothing give a
        /// two-clause AND.
        /// </summary>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            WhereBuilder where = new WhereBuilder();

            if (conditions == null || conditions.Count <= 0) return where;

            foreach (MAdvSearchColumnCondition item in conditions)
            {
                WhereBuilder single = AdvSearchManager.FilterValue(item.Column, item.Filter);
                if (single.WhereCount > 0)
                {
                    where.And(single);
                }
            }
            return where;
        }

        /// <summary>
        /// 编辑过滤器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwComboBoxSearch_AdvSearch_ButtonEditClick(object sender, RoutedEventArgs e)
        {
            try
            {
                Button button = sender as Button;
                MAdvSearchTemplateItem templateItem = null;
                if (button != null)
                {
                    templateItem = button.Tag as MAdvSearchTemplateItem;
                }
                if (templateItem == null) return;

                Controls.Modules.ModuleAdvSearch updateControl = new Controls.Modules.ModuleAdvSearch();
                updateControl.IniAdvSearch(HASH, _searchColumnTypes, this.OnSavbrilaViaTemplate, templateItem);
                ShellWindow.PopupShowDialog("搜索过滤器", updateControl, Window.GetWindow(this));
            }
            catch (Exception ex)
            {

                LogHelper.Log.Error(HASH + ".编辑过滤器时，出现了异常 - 错误：", ex);
            }
        }

        /// <summary>
        /// 删除过滤器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwComboBoxSearch_AdvSearch_ButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            try
            {
                Button button = sender as Button;
                MAdvSearchTemplateItem templateItem = null;
                if (button != null)
                {
                    templateItem = button.Tag as MAdvSearchTemplateItem;
                }
                if (templateItem == null) return;
                // After confirmation, reloads the stored templates, removes the first one with the
                // same UUID, saves the whole list and reloads the combo. If no UUID matches, the
                // unchanged list is saved.
                if (JwMessageBox.Show("是否确认删除”" + templateItem.TemplateName + "“模板？", "删除确认", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(HASH, User.UserId, Sem.DataBase);

                    MAdvSearchTemplateItem delItem = null;
                    foreach (MAdvSearchTemplateItem item in templates)
                    {
                        if (templateItem.UUID == item.UUID)
                        {
                            delItem = item;
                            break;
                        }
                    }

                    if (delItem != null)
                    {
                        templates.Remove(delItem);
                    }
                    AdvSearchManager.SaveTemplates(HASH, User.UserId, templates);
                    this.BeginLoadSearchTemplate();
                }
            }
            catch (Exception ex)
            {

                LogHelper.Log.Error(HASH + ".删除过滤器时，出现了异常 - 错误：", ex);
            }
        }

        /// <summary>
        /// 添加过滤器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwComboBoxSearch_AdvSearch_ButtonAddClick(object sender, RoutedEventArgs e)
        {
            try
            {
                Controls.Modules.ModuleAdvSearch updateControl = new Controls.Modules.ModuleAdvSearch();
                updateControl.IniAdvSearch(HASH, _searchColumnTypes, this.OnSavbrilaViaTemplate, null);
                ShellWindow.PopupShowDialog("搜索过滤器", updateControl, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(HASH + ".初始化多条列搜索控件时，出现了异常 - 错误：", ex);
            }
        }

        /// <summary>
        /// Reloads the combo, then applies the saved template as the filter. Unlike a click on a
        /// combo item, this applies even when the template produces no clauses.
        /// </summary>
        private void OnSavbrilaViaTemplate(MAdvSearchTemplateItem templateItem)
        {
            this.BeginLoadSearchTemplate();

            if (templateItem == null) return;

            WhereBuilder advSearchWhere = this.GetAdvSearchWhere(templateItem.Conditions);
            this.JwDataGrid_SearchWord.SetFilterCustomWhere("AdvSearch", templateItem.TemplateName, advSearchWhere);
            this.ToRefreshData();
        }

        /// <summary>
        /// Runs LoadSearchTemplate through ThreadHelper.Pool.
        /// </summary>
        protected void BeginLoadSearchTemplate()
        {
            ThreadHelper.Pool(this.LoadSearchTemplate, "");
        }

        /// <summary>
        /// Reads the user's templates stored under HASH, then hands the list to the combo through
        /// InvokeHelper.BeginInvoke.
        /// </summary>
        private void LoadSearchTemplate()
        {
            MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(HASH, User.UserId, Sem.DataBase);
            InvokeHelper.BeginInvoke(() =>
            {
                this.JwComboBoxSearch_AdvSearch.ItemsSource = templates;
            });
        }

        /// <summary>
        /// First-time grid setup: configured columns with Modify first, InitDataGrid with the
        /// shared cache, then the template-column load. Errors are logged.
        /// </summary>
        protected void IniAdvSearch()
        {
            try
            {
                int frozenIndex;
                List<ExGridDataColumn> cols = this.LoadColumnFreshConfig(out frozenIndex);

                cols.Insert(0, new ExGridDataColumn("persistentTemplate", "Modify", _composingTextBlockTemplate, null, 80));
                this.JwDataGrid_SearchWord.InitDataGrid(this._searchCache, cols, null, frozenIndex, 120, 50, 800);

                ThreadHelper.Pool(this.LoadTemplateColumns, this.HASH + "_Template_SearchParam_Statis_");
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("搜索词报表", ex);
            }
        }

        /// <summary>
        /// Builds the grid columns from the user's configuration, falling back to _defaultColumns.
        /// "day" is inserted first when configured, and every other configured column must exist in
        /// DisplayStaticColumn or it is skipped. frozenIndex starts at 3 and rises by one per fixed
        /// column that was matched: two fixed matches give 5.
        /// </summary>
        private List<ExGridDataColumn> LoadColumnFreshConfig(out int frozenIndex)
        {
            int configCount;
            List<ExColumnConfigModel> configs = ColumnConfigHelper.GetColumnConfig(_defaultColumns, out configCount);
            List<ExGridDataColumn> cols = new List<ExGridDataColumn>();
            frozenIndex = 3;
            if (configs.Any(p => "day".Equals(p.ColumnName)))
            {
                cols.Insert(0, new ExGridDataColumn("日期", "day", null, 173));
            }
            foreach (ExColumnConfigModel config in configs)
            {
                SqlColumn column;
                if (BSearchWord.DisplayStaticColumn.TryGetValue(config.ColumnName.ToLower(), out column))
                {
                    this.GetExGridDataColumn(column, out ExGridDataColumn _column, out MSearchColumnType _searchColumn);
                    if (_column != null)
                    {
                        cols.Add(_column);
                    }
                    if (config.IsFixed)
                    {
                        frozenIndex++;
                    }
                }
            }
            return cols;
        }

        /// <summary>
        /// Five columns used when the user has no saved column configuration.
        /// </summary>
        private static readonly List<ColumnConfigEnum> _defaultColumns = new List<ColumnConfigEnum>()
        {
            ColumnConfigEnum.searchword,
            ColumnConfigEnum.pv,
            ColumnConfigEnum.click,
            ColumnConfigEnum.cost,
            ColumnConfigEnum.paycount,
        };
        /// <summary>
        /// Static, so shared by every instance. Each LoadTemplateColumns replaces it with a new
        /// list and fills it, and the filter editor receives it.
        /// </summary>
        private static List<MSearchColumnType> _searchColumnTypes = new List<MSearchColumnType>();
        /// <summary>
        /// Collects a search-column type for every display column, for use by the filter editor.
        /// </summary>
        void LoadTemplateColumns()
        {
            try
            {
                _searchColumnTypes = new List<MSearchColumnType>();
                foreach (var item in BSearchWord.DisplayStaticColumn)
                {
                    this.GetExGridDataColumn(item.Value, out ExGridDataColumn _column, out MSearchColumnType _searchColumn);

                    if (_searchColumn != null)
                    {
                        _searchColumnTypes.Add(_searchColumn);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("", ex);
            }
        }

        /// <summary>
        /// Maps a column to its grid column and filter type by lowercased name. searchword gets a
        /// 160-wide text column with the composing template; the id columns get text filters;
        /// status gets an enum filter; every other column gets a digit filter.
        /// </summary>
        private void GetExGridDataColumn(SqlColumn column, out ExGridDataColumn _column, out MSearchColumnType _searchColumn)
        {
            try
            {
                string _name = column.Name.ToLower();
                switch (_name)
                {
                    case "searchword":
                        _column = new ExGridDataColumn(column, true, true, new ExGridDataFilterText(), null, 160, null, null, ExTemplateType.ComposingTextBlockTemplate);
                        _searchColumn = new MSearchColumnType(column, FilterEnum.TextInput, null, "", "", true);
                        break;
                    case "id":
                    case "groupid":
                    case "planid":
                    case "accountid":
                    case "personid":
                        _column = new ExGridDataColumn(column, false, true, new ExGridDataFilterText(), null);
                        _searchColumn = new MSearchColumnType(column, FilterEnum.TextInput, null, "", "", true);
                        break;
                    case "status":
                        {
                            // Status filter choices: 有效 = 0, 待激活 = 1, 不宜推广 = 2.
                            List<MEnumFilterItem> items = new List<MEnumFilterItem>();
                            items.Add(new MEnumFilterItem() { Text = "有效", Value = 0 });
                            items.Add(new MEnumFilterItem() { Text = "待激活", Value = 1 });
                            items.Add(new MEnumFilterItem() { Text = "不宜推广", Value = 2 });
                            _column = new ExGridDataColumn(column, false, true, new ExGridDataFilterEnum(items), null);
                            _searchColumn = new MSearchColumnType(column, FilterEnum.Enum, items, "", "", true);
                        }
                        break;
                    default:
                        {
                            string _showName = column.Title;
                            // "before_yester" is tested before "yester" because names ending in it
                            // also end in "yester": "click_before_yester" gets "(前天)", not "(昨天)".
                            if (column.Name.EndsWith("before_yester"))
                            {
                                _showName += "(前天)";
                            }
                            else if (column.Name.EndsWith("yester"))
                            {
                                _showName += "(昨天)";
                            }
                            else if (column.Name.EndsWith("7days"))
                            {
                                _showName += "(7天数据)";
                            }

                            _column = new ExGridDataColumn(column, _showName, false, true, new ExGridDataFilterDigit(), null);
                            _searchColumn = new MSearchColumnType(column, FilterEnum.Digit, null, _showName, "", true);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // On any exception both outputs are null, which callers check before adding.
                _column = null;
                _searchColumn = null;
                LogHelper.Log.Error("获取列对应的数据类型转换控件类型！", ex);
            }
        }

        /// <summary>
        /// With two or more values, the first two are converted to day numbers and an inclusive
        /// range on the column is returned; with fewer values the result is null.
        /// </summary>
        private WhereBuilder TimeValueConvert(SqlColumn column, MSearchFilter model)
        {
            if (model.FilterItem.ValueList.Count > 1)
            {
                int startDay = model.FilterItem.ValueList[0].ToDateTime().GetDay();
                int endDay = model.FilterItem.ValueList[1].ToDateTime().GetDay();
                return column.Column >= startDay & column.Column <= endDay;
            }
            return null;
        }

        #endregion

    }
}
