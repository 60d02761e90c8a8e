/*
 * Lists image-link senior creatives in a paged grid and drives every bulk operation on them from
 * toolbar buttons, hotkeys and an inline AutoEdit panel. The grid pulls rows through two
 * delegates, GetSearchIndex and LoadData. Both turn the selected left-tree items and the grid's
 * current filter condition into per-database SearchIndex entries, which the SearchCache built from
 * GetCommand resolves into row items. GetkMainColumn builds the grid columns from the user's
 * column configuration, and the same call rebuilds the static search-column list that the
 * advanced-search dialogs read. Bulk actions get the current selection from delegates that group
 * the selected keys by database id, and by platform where needed. The constructor must run
 * InitializeComponent before BindEvent, because BindEvent wires handlers onto the XAML-created
 * controls.
 */
using EIdeaStatus = Prilarix.HuiChuan.Common.EIdeaStatus;
using Prilarix.LanmeNia;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;

using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Shapes;
using System.Windows.Threading;
using Prilarix.Control;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using static Prilarix.Data.V3.HuiChuan;
using QuaveNor;

using QuaveNor.Ellanix;
using Prilarix.ExControl.Models;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Common;

using Prilarix.ExControl;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls.Modules;

using Prilarix.HuiChuan.Client.Controls.Upload;
using Prilarix.HuiChuan.Client.Controls.CommandManager;
using Prilarix.HuiChuan.Client.Controls.SeniorEditor;
using MLeftTreeFilter = Prilarix.HuiChuan.Model.MLeftTreeFilter;
using InvokeHelper = Prilarix.Control.InvokeHelper;
using TrackingHandler = Prilarix.Control.TrackingHandler;
namespace Prilarix.HuiChuan.Client.Controls.SeniorCreative
{
    /// <summary>
    /// SEMSeniorImgLinkControl.xaml 的交互逻辑
    /// </summary>
    public partial class SEMSeniorImgLinkControl
    {
        #region 静态
        /// <summary>
        /// Configurable columns in their default order, handed to ColumnConfigHelper, which returns
        /// the user's effective configuration. The Id entry doubles as the key under which column
        /// widths are saved when the header changes.
        /// </summary>
        private static readonly List<ColumnConfigEnum> dicColumnConfig =
            new List<ColumnConfigEnum>
            {
                
                ColumnConfigEnum.高级创意_图片链接_批量编辑Id,
                ColumnConfigEnum.高级创意_图片链接_批量编辑序号,
                ColumnConfigEnum.高级创意_图片链接_批量编辑推广组名,
                ColumnConfigEnum.高级创意_图片链接_批量编辑推广计划名,
                ColumnConfigEnum.高级创意_图片链接_批量编辑标题1,
                ColumnConfigEnum.高级创意_图片链接_批量编辑状态,
                ColumnConfigEnum.高级创意_图片链接_批量编辑审核状态,
                ColumnConfigEnum.高级创意_图片链接_批量编辑备注,
            };

        /// <summary>
        /// Static, so every instance shares it, and each call to GetkMainColumn replaces it. The
        /// advanced-search dialogs therefore see the list from whichever instance built its columns
        /// last.
        /// </summary>
        private static List<MSearchColumnType> mListSearchColumn = new List<MSearchColumnType>();
        #endregion

        /// <summary>
        /// Created in the constructor from the GetCommand query. InitGridColoumn and
        /// ResetGridColumn hand it to the grid, LoadData resolves indexes through it, and
        /// LoadToLocalDB sets its Sort before each load.
        /// </summary>
        private SearchCache Cache;
        /// <summary>
        /// Shared key for this view. It names the advanced-search template store, it prefixes the
        /// grid's SearchUnique string and the plan filter key, and it appears in log messages.
        /// </summary>
        private readonly string Path = "SEMSeniorImgLinkControl";

        /// <summary>
        /// These routed commands are attached to their CommandBinding and KeyBinding in BindEvent
        /// only when HotkeyManager returns a hotkey for the matching code name.
        /// </summary>
        private RoutedCommand Command_Add = new RoutedCommand();
        private RoutedCommand Command_Writes = new RoutedCommand();
        private RoutedCommand Command_ReAdded = new RoutedCommand();
        private RoutedCommand Command_Copy = new RoutedCommand();
        private RoutedCommand Command_Cut = new RoutedCommand();
        private RoutedCommand Command_Del = new RoutedCommand();
        private RoutedCommand Command_Paste = new RoutedCommand();
        private RoutedCommand Command_Restore = new RoutedCommand();
        private RoutedCommand Command_FullSel = new RoutedCommand();

        /// <summary>
        /// Last settings returned by the word-edit and URL-edit dialogs. Each is passed into the
        /// next dialog of its kind and is replaced only when that dialog returns non-null data, so
        /// a cancelled dialog keeps the previous settings.
        /// </summary>
        private WordEditModel WordEdit;
        private URLEditModel URLmodel;

        /// <summary>
        /// Reads the grid selection directly. CopyManager receives it as a delegate and groups the
        /// keys itself through Convert.
        /// </summary>
        private List<SearchKey> GetSelectedKeys()
        {
            return this.JwDataGrid_Content.GetSelectedKeys();
        }

        /// <summary>
        /// The grid read goes through InvokeHelper.Invoke, so delegate callers such as the upload,
        /// delete and edit managers get the selection from the dispatcher. If the delegate does not
        /// assign keys, the empty list becomes an empty dictionary.
        /// </summary>
        private Dictionary<long, List<long>> GetDicSelectedKeys()
        {
            var keys = new List<SearchKey>();
            InvokeHelper.Invoke(() =>
            {
                keys = JwDataGrid_Content.GetSelectedKeys();
            }, null, true, DispatcherPriority.Normal);

            return Convert(keys);
        }
        /// <summary>
        /// Groups selected keys by DBIndex.ID, keeping each key's first element as a long, in order
        /// and with duplicates. Example: keys (db 5, 10), (db 5, 11), (db 7, 3) give {5: [10, 11],
        /// 7: [3]}. The direct cast requires Key[0] to be a boxed long, or an InvalidCastException
        /// is thrown.
        /// </summary>
        private Dictionary<long, List<long>> Convert(List<SearchKey> aKeys)
        {
            var dic = new Dictionary<long, List<long>>();
            for (int i = 0; i < aKeys.Count; i++)
            {
                if (!dic.ContainsKey(aKeys[i].DBIndex.ID))
                {
                    dic[aKeys[i].DBIndex.ID] = new List<long>();
                }
                dic[aKeys[i].DBIndex.ID].Add((long)aKeys[i].Key[0]);
            }
            return dic;
        }

        /// <summary>
        /// 按平台、账户分组选中项
        /// </summary>
        /// <param name="aKeys"></param>
        /// <returns></returns>
        private Dictionary<int, Dictionary<long, List<long>>> ConvertPlat(List<SearchKey> aKeys)
        {
            // The outer key is DBIndex.Plat, the middle key DBIndex.ID, and the inner list holds
            // key ids. Example: (plat 1, db 5, 10), (plat 1, db 5, 11), (plat 2, db 8, 4) give {1:
            // {5: [10, 11]}, 2: {8: [4]}}.
            var dic = new Dictionary<int, Dictionary<long, List<long>>>();
            var keys = aKeys.ToArray();
            if (keys == null || keys.Length == 0)
            {
                return dic;
            }
            foreach (var key in keys)
            {
                int plat = key.DBIndex.Plat;
                long dbId = key.DBIndex.ID;
                // MyConvert with a default of 0 means a first key element that cannot be converted
                // is recorded as id 0 instead of throwing, unlike the cast in Convert.
                long id = MyConvert.ToLong(key.Key[0], 0L);
                if (!dic.ContainsKey(plat))
                {
                    dic[plat] = new Dictionary<long, List<long>>();
                }
                if (!dic[plat].ContainsKey(dbId))
                {
                    dic[plat][dbId] = new List<long>();
                }
                dic[plat][dbId].Add(id);
            }
            return dic;
        }

        /// <summary>
        /// Flattens the platform→database grouping into one SelectedIndex per (platform, database)
        /// pair. The edit managers pass it as a delegate. If grouping throws, the exception is
        /// logged and the pairs gathered so far are returned.
        /// </summary>
        private List<SelectedIndex<long>> GetAllSelectedIndex()
        {
            var result = new List<SelectedIndex<long>>();
            try
            {
                foreach (var plat in ConvertPlat(JwDataGrid_Content.GetSelectedKeys()))
                {
                    foreach (var account in plat.Value)
                    {
                        result.Add(new SelectedIndex<long>(plat.Key, account.Key, account.Value));
                    }
                }
            }
            catch (Exception ex)
            {
                EnvDebug.LogException("获取选中项", ex);
            }
            return result;
        }

        private int GetSelecteCount()
        {
            return JwDataGrid_Content.SelectedCount;
        }

        #region "加载数据相关"
        /// <summary>
        /// Needs Cache, so it can only run after the constructor. The initial sort is the tag
        /// column, descending. The fixed-column index comes from GetkMainColumn, and the three
        /// numbers are passed to the grid unchanged.
        /// </summary>
        public void InitGridColoumn()
        {
            try
            {
                int iFixedColumnIndex;
                var dataColumns = GetkMainColumn(out iFixedColumnIndex);
                var aSort = new ExGridDataSort(SEMSeniorImgLinkEditor.EditorTag, ListSortDirection.Descending);
                JwDataGrid_Content.InitDataGrid(Cache, dataColumns, aSort, iFixedColumnIndex, 120, 50, 2000);
            }
            catch (Exception ex)
            {
                EnvDebug.LogException(CommonLanguage.GetString(LocalKeys.LKLog_DataGridInitError), ex);
            }
        }

