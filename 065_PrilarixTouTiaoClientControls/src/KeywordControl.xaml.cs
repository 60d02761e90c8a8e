/*
 * Builds and drives the keyword grid of a WPF management view, then sends batch edits for the
 * selected keywords to the Toutiao API. At construction, InitFirst sets up a SearchCache over a
 * joined keyword query and builds the grid columns from the saved column setup. A background load
 * then fills the shared search-column list used by the advanced-search dialogs, and AddButtonEvent
 * wires the toolbar, grid callbacks and saved search templates. When the grid loads,
 * MyGetSearchIndex turns the left-tree selection and the grid filter into one SearchIndex per
 * account. Each batch action turns the checked rows into per-account key lists, reads the current
 * keyword values back through SetKeywordEdit, changes one field and queues one progress task per
 * keyword through PermissionManager.ExecuteList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.ExControl;
using QuaveNor;
using QuaveNor.Toutiao;
using QuaveNor.Ellanix.V4;
using static QuaveNor.Ellanix.V4.Account;
using Prilarix.TouTiao.Bll;
using Prilarix.TouTiao.Common;
using Prilarix.TouTiao.Client.Common;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Keyword;
using Prilarix.TouTiao.Client.Controls.Modules;
using Prilarix.TouTiao.Helper;
using Prilarix.TouTiao.Model;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.TouTiao;
using BaseClientControl = Prilarix.TouTiao.Client.Common.PermissionManager;
using PopupMessageBox = Prilarix.Control.JwMessageBox;

namespace Prilarix.TouTiao.Client.Controls
{
    using Prilarix.TouTiao.Client.Controls.Interface;
    using ResultState = Prilarix.TouTiao.Client.Controls.Models.ResultState;
    using KeywordInfo = QuaveNor.Toutiao.Model.KeywordInfo;
    public partial class KeywordControl : MainControlContent
    {
        /// <summary>
        /// Column set passed to ColumnConfigHelper.GetColumnConfig, so only these entries of the
        /// saved setup are read when GetGird builds the grid.
        /// </summary>
        private static readonly List<ColumnConfigEnum> showColumns = new List<ColumnConfigEnum>() { ColumnConfigEnum.KeywordParagraph, ColumnConfigEnum.KeywordList, ColumnConfigEnum.Keyword, ColumnConfigEnum.KeyPrice, ColumnConfigEnum.KeywordMatchType };

        /// <summary>
        /// Created in InitFirst and used by the grid's LoadData callback, by ResetColumn and by
        /// MyGetSearchIndex, which writes its Sort. It stays null until the constructor has run
        /// InitFirst.
        /// </summary>
        private SearchCache _searchCache = null;
        /// <summary>
        /// Key under which search templates are loaded and saved for this view, and the prefix of
        /// several log messages and of the column-load work name.
        /// </summary>
        private readonly string moduleName = "关键词";

        /// <summary>
        /// Static, so every KeywordControl instance shares it. InitSearchColumnType replaces it on
        /// a worker thread, and the add and edit template dialogs receive whatever list the field
        /// holds when they open.
        /// </summary>
        private static List<MSearchColumnType> SearchColumnType = new List<MSearchColumnType>();

        /// <summary>
        /// Sets up the search cache and grid columns on the calling thread, then loads the
        /// search-column list in the background. An exception here is logged and leaves the grid
        /// without its setup.
        /// </summary>
        private void InitFirst()
        {
            try
            {
                // The cache takes the joined select from BuildSql and an empty extra-column array.
                // The grid later asks it for rows through GetIndexs.
                _searchCache = new SearchCache(BuildSql(), new Column[] { });
                List<ExGridDataColumn> cs = GetGird(out int fixedColumnCount);
                // Default order is WordId descending, so the newest word ids show first until the
                // user sorts.
                ExGridDataSort sort = new ExGridDataSort(Prilarix.Data.V3.TouTiao.Keyword.WordId, System.ComponentModel.ListSortDirection.Descending);
                JwDataGrid_Keyword.InitDataGrid(_searchCache, cs, sort, fixedColumnCount, 120, 50, 2000);
                // The search-column list is built off the UI thread. This is why
                // CreateGridDataTypeColumn has to marshal its resource lookup back to the
                // dispatcher.
                ThreadPoolHelper.Work(() =>
                        {
                            InitSearchColumnType();
                        }, moduleName + "加载列完成");
            }
            catch (Exception ex)
            {
                log4net.ILog log = log4net.LogManager.GetLogger(typeof(Prilarix.TouTiao.Helper.ThreadPoolHelper));
                log.Error("关键词初始化视图出错", ex);
            }
        }

        /// <summary>
        /// Builds one MSearchColumnType for every entry of BKeyword.DisplayColumn, not only the
        /// shown columns, so advanced search can filter on any display column. The grid column it
        /// creates along the way is discarded.
        /// </summary>
        private void InitSearchColumnType()
        {
            try
            {
                // A fresh list is assigned before it is filled, so readers see an empty or growing
                // list rather than the previous one.
                SearchColumnType = new List<MSearchColumnType>();

                foreach (var item in BKeyword.DisplayColumn)
                {
                    CreateGridDataTypeColumn(item.Value, out ExGridDataColumn gridCol, out MSearchColumnType searchCol);
                    // searchCol is null only when CreateGridDataTypeColumn caught an exception.
                    // Such columns are left out instead of stopping the loop.
                    if (searchCol != null)
                    {
                        SearchColumnType.Add(searchCol);
                    }
                }
            }
            catch (Exception ex)
            {
                log4net.ILog log = log4net.LogManager.GetLogger(typeof(Prilarix.TouTiao.Helper.ThreadPoolHelper));
                log.Error("加载搜索列出错：", ex);
            }
        }

        /// <summary>
        /// Turns the saved column setup into grid columns in the saved order and width and counts
        /// the fixed columns. Columns whose lowercased name has no entry in BKeyword.DisplayColumn
        /// are skipped.
        /// </summary>
        private List<ExGridDataColumn> GetGird(out int fixedColumnCount)
        {
            List<ExColumnConfigModel> columns = ColumnConfigHelper.GetColumnConfig(showColumns, out fixedColumnCount);

            List<ExGridDataColumn> ret = new List<ExGridDataColumn>();
            // The count from the saved setup is replaced. Counting starts at 1 and grows by one
            // for each fixed column found below, so two fixed columns give 3.
            fixedColumnCount = 1;
            foreach (var item in columns)
            {
                // The lookup uses the lowercased name, so it finds only DisplayColumn entries
                // keyed in lowercase.
                if (BKeyword.DisplayColumn.TryGetValue(item.ColumnName.ToLower(),out SqlColumn column))
                {
                    CreateGridDataTypeColumn(column, out ExGridDataColumn gridCol, out MSearchColumnType searchCol);
                    if (gridCol != null)
                    {
                        gridCol.Width = item.Width;
                        ret.Add(gridCol);
                    }
                    // The fixed count grows even when gridCol came back null, because it depends
                    // only on the saved IsFixed flag.
                    if (item.IsFixed)
                    {
                        fixedColumnCount += 1;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Chooses the cell template, filter kind and search type for one SQL column by its
        /// lowercased name. Both out values are set on every path; if anything throws, both are
        /// null and the error is logged.
        /// </summary>
        private void CreateGridDataTypeColumn(SqlColumn column, out ExGridDataColumn gridCol, out MSearchColumnType searchCol)
        {
            try
            {
                switch (column.Name.ToLower())
                {
                    // Case labels are compared with the lowercased column name, so these constants
                    // match only if they are lowercase.
                    case Prilarix.Control.Message.KeywordText:
                        gridCol = new ExGridDataColumn(column, false, true, new ExGridDataFilterText(), null, null, null,null, ExTemplateType.None);
                        searchCol = new MSearchColumnType(column, FilterEnum.Text, null);
                        break;
                    case Prilarix.Control.Message.GroupLabel:
                    case Prilarix.Control.Message.PlanLabel:
                        gridCol = new ExGridDataColumn(column, true, true, new ExGridDataFilterText(), null, null, null, null, ExTemplateType.AutoEllipsis);
                        searchCol = new MSearchColumnType(column, FilterEnum.Text, null);
                        break;
                    // This column uses the KeywordParagraph data template from the control's
                    // resources instead of a plain text cell.
                    case "keywordparagraph":
                        {
                            DataTemplate dataTemplate = null;
                            // WPF resources belong to the dispatcher thread, and this method also
                            // runs from the thread-pool load in InitSearchColumnType, so the
                            // lookup goes through InvokeHelper.Invoke with this control as owner.
                            InvokeHelper.Invoke(() =>
                            {
                                dataTemplate = (this.Resources["KeywordParagraphTemplate"] as System.Windows.Controls.DataGridTemplateColumn).CellTemplate;
                            }, this);
                            gridCol = new ExGridDataColumn(column, dataTemplate, true, true, new ExGridDataFilterText());
                            searchCol = new MSearchColumnType(column, FilterEnum.Text, null);
                        }
                        break;
                    // Enum-valued columns get an enum filter in the grid and an Enum search type,
                    // both backed by the same EnumFilterManager list so grid filters and advanced
                    // search show the same choices.
                    case "keywordpause":
                        gridCol = new ExGridDataColumn(column, false, true, new ExGridDataFilterEnum(EnumFilterManager.KeywordPause), null, null, null, null, ExTemplateType.None);
                        searchCol = new MSearchColumnType(column, FilterEnum.Enum, EnumFilterManager.KeywordPause);
                        break;

                    case "keywordbidtype":
                        gridCol = new ExGridDataColumn(column, false, true, new ExGridDataFilterEnum(EnumFilterManager.KeywordBidType), null, null, null, null, ExTemplateType.None);
                        searchCol = new MSearchColumnType(column, FilterEnum.Enum, EnumFilterManager.KeywordBidType);
                        break;

                    case "keywordmatchtype":
                        gridCol = new ExGridDataColumn(column, false, true, new ExGridDataFilterEnum(EnumFilterManager.KeywordMatchType), null, null, null, null, ExTemplateType.None);
                        searchCol = new MSearchColumnType(column, FilterEnum.Enum, EnumFilterManager.KeywordMatchType);
                        break;

                    case "keywordid":
                        gridCol = new ExGridDataColumn(column, false, true, new ExGridDataFilterDigit(), null, null, null, null, ExTemplateType.None);
                        searchCol = new MSearchColumnType(column, FilterEnum.Int, null);
                        break;
                    // Every other column is treated as numeric: a digit filter in the grid and an
                    // Int search type, with a unit suffix added to the title.
                    default:

                        string label = column.Title;
                        // The suffix test uses the original name, not the lowercased one, and is
                        // case-sensitive. A name ending in Ratio gets "(%)", and one ending in
                        // Click or Cost gets "(￥)".
                        if (column.Name.EndsWith("Ratio"))
                        {
                            label += "(%)";
                        }
                        else if (column.Name.EndsWith("Click"))
                        {
                            label += "(￥)";
                        }
                        else if (column.Name.EndsWith("Cost"))
                        {
                            label += "(￥)";
                        }

                        gridCol = new ExGridDataColumn(column, label, false, true, new ExGridDataFilterDigit(), null, null, null, null, ExTemplateType.None);
                        // The same suffixed label is passed to the search type, so the
                        // advanced-search dialog shows the same heading as the grid.
                        searchCol = new MSearchColumnType(column, FilterEnum.Int, null, label);
                        break;
                }
            }
            catch (Exception ex)
            {
                gridCol = null;
                searchCol = null;
                log4net.ILog log = log4net.LogManager.GetLogger(typeof(Prilarix.TouTiao.Helper.ThreadPoolHelper));
                log.Error("获取Gird出错：", ex);
            }
        }

        /// <summary>
        /// Selects every display column of Keyword and reaches Plan and Group through KeywordList,
        /// which links each keyword to its plan and group ids.
        /// </summary>
        private Command BuildSql()
        {
            Command cmd = Prilarix.Data.V3.TouTiao.Keyword.Select(BKeyword.DisplayColumn.Values.ToArray());
            cmd.InnerJoin(Prilarix.Data.V3.TouTiao.Keyword, KeywordList, new ColumnPair(Prilarix.Data.V3.TouTiao.Keyword.KeywordId, KeywordList.KeywordId));
            cmd.InnerJoin(KeywordList, Prilarix.Data.V3.TouTiao.Plan, new ColumnPair(KeywordList.PlanId, Prilarix.Data.V3.TouTiao.Plan.PlanId));
            cmd.InnerJoin(KeywordList, Prilarix.Data.V3.TouTiao.Group, new ColumnPair(KeywordList.GroupId, Prilarix.Data.V3.TouTiao.Group.GroupId));
            // Report statistics are left-joined on WordId, so keywords with no statistics rows
            // still appear, with empty statistic columns.
            cmd.LeftJoin(KeywordReportStatis, new ColumnPair(Prilarix.Data.V3.TouTiao.Keyword.WordId, KeywordReportStatis.WordId));
            return cmd;
        }

        /// <summary>
        /// The order matters: SelectTreeItems must exist before anything enumerates it, and
        /// InitFirst must create _searchCache before AddButtonEvent installs the LoadData callback
        /// that reads it.
        /// </summary>
        public KeywordControl()
        {
            SelectTreeItems = new List<MLeftTreeFilter>();
            InitializeComponent();
            InitFirst();
            AddButtonEvent();
        }
        /// <summary>
        /// Wires every toolbar button, the grid's data and tracking callbacks and the template
        /// combo box, then starts the first template load. Every edit button first checks Edit
        /// permission and returns silently when it is missing.
        /// </summary>
        private void AddButtonEvent()
        {
            Button_Add.Click += (a, b) =>
             {
                 try
                 {
                     if (!BaseClientControl.CheckPermission(EPermissionOper.Edit))
                     {
                         return;
                     }

                     // Each selected tree item is matched to a configured account by comparing Aid
                     // with accId as text. Items without a match are dropped, and the dialog opens
                     // only if at least one account remains.
                     List<AccItem> accItems = new List<AccItem>();
                     foreach (var item in SelectTreeItems)
                     {
                         var t = AppConfig.AccountList.Find(i => i.Aid == item.accId.ToString());
                         if (t != null)
                         {
                             accItems.Add(t);
                         }
                     }
                     if (accItems.Count <= 0)
                     {
                         PopupMessageBox.Show("请选择推广账户", "提示", false);
                         return;
                     }

                     string title = $"添加关键词";

                     KeywordAdd ka = new KeywordAdd()
                     {
                         HorizontalAlignment = System.Windows.HorizontalAlignment.Center
                     };
                     // The dialog's submit goes to Ka_ClickSubmit, which performs the upload.
                     // Refreshing after PopupShowDialog returns reloads the grid whether the user
                     // submitted or cancelled.
                     ka.ClickSubmit += Ka_ClickSubmit;
                     ShellWindow.PopupShowDialog(title, ka, Window.GetWindow(this));

                     RefreshData();
                 }
                 catch (Exception ex)
                 {
                     log4net.ILog log = log4net.LogManager.GetLogger(typeof(Prilarix.TouTiao.Helper.ThreadPoolHelper));
                     log.Error("关键词添加出错：", ex);
                 }
             };

            Button_PauseSet.Click += (a, b) =>
            {
                try
                {
                    if (!BaseClientControl.CheckPermission(EPermissionOper.Edit))
                    {
                        return;
                    }
                    if (JwDataGrid_Keyword.SelectedCount <= 0)
                    {
                        JwMessageBox.Show("请选择要设置的数量");
                        return;
                    }

                    string title = "批量关键词暂停推广，若勾选则不展现";
                    // The dialog is prefilled only when exactly one row is checked, through
                    // GetSelectedItme. With several rows it starts at 0.
                    int pauseid = 0;
                    KeywordItem keywordItem = GetSelectedItme();
                    if (keywordItem != null)
                    {
                        pauseid = keywordItem.pauseid;
                    }

                    ModulePause submit = new ModulePause();
                    submit.ClickSubmit += Submit_ClickSubmit;
                    submit.SetShow(JwDataGrid_Keyword.SelectedCount);
                    submit.SetValue(pauseid);
                    ShellWindow.PopupShowDialog(title, submit, Window.GetWindow(this));

                    Fresh();
                }
                catch (Exception ex)
                {
                    log4net.ILog log = log4net.LogManager.GetLogger(typeof(Prilarix.TouTiao.Helper.ThreadPoolHelper));
                    log.Error("关键词设置关键词暂停状态出错：", ex);
                }
            };

            Button_MatchTypeSet.Click += (a, b) =>
            {
                try
                {
                    if (!BaseClientControl.CheckPermission(EPermissionOper.Edit))
                    {
                        return;
                    }
                    if (JwDataGrid_Keyword.SelectedCount <= 0)
                    {
                        JwMessageBox.Show("请选择要设置的数量");
                        return;
                    }

                    string title = "批量修改匹配方式";
                    int Matchtypeid = 0;
                    KeywordItem keywordItem = GetSelectedItme();
                    if (keywordItem != null)
                    {
                        Matchtypeid = keywordItem.matchtypeid;
                    }

                    // Submit goes to Submit_ClickSubmit1. The tracking click is sent only when
                    // PopupShowDialog returns true, but the grid redraw through Fresh runs either
                    // way.
                    ModuleKeywordMathType submit = new ModuleKeywordMathType();
                    submit.ClickSubmit += Submit_ClickSubmit1;
                    submit.SetShow(JwDataGrid_Keyword.SelectedCount);
                    submit.SetValue(Matchtypeid);
                    if (ShellWindow.PopupShowDialog(title, submit, Window.GetWindow(this)))
                    {
                        TrackingManager.ClickAsync(ETrackCode.Click, 1003000, "关键词页面关键词匹配方式设置确认点击量", "关键词管理");
                    }
                    Fresh();
                }
                catch (Exception ex)
                {
                    log4net.ILog log = log4net.LogManager.GetLogger(typeof(Prilarix.TouTiao.Helper.ThreadPoolHelper));
                    log.Error("关键词设置关键词匹配方式出错：", ex);
                }
            };

            Button_Delete.Click += (a, b) =>
            {
                try
                {
                    if (!BaseClientControl.CheckPermission(EPermissionOper.Edit))
                    {
                        return;
                    }
                    if (JwDataGrid_Keyword.SelectedCount <= 0)
                    {
                        JwMessageBox.Show("请选择要设置的数量");
                        return;
                    }

                    // Deletion runs only after the user confirms with OK. ExecuteList is given
                    // GetSelectedKeyIndex to build the per-account key lists and DeleteKeyWord to
                    // turn each list into progress tasks.
                    if (JwMessageBox.Show("确认要删除选中的" + JwDataGrid_Keyword.SelectedCount.ToString() + "个关键词吗？", "批量关键词删除", JwMessageBoxButton.OKCancel) == MessageBoxResult.OK)
                    {
                        BaseClientControl.ExecuteList<long>(GetSelectedKeyIndex, DeleteKeyWord, "删除关键词");
                        RefreshData();
                    }
                }
                catch (Exception ex)
                {
                    log4net.ILog log = log4net.LogManager.GetLogger(typeof(Prilarix.TouTiao.Helper.ThreadPoolHelper));
                    log.Error("关键词删除出错：", ex);
                }
            };

            ButtonItem_ExportList.Click += Button_Excel_Click;
            ButtonItem_ExportDetails.Click += Button_Export_Click;

            Button_PriceSet.Click += (a, b) =>
            {
                try
                {
                    if (!BaseClientControl.CheckPermission(EPermissionOper.Edit))
                    {
                        return;
                    }
                    if (JwDataGrid_Keyword.SelectedCount <= 0)
                    {
                        JwMessageBox.Show("请选择要设置的数量");
                        return;
                    }

                    string title = "批量调整出价";
                    KeywordItem keywordItem = GetSelectedItme();
                    ModuleKeywordBid submit = new ModuleKeywordBid();
                    submit.ClickSubmit += Submit_ClickSubmit2;
                    submit.SetText(JwDataGrid_Keyword.SelectedCount);
                    // The current bid is shown only for a single checked row, otherwise 0. MinBid
                    // and MaxBid set the range handed to the bid dialog.
                    submit.SetValue(keywordItem == null ? 0 : MyConvert.ToDouble(keywordItem.bid));
                    submit.MinBid = 0.2;
                    submit.MaxBid = 999;
                    ShellWindow.PopupShowDialog(title, submit, Window.GetWindow(this));
                    Fresh();
                }
                catch (Exception ex)
                {
                    log4net.ILog log = log4net.LogManager.GetLogger(typeof(Prilarix.TouTiao.Helper.ThreadPoolHelper));
                    log.Error("关键词设置关键词出价出错：", ex);
                }
            };

            // Header changes are saved under the KeywordParagraph key. That key also appears in
            // showColumns, which GetGird reads back.
            JwDataGrid_Keyword.ColumnHeaderChanged += () =>
            {
                BaseClientControl.SaveColumnConfig(ColumnConfigEnum.KeywordParagraph, JwDataGrid_Keyword.Columns);
            };
            JwDataGrid_Keyword.GetSearchIndex = x =>
            {
                return MyGetSearchIndex(x);
            };
            // The grid asks for rows with its current condition. The condition becomes one
            // SearchIndex per selected account, and the cache returns KeywordItem rows for them.
            JwDataGrid_Keyword.LoadData = x =>
            {
                SearchIndex[] ss = MyGetSearchIndex(x);

                IJwDataGridItem[] t = _searchCache.GetIndexs<KeywordItem>(ss);

                return t;
            };
            JwDataGrid_Keyword.SearchWatermark = "搜索字段：ID、关键词";
            JwDataGrid_Keyword.SearchUnique = "Prilarix.Client.K.TouTiao.KeywordControl" + 303.ToString();
            JwDataGrid_Keyword.TrackingTextSearchEvent += JwDataGrid_UnitProduct_TrackingTextSearchEvent;
            JwDataGrid_Keyword.TrackingSortChangedEvent += JwDataGrid_UnitProduct_TrackingSortChangedEvent;
            JwDataGrid_Keyword.TrackingFilterEvent += JwDataGrid_UnitProduct_TrackingFilterEvent;


            JwComboBoxSearch_AdvSearch.SelectedValuePath = "TemplateName";
            JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";
            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += JwComboBoxSearch_AdvSearch_ItemBorderMouseDown;
            JwComboBoxSearch_AdvSearch.ButtonAddClick += JwComboBoxSearch_AdvSearch_ButtonAddClick;
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick += JwComboBoxSearch_AdvSearch_ButtonDeleteClick;
            JwComboBoxSearch_AdvSearch.ButtonEditClick += JwComboBoxSearch_AdvSearch_ButtonEditClick;
            RefreshTemplate();
        }

        /// <summary>
        /// Loads the saved templates for this view and user on a worker thread, then sets
        /// ItemsSource on the UI thread through BeginInvoke, because the combo box may only be
        /// touched from its dispatcher.
        /// </summary>
        private void RefreshTemplate()
        {
            ThreadPoolHelper.Work(() =>
            {
                MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(moduleName, QuaveNor.Ellanix.V4.User.UserId, DataBase);
                InvokeHelper.BeginInvoke(() =>
                {
                    JwComboBoxSearch_AdvSearch.ItemsSource = templates;
                }, this);
            }, "");
        }

        /// <summary>
        /// Opens the advanced-search dialog on the template carried in the clicked button's Tag, so
        /// the user edits that template. Clicks from anything else are ignored.
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ButtonEditClick(object sender, RoutedEventArgs e)
        {
            try
            {
                if ((sender is Button b) && (b.Tag is MAdvSearchTemplateItem t))
                {
                    ModuleAdvSearch moduleAdvSearch = new ModuleAdvSearch();
                    moduleAdvSearch.IniAdvSearch(moduleName, SearchColumnType, Temp_AdvSearch_OnClickSubmit, t);
                    ShellWindow.PopupShowDialog(title: "高级搜索", moduleAdvSearch, Window.GetWindow(this));
                }
            }
            catch (Exception ex)
            {
                log4net.ILog log = log4net.LogManager.GetLogger(typeof(Prilarix.TouTiao.Helper.ThreadPoolHelper));
                log.Error(moduleName + "高级搜索编辑出错：", ex);
            }
        }

        /// <summary>
        /// Called by the advanced-search dialog. Templates are reloaded first, even when result is
        /// null, so changes saved in the dialog appear in the list.
        /// </summary>
        private void Temp_AdvSearch_OnClickSubmit(MAdvSearchTemplateItem result)
        {
            RefreshTemplate();
            if (result == null)
            {
                return;
            }
            WhereBuilder where = Temp_AdvSearch_OnClickGetWhere(result.Conditions);
            // The template's where clause is set under Message.CustomWhereId, the same id used
            // when a saved template is clicked, with the template name as label.
            JwDataGrid_Keyword.SetFilterCustomWhere(Message.CustomWhereId, result.TemplateName, where);
            RefreshData();
        }

        /// <summary>
        /// ANDs together the where clause of each condition, built by AdvSearchManager.FilterValue.
        /// Conditions that give no clause are skipped, and null or empty input returns a builder
        /// with no clauses.
        /// </summary>
        private WhereBuilder Temp_AdvSearch_OnClickGetWhere(List<MAdvSearchColumnCondition> conditions)
        {
            WhereBuilder where = new WhereBuilder();
            if (conditions == null || conditions.Count <= 0)
            {
                return where;
            }
            foreach (var item in conditions)
            {
                WhereBuilder temp = AdvSearchManager.FilterValue(item.Column, item.Filter);
                if (temp.WhereCount > 0)
                {
                    where.And(temp);
                }
            }
            return where;
        }

        /// <summary>
        /// Deletes the template in the clicked button's Tag after a Yes answer. The stored
        /// collection is read again and the entry is found by UUID, because the Tag object need not
        /// be the same instance as the stored one.
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            try
            {
                if ((sender is Button b) && (b.Tag is MAdvSearchTemplateItem t))
                {
                    if (JwMessageBox.Show("确认要删除当前选择的模板" + t.TemplateName + "吗？", "提示", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                    {
                        MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(moduleName, QuaveNor.Ellanix.V4.User.UserId, DataBase);

                        MAdvSearchTemplateItem remove = null;
                        foreach (var item in templates)
                        {
                            if (t.UUID == item.UUID)
                            {
                                remove = item;
                                break;
                            }
                        }
                        if (remove != null)
                        {
                            templates.Remove(remove);
                        }

                        // The whole collection is saved back even if no UUID matched, in which
                        // case it is saved unchanged.
                        AdvSearchManager.SaveTemplates(moduleName, QuaveNor.Ellanix.V4.User.UserId, templates);
                        RefreshTemplate();
                    }
                }
            }
            catch (Exception ex)
            {
                log4net.ILog log = log4net.LogManager.GetLogger(typeof(Prilarix.TouTiao.Helper.ThreadPoolHelper));
                log.Error(moduleName + "高级搜索删除出错：", ex);
            }
        }

        private void JwComboBoxSearch_AdvSearch_ButtonAddClick(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch moduleAdvSearch = new ModuleAdvSearch();
                moduleAdvSearch.IniAdvSearch(moduleName, SearchColumnType, Temp_AdvSearch_OnClickSubmit);
                ShellWindow.PopupShowDialog(title: "高级搜索", moduleAdvSearch, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                log4net.ILog log = log4net.LogManager.GetLogger(typeof(Prilarix.TouTiao.Helper.ThreadPoolHelper));
                log.Error(moduleName + "高级搜索添加出错：", ex);
            }
        }

        /// <summary>
        /// Applies a clicked template as the custom filter. Templates with no usable conditions are
        /// ignored, leaving the current filter and rows as they are.
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem t = null;
            if (sender is Border b)
            {
                t = b.Tag as MAdvSearchTemplateItem;
            }
            if (t == null)
            {
                return;
            }
            WhereBuilder where = Temp_AdvSearch_OnClickGetWhere(t.Conditions);
            if (where.WhereCount <= 0)
            {
                return;
            }
            JwDataGrid_Keyword.SetFilterCustomWhere(Message.CustomWhereId, t.TemplateName, where);
            RefreshData();
        }

        /// <summary>
        /// Sends a usage-tracking click when the grid runs a text search. Tracking errors are only
        /// logged, so searching goes on.
        /// </summary>
        private void JwDataGrid_UnitProduct_TrackingTextSearchEvent(object obj)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Search, 2001000, "关键词查询操作", "关键词列表");
            }
            catch (Exception ex)
            {
                log4net.ILog log = log4net.LogManager.GetLogger(typeof(Prilarix.TouTiao.Helper.ThreadPoolHelper));
                log.Error("关键词统计出错", ex);
            }
        }

        /// <summary>
        /// Tracks sort changes with the sorted column's name. Arguments that are not a
        /// JwDataGridColumnSort are ignored.
        /// </summary>
        private void JwDataGrid_UnitProduct_TrackingSortChangedEvent(object obj)
        {
            try
            {
                JwDataGridColumnSort t = obj as JwDataGridColumnSort;
                if (t == null)
                {
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.Search, 2003000, "关键词查询列排序操作:" + t.ColumnSortName, "关键词列表");
            }
            catch (Exception ex)
            {
                log4net.ILog log = log4net.LogManager.GetLogger(typeof(Prilarix.TouTiao.Helper.ThreadPoolHelper));
                log.Error("关键词>排序统计出错", ex);
            }
        }

        /// <summary>
        /// Tracks column filters with the filtered column's name. Arguments that are not an
        /// ExGridDataColumn are ignored.
        /// </summary>
        private void JwDataGrid_UnitProduct_TrackingFilterEvent(object obj)
        {
            try
            {
                ExGridDataColumn t = obj as ExGridDataColumn;
                if (t == null)
                {
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.Search, 2002000, "关键词查询列筛选操作:" + t.ColumnName, "关键词列表");
            }
            catch (Exception ex)
            {
                log4net.ILog log = log4net.LogManager.GetLogger(typeof(Prilarix.TouTiao.Helper.ThreadPoolHelper));
                log.Error("关键词>筛选统计出错", ex);
            }
        }

        /// <summary>
        /// Same reload as RefreshData, reachable from inside the assembly.
        /// </summary>
        internal void RefreshJwDataGridUnitProduct()
        {
            JwDataGrid_Keyword.ToRefreshData();
        }

        /// <summary>
        /// Exports report details for the checked keywords. Nothing is exported when no row is
        /// checked.
        /// </summary>
        private void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Click, 1012000, "导出本级数据", "关键词管理");
                List<SelectedIndex<long>> keyIndex = GetSelectedKeyIndex();
                if(keyIndex == null || keyIndex.Count == 0)
                {
                    PopupMessageBox.Show("请勾选数据","提示",false);
                    return;
                }
                // Total number of checked keywords over all accounts. For example, 3 keywords in
                // one account and 4 in another give 7.
                int count = 0;
                foreach(var item in keyIndex)
                {
                    count += item.keys.Count();
                }
                // Cells of the export are formatted by DataDetails.
                ExportHelper.ExportDetails(keyIndex, BKeyword.ColumnsReportDetails,count,"推广日报表", 5, DataDetails);
            }
            catch (Exception ex)
            {
                log4net.ILog log = log4net.LogManager.GetLogger(typeof(Prilarix.TouTiao.Helper.ThreadPoolHelper));
                log.Error("关键词导出出错", ex);
            }
        }
        /// <summary>
        /// Turns one export cell into display text. A null value becomes "-", known code columns
        /// become their enum descriptions, rate columns become percentages, and Float columns are
        /// printed with up to four decimals, so 1.234567 becomes "1.2346".
        /// </summary>
        private object DataDetails(DataReaderItem dri,SqlColumn column)
        {
            string v = (string)(dri[column]);
            if (v == null)
            {
                return "-";
            }
            switch (column.Name?.ToLower())
            {
                case "statisdate":
                    // The stored value is a day number converted by Tools.GetDateTimeByDay, then
                    // printed as year-month-day.
                    return Prilarix.Data.V3.Tools.GetDateTimeByDay(MyConvert.ToInt(v)).ToString("yyyy-MM-dd");
                case "status":
                    return ((QuaveNor.Toutiao.EIdeaStatus)MyConvert.ToInt(v)).ToDesc();
                case "pause":
                    return ((EKeywordPause)MyConvert.ToInt(v)).ToDesc();
                case "matchtype":
                    return ((EMatchType)MyConvert.ToInt(v)).ToDesc();
                case "bidtype":
                    return ((EKeywordBidType)MyConvert.ToInt(v)).ToDesc();
                case "material1type1":
                    return ((QuaveNor.Toutiao.EMaterialType1)MyConvert.ToInt(v)).ToDesc();
                default:
                    break;
            }
            // Rate columns are listed in ExportHelper.DicRateName under lowercased names. This
            // test runs before the Float test, so a rate column is printed as a percentage even if
            // it is a Float.
            if (!string.IsNullOrEmpty(column.Name) && ExportHelper.DicRateName.ContainsKey(column.Name.ToLower()))
            {
                return Num2PerStr(v);
            }
            if (column.Column.Type == DataType.Float)
            {
                // The cell is read again and cast to double here, while the first read above casts
                // the same cell to string.
                return ((double)dri[column]).ToString("0.####");
            }
            // Any other non-empty text is wrapped in tab characters, and empty text becomes "-".
            if (!string.IsNullOrEmpty(v.ToString()))
            {
                return "\t" + v + "\t";
            }
            return "-";
        }
        /// <summary>
        /// Appends a percent sign without scaling, so 12.3456 becomes "12.35%" and 0.5 becomes
        /// "0.5%".
        /// </summary>
        private string Num2PerStr(object t)
        {
            return MyConvert.ToDouble(t).ToString("0.##") + "%";
        }
        /// <summary>
        /// Exports the grid as it is now shown, with cells formatted by DataDetails. Errors are
        /// passed on to the caller.
        /// </summary>
        private void Button_Excel_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                ExportHelper.Export(JwDataGrid_Keyword,"关键词管理报表",DataDetails);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Builds one SearchIndex per selected tree item. Each holds that account's database index
        /// and the grid condition ANDed with the tree's plan and group restriction. On an exception
        /// it logs and returns null.
        /// </summary>
        private SearchIndex[] MyGetSearchIndex(ExGridDataCondition where)
        {
            try
            {
                List<SearchIndex> list = new List<SearchIndex>();
                foreach (MLeftTreeFilter item in SelectTreeItems)
                {
                    SearchIndex si = new SearchIndex();
                    si.Index = DBKeyHelper.GetDBIndex(item.accId);
                    if (where != null && where.Where != null)
                    {
                        // The grid condition is copied for each account, so ANDing the tree
                        // restriction below does not change the shared condition or the other
                        // accounts' clauses.
                        si.Where = where.Where.Copy();
                    }
                    WhereBuilder wb = null;
                    if (item.Ids != null && item.Ids.Count > 0)
                    {
                        // Plan ids and first-level ids are ORed. Selecting plan A and group G
                        // shows keywords of plan A plus those of group G.
                        wb = KeywordList.PlanId == item.Ids.ToArray();
                    }
                    if (item.FirstLevelIds != null && item.FirstLevelIds.Count > 0)
                    {
                        if (wb == null)
                        {
                            wb = KeywordList.GroupId == item.FirstLevelIds.ToArray();
                        }
                        else
                        {
                            wb.Or(KeywordList.GroupId == item.FirstLevelIds.ToArray());
                        }

                    }
                    if (si.Where == null)
                    {
                        si.Where = wb;
                    }
                    else
                    {
                        si.Where.And(wb);
                    }
                    list.Add(si);
                    // Called for each account's index with the report statistics table, so the
                    // statistics join matches that account.
                    DBKeyHelper.ReportStatis(KeywordReportStatis, si.Index);
                }
                // The grid's sort is stored on the cache, which applies it when GetIndexs returns
                // rows.
                _searchCache.Sort = where.Sort;
                return list.ToArray();
            }
            catch (Exception ex)
            {
                log4net.ILog log = log4net.LogManager.GetLogger(typeof(Prilarix.TouTiao.Helper.ThreadPoolHelper));
                log.Error("关键词搜索出错：", ex);
                return null;
            }
        }


        /// <summary>
        /// Queues a FreshChontrol call on the dispatcher instead of reloading. The pause,
        /// match-type and bid dialogs use this, while add and delete call RefreshData.
        /// </summary>
        private void Fresh()
        {
            InvokeHelper.BeginInvoke(() =>
            {
                try
                {
                    JwDataGrid_Keyword.FreshChontrol();
                }
                catch (Exception ex)
                {
                    log4net.ILog log = log4net.LogManager.GetLogger(typeof(Prilarix.TouTiao.Helper.ThreadPoolHelper));
                    log.Error("关键词刷新出错：", ex);
                }
            }, null);
        }

        // The form MainControl calls after the column setup closes: hands on to the column reset below.
        internal void RefreshColumCurrentGrid() => SetGirdColumn();

        /// <summary>
        /// Rebuilds the columns from the saved setup, resets the grid with them and no sort, then
        /// reloads the data.
        /// </summary>
        internal void SetGirdColumn()
        {
            try
            {
                List<ExGridDataColumn> cs = GetGird(out int fixedColumnCount);
                JwDataGrid_Keyword.ResetColumn(_searchCache, cs, null, fixedColumnCount);
                RefreshData();
            }
            catch (Exception ex)
            {
                log4net.ILog log = log4net.LogManager.GetLogger(typeof(Prilarix.TouTiao.Helper.ThreadPoolHelper));
                log.Error("关键词设置列出错：", ex);
            }
        }

        /// <summary>
        /// Flattens the checked rows into one SelectedIndex per platform and account pair, each
        /// holding that account's keyword ids. If an error occurs, the list built so far is
        /// returned, possibly empty.
        /// </summary>
        private List<SelectedIndex<long>> GetSelectedKeyIndex()
        {
            List<SelectedIndex<long>> keyIndex = new List<SelectedIndex<long>>();
            try
            {
                IEnumerable<KeyValuePair<int, Dictionary<long, List<long>>>> keyPaires = PreProcessKeys(JwDataGrid_Keyword.GetSelectedKeys());

                foreach (var item in keyPaires)
                {
                    foreach (var subItem in item.Value)
                    {
                        keyIndex.Add(new SelectedIndex<long>(item.Key, subItem.Key, subItem.Value));
                    }
                }
            }
            catch (Exception ex)
            {
                log4net.ILog log = log4net.LogManager.GetLogger(typeof(Prilarix.TouTiao.Helper.ThreadPoolHelper));
                log.Error("关键词获取选项列出错：", ex);
            }
            return keyIndex;
        }

        /// <summary>
        /// Groups checked keys by platform, then by account id. For example, keys (plat 1, account
        /// 10, "5"), (1, 10, "6") and (1, 11, "7") give {1: {10: [5, 6], 11: [7]}}.
        /// </summary>
        private Dictionary<int, Dictionary<long, List<long>>> PreProcessKeys(List<SearchKey> keys)
        {
            Dictionary<int, Dictionary<long, List<long>>> planKey = new Dictionary<int, Dictionary<long, List<long>>>();
            SearchKey[] sItems = keys.ToArray();
            if (sItems == null || sItems.Length == 0)
            {
                return planKey;
            }
            foreach (SearchKey sItem in sItems)
            {
                int plat = sItem.DBIndex.Plat;
                long accId = sItem.DBIndex.ID;
                // The first key column holds the keyword id as text and is converted to long.
                long keywordId = MyConvert.ToLong((string)sItem.Key[0]);

                if (!planKey.ContainsKey(plat))
                {
                    planKey[plat] = new Dictionary<long, List<long>>();
                }
                if (!planKey[plat].ContainsKey(accId))
                {
                    planKey[plat][accId] = new List<long>();
                }
                planKey[plat][accId].Add(keywordId);
            }

            return planKey;
        }

        /// <summary>
        /// Returns the checked row only when exactly one row is checked. Zero or several rows, or a
        /// row that is not a KeywordItem, give null so the dialogs fall back to their defaults.
        /// </summary>
        private KeywordItem GetSelectedItme()
        {
            List<SearchKey> keys = JwDataGrid_Keyword.GetSelectedKeys();
            if (keys == null || keys.Count != 1)
            {
                return null;
            }
            return keys[0] as KeywordItem;
        }

        #region 新增修改

        /// <summary>
        /// Uploads the keywords from the add dialog. The first delegate expands them into one
        /// KeyWordEditL per word for every id under every account. The second groups them by plan
        /// and queues one Add call per batch. On success the dialog's own result is returned so it
        /// can close.
        /// </summary>
        private IResult Ka_ClickSubmit(UserControlPopup.ButtonType buttonType, UserControlPopup userControlPopup)
        {
            KeywordAdd keywordAdd = (KeywordAdd)userControlPopup;
            Keyword.Value itemAdd = keywordAdd.Result.Data;
            IResult iResult = BaseClientControl.ExecuteList(() =>
            {
                // For each account, the inner dictionary's keys go into GroupId and its list
                // entries into PlanId. One account with one entry of two ids and three words gives
                // six items.
                Dictionary<long, Dictionary<long, List<long>>> idItems = itemAdd.IdItems;
                Dictionary<long, SelectedIndex<KeyWordEditL>> lists = new Dictionary<long, SelectedIndex<KeyWordEditL>>();
                foreach (var aitem in idItems)
                {
                    if (!lists.TryGetValue(aitem.Key, out SelectedIndex<KeyWordEditL> item))
                    {
                        // One SelectedIndex is made per account in IdItems. Its first argument is
                        // the fixed value 6, while GetSelectedKeyIndex passes the platform read
                        // from the grid there.
                        item = new SelectedIndex<KeyWordEditL>(6, aitem.Key, new List<KeyWordEditL>());
                        lists[aitem.Key] = item;
                    }
                    foreach (var pitem in aitem.Value)
                    {
                        foreach (var gitem in pitem.Value)
                        {
                            item.keys.AddRange(itemAdd.Words.Select(a =>
                            {
                                return new KeyWordEditL()
                                {
                                    AccountId = aitem.Key,
                                    PlanId = gitem,
                                    GroupId = pitem.Key,
                                    Bid = itemAdd.Price,
                                    MatchType = itemAdd.eMatchType,
                                    Word = a
                                };
                            }));
                        }
                    }
                }
                return lists.Values.ToList();
            }, item =>
            {
                // Collects the account's words by PlanId. Each plan's words are then sent under
                // the GroupId of that plan's first item.
                Dictionary<long, List<KeyWordEditL>> equalPlan2List = new Dictionary<long, List<KeyWordEditL>>();
                Dictionary<long, List<KeyWordEdit>> lists = new Dictionary<long, List<KeyWordEdit>>();

                foreach (var kitem in item.keys)
                {
                    if (equalPlan2List.ContainsKey(kitem.PlanId))
                    {
                        equalPlan2List[kitem.PlanId].Add(kitem);
                    }
                    else
                    {
                        equalPlan2List.Add(kitem.PlanId, new List<KeyWordEditL>() { kitem });
                    }
                }
                foreach (var eitem in equalPlan2List.Values)
                {
                    List<List<KeyWordEditL>> splitItems = new List<List<KeyWordEditL>>();
                    // A plan with more than 99 words is passed to ListSplitHelper.SplitByCount
                    // with 100, and each part returned becomes its own KeyWordEdit added to that
                    // plan's list.
                    if (eitem.Count > 99)
                    {
                        foreach (var fotemEditItem in ListSplitHelper<KeyWordEditL>.SplitByCount(eitem, 100))
                        {
                            if (lists.ContainsKey(eitem[0].PlanId))
                            {
                                lists[eitem[0].PlanId].Add(new KeyWordEdit()
                                {
                                    AccountId = item.accId,
                                    PlanId = eitem[0].PlanId,
                                    GroupId = eitem[0].GroupId,
                                    Keywords = fotemEditItem.Select(afotemEditItem =>
                                    {
                                        return new KeyWords()
                                        {
                                            BidType = itemAdd.Price > 0 ? EKeywordBidType.Price : EKeywordBidType.Unlimited,
                                            Bid = itemAdd.Price,
                                            MatchType = itemAdd.eMatchType,
                                            Word = afotemEditItem.Word
                                        };
                                    }).ToList()
                                });
                            }
                            else
                            {
                                lists.Add(eitem[0].PlanId, new List<KeyWordEdit>() { new KeyWordEdit()
                                {
                                    AccountId = item.accId,
                                    PlanId = eitem[0].PlanId,
                                    GroupId = eitem[0].GroupId,
                                    Keywords = fotemEditItem.Select(afotemEditItem =>
                                    {
                                        return new KeyWords()
                                        {
                                            BidType = itemAdd.Price > 0 ? EKeywordBidType.Price : EKeywordBidType.Unlimited,
                                            Bid = itemAdd.Price,
                                            MatchType = itemAdd.eMatchType,
                                            Word = afotemEditItem.Word
                                        };
                                    }).ToList()
                                } });
                            }
                        }
                    }
                    else
                    {
                        // Plans with 99 or fewer words go out as a single KeyWordEdit. Each PlanId
                        // appears once in equalPlan2List, so this Add never meets an existing key.
                        lists.Add(eitem[0].PlanId, new List<KeyWordEdit>() { new KeyWordEdit()
                        {
                            AccountId = item.accId,
                            PlanId = eitem[0].PlanId,
                            GroupId = eitem[0].GroupId,
                            Keywords = eitem.Select(afotemEditItem =>
                            {
                                return new KeyWords()
                                {
                                    BidType = itemAdd.Price > 0 ? EKeywordBidType.Price : EKeywordBidType.Unlimited,
                                    Bid = itemAdd.Price,
                                    MatchType = itemAdd.eMatchType,
                                    Word = afotemEditItem.Word
                                };
                            }).ToList()
                        } });
                    }
                }
                List<Prilarix.Common.IProgress> ps = new List<Prilarix.Common.IProgress>();
                foreach (var fitem in lists.Values)
                {
                    Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
                    // Each plan's list of KeyWordEdits becomes one progress task calling
                    // KeyWord.Add with the whole list. API errors are only written to the progress
                    // log, and the task reports Success in every case.
                    sp.StartRunFunction = (p, parent) =>
                    {
                        ReturnArray<KeywordInfo> c = QuaveNor.Toutiao.KeyWord.Add(item.accId, fitem.ToArray());

                        // Even a successful call can carry rejected words in each result's
                        // ErrorList, and these are logged with the plan and the reason.
                        if(c.Status == EStatus.Success && c.Datas != null && c.Datas.Length > 0)
                        {
                            foreach(var x in c.Datas)
                            {
                                if(x.ErrorList != null )
                                {
                                    foreach(var y in x.ErrorList)
                                    {
                                        sp.WriteLog(Prilarix.Common.EPlatform.Toutiao.ToDesc(), item.accId.ToString(),string.Format("计划：{0}", x.PlanId), "", y.ErrorReason  +": "+ y.Word+": ");
                                    }
                                }
                            }
                        }
                        if (c.Status != EStatus.Success)
                        {
                            foreach (var cItem in c.Fails)
                            {
                                // For a failed call, each failure is mapped back to the
                                // KeyWordEdit it concerns through GetItem, so its PlanId can be
                                // logged.
                                sp.WriteLog(Prilarix.Common.EPlatform.Toutiao.ToDesc(), item.accId.ToString(), cItem.GetItem(fitem).PlanId.ToString(), cItem.Code.ToString(), cItem.Message);
                            }
                        }
                        return ProgressState.Success;
                    };
                    ps.Add(sp);
                }
                return ps;
            }, Message.WTZXZ);
            if (iResult.State == ResultState.Succeed)
            {
                return keywordAdd.Result;
            }
            return iResult;
        }

        /// <summary>
        /// Sets the pause flag on every checked keyword, one Edit call per keyword. Failures are
        /// logged, and the dialog's result is returned only when ExecuteList succeeds.
        /// </summary>
        private IResult Submit_ClickSubmit(UserControlPopup.ButtonType buttonType, object mcontrol)
        {
            ModulePause modulePause = (ModulePause)mcontrol;
            int value = modulePause.Result.Data;

            IResult iResult = BaseClientControl.ExecuteList(() =>
            {
                return GetSelectedKeyIndex();
            }, item =>
            {
                // Current values are read back from the local data, so the Edit call carries the
                // keyword's existing bid and match type with only the pause flag changed.
                List<KeyWordEdit> keyWords = SetKeywordEdit(item.accId, item.keys);

                List<Prilarix.Common.IProgress> ps = new List<Prilarix.Common.IProgress>();
                foreach (KeyWordEdit keyWord in keyWords)
                {
                    Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
                    sp.StartRunFunction = (p, parent) =>
                    {
                        // SetKeywordEdit always puts exactly one KeyWords in each edit. The count
                        // check only guards against an empty list.
                        if (keyWord.Keywords.Count==0)
                        {
                            return ProgressState.Success;
                        }
                        keyWord.Keywords[0].IsPause = value;

                        ReturnArray<KeywordInfo> c = QuaveNor.Toutiao.KeyWord.Edit(item.accId, new KeyWordEdit[] { keyWord });

                        if (c.Status != EStatus.Success)
                        {
                            foreach (Fail fsi in c.Fails)
                            {
                                sp.WriteLog(Prilarix.Common.EPlatform.Toutiao.ToDesc(), item.accId.ToString(), fsi.GetItem(item.keys).ToString(), fsi.Code.ToString(), fsi.Message);
                            }
                        }
                        return ProgressState.Success;
                    };
                    ps.Add(sp);
                }
                return ps;
            }, Message.WTZXZ);
            if (iResult.State == ResultState.Succeed)
            {
                return modulePause.Result;
            }
            return iResult;
        }
        /// <summary>
        /// Changes the match type of every checked keyword. Each keyword's Edit call is retried
        /// while its first failure has code 40100.
        /// </summary>
        private IResult Submit_ClickSubmit1(UserControlPopup.ButtonType buttonType, UserControlPopup mcontrol)
        {
            ModuleKeywordMathType modulePause = (ModuleKeywordMathType)mcontrol;
            int eMatchType = modulePause.Result.Data;
            IResult iResult = BaseClientControl.ExecuteList(() =>
            {
                return GetSelectedKeyIndex();
            }, item =>
            {
                List<KeyWordEdit> keyWords = SetKeywordEdit(item.accId, item.keys);

                List<Prilarix.Common.IProgress> ps = new List<Prilarix.Common.IProgress>();
                foreach (KeyWordEdit keyWord in keyWords)
                {
                    Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
                    sp.StartRunFunction = (p, parent) =>
                    {
                        if (keyWord.Keywords.Count == 0)
                        {
                            return ProgressState.Success;
                        }
                        keyWord.Keywords[0].MatchType = (EMatchType)eMatchType;

                        ReturnArray<KeywordInfo> result = null;

                        // Starting from 2 and counting down to 0 allows up to three calls, with
                        // 1.5 seconds between them. The loop stops at once on success, when Fails
                        // is null, or when the first failure has another code.
                        int tryCount = 2;
                        while (tryCount >= 0)
                        {
                            result = KeyWord.Edit(item.accId, new KeyWordEdit[] { keyWord });

                            if (result.Status == EStatus.Success || result.Fails == null || result.Fails[0].Code != 40100)
                            {
                                break;
                            }
                            Thread.Sleep(1500);

                            tryCount--;
                        }

                        // After the last try a failure is only logged. The task still reports
                        // Success, so one failed keyword does not stop the others.
                        if (result.Status != EStatus.Success)
                        {
                            foreach (Fail fs in result.Fails)
                            {
                                sp.WriteLog(Prilarix.Common.EPlatform.Toutiao.ToDesc(), item.accId.ToString(), fs.GetItem(item.keys).ToString(), fs.Code.ToString(), fs.Message);
                            }
                        }
                        return ProgressState.Success;
                    };
                    ps.Add(sp);
                }
                return ps;
            }, Message.WTZXZ);
            if (iResult.State == ResultState.Succeed)
            {
                return modulePause.Result;
            }
            return iResult;
        }

        /// <summary>
        /// Sets the chosen bid on every checked keyword, one Edit call per keyword, and logs
        /// per-keyword errors from both successful and failed responses.
        /// </summary>
        private IResult Submit_ClickSubmit2(UserControlPopup.ButtonType buttonType, UserControlPopup userControlPopup)
        {
            ModuleKeywordBid submit = (ModuleKeywordBid)userControlPopup;
            double value = submit.Result.Data;

            IResult iResult = BaseClientControl.ExecuteList(() =>
            {
                return GetSelectedKeyIndex();
            }, item =>
            {
                List<KeyWordEdit> keyWords = SetKeywordEdit(item.accId, item.keys);

                List<Prilarix.Common.IProgress> ps = new List<Prilarix.Common.IProgress>();
                foreach (KeyWordEdit keyWord in keyWords)
                {
                    Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
                    sp.StartRunFunction = (p, parent) =>
                    {
                        if (keyWord.Keywords.Count == 0)
                        {
                            return ProgressState.Success;
                        }
                        keyWord.Keywords[0].Bid = value;
                        // Setting a bid switches the bid type to Price, unless the current type is
                        // Invalid, which is left as it is.
                        if( keyWord.Keywords.First().BidType != EKeywordBidType.Invalid )
                        {
                            keyWord.Keywords[0].BidType = EKeywordBidType.Price;
                        }

                        ReturnArray<KeywordInfo> c = QuaveNor.Toutiao.KeyWord.Edit(item.accId, new KeyWordEdit[] { keyWord });
                        if (c.Status == EStatus.Success && c.Datas != null && c.Datas.Length > 0)
                        {
                            foreach (var x in c.Datas)
                            {
                                if (x.ErrorList != null && x.ErrorList.Count > 0)
                                {
                                    foreach (var y in x.ErrorList)
                                    {
                                        // Errors inside a successful response are logged by
                                        // keyword id.
                                        sp.WriteLog(Prilarix.Common.EPlatform.Toutiao.ToDesc(), item.accId.ToString(), $"关键词ID：{y.KeywordId}",null, y.ErrorReason);
                                    }
                                }

                            }
                        }

                        if (c.Status != EStatus.Success)
                        {
                            foreach (Fail fsi in c.Fails)
                            {
                                sp.WriteLog(Prilarix.Common.EPlatform.Toutiao.ToDesc(), item.accId.ToString(), fsi.GetItem(item.keys).ToString(), fsi.Code.ToString(), fsi.Message);
                            }
                        }
                        return ProgressState.Success;
                    };
                    ps.Add(sp);
                }
                return ps;
            }, Message.WTZXZ);
            if(iResult.State == ResultState.Succeed)
            {
                return submit.Result;
            }
            return iResult;
        }

        /// <summary>
        /// Reads the current rows for the given account's keyword ids and wraps each row in its own
        /// KeyWordEdit with a single KeyWords holding its id, bid type, bid, pause flag and match
        /// type. AccountId is not set here; callers pass the account with each API call.
        /// </summary>
        public List<KeyWordEdit> SetKeywordEdit(long accId, List<long> keys)
        {
            List<KeyWordEdit> keyWordEdits = new List<KeyWordEdit>();

            foreach (DataReaderItem dri in BKeyword.SelectList(accId, keys).Read())
            {
                KeyWordEdit edit = new KeyWordEdit();
                edit.PlanId = (long)dri[KeywordList.PlanId];
                edit.GroupId = (long)dri[KeywordList.GroupId];

                KeyWords words = new KeyWords();
                words.KeywordId = (long)dri[Prilarix.Data.V3.TouTiao.Keyword.KeywordId];
                // Bid type and match type are read as text and converted to int before the enum
                // cast, while Bid and Pause are read directly as double and int.
                words.BidType = (EKeywordBidType)MyConvert.ToInt((string)dri[Prilarix.Data.V3.TouTiao.Keyword.BidType]);
                words.Bid = (double)dri[Prilarix.Data.V3.TouTiao.Keyword.Bid];
                words.IsPause = (int)dri[Prilarix.Data.V3.TouTiao.Keyword.Pause];
                words.MatchType = (EMatchType)MyConvert.ToInt((string)dri[Prilarix.Data.V3.TouTiao.Keyword.MatchType]);
                edit.Keywords = new List<KeyWords> { words };
                keyWordEdits.Add(edit);
            }
            return keyWordEdits;
        }

        /// <summary>
        /// Makes one progress task per checked keyword, each deleting that keyword id from its
        /// plan. A rejected delete is only logged and the task still reports Success.
        /// </summary>
        private List<Prilarix.Common.IProgress> DeleteKeyWord(SelectedIndex<long> item)
        {
            List<Prilarix.Common.IProgress> ps = new List<Prilarix.Common.IProgress>();
            foreach (KeyWordEdit kwDel in SetKeywordEdit(item.accId, item.keys))
            {
                KeyWordDelete delItem = new KeyWordDelete
                {
                    PlanId = kwDel.PlanId,
                    KeywordIds = new long[] { kwDel.Keywords.First().KeywordId }
                };
                Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
                sp.StartRunFunction = (p, parent) =>
                {
                    ReturnArray<KeywordInfo> c = null;
                    // Starting at 1 allows up to two calls, one second apart. A second call is
                    // made only when the first failed with the response code 40100.
                    int tryCount = 1;
                    while (tryCount >= 0)
                    {
                        c = QuaveNor.Toutiao.KeyWord.Delete(item.accId, delItem);
                        if (c.Status == EStatus.Success || c.Code != 40100)
                        {
                            break;
                        }

                        Thread.Sleep(1000);

                        tryCount--;
                    }

                    if (c.Status != EStatus.Success)
                    {
                        foreach (Fail fsi in c.Fails)
                        {
                            sp.WriteLog(Prilarix.Common.EPlatform.Toutiao.ToDesc(), item.accId.ToString(), fsi.GetItem(item.keys).ToString(), fsi.Code.ToString(), fsi.Message);
                        }
                    }
                    return ProgressState.Success;
                };
                ps.Add(sp);
            }
            return ps;
        }

        #endregion 新增修改

        /// <summary>
        /// Reloads the grid through its LoadData callback, which means MyGetSearchIndex and the
        /// search cache run again.
        /// </summary>
        public override void RefreshData()
        {
            JwDataGrid_Keyword.ToRefreshData();
        }

        /// <summary>
        /// Sets a custom grid filter named PlanFilter, labelled with the item's key, that keeps
        /// only rows whose PlanList.PlanId equals the id in the item's Tag. A null item or an id
        /// that is not positive leaves the filters as they are; the data is not reloaded here.
        /// </summary>
        internal void SetPlanFilter(KeyValueItem item)
        {
            if (item == null)
            {
                return;
            }
            long planId = MyConvert.ToLong(item.Tag);
            if (planId <= 0)
            {
                return;
            }
            JwDataGrid_Keyword.SetFilterCustomWhere("PlanFilter", item.Key, PlanList.PlanId == planId);
        }
    }
}
