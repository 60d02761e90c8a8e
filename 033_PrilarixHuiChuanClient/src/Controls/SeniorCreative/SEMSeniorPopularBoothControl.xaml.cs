/*
 * Drives a WPF grid page that lists SEMSeniorPopularBooth editor rows joined to idea, plan, group
 * and account tables, and lets the user filter, export, add, edit, delete, restore, copy, cut,
 * paste and upload them. Grid columns and their advanced-search types are built together from the
 * saved column configuration, and the static _searchColumnTypes list they produce feeds the
 * advanced-search template dialogs. The grid asks this control for data through SearchFilter,
 * which turns the selected tree items and the grid's own condition into one SearchIndex per
 * account database; _searchCache then runs the query built by CreateQuery. Most actions read the
 * current selection through delegates such as GetSelectIdeaIds, hand it to CommandManager or
 * BSEMSeniorPopularBooth, and refresh the grid afterwards. The AutoEdit side panel edits the
 * selected rows: its field names are resolved once to editor columns in _editColumns, and each
 * change is written back through the shared edit managers.
 */
using Prilarix.LanmeNia;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.ExControl.Models;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls.Modules;
using Prilarix.HuiChuan.Client.Controls.SeniorEditor;
using Prilarix.HuiChuan.Client.Controls.Upload;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using QuaveNor.Ellanix;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using InvokeHelper = Prilarix.Control.InvokeHelper;

namespace Prilarix.HuiChuan.Client.Controls.SeniorCreative
{
    /// <summary>
    /// SEMSeniorPopularBoothControl.xaml 的交互逻辑
    /// </summary>
    public partial class SEMSeniorPopularBoothControl : MainControlContent
    {
        #region 初始化表格

        /// <summary>
        /// Column config keys handed to ColumnConfigHelper.GetColumnConfig; the entries it returns
        /// decide which display columns appear, in what order, at what width, and which count as
        /// fixed.
        /// </summary>
        private static readonly List<ColumnConfigEnum> _oldColumnConfigEnumList = new List<ColumnConfigEnum>()
         {
             ColumnConfigEnum.SEMSENIOR,
             ColumnConfigEnum.AdName,
             ColumnConfigEnum.PriceType,
             ColumnConfigEnum.PriceOfLowerResolution,
             ColumnConfigEnum.PriceOfMidResolution,
             ColumnConfigEnum.PriceOfHighResolution,
             ColumnConfigEnum.OnlinePrice,
             ColumnConfigEnum.RecommendationReason
         };
        /// <summary>
        /// Static, so every instance of this control shares one list, and each call to
        /// GetGridColumnsAndSearchColumnTypes replaces it. The advanced-search dialogs receive it
        /// as the set of columns a template can filter on, so a column appears there only if Grid
        /// returned a search type for it.
        /// </summary>
        static List<MSearchColumnType> _searchColumnTypes = new List<MSearchColumnType>();
        /// <summary>
        /// Builds the grid columns and hands them with _searchCache to the grid. EditorTag
        /// descending is the starting sort, and the three trailing numbers are passed to
        /// InitDataGrid as given. Any failure is logged and the grid is left as it was.
        /// </summary>
        public void InitGridColoumn()
        {
            try
            {
                var _columns = GetGridColumnsAndSearchColumnTypes(out int _fixedColumnCount);
                // EditorTag is also placed as a leading column by
                // GetGridColumnsAndSearchColumnTypes, so the default sort key has a visible column
                // of its own.
                var sort = new ExGridDataSort(Prilarix.Data.V3.HuiChuan.SEMSeniorPopularBoothEditor.EditorTag, System.ComponentModel.ListSortDirection.Descending);
                JwDataGrid_SEMSeniorPopularBooth.InitDataGrid(_searchCache, _columns, sort, _fixedColumnCount, 120, 50, 2000);
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(Prilarix.HuiChuan.Model.Global.Logger2).Error(Prilarix.HuiChuan.Common.CommonConstStr.UserDisplay_ManageSEMOSData + Prilarix.HuiChuan.Common.CommonConstStr.ReportError, ex);
            }
        }
        /// <summary>
        /// Returns the grid columns, refreshes the static _searchColumnTypes as a side effect, and
        /// reports through fixedCount how many leading columns are frozen. LocalStatus and
        /// EditorTag are put first. Each configured item that resolves to a display column follows
        /// in config order.
        /// </summary>
        private List<ExGridDataColumn> GetGridColumnsAndSearchColumnTypes(out int fixedCount)
        {
            List<ExColumnConfigModel> allListConfigItems = ColumnConfigHelper.GetColumnConfig(_oldColumnConfigEnumList, out int fixedColumnCount);

            List<ExGridDataColumn> listColumns = new List<ExGridDataColumn>();
            // Reset before the loop so the list holds only search types from this build and none
            // left over from an earlier one.
            _searchColumnTypes = new List<MSearchColumnType>();

            ExGridDataColumn column = null;
            MSearchColumnType searchType = null;
            // LocalStatus goes first. Its search type is thrown away, so the column is shown but
            // never offered in advanced search.
            Grid((SqlColumn)Prilarix.Data.V3.HuiChuan.SEMSeniorPopularBoothEditor.LocalStatus, out column, out searchType);
            if (column != null)
            {
                listColumns.Insert(0, column);
            }
            Grid((SqlColumn)Prilarix.Data.V3.HuiChuan.SEMSeniorPopularBoothEditor.EditorTag, out column, out searchType);
            if (column != null)
            {
                // EditorTag goes right after LocalStatus. As with LocalStatus, its search type is
                // not kept.
                listColumns.Insert(1, column);
            }

            // Starts at 3 and grows by one for each configured item that is marked IsFixed and
            // also resolves to a display column. Example: a config with two fixed items, both
            // known to DisplayColumn, gives 3 + 2 = 5.
            fixedCount = 3;
            foreach (ExColumnConfigModel item in allListConfigItems)
            {

                // The lookup uses the lower-cased config name. A config entry with no match in
                // DisplayColumn is skipped entirely, including its width and fixed flag.
                if (BSEMSeniorPopularBooth.DisplayColumn.TryGetValue(item.ColumnName.ToLower(), out SqlColumn sqlColumn))
                {
                    Grid(sqlColumn, out ExGridDataColumn column1, out MSearchColumnType searchType1);
                    if (column1 != null)
                    {
                        // The saved width from the column configuration overrides whatever width
                        // the column was created with.
                        column1.Width = item.Width;
                        listColumns.Add(column1);
                    }
                    // The search type is checked apart from the column, so one can be kept even
                    // when Grid produced no column, and the other way round.
                    if (searchType1 != null) _searchColumnTypes.Add(searchType1);
                    if (item.IsFixed) fixedCount++;
                }
            }
            return listColumns;
        }

