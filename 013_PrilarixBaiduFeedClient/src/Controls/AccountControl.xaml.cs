/*
 * Builds and drives the account list: a data grid of accounts, its columns, its data loading, its
 * summary row, its toolbar actions and its saved advanced-search templates. The constructor
 * creates a SearchCache from the account/statistics join. Init builds the columns from the saved
 * column configuration, mapping each one through GetColumnByType. The grid then loads rows through
 * GetSqlDBIndex, which turns every account picked in SelectTreeItems into one SearchIndex and
 * passes the grid's sort to the shared cache. The budget, tag and description buttons each open a
 * popup whose submit handler calls the remote API per account through BackGroundRun and mirrors
 * the outcome into the local BAccount store. Template and search-column lists are loaded on the
 * thread pool, and results are handed back to the UI thread before controls are touched.
 */
using Prilarix.Baidu.Feed.Model;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using QuaveNor.Feed.Baidu;
using QuaveNor.Feed.Baidu.Model;
using QuaveNor.Ellanix;
using QuaveNor.Ellanix.V4;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Baidu.Feed.Bll;
using Prilarix.Baidu.Feed.Client.Common;
using Prilarix.Baidu.Feed.Client.Controls.Modules;
using Database = Prilarix.Data.V3.Database;
using Prilarix.ExControl;
using Prilarix.Login.V3;
using ResutStatus = QuaveNor.Ellanix.V4.ResutStatus;
using TagValue = QuaveNor.Ellanix.V4.TagValue;
using EllaNix = Prilarix.Data.V3.MainDatabase;
using BaiduFeedEnum = QuaveNor.BaiduFeedEnum;
using BaiduFeedEnumManager = QuaveNor.BaiduFeedEnumManager;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    using static Prilarix.Data.V3.BaiduFeed;

    public partial class AccountControl : MainControlContent
    {
        /// <summary>
        /// Column configuration types passed to ColumnConfigHelper.GetColumnConfig; the saved
        /// layout for both types is read together when the grid columns are built.
        /// </summary>
        static readonly List<ColumnConfigEnum> ColumnConfigTypes =
            new List<ColumnConfigEnum> { ColumnConfigEnum.Account, ColumnConfigEnum.Tags };

        /// <summary>
        /// Static, so every AccountControl instance shares one list. InitQueryColumn rebuilds it on
        /// a worker thread, and ModuleAdvSearch receives it as the set of columns an advanced
        /// condition can use.
        /// </summary>
        static List<MSearchColumnType> AdvSearchColumnItemSource = new List<MSearchColumnType>();

        /// <summary>
        /// Key under which advanced-search templates are loaded, saved and applied as a custom grid
        /// filter; also prefixes the name of the worker item started in Init.
        /// </summary>
        readonly string AdvTemplateName;

        /// <summary>
        /// Holds the base query that every grid load runs against; GetSqlDBIndex overwrites its
        /// Sort on each load.
        /// </summary>
        SearchCache _SearchCache;

        /// <summary>
        /// Helper instance used only to build the grid's summary row in GetSummaryRow.
        /// </summary>
        global::ClientHelpers.ClientHelper BAccount_WWDataGridMethod_Instance;

        /// <summary>
        /// The order matters. SelectTreeItems must exist before any load can call GetSqlDBIndex.
        /// _SearchCache must exist before Init hands it to InitDataGrid, and handlers are attached
        /// only after the grid is initialised.
        /// </summary>
        public AccountControl()
        {
            AdvTemplateName = "AccountControl";
            BAccount_WWDataGridMethod_Instance = new global::ClientHelpers.ClientHelper();
            SelectTreeItems = new List<MLeftTreeFilter>();
            InitializeComponent();
            // GetSqlCommand returns null if building the join throws, so the cache would then be
            // created without a base command.
            _SearchCache = new SearchCache(GetSqlCommand());
            Init();
            InitEvent();
        }

        /// <summary>
        /// Wires toolbar buttons, grid callbacks, tracking events and the template combo box, then
        /// starts the asynchronous template load.
        /// </summary>
        void InitEvent()
        {
            Button_BudgetSet.Click += BtnSetBid_OnClick;
            Button_Export.Click += Button_Export_Onclick;
            Button_SetLabel.Click += BtnSetNote_OnClick;
            Button_DescSet.Click += BtnSetDesc_OnClick;
            // The grid calls this to learn which tables a condition applies to; the result is one
            // SearchIndex per account selected in the tree.
            JwDataGrid_Account.GetSearchIndex = condition => GetSqlDBIndex(condition);
            // GetSqlDBIndex is evaluated as the argument, so the cache's Sort is already updated
            // from the condition when GetIndexs runs.
            JwDataGrid_Account.LoadData = condition => _SearchCache.GetIndexs<AccountItem>(GetSqlDBIndex(condition));
            JwDataGrid_Account.SearchWatermark = "Search accounts";
            // Unique key for the grid's text search built from a fixed prefix and a number; other
            // grids need different keys so their search state stays separate.
            JwDataGrid_Account.SearchUnique = "AccountGridSearch" + 304.ToString();
            JwDataGrid_Account.TrackingTextSearchEvent += JwDataGrid_Account_OnTrackingTextSearchEvent;
            JwDataGrid_Account.TrackingSortChangedEvent += JwDataGrid_Account_OnTrackingSortChangedEvent;
            JwDataGrid_Account.TrackingFilterEvent += JwDataGrid_Account_OnTrackingFilterEvent;
            // Templates are bound by UUID as the selected value and shown by TemplateName,
            // matching the MAdvSearchTemplateItem fields used by the edit and delete handlers.
            JwComboBoxSearch_AdvSearch.SelectedValuePath = "UUID";
            JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";
            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += JAdvSearch_OnItemBorderMouseDown;
            JwComboBoxSearch_AdvSearch.ButtonAddClick += JAdvSearch_OnButtonAddClick;
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick += JAdvSearch_OnButtonDeleteClick;
            JwComboBoxSearch_AdvSearch.ButtonEditClick += JAdvSearch_OnButtonEditClick;
            // Runs on the thread pool; the combo box is filled later through the dispatcher in
            // InitAdvGroup.
            InitTemplates();
            // The selected rows are passed to the delegate but not used; the summary always covers
            // the current filter across all tree-selected tables.
            JwDataGrid_Account.SummaryRowDelegate = (filter, selectRows) => GetSummaryRow(filter, selectRows);
            JwDataGrid_Account.ColumnHeaderChanged += JwDataGrid_Account_OnColumnHeaderChanged;
        }

        /// <summary>
        /// Fires whenever the user reorders, resizes or hides a column; the layout is saved on a
        /// delay under the Account config type, and a failure is only logged.
        /// </summary>
        void JwDataGrid_Account_OnColumnHeaderChanged()
        {
            try
            {
                ClientHelpers.ClientHelper.DelaySaveColumnConfig(ColumnConfigEnum.Account, JwDataGrid_Account.Columns);
            }
            catch (Exception ex)
            {
                LogHelper.Error("Save column config failed", ex);
            }
        }

        /// <summary>
        /// Turns the saved column configuration into grid columns and returns how many leading
        /// columns the grid should freeze. On any exception it logs and returns an empty list with
        /// columnFixed left at 0.
        /// </summary>
        List<ExGridDataColumn> GetGridDataColumn(out int columnFixed)
        {
            var columns = new List<ExGridDataColumn>();
            columnFixed = 0;
            try
            {
                int account;
                // The out account value is read but not used further here.
                var dataList = ColumnConfigHelper.GetColumnConfig(ColumnConfigTypes, out account);
                var gridColumns = new List<ExGridDataColumn>();
                // Starts at 1 rather than 0, so one extra leading column is frozen beyond the
                // configured ones; for example two fixed entries give columnFixed = 3.
                int fixCount = 1;

                foreach (var item in dataList)
                {
                    SqlColumn column;
                    // Only configured names that exist in BAccount.DisplayColumn, matched in lower
                    // case, produce a column; unknown names are skipped silently.
                    if (BAccount.DisplayColumn.TryGetValue(item.ColumnName.ToLower(), out column))
                    {
                        ExGridDataColumn gridColumn;
                        MSearchColumnType searchItem;
                        // GetColumnByType can leave gridColumn null, for example when an enum
                        // filter cannot be loaded, and then the column is simply not shown.
                        GetColumnByType(column, out gridColumn, out searchItem);
                        if (gridColumn != null)
                        {
                            gridColumns.Add(gridColumn);
                        }

                        // The fixed count grows for every known configured column marked fixed,
                        // even one whose grid column came back null.
                        if (item.IsFixed)
                        {
                            fixCount++;
                        }
                    }
                }

                columnFixed = fixCount;
                return gridColumns;
            }
            catch (Exception ex)
            {
                LogHelper.Error(LangModule.Current.CurrentLangModule.Get(LangKeyEnum.GetColumnFail), ex);
            }

            // Reached only after an exception; the empty list leaves the grid with no columns
            // rather than a partial set.
            return columns;
        }

        /// <summary>
        /// First-time grid setup. It passes the cache, the column list and the frozen-column count,
        /// then builds the advanced-search column list on a worker thread.
        /// </summary>
        void Init()
        {
            try
            {
                int columnFixed;
                var columns = this.GetGridDataColumn(out columnFixed);
                // The trailing numbers are passed straight to InitDataGrid as stated; their
                // meaning is defined by that control.
                JwDataGrid_Account.InitDataGrid(_SearchCache, columns, null, columnFixed, 120, 50, 800);
                ThreadPoolHelper.Work(InitQueryColumn, AdvTemplateName + "adv");
            }
            catch (Exception ex)
            {
                LogHelper.Error(LangModule.Current.CurrentLangModule.Get(LangKeyEnum.InitFail), ex);
            }
        }

        /// <summary>
        /// Rebuilds the columns from the current saved configuration on the existing cache, then
        /// reloads data so rows match the new column set.
        /// </summary>
        internal void Fun()
        {
            try
            {
                int columnFixed;
                var columns = this.GetGridDataColumn(out columnFixed);
                JwDataGrid_Account.ResetColumn(_SearchCache, columns, null, columnFixed);
                JwDataGrid_Account.ToRefreshData();
            }
            catch (Exception ex)
            {
                LogHelper.Error(LangModule.Current.CurrentLangModule.Get(LangKeyEnum.ResetColumnFail), ex);
            }
        }

        /// <summary>
        /// Turns a list of AccountTagType codes into their descriptions joined by commas. Codes
        /// without a description are skipped. For example codes [1, 2, 3] where 2 has no
        /// description give "desc1,desc3"; an empty list gives "". Any exception is logged and
        /// gives "".
        /// </summary>
        string GetBalance(List<int> value)
        {
            try
            {
                string balanceName = "";
                for (int i = 0; i < value.Count; i++)
                {
                    string name = BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.AccountTagType, value[i]);
                    if (!string.IsNullOrEmpty(name))
                    {
                        balanceName += name;
                        balanceName += ",";
                    }
                }

                // Every kept name is followed by a comma, so exactly one trailing comma is removed
                // here; with nothing kept the string is empty and this is skipped.
                if (balanceName.EndsWith(","))
                {
                    var temp = balanceName.Length;
                    balanceName = balanceName.Substring(0, temp - 1);
                }

                return balanceName;
            }
            catch (Exception ex)
            {
                LogHelper.Error(LangModule.Current.CurrentLangModule.Get(LangKeyEnum.GetSmartDayFail), ex);
                return "";
            }
        }

        /// <summary>
        /// Builds the advanced-search column list from every display column, not just the visible
        /// ones. It runs on the thread pool from Init.
        /// </summary>
        void InitQueryColumn()
        {
            try
            {
                // A new list is assigned before filling, so readers keep seeing the previous list
                // until this reassignment happens.
                AdvSearchColumnItemSource = new List<MSearchColumnType>();
                foreach (var item in BAccount.DisplayColumn)
                {
                    ExGridDataColumn exGrid;
                    MSearchColumnType advSearch;
                    this.GetColumnByType(item.Value, out exGrid, out advSearch);
                    if (advSearch != null)
                    {
                        AdvSearchColumnItemSource.Add(advSearch);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(LangModule.Current.CurrentLangModule.Get(LangKeyEnum.GetColumnFilterFail), ex);
            }
        }

        /// <summary>
        /// Builds the summary row for the current filter by running the summary-column query over
        /// the same table indexes used for data loading. It returns null on failure, which leaves
        /// the grid without a summary.
        /// </summary>
        IJwDataGridItem GetSummaryRow(ExGridDataCondition filter, List<IJwDataGridItem> selectRows)
        {
            try
            {
                var command = this.GetSummarySqlCommand();
                var dbIndexs = GetSqlDBIndex(filter);
                return BAccount_WWDataGridMethod_Instance.CreateSummaryRow(JwDataGrid_Account, command, dbIndexs, BAccount.SummaryColumn,
                    BAccount.DisplayColumn);
            }
            catch (Exception ex)
            {
                LogHelper.Error(LangModule.Current.CurrentLangModule.Get(LangKeyEnum.SummaryRowFail), ex);
                return null;
            }
        }

        /// <summary>
        /// Same join as GetSqlCommand but selects only BAccount.SummaryColumn, so the summary row
        /// aggregates those columns alone.
        /// </summary>
        Command GetSummarySqlCommand()
        {
            try
            {
                var coloumns = BAccount.SummaryColumn.Values.ToArray();
                var command = Prilarix.Data.V3.BaiduFeed.Account.Select(coloumns);
                command.LeftJoin(AccountReportConvertStatis,
                    new ColumnPair(Prilarix.Data.V3.BaiduFeed.Account.AccountId, AccountReportConvertStatis.AccountId));
                return command;
            }
            catch (Exception ex)
            {
                LogHelper.Error(LangModule.Current.CurrentLangModule.Get(LangKeyEnum.CreateCommandFail), ex);
                return null;
            }
        }

        /// <summary>
        /// Opens the tag dialog for the selected accounts. Nothing opens if no row is selected. The
        /// grid is refreshed when the dialog returns true, and also when the dialog raises
        /// RefreshDataEvent.
        /// </summary>
        void BtnSetNote_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.One, 1002000, LangHelper.Get(LangKeyEnum.CommonFunctionNoteSetting), "");
                if (JwDataGrid_Account.GetSelectedKeys().Count <= 0)
                {
                    ShellWindow.PopupShowAlert(LangHelper.Get(LangKeyEnum.DialogTitleTips), LangHelper.Get(LangKeyEnum.ChooseOneLine));
                    return;
                }


                var title = LangHelper.Get(LangKeyEnum.ModuleLabelSetting);
                var itemview = new ModuleSetTags();
                itemview.RefreshDataEvent += () => { this.RefreshData(); };
                itemview.ExEditTag_Lable.Width = 450;
                itemview.ExEditTag_Lable.Height = 350;
                // Limits the dialog to tag groups of the Baidu Feed account type.
                itemview.SetGroupType(EGroupType.BaiduFeedAccount);
                // The actual tag writing happens in ModuleSetTags_ClickSubmit when the user
                // confirms; this method only shows the dialog.
                itemview.ClickSubmit += ModuleSetTags_ClickSubmit;
                var res = ShellWindow.PopupShowDialog(title, itemview, Window.GetWindow(this));
                if (res)
                {
                    RefreshData();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(LangModule.Current.CurrentLangModule.Get(LangKeyEnum.SetTagFail), ex);
            }
        }

        /// <summary>
        /// Applies the chosen tags to every selected account, in Cover mode (replace) or in add
        /// mode. For each account the remote tag service is called first, and the local store is
        /// updated only after it reports success. The selected rows are captured here on the UI
        /// thread before the background work starts.
        /// </summary>
        IResult ModuleSetTags_ClickSubmit(UserControlPopup.ButtonType buttonType, UserControlPopup itemview)
        {
            try
            {
                var module = (ModuleSetTags) itemview;
                var itemAdd = module.Result.Data;
                var ArticleList = JwDataGrid_Account.GetSelectedDataList<AccountItem>();
                // The first lambda yields a single SelectedIndex made from the chosen tag ids. The
                // second lambda does not read its item argument; it works from the captured
                // ArticleList instead.
                var res = BackGroundRun.RunItems(() =>
                {
                    return new List<QuaveNor.Ellanix.V4.SelectedIndex<long>>()
                        {new QuaveNor.Ellanix.V4.SelectedIndex<long>(10, -1, itemAdd.tagDatas.Select(item => item.TagId).ToList())};
                }, item =>
                {
                    var list = new List<IProgress>();
                    // Splits the selection into batches of 1000 accounts, each with its own
                    // progress item; 2500 selected accounts give batches of 1000, 1000 and 500.
                    foreach (var arts in ListSplitHelper<AccountItem>.SplitByCount(ArticleList, 1000))
                    {
                        var sp = new Prilarix.Common.Progress();
                        // For one batch, gathers each account's current tag ids (tags), the union
                        // of those ids (delList) and the account ids (accIds), and then applies
                        // cover or add.
                        sp.StartRunFunction = (p, parent) =>
                        {
                            var delList = new HashSet<long>();
                            var accIds = new HashSet<long>();
                            var tags = new Dictionary<long, List<long>>();
                            // tags groups the current tag ids by account id; rows repeating an
                            // account id append to that account's list.
                            foreach (var art in arts)
                            {
                                if (tags.ContainsKey(art.accountid))
                                {
                                    tags[art.accountid]
                                        .AddRange(art.tags.Select(t => t.TagId).ToList());
                                }
                                else
                                {
                                    tags.Add(art.accountid, art.tags.Select(t => t.TagId).ToList());
                                }

                                if (art.tags != null)
                                {
                                    foreach (var t in art.tags)
                                    {
                                        delList.Add(t.TagId);
                                    }
                                }

                                accIds.Add(art.accountid);
                            }

                            // In Cover mode every tag any account in the batch currently has is
                            // removed from all of those accounts. The in-memory map is reset so
                            // that only the new tags are written back.
                            if (itemAdd.eTagAddType == ETagAddType.Cover)
                            {
                                tags = new Dictionary<long, List<long>>();
                                foreach (var c in delList)
                                {
                                    // One remote delete per existing tag id, covering all account
                                    // ids of the batch. The local TagValue table is changed only
                                    // if that call succeeds; otherwise the header code and message
                                    // go to the progress log.
                                    var itemRes = TagValue.DeleteTagValue(new TagValue.DeleteModel
                                    {
                                        TagId = c,
                                        TagType = ETagType.Account,
                                        TagValues = accIds.Select(a => a.ToString()).ToArray()
                                    });
                                    if (itemRes.Status == ResutStatus.Success)
                                    {
                                        TagValue.TagValueDel(new TagValue.DeleteModel[]
                                        {
                                            new TagValue.DeleteModel
                                            {
                                                TagId = c,
                                                TagType = ETagType.Account,
                                                TagValues = accIds.Select(a => a.ToString()).ToArray()
                                            }
                                        });
                                    }
                                    else
                                        p.WriteLog(EPlatform.BaiduFeed.ToDesc(), string.Empty, string.Empty,
                                            itemRes.Header.Code.ToString(), itemRes.Header.Msg);
                                }

                                // Clears the stored tag list of each batch account, so a Cover
                                // with no chosen tags leaves the accounts untagged.
                                foreach (var acc in accIds)
                                {
                                    BAccount.InsertTag(acc, new List<long>());
                                }
                            }


                            // Nothing more is written when no tags were chosen; in add mode that
                            // leaves existing tags as they were.
                            if (itemAdd.tagDatas != null && itemAdd.tagDatas.Any())
                            {
                                var data = new List<TagValueType>();
                                // Builds one record per (chosen tag, account) pair; two tags and
                                // three accounts give six records, all keyed by the account id as
                                // both AccountKey and TagValue.
                                foreach (var tagData in itemAdd.tagDatas)
                                {
                                    foreach (var dItem in arts)
                                    {
                                        data.Add(new TagValueType
                                        {
                                            AccountKey = dItem.accountid.ToString(),
                                            TagGroupId = tagData.TagGroupId,
                                            TagId = tagData.TagId,
                                            TagName = tagData.TagName,
                                            TagType = ETagType.Account,
                                            PlatformId = 9,
                                            TagValue = dItem.accountid.ToString()
                                        });
                                    }
                                }

                                // The records are sent remotely in one call and mirrored into the
                                // local TagValue table only when the status is Success.
                                var hRes = TagValue.AddTagValue(data.ToArray());
                                if (hRes.Status != ResutStatus.Success)
                                {
                                    p.WriteLog(EPlatform.BaiduFeed.ToDesc(), string.Empty, string.Empty,
                                        hRes.Header.Code.ToString(), hRes.Header.Msg);
                                }
                                else
                                {
                                    TagValue.TagValueAdd(data.ToArray());
                                }

                                // Merges the new tag ids into each account's list. After Cover the
                                // map holds only new ids; in add mode it still holds the existing
                                // ones.
                                foreach (var d in data)
                                {
                                    if (tags.ContainsKey(d.AccountKey.ToLong()))
                                    {
                                        tags[d.AccountKey.ToLong()].Add(d.TagId);
                                    }
                                    else
                                    {
                                        tags.Add(d.AccountKey.ToLong(), new List<long>() { d.TagId });
                                    }
                                }

                                foreach (var tag in tags)
                                {
                                    // Distinct removes ids an account already had, so adding an
                                    // existing tag keeps one copy; for example [3, 5] plus 5 is
                                    // stored as [3, 5].
                                    var tagids = tag.Value.Distinct().ToList();
                                    BAccount.InsertTag(tag.Key, tagids);
                                }
                            }


                            return ProgressState.Finish;
                        };

                        list.Add(sp);
                    }


                    return list;
                }, LangModule.Current.CurrentLangModule.Get(LangKeyEnum.SetTagKey));


                // Returns the background run's result to the popup, or null if starting it threw.
                return res;
            }
            catch (Exception ex)
            {
                LogHelper.Error(LangModule.Current.CurrentLangModule.Get(LangKeyEnum.DoSetTagFail), ex);
                return null;
            }
        }

        /// <summary>
        /// Maps one data column to its grid column and its advanced-search column by lower-cased
        /// column name. Both outputs start as null and stay null when a needed enum filter cannot
        /// be loaded or an exception occurs, so callers must check for null.
        /// </summary>
        void GetColumnByType(SqlColumn column, out ExGridDataColumn exColumn, out MSearchColumnType mSearch)
        {
            exColumn = null;
            mSearch = null;
            try
            {
                var key = column.Name.ToLower();
                switch (key)
                {
                    // Name and nickname get text filters and differ only in template type.
                    case "account.name":
                        exColumn = new ExGridDataColumn(column, true, true,
                            new ExGridDataFilterText(), null, null, null, null, ExTemplateType.ContentTemplate);
                        mSearch = new MSearchColumnType(column, FilterEnum.Text);
                        break;
                    case "account.nickname":
                        exColumn = new ExGridDataColumn(column, true, true,
                            new ExGridDataFilterText(), null, null, null, null, ExTemplateType.Left);
                        mSearch = new MSearchColumnType(column, FilterEnum.Text);
                        break;
                    // Status, balance type and pay type take their choices from
                    // CommonFilterHelper; without a filter the column is logged and left out
                    // entirely.
                    case "account.status":
                        var accountFilter = CommonFilterHelper.GetFilter(BaiduFeedEnum.AccountStatus);
                        if (accountFilter == null)
                        {
                            LogHelper.Error($"Get {column.Title} Filter Is Null");
                            return;
                        }

                        exColumn = new ExGridDataColumn(column, false, true,
                            new ExGridDataFilterEnum(accountFilter), null, null, null, null, ExTemplateType.Left);
                        mSearch = new MSearchColumnType(column, FilterEnum.Select, accountFilter);
                        break;
                    case "account.balancetype":
                        var bFilter = CommonFilterHelper.GetFilter(BaiduFeedEnum.AccountBalanceType);
                        if (bFilter == null)
                        {
                            LogHelper.Error($"Get {column.Title} Filter Is Null");
                            return;
                        }

                        exColumn = new ExGridDataColumn(column, false, true,
                            new ExGridDataFilterEnum(bFilter), null, null, null, null, ExTemplateType.Left);
                        mSearch = new MSearchColumnType(column, FilterEnum.Select, bFilter);
                        break;
                    case "account.paytype":
                        var payFilter = CommonFilterHelper.GetFilter(BaiduFeedEnum.AccountPayType);
                        if (payFilter == null)
                        {
                            LogHelper.Error($"Get {column.Title} Filter Is Null");
                            return;
                        }

                        exColumn = new ExGridDataColumn(column, false, true,
                            new ExGridDataFilterEnum(payFilter), null, null, null, null, ExTemplateType.Left);
                        mSearch = new MSearchColumnType(column, FilterEnum.Select, payFilter);
                        break;
                    // The tag-type filter is built inline from the enum source, using each entry's
                    // key as the value and its description as the text.
                    case "account.tagtype":
                        var a = new List<MEnumFilterItem>();
                        foreach (var e in BaiduFeedEnumManager.GetSource(BaiduFeedEnum.AccountTagType))
                        {
                            a.Add(new MEnumFilterItem() { Text = e.Value, Value = e.Key });
                        }

                        exColumn = new ExGridDataColumn(column, false, true,
                            new ExGridDataFilterEnum(a), null, null, null, null, ExTemplateType.Left);
                        mSearch = new MSearchColumnType(column, FilterEnum.Select, a);
                        break;
                    case "account.balance":
                        exColumn = new ExGridDataColumn(column, false, true,
                            new ExGridDataFilterDigitPercent(), null, null, null, null, ExTemplateType.Left);
                        mSearch = new MSearchColumnType(column, FilterEnum.Digit);
                        break;
                    // Tags are stored on the account as a comma-separated list of tag ids, so a
                    // text filter on tag names is turned into a filter on those ids in two steps.
                    case "account.tags":
                        this.FindResource("TemplateTag");
                        exColumn = new ExGridDataColumn(Prilarix.Data.V3.BaiduFeed.Account.Tags, FindResource("TemplateTag") as DataTemplate, true,
                            true, new ExGridDataFilterText((ac, filter) =>
                            {
                                // Step one: find ids of tags whose names match any of the entered
                                // texts, one OR clause per text, with the % placement chosen by
                                // the filter sign.
                                var command = EllaNix.Tag.Select(EllaNix.Tag.TagId);
                                command.WhereBuilder = new WhereBuilder();
                                foreach (var item in filter.FilterItem.TextList)
                                {
                                    var sqlFilter = new WhereBuilder();
                                    if (filter.FilterItem.FilterSign == EFilterSign.Contain)
                                    {
                                        sqlFilter = (WhereBuilder) (EllaNix.Tag.TagName * new Value[] { "%" + item + "%" });
                                    }
                                    else if (filter.FilterItem.FilterSign == EFilterSign.NotContain)
                                    {
                                        sqlFilter = (WhereBuilder) (EllaNix.Tag.TagName ^ ("%" + item + "%"));
                                    }
                                    else if (filter.FilterItem.FilterSign == EFilterSign.EndWith)
                                    {
                                        sqlFilter = (WhereBuilder) (EllaNix.Tag.TagName * new Value[] { item + "%" });
                                    }
                                    else if (filter.FilterItem.FilterSign == EFilterSign.StartWith)
                                    {
                                        sqlFilter = (WhereBuilder) (EllaNix.Tag.TagName * new Value[] { "%" + item });
                                    }
                                    else if (filter.FilterItem.FilterSign == EFilterSign.Equal)
                                    {
                                        sqlFilter = (WhereBuilder) (EllaNix.Tag.TagName == item);
                                    }

                                    command.WhereBuilder.Or(sqlFilter);
                                }

                                command.GetSqlText(EllaNix.GetDBIndex());
                                var jwInfo = command.ExecuteDataReader(EllaNix.GetDBIndex()).Read();
                                var tagIds = new List<string>();
                                foreach (var dataItem in jwInfo)
                                {
                                    tagIds.Add((string) dataItem[EllaNix.Tag.TagId]);
                                }

                                // Step two: for each id, match the stored list in every position.
                                // For id 7 the patterns are "%,7", "7,%", "%,7,%" and "7", which
                                // match it as last, first, middle or only entry. If no tag name
                                // matched, the returned builder has no clauses.
                                var res = new WhereBuilder();
                                foreach (var item in tagIds)
                                {
                                    // Each id's four patterns are OR-ed together and then OR-ed
                                    // into the result, so an account matching any found tag
                                    // passes.
                                    var temp = Prilarix.Data.V3.BaiduFeed.Account.Tags * new Value[] { "%," + item } | Prilarix.Data.V3.BaiduFeed.Account.Tags * new Value[] { item + ",%" } |
                                               Prilarix.Data.V3.BaiduFeed.Account.Tags * new Value[] { "%," + item + ",%" } | Prilarix.Data.V3.BaiduFeed.Account.Tags * new Value[] { item };
                                    res.Or(temp);
                                }

                                return res;
                            }));
                        mSearch = new MSearchColumnType(null, FilterEnum.Digit);
                        break;
                    // All other columns are numeric with a digit filter; the title gets a unit
                    // suffix from the end of the column name, so a name ending in "Rate" shows
                    // title + "(%)".
                    default:
                        string title = column.Title;
                        // EndsWith here is case sensitive and tests the original column name, not
                        // the lower-cased key used by the switch.
                        if (column.Name.EndsWith("Rate"))
                        {
                            title += "(%)";
                        }
                        else if (column.Name.EndsWith("Count"))
                        {
                            title += "(" + LangHelper.Get(LangKeyEnum.CommonCount) + ")";
                        }
                        else if (column.Name.EndsWith("Cost"))
                        {
                            title += "(" + LangHelper.Get(LangKeyEnum.UnitYuan) + ")";
                        }

                        exColumn = new ExGridDataColumn(column, title, false, true, new ExGridDataFilterDigit());
                        mSearch = new MSearchColumnType(column, FilterEnum.Digit, null, title, "");
                        break;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(LangModule.Current.CurrentLangModule.Get(LangKeyEnum.GetColumnFail), ex);
            }
        }

        /// <summary>
        /// Opens the description dialog. When exactly one account is selected its item is shown in
        /// the dialog; with several selected the dialog opens without it.
        /// </summary>
        void BtnSetDesc_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.One, 1002000, LangHelper.Get(LangKeyEnum.TrackSetNote), "");
                // Uses SelectedCount, while the tag and budget buttons use GetSelectedKeys().Count
                // for the same empty-selection check.
                if (JwDataGrid_Account.SelectedCount <= 0)
                {
                    ShellWindow.PopupShowAlert(LangHelper.Get(LangKeyEnum.DialogTitleTips),
                        LangHelper.Get(LangKeyEnum.ChooseOneLine));
                    return;
                }

                var title = LangHelper.Get(LangKeyEnum.ModuleSetNoteTitle);
                var desc = this.GetCurrentSelectAccountItem();
                var itemview = new ModuleDescriptSet();
                itemview.ClickSubmit += ModuleDescriptSet_ClickSubmit;
                if (desc != null)
                {
                    itemview.ShowText(desc);
                }

                var res = ShellWindow.PopupShowDialog(title, itemview, Window.GetWindow(this));
                if (res)
                {
                    this.FreshControl();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(LangModule.Current.CurrentLangModule.Get(LangKeyEnum.DescSetFail), ex);
            }
        }

        /// <summary>
        /// Returns the single selected key as an AccountItem. It gives null when nothing or more
        /// than one row is selected, or when the key is not an AccountItem.
        /// </summary>
        AccountItem GetCurrentSelectAccountItem()
        {
            var keys = JwDataGrid_Account.GetSelectedKeys();
            if (keys == null || keys.Count != 1)
            {
                return null;
            }

            return keys[0] as AccountItem;
        }

        /// <summary>
        /// Writes the entered description to each selected account that is also picked in the tree,
        /// one progress item per account.
        /// </summary>
        IResult ModuleDescriptSet_ClickSubmit(UserControlPopup.ButtonType buttonType, UserControlPopup itemview)
        {
            try
            {
                var module = (ModuleDescriptSet) itemview;
                var desc = module.Result.Data;
                IResult res = BackGroundRun.RunItems(() => { return this.GetCurrentSelectIndexs(); },
                    item =>
                    {
                        var sp = new Prilarix.Common.Progress();
                        sp.StartRunFunction = (p, parent) =>
                        {
                            // The remote note call comes first. The local copy is then stored
                            // through BAccount.SaveDesc, and a non-Success status is logged
                            // without stopping the run.
                            var r = QuaveNor.Ellanix.Account.AccNote(EPlatform.BaiduFeed, item.accId, desc);
                            BAccount.SaveDesc(item.accId, desc);
                            TrackingManager.ClickAsync(ETrackCode.One, 1002001, "基本功能 - 账户信息 - 设置备注 - 设置成功的数量", "");
                            if (r.status != QuaveNor.Ellanix.ResutStatus.Success)
                            {
                                sp.WriteLog(EPlatform.BaiduFeed.GetAttachBinderData(), item.accId.ToString(),
                                    item.accId.ToString(),
                                    "修改账户备注失败");
                            }

                            return ProgressState.Finish;
                        };

                        return sp;
                    }, LangModule.Current.CurrentLangModule.Get(LangKeyEnum.TagSet_DesctSet));

                // A State of 0 hands the dialog's own result back to the popup; any other state
                // returns the background run's result instead.
                if (res.State == 0)
                {
                    return module.Result;
                }

                return res;
            }
            catch (Exception ex)
            {
                LogHelper.Error(LangModule.Current.CurrentLangModule.Get(LangKeyEnum.DoDescSetFail), ex);
                return null;
            }
        }

        /// <summary>
        /// Sends one tracking click naming the filtered column; events whose argument is not a
        /// column are ignored.
        /// </summary>
        void JwDataGrid_Account_OnTrackingFilterEvent(object obj)
        {
            try
            {
                var column = obj as ExGridDataColumn;
                if (column == null)
                {
                    return;
                }

                TrackingManager.ClickAsync(ETrackCode.Two, 2002001, "Account list - filter - " + column.ColumnName + " - count", "");
            }
            catch (Exception ex)
            {
                LogHelper.Error("Filter tracking failed", ex);
            }
        }

        /// <summary>
        /// Sends one tracking click with the sort column name, or an empty name when the argument
        /// is not a sort object.
        /// </summary>
        void JwDataGrid_Account_OnTrackingSortChangedEvent(object obj)
        {
            try
            {
                string sortName = string.Empty;
                var sort = obj as JwDataGridColumnSort;
                if (sort != null)
                {
                    sortName = sort.ColumnSortName;
                }

                TrackingManager.ClickAsync(ETrackCode.Two, 2003001, "Account list - sort - " + sortName + " - count", "");
            }
            catch (Exception ex)
            {
                LogHelper.Error("Sort tracking failed", ex);
            }
        }

        void JwDataGrid_Account_OnTrackingTextSearchEvent(object obj)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Two, 2001001, "Account list - search - count", "");
            }
            catch (Exception ex)
            {
                LogHelper.Error("Search tracking failed", ex);
            }
        }

        /// <summary>
        /// Reloads grid data through the LoadData callback, so GetSqlDBIndex runs again and reads
        /// the current tree selection.
        /// </summary>
        public override void RefreshData()
        {
            JwDataGrid_Account.ToRefreshData();
        }

        /// <summary>
        /// AND-combines the where clause of each advanced-search condition. A null or empty list
        /// gives an empty builder, conditions producing no clauses are skipped, and an exception
        /// gives null.
        /// </summary>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            try
            {
                WhereBuilder res = new WhereBuilder();
                if (conditions == null || conditions.Count <= 0)
                {
                    return res;
                }

                foreach (var item in conditions)
                {
                    var temp = AdvSearchManager.FilterValue(item.Column, item.Filter);
                    if (temp.WhereCount > 0)
                    {
                        res.And(temp);
                    }
                }

                return res;
            }
            catch (Exception ex)
            {
                LogHelper.Error(LangModule.Current.CurrentLangModule.Get(LangKeyEnum.ClickAdvFilterFail), ex);
                return null;
            }
        }

        /// <summary>
        /// Builds one SearchIndex per account selected in the tree, all sharing the grid
        /// condition's Where. An empty tree selection gives an empty array, and any exception gives
        /// null.
        /// </summary>
        SearchIndex[] GetSqlDBIndex(ExGridDataCondition sqlcommand)
        {
            try
            {
                List<SearchIndex> list = new List<SearchIndex>();
                foreach (var item in SelectTreeItems)
                {
                    var index = new SearchIndex();
                    // The table index comes from the platform and account id, so each tree account
                    // is queried in its own table.
                    index.Index = DBKeyHelper.GetTableIndex(item.plat, item.accId);
                    index.Where = sqlcommand.Where;
                    list.Add(index);
                    // Registers the report statistics table for the same index, which the joined
                    // query in GetSqlCommand needs for that account.
                    DBKeyHelper.ReportStatis(AccountReportConvertStatis, index.Index);
                }

                // A side effect the LoadData callback relies on: the sort is stored on the shared
                // cache before GetIndexs reads it.
                _SearchCache.Sort = sqlcommand.Sort;
                return list.ToArray();
            }
            catch (Exception ex)
            {
                LogHelper.Error(LangModule.Current.CurrentLangModule.Get(LangKeyEnum.GetDBIndexFail), ex);
                return null;
            }
        }

        /// <summary>
        /// Base query for the grid: every display column from the account table, left-joined to the
        /// statistics table on AccountId so accounts without statistics still appear. It returns
        /// null on failure.
        /// </summary>
        Command GetSqlCommand()
        {
            try
            {
                var command = Prilarix.Data.V3.BaiduFeed.Account.Select(BAccount.DisplayColumn.Values.ToArray());
                command.LeftJoin(Prilarix.Data.V3.BaiduFeed.Account, AccountReportConvertStatis,
                    new ColumnPair(Prilarix.Data.V3.BaiduFeed.Account.AccountId, AccountReportConvertStatis.AccountId));
                return command;
            }
            catch (Exception ex)
            {
                LogHelper.Error(LangModule.Current.CurrentLangModule.Get(LangKeyEnum.CreateCommandFail), ex);
                return null;
            }
        }

        /// <summary>
        /// Produces one SelectedIndex per tree account whose (platform, id) is among the grid's
        /// selected keys, in tree order. For example, with tree accounts A and B and only B's row
        /// selected, a single entry for B is returned. Accounts not present in the tree are
        /// dropped.
        /// </summary>
        List<QuaveNor.Ellanix.V4.SelectedIndex<long>> GetCurrentSelectIndexs()
        {
            var res = new List<QuaveNor.Ellanix.V4.SelectedIndex<long>>();
            try
            {
                var keys = JwDataGrid_Account.GetSelectedKeys();
                if (keys.Count <= 0)
                {
                    return res;
                }

                // Groups the selected keys' DBIndex IDs by platform for the membership check
                // below.
                var accountIds = this.GetCurrentSelectAccountIdDatas(keys);
                foreach (var item in SelectTreeItems)
                {
                    int plat = item.plat;
                    long accId = item.accId;
                    if (accountIds.ContainsKey(plat) && accountIds[plat].Contains(accId))
                    {
                        res.Add(new QuaveNor.Ellanix.V4.SelectedIndex<long>(plat, accId, new List<long>() { accId }));
                    }
                }

                return res;
            }
            catch (Exception ex)
            {
                LogHelper.Error("Get selected accounts failed", ex);
            }

            return res;
        }

        /// <summary>
        /// Groups the selected keys' DBIndex IDs by platform; null keys and keys without a DBIndex
        /// are skipped, and duplicate IDs are kept.
        /// </summary>
        Dictionary<int, List<long>> GetCurrentSelectAccountIdDatas(List<SearchKey> keys)
        {
            Dictionary<int, List<long>> res = new Dictionary<int, List<long>>();
            if (keys == null || keys.Count <= 0)
            {
                return res;
            }

            foreach (var item in keys)
            {
                if (item != null && item.DBIndex != null)
                {
                    var plat = item.DBIndex.Plat;
                    if (!res.ContainsKey(plat))
                    {
                        res[plat] = new List<long>();
                    }

                    res[plat].Add(item.DBIndex.ID);
                }
            }

            return res;
        }

        /// <summary>
        /// Same lookup as GetCurrentSelectAccountItem wrapped in a try block; it gives null unless
        /// exactly one AccountItem is selected.
        /// </summary>
        AccountItem GetSelectedAccountItem()
        {
            try
            {
                var keys = JwDataGrid_Account.GetSelectedKeys();
                if (keys == null || keys.Count != 1)
                {
                    return null;
                }

                return keys[0] as AccountItem;
            }
            catch (Exception ex)
            {
                LogHelper.Error(LangModule.Current.CurrentLangModule.Get(LangKeyEnum.SummaryRowFail), ex);
                return null;
            }
        }

        /// <summary>
        /// Opens the budget dialog after the permission check and the non-empty-selection check; a
        /// failed permission check returns with no message here.
        /// </summary>
        void BtnSetBid_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.One, 1002000, LangHelper.Get(LangKeyEnum.BidSet2), "");
                if (!ClientHelpers.ClientHelper.CheckPermission(EPermissionOper.開放_賬戶下_源生_修改預算))
                {
                    return;
                }

                if (JwDataGrid_Account.GetSelectedKeys().Count <= 0)
                {
                    ShellWindow.PopupShowAlert(LangHelper.Get(LangKeyEnum.DialogTitleTips),
                        LangHelper.Get(LangKeyEnum.ChooseOneLine));
                    return;
                }

                var title = LangHelper.Get(LangKeyEnum.ModulePriceTitle);

                // -1 means no known budget. It is replaced only when exactly one account is
                // selected and its budget parses to a positive number.
                var bid = -1.0;
                var temp = this.GetSelectedAccountItem();
                if (temp != null && temp.budget.ToDouble() > 0)
                {
                    bid = temp.budget.ToDouble();
                }

                var itemview = new ModuleBid();
                itemview.DescText = "";
                itemview.Width = 340;
                itemview.Height = 100;
                itemview.ItemsText = LangHelper.Get(LangKeyEnum.HowOperator2);
                itemview.ClickSubmit += ModuleBid_ClickSubmit;
                // A known budget opens the dialog in SetPrice mode prefilled with it; otherwise
                // the dialog starts in PlusPrice mode.
                itemview.SetShow(JwDataGrid_Account.SelectedCount,
                    bid > 0 ? EEditPriceType.SetPrice : EEditPriceType.PlusPrice, 0, bid, 50);
                var res = ShellWindow.PopupShowDialog(title, itemview, Window.GetWindow(this));
                if (res)
                {
                    this.FreshControl();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(LangHelper.Get(LangKeyEnum.EditBidInfoFail), ex);
            }
        }

        /// <summary>
        /// Sends the new budget for each selected tree account, one progress item per account.
        /// </summary>
        IResult ModuleBid_ClickSubmit(UserControlPopup.ButtonType buttonType, object itemview)
        {
            try
            {
                var module = (ModuleBid) itemview;
                var itemPrice = module.Result.Data;
                IResult res = BackGroundRun.RunItems(() => { return this.GetCurrentSelectIndexs(); },
                    item =>
                    {
                        var sp = new Prilarix.Common.Progress();
                        sp.StartRunFunction = (p, parent) =>
                        {
                            // Values under 50 stop an item unless the type is PlusPrice; for
                            // example SetPrice 30 is logged and stopped, while PlusPrice 30 goes
                            // on.
                            if (itemPrice.Value < 50 && itemPrice.Type != EEditPriceType.PlusPrice)
                            {
                                sp.WriteLog(((EPlatform) item.plat).ToDesc(), item.accId.ToString(),
                                    item.keys.ToString(), LangHelper.Get(LangKeyEnum.BudgetTooLow),
                                    LangHelper.Get(LangKeyEnum.BudgetCanNotLow));
                                return ProgressState.Stop;
                            }

                            // The request carries itemPrice.Value as Budget whatever the edit type
                            // is.
                            var editRes = QuaveNor.Baidu.Feed.Account.Edit(item.accId,
                                new QuaveNor.Model.AccountBfEdit()
                                {
                                    AccountId = item.accId,
                                    Budget = itemPrice.Value,
                                });
                            TrackingManager.ClickAsync(ETrackCode.One, 1002001, LangHelper.Get(LangKeyEnum.ModifySuccessNumber), "");
                            // A non-Success edit is logged with the API code and message, and the
                            // item still ends as Finish.
                            if (editRes.Status != QuaveNor.EStatus.Success)
                            {
                                sp.WriteLog(EPlatform.BaiduFeed.ToDesc(), item.accId.ToString(),
                                    item.accId.ToString(),
                                    editRes.Code.ToString(), editRes.Message);
                            }

                            return ProgressState.Finish;
                        };
                        return sp;
                    }, LangModule.Current.CurrentLangModule.Get(LangKeyEnum.EditAccPrice));

                // A State of 0 returns the dialog's result to the popup; otherwise the background
                // run's result is returned.
                if (res.State == 0)
                {
                    return module.Result;
                }

                return res;
            }
            catch (Exception ex)
            {
                LogHelper.Error(LangModule.Current.CurrentLangModule.Get(LangKeyEnum.EditOperatFail), ex);
                return null;
            }
        }

        /// <summary>
        /// Exports the grid's rows, formatting each cell through GetQueryValue.
        /// </summary>
        private void Button_Export_Onclick(object sender, RoutedEventArgs e)
        {
            try
            {
                ExportHelper.Export(this.JwDataGrid_Account, "账户详情表", GetQueryValue);
            }
            catch (Exception ex)
            {
                LogHelper.Error(LangModule.Current.CurrentLangModule.Get(LangKeyEnum.ExportFail), ex);
            }
        }

        /// <summary>
        /// Formats one cell for export by lower-cased column name, falling back to AsName when Name
        /// is empty. Empty values become "", and an exception returns null.
        /// </summary>
        private object GetQueryValue(DataReaderItem item, SqlColumn column)
        {
            try
            {
                var value = (string) item[column];
                if (value == null || string.IsNullOrEmpty(value))
                {
                    return "";
                }

                var key = column.Name?.ToLower();
                if (string.IsNullOrEmpty(key))
                {
                    key = column.AsName;
                }

                switch (key)
                {
                    // The account name column is always exported empty.
                    case "account.name":
                        return "";
                    case "account.status":
                        var status = value.ToInt();
                        return BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.AccountStatus, status);
                    // Zero means no daily limit and is exported as a fixed text; any other value
                    // gets two decimals, so 1234.5 becomes "1234.50".
                    case "account.dayamount":
                        var dayMoney = value.ToDouble();
                        return dayMoney == 0 ? "不限额" : dayMoney.ToString("f2");
                    case "account.cost":
                        return value.ToDouble().ToString("f2");
                    case "account.balancetype":
                        if (value == null)
                        {
                            return "";
                        }

                        return BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.AccountBalanceType, value.ToInt());
                    case "account.paytype":
                        if (value == null)
                        {
                            return "";
                        }

                        return BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.AccountPayType, value.ToInt());
                    case "account.tagtype":
                        if (value == null)
                        {
                            return "";
                        }

                        // The tag-type value is a JSON array of codes, turned into comma-joined
                        // descriptions by GetBalance; unparseable JSON that yields null gives "".
                        var datas = MyJson.Deserialize<List<int>>(value);
                        if (datas == null)
                        {
                            return "";
                        }

                        return this.GetBalance(datas);
                    // A balance of 0 exports as ""; otherwise two decimals plus a percent sign, so
                    // 12.5 becomes "12.50%".
                    case "account.balance":
                        var val = value.ToDouble();
                        if (val == 0)
                        {
                            return "";
                        }

                        return val.ToString("f2") + "%";
                    case "statis.view":
                        var dVal2 = value.ToDouble();
                        return dVal2 == 0 ? "" : dVal2.ToString("f2");
                    // Columns named in ExportHelper.DicRateName get a percent suffix. Other Double
                    // columns are formatted from the raw cell value with two decimals, and
                    // everything else is exported as read.
                    default:
                        if (!string.IsNullOrEmpty(column.Name) && ExportHelper.DicRateName.ContainsKey(column.Name.ToLower()))
                        {
                            return GetRateFormartValue(value);
                        }

                        if (column.Column.Type == DataType.Double)
                        {
                            return ((double) item[column]).ToString("f2");
                        }

                        return value;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(LangModule.Current.CurrentLangModule.Get(LangKeyEnum.ExportFail), ex);
                return null;
            }
        }

        /// <summary>
        /// Formats the value with two decimals and a percent sign without scaling; "0.5" becomes
        /// "0.50%".
        /// </summary>
        string GetRateFormartValue(object value)
        {
            return value.ToDouble().ToString("F2") + "%";
        }

        /// <summary>
        /// Asks the grid to refresh itself through FreshChontrol after a budget or description
        /// dialog succeeds; a failure is only logged.
        /// </summary>
        void FreshControl()
        {
            try
            {
                JwDataGrid_Account.FreshChontrol();
            }
            catch (Exception ex)
            {
                LogHelper.Error(LangModule.Current.CurrentLangModule.Get(LangKeyEnum.RefreshControlFail), ex);
            }
        }

        /// <summary>
        /// Applies a saved template when its row in the combo box is clicked. The template is read
        /// from the Border's Tag, and one whose conditions give no clause is not applied.
        /// </summary>
        void JAdvSearch_OnItemBorderMouseDown(object sender, RoutedEventArgs e)
        {
            try
            {
                MAdvSearchTemplateItem itemTemplate = null;
                var border = sender as Border;
                if (border != null)
                {
                    itemTemplate = border.Tag as MAdvSearchTemplateItem;
                }

                if (itemTemplate == null)
                {
                    return;
                }

                var where = this.GetAdvSearchWhere(itemTemplate.Conditions);

                if (where.WhereCount <= 0)
                {
                    return;
                }

                // The custom where is stored under AdvTemplateName with the template name, then
                // the data is reloaded so the filter takes effect.
                JwDataGrid_Account.SetFilterCustomWhere(AdvTemplateName, itemTemplate.TemplateName, where);
                this.RefreshData();
            }
            catch (Exception ex)
            {
                LogHelper.Error(LangModule.Current.CurrentLangModule.Get(LangKeyEnum.SetTemplateWhereFail), ex);
            }
        }

        /// <summary>
        /// Opens the advanced-search editor for the template stored in the clicked button's Tag; a
        /// sender that is not a button, or has no template, does nothing.
        /// </summary>
        void JAdvSearch_OnButtonEditClick(object sender, RoutedEventArgs e)
        {
            try
            {
                Button button = sender as Button;
                MAdvSearchTemplateItem itemTemplate;
                if (button != null)
                {
                    itemTemplate = button.Tag as MAdvSearchTemplateItem;
                    if (itemTemplate == null)
                    {
                        return;
                    }
                }
                else
                {
                    return;
                }

                var moduleAdvSearch = new ModuleAdvSearch();
                moduleAdvSearch.Height = 500;
                // JAdvSearch_OnButtonAdded is given as the callback, so saving in the editor
                // reloads the templates and applies the edited one.
                moduleAdvSearch.IniAdvSearch(this.AdvTemplateName, AdvSearchColumnItemSource, this.JAdvSearch_OnButtonAdded, itemTemplate);
                ShellWindow.PopupShowDialog(LangHelper.Get(LangKeyEnum.EditAdvCondition), moduleAdvSearch, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Error(AdvTemplateName + LangModule.Current.CurrentLangModule.Get(LangKeyEnum.ShowAdvFilterDialogFail), ex);
            }
        }

        /// <summary>
        /// Deletes a template after a Yes/No confirmation, matching it by UUID against a fresh copy
        /// of the saved list.
        /// </summary>
        void JAdvSearch_OnButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            try
            {
                Button button = sender as Button;
                MAdvSearchTemplateItem itemTemplate;
                if (button != null)
                {
                    itemTemplate = button.Tag as MAdvSearchTemplateItem;
                    if (itemTemplate == null)
                    {
                        return;
                    }
                }
                else
                {
                    return;
                }

                if (JwMessageBox.Show(LangHelper.Get(LangKeyEnum.CheckRemoveTempFirstPart) + itemTemplate.TemplateName + LangHelper.Get(LangKeyEnum.CheckRemoveTempSecondPart),
                        LangHelper.Get(LangKeyEnum.DialogTitleTips), JwMessageBoxButton.YesNo) ==
                    MessageBoxResult.Yes)
                {
                    // Templates are re-read from storage here, so the removal works on the stored
                    // list rather than on what the combo box shows.
                    var templates = AdvSearchManager.GetSearchTemplates(this.AdvTemplateName, DataCache.UserId,
                        DataBase);
                    MAdvSearchTemplateItem toDeleteItem = null;
                    foreach (var item in templates)
                    {
                        if (itemTemplate.UUID == item.UUID)
                        {
                            toDeleteItem = item;
                            break;
                        }
                    }

                    if (toDeleteItem != null)
                    {
                        templates.Remove(toDeleteItem);
                    }

                    // The list is saved even when no UUID matched, which leaves the stored
                    // templates unchanged; the combo box is then reloaded.
                    AdvSearchManager.SaveTemplates(this.AdvTemplateName, DataCache.UserId, templates);
                    InitTemplates();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(AdvTemplateName + LangModule.Current.CurrentLangModule.Get(LangKeyEnum.RemoveConditionTempFail), ex);
            }
        }

        /// <summary>
        /// Opens the advanced-search editor with no template, for creating a new one over the
        /// shared search-column list.
        /// </summary>
        void JAdvSearch_OnButtonAddClick(object sender, RoutedEventArgs e)
        {
            try
            {
                var moduleAdvSearch = new ModuleAdvSearch();
                moduleAdvSearch.Height = 500;
                moduleAdvSearch.IniAdvSearch(this.AdvTemplateName, AdvSearchColumnItemSource, this.JAdvSearch_OnButtonAdded, null);
                ShellWindow.PopupShowDialog(LangHelper.Get(LangKeyEnum.EditAdvCondition), moduleAdvSearch, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Error(AdvTemplateName + LangModule.Current.CurrentLangModule.Get(LangKeyEnum.ClickAddFilterFail), ex);
            }
        }

        /// <summary>
        /// Callback from the editor after a template is saved. It reloads the template list, and
        /// when a template is given applies its where and refreshes; null only triggers the reload.
        /// </summary>
        void JAdvSearch_OnButtonAdded(MAdvSearchTemplateItem item)
        {
            try
            {
                this.InitTemplates();
                if (item == null)
                {
                    return;
                }

                // Unlike the item click handler, the where is applied even when it has no clauses.
                var where = this.GetAdvSearchWhere(item.Conditions);
                JwDataGrid_Account.SetFilterCustomWhere(AdvTemplateName, item.TemplateName, where);
                this.RefreshData();
            }
            catch (Exception ex)
            {
                LogHelper.Error(LangModule.Current.CurrentLangModule.Get(LangKeyEnum.AddConditionAndInitFail), ex);
            }
        }

        /// <summary>
        /// Queues the template load on the thread pool so storage access stays off the UI thread.
        /// </summary>
        void InitTemplates()
        {
            try
            {
                ThreadPoolHelper.Work(InitAdvGroup, "");
            }
            catch (Exception ex)
            {
                LogHelper.Error(LangModule.Current.CurrentLangModule.Get(LangKeyEnum.InitConditionTempFail), ex);
            }
        }

        /// <summary>
        /// Runs on a worker thread. Templates are read for this control's key and the current user,
        /// and the combo box is set through BeginInvoke because WPF controls may only be changed on
        /// their dispatcher thread.
        /// </summary>
        void InitAdvGroup()
        {
            var templates = AdvSearchManager.GetSearchTemplates(this.AdvTemplateName, DataCache.UserId,
                DataBase);
            InvokeHelper.BeginInvoke(() => { this.JwComboBoxSearch_AdvSearch.ItemsSource = templates; }, this);
        }
        
        /// <summary>
        /// Removes one tag, whose id comes from the clicked button's Tag, from the single selected
        /// account.
        /// </summary>
        void BtnEditTag_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                var item = JwDataGrid_Account.GetSelectedData() as AccountItem;
                var button = sender as Button;
                var id = button.Tag.ToLong();
                // The remote delete comes first. Only on Success is the local TagValue row removed
                // and the account's stored tag list rewritten without that id.
                var dres = TagValue.DeleteTagValue(new TagValue.DeleteModel
                {
                    TagId = id,
                    TagType = ETagType.Account,
                    TagValues = new string[] {item.accountid.ToString() }
                });
                if (dres.Status == ResutStatus.Success)
                {
                    TagValue.TagValueDel(new TagValue.DeleteModel[]
                    {
                        new TagValue.DeleteModel
                        {
                            TagId = id,
                            TagType = ETagType.Account,
                            TagValues = new string[] {item.accountid.ToString() }
                        }
                    });
                    var ids = item.tags.Select(a => a.TagId).ToList();
                    // List.Remove drops only the first match; for example [3, 5, 3] without 3
                    // becomes [5, 3].
                    ids.Remove(id);
                    BAccount.InsertTag(item.accountid, ids);
                }
                
                // The grid reloads whether or not the remote delete succeeded.
                this.RefreshData();
            }
            catch(Exception ex)
            {
                LogHelper.Error(LangModule.Current.CurrentLangModule.Get(LangKeyEnum.EditStationAccountTagFail), ex);
            }
        }

    }
}
