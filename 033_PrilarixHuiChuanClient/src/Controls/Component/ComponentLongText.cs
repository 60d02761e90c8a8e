/*
 * Shows long-text component rows gathered from the databases of the accounts picked in the left
 * tree, in a grid with an editor panel, toolbar actions, CSV export and saved advanced-search
 * templates. The constructor builds a SearchCache over the query from GetCommand, then IniEvent
 * hands GetSearchIndex and LoadData to the grid, which uses them to pull rows per account
 * database. Selection changes reload AutoEdit, which calls back AutoEdit_SetEditValue to fill its
 * fields and AutoEdit_ChangedEvent or AutoEdit_DicValueChanged to write edits through
 * UpdataColumns, built on first use. The static EnumColumns list, rebuilt whenever the grid
 * columns are built, is what the advanced-search dialogs offer as filterable columns. Most actions
 * read the selection through GetMenuIndex and Convert, which group keys by database.
 */
using Prilarix.LanmeNia;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using Prilarix.ExControl.Models;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls.CommandManager;
using Prilarix.HuiChuan.Client.Controls.Modules;
using Prilarix.HuiChuan.Client.Controls.SeniorEditor;
using Prilarix.HuiChuan.Client.Controls.Upload;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using QuaveNor.Ellanix;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common.Extensions;
using Prilarix.HuiChuan.Helper;
using System.IO;
using Prilarix.HuiChuan.Client.ImportExport.Export;
using Microsoft.Win32;
using System.Linq;
using System.Text;
using static Prilarix.Data.V3.HuiChuan;
using InvokeHelper = Prilarix.Control.InvokeHelper;
using MLeftTreeFilter = Prilarix.HuiChuan.Model.MLeftTreeFilter;

namespace Prilarix.HuiChuan.Client.Controls.Component
{
    /// <summary>
    /// ComponentLongText.xaml 的交互逻辑
    /// </summary>
    public partial class ComponentLongText : MainControlContent
    {
        #region 常量
        /// <summary>
        /// Keys handed to ColumnConfigHelper.GetColumnConfig in GetColumns; the saved config they
        /// return gives the names, widths and fixed flags of the configurable grid columns.
        /// </summary>
        static readonly List<ColumnConfigEnum> ColumnConfigKey = new()
        {
            ColumnConfigEnum.Component_ComponentLongText,
            ColumnConfigEnum.Component_ComponentLongText_Head,
            ColumnConfigEnum.Component_ComponentLongText_Body,
            ColumnConfigEnum.Component_ComponentLongText_Face,
            ColumnConfigEnum.Component_ComponentLongText_CallToAction,
            ColumnConfigEnum.Component_ComponentLongText_Footer,
            ColumnConfigEnum.Component_ComponentLongText_Overlay,
            ColumnConfigEnum.Component_ComponentLongText_Position
        };
        /// <summary>
        /// Static, so every instance of the page shares one list; each GetColumns or InitColumn
        /// call replaces it, and the advanced-search add and edit dialogs receive whatever list was
        /// built last.
        /// </summary>
        static List<MSearchColumnType> EnumColumns = new();
        /// <summary>
        /// Serves as the store key for this page's search templates, as the name of the custom grid
        /// filter a template applies, as the prefix of the project-update filter key, and as a
        /// prefix in template log messages.
        /// </summary>
        const string AdvSearchKey = "ComponentLongTextAdvSearch";
        #endregion

        #region 属性
        /// <summary>
        /// Maps an AutoEdit control key to its ComponentLongLabelEditor column. It stays null until
        /// CreateUpdataColumns runs, which only AutoEdit_SetEditValue and AutoEdit_ChangedEvent
        /// trigger; AutoEdit_DicValueChanged does nothing while it is null.
        /// </summary>
        Dictionary<string, SqlColumn> UpdataColumns = null;
        /// <summary>
        /// 搜索缓存
        /// </summary>
        private SearchCache SearchCache = null;
        /// <summary>
        /// 上次查询条件
        /// </summary>
        private ExGridDataCondition mConditionPrev = null;
        /// <summary>
        /// 当前项目类型
        /// </summary>
        private ELocalMateriayType mLocalMateriayType = ELocalMateriayType.ComponentLongText;
        #endregion