        /// <summary>
        /// Maps one SQL column to a grid column and an optional advanced-search type by switching
        /// on the lower-cased column name. Template columns take their cell template from this
        /// control's XAML resources. The named enum, text and number columns get matching filters,
        /// and every other column falls through to a digit filter. A null searchType means the
        /// column cannot be searched in advanced search.
        /// </summary>
        private void Grid(SqlColumn column, out ExGridDataColumn dataColumn, out MSearchColumnType searchType)
        {
            try
            {
                // Both outputs are cleared first, so every early return leaves them defined.
                // Callers treat null as "nothing to add".
                dataColumn = null;
                searchType = null;
                // Case labels are compared with this lower-cased name, so a label only matches if
                // it is lower-case too.
                string columnname = column.Name.ToLower();
                switch (columnname)
                {
                    // Template column whose grid filter lists the CommonFilterHelper.ErrorFilter
                    // items and builds its WHERE clause through GetCustomWhere. It is the only
                    // column here with a custom where builder, and it produces no search type.
                    case CommonConstStr.mConst_cs_luduwei:
                        {
                            DataTemplate template = null;
                            // The template is assigned inside the delegate and read on the next
                            // statement, so this path needs the delegate to have finished by then.
                            InvokeHelper.Invoke(() =>
                            {
                                template = (Resources["TrackingUrl"] as DataGridTemplateColumn)
                                    .CellTemplate;
                            });
                            dataColumn = new ExGridDataColumn(column.Name, column,
                                template, false, true, new ExGridDataFilter(JwDataGridFilterType.EnumItem, CommonFilterHelper.ErrorFilter, GetCustomWhere), null, 30);
                            return;
                        }
                    // Tag template column filtered by the CommonFilterHelper.TagFilter items, with
                    // no custom where builder. It is not offered in advanced search.
                    case CommonConstStr.mConst_qiefenming:
                        {
                            DataTemplate template = null;
                            InvokeHelper.Invoke(() =>
                            {
                                template = (Resources["Tag"] as DataGridTemplateColumn)
                                    .CellTemplate;
                            });
                            dataColumn = new ExGridDataColumn(column.Name, column,
                                template, false, true, new ExGridDataFilter(JwDataGridFilterType.EnumItem, CommonFilterHelper.TagFilter, null), null, 30);
                            return;
                        }
                    // Plain text column: a text filter in the grid and a Text entry in advanced
                    // search.
                    case CommonConstStr.mConst_qianxu:
                        {

                            dataColumn = new ExGridDataColumn(column, false, true,
                                new ExGridDataFilterText(), null);
                            searchType = new MSearchColumnType(
                               column, FilterEnum.Text);
                            return;
                        }
                    // Enum column whose grid filter and advanced-search choice list both come from
                    // EnumFilterManager.Pause.
                    case CommonConstStr.mConst_key_status:
                        {
                            dataColumn = new ExGridDataColumn(column, false, true,
                                  new ExGridDataFilterEnum(EnumFilterManager.Pause), null);
                            searchType = new MSearchColumnType(
                               column, FilterEnum.Choice, EnumFilterManager.Pause);
                            return;
                        }
                    // Builds a two-item choice list with values 1 and 2 and their display texts.
                    // The same list object serves both the grid filter and the advanced-search
                    // choice.
                    case "key_state":
                        {
                            List<MEnumFilterItem> data = new List<MEnumFilterItem>();
                            data.Add(new MEnumFilterItem() { Text = Prilarix.HuiChuan.Common.CommonConstStr.mConst_yunxingzhong, Value = 1 });
                            data.Add(new MEnumFilterItem() { Text = Prilarix.HuiChuan.Common.CommonConstStr.mConst_yucundang, Value = 2 });
                            dataColumn = new ExGridDataColumn(column, false, true,
                                new ExGridDataFilter(JwDataGridFilterType.EnumItem, data), null);
                            searchType = new MSearchColumnType(
                               column, FilterEnum.Choice, data);
                            return;
                        }
                    // IdeaStatus() is called once for the grid filter and once for the search
                    // type, so each gets its own result.
                    case "key_tag":
                        {
                            dataColumn = new ExGridDataColumn(column, false, true,
                                  new ExGridDataFilterEnum(EnumFilterManager.IdeaStatus()), null);
                            searchType = new MSearchColumnType(
                               column, FilterEnum.Choice, EnumFilterManager.IdeaStatus());
                            return;
                        }
                    // Numeric column. Unlike the text columns above, its first flag is true and
                    // its cell uses the Number template type. It is still searched as text.
                    case CommonConstStr.mConst_huan_xu:
                        {
                            dataColumn = new ExGridDataColumn(column, true, true,
                                new ExGridDataFilterText(), null, null, null, null, ExTemplateType.Number);
                            searchType = new MSearchColumnType(
                               column, FilterEnum.Text);
                            return;
                        }
                    // Same flags as the numeric column above, but built with the shorter
                    // constructor, so no template type is given.
                    case CommonConstStr.mConst_key_periority:
                        {
                            dataColumn = new ExGridDataColumn(column, true, true,
                                new ExGridDataFilterText());
                            searchType = new MSearchColumnType(
                               column, FilterEnum.Text);
                            return;
                        }
                    // This column and the two below are template-only: they get no filter and no
                    // search type. Here InvokeHelper.Invoke is also given this control.
                    case CommonConstStr.mConst_gaodong:
                        {
                            DataTemplate template = null;
                            InvokeHelper.Invoke(() =>
                            {
                                template = (Resources["StatisticsTime"] as DataGridTemplateColumn)
                                    .CellTemplate;
                            }, this);
                            dataColumn = new ExGridDataColumn(column,
                                template, false, true);
                            searchType = null;
                            return;
                        }
                    case CommonConstStr.mConst_diedong:
                        {
                            DataTemplate template = null;
                            InvokeHelper.Invoke(() =>
                            {
                                template = (Resources["AdTitle"] as DataGridTemplateColumn)
                                    .CellTemplate;
                            }, this);
                            dataColumn = new ExGridDataColumn(column,
                                template, false, true);
                            searchType = null;
                            return;
                        }
                    case CommonConstStr.mConst_qianliutong:
                        {
                            DataTemplate template = null;
                            InvokeHelper.Invoke(() =>
                            {
                                template = (Resources["ksovgfnouos"] as DataGridTemplateColumn)
                                    .CellTemplate;
                            }, this);
                            dataColumn = new ExGridDataColumn(column,
                                template, false, true);
                            searchType = null;
                            return;
                        }
                    // Every other column becomes a digit-filtered column, and its title may get a
                    // suffix based on how its name ends. The checks run in order and the first
                    // match wins, so a name ending in QianEr never also gets the QianSan suffix.
                    default:
                        {
                            var Title = column.Title;
                            if (column.Name.EndsWith(CommonConstStr.QianEr))
                            {
                                Title += CommonConstStr.xiaofei;
                            }
                            else if (column.Name.EndsWith(CommonConstStr.QianSan))
                            {
                                Title += CommonConstStr.dianji;
                            }
                            else if (column.Name.EndsWith(CommonConstStr.QianSi))
                            {
                                Title += CommonConstStr.luduwei;
                            }
                            // The extended title is used both as the grid header and as the
                            // advanced-search label, so the two stay in step.
                            dataColumn = new ExGridDataColumn(column, Title, false, true,
                                   new ExGridDataFilterDigit(), null);
                            searchType = new MSearchColumnType(
                               column, FilterEnum.Digit, null, Title);
                            return;
                        }
                }
            }
            catch (Exception ex)
            {
                // On any failure both outputs go back to null, so the caller adds nothing for this
                // column and carries on with the rest.
                dataColumn = null;
                searchType = null;
                log4net.LogManager.GetLogger(Prilarix.HuiChuan.Model.Global.Logger2).Error(Prilarix.HuiChuan.Common.CommonConstStr.CreateTitleInitExGridDataColumn, ex);
            }
        }

        /// <summary>
        /// Builds the WHERE clause on LocalStatus for the column that uses it in Grid, from the
        /// filter values the user picked. Value 0, or a value that cannot be read, selects rows
        /// whose LocalStatus is set to something other than empty text or XianChuangyi. Value 1
        /// selects rows whose LocalStatus is empty text, XianChuangyi or null. Picking both values
        /// gives the union of the two sets. Example: ValueList ["1"] gives index 1, which gives the
        /// blank-or-XianChuangyi rows.
        /// </summary>
        private WhereBuilder GetCustomWhere(SqlColumn column, MSearchFilter filter)
        {
            WhereBuilder where = new WhereBuilder();
            WhereBuilder endstatus = new WhereBuilder();
            try
            {
                var FilterItem = filter.FilterItem;
                // Starts at 0, so a null ValueList, or one whose count is neither 1 nor 2, still
                // falls into the "status is set" branch below.
                int? index = 0;
                // Both choices picked: the two complementary conditions are OR-ed, and index is
                // set to null so neither single-choice branch below overwrites the result.
                if (FilterItem.ValueList != null
                    && FilterItem.ValueList.Count == 2)
                {
                    WhereBuilder status = (Prilarix.Data.V3.HuiChuan.SEMSeniorPopularBoothEditor.LocalStatus != ""
                       & Prilarix.Data.V3.HuiChuan.SEMSeniorPopularBoothEditor.LocalStatus != CommonConstStr.XianChuangyi
                       & Prilarix.Data.V3.HuiChuan.SEMSeniorPopularBoothEditor.LocalStatus != new Value(null));
                    endstatus = (Prilarix.Data.V3.HuiChuan.SEMSeniorPopularBoothEditor.LocalStatus == ""
                       | Prilarix.Data.V3.HuiChuan.SEMSeniorPopularBoothEditor.LocalStatus == CommonConstStr.XianChuangyi
                       | Prilarix.Data.V3.HuiChuan.SEMSeniorPopularBoothEditor.LocalStatus == new Value(null));
                    where = status | endstatus;
                    index = null;
                }
                if (FilterItem.ValueList != null
                    && FilterItem.ValueList.Count == 1)
                {
                    // Text that is not a number converts to the default 0. A number other than 0
                    // or 1 matches no branch below, so where stays the empty builder.
                    index = MyConvert.ToInt(FilterItem.ValueList[0], 0);
                }
                if (index == 0)
                {
                    where = (Prilarix.Data.V3.HuiChuan.SEMSeniorPopularBoothEditor.LocalStatus != ""
                        & Prilarix.Data.V3.HuiChuan.SEMSeniorPopularBoothEditor.LocalStatus
                        != CommonConstStr.XianChuangyi
                        & Prilarix.Data.V3.HuiChuan.SEMSeniorPopularBoothEditor.LocalStatus != new Value(null));
                }
                if (index == 1)
                {
                    where = (Prilarix.Data.V3.HuiChuan.SEMSeniorPopularBoothEditor.LocalStatus == ""
                       | Prilarix.Data.V3.HuiChuan.SEMSeniorPopularBoothEditor.LocalStatus
                       == CommonConstStr.XianChuangyi
                       | Prilarix.Data.V3.HuiChuan.SEMSeniorPopularBoothEditor.LocalStatus == new Value(null));
                }
                return where;
            }
            catch (Exception ex)
            {
                ILog log = LogManager.GetLogger(Global.Logger2);
                log.Error(Prilarix.HuiChuan.Common.CommonConstStr.GetCustomWhere, ex);
            }
            // After an exception the builder is returned as far as it got, which may still be
            // empty.
            return where;
        }
        #endregion

        /// <summary>
        /// Query cache behind the grid. It holds the joined query from CreateQuery, keyed by IdeaId
        /// plus AccountId, and the sort last set by SearchFilter.
        /// </summary>
        private SearchCache _searchCache;
        /// <summary>
        /// Maps AutoEdit field names to editor-table columns. InitEditColumns builds it the first
        /// time an edit event needs it, and it is then kept for the life of the control.
        /// </summary>
        private Dictionary<string, SqlColumn> _editColumns;
        /// <summary>
        /// Last data returned by the word-edit dialog. It is passed back in the next time the
        /// dialog opens.
        /// </summary>
        private WordEditModel _editwordmodel;
        /// <summary>
        /// Last data returned by the URL-edit dialog. It is passed back in the next time that
        /// dialog opens.
        /// </summary>
        private URLEditModel _editurlmodel;

        /// <summary>
        /// InitializeComponent must run first because JwEventBinding attaches to named XAML
        /// elements. The cache is created before binding so that LoadData has it ready whenever the
        /// grid asks.
        /// </summary>
        public SEMSeniorPopularBoothControl()
        {
            InitializeComponent();
            _searchCache = new SearchCache(CreateQuery(), new Column[] { Prilarix.Data.V3.HuiChuan.SEMSeniorPopularBoothEditor.IdeaId, Prilarix.Data.V3.HuiChuan.Account.AccountId });
            JwEventBinding();
        }

        #region 事件绑定

        /// <summary>
        /// Storage key for this view's advanced-search templates. It is also the prefix of the
        /// attach key used by LeftTreeFilter.
        /// </summary>
        readonly string _viewDisplayOptionKey = "SEMSeniorPopularBoothControlShow";
        /// <summary>
        /// Each of these commands is bound to a key gesture in JwEventBinding, but only when a
        /// matching hotkey is configured.
        /// </summary>
        readonly RoutedCommand _commandAdd = new RoutedCommand();
        readonly RoutedCommand _commandAddBatch = new RoutedCommand();
        readonly RoutedCommand _commandDeleReAdd = new RoutedCommand();
        readonly RoutedCommand _commandCopy = new RoutedCommand();
        readonly RoutedCommand _commandCut = new RoutedCommand();
        readonly RoutedCommand _commandDelete = new RoutedCommand();
        readonly RoutedCommand _commandPaste = new RoutedCommand();
        readonly RoutedCommand _commandRestore = new RoutedCommand();
        readonly RoutedCommand _commandSelectAll = new RoutedCommand();