        /// <summary>
        /// Swaps in a freshly built column set and then reloads the rows. Because GetkMainColumn
        /// runs again, the shared search-column list is rebuilt as well.
        /// </summary>
        internal void ResetGridColumn()
        {
            try
            {
                int iFixedColumnIndex;
                var dataColumns = GetkMainColumn(out iFixedColumnIndex);
                JwDataGrid_Content.ResetColumn(Cache, dataColumns, iFixedColumnIndex);
                RefreshData();
            }
            catch (Exception ex)
            {
                EnvDebug.LogException(CommonLanguage.GetString(LocalKeys.LKLog_DataGridInitError), ex);
            }
        }

        /// <summary>
        /// Builds the column list in two parts. Two leading template columns come first, then the
        /// configured columns that DisplayColumn knows, appended in configuration order with their
        /// configured widths. It also refills mListSearchColumn with the search columns of the
        /// configured columns only. The returned fixed index starts at 3 and grows by one for each
        /// configured column marked fixed. Example: two fixed configured columns give 5.
        /// </summary>
        List<ExGridDataColumn> GetkMainColumn(out int aFixedIndex)
        {
            int iFixedColumnIndex;
            var aColumnConfig = ColumnConfigHelper.GetColumnConfig(dicColumnConfig, out iFixedColumnIndex);

            List<ExGridDataColumn> result = new List<ExGridDataColumn>();

            // Replaced rather than cleared, so any reference to the old list held by an open
            // dialog keeps the old contents.
            mListSearchColumn = new List<MSearchColumnType>();

            ExGridDataColumn aFirstColumn;
            MSearchColumnType aFirstSearch;
            // The search column produced for each leading column is discarded. As a result, these
            // columns never appear among the advanced-search columns.
            GetDataGridColumn((SqlColumn)SEMSeniorImgLinkEditor.LocalStatus, out aFirstColumn, out aFirstSearch);
            // GetDataGridColumn yields null when it fails, for example when a resource template is
            // missing. The null check keeps such a column out of the list.
            if (aFirstColumn != null)
                result.Insert(0, aFirstColumn);
            ExGridDataColumn aSecondColumn;
            MSearchColumnType aSecondSearch;
            GetDataGridColumn((SqlColumn)SEMSeniorImgLinkEditor.EditorTag, out aSecondColumn, out aSecondSearch);
            if (aSecondColumn != null)
                result.Insert(1, aSecondColumn);
            aFixedIndex = 3;
            foreach (var item in aColumnConfig)
            {
                SqlColumn sqlColumn;
                // DisplayColumn is looked up with the lower-cased configured name. Configuration
                // entries without a matching key are skipped entirely, including their fixed flag.
                if (!BSEMSeniorImgLink.DisplayColumn.TryGetValue(item.ColumnName.ToLower(), out sqlColumn))
                {
                    continue;
                }
                ExGridDataColumn dataGridColumn;
                MSearchColumnType mSearchColumn;
                GetDataGridColumn(sqlColumn, out dataGridColumn, out mSearchColumn);

                if (dataGridColumn != null)
                {
                    // The user's configured width overrides any width GetDataGridColumn set for
                    // that column.
                    dataGridColumn.Width = new DataGridLength(item.Width);
                    result.Add(dataGridColumn);
                }
                if (mSearchColumn != null)
                {
                    mListSearchColumn.Add(mSearchColumn);
                }
                // The count rises for a fixed entry even if its grid column came back null,
                // because the check does not depend on dataGridColumn.
                if (item.IsFixed)
                {
                    aFixedIndex++;
                }

            }
            return result;
        }
        /// <summary>
        /// Picks a grid column and an optional search column by the lower-cased column name. Any
        /// name not listed falls to the numeric default. Both outputs are nulled first, and nulled
        /// again in the catch, so every path leaves them assigned. A failed case drops the column
        /// and logs a configuration error.
        /// </summary>
        private void GetDataGridColumn(SqlColumn sqlColumn, out ExGridDataColumn dataGridColumn, out MSearchColumnType searchcolumn)
        {

            try
            {
                dataGridColumn = null;
                searchcolumn = null;
                switch (sqlColumn.Name.ToLower())
                {
                    case "status":
                        {
                            DataTemplate template = null;
                            // The cell template is read from this control's XAML resources through
                            // InvokeHelper so the lookup happens on the dispatcher. If the key is
                            // missing or is not a DataGridTemplateColumn, the null dereference
                            // lands in the catch and the column is omitted.
                            InvokeHelper.Invoke(() =>
                            {
                                template = (this.Resources["StateDataTemplate"] as DataGridTemplateColumn).CellTemplate;
                            }, null, true, DispatcherPriority.Normal);
                            // An enum filter over CommonFilterHelper.ErrorFilter whose
                            // where-clause is built by LocalStatusFilter, with a fixed width of
                            // 30. No search column is produced here.
                            dataGridColumn = new ExGridDataColumn(sqlColumn.Name,
                                sqlColumn, template, false, true, new ExGridDataFilter(JwDataGridFilterType.Enum, CommonFilterHelper.ErrorFilter, LocalStatusFilter), null,width:30);
                        }
                        break;
                    case "tag":
                        {
                            DataTemplate template = null;
                            InvokeHelper.Invoke(() =>
                            {
                                template = (this.Resources["DataGridTagTemplate"] as DataGridTemplateColumn).CellTemplate;
                            }, null, true, DispatcherPriority.Normal);
                            // Uses the tag template with CommonFilterHelper.TagFilter as its enum
                            // filter. Like the status case, it yields a grid column only.
                            dataGridColumn = new ExGridDataColumn(sqlColumn.Name,
                                sqlColumn, template, false, true, new ExGridDataFilter(JwDataGridFilterType.Enum, CommonFilterHelper.TagFilter), null,width:30);
                        }
                        break;
                    case "localstatus":
                        {
                            // A free-text filter, plus a string-typed advanced-search entry over
                            // the same column.
                            dataGridColumn = new ExGridDataColumn(sqlColumn, false, true,
                                new ExGridDataFilterText());
                            searchcolumn = new MSearchColumnType(sqlColumn, FilterEnum.@string, null, "", "", true);
                        }
                        break;
                    case "account":
                        {
                            // Rendered with a plain TextBlock template. The first boolean is true
                            // here, unlike the other text columns such as the local status column.
                            dataGridColumn = new ExGridDataColumn(sqlColumn, true, true,
                                new ExGridDataFilterText(), template: ExTemplateType.TextBlock);
                            searchcolumn = new MSearchColumnType(sqlColumn, FilterEnum.@string, null, "", "", true);
                            break;
                        }
                    case "auditstatus":
                        {
                            // The grid filter and the search combo both offer
                            // EnumFilterManager.Pause as their choices.
                            dataGridColumn = new ExGridDataColumn(sqlColumn, false, true,
                                new ExGridDataFilterEnum(EnumFilterManager.Pause));
                            searchcolumn = new MSearchColumnType(sqlColumn, FilterEnum.combox, EnumFilterManager.Pause, "", "", true);
                        }
                        break;
                    case "showmode":
                        {
                            // A two-entry enum list with values 1 and 2 for the edit and show
                            // texts. The same list object feeds both the grid filter and the
                            // search combo, so their choices stay identical.
                            var list = new List<MEnumFilterItem>();
                            list.Add(new MEnumFilterItem() { Text = CommonLanguage.ForEdit, Value = 1L });
                            list.Add(new MEnumFilterItem() { Text = CommonLanguage.ForShow, Value = 2L });
                            dataGridColumn = new ExGridDataColumn(sqlColumn, false, true,
                            new ExGridDataFilter(JwDataGridFilterType.Enum, list));
                            searchcolumn = new MSearchColumnType(sqlColumn, FilterEnum.combox, list, "", "", true);
                        }
                        break;
                    case "auditmsg":
                        {
                            // Both the filter and the search combo take their choices from
                            // EnumFilterManager.IdeaStatus().
                            dataGridColumn = new ExGridDataColumn(sqlColumn, false, true,
                                new ExGridDataFilterEnum(EnumFilterManager.IdeaStatus()));
                            searchcolumn = new MSearchColumnType(sqlColumn, FilterEnum.combox, EnumFilterManager.IdeaStatus(), "", "", true);
                        }
                        break;
                    case "mobileshow":
                        {
                            // Text filter and string search. The first boolean is true, as in the
                            // account and PC show cases.
                            dataGridColumn = new ExGridDataColumn(sqlColumn, true, true,
                                new ExGridDataFilterText(), null);
                            searchcolumn = new MSearchColumnType(sqlColumn, FilterEnum.@string, null, "", "", true);
                        }
                        break;
                    case "pcshow":
                        {
                            dataGridColumn = new ExGridDataColumn(sqlColumn, true, true,
                            new ExGridDataFilterText());
                            searchcolumn = new MSearchColumnType(sqlColumn, FilterEnum.@string, null, "", "", true);
                        }
                        break;
                    case "pcwangzhanname":
                        {
                            dataGridColumn = new ExGridDataColumn(sqlColumn, false, true,
                            new ExGridDataFilterText());
                            searchcolumn = new MSearchColumnType(sqlColumn, FilterEnum.@string, null, "", "", true);
                        }
                        break;
                    case "mobiwangzhanname":
                        {
                            dataGridColumn = new ExGridDataColumn(sqlColumn, false, true,
                            new ExGridDataFilterText());
                            searchcolumn = new MSearchColumnType(sqlColumn, FilterEnum.@string, null, "", "", true);
                        }
                        break;
                    // The image template comes from resources with this control as the invoke
                    // owner. The explicit null search column keeps images out of advanced search.
                    case "image":
                        {
                            DataTemplate template = null;
                            InvokeHelper.Invoke(() =>
                            {
                                template = (this.Resources["ImageDataTemplate"] as DataGridTemplateColumn).CellTemplate;
                            }, this, true, DispatcherPriority.Normal);
                            dataGridColumn = new ExGridDataColumn(sqlColumn, template, false, true, null);
                            searchcolumn = null;
                        }
                        break;
                    default:
                        {
                            // Numeric columns get a digit filter and a number search under a title
                            // that may carry a suffix. Names ending "_cost" or "_number" append
                            // LKHuiChuan_SeatchClick, and names ending "_click" append
                            // LKHuiChuan_Click. Example: a column named "x_click" titled T shows
                            // as T followed by the click text in both the grid and advanced
                            // search.
                            var name = sqlColumn.Title;
                            if (sqlColumn.Name.EndsWith("_cost"))
                            {
                                name += Prilarix.HuiChuan.Client.Properties.Resources.LKHuiChuan_SeatchClick;
                            }
                            else if (sqlColumn.Name.EndsWith("_click"))
                            {
                                name += Prilarix.HuiChuan.Client.Properties.Resources.LKHuiChuan_Click;
                            }
                            else if (sqlColumn.Name.EndsWith("_number"))
                            {
                                name += Prilarix.HuiChuan.Client.Properties.Resources.LKHuiChuan_SeatchClick;
                            }
                            dataGridColumn = new ExGridDataColumn(sqlColumn, name, false, true,
                                new ExGridDataFilterDigit());
                            searchcolumn = new MSearchColumnType(sqlColumn, FilterEnum.number, null, name, "", true);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                dataGridColumn = null;
                searchcolumn = null;
                EnvDebug.LogException(CommonLanguage.GetString(LocalKeys.LKLog_LoadConfigError), ex);
            }

        }

        /// <summary>
        /// 本地状态筛选
        /// </summary>
        /// <param name="sqlColumn"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        private WhereBuilder LocalStatusFilter(SqlColumn sqlColumn, MSearchFilter filter)
        {
            // Turns the status column's filter selection into a where-clause. The selected values
            // arrive as List<object>, and value starts at 0. With two values selected, the result
            // is the union of the error and the normal conditions, which matches every row, and
            // value is set to null so neither later branch fires. With one value, 0 selects error
            // rows and 1 selects normal rows. Any other single value leaves an empty WhereBuilder.
            // A null list, or any count other than 1 or 2, keeps value at 0 and so filters to
            // error rows.
            var result = new WhereBuilder();
            var emptyWhere = new WhereBuilder();
            try
            {
                var valueList = filter.FilterItem.ValueList as List<object>;
                int? value = 0;
                if (valueList != null && valueList.Count == 2)
                {
                    // An error row has a local status that is non-empty, not the literal 正常, and
                    // not null. The overloaded & and | operators combine column comparisons into
                    // where-expressions.
                    var errorWhere = SEMSeniorImgLinkEditor.LocalStatus != "" & SEMSeniorImgLinkEditor.LocalStatus != "正常" & SEMSeniorImgLinkEditor.LocalStatus != new Value(null);
                    emptyWhere = SEMSeniorImgLinkEditor.LocalStatus == "" | SEMSeniorImgLinkEditor.LocalStatus == "正常" | SEMSeniorImgLinkEditor.LocalStatus == new Value(null);
                    result = errorWhere | emptyWhere;
                    value = null;
                }
                if (valueList != null && valueList.Count == 1)
                {
                    value = MyConvert.ToInt(valueList[0], 0);
                }
                if (value == 0)
                {
                    result = SEMSeniorImgLinkEditor.LocalStatus != "" & SEMSeniorImgLinkEditor.LocalStatus != "正常" & SEMSeniorImgLinkEditor.LocalStatus != new Value(null);
                }
                if (value == 1)
                {
                    result = SEMSeniorImgLinkEditor.LocalStatus == "" | SEMSeniorImgLinkEditor.LocalStatus == "正常" | SEMSeniorImgLinkEditor.LocalStatus == new Value(null);
                }
                // On an exception, whatever result held at that point is returned. That is either
                // the empty builder or the two-value union.
                return result;
            }
            catch (Exception ex)
            {
                EnvDebug.LogException("本地状态筛选", ex);
                return result;
            }
        }

        #endregion
        #region 工具栏
        /// <summary>
        /// SelectTreeItems starts as an empty list, so the first grid load before any tree
        /// selection produces no indexes. Cache is created before BindEvent. BindEvent needs the
        /// controls that InitializeComponent creates.
        /// </summary>
        public SEMSeniorImgLinkControl()
        {
            SelectTreeItems = new List<MLeftTreeFilter>();
            InitializeComponent();

            Cache = new SearchCache(GetCommand(), SEMSeniorImgLinkEditor.IdeaId, Prilarix.Data.V3.HuiChuan.Account.AccountId);

            BindEvent();

        }

        /// <summary>
        /// Selects every DisplayColumn value from the editor table and inner-joins the idea, plan,
        /// plan editor, group, group editor and account tables along their id columns. An editor
        /// row lacking any of these links is excluded. The report statistics table is left-joined,
        /// so rows without statistics still appear, with empty statistic values.
        /// </summary>
        private Command GetCommand()
        {
            var command = SEMSeniorImgLinkEditor.Select(BSEMSeniorImgLink.DisplayColumn.Values.ToArray());
            command.InnerJoin(IdeaList, new[] { new ColumnPair(SEMSeniorImgLinkEditor.IdeaId, IdeaList.IdeaId) });
            command.InnerJoin(PlanList, new[] { new ColumnPair(IdeaList.PlanId, PlanList.PlanId) });
            command.InnerJoin(PlanEditor, new[] { new ColumnPair(PlanList.PlanId, PlanEditor.PlanId) });
            command.InnerJoin(GroupList, new[] { new ColumnPair(PlanList.GroupId, GroupList.GroupId) });
            command.InnerJoin(GroupEditor, new[] { new ColumnPair(GroupList.GroupId, GroupEditor.GroupId) });
            command.InnerJoin(Prilarix.Data.V3.HuiChuan.Account, new[] { new ColumnPair(GroupList.AccountId, Prilarix.Data.V3.HuiChuan.Account.AccountId) });
            command.LeftJoin(IdeaList, IdeaReportStatis, new[] { new ColumnPair(IdeaList.IdeaId, IdeaReportStatis.IdeaId) });
            return command;
        }

        /// <summary>
        /// Wires the toolbar buttons, the grid's data delegates and tracking events, the
        /// advanced-search combo, the AutoEdit panel, and any configured hotkeys.
        /// </summary>
        private void BindEvent()
        {
            Button_Add.Click += Add_Click;
            Button_Export.Click += Button_Export_Click;
            ButtonBoxItem_Delete.Click += Delete_Click;
            ButtonBoxItem_ReAdd.Click += ReAdded_Click;
            Button_Restore.Click += Restore_Click;
            Button_Copy.Click += Copy_Click;
            Button_Paste.Click += Paste_Click;
            Button_Cut.Click += Cut_Click;
            ButtonBoxItem_WordEdit.Click += BathWordEdit_Click;
            ButtonBoxItem_UrlEdit.Click += BatchURLEdit_Click;
            Button_AddBatch.Click += Batch_Click;
            ButtonBoxItem_ParamAdd.Click += ParamAdd_Click;
            ButtonBoxItem_ParamDelete.Click += ParamDelete_Click;
            JwButtonBoxItem_Upload.Click += Upload_Click;


            // The grid pulls data only through these two delegates, which share LoadToLocalDB, so
            // the tree selection and the filter condition shape both the index and the row loads.
            this.JwDataGrid_Content.GetSearchIndex = GetSearchIndex;
            this.JwDataGrid_Content.LoadData = LoadData;
            this.JwDataGrid_Content.SearchWatermark = CommonLanguage.GetString(LocalKeys.LKSearch_Watermark_MonitorPerson);
            // String concatenation gives "SEMSeniorImgLinkControl307" as the grid's search key.
            this.JwDataGrid_Content.SearchUnique = Path + 307;
            this.JwDataGrid_Content.SelectedKeysChanged += JwDataGrid_Content_SelectedKeysChanged;
            this.JwDataGrid_Content.ColumnHeaderChanged += JwDataGrid_Content_ColumnHeaderChanged;
            JwDataGrid_Content.TrackingFilterEvent += new TrackingHandler(Jw_DataGrid_V3_TrackingFilterEvent);
            JwDataGrid_Content.TrackingSortChangedEvent += new TrackingHandler(Jw_DataGrid_V3_TrackingSortChangedEvent);
            JwDataGrid_Content.TrackingTextSearchEvent += new TrackingHandler(Jw_DataGrid_V3_TrackingTextSearchEvent);
            // Template items are identified by their UUID property and shown by TemplateName. The
            // delete handler relies on UUID to find the stored copy.
            this.JwComboBoxSearch_AdvSearch.SelectedValuePath = "UUID";
            this.JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";
            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += this.AdvSearch_ItemBorderMouseDown;
            JwComboBoxSearch_AdvSearch.ButtonAddClick += this.AdvSearch_ButtonAddClick;
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick += this.AdvSearch_ButtonDeleteClick;
            JwComboBoxSearch_AdvSearch.ButtonEditClick += this.AdvSearch_ButtonEditClick;
            // Starts the background template load. Items appear in the combo once the dispatcher
            // runs the queued assignment.
            IniAdvSearch();
            // The AutoEdit panel is configured for this material type before its events are
            // hooked. LoadData(null) then starts it with no selection.
            this.AutoEdit.SetControl(ELocalMateriayType.创意_图片链接);
            this.AutoEdit.ChangedEvent += AutoEdit_ChangedEvent;
            this.AutoEdit.DicValueChanged += AutoEdit_DicValueChanged;
            this.AutoEdit.SetEditValue += AutoEdit_SetEditValue;
            this.AutoEdit.GetSize += GetListSize;
            AutoEdit.LoadData(null);
            #region 快捷键
            // Each block binds a hotkey only when HotkeyManager returns a model for it. When none
            // is configured, that binding's command is not set here, so the shortcut does nothing.
            HotkeyModel hKModel = null;
            hKModel = HotkeyManager.GetHotkey(HotkeyCodeNames.FullSel);
            if (hKModel != null)
            {
                CommandBinding_FullSel.Command = Command_FullSel;
                CommandBinding_FullSel.Executed += Hotkey_FullSel;

                KeyBinding_FullSel.Key = hKModel.Key;
                KeyBinding_FullSel.Modifiers = hKModel.Modifier;
                KeyBinding_FullSel.Command = CommandBinding_FullSel.Command;
            }

            hKModel = HotkeyManager.GetHotkey(HotkeyCodeNames.CmdAdd);
            if (hKModel != null)
            {
                CommandBinding_Add.Command = Command_Add;
                CommandBinding_Add.Executed += Hotkey_Add;

                KeyBinding_Add.Key = hKModel.Key;
                KeyBinding_Add.Modifiers = hKModel.Modifier;
                KeyBinding_Add.Command = CommandBinding_Add.Command;
            }

            hKModel = HotkeyManager.GetHotkey(HotkeyCodeNames.CmdIdeaAdds);
            if (hKModel != null)
            {
                CommandBinding_Writes.Command = Command_Writes;
                CommandBinding_Writes.Executed += Hotkey_Writes;

                KeyBinding_Writes.Key = hKModel.Key;
                KeyBinding_Writes.Modifiers = hKModel.Modifier;
                KeyBinding_Writes.Command = CommandBinding_Writes.Command;
            }

            hKModel = HotkeyManager.GetHotkey(HotkeyCodeNames.CmdReAdded);
            if (hKModel != null)
            {
                CommandBinding_ReAdded.Command = Command_ReAdded;
                CommandBinding_ReAdded.Executed += Hotkey_ReAdded;

                KeyBinding_ReAdded.Key = hKModel.Key;
                KeyBinding_ReAdded.Modifiers = hKModel.Modifier;
                KeyBinding_ReAdded.Command = CommandBinding_ReAdded.Command;
            }

            hKModel = HotkeyManager.GetHotkey(HotkeyCodeNames.CmdDelete);
            if (hKModel != null)
            {
                CommandBinding_Del.Command = Command_Del;
                CommandBinding_Del.Executed += Hotkey_Del;

                KeyBinding_Del.Key = hKModel.Key;
                KeyBinding_Del.Modifiers = hKModel.Modifier;
                KeyBinding_Del.Command = CommandBinding_Del.Command;
            }

            hKModel = HotkeyManager.GetHotkey(HotkeyCodeNames.CmdRestore);
            if (hKModel != null)
            {
                CommandBinding_Restore.Command = Command_Restore;
                CommandBinding_Restore.Executed += Hotkey_Restore;

                KeyBinding_Restore.Key = hKModel.Key;
                KeyBinding_Restore.Modifiers = hKModel.Modifier;
                KeyBinding_Restore.Command = CommandBinding_Restore.Command;
            }

            // The CmdCopyPaste code maps to copy, and CmdCopyPasteTo maps to paste.
            hKModel = HotkeyManager.GetHotkey(HotkeyCodeNames.CmdCopyPaste);
            if (hKModel != null)
            {
                CommandBinding_Copy.Command = Command_Copy;
                CommandBinding_Copy.Executed += Hotkey_Copy;

                KeyBinding_Copy.Key = hKModel.Key;
                KeyBinding_Copy.Modifiers = hKModel.Modifier;
                KeyBinding_Copy.Command = CommandBinding_Copy.Command;
            }

            hKModel = HotkeyManager.GetHotkey(HotkeyCodeNames.CmdCopyPasteTo);
            if (hKModel != null)
            {
                CommandBinding_Paste.Command = Command_Paste;
                CommandBinding_Paste.Executed += Hotkey_Paste;

                KeyBinding_Paste.Key = hKModel.Key;
                KeyBinding_Paste.Modifiers = hKModel.Modifier;
                KeyBinding_Paste.Command = CommandBinding_Paste.Command;
            }

            hKModel = HotkeyManager.GetHotkey(HotkeyCodeNames.CmdCut);
            if (hKModel != null)
            {
                CommandBinding_Cut.Command = Command_Cut;
                CommandBinding_Cut.Executed += Hotkey_Cut;

                KeyBinding_Cut.Key = hKModel.Key;
                KeyBinding_Cut.Modifiers = hKModel.Modifier;
                KeyBinding_Cut.Command = CommandBinding_Cut.Command;
            }

            #endregion
        }

        /// <summary>
        /// 刷新显示列头
        /// </summary>
        private void JwDataGrid_Content_ColumnHeaderChanged()
        {
            // Widths are saved under the Id entry of dicColumnConfig, the same group the columns
            // were built from.
            try
            {
                UserColumnHelper.SaveWidth(ColumnConfigEnum.高级创意_图片链接_批量编辑Id, this.JwDataGrid_Content.Columns);
            }
            catch (Exception ex)
            {
                EnvDebug.LogException("刷新显示列头", ex);

            }
        }

        #region 优选创意

        /// <summary>
        /// 优选创意
        /// </summary>
        /// <param name="sender"></param>
        private void Batch_Click(object sender, RoutedEventArgs e)
        {
            // Returns silently when CheckUserRight fails. Otherwise it opens the batch-add module
            // in preferred mode for the shared-group tree. The dialog's result is not checked and
            // the grid is not refreshed afterwards.
            try
            {
                if (!UserColumnHelper.CheckUserRight())
                {
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.操作行为, 1004000, "优选创意", ELocalMateriayType.创意_图片链接.GetAttachBinderData() ?? "");
                var control = new ModuleBatchAddAction();

                control.SetType(ELocalMateriayType.创意_图片链接, EExBatchTreeType.共享推广组_准备好的创意, EPlanBatchAddType.优选, true);
                ShellWindow.PopupShowDialog(CommonLanguage.BatchWordFastAddTitle, control, Window.GetWindow(this));

            }
            catch (Exception ex)
            {
                EnvDebug.LogException(CommonLanguage.GetString(LocalKeys.LKLog_OperatorQuickAdd_Error), ex);
            }
        }

        #region 快捷键操作

        /// <summary>
        /// 批量添加创意
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Hotkey_Add(object sender, ExecutedRoutedEventArgs e)
        {
            // Every hotkey handler calls its button handler with null sender and arguments. None
            // of the target handlers read them. The try block here also logs exceptions from
            // handlers that have no catch of their own, such as Restore_Click and Cut_Click.
            try
            {
                Add_Click(null, null);
            }
            catch (Exception ex)
            {
                EnvDebug.LogException(ex);
            }
        }

        /// <summary>
        /// 优选创意
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Hotkey_Writes(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Batch_Click(null, null);
            }
            catch (Exception ex)
            {
                EnvDebug.LogException(ex);
            }
        }

        /// <summary>
        /// 恢复删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Hotkey_ReAdded(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                ReAdded_Click(null, null);
            }
            catch (Exception ex)
            {
                EnvDebug.LogException(ex);
            }
        }

