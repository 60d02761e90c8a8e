/*
 * Lists senior search-promotion creative rows in a data grid and runs batch edits, copy, paste,
 * upload and export on the selected rows. The constructor builds a SearchCache from the joined
 * query in GetCommand and hands the grid two callbacks. LoadSearchCacheData calls GetSearchIndex,
 * which builds one shard query per left-tree selection, and then reads typed items from the cache.
 * Selected grid keys are regrouped into dictionaries keyed by shard ID (Convert, GroupByPlat) and
 * passed, often as delegates, to manager helpers that call Bll.BSEMHunter; the grid is refreshed
 * afterwards. The AutoEdit side panel edits single columns through columnDic, which Analyze builds
 * on first use. The static AttachSerchColums, rebuilt by GetDefaultColumns, feeds the
 * advanced-search dialogs.
 */
using EIdeaStatus = Prilarix.HuiChuan.Common.EIdeaStatus;
using Prilarix.LanmeNia;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.ExControl;

using Prilarix.HuiChuan.Client.Common;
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
using System.Data;
using System.Linq;

using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.HuiChuan.Client.Controls.CommandManager;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Controls.SeniorCreative;
using System.Windows.Markup;
using System.Windows.Automation;
using CsvHelper;
using CsvHelper.Configuration;
using Prilarix.Common.Extensions;
using System.Windows.Input;
using System.Windows.Threading;
using HuiChuanDB = Prilarix.Data.V3.HuiChuan;
using InvokeHelper = Prilarix.Control.InvokeHelper;
using Logger = Prilarix.HuiChuan.Client.LogManager;

namespace Prilarix.HuiChuan.Client.Controls.SeniorCreative
{
    /// <summary>
    /// SEMHunterControl.xaml 的交互逻辑
    /// </summary>
    public partial class SEMHunterControl : MainControlContent
    {

        /// <summary>
        /// Default column set handed to ColumnConfigHelper.GetColumnConfig in GetDefaultColumns.
        /// Its first entry, SeniorOperation, is also the key under which
        /// JwDataGrid_SEMHunter_ColumnHeaderChanged saves the current layout.
        /// </summary>
        readonly static List<ColumnConfigEnum> _defaultcolumn = new List<ColumnConfigEnum>() {
            ColumnConfigEnum.SeniorOperation,
            ColumnConfigEnum.state_Senior, ColumnConfigEnum.statusp_Senior,
            ColumnConfigEnum.q_Senior,ColumnConfigEnum.k_Senior,ColumnConfigEnum.url_Senior,
            ColumnConfigEnum.locationstatus_SEMSenior,ColumnConfigEnum.repeattag_Senior };

        /// <summary>
        /// 组合检索模板对应的附加列
        /// </summary>
        static List<MSearchColumnType> AttachSerchColums = new List<MSearchColumnType>();

        /// <summary>
        /// Created once in the constructor from GetCommand with key columns IdeaId then
        /// Account.AccountId. InitGridColoumn, ResetGridColoumn and LoadSearchCacheData share it,
        /// and GetSearchIndex overwrites its Sort on every load.
        /// </summary>
        SearchCache _SearchCache;

        /// <summary>
        /// Storage key for advanced-search templates: used to load, save and delete them and passed
        /// to ModuleAdvSearch. It also prefixes the left-tree filter name and several log messages.
        /// </summary>
        readonly string SearchUID = "SEMHunterWindow";
        /// <summary>
        /// Null until Analyze runs. It maps each AutoEdit key to the SEMSeniorHunterEditor column
        /// whose Name equals that key exactly. AutoEdit_GetEditValue and AutoEdit_ChangedEvent
        /// build it on demand, while AutoEdit_DicValueChanged returns early while it is still null.
        /// </summary>
        Dictionary<string, SqlColumn> columnDic;

        #region 热键定义

        /// <summary>
        /// Each command below is attached to its XAML CommandBinding and KeyBinding in the
        /// constructor, but only when HotkeyManager returns a hotkey for the matching name.
        /// </summary>
        private RoutedCommand CommandCut = new RoutedCommand();
        private RoutedCommand CommandSelectAll = new RoutedCommand();
        private RoutedCommand CommandAddBatch = new RoutedCommand();
        private RoutedCommand CommandPaste = new RoutedCommand();
        private RoutedCommand CommandCopy = new RoutedCommand();
        private RoutedCommand CommandNew = new RoutedCommand();
        private RoutedCommand CommandReset = new RoutedCommand();
        private RoutedCommand CommandDelete = new RoutedCommand();
        private RoutedCommand CommandResume = new RoutedCommand();


        #endregion


        #region 缓存编辑模型
        /// <summary>
        /// Result data from the last word-edit dialog, passed into the next ModuleWordEdit. It is
        /// overwritten only when the dialog returns non-null Data, so a cancelled dialog keeps the
        /// earlier model.
        /// </summary>
        WordEditModel _WordEditModel = null;

        /// <summary>
        /// Same pattern as _WordEditModel for the URL-edit dialog, filled from
        /// ModuleURLEdit.Result.Data when that is non-null.
        /// </summary>
        URLEditModel _URLEditModel = null;
        #endregion

        #region 初始化列表
        /// <summary>
        /// 初始化列表
        /// </summary>
        public void InitGridColoumn()
        {
            // Builds the column list and an initial sort and hands both to the grid together with
            // _SearchCache. Any exception is only logged, so a failure leaves the grid without
            // this setup.
            try
            {
                int selectedIndex = 0;
                var columns = GetDefaultColumns(out selectedIndex);
                // The initial sort is descending on EditorTag, the same column that
                // GetDefaultColumns places at index 1.
                ExGridDataSort sort = new ExGridDataSort(HuiChuanDB.SEMSeniorHunterEditor.EditorTag, System.ComponentModel.ListSortDirection.Descending);
                // selectedIndex comes from GetDefaultColumns; the three numeric arguments are
                // passed through unchanged to InitDataGrid.
                JwDataGrid_SEMHunter.InitDataGrid(_SearchCache, columns, sort, selectedIndex, 120, 50, 2000);
            }
            catch (Exception e)
            {
                Logger.Error("InitGridColoumn", e);
            }
        }



        /// <summary>
        /// 获取当前所有可查询的列
        /// </summary>
        /// <returns></returns>
        private List<ExGridDataColumn> GetDefaultColumns(out int aSelectedIndex)
        {
            int defaultcolumnIndex = 0;
            // Saved or default column configs, in display order; each is matched against
            // BSEMHunter.DisplayColumn below.
            List<ExColumnConfigModel> cfgs = ColumnConfigHelper.GetColumnConfig(_defaultcolumn, out defaultcolumnIndex);

            List<ExGridDataColumn> columns = new List<ExGridDataColumn>();

            // Reassigned on every call so that ResetGridColoumn, which calls this again, does not
            // append a second copy of each search column to the static list.
            AttachSerchColums = new List<MSearchColumnType>();

            ExGridDataColumn column;

            MSearchColumnType serchColumn;
            // LocalStatus and EditorTag are inserted at positions 0 and 1 ahead of every
            // configured column, whatever the saved configuration says. The search descriptors
            // produced for these two are not added to AttachSerchColums.
            InitColumn(HuiChuanDB.SEMSeniorHunterEditor.LocalStatus, out column, out serchColumn);
            if (column != null)
            {
                columns.Insert(0, column);
            }

            InitColumn(HuiChuanDB.SEMSeniorHunterEditor.EditorTag, out column, out serchColumn);

            if (column != null)
            {
                columns.Insert(1, column);
            }

            // The base value is 3 and grows by one for each fixed config item that also resolves
            // to a display column. For example, two fixed items give 5. A fixed item missing from
            // DisplayColumn is not counted.
            aSelectedIndex = 3;
            foreach (var item in cfgs)
            {
                SqlColumn tempColumn;
                // The lookup lowercases the configured name; config entries with no DisplayColumn
                // match are skipped without logging.
                if (Bll.BSEMHunter.DisplayColumn.TryGetValue(item.ColumnName.ToLower(), out tempColumn))
                {
                    InitColumn(tempColumn, out column, out serchColumn);
                    if (column != null)
                    {
                        // The width stored in the column config replaces any width set by
                        // InitColumn.
                        column.Width = new System.Windows.Controls.DataGridLength(item.Width);
                        columns.Add(column);
                    }
                    if (serchColumn != null)
                    {
                        AttachSerchColums.Add(serchColumn);
                    }
                    if (item.IsFixed)
                    {
                        aSelectedIndex++;
                    }
                }
            }


            return columns;
        }