        /// <summary>
        /// Wires the buttons, grid callbacks, advanced-search combo, AutoEdit panel and optional
        /// hotkeys. The constructor calls it once; calling it again would attach every handler a
        /// second time.
        /// </summary>
        private void JwEventBinding()
        {
            Button_Add.Click += Button_Add_Click;
            Button_Export.Click += Button_Export_Click;
            Button_Delete.Click += Button_Delete_Click;
            Button_DeleReAdd.Click += Button_DeleReAdd_Click;
            Button_Restore.Click += Button_Restore_Click;
            Button_Copy.Click += Button_Copy_Click;
            Button_Paste.Click += Button_Paste_Click;
            Button_Cut.Click += Button_Cut_Click;
            Button_Edit.Click += Button_Edit_Click;
            Button_EditBatch.Click += Button_EditBatch_Click;
            Button_AddBatch.Click += Button_AddBatch_Click;
            Button_AddTrackUrl.Click += Button_AddTrackUrl_Click;
            Button_DeleTrackUrl.Click += Button_DeleTrackUrl_Click;
            JwButtonBoxItem_Upload.Click += JwButtonBoxItem_Upload_Click;
            // Both grid callbacks go through SearchFilter, so every index request and every data
            // load rebuilds the per-account indexes from the current tree selection and grid
            // condition.
            JwDataGrid_SEMSeniorPopularBooth.GetSearchIndex = GetSearchIndex;
            JwDataGrid_SEMSeniorPopularBooth.LoadData = LoadData;
            JwDataGrid_SEMSeniorPopularBooth.SearchWatermark = CommonConstStr.mConst_SEMlijiao;
            // The grid's unique search key is a shared constant with the text of 307 appended.
            JwDataGrid_SEMSeniorPopularBooth.SearchUnique = CommonConstStr.SEMSeniorPopularBoothControlSearch + 307.ToString();
            JwDataGrid_SEMSeniorPopularBooth.SelectedKeysChanged += JwDataGrid_SEMSeniorPopularBooth_SelectedKeysChanged;
            JwDataGrid_SEMSeniorPopularBooth.ColumnHeaderChanged += JwDataGrid_SEMSeniorPopularBooth_ColumnHeaderChanged;
            JwDataGrid_SEMSeniorPopularBooth.TrackingFilterEvent += JwDataGrid_SEMSeniorPopularBooth_TrackingFilterEvent;
            JwDataGrid_SEMSeniorPopularBooth.TrackingSortChangedEvent += JwDataGrid_SEMSeniorPopularBooth_TrackingSortChangedEvent;
            JwDataGrid_SEMSeniorPopularBooth.TrackingTextSearchEvent += JwDataGrid_SEMSeniorPopularBooth_TrackingTextSearchEvent;
            // Template items are displayed by their title member, and their value path is the
            // PlanList.PlanId column name.
            JwComboBoxSearch_AdvSearch.SelectedValuePath = Prilarix.Data.V3.HuiChuan.PlanList.PlanId.Name;
            JwComboBoxSearch_AdvSearch.DisplayMemberPath = CommonConstStr.title;
            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += JwComboBoxSearch_AdvSearch_ItemBorderMouseDown;
            JwComboBoxSearch_AdvSearch.ButtonAddClick += JwComboBoxSearch_AdvSearch_ButtonAddClick;
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick += JwComboBoxSearch_AdvSearch_ButtonDeleteClick;
            JwComboBoxSearch_AdvSearch.ButtonEditClick += JwComboBoxSearch_AdvSearch_ButtonEditClick;
            // Starts loading the saved templates through ThreadPoolHelper; the combo receives them
            // later in ActionThread.
            IniAdvSearch();

            // The panel is set up for this material type and loaded with a null selection, so it
            // starts with nothing picked.
            AutoEdit.SetControl(ELocalMateriayType.SEMSeniorPopularBooth);
            AutoEdit.ChangedEvent += AutoEdit_ChangedEvent;
            AutoEdit.DicValueChanged += AutoEdit_DicValueChanged;
            AutoEdit.SetEditValue += AutoEdit_SetEditValue;
            AutoEdit.GetSize += AutoEdit_GetSize;
            AutoEdit.LoadData(null);


            #region 快捷键

            // Each block below looks up one hotkey by name. If it is found, the block wires the
            // RoutedCommand to its Executed handler and copies the key and modifiers onto the
            // KeyBinding. A lookup that returns null leaves that binding untouched, so the
            // shortcut does nothing.
            HotkeyModel hot = null;
            hot = HotkeyManager.GetHotkey(CommonConstStr.mConst_alltxuanzhong);
            if (hot != null)
            {
                CommandBinding_SelectAll.Command = _commandSelectAll;
                CommandBinding_SelectAll.Executed += m_CommandSelectAll_Executed;
                KeyBinding_SelectAll.Key = hot.Key;
                KeyBinding_SelectAll.Modifiers = hot.Modifier;
                KeyBinding_SelectAll.Command = CommandBinding_SelectAll.Command;
            }
            hot = HotkeyManager.GetHotkey(CommonConstStr.mConst_baocun);

            if (hot != null)
            {
                CommandBinding_Add.Command = _commandAdd;
                CommandBinding_Add.Executed += m_CommandAdd_Executed;
                KeyBinding_Add.Key = hot.Key;
                KeyBinding_Add.Modifiers = hot.Modifier;
                KeyBinding_Add.Command = CommandBinding_Add.Command;
            }

            hot = HotkeyManager.GetHotkey(CommonConstStr.mConst_XInzengpiliang);
            if (hot != null)
            {
                CommandBinding_AddBatch.Command = _commandAddBatch;
                CommandBinding_AddBatch.Executed += m_CommandAddBatch_Executed;
                KeyBinding_AddBatch.Key = hot.Key;
                KeyBinding_AddBatch.Modifiers = hot.Modifier;
                KeyBinding_AddBatch.Command = CommandBinding_AddBatch.Command;
            }

            hot = HotkeyManager.GetHotkey(CommonConstStr.mConst_XInzeng);

            if (hot != null)
            {
                CommandBinding_DeleReAdd.Command = _commandDeleReAdd;
                CommandBinding_DeleReAdd.Executed += m_CommandDeleReAdd_Executed;
                KeyBinding_DeleReAdd.Key = hot.Key;
                KeyBinding_DeleReAdd.Modifiers = hot.Modifier;
                KeyBinding_DeleReAdd.Command = CommandBinding_DeleReAdd.Command;
            }

            hot = HotkeyManager.GetHotkey(CommonConstStr.mConst_shua_xin);

            if (hot != null)
            {
                CommandBinding_Delete.Command = _commandDelete;
                CommandBinding_Delete.Executed += m_CommandDelete_Executed;
                KeyBinding_Delete.Key = hot.Key;
                KeyBinding_Delete.Modifiers = hot.Modifier;
                KeyBinding_Delete.Command = CommandBinding_Delete.Command;
            }

            hot = HotkeyManager.GetHotkey(CommonConstStr.mConst_piliangshanchu);

            if (hot != null)
            {
                CommandBinding_Restore.Command = _commandRestore;
                CommandBinding_Restore.Executed += m_CommandRestore_Executed;
                KeyBinding_Restore.Key = hot.Key;
                KeyBinding_Restore.Modifiers = hot.Modifier;
                KeyBinding_Restore.Command = CommandBinding_Restore.Command;
            }
            hot = HotkeyManager.GetHotkey(CommonConstStr.mConst_shanchu);

            if (hot != null)
            {
                CommandBinding_Copy.Command = _commandCopy;
                CommandBinding_Copy.Executed += m_CommandCopy_Executed;
                KeyBinding_Copy.Key = hot.Key;
                KeyBinding_Copy.Modifiers = hot.Modifier;
                KeyBinding_Copy.Command = CommandBinding_Copy.Command;
            }

            hot = HotkeyManager.GetHotkey(CommonConstStr.mConst_hefu);

            if (hot != null)
            {
                CommandBinding_Paste.Command = _commandPaste;
                CommandBinding_Paste.Executed += m_CommandPaste_Executed;
                KeyBinding_Paste.Key = hot.Key;
                KeyBinding_Paste.Modifiers = hot.Modifier;
                KeyBinding_Paste.Command = CommandBinding_Paste.Command;
            }
            hot = HotkeyManager.GetHotkey(CommonConstStr.mConst_piliangzhantie);

            if (hot != null)
            {
                CommandBinding_Cut.Command = _commandCut;
                CommandBinding_Cut.Executed += m_CommandCut_Executed;
                KeyBinding_Cut.Key = hot.Key;
                KeyBinding_Cut.Modifiers = hot.Modifier;
                KeyBinding_Cut.Command = CommandBinding_Cut.Command;
            }

            #endregion
        }


        /// <summary>
        /// Saves the grid's current columns under the SEMSENIOR config key whenever the user
        /// changes a column header. Errors are only logged.
        /// </summary>
        private void JwDataGrid_SEMSeniorPopularBooth_ColumnHeaderChanged()
        {
            try
            {
                UserControlShow.UpdateColumnConfig(ColumnConfigEnum.SEMSENIOR, JwDataGrid_SEMSeniorPopularBooth.Columns);
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(Prilarix.HuiChuan.Model.Global.Logger2).Error(Prilarix.HuiChuan.Common.CommonConstStr.JwDataGrid_SEMSeniorPopularBooth_ColumnHeaderChanged, ex);
            }
        }
        /// <summary>
        /// Hotkey entry for Add. Like the other command handlers here, it calls the click handler
        /// with a null sender and null args, which none of the click handlers read, and it logs
        /// anything that escapes.
        /// </summary>
        private void m_CommandAdd_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try { Button_Add_Click(null, null); } catch (Exception ex) { LogManager.GetLogger(Prilarix.HuiChuan.Model.Global.Logger2).Error(ex); }
        }

