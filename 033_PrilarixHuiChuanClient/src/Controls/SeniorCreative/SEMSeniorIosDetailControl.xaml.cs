/*
 * Shows SEM iOS detail records in a data grid and runs the editing, copy, delete, upload and
 * search actions on the rows a user selects. The constructor builds a SearchCache from a base
 * query that joins the editor table to its idea, plan, group and account rows; InitGridColoumn
 * must run afterwards, because it hands that cache and the columns built by GetColumns to the
 * grid. Toolbar buttons and hotkeys turn the selected grid keys into account-to-idea-id maps and
 * pass them, with BSEMSeniorIosDetail operations, to the shared manager helpers, which then
 * refresh the grid. The AutoEdit side panel reloads on each selection change, reads one row
 * through AutoEdit_SetEditValue, and writes edits back through miscColumns, which maps panel tags
 * to editor columns and is built on first use. Advanced search templates load on the thread pool
 * and are applied to the grid as custom where clauses.
 */
using EIdeaStatus = Prilarix.HuiChuan.Common.EIdeaStatus;
using EShowMode = Prilarix.HuiChuan.Common.EShowMode;
using Prilarix.LanmeNia;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
using Prilarix.ExControl.Models;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls.CommandManager;
using System.Windows.Input;
using Prilarix.HuiChuan.Client.Controls.SeniorEditor;
using Prilarix.Control;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Client.Controls.Upload;
using System.Windows.Controls.Primitives;
using System.Data.Common;
using QuaveNor;
using QuaveNor.Ellanix;
using Prilarix.HuiChuan.Client.Controls.Modules;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using InvokeHelper = Prilarix.Control.InvokeHelper;
using Logger = Prilarix.HuiChuan.Client.LogManager;
using MLeftTreeFilter = Prilarix.HuiChuan.Model.MLeftTreeFilter;
using LocalMateriayType = Prilarix.HuiChuan.Model.ELocalMateriayType;

namespace Prilarix.HuiChuan.Client.Controls.SeniorCreative
{
    using HuiChuan = global::Prilarix.Data.V3.HuiChuan;

    /// <summary>
    /// SEMSeniorIosDetailControl.xaml 的交互逻辑
    /// </summary>
    public partial class SEMSeniorIosDetailControl : MainControlContent
    {
        #region 内容管理界面
        /// <summary>
        /// Builds the column set and gives it to the grid with the cache created in the
        /// constructor, so it must not run before construction finishes. The initial sort is on the
        /// editor tag column, descending. Any exception is only logged, which leaves the grid
        /// without columns.
        /// </summary>
        public void InitGridColoumn()
        {
            try
            {
                int selectIndex;
                // selectIndex comes back as the number of leading columns that stay fixed, counted
                // by GetColumns.
                List<ExGridDataColumn> _dataGridColumnList = GetColumns(out selectIndex);
                // Sorting on EditorTag descending is the default order the grid starts with until
                // the user picks another column.
                ExGridDataSort _gridDataSort = new ExGridDataSort(HuiChuan.SEMSeniorIosDetailEditor.EditorTag, System.ComponentModel.ListSortDirection.Descending);
                // The three numeric arguments are passed through as they stand; their meaning
                // belongs to InitDataGrid.
                JwDataGrid_SEMSeniorIosDetail.InitDataGrid(_searchCache, _dataGridColumnList, _gridDataSort, selectIndex, 120, 50, 2000);
            }
            catch (Exception ex)
            {
                // Errors are logged with a localized message, and the grid keeps whatever state it
                // had before the call.
                Logger.Error(Lan.Get(43937), ex);
            }
        }

        /// <summary>
        /// Config keys handed to ColumnConfigHelper.GetColumnConfig; the first key,
        /// SEMSeniorIosDetail, is also the key JwDataGrid_ColumnHeaderChanged saves the user's
        /// layout under, so the two must stay the same for saved widths and order to be read back.
        /// </summary>
        private static readonly List<ColumnConfigEnum> ConfigColumns = new List<ColumnConfigEnum>()
            {
                ColumnConfigEnum.SEMSeniorIosDetail,
                ColumnConfigEnum.编辑标签,
                ColumnConfigEnum.创意ID,
                ColumnConfigEnum.公共表修改时间,
                ColumnConfigEnum.状态,
                ColumnConfigEnum.启动状态描述,
                ColumnConfigEnum.主推省份,
                ColumnConfigEnum.主推城市
            };

        /// <summary>
        /// Builds the visible columns in three steps: LocalStatus at position 0, EditorTag at
        /// position 1, then each configured column in the stored order. The static
        /// SearchColumnTypes list is replaced on every call, so advanced search only sees the
        /// columns from the latest build. Configured names that are not keys of
        /// BSEMSeniorIosDetail.DisplayColumn are skipped without a log entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<ExGridDataColumn> GetColumns(out int aSelectIndex)
        {
            int selectIndex = 0;
            // 数据库中的列配置集合
            List<ExColumnConfigModel> listExColumnCinfig =
                ColumnConfigHelper.GetColumnConfig(ConfigColumns, out selectIndex);

            // 在界面中显示的列集合
            List<ExGridDataColumn> ListExGridColumn = new List<ExGridDataColumn>();
            // Reset before filling, so calling this again (for example from InitGridColoumnExport)
            // never leaves duplicates in the search list.
            SearchColumnTypes = new List<MSearchColumnType>();
            ExGridDataColumn _exGridColumn = null; MSearchColumnType mSearchColumnType = null;
            // The search type produced for LocalStatus and for EditorTag is overwritten by the
            // next call and never added, so neither column is offered in advanced search through
            // this path.
            GetGridDataColumn(HuiChuan.SEMSeniorIosDetailEditor.LocalStatus, out _exGridColumn, out mSearchColumnType);
            if (_exGridColumn != null)
            {
                // Inserting at 0 on the empty list puts LocalStatus first.
                ListExGridColumn.Insert(0, _exGridColumn);
            }
            GetGridDataColumn(HuiChuan.SEMSeniorIosDetailEditor.EditorTag, out _exGridColumn, out mSearchColumnType);
            if (_exGridColumn != null)
            {
                // Inserting at index 1 needs the LocalStatus column to be at index 0 already; with
                // an empty list an index of 1 is out of range for List.Insert.
                ListExGridColumn.Insert(1, _exGridColumn);
            }
            // 固定前三列
            aSelectIndex = 3;
            foreach (ExColumnConfigModel _exColumnConfig in listExColumnCinfig)
            {
                SqlColumn _sqlColumn;
                // DisplayColumn is looked up with the lowercased config name, so its keys must be
                // lowercase to match.
                if (BSEMSeniorIosDetail.DisplayColumn.TryGetValue(_exColumnConfig.ColumnName.ToLower(),
                    out _sqlColumn))
                {
                    // The same mapping method is used for the configured columns, so each one gets
                    // the filter and template its name selects.
                    GetGridDataColumn(_sqlColumn, out _exGridColumn, out mSearchColumnType);
                    if (_exGridColumn != null)
                    {
                        // The stored width overrides any width the column mapping chose, so
                        // user-resized widths survive a rebuild.
                        _exGridColumn.Width = _exColumnConfig.Width;
                        ListExGridColumn.Add(_exGridColumn);
                    }
                    // Only columns whose mapping produced a search type reach advanced search;
                    // template-only columns such as URL columns do not.
                    if (mSearchColumnType != null)
                    {
                        SearchColumnTypes.Add(mSearchColumnType);
                    }

                    // A fixed column is counted whenever its name was found in DisplayColumn, even
                    // if its grid column came back null.
                    if (_exColumnConfig.IsFixed)
                    {
                        aSelectIndex++;
                    }
                }
            }

            // The order of this list is the display order: the two leading columns, then the
            // configured ones.
            return ListExGridColumn;
        }


        /// <summary>
        /// 高级搜索信息列设置
        /// </summary>
        private static List<MSearchColumnType> SearchColumnTypes = new List<MSearchColumnType>();