        /// <summary>
        /// 初始化列
        /// </summary>
        /// <param name="aColumn"></param>
        /// <returns></returns>
        private void InitColumn(SqlColumn aColumn, out ExGridDataColumn aDataGridDataColumn, out MSearchColumnType aSerchType)
        {
            try
            {
                // Both out parameters are set before the switch so that the branches which fill
                // only the grid column still leave aSerchType defined as null.
                aDataGridDataColumn = null;
                aSerchType = null;
                var name = aColumn.Name.ToLower();
                switch (name)
                {
                    case "tag":
                        #region 标记

                        DataTemplate _tempalte = null;

                        // The cell template is read from the DataGridTemplateColumn resource
                        // "Template_Tag". If that resource is missing or has another type, the
                        // as-cast yields null, the dereference throws, and the catch nulls both
                        // outputs.
                        InvokeHelper.Invoke(() =>
                        {
                            _tempalte = (Resources["Template_Tag"] as DataGridTemplateColumn).CellTemplate;
                        });
                        // The multi-select enum filter takes its items from
                        // CommonFilterHelper.ErrorFilter and builds its WHERE through
                        // Tag_AgeFilter instead of a plain value match.
                        aDataGridDataColumn = new ExGridDataColumn(
                             aColumn.Name,
                             aColumn,
                             _tempalte,
                             false, true,
                             new ExGridDataFilter(JwDataGridFilterType.MultipleSelectedEnum,
                            CommonFilterHelper.ErrorFilter, this.Tag_AgeFilter), null, 30);

                        #endregion
                        break;
                    case "plantype_semsenior":
                        #region 推广计划类型

                        DataTemplate _tempalte12 = null;
                        InvokeHelper.Invoke(() =>
                        {
                            _tempalte12 = (Resources["Template_LinkType"] as DataGridTemplateColumn).CellTemplate;
                        });
                        // Uses the "Template_LinkType" resource and TagFilter items with no custom
                        // WHERE builder. Like "tag", it gets no search descriptor and so does not
                        // appear in advanced search.
                        aDataGridDataColumn = new ExGridDataColumn(aColumn.Name,
                             aColumn, _tempalte12, false, true,
                              new ExGridDataFilter(JwDataGridFilterType.MultipleSelectedEnum,
                             CommonFilterHelper.TagFilter), null, 30);

                        #endregion
                        break;
                    case "accountid_semsenior":
                    case "grouptype_semsenior":
                    case "usermid_semsenior":
                    case "idea_id_semsenior":
                    case "planid_semsenior":
                    case "reasontype_senior":
                    case "ideastatus_semsenior":
                        #region 文本搜索
                        // All seven names share one text filter setup and a TextFilter search
                        // descriptor. They differ from k_senior and q_senior only in the first
                        // boolean passed to the column.
                        aDataGridDataColumn = new ExGridDataColumn(aColumn, false, true, new ExGridDataFilterText());
                        aSerchType = new MSearchColumnType(aColumn, FilterEnum.TextFilter);
                        break;
                    #endregion

                    case "k_senior":
                        #region 文本输入框
                        // Same as q_senior below, except that it also asks for
                        // ExTemplateType.TextColumn.
                        aDataGridDataColumn = new ExGridDataColumn(aColumn, true, true, new ExGridDataFilterText(), null, null, null, null, ExTemplateType.TextColumn);
                        aSerchType = new MSearchColumnType(aColumn, FilterEnum.TextFilter);
                        break;
                    #endregion

                    case "q_senior":
                        #region 可编辑文本
                        aDataGridDataColumn = new ExGridDataColumn(aColumn, true, true, new ExGridDataFilterText());
                        aSerchType = new MSearchColumnType(aColumn, FilterEnum.TextFilter);
                        break;
                    #endregion

                    case "state_senior":
                        #region 推广计划状态
                        // The grid filter and the search descriptor both take their items from
                        // EnumFilterManager.Pause.
                        aDataGridDataColumn = new ExGridDataColumn(aColumn, false, true, new ExGridDataFilterEnum(EnumFilterManager.Pause));
                        aSerchType = new MSearchColumnType(aColumn, FilterEnum.Enum, EnumFilterManager.Pause);
                        break;
                    #endregion

                    case "devicetype_semsenior":
                        #region 移动方式

                        // The items are built inline with values 1 and 2, and the same list
                        // instance backs both the grid filter and the search descriptor.
                        List<MEnumFilterItem> list = new List<MEnumFilterItem>();
                        list.Add(new MEnumFilterItem() { Text = "定向推广", Value = 1 });
                        list.Add(new MEnumFilterItem() { Text = "智能推广", Value = 2 });
                        aDataGridDataColumn = new ExGridDataColumn(aColumn, false, true, new ExGridDataFilter(JwDataGridFilterType.MultipleSelectedEnum, list));
                        aSerchType = new MSearchColumnType(aColumn, FilterEnum.Enum, list);
                        break;
                    #endregion

                    case "statusp_senior":
                        #region 状态
                        // EnumFilterManager.IdeaStatus() is called once for the grid filter and
                        // once more for the search descriptor.
                        aDataGridDataColumn = new ExGridDataColumn(aColumn, false, true, new ExGridDataFilterEnum(EnumFilterManager.IdeaStatus()));
                        aSerchType = new MSearchColumnType(aColumn, FilterEnum.Enum, EnumFilterManager.IdeaStatus());
                        break;
                    #endregion

                    case "repeattag_senior":
                    case "repeattagstat_senior":
                    case "ideaid_semsenior":
                    case "locationtype_semsenior":
                        #region 其他文本列
                        aDataGridDataColumn = new ExGridDataColumn(aColumn, false, true, new ExGridDataFilterText());
                        aSerchType = new MSearchColumnType(aColumn, FilterEnum.TextFilter);
                        break;
                    #endregion

                    default:
                        #region 数字列
                        // Any column name not listed above is treated as numeric. The title gets a
                        // suffix from the case-sensitive end of the original Name: "_sy" gives
                        // (上月), "_by" gives (本月) and "_p" gives (日均), and only the first match
                        // applies. For example, a column "cost_by" titled 消费 is shown and searched
                        // as 消费(本月).
                        string filedTitle = aColumn.Title;
                        // 拼接列标题后缀
                        if (aColumn.Name.EndsWith("_sy"))
                        {
                            filedTitle += "(上月)";
                        }
                        else if (aColumn.Name.EndsWith("_by"))
                        {
                            filedTitle += "(本月)";
                        }
                        else if (aColumn.Name.EndsWith("_p"))
                        {
                            filedTitle += "(日均)";
                        }

                        aDataGridDataColumn = new ExGridDataColumn(aColumn, filedTitle, false, true, new ExGridDataFilterDigit());
                        aSerchType = new MSearchColumnType(aColumn, FilterEnum.Digit, null, filedTitle);
                        break;
                    #endregion
                }

            }
            catch (Exception e)
            {
                // Both outputs are nulled so the caller skips this column rather than using a
                // half-built one.
                aDataGridDataColumn = null;
                aSerchType = null;
                Logger.Error("InitColumn", e);
            }
        }



        /// <summary>
        /// Custom WHERE builder for the tag column filter, always working on LocalStatus. With two
        /// selected values it ORs "set" (not "", not "0", not null) with "unset" ("", "0" or null).
        /// With one value, 0 selects set rows and 1 selects unset rows. With no value list, the
        /// default status 0 gives the "set" condition. A single value other than 0 or 1 returns an
        /// empty builder. On an exception, whatever was built so far is returned.
        /// </summary>
        private WhereBuilder Tag_AgeFilter(SqlColumn aColumn, MSearchFilter aValue)
        {
            WhereBuilder where = new WhereBuilder();
            WhereBuilder where2 = new WhereBuilder();


            WhereBuilder where3 = new WhereBuilder();

            try
            {

                var column = aColumn.Column;

                var filterItem = aValue.FilterItem;

                // Starting at 0 makes a missing or empty ValueList fall into the "LocalStatus is
                // set" branch below.
                int? status = 0;

                if (filterItem.ValueList != null && filterItem.ValueList.Count == 2)
                {
                    where2 = HuiChuanDB.SEMSeniorHunterEditor.LocalStatus != "" & HuiChuanDB.SEMSeniorHunterEditor.LocalStatus != "0" & HuiChuanDB.SEMSeniorHunterEditor.LocalStatus != new Value(null);
                    where3 = HuiChuanDB.SEMSeniorHunterEditor.LocalStatus == "" | HuiChuanDB.SEMSeniorHunterEditor.LocalStatus == "0" | HuiChuanDB.SEMSeniorHunterEditor.LocalStatus == new Value(null);

                    where = where2 | where3;
                    // Setting status to null makes both later checks false, because a null int?
                    // never equals 0 or 1, so the OR of both conditions is kept.
                    status = null;
                }

                if (filterItem.ValueList != null && filterItem.ValueList.Count == 1)
                {
                    // The single selected value is converted with MyConvert.ToInt and then
                    // compared with 0 and 1.
                    status = MyConvert.ToInt(filterItem.ValueList[0]);
                }

                if (status == 0)
                {
                    where = HuiChuanDB.SEMSeniorHunterEditor.LocalStatus != "" & HuiChuanDB.SEMSeniorHunterEditor.LocalStatus != "0" & HuiChuanDB.SEMSeniorHunterEditor.LocalStatus != new Value(null);
                }

                if (status == 1)
                {
                    where = HuiChuanDB.SEMSeniorHunterEditor.LocalStatus == "" | HuiChuanDB.SEMSeniorHunterEditor.LocalStatus == "0" | HuiChuanDB.SEMSeniorHunterEditor.LocalStatus == new Value(null);
                }

                return where;
            }
            catch (Exception ex)
            {
                Logger.Error("Tag_AgeFilter", ex);
                return where;
            }

        }


        #endregion



        #region 事件定义

        #region 构造函数


