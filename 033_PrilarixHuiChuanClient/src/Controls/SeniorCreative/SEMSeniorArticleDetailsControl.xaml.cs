/*
 * Hosts a WPF list of article-detail creative rows: it builds the grid's columns from the user's
 * column configuration and feeds the grid through a SearchCache. The cache's query joins the
 * editor table to the idea, plan, group, account and report tables, and each load is narrowed by
 * the tree selection and by the grid's own filter. Toolbar buttons and optional hotkeys share one
 * set of handlers for add, batch add, upload, delete, restore, copy, cut, paste, text and URL
 * quick edits and tracking-link changes. Most of these handlers turn the grid selection into an
 * account-to-id map and pass it, with a BSEMSeniorArticleDetails method, to a manager class. A
 * side AutoEdit panel shows the selected row and writes edits back through a name-to-column map
 * that is built lazily, while saved advanced-search templates are loaded on a worker thread and
 * applied as custom grid filters.
 */
using EIdeaStatus = Prilarix.HuiChuan.Common.EIdeaStatus;
using ThreadPoolHelper = Prilarix.LanmeNia.ThreadPoolHelper;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
using Prilarix.ExControl.Models;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls.CommandManager;
using Prilarix.HuiChuan.Client.Controls.Modules;
using Prilarix.HuiChuan.Client.Controls.SeniorEditor;
using Prilarix.HuiChuan.Client.Controls.Upload;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using QuaveNor;
using QuaveNor.Ellanix;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using static Prilarix.Data.V3.HuiChuan;
using Logger = Prilarix.HuiChuan.Client.LogManager;