        /// <summary>
        /// Chooses, by the column's lowercased name, the grid column with its filter and, where one
        /// exists, the advanced-search type. Template columns read their cell template from this
        /// control's XAML Resources; the key must exist there as a DataGridTemplateColumn,
        /// otherwise the cast or the CellTemplate access throws and the catch returns both outputs
        /// as null, which callers treat as "skip this column".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GetGridDataColumn(SqlColumn aSqlColumn, out ExGridDataColumn aExGridDataColumn, out MSearchColumnType mSearchColumnType)
        {
            try
            {
                // Both outputs start as null so every case that sets only the grid column leaves
                // the search type null and out of advanced search.
                aExGridDataColumn = null;
                mSearchColumnType = null;
                string temp_name = aSqlColumn.Name.ToLower();
                switch (temp_name)
                {
                    // Uses a custom filter whose where clause comes from GetWhereBuilder, so
                    // choosing a value in this column's filter filters on LocalStatus emptiness
                    // rather than on the column itself.
                    case "repeattag":
                        {
                            DataTemplate _tempalte = null;
                            // The template is read inside InvokeHelper.Invoke and captured in the
                            // local before the column is built from it.
                            InvokeHelper.Invoke(delegate ()
                            {
                                _tempalte = ((DataGridTemplateColumn)Resources["select"]).CellTemplate;
                            });
                            aExGridDataColumn = new ExGridDataColumn(aSqlColumn.Name,
                                aSqlColumn, _tempalte, false, true,
                                new ExGridDataFilter(JwDataGridFilterType.Custom, CommonFilterHelper.ErrorFilter, GetWhereBuilder), null, 30);
                        }
                        break;
                    // Gets the "json" cell template and a tag filter from CommonFilterHelper; it
                    // has no search type, so it is grid-only.
                    case "editortag":
                        {
                            DataTemplate _tempalte = null;
                            InvokeHelper.Invoke(delegate ()
                            {
                                _tempalte = ((DataGridTemplateColumn)Resources["json"]).CellTemplate;
                            });
                            aExGridDataColumn = new ExGridDataColumn(aSqlColumn.Name,
                                aSqlColumn, _tempalte, false, true,
                                new ExGridDataFilter(JwDataGridFilterType.Custom, CommonFilterHelper.TagFilter), null, 30);
                        }
                        break;
                    // Identifier and app text columns share one setup: a text filter in the grid
                    // and a text condition in advanced search.
                    case "accountid":
                    case "appid":
                    case "appname":
                    case "apppic":
                    case "ideaid":
                    case "planid":
                    case "unitid":
                        {
                            aExGridDataColumn = new ExGridDataColumn(aSqlColumn, false, true, new ExGridDataFilterText(),
                                null);
                            mSearchColumnType = new MSearchColumnType(aSqlColumn, FilterEnum.Text);
                        }
                        break;
                    // The same IdeaStatus enum list feeds both the grid filter and advanced
                    // search, so both show the same choices.
                    case "realtimestatus":
                        {
                            aExGridDataColumn = new ExGridDataColumn(aSqlColumn, false, true, new ExGridDataFilterEnum(EnumFilterManager.IdeaStatus()),
                                null);
                            mSearchColumnType = new MSearchColumnType(aSqlColumn, FilterEnum.Enum, EnumFilterManager.IdeaStatus());
                        }
                        break;
                    // Same text filter as the identifier group; only the second constructor flag
                    // differs, passed as it stands.
                    case "archived":
                        {
                            aExGridDataColumn = new ExGridDataColumn(aSqlColumn, true, true, new ExGridDataFilterText(),
                                null);
                            mSearchColumnType = new MSearchColumnType(aSqlColumn, FilterEnum.Text);
                        }
                        break;
                    // Text filter plus a JSON cell template type; the break sits inside the braces
                    // but ends the case in the same way.
                    case "localstatus":
                        {
                            aExGridDataColumn = new ExGridDataColumn(aSqlColumn, true, true, new ExGridDataFilterText(),
                                null, null, null, null, ExTemplateType.Json);
                            mSearchColumnType = new MSearchColumnType(aSqlColumn, FilterEnum.Text);
                            break;
                        }
                    // The two choices carry the values 1 and 2, which must match the numbers
                    // stored in the match type column; export turns the same numbers into text
                    // through EShowMode.
                    case "matchtype":
                        {
                            var matchtypeFilter = new List<MEnumFilterItem>();
                            matchtypeFilter.Add(new MEnumFilterItem
                            {
                                Text = "精确匹配",
                                Value = 1
                            });
                            matchtypeFilter.Add(new MEnumFilterItem
                            {
                                Text = "多词组合匹配",
                                Value = 2
                            });
                            // One list object is shared by the grid filter and the search type, so
                            // a change to it affects both.
                            aExGridDataColumn = new ExGridDataColumn(aSqlColumn, false, true, new ExGridDataFilter(JwDataGridFilterType.Custom, matchtypeFilter),
                                null);
                            mSearchColumnType = new MSearchColumnType(aSqlColumn, FilterEnum.Enum, matchtypeFilter);
                        }
                        break;
                    // The Pause enum list from EnumFilterManager gives both the grid and advanced
                    // search their options.
                    case "updatestate":
                        {
                            aExGridDataColumn = new ExGridDataColumn(aSqlColumn, false, true, new ExGridDataFilterEnum(EnumFilterManager.Pause),
                                null);
                            mSearchColumnType = new MSearchColumnType(aSqlColumn, FilterEnum.Enum, EnumFilterManager.Pause);
                        }
                        break;
                    // URL-style columns get the "url" template only, with no filter and no search
                    // type, so they cannot be searched through advanced search.
                    case "lwurl":
                        {
                            DataTemplate _dataTemplate = null;
                            InvokeHelper.Invoke(delegate ()
                            {
                                _dataTemplate = ((DataGridTemplateColumn)Resources["url"]).CellTemplate;
                            }, this);
                            aExGridDataColumn = new ExGridDataColumn(aSqlColumn, _dataTemplate, false, true, null);
                        }
                        break;
                    // Uses the "Para" template for the plan parameter column, also without a
                    // filter or search type.
                    case "server.planeditor.paras":
                        {
                            DataTemplate _dataTemplate = null;
                            InvokeHelper.Invoke(delegate ()
                            {
                                _dataTemplate = ((DataGridTemplateColumn)Resources["Para"]).CellTemplate;
                            }, this);
                            aExGridDataColumn = new ExGridDataColumn(aSqlColumn, _dataTemplate, false, true, null);
                        }
                        break;
                    // Same "url" template handling as the other URL columns.
                    case "dest_url":
                        {
                            DataTemplate _dataTemplate = null;
                            InvokeHelper.Invoke(delegate ()
                            {
                                _dataTemplate = ((DataGridTemplateColumn)Resources["url"]).CellTemplate;
                            }, this);
                            aExGridDataColumn = new ExGridDataColumn(aSqlColumn, _dataTemplate, false, true, null);
                        }
                        break;
                    case "src_url":
                        {
                            DataTemplate _dataTemplate = null;
                            InvokeHelper.Invoke(delegate ()
                            {
                                _dataTemplate = ((DataGridTemplateColumn)Resources["url"]).CellTemplate;
                            }, this);
                            aExGridDataColumn = new ExGridDataColumn(aSqlColumn, _dataTemplate, false, true, null);
                        }
                        break;
                    case "server.planeditor.trackurl":
                        {
                            DataTemplate _dataTemplate = null;
                            InvokeHelper.Invoke(delegate ()
                            {
                                _dataTemplate = ((DataGridTemplateColumn)Resources["url"]).CellTemplate;
                            }, this);
                            aExGridDataColumn = new ExGridDataColumn(aSqlColumn, _dataTemplate, false, true, null);
                        }
                        break;
                    case "m_url":
                        {
                            DataTemplate _dataTemplate = null;
                            InvokeHelper.Invoke(delegate ()
                            {
                                _dataTemplate = ((DataGridTemplateColumn)Resources["url"]).CellTemplate;
                            }, this);
                            aExGridDataColumn = new ExGridDataColumn(aSqlColumn, _dataTemplate, false, true, null);
                        }
                        break;
                    case "server.planeditor.transform.downloadstart":
                        {
                            DataTemplate _dataTemplate = null;
                            InvokeHelper.Invoke(delegate ()
                            {
                                _dataTemplate = ((DataGridTemplateColumn)Resources["url"]).CellTemplate;
                            }, this);
                            aExGridDataColumn = new ExGridDataColumn(aSqlColumn, _dataTemplate, false, true, null);
                        }
                        break;
                    // Remaining text-like columns, including nested plan and group state fields,
                    // get a text filter and a text search condition.
                    case "appdownloadurl":
                    case "state":
                    case "realtimequeue":
                    case "attachbinder":
                    case "state.planeditor":
                    case "state.groupeditor":
                    case "server.planeditor.transform.downloadend":
                    case "server.planeditor.transform.installstart":
                    case "server.planeditor.transform.installend":
                    case "server.planeditor.transform.begindownload":
                    case "server.planeditor.transform.downloadfinish":
                    case "server.planeditor.transform.installfinish":
                        {
                            aExGridDataColumn = new ExGridDataColumn(aSqlColumn, false, true, new ExGridDataFilterText(),
                                null);
                            mSearchColumnType = new MSearchColumnType(aSqlColumn, FilterEnum.Text);
                        }
                        break;
                    // Any other column is treated as numeric with a digit filter. Names ending in
                    // _cost, _bid or _cpm get "(元)" appended to the title, and the grid and the
                    // search condition both use that title; a column titled T named x_cost shows
                    // as T(元). The suffix test is case-sensitive on the unlowered name, so X_COST
                    // would not match.
                    default:
                        {
                            // 无格式匹配处理 数值类型
                            string temptitle = aSqlColumn.Title;
                            if (aSqlColumn.Name.EndsWith("_cost"))
                            {
                                temptitle += "(元)";
                            }
                            else if (aSqlColumn.Name.EndsWith("_bid"))
                            {
                                temptitle += "(元)";
                            }
                            else if (aSqlColumn.Name.EndsWith("_cpm"))
                            {
                                temptitle += "(元)";
                            }
                            // temptitle goes to both the grid column and the search type, so the
                            // header and the advanced-search label stay the same.
                            aExGridDataColumn = new ExGridDataColumn(aSqlColumn, temptitle, false, true, new ExGridDataFilterDigit());
                            mSearchColumnType = new MSearchColumnType(aSqlColumn, FilterEnum.Digit, null, temptitle);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Resetting both outputs makes a failed mapping look the same as "no column", so
                // GetColumns skips it instead of adding a half-built entry.
                aExGridDataColumn = null;
                mSearchColumnType = null;
                Logger.Error(Lan.Get(43949), ex);
            }
        }
        #endregion


        #region 控件查询条件

        /// <summary>
        /// Turns the custom filter selection on the repeat tag column into a condition on
        /// LocalStatus. With one value that converts to 0, rows whose LocalStatus is non-empty and
        /// non-null match; with 1, rows where it is empty or null; with two values the two
        /// conditions are OR'd. A single value of 2 or more leaves the builder empty, so no
        /// condition is added. A null FilterItem throws and the catch returns the empty builder.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private WhereBuilder GetWhereBuilder(SqlColumn column, MSearchFilter filter)
        {
            var whereBuilder = new WhereBuilder();
            var statusBuilder = new WhereBuilder();
            var emptyBuilder = new WhereBuilder();
            try
            {
                MSearchFilterItem filterItem = filter.FilterItem;
                // Starting at 0 means a null value list or one with three or more entries falls
                // through to the non-empty LocalStatus condition.
                int? valueIndex = 0;
                if (filterItem.ValueList != null && filterItem.ValueList.Count == 2)
                {
                    // Both halves are built so that the two-value case can OR them into one
                    // condition.
                    statusBuilder = (HuiChuan.SEMSeniorIosDetailEditor.LocalStatus != "" &
                    HuiChuan.SEMSeniorIosDetailEditor.LocalStatus != "") &
                        (HuiChuan.SEMSeniorIosDetailEditor.LocalStatus != (string)null);
                    emptyBuilder = (HuiChuan.SEMSeniorIosDetailEditor.LocalStatus == "" |
                    HuiChuan.SEMSeniorIosDetailEditor.LocalStatus == "") |
                        (HuiChuan.SEMSeniorIosDetailEditor.LocalStatus == (string)null);
                    whereBuilder = statusBuilder | emptyBuilder;
                    // Setting null stops both following branches from replacing the OR'd
                    // condition.
                    valueIndex = null;
                }
                if (filterItem.ValueList != null && filterItem.ValueList.Count == 1)
                {
                    // A single value such as "1" becomes 1 and selects the empty-or-null branch;
                    // MyConvert.ToInt is given 0 as its default.
                    valueIndex = MyConvert.ToInt(filterItem.ValueList[0], 0);
                }
                
                // Replaces whatever the builder held with the non-empty condition.
                if (valueIndex == 0)
                {
                    whereBuilder = (HuiChuan.SEMSeniorIosDetailEditor.LocalStatus != "" &
                    HuiChuan.SEMSeniorIosDetailEditor.LocalStatus != "") &
                        (HuiChuan.SEMSeniorIosDetailEditor.LocalStatus != (string)null);
                }
                // Replaces whatever the builder held with the empty-or-null condition.
                if (valueIndex == 1)
                {
                    whereBuilder = (HuiChuan.SEMSeniorIosDetailEditor.LocalStatus == "" |
                    HuiChuan.SEMSeniorIosDetailEditor.LocalStatus == "") |
                        (HuiChuan.SEMSeniorIosDetailEditor.LocalStatus == (string)null);
                }
                
                return whereBuilder;
            }
            catch (Exception e)
            {
                // On failure the partly built or empty builder is still returned, so the grid gets
                // a usable object rather than null.
                Logger.Error(Lan.Get(29144), e);
                return whereBuilder;
            }
        }

        /// <summary>
        /// InitializeComponent has to run first because the cache and InitCommond use controls
        /// declared in XAML. The SearchCache is built from the joined base query, keyed on the
        /// editor's IdeaId and the account's AccountId, before InitCommond runs; columns are not
        /// set here, so InitGridColoumn must be called later.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SEMSeniorIosDetailControl()
        {
            InitializeComponent();
            // The cache exists before any grid callback is wired, so LoadData and GetSearchIndex
            // can use it from their first call.
            _searchCache = new SearchCache(GetBaseCommand(), HuiChuan.SEMSeniorIosDetailEditor.IdeaId, global::Prilarix.Data.V3.HuiChuan.Account.AccountId);
            InitCommond();
        }

        #region 公共按钮处理

        /// <summary>
        /// Each RoutedCommand below is bound to a key only when HotkeyManager supplies a hotkey for
        /// it.
        /// </summary>
        private RoutedCommand Command_Add = new RoutedCommand();
        private RoutedCommand Command_AddBatch = new RoutedCommand();
        private RoutedCommand Command_DeleteAdd = new RoutedCommand();
        private RoutedCommand Command_Copy = new RoutedCommand();
        private RoutedCommand Command_Cut = new RoutedCommand();
        private RoutedCommand Command_Delete = new RoutedCommand();
        private RoutedCommand Command_Past = new RoutedCommand();
        private RoutedCommand Command_Restore = new RoutedCommand();
        private RoutedCommand Command_SelectAll = new RoutedCommand();

        /// <summary>
        /// Wires every toolbar button, the grid callbacks and events, the advanced-search combo box
        /// and the AutoEdit panel events, then binds configured hotkeys. The template list starts
        /// loading in the background here. Each hotkey block runs only when HotkeyManager returns a
        /// hotkey; otherwise that key binding stays unset and only the button works.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitCommond()
        {
            Button_Add.Click += Button_Add_Click;
            Button_Export.Click += Button_Export_Click;
            Button_Delete.Click += Button_Delete_Click;
            Button_DeleteAdd.Click += Button_DeleteAdd_Click;
            Button_Restore.Click += Button_Restore_Click;
            Button_Copy.Click += Button_Copy_Click;
            Button_Paste.Click += Button_Past_Click;
            Button_Cut.Click += Button_Cut_Click;
            Button_ReplaceWord.Click += Button_ReplaceWord_Click;
            Button_AddKeyWord.Click += Button_AddKeyWord_Click;
            Button_AddBatch.Click += Button_AddBatch_Click;
            Button_UrlEdit.Click += Button_SetTrackUrl_Click;
            Button_RemoveTrackUrl.Click += Button_RemoveTrackUrl_Click;
            JwButtonBoxItem_Upload.Click += JwButtonBoxItem_Upload_Click;

            // The grid pulls its query partitions through GetSearchIndex and its rows through
            // JwDataGrid_LoadData, so both must be set before the grid first loads.
            JwDataGrid_SEMSeniorIosDetail.GetSearchIndex = GetSearchIndex;
            JwDataGrid_SEMSeniorIosDetail.LoadData = JwDataGrid_LoadData;
            JwDataGrid_SEMSeniorIosDetail.SearchWatermark = Lan.Get(44010);
            // The constant is joined to the text, giving "SEMSeniorIosDetailSearch307" as the
            // unique search id.
            JwDataGrid_SEMSeniorIosDetail.SearchUnique = "SEMSeniorIosDetailSearch" + 307;
            // Selection changes feed AutoEdit, keeping the side panel in step with the grid.
            JwDataGrid_SEMSeniorIosDetail.SelectedKeysChanged += JwDataGrid_SearchKeyChanged;
            JwDataGrid_SEMSeniorIosDetail.ColumnHeaderChanged += JwDataGrid_ColumnHeaderChanged;
            JwDataGrid_SEMSeniorIosDetail.TrackingFilterEvent += JwDataGrid_TrackingFilterEvent;
            JwDataGrid_SEMSeniorIosDetail.TrackingSortChangedEvent += JwDataGrid_SEMSeniorIosDetail_TrackingSortChangedEvent;
            JwDataGrid_SEMSeniorIosDetail.TrackingTextSearchEvent += JwDataGrid_SEMSeniorIosDetail_TrackingTextSearchEvent;
            // Template items are shown by their Key property and selected by their Tag property.
            JwComboBoxSearch_AdvSearch.SelectedValuePath = "Tag";
            JwComboBoxSearch_AdvSearch.DisplayMemberPath = "Key";
            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += JwComboBoxSearch_AdvSearch_ItemBorderMouseDown;
            JwComboBoxSearch_AdvSearch.ButtonAddClick += JwComboBox_ButtonAddClick;
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick += JwComboBox_ButtonDeleteClick;
            JwComboBoxSearch_AdvSearch.ButtonEditClick += JwComboBox_ButtonEditClick;
            // Starts the background load of saved templates so the combo box fills without
            // blocking construction.
            FreshColumnSearchList();
            // Tells the panel which material type it edits before any data is loaded into it.
            AutoEdit.SetControl(ELocalMateriayType.SEMSeniorIosDetail);
            AutoEdit.ChangedEvent += AutoEdit_ChangedEvent;
            AutoEdit.DicValueChanged += AutoEdit_DicValueChanged;
            // SetEditValue is the handler that fills the panel from one database row.
            AutoEdit.SetEditValue += AutoEdit_SetEditValue;

            // Loads the panel with no selection; later loads pass the selected grid keys.
            AutoEdit.LoadData(null);

            // The same variable is reused for each lookup, so every block tests only the hotkey it
            // just fetched.
            HotkeyModel hotkey = null;
            hotkey = HotkeyManager.GetHotkey(HotkeyEnum.SelectAll.ToString());
            if (hotkey != null)
            {
                // The RoutedCommand is assigned to the command binding and then copied to the key
                // binding, so both refer to the same command.
                commandSelectAll.Command = Command_SelectAll;
                commandSelectAll.Executed += SelectAllCommand_Executed;
                // Key and modifiers come from the stored hotkey, so users can rebind them without
                // code changes.
                selectAll.Key = hotkey.Key;
                selectAll.Modifiers = hotkey.Modifier;
                selectAll.Command = commandSelectAll.Command;
            }

            hotkey = HotkeyManager.GetHotkey(HotkeyEnum.Add.ToString());
            if (hotkey != null)
            {
                commandAdd.Command = Command_Add;
                commandAdd.Executed += AddCommand_Executed;
                add.Key = hotkey.Key;
                add.Modifiers = hotkey.Modifier;
                add.Command = commandAdd.Command;
            }

            hotkey = HotkeyManager.GetHotkey(HotkeyEnum.AddBatch.ToString());
            if (hotkey != null)
            {
                commandAddBatch.Command = Command_AddBatch;
                commandAddBatch.Executed += AddBatchCommand_Executed;
                addBatch.Key = hotkey.Key;
                addBatch.Modifiers = hotkey.Modifier;
                addBatch.Command = commandAddBatch.Command;
            }

            hotkey = HotkeyManager.GetHotkey(HotkeyEnum.DeleteAdd.ToString());
            if (hotkey != null)
            {
                commandDeleteAdd.Command = Command_DeleteAdd;
                commandDeleteAdd.Executed += DeleteAddCommand_Executed;
                deleteAdd.Key = hotkey.Key;
                deleteAdd.Modifiers = hotkey.Modifier;
                deleteAdd.Command = commandDeleteAdd.Command;
            }

            hotkey = HotkeyManager.GetHotkey(HotkeyEnum.Delete.ToString());
            if (hotkey != null)
            {
                commandDelete.Command = Command_Delete;
                commandDelete.Executed += DeleteCommand_Executed;
                delete.Key = hotkey.Key;
                delete.Modifiers = hotkey.Modifier;
                delete.Command = commandDelete.Command;
            }

            hotkey = HotkeyManager.GetHotkey(HotkeyEnum.Restore.ToString());
            if (hotkey != null)
            {
                commandRestore.Command = Command_Restore;
                commandRestore.Executed += RestoreCommand_Executed;
                restore.Key = hotkey.Key;
                restore.Modifiers = hotkey.Modifier;
                restore.Command = commandRestore.Command;
            }

            hotkey = HotkeyManager.GetHotkey(HotkeyEnum.Copy.ToString());
            if (hotkey != null)
            {
                commandCopy.Command = Command_Copy;
                commandCopy.Executed += CopyCommand_Executed;
                copy.Key = hotkey.Key;
                copy.Modifiers = hotkey.Modifier;
                copy.Command = commandCopy.Command;
            }

            hotkey = HotkeyManager.GetHotkey(HotkeyEnum.Paste.ToString());
            if (hotkey != null)
            {
                commandPaste.Command = Command_Past;
                commandPaste.Executed += PasteCommand_Executed;
                paste.Key = hotkey.Key;
                paste.Modifiers = hotkey.Modifier;
                paste.Command = commandPaste.Command;
            }

            hotkey = HotkeyManager.GetHotkey(HotkeyEnum.Cut.ToString());
            if (hotkey != null)
            {
                commandCut.Command = Command_Cut;
                commandCut.Executed += CutCommand_Executed;
                cut.Key = hotkey.Key;
                cut.Modifiers = hotkey.Modifier;
                cut.Command = commandCut.Command;
            }
            // These handlers let the panel ask for popup sizes, the current app settings and apply
            // app choices.
            AutoEdit.GetSize += AutoEdit_GetSize;
            AutoEdit.GetApp += AutoEdit_GetApp;
            AutoEdit.SelecteApps += AutoEdit_SelecteApps;
        }
        
        /// <summary>
        /// Saves the grid's current column layout whenever the headers change, under the same key
        /// GetColumns reads, so the next build restores it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwDataGrid_ColumnHeaderChanged()
        {
            try
            {
                ClientHelper.SaveColumnConfig(ColumnConfigEnum.SEMSeniorIosDetail, JwDataGrid_SEMSeniorIosDetail.Columns);
            }
            catch (Exception e)
            {
                Logger.Error(Lan.Get(30U), e);
            }
        }

        /// <summary>
        /// Each hotkey handler calls the matching click handler with null sender and arguments; the
        /// click handlers do not read them, so the result is the same as clicking.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Add_Click(null, null);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        /// <summary>
        /// Same pattern: the batch-add hotkey runs the batch-add button handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddBatchCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_AddBatch_Click(null, null);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        /// <summary>
        /// The delete-and-readd hotkey runs the same button handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DeleteAddCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_DeleteAdd_Click(null, null);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        /// <summary>
        /// Button_Restore_Click has no try block of its own, so this catch covers its errors only
        /// when it is started by the hotkey.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RestoreCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Restore_Click(null, null);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        /// <summary>
        /// Copy hotkey runs the copy button handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CopyCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Copy_Click(null, null);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        /// <summary>
        /// Paste hotkey runs the paste button handler, including its clipboard type check.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PasteCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Past_Click(null, null);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        /// <summary>
        /// Delete hotkey runs the delete button handler, which still asks for a selection first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DeleteCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Delete_Click(null, null);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        /// <summary>
        /// Button_Cut_Click has no try block of its own, so this catch covers it only for the
        /// hotkey path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CutCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Cut_Click(null, null);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        /// <summary>
        /// Select-all acts on the grid directly; there is no button handler for it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SelectAllCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                JwDataGrid_SEMSeniorIosDetail.SelectAll();
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }
        #endregion

        /// <summary>
        /// One key is used to load, save and edit this view's advanced-search templates and as the
        /// prefix of their log messages.
        /// </summary>
        private readonly string _advSearchKey = Lan.Get(19898);

        #region 数据绑定
        /// <summary>
        /// Built once in the constructor and shared by column setup, loading and sorting.
        /// </summary>
        private SearchCache _searchCache;
        /// <summary>
        /// Selects every DisplayColumn and joins the editor table to its idea, plan, plan editor,
        /// group, group editor and account rows; these are inner joins, so an editor row missing
        /// any of them is not shown. Report statistics are left-joined on the idea id, so rows
        /// without statistics still appear with empty statistic columns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Command GetBaseCommand()
        {
            var basecommand = HuiChuan.SEMSeniorIosDetailEditor.Select(BSEMSeniorIosDetail.DisplayColumn.Values.ToArray());
            basecommand.InnerJoin(HuiChuan.IdeaList, new ColumnPair(HuiChuan.SEMSeniorIosDetailEditor.IdeaId, HuiChuan.IdeaList.IdeaId));
            basecommand.InnerJoin(HuiChuan.PlanList, new ColumnPair(HuiChuan.IdeaList.PlanId, HuiChuan.PlanList.PlanId));
            basecommand.InnerJoin(HuiChuan.PlanEditor, new ColumnPair(HuiChuan.PlanList.PlanId, HuiChuan.PlanEditor.PlanId));
            basecommand.InnerJoin(HuiChuan.GroupList, new ColumnPair(HuiChuan.PlanList.GroupId, HuiChuan.GroupList.GroupId));
            basecommand.InnerJoin(HuiChuan.GroupEditor, new ColumnPair(HuiChuan.GroupList.GroupId, HuiChuan.GroupEditor.GroupId));
            basecommand.InnerJoin(HuiChuan.Account, new ColumnPair(HuiChuan.GroupList.AccountId, HuiChuan.Account.AccountId));
            basecommand.LeftJoin(HuiChuan.IdeaList, HuiChuan.IdeaReportStatis, new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.IdeaReportStatis.IdeaId));

            return basecommand;
        }
        #endregion