        /// <summary>
        /// 构造函数
        /// </summary>
        public SEMHunterControl()
        {

            // GetSearchIndex loops over this list, so while it is empty a load builds no
            // SearchIndex at all.
            SelectTreeItems = new List<MLeftTreeFilter>();

            // Named XAML elements such as JwDataGrid_SEMHunter, AutoEdit and the command and key
            // bindings exist only after InitializeComponent, so every later step depends on this
            // call coming first.
            InitializeComponent();


            // The key columns are IdeaId and then Account.AccountId. The command joins through to
            // Account, so both columns are available in every row.
            _SearchCache = new SearchCache(GetCommand(), new Column[] { HuiChuanDB.SEMSeniorHunterEditor.IdeaId, HuiChuanDB.Account.AccountId });




            // Wires the toolbar buttons to their handlers. Several buttons are routed to handlers
            // named for a different action; see AddEvent.
            AddEvent();


            #region 初始化通用搜索

            // 绑定通用搜索
            JwDataGrid_SEMHunter.GetSearchIndex = this.GetSearchIndex;
            // The grid pulls its rows through this delegate. Each load runs LoadSearchCacheData,
            // which calls GetSearchIndex first, and GetSearchIndex in turn uses the GetSearchIndex
            // callback logic set on the line above.
            JwDataGrid_SEMHunter.LoadData = this.LoadSearchCacheData;
            #endregion

            #region 控件数据初始化

            // 初始化表格
            JwDataGrid_SEMHunter.SearchWatermark = "输入关键词";
            JwDataGrid_SEMHunter.SearchUnique = "DataGrid_" + 307.ToString();
            // Every selection change reloads the AutoEdit panel with the selected key strings.
            JwDataGrid_SEMHunter.SelectedKeysChanged += JwDataGrid_SEMHunter_SelectedKeysChanged;

            // Any header change, such as reorder or resize, persists the grid's columns through
            // ColumnConfigHelper.
            JwDataGrid_SEMHunter.ColumnHeaderChanged += JwDataGrid_SEMHunter_ColumnHeaderChanged;
            JwDataGrid_SEMHunter.TrackingFilterEvent += JwDataGrid_SEMHunter_TrackingFilterEvent;
            JwDataGrid_SEMHunter.TrackingSortChangedEvent += JwDataGrid_SEMHunter_TrackingSortChangedEvent;
            JwDataGrid_SEMHunter.TrackingTextSearchEvent += JwDataGrid_SEMHunter_TrackingTextSearchEvent;
            // Combo items are MAdvSearchTemplateItem objects, valued by UUID and shown by
            // TemplateName. Clicking an item applies its filter, and the add, delete and edit
            // buttons open or change templates.
            JwComboBoxSearch_AdvSearch.SelectedValuePath = nameof(MAdvSearchTemplateItem.UUID);
            JwComboBoxSearch_AdvSearch.DisplayMemberPath = nameof(MAdvSearchTemplateItem.TemplateName);
            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += JwComboBoxSearch_AdvSearch_ItemBorderMouseDown;
            JwComboBoxSearch_AdvSearch.ButtonAddClick += JwComboBoxSearch_AdvSearch_ButtonAddClick;
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick += JwComboBoxSearch_AdvSearch_ButtonDeleteClick;
            JwComboBoxSearch_AdvSearch.ButtonEditClick += JwComboBoxSearch_AdvSearch_ButtonEditClick;
            // 初始化模板
            GetSearchTemplate();

            // 初始化自动修改控件
            AutoEdit.SetControl(ELocalMateriayType.SEMSeniorHunter);
            AutoEdit.ChangedEvent += AutoEdit_ChangedEvent;
            AutoEdit.DicValueChanged += AutoEdit_DicValueChanged;

            // 设置焦点变化事件
            AutoEdit.SetEditValue += this.AutoEdit_GetEditValue;

            // Loads the panel with null keys before any row can be selected.
            AutoEdit.LoadData(null);

            // Each block below looks up one configured hotkey. When one is found, it binds the
            // XAML CommandBinding to a RoutedCommand and the KeyBinding to the same command with
            // the configured key and modifier. A missing config leaves that shortcut unbound.
            HotkeyModel cPasteHotKey = null;
            //复制
            cPasteHotKey = HotkeyManager.GetHotkey("RCMD_SEMHunter");
            // The "RCMD_SEMHunter" hotkey runs CopyCM_Executed, which calls Button_Copy_Click.
            if (cPasteHotKey != null)
            {
                CopyCM.Command = CommandCopy;
                CopyCM.Executed += CopyCM_Executed;
                CopyKB.Key = cPasteHotKey.Key;
                CopyKB.Modifiers = cPasteHotKey.Modifier;
                CopyKB.Command = CopyCM.Command;
            }
            //剪切
            cPasteHotKey = HotkeyManager.GetHotkey("Cut_SEMHunter");
            // The "Cut_SEMHunter" hotkey runs Button_Cut_Click through CutCM_Executed.
            if (cPasteHotKey != null)
            {
                CutCM.Command = CommandCut;
                CutCM.Executed += CutCM_Executed;
                CutKB.Key = cPasteHotKey.Key;
                CutKB.Modifiers = cPasteHotKey.Modifier;
                CutKB.Command = CutCM.Command;
            }

            //粘贴
            cPasteHotKey = HotkeyManager.GetHotkey("RCTRLD_SEMHunter");
            // The "RCTRLD_SEMHunter" hotkey runs Button_Paste_Click through PasteCM_Executed.
            if (cPasteHotKey != null)
            {
                PasteCM.Command = CommandPaste;
                PasteCM.Executed += PasteCM_Executed;
                PasteKB.Key = cPasteHotKey.Key;
                PasteKB.Modifiers = cPasteHotKey.Modifier;
                PasteKB.Command = PasteCM.Command;
            }

            //恢复
            cPasteHotKey = HotkeyManager.GetHotkey("RESTORE_SEMHunter");
            // The "RESTORE_SEMHunter" hotkey runs Button_Restore_Click through RestoreCM_Executed.
            if (cPasteHotKey != null)
            {
                RestoreCM.Command = CommandResume;
                RestoreCM.Executed += RestoreCM_Executed;
                RestoreKB.Key = cPasteHotKey.Key;
                RestoreKB.Modifiers = cPasteHotKey.Modifier;
                RestoreKB.Command = RestoreCM.Command;
            }


            //重置状态
            cPasteHotKey = HotkeyManager.GetHotkey("EDIT_SEMHunter");
            // The "EDIT_SEMHunter" hotkey runs ResetCM_Executed, which calls
            // JwButtonBoxItem_Delete_Click. That handler does the batch status reset through
            // DeleteManager.DeleReAdd.
            if (cPasteHotKey != null)
            {
                ResetCM.Command = CommandReset;
                ResetCM.Executed += ResetCM_Executed;
                ResetKB.Key = cPasteHotKey.Key;
                ResetKB.Modifiers = cPasteHotKey.Modifier;
                ResetKB.Command = ResetCM.Command;
            }

            //删除
            cPasteHotKey = HotkeyManager.GetHotkey("DEL_SEMHunter");
            // The "DEL_SEMHunter" hotkey runs DeleteCM_Executed, which calls
            // JwButtonBoxItem_SelectAll_Click. That handler is the batch delete.
            if (cPasteHotKey != null)
            {
                DeleteCM.Command = CommandDelete;
                DeleteCM.Executed += DeleteCM_Executed;
                DeleteKB.Key = cPasteHotKey.Key;
                DeleteKB.Modifiers = cPasteHotKey.Modifier;
                DeleteKB.Command = DeleteCM.Command;
            }


            //全选
            cPasteHotKey = HotkeyManager.GetHotkey("CTRLA_SEMHunter");
            // The "CTRLA_SEMHunter" hotkey selects all grid rows directly.
            if (cPasteHotKey != null)
            {
                SelectAllCM.Command = CommandSelectAll;
                SelectAllCM.Executed += SelectAllCM_Executed;
                SelectAllKB.Key = cPasteHotKey.Key;
                SelectAllKB.Modifiers = cPasteHotKey.Modifier;
                SelectAllKB.Command = SelectAllCM.Command;
            }

            //批量投放
            cPasteHotKey = HotkeyManager.GetHotkey("CTRLO_SEMHunter");
            // The "CTRLO_SEMHunter" hotkey opens the batch-add dialog through NewInEditAll.
            if (cPasteHotKey != null)
            {
                AddBatchCM.Command = CommandAddBatch;
                AddBatchCM.Executed += NewInEditAll;
                AddBatchKB.Key = cPasteHotKey.Key;
                AddBatchKB.Modifiers = cPasteHotKey.Modifier;
                AddBatchKB.Command = AddBatchCM.Command;
            }

            //新增
            cPasteHotKey = HotkeyManager.GetHotkey("ADD_SEMHunter");
            // The "ADD_SEMHunter" hotkey opens the add dialog through AddCM_Executed.
            if (cPasteHotKey != null)
            {
                AddCM.Command = CommandNew;
                AddCM.Executed += AddCM_Executed;
                AddKB.Key = cPasteHotKey.Key;
                AddKB.Modifiers = cPasteHotKey.Modifier;
                AddKB.Command = AddCM.Command;
            }

            #endregion
        }



        /// <summary>
        /// 表头改变出发保存
        /// </summary>
        private void JwDataGrid_SEMHunter_ColumnHeaderChanged()
        {
            // The layout is saved under ColumnConfigEnum.SeniorOperation. Any failure is logged
            // and otherwise ignored, so the previous saved layout stays in place.
            try
            {
                ColumnConfigHelper.SaveColumnConfig(ColumnConfigEnum.SeniorOperation, this.JwDataGrid_SEMHunter.Columns);
            }
            catch (Exception e)
            {
                Logger.Error("JwDataGrid_SEMHunter_ColumnHeaderChanged", e);
            }

        }


        /// <summary>
        /// Hotkey entry for the batch status reset. Null sender and args are passed through because
        /// JwButtonBoxItem_Delete_Click reads neither.
        /// </summary>
        private void ResetCM_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                JwButtonBoxItem_Delete_Click(null, null);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        /// <summary>
        /// Hotkey entry for batch add. The wrapper's catch logs anything that escapes the inner
        /// handler.
        /// </summary>
        private void NewInEditAll(object sender, ExecutedRoutedEventArgs e)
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
        /// Hotkey entry for the add dialog.
        /// </summary>
        private void AddCM_Executed(object sender, ExecutedRoutedEventArgs e)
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
        /// Selects every row in the grid, which also fires SelectedKeysChanged and so reloads
        /// AutoEdit.
        /// </summary>
        private void SelectAllCM_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                JwDataGrid_SEMHunter.SelectAll();
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        /// <summary>
        /// Hotkey entry for batch delete, which runs through JwButtonBoxItem_SelectAll_Click.
        /// </summary>
        private void DeleteCM_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                JwButtonBoxItem_SelectAll_Click(null, null);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }
        /// <summary>
        /// Hotkey entry for cut. Button_Cut_Click has no try/catch of its own, so this wrapper is
        /// what logs its exceptions on the hotkey path.
        /// </summary>
        private void CutCM_Executed(object sender, ExecutedRoutedEventArgs e)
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
        /// Hotkey entry for restore. As with cut, this catch is the only exception handling on the
        /// hotkey path.
        /// </summary>
        private void RestoreCM_Executed(object sender, ExecutedRoutedEventArgs e)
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
        /// Hotkey entry for copy.
        /// </summary>
        private void CopyCM_Executed(object sender, ExecutedRoutedEventArgs e)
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
        /// Hotkey entry for paste.
        /// </summary>
        private void PasteCM_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Paste_Click(null, null);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        #endregion