namespace Prilarix.HuiChuan.Client.Controls.SeniorCreative
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;
    /// <summary>
    /// 以效果图为单位
    /// </summary>
    public partial class SEMSeniorArticleDetailsControl : MainControlContent
    {
        #region 变量

        /// <summary>
        /// Configuration keys handed to ColumnConfigHelper.GetColumnConfig in GetColumns. The first
        /// entry names this list itself, and the rest name the columns it may show; the helper
        /// returns the user's chosen columns with width and fixed flags.
        /// </summary>
        static readonly List<ColumnConfigEnum> mColumnConfigEnum = new List<ColumnConfigEnum>() { ColumnConfigEnum.SEMSeniorArticleDetails,
            ColumnConfigEnum.IdeaName,
           ColumnConfigEnum.LocalStatus,
           ColumnConfigEnum.Pause,
           ColumnConfigEnum.IdeaStatus,
           ColumnConfigEnum.ShowModel,
           ColumnConfigEnum.Limit,
           ColumnConfigEnum.Impressions, };

        /// <summary>
        /// Columns that the advanced-search dialog may offer. The field is static, so every
        /// instance of this control shares it, and each GetColumns call replaces it with the
        /// filterable configured columns only. The status and editor columns inserted at the front
        /// are not added. Until GetColumns first runs it is an empty list.
        /// </summary>
        private static List<MSearchColumnType> meColumnMapping = new List<MSearchColumnType>();

        /// <summary>
        /// Grid data source, built in the constructor from CreateCommand; InitGridColoumn,
        /// ResetGridColumns, LoadGridData and BuildSearchIndex all read it.
        /// </summary>
        private SearchCache mSearchCache;
        /// <summary>
        /// Tag under which advanced-search templates are stored and loaded and under which their
        /// filters are set on the grid; SetPlanFilter derives its attach-filter key from it too.
        /// </summary>
        private readonly string mAdvSearchTag = "PerspectiveCreativeControl";
        /// <summary>
        /// Maps AutoEdit binder names to editor-table columns. It stays null until
        /// UpdateDicAttachDinder first runs, which AutoEdit_SetEditValue and AutoEdit_ChangedEvent
        /// trigger on demand and AutoEdit_DicValueChanged does not.
        /// </summary>
        private Dictionary<string, SqlColumn> dicAttachBinder;

        /// <summary>
        /// Each RoutedCommand below is given to a command binding in Initial only when a hotkey for
        /// it is defined; the binding's Executed handler forwards to the matching button handler.
        /// </summary>
        private RoutedCommand _AddArticleAudit = new RoutedCommand();

        private RoutedCommand _AddBatchCommand = new RoutedCommand();

        private RoutedCommand _DeleteReAddCommand = new RoutedCommand();

        private RoutedCommand _EditCopyCommand = new RoutedCommand();

        private RoutedCommand _EditCutCommand = new RoutedCommand();

        private RoutedCommand _InvalidArticleAudit = new RoutedCommand();

        private RoutedCommand _EditPasteCommand = new RoutedCommand();

        private RoutedCommand _RestoreArticleAudit = new RoutedCommand();

        private RoutedCommand _EditAllCommand = new RoutedCommand();

        /// <summary>
        /// Last settings returned by the word quick-edit dialog; Button_Edit_Click passes it back
        /// in, so the dialog can reopen with the previous choices.
        /// </summary>
        WordEditModel model = null;

        /// <summary>
        /// Same role as model, but for the URL quick-edit dialog opened by BtnEditURL_Click.
        /// </summary>
        URLEditModel urlEditModel = null;

        #endregion 变量

        #region 初始化

        /// <summary>
        /// 列表显示列
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InitGridColoumn()
        {
            // Any failure while building columns is logged and the grid keeps whatever columns it
            // had.
            try
            {
                int ColumnCount;
                // GetColumns also rebuilds the shared meColumnMapping and reports how many leading
                // columns stay frozen.
                List<ExGridDataColumn> lstExGridDataColumns = GetColumns(out ColumnCount);
                // The initial sort is descending on the editor-tag column.
                var sort = new ExGridDataSort(SEMSeniorArticleDetailsEditor.EditorTag, ListSortDirection.Descending);
                JwDataGrid_SEMSeniorArticleDetails.InitDataGrid(mSearchCache, lstExGridDataColumns, sort, aFrozenColumnCount: ColumnCount);
            }
            catch (Exception ex)
            {
                Logger.WriteLine(EExLogLevel.Error, ex);
            }
        }

        /// <summary>
        /// 获取列表显示列
        /// </summary>
        /// <param name="ColumnCount"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<ExGridDataColumn> GetColumns(out int ColumnCount)
        {
            // baseCount is returned by the helper but not used here; the frozen count is worked
            // out below.
            var configs = ColumnConfigHelper.GetColumnConfig(mColumnConfigEnum, out var baseCount);
            List<ExGridDataColumn> lstColumns = new List<ExGridDataColumn>();

            // Replaced on every call, so columns removed from the configuration also drop out of
            // the advanced-search choices.
            meColumnMapping = new List<MSearchColumnType>();
            //添加状态列

            GetColumnByName(SEMSeniorArticleDetailsEditor.LocalStatus, out var statusColumn, out var statusType);
            // The status column is placed first, ahead of every configured column.
            if (statusColumn != null)
            {
                lstColumns.Insert(0, statusColumn);
            }

            // The editor-tag column is placed second; this is also the column InitGridColoumn
            // sorts on.
            GetColumnByName(SEMSeniorArticleDetailsEditor.EditorTag, out var editorColumn, out var editorType);
            if (editorColumn != null)
            {
                lstColumns.Insert(1, editorColumn);
            }

            //添加全局设置的列
            ColumnCount = 3;
            // Each configured column becomes a grid column when its lower-cased name exists in
            // BSEMSeniorArticleDetails.DisplayColumn; unknown names are skipped silently. The
            // width comes from the saved configuration, and a fixed flag raises the frozen count.
            // With two fixed configured columns the count goes from 3 to 5.
            foreach (var config in configs)
            {
                // 判疑列表定义中是否支持配置的列
                if (BSEMSeniorArticleDetails.DisplayColumn.TryGetValue(config.ColumnName.ToLower(), out var sqlColumn))
                {
                    GetColumnByName(sqlColumn, out var gridColumn, out var columnType);
                    if (gridColumn != null)
                    {
                        gridColumn.Width = config.Width;
                        lstColumns.Add(gridColumn);
                    }

                    // A null type, as returned for article-title and supply-ratio columns, keeps
                    // that column out of the advanced-search choices while it still appears in the
                    // grid.
                    if (columnType != null)
                    {
                        meColumnMapping.Add(columnType);
                    }

                    if (config.IsFixed)
                    {
                        ColumnCount++;
                    }
                }
            }

            return lstColumns;
        }

        /// <summary>
        /// 获得显示的列
        /// </summary>
        /// <param name="info"></param>
        /// <param name="exGridDataColumn"></param>
        /// <param name="colType"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GetColumnByName(SqlColumn info, out ExGridDataColumn exGridDataColumn, out MSearchColumnType colType)
        {
            try
            {
                // Both outputs start as null, so a name that builds nothing leaves the caller with
                // nulls, and the caller skips nulls.
                exGridDataColumn = null;
                colType = null;

                //Column注意TableIndex设置与定义不一致
                var columnName = info.Name.ToLower();
                // Matching is on the lower-cased SQL column name. Named cases get a template, a
                // text filter or an enum filter; any other name falls to the default case and
                // becomes a numeric column with a numeric filter.
                switch (columnName)
                {
                    #region 内设列

                    // Template cell with an enum filter whose where clause comes from
                    // GetFilterWhere. No search type is set, so this column is not offered in
                    // advanced search.
                    case "antiparsitismfrequency":
                        DataTemplate _tempalte = null;
                        // The cell template is read from the control's XAML resources inside
                        // InvokeHelper.Invoke, the same wrapper this class uses elsewhere when
                        // reading UI state.
                        InvokeHelper.Invoke(() =>
                        {
                            _tempalte = (this.Resources["antiParsitismfrequencyTemplate"] as DataGridTemplateColumn).CellTemplate;
                        });
                        exGridDataColumn = new ExGridDataColumn(info.Name, info, _tempalte, isUseHederHelper: false, icParsitism: true, exGridDataFilter: new ExGridDataFilter(JwDataGridFilterType.Enum, CommonFilterHelper.ErrorFilter, GetFilterWhere), MinWidth: 30);

                        break;

                    // Tag column with a template cell and an enum filter from
                    // CommonFilterHelper.TagFilter; like the frequency column, it gives no
                    // advanced-search type.
                    case "programtag":
                        DataTemplate _tempalte1 = null;
                        InvokeHelper.Invoke(() =>
                        {
                            _tempalte1 = (this.Resources["programTagTemplate"] as DataGridTemplateColumn).CellTemplate;
                        });
                        exGridDataColumn = new ExGridDataColumn(info.Name, info, _tempalte1, isUseHederHelper: false, icParsitism: true, exGridDataFilter: new ExGridDataFilter(JwDataGridFilterType.Enum, CommonFilterHelper.TagFilter), MinWidth: 30);
                        break;

                    // The dynamic and static model list columns are plain text columns with text
                    // filters that the user may edit in advanced search.
                    case "dynamicmodellist":
                        exGridDataColumn = new ExGridDataColumn(info, false, true, new ExGridDataFilterText());
                        colType = new MSearchColumnType(info, FilterEnum.文本, AllowFilterModify: true);
                        break;

                    case "staticmodellist":
                        exGridDataColumn = new ExGridDataColumn(info, false, true, new ExGridDataFilterText());
                        colType = new MSearchColumnType(info, FilterEnum.文本, AllowFilterModify: true);
                        break;

                    // The local status column shows through the upload-status template. Its
                    // boolean arguments differ from most other text columns, and it matches the
                    // ideaname case.
                    case "localstatus":
                        exGridDataColumn = new ExGridDataColumn(info, true, true, new ExGridDataFilterText(), templateType: ExTemplateType.HistoryUploadStatus);
                        colType = new MSearchColumnType(info, FilterEnum.文本, AllowFilterModify: true);
                        break;

                    // Pause and idea status use shared enum filter lists, so the grid filter and
                    // the advanced-search single choice offer the same items.
                    case "pause":
                        exGridDataColumn = new ExGridDataColumn(info, false, true, new ExGridDataFilterEnum(EnumFilterManager.Pause));
                        colType = new MSearchColumnType(info, FilterEnum.单选, EnumFilterManager.Pause);
                        break;

                    // The display-mode filter is built here from two EShowMode values, PC and WAP,
                    // with each enum description as text and its numeric value as value.
                    case "showmodel":
                        var ShowModelItems = new List<MEnumFilterItem>();
                        ShowModelItems.Add(new MEnumFilterItem()
                        {
                            Text = EShowMode.PC.ToDesc(),
                            Value = (long)EShowMode.PC,
                        });
                        ShowModelItems.Add(new MEnumFilterItem()
                        {
                            Text = EShowMode.WAP.ToDesc(),
                            Value = (long)EShowMode.WAP,
                        });
                        exGridDataColumn = new ExGridDataColumn(info, false, true, new ExGridDataFilter(JwDataGridFilterType.Enum, ShowModelItems));
                        colType = new MSearchColumnType(info, FilterEnum.单选, ShowModelItems);
                        break;

                    case "ideastatus":
                        exGridDataColumn = new ExGridDataColumn(info, false, true, new ExGridDataFilterEnum(EnumFilterManager.IdeaStatus()));
                        colType = new MSearchColumnType(info, FilterEnum.单选, EnumFilterManager.IdeaStatus());
                        break;

                    case "ideaname":
                        exGridDataColumn = new ExGridDataColumn(info, true, true, new ExGridDataFilterText());
                        colType = new MSearchColumnType(info, FilterEnum.文本, AllowFilterModify: true);
                        break;

                    // The article title and supply ratio cells use XAML templates and have no
                    // filter, and colType stays null, so they cannot be searched through advanced
                    // search.
                    case "articletitle":
                        DataTemplate dataTemplate = null;
                        InvokeHelper.Invoke(() =>
                        {
                            dataTemplate = (this.Resources["articleTitle"] as DataGridTemplateColumn).CellTemplate;
                        }, this);
                        exGridDataColumn = new ExGridDataColumn(info, dataTemplate, isUseHederHelper: false, icParsitism: true, exGridDataFilter: null);
                        colType = null;
                        break;

                    case "supplyratio":
                        DataTemplate dataTemplate1 = null;
                        InvokeHelper.Invoke(() =>
                        {
                            dataTemplate1 = (this.Resources["supplyRatio"] as DataGridTemplateColumn).CellTemplate;
                        }, this);
                        exGridDataColumn = new ExGridDataColumn(info, dataTemplate1, isUseHederHelper: false, icParsitism: true, exGridDataFilter: null);
                        colType = null;
                        break;

                    // Any other column is treated as a number. It uses its Title as header and
                    // search label with a digit filter, so a newly added DisplayColumn entry lands
                    // here unless it gets its own case.
                    default:
                        string title = info.Title;
                        exGridDataColumn = new ExGridDataColumn(info, title, false, true, new ExGridDataFilterDigit());
                        colType = new MSearchColumnType(info, FilterEnum.数字, null, title);
                        break;

                        #endregion 内设列
                }
            }
            catch (Exception ex)
            {
                // On any exception both outputs are reset to null, so GetColumns quietly leaves
                // that column out.
                exGridDataColumn = null;
                colType = null;
                Logger.WriteLine(EExLogLevel.Error, ex);
            }
        }

        /// <summary>
        /// 特殊字段
        /// </summary>
        /// <param name="command"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private WhereBuilder GetFilterWhere(SqlColumn command, MSearchFilter value)
        {
            // The three builders start empty. An input that matches no branch returns an empty
            // WhereBuilder, and an error in the try block returns whatever where held at that
            // point.
            var where = new WhereBuilder();
            var where1 = new WhereBuilder();
            var where2 = new WhereBuilder();
            try
            {
                // Every condition built here tests SEMSeniorArticleDetailsEditor.LocalStatus,
                // whichever column the filter arrived on.
                var singleColumn = command.Column;
                var freqItem = value.FilterItem;
                // The default of 0 means a filter with a null or empty value list ends in the
                // non-empty-status branch below.
                int? freqValue = 0;
                // When both enum values are chosen, the result is the OR of the two opposite
                // conditions. freqValue is then set to null so the single-value branches below do
                // not overwrite it.
                if (freqItem.ValueList != null && freqItem.ValueList.Count == 2)
                {
                    where1 = SEMSeniorArticleDetailsEditor.LocalStatus != "" & SEMSeniorArticleDetailsEditor.LocalStatus != ((string)null) & SEMSeniorArticleDetailsEditor.LocalStatus != (string)null;
                    where2 = SEMSeniorArticleDetailsEditor.LocalStatus == "" | SEMSeniorArticleDetailsEditor.LocalStatus == ((string)null) | SEMSeniorArticleDetailsEditor.LocalStatus == (string)null;
                    where = where1 | where2;
                    freqValue = null;
                }

                // With one chosen value, it is parsed with ToInt falling back to 0. For example
                // "1" gives 1 and picks the empty-status branch, while "0" or text that does not
                // parse gives 0 and picks the non-empty branch.
                if (freqItem.ValueList != null && freqItem.ValueList.Count == 1)
                {
                    freqValue = freqItem.ValueList[0].ToInt(0);
                }

                // Value 0 selects rows whose LocalStatus is neither an empty string nor null.
                if (freqValue == 0)
                {
                    where = SEMSeniorArticleDetailsEditor.LocalStatus != "" & SEMSeniorArticleDetailsEditor.LocalStatus != ((string)null) & SEMSeniorArticleDetailsEditor.LocalStatus != (string)null;
                }

                // Value 1 selects rows whose LocalStatus is an empty string or null. Any other
                // number, such as 2, leaves where as it was.
                if (freqValue == 1)
                {
                    where = SEMSeniorArticleDetailsEditor.LocalStatus == "" | SEMSeniorArticleDetailsEditor.LocalStatus == ((string)null) | SEMSeniorArticleDetailsEditor.LocalStatus == (string)null;
                }

                return where;
            }
            catch (Exception ex)
            {
                Logger.WriteLine(EExLogLevel.Error, ex);
                return where;
            }
        }

        /// <summary>
        /// SEMSeniorArticleDetailsControl
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SEMSeniorArticleDetailsControl()
        {
            // InitializeComponent has to come first, because Initial attaches handlers to the
            // XAML-named buttons, grid, combo box and AutoEdit panel.
            InitializeComponent();

            // The cache is given the joined query and the IdeaId and account id columns. Convert
            // and ChangeSelectedMapping later read Key[0] of each selected key as the row id, and
            // IdeaId is listed first.
            this.mSearchCache = new SearchCache(CreateCommand(), new Column[]
            {
                 SEMSeniorArticleDetailsEditor.IdeaId, HuiChuan.Account.AccountId
            });

            this.Initial();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Initial()
        {
            #region 事件

            // Buttons are wired directly here. Some keyboard shortcuts, wired further down, call
            // the same handlers with null arguments.
            this.Button_Add.Click += Button_Add_Click;

            this.Button_Export.Click += Button_Export_Click;

            this.Button_Delete.Click += Button_Delete_Click;

            this.Button_DeleteReAdd.Click += Button_DeleteReAdd_Click;

            this.Button_Restore.Click += Button_Restore_Click;
            this.Button_Copy.Click += Button_Copy_Click;

            this.Button_Paste.Click += Button_Paste_Click;
            this.Button_Cut.Click += Button_Cut_Click;

            this.Button_Edit.Click += Button_Edit_Click;

            this.BtnEditURL.Click += BtnEditURL_Click;

            this.Button_AddBatch.Click += Button_AddBatch_Click;

            // The add-tracking-link button opens the set dialog, and the delete-tracking-link
            // button goes to BtnDeleteURL_Click.
            this.Button_AddTrackUrl.Click += Button_SetTrackUrl_Click;

            this.Button_DeleteTrackUrl.Click += BtnDeleteURL_Click;

            this.JwButtonBoxItem_Upload.Click += JwButtonBoxItem_Upload_Click;
            // The grid pulls its data through these two delegates. It first asks GetSearchIndex
            // and then LoadGridData, and both rebuild the search indexes from the current tree
            // selection.
            this.JwDataGrid_SEMSeniorArticleDetails.GetSearchIndex = GetSearchIndex;
            this.JwDataGrid_SEMSeniorArticleDetails.LoadData = LoadGridData;
            this.JwDataGrid_SEMSeniorArticleDetails.SearchWatermark = "文章标题";
            this.JwDataGrid_SEMSeniorArticleDetails.SearchUnique = "PerspectiveCreativeControl_" + 307.ToString();
            // Selection changes go to the AutoEdit panel, and column layout changes are saved to
            // the column configuration.
            this.JwDataGrid_SEMSeniorArticleDetails.SelectedKeysChanged += JwDataGrid_SEMSeniorArticleDetails_SelectedKeysChanged;
            this.JwDataGrid_SEMSeniorArticleDetails.ColumnHeaderChanged += JwDataGrid_SEMSeniorArticleDetails_ColumnHeaderChanged;
            // The three tracking events only report filter, sort and text-search clicks; they do
            // not change the data.
            this.JwDataGrid_SEMSeniorArticleDetails.TrackingFilterEvent += JwDataGrid_SEMSeniorArticleDetails_TrackingFilterEvent;
            this.JwDataGrid_SEMSeniorArticleDetails.TrackingSortChangedEvent += JwDataGrid_SEMSeniorArticleDetails_TrackingSortChangedEvent;
            this.JwDataGrid_SEMSeniorArticleDetails.TrackingTextSearchEvent += JwDataGrid_SEMSeniorArticleDetails_TrackingTextSearchEvent;

            // Template items are shown by TemplateName, and the Args property is their selected
            // value.
            this.JwComboBoxSearch_AdvSearch.SelectedValuePath = "Args";
            this.JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";

            this.JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += JwComboBoxSearch_AdvSearch_ItemBorderMouseDown;
            this.JwComboBoxSearch_AdvSearch.ButtonAddClick += JwComboBoxSearch_AdvSearch_ButtonAddClick;
            this.JwComboBoxSearch_AdvSearch.ButtonDeleteClick += JwComboBoxSearch_AdvSearch_ButtonDeleteClick;
            this.JwComboBoxSearch_AdvSearch.ButtonEditClick += JwComboBoxSearch_AdvSearch_ButtonEditClick;

            // Templates load on a worker thread, so the combo box may still be empty right after
            // construction.
            IniAdvSearchTemplate();

            // The panel is set up for this material type, and its events are hooked before
            // LoadData(null) so that the first load starts with no selection.
            AutoEdit.SetControl(ELocalMateriayType.SEMSeniorArticleDetails);
            this.AutoEdit.ChangedEvent += AutoEdit_ChangedEvent;
            this.AutoEdit.DicValueChanged += AutoEdit_DicValueChanged;
            this.AutoEdit.SetEditValue += AutoEdit_SetEditValue;
            this.AutoEdit.GetSize += AutoEdit_GetSize;
            this.AutoEdit.LoadData(null);
            HotkeyModel hotKey = null;
            // A shortcut is bound only when HotkeyManager returns a definition for it. Its key and
            // modifiers come from that definition, and the binding and key gesture share one
            // RoutedCommand. The same pattern repeats for each shortcut below.
            hotKey = HotkeyManager.GetHotkey(HotkeyIdConst.SelectAll);
            if (hotKey != null)
            {
                mdl_SelectAll.Command = _EditAllCommand;
                mdl_SelectAll.Executed += mdl_SelectAll_Executed;
                key_SelectAll.Key = hotKey.Key;
                key_SelectAll.Modifiers = hotKey.Modifier;
                key_SelectAll.Command = mdl_SelectAll.Command;
            }

            hotKey = HotkeyManager.GetHotkey(HotkeyIdConst.Add);
            if (hotKey != null)
            {
                mdl_Add.Command = _AddArticleAudit;
                mdl_Add.Executed += mdl_Add_Executed;
                key_Add.Key = hotKey.Key;
                key_Add.Modifiers = hotKey.Modifier;
                key_Add.Command = mdl_Add.Command;
            }

            hotKey = HotkeyManager.GetHotkey(HotkeyIdConst.AddBatch);
            if (hotKey != null)
            {
                mdl_AddBatch.Command = _AddBatchCommand;
                mdl_AddBatch.Executed += mdl_AddBatch_Executed;
                key_AddBatch.Key = hotKey.Key;
                key_AddBatch.Modifiers = hotKey.Modifier;
                key_AddBatch.Command = mdl_AddBatch.Command;
            }

            hotKey = HotkeyManager.GetHotkey(HotkeyIdConst.DeleteReAdd);
            if (hotKey != null)
            {
                mdl_DeleteReAdd.Command = _DeleteReAddCommand;
                mdl_DeleteReAdd.Executed += mdl_DeleteReAdd_Executed;
                key_DeleteReAdd.Key = hotKey.Key;
                key_DeleteReAdd.Modifiers = hotKey.Modifier;
                key_DeleteReAdd.Command = mdl_DeleteReAdd.Command;
            }

            // The invalid shortcut runs Button_Delete_Click, the full delete, through
            // mdl_InvalidArticle1.
            hotKey = HotkeyManager.GetHotkey(HotkeyIdConst.Invalid);
            if (hotKey != null)
            {
                mdl_InvalidArticle.Command = _InvalidArticleAudit;
                mdl_InvalidArticle.Executed += mdl_InvalidArticle1;
                key_InvalidArticle.Key = hotKey.Key;
                key_InvalidArticle.Modifiers = hotKey.Modifier;
                key_InvalidArticle.Command = mdl_InvalidArticle.Command;
            }

            hotKey = HotkeyManager.GetHotkey(HotkeyIdConst.Restore);
            if (hotKey != null)
            {
                mdl_RestoreArticle.Command = _RestoreArticleAudit;
                mdl_RestoreArticle.Executed += mdl_RestoreArticle_Executed;
                key_RestoreArticle.Key = hotKey.Key;
                key_RestoreArticle.Modifiers = hotKey.Modifier;
                key_RestoreArticle.Command = mdl_RestoreArticle.Command;
            }

            hotKey = HotkeyManager.GetHotkey(HotkeyIdConst.Copy);
            if (hotKey != null)
            {
                mdl_EditCopy.Command = _EditCopyCommand;
                mdl_EditCopy.Executed += mdl_EditCopy1;
                key_EditCopy.Key = hotKey.Key;
                key_EditCopy.Modifiers = hotKey.Modifier;
                key_EditCopy.Command = mdl_EditCopy.Command;
            }

            // The paste shortcut is looked up under the Parse id and runs Button_Paste_Click.
            hotKey = HotkeyManager.GetHotkey(HotkeyIdConst.Parse);
            if (hotKey != null)
            {
                mdl_EditParse.Command = _EditPasteCommand;
                mdl_EditParse.Executed += mdl_EditParse_Executed;
                key_EditParse.Key = hotKey.Key;
                key_EditParse.Modifiers = hotKey.Modifier;
                key_EditParse.Command = mdl_EditParse.Command;
            }

            hotKey = HotkeyManager.GetHotkey(HotkeyIdConst.Cut);
            if (hotKey != null)
            {
                mdl_EditCut.Command = _EditCutCommand;
                mdl_EditCut.Executed += mdl_EditCut_Executed;
                key_EditCut.Key = hotKey.Key;
                key_EditCut.Modifiers = hotKey.Modifier;
                key_EditCut.Command = mdl_EditCut.Command;
            }

            #endregion 事件
        }
        #endregion 初始化

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwDataGrid_SEMSeniorArticleDetails_ColumnHeaderChanged()
        {
            try
            {
                // Saves the grid's current column set under this list's configuration key, so the
                // next GetColumns call returns the user's layout.
                JwDataGridHelper.SaveColumns(ColumnConfigEnum.SEMSeniorArticleDetails, JwDataGrid_SEMSeniorArticleDetails.Columns);
            }
            catch (Exception ex)
            {
                Logger.WriteLine(EExLogLevel.Error, "用户保存列设置失败，" + ex.Message, ex);
            }
        }

        /// <summary>
        /// Each Executed handler below forwards to a button handler with a null sender and null
        /// event args, so those handlers must not read either argument. The try/catch here also
        /// covers the handlers that have none of their own, such as Restore and Cut.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void mdl_Add_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Add_Click(null, null);
            }
            catch (Exception ex)
            {
                Logger.WriteLine(EExLogLevel.Error, ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void mdl_AddBatch_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_AddBatch_Click(null, null);
            }
            catch (Exception ex)
            {
                Logger.WriteLine(EExLogLevel.Error, ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void mdl_DeleteReAdd_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_DeleteReAdd_Click(null, null);
            }
            catch (Exception ex)
            {
                Logger.WriteLine(EExLogLevel.Error, ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void mdl_EditCopy1(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Copy_Click(null, null);
            }
            catch (Exception ex)
            {
                Logger.WriteLine(EExLogLevel.Error, ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void mdl_EditCut_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Cut_Click(null, null);
            }
            catch (Exception ex)
            {
                Logger.WriteLine(EExLogLevel.Error, ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void mdl_InvalidArticle1(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Delete_Click(null, null);
            }
            catch (Exception ex)
            {
                Logger.WriteLine(EExLogLevel.Error, ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void mdl_EditParse_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Paste_Click(null, null);
            }
            catch (Exception ex)
            {
                Logger.WriteLine(EExLogLevel.Error, ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void mdl_RestoreArticle_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Restore_Click(null, null);
            }
            catch (Exception ex)
            {
                Logger.WriteLine(EExLogLevel.Error, ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void mdl_SelectAll_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // Select-all acts on the grid directly and has no button.
                JwDataGrid_SEMSeniorArticleDetails.SelectAll();
            }
            catch (Exception ex)
            {
                Logger.WriteLine(EExLogLevel.Error, ex);
            }
        }

        /// <summary>
        /// 数据源
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Command CreateCommand()
        {
            // Selects every column in BSEMSeniorArticleDetails.DisplayColumn, the same dictionary
            // GetColumns uses to decide which configured columns can be shown.
            var command = SEMSeniorArticleDetailsEditor.Select(BSEMSeniorArticleDetails.DisplayColumn.Values.ToArray());
            // The inner joins keep only rows whose idea, plan, plan editor, group, group editor
            // and account rows all exist; the column pairs chain them as editor to idea to plan to
            // group to account.
            command.InnerJoin(IdeaList, new ColumnPair(SEMSeniorArticleDetailsEditor.IdeaId, IdeaList.IdeaId));
            command.InnerJoin(PlanList, new ColumnPair(IdeaList.PlanId, PlanList.PlanId));
            command.InnerJoin(PlanEditor, new ColumnPair(PlanList.PlanId, PlanEditor.PlanId));
            command.InnerJoin(GroupList, new ColumnPair(PlanList.GroupId, GroupList.GroupId));
            command.InnerJoin(GroupEditor, new ColumnPair(GroupList.GroupId, GroupEditor.GroupId));
            command.InnerJoin(HuiChuan.Account, new ColumnPair(GroupList.AccountId, HuiChuan.Account.AccountId));
            // The report statistics table is left-joined, so ideas without report rows still
            // appear with empty statistics. BuildSearchIndex registers this same table with
            // DBKeyHelper.ReportStatis for each index.
            command.LeftJoin(IdeaList, IdeaReportStatis, new ColumnPair(IdeaList.IdeaId, IdeaReportStatis.IdeaId));
            return command;
        }

        #region 内设列

        /// <summary>
        /// 批量添加操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_AddBatch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The handler does nothing when ShellHelper.IsMaterialsShow returns false;
                // SetTrackUrl uses the same check.
                if (ShellHelper.IsMaterialsShow() == false)
                    return;
                // The null-coalescing to an empty string keeps the tracking call from getting a
                // null label when the binder data is missing.
                TrackingManager.ClickAsync(ETrackCode.按钮, TrackId.文章详情批量添加所有模块, "", EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorArticleDetails) ?? "");
                ModuleBatchAddAction moduleBatchAdd = new ModuleBatchAddAction();
                // The batch-add module is set to this material type with a plan-only tree and the
                // batch-add mode shown.
                moduleBatchAdd.SetType(ELocalMateriayType.SEMSeniorArticleDetails, EExBatchTreeType.仅计划, EPlanBatchAddType.打工, true);
                ShellWindow.PopupShowDialog(CommonConst.Cn.批量添加操作, moduleBatchAdd, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Logger.WriteLine(EExLogLevel.Error, CommonErrorMsg.ModuleBatchAddError, ex);
            }
        }

        /// <summary>
        /// JwButtonBoxItem_Upload_Click（上传所选物料）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwButtonBoxItem_Upload_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Upload needs at least one selected row; with none, a tip is shown and no window
                // opens.
                if (JwDataGrid_SEMSeniorArticleDetails.SelectedCount == 0)
                {
                    MsgBox.Show(CommonConst.Cn.没选中物料, CommonTitle.Tips, showHelp: false);
                    return;
                }

                TrackingManager.ClickAsync(ETrackCode.按钮, TrackId.文章详情列表_上传物料, "", EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorArticleDetails));
                // The window gets the GetSelectedKeyMapping delegate, not a ready map, so it reads
                // the selection itself when it needs it. That method marshals its grid read
                // through InvokeHelper.
                UploadWindow uploadWindow = new UploadWindow(GetSelectedKeyMapping, ELocalMateriayType.SEMSeniorArticleDetails, false);
                ShellWindow.PopupShowDialog(CommonConst.Cn.上传窗口, uploadWindow, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Logger.WriteLine(EExLogLevel.Error, CommonErrorMsg.UploadIdeaError, ex);
            }
        }

        /// <summary>
        /// Button_Add_Click（添加文章详情）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_Add_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.按钮, TrackId.文章详情列表_添加创意, "", EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorArticleDetails));

                // AddNewArticleDetails is the callback the add dialog uses to store rows.
                AutoAdd autoAdd = new AutoAdd(ELocalMateriayType.SEMSeniorArticleDetails, AddNewArticleDetails);

                // GetSize is shared with the AutoEdit panel, so the add dialog gets the same
                // single-size list.
                autoAdd.GetSize += AutoEdit_GetSize;
                // The list reloads only when the dialog returns true; cancelling leaves it as it
                // was.
                if (ShellWindow.PopupShowDialog(EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorArticleDetails) + "－创意添加", autoAdd, Window.GetWindow(this)))
                {
                    FreshControl();
                }
            }
            catch (Exception ex)
            {
                Logger.WriteLine(EExLogLevel.Error, CommonErrorMsg.AddSEMSeniorArticleDetailsError, ex);
            }
        }

        /// <summary>
        /// 获取分屏尺寸
        /// </summary>
        /// <param name="arg1"></param>
        /// <param name="arg2"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<Size> AutoEdit_GetSize(double arg1, double arg2)
        {
            try
            {
                // Returns one size built from the two given numbers; for example (800, 600) yields
                // a single 800 by 600 size.
                return new List<Size>() { new Size() { Width = arg1, Height = arg2 } };
            }
            catch (Exception ex)
            {
                Logger.WriteLine(EExLogLevel.Error, ex);
                // On error the panel gets null in place of a list.
                return null;
            }
        }

        /// <summary>
        /// 按编辑表字段组装数据后添加文章详情
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool AddNewArticleDetails(long accountId, Dictionary<long, List<long>> KeyMapping, Dictionary<string, object> columnValues, Progress progress)
        {
            // Converts the dialog's name-keyed values into editor-table columns before calling the
            // business layer.
            Dictionary<SqlColumn, object> colValues = new Dictionary<SqlColumn, object>();

            var editColumns = SEMSeniorArticleDetailsEditor.GetColumns().ToList();
            foreach (var item in columnValues.Keys)
            {
                // Names are matched with case-sensitive Equals against editor columns. A name with
                // no column is logged and dropped, and the other values are still added.
                var column = editColumns.Find((w) => w.Name.Equals(item));
                if (column is null)
                {
                    Logger.WriteLine(EExLogLevel.Error, $"本地物料编辑表中无指定字段{item}");
                    continue;
                }

                colValues[(SqlColumn)column] = columnValues[item];
            }

            // The result of AddNew is returned to the add dialog as its success flag.
            return BSEMSeniorArticleDetails.AddNew(accountId, KeyMapping, colValues, progress);
        }

        /// <summary>
        /// 导出按钮,导出Excel表格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The export callback is called per cell with the row r and column c, and returns
                // the text written for that cell.
                ExportHelper.Export(JwDataGrid_SEMSeniorArticleDetails, "文章详情列表.xls", (r, c) =>
                {
                    try
                    {
                        // Empty or null cell text is written as an empty string before any
                        // column-specific formatting.
                        string value = (string)r[c];
                        if (value == null || string.IsNullOrEmpty(value))
                        {
                            return "";
                        }
                        // The column name is lower-cased, and AsName is used when Name is empty,
                        // so joined or aliased columns still reach their case.
                        string name = c.Name?.ToLower();
                        if (string.IsNullOrEmpty(name))
                        {
                            name = c.AsName.ToLower();
                        }
                        switch (name)
                        {
                            // The tag value 0 means no tag and exports as null; any other number
                            // is written as its ETagType description.
                            case "programtag":
                                var localStatus = value.ToInt(0);
                                if (localStatus == 0)
                                    return null;
                                return ((ETagType)localStatus).ToDesc();

                            // Idea status and display mode are parsed to numbers and written as
                            // their enum descriptions, and pause text is turned into its
                            // description by CommonTypeManager.
                            case "ideastatus":
                                return ((EIdeaStatus)value.ToInt(0)).ToDesc();

                            case "pause":
                                return CommonTypeManager.GetPauseDesc(value);

                            case "showmodel":
                                return ((EShowMode)value.ToInt(0)).ToDesc();

                            case "localstatus":
                            case "ideaname":
                                return ExportHelper.GetNumContent(value);

                            case "dynamicmodellist":
                            case "staticmodellist":
                                return value.ToString();

                            default:
                                // Integer zeros are exported blank. Double zeros are blank too,
                                // and other doubles are formatted as percentages when the title
                                // contains "率" or "(%)", or as plain numbers otherwise. For
                                // example, a double column titled with "率" holding 0.25 goes
                                // through DoublePercent.
                                if (c.Column.Type == DataType.Int && value.ToInt(0) == 0)
                                {
                                    return "";
                                }
                                else if (c.Column.Type == DataType.Double)
                                {
                                    double temp = value.ToDouble(0);
                                    if (temp == 0)
                                    {
                                        return "";
                                    }
                                    else if (c.Title.IndexOf("率") >= 0 || c.Title.IndexOf("(%)") >= 0)//百分比
                                    {
                                        return temp.DoublePercent();
                                    }
                                    else
                                    {
                                        return temp.Double();
                                    }
                                }
                                else
                                {
                                    return value;
                                }
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.WriteLine(EExLogLevel.Error, ex);
                        return 0;
                    }
                });
            }
            catch (Exception ex)
            {
                Logger.WriteLine(EExLogLevel.Error, CommonErrorMsg.ExportIdeaError, ex);
            }
        }

        /// <summary>
        /// 删除文章详情（彻底删除）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_Delete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The count is read once and passed on, so the delete prompt and the delete use
                // the number of rows selected at click time.
                int count = JwDataGrid_SEMSeniorArticleDetails.SelectedCount;
                if (count == 0)
                {
                    MsgBox.Show(CommonConst.Cn.没选中物料, CommonTitle.Tips, showHelp: false);
                    return;
                }

                TrackingManager.ClickAsync(ETrackCode.按钮, TrackId.文章详情列表_删除创意, "", EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorArticleDetails));
                // DeleteManager gets the selection delegate, the count and the business-layer
                // delete, and runs the delete itself.
                DeleteManager.Delete(GetSelectedKeyMapping, count, ELocalMateriayType.SEMSeniorArticleDetails, BSEMSeniorArticleDetails.DeleteSEMSeniorArticleDetails);
            }
            catch (Exception ex)
            {
                Logger.WriteLine(EExLogLevel.Error, CommonErrorMsg.DeleteEditSearchError, ex);
            }
        }

        /// <summary>
        /// 删除文章详情（删除重添）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_DeleteReAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int count = JwDataGrid_SEMSeniorArticleDetails.SelectedCount;
                if (count == 0)
                {
                    MsgBox.Show(CommonConst.Cn.没选中物料, CommonTitle.Tips, showHelp: false);
                    return;
                }

                TrackingManager.ClickAsync(ETrackCode.按钮, TrackId.文章详情列表_删除重添, "", EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorArticleDetails));
                // The delete-and-re-add path has the same checks as delete but hands
                // DeleteManager.DeleReAdd the re-add method.
                DeleteManager.DeleReAdd(GetSelectedKeyMapping, count, ELocalMateriayType.SEMSeniorArticleDetails, BSEMSeniorArticleDetails.DeleteReAddSEMSeniorArticleDetails);
            }
            catch (Exception ex)
            {
                Logger.WriteLine(EExLogLevel.Error, ex);
            }
        }

        /// <summary>
        /// 恢复文章详情（按钮）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_Restore_Click(object sender, RoutedEventArgs e)
        {
            // This handler has no try/catch of its own, so its exceptions reach the caller; the
            // hotkey path catches and logs them in mdl_RestoreArticle_Executed.
            int count = JwDataGrid_SEMSeniorArticleDetails.SelectedCount;
            if (count == 0)
            {
                MsgBox.Show(CommonConst.Cn.没选中物料, CommonTitle.Tips, showHelp: false);
                return;
            }

            TrackingManager.ClickAsync(ETrackCode.按钮, TrackId.文章详情列表_恢复创意, "", EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorArticleDetails));

            // RefreshData is passed as the callback so the list reloads after the restore runs.
            RestoreManager.Restore(GetSelectedKeyMapping, count, ELocalMateriayType.SEMSeniorArticleDetails, BSEMSeniorArticleDetails.ResotreSEMSeniorArticleDetails,
                RefreshData);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_Copy_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int count = JwDataGrid_SEMSeniorArticleDetails.SelectedCount;
                if (count == 0)
                {
                    MsgBox.Show(CommonConst.Cn.没选中物料, CommonTitle.Tips, showHelp: false);
                    return;
                }

                TrackingManager.ClickAsync(ETrackCode.按钮, TrackId.文章详情列表_复制创意, "", EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorArticleDetails));
                // Copy puts the selected keys, the Convert function, the copy columns and the copy
                // type into CopyManager; cut differs only in passing the cut type.
                CopyManager.CopyMateriay(GetSelectedKeys, Convert, count, BSEMSeniorArticleDetails.mCopyColumn, ELocalMateriayType.SEMSeniorArticleDetails, CopyCutPasteType.复制, BSEMSeniorArticleDetails.Copy);
            }
            catch (Exception ex)
            {
                Logger.WriteLine(EExLogLevel.Error, CommonErrorMsg.CopySEMSeniorArticleDetailsError, ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_Paste_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Paste goes ahead only when the copied model has this material type; otherwise it
                // returns without a message.
                var model = CopyCutPasteHelper.GetModel();
                if (model.DataType != ELocalMateriayType.SEMSeniorArticleDetails)
                {
                    return;
                }

                TrackingManager.ClickAsync(ETrackCode.按钮, TrackId.文章详情列表_粘贴创意, "", EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorArticleDetails));
                ModuleBatchCopy moduleBatchCopy = new ModuleBatchCopy();
                // The paste dialog is fixed to the same-account paste mode, with this material
                // type as the source and ideas as the target level.
                moduleBatchCopy.setmdeliveryMode((int)DeliverType.同账户粘贴);

                moduleBatchCopy.SetType(ELocalMateriayType.SEMSeniorArticleDetails, ELocalMateriayType.Idea);

                // The actual paste runs in the submit handler while the dialog is open; afterwards
                // the list is refreshed only if the dialog returned true.
                moduleBatchCopy.ClickSubmit += ModuleBatch_Paste_ClickSubmit;

                if (ShellWindow.PopupShowDialog(CommonConst.Cn.批量添加创意, moduleBatchCopy, Window.GetWindow(this)))
                {
                    TrackingManager.ClickAsync(ETrackCode.按钮, TrackId.文章详情列表_粘贴创意完成, "", EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorArticleDetails));
                    RefreshData();
                }
            }
            catch (Exception ex)
            {
                Logger.WriteLine(EExLogLevel.Error, CommonErrorMsg.PasteIdeaError, ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private IResult ModuleBatch_Paste_ClickSubmit(UserControlPopup.ButtonType arg1, UserControlPopup arg2)
        {
            var ucCopy = (ModuleBatchCopy)arg2;
            var target = ucCopy.Result.Data;
            // The copied model is read again here instead of being passed from Button_Paste_Click.
            // Its indexes are grouped by account with Convert, and the rows are pasted into the
            // target chosen in the dialog.
            CopyCutPasteModel model = CopyCutPasteHelper.GetModel();
            var softKeys = Convert(model.Indexs);
            PasteManager.PasteIdea(CommonConst.Cn.批量添加创意, softKeys, target, model, BSEMSeniorArticleDetails.Paste);
            // The dialog's own result is returned, and it decides whether the dialog closes.
            return ucCopy.Result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_Cut_Click(object sender, RoutedEventArgs e)
        {
            // Like Restore, Cut has no try/catch; the hotkey path goes through
            // mdl_EditCut_Executed, which catches and logs.
            int count = JwDataGrid_SEMSeniorArticleDetails.SelectedCount;
            if (count == 0)
            {
                MsgBox.Show(CommonConst.Cn.没选中物料, CommonTitle.Tips, showHelp: false);
                return;
            }

            TrackingManager.ClickAsync(ETrackCode.按钮, TrackId.文章详情列表_剪切创意, "", EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorArticleDetails));
            CopyManager.CopyMateriay(GetSelectedKeys, Convert, count, BSEMSeniorArticleDetails.mCopyColumn, ELocalMateriayType.SEMSeniorArticleDetails, CopyCutPasteType.剪切, BSEMSeniorArticleDetails.Copy);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_Edit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var selectCount = SelectedCount();
                if (selectCount == 0)
                {
                    MsgBox.Show(CommonConst.Cn.没选中物料, CommonTitle.Tips, showHelp: false);
                    return;
                }

                // Each word-edit type chosen in the dialog maps to the business-layer method that
                // applies it to the selected rows.
                Dictionary<EWordEditType, Action<Progress, long, List<long>, object>> keyValuePairs = new Dictionary<EWordEditType, Action<Progress, long, List<long>, object>>()
                {
                    { EWordEditType.拼接,  BSEMSeniorArticleDetails.WordEditCommon },
                    { EWordEditType.替换,  BSEMSeniorArticleDetails.WordEditReplace },
                    { EWordEditType.前插,  BSEMSeniorArticleDetails.WordEditInsert },
                    { EWordEditType.删除,  BSEMSeniorArticleDetails.WordEditDelete },
                };
                TrackingManager.ClickAsync(ETrackCode.按钮, TrackId.文章详情列表_快速编辑, "", $"类型:{EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorArticleDetails)}");
                // The dialog gets the selection delegate, RefreshTreeAndList to run after edits,
                // and the field model with the last settings.
                ModuleWordEdit moduleBatchCopy = new ModuleWordEdit(ELocalMateriayType.SEMSeniorArticleDetails, selectCount, GetSelectedKeyMapping, keyValuePairs, RefreshTreeAndList, model);
                ShellWindow.PopupShowDialog(CommonConst.Cn.快速编辑, moduleBatchCopy, Window.GetWindow(this));
                // Only a non-null result replaces the saved settings, so cancelling keeps the
                // previous choices for next time.
                if (moduleBatchCopy.Result.Data != null)
                {
                    this.model = moduleBatchCopy.Result.Data;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteLine(EExLogLevel.Error, CommonErrorMsg.EditSeniorArticleDetailsError, ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BtnEditURL_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var selectCount = SelectedCount();
                if (selectCount == 0)
                {
                    MsgBox.Show("没有选择物料", CommonTitle.Tips, showHelp: false);
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.按钮, TrackId.文章详情列表_快速编辑, "", $"类型:{EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorArticleDetails)}");
                // URL editing works the same way as word editing but uses the single UrlEdit
                // method and keeps its settings in urlEditModel.
                ModuleURLEdit moduleBatchCopy = new ModuleURLEdit(ELocalMateriayType.SEMSeniorArticleDetails, selectCount, GetSelectedKeyMapping, BSEMSeniorArticleDetails.UrlEdit, RefreshTreeAndList, urlEditModel);
                ShellWindow.PopupShowDialog(CommonConst.Cn.快速编辑, moduleBatchCopy, Window.GetWindow(this));
                if (moduleBatchCopy.Result.Data != null)
                {
                    urlEditModel = moduleBatchCopy.Result.Data;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteLine(EExLogLevel.Error, ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_SetTrackUrl_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (ShellHelper.IsMaterialsShow() == false)
                    return;
                TrackingManager.ClickAsync(ETrackCode.按钮, TrackId.文章详情_设置监测链接, "", EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorArticleDetails) ?? "");
                string header = "设置监测链接";
                ModuleUrlParam moduleBatchAdd = new ModuleUrlParam();
                // Links are added only after the dialog confirms, using the parameters it returns.
                // The list is refreshed through RefreshTreeAndList and again through FreshControl.
                if (ShellWindow.PopupShowDialog(header, moduleBatchAdd, Window.GetWindow(this)))
                {
                    EditManager.AddPara(SelectedCount(), GetSelectedKeyMapping,
                        RefreshTreeAndList, moduleBatchAdd.Result.Data, BSEMSeniorArticleDetails.AddPara);
                    TrackingManager.ClickAsync(ETrackCode.按钮, TrackId.文章详情_设置监测链接完成, "", EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorArticleDetails) ?? "");
                    FreshControl();
                }
            }
            catch (Exception ex)
            {
                Logger.WriteLine(EExLogLevel.Error, CommonErrorMsg.ModuleBatchAddError, ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BtnDeleteURL_Click(object sender, RoutedEventArgs e)
        {
            // Unlike set, delete shows no dialog and does not check the selection itself; the
            // count and the selection delegate go straight to EditManager.DeletePara.
            TrackingManager.ClickAsync(ETrackCode.按钮, TrackId.文章详情_删除监测链接, "", EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorArticleDetails) ?? "");
            EditManager.DeletePara(SelectedCount(), GetSelectedKeyMapping, RefreshTreeAndList, BSEMSeniorArticleDetails.DeletePara);
            TrackingManager.ClickAsync(ETrackCode.按钮, TrackId.文章详情_设置监测链接完成, "", EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorArticleDetails) ?? "");
        }

        /// <summary>
        /// 刷新列表内容
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void RefreshData()
        {
            // Asks the grid to reload; the grid then calls GetSearchIndex and LoadGridData again.
            JwDataGrid_SEMSeniorArticleDetails.ToRefreshData();
        }

        /// <summary>
        /// 刷新左侧，以及列表
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshTreeAndList()
        {
            // Refreshes the grid and reloads the AutoEdit panel with the current selection, so the
            // panel shows values after an edit.
            FreshControl();
            this.AutoEdit.LoadData(JwDataGrid_SEMSeniorArticleDetails.GetSelectedKeysList());
        }
        #endregion 内设列

        #region 接口和方法

        /// <summary>
        /// 获取搜索索引
        /// Prilarix.ExControl.ExGrid调用
        /// ExGrid调用LoadData之前调用一次，然后把获取的索引传入到LoadData
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private SearchIndex[] GetSearchIndex(ExGridDataCondition a)
        {
            return BuildSearchIndex(a);
        }

        /// <summary>
        /// 获取列表源数据
        /// Prilarix.ExControl.ExGrid调用
        /// </summary>
        /// <param name="a">条件</param>
        /// <returns>列表源数据</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IJwDataGridItem[] LoadGridData(ExGridDataCondition a)
        {
            // The indexes are rebuilt here, not taken from GetSearchIndex, and the cache returns
            // rows typed as SEMSeniorArticleDetailsItem.
            IJwDataGridItem[] b = mSearchCache.GetIndexs<SEMSeniorArticleDetailsItem>(BuildSearchIndex(a));
            return b;
        }

        /// <summary>
        /// 获取搜索索引（搜索缓存池必要方法1）
        /// </summary>
        /// <param name="a">搜索条件</param>
        /// <returns>搜索索引</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private SearchIndex[] BuildSearchIndex(ExGridDataCondition a)
        {
            try
            {
                List<SearchIndex> list = new List<SearchIndex>();
                // One SearchIndex is built per entry in SelectTreeItems, so rows come only from
                // accounts selected in the tree, and no selection gives an empty array.
                foreach (var tree in SelectTreeItems)
                {
                    var searchIndex = new SearchIndex();
                    // The database index for the entry comes from the tree item's account id
                    // through DBKeyHelper.GetDBIndex.
                    searchIndex.Index = DBKeyHelper.GetDBIndex(tree.accId);
                    if (tree.Ids != null && tree.Ids.Count > 0)
                    {
                        // Selected plan ids become a PlanId IN condition on the idea table.
                        searchIndex.Where = IdeaList.PlanId == tree.Ids.ToArray();
                    }

                    // Selected group ids are ORed onto the plan condition, or used alone when no
                    // plans were chosen. For example, plans [1,2] with group [9] give PlanId in
                    // (1,2) OR GroupId in (9), and neither list leaves Where null.
                    if (tree.FirstLevelIds != null && tree.FirstLevelIds.Count > 0)
                    {
                        if (searchIndex.Where == null) //账户全选只选了计划
                        {
                            searchIndex.Where = IdeaList.GroupId == tree.FirstLevelIds.ToArray();
                        }
                        else
                        {
                            searchIndex.Where.Or(IdeaList.GroupId == tree.FirstLevelIds.ToArray());
                        }
                    }

                    // The grid's own filter and search are ANDed onto the tree condition;
                    // a.Where.Copy() is used as the start when the tree gave none.
                    if (a != null && a.Where != null) //列表搜索
                    {
                        if (searchIndex.Where == null)
                        {
                            searchIndex.Where = a.Where.Copy();
                        }
                        else
                        {
                            searchIndex.Where.And(a.Where);
                        }
                    }

                    list.Add(searchIndex);
                    DBKeyHelper.ReportStatis(IdeaReportStatis, searchIndex.Index);
                }

                // The grid's sort is stored on the shared cache after all indexes are built.
                mSearchCache.Sort = a.Sort;
                return list.ToArray();
            }
            catch (Exception ex)
            {
                Logger.WriteLine(EExLogLevel.Error, CommonErrorMsg.DataGridLoadDataError, ex);
                // On any error the method logs and returns null in place of indexes.
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private SEMSeniorArticleDetailsItem[] GetAllItems(SearchCache a)
        {
            try
            {
                // Returns every cached row without any search condition; errors give null.
                return a.GetIndexs<SEMSeniorArticleDetailsItem>();
            }
            catch (System.Exception ex)
            {
                Logger.WriteLine(EExLogLevel.Error, CommonErrorMsg.DataGridLoadDataError, ex);
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwDataGrid_SEMSeniorArticleDetails_SelectedKeysChanged(List<string> obj)
        {
            // The panel gets the grid's string keys for the new selection.
            this.AutoEdit.LoadData(obj);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<SelectedIndex<long>> GetSelectedIndexs()
        {
            List<SelectedIndex<long>> result = new List<SelectedIndex<long>>();
            try
            {
                // Flattens the nested platform-to-account-to-ids map into one SelectedIndex per
                // account. For example, platform 1 with account 5 holding ids 11 and 12 gives
                // SelectedIndex(1, 5, [11, 12]).
                foreach (var key1 in ChangeSelectedMapping(JwDataGrid_SEMSeniorArticleDetails.GetSelectedKeys()))
                {
                    foreach (var key2 in key1.Value)
                    {
                        result.Add(new SelectedIndex<long>(key1.Key, key2.Key, key2.Value));
                    }
                }
            }
            catch (Exception ex)
            {
                // If an error occurs, the indexes built so far are still returned.
                Logger.WriteLine(EExLogLevel.Error, CommonErrorMsg.DataGridLoadDataError, ex);
            }

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Dictionary<int, Dictionary<long, List<long>>> ChangeSelectedMapping(List<SearchKey> a)
        {
            // Groups keys first by platform (DBIndex.Plat), then by account (DBIndex.ID), and
            // collects Key[0] as ids. MyConvert.ToLong turns a value that cannot be converted into
            // 0.
            Dictionary<int, Dictionary<long, List<long>>> repeatSearchKey = new Dictionary<int, Dictionary<long, List<long>>>();
            var keys = a.ToArray();
            // No selected keys gives an empty map and no error.
            if (keys == null || keys.Length == 0)
            {
                return repeatSearchKey;
            }
            foreach (var key in keys)
            {
                var plat = key.DBIndex.Plat;
                var accID = key.DBIndex.ID;
                var id = MyConvert.ToLong(key.Key[0], 0);
                if (!repeatSearchKey.ContainsKey(plat))
                {
                    repeatSearchKey[plat] = new Dictionary<long, List<long>>();
                }
                if (!repeatSearchKey[plat].ContainsKey(accID))
                {
                    repeatSearchKey[plat][accID] = new List<long>();
                }
                repeatSearchKey[plat][accID].Add(id);
            }

            return repeatSearchKey;
        }

        /// <summary>
        /// 获取列表选中数量
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int SelectedCount()
        {
            // Wraps the grid count, so the edit managers can take it as a delegate and read it
            // when they run.
            return JwDataGrid_SEMSeniorArticleDetails.SelectedCount;
        }

        /// <summary>
        /// 获取单个选中的物料
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private SEMSeniorArticleDetailsItem GetSelectedItem()
        {
            List<SearchKey> keys = JwDataGrid_SEMSeniorArticleDetails.GetSelectedKeys();
            if (keys == null || keys.Count != 1) return null;
            return (object)keys[0] as SEMSeniorArticleDetailsItem;
        }

        /// <summary>
        /// 获取已选择的所有物料
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<SEMSeniorArticleDetailsItem> GetSelectedItemS()
        {
            List<SearchKey> keys = JwDataGrid_SEMSeniorArticleDetails.GetSelectedKeys();
            List<SEMSeniorArticleDetailsItem> seminfo = new List<SEMSeniorArticleDetailsItem>();
            if (keys == null || keys.Count <= 0) return null;

            foreach (var keyValue in keys)
            {
                seminfo.Add((object)keyValue as SEMSeniorArticleDetailsItem);
            }

            return seminfo;
        }

        /// <summary>
        /// 获取已选择的所有物料
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<SearchKey> GetSelectedKeys()
        {
            return JwDataGrid_SEMSeniorArticleDetails.GetSelectedKeys();
        }

        /// <summary>
        /// 获取已选择的所有物料
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Dictionary<long, List<long>> GetSelectedKeyMapping()
        {
            // Starts as an empty list, so Convert always gets a list to work on.
            List<SearchKey> Keys = new List<SearchKey>();
            InvokeHelper.Invoke(() =>
            {
                Keys = JwDataGrid_SEMSeniorArticleDetails.GetSelectedKeys();//通过子线程获取UI的数据
            });

            // Returns the selection grouped by account id with Convert.
            return Convert(Keys);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Dictionary<long, List<long>> Convert(List<SearchKey> aKeys)
        {
            // Groups ids by account id only, ignoring platform. For example, keys (account 5, id
            // 11), (5, 12) and (7, 3) give {5: [11, 12], 7: [3]}.
            Dictionary<long, List<long>> keyValues = new Dictionary<long, List<long>>();
            for (int i = 0; i < aKeys.Count; i++)
            {
                if (!keyValues.ContainsKey(aKeys[i].DBIndex.ID))
                {
                    keyValues[aKeys[i].DBIndex.ID] = new List<long>();
                }

                // The cast unboxes Key[0], so each key's first value must be a boxed long, or the
                // cast throws InvalidCastException.
                keyValues[aKeys[i].DBIndex.ID].Add((long)aKeys[i].Key[0]);
            }
            return keyValues;
        }

        /// <summary>
        /// 重置列表列
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ResetGridColumns()
        {
            try
            {
                int ColumnCount;
                // Rebuilding the columns also resets the shared advanced-search column list; the
                // grid gets the new columns and frozen count, then reloads.
                List<ExGridDataColumn> lstExGridDataColumns = GetColumns(out ColumnCount);
                JwDataGrid_SEMSeniorArticleDetails.ResetColumn(mSearchCache, lstExGridDataColumns, ColumnCount);
                RefreshData();
            }
            catch (Exception ex)
            {
                Logger.WriteLine(EExLogLevel.Error, ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FreshControl()
        {
            // Refreshes the grid through its own FreshChontrol method; RefreshTreeAndList and the
            // add and tracking-link handlers call this.
            JwDataGrid_SEMSeniorArticleDetails.FreshChontrol();
        }
        #endregion 接口和方法

        #region 查询框功能

        /// <summary>
        /// 文本检索
        /// </summary>
        /// <param name="obj"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwDataGrid_SEMSeniorArticleDetails_TrackingTextSearchEvent(object obj)
        {
            // Only records that a text search ran; the search itself goes through a.Where in
            // BuildSearchIndex.
            TrackingManager.ClickAsync(ETrackCode.列表, TrackId.文章详情列表查询, "", TrackEvent.Enter);
        }

        /// <summary>
        /// 排序
        /// </summary>
        /// <param name="obj"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwDataGrid_SEMSeniorArticleDetails_TrackingSortChangedEvent(object obj)
        {
            // The sort column name is sent only when the event carries a JwDataGridColumnSort;
            // otherwise an empty name is tracked.
            string name = string.Empty;
            if (obj is JwDataGridColumnSort jwDataGridColumnSort)
            {
                name = jwDataGridColumnSort.ColumnSortName;
            }

            TrackingManager.ClickAsync(ETrackCode.列表, TrackId.文章详情列表点击列排序, name, TrackEvent.Enter);
        }

        /// <summary>
        /// 普通过滤
        /// </summary>
        /// <param name="obj"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwDataGrid_SEMSeniorArticleDetails_TrackingFilterEvent(object obj)
        {
            // Filter clicks are tracked with the column name only when the event object is an
            // ExGridDataColumn.
            if (obj is ExGridDataColumn exGridDataColumn)
            {
                TrackingManager.ClickAsync(ETrackCode.列表, TrackId.文章详情列表点击列名, exGridDataColumn.ColumnName, TrackEvent.Enter);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwComboBoxSearch_AdvSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e)
        {
            // The clicked template comes from the Tag of the Border that raised the event; any
            // other sender, or a Tag that is not a template, is ignored.
            MAdvSearchTemplateItem item = null;
            if (sender is Border border)
            {
                item = border.Tag as MAdvSearchTemplateItem;
            }

            if (item == null) return;

            WhereBuilder where = GetAdvSearchWhere(item.Conditions);

            // A template whose conditions produce nothing leaves the grid filter unchanged.
            if (where.WhereCount <= 0) return;

            // The filter is set under mAdvSearchTag and labelled with the template name.
            JwDataGrid_SEMSeniorArticleDetails.SetFilterCustomWhere(mAdvSearchTag, item.TemplateName, where);
        }

        /// <summary>
        /// 得到高级检索的条件
        /// </summary>
        /// <param name="conditions"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            // Each condition is turned into a where clause by AdvSearchManager.FilterValue, and
            // the non-empty ones are ANDed together. Three conditions with one empty give two
            // ANDed clauses, and a null or empty list gives a builder with WhereCount 0.
            WhereBuilder where = new WhereBuilder();
            if (conditions == null || conditions.Count <= 0)
            {
                return where;
            }

            foreach (var condition in conditions)
            {
                WhereBuilder queryWhere = AdvSearchManager.FilterValue(condition.Column, condition.Filter);
                if (queryWhere.WhereCount > 0)
                {
                    where.And(queryWhere);
                }
            }

            return where;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwComboBoxSearch_AdvSearch_ButtonEditClick(object sender, RoutedEventArgs e)
        {
            try
            {
                Button button = sender as Button;
                MAdvSearchTemplateItem item = button?.Tag as MAdvSearchTemplateItem;
                if (item == null) return;

                // The dialog offers the columns in meColumnMapping and calls OnAdvSearchSaved
                // after saving. Passing the clicked item opens it for editing, while the add
                // button passes null for a new template.
                ModuleAdvSearch moduleAdvSearch = new ModuleAdvSearch();
                moduleAdvSearch.IniAdvSearch(mAdvSearchTag, meColumnMapping, OnAdvSearchSaved, item);
                ShellWindow.PopupShowDialog("高级检索条件配置", moduleAdvSearch, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Logger.WriteLine(EExLogLevel.Error, mAdvSearchTag + "组合筛选，编辑操作异常", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwComboBoxSearch_AdvSearch_ButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            try
            {
                Button button = sender as Button;
                MAdvSearchTemplateItem item = button?.Tag as MAdvSearchTemplateItem;
                if (item == null) return;

                // After confirmation the stored templates are loaded fresh, the one with the same
                // UUID is removed, and the whole list is saved back. If no UUID matches, the
                // unchanged list is saved, and the combo box is reloaded either way.
                if (JwMessageBox.Show("确认删除\"" + item.TemplateName + "\"这个搜索模板吗?", CommonTitle.Tips, JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    var templates = AdvSearchManager.GetSearchTemplates(mAdvSearchTag, DataCache.UserId, DataBase);
                    MAdvSearchTemplateItem itemdel = null;
                    foreach (var templateItem in templates)
                    {
                        if (item.UUID == templateItem.UUID)
                        {
                            itemdel = templateItem;
                            break;
                        }
                    }
                    if (itemdel != null)
                    {
                        templates.Remove(itemdel);
                    }
                    AdvSearchManager.SaveTemplates(mAdvSearchTag, DataCache.UserId, templates);
                    IniAdvSearchTemplate();
                }
            }
            catch (Exception ex)
            {
                Logger.WriteLine(EExLogLevel.Error, mAdvSearchTag + "组合筛选，删除操作异常", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwComboBoxSearch_AdvSearch_ButtonAddClick(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch moduleAdvSearch = new ModuleAdvSearch();
                moduleAdvSearch.IniAdvSearch(mAdvSearchTag, meColumnMapping, OnAdvSearchSaved, null);
                ShellWindow.PopupShowDialog("高级检索条件配置", moduleAdvSearch, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Logger.WriteLine(EExLogLevel.Error, mAdvSearchTag + "组合筛选，添加操作异常", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnAdvSearchSaved(MAdvSearchTemplateItem item)
        {
            // The combo box is reloaded first. A null item stops there; otherwise the template's
            // filter is applied even when it is empty, unlike ItemBorderMouseDown, and the list
            // reloads.
            IniAdvSearchTemplate();
            if (item == null)
            {
                return;
            }
            WhereBuilder where = GetAdvSearchWhere(item.Conditions);
            JwDataGrid_SEMSeniorArticleDetails.SetFilterCustomWhere(mAdvSearchTag, item.TemplateName, where);
            RefreshData();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void IniAdvSearchTemplate()
        {
            // The store is read on a thread-pool worker so the UI thread does not wait for it.
            ThreadPoolHelper.Work(LoadAdvSearchTemplates, "");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadAdvSearchTemplates()
        {
            // Templates are read on the worker thread, and ItemsSource is set later through
            // BeginInvoke on the control, since the combo box belongs to the UI.
            var templates = AdvSearchManager.GetSearchTemplates(mAdvSearchTag, DataCache.UserId, DataBase);
            InvokeHelper.BeginInvoke(() =>
            {
                JwComboBoxSearch_AdvSearch.ItemsSource = templates;
            }, this);
        }

        /// <summary>
        /// 按计划筛选列表
        /// </summary>
        /// <param name="obj"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetPlanFilter(KeyValueItem obj)
        {
            try
            {
                if (obj == null)
                {
                    return;
                }

                // The plan id comes from the item's Tag; a Tag that is missing, cannot be parsed
                // or is not above zero adds no filter. For example, Tag "123" filters on PlanId
                // 123.
                long tagId = MyConvert.ToLong(obj.Tag, 0);
                if (tagId > 0)
                {
                    string tagType = obj.Key;
                    var where = new WhereBuilder();
                    where.And(PlanList.PlanId == tagId);
                    // The filter is attached under a fixed key built from mAdvSearchTag, so
                    // choosing another plan replaces the earlier plan filter, and obj.Key is shown
                    // as its label.
                    JwDataGrid_SEMSeniorArticleDetails.SetFilterAttach(mAdvSearchTag + "_AttachFilterOne", "one", tagType, where);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteLine(EExLogLevel.Error, ex);
            }
        }
        #endregion 查询框功能

        #region 自动编辑面板事件
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AutoEdit_SetEditValue(string obj)
        {
            try
            {
                // The binder map is built on first use, and its columns plus RepeatTag and
                // LocalStatus make up the query.
                if (dicAttachBinder == null)
                {
                    UpdateDicAttachDinder();
                }
                List<SqlColumn> lstSqlColumns = dicAttachBinder.Values.ToList();
                lstSqlColumns.Add(SEMSeniorArticleDetailsEditor.RepeatTag);
                lstSqlColumns.Add(SEMSeniorArticleDetailsEditor.LocalStatus);
                var command = SEMSeniorArticleDetailsEditor.Select(lstSqlColumns.ToArray());
                // obj has the form "platform_id"; for example "1_4567" gives platform 1 and idea
                // id 4567. Any other number of parts returns before the query runs.
                var temp = obj.Split('_');
                if (temp == null || temp.Length != 2)
                {
                    return;
                }
                var plat = temp[0].ToLong(0);
                var id = temp[1].ToLong(0);
                command.WhereBuilder = SEMSeniorArticleDetailsEditor.IdeaId == id;
                // The query runs against the database index for that platform and filters on the
                // idea id.
                var reader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(plat));
                // Anything but exactly one row clears the panel.
                if (reader.Read().Count() != 1)
                {
                    this.AutoEdit.SetClear();
                    return;
                }
                var item = reader.Read().First();
                var result = new List<string>();
                // Values are added in the order dicAttachBinder.Values enumerates. The State
                // column is shown as its EIdeaStatus description, null as empty text, and every
                // other column is cast to string.
                foreach (var info in dicAttachBinder.Values)
                {
                    if (info.Column.Name.Equals(SEMSeniorArticleDetailsEditor.State.Name))
                    {
                        var state = item[info.Column];
                        result.Add((state == null ? "" : ((EIdeaStatus)state.ToInt(0)).ToDesc()));
                    }
                    else
                    {
                        result.Add((string)item[info.Column]);
                    }
                }
                this.AutoEdit.SetEditData(result);
                // The repeat tag and local status are sent apart from the field values, as the
                // panel's error display.
                this.AutoEdit.SetError((long?)item[SEMSeniorArticleDetailsEditor.RepeatTag], (string)item[SEMSeniorArticleDetailsEditor.LocalStatus]);
            }
            catch (Exception ex)
            {
                Logger.WriteLine(EExLogLevel.Error, "SetEditorData", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AutoEdit_DicValueChanged(string arg1, Dictionary<long, string> arg2)
        {
            try
            {
                // Batch edits need the binder map already built, a column name and at least one
                // value; this handler does not build the map itself.
                if (dicAttachBinder == null || arg2 == null || arg2.Count == 0 || string.IsNullOrEmpty(arg1))
                {
                    return;
                }

                // The control name is turned into its binder key with ControlHelper.GetName; a key
                // with no column is logged and ignored.
                string strKey = ControlHelper.GetName(arg1);
                if (!dicAttachBinder.TryGetValue(strKey, out SqlColumn sqlColumn))
                {
                    Logger.WriteLine(EExLogLevel.Error, "没有找到" + strKey + "字段");
                    return;
                }
                // arg2 holds one value per long key, and EditManager applies them with
                // UpdataEditor using the selection delegates, then calls RefreshTreeAndList.
                EditManager.EditBatchMethod(sqlColumn.Column, arg2, SelectedCount, GetSelectedIndexs, RefreshTreeAndList, BSEMSeniorArticleDetails.UpdataEditor, JwDataGrid_SEMSeniorArticleDetails.GetSelectedKeys);
            }
            catch (Exception ex)
            {
                Logger.WriteLine(EExLogLevel.Error, "修改全部", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AutoEdit_ChangedEvent(string param1, JwReturnData param2)
        {
            try
            {
                if (dicAttachBinder == null)
                {
                    UpdateDicAttachDinder();
                }
                // Events where nothing changed are dropped.
                if (!param2.IsChanged)
                {
                    return;
                }
                // An empty value is applied only when one row or none is selected; with three rows
                // selected, clearing a field does nothing.
                if (string.IsNullOrEmpty(param2.Value) && SelectedCount() > 1)
                {
                    return;
                }
                string strKey = ControlHelper.GetName(param1);
                if (!dicAttachBinder.TryGetValue(strKey, out SqlColumn sqlColumn))
                {
                    Logger.WriteLine(EExLogLevel.Error, "没有找到" + strKey + "字段");
                    return;
                }
                // The single new value is written to the matching column of every selected row
                // through EditManager.EditorMethod.
                EditManager.EditorMethod(sqlColumn.Column, param2.Value, SelectedCount, GetSelectedIndexs, RefreshTreeAndList, BSEMSeniorArticleDetails.UpdataEditor, JwDataGrid_SEMSeniorArticleDetails.GetSelectedKeys);
            }
            catch (Exception ex)
            {
                Logger.WriteLine(EExLogLevel.Error, "修改单个", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateDicAttachDinder()
        {
            try
            {
                // The map is rebuilt from the names the panel binds. Each name is matched exactly
                // to an editor column, and names with no column are left out, so later lookups by
                // those names fail and are logged.
                var attachBinderString = this.AutoEdit.GetBinderNames();
                dicAttachBinder = new Dictionary<string, SqlColumn>();
                var columns = SEMSeniorArticleDetailsEditor.GetColumns().ToList();
                foreach (var item in attachBinderString)
                {
                    var column = columns.Find((w) => w.Name.Equals(item));
                    if (column is not null)
                    {
                        dicAttachBinder[item] = (SqlColumn)column;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.WriteLine(EExLogLevel.Error, $"数据库字段更新出错，{MethodInfo.GetCurrentMethod().Name}", ex);
            }
        }
        #endregion 自动编辑面板事件
    }
}