        /// <summary>
        /// Sets up the grid: builds the column list and the frozen-column count through GetColumns,
        /// sorts by EditorTag descending by default, and gives the grid the SearchCache built in
        /// the constructor, so this must run after construction.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:将成员标记为 static", Justification = "<挂起>")]
        public void InitGridColoumn()
        {
            try
            {
                // widthStart comes back from GetColumns as 3 plus the number of fixed configured
                // columns, not as the config's own value.
                var columns = GetColumns(out var widthStart);
                ExGridDataSort sort = new ExGridDataSort(ComponentLongLabelEditor.EditorTag, System.ComponentModel.ListSortDirection.Descending);
                JwDataGrid_Content.InitDataGrid(SearchCache, columns, sort, widthStart, 100, 50, 2000);
            }
            catch (Exception ex)
            {
                // Failures are logged and not rethrown, so the caller continues with the grid left
                // as it was.
                LogManager.Instance.Error("初始化失败", ex);
            }
        }
        /// <summary>
        /// Builds the grid columns: LocalStatus is placed first and EditorTag second, then every
        /// configured column that BComponentLongLabel.DisplayColumn knows is appended in config
        /// order with its saved width. Along the way the static EnumColumns is rebuilt from the
        /// search descriptors GetColumn returns, so any later advanced-search dialog sees exactly
        /// these columns.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:将成员标记为 static", Justification = "<挂起>")]
        List<ExGridDataColumn> GetColumns(out int aWidthStart)
        {
            // The width start read from the config is overwritten below.
            var colums = ColumnConfigHelper.GetColumnConfig(ColumnConfigKey, out aWidthStart);

            List<ExGridDataColumn> jwColumns = new();
            // Reset before filling so descriptors from an earlier build do not pile up.
            EnumColumns = new();
            this.GetColumn(ComponentLongLabelEditor.LocalStatus, out ExGridDataColumn jwColumn0, out var temp0Column);
            if (jwColumn0 != null)
            {
                // Insert at 0 and 1 keeps LocalStatus and EditorTag ahead of all configured
                // columns whatever the config says.
                jwColumns.Insert(0, jwColumn0);
            }
            if (temp0Column != null)
            {
                EnumColumns.Add(temp0Column);
            }
            this.GetColumn(ComponentLongLabelEditor.EditorTag, out ExGridDataColumn jwColumn1, out var temp1Column);
            if (jwColumn1 != null)
            {
                jwColumns.Insert(1, jwColumn1);
            }
            if (temp1Column != null)
            {
                EnumColumns.Add(temp1Column);
            }
            // The count starts at 3 and each fixed configured column adds one; with two fixed
            // columns in the config the grid gets 5.
            aWidthStart = 3;
            foreach (var item in colums)
            {
                // Lookup is by the lower-cased config name, so DisplayColumn keys must be lower
                // case; a configured name with no match is skipped and does not count as fixed.
                if (BComponentLongLabel.DisplayColumn.TryGetValue(item.ColumnName.ToLower(), out var sqlColumn))
                {
                    this.GetColumn(sqlColumn, out var jwColumn, out var tempColumn);
                    if (jwColumn != null)
                    {
                        jwColumn.Width = item.Width;
                        jwColumns.Add(jwColumn);
                    }
                    if (tempColumn != null)
                    {
                        EnumColumns.Add(tempColumn);
                    }
                    // A fixed column still counts here even when GetColumn returned no grid column
                    // for it.
                    if (item.IsFixed)
                    {
                        aWidthStart++;
                    }
                }

            }
            return jwColumns;
        }
        /// <summary>
        /// Turns a table column into a grid column and, for most names, a search descriptor for
        /// advanced search, choosing by the lower-cased column name. title and tagname get cell
        /// templates from this control's resources and a file-type filter but no descriptor, so
        /// they never appear in advanced search. Listed text and enum names get text or enum
        /// filters; any other name is treated as a number with a digit filter and a suffixed title.
        /// </summary>
        void GetColumn(SqlColumn column, out ExGridDataColumn jwColumn, out MSearchColumnType tempColumn)
        {
            try
            {
                // Both outputs are set first so that every branch, including an error partway
                // through, leaves them defined; C# requires out parameters to be assigned.
                jwColumn = null;
                tempColumn = null;
                switch (column.Name.ToLower())
                {
                    case "title":
                        {
                            // Fixed width of 30 for the template column, set regardless of any
                            // saved width; GetColumns may later overwrite it with the configured
                            // width.
                            double width = 30;
                            //模板
                            DataTemplate _tempalte = null;
                            // Reads the cell template from the DataGridTemplateColumn resource
                            // TemplateColumn_Title; if the resource is missing or of another type
                            // the cast yields null and the property access throws, which ends in
                            // the catch below.
                            InvokeHelper.Invoke(() => _tempalte = (Resources["TemplateColumn_Title"] as DataGridTemplateColumn).CellTemplate, null, true, System.Windows.Threading.DispatcherPriority.Normal);

                            // ErrorFilter and TitleFilter are supplied as the filter's callbacks,
                            // so filtering this column turns into the LocalStatus condition
                            // TitleFilter builds rather than a text match on the title.
                            jwColumn = new ExGridDataColumn(column.Name, column, _tempalte, false, true, new ExGridDataFilter(JwDataGridFilterType.File, CommonFilterHelper.ErrorFilter,TitleFilter), null, width);
                        }
                        break;
                    case "tagname":
                        {
                            double width = 30;
                            //模板
                            DataTemplate _tempalte = null;
                            InvokeHelper.Invoke(() => _tempalte = (Resources["TemplateColumn_TagName"] as DataGridTemplateColumn).CellTemplate, null, true, System.Windows.Threading.DispatcherPriority.Normal);

                            // Same template mechanism as title, but with TagFilter and no extra
                            // callback.
                            jwColumn = new ExGridDataColumn(column.Name, column, _tempalte, false, true, new ExGridDataFilter(JwDataGridFilterType.File, CommonFilterHelper.TagFilter, null), null, width);
                        }
                        break;
                    //普通文字查询
                    case "cta":
                        // Same text filter and descriptor as the group below; only the second
                        // constructor flag is false, which that group's comment ties to being
                        // editable.
                        jwColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterText(), null, null, null, null, ExTemplateType.NoFormat);
                        tempColumn = new MSearchColumnType(column, FilterEnum.SingleDrop, null);
                        break;
                    //普通文字查询 可编辑
                    case "head":
                    case "body":
                    case "face":
                    case "footer":
                    case "overlay":
                    case "radio":
                    case "copyright":
                        // These names share one setup: the flag the comment marks as editable is
                        // true, plain text filtering, and a single-drop descriptor for advanced
                        // search.
                        jwColumn = new ExGridDataColumn(column, true, true, new ExGridDataFilterText(), null, null, null, null, ExTemplateType.NoFormat);
                        tempColumn = new MSearchColumnType(column, FilterEnum.SingleDrop, null);
                        break;
                    //枚举
                    case "bindlevel":
                        // The grid filter and the search descriptor take the same value set from
                        // EnumFilterManager, so both offer the same choices.
                        jwColumn = new ExGridDataColumn(column, true, true, new ExGridDataFilterEnum(EnumFilterManager.BindLevel()), null);
                        tempColumn = new MSearchColumnType(column, FilterEnum.Enum, EnumFilterManager.BindLevel());
                        break;
                    case "pause":
                        jwColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterEnum(EnumFilterManager.Pause), null);
                        tempColumn = new MSearchColumnType(column, FilterEnum.Enum, EnumFilterManager.Pause);
                        break;
                    case "errortype":
                        jwColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterEnum(EnumFilterManager.ComponentStatus()), null);
                        tempColumn = new MSearchColumnType(column, FilterEnum.Enum, EnumFilterManager.ComponentStatus());
                        break;
                    default:
                        // Suffix rules test the original, case-sensitive name and only the first
                        // match applies; for example a column named BindType titled 绑定 is shown as
                        // 绑定类型.
                        string vTile = column.Title;
                        if (column.Name.EndsWith("AppId"))
                        {
                            vTile = vTile + "ID";
                        }
                        else if (column.Name.EndsWith("Type"))
                        {
                            vTile = vTile + "类型";
                        }
                        else if (column.Name.EndsWith("Word"))
                        {
                            vTile = vTile + "次数";
                        }
                        // Every column not named above lands here and is filtered as a number,
                        // using the suffixed title in both the grid and advanced search.
                        jwColumn = new ExGridDataColumn(column, vTile, false, true, new ExGridDataFilterDigit(), null);
                        tempColumn = new MSearchColumnType(column, FilterEnum.Digit, null, vTile);
                        break;
                }


            }
            catch (Exception ex)
            {
                // Any exception nulls both outputs so callers skip the column instead of adding a
                // half-built one.
                jwColumn = null;
                tempColumn = null;
                LogManager.Instance.Error("GetColumn", ex);
            }
        }
        /// <summary>
        /// 创意标题 自定义过滤条件
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        WhereBuilder TitleFilter(SqlColumn a, MSearchFilter b)
        {
            // Unwraps the filter item and uses the item overload, so both filter paths build the
            // same condition.
            var itme = b.FilterItem;
            return TitleFilter(a, itme);
        }
        /// <summary>
        /// 创意标题 自定义过滤条件
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        WhereBuilder TitleFilter(SqlColumn a, MSearchFilterItem b)
        {
            // Builds a condition on LocalStatus, not on the title text. One set is rows whose
            // LocalStatus is neither empty, ACCESSTOKEN nor null; the other is rows whose
            // LocalStatus is one of those three. With two selected values both sets are joined by
            // OR; with one value, 0 picks the first set and 1 the second; any other number gives
            // an empty builder.
            WhereBuilder where = new WhereBuilder();
            WhereBuilder statusAnd = new WhereBuilder();
            WhereBuilder statusOr = new WhereBuilder();
            try
            {
                var castr = a.Column;
                // status starts at 0, so a null ValueList or one with a length other than 1 or 2
                // yields the first set.
                int? status = 0;
                if (b.ValueList != null && b.ValueList.Count == 2)
                {
                    // Both halves are built as separate builders and joined with OR into where.
                    statusAnd = (ComponentLongLabelEditor.LocalStatus != "" & ComponentLongLabelEditor.LocalStatus != "ACCESSTOKEN" & ComponentLongLabelEditor.LocalStatus != new Value(null));
                    statusOr = (ComponentLongLabelEditor.LocalStatus == "" | ComponentLongLabelEditor.LocalStatus == "ACCESSTOKEN" | ComponentLongLabelEditor.LocalStatus == new Value(null));
                    where = statusAnd | statusOr;
                    // Null matches neither branch below, so nothing further is ANDed onto the OR.
                    status = null;
                }
                //获取单个查询条件(成功/失败)
                else if (b.ValueList != null && b.ValueList.Count == 1)
                {
                    // For example a single value of "1" makes status 1 and selects rows whose
                    // LocalStatus is empty, ACCESSTOKEN or null.
                    status = MyConvert.ToInt(b.ValueList[0], 0);
                }
                if (status == 0)
                {
                    where.And(ComponentLongLabelEditor.LocalStatus != "" & ComponentLongLabelEditor.LocalStatus != "ACCESSTOKEN" & ComponentLongLabelEditor.LocalStatus != new Value(null));
                }
                else if (status == 1)
                {
                    where.And(ComponentLongLabelEditor.LocalStatus == "" | ComponentLongLabelEditor.LocalStatus == "ACCESSTOKEN" | ComponentLongLabelEditor.LocalStatus == new Value(null));
                }
                return where;
            }
            catch (Exception ex)
            {
                // On an exception the builder as far as it got is returned.
                LogManager.Instance.Error("创意标题筛选:", ex);
            }
            return where;
        }
        /// <summary>
        /// Rebuilds the static EnumColumns from BIdea.DisplayColumn, keeping only the search
        /// descriptors and dropping the grid columns GetColumn also produces.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:将成员标记为 static", Justification = "<挂起>")]
        private void InitColumn()
        {
            try
            {
                EnumColumns = new();
                foreach (var item in BIdea.DisplayColumn)
                {
                    this.GetColumn(item.Value, out var column, out var temp);
                    if (temp != null)
                    {
                        EnumColumns.Add(temp);
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.Instance.Error("初始化表头", ex);
            }
        }
        /// <summary>
        /// 初始化
        /// </summary>
        public ComponentLongText()
        {
            // Set before anything else so GetSearchIndex always has a list to loop over, even
            // before any tree item is picked.
            SelectTreeItems = new List<MLeftTreeFilter>();
            // Must precede IniEvent, which subscribes to the named controls this creates.
            InitializeComponent();

            //SearchCache
            this.SearchCache = new Data.V3.SearchCache(GetCommand(), ComponentLongLabelEditor.ComponentID, Data.V3.HuiChuan.Account.AccountId);
            IniEvent();
        }
        /// <summary>
        /// Wires the toolbar buttons, hands the grid its data callbacks and tracking events, sets
        /// up the template combo box and starts loading templates, then binds AutoEdit to this
        /// material type and loads it with no selection.
        /// </summary>
        void IniEvent()
        {
            //事件订阅
            Button_Add.Click += Button_AddClick;
            Button_Export.Click += Button_Export_Click;
            Edit_Delete.Click += Edit_Delete_Click;
            Edit_ReAdd.Click += Edit_ReAdd_Click;
            Button_Restore.Click += Button_Restore_Click;
            Button_Copy.Click += Button_Copy_Click;
            Button_Paste.Click += Button_Paste_Click;
            Button_Cut.Click += Button_Cut_Click;
            Edvance_Edit_WordEdit.Click += Edvance_Edit_WordEdit_Click;
            Button_AddBatch.Click += Button_AddBatch_Click;
            JwButtonBoxItem_Upload.Click += JwButtonBoxItem_Upload_Click;
            // The grid pulls data through these two delegates; LoadData itself calls
            // GetSearchIndex, so each load also records the condition and sort.
            JwDataGrid_Content.GetSearchIndex = GetSearchIndex;
            JwDataGrid_Content.LoadData = this.LoadData;
            JwDataGrid_Content.SearchWatermark = "请输入标题";
            // Yields the key "ComponentIdea307".
            JwDataGrid_Content.SearchUnique = "ComponentIdea" + 307.ToString();
            JwDataGrid_Content.SelectedKeysChanged += JwDataGrid_Content_SelectedKeysChanged;
            JwDataGrid_Content.TrackingFilterEvent += new Prilarix.Control.TrackingHandler(JwDataGrid_Content_TrackingFilterEvent);
            JwDataGrid_Content.TrackingSortChangedEvent += new Prilarix.Control.TrackingHandler(JwDataGrid_Content_TrackingSortChangedEvent);
            JwDataGrid_Content.TrackingTextSearchEvent += new Prilarix.Control.TrackingHandler(JwDataGrid_Content_TrackingTextSearchEvent);

            // Templates are shown and selected by their TemplateName property.
            JwComboBoxSearch_AdvSearch.SelectedValuePath = "TemplateName";
            JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";
            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += JwComboBoxSearch_AdvSearch_ItemBorderMouseDown;
            JwComboBoxSearch_AdvSearch.ButtonAddClick += JwComboBoxSearch_AdvSearch_ButtonAddClick;
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick += JwComboBoxSearch_AdvSearch_ButtonDeleteClick;
            JwComboBoxSearch_AdvSearch.ButtonEditClick += JwComboBoxSearch_AdvSearch_ButtonEditClick;
            // Runs in the background; the combo box is filled later on the UI thread.
            IniAdvSearch();

            //加载编辑器
            AutoEdit.SetControl(ELocalMateriayType.ComponentLongText);
            // Subscribed after SetControl has bound the editor to this material type: SetEditValue
            // fills the fields for one row, ChangedEvent writes one value to the selection,
            // DicValueChanged writes a value per row and JwButtonClick opens the bind-type dialog.
            AutoEdit.ChangedEvent += AutoEdit_ChangedEvent;
            AutoEdit.DicValueChanged += AutoEdit_DicValueChanged;
            AutoEdit.SetEditValue += AutoEdit_SetEditValue;
            AutoEdit.JwButtonClick += AutoEdit_JwButtonClick;
            // Null keys load the editor with nothing selected.
            AutoEdit.LoadData(null);
        }
        /// <summary>
        /// 排序筛选~构造出table
        /// </summary>
        /// <returns></returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:将成员标记为 static", Justification = "<挂起>")]
        Command GetCommand()
        {
            // Builds the list query: every display column from the label table, inner-joined to
            // ComponentList by component id and to Account by account id, so labels without a
            // matching component or account never appear, while the left join to
            // ComponentReportStatis keeps rows that have no statistics.
            var tab = ComponentLongLabelEditor.Select(BComponentLongLabel.DisplayColumn.Values.ToArray());
            tab.InnerJoin(ComponentList, new ColumnPair(ComponentLongLabelEditor.ComponentID, ComponentList.ComponentId));
            tab.InnerJoin(Data.V3.HuiChuan.Account, new ColumnPair(ComponentList.AccountId, Data.V3.HuiChuan.Account.AccountId));
            tab.LeftJoin(ComponentReportStatis, new ColumnPair(ComponentList.ComponentId, ComponentReportStatis.ComponentId));
            var cd = tab.GetSqlText(DBKeyHelper.GetDBIndex(210812805));
            // The query builder itself is returned as the Command that SearchCache runs.
            return tab;
        }
        /// <summary>
        /// 审核/层级/状态 编辑
        /// </summary>
        /// <param name="aType"></param>
        private void AutoEdit_JwButtonClick(string aType)
        {
            // aType is not read, so every button from the editor opens the same bind-type dialog.
            try
            {
                // Passes the selected count, GetMenuIndex for reading the selection per database,
                // ReloadAutoEditData to refresh afterwards and BComponentLongLabel.UpdateBindType
                // as the write step.
                CommandManager.EditManager.ShowEditBindType(GetSelectedCount(), ELocalMateriayType.ComponentLongText, ReloadAutoEditData, Window.GetWindow(this), GetMenuIndex, BComponentLongLabel.UpdateBindType);
            }
            catch (Exception ex)
            {
                LogManager.Instance.Error(" ", ex);
            }
        }
        #region 点击事件部分
        /// <summary>
        /// 上传
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButtonBoxItem_Upload_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Like every toolbar handler here, it records a tracking click first, then stops
                // if LoginButtonClick.ToLogin returns false, and only then checks the selection.
                TrackingManager.ClickAsync(ETrackCode.Localmaterials, 1001000, "õ­ÖÏ", EnumExtensions.GetAttachBinderData(mLocalMateriayType));
                if (!LoginButtonClick.ToLogin())
                {
                    return;
                }
                // With nothing selected a warning is shown and no window opens.
                int count = GetSelectedCount();
                //判断Key值有没有（有/没有选择）
                if (count == 0)
                {
                    JwMessageBox.ShowWarning("ÇëÑ¡Ôñ×î¶àÈý¸ö±à¼­ÒîÏîÄ¿£¡");
                    return;
                }
                // The window gets GetMenuIndex, not a fixed key list, so it groups the selection
                // by database itself when it calls it.
                UploadWindow uploadWindow = new UploadWindow(GetMenuIndex, mLocalMateriayType, false);
                ShellWindow.PopupShowDialog(Consts.WindowsConst.UploadWindow, uploadWindow, Window.GetWindow(this));
            }
            catch (Exception ex)
            { LogManager.Instance.Error("操作失败 上传", ex); }
        }
        /// <summary>
        /// 批量新建
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_AddBatch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Batch add needs no selection; only the tracking click and login check run before
                // the dialog.
                TrackingManager.ClickAsync(ETrackCode.Localmaterials, 1004000, "±¾µØËØÌ¨", EnumExtensions.GetAttachBinderData(mLocalMateriayType));
                if (!LoginButtonClick.ToLogin())
                {
                    return;
                }

                var module = new ModuleBatchAddAction();
                // Sets the batch module to this material type with the tree and grouping options
                // it uses for adding.
                module.SetType(ELocalMateriayType.ComponentLongText, EExBatchTreeType.ExTreeType4, EPlanBatchAddType.AccountGroup, true);
                ShellWindow.PopupShowDialog(Consts.WindowsConst.ProjectBatchAdd, module, Window.GetWindow(this));
            }
            catch (Exception ex)
            {

                LogManager.Instance.Error("点击失败批量", ex);
            }
        }
        /// <summary>
        /// 筛选高级编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Edvance_Edit_WordEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Opens the bulk text editor for the selected rows after the login and selection
                // checks.
                TrackingManager.ClickAsync(ETrackCode.Localmaterials, 1010000, "¸ßÐÈ", EnumExtensions.GetAttachBinderData(mLocalMateriayType));
                if (!LoginButtonClick.ToLogin())
                {
                    return;
                }
                int count = GetSelectedCount();
                if (count == 0)
                {
                    JwMessageBox.ShowWarning("ÇëÑ¡Ôñ×î¶àÈý¸ö±à¼­ÒîÏîÄ¿£¡");
                    return;
                }
                // Maps each kind of text edit to the BComponentLongLabel routine that performs it;
                // the module picks the entry matching the user's choice and calls it with a
                // progress, a database id, that database's row ids and the edit argument.
                var _WordEditItem = new Dictionary<EWordEditType, Action<Progress, long, List<long>, object>>() {
                    {
                        EWordEditType.General,BComponentLongLabel.WordEditCommon
                    },
                    {
                        EWordEditType.Replace,BComponentLongLabel.WordEditReplace
                    },
                    {
                        EWordEditType.Insert,BComponentLongLabel.WordEditInsert
                    },
                    {
                        EWordEditType.Delete,BComponentLongLabel.WordEditDelete
                    }
                };
                // ReloadAutoEditData is passed so the grid and editor refresh when the edit is
                // done.
                ModuleWordEdit moduleWordEdit = new(mLocalMateriayType, count, GetMenuIndex, _WordEditItem, ReloadAutoEditData, null);

                ShellWindow.PopupShowDialog(Consts.WindowsConst.WordEditWindow, moduleWordEdit, Window.GetWindow(this));
            }
            catch (Exception ex) { LogManager.Instance.Error("操作失败 高级编辑", ex); }
        }
        /// <summary>
        /// 剪切
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Cut_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Localmaterials, 1007000, "¼ôÇÐ", EnumExtensions.GetAttachBinderData(mLocalMateriayType));
                if (!LoginButtonClick.ToLogin())
                {
                    return;
                }
                // Reads the grid's SelectedCount directly, the same value GetSelectedCount
                // returns.
                var SelectedCount = JwDataGrid_Content.SelectedCount;
                if (SelectedCount == 0)
                {
                    JwMessageBox.ShowWarning("ÇëÑ¡Ôñ×î¶àÈý¸ö±à¼­ÒîÏîÄ¿£¡");
                    return;
                }
                // CopyManager gets GetSelectedKeys and Convert so it can group the keys by
                // database itself; only the Cut type differs from the copy handler.
                CopyManager.CopyMateriay(GetSelectedKeys, Convert, SelectedCount, BComponentLongLabel.mCopyColumn, mLocalMateriayType, CopyCutPasteType.Cut, BComponentLongLabel.Copy);
            }
            catch (Exception ex)
            {

                LogManager.Instance.Error("点击失败剪切", ex);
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
                TrackingManager.ClickAsync(ETrackCode.Localmaterials, 1008000, "Õ³Ìù", EnumExtensions.GetAttachBinderData(mLocalMateriayType));
                if (!LoginButtonClick.ToLogin())
                {
                    return;
                }
                //模块类
                if (CopyCutPasteHelper.GetModel().DataType != mLocalMateriayType)
                {
                    return;
                }
                var module = new ModuleBatchCopy();
                module.setmdeliveryMode(1);
                // The copy module is given this material type as the source and AccountIdea as its
                // second type.
                module.SetType(mLocalMateriayType, ELocalMateriayType.AccountIdea);
                // PasteEvent does the actual writes when the module is submitted.
                module.ClickSubmit += PasteEvent;
                // The grid refresh and the second tracking click happen only when the dialog
                // returns true.
                if (ShellWindow.PopupShowDialog(Consts.WindowsConst.CopyBatch, module, Window.GetWindow(this)))
                {
                    RefreshData();
                    TrackingManager.ClickAsync(ETrackCode.Localmaterials, 1008001, "Õ³Ìù", EnumExtensions.GetAttachBinderData(mLocalMateriayType));
                }
            }
            catch (Exception ex)
            {

                LogManager.Instance.Error("点击失败粘贴", ex);
            }
        }
        /// <summary>
        /// Runs the paste when the copy dialog is submitted. The dialog's result is keyed by target
        /// id, and the clipboard rows are grouped by database through Convert. One
        /// BComponentLongLabel.Paste call per target runs through ThreadPoolHelper.WaitForAll, all
        /// reporting into one shared progress.
        /// </summary>
        IResult PasteEvent(UserControlPopup.ButtonType buttonType, UserControlPopup controlPopup)
        {
            ModuleBatchCopy moduleBatchCopy = (ModuleBatchCopy)controlPopup;
            Dictionary<long, Dictionary<long, List<long>>> data = moduleBatchCopy.Result.Data;
            var model = CopyCutPasteHelper.GetModel();
            // Clipboard keys become a database id to row id map, the shape
            // BComponentLongLabel.Paste takes as its source.
            var _SourceDic = this.Convert(model.Indexs);
            string title = Consts.WindowsConst.CopyBatch;
            var _Progress = new Progress(title);
            // The total counts every clipboard row once per target; 3 copied rows pasted into 4
            // targets gives 12.
            var count = model.Indexs.Count * data.Keys.Count;
            _Progress.TotalValue = count;
            _Progress.SetValue(0);
            var result = ThreadPoolHelper.WaitForAll(data.Keys.ToList(), item =>
            new Progress()
            {
                StartRunFunction = (p, parent) =>
                {
                    // Each step reports Success once Paste returns, whatever Paste did internally.
                    BComponentLongLabel.Paste(item, model.EditType, _SourceDic, _Progress);
                    return ProgressState.Success;
                }
            }, title);
            // A failed batch result goes back to the dialog; otherwise the dialog's own result is
            // returned.
            if (result.State != ResultState.Success)
            {
                return result;
            }
            return moduleBatchCopy.Result;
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
                TrackingManager.ClickAsync(ETrackCode.Localmaterials, 1006000, "¸´ÖÆ", EnumExtensions.GetAttachBinderData(mLocalMateriayType));
                if (!LoginButtonClick.ToLogin())
                {
                    return;
                }
                // Same checks as the cut handler.
                var SelectedCount = JwDataGrid_Content.SelectedCount;
                if (SelectedCount == 0)
                {
                    JwMessageBox.ShowWarning("ÇëÑ¡Ôñ×î¶àÈý¸ö±à¼­ÒîÏîÄ¿£¡");
                    return;
                }
                // Identical to the cut call except for CopyCutPasteType.Copy.
                CopyManager.CopyMateriay(GetSelectedKeys, Convert, SelectedCount, BComponentLongLabel.mCopyColumn, mLocalMateriayType, CopyCutPasteType.Copy, BComponentLongLabel.Copy);
            }
            catch (Exception ex)
            {
                LogManager.Instance.Error("复制失败", ex);
            }

        }
        /// <summary>
        /// 恢复
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Restore_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Localmaterials, 1009000, "»Ö¸´", EnumExtensions.GetAttachBinderData(mLocalMateriayType));
                if (!LoginButtonClick.ToLogin())
                {
                    return;
                }
                // Restore needs a selection; with none a warning is shown.
                int count = GetSelectedCount();
                if (count == 0)
                {
                    JwMessageBox.ShowWarning("ÇëÑ¡Ôñ×î¶àÈý¸ö±à¼­ÒîÏîÄ¿£¡");
                    return;
                }
                // RestoreManager gets RefreshData so it can reload the grid after restoring.
                RestoreManager.Restore(GetMenuIndex, count, mLocalMateriayType, BComponentLongLabel.Restore, RefreshData);
            }
            catch (Exception ex)
            { LogManager.Instance.Error("恢复", ex); }
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Edit_ReAdd_Click(object sender, RoutedEventArgs e)
        {
            // Calls the delete-and-re-add routine on the selected rows after the usual tracking,
            // login and selection checks.
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Localmaterials, 1005001, "ÖØÐÂÉó²é", EnumExtensions.GetAttachBinderData(mLocalMateriayType));
                if (!LoginButtonClick.ToLogin())
                {
                    return;
                }
                int count = GetSelectedCount();
                if (count == 0)
                {
                    JwMessageBox.ShowWarning("ÇëÑ¡Ôñ×î¶àÈý¸ö±à¼­ÒîÏîÄ¿£¡");
                    return;
                }
                // BComponentLongLabel.DeleteReAdd is passed as the work step; GetMenuIndex
                // supplies the rows per database.
                DeleteManager.DeleReAdd(GetMenuIndex, count, mLocalMateriayType, BComponentLongLabel.DeleteReAdd);
            }
            catch (Exception ex)
            {
                LogManager.Instance.Error("搜索更新失败", ex);
            }
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Edit_Delete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Localmaterials, 1005000, "ÐÞ¸Ä", EnumExtensions.GetAttachBinderData(mLocalMateriayType));
                if (!LoginButtonClick.ToLogin())
                {
                    return;
                }
                int count = GetSelectedCount();
                if (count == 0)
                {
                    JwMessageBox.ShowWarning("ÇëÑ¡Ôñ×î¶àÈý¸ö±à¼­ÒîÏîÄ¿£¡");
                    return;
                }
                // Unlike restore, no refresh callback is passed here.
                DeleteManager.Delete(GetMenuIndex, count, mLocalMateriayType, BComponentLongLabel.Delete);
            }
            catch (Exception ex)
            { LogManager.Instance.Error("删除", ex); }
        }
        /// <summary>
        /// 新建
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_AddClick(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Localmaterials, 1003000, "ÐÂ½¨", EnumExtensions.GetAttachBinderData(mLocalMateriayType));
                if (!LoginButtonClick.ToLogin())
                {
                    return;
                }
                // ModuleCreate is handed over as the save step the add window calls.
                ComponentAutoAdd moduleCreatePltform = new ComponentAutoAdd(mLocalMateriayType, ModuleCreate);
                // The title is the material type's display text followed by 组件.
                string title = mLocalMateriayType.GetAttachBinderData() + "组件";
                // The grid is refreshed only when the dialog returns true.
                if (ShellWindow.PopupShowDialog(title, moduleCreatePltform, Window.GetWindow(this)))
                {
                    //刷新数据,添加项目后
                    AddDone();
                }
            }
            catch (Exception ex)
            {
                LogManager.Instance.Error("新建失败", ex);
            }
        }
        /// <summary>
        /// 添加数据
        /// </summary>
        /// <param name="arg1"></param>
        /// <param name="arg2"></param>
        /// <param name="arg3"></param>
        /// <param name="arg4"></param>
        bool ModuleCreate(long arg1, Dictionary<long, List<long>> arg2, Dictionary<string, object> arg3, int arg4)
        {
            // Saves one new component record. arg3's keys are matched by exact, case-sensitive
            // name against the editor table's columns, and unknown keys are logged and skipped.
            // arg4 then sets the bind level and bindings: 0 gives level 1 with arg1 stored
            // directly; 1 gives level 2 with arg2's keys as a JSON list; 2 gives level 3 with all
            // of arg2's non-null id lists merged into one JSON list. Any other arg4 adds neither
            // column.
            Dictionary<Data.V3.SqlColumn, object> dic = new Dictionary<Data.V3.SqlColumn, object>();
            var columns = ComponentLongLabelEditor.GetColumns().ToList();
            foreach (var item in arg3.Keys)
            {
                //获取表的列信息
                var column = columns.Find(a => a.Name.Equals(item));
                if (column is null)
                {
                    LogManager.Instance.Error("没有找到实体中的对应列:" + item + ";已跳过");
                    continue;
                }
                // Indexer assignment, so a repeated key keeps the last value.
                dic[(SqlColumn)column] = arg3[item];
            }
            switch (arg4)
            {
                // Dictionary.Add throws if arg3 already supplied ComponentLevel or
                // ComponentBindings, so arg3 must not contain those columns.
                case 0:
                    dic.Add(ComponentLongLabelEditor.ComponentLevel, 1);
                    dic.Add(ComponentLongLabelEditor.ComponentBindings, arg1);
                    break;
                // For arg2 keyed 10, 11 and 12 the bindings become a JSON list of those three
                // keys.
                case 1:
                    dic.Add(ComponentLongLabelEditor.ComponentLevel, 2);
                    dic.Add(ComponentLongLabelEditor.ComponentBindings, MyJson.SerializeObject(arg2.Keys.ToList()));
                    break;
                case 2:
                    {
                        dic.Add(ComponentLongLabelEditor.ComponentLevel, 3);
                        List<long> ids = new();
                        // For example values [1,2], null and [3] merge into ids 1, 2 and 3; null
                        // lists are skipped.
                        foreach (var item in arg2.Values)
                        {
                            if (item != null)
                                ids.AddRange(item);
                        }
                        dic.Add(ComponentLongLabelEditor.ComponentBindings, MyJson.SerializeObject(ids));
                    }
                    break;
            }
            // The record is written through BComponentLongLabel.AddNew under arg1, and its result
            // is returned.
            return BComponentLongLabel.AddNew(arg1, dic);
        }
        /// <summary>
        /// 导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Two tracking clicks are sent: this one before the login check and a second once
                // the selection is known to be non-empty.
                TrackingManager.ClickAsync(ETrackCode.Export, 1002000, "µ¼³ö", TrackingDefine.Content_Localmaterial);
                if (!LoginButtonClick.ToLogin())
                {
                    return;
                }
                int count = GetSelectedCount();
                if (count == 0)
                {
                    JwMessageBox.ShowWarning("ÇëÑ¡Ôñ×î¶àÈý¸ö±à¼­ÒîÏîÄ¿£¡");
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.Export, 1012000, "µ¼³ö", TrackingDefine.Content_Localmaterial);
                // The dialog starts in the last export folder, and the folder the user picks is
                // saved back for next time.
                string defaultPath = AppConfig.Method.GetExportPathEvent();
                string _FileName = string.Empty;
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.InitialDirectory = defaultPath; ;
                //设置文件名
                saveFileDialog.FileName = FileHelper.FileAttachNum_FileName(defaultPath, "本地素材", ".csv");
                // The suggested name comes from FileHelper with the base 本地素材 and a .csv
                // extension.
                saveFileDialog.DefaultExt = ".csv";
                saveFileDialog.Filter = "csv文件(*.csv)|*.csv";
                saveFileDialog.RestoreDirectory = true;
                // ShowDialog returns a nullable bool, so only an explicit false cancels.
                if (saveFileDialog.ShowDialog() == false)
                    return;
                FileInfo fileInfo = new FileInfo(saveFileDialog.FileName);
                AppConfig.Method.SetExportPathEvent(fileInfo.DirectoryName);
                _FileName = saveFileDialog.FileName;
                List<ExGridDataColumn> ColumnsList = new();
                var columns = JwDataGrid_Content.GetJwColumns();
                // With no grid columns it returns before any file is created.
                if (columns == null || columns.Count <= 0)
                {
                    return;
                }
                // Only visible columns are exported, minus EditorTag and LocalStatus, compared by
                // name without regard to case.
                foreach (var item in columns)
                {
                    if (item.Visibility == Visibility.Visible)
                    {
                        if (!item.Column.Name.ToLower().Equals(ComponentLongLabelEditor.EditorTag.Name.ToLower()) &&
                             !item.Column.Name.ToLower().Equals(ComponentLongLabelEditor.LocalStatus.Name.ToLower()))
                        {
                            ColumnsList.Add(item);
                        }
                    }
                }
                var _title = "本地素材";
                // The file is written inside SimpleOpearing with progress reporting; the header
                // row comes from GetTitleIgnoreReport and each selected row's cells from
                // GetIdeaContent.
                CommonManager.SimpleOpearing(_title, "下载中", _progress =>
                {
                    // _Count is the selection size taken before the dialog opened, while the rows
                    // written come from the selection at write time; the two counters below always
                    // move together.
                    int _Count = count;
                    int _TemperatureCount = 0;
                    _progress.ReportProgress(0, _Count);
                    int _TotalCount = 0;
                    // FileMode.Create replaces any existing file with that name.
                    using (FileStream _FileStream = new FileStream(_FileName, FileMode.Create))
                    {
                        // Encoding.Default depends on the runtime the program runs on.
                        using (StreamWriter _StreamWriter = new StreamWriter(_FileStream, System.Text.Encoding.Default))
                        {
                            using (var _CsvWriter = new CsvHelper.CsvWriter(_StreamWriter, CSVConfig.GetConfig("7")))
                            {
                                // ColumnsList is empty when every visible column is one of the two
                                // excluded ones; the file is then left empty and no completion is
                                // reported.
                                if (ColumnsList == null || ColumnsList.Count == 0)
                                {
                                    return;
                                }
                                foreach (var item in ColumnsList)
                                {
                                    _CsvWriter.WriteField(AccountExportHelper.GetTitleIgnoreReport(ELocalMateriayType.ComponentLongText, item));
                                }
                                //下一行
                                _CsvWriter.NextRecord();
                                // Rows come from the grid for the keys selected at this moment.
                                foreach (var item in JwDataGrid_Content.GetDataRow(JwDataGrid_Content.GetSelectedKeys().ToArray()))
                                {
                                    _TemperatureCount++;
                                    _TotalCount++;
                                    foreach (var column in ColumnsList)
                                    {
                                        // Cells are looked up by table column; a null cell is
                                        // written as an empty field.
                                        object ctx = item[column.Column];
                                        if (ctx == null)
                                        {
                                            _CsvWriter.WriteField(string.Empty);
                                        }
                                        else
                                        {
                                            var WriteField = AccountExportHelper.GetIdeaContent(column.Column.Column, ctx);
                                            _CsvWriter.WriteField(WriteField);
                                        }
                                    }
                                    // Progress is reported after each row's cells are written.
                                    _progress.ReportProgress(_TemperatureCount, _Count, _TotalCount);
                                    _CsvWriter.NextRecord();
                                }
                            }
                        }
                    }
                    //保存进度条
                    string subTitle = "导出成功";
                    // The second figure is the selected count minus rows written; 10 selected with
                    // 8 rows found reports 8 and 2.
                    _progress.CompleteProgress(_TotalCount, _Count - _TotalCount, _FileName, _title, subTitle);
                    TrackingManager.ClickAsync(ETrackCode.Export, 1012001, "导出成功", TrackingDefine.Content_Localmaterial);
                });
            }
            catch (Exception ex)
            { LogManager.Instance.Error("导出失败", ex); }
        }
        /// <summary>
        /// 刷新
        /// </summary>
        public override void RefreshData()
        {
            // Asks the grid to reload; passed as the refresh callback to paste, restore and
            // advanced search.
            JwDataGrid_Content.ToRefreshData();
        }
        #endregion

        #region 公开方法 
        void ReloadAutoEditData()
        {
            // Refreshes the grid first, then reloads the editor for the current selection so it
            // shows the new values; used as the callback after edits.
            AddDone();
            AutoEdit.LoadData(JwDataGrid_Content.GetSelectedKeysList());
        }

        #endregion

        #region 数据请求和处理
        /// <summary>
        /// 获取列表已选数据
        /// </summary>
        /// <returns></returns>
        SearchIndex[] GetSearchIndex(ExGridDataCondition condition)
        {
            try
            {
                // Keeps the condition so each account index below uses its Where.
                mConditionPrev = condition;
                var indexs = new List<SearchIndex>();
                // One SearchIndex per account picked in the tree, each pointing at that account's
                // database and sharing the same Where; an empty tree selection yields an empty
                // array.
                foreach (var item in SelectTreeItems)
                {
                    SearchIndex index = new SearchIndex();
                    index.Index = DBKeyHelper.GetDBIndex(item.accId);
                    if (mConditionPrev != null && mConditionPrev.Where != null)
                    {
                        index.Where = mConditionPrev.Where;
                    }
                    indexs.Add(index);
                    // ReportStatis is called for each account database the search touches.
                    DBKeyHelper.ReportStatis(ComponentReportStatis, index.Index);
                }
                //排序
                SearchCache.Sort = condition.Sort;
                // The grid's sort is copied onto the SearchCache before the indexes are returned.
                return indexs.ToArray();
            }
            catch (Exception ex)
            {
                LogManager.Instance.Error("获取列表失败", ex);
            }
            // Any exception, including a null condition reaching condition.Sort, returns null.
            return null;
        }
        /// <summary>
        /// 请求列表数据
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        IJwDataGridItem[] LoadData(ExGridDataCondition condition)
        {
            // LoadData is the grid's row source: it builds the per-database indexes, then has the
            // SearchCache return ComponentLongTextItem rows for them.
            IJwDataGridItem[] items = SearchCache.GetIndexs<ComponentLongTextItem>(GetSearchIndex(condition));
            return items;
        }
        /// <summary>
        /// 获取筛选后的已选数据
        /// </summary>
        /// <returns></returns>
        List<SelectedIndex<long>> GetIndexs()
        {
            // Wraps the selection, grouped by database, into SelectedIndex entries, each created
            // with 8 as its first argument, the database id and that database's row ids; on error
            // the list returned is empty or partly filled.
            List<SelectedIndex<long>> list = new List<SelectedIndex<long>>();
            try
            {
                var keydic = Convert(JwDataGrid_Content.GetSelectedKeys());

                foreach (var item in keydic)
                {
                    list.Add(new SelectedIndex<long>(8, item.Key, item.Value));
                }
            }
            catch (Exception ex)
            {
                LogManager.Instance.Error("获取选中数据", ex);
            }
            return list;
        }
        void JwDataGrid_Content_SelectedKeysChanged(List<string> aKeyList)
        {
            try
            {
                // The editor reloads on every selection change.
                AutoEdit.LoadData(aKeyList);
            }
            catch (Exception ex)
            {
                LogManager.Instance.Error("加载编辑器失败", ex);
            }
        }
        #endregion

        #region 扩展方法
        /// <summary>
        /// 已选数量
        /// </summary>
        /// <returns></returns>
        int GetSelectedCount()
        {
            // Used both as a value and, passed as a delegate, by the edit managers to read the
            // count at call time.
            return JwDataGrid_Content.SelectedCount;
        }
        /// <summary>
        /// 获取选中单条
        /// </summary>
        /// <returns></returns>
        ComponentLongTextItem GetSelectedSingle()
        {
            // Returns null unless exactly one row is selected.
            var aKeys = JwDataGrid_Content.GetSelectedKeys();
            if (aKeys == null || aKeys.Count != 1)
            {
                return null;
            }
            // The key is cast through object with as, so a key that is not a ComponentLongTextItem
            // gives null.
            return (object)aKeys[0] as ComponentLongTextItem;
        }
        /// <summary>
        /// 获取选中多条
        /// </summary>
        /// <returns></returns>
        List<ComponentLongTextItem> GetSelectedList()
        {
            var aKeys = JwDataGrid_Content.GetSelectedKeys();
            List<ComponentLongTextItem> items = new List<ComponentLongTextItem>();
            // An empty or null selection returns null, not an empty list.
            if (aKeys == null || aKeys.Count == 0)
            {
                return null;
            }
            foreach (var item in aKeys)
            {
                items.Add((object)item as ComponentLongTextItem);
            }
            return items;
        }
        /// <summary>
        /// 获取选中的条目
        /// </summary>
        /// <returns></returns>
        List<SearchKey> GetSelectedKeys()
        {
            // Passed as a delegate to CopyManager so it reads the selection when it runs.
            return JwDataGrid_Content.GetSelectedKeys();
        }
        /// <summary>
        /// 获取已选 编辑索引
        /// </summary>
        /// <returns></returns>
        Dictionary<long, List<long>> GetMenuIndex()
        {
            // Passed as a delegate to the dialogs and managers, so the selection is read each time
            // they call it rather than when they open; the read goes through InvokeHelper.Invoke.
            List<SearchKey> _Keys = new();
            InvokeHelper.Invoke(() => _Keys = JwDataGrid_Content.GetSelectedKeys());
            return Convert(_Keys);
        }
        Dictionary<long, List<long>> Convert(List<SearchKey> aKeys)
        {
            // Groups keys by database id while keeping selection order and duplicates; keys (db 5,
            // 101), (db 5, 102), (db 7, 9) become 5 mapped to 101 and 102, and 7 mapped to 9.
            Dictionary<long, List<long>> vDic = new Dictionary<long, List<long>>();
            for (int i = 0; i < aKeys.Count; i++)
            {
                if (!vDic.ContainsKey(aKeys[i].DBIndex.ID))
                {
                    vDic[aKeys[i].DBIndex.ID] = new List<long>();
                }
                // Only the first key part is used, and it must hold a boxed long; any other type
                // fails the unboxing cast with InvalidCastException.
                vDic[aKeys[i].DBIndex.ID].Add((long)aKeys[i].Key[0]);
            }
            return vDic;
        }
        internal void resetColumn()
        {
            try
            {
                // Rebuilds the columns and EnumColumns from the current config, resets the grid
                // with them, then reloads the data.
                var columns = GetColumns(out var widthStart);
                JwDataGrid_Content.ResetColumn(SearchCache, columns, widthStart);
                RefreshData();
            }
            catch (Exception ex)
            {
                LogManager.Instance.Error("重置失败:", ex);
            }
        }
        /// <summary>
        /// 添加数据完成
        /// </summary>
        void AddDone()
        {
            // Used after adding and by ReloadAutoEditData; it calls FreshChontrol, whereas
            // RefreshData calls ToRefreshData.
            JwDataGrid_Content.FreshChontrol();//刷新数据
        }
        #region 跟踪
        /// <summary>
        /// 搜索筛选跟踪
        /// </summary>
        /// <param name="aSearch"></param>
        void JwDataGrid_Content_TrackingTextSearchEvent(object aSearch)
        {
            // Only records that a text search happened; the search value is not read.
            TrackingManager.ClickAsync(ETrackCode.Localmaterials, 2001001, "²é¿´", TrackingDefine.Content_Localmaterial);
        }
        /// <summary>
        /// 搜索筛选跟踪
        /// </summary>
        /// <param name="aSearch"></param>
        void JwDataGrid_Content_TrackingSortChangedEvent(object aSearch)
        {
            // The column name goes into the tracking text only when the argument is a
            // JwDataGridColumnSort; otherwise it is empty.
            string aKey = string.Empty;
            if (aSearch is JwDataGridColumnSort sort)
            {
                aKey = sort.ColumnSortName;
            }
            TrackingManager.ClickAsync(ETrackCode.Localmaterials, 2003001, "²é¿´" + aKey + "ÅÅÐò", TrackingDefine.Content_Localmaterial);
        }
        /// <summary>
        /// 筛选跟踪
        /// </summary>
        /// <param name="aObj"></param>
        void JwDataGrid_Content_TrackingFilterEvent(object aObj)
        {
            // Filter events with any other argument type are not tracked.
            if (aObj is ExGridDataColumn column)
            {
                TrackingManager.ClickAsync(ETrackCode.Localmaterials, 2002001, "ɸÑ¡" + column.ColumnName + "ÅÅÐò", TrackingDefine.Content_Localmaterial);
            }
        }
        #endregion
        #endregion
        #region 高级筛选
        /// <summary>
        /// 后台加载筛选模板
        /// </summary>
        void IniAdvSearch()
        {
            // Reads this user's templates for AdvSearchKey on a worker thread and sets them on the
            // combo box through BeginInvoke; it runs at startup, after a delete and after each
            // apply.
            ThreadPoolHelper.Work(() =>
            {
                var templates = AdvSearchManager.GetSearchTemplates(AdvSearchKey, DataCache.UserId, DataBase);
                InvokeHelper.BeginInvoke(() => JwComboBoxSearch_AdvSearch.ItemsSource = templates, this, true, System.Windows.Threading.DispatcherPriority.Normal);
            }, "");
        }
        /// <summary>
        /// 单击筛选条件，执行按条件筛选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void JwComboBoxSearch_AdvSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e)
        {
            // A template is applied only when the sender is a Border whose Tag holds the template.
            MAdvSearchTemplateItem templateItem = null;

            if (sender is Border border)
            {
                templateItem = border.Tag as MAdvSearchTemplateItem;
            }
            if (templateItem == null)
            {
                return;
            }
            // This call can rewrite the template's time conditions in place; see
            // GetAdvSearchWhere.
            var where = GetAdvSearchWhere(templateItem.Conditions);

            // A template whose conditions produce nothing leaves the current filter unchanged;
            // unlike ApplyAdvSearch, no refresh is called here.
            if (where.WhereCount <= 0)
            {
                return;
            }
            //给列表设置筛选条件
            JwDataGrid_Content.SetFilterCustomWhere(AdvSearchKey, templateItem.TemplateName, where);
        }
        /// <summary>
        /// 获取高级筛选条件
        /// </summary>
        /// <param name="conditions"></param>
        /// <returns></returns>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            // ANDs together the expression AdvSearchManager.FilterValue builds for each condition,
            // dropping any that produce nothing; null or empty conditions give an empty builder.
            WhereBuilder whereExp = new WhereBuilder();
            if (conditions == null || conditions.Count <= 0)
            {
                return whereExp;
            }
            //获取高级搜索条件
            foreach (var item in conditions)
            {
                var name = item.Column.Name.ToString().ToLower();
                //特殊处理起始时间 结束时间 不为空
                //开始时间 不为空
                if (item.Column.Type == DataType.Time)
                {
                    // A time column set to "start time not null" or "end time not null" is changed
                    // in place to StartTimeIge or EndTimeIle with one empty text and value, which
                    // alters the caller's template. Later calls then go through the general block,
                    // which builds and adds the expression the same way.
                    if (item.Filter.FilterSign == EFilterSign.StartTimeNotNull || item.Filter.FilterSign == EFilterSign.EndTimeNotNull)
                    {
                        if (item.Filter.FilterSign == EFilterSign.StartTimeNotNull)
                        {
                            item.Filter.FilterSign = EFilterSign.StartTimeIge;
                            item.Filter.TextList = new List<string>() { "" };
                            item.Filter.ValueList = new List<object>() { "" };
                        }
                        if (item.Filter.FilterSign == EFilterSign.EndTimeNotNull)
                        {
                            item.Filter.FilterSign = EFilterSign.EndTimeIle;
                            item.Filter.TextList = new List<string>() { "" };
                            item.Filter.ValueList = new List<object>() { "" };
                        }
                        var exp = AdvSearchManager.FilterValue(item.Column, item.Filter);
                        if (exp.WhereCount <= 0)
                        {
                            continue;
                        }
                        whereExp.And(exp);
                        // continue keeps the general block from adding the same condition a second
                        // time.
                        continue;
                    }
                }
                //如果为空则不筛选
                {
                    // Reached by non-time columns and by time columns with any other filter sign.
                    var exp = AdvSearchManager.FilterValue(item.Column, item.Filter);
                    if (exp.WhereCount > 0)
                    {
                        whereExp.And(exp);
                    }
                }
            }
            return whereExp;
        }
        /// <summary>
        /// 编辑模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwComboBoxSearch_AdvSearch_ButtonEditClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only a Button whose Tag holds a template opens the editor; anything else returns
                // silently.
                Button button = sender as Button;
                MAdvSearchTemplateItem templateItem;
                if (button != null)
                {
                    templateItem = button.Tag as MAdvSearchTemplateItem;
                    if (templateItem == null)
                    {
                        return;
                    }
                }
                else
                {
                    return;
                }

                ModuleAdvSearch module = new ModuleAdvSearch();
                // The dialog gets the shared EnumColumns as its choosable columns and
                // ApplyAdvSearch as the callback when it finishes.
                module.IniAdvSearch(AdvSearchKey, EnumColumns, ApplyAdvSearch, templateItem);
                ShellWindow.PopupShowDialog(Consts.WindowsConst.AdvSearch, module, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogManager.Instance.Error(AdvSearchKey + "模板编辑:", ex);
            }
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwComboBoxSearch_AdvSearch_ButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            try
            {
                Button button = sender as Button;
                MAdvSearchTemplateItem templateItem;
                if (button != null)
                {
                    templateItem = button.Tag as MAdvSearchTemplateItem;
                    if (templateItem == null)
                    {
                        return;
                    }
                }
                else
                {
                    return;
                }
                // Nothing is removed unless the user confirms.
                if (JwMessageBox.Show("是否删除模板" + templateItem.TemplateName + " ?", "", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    // Templates are reloaded from the store, not taken from the combo box, and the
                    // one to remove is found by UUID.
                    var templates = AdvSearchManager.GetSearchTemplates(AdvSearchKey, DataCache.UserId, DataBase);
                    MAdvSearchTemplateItem item = null;
                    foreach (var tempitem in templates)
                    {
                        if (templateItem.UUID == tempitem.UUID)
                        {
                            item = tempitem;
                            break;
                        }
                    }
                    if (item != null)
                    {
                        templates.Remove(item);
                    }
                    // The list is saved even when no UUID matched, so the store then keeps its
                    // contents; the combo box is reloaded afterwards.
                    AdvSearchManager.SaveTemplates(AdvSearchKey, DataCache.UserId, templates);
                    IniAdvSearch();
                }
            }
            catch (Exception ex)
            {
                LogManager.Instance.Error(AdvSearchKey + "模板删除:", ex);
            }
        }
        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwComboBoxSearch_AdvSearch_ButtonAddClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // Same dialog as editing, but with no template, so a new one is created.
                ModuleAdvSearch module = new ModuleAdvSearch();
                module.IniAdvSearch(AdvSearchKey, EnumColumns, ApplyAdvSearch, null);
                ShellWindow.PopupShowDialog(Consts.WindowsConst.AdvSearch, module, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogManager.Instance.Error(AdvSearchKey + "模板添加:", ex);
            }
        }
        /// <summary>
        /// 应用高级筛选
        /// </summary>
        /// <param name="templateItem"></param>
        void ApplyAdvSearch(MAdvSearchTemplateItem templateItem)
        {
            // Reloads the combo box first so a newly saved or edited template shows up even when
            // no template is handed back.
            IniAdvSearch();
            if (templateItem == null)
            {
                return;
            }
            // Unlike clicking a template, the filter is set even if the expression is empty, and
            // the grid is then refreshed.
            var where = GetAdvSearchWhere(templateItem.Conditions);
            //给列表设置筛选条件
            JwDataGrid_Content.SetFilterCustomWhere(AdvSearchKey, templateItem.TemplateName, where);
            //刷新数据
            RefreshData();
        }
        #endregion
        #region 消息发送
        internal void NoticeProjectUpdate(KeyValueItem a)
        {
            try
            {
                // The plan id comes from the item's Tag; only a positive id attaches a filter.
                long id = MyConvert.ToLong(a.Tag,0) ;

                if (id > 0)
                {
                    string name = a.Key;
                    WhereBuilder where = new WhereBuilder();
                    where.And(PlanList.PlanId == id);
                    // Attaches a filter on PlanList.PlanId under the key
                    // ComponentLongTextAdvSearchProjectUpdate, shown with the item's Key as its
                    // name.
                    JwDataGrid_Content.SetFilterAttach(AdvSearchKey + "ProjectUpdate", "ProjectUpdateKey", name, where);
                }
            }
            catch (Exception ex)
            {
                LogManager.Instance.Error("消息链接失败:", ex);
            }
        }
        void AutoEdit_SetEditValue(string a)
        {
            try
            {
                // Fills the editor from one row. a must be "database id_component id", such as
                // "12_3456" for database 12 and component 3456. The row is read with every editor
                // column plus LocalStatus and ComponentBindings, and a value is pushed for each
                // editor column in UpdataColumns order.
                if (UpdataColumns == null)
                {
                    CreateUpdataColumns();
                }
                var columns = UpdataColumns.Values.ToList();
                // Added so the error text and the binding count can be read even when neither
                // column is an editor field.
                columns.Add(ComponentLongLabelEditor.LocalStatus);
                columns.Add(ComponentLongLabelEditor.ComponentBindings);
                var sql = ComponentLongLabelEditor.Select(columns.ToArray());
                //添加条件
                var strs = a.Split('_');
                // A key without exactly one underscore returns without clearing the editor, unlike
                // the row-count check below.
                if (strs == null || strs.Length != 2)
                {
                    return;
                }
                var dbid = MyConvert.ToLong(strs[0]);
                var key = MyConvert.ToLong(strs[1]);
                sql.WhereBuilder = (ComponentLongLabelEditor.ComponentID == key);
                //执行查询
                var reader = sql.ExecuteDataReader(DBKeyHelper.GetDBIndex(dbid));
                // Zero rows, or more than one for that component id, clear the editor.
                int count = reader.Read().Count();
                if (count != 1)
                {
                    AutoEdit.SetClear();
                    return;
                }
                //获取唯一行
                var item = reader.Read().First();
                List<string> valueList = new(); ;
                //遍历显示
                foreach (var it in UpdataColumns.Values)
                {
                    //特殊处理
                    if (it.Column.Name.Equals(ComponentLongLabelEditor.Status.Name))
                    {
                        // Status shows 本地 when the database value is null, otherwise the display
                        // text of the matching EComponentStatus.
                        var text = item[it.Column];
                        valueList.Add(text.Value == null ? "本地" : (((EComponentStatus)MyConvert.ToInt(text)).GetAttachBinderData()));
                        continue;
                    }
                    else if (it.Column.Name.Equals(ComponentLongLabelEditor.ComponentLevel.Name))
                    {
                        // The unboxing cast needs an int value; anything else throws and is logged
                        // by the catch.
                        int level = (int)item[it.Column];
                        if (level == 0)
                        {
                            valueList.Add("账户");
                            continue;
                        }
                        else if (level == 1)
                        {
                            valueList.Add(EComponentBindLevel.Account.GetAttachBinderData());
                            continue;
                        }
                        else
                        {
                            // Levels above 1 read the bindings as a JSON list of ids, matching the
                            // lists ModuleCreate writes for levels 2 and 3; for example "[4,5,6]"
                            // at level 2 shows 3个 followed by that level's display text. Level 1
                            // stores a single id in ModuleCreate, which is why it is shown without
                            // reading the bindings.
                            var ids = MyJson.Deserialize<List<long>>((string)item[ComponentLongLabelEditor.ComponentBindings], new List<long>());
                            if (ids.Count == 0)
                            {
                                valueList.Add("没有可用绑定");
                            }
                            else
                            {
                                valueList.Add($"{ids.Count}个{((EComponentBindLevel)level).GetAttachBinderData()}");
                            }
                            continue;
                        }


                    }
                    // Other columns are cast straight to string, so a non-string value throws and
                    // the editor is left unfilled.
                    valueList.Add((string)item[it.Column]);

                }
                // Values are in UpdataColumns order, which must match the order of AutoEdit's
                // controls.
                AutoEdit.SetFillValue(valueList);
                AutoEdit.SetError(0, (string)item[ComponentLongLabelEditor.LocalStatus]);
            }
            catch (Exception ex)
            {
                LogManager.Instance.Error("加载失败:", ex);
            }
        }
        void AutoEdit_DicValueChanged(string a, Dictionary<long, string> b)
        {
            try
            {
                // Does nothing until UpdataColumns exists, or when there is no field name or no
                // per-row values.
                if (UpdataColumns == null || b==null||b.Count==0||string.IsNullOrEmpty(a))
                {
                    return;
                }
                // The control name becomes a column key; names not in UpdataColumns are logged and
                // skipped.
                var name = ControlHelper.GetName(a);
                if (!UpdataColumns.TryGetValue(name, out var column))
                {
                    LogManager.Instance.Error("该控件未被识别:" + name + ";已跳过");
                    return;
                }
                //调用编辑方法
                CommandManager.EditManager.EditBatchMethod(column.Column, b, GetSelectedCount, GetIndexs, ReloadAutoEditData, BComponentLongLabel.UpdataEditor);
            }
            catch (Exception ex)
            {
                LogManager.Instance.Error("编辑失败,按钮回调:", ex);
            }
        }
        void AutoEdit_ChangedEvent(string a, JwReturnData b)
        {
            try
            {
                // Builds the column map on first use, since an edit can arrive before any row has
                // been shown.
                if (UpdataColumns == null)
                {
                    CreateUpdataColumns();
                }
                // Events without a real change are ignored.
                if (!b.IsChanged)
                {
                    return;
                }
                // An empty value is applied only when at most one row is selected, so a field
                // cannot be blanked across several rows at once.
                if (string.IsNullOrEmpty(b.Value) && GetSelectedCount() > 1)
                {
                    return;
                }
                // The column is found the same way as in DicValueChanged, and the edit is then
                // passed to EditorMethod with the count and index delegates.
                var name = ControlHelper.GetName(a);
                if (!UpdataColumns.TryGetValue(name, out var column))
                {
                    LogManager.Instance.Error("该控件未被识别:" + name + ";已跳过");
                    return;
                }
                //调用编辑方法
                CommandManager.EditManager.EditorMethod(column.Column, b.Value, GetSelectedCount, GetIndexs, ReloadAutoEditData, BComponentLongLabel.UpdataEditor);
            }
            catch (Exception ex)
            {
                LogManager.Instance.Error("编辑失败:", ex);
            }
        }
        void CreateUpdataColumns()
        {
            try
            {
                // Pairs each AutoEdit control key with the editor table column of exactly the same
                // name; keys without a column are left out.
                var names = AutoEdit.GetControlKeys();
                // Assigned before filling, so if filling throws the map stays partly built and
                // non-null, and is not rebuilt later.
                this.UpdataColumns = new();
                var cols = ComponentLongLabelEditor.GetColumns().ToList(); ;
                foreach (var item in names)
                {
                    var column = cols.Find(a => a.Name.Equals(item));
                    if (column is not null)
                    {
                        this.UpdataColumns[item] = (SqlColumn)column;
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.Instance.Error("初始化编辑器失败:", ex);
            }
        }
        #endregion
    }
}