        #region 重绑事件
        /// <summary>
        /// Besides the plainly named buttons, EmptyBoxSelectAllItem triggers batch delete and
        /// JwButtonBoxItem_Reset triggers the status reset. JwButtonBoxItem_AddTrack adds URL
        /// parameters and JwButtonBoxItem_ClearTrack removes them.
        /// </summary>
        private void AddEvent()
        {
            Button_Add.Click += Button_Add_Click;
            Button_Export.Click += Button_Export_Click;
            EmptyBoxSelectAllItem.Click += JwButtonBoxItem_SelectAll_Click;
            JwButtonBoxItem_Reset.Click += JwButtonBoxItem_Delete_Click;
            Button_Restore.Click += Button_Restore_Click;
            Button_Copy.Click += Button_Copy_Click;
            Button_Paste.Click += Button_Paste_Click;
            Button_Cut.Click += Button_Cut_Click;
            JwButtonBoxItem_Word.Click += JwButtonBoxItem_Word_Click;
            JwButtonBoxItem_UrlMacro.Click += JwButtonBoxItem_UrlMacro_Click;
            Button_AddBatch.Click += Button_AddBatch_Click;
            JwButtonBoxItem_AddTrack.Click += IDdaiding_Click;
            JwButtonBoxItem_ClearTrack.Click += FiLongpin_Click;
            JwButtonBoxItem_Upload.Click += Button_Upload_Click;
        }

        #endregion

        #region 菜单事件



        /// <summary>
        /// Selects every BSEMHunter display column from SEMSeniorHunterEditor. It inner-joins
        /// IdeaList on IdeaId, PlanList and PlanEditor through PlanId, GroupList and GroupEditor
        /// through GroupId, and Account through GroupList.AccountId. As a result, an editor row is
        /// listed only if every link in that chain exists. GetSearchIndex and
        /// LeftTreeSelectedChanged filter on IdeaList and PlanList columns, which are present only
        /// because of these joins.
        /// </summary>
        private Command GetCommand()
        {
            var command = HuiChuanDB.SEMSeniorHunterEditor.Select(Bll.BSEMHunter.DisplayColumn.Values.ToArray());
            command.InnerJoin(HuiChuanDB.IdeaList, new ColumnPair(HuiChuanDB.SEMSeniorHunterEditor.IdeaId, HuiChuanDB.IdeaList.IdeaId));

            command.InnerJoin(HuiChuanDB.PlanList, new ColumnPair(HuiChuanDB.IdeaList.PlanId, HuiChuanDB.PlanList.PlanId));
            command.InnerJoin(HuiChuanDB.PlanEditor, new ColumnPair(HuiChuanDB.PlanList.PlanId, HuiChuanDB.PlanEditor.PlanId));

            command.InnerJoin(HuiChuanDB.GroupList, new ColumnPair(HuiChuanDB.PlanList.GroupId, HuiChuanDB.GroupList.GroupId));
            command.InnerJoin(HuiChuanDB.GroupEditor, new ColumnPair(HuiChuanDB.GroupList.GroupId, HuiChuanDB.GroupEditor.GroupId));

            command.InnerJoin(HuiChuanDB.Account, new ColumnPair(HuiChuanDB.GroupList.AccountId, HuiChuanDB.Account.AccountId));

            // IdeaReportStatis is left-joined from IdeaList so that rows without report data still
            // appear. Their statistic columns come back empty, and GetExportValue writes those as
            // "--".
            command.LeftJoin(HuiChuanDB.IdeaList, HuiChuanDB.IdeaReportStatis, new ColumnPair(HuiChuanDB.IdeaList.IdeaId, HuiChuanDB.IdeaReportStatis.IdeaId));

            return command;
        }