        /// <summary>
        /// 增加点击事件
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_AddBatch_Click(object sender, RoutedEventArgs e)
        {
            // The permission check comes first and returns without a message when it fails.
            try
            {
                if (!ClientHelper.CheckPermission())
                {
                    return;
                }
                // Records the click in tracking before the dialog opens, so it is counted even if
                // the dialog is cancelled.
                TrackingManager.ClickAsync(ETrackCode.LocalMateriay, 1004000, Lan.Get(13151), LocalMateriayType.SEMSeniorIosDetail.GetName());
                ModuleBatchAddAction _content = new ModuleBatchAddAction();
                _content.SetType(ELocalMateriayType.SEMSeniorIosDetail, EExBatchTreeType.Idea);
                // The dialog result is not checked and the grid is not refreshed here.
                ShellWindow.PopupShowDialog(Lan.Get(26766), _content, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Logger.Error(Lan.Get(13168), ex);
            }
        }



        /// <summary>
        /// 上传点击事件
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwButtonBoxItem_Upload_Click(object sender, RoutedEventArgs e)
        {
            // Requires at least one selected row before opening the upload window.
            try
            {
                if (JwDataGrid_SEMSeniorIosDetail.SelectedCount == 0)
                {
                    JwMessageBox.Show(Lan.Get(33849), Lan.Get(34351));
                    return;
                }

                TrackingManager.ClickAsync(ETrackCode.LocalMateriay, 1001000, Lan.Get(29256), LocalMateriayType.SEMSeniorIosDetail.GetName());
                // The window receives GetAccountIdeaIds as a delegate, so it reads the selection
                // when it calls it rather than getting a copy now.
                UploadWindow window = new UploadWindow(GetAccountIdeaIds, ELocalMateriayType.SEMSeniorIosDetail, false);
                ShellWindow.PopupShowDialog(Lan.Get(19648), window, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Logger.Error(Lan.Get(26622), ex);
            }
        }


        /// <summary>
        /// 添加
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_Add_Click(object sender, RoutedEventArgs e)
        {
            // Opens the add dialog with a callback that turns the dialog's field dictionary into
            // editor columns and calls BSEMSeniorIosDetail.AddNew. The callback passes its first,
            // second and fourth arguments to AddNew unchanged. The grid is refreshed only when the
            // dialog returns true.
            try
            {
                TrackingManager.ClickAsync(ETrackCode.LocalMateriay, 1003000, Lan.Get(13251), LocalMateriayType.SEMSeniorIosDetail.GetName());
                AutoAdd _content = new AutoAdd(
                    ELocalMateriayType.SEMSeniorIosDetail, (long a, Dictionary<long, List<long>> b, Dictionary<string, object> c, Progress d) =>
                    {
                        Dictionary<SqlColumn, object> _onlyKey = new Dictionary<SqlColumn, object>();
                        // The full column list of the editor table is fetched once per callback
                        // and searched by name for each field.
                        List<Column> _sqlSet = HuiChuan.SEMSeniorIosDetailEditor.GetColumns().ToList();
                        foreach (string item in c.Keys)
                        {
                            // Field names must match the column name exactly, case included; a
                            // name with no matching column is logged and skipped rather than
                            // failing the whole add.
                            Column _key = _sqlSet.Find(col => col.Name.Equals(item));
                            if (_key is null)
                            {
                                Logger.Error(Lan.Get(43961) + item + Lan.Get(43079));
                                continue;
                            }
                            // Dictionary keys are unique, so each column gets at most one value.
                            _onlyKey[_key] = c[item];
                        }
                        return BSEMSeniorIosDetail.AddNew(a, b, _onlyKey, d);
                    });
                // The size and app providers are the same ones AutoEdit uses, so both dialogs set
                // up their app pickers the same way.
                _content.GetSize += AutoEdit_GetSize;
                _content.GetApp += GetAppByAccIdeaId;
                // The dialog title joins the type's attach-binder text with a localized suffix.
                if (ShellWindow.PopupShowDialog(ELocalMateriayType.SEMSeniorIosDetail.GetAttachBinderData() + Lan.Get(14805), _content, Window.GetWindow(this)))
                {
                    FreshControl();
                }
            }
            catch (Exception ex)
            {
                Logger.Error(Lan.Get(13343), ex);
            }
        }

        /// <summary>
        /// Returns one Size made from the two coordinates: (120, 80) gives a single 120 by 80 size.
        /// A negative value makes the Size setter throw an ArgumentException, which is logged and
        /// turns into a null result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<Size> AutoEdit_GetSize(double aLeft, double aTop)
        {
            try
            {
                return new List<Size>()
                {
                    new Size()
                    {
                        Width = aLeft,
                        Height = aTop
                    }
                };
            }
            catch (Exception ex)
            {
                Logger.Error(Lan.Get(32065), ex);
                return null;
            }
        }

        /// <summary>
        /// 根据 保存的数据行 获取应用名 下载地址
        /// </summary>
        /// <param name="aDataRead"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ModuleAndroidIOSAppItem GetAppFromSQL(DataReaderItem? aDataRead)
        {
            try
            {
                // A missing row gives null, which the app module receives as its value.
                if (!aDataRead.HasValue)
                {
                    return null;
                }
                var _appitem = new ModuleAndroidIOSAppItem();

                DataReaderItem _row = aDataRead.Value;
                // MaterialLibRelations is parsed as JSON into a list, with an empty list as the
                // default; the first entry of the IOS library type supplies packageKey, and when
                // none exists packageKey is 0.
                MaterialLibRelationVo materialLib = MyJson.Deserialize<List<MaterialLibRelationVo>>((string)_row[HuiChuan.SEMSeniorIosDetailEditor.MaterialLibRelations], new List<MaterialLibRelationVo>()).Find(c => c.LibType == (int)MaterialLibExternalType.IOS);
                _appitem.packageKey = materialLib == null ? 0 : materialLib.LibId;
                // Logo, name, download URL and update time are read as strings straight from the
                // row, so these columns must hold strings or nulls.
                _appitem.appLogo = (string)_row[HuiChuan.SEMSeniorIosDetailEditor.Apppic];
                _appitem.appName = (string)_row[HuiChuan.SEMSeniorIosDetailEditor.Appname];
                _appitem.downloadUrl = (string)_row[HuiChuan.SEMSeniorIosDetailEditor.Appdownloadurl];
                _appitem.updateTime = (string)_row[HuiChuan.SEMSeniorIosDetailEditor.UpdateTime];
                return _appitem;
            }
            catch (Exception ex)
            {
                Logger.Error(Lan.Get(33291), ex);
                return null;
            }
        }

        /// <summary>
        /// 为每个账户创建应用选择控件。
        /// </summary>
        /// <param name="aAccId"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Dictionary<long, Dictionary<string, object>> GetAppByAccIdeaId(List<long> aAccId)
        {
            // Builds one app picker per account id, labelled with the account name and id; account
            // 1001 named N gives the label "N(1001)". Each picker hides its link group, has app
            // type "1" selected and locked, and is set to the download-URL objective. A repeated
            // id overwrites the earlier entry; a null list throws and the catch returns null.
            try
            {

                Dictionary<long, Dictionary<string, object>> _appitems = new Dictionary<long, Dictionary<string, object>>();
                foreach (long accId in aAccId)
                {
                    string _AccName = BAccount.GetAccountName(accId, true);
                    ModuleAndroidIOSApp _ModuleApp = new ModuleAndroidIOSApp();
                    _ModuleApp.JwGroupBox_Link.Visibility = Visibility.Collapsed;
                    // The app type is fixed to key "1" and then disabled, so the user cannot
                    // switch types in this picker.
                    _ModuleApp.JwGroupBox_AppType.SetSelectedByKey(new string[] { "1" });
                    _ModuleApp.JwGroupBox_AppType.IsEnabled = false;
                    _ModuleApp.SetAccId(accId, EObjectiveType.ST_APP_DOWNURL);
                    // Each account maps to a one-entry dictionary from label to picker.
                    _appitems[accId] = new Dictionary<string, object>
                        {
                            {_AccName+"("+accId+")", _ModuleApp},
                        };
                }
                return _appitems;
            }
            catch (Exception ex)
            {
                Logger.Error(Lan.Get(2920), ex);
                return null;
            }
        }

        #endregion

        #region 内容管理界面

        //可编辑归属字段
        private Dictionary<string, SqlColumn> miscColumns;

        /// <summary>
        /// Keeps the last word-edit settings so the next word-replace dialog opens with them.
        /// </summary>
        private WordEditModel _replace_curent_edit;

        /// <summary>
        /// Keeps the last URL-edit settings so the next URL dialog opens with them.
        /// </summary>
        private URLEditModel _curent_URL_edit;

        #region 数据表导出

        /// <summary>
        /// Exports the grid, using GetValue to turn each raw cell into its export text.
        /// </summary>
        public void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ExportHelper.Export(JwDataGrid_SEMSeniorIosDetail, LocalMateriayType.SEMSeniorIosDetail.GetName(), GetValue);
            }
            catch (Exception ex)
            {
                Logger.Error(Lan.Get(22890), ex);
            }
        }