        private void m_CommandAddBatch_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try { Button_AddBatch_Click(null, null); } catch (Exception ex) { LogManager.GetLogger(Prilarix.HuiChuan.Model.Global.Logger2).Error(ex); }
        }

        private void m_CommandDeleReAdd_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try { Button_DeleReAdd_Click(null, null); } catch (Exception ex) { LogManager.GetLogger(Prilarix.HuiChuan.Model.Global.Logger2).Error(ex); }
        }

        private void m_CommandCopy_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try { Button_Copy_Click(null, null); } catch (Exception ex) { LogManager.GetLogger(Prilarix.HuiChuan.Model.Global.Logger2).Error(ex); }
        }

        /// <summary>
        /// Button_Cut_Click has no try/catch of its own, so when it runs from the hotkey this
        /// wrapper is what catches its failures.
        /// </summary>
        private void m_CommandCut_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try { Button_Cut_Click(null, null); } catch (Exception ex) { LogManager.GetLogger(Prilarix.HuiChuan.Model.Global.Logger2).Error(ex); }
        }

        private void m_CommandDelete_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try { Button_Delete_Click(null, null); } catch (Exception ex) { LogManager.GetLogger(Prilarix.HuiChuan.Model.Global.Logger2).Error(ex); }
        }

        private void m_CommandPaste_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try { Button_Paste_Click(null, null); } catch (Exception ex) { LogManager.GetLogger(Prilarix.HuiChuan.Model.Global.Logger2).Error(ex); }
        }

        /// <summary>
        /// Button_Restore_Click has no try/catch of its own either, so this wrapper logs its
        /// failures when it runs from the hotkey.
        /// </summary>
        private void m_CommandRestore_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try { Button_Restore_Click(null, null); } catch (Exception ex) { LogManager.GetLogger(Prilarix.HuiChuan.Model.Global.Logger2).Error(ex); }
        }

        /// <summary>
        /// Select-all goes straight to the grid instead of going through a click handler.
        /// </summary>
        private void m_CommandSelectAll_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try { JwDataGrid_SEMSeniorPopularBooth.SelectAll(); } catch (Exception ex) { LogManager.GetLogger(Prilarix.HuiChuan.Model.Global.Logger2).Error(ex); }
        }
        #endregion


        #region 表格事件
        /// <summary>
        /// Builds the grid's query: every display column of the editor table, joined with inner
        /// joins from idea to plan to plan editor, and from plan to group to group editor to
        /// account. An editor row whose chain breaks anywhere is therefore not listed. Report
        /// statistics are left-joined on the idea, so rows without statistics still appear with
        /// empty stat columns. The IdeaList join is also what lets SearchFilter filter on
        /// IdeaList.PlanId and IdeaList.GroupId.
        /// </summary>
        private Command CreateQuery()
        {
            Command cmd = Prilarix.Data.V3.HuiChuan.SEMSeniorPopularBoothEditor.Select(
                BSEMSeniorPopularBooth.DisplayColumn.Values.ToArray());

            cmd.InnerJoin(Prilarix.Data.V3.HuiChuan.IdeaList, new ColumnPair(Prilarix.Data.V3.HuiChuan.SEMSeniorPopularBoothEditor.IdeaId, Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId));
            cmd.InnerJoin(Prilarix.Data.V3.HuiChuan.PlanList, new ColumnPair(Prilarix.Data.V3.HuiChuan.IdeaList.PlanId, Prilarix.Data.V3.HuiChuan.PlanList.PlanId));
            cmd.InnerJoin(Prilarix.Data.V3.HuiChuan.PlanEditor, new ColumnPair(Prilarix.Data.V3.HuiChuan.PlanList.PlanId, Prilarix.Data.V3.HuiChuan.PlanEditor.PlanId));
            cmd.InnerJoin(Prilarix.Data.V3.HuiChuan.GroupList, new ColumnPair(Prilarix.Data.V3.HuiChuan.PlanList.GroupId, Prilarix.Data.V3.HuiChuan.GroupList.GroupId));
            cmd.InnerJoin(Prilarix.Data.V3.HuiChuan.GroupEditor, new ColumnPair(Prilarix.Data.V3.HuiChuan.GroupList.GroupId, Prilarix.Data.V3.HuiChuan.GroupEditor.GroupId));
            cmd.InnerJoin(Prilarix.Data.V3.HuiChuan.Account, new ColumnPair(Prilarix.Data.V3.HuiChuan.GroupList.AccountId, Prilarix.Data.V3.HuiChuan.Account.AccountId));
            cmd.LeftJoin(Prilarix.Data.V3.HuiChuan.IdeaList, Prilarix.Data.V3.HuiChuan.IdeaReportStatis, new ColumnPair(Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId, Prilarix.Data.V3.HuiChuan.IdeaReportStatis.IdeaId));
            return cmd;
        }

        /// <summary>
        /// Opens the batch-add dialog for this material type with tree type Group. It does nothing
        /// when UserControlShow.CanOperate() returns false. The grid is not refreshed here after
        /// the dialog closes.
        /// </summary>
        private void Button_AddBatch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!UserControlShow.CanOperate())
                {
                    return;
                }
                // The click is tracked before the dialog opens, so it is recorded even if the user
                // cancels.
                TrackingManager.ClickAsync(ETrackCode.MainControl, 1004000, CommonConstStr.piliangxinzeng, CommonConstStr.ManageSEMOSData);
                ModuleBatchAddAction page = new ModuleBatchAddAction();
                page.SetType(ELocalMateriayType.SEMSeniorPopularBooth, EExBatchTreeType.Group, EPlanBatchAddType.Normal, true);
                ShellWindow.PopupShowDialog(CommonConstStr.mConst_piliangxinzeng, page, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(Prilarix.HuiChuan.Model.Global.Logger2).Error(CommonConstStr.mConst_AddBatch, ex);
            }
        }

        /// <summary>
        /// Upload needs at least one selected row. The window receives GetSelectIdeaIds as a
        /// delegate, so the selection is read whenever the window calls it, not here.
        /// </summary>
        private void JwButtonBoxItem_Upload_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (JwDataGrid_SEMSeniorPopularBooth.SelectedCount == 0)
                {
                    JwMsgTipAnimation.Instance.ShowMsg(CommonConstStr.mConst_CommInSelect, CommonConstStr.mConst_tishi, false);
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.MainControl, 1001000, CommonConstStr.shangchuan, CommonConstStr.ManageSEMOSData);
                UploadWindow page = new UploadWindow(GetSelectIdeaIds, ELocalMateriayType.SEMSeniorPopularBooth, false);
                ShellWindow.PopupShowDialog(CommonConstStr.mConst_Upload, page, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(Prilarix.HuiChuan.Model.Global.Logger2).Error(CommonConstStr.mConst_UploadError, ex);
            }
        }

        /// <summary>
        /// Adds a new record through AutoAdd, which submits through AutoAddSubmit and sizes itself
        /// with AutoEdit_GetSize. There is no selection check. The grid is refreshed only when the
        /// dialog returns true.
        /// </summary>
        private void Button_Add_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.MainControl, 1003000, CommonConstStr.xinzeng, CommonConstStr.ManageSEMOSData);
                AutoAdd page = new AutoAdd(ELocalMateriayType.SEMSeniorPopularBooth, AutoAddSubmit);
                page.GetSize += AutoEdit_GetSize;
                if (ShellWindow.PopupShowDialog(ELocalMateriayType.SEMSeniorPopularBooth.GetAttachBinderData() + CommonConstStr.mConstXinzeng, page, Window.GetWindow(this)))
                {
                    FreshData();
                }
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(Prilarix.HuiChuan.Model.Global.Logger2).Error(CommonConstStr.mConst_TagOper, ex);
            }
        }

        /// <summary>
        /// Turns the field map from AutoAdd into editor columns and returns the result of
        /// BSEMSeniorPopularBooth.AddNew. Keys are matched by exact, case-sensitive name. An
        /// unknown key is logged and dropped, and the add goes on with the remaining fields.
        /// Example: keys {A, B} where only A is a column leave values holding A alone.
        /// </summary>
        bool AutoAddSubmit(long logid, Dictionary<long, List<long>> IdeaIdDic, Dictionary<string, object> editStr, Progress progress)
        {
            Dictionary<SqlColumn, object> values = new Dictionary<SqlColumn, object>();
            List<Column> data = Prilarix.Data.V3.HuiChuan.SEMSeniorPopularBoothEditor.GetColumns().ToList();
            foreach (var item in editStr.Keys)
            {
                Column column = data.Find(x => x.Name.Equals(item));
                if (column is null)
                {
                    log4net.LogManager.GetLogger(Prilarix.HuiChuan.Model.Global.Logger2).Error(Prilarix.HuiChuan.Common.CommonConstStr.mConst_GetTag + item + Prilarix.HuiChuan.Common.CommonConstStr.mConst_MeiYouJiLu);
                    continue;
                }
                values[(SqlColumn)column] = editStr[item];
            }
            return BSEMSeniorPopularBooth.AddNew(logid, IdeaIdDic, values, progress);
        }

        /// <summary>
        /// Returns a single size equal to the given width and height. Both the AutoEdit panel and
        /// the AutoAdd dialog use it.
        /// </summary>
        private List<Size> AutoEdit_GetSize(double width, double height)
        {
            try
            {
                return new List<Size>() { new Size() { Width = width, Height = height } };
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(Prilarix.HuiChuan.Model.Global.Logger2).Error(CommonConstStr.mConst_GetSize, ex);
                return null;
            }
        }

        /// <summary>
        /// Exports the grid under the SEMSeniorPopularBoothExport name and formats each cell
        /// through ExportConvert.
        /// </summary>
        public void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ExportHelper.Export(JwDataGrid_SEMSeniorPopularBooth, CommonConstStr.SEMSeniorPopularBoothExport, ExportConvert);
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(Prilarix.HuiChuan.Model.Global.Logger2).Error(CommonConstStr.mConst_Export, ex);
            }
        }

        /// <summary>
        /// Turns one raw cell into export text. Empty values become EmptyValue. The named tag,
        /// status, state and number columns get their display text. Among the other columns, an Int
        /// column shows EmptyValue for zero. A Double column shows EmptyValue for zero and
        /// otherwise a formatted number, as a percentage when its title contains Lv or Percent. Any
        /// exception is logged and the cell gets 0.
        /// </summary>
        private object ExportConvert(DataReaderItem item, SqlColumn column)
        {
            try
            {
                // The cell is cast straight to string. Anything that is not a string throws and
                // ends in the catch below.
                string value = (string)item[column];
                if (string.IsNullOrEmpty(value))
                {
                    return CommonConstStr.EmptyValue;
                }
                // Falls back to the alias when the column has no name, so aliased columns still
                // reach the switch.
                string name = column.Name?.ToLower();
                if (string.IsNullOrEmpty(name))
                {
                    name = column.AsName.ToLower();
                }
                switch (name)
                {
                    case CommonConstStr.mConst_qiefenming:
                        {
                            // A tag of 0, or text that does not parse, exports as null rather than
                            // as a description.
                            int tag = MyConvert.ToInt(value, 0);
                            if (tag == 0)
                            {
                                return null;
                            }
                            return ((ETagType)tag).ToDesc();
                        }
                    case "key_tag":
                        return ((EIdeaStatus)MyConvert.ToInt(value, 0)).ToDesc();
                    case CommonConstStr.mConst_key_status:
                        return QuaveNor.CommonTypeManager.GetPauseDesc(value);
                    case "key_state":
                        return ((EShowMode)MyConvert.ToInt(value, 0)).ToDesc();
                    case CommonConstStr.mConst_huan_xu:
                    case CommonConstStr.mConst_key_periority:
                        return ExportHelper.GetNumContent(value);
                    case CommonConstStr.mConst_qianxu:
                        return value;
                }
                // Only columns not handled above reach this point. An Int column whose text is 0,
                // or does not parse, exports as EmptyValue.
                if (column.Column.Type == DataType.Int && MyConvert.ToInt(value, 0) == 0)
                {
                    return CommonConstStr.EmptyValue;
                }
                if (column.Column.Type == DataType.Double)
                {
                    double number = MyConvert.ToDouble(value, 0d);
                    if (number == 0d)
                    {
                        return CommonConstStr.EmptyValue;
                    }
                    // Example: a Double value 0.25 under a title containing Percent goes to
                    // DisplayHelper.DoublePercent(0.25). The same value under any other title goes
                    // to DisplayHelper.Double.
                    if (column.Title.IndexOf(CommonConstStr.Lv) >= 0 || column.Title.IndexOf(CommonConstStr.Percent) >= 0)
                    {
                        return DisplayHelper.DoublePercent(number);
                    }
                    return DisplayHelper.Double(number);
                }
                return value;
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(Prilarix.HuiChuan.Model.Global.Logger2).Error(CommonConstStr.mConst_ExportConvert, ex);
                return 0;
            }
        }

        /// <summary>
        /// Deletes the selected rows through CommandManager.DeleteManager. It passes
        /// GetSelectIdeaIds and the count, so the manager reads the ids grouped by database itself
        /// and calls BSEMSeniorPopularBooth.DeleteSEMSeniorPopularBooth. Nothing happens without a
        /// selection.
        /// </summary>
        private void Button_Delete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int selectedCount = JwDataGrid_SEMSeniorPopularBooth.SelectedCount;
                if (selectedCount == 0)
                {
                    JwMsgTipAnimation.Instance.ShowMsg(CommonConstStr.mConst_CommInSelect, CommonConstStr.mConst_tishi, false);
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.MainControl, 1005000, CommonConstStr.shanchu, CommonConstStr.ManageSEMOSData);
                CommandManager.DeleteManager.Delete(GetSelectIdeaIds, selectedCount, ELocalMateriayType.SEMSeniorPopularBooth, BSEMSeniorPopularBooth.DeleteSEMSeniorPopularBooth);
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(Prilarix.HuiChuan.Model.Global.Logger2).Error(CommonConstStr.mConst_Delete, ex);
            }
        }

        /// <summary>
        /// Same flow as delete, but through DeleReAdd and the BLL's
        /// DeleteReAddSEMSeniorPopularBooth.
        /// </summary>
        private void Button_DeleReAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int selectedCount = JwDataGrid_SEMSeniorPopularBooth.SelectedCount;
                if (selectedCount == 0)
                {
                    JwMsgTipAnimation.Instance.ShowMsg(CommonConstStr.mConst_CommInSelect, CommonConstStr.mConst_tishi, false);
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.MainControl, 1005001, CommonConstStr.chongjianhuashua, CommonConstStr.ManageSEMOSData);
                CommandManager.DeleteManager.DeleReAdd(GetSelectIdeaIds, selectedCount, ELocalMateriayType.SEMSeniorPopularBooth, BSEMSeniorPopularBooth.DeleteReAddSEMSeniorPopularBooth);
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(Prilarix.HuiChuan.Model.Global.Logger2).Error(CommonConstStr.mConst_Expection, ex);
            }
        }

        /// <summary>
        /// Restores the selected rows and hands RefreshData to the manager as a callback. Unlike
        /// most handlers here it has no try/catch, so an exception reaches either the hotkey
        /// wrapper or the caller.
        /// </summary>
        private void Button_Restore_Click(object sender, RoutedEventArgs e)
        {
            int selectedCount = JwDataGrid_SEMSeniorPopularBooth.SelectedCount;
            if (selectedCount == 0)
            {
                JwMsgTipAnimation.Instance.ShowMsg(CommonConstStr.mConst_CommInSelect, CommonConstStr.mConst_tishi, false);
                return;
            }
            TrackingManager.ClickAsync(ETrackCode.MainControl, 1009000, CommonConstStr.hefu, CommonConstStr.ManageSEMOSData);
            CommandManager.RestoreManager.Restore(GetSelectIdeaIds, selectedCount, ELocalMateriayType.SEMSeniorPopularBooth, BSEMSeniorPopularBooth.ResotreSEMSeniorPopularBooth, RefreshData);

        }

        /// <summary>
        /// Copies the selection into the shared copy/cut/paste store. The manager gets the selected
        /// keys, Convert to group them by database id, the mCopyColumn column set and
        /// CopyCutPasteType.Copy.
        /// </summary>
        private void Button_Copy_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int selectedCount = JwDataGrid_SEMSeniorPopularBooth.SelectedCount;
                if (selectedCount == 0)
                {
                    JwMsgTipAnimation.Instance.ShowMsg(CommonConstStr.mConst_CommInSelect, CommonConstStr.mConst_tishi, false);
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.MainControl, 1006000, CommonConstStr.fuzhi, CommonConstStr.ManageSEMOSData);
                CommandManager.CopyManager.CopyMateriay(
                    GetSelectedKeys,
                    Convert,
                    selectedCount,
                    BSEMSeniorPopularBooth.mCopyColumn,
                    ELocalMateriayType.SEMSeniorPopularBooth,
                    CopyCutPasteType.Copy,
                    BSEMSeniorPopularBooth.Copy);
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(Prilarix.HuiChuan.Model.Global.Logger2).Error(CommonConstStr.mConstShuju, ex);
            }
        }

        /// <summary>
        /// Pastes only when the stored model holds this material type; any other type returns
        /// silently. The dialog picks the target groups and performs the paste through
        /// Popup_ClickSubmit. The grid is refreshed whenever the dialog returns true, whatever its
        /// result state.
        /// </summary>
        private void Button_Paste_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                CopyCutPasteModel model = CopyCutPasteHelper.GetModel();
                if (model.DataType != ELocalMateriayType.SEMSeniorPopularBooth)
                {
                    return;
                }
                // The paste-start click is tracked only when the store holds at least one key.
                if (model.Indexs.Count > 0)
                {
                    TrackingManager.ClickAsync(ETrackCode.MainControl, 1008000, CommonConstStr.zhantie, CommonConstStr.ManageSEMOSData);
                }
                ModuleBatchCopy cpy = new ModuleBatchCopy();
                cpy.setmdeliveryMode(1);
                cpy.SetType(ELocalMateriayType.SEMSeniorPopularBooth, ELocalMateriayType.Group);
                cpy.ClickSubmit += Popup_ClickSubmit;
                if (ShellWindow.PopupShowDialog(CommonConstStr.mConst_zhiqiyemianhefu, cpy, Window.GetWindow(this)))
                {
                    if (cpy.Result.State == UserControlResultState.Yes)
                    {
                        TrackingManager.ClickAsync(ETrackCode.MainControl, 1008001, CommonConstStr.mConst_SEM, CommonConstStr.ManageSEMOSData);
                    }
                    RefreshData();
                }
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(Prilarix.HuiChuan.Model.Global.Logger2).Error(CommonConstStr.mConst_Paste, ex);
            }
        }
        /// <summary>
        /// Runs when the paste dialog is submitted. It reads the chosen targets from the dialog's
        /// result, reloads the stored model, groups its keys by database id with Convert, and
        /// pastes through BSEMSeniorPopularBooth.Paste. The dialog's own result is returned
        /// unchanged.
        /// </summary>
        private IResult Popup_ClickSubmit(UserControlPopup.ButtonType btnType, UserControlPopup sender)
        {
            ModuleBatchCopy page = (ModuleBatchCopy)sender;
            Dictionary<long, Dictionary<long, List<long>>> Result = page.Result.Data;
            CopyCutPasteModel model = CopyCutPasteHelper.GetModel();
            Dictionary<long, List<long>> OriIds = Convert(model.Indexs);
            CommandManager.PasteManager.PasteIdea(CommonConstStr.mConst_zhiqiyemianhefu, OriIds, Result, model, BSEMSeniorPopularBooth.Paste);
            return page.Result;
        }

        /// <summary>
        /// Cut makes the same copy call as Button_Copy_Click but with CopyCutPasteType.Cut, so a
        /// later paste sees a cut model. It has no try/catch.
        /// </summary>
        private void Button_Cut_Click(object sender, RoutedEventArgs e)
        {
            int selectedCount = JwDataGrid_SEMSeniorPopularBooth.SelectedCount;
            if (selectedCount == 0)
            {
                JwMsgTipAnimation.Instance.ShowMsg(CommonConstStr.mConst_CommInSelect, CommonConstStr.mConst_tishi, false);
                return;
            }
            TrackingManager.ClickAsync(ETrackCode.MainControl, 1007000, CommonConstStr.mConst_jian, CommonConstStr.ManageSEMOSData);
            CommandManager.CopyManager.CopyMateriay(GetSelectedKeys, Convert, selectedCount, BSEMSeniorPopularBooth.mCopyColumn, ELocalMateriayType.SEMSeniorPopularBooth, CopyCutPasteType.Cut, BSEMSeniorPopularBooth.Copy);
        }


        #endregion

        #region 按钮事件
        /// <summary>
        /// Opens the bulk word editor for the selection. The dictionary maps each edit mode to the
        /// BLL action the dialog calls, and SubmitEditWord refreshes afterwards.
        /// </summary>
        private void Button_Edit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int selectCount = GetSelectedCount();
                if (selectCount == 0)
                {
                    JwMsgTipAnimation.Instance.ShowMsg(CommonConstStr.mConst_CommInSelect, CommonConstStr.mConst_tishi, false);
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.MainControl, 1010000, CommonConstStr.piliangxiugai, CommonConstStr.editoronlyword);
                Dictionary<EWordEditType, Action<Progress, long, List<long>, object>> dicAction
                    = new Dictionary<EWordEditType, Action<Progress, long, List<long>, object>>()
                    {
                        {EWordEditType.Common, new Action<Progress,long, List<long>, object> (BSEMSeniorPopularBooth.WordEditCommon)},
                        { EWordEditType.Replace, BSEMSeniorPopularBooth.WordEditReplace},
                        { EWordEditType.Insert, BSEMSeniorPopularBooth.WordEditInsert},
                        { EWordEditType.Delete, BSEMSeniorPopularBooth.WordEditDelete},
                    };
                ModuleWordEdit mw = new ModuleWordEdit(ELocalMateriayType.SEMSeniorPopularBooth, selectCount, GetSelectIdeaIds, dicAction, SubmitEditWord, _editwordmodel);
                ShellWindow.PopupShowDialog(CommonConstStr.mConstPiliangxiugai, mw, Window.GetWindow(this));
                // The result is kept only when the dialog returned data, so closing it without
                // data keeps the previous model for next time.
                if (mw.Result.Data != null)
                {
                    _editwordmodel = mw.Result.Data;
                }
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(Prilarix.HuiChuan.Model.Global.Logger2).Error(CommonConstStr.mConst_Edit, ex);
            }

        }

        /// <summary>
        /// URL counterpart of Button_Edit_Click. It uses BSEMSeniorPopularBooth.UrlEdit and
        /// remembers its result in _editurlmodel.
        /// </summary>
        private void Button_EditBatch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int selectCount = GetSelectedCount();
                if (selectCount == 0)
                {
                    JwMsgTipAnimation.Instance.ShowMsg(CommonConstStr.mConst_qingxuanzeyaocaozuodeshuju, CommonConstStr.mConst_tishi, false);
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.MainControl, 1010000, CommonConstStr.piliangxiugai, CommonConstStr.editoronlyurl);
                ModuleURLEdit mUrlEdit = new ModuleURLEdit(ELocalMateriayType.SEMSeniorPopularBooth, selectCount, GetSelectIdeaIds, BSEMSeniorPopularBooth.UrlEdit, SubmitEditWord, _editurlmodel);
                ShellWindow.PopupShowDialog(CommonConstStr.mConst_UrlPiliangzhixiu, mUrlEdit, Window.GetWindow(this));
                if (mUrlEdit.Result.Data != null)
                {
                    _editurlmodel = mUrlEdit.Result.Data;
                }
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(Prilarix.HuiChuan.Model.Global.Logger2).Error(CommonConstStr.mConst_UrlEdit, ex);
            }
        }

        /// <summary>
        /// Adds tracking parameters to the selected rows. It needs CanOperate and a selection. Once
        /// the parameter dialog returns true, AddPara runs with the dialog's data, a completion
        /// click is tracked only when the result state is Yes, and the grid is refreshed.
        /// </summary>
        private void Button_AddTrackUrl_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!UserControlShow.CanOperate())
                {
                    return;
                }
                if (GetSelectedCount() < 1)
                {
                    JwMsgTipAnimation.Instance.ShowMsg(CommonConstStr.mConst_CommInSelect, CommonConstStr.mConst_tishi, false);
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.MainControl, 1012000, CommonConstStr.tianjiacanshu, CommonConstStr.ManageSEMOSData);
                string title = CommonConstStr.mConst_TrackUrlTitle;
                ModuleUrlParam page = new ModuleUrlParam();
                if (ShellWindow.PopupShowDialog(title, page, Window.GetWindow(this)))
                {
                    // The selection count is read again here rather than reused, so it reflects
                    // the grid after the dialog has closed.
                    CommandManager.EditManager.AddPara(GetSelectedCount(), GetSelectIdeaIds, SubmitEditWord, page.Result.Data, BSEMSeniorPopularBooth.AddPara);
                    if (page.Result.State == UserControlResultState.Yes)
                    {
                        TrackingManager.ClickAsync(ETrackCode.MainControl, 1012002, CommonConstStr.canshuwancheng, CommonConstStr.ManageSEMOSData);
                    }
                    FreshData();
                }
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(Prilarix.HuiChuan.Model.Global.Logger2).Error(CommonConstStr.mConst_AddPara, ex);
            }
        }

        /// <summary>
        /// Removes tracking parameters from the selection without a dialog. The completion click is
        /// tracked as soon as DeletePara returns. There is no try/catch here.
        /// </summary>
        private void Button_DeleTrackUrl_Click(object sender, RoutedEventArgs e)
        {
            if (GetSelectedCount() == 0)
            {
                JwMsgTipAnimation.Instance.ShowMsg(CommonConstStr.mConst_CommInSelect, CommonConstStr.mConst_tishi, false);
                return;
            }
            TrackingManager.ClickAsync(ETrackCode.MainControl, 1012001, CommonConstStr.shanchucanshu, CommonConstStr.ManageSEMOSData);
            CommandManager.EditManager.DeletePara(GetSelectedCount(), GetSelectIdeaIds, SubmitEditWord, BSEMSeniorPopularBooth.DeletePara);
            TrackingManager.ClickAsync(ETrackCode.MainControl, 1012002, CommonConstStr.canshuwancheng, CommonConstStr.ManageSEMOSData);
        }

        /// <summary>
        /// Public refresh used by the restore, paste, column-reset and advanced-search paths. It
        /// calls the grid's ToRefreshData, whereas FreshData calls FreshChontrol.
        /// </summary>
        public override void RefreshData()
        {
            JwDataGrid_SEMSeniorPopularBooth.ToRefreshData();
        }

        /// <summary>
        /// Callback passed to the edit managers. It refreshes the grid, then reloads AutoEdit with
        /// the current selection's plain keys so the panel matches the edited rows.
        /// </summary>
        private void SubmitEditWord()
        {
            FreshData();
            AutoEdit.LoadData(JwDataGrid_SEMSeniorPopularBooth.GetSelectedKeysList());
        }
        #endregion

        #region 搜索
        /// <summary>
        /// Builds one SearchIndex for each selected tree item, aimed at that item's account
        /// database. The item's plan ids are OR-ed with its group ids, and the result is then
        /// AND-ed with the grid's own condition. Example: Ids [10, 11], FirstLevelIds [5] and grid
        /// condition C give (PlanId in 10, 11 OR GroupId in 5) AND C. An item with no ids and no
        /// condition keeps a null Where.
        /// </summary>
        private SearchIndex[] SearchFilter(ExGridDataCondition condition)
        {
            try
            {
                List<SearchIndex> list = new List<SearchIndex>();
                foreach (var item in SelectTreeItems)
                {
                    SearchIndex si = new SearchIndex();
                    si.Index = DBKeyHelper.GetDBIndex(item.accId);
                    if (item.Ids != null && item.Ids.Count > 0)
                    {
                        si.Where =
                            Prilarix.Data.V3.HuiChuan.IdeaList.PlanId ==
                            item.Ids.ToArray();
                    }
                    if (item.FirstLevelIds != null
                        && item.FirstLevelIds.Count > 0)
                    {
                        if (si.Where == null)
                        {
                            si.Where =
                            Prilarix.Data.V3.HuiChuan.IdeaList.GroupId ==
                            item.FirstLevelIds.ToArray();
                        }
                        else
                        {
                            si.Where.Or(
                            Prilarix.Data.V3.HuiChuan.IdeaList.GroupId ==
                            item.FirstLevelIds.ToArray());
                        }
                    }
                    if (condition != null && condition.Where != null)
                    {
                        if (si.Where == null)
                        {
                            // When there is no tree filter, the grid condition is taken through
                            // Copy() instead of being assigned directly.
                            si.Where = condition.Where.Copy();
                        }
                        else
                        {
                            si.Where.And(condition.Where);
                        }
                    }
                    list.Add(si);
                    // ReportStatis is called for each index with IdeaReportStatis, the table that
                    // CreateQuery left-joins.
                    DBKeyHelper.ReportStatis(Prilarix.Data.V3.HuiChuan.IdeaReportStatis, si.Index);
                }
                // The grid's sort is stored on the shared cache, not on each returned index.
                _searchCache.Sort = condition.Sort;
                return list.ToArray();
            }
            catch (Exception e)
            {
                LogManager.GetLogger(Prilarix.HuiChuan.Model.Global.Logger2).Error(Prilarix.HuiChuan.Common.CommonConstStr.mConst_filter, e);
                return null;
            }
        }

        /// <summary>
        /// Reads the cache's current result as SEMSeniorPopularBoothItem rows without a new filter.
        /// If that fails, it logs and returns null.
        /// </summary>
        private SEMSeniorPopularBoothItem[] LoadIndexs(SearchCache searchCache)
        {
            try
            {
                return searchCache.GetIndexs<SEMSeniorPopularBoothItem>();
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(Prilarix.HuiChuan.Model.Global.Logger2).Error(Prilarix.HuiChuan.Common.CommonConstStr.mConst_dateLoad, ex);
                return null;
            }
        }

        /// <summary>
        /// Grid callback for index requests; it gives the same result as calling SearchFilter
        /// directly.
        /// </summary>
        private SearchIndex[] GetSearchIndex(ExGridDataCondition condition)
        {
            return SearchFilter(condition);
        }

        /// <summary>
        /// Grid callback for loading rows. It rebuilds the indexes with SearchFilter, reads
        /// SEMSeniorPopularBoothItem rows from _searchCache, and returns them through the grid's
        /// item interface.
        /// </summary>
        private IJwDataGridItem[] LoadData(ExGridDataCondition condition)
        {
            IJwDataGridItem[] items = _searchCache.GetIndexs<SEMSeniorPopularBoothItem>(SearchFilter(condition));
            return items;
        }
        #endregion

        #region 表格点击事件
        /// <summary>
        /// Each selection change reloads the AutoEdit panel with the plain keys of the newly
        /// selected rows.
        /// </summary>
        private void JwDataGrid_SEMSeniorPopularBooth_SelectedKeysChanged(List<string> plainKeys)
        {
            AutoEdit.LoadData(plainKeys);
        }

        /// <summary>
        /// Flattens the grouped selection into one SelectedIndex per platform-and-database pair,
        /// each carrying that pair's id list. Errors are logged, and whatever was built so far is
        /// returned.
        /// </summary>
        private List<SelectedIndex<long>> GetSelectedList()
        {
            List<SelectedIndex<long>> SelectedList = new List<SelectedIndex<long>>();
            try
            {
                var groupedIndex = GroupSelectedKeys(
                    JwDataGrid_SEMSeniorPopularBooth.GetSelectedKeys());
                foreach (var item in groupedIndex)
                {
                    foreach (var list in item.Value)
                    {
                        SelectedList.Add(new SelectedIndex<long>(item.Key, list.Key, list.Value));
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(Prilarix.HuiChuan.Model.Global.Logger2).Error(CommonConstStr.mConst_GetSelectedList, ex);
            }
            return SelectedList;
        }

        /// <summary>
        /// Groups keys first by platform and then by database id. The first key part is read as
        /// text and parsed to a long, giving 0 when it does not parse. Duplicate ids are kept.
        /// Example: keys (plat 1, db 7, "100"), (1, 7, "101") and (1, 8, "5") give {1: {7: [100,
        /// 101], 8: [5]}}.
        /// </summary>
        private Dictionary<int, Dictionary<long, List<long>>> GroupSelectedKeys(List<SearchKey> keys)
        {
            Dictionary<int, Dictionary<long, List<long>>> result = new Dictionary<int, Dictionary<long, List<long>>>();
            SearchKey[] keyArray = keys.ToArray();
            if (keyArray == null || keyArray.Length == 0)
            {
                return result;
            }
            foreach (SearchKey key in keyArray)
            {
                int plat = key.DBIndex.Plat;
                long dbId = key.DBIndex.ID;
                long id = MyConvert.ToLong((string)key.Key[0], 0);
                if (!result.ContainsKey(plat))
                {
                    result[plat] = new Dictionary<long, List<long>>();
                }
                if (!result[plat].ContainsKey(dbId))
                {
                    result[plat][dbId] = new List<long>();
                }
                result[plat][dbId].Add(id);
            }
            return result;
        }
        #endregion

        #region 基础操作信息集合
        private int GetSelectedCount()
        {
            return JwDataGrid_SEMSeniorPopularBooth.SelectedCount;
        }

        /// <summary>
        /// Returns the selected key as a SEMSeniorPopularBoothItem only when exactly one row is
        /// selected. The as-cast gives null if that key is some other SearchKey type.
        /// </summary>
        private SEMSeniorPopularBoothItem getMaterieaySetting()
        {
            var lstLocalList = JwDataGrid_SEMSeniorPopularBooth.GetSelectedKeys();
            if (lstLocalList == null || lstLocalList.Count != 1)
            {
                return null;
            }
            var data = lstLocalList[0] as SEMSeniorPopularBoothItem;
            return data;
        }
        /// <summary>
        /// Returns null, not an empty list, when nothing is selected. An entry is null for any key
        /// that is not a SEMSeniorPopularBoothItem.
        /// </summary>
        private List<SEMSeniorPopularBoothItem> GetSelectedIndexs()
        {
            List<SearchKey> keys =
                JwDataGrid_SEMSeniorPopularBooth.GetSelectedKeys();
            List<SEMSeniorPopularBoothItem> items = new List<SEMSeniorPopularBoothItem>();

            if (keys == null || keys.Count == 0)
            {
                return null;
            }
            foreach (var item in keys)
            {
                items.Add(item as SEMSeniorPopularBoothItem);
            }
            return items;

        }

        private List<SearchKey> GetSelectedKeys()
        {
            return JwDataGrid_SEMSeniorPopularBooth.GetSelectedKeys();
        }


        /// <summary>
        /// Delegate handed to dialogs and managers. It reads the grid's selected keys inside
        /// InvokeHelper.Invoke and groups them by database id. If the delegate has not run, the
        /// empty starting list gives an empty dictionary.
        /// </summary>
        private Dictionary<long, List<long>> GetSelectIdeaIds()
        {
            List<SearchKey> _Keys = new List<SearchKey>();
            InvokeHelper.Invoke(() =>
            {
                _Keys = JwDataGrid_SEMSeniorPopularBooth.GetSelectedKeys();
            });
            return Convert(_Keys);
        }

        /// <summary>
        /// Groups keys by database id, casting the first key part straight to long, and keeps
        /// duplicates and selection order. Example: keys (db 3, 42), (db 3, 43) and (db 9, 7) give
        /// {3: [42, 43], 9: [7]}. It serves the selection delegates, copy, cut and the stored paste
        /// model.
        /// </summary>
        private Dictionary<long, List<long>> Convert(List<Prilarix.Data.V3.SearchKey> aKeys)
        {
            Dictionary<long, List<long>> item = new Dictionary<long, List<long>>();
            for (int i = 0; i < aKeys.Count; i++)
            {
                if (!item.ContainsKey(aKeys[i].DBIndex.ID))
                {
                    item[aKeys[i].DBIndex.ID] = new List<long>();
                }
                item[aKeys[i].DBIndex.ID].Add((long)aKeys[i].Key[0]);
            }
            return item;
        }
        #endregion
        #region 方法
        /// <summary>
        /// Rebuilds the columns from the current configuration, which also replaces the shared
        /// _searchColumnTypes. It then applies the columns to the grid with the new fixed count and
        /// reloads the data.
        /// </summary>
        internal void ReSetGridColumn()
        {
            try
            {
                var _columns = GetGridColumnsAndSearchColumnTypes(out int _fixedColumnCount);
                JwDataGrid_SEMSeniorPopularBooth.ResetColumn(_searchCache, _columns, _fixedColumnCount);
                RefreshData();
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(Prilarix.HuiChuan.Model.Global.Logger2).Error(CommonConstStr.mConst_ReSetGridColumn, ex);
            }
        }

        private void FreshData()
        {
            JwDataGrid_SEMSeniorPopularBooth.FreshChontrol();
        }

        /// <summary>
        /// Only records the text search for tracking; the grid does the filtering itself.
        /// </summary>
        private void JwDataGrid_SEMSeniorPopularBooth_TrackingTextSearchEvent(object obj)
        {
            TrackingManager.ClickAsync(ETrackCode.GeneralFilter, 2001001, "搜索框-文本搜索", "通用筛选");
        }

        /// <summary>
        /// The tracked label includes the sorted column's name, or nothing when the argument is not
        /// a JwDataGridColumnSort.
        /// </summary>
        private void JwDataGrid_SEMSeniorPopularBooth_TrackingSortChangedEvent(object obj)
        {
            string columnname = string.Empty;
            Prilarix.Control.JwDataGridColumnSort sortArgs = obj as Prilarix.Control.JwDataGridColumnSort;
            if (sortArgs != null)
            {
                columnname = sortArgs.ColumnSortName;
            }
            TrackingManager.ClickAsync(ETrackCode.GeneralFilter, 2003001, $"排序版块-字段{columnname}排序", "通用筛选");

        }

        /// <summary>
        /// Tracks a grid filter only when the argument is an ExGridDataColumn; any other argument
        /// is ignored.
        /// </summary>
        private void JwDataGrid_SEMSeniorPopularBooth_TrackingFilterEvent(object obj)
        {
            Prilarix.ExControl.ExGridDataColumn column = obj as Prilarix.ExControl.ExGridDataColumn;
            if (column != null)
            {
                TrackingManager.ClickAsync(ETrackCode.GeneralFilter, 2002001, $"{"DataGrid过滤-字段"}{column.ColumnName}筛选", "通用筛选");
            }
        }
        #endregion

        #region 高级搜索
        /// <summary>
        /// Applies a saved template picked in the combo. The template comes from the clicked
        /// Border's Tag. A missing template, or one whose conditions produce no clause, is ignored,
        /// so it leaves the current filter in place. Otherwise the clause is set under the
        /// HighSearchFilter key with the template's name.
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e)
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

            WhereBuilder where = GetAdvSearchWhere(templateItem.Conditions);
            if (where.WhereCount <= 0)
            {
                return;
            }

            JwDataGrid_SEMSeniorPopularBooth.SetFilterCustomWhere("HighSearchFilter", templateItem.TemplateName, where);
        }
        /// <summary>
        /// 获取高级搜索组合
        /// </summary>
        /// <param name="conditions">自定义属性条码</param>
        /// <returns></returns>
        public WhereBuilder GetAdvSearchWhere(
            List<MAdvSearchColumnCondition> conditions)
        {
            WhereBuilder where = new WhereBuilder();

            if (conditions == null
                || conditions.Count <= 0)
            {
                return where;
            }

            // Conditions are AND-ed, and any condition for which AdvSearchManager.FilterValue
            // yields no clause is skipped. Example: three conditions where the middle one is empty
            // give first AND third.
            foreach (MAdvSearchColumnCondition item in conditions)
            {
                WhereBuilder columnWhere = AdvSearchManager.FilterValue(
                    item.Column, item.Filter);
                if (columnWhere.WhereCount > 0)
                {
                    where.And(columnWhere);
                }
            }

            return where;
        }
        /// <summary>
        /// Edits the template behind the clicked button. It opens the advanced-search dialog with
        /// that template loaded and offers the shared _searchColumnTypes.
        /// ModuleAdvSearch_AddSearchEvent runs when the dialog saves.
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ButtonEditClick(object sender, RoutedEventArgs e)
        {
            try
            {
                Button btn = sender as Button;
                MAdvSearchTemplateItem templateItem;
                if (btn != null)
                {
                    templateItem = btn.Tag as MAdvSearchTemplateItem;
                    if (templateItem == null)
                    {
                        return;
                    }
                }
                else return;
                ModuleAdvSearch page = new ModuleAdvSearch();
                page.IniAdvSearch(_viewDisplayOptionKey, _searchColumnTypes, ModuleAdvSearch_AddSearchEvent, templateItem);
                ShellWindow.PopupShowDialog(Prilarix.HuiChuan.Client.Common.CommonConstStr.advSearch, page, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(Prilarix.HuiChuan.Model.Global.Logger2).Error(_viewDisplayOptionKey + Prilarix.HuiChuan.Client.Common.CommonConstStr.Expection, ex);
            }
        }

        /// <summary>
        /// Deletes the clicked template after a Yes/No prompt. Templates are reloaded from storage
        /// and matched by UUID rather than by object reference. The list is saved even when no
        /// match is found, and then the combo is reloaded.
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            try
            {
                Button btn = sender as Button;
                MAdvSearchTemplateItem templateItem;
                if (btn != null)
                {
                    templateItem = btn.Tag as MAdvSearchTemplateItem;
                    if (templateItem == null)
                    {
                        return;
                    }
                }
                else return;
                if (JwMessageBox.Show(
                    $"{CommonConstStr.wenHao}{templateItem.TemplateName}{CommonConstStr.passerBy}",
                    CommonConstStr.mConst_tishi,
                    JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(
                        _viewDisplayOptionKey, Prilarix.Data.V3.Ellanix.DataCache.UserId, Prilarix.Data.V3.HuiChuan.DataBase);

                    MAdvSearchTemplateItem item = null;
                    foreach (MAdvSearchTemplateItem tmpItem in templates)
                    {
                        if (templateItem.UUID == tmpItem.UUID)
                        {
                            item = tmpItem;
                            break;
                        }
                    }
                    if (item != null)
                    {
                        templates.Remove(item);
                    }
                    AdvSearchManager.SaveTemplates(
                        _viewDisplayOptionKey, Prilarix.Data.V3.Ellanix.DataCache.UserId, templates);

                    IniAdvSearch();
                }
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(Prilarix.HuiChuan.Model.Global.Logger2).Error(_viewDisplayOptionKey + CommonConstStr.DeletbrilaVia, ex);
            }
        }

        /// <summary>
        /// Opens the same dialog as editing, but with a null template, so the user starts a new
        /// one.
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ButtonAddClick(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch page = new ModuleAdvSearch();
                page.IniAdvSearch(_viewDisplayOptionKey, _searchColumnTypes, ModuleAdvSearch_AddSearchEvent, null);
                ShellWindow.PopupShowDialog(Prilarix.HuiChuan.Client.Common.CommonConstStr.advSearch, page, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(Prilarix.HuiChuan.Model.Global.Logger2).Error(_viewDisplayOptionKey + CommonConstStr.AddSearch, ex);
            }
        }

        /// <summary>
        /// Called by the dialog after a save. It always reloads the combo. For a non-null template
        /// it also applies the template's clause under HighSearchFilter and refreshes. Unlike the
        /// combo click, it applies the clause even when the clause is empty.
        /// </summary>
        void ModuleAdvSearch_AddSearchEvent(MAdvSearchTemplateItem item)
        {
            IniAdvSearch();

            if (item == null)
            {
                return;
            }

            WhereBuilder where = GetAdvSearchWhere(item.Conditions);
            JwDataGrid_SEMSeniorPopularBooth.SetFilterCustomWhere("HighSearchFilter", item.TemplateName, where);
            RefreshData();
        }

        /// <summary>
        /// 初始化高级搜索列表
        /// </summary>
        private void IniAdvSearch()
        {
            ThreadPoolHelper.Work(ActionThread, "");
        }

        /// <summary>
        /// Runs through ThreadPoolHelper. It loads this user's templates for this view, then sets
        /// them as the combo's items through InvokeHelper.BeginInvoke instead of assigning them
        /// directly.
        /// </summary>
        private void ActionThread()
        {
            MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(
                         _viewDisplayOptionKey, Prilarix.Data.V3.Ellanix.DataCache.UserId, Prilarix.Data.V3.HuiChuan.DataBase);
            InvokeHelper.BeginInvoke(() => { JwComboBoxSearch_AdvSearch.ItemsSource = templates; }, this);
        }

        /// <summary>
        /// Filters the grid to one plan picked in the left tree. The plan id comes from the item's
        /// Tag; a zero, negative or unparsable value leaves the filter unchanged. The clause is
        /// attached under a key built from _viewDisplayOptionKey, together with the item's Key.
        /// </summary>
        internal void LeftTreeFilter(Prilarix.Common.KeyValueItem item)
        {
            try
            {
                long planId = MyConvert.ToLong(item.Tag, 0);
                if (planId > 0)
                {
                    string key = item.Key;
                    WhereBuilder where = new WhereBuilder();
                    where.And(Prilarix.Data.V3.HuiChuan.PlanList.PlanId == planId);
                    JwDataGrid_SEMSeniorPopularBooth.SetFilterAttach(_viewDisplayOptionKey + Prilarix.HuiChuan.Client.Common.CommonConstStr.SEMSeniorPopularBoothControl, Prilarix.HuiChuan.Client.Common.CommonConstStr.GroupFilter, key, where);
                }

            }
            catch (Exception ex)
            {
                LogManager.GetLogger(Prilarix.HuiChuan.Model.Global.Logger2).Error(Prilarix.HuiChuan.Client.Common.CommonConstStr.mConst_GroupFilterError, ex);
            }
        }
        #endregion

        #region 编辑
        /// <summary>
        /// Fills the AutoEdit panel for one row. The key must be "accountId_ideaId": for example
        /// "12_3456" means account 12 and idea 3456, read by IdeaId from account 12's database. A
        /// key with any other number of parts returns without change, and zero or several matching
        /// rows clear the panel. Values are added in _editColumns order: the State column is shown
        /// as its EIdeaStatus description (EmptyValue when null), and the rest as raw text.
        /// RepeatTag and LocalStatus are selected only to feed SetError.
        /// </summary>
        private void AutoEdit_SetEditValue(string key)
        {
            try
            {
                if (_editColumns == null)
                {
                    InitEditColumns();
                }
                // A new list is made, so adding the two extra columns does not change
                // _editColumns.
                List<SqlColumn> columns = _editColumns.Values.ToList();
                columns.Add((SqlColumn)Prilarix.Data.V3.HuiChuan.SEMSeniorPopularBoothEditor.RepeatTag);
                columns.Add((SqlColumn)Prilarix.Data.V3.HuiChuan.SEMSeniorPopularBoothEditor.LocalStatus);
                Command cmd = Prilarix.Data.V3.HuiChuan.SEMSeniorPopularBoothEditor.Select(columns.ToArray());
                string[] keys = key.Split('_');
                if (keys == null || keys.Length != 2)
                {
                    return;
                }
                long accountId = MyConvert.ToLong(keys[0], 0);
                long ideaId = MyConvert.ToLong(keys[1], 0);
                cmd.WhereBuilder = Prilarix.Data.V3.HuiChuan.SEMSeniorPopularBoothEditor.IdeaId == ideaId;
                DataReader reader = cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId));
                if (reader.Read().Count() != 1)
                {
                    AutoEdit.SetClear();
                    return;
                }
                DataReaderItem row = reader.Read().First();
                List<string> values = new List<string>();
                foreach (SqlColumn column in _editColumns.Values)
                {
                    if (column.Column.Name.Equals(Prilarix.Data.V3.HuiChuan.SEMSeniorPopularBoothEditor.State.Name))
                    {
                        object value = row[column.Column];
                        values.Add(value == null ? CommonConstStr.EmptyValue : ((EIdeaStatus)MyConvert.ToInt(value, 0)).ToDesc());
                    }
                    else
                    {
                        values.Add((string)row[column.Column]);
                    }
                }
                AutoEdit.SetValues(values);
                AutoEdit.SetError((long?)row[Prilarix.Data.V3.HuiChuan.SEMSeniorPopularBoothEditor.RepeatTag], (string)row[Prilarix.Data.V3.HuiChuan.SEMSeniorPopularBoothEditor.LocalStatus]);
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger(Prilarix.HuiChuan.Model.Global.Logger2).Error(Prilarix.HuiChuan.Common.CommonConstStr.mConst_SetDefaultValue, ex);
            }
        }

        /// <summary>
        /// Handles per-row values from the panel, given as record id to text. It needs _editColumns
        /// to exist already and at least one value. The field name is mapped to a column through
        /// ControlHelper.GetName, and an unknown name is logged. The rest goes to
        /// EditManager.EditBatchMethod, with the selection delegates and SubmitEditWord as the
        /// refresh callback.
        /// </summary>
        private void AutoEdit_DicValueChanged(string name, Dictionary<long, string> values)
        {
            try
            {
                if (_editColumns == null || values == null || values.Count == 0 || string.IsNullOrEmpty(name))
                {
                    return;
                }
                string columnName = ControlHelper.GetName(name);
                if (!_editColumns.TryGetValue(columnName, out SqlColumn column))
                {
                    LogManager.GetLogger(Prilarix.HuiChuan.Model.Global.Logger2).Error(CommonConstStr.mConst_NotFindColumn + columnName + CommonConstStr.mConst_MeiYouJiLu);
                    return;
                }
                CommandManager.EditManager.EditBatchMethod(column.Column, values, GetSelectedCount, GetSelectedList, SubmitEditWord, BSEMSeniorPopularBooth.UpdataEditor, JwDataGrid_SEMSeniorPopularBooth.GetSelectedKeys);
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(Prilarix.HuiChuan.Model.Global.Logger2).Error(CommonConstStr.mConst_DicValueChanged, ex);
            }
        }

        /// <summary>
        /// Handles a single value applied to every selected row. It builds _editColumns if needed
        /// and ignores unchanged data. An empty value is ignored when more than one row is
        /// selected, so a blank field cannot clear many rows at once; with one row selected, an
        /// empty value is written. The save goes through EditManager.EditorMethod.
        /// </summary>
        private void AutoEdit_ChangedEvent(string name, JwReturnData data)
        {
            try
            {
                if (_editColumns == null)
                {
                    InitEditColumns();
                }
                if (!data.IsChanged)
                {
                    return;
                }
                if (string.IsNullOrEmpty(data.Value) && GetSelectedCount() > 1)
                {
                    return;
                }
                string columnName = ControlHelper.GetName(name);
                if (!_editColumns.TryGetValue(columnName, out SqlColumn column))
                {
                    LogManager.GetLogger(Prilarix.HuiChuan.Model.Global.Logger2).Error(CommonConstStr.mConst_NotFindColumn + columnName + CommonConstStr.mConst_MeiYouJiLu);
                    return;
                }
                CommandManager.EditManager.EditorMethod(column.Column, data.Value, GetSelectedCount, GetSelectedList, SubmitEditWord, BSEMSeniorPopularBooth.UpdataEditor, JwDataGrid_SEMSeniorPopularBooth.GetSelectedKeys);
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(Prilarix.HuiChuan.Model.Global.Logger2).Error(CommonConstStr.mConst_ChangedEvent, ex);
            }
        }

        /// <summary>
        /// Builds _editColumns from the panel's field names, keeping only names that exactly match
        /// an editor column. Unmatched names are left out, and later edits to them are logged as
        /// not found. A failure is logged and whatever was built is kept.
        /// </summary>
        private void InitEditColumns()
        {
            try
            {
                List<string> names = AutoEdit.GetEditNames();
                _editColumns = new Dictionary<string, SqlColumn>();
                List<Column> columns = Prilarix.Data.V3.HuiChuan.SEMSeniorPopularBoothEditor.GetColumns().ToList();
                foreach (string item in names)
                {
                    Column column = columns.Find(x => x.Name.Equals(item));
                    if (column is not null)
                    {
                        _editColumns[item] = (SqlColumn)column;
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(Prilarix.HuiChuan.Model.Global.Logger2).Error(CommonConstStr.mConst_InitEditColumns, ex);
            }
        }
        #endregion
    }
}