        /// <summary>
        /// 批量投放
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_AddBatch_Click(object sender, RoutedEventArgs e)
        {
            // CheckLimitEnable gates the action; when it returns false nothing happens. The dialog
            // is given the SEMSeniorHunter material type and its matching batch tree. Unlike
            // Button_Add_Click, there is no refresh here after the dialog closes.
            try
            {
                if (!ShellWindow.CheckLimitEnable())
                    return;

                TrackingManager.ClickAsync(ETrackCode.BatchEdit, 1004000, "Submt_搜索推广_click", EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorHunter) ?? "");

                var moduleAA = new Modules.ModuleBatchAddAction();
                moduleAA.SetType(ELocalMateriayType.SEMSeniorHunter, EExBatchTreeType.SEMSeniorHunterTree);
                ShellWindow.PopupShowDialog("HuichuanBatchAddAction", moduleAA, Window.GetWindow(this));

            }
            catch (Exception ex)
            {
                Logger.Error("Button_AddBatch_Click", ex);
            }
        }

        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Add_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The AutoAdd dialog submits through AddNewSeniorHunter, and the grid is refreshed
                // only when the dialog returns true.
                TrackingManager.ClickAsync(ETrackCode.BatchEdit, 1003000, "Add_搜索推广_click", EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorHunter));

                var autoAdd = new AutoAdd(ELocalMateriayType.SEMSeniorHunter, AddNewSeniorHunter);
                if (ShellWindow.PopupShowDialog(EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorHunter) + "新增", autoAdd, Window.GetWindow(this)))
                {
                    Fresh();
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Button_Add_Click", ex);
            }
        }

        /// <summary>
        /// 新增数据提交
        /// </summary>
        private bool AddNewSeniorHunter(long aId, Dictionary<long, List<long>> aIndexs, Dictionary<string, object> aValues, Progress aProgress)
        {
            Dictionary<SqlColumn, object> values = new Dictionary<SqlColumn, object>();
            var cols = HuiChuanDB.SEMSeniorHunterEditor.GetColumns().ToList();
            foreach (var item in aValues.Keys)
            {
                // The match uses case-sensitive Equals on Name, unlike InitColumn, which
                // lowercases names before comparing.
                var findColumn = cols.Find(x => x.Name.Equals(item));
                if (findColumn is null)
                {
                    Logger.Error("column==" + item + "==找不到对应的SqlColumn");
                }
                else
                {
                    values[(SqlColumn)findColumn] = aValues[item];
                }
            }
            return Bll.BSEMHunter.AddNew(aId, aIndexs, values, aProgress);
        }

        /// <summary>
        /// 点击上传
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Upload_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Requires at least one selected row. The upload window receives the
                // GetAllSelectedIndex delegate rather than its result, so the selection is read
                // whenever the window calls it.
                if (JwDataGrid_SEMHunter.SelectedCount == 0)
                {
                    JwMessageBox.Show(GlobalStringDefinition.AtLeastOneItemSelected, JwMessageTypeEnum.Warning);
                    return;
                }

                TrackingManager.ClickAsync(ETrackCode.BatchEdit, 1001000, "UploadCreative_搜索推广_click", EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorHunter));
                // 进行批量上传
                var up = new UploadWindow(this.GetAllSelectedIndex, ELocalMateriayType.SEMSeniorHunter, false);
                ShellWindow.PopupShowDialog("UploadWindow", up, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Logger.Error("Button_Upload_Click", ex);
            }
        }




        /// <summary>
        /// 导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // ExportHelper calls GetExportValue once for each cell it writes.
                ExportHelper.Export(JwDataGrid_SEMHunter, "GROUP_SEMSENIOR_TITLE_XR",
                    GetExportValue);
            }
            catch (Exception ex)
            {
                Logger.Error("强力推广Export失败", ex);
            }
        }

        /// <summary>
        /// Formats one cell for export. Empty values become "--". Enum-backed columns become their
        /// descriptions and some text columns go through GetNumContent. Other Int columns equal to
        /// 0, and Decimal columns equal to 0, become "--". Non-zero decimals are shown as
        /// percentages when the column title contains 点击率 or 转化率. Any exception is logged and the
        /// cell gets the int 0.
        /// </summary>
        private object GetExportValue(DataReaderItem aItem, SqlColumn aCulomn)
        {
            try
            {
                string value = (string)aItem[aCulomn];
                if (value == null || string.IsNullOrEmpty(value))
                    return "--";

                // The lowercased Name is used when present; otherwise the lowercased AsName takes
                // its place.
                var name = aCulomn.Name?.ToLower();
                if (string.IsNullOrEmpty(name))
                    name = aCulomn.AsName.ToLower();
                switch (name)
                {
                    case "plantype_semsenior":
                        int tag = MyConvert.ToInt(value);
                        // A plan type of 0 returns null, which gives an empty cell rather than
                        // "--". Any other value is cast to ETagType and described.
                        if (tag == 0)
                        {
                            return null;
                        }
                        else
                        {
                            return ((ETagType)tag).ToDesc();
                        }
                    case "statusp_senior":
                        return ((EIdeaStatus)MyConvert.ToInt(value)).ToDesc();
                    case "state_senior":
                        return CommonTypeManager.GetPauseDesc(value);
                    case "devicetype_semsenior":
                        return ((EShowMode)MyConvert.ToInt(value)).ToDesc();
                    case "k_senior":
                    case "q_senior":
                    case "repeattag_senior":
                        return ExportHelper.GetNumContent(value);
                    case "ideastatus_semsenior":
                    case "planid_semsenior":
                    case "grouptype_semsenior":
                    case "repeattagstat_senior":
                    case "ideaid_semsenior":
                        return value.ToString();
                    default:
                        {
                            // An Int column that is non-zero fails both tests below and falls
                            // through to the raw string. For example, "0" gives "--" and "12"
                            // stays "12".
                            if (aCulomn.Column.Type == DataType.Int && MyConvert.ToInt(value) == 0)
                            {
                                return "--";
                            }
                            else if (aCulomn.Column.Type == DataType.Decimal)
                            {
                                var digit = MyConvert.ToDouble(value);
                                if (digit == 0)
                                {
                                    return "--";
                                }
                                else
                                {
                                    // For example, a Decimal value of 0.05 in a column titled 点击率
                                    // goes to DoublePercent, while the same value under any other
                                    // title goes to DisplayHelper.Double.
                                    if (aCulomn.Title.IndexOf("点击率") >= 0 || aCulomn.Title.IndexOf("转化率") >= 0)
                                    {
                                        return DisplayHelper.DoublePercent(digit);
                                    }
                                    else
                                    {
                                        return DisplayHelper.Double(digit);
                                    }
                                }
                            }
                            else
                                return value;
                        }
                }


            }
            catch (Exception ex)
            {
                Logger.Error("Button_Export_Click", ex);
                return 0;
            }


        }

        /// <summary>
        /// 批量删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButtonBoxItem_SelectAll_Click(object sender, RoutedEventArgs e)
        {
            // Batch delete. It warns and stops when nothing is selected, records a tracking click,
            // and then passes the selection delegate, the count and BSEMHunter.DeleteSeniorHunter
            // to DeleteManager.Delete.
            try
            {
                var count = JwDataGrid_SEMHunter.SelectedCount;
                if (count == 0)
                {
                    JwMessageBox.Show(GlobalStringDefinition.AtLeastOneItemSelected, JwMessageTypeEnum.Warning);
                    return;
                }

                TrackingManager.ClickAsync(ETrackCode.BatchEdit, 1005000, "Delete_搜索推广_click", EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorHunter));

                DeleteManager.Delete(GetAllSelectedIndex, count, ELocalMateriayType.SEMSeniorHunter, Bll.BSEMHunter.DeleteSeniorHunter);
            }
            catch (Exception ex)
            {
                Logger.Error("JwButtonBoxItem_SelectAll_Click", ex);
            }
        }


        /// <summary>
        /// 批量重置状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButtonBoxItem_Delete_Click(object sender, RoutedEventArgs e)
        {
            // Batch status reset. It uses the same selection check as delete, then calls
            // DeleteManager.DeleReAdd with BSEMHunter.DeleteReAddSeniorHunter.
            try
            {
                var count = JwDataGrid_SEMHunter.SelectedCount;
                if (count == 0)
                {
                    JwMessageBox.Show(GlobalStringDefinition.AtLeastOneItemSelected, JwMessageTypeEnum.Warning);
                    return;
                }

                TrackingManager.ClickAsync(ETrackCode.BatchEdit, 1005001, "Reset_搜索推广_click", EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorHunter));

                DeleteManager.DeleReAdd(GetAllSelectedIndex, count, ELocalMateriayType.SEMSeniorHunter, Bll.BSEMHunter.DeleteReAddSeniorHunter);
            }
            catch (Exception ex)
            {
                Logger.Error("JwButtonBoxItem_Delete_Click", ex);
            }
        }


        /// <summary>
        /// 恢复
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Restore_Click(object sender, RoutedEventArgs e)
        {
            // Has no try/catch, so when called from the button any exception propagates;
            // RestoreCM_Executed logs it on the hotkey path. RefreshData is passed as the callback
            // the restore manager runs.
            var count = JwDataGrid_SEMHunter.SelectedCount;
            if (count == 0)
            {
                JwMessageBox.Show(GlobalStringDefinition.AtLeastOneItemSelected, JwMessageTypeEnum.Warning);
                return;
            }

            TrackingManager.ClickAsync(ETrackCode.BatchEdit, 1009000, "Recover_搜索推广_click", EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorHunter));

            RestoreManager.Restore(GetAllSelectedIndex, count, ELocalMateriayType.SEMSeniorHunter, Bll.BSEMHunter.RestoreSeniorHunter, RefreshData);
        }

        /// <summary>
        /// 复制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Copy_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var count = JwDataGrid_SEMHunter.SelectedCount;
                if (count == 0)
                {
                    JwMessageBox.Show(GlobalStringDefinition.AtLeastOneItemSelected, JwMessageTypeEnum.Warning);
                    return;
                }

                TrackingManager.ClickAsync(ETrackCode.BatchEdit, 1006000, "Duplicate_搜索推广_click", EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorHunter));

                // CopyManager receives both the raw selected SearchKeys (GetKeys) and the
                // converter to shard-keyed ids (Convert), plus the copy columns and
                // BSEMHunter.Copy. Cut uses the same call with CopyCutPasteType.Cut.
                CopyManager.CopyMateriay(GetKeys, Convert, count, Bll.BSEMHunter.mCopyColumn, ELocalMateriayType.SEMSeniorHunter, CopyCutPasteType.Copy, Bll.BSEMHunter.Copy);
            }
            catch (Exception ex)
            {
                Logger.Error("Button_Copy_Click", ex);
            }
        }



        /// <summary>
        /// 粘贴
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Paste_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Paste proceeds only when the stored copy/cut model was made from this same
                // material type. Otherwise it returns silently without tracking.
                if (CopyCutPasteHelper.GetModel().DataType != ELocalMateriayType.SEMSeniorHunter)
                {
                    return;
                }

                TrackingManager.ClickAsync(ETrackCode.BatchEdit, 1008000, "Paste_搜索推广_click", EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorHunter));

                var module = new Modules.ModuleBatchCopy();
                module.setmdeliveryMode(1);
                module.SetType(ELocalMateriayType.SEMSeniorHunter, ELocalMateriayType.KeyWord);
                // SetType pairs SEMSeniorHunter with KeyWord. The actual paste runs in
                // Module_ClickSubmit_Paste when the dialog submits, not after it closes.
                module.ClickSubmit += this.Module_ClickSubmit_Paste;
                // A true result records the detail click and reloads the grid.
                if (ShellWindow.PopupShowDialog("Prilarix.HuiChuan.Client.Controls.Modules.ModuleBatchCopy.PasteTitle", module, Window.GetWindow(this)))
                {
                    TrackingManager.ClickAsync(ETrackCode.BatchEdit, 1008001, "Paste_搜索推广_copydetail_click", EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorHunter));

                    RefreshData();
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Button_Paste_Click", ex);
            }
        }


        /// <summary>
        /// 点击 复制到模块提交
        /// </summary>
        /// <param name="aArg"></param>
        /// <param name="aModule"></param>
        /// <returns></returns>
        private IResult Module_ClickSubmit_Paste(UserControlPopup.ButtonType aArg, UserControlPopup aModule)
        {
            // Submit handler for the paste dialog. It takes the target data chosen in the dialog
            // and converts the stored copy model's keys into shard-keyed ids.
            // PasteManager.PasteIdea then applies BSEMHunter.Paste. The module's own Result is
            // returned, so the popup sees the dialog's outcome rather than the paste's.
            var md = (Modules.ModuleBatchCopy)aModule;
            var keyValueResult = md.Result.Data;

            var copyModel = CopyCutPasteHelper.GetModel();

            var keys = Convert(copyModel.Indexs);

            PasteManager.PasteIdea("Prilarix.HuiChuan.Client.Controls.Modules.ModuleBatchCopy.PasteTitle", keys, keyValueResult, copyModel, Bll.BSEMHunter.Paste);

            return md.Result;
        }




        /// <summary>
        /// 剪切
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Cut_Click(object sender, RoutedEventArgs e)
        {
            // Same flow as Button_Copy_Click with CopyCutPasteType.Cut, but with no try/catch of
            // its own.
            var count = JwDataGrid_SEMHunter.SelectedCount;
            if (count == 0)
            {
                JwMessageBox.Show(GlobalStringDefinition.AtLeastOneItemSelected, JwMessageTypeEnum.Warning);
                return;
            }
            TrackingManager.ClickAsync(ETrackCode.BatchEdit, 1007000, "Migration_搜索推广_click", EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorHunter));

            CopyManager.CopyMateriay(GetKeys, Convert, count, Bll.BSEMHunter.mCopyColumn, ELocalMateriayType.SEMSeniorHunter, CopyCutPasteType.Cut, Bll.BSEMHunter.Copy);
        }



        /// <summary>
        /// 修改标题
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButtonBoxItem_Word_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var count = GetselectCount();
                if (count == 0)
                {
                    JwMessageBox.Show(GlobalStringDefinition.AtLeastOneItemSelected, JwMessageTypeEnum.Warning);
                    return;
                }

                // Each word-edit mode maps to its BSEMHunter operation. ModuleWordEdit picks one
                // and calls it with progress, shard id, id list and edit data.
                var dicMethod = new Dictionary<EWordEditType, Action<Progress, long, List<long>, object>>()
                {
                   {EWordEditType.Common ,Bll.BSEMHunter.WordEditCommon},
                    {EWordEditType.Replace,Bll.BSEMHunter.WordEditReplace},
                    {EWordEditType.Add ,Bll.BSEMHunter.WordEditInsert},
                    {EWordEditType.Del ,Bll.BSEMHunter.WordEditDelete}
                };
                TrackingManager.ClickAsync(ETrackCode.BatchEdit, 1010000, "EditberManipulation_高级搜索推广_click", "EditberManipulation_高级搜索推广_" + EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorHunter));
                // The dialog receives the count, the selection delegate, the method table,
                // RefreshAfterSave to run after saving, and the previous edit model.
                var modulwordEdit = new Controls.SeniorEditor.ModuleWordEdit(ELocalMateriayType.SEMSeniorHunter, count, this.GetAllSelectedIndex, dicMethod, this.RefreshAfterSave, _WordEditModel);

                ShellWindow.PopupShowDialog("ModuleWordEdit", modulwordEdit, Window.GetWindow(this));
                // The result is kept only when it is non-null, so cancelling does not erase the
                // last used input.
                if (modulwordEdit.Result.Data != null)
                    _WordEditModel = modulwordEdit.Result.Data;
            }
            catch (Exception ex)
            {
                Logger.Error("JwButtonBoxItem_Word_Click", ex);
            }
        }




        /// <summary>
        /// 修改目标Url
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButtonBoxItem_UrlMacro_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Same structure as the word edit, using the single BSEMHunter.UrlEdit operation
                // and _URLEditModel.
                var count = GetselectCount();
                if (count == 0)
                {
                    JwMessageBox.Show(GlobalStringDefinition.AtLeastOneItemSelected, JwMessageTypeEnum.Warning);
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.BatchEdit, 1010000, "EditberManipulation_高级搜索推广_click", "UrlEdit_高级搜索推广_" + EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorHunter));
                Controls.SeniorEditor.ModuleURLEdit modulwordEdit = new Controls.SeniorEditor.ModuleURLEdit(ELocalMateriayType.SEMSeniorHunter
                    , count, this.GetAllSelectedIndex, Bll.BSEMHunter.UrlEdit, this.RefreshAfterSave, _URLEditModel);

                ShellWindow.PopupShowDialog("Prilarix.HuiChuan.Client.Controls.SeniorEditor.ModuleURLEdit_MainTitle", modulwordEdit, Window.GetWindow(this));

                if (modulwordEdit.Result.Data != null)
                    _URLEditModel = modulwordEdit.Result.Data;
            }
            catch (Exception ex)
            {
                Logger.Error("JwButtonBoxItem_UrlMacro_Click", ex);
            }
        }



        /// <summary>
        /// 修改trackingUrl
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IDdaiding_Click(object sender, RoutedEventArgs e)
        {
            // Adds URL parameters to the selected rows. It is gated by CheckLimitEnable and then
            // asks for parameters in ModuleUrlParam. There is no selection check here, so a count
            // of 0 goes to EditManager as it is.
            try
            {
                if (!ShellWindow.CheckLimitEnable())
                    return;

                TrackingManager.ClickAsync(ETrackCode.BatchEdit, 1012000, "IiItertsTracking_高级搜索推广_click", EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorHunter) ?? "");
                var tt = "Prilarix.HuiChuan.Client.Controls.Modules.ModuleUrlParam_Title";

                var moduleUrlParm = new ModuleUrlParam();

                if (ShellWindow.PopupShowDialog(tt, moduleUrlParm, Window.GetWindow(this)))
                {
                    // EditManager gets the count, the selection delegate, RefreshAfterSave, the
                    // dialog's parameter data and BSEMHunter.AddPara. Fresh then runs right after
                    // this call.
                    CommandManager.EditManager.AddPara(this.GetselectCount(), this.GetAllSelectedIndex, this.RefreshAfterSave, moduleUrlParm.Result.Data, Bll.BSEMHunter.AddPara);

                    TrackingManager.ClickAsync(ETrackCode.BatchEdit, 1012002, "IiItertsTracking_搜索推广_icertions_click", EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorHunter) ?? "");
                    Fresh();
                }
            }
            catch (Exception ex)
            {
                Logger.Error("IDdaiding_Click", ex);
            }

        }


        /// <summary>
        /// 清除trackingUrl
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FiLongpin_Click(object sender, RoutedEventArgs e)
        {
            // Removes URL parameters from the selected rows straight away, with no dialog, limit
            // gate, selection check or try/catch. EditManager.DeletePara receives the same
            // delegates as AddPara.
            TrackingManager.ClickAsync(ETrackCode.BatchEdit, 1012001, "IDUrlTracking_高级搜索推广_click", EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorHunter) ?? "");

            CommandManager.EditManager.DeletePara(this.GetselectCount(), this.GetAllSelectedIndex, this.RefreshAfterSave, Bll.BSEMHunter.DeletePara);

            TrackingManager.ClickAsync(ETrackCode.BatchEdit, 1012002, "IiItertsTracking_搜索推广_icertions_click", EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorHunter) ?? "");

        }


        #endregion




        #endregion


        #region 数据变化
        /// <summary>
        /// 刷新表格数据
        /// </summary>
        public override void RefreshData()
        {
            // Asks the grid to reload, which runs LoadSearchCacheData again through the LoadData
            // callback.
            JwDataGrid_SEMHunter.ToRefreshData();
        }
        /// <summary>
        /// 刷新表格数据
        /// </summary>
        private void RefreshAfterSave()
        {
            // Refreshes the header filter controls and then reloads AutoEdit with the current
            // selection so the panel shows the saved values. It is passed as the after-save
            // callback to the edit dialogs and managers.
            this.Fresh();
            AutoEdit.LoadData(this.JwDataGrid_SEMHunter.GetSelectedKeysList());
        }
        #endregion


        #region 查询逻辑

        /// <summary>
        /// 获取检索条件
        /// </summary>
        /// <returns></returns>
        private SearchIndex[] GetSearchIndex(ExGridDataCondition aCondition)
        {
            // Builds one query per left-tree selection on the shard given by its accId. For each
            // one, PlanId in Ids is ORed with GroupId in FirstLevelIds, and the grid condition's
            // Where is then ANDed on. For example, Ids [11,12], FirstLevelIds [5] and a column
            // filter C give PlanId in (11,12), Or GroupId in (5), And C. An item with neither list
            // takes the condition alone.
            try
            {
                List<SearchIndex> searchs = new List<SearchIndex>();

                foreach (var item in SelectTreeItems)
                {
                    var searchIndex = new SearchIndex();
                    //计划数据分表
                    searchIndex.Index = DBKeyHelper.GetDBIndex(item.accId);

                    //查询计划
                    if (item.Ids != null && item.Ids.Count > 0)
                    {
                        searchIndex.Where = HuiChuanDB.IdeaList.PlanId == item.Ids.ToArray();
                    }


                    #region 组合 分组

                    // 搜索分组列表
                    if (item.FirstLevelIds != null && item.FirstLevelIds.Count > 0)
                    {
                        if (searchIndex.Where == null)
                        {
                            searchIndex.Where = HuiChuanDB.IdeaList.GroupId == item.FirstLevelIds.ToArray();
                        }
                        else
                        {
                            searchIndex.Where.Or(HuiChuanDB.IdeaList.GroupId == item.FirstLevelIds.ToArray());
                        }
                    }
                    #endregion


                    #region 组合 模板




                    if (aCondition != null && aCondition.Where != null)
                    {
                        if (searchIndex.Where == null)
                        {
                            searchIndex.Where = aCondition.Where.Copy();
                        }
                        else
                        {
                            searchIndex.Where.And(aCondition.Where);
                        }
                    }
                    #endregion



                    searchs.Add(searchIndex);

                    //更新最新的这个分表数据
                    DBKeyHelper.ReportStatis(HuiChuanDB.IdeaReportStatis, searchIndex.Index);

                }
                // The condition's sort is stored on the shared cache before returning.
                // LoadSearchCacheData evaluates this method before GetIndexs, so the fetch sees
                // the current sort.
                _SearchCache.Sort = aCondition.Sort;
                return searchs.ToArray();
            }
            catch (Exception ex)
            {
                Logger.Error("GetSearchIndex失败", ex);
            }

            return null;
        }

        /// <summary>
        /// 按检索条件加载表格数据
        /// </summary>
        /// <param name="aCondition"></param>
        /// <returns></returns>
        private IJwDataGridItem[] LoadSearchCacheData(ExGridDataCondition aCondition)
        {
            // The argument GetSearchIndex(aCondition) runs first and sets _SearchCache.Sort; the
            // cache then returns the matching rows typed as SEMSeniorHunterItem.
            IJwDataGridItem[] items = _SearchCache.GetIndexs<SEMSeniorHunterItem>(GetSearchIndex(aCondition));
            return items;
        }



        /// <summary>
        /// 获取需要加载的实体数据
        /// </summary>
        /// <param name="aSearchCache"></param>
        /// <returns></returns>
        private SEMSeniorHunterItem[] GetSearchCacheData(SearchCache aSearchCache)
        {
            try
            {
                // Reads all cached items without a new search index. On an exception it logs and
                // returns null.
                return aSearchCache.GetIndexs<SEMSeniorHunterItem>();
            }
            catch (Exception ex)
            {
                Logger.Error("推广主体-GetSearchCacheData", ex);
                return null;
            }
        }
        #endregion

        #region 数据更新
        /// <summary>
        /// 表格选择中的行发生变化
        /// </summary>
        /// <param name="aKeys"></param>
        private void JwDataGrid_SEMHunter_SelectedKeysChanged(List<string> aKeys)
        {
            // The panel is reloaded with exactly the grid's selected key strings.
            this.AutoEdit.LoadData(aKeys);
        }

        /// <summary>
        /// 获取选中项按平台、分表分组后的列表
        /// </summary>
        /// <returns></returns>
        private List<SelectedIndex<long>> GetSelectedIndexList()
        {
            // Flattens GroupByPlat into one SelectedIndex for each platform and shard pair. For
            // example, ids 10 and 11 on plat 1 shard 3, plus id 12 on plat 1 shard 4, give
            // (1,3,[10,11]) and (1,4,[12]). On an exception, the entries added so far are
            // returned.
            List<SelectedIndex<long>> list = new List<SelectedIndex<long>>();
            try
            {
                foreach (var plat in GroupByPlat(JwDataGrid_SEMHunter.GetSelectedKeys()))
                {
                    foreach (var db in plat.Value)
                    {
                        list.Add(new SelectedIndex<long>(plat.Key, db.Key, db.Value));
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetSelectedIndexList", ex);
            }
            return list;
        }

        /// <summary>
        /// Builds a nested map from platform to shard ID to id list in key order. Both levels are
        /// created on first sight, and duplicate keys are appended twice. An empty key list returns
        /// an empty map.
        /// </summary>
        private Dictionary<int, Dictionary<long, List<long>>> GroupByPlat(List<SearchKey> aKeys)
        {
            Dictionary<int, Dictionary<long, List<long>>> dic = new Dictionary<int, Dictionary<long, List<long>>>();
            var keys = aKeys.ToArray();
            if (keys == null || keys.Length == 0)
            {
                return dic;
            }
            foreach (var key in keys)
            {
                int plat = key.DBIndex.Plat;
                long dbId = key.DBIndex.ID;
                // The first key value is cast to string and parsed with MyConvert.ToLong.
                long id = MyConvert.ToLong((string)key.Key[0]);
                if (!dic.ContainsKey(plat))
                    dic[plat] = new Dictionary<long, List<long>>();

                if (!dic[plat].ContainsKey(dbId))
                    dic[plat][dbId] = new List<long>();

                dic[plat][dbId].Add(id);
            }
            return dic;
        }

        /// <summary>
        /// 获取选中项数量
        /// </summary>
        /// <returns></returns>
        private int GetselectCount()
        {
            // Passed as a delegate to EditManager, so the count is read when the manager calls it.
            return this.JwDataGrid_SEMHunter.SelectedCount;
        }

        /// <summary>
        /// 获取当前选中的值
        /// </summary>
        /// <returns></returns>
        private SEMSeniorHunterItem GetFirstSelectedModel()
        {
            // Returns null unless exactly one row is selected. The as-cast through object also
            // yields null, with no exception, when the key object is not a SEMSeniorHunterItem.
            var keyItems = this.JwDataGrid_SEMHunter.GetSelectedKeys();
            if (keyItems == null || keyItems.Count != 1)
            {
                return null;
            }

            //返回数据
            return (object)keyItems[0] as SEMSeniorHunterItem;
        }

        /// <summary>
        /// 获取当前选中的值
        /// </summary>
        /// <returns></returns>
        private List<SEMSeniorHunterItem> GetAllSelectedModel()
        {
            // An empty or null selection returns null rather than an empty list. Selected keys
            // that are not SEMSeniorHunterItem become null elements.
            var keyItems = this.JwDataGrid_SEMHunter.GetSelectedKeys();
            List<SEMSeniorHunterItem> _email = new List<SEMSeniorHunterItem>();
            if (keyItems == null || keyItems.Count == 0)
            {
                return null;
            }
            //返回数据
            foreach (var item in keyItems)
            {
                _email.Add((object)item as SEMSeniorHunterItem);
            }


            return _email;
        }


        private List<SearchKey> GetKeys()
        {
            // Handed to CopyManager as the source of raw SearchKeys.
            return JwDataGrid_SEMHunter.GetSelectedKeys();
        }


        /// <summary>
        /// 获取当前所有选中
        /// </summary>
        /// <returns></returns>
        private Dictionary<long, List<long>> GetAllSelectedIndex()
        {
            // The list starts empty, so Convert still gets a list if the lambda does not assign
            // one. The grid is read inside InvokeHelper.Invoke, the same way InitColumn reads its
            // XAML resources.
            List<SearchKey> _Keys = new List<SearchKey>();
            InvokeHelper.Invoke(() =>
            {
                _Keys = this.JwDataGrid_SEMHunter.GetSelectedKeys();
            });
            return Convert(_Keys);
        }


        /// <summary>
        /// Groups the first key value of each SearchKey under its shard ID. For example, (shard 7,
        /// 100), (7, 101) and (9, 200) give {7:[100,101], 9:[200]}. Platform is ignored, so equal
        /// shard IDs from different platforms merge. The (long) unboxing needs Key[0] to hold a
        /// boxed long exactly; any other type throws InvalidCastException.
        /// </summary>
        private Dictionary<long, List<long>> Convert(List<SearchKey> aKeys)
        {
            Dictionary<long, List<long>> dic = new Dictionary<long, List<long>>();
            for (int i = 0; i < aKeys.Count; i++)
            {
                if (!dic.ContainsKey(aKeys[i].DBIndex.ID))
                    dic[aKeys[i].DBIndex.ID] = new List<long>();

                dic[aKeys[i].DBIndex.ID].Add((long)aKeys[i].Key[0]);
            }
            return dic;
        }


        #endregion


        #region 表头检索器

        /// <summary>
        /// 初始化查询模板列表
        /// </summary>
        internal void ResetGridColoumn()
        {
            // Rebuilds the columns, which also refills AttachSerchColums, and resets them on the
            // grid without a new sort. The data is then reloaded.
            try
            {
                int selectedIndex = 0;
                var columns = GetDefaultColumns(out selectedIndex);
                JwDataGrid_SEMHunter.ResetColumn(_SearchCache, columns, selectedIndex);
                RefreshData();
            }
            catch (Exception e)
            {
                Logger.Error("ResetGridColoumn", e);
            }
        }


        /// <summary>
        /// 表头查询的时候，刷新列表检索查询条件
        /// </summary>
        private void Fresh()
        {
            //覆盖表头搜索控件样式
            this.JwDataGrid_SEMHunter.FreshChontrol();
        }


        #endregion

        private void JwDataGrid_SEMHunter_TrackingTextSearchEvent(object aEventSender)
        {
            TrackingManager.ClickAsync(ETrackCode.SearchAction, 2001001, "CkickSearch_按文本搜索_关键词搜索_Click", "CkickSearch_通用搜索_按文本搜索");
        }

        private void JwDataGrid_SEMHunter_TrackingSortChangedEvent(object aEventSender)
        {
            // When the sender is not a JwDataGridColumnSort, the column name stays empty and the
            // label becomes "SortBy__按排序检索_Click".
            var dataGridColumnSort = aEventSender as JwDataGridColumnSort;
            string mColumnName = string.Empty;
            if (dataGridColumnSort != null)
                mColumnName = dataGridColumnSort.ColumnSortName;
            TrackingManager.ClickAsync(ETrackCode.SearchAction, 2003001, "SortBy_" + mColumnName + "_按排序检索_Click", "CkickSearch_通用搜索_按文本搜索");
        }

        private void JwDataGrid_SEMHunter_TrackingFilterEvent(object aEventSender)
        {
            // A filter event is tracked only when its sender is an ExGridDataColumn; any other
            // sender is ignored.
            var dataGridColumn = aEventSender as ExGridDataColumn;
            if (dataGridColumn != null)
                TrackingManager.ClickAsync(ETrackCode.SearchAction, 2002001, "FilterBy_" + dataGridColumn.ColumnName + "_按排序检索_Click", "CkickSearch_通用搜索_按文本搜索");
        }

        #region 高级检索

        /// <summary>
        /// Applies the clicked template, taken from the Border's Tag, as the grid's custom "高级搜索"
        /// filter. A template whose conditions produce no WHERE clause leaves the current filter
        /// unchanged, unlike ChangeAdvSearch, which applies it anyway.
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem itemTemplate = null;
            Border border = sender as Border;
            if (border != null)
            {
                itemTemplate = border.Tag as MAdvSearchTemplateItem;
            }
            if (itemTemplate == null)
            {
                return;
            }

            var where = GetAdvSearchWhere(itemTemplate.Conditions);

            if (where.WhereCount <= 0)
            {
                return;
            }
            this.JwDataGrid_SEMHunter.SetFilterCustomWhere("高级搜索", itemTemplate.TemplateName, where);
        }

        /// <summary>
        /// 根据当前列条件返回where对象
        /// </summary>
        /// <returns></returns>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            // ANDs together the filters of all conditions, skipping any that produce no clauses.
            // For example, three conditions where the middle one is empty give first And third. A
            // null or empty list returns an empty builder.
            WhereBuilder where = new WhereBuilder();
            if (conditions == null || conditions.Count <= 0)
            {
                return where;
            }
            foreach (var item in conditions)
            {
                WhereBuilder filter = AdvSearchManager.FilterValue(item.Column, item.Filter);
                if (filter.WhereCount > 0)
                {
                    where.And(filter);
                }
            }
            return where;
        }

        /// <summary>
        /// 修改高级检索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwComboBoxSearch_AdvSearch_ButtonEditClick(object sender, RoutedEventArgs e)
        {
            // Opens ModuleAdvSearch on the template held in the button's Tag. The dialog is given
            // the static AttachSerchColums, which is filled only after GetDefaultColumns has run,
            // and ChangeAdvSearch as its callback.
            try
            {
                Button button = sender as Button;
                MAdvSearchTemplateItem itemTemplate = null;
                if (button != null)
                {
                    itemTemplate = button.Tag as MAdvSearchTemplateItem;
                }
                if (itemTemplate == null)
                {
                    return;
                }
                ModuleAdvSearch module = new ModuleAdvSearch();
                module.IniAdvSearch(SearchUID, AttachSerchColums, ChangeAdvSearch, itemTemplate);
                ShellWindow.PopupShowDialog("通用检索设置", module, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Logger.Error(SearchUID + "点击修改高级检索失败", ex);
            }
        }

        /// <summary>
        /// 删除高级检索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwComboBoxSearch_AdvSearch_ButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            // After confirmation, it reloads the stored templates and removes the one whose UUID
            // matches. It then saves and refreshes the combo. When no UUID matches, the unchanged
            // list is saved back.
            try
            {
                Button button = sender as Button;
                MAdvSearchTemplateItem itemTemplate = null;
                if (button != null)
                {
                    itemTemplate = button.Tag as MAdvSearchTemplateItem;
                }
                if (itemTemplate == null)
                {
                    return;
                }
                if (JwMessageBox.Show("确认删除当前检索器【" + itemTemplate.TemplateName + "】吗", "操作提示", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {

                    // The list is read fresh from storage instead of from the combo's ItemsSource,
                    // and the removal matches on UUID against that list.
                    MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(SearchUID, Prilarix.Data.V3.Ellanix.DataCache.UserId, HuiChuanDB.DataBase);
                    MAdvSearchTemplateItem deleteItem = null;
                    foreach (var item in templates)
                    {
                        if (itemTemplate.UUID == item.UUID)
                        {
                            deleteItem = item;
                            break;
                        }
                    }
                    if (deleteItem != null)
                    {
                        templates.Remove(deleteItem);
                    }
                    AdvSearchManager.SaveTemplates(SearchUID, Prilarix.Data.V3.Ellanix.DataCache.UserId, templates);
                    GetSearchTemplate();
                }
            }
            catch (Exception ex)
            {
                Logger.Error(SearchUID + "删除高级检索失败", ex);
            }
        }

        /// <summary>
        /// 添加高级检索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwComboBoxSearch_AdvSearch_ButtonAddClick(object sender, RoutedEventArgs e)
        {

            try
            {
                ModuleAdvSearch module = new ModuleAdvSearch();
                // A null template makes the dialog create a new one; it saves through the same
                // ChangeAdvSearch callback.
                module.IniAdvSearch(SearchUID, AttachSerchColums, ChangeAdvSearch, null);

                ShellWindow.PopupShowDialog("通用检索设置", module, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Logger.Error(SearchUID + "添加高级搜索失败", ex);
            }
        }
        /// <summary>
        /// 检索器修改事件
        /// </summary>
        /// <param name="item"></param>
        private void ChangeAdvSearch(MAdvSearchTemplateItem item)
        {
            // The combo is reloaded even when item is null. For a non-null item, its filter is
            // applied even when the WHERE is empty, and the grid is then reloaded.
            GetSearchTemplate();
            if (item == null)
            {
                return;
            }
            var where = GetAdvSearchWhere(item.Conditions);
            this.JwDataGrid_SEMHunter.SetFilterCustomWhere("高级搜索", item.TemplateName, where);

            RefreshData();
        }

        /// <summary>
        /// 获取全部检索器模板
        /// </summary>
        private void GetSearchTemplate()
        {
            // Templates are read on a ThreadPoolHelper worker and assigned to the combo through
            // InvokeHelper.BeginInvoke, so ItemsSource changes after this method returns.
            ThreadPoolHelper.Work(() =>
            {
                MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(SearchUID, Prilarix.Data.V3.Ellanix.DataCache.UserId, HuiChuanDB.DataBase);
                InvokeHelper.BeginInvoke(() =>
                {
                    JwComboBoxSearch_AdvSearch.ItemsSource = templates;
                }, this);

            }, "");

        }
        #endregion

        #region 左侧树的筛选

        /// <summary>
        /// 左侧树选择发生改变
        /// </summary>
        /// <param name="aKeyValue"></param>
        internal void LeftTreeSelectedChanged(Prilarix.Common.KeyValueItem aKeyValue)
        {
            try
            {
                // The tree item's Tag is read as a plan id. An id of 0 or less leaves the grid's
                // filters untouched. Otherwise a PlanList.PlanId filter is attached under a name
                // built from SearchUID, with the item's Key passed along.
                long id = MyConvert.ToLong(aKeyValue.Tag);
                if (id > 0)
                {
                    var filterName = this.SearchUID + "FilterName_LeftTree";

                    var where = new WhereBuilder();

                    where.And(HuiChuanDB.PlanList.PlanId == id);

                    JwDataGrid_SEMHunter.SetFilterAttach(filterName, "FilterField_LeftTreePlan", aKeyValue.Key, where);
                }
            }
            catch (Exception e)
            {
                Logger.Error("LeftTreeSelectedChanged", e);
            }
        }


        #endregion
        #region 创意AutoEdit
        /// <summary>
        /// 建立AutoEdit字段与数据列的对应关系
        /// </summary>
        private void Analyze()
        {

            try
            {
                // Rebuilds columnDic from scratch on each call. Each AutoEdit key is matched to an
                // editor column by exact Name; keys with no match are left out, which later makes
                // edits on them log an error and stop.
                var list = this.AutoEdit.Keys;

                columnDic = new Dictionary<string, SqlColumn>();

                var cols = HuiChuanDB.SEMSeniorHunterEditor.GetColumns().ToList();

                foreach (var item in list)
                {
                    var findColumn = cols.Find(x => x.Name.Equals(item));
                    if (findColumn is not null)
                    {
                        columnDic[item] = (SqlColumn)findColumn;
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Error("AutoEdit_Analyze", e);
            }
        }


        /// <summary>
        /// Fills the AutoEdit panel for one row. The key must be "shardId_ideaId"; for example,
        /// "3_456" reads IdeaId 456 from the shard for 3. Any other shape returns with the panel
        /// unchanged. The mapped columns are read in columnDic order, with State shown as its
        /// EIdeaStatus description or "--". RepeatTag and LocalStatus, added to the query, go to
        /// SetError.
        /// </summary>
        private void AutoEdit_GetEditValue(string aKey)
        {
            try
            {
                if (columnDic == null)
                {
                    //刷新字典数据
                    Analyze();
                }
                var cols = columnDic.Values.ToList();
                cols.Add(HuiChuanDB.SEMSeniorHunterEditor.RepeatTag);
                cols.Add(HuiChuanDB.SEMSeniorHunterEditor.LocalStatus);

                // The query is built before the key is validated, and RepeatTag and LocalStatus
                // are added only to this copy of the column list.
                Command command = HuiChuanDB.SEMSeniorHunterEditor.Select(cols.ToArray());

                //获取行数据
                var idx = aKey.Split('_');
                if (idx == null || idx.Length != 2)
                {
                    return;
                }
                var dbId = MyConvert.ToLong(idx[0]);
                var dataId = MyConvert.ToLong(idx[1]);
                command.WhereBuilder = HuiChuanDB.SEMSeniorHunterEditor.IdeaId == dataId;

                var dr = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(dbId));
                // Exactly one row is required; zero or several rows clear the panel instead of
                // showing values.
                if (dr.Read().Count() != 1)
                {
                    //这种情况一般不可能出现
                    this.AutoEdit.SetClear();
                    return;
                }

                var item = dr.Read().First();

                List<string> list = new List<string>();
                foreach (var col in columnDic.Values)
                {
                    // State is recognised by Name and shown as its description, so the panel never
                    // receives its raw number.
                    if (col.Column.Name.Equals(HuiChuanDB.SEMSeniorHunterEditor.State.Name))
                    {
                        //这是一个状态字段
                        var value = item[col.Column];
                        list.Add(value.Value == null ? "--" : ((EIdeaStatus)MyConvert.ToInt(value)).ToDesc());
                        continue;
                    }
                    list.Add((string)item[col.Column]);
                }
                this.AutoEdit.SetValueList(list);
                this.AutoEdit.SetError((long?)item[HuiChuanDB.SEMSeniorHunterEditor.RepeatTag], (string)item[HuiChuanDB.SEMSeniorHunterEditor.LocalStatus]);
            }
            catch (Exception e)
            {
                Logger.Error("推广主体-jwedit点击获取值", e);
            }


        }

        /// <summary>
        /// Handles per-row edits where each value is keyed by a long row id. Nothing happens until
        /// columnDic exists, because this handler does not call Analyze. The key name from
        /// ControlHelper.GetName must be in the map. EditManager then applies the values through
        /// BSEMHunter.UpdataEditor and refreshes with RefreshAfterSave.
        /// </summary>
        private void AutoEdit_DicValueChanged(string arg1, Dictionary<long, string> arg2)
        {
            try
            {
                if (columnDic == null || arg2 == null || arg2.Count == 0 || string.IsNullOrEmpty(arg1))
                {
                    return;
                }

                var dataColumnName = ControlHelper.GetName(arg1);

                SqlColumn sqlColumn;
                if (!columnDic.TryGetValue(dataColumnName, out sqlColumn))
                {
                    Logger.Error("key==" + dataColumnName + "==找不到对应的SqlColumn");
                    return;
                }

                CommandManager.EditManager.EditBatchMethod(sqlColumn.Column, arg2, GetselectCount, GetSelectedIndexList, RefreshAfterSave, Bll.BSEMHunter.UpdataEditor, JwDataGrid_SEMHunter.GetSelectedKeys);
            }
            catch (Exception ex)
            {
                Logger.Error("AutoEdit_DicValueChanged", ex);
            }
        }



        /// <summary>
        /// 自动编辑 value变化
        /// </summary>
        /// <param name="aControlName"></param>
        /// <param name="aNewValue"></param>
        private void AutoEdit_ChangedEvent(string aControlName, Prilarix.ExControl.Models.JwReturnData aNewValue)
        {
            // Applies one new value to a single column for all selected rows through
            // EditManager.EditorMethod. An unchanged value is ignored. An empty value is ignored
            // when more than one row is selected, so clearing a field takes effect only for a
            // single selection. A control name with no mapped column is logged and dropped.
            try
            {
                if (columnDic == null)
                {
                    //刷新字典数据
                    Analyze();
                }

                if (!aNewValue.IsChanged)
                {
                    return;
                }
                if (string.IsNullOrEmpty(aNewValue.Value) && this.GetselectCount() > 1)
                {
                    return;
                }
                var controlName = ControlHelper.GetName(aControlName);

                SqlColumn sqlColumn;
                if (!columnDic.TryGetValue(controlName, out sqlColumn))
                {
                    Logger.Error("key==" + controlName + "==找不到对应的SqlColumn");
                    return;
                }

                CommandManager.EditManager.EditorMethod(sqlColumn.Column, aNewValue.Value, GetselectCount, GetSelectedIndexList, RefreshAfterSave, Bll.BSEMHunter.UpdataEditor, JwDataGrid_SEMHunter.GetSelectedKeys);

            }
            catch (Exception ex)
            {
                Logger.Error("AutoEdit_ChangedEvent", ex);
            }
        }

        #endregion
    }
}