        /// <summary>
        /// Converts one cell to export text. Empty or null cells give the placeholder text
        /// Lan.Get(42886). Known columns, matched by lowercased Name or by AsName when Name is
        /// empty, are decoded to descriptions; other Int and Double columns show the placeholder
        /// for zero, and Doubles are formatted as percentages when the title contains either of two
        /// localized markers. Any exception makes the cell export as 0.
        /// </summary>
        private object GetValue(DataReaderItem item, SqlColumn column)
        {
            object value;
            try
            {
                string temp_name;



                // Every cell is read as a string first; the branches below parse it again when
                // they need a number.
                var c = (string)item[column];
                if (c == null || string.IsNullOrEmpty(c))
                {
                    value = Lan.Get(42886);
                    return value;
                }
                // Columns without a Name, such as computed ones, fall back to their alias.
                temp_name = column.Name?.ToLower();
                if (string.IsNullOrEmpty(temp_name))
                {
                    temp_name = column.AsName.ToLower();
                }
                switch (temp_name)
                {
                    case "editortag":
                        // "0" exports as null, so the cell is blank; "3" exports as the
                        // description of ETagType 3.
                        int a = MyConvert.ToInt(c, 0);
                        return a == 0 ? null : ((ETagType)a).ToDesc();
                    // The stored number is read as an EIdeaStatus and exported as its description.
                    case "realtimestatus":
                        // 新型状态描述
                        return ((EIdeaStatus)(MyConvert.ToInt(c, 0))).ToDesc();
                    case "updatestate":
                        // Pause state text comes from CommonTypeManager instead of an enum cast.
                        return CommonTypeManager.GetPauseDesc(c);
                    case "matchtype":
                        // Match type 1 or 2 is exported through EShowMode, the same numbers the
                        // grid filter offers.
                        return ((EShowMode)(MyConvert.ToInt(c, 0))).ToDesc();
                    case "localstatus":
                    case "archived":
                    case "repeattag":
                        // Status-like columns are exported through ExportHelper.GetNumContent.
                        return ExportHelper.GetNumContent(c);
                    // These identifier and text columns are exported exactly as stored, with no
                    // zero-to-placeholder step.
                    case "apppic":
                    case "planid":
                    case "appid":
                    case "realtimequeue":
                    case "attachbinder":
                        return c.ToString();
                    default:
                        if (column.Column.Type == DataType.Int)
                        {
                            // An Int cell of "0" exports as the placeholder, not as 0.
                            if (MyConvert.ToInt(c, 0) == 0)
                            {
                                value = Lan.Get(42886);
                                return value;
                            }
                        }
                        if (column.Column.Type == DataType.Double)
                        {
                            // A Double cell of "0.25" whose title holds one of the percent markers
                            // goes to DoublePercent; without a marker it goes to Double; "0"
                            // becomes the placeholder.
                            var dtemp = MyConvert.ToDouble(c, 0);
                            if (dtemp == 0)
                            {
                                value = Lan.Get(42886);
                                return value;
                            }
                            if (column.Title.IndexOf(Lan.Get(29394)) >= 0 ||
                                column.Title.IndexOf(Lan.Get(41265)) >= 0)
                            {
                                return DisplayHelper.DoublePercent(dtemp);
                            }
                            return DisplayHelper.Double(dtemp);
                        }
                        // Other column types are exported as the raw string.
                        return c;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(Lan.Get(19376), ex);
                // The fallback value 0 is returned after the catch, so one bad cell does not stop
                // the export.
                value = 0;
            }
            return value;
        }
        #endregion