        /// <summary>
        /// 批量删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Hotkey_Del(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Delete_Click(null, null);
            }
            catch (Exception ex)
            {
                EnvDebug.LogException(ex);
            }
        }

        /// <summary>
        /// 恢复
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Hotkey_Restore(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Restore_Click(null, null);
            }
            catch (Exception ex)
            {
                EnvDebug.LogException(ex);
            }
        }

        /// <summary>
        /// 拷贝
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Hotkey_Copy(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Copy_Click(null, null);
            }
            catch (Exception ex)
            {
                EnvDebug.LogException(ex);
            }
        }

        /// <summary>
        /// 剪切
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Hotkey_Cut(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Cut_Click(null, null);
            }
            catch (Exception ex)
            {
                EnvDebug.LogException(ex);
            }
        }

        /// <summary>
        /// 粘贴
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Hotkey_Paste(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Paste_Click(null, null);
            }
            catch (Exception ex)
            {
                EnvDebug.LogException(ex);
            }
        }

        /// <summary>
        /// 全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Hotkey_FullSel(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // Selects every row in the grid, including rows not yet materialised by paging, if
                // the grid's SelectAll does so.
                JwDataGrid_Content.SelectAll();
            }
            catch (Exception ex)
            {
                EnvDebug.LogException(ex);
            }
        }


        #endregion
        #endregion

        /// <summary>
        /// 添加创意
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Add_Click(object sender, RoutedEventArgs e)
        {
            // The AutoAdd dialog receives AddNew as its save callback and GetListSize for sizing.
            // The grid is redrawn only when the dialog returns true.
            try
            {
                TrackingManager.ClickAsync(ETrackCode.操作行为, 1003000, "添加创意", ELocalMateriayType.创意_图片链接.GetAttachBinderData());
                var control = new AutoAdd(ELocalMateriayType.创意_图片链接, AddNew);
                control.GetSize += GetListSize;
                if (ShellWindow.PopupShowDialog(ELocalMateriayType.创意_图片链接.GetAttachBinderData() + "添加", control, Window.GetWindow(this)))
                {
                    FreshControl();
                }
            }
            catch (Exception ex)
            {
                EnvDebug.LogException("添加创意", ex);
            }
        }

        /// <summary>
        /// Returns a single-entry list holding the requested width and height unchanged. On failure
        /// it logs and returns null.
        /// </summary>
        private List<Size> GetListSize(double width, double height)
        {
            try
            {
                return new List<Size>() { new Size() { Width = width, Height = height } };
            }
            catch (Exception ex)
            {
                EnvDebug.LogException("获取尺寸", ex);
                return null;
            }
        }

        /// <summary>
        /// 新增创意
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="dicIds"></param>
        /// <param name="values"></param>
        /// <param name="progress"></param>
        /// <returns></returns>
        private bool AddNew(long accountId, Dictionary<long, List<long>> dicIds, Dictionary<string, object> values, Progress progress)
        {
            // Maps the dialog's string-keyed values onto editor columns by exact, case-sensitive
            // Name match. Unknown keys are logged and dropped, and the rest go to the business
            // layer. Example: {"Title": …, "Foo": …} reaches AddNew with the Title column only.
            // The business layer's result is returned as is.
            var dicValues = new Dictionary<SqlColumn, object>();
            var columns = SEMSeniorImgLinkEditor.GetColumns().ToList();
            foreach (var key in values.Keys)
            {
                var column = columns.Find(a => a.Name.Equals(key));
                if (column is null)
                {
                    EnvDebug.LogError("无法找到列：" + key + " 的列");
                }
                else
                {
                    dicValues[(SqlColumn)column] = values[key];
                }
            }
            return BSEMSeniorImgLink.AddNew(accountId, dicIds, dicValues, progress);
        }

        /// <summary>
        /// 更新创意
        /// </summary>
        /// <param name="sender"></param>
        private void Upload_Click(object sender, RoutedEventArgs e)
        {
            // The upload window receives GetDicSelectedKeys as a delegate, so it reads the
            // selection itself rather than taking a snapshot here. The trailing false flag is
            // passed as is.
            try
            {
                if (JwDataGrid_Content.SelectedCount == 0)
                {
                    AdverHelper.ShowWarning(Prilarix.HuiChuan.Client.Properties.Resources.LKMsg_SelectWarning, Prilarix.HuiChuan.Client.Properties.Resources.LKHuiChuan_Hint);
                    return;
                }

                TrackingManager.ClickAsync(ETrackCode.操作行为, 1001000, "更新创意", ELocalMateriayType.创意_图片链接.GetAttachBinderData());

                var mydata = new UploadWindow(GetDicSelectedKeys, ELocalMateriayType.创意_图片链接,false);
                ShellWindow.PopupShowDialog(CommonLanguage.UpdateIdea, mydata, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                EnvDebug.LogException(Prilarix.HuiChuan.Client.Properties.Resources.LKLog_OperatorUpdate_Error, ex);
            }
        }
        #region "导出"
        /// <summary>
        /// 高级创意——图片链接 导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Exports the grid's rows, passing every cell through GetValue to turn raw values
                // into display text.
                ExportHelper.Export(this.JwDataGrid_Content, CommonLanguage.GetString(LocalKeys.LKHuiChuan_SEMImageLinkCreativeTitle), GetValue);
            }
            catch (Exception ex)
            {
                EnvDebug.LogException(Properties.Resources.LKTooltip_Export, ex);
            }
        }
        /// <summary>
        /// 导出数值转换
        /// </summary>
        /// <param name="item"></param>
        /// <param name="column"></param>
        /// <returns></returns>
        private object GetValue(DataReaderItem item, SqlColumn column)
        {
            // Converts one cell into export text. The value is cast to string, so a non-string
            // cell raises InvalidCastException, and the catch logs it and exports 0.
            try
            {
                var content = (string)item[column];
                // Null or empty content becomes the localized empty-value text before any
                // per-column handling.
                if (content == null || string.IsNullOrEmpty(content))
                {
                    return CommonLanguage.GetString(LocalKeys.LKTable_EmptyValue);
                }
                // Computed or aliased columns may have no Name, so the alias is used to choose the
                // case.
                var name = column.Name?.ToLower();
                if (string.IsNullOrEmpty(name))
                {
                    name = column.AsName.ToLower();
                }
                switch (name)
                {
                    case "tag":
                        {
                            // Tag 0 means no tag and exports as null. Other numbers are cast to
                            // ETagType and shown by description. Non-numeric text converts to 0.
                            int index = MyConvert.ToInt(content, 0);
                            if (index == 0)
                            {
                                return null;
                            }
                            return ((ETagType)index).ToDesc();
                        }
                    case "auditmsg":
                        {
                            // Unparseable content converts to 0, so it exports as the description
                            // of EIdeaStatus value 0.
                            return ((EIdeaStatus)MyConvert.ToInt(content, 0)).ToDesc();

                        }
                    case "auditstatus":
                        {
                            return CommonTypeManager.GetPauseDesc(content);
                        }
                    case "showmode":
                        {
                            return ((EShowMode)MyConvert.ToInt(content, 0)).ToDesc();
                        }
                    case "account":
                    case "mobileshow":
                    case "mobilisprice":
                        {
                            // These columns go through GetNumContent. mobilisprice is handled here
                            // even though GetDataGridColumn builds no special column for it.
                            return Prilarix.HuiChuan.Client.Common.ExportHelper.GetNumContent(content);
                        }
                    case "status":
                    case "pcwangzhanname":
                    case "mobiwangzhanname":
                        {
                            return content.ToString();
                        }
                    default:
                        {
                            // A BigInt cell that converts to 0 exports as the empty-value text.
                            // Money cells equal to 0 do the same. A money column whose title
                            // contains 点击率 or 转化率 is formatted as a percentage, and any other
                            // money column as a plain number. Other types pass through as text.
                            if (column.Column.Type == DataType.BigInt && MyConvert.ToInt(content, 0) == 0)
                            {
                                return CommonLanguage.GetString(LocalKeys.LKTable_EmptyValue);
                            }
                            if (column.Column.Type == DataType.Money)
                            {
                                var value = MyConvert.ToDouble(content, 0D);
                                if (value == 0D)
                                    return CommonLanguage.GetString(LocalKeys.LKTable_EmptyValue);
                                if (column.Title.IndexOf("点击率") >= 0 || column.Title.IndexOf("转化率") >= 0)
                                {

                                    return DisplayHelper.DoublePercent(value);
                                }
                                return DisplayHelper.Double(value);
                            }
                            return content;
                        }
                }
            }
            catch (Exception ex)
            {
                EnvDebug.LogException(CommonLanguage.GetString(LocalKeys.LKLog_OperatorGetSet_Error), ex);
                return 0;
            }
        }

        #endregion
        /// <summary>
        /// 删除按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Delete_Click(object sender, RoutedEventArgs e)
        {

            try
            {
                // Warns and stops when nothing is selected. Otherwise DeleteManager receives the
                // count, the selection delegate and BSEMSeniorImgLink.DeleteSeniorImgLink, and
                // carries out the deletion.
                var selecteCount = JwDataGrid_Content.SelectedCount;
                if (selecteCount == 0)
                {
                    AdverHelper.ShowWarning(Prilarix.HuiChuan.Client.Properties.Resources.LKMsg_SelectDelete, Prilarix.HuiChuan.Client.Properties.Resources.LKHuiChuan_Hint);
                    return;
                }

                TrackingManager.ClickAsync(ETrackCode.操作行为, 1005000, CommonLanguage.IdeaDelete, ELocalMateriayType.创意_图片链接.GetAttachBinderData());
                DeleteManager.Delete(GetDicSelectedKeys, selecteCount, ELocalMateriayType.创意_图片链接,
                    BSEMSeniorImgLink.DeleteSeniorImgLink);
            }
            catch (Exception ex)
            {
                EnvDebug.LogException(Prilarix.HuiChuan.Client.Properties.Resources.LKLog_OperatorDelete_Error, ex);
            }
        }

        /// <summary>
        /// 恢复删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReAdded_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Mirrors Delete_Click but passes the re-add business method to
                // DeleteManager.DeleReAdd. It uses the same warning text and the same error log
                // key.
                var selecteCount = JwDataGrid_Content.SelectedCount;
                if (selecteCount == 0)
                {
                    AdverHelper.ShowWarning(Prilarix.HuiChuan.Client.Properties.Resources.LKMsg_SelectDelete, Prilarix.HuiChuan.Client.Properties.Resources.LKHuiChuan_Hint);
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.操作行为, 1005001, CommonLanguage.IdeaReAdd, ELocalMateriayType.创意_图片链接.GetAttachBinderData());
                DeleteManager.DeleReAdd(GetDicSelectedKeys, selecteCount, ELocalMateriayType.创意_图片链接,
                    BSEMSeniorImgLink.DeleteReAddSeniorImgLink);
            }
            catch (Exception ex)
            {
                EnvDebug.LogException(Prilarix.HuiChuan.Client.Properties.Resources.LKLog_OperatorDelete_Error, ex);
            }

        }

        /// <summary>
        /// 恢复按钮
        /// </summary>
        /// <param name="sender"></param>    
        /// <param name="e"></param>
        private void Restore_Click(object sender, RoutedEventArgs e)
        {
            // Exceptions here are not caught locally. Through the hotkey they are logged by
            // Hotkey_Restore, but from the button they propagate. RestoreManager receives
            // RefreshData as its completion callback.
            var selecteCount = JwDataGrid_Content.SelectedCount;
            if (selecteCount == 0)
            {
                AdverHelper.ShowWarning(Prilarix.HuiChuan.Client.Properties.Resources.LKMsg_SelectDelete, Prilarix.HuiChuan.Client.Properties.Resources.LKHuiChuan_Hint);
                return;
            }
            TrackingManager.ClickAsync(ETrackCode.操作行为, 1009000, CommonLanguage.Restore, ELocalMateriayType.创意_图片链接.GetAttachBinderData());

            RestoreManager.Restore(GetDicSelectedKeys, selecteCount,
                                    ELocalMateriayType.创意_图片链接, BSEMSeniorImgLink.RestoreSeniorImgLink, RefreshData);

        }

        /// <summary>
        /// 复制按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Copy_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var selecteCount = JwDataGrid_Content.SelectedCount;
                if (selecteCount == 0)
                {
                    AdverHelper.ShowWarning(Prilarix.HuiChuan.Client.Properties.Resources.LKMsg_SelectCopy, Prilarix.HuiChuan.Client.Properties.Resources.LKHuiChuan_Hint);
                    return;
                }

                TrackingManager.ClickAsync(ETrackCode.操作行为, 1006000, CommonLanguage.CopyAndPaste, ELocalMateriayType.创意_图片链接.GetAttachBinderData());

                // Copying stores the selection through CopyManager, using GetSelectedKeys for the
                // keys, Convert for grouping, and mCopyColumn for the columns to carry. Cut_Click
                // makes the same call with CopyCutPasteType.Cut.
                CopyManager.CopyMateriay(GetSelectedKeys, Convert, selecteCount, BSEMSeniorImgLink.mCopyColumn,
                                        ELocalMateriayType.创意_图片链接, CopyCutPasteType.Copy, BSEMSeniorImgLink.Copy);
            }
            catch (Exception ex)
            {
                EnvDebug.LogException(Prilarix.HuiChuan.Client.Properties.Resources.LKLog_OperatorCopy_Error, ex);
            }
        }

        /// <summary>
        /// 粘贴
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Paste_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Pasting proceeds only when the clipboard model holds image-link creatives. Any
                // other type returns without a message.
                if (CopyCutPasteHelper.GetModel().DataType != ELocalMateriayType.创意_图片链接)
                {
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.操作行为, 1008000, CommonLanguage.Paste, ELocalMateriayType.创意_图片链接.GetAttachBinderData());

                var aModule = new ModuleBatchCopy();
                // Delivery mode 1 and a target type of search-promotion creatives configure the
                // copy module. The actual paste runs in M_ClickSubmit when the user submits.
                aModule.setmdeliveryMode(1);
                aModule.SetType(ELocalMateriayType.创意_图片链接, ELocalMateriayType.搜索推广_广告创意);
                aModule.ClickSubmit += M_ClickSubmit;
                // A true dialog result counts as a successful paste, so it is tracked and the grid
                // reloads.
                if (ShellWindow.PopupShowDialog(CommonLanguage.PasteIdea, aModule, Window.GetWindow(this)))
                {
                    TrackingManager.ClickAsync(ETrackCode.操作行为, 1008001, "创意复制成功", ELocalMateriayType.创意_图片链接.GetAttachBinderData());
                    RefreshData();
                }
            }
            catch (Exception ex)
            {
                EnvDebug.LogException(Prilarix.HuiChuan.Client.Properties.Resources.LKLog_OperatorPaste_Error, ex);
            }
        }

        /// <summary>
        /// 粘贴回调
        /// </summary>
        /// <param name="ButtonType"></param>
        /// <param name="win"></param>
        /// <returns></returns>
        private IResult M_ClickSubmit(UserControlPopup.ButtonType ButtonType, UserControlPopup win)
        {
            // Called by the popup on submit. The popup is cast to ModuleBatchCopy through object.
            // Its Result.Data holds the chosen target accounts and plans, and the clipboard's
            // stored indexes are regrouped by database id as the source. After PasteManager runs,
            // the module's Result is returned so the popup can act on it.
            ModuleBatchCopy modlue = (ModuleBatchCopy)(object)win;
            var aDicAccountPlan = modlue.Result.Data;
            var model = CopyCutPasteHelper.GetModel();
            var dicGroup = Convert(model.Indexs);
            PasteManager.PasteIdea(CommonLanguage.PasteIdea, dicGroup, aDicAccountPlan, model, BSEMSeniorImgLink.Paste);
            return modlue.Result;
        }

        /// <summary>
        /// 剪切
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Cut_Click(object sender, RoutedEventArgs e)
        {
            // Same flow as Copy_Click with CopyCutPasteType.Cut. It has no local catch, so
            // exceptions reach the caller.
            var selecteCount = JwDataGrid_Content.SelectedCount;
            if (selecteCount == 0)
            {
                AdverHelper.ShowWarning(Prilarix.HuiChuan.Client.Properties.Resources.LKMsg_SelectCopy, Prilarix.HuiChuan.Client.Properties.Resources.LKHuiChuan_Hint);
                return;
            }
            TrackingManager.ClickAsync(ETrackCode.操作行为, 1007000, CommonLanguage.CopyAndSticker, ELocalMateriayType.创意_图片链接.GetAttachBinderData());

            CopyManager.CopyMateriay(GetSelectedKeys, Convert, selecteCount, BSEMSeniorImgLink.mCopyColumn,
                                     ELocalMateriayType.创意_图片链接, CopyCutPasteType.Cut, BSEMSeniorImgLink.Copy);
        }
        /// <summary>
        /// 词&链编辑组件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BathWordEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var selecteCount = GetSelecteCount();
                if (selecteCount == 0)
                {
                    AdverHelper.ShowWarning(CommonLanguage.GetString(LocalKeys.LKMsg_SelectIdea), Prilarix.HuiChuan.Client.Properties.Resources.LKHuiChuan_Hint);
                    return;
                }

                // Maps each word-edit mode to the business method that applies it. The module
                // picks the action by the mode the user chose.
                Dictionary<EWordEditType, Action<Progress, long, List<long>, object>> dic = new Dictionary<EWordEditType, Action<Progress, long, List<long>, object>>
                {
                    [EWordEditType.EditorAll] = BSEMSeniorImgLink.WordEditCommon,
                    [EWordEditType.Replace] = BSEMSeniorImgLink.WordEditReplace,
                    [EWordEditType.AddFoot] = BSEMSeniorImgLink.WordEditInsert,
                    [EWordEditType.Deleted] = BSEMSeniorImgLink.WordEditDelete,
                };
                TrackingManager.ClickAsync(ETrackCode.操作行为, 1010000, CommonLanguage.BathGetSet, "全词替换" + ELocalMateriayType.创意_图片链接.GetAttachBinderData());
                // The previous WordEdit settings are passed in to seed the dialog. After each
                // applied edit the module calls RefreshDataAndFreshAuditStatus.
                var control = new ModuleWordEdit(ELocalMateriayType.创意_图片链接, selecteCount, GetDicSelectedKeys, dic, RefreshDataAndFreshAuditStatus, WordEdit);
                ShellWindow.PopupShowDialog(CommonLanguage.GetString(LocalKeys.LKBatchEdit_WordSet), control, Window.GetWindow(this));
                if (control.Result.Data != null)
                {
                    WordEdit = control.Result.Data;
                }
            }
            catch (Exception ex)
            {
                EnvDebug.LogException("全词编辑", ex);
            }
        }
        /// <summary>
        /// URL编辑组件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BatchURLEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var selecteCount = GetSelecteCount();
                if (selecteCount == 0)
                {
                    AdverHelper.ShowWarning(CommonLanguage.GetString(LocalKeys.LKMsg_SelectIdea), Prilarix.HuiChuan.Client.Properties.Resources.LKHuiChuan_Hint);
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.操作行为, 1010000, CommonLanguage.BathGetSet, "全链替换" + ELocalMateriayType.创意_图片链接.GetAttachBinderData());
                // Same pattern as the word edit, with the single BSEMSeniorImgLink.UrlEdit action
                // and the saved URLmodel.
                var control = new ModuleURLEdit(ELocalMateriayType.创意_图片链接, selecteCount, GetDicSelectedKeys, BSEMSeniorImgLink.UrlEdit, RefreshDataAndFreshAuditStatus, URLmodel);
                ShellWindow.PopupShowDialog(CommonLanguage.GetString(LocalKeys.LKGetSet_FullLink), control, Window.GetWindow(this));
                if (control.Result.Data != null)
                {
                    URLmodel = control.Result.Data;
                }
            }
            catch (Exception ex)
            {
                EnvDebug.LogException("全链编辑", ex);
            }
        }
        /// <summary>
        /// 参数添加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ParamAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Requires user rights. Parameters are added only when the parameter dialog
                // returns true, using its Result.Data. The grid is then redrawn, in addition to
                // the refresh callback handed to EditManager.
                if (!UserColumnHelper.CheckUserRight())
                {
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.操作行为, 1012000, "添加跟踪参数", ELocalMateriayType.创意_图片链接.GetAttachBinderData() ?? "");
                var title = CommonLanguage.AddTrackParam;
                var control = new ModuleUrlParam();
                if (ShellWindow.PopupShowDialog(title, control, Window.GetWindow(this)))
                {
                    EditManager.AddPara(GetSelecteCount(), GetDicSelectedKeys, RefreshDataAndFreshAuditStatus, control.Result.Data, BSEMSeniorImgLink.AddPara);
                    TrackingManager.ClickAsync(ETrackCode.操作行为, 1012002, "添加跟踪参数添加成功", ELocalMateriayType.创意_图片链接.GetAttachBinderData() ?? "");
                    FreshControl();
                }
            }
            catch (Exception ex)
            {
                EnvDebug.LogException("添加跟踪参数", ex);
            }
        }

        /// <summary>
        /// 参数删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ParamDelete_Click(object sender, RoutedEventArgs e)
        {
            // Runs without a rights check, a selection check or a dialog. EditManager.DeletePara
            // receives the count and the selection delegate. The second tracking call reuses the
            // add-success event code and text.
            TrackingManager.ClickAsync(ETrackCode.操作行为, 1012001, "删除跟踪参数", ELocalMateriayType.创意_图片链接.GetAttachBinderData() ?? "");
            EditManager.DeletePara(GetSelecteCount(), GetDicSelectedKeys, RefreshDataAndFreshAuditStatus, BSEMSeniorImgLink.DeletePara);
            TrackingManager.ClickAsync(ETrackCode.操作行为, 1012002, "添加跟踪参数添加成功", ELocalMateriayType.创意_图片链接.GetAttachBinderData() ?? "");
        }

        /// <summary>
        /// Asks the grid to reload its rows, which runs GetSearchIndex and LoadData again.
        /// </summary>
        public override void RefreshData()
        {
            JwDataGrid_Content.ToRefreshData();
        }
        /// <summary>
        /// 刷新数据有可能会改变状态
        /// </summary>
        /// <returns></returns>
        private void RefreshDataAndFreshAuditStatus()
        {
            // Used as the completion callback for edits. The grid is redrawn first, and then
            // AutoEdit reloads from the current selection, so the panel shows the values after the
            // edit.
            FreshControl();
            this.AutoEdit.LoadData(JwDataGrid_Content.GetSelectedKeysList());
        }

        private void FreshControl()
        {
            JwDataGrid_Content.FreshChontrol();
        }
        #endregion

        #region "条件查询"
        /// <summary>
        /// Builds one SearchIndex per selected tree item, targeting that item's account database.
        /// Plan ids give an IN-style filter on IdeaList.PlanId, and group ids are either that
        /// filter or ORed onto it. The grid condition is copied when it is the only filter, so the
        /// shared condition is not mutated, and otherwise ANDed on. Example: account 12 with plan
        /// ids [3, 4] and group ids [9] gives the plan filter ORed with the group filter and then
        /// ANDed with the grid filter. Errors are logged and yield null.
        /// </summary>
        private SearchIndex[] LoadToLocalDB(List<MLeftTreeFilter> SelectTreeItems, ExGridDataCondition conditon)
        {
            try
            {

                List<SearchIndex> aList = new List<SearchIndex>();
                foreach (var vItem in SelectTreeItems)
                {
                    var index = new SearchIndex();

                    index.Index = DBKeyHelper.GetDBIndex(vItem.accId);
                    if (vItem.Ids != null && vItem.Ids.Count > 0)
                    {
                        index.Where = IdeaList.PlanId == vItem.Ids.ToArray();

                    }
                    if (vItem.FirstLevelIds != null && vItem.FirstLevelIds.Count > 0)
                    {
                        if (index.Where == null)
                            index.Where = IdeaList.GroupId == vItem.FirstLevelIds.ToArray();
                        else
                            index.Where.Or(IdeaList.GroupId == vItem.FirstLevelIds.ToArray());

                    }
                    if (conditon != null && conditon.Where != null)
                    {
                        if (index.Where == null)
                            index.Where = conditon.Where.Copy();
                        else
                            index.Where.And(conditon.Where);

                    }

                    aList.Add(index);
                    // Registers the statistics table for this database index, so the left join in
                    // GetCommand can be served for it.
                    DBKeyHelper.ReportStatis(IdeaReportStatis, index.Index);
                }
                // The grid's sort is copied into Cache, so GetIndexs returns items in that order.
                Cache.Sort = conditon.Sort;
                return aList.ToArray();

            }
            catch (Exception ex)
            {
                EnvDebug.LogException(CommonLanguage.GetString(LocalKeys.LKLog_OperatorData_Error), ex);
                return null;
            }
        }
        private SearchIndex[] GetSearchIndex(ExGridDataCondition a)
        {
            return LoadToLocalDB(SelectTreeItems, a);
        }
        private IJwDataGridItem[] LoadData(ExGridDataCondition a)
        {
            // The indexes are rebuilt here rather than reused from GetSearchIndex, so both calls
            // reflect the current SelectTreeItems.
            IJwDataGridItem[] aForDataGrids = Cache.GetIndexs<SEMSeniorImgLinkItem>(LoadToLocalDB(SelectTreeItems, a));

            return aForDataGrids;
        }
        #endregion
        #region "条件查询组件相关"
        /// <summary>
        /// 初始化高级查询
        /// </summary>
        private void IniAdvSearch()
        {
            // Reads the saved templates for this Path, user and database on a pool thread.
            // ItemsSource is assigned through BeginInvoke, because the combo must be touched on
            // the dispatcher.
            ThreadPoolHelper.Work(() =>
            {
                var templates = AdvSearchManager.GetSearchTemplates(Path, Prilarix.Data.V3.Ellanix.DataCache.UserId, DataBase);
                InvokeHelper.BeginInvoke(() =>
                {
                    this.JwComboBoxSearch_AdvSearch.ItemsSource = templates;
                }, this, true, DispatcherPriority.Normal);

            }, "");
        }

        /// <summary>
        /// 显影表格筛选
        /// </summary>
        /// <param name="sender"></param>
        private void JwDataGrid_Content_SelectedKeysChanged(List<string> ids)
        {
            // Each change of grid selection reloads the AutoEdit panel with the selected ids.
            AutoEdit.LoadData(ids);

        }

        #region Tracking

        private void Jw_DataGrid_V3_TrackingTextSearchEvent(object o)
        {
            TrackingManager.ClickAsync(ETrackCode.搜索, 2001001, "点击搜索有效数据", "");
        }

        private void Jw_DataGrid_V3_TrackingSortChangedEvent(object o)
        {
            string columnName = string.Empty;
            // The sort event's payload is expected to be a JwDataGridColumnSort. Any other payload
            // logs the event with an empty column name.
            var info = o as JwDataGridColumnSort;
            if (info != null)
            {
                columnName = info.ColumnSortName;
            }
            TrackingManager.ClickAsync(ETrackCode.搜索, 2003001, "排序" + columnName + "有效数据", "");
        }

        private void Jw_DataGrid_V3_TrackingFilterEvent(object o)
        {
            // Filter events are tracked only when the payload is an ExGridDataColumn. Any other
            // payload is ignored.
            var item = o as ExGridDataColumn;
            if (item != null)
            {
                TrackingManager.ClickAsync(ETrackCode.搜索, 2002001, "筛选" + item.ColumnName + "有效数据", "");
            }
        }

        #endregion
        #endregion

        #region "高级查询"
        private void AdvSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem Template = null;
            // The clicked item's Border carries its template in Tag. Clicks on anything else, or a
            // template whose conditions yield no clauses, change nothing.
            var border = sender as Border;
            if (border != null)
            {
                Template = border.Tag as MAdvSearchTemplateItem;
            }
            if (Template == null)
                return;
            var where = GetAdvSearchWhere(Template.Conditions);
            if (where.WhereCount <= 0)
                return;
            JwDataGrid_Content.SetFilterCustomWhere(Path, Template.TemplateName, where);
        }

        /// <summary>
        /// 获取一个搜索条件
        /// </summary>
        /// <param name="conditions"></param>
        /// <returns></returns>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            // ANDs together the clauses of every condition that produces at least one where entry.
            // Conditions yielding an empty clause are skipped, and a null or empty list gives an
            // empty builder. Example: three conditions, one of which filters nothing, give two
            // ANDed clauses.
            var builder = new WhereBuilder();
            if (conditions == null || conditions.Count <= 0)
                return builder;

            foreach (var condition in conditions)
            {
                var where = AdvSearchManager.FilterValue(condition.Column, condition.Filter);
                if (where.WhereCount > 0)
                    builder.And(where);
            }

            return builder;
        }

        /// <summary>
        /// 编辑保存条件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AdvSearch_ButtonEditClick(object sender, RoutedEventArgs e)
        {
            try
            {
                Button item = sender as Button;
                MAdvSearchTemplateItem Template = null;
                if (item != null)
                {
                    Template = item.Tag as MAdvSearchTemplateItem;
                }
                if (Template == null)
                    return;
                // The edit dialog gets the current shared search columns and the template being
                // edited. UploadAdvSearch runs when it closes.
                ModuleAdvSearch mAdvSearch = new ModuleAdvSearch();
                mAdvSearch.IniAdvSearch(Path, mListSearchColumn, UploadAdvSearch, Template);
                ShellWindow.PopupShowDialog(CommonLanguage.GetString(LocalKeys.LKHuiChuan_SearchCriteria), mAdvSearch, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                EnvDebug.LogException($"{Path + Path}", ex);
            }
        }

        private void AdvSearch_ButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            try
            {
                Button item = sender as Button;
                MAdvSearchTemplateItem Template = null;
                if (item != null)
                {
                    Template = item.Tag as MAdvSearchTemplateItem;
                }
                if (Template == null)
                    return;
                // Deleting only goes ahead when the message box returns OK.
                if (JwMessageBox.Show($"是否删除 {Template.TemplateName} 条件?", Prilarix.HuiChuan.Client.Properties.Resources.LKHuiChuan_Hint, JwMessageBoxButton.OkCancel) == MessageBoxResult.OK)
                {
                    // Templates are re-read from storage and the one with the same UUID is
                    // removed, so the combo's in-memory item is never edited directly. The
                    // remaining list is saved and the combo reloaded.
                    var templates = AdvSearchManager.GetSearchTemplates(Path, Prilarix.Data.V3.Ellanix.DataCache.UserId, DataBase);

                    MAdvSearchTemplateItem delete = null;
                    foreach (var t in templates)
                    {
                        if (Template.UUID == t.UUID)
                        {
                            delete = t;
                            break;
                        }
                    }

                    if (delete != null)
                        templates.Remove(delete);

                    AdvSearchManager.SaveTemplates(Path, Prilarix.Data.V3.Ellanix.DataCache.UserId, templates);

                    IniAdvSearch();
                }
            }
            catch (Exception ex)
            {
                EnvDebug.LogException($"{Path + Path}", ex);
            }
        }

        private void AdvSearch_ButtonAddClick(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch mAdvSearch = new ModuleAdvSearch();
                // A null template opens the dialog to create a new condition set.
                mAdvSearch.IniAdvSearch(Path, mListSearchColumn, UploadAdvSearch, null);
                ShellWindow.PopupShowDialog(CommonLanguage.GetString(LocalKeys.LKHuiChuan_SearchCriteria), mAdvSearch, Window.GetWindow(this));

            }
            catch (Exception ex)
            {
                EnvDebug.LogException($"{Path + CommonLanguage.GetString(LocalKeys.LKHuiChuan_SearchCriteria)}", ex);
            }
        }

        /// <summary>
        /// 高级搜索窗口关闭后的回调函数
        /// </summary>    
        /// <param name="v"></param>
        private void UploadAdvSearch(MAdvSearchTemplateItem v)
        {
            // The combo reloads even when the dialog returns null, so saved changes appear after a
            // cancel too. Only a non-null template is applied. The grid then refreshes, whether or
            // not the condition yields any clause.
            IniAdvSearch();

            if (v == null)
                return;

            var where = GetAdvSearchWhere(v.Conditions);

            JwDataGrid_Content.SetFilterCustomWhere(Path, v.TemplateName, where);

            RefreshData();
        }
        #endregion

        #region "查询组件相关代码"
        /// <summary>
        /// 过滤计划
        /// </summary>
        /// <param name="item"></param>
        internal void ClickFilter(KeyValueItem item)
        {
            try
            {
                // Tag carries the plan id, and zero, negative or unparseable tags are ignored. Key
                // is the filter text shown to the user. The filter key joins Path and the plan
                // entry of JwFilterTextSource with "-".
                var tagId = MyConvert.ToLong(item.Tag, 0);
                if (tagId <= 0)
                    return;
                var filterWhere = item.Key;
                var filterWhereBuilder = new WhereBuilder();
                filterWhereBuilder.And(PlanList.PlanId == tagId);
                JwDataGrid_Content.SetFilterAttach(Path + "-" + JwFilterTextSource.推广计划, CommonLanguage.PlanText, filterWhere, filterWhereBuilder);
            }
            catch (Exception ex)
            {

                EnvDebug.LogException(CommonLanguage.GetString(LocalKeys.LKLog_OperatorFilter_Error), ex);
            }

        }
        #endregion
        #region Autoedit
        /// <summary>
        /// Lazily built map from AutoEdit control paths to editor columns. ChangedEvent and
        /// SetEditValue build it on first use, while DicValueChanged returns early if it is still
        /// null.
        /// </summary>
        private Dictionary<string, SqlColumn> dicAutoEdit;
        /// <summary>
        /// msg must be "dbId_ideaId". Example: "5_1001" reads idea 1001 from the database for index
        /// 5. Anything that does not split into exactly two parts is ignored. When exactly one row
        /// comes back, its values fill the panel in dicAutoEdit.Values order, and its repeat tag
        /// and local status set the error display. Any other row count clears the panel.
        /// </summary>
        private void AutoEdit_SetEditValue(string msg)
        {
            try
            {
                if (dicAutoEdit == null)
                    IniDicAutoEdit();
                var columns = dicAutoEdit.Values.ToList();
                // The repeat tag and local status are added only to the query, not to dicAutoEdit,
                // so they feed SetError and never become panel content.
                columns.Add((SqlColumn)SEMSeniorImgLinkEditor.RepeatTag);
                columns.Add((SqlColumn)SEMSeniorImgLinkEditor.LocalStatus);
                var cmt = SEMSeniorImgLinkEditor.Select(columns.ToArray());
                var pra = msg.Split(new[] { '_' });
                if (pra == null || pra.Length != 2)
                {
                    return;
                }    
                long dbId = MyConvert.ToLong(pra[0], 0);
                long IdeaId = MyConvert.ToLong(pra[1], 0);
                cmt.WhereBuilder = SEMSeniorImgLinkEditor.IdeaId == IdeaId;
                var reader = cmt.ExecuteDataReader(DBKeyHelper.GetDBIndex(dbId));
                if (reader.Read().Count() == 1)
                {
                    var dr = reader.Read().First();
                    List<string> lstContent = new List<string>();
                    foreach (var item in dicAutoEdit.Values)
                    {
                        // The State column is stored as a number and shown by its EIdeaStatus
                        // description. A null value becomes the empty-value text.
                        if (item.Column.Name.Equals(SEMSeniorImgLinkEditor.State.Name))
                        {
                            object obj1 = dr[item.Column];
                            lstContent.Add(obj1 == null ? CommonLanguage.GetString(LocalKeys.LKTable_EmptyValue) : ((EIdeaStatus)MyConvert.ToInt(obj1, 0)).ToDesc());
                        }
                        else
                        {
                            lstContent.Add((string)dr[item.Column]);
                           
                        }
                    }
                    this.AutoEdit.SetContent(lstContent);
                    // The casts require the repeat tag to be a long or null and the local status a
                    // string or null. Otherwise the catch logs an AutoEdit error.
                    this.AutoEdit.SetError((long?)dr[SEMSeniorImgLinkEditor.RepeatTag], (string)dr[SEMSeniorImgLinkEditor.LocalStatus]);
                }
                else
                {
                    this.AutoEdit.SetClear();
                }
            }
            catch (Exception ex)
            {
                EnvDebug.LogException(CommonLanguage.GetString(LocalKeys.LKLog_AutiEdit_Error), ex);
            }
        }

        /// <summary> 
        /// 给自动编辑赋值
        /// </summary>
        /// <param name="path"></param>
        /// <param name="aDicColumnValue"></param>
        private void AutoEdit_DicValueChanged(string path, Dictionary<long, string> aDicColumnValue)
        {
            // Applies per-row values from the panel. path is reduced to a column name by
            // ControlHelper.GetName, and paths without a mapped column are logged and ignored.
            // EditManager receives the selection delegates and UpdataEditor, and applies the
            // values.
            try
            {
                if (dicAutoEdit == null || aDicColumnValue == null || aDicColumnValue.Count == 0 || string.IsNullOrEmpty(path))
                {
                    return;
                }
                var name = ControlHelper.GetName(path);
                SqlColumn type;
                if (!dicAutoEdit.TryGetValue(name, out type))
                {
                    EnvDebug.LogError("无法找到名称为：" + name + " 的列");
                    return;
                }
                EditManager.EditBatchMethod(type.Column, aDicColumnValue,
                                    GetSelecteCount, GetAllSelectedIndex, RefreshDataAndFreshAuditStatus, BSEMSeniorImgLink.UpdataEditor,
                                    JwDataGrid_Content.GetSelectedKeys);
            }
            catch (Exception ex)
            {
                EnvDebug.LogException(CommonLanguage.GetString(LocalKeys.LKLog_AutiEdit_Error), ex);
            }

        }


        /// <summary>
        /// Applies one value to the selection. Events with IsChanged false are ignored. An empty
        /// value is ignored when more than one row is selected. Example: with three rows selected,
        /// clearing a field changes nothing, while with one row it clears that row's value.
        /// </summary>
        private void AutoEdit_ChangedEvent(string arg2, JwReturnData aValue)
        {
            try
            {
                if (dicAutoEdit == null)
                {
                    IniDicAutoEdit();
                }
                if (!aValue.IsChanged)
                {
                    return;
                }
                if (string.IsNullOrEmpty(aValue.Value) && GetSelecteCount() > 1)
                {
                    return;
                }
                var name = ControlHelper.GetName(arg2);
                SqlColumn type;
                if (!dicAutoEdit.TryGetValue(name, out type))
                {
                    EnvDebug.LogError("无法找到名称为：" + name + " 的列");
                    return;
                }
                EditManager.EditorMethod(type.Column, aValue.Value,
                                        GetSelecteCount, GetAllSelectedIndex, RefreshDataAndFreshAuditStatus, BSEMSeniorImgLink.UpdataEditor,
                                        JwDataGrid_Content.GetSelectedKeys);

            }
            catch (Exception ex)
            {
                EnvDebug.LogException(CommonLanguage.GetString(LocalKeys.LKLog_AutiEdit_Error), ex);
            }


        }

        /// <summary>
        /// Keeps only the control paths whose text exactly equals an editor column's Name. Paths
        /// without such a column are left out, so later events for them log the missing-column
        /// error.
        /// </summary>
        private void IniDicAutoEdit()
        {
            try
            {

                var listColumn = this.AutoEdit.GetListControlPath();
                dicAutoEdit = new Dictionary<string, SqlColumn>();

                var list = SEMSeniorImgLinkEditor.GetColumns().ToList();
                foreach (var item in listColumn)
                {
                    var column = list.Find(a => a.Name.Equals(item));
                    if (column is not null)
                        dicAutoEdit[item] = (SqlColumn)column;
                }

            }
            catch (Exception ex)
            {

                EnvDebug.LogException(CommonLanguage.GetString(LocalKeys.LKLog_AutiEdit_Error), ex);
            }
        }
        #endregion
    }
}