        #region 数据表操作
        /// <summary>
        /// 删除
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_Delete_Click(object sender, RoutedEventArgs e)
        {
            // Requires a selection, records the click, then lets DeleteManager run the
            // BSEMSeniorIosDetail delete on the account-to-idea map it reads through
            // GetAccountIdeaIds.
            try
            {
                int targetCount = JwDataGrid_SEMSeniorIosDetail.SelectedCount;
                if (targetCount == 0)
                {
                    JwMessageBox.Show(Lan.Get(33849), Lan.Get(34351));
                    return;
                }

                TrackingManager.ClickAsync(ETrackCode.LocalMateriay, 1005000, Lan.Get(27800), LocalMateriayType.SEMSeniorIosDetail.GetName());
                // The selected count is passed separately so DeleteManager can use it before it
                // reads the keys; no refresh is done here.
                DeleteManager.Delete(GetAccountIdeaIds, targetCount, ELocalMateriayType.SEMSeniorIosDetail, BSEMSeniorIosDetail.DeleteSEMSeniorIosDetail);
            }
            catch (Exception ex)
            {
                Logger.Error(Lan.Get(40795), ex);
            }
        }

        /// <summary>
        /// 删除并重新添加
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_DeleteAdd_Click(object sender, RoutedEventArgs e)
        {
            // Same flow as delete, but DeleteManager.DeleReAdd runs the delete-and-readd
            // operation.
            try
            {
                int targetCount = JwDataGrid_SEMSeniorIosDetail.SelectedCount;
                if (targetCount == 0)
                {
                    JwMessageBox.Show(Lan.Get(33849), Lan.Get(34351));
                    return;
                }

                TrackingManager.ClickAsync(ETrackCode.LocalMateriay, 1005001, Lan.Get(28602), LocalMateriayType.SEMSeniorIosDetail.GetName());

                DeleteManager.DeleReAdd(GetAccountIdeaIds, targetCount, ELocalMateriayType.SEMSeniorIosDetail, BSEMSeniorIosDetail.DeleteReAddSEMSeniorIosDetail);
            }
            catch (Exception ex)
            {
                Logger.Error(Lan.Get(18470), ex);
            }
        }

        /// <summary>
        /// Restores the selected rows and passes RefreshData so the grid reloads when
        /// RestoreManager finishes. This handler has no try block.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_Restore_Click(object sender, RoutedEventArgs e)
        {
            int targetCount = JwDataGrid_SEMSeniorIosDetail.SelectedCount;
            if (targetCount == 0)
            {
                JwMessageBox.Show(Lan.Get(33849), Lan.Get(34351));
                return;
            }

            TrackingManager.ClickAsync(ETrackCode.LocalMateriay, 1009000, Lan.Get(27804), LocalMateriayType.SEMSeniorIosDetail.GetName());

            // The restore method name is used as it stands in BSEMSeniorIosDetail.
            RestoreManager.Restore(GetAccountIdeaIds, targetCount, ELocalMateriayType.SEMSeniorIosDetail, BSEMSeniorIosDetail.ResotreSEMSeniorIosDetail, RefreshData);
        }


        /// <summary>
        /// Copies the selection: CopyManager gets the raw keys through Values and the grouping
        /// through Convert, plus the copy column set, and stores a Copy-type clipboard model.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_Copy_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int count = JwDataGrid_SEMSeniorIosDetail.SelectedCount;
                if (count == 0)
                {
                    JwMessageBox.Show(Lan.Get(33849), Lan.Get(34351));
                    return;
                }

                TrackingManager.ClickAsync(ETrackCode.LocalMateriay, 1006000, Lan.Get(27888), LocalMateriayType.SEMSeniorIosDetail.GetName());

                // Copy and cut call the same method and differ only in the CopyCutPasteType
                // argument.
                CopyManager.CopyMateriay(Values, Convert, count, BSEMSeniorIosDetail.mCopyColumn, ELocalMateriayType.SEMSeniorIosDetail, CopyCutPasteType.Copy, BSEMSeniorIosDetail.Copy);
            }
            catch (Exception ex)
            {
                Logger.Error(Lan.Get(27851), ex);
            }
        }

        /// <summary>
        /// Pastes only a clipboard model of this same material type; any other type returns without
        /// a message. The dialog sets delivery mode 1 and Idea as the target type, and
        /// Content_FuckClick runs the paste on submit. The grid is refreshed whenever the dialog
        /// returns true, whether or not the result state is Finish.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_Past_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                CopyCutPasteModel model = CopyCutPasteHelper.GetModel();

                if (model.DataType != ELocalMateriayType.SEMSeniorIosDetail)
                {
                    return;
                }

                // The paste click is tracked only when the clipboard holds entries, but the dialog
                // still opens when it is empty.
                if (model.Indexs.Count > 0)
                {
                    TrackingManager.ClickAsync(ETrackCode.LocalMateriay, 1008000, Lan.Get(27753), LocalMateriayType.SEMSeniorIosDetail.GetName());
                }

                ModuleBatchCopy _content = new ModuleBatchCopy();

                _content.setmdeliveryMode(1);

                _content.SetType(ELocalMateriayType.SEMSeniorIosDetail, ELocalMateriayType.Idea);

                // The actual paste happens inside the submit handler, while the dialog is still
                // open.
                _content.ClickSubmit += Content_FuckClick;

                if (ShellWindow.PopupShowDialog(Lan.Get(16629), _content, Window.GetWindow(this)))
                {
                    // Completion is tracked separately from the click, and only for the Finish
                    // state.
                    if (_content.Result.State == RuningState.Finish)
                    {
                        TrackingManager.ClickAsync(ETrackCode.LocalMateriay, 1008001, Lan.Get(22410),
                            LocalMateriayType.SEMSeniorIosDetail.GetName());
                    }
                    RefreshData();
                }
            }
            catch (Exception ex)
            {
                Logger.Error(Lan.Get(26894), ex);
            }
        }

        /// <summary>
        /// Reads the chosen target accounts from the dialog, reads the clipboard model again and
        /// groups its stored indexes by account with Convert, then calls PasteManager.PasteIdea
        /// with BSEMSeniorIosDetail.Paste. It returns the dialog's own Result, which the caller
        /// then checks for Finish.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IResult Content_FuckClick(UserControlPopup.ButtonType button, UserControlPopup content)
        {
            var _content = (ModuleBatchCopy)content;
            Dictionary<long, Dictionary<long, List<long>>> _accounts = _content.Result.Data;
            CopyCutPasteModel model = CopyCutPasteHelper.GetModel();
            Dictionary<long, List<long>> _query = Convert(model.Indexs);
            PasteManager.PasteIdea(Lan.Get(16646),
                _query, _accounts, model, BSEMSeniorIosDetail.Paste);
            return _content.Result;
        }

        /// <summary>
        /// Same as copy but stores a Cut-type clipboard model; there is no try block here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_Cut_Click(object sender, RoutedEventArgs e)
        {
            int count = JwDataGrid_SEMSeniorIosDetail.SelectedCount;
            if (count == 0)
            {
                JwMessageBox.Show(Lan.Get(33849), Lan.Get(34351));
                return;
            }
            TrackingManager.ClickAsync(ETrackCode.LocalMateriay, 1007000, Lan.Get(28298), LocalMateriayType.SEMSeniorIosDetail.GetName());

            CopyManager.CopyMateriay(Values, Convert, count, BSEMSeniorIosDetail.mCopyColumn, ELocalMateriayType.SEMSeniorIosDetail, CopyCutPasteType.Cut, BSEMSeniorIosDetail.Copy);
        }
        #endregion


        #region 批量操作
        /// <summary>
        /// Opens the word-edit dialog with four operations, keyed by edit type, that run on the
        /// selected ideas; MethodFresh is handed in so the grid and panel reload after an edit. The
        /// settings returned by the dialog are kept only when not null, so cancelling keeps the
        /// previous settings.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_ReplaceWord_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int count = SelectedCount();
                if (count == 0)
                {
                    JwMessageBox.Show(Lan.Get(33849), Lan.Get(34351));
                    return;
                }

                TrackingManager.ClickAsync(ETrackCode.LocalMateriay, 1010000, Lan.Get(28914), LocalMateriayType.SEMSeniorIosDetail.GetName());

                // Each action takes a progress object, an account id, that account's idea ids and
                // the edit settings.
                var dicFunc = new Dictionary<EWordEditType, Action<Progress, long, List<long>, object>>
                    {
                        {EWordEditType.Comm, BSEMSeniorIosDetail.WordEditCommon},
                        { EWordEditType.Replace,BSEMSeniorIosDetail.WordEditReplace},
                        { EWordEditType.Insert,BSEMSeniorIosDetail.WordEditInsert},
                        { EWordEditType.Del,BSEMSeniorIosDetail.WordEditDelete}
                    };

                ModuleWordEdit _content = new ModuleWordEdit(ELocalMateriayType.SEMSeniorIosDetail, count, GetAccountIdeaIds, dicFunc, MethodFresh, _replace_curent_edit);
                ShellWindow.PopupShowDialog(Lan.Get(28764), _content, Window.GetWindow(this));
                // 保存内容词替换编辑器内容
                if (_content.Result.Data != null)
                {
                    _replace_curent_edit = _content.Result.Data;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(Lan.Get(26640), ex);
            }
        }

        /// <summary>
        /// Opens the URL edit dialog for the selected rows with BSEMSeniorIosDetail.UrlEdit and the
        /// last URL settings, keeping the new settings only when the dialog returns some.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_SetTrackUrl_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                int count = SelectedCount();
                if (count == 0)
                {
                    JwMessageBox.Show(Lan.Get(33849), Lan.Get(34351));
                    return;
                }
                // The tracking code and text passed here are the same ones the word-replace button
                // uses.
                TrackingManager.ClickAsync(ETrackCode.LocalMateriay, 1010000, Lan.Get(28914), LocalMateriayType.SEMSeniorIosDetail.GetName());
                ModuleURLEdit _content = new ModuleURLEdit(ELocalMateriayType.SEMSeniorIosDetail, count, GetAccountIdeaIds, BSEMSeniorIosDetail.UrlEdit, MethodFresh, _curent_URL_edit);

                ShellWindow.PopupShowDialog(Lan.Get(19420), _content, Window.GetWindow(this));
                // 保存URL编辑器内容
                if (_content.Result.Data != null)
                {
                    _curent_URL_edit = _content.Result.Data;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(Lan.Get(28668), ex);
            }
        }

        /// <summary>
        /// Checks permission and selection, then opens the URL parameter dialog; parameters are
        /// added only when it returns true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_AddKeyWord_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!ClientHelper.CheckPermission())
                {
                    return;
                }
                if (SelectedCount() < 1)
                {
                    JwMessageBox.Show(Lan.Get(33849), Lan.Get(34351));
                    return;
                }

                TrackingManager.ClickAsync(ETrackCode.LocalMateriay, 1012000, Lan.Get(29062), LocalMateriayType.SEMSeniorIosDetail.GetName());

                string _title = Lan.Get(24706);
                ModuleUrlParam _content = new ModuleUrlParam();
                if (ShellWindow.PopupShowDialog(_title, _content, Window.GetWindow(this)))
                {
                    // SelectedCount is read again here, after the dialog, so the count matches the
                    // selection at submit time.
                    CommandManager.EditManager.AddPara(SelectedCount(), GetAccountIdeaIds, MethodFresh, _content.Result.Data, BSEMSeniorIosDetail.AddPara);
                    // Completion is tracked only when the parameter run ended in the Finish state.
                    if (_content.Result.State == RuningState.Finish)
                    {
                        TrackingManager.ClickAsync(ETrackCode.LocalMateriay, 1012002, Lan.Get(26286),
                            LocalMateriayType.SEMSeniorIosDetail.GetName());
                    }
                    FreshControl();
                }
            }
            catch (Exception ex)
            {
                Logger.Error(Lan.Get(29078), ex);
            }
        }

        /// <summary>
        /// Removes URL parameters from the selected rows at once, with no confirmation dialog and
        /// no try block.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_RemoveTrackUrl_Click(object sender, RoutedEventArgs e)
        {
            if (SelectedCount() == 0)
            {
                JwMessageBox.Show(Lan.Get(33849), Lan.Get(34351));
                return;
            }

            TrackingManager.ClickAsync(ETrackCode.LocalMateriay, 1012001, Lan.Get(35166), LocalMateriayType.SEMSeniorIosDetail.GetName());

            CommandManager.EditManager.DeletePara(SelectedCount(), GetAccountIdeaIds, MethodFresh, BSEMSeniorIosDetail.DeletePara);

            // This second tracking call is sent every time DeletePara returns, whatever the
            // outcome.
            TrackingManager.ClickAsync(ETrackCode.LocalMateriay, 1012002, Lan.Get(26286), LocalMateriayType.SEMSeniorIosDetail.GetName());
        }
        #endregion

        /// <summary>
        /// Makes the grid query again through GetSearchIndex and JwDataGrid_LoadData.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void RefreshData()
        {
            JwDataGrid_SEMSeniorIosDetail.ToRefreshData();
        }

        /// <summary>
        /// Refreshes the grid and reloads the side panel with the current selection, so both show
        /// the result of a batch edit; passed as the callback to the edit dialogs and managers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MethodFresh()
        {
            FreshControl();
            AutoEdit.LoadData(JwDataGrid_SEMSeniorIosDetail.GetSelectedKeysList());
        }

        #endregion



        #region Jw数据表控件加载方式

        /// <summary>
        /// Builds one query partition for each selected left-tree filter item: its database index
        /// comes from the item's account id, and its where clause is PlanId in the item's Ids, then
        /// OR GroupId in its FirstLevelIds, then AND the grid's own condition. An item with Ids [5,
        /// 6], FirstLevelIds [9] and a grid condition W gets PlanId in (5, 6), Or GroupId in (9),
        /// And W. An item with no ids and no grid condition keeps a null Where. Report statistics
        /// are updated for each index.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private SearchIndex[] GetSearchIndex(ExGridDataCondition aCondition)
        {
            try
            {
                var searchIndexs = new List<SearchIndex>();
                foreach (MLeftTreeFilter item in SelectTreeItems)
                {
                    var index = new SearchIndex();
                    index.Index = DBKeyHelper.GetDBIndex(item.accId);
                    //查询条件
                    if (item.Ids != null && item.Ids.Count > 0)
                    {
                        index.Where = HuiChuan.IdeaList.PlanId == item.Ids.ToArray();
                    }

                    //一级节点加入分割
                    if (item.FirstLevelIds != null && item.FirstLevelIds.Count > 0)
                    {
                        // Without plan ids, the group condition becomes the whole clause instead
                        // of being OR'd.
                        if (index.Where == null)
                        {
                            index.Where = HuiChuan.IdeaList.GroupId == item.FirstLevelIds.ToArray();
                        }
                        else
                        {
                            index.Where.Or(HuiChuan.IdeaList.GroupId == item.FirstLevelIds.ToArray());
                        }
                    }

                    if (aCondition != null && aCondition.Where != null)
                    {
                        if (index.Where == null)
                        {
                            // The grid condition is copied when it would become the partition's
                            // own builder, so later changes to one partition's Where cannot alter
                            // the grid's condition or the other partitions.
                            index.Where = aCondition.Where.Copy();
                        }
                        else
                        {
                            // When a tree condition exists, the grid condition is AND'ed onto it.
                            index.Where.And(aCondition.Where);
                        }
                    }

                    searchIndexs.Add(index);

                    // 更新统计信息
                    DBKeyHelper.ReportStatis(HuiChuan.IdeaReportStatis, index.Index);
                }
                // 更新排序
                _searchCache.Sort = aCondition.Sort;
                return searchIndexs.ToArray();
            }
            catch (Exception ex)
            {
                Logger.Error(Lan.Get(36337), ex);
                return null;
            }
        }

        /// <summary>
        /// Gets the partitions from GetSearchIndex and reads rows of type SEMSeniorIosDetailItem
        /// for them from the cache.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IJwDataGridItem[] JwDataGrid_LoadData(ExGridDataCondition aCondition)
        {
            IJwDataGridItem[] data = _searchCache.GetIndexs<SEMSeniorIosDetailItem>(GetSearchIndex(aCondition));

            return data;
        }


        /// <summary>
        /// Each selection change reloads the side panel with the selected keys.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwDataGrid_SearchKeyChanged(List<string> list)
        {
            AutoEdit.LoadData(list);
        }


        /// <summary>
        /// Flattens the plat, account and id grouping from ConvertByPlat into one SelectedIndex per
        /// plat and account pair, built from the plat, the account id and that account's ids.
        /// Errors are logged and whatever was built so far is returned, so the result is never
        /// null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<SelectedIndex<long>> GetIdsByKey()
        {
            var result = new List<SelectedIndex<long>>();
            try
            {
                var keys = JwDataGrid_SEMSeniorIosDetail.GetSelectedKeys();
                var dic = ConvertByPlat(keys);
                foreach (KeyValuePair<int, Dictionary<long, List<long>>> accIndex in dic)
                {
                    foreach (KeyValuePair<long, List<long>> key in accIndex.Value)
                    {
                        result.Add(new SelectedIndex<long>(accIndex.Key, key.Key, key.Value));
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Error(Lan.Get(26316), e);
            }
            return result;
        }

        /// <summary>
        /// Groups the given keys first by DBIndex.Plat and then by DBIndex.ID, parsing the first
        /// key part as text into a long. Keys (plat 1, account 100, "7"), (1, 100, "8") and (1,
        /// 200, "9") give {1: {100: [7, 8], 200: [9]}}. An empty list gives an empty map, and
        /// repeated ids are kept.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Dictionary<int, Dictionary<long, List<long>>> ConvertByPlat(List<SearchKey> keys)
        {
            var query = new Dictionary<int, Dictionary<long, List<long>>>();
            SearchKey[] _keys = keys.ToArray();
            if (_keys == null || _keys.Length == 0)
                return query;

            foreach (SearchKey key in _keys)
            {
                int plat = key.DBIndex.Plat;
                long accountId = key.DBIndex.ID;
                // Unlike Convert, this reads the first key part as a string and parses it, so a
                // non-numeric value becomes the default 0.
                long aObjectId = MyConvert.ToLong((string)key.Key[0], 0);

                if (!query.ContainsKey(plat))
                {
                    query[plat] = new Dictionary<long, List<long>>();
                }

                if (!query[plat].ContainsKey(accountId))
                {
                    query[plat][accountId] = new List<long>();
                }

                query[plat][accountId].Add(aObjectId);
            }
            return query;
        }
        #endregion

        #region Jw控件选择变化处理
        /// <summary>
        /// Wrapped as a method so it can be passed as a delegate that reads the count when called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int SelectedCount()
        {
            return JwDataGrid_SEMSeniorIosDetail.SelectedCount;
        }

        /// <summary>
        /// Supplies the raw selected keys to CopyManager as a delegate.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<SearchKey> Values()
        {
            return JwDataGrid_SEMSeniorIosDetail.GetSelectedKeys();
        }

        /// <summary>
        /// Reads the selected keys through InvokeHelper.Invoke and groups them by account with
        /// Convert. Many dialogs and managers take this method as a delegate and call it when they
        /// run, so they see the selection at that moment. If the delegate leaves _Keys unchanged,
        /// the result is an empty map.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Dictionary<long, List<long>> GetAccountIdeaIds()
        {
            List<SearchKey> _Keys = new List<SearchKey>();
            InvokeHelper.Invoke(delegate ()
            {
                _Keys = JwDataGrid_SEMSeniorIosDetail.GetSelectedKeys();
            });
            return Convert(_Keys);
        }

        /// <summary>
        /// Groups keys by DBIndex.ID only, appending each key's first part: (account 100, 7), (100,
        /// 8) and (200, 9) give {100: [7, 8], 200: [9]}. The plat is ignored, so equal account ids
        /// from two plats share one list. The first key part is unboxed straight to long, so it
        /// must be a boxed long.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Dictionary<long, List<long>> Convert(List<SearchKey> aKeys)
        {
            Dictionary<long, List<long>> _query = new Dictionary<long, List<long>>();
            for (int i = 0; i < aKeys.Count; i++)
            {
                if (!_query.ContainsKey(aKeys[i].DBIndex.ID))
                {
                    _query[aKeys[i].DBIndex.ID] = new List<long>();
                }
                _query[aKeys[i].DBIndex.ID].Add((long)aKeys[i].Key[0]);
            }
            return _query;
        }


        #endregion

        /// <summary>
        /// Rebuilds the column set, lets the grid reset its columns with the same cache and
        /// fixed-column count, then reloads the data so the new columns are filled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void InitGridColoumnExport()
        {
            try
            {
                int selectIndex;
                List<ExGridDataColumn> _dataGridColumnList = GetColumns(out selectIndex);
                JwDataGrid_SEMSeniorIosDetail.ResetColumn(_searchCache, _dataGridColumnList, selectIndex);
                RefreshData();
            }
            catch (Exception ex)
            {
                Logger.Error(Lan.Get(11058), ex);
            }
        }


        #region 高级搜索



        /// <summary>
        /// Redraws the grid through its own refresh method; used after add, paste and edits.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FreshControl()
        {
            JwDataGrid_SEMSeniorIosDetail.FreshChontrol();
        }

        /// <summary>
        /// Tracks use of the grid's text search for this material type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwDataGrid_SEMSeniorIosDetail_TrackingTextSearchEvent(object sender)
        {
            TrackingManager.ClickAsync(ETrackCode.Search, 2001001, Lan.Get(33634),
                LocalMateriayType.SEMSeniorIosDetail.ToDesc());
        }
        /// <summary>
        /// Tracks a sort change with the sorted column's name; when the sender is not a
        /// JwDataGridColumnSort the name is empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwDataGrid_SEMSeniorIosDetail_TrackingSortChangedEvent(object sender)
        {
            string sortName = string.Empty;
            var con = sender as JwDataGridColumnSort;
            if (con != null)
                sortName = con.ColumnSortName;
            TrackingManager.ClickAsync(ETrackCode.Search, 2003001, Lan.Get(24625) + sortName + Lan.Get(16226),
    LocalMateriayType.SEMSeniorIosDetail.ToDesc());
        }
        /// <summary>
        /// Tracks a column filter only when the sender is the filtered ExGridDataColumn.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwDataGrid_TrackingFilterEvent(Object sender)
        {
            var con = sender as ExGridDataColumn;
            if (con != null)
                TrackingManager.ClickAsync(ETrackCode.Search, 2002001, Lan.Get(19112) + con.ColumnName + Lan.Get(16226),
     LocalMateriayType.SEMSeniorIosDetail.ToDesc());
        }

        /// <summary>
        /// Applies the clicked saved template as the grid's custom filter, taken from the Tag of
        /// the clicked Border. A template whose conditions produce no clauses is ignored, so
        /// clicking it leaves the current filter in place.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwComboBoxSearch_AdvSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem templateItem = null;
            var border = sender as Border;
            if (border != null)
            {
                templateItem = border.Tag as MAdvSearchTemplateItem;
            }

            if (templateItem == null)
                return;
            WhereBuilder where = GetAdvSearchWhere(templateItem.Conditions);
            if (where.WhereCount <= 0)
                return;


            JwDataGrid_SEMSeniorIosDetail.SetFilterCustomWhere(Lan.Get(19132), templateItem.TemplateName, where);
        }

        /// <summary>
        /// 获取查询条件
        /// </summary>
        /// <param name="conditions"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            // AND's together the clause of each condition that produced at least one clause; with
            // three conditions where one yields nothing, the result holds the other two. A null or
            // empty list returns an empty builder with WhereCount 0, which callers treat as "no
            // filter".
            WhereBuilder where = new WhereBuilder();
            if (conditions == null || conditions.Count <= 0)
                return where;


            foreach (MAdvSearchColumnCondition item in conditions)
            {
                WhereBuilder whereItem = AdvSearchManager.FilterValue(item.Column, item.Filter);
                if (whereItem.WhereCount > 0)
                {
                    where.And(whereItem);
                }
            }
            return where;
        }

        /// <summary>
        /// Opens the advanced-search editor on the template stored in the button's Tag, using the
        /// current SearchColumnTypes; nothing happens when the sender or tag is of another type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwComboBox_ButtonEditClick(object sender, RoutedEventArgs e)
        {
            try
            {
                var button = sender as Button;
                if (button == null)
                    return;
                MAdvSearchTemplateItem tempateItem = button.Tag as MAdvSearchTemplateItem;
                if (tempateItem == null)
                    return;

                ModuleAdvSearch _content = new ModuleAdvSearch();
                _content.IniAdvSearch(_advSearchKey, SearchColumnTypes, AdvSearch_OnSaveClick, tempateItem);
                ShellWindow.PopupShowDialog(Lan.Get(43129), _content, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Logger.Error(_advSearchKey + Lan.Get(12969), ex);
            }
        }

        /// <summary>
        /// After the user confirms, reloads the templates from storage, removes the first one with
        /// the same UUID, saves the list and refreshes the combo box. If no UUID matches, the list
        /// is saved unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwComboBox_ButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            try
            {
                var button = sender as Button;
                if (button == null)
                    return;
                MAdvSearchTemplateItem tempateItem = button.Tag as MAdvSearchTemplateItem;
                if (tempateItem == null)
                    return;

                if (JwMessageBox.Show(Lan.Get(16777) + tempateItem.TemplateName + Lan.Get(13185), Lan.Get(34351), JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    MSearchTemplates _temps = AdvSearchManager.GetSearchTemplates(_advSearchKey, DataCache.UserId, HuiChuan.DataBase);
                    MAdvSearchTemplateItem removeItem = null;
                    // Matching is by UUID rather than by object, because the list was loaded fresh
                    // and holds new instances.
                    foreach (MAdvSearchTemplateItem item in _temps)
                    {
                        if (tempateItem.UUID == item.UUID)
                        {
                            removeItem = item;
                            break;
                        }
                    }
                    if (removeItem != null)
                        _temps.Remove(removeItem);
                    AdvSearchManager.SaveTemplates(_advSearchKey, DataCache.UserId, _temps);
                    FreshColumnSearchList();
                }
            }
            catch (Exception ex)
            {
                Logger.Error(_advSearchKey + Lan.Get(20022), ex);
            }
        }

        /// <summary>
        /// Opens the advanced-search editor with no template, which means a new one is created.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwComboBox_ButtonAddClick(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch _content = new ModuleAdvSearch();
                _content.IniAdvSearch(_advSearchKey, SearchColumnTypes, AdvSearch_OnSaveClick, null);
                ShellWindow.PopupShowDialog(Lan.Get(43129), _content, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Logger.Error(_advSearchKey + Lan.Get(25934), ex);
            }
        }

        /// <summary>
        /// Runs after a template is saved: the combo box is reloaded, then the template is applied
        /// as the custom filter and the grid reloads. Unlike the item click, this applies the
        /// filter even when it has no clauses.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AdvSearch_OnSaveClick(MAdvSearchTemplateItem templateItem)
        {
            FreshColumnSearchList();
            if (templateItem == null)
                return;
            WhereBuilder where = GetAdvSearchWhere(templateItem.Conditions);
            JwDataGrid_SEMSeniorIosDetail.SetFilterCustomWhere(Lan.Get(19132), templateItem.TemplateName, where);

            RefreshData();
        }

        /// <summary>
        /// Loads this user's templates on the thread pool, then sets ItemsSource through
        /// InvokeHelper.BeginInvoke, because WPF controls may only be changed from the thread that
        /// owns them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FreshColumnSearchList()
        {
            ThreadPoolHelper.Work(delegate ()
            {
                MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(_advSearchKey, DataCache.UserId, HuiChuan.DataBase);

                InvokeHelper.BeginInvoke(delegate () { JwComboBoxSearch_AdvSearch.ItemsSource = templates; }, this);
            }, "");
        }

        #endregion

        #region 属性批量修改

        /// <summary>
        /// Filters the grid to one plan: the item's Tag is converted to a long plan id and, when
        /// above zero, attached as a PlanId equality filter labelled with the item's Key. A Tag of
        /// "42" filters to plan 42; "0" or text that does not convert does nothing.
        /// </summary>
        internal void Menu_Click(global::Prilarix.Common.KeyValueItem aItem)
        {
            try
            {
                long selectItemTag = MyConvert.ToLong(aItem.Tag, 0);
                if (selectItemTag > 0)
                {
                    string name = aItem.Key;
                    var where = new WhereBuilder();
                    where.And(HuiChuan.PlanList.PlanId == selectItemTag);
                    JwDataGrid_SEMSeniorIosDetail.SetFilterAttach(_advSearchKey + Lan.Get(29076), Lan.Get(32712), name, where);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(Lan.Get(29040), ex);
            }
        }
        #endregion
        #region SEMSeniorIosDetail-Prilarix
        /// <summary>
        /// Applies the chosen app to the selected ideas, one account at a time in parallel, inside
        /// a progress dialog, then refreshes the grid and panel. aAccAppItem must contain an entry
        /// for every selected account, because each parallel task looks up its account with the
        /// indexer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AutoEdit_SelecteApps(Dictionary<long, ModuleAndroidIOSAppItem> aAccAppItem)
        {
            try
            {
                var _lock = new object();
                // The selection is read once before the dialog, so all tasks work on the same
                // account-to-idea map.
                Dictionary<long, List<long>> _key = GetAccountIdeaIds();
                if (_key == null)
                {
                    return;
                }
                string _Title = Lan.Get(16951);
                ClientHelper.ShowProcessBarDialog(_Title,
            Lan.Get(16945), delegate (CustomProgress customprogress)
            {
                // The progress total is the number of accounts, not of ideas.
                customprogress.ReportProgress(0, _key.Count);
                int _Count = 0;

                Progress _Progress = new Progress(_Title, null);
                // A cancel stops only tasks that have not started; tasks already running finish
                // their update.
                Parallel.ForEach(_key, item =>
                {
                    // 进行处理
                    if (_Progress.IsCancel)
                    {
                        return;
                    }

                    var sum = BSEMSeniorIosDetail.UpdataAPPEditor(item.Key, item.Value,
                            aAccAppItem[item.Key], _Progress);
                    // The lock keeps the shared count correct when several accounts finish at
                    // once.
                    lock (_lock)
                    {
                        _Count += sum;
                    }
                });

                // After a cancel the dialog is left without the completion call.
                if (_Progress.IsCancel)
                {
                    return;
                }
                customprogress.CellJoy();
            }, null, 100);
                // Runs after the progress dialog returns, whether or not it was cancelled.
                MethodFresh();
            }
            catch (Exception ex)
            {
                Logger.Error(Lan.Get(12973), ex);
            }
        }

        /// <summary>
        /// 设置当前编辑器的保存值
        /// </summary>
        /// <param name="aKey"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AutoEdit_SetEditValue(string aKey)
        {
            // Fills the side panel from one editor row. The key must have the form account_idea,
            // for example "1001_55" reads idea 55 from account 1001's database; a key without
            // exactly one underscore returns with the panel unchanged. If the query does not
            // return exactly one row, the panel is cleared. Values are built in miscColumns order:
            // State becomes its description, the hidden columns are skipped, Appid becomes a JSON
            // bundle, and all others go in as text. The error markers come from RepeatTag and
            // LocalStatus.
            try
            {
                // miscColumns is built on first use, because the panel's tags are only known once
                // AutoEdit exists.
                if (miscColumns == null)
                {
                    InitMiscColunm();
                }

                // The three extra columns are read for SetError and the Appid bundle and are not
                // added to the value list themselves.
                var columns = new List<SqlColumn>(miscColumns.Values)
                {
                    HuiChuan.SEMSeniorIosDetailEditor.RepeatTag,
                    HuiChuan.SEMSeniorIosDetailEditor.LocalStatus,
                    HuiChuan.SEMSeniorIosDetailEditor.EditorTag

                };

                // These columns are left out of the value list, so it can hold fewer entries than
                // miscColumns.
                var listNotShow = new List<string>()
                {
                    HuiChuan.SEMSeniorIosDetailEditor.Apppic.Name,
                    HuiChuan.SEMSeniorIosDetailEditor.Appdownloadurl.Name,
                    HuiChuan.SEMSeniorIosDetailEditor.MaterialLibRelations.Name,
                    HuiChuan.SEMSeniorIosDetailEditor.EditorTag.Name
                };
                Command _command = HuiChuan.SEMSeniorIosDetailEditor.Select(columns.ToArray());

                string[] arr = aKey.Split('_');
                if (arr == null || arr.Length != 2)
                    return;
                long accid = MyConvert.ToLong(arr[0], 0);
                long ideaid = MyConvert.ToLong(arr[1], 0);

                _command.WhereBuilder = HuiChuan.SEMSeniorIosDetailEditor.IdeaId == ideaid;

                // The database index for the account chooses which store the row is read from.
                DataReader _datareader = _command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accid));
                if (_datareader.Read().Count() != 1)
                {
                    AutoEdit.SetClear();
                    return;
                }
                DataReaderItem dataitem = _datareader.Read().First();

                var listValue = new List<string>();
                foreach (SqlColumn item in miscColumns.Values)
                {
                    // State is checked before the hidden list, so it is always turned into a
                    // description or the placeholder.
                    if (item.Column.Name.Equals(HuiChuan.SEMSeniorIosDetailEditor.State.Name))
                    {
                        object state = dataitem[item.Column];
                        listValue.Add(state == null ? Lan.Get(42886) : ((EIdeaStatus)MyConvert.ToInt(state, 0)).ToDesc());
                        continue;
                    }

                    if (listNotShow.Contains(item.Column.Name))
                    {
                        continue;
                    }

                    // The app id entry carries the name, logo, download URL and editor tag as
                    // JSON, so the panel gets the hidden columns' values only through this bundle.
                    if (item.Column.Name.Equals(HuiChuan.SEMSeniorIosDetailEditor.Appid.Name))
                    {
                        object appid = dataitem[item.Column];
                        Dictionary<string, string> temp = new Dictionary<string, string>();
                        temp[HuiChuan.SEMSeniorIosDetailEditor.EditorTag.Name] = (string)dataitem[HuiChuan.SEMSeniorIosDetailEditor.EditorTag];
                        temp[HuiChuan.SEMSeniorIosDetailEditor.Appname.Name] = (string)dataitem[HuiChuan.SEMSeniorIosDetailEditor.Appname];
                        temp[HuiChuan.SEMSeniorIosDetailEditor.Apppic.Name] = (string)dataitem[HuiChuan.SEMSeniorIosDetailEditor.Apppic];
                        temp[HuiChuan.SEMSeniorIosDetailEditor.Appdownloadurl.Name] = (string)dataitem[HuiChuan.SEMSeniorIosDetailEditor.Appdownloadurl];
                        MaterialLibRelationVo materialLib = MyJson.Deserialize<List<MaterialLibRelationVo>>(dataitem[HuiChuan.SEMSeniorIosDetailEditor.MaterialLibRelations], new List<MaterialLibRelationVo>()).Find(c => c.LibType == (int)MaterialLibExternalType.IOS);
                        // The library id replaces the app id only when an IOS library entry exists
                        // with a non-zero id; otherwise the bundle has no app id key.
                        if (materialLib != null && materialLib.LibId != 0)
                        {
                            temp[HuiChuan.SEMSeniorIosDetailEditor.Appid.Name] = MyConvert.ToString(materialLib.LibId);
                        }
                        listValue.Add(MyJson.SerializeObject(temp));
                        continue;
                    }
                    listValue.Add((string)dataitem[item.Column]);
                }

                // The value list order follows miscColumns, so the panel must list its controls in
                // the same order.
                AutoEdit.SetValues(listValue);
                AutoEdit.SetError((long?)dataitem[HuiChuan.SEMSeniorIosDetailEditor.RepeatTag], (string)dataitem[HuiChuan.SEMSeniorIosDetailEditor.LocalStatus]);
            }
            catch (Exception ex)
            {
                Logger.Error(Lan.Get(33999), ex);
            }
        }

        /// <summary>
        /// Builds a preset app picker per account from the selected rows. Account names are cached
        /// in a local dictionary, so each account is looked up once; only the first idea id of each
        /// group is used to read the app data. Groups with no app row are left out, and a later
        /// group with the same account id replaces the earlier picker.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Dictionary<long, Dictionary<string, Object>> AutoEdit_GetApp()
        {
            try
            {
                List<SelectedIndex<long>> temp = GetIdsByKey();
                if (temp == null)
                {
                    return null;
                }
                var result = new Dictionary<long, Dictionary<string, Object>>();
                Dictionary<long, string> dic = new Dictionary<long, string>();
                foreach (SelectedIndex<long> item in temp)
                {
                    string accname;
                    if (!dic.TryGetValue(item.accId, out accname))
                    {
                        accname = BAccount.GetAccountName(item.accId, true);
                        dic[item.accId] = accname;
                    }
                    // The first id of the group stands for all ideas of that account when the
                    // picker is preset.
                    DataReaderItem? appitem = BSEMSeniorAndroidDetail.GetIOSDetailApps(item.accId, item.keys[0]);
                    if (appitem.HasValue)
                    {
                        var ModuleApp = new ModuleAndroidIOSApp();
                        ModuleApp.JwGroupBox_Link.Visibility = Visibility.Collapsed;
  
                        ModuleApp.SetAccId(item.accId, EObjectiveType.ST_APP_DOWNURL);
                        // The picker is given the row converted by GetAppFromSQL before its app
                        // type is locked to "1".
                        ModuleApp.SetValue(GetAppFromSQL(appitem), true);
                        ModuleApp.JwGroupBox_AppType.SetSelectedByKey(new string[] { "1" });
                        ModuleApp.JwGroupBox_AppType.IsEnabled = false;
                        result[item.accId] = new Dictionary<string, Object>
                        {
                            {accname+"("+item.accId+")", ModuleApp},
                        };
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                Logger.Error(Lan.Get(24066), ex);
                return null;
            }
        }

        /// <summary>
        /// Applies per-idea values from the panel to one column through
        /// EditManager.EditBatchMethod. This handler does not build miscColumns, so it does nothing
        /// until SetEditValue or ChangedEvent has built it. The lookup uses
        /// ControlHelper.GetName(aControlTag), so that result must equal a tag stored by
        /// InitMiscColunm.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AutoEdit_DicValueChanged(string aControlTag, Dictionary<long, String> aValue)
        {
            try
            {
                if (miscColumns == null || aValue == null || aValue.Count == 0 || string.IsNullOrEmpty(aControlTag))
                {
                    return;
                }
                string name = ControlHelper.GetName(aControlTag);
                SqlColumn column;
                if (!miscColumns.TryGetValue(name, out column))
                {
                    Logger.Error(Lan.Get(26280) + name + Lan.Get(23059));
                    return;
                }
                // Delegates are passed rather than values, so the selection, ids and refresh are
                // taken when EditManager runs them.
                CommandManager.EditManager.EditBatchMethod(column.Column, aValue, SelectedCount, GetIdsByKey, MethodFresh, BSEMSeniorIosDetail.UpdataEditor, JwDataGrid_SEMSeniorIosDetail.GetSelectedKeys);
            }
            catch (Exception ex)
            {
                Logger.Error(Lan.Get(32531), ex);
            }
        }

        /// <summary>
        /// Writes one panel value to the matching editor column for the selection through
        /// EditManager.EditorMethod. Unchanged values are ignored. An empty value is still written
        /// when a single row is selected.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AutoEdit_ChangedEvent(string aControlTag, JwReturnData aValue)
        {
            try
            {
                if (miscColumns == null)
                {
                    InitMiscColunm();
                }

                if (!aValue.IsChanged)
                {
                    return;
                }

                if (String.IsNullOrEmpty(aValue.Value) && SelectedCount() > 1)
                {
                    //批量修改的时候不允许修改user的结果为空
                    return;
                }
                // An unknown control name is logged and ignored, so a panel control without a
                // matching column never causes a write.
                string name = ControlHelper.GetName(aControlTag);
                SqlColumn column;
                if (!miscColumns.TryGetValue(name, out column))
                {
                    Logger.Error(Lan.Get(26280) + name + Lan.Get(23059));
                    return;
                }
                CommandManager.EditManager.EditorMethod(column.Column, aValue.Value, SelectedCount, GetIdsByKey, MethodFresh, BSEMSeniorIosDetail.UpdataEditor, JwDataGrid_SEMSeniorIosDetail.GetSelectedKeys);
            }
            catch (Exception ex)
            {
                Logger.Error(Lan.Get(28858), ex);
            }

        }

        /// <summary>
        /// Maps each AutoEdit control tag to the editor column with exactly the same name; tags
        /// such as ["appname", "foo"] keep only appname when the table has it. The dictionary is
        /// created before the loop, so an exception leaves a partial map that is not rebuilt later.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitMiscColunm()
        {
            try
            {
                List<string> list = AutoEdit.GetControlTags();
                miscColumns = new Dictionary<string, SqlColumn>();
                List<Column> columnsList = HuiChuan.SEMSeniorIosDetailEditor.GetColumns().ToList();

                foreach (var item in list)
                {
                    // Matching is by exact name, case included; tags without a column are dropped
                    // without a log entry.
                    Column column = columnsList.Find(a => a.Name.Equals(item));
                    if (column is not null)
                    {
                        miscColumns[item] = column;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(Lan.Get(30132), ex);
            }
        }
        #endregion
    }
}
