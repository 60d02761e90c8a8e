using ThreadPoolHelper = Prilarix.LanmeNia.ThreadPoolHelper;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Markup;
using CsvHelper;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3.Huichuan;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Client.Controls.CommandManager;
using Prilarix.HuiChuan.Client.ImportExport.Export;
using Prilarix.HuiChuan.Client.Controls.Edit;
using Prilarix.ExControl;
using QuaveNor.Feed.Lanmenia;
using Prilarix.Data.V3;
using QuaveNor.Ellanix;
using Prilarix.Data.V3.Ellanix;
using Prilarix.HuiChuan.Client.Controls.Modules;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// Idea_VerPicControl.xaml 的交互逻辑
    /// </summary>
    public partial class Idea_VerPicControl : MainControlContent
    {
        /// <summary>
        /// Key for this view's saved advanced-search templates and part of the background work key
        /// in InitDataGrid. BVerPic_GetIdeaStyle also returns it as the style string for the add
        /// dialog.
        /// </summary>
        private string viewID = AppConfig.Tag.TagIdea_VerPic;
        /// <summary>
        /// Created in the constructor and given to the grid by InitDataGrid and ResetColumn.
        /// LoadData reads rows through it, and GetSearchIndex overwrites its Sort on every query.
        /// </summary>
        private SearchCache cache;
        /// <summary>
        /// Holds the condition passed to the most recent GetSearchIndex call. Its Where is copied
        /// into each SearchIndex so per-tree-item terms are added to a copy, not to the grid's
        /// condition.
        /// </summary>
        ExGridDataCondition lastExGridDataCondition;
        /// <summary>
        /// Rows collected from the first add dialog in Button_Add_Click, shown in the
        /// IdeaAddControl grid and returned by GetAddIdeaDatas. MakeModel clears it, so each add
        /// starts with no rows from the previous one.
        /// </summary>
        private ItemCollection<IdeaGridItem> gridIdeaItem = new ItemCollection<IdeaGridItem>();
        /// <summary>
        /// Column-config groups whose configured columns GetColumns places after the three fixed
        /// status columns. The first group, 垂直图, is also the group under which
        /// JwDataGrid_Idea_ColumnHeaderChanged reports column changes.
        /// </summary>
        private static readonly List<ColumnConfigEnum> TemplateType = new List<ColumnConfigEnum>() { ColumnConfigEnum.垂直图, ColumnConfigEnum.基础数据, ColumnConfigEnum.转化数据, ColumnConfigEnum.应用下载数据, ColumnConfigEnum.互动数据, ColumnConfigEnum.视频数据, ColumnConfigEnum.表单数据, ColumnConfigEnum.其他数据 };
        /// <summary>
        /// Static, so every instance of this control shares one list. GetColumns replaces it with
        /// the search types of the configured columns, and ReadDisplayColumnSqlColumn replaces it
        /// with those of every display column. The add and edit template handlers pass whichever
        /// list is current to ModuleAdvSearch.
        /// </summary>
        private static List<MSearchColumnType> columnSqlType = new List<MSearchColumnType>();


        /// <summary>
        /// Passed to the ModuleIdeaContentNew dialog built by MakeModel.
        /// </summary>
        public EObjectiveType mObjectiveType { get; set; } = EObjectiveType.UnifiedPlan;
        /// <summary>
        /// One command per hotkey: 1 add, 2 copy, 3 delete, 4 paste, 5 cut, 6 undo-delete, 7
        /// restore, 8 select all. SetEvent attaches each one to its CommandBinding and KeyBinding
        /// only when HotkeyManager returns a hotkey for it.
        /// </summary>
        RoutedCommand _myCommand1 = new RoutedCommand();
        RoutedCommand _myCommand2 = new RoutedCommand();
        RoutedCommand _myCommand3 = new RoutedCommand();
        RoutedCommand _myCommand4 = new RoutedCommand();
        RoutedCommand _myCommand5 = new RoutedCommand();
        RoutedCommand _myCommand6 = new RoutedCommand();
        RoutedCommand _myCommand7 = new RoutedCommand();
        RoutedCommand _myCommand8 = new RoutedCommand();

        public Idea_VerPicControl()
        {
            // Must run before InitDataGrid, because CreateExColumn reads cell templates from
            // this.Resources, which the XAML defines.
            InitializeComponent();
            // Starts empty, so GetSearchIndex yields no indexes and the grid shows no rows until
            // left-tree selections are assigned.
            SelectTreeItems = new List<MLeftTreeFilter>();
            // CreateCommand runs here, before any column exists, and selects every
            // BVerPic.DisplayColumn column. The cache is keyed on the editor's IdeaId and the
            // account's AccountId.
            cache = new SearchCache(CreateCommand(), Prilarix.Data.V3.HuiChuan.IdeaVerPicEditor.IdeaId, Prilarix.Data.V3.HuiChuan.Account.AccountId);
            InitDataGrid();
            SetEvent();
        }

        /// <summary>
        /// Wires the toolbar buttons, the grid's load and tracking callbacks, the advanced-search
        /// combo box, the hotkeys and the IdeaEdit panel, in that order. It also starts the
        /// background template load.
        /// </summary>
        private void SetEvent()
        {
            Button_Add.Click += Button_Add_Click;
            Button_Export.Click += Button_Export_Click;
            Button_Delete.Click += Button_Delete_Click;
            Button_DeleteBack.Click += Button_DeleteBack_Click;
            Button_Restore.Click += Button_Restore_Click;
            Button_Copy.Click += Button_Copy_Click;
            Button_Paste.Click += Button_Paste_Click;
            JwButtonBoxItem_Upload.Click += Button_Upload_Click;
            Button_Cut.Click += Button_Cut_Click;


            //数据表格事件
            JwDataGrid_Idea.GetSearchIndex = GetSearchIndex;
            // The grid calls LoadData to get rows for a condition, and LoadData calls
            // GetSearchIndex to turn that condition into per-database queries.
            JwDataGrid_Idea.LoadData = LoadData;
            JwDataGrid_Idea.SearchWatermark = "清输入IdeaID以快速筛选";
            // Unique key for the grid's text search, made from the view tag followed by the
            // integer value of ETemplateType.Idea_VerPic.
            JwDataGrid_Idea.SearchUnique = AppConfig.Tag.TagIdea_VerPic + (int)ETemplateType.Idea_VerPic;
            JwDataGrid_Idea.SelectedKeysChanged += DataGrid_Idea_SelectedKeysChanged;
            JwDataGrid_Idea.SelectedCountChanged += DataGrid_Idea_SelectedCountChanged;
            JwDataGrid_Idea.TrackingFilterEvent += JwDataGrid_Idea_TrackingFilterEvent;
            JwDataGrid_Idea.TrackingSortChangedEvent += JwDataGrid_Idea_TrackingSortChangedEvent;
            JwDataGrid_Idea.TrackingTextSearchEvent += JwDataGrid_Idea_TrackingTextSearchEvent;
            Button_ExportSmart.Click += Button_ExportSmart_Click;
            JwDataGrid_Idea.ColumnHeaderChanged += JwDataGrid_Idea_ColumnHeaderChanged;

            //过滤器事件
            JwComboBoxSearch_AdvSearch.SelectedValuePath = "TemplateName";
            JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";
            // Clicking a template row applies it as a filter, and the add, delete and edit buttons
            // open or change saved templates. The handlers find the template through the sender's
            // Tag.
            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += JwComboBoxSearch_AdvSearch_ItemBorderMouseDown;
            JwComboBoxSearch_AdvSearch.ButtonAddClick += JwComboBoxSearch_AdvSearch_ButtonAddClick;
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick += JwComboBoxSearch_AdvSearch_ButtonDeleteClick;
            JwComboBoxSearch_AdvSearch.ButtonEditClick += JwComboBoxSearch_AdvSearch_ButtonEditClick;

            // Fills the combo box on a pool thread, so it may still be empty when the constructor
            // returns.
            IniAdvSearch();

            //快捷键绑定
            HotkeyModel hm = null;
            // Each block below follows the same pattern. If HotkeyManager returns no hotkey for an
            // action, its CommandBinding and KeyBinding stay unbound and that shortcut does
            // nothing.
            hm = HotkeyManager.GetHotkey(AppConfig.Hotkey.CreateIdea);
            if (hm != null)
            {
                this.CommandBinding_Add.Command = this._myCommand1;
                this.CommandBinding_Add.Executed += _myCommand1_Executed;
                this.KeyBinding_Add.Key = hm.Key;
                this.KeyBinding_Add.Modifiers = hm.Modifier;
                this.KeyBinding_Add.Command = this.CommandBinding_Add.Command;
            }
            hm = HotkeyManager.GetHotkey(AppConfig.Hotkey.Copy);
            if (hm != null)
            {
                this.CommandBinding_Copy.Command = this._myCommand2;
                this.CommandBinding_Copy.Executed += _myCommand2_Executed;
                this.KeyBinding_Copy.Key = hm.Key;
                this.KeyBinding_Copy.Modifiers = hm.Modifier;
                this.KeyBinding_Copy.Command = this.CommandBinding_Copy.Command;
            }
            hm = HotkeyManager.GetHotkey(AppConfig.Hotkey.Delete);
            if (hm != null)
            {
                this.CommandBinding_Delete.Command = this._myCommand3;
                this.CommandBinding_Delete.Executed += _myCommand3_Executed;
                this.KeyBinding_Delete.Key = hm.Key;
                this.KeyBinding_Delete.Modifiers = hm.Modifier;
                this.KeyBinding_Delete.Command = this.CommandBinding_Delete.Command;
            }
            hm = HotkeyManager.GetHotkey(AppConfig.Hotkey.Paste);
            if (hm != null)
            {
                this.CommandBinding_Paste.Command = this._myCommand4;
                this.CommandBinding_Paste.Executed += _myCommand4_Executed;
                this.KeyBinding_Paste.Key = hm.Key;
                this.KeyBinding_Paste.Modifiers = hm.Modifier;
                this.KeyBinding_Paste.Command = this.CommandBinding_Paste.Command;
            }
            hm = HotkeyManager.GetHotkey(AppConfig.Hotkey.Restore);
            if (hm != null)
            {
                this.CommandBinding_Restore.Command = this._myCommand7;
                this.CommandBinding_Restore.Executed += _myCommand7_Executed;
                this.KeyBinding_Restore.Key = hm.Key;
                this.KeyBinding_Restore.Modifiers = hm.Modifier;
                this.KeyBinding_Restore.Command = this.CommandBinding_Restore.Command;
            }
            hm = HotkeyManager.GetHotkey(AppConfig.Hotkey.DeleteBack);
            if (hm != null)
            {
                this.CommandBinding_DeleteBack.Command = this._myCommand6;
                this.CommandBinding_DeleteBack.Executed += _myCommand6_Executed;
                this.KeyBinding_DeleteBack.Key = hm.Key;
                this.KeyBinding_DeleteBack.Modifiers = hm.Modifier;
                this.KeyBinding_DeleteBack.Command = this.CommandBinding_DeleteBack.Command;
            }
            hm = HotkeyManager.GetHotkey(AppConfig.Hotkey.Cut);
            if (hm != null)
            {

                this.CommandBinding_Cut.Command = this._myCommand5;
                this.CommandBinding_Cut.Executed += _myCommand5_Executed;
                this.KeyBinding_Cut.Key = hm.Key;
                this.KeyBinding_Cut.Modifiers = hm.Modifier;
                this.KeyBinding_Cut.Command = this.CommandBinding_Cut.Command;
            }
            hm = HotkeyManager.GetHotkey(AppConfig.Hotkey.SelectAll);
            if (hm != null)
            {
                this.CommandBinding_SelectAll.Command = this._myCommand8;
                this.CommandBinding_SelectAll.Executed += _myCommand8_Executed;
                this.KeyBinding_SelectAll.Key = hm.Key;
                this.KeyBinding_SelectAll.Modifiers = hm.Modifier;
                this.KeyBinding_SelectAll.Command = this.CommandBinding_SelectAll.Command;
            }

            // The panel pulls the selection through GetSelectedKey and GetSelectedCount, always
            // reports the VerPic style, and calls Reload after an edit so the grid and the panel
            // show the new values. It saves changes through the two BVerPic editor methods.
            IdeaEdit.GetSelectedKey += GetSelectedKey;
            IdeaEdit.GetSelectedCount += GetSelectedCount;
            IdeaEdit.GetIdeaStyle += () => { return (int)EIdeaStyle.VerPic; };
            IdeaEdit.RefreshGrid += Reload;
            // The first method handles edits limited to this editor's table, and the second
            // handles edits shared with the common editor tag column.
            IdeaEdit.mEditMethod += BVerPic.UpdataEditor;
            IdeaEdit.mPubEditMethod += BVerPic.UpdataPubEditor;
            IdeaEdit.SetTable(Prilarix.Data.V3.HuiChuan.IdeaVerPicEditor);
        }

        /// <summary>
        /// Each hotkey handler calls the matching click handler with a null sender and null
        /// arguments. None of those handlers reads either parameter, so this works, and exceptions
        /// are logged here instead of reaching the command system.
        /// </summary>
        private void _myCommand1_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Add_Click(null, null);
            }
            catch (Exception ex)
            {
                AppLog.Error(ex);
            }
        }

        private void _myCommand2_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Copy_Click(null, null);
            }
            catch (Exception ex)
            {
                AppLog.Error(ex);
            }
        }

        private void _myCommand6_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_DeleteBack_Click(null, null);
            }
            catch (Exception ex)
            {
                AppLog.Error(ex);
            }
        }
        private void _myCommand7_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Restore_Click(null, null);
            }
            catch (Exception ex)
            {
                AppLog.Error(ex);
            }
        }

        private void _myCommand8_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // Select-all has no button, so this handler calls the grid directly.
                JwDataGrid_Idea.SelectAll();
            }
            catch (Exception ex)
            {
                AppLog.Error(ex);
            }
        }

        private void _myCommand5_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Cut_Click(null, null);
            }
            catch (Exception ex)
            {
                AppLog.Error(ex);
            }
        }

        private void _myCommand3_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Delete_Click(null, null);
            }
            catch (Exception ex)
            {
                AppLog.Error(ex);
            }
        }

        private void _myCommand4_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Paste_Click(null, null);
            }
            catch (Exception ex)
            {
                AppLog.Error(ex);
            }
        }

        #region 实现

        /// <summary>
        /// Builds the columns, sets IdeaId ascending as the starting sort, and freezes the first
        /// fixedCount columns. It then rebuilds columnSqlType in the background so advanced search
        /// covers every display column, not only the configured ones.
        /// </summary>
        private void InitDataGrid()
        {
            try
            {
                List<ExGridDataColumn> list = GetColumns(out int fixedCount);
                ExGridDataSort sort = new ExGridDataSort(Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId, ListSortDirection.Ascending);
                this.JwDataGrid_Idea.InitDataGrid<ExGridDataColumn>(cache, list, sort, fixedCount);

                // Queued after the grid is set up. Until it finishes, columnSqlType holds only the
                // search types that GetColumns added.
                ThreadPoolHelper.Work(() => { ReadDisplayColumnSqlColumn(); }, viewID + AppConfig.Tag.TagIdea);
            }
            catch (Exception ex)
            {
                AppLog.Error("OL3d+gIqQGdXEdiANHBj/g==", ex);
            }
        }

        /// <summary>
        /// Places the three status columns at positions 0, 1 and 2, then appends each configured
        /// column that BVerPic.DisplayColumn contains, in config order and with the configured
        /// width. It also resets columnSqlType to the search types of exactly these columns.
        /// aFixedCount is the number of frozen columns.
        /// </summary>
        private List<ExGridDataColumn> GetColumns(out int aFixedCount)
        {
            List<ExColumnConfigModel> columnModels = ColumnConfigHelper.GetColumnConfig(TemplateType, out int fixedCount);

            List<ExGridDataColumn> columns = new List<ExGridDataColumn>();
            columnSqlType = new List<MSearchColumnType>();

            //图片状态列固定为可见
            CreateExColumn(Prilarix.Data.V3.HuiChuan.IdeaVerPicEditor.LocalStatus, out ExGridDataColumn column1, out MSearchColumnType cType1);
            if (column1 != null)
            {
                columns.Insert(0, column1);
            }
            if (cType1 != null)
            {
                columnSqlType.Add(cType1);
            }

            CreateExColumn(Prilarix.Data.V3.HuiChuan.IdeaVerPicEditor.EditorTag, out ExGridDataColumn column2, out MSearchColumnType cType2);
            if (column2 != null)
            {
                columns.Insert(1, column2);
            }
            if (cType2 != null)
            {
                columnSqlType.Add(cType2);
            }

            CreateExColumn(Prilarix.Data.V3.HuiChuan.IdeaVerPicEditor.CommonEditorTag, out ExGridDataColumn column3, out MSearchColumnType cType3);
            if (column3 != null)
            {
                columns.Insert(2, column3);
            }
            if (cType3 != null)
            {
                columnSqlType.Add(cType3);
            }

            // Counts the three status columns as frozen. One is added for each mapped config
            // column marked IsFixed. For example, two IsFixed config columns of which only one is
            // in DisplayColumn give 4.
            int aFixedCount1 = 3;
            foreach (var item in columnModels)
            {
                // Lookup is by lowercased name. A configured column missing from DisplayColumn is
                // skipped and adds nothing to the fixed count.
                bool ret = BVerPic.DisplayColumn.TryGetValue(item.ColumnName.ToLower(), out SqlColumn sqlColumn);
                if (ret)
                {
                    CreateExColumn(sqlColumn, out ExGridDataColumn ecolumn, out MSearchColumnType searchType);
                    if (ecolumn != null)
                    {
                        ecolumn.Width = item.Width;
                        columns.Add(ecolumn);
                    }

                    if (searchType != null)
                    {
                        columnSqlType.Add(searchType);
                    }
                    // Counted even if CreateExColumn returned no grid column for this entry.
                    if (item.IsFixed)
                    {
                        aFixedCount1++;
                    }
                }

            }
            aFixedCount = aFixedCount1;
            return columns;
        }


        /// <summary>
        /// Maps a column, by its lowercased name, to a grid column and an optional search type for
        /// advanced search. Both outputs start null and are set to null again if anything throws. A
        /// column with a null search type, such as checktag, picdisplay or the three status
        /// columns, is not offered in advanced search.
        /// </summary>
        void CreateExColumn(SqlColumn aSqlColumn, out ExGridDataColumn aExColumn, out MSearchColumnType sType)
        {
            try
            {
                aExColumn = null;
                sType = null;

                string columnName = aSqlColumn.Name.ToLower();

                switch (columnName)
                {
                    case "localstatus":
                        //模板
                        DataTemplate _tempalte = null;
                        // The template is fetched on the UI thread, because
                        // ReadDisplayColumnSqlColumn calls this method from a pool thread and the
                        // resources belong to the control.
                        InvokeHelper.Invoke(() =>
                        {
                            _tempalte = (this.Resources["localStatusTemplate"] as DataGridTemplateColumn).CellTemplate;
                        }, null);

                        // Enum filter with the ErrorFilter choices. The where clause comes from
                        // LocalStatusFilter, not from the default filter handling. The column is
                        // 30 wide.
                        ExGridDataFilter filter = new ExGridDataFilter(JwDataGridFilterType.Enum, CommonFilterHelper.ErrorFilter, LocalStatusFilter);
                        aExColumn = new ExGridDataColumn(aSqlColumn.Name, aSqlColumn, _tempalte, false, true, filter, null, 30);
                        break;

                    case "editortag":
                        //编辑器编辑状态模板
                        DataTemplate _tempalte1 = null;
                        InvokeHelper.Invoke(() =>
                        {
                            _tempalte1 = (this.Resources["editorTagTemplate"] as DataGridTemplateColumn).CellTemplate;
                        }, null);

                        // Both tag columns use the TagFilter choices with no custom where builder,
                        // so the grid builds their condition itself.
                        ExGridDataFilter filter1 = new ExGridDataFilter(JwDataGridFilterType.Enum, CommonFilterHelper.TagFilter, null);
                        aExColumn = new ExGridDataColumn(aSqlColumn.Name, aSqlColumn, _tempalte1, false, true, filter1, null, 30);
                        break;

                    case "commoneditortag":
                        //模板
                        DataTemplate _tempalte2 = null;
                        InvokeHelper.Invoke(() =>
                        {
                            _tempalte2 = (this.Resources["commonEditorTagTemplate"] as DataGridTemplateColumn).CellTemplate;
                        }, null);

                        ExGridDataFilter filter2 = new ExGridDataFilter(JwDataGridFilterType.Enum, CommonFilterHelper.TagFilter, null);
                        aExColumn = new ExGridDataColumn(aSqlColumn.Name, aSqlColumn, _tempalte2, false, true, filter2, null, 30);
                        break;
                    // Gets a template cell but no filter and no search type.
                    case "checktag":
                        //模板
                        DataTemplate _tempalte3 = null;
                        InvokeHelper.Invoke(() =>
                        {
                            _tempalte3 = (this.Resources["checkTagTemplate"] as DataGridTemplateColumn).CellTemplate;
                        }, this);

                        aExColumn = new ExGridDataColumn(aSqlColumn, _tempalte3, false, true, null);
                        sType = null;
                        break;
                    // Display only: no filter, no template, no search type.
                    case "picdisplay":
                        aExColumn = new ExGridDataColumn(aSqlColumn, false, true, null);
                        break;
                    case "replication":
                    // These columns share one text filter setup and are offered in advanced search
                    // as 文本 columns.
                    case "description":
                    case "ideatitle":
                        aExColumn = new ExGridDataColumn(aSqlColumn, false, true, new ExGridDataFilterText());

                        sType = new MSearchColumnType(aSqlColumn, FilterEnum.文本, null);
                        break;
                    case "remark":
                        aExColumn = new ExGridDataColumn(aSqlColumn, true, true, new ExGridDataFilterText());
                        sType = new MSearchColumnType(aSqlColumn, FilterEnum.文本, null);
                        break;
                    case "hproperty":
                        // Same text filter as remark, shown through the HProerty cell template.
                        aExColumn = new ExGridDataColumn(aSqlColumn, true, true, new ExGridDataFilterText(), null, default, default, default, ExTemplateType.HProerty);
                        sType = new MSearchColumnType(aSqlColumn, FilterEnum.文本, null);
                        break;
                    case "isshow":
                        // The enum choices come from EnumFilterManager, and the same set is used
                        // for the column filter and for advanced search so the two offer the same
                        // values.
                        aExColumn = new ExGridDataColumn(aSqlColumn, false, true, new ExGridDataFilterEnum(EnumFilterManager.Pause));
                        sType = new MSearchColumnType(aSqlColumn, FilterEnum.筛选框, EnumFilterManager.Pause);
                        break;
                    case "ideastatus":
                        aExColumn = new ExGridDataColumn(aSqlColumn, false, true, new ExGridDataFilterEnum(EnumFilterManager.IdeaStatus()));
                        sType = new MSearchColumnType(aSqlColumn, FilterEnum.筛选框, EnumFilterManager.IdeaStatus());
                        break;
                    case "objectivetype":
                        aExColumn = new ExGridDataColumn(aSqlColumn, false, true, new ExGridDataFilterEnum(EnumFilterManager.ObjectiveType));
                        sType = new MSearchColumnType(aSqlColumn, FilterEnum.筛选框, EnumFilterManager.ObjectiveType);
                        break;
                    // Any other column is numeric. A unit is added to its title according to the
                    // raw name's suffix, checked case-sensitively in the order cost, ctr, rate.
                    // For example, a column named "xcost" titled "T" becomes "T(¥)", and one named
                    // "yrate" becomes "T(%)". Advanced search shows the same suffixed title.
                    default:
                        string title = aSqlColumn.Title;
                        if (aSqlColumn.Name.EndsWith("cost"))
                        {
                            title += "(¥)";
                        }
                        else if (aSqlColumn.Name.EndsWith("ctr"))
                        {
                            title += "(%)";
                        }
                        else if (aSqlColumn.Name.EndsWith("rate"))
                        {
                            title += "(%)";
                        }
                        aExColumn = new ExGridDataColumn(aSqlColumn, title, false, true, new ExGridDataFilterDigit());
                        sType = new MSearchColumnType(aSqlColumn, FilterEnum.数字, default, title);
                        break;
                }
            }
            catch (Exception ex)
            {
                aExColumn = null;
                sType = null;
                AppLog.Error("创建列异常", ex);
            }
        }



        /// <summary>
        /// Adapts the grid's custom-filter signature to FilterDel. Only the chosen filter item is
        /// used.
        /// </summary>
        private WhereBuilder LocalStatusFilter(SqlColumn aSqlColumn, MSearchFilter aFilter)
        {
            MSearchFilterItem item = aFilter.FilterItem;
            return FilterDel(aSqlColumn, item);
        }

        /// <summary>
        /// Builds the LocalStatus filter. A status counts as set when it is not "", not "0" and not
        /// null, and a RepeatTag counts as set when it is neither 0 nor null. Two chosen values
        /// give set OR unset, which matches every row. One value of 0 gives status set OR repeat
        /// tag set, and one value of 1 gives status unset AND repeat tag unset. Any other value,
        /// such as 2, gives an empty builder. If it throws, it logs and returns whatever was built
        /// so far.
        /// </summary>
        private WhereBuilder FilterDel(SqlColumn aSqlColumn, MSearchFilterItem aFilterItem)
        {
            WhereBuilder whereBuilder = new WhereBuilder();
            WhereBuilder whereBuilder2 = new WhereBuilder();
            WhereBuilder whereBuilder3 = new WhereBuilder();
            try
            {
                // Starts at 0. A null ValueList, or one whose count is neither 1 nor 2, therefore
                // falls into the 0 branch on an empty builder.
                int? num = new int?(0);
                if (aFilterItem.ValueList != null && aFilterItem.ValueList.Count == 2)
                {
                    whereBuilder = Prilarix.Data.V3.HuiChuan.IdeaVerPicEditor.LocalStatus != "" & Prilarix.Data.V3.HuiChuan.IdeaVerPicEditor.LocalStatus != "0" & Prilarix.Data.V3.HuiChuan.IdeaVerPicEditor.LocalStatus != new Value(null);
                    whereBuilder2 = Prilarix.Data.V3.HuiChuan.IdeaVerPicEditor.LocalStatus == "" | Prilarix.Data.V3.HuiChuan.IdeaVerPicEditor.LocalStatus == "0" | Prilarix.Data.V3.HuiChuan.IdeaVerPicEditor.LocalStatus == new Value(null);
                    whereBuilder3 = (whereBuilder | whereBuilder2);
                    // Cleared so that neither single-value branch below adds terms to the
                    // match-everything clause.
                    num = null;
                }
                if (aFilterItem.ValueList != null && aFilterItem.ValueList.Count == 1)
                {
                    // An unparsable value is read with 0 as the fallback argument, so it behaves
                    // like choosing 0. For example, ["1"] gives num = 1 and the unset branch.
                    num = new int?(MyConvert.ToInt(aFilterItem.ValueList[0], 0));
                }
                if (num == 0)
                {
                    // Value 0: rows whose local status is set, or, through the Or below, rows that
                    // carry a repeat tag.
                    whereBuilder3.And(Prilarix.Data.V3.HuiChuan.IdeaVerPicEditor.LocalStatus != "" & Prilarix.Data.V3.HuiChuan.IdeaVerPicEditor.LocalStatus != "0" & Prilarix.Data.V3.HuiChuan.IdeaVerPicEditor.LocalStatus != new Value(null));
                    whereBuilder3.Or(Prilarix.Data.V3.HuiChuan.IdeaVerPicEditor.RepeatTag != 0 & Prilarix.Data.V3.HuiChuan.IdeaVerPicEditor.RepeatTag != new Value(null));
                }
                if (num == 1)
                {
                    // Value 1: rows with no local status and also no repeat tag, which is the
                    // exact opposite of the value-0 case.
                    whereBuilder3.And(Prilarix.Data.V3.HuiChuan.IdeaVerPicEditor.LocalStatus == "" | Prilarix.Data.V3.HuiChuan.IdeaVerPicEditor.LocalStatus == "0" | Prilarix.Data.V3.HuiChuan.IdeaVerPicEditor.LocalStatus == new Value(null));
                    whereBuilder3.And(Prilarix.Data.V3.HuiChuan.IdeaVerPicEditor.RepeatTag == 0 | Prilarix.Data.V3.HuiChuan.IdeaVerPicEditor.RepeatTag == new Value(null));
                }
                return whereBuilder3;
            }
            catch (Exception ex)
            {
                AppLog.Error(AppConfig.Column.errortag, ex);
                return whereBuilder3;
            }
        }

        /// <summary>
        /// Runs on a pool thread after the grid is set up and swaps in a complete list of search
        /// types. It builds this from BVerPic.DisplayColumn, the same editor used by
        /// GetColumns.
        /// </summary>
        private void ReadDisplayColumnSqlColumn()
        {
            try
            {
                // Replaces the list instead of clearing it, so a list already given to an open
                // ModuleAdvSearch stays unchanged.
                columnSqlType = new List<MSearchColumnType>();
                foreach (KeyValuePair<string, SqlColumn> item2 in BVerPic.DisplayColumn)
                {
                    // Only the search type is kept. Columns left out of the column config are
                    // still offered in advanced search.
                    CreateExColumn(item2.Value, out ExGridDataColumn _, out MSearchColumnType sType);
                    if (sType != null)
                    {
                        columnSqlType.Add(sType);
                    }
                }
            }
            catch (Exception ex)
            {
                AppLog.Error(AppConfig.Column.displayerrortag, ex);
            }
        }
        #endregion

        #region 透出接口

        /// <summary>
        /// Asks the grid to reload, which calls LoadData and so GetSearchIndex again with the
        /// grid's current condition.
        /// </summary>
        public override void RefreshData()
        {

            JwDataGrid_Idea.ToRefreshData();
        }
        /// <summary>
        /// Makes one SearchIndex per selected tree item. The index comes from the item's account,
        /// and the where clause is a copy of the grid's filter ANDed with that item's scope: PlanId
        /// in Ids, OR GroupId in FirstLevelIds. For example, filter W with Ids [10, 11] and
        /// FirstLevelIds [5] gives W AND (PlanId in 10, 11 OR GroupId in 5). No tree items gives an
        /// empty array. An exception is logged and gives null.
        /// </summary>
        protected SearchIndex[] GetSearchIndex(ExGridDataCondition aExGridDataCondition)
        {
            try
            {
                lastExGridDataCondition = aExGridDataCondition;
                List<SearchIndex> searchIndexs = new List<SearchIndex>();
                foreach (MLeftTreeFilter item in SelectTreeItems)
                {
                    SearchIndex sea = new SearchIndex();
                    sea.Index = DBKeyHelper.GetDBIndex(item.accId);
                    if (lastExGridDataCondition != null && lastExGridDataCondition.Where != null)
                    {
                        // Copied because the And below would otherwise add each tree item's scope
                        // to the shared grid condition and carry it over to the next item.
                        sea.Where = lastExGridDataCondition.Where.Copy();
                    }
                    WhereBuilder where = null;
                    if (item.Ids != null && item.Ids.Count > 0)
                    {
                        where = Prilarix.Data.V3.HuiChuan.IdeaList.PlanId == item.Ids.ToArray();
                    }
                    if (item.FirstLevelIds != null && item.FirstLevelIds.Count > 0)
                    {
                        if (where == null)
                        {
                            where = (WhereBuilder)(Prilarix.Data.V3.HuiChuan.IdeaList.GroupId == item.FirstLevelIds.ToArray());
                        }
                        else
                        {
                            where.Or(Prilarix.Data.V3.HuiChuan.IdeaList.GroupId == item.FirstLevelIds.ToArray());
                        }
                    }
                    // With no grid filter, the scope alone is the where clause, and it may be null
                    // when the item has neither plan ids nor group ids.
                    if (sea.Where == null)
                    {
                        sea.Where = where;
                    }
                    else
                    {
                        sea.Where.And(where);
                    }
                    searchIndexs.Add(sea);
                    // Called once for each index, with the conversion report table that
                    // CreateCommand left-joins.
                    DBKeyHelper.ReportStatis(Prilarix.Data.V3.HuiChuan.IdeaReportConvertStatis, sea.Index);
                }
                // The cache takes the grid's sort here, so sorting follows the grid's condition.
                cache.Sort = aExGridDataCondition.Sort;
                return searchIndexs.ToArray();
            }
            catch (Exception ex)
            {
                AppLog.Error(AppConfig.Column.getdatatag, ex);
                return null;
            }
        }

        /// <summary>
        /// Rows come back typed as Idea_VerPicItem, read through the cache for the indexes built by
        /// GetSearchIndex.
        /// </summary>
        protected IJwDataGridItem[] LoadData(ExGridDataCondition aExGridDataCondition)
        {
            IJwDataGridItem[] indexs = cache.GetIndexs<Idea_VerPicItem>(GetSearchIndex(aExGridDataCondition));
            return indexs;
        }


        /// <summary>
        /// 刷新
        /// </summary>
        internal void ResetColumn()
        {
            try
            {
                // Rebuilds the columns from the current config and reloads the data. GetColumns
                // also resets columnSqlType to the configured columns only, and no background
                // rebuild of the full list runs afterwards.
                List<ExGridDataColumn> list = GetColumns(out int fixedCount);
                JwDataGrid_Idea.ResetColumn<ExGridDataColumn>(cache, list, fixedCount);

                RefreshData();
            }
            catch (Exception ex)
            {
                AppLog.Error("AqTh30P129RJn0dZ34RqKcKt4LwrX0jL0E4j+HYGuJEi3Dh/3ratfkCQMfxoJkcY", ex);
            }
        }

        #endregion
        #region 数据表格事件

        private void JwDataGrid_Idea_TrackingTextSearchEvent(object obj)
        {
            // The three tracking handlers send fixed event codes with a label. The sort label ends
            // with the sorted column's name, which is empty when the argument is not a
            // JwDataGridColumnSort. The filter event is sent only when the argument is an
            // ExGridDataColumn.
            TrackingManager.ClickAsync(ETrackCode.表格操作, 2001001, "Idea-垂直图-文本搜索", AppTrackingCode);
        }

        private void JwDataGrid_Idea_TrackingSortChangedEvent(object obj)
        {
            string cname = string.Empty;
            JwDataGridColumnSort sort = obj as JwDataGridColumnSort;
            if (sort != null)
            {
                cname = sort.ColumnSortName;
            }

            TrackingManager.ClickAsync(ETrackCode.表格操作, 2003001, "Idea-垂直图-列头排序-" + cname + "-", AppTrackingCode);
        }

        private void JwDataGrid_Idea_TrackingFilterEvent(object obj)
        {
            ExGridDataColumn _Column = obj as ExGridDataColumn;
            if (_Column != null)
            {
                TrackingManager.ClickAsync(ETrackCode.表格操作, 2002001, "Idea-垂直图-列头筛选-" + _Column.ColumnName + "-", AppTrackingCode);
            }
        }

        private void Button_ExportSmart_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Passes the whole grid and the editor table to the export helper. Unlike
                // Button_Export_Click, no selection check is made here.
                ExportHelper.SmartFeedExport(ELocalMateriayType.垂直图, JwDataGrid_Idea, Prilarix.Data.V3.HuiChuan.IdeaVerPicEditor);
            }
            catch (Exception ex)
            {
                AppLog.Error("LPdhFXQfq022W6C6w9c9+A==", ex);
            }
        }

        /// <summary>
        /// Records the click first, even when the user check or the selection check then stops the
        /// action. CopyManager receives delegates, so it reads the selected keys and converts them
        /// when it needs them.
        /// </summary>
        private void Button_Cut_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.按钮点击, 1007000, "Idea-垂直图-剪切", AppTrackingCode);
                // When this check fails, the method returns without showing anything. Undo-delete
                // has the same check, but copy and delete do not.
                if (!LoginHelper.CheckDeletedByLogedUser())
                {
                    return;
                }
                int selectCount = JwDataGrid_Idea.SelectedCount;
                if (selectCount == 0)
                {
                    JwMessageBox.Show(AppConfig.Message.noselecttext, AppConfig.Message.tips, false);
                }
                else
                {
                    CopyManager.CutFeedIdea(GetGridSelectedKeys, Convert, selectCount, ELocalMateriayType.Feed垂直图);
                }

            }
            catch (Exception ex)
            {
                AppLog.Error("6MkN3hizw8TJ7sGnZH5aZw==", ex);
            }
        }

        private void Button_Upload_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.按钮点击, 1001000, "Idea-垂直图-质检", AppTrackingCode);

                if (JwDataGrid_Idea.SelectedCount == 0)
                {
                    JwMessageBox.Show(AppConfig.Message.noselecttext, AppConfig.Message.tips, false);
                    return;
                }


                // Receives GetGridSelectedKeyss, which reads the selection on the UI thread, so
                // the upload window can call it from any thread.
                Upload.UploadWindow window = new Upload.UploadWindow(GetGridSelectedKeyss, ELocalMateriayType.Feed垂直图);
                ShellWindow.PopupShowDialog("", window, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                AppLog.Error("aIMTXaG86b5Bx4nwwgrdbA==", ex);
            }
        }
        private void Button_Paste_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.按钮点击, 1008000, "Idea-垂直图-粘贴", AppTrackingCode);

                // Paste runs only when the clipboard model holds 垂直图 data. Any other type returns
                // without a message.
                ELocalMateriayType type = CopyCutPasteHelper.GetModel().DataType;
                if (type != ELocalMateriayType.Feed垂直图)
                {
                    return;
                }
                ModuleBatchCopy control = new ModuleBatchCopy();
                control.setmdeliveryMode(2);
                control.SetType(ELocalMateriayType.Feed垂直图, ELocalMateriayType.UnKnown);
                control.ClickSubmit += Control_ClickSubmit;
                // The actual paste happens in Control_ClickSubmit. The grid reloads only when the
                // dialog reports success.
                if (ShellWindow.PopupShowDialog(AppConfig.Message.pasteideatitle, control, Window.GetWindow(this)))
                {
                    RefreshData();
                }
            }
            catch (Exception ex)
            {
                AppLog.Error("L36Tko8GqLznkzIegXUF6Q==", ex);
            }
        }

        /// <summary>
        /// Converts the keys saved in the clipboard model into a map from database id to ids. It
        /// passes that map, the dialog's chosen data and the model to PasteManager, with
        /// BVerPic.Paste doing the writes, and returns the dialog's own result to the popup.
        /// </summary>
        private IResult Control_ClickSubmit(UserControlPopup.ButtonType aType, UserControlPopup aControl)
        {
            ModuleBatchCopy control = (ModuleBatchCopy)aControl;
            var result = control.Result.Data;
            var model = CopyCutPasteHelper.GetModel();
            var tSTargetIndexs = Convert(model.Indexs);
            PasteManager.PasteIdea(Prilarix.Data.V3.HuiChuan.IdeaVerPicEditor.GetTableName(), tSTargetIndexs, result, model, BVerPic.Paste);
            return control.Result;
        }

        private void Button_Copy_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.按钮点击, 1006000, "Idea-垂直图-复制", AppTrackingCode);

                int selectCount = JwDataGrid_Idea.SelectedCount;
                if (selectCount == 0)
                {
                    JwMessageBox.Show(AppConfig.Message.noselecttext, AppConfig.Message.tips, false);
                }
                else
                {
                    // The same delegate pair as cut, so the copy helper reads the selection when
                    // it runs.
                    CopyManager.CopyFeedIdea(GetGridSelectedKeys, Convert, selectCount, ELocalMateriayType.Feed垂直图);
                }
            }
            catch (Exception ex)
            {
                AppLog.Error("n5CRWOeu6GN7osqvJDEq5g==", ex);
            }
        }

        /// <summary>
        /// The edit panel is enabled only while at least one row is selected. The second argument
        /// is not used.
        /// </summary>
        private void DataGrid_Idea_SelectedCountChanged(int obj, int t)
        {
            if (obj <= 0)
            {
                IdeaEdit.IsEnabled = false;
            }
            else
            {
                IdeaEdit.IsEnabled = true;
            }
        }

        private void DataGrid_Idea_SelectedKeysChanged(List<string> aStrings)
        {
            try
            {
                // The panel reloads for every change of selected keys, including a change to none.
                IdeaEdit.LoadData(aStrings);
            }
            catch (Exception ex)
            {
                AppLog.Error("DI1gMzWBgd0IGxSchGD24Q==", ex);
            }

        }

        /// <summary>
        /// Unlike the other toolbar handlers, this one has no try/catch, so a click's exceptions go
        /// to the caller, while the restore hotkey path logs them. RefreshData is passed so the
        /// helper can reload the grid after restoring.
        /// </summary>
        private void Button_Restore_Click(object sender, RoutedEventArgs e)
        {

            TrackingManager.ClickAsync(ETrackCode.按钮点击, 1009000, "Idea-垂直图-恢复删除", AppTrackingCode);

            int selectCount = JwDataGrid_Idea.SelectedCount;
            if (selectCount == 0)
            {
                JwMessageBox.Show(AppConfig.Message.noselecttext, AppConfig.Message.tips, false);
            }
            else
            {
                RestoreManager.RestoreFeedIdea(GetGridSelectedKeyss, selectCount, RefreshData, ELocalMateriayType.Feed垂直图);
            }

        }

        private void Button_DeleteBack_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                TrackingManager.ClickAsync(ETrackCode.按钮点击, 1005001, "Idea-垂直图-撤删", AppTrackingCode);
                if (!LoginHelper.CheckDeletedByLogedUser())
                {
                    return;
                }
                int selectCount = JwDataGrid_Idea.SelectedCount;
                if (selectCount == 0)
                {
                    JwMessageBox.Show(AppConfig.Message.noselecttext, AppConfig.Message.tips, false);
                }
                else
                {
                    // BVerPic.DeleteReAddIdea is passed as the operation that the delete helper
                    // runs on the selected ids.
                    DeleteManager.DeleReAdd(GetGridSelectedKeyss, selectCount, ELocalMateriayType.Feed垂直图, BVerPic.DeleteReAddIdea);
                }
            }
            catch (Exception ex)
            {
                AppLog.Error("RGC8aZrUJzxX1HD/reFDRQ==", ex);
            }
        }

        private void Button_Delete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.按钮点击, 1005000, "Idea-垂直图-删除", AppTrackingCode);
                int selectCount = JwDataGrid_Idea.SelectedCount;
                if (selectCount == 0)
                {
                    JwMessageBox.Show(AppConfig.Message.noselecttext, AppConfig.Message.tips, false);
                }
                else
                {
                    DeleteManager.DeleteIdea(GetGridSelectedKeyss, selectCount, ELocalMateriayType.Feed垂直图);
                }
            }
            catch (Exception ex)
            {
                AppLog.Error("XvUC6CGjkxzZ6diAokjrGsQSa+uasQyOTHmEbwktnZQ=", ex);
            }
        }

        /// <summary>
        /// Reads the selected keys on the UI thread through InvokeHelper and then groups them by
        /// database. Use this one from code that may run off the UI thread.
        /// </summary>
        private Dictionary<long, List<long>> GetGridSelectedKeyss()
        {
            List<SearchKey> _Keys = new List<SearchKey>();

            InvokeHelper.Invoke(() =>
            {
                _Keys = JwDataGrid_Idea.GetSelectedKeys();
            }, null);
            return Convert(_Keys);
        }

        /// <summary>
        /// Calls the grid directly, with no thread marshalling, unlike GetGridSelectedKeyss.
        /// </summary>
        private List<SearchKey> GetGridSelectedKeys()
        {
            return JwDataGrid_Idea.GetSelectedKeys();
        }

        /// <summary>
        /// Groups ids by DBIndex.ID in selection order and keeps duplicates. For example, keys (db
        /// 1, 100), (db 2, 200), (db 1, 101) give {1: [100, 101], 2: [200]}, and no keys give an
        /// empty map. The first key element is unboxed as long, so an element boxed as any other
        /// type throws InvalidCastException.
        /// </summary>
        private Dictionary<long, List<long>> Convert(List<SearchKey> aKeys)
        {
            Dictionary<long, List<long>> dic = new Dictionary<long, List<long>>();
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
        /// Exports the selected rows of the visible columns to a CSV file chosen by the user. The
        /// folder is saved for next time as soon as the dialog closes with a file, and the file is
        /// written inside a progress run.
        /// </summary>
        private void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.按钮点击, 1002000, "Idea-垂直图-批量导出-", AppTrackingCode);
                int count = GetSelectedCount();
                if (count == 0)
                {
                    JwMessageBox.Show(AppConfig.Message.noselecttext, AppConfig.Message.tips, false);
                    return;
                }
                // A second tracking event, tagged with the batch-export source, sent once the
                // selection check has passed.
                TrackingManager.ClickAsync(ETrackCode.按钮点击, 1012000, "Idea-垂直图-批量导出-", EventProperties.ExportSource_BatchExport);
                String strFileName = AppConfig.Method.GetExportPathEvent();

                string _FileName = string.Empty;
                System.Windows.Forms.SaveFileDialog dlg = new System.Windows.Forms.SaveFileDialog();
                dlg.InitialDirectory = strFileName;
                // The default name is the 垂直图 title in the chosen folder, given a number by
                // FileHelper, with the CSV extension.
                dlg.FileName = FileHelper.FileAttachNum_FileName(strFileName, AppConfig.Column.垂直图, AppConfig.File.CSV);
                dlg.DefaultExt = AppConfig.File.CSV;
                dlg.Filter = AppConfig.File.CSV_Type;
                dlg.RestoreDirectory = true;
                // Only Cancel stops here. Any other dialog result goes on with dlg.FileName.
                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                {
                    return;
                }
                FileInfo _FileInfo = new FileInfo(dlg.FileName);
                AppConfig.Method.SetExportPathEvent(_FileInfo.DirectoryName);
                _FileName = dlg.FileName;

                List<ExGridDataColumn> _ColumnsList = new List<ExGridDataColumn>();
                List<ExGridDataColumn> Cols = JwDataGrid_Idea.GetJwColumns();
                // Returns before any file is created, because the FileStream is opened only inside
                // the progress run.
                if (Cols == null || Cols.Count <= 0)
                {
                    return;
                }
                foreach (ExGridDataColumn item in Cols)
                {
                    if (item.Visibility == Visibility.Visible)
                    {
                        _ColumnsList.Add(item);
                    }
                }

                string _title = AppConfig.Column.垂直图;
                // TotalCount is the selected count taken at click time. i and firstId both count
                // the rows written. The completion report gives firstId written and TotalCount -
                // firstId left over. For example, 10 selected with 8 rows returned reports 8 and
                // 2.
                CustomProgressModel.Execute(_title, AppConfig.Message.exportsmetip, notify =>
                {
                    int TotalCount = count;
                    int firstId = 0;
                    notify.ReportProgress(0, TotalCount);
                    int i = 0;
                    // FileMode.Create replaces any existing file of the same name.
                    using (FileStream fs = new FileStream(_FileName, FileMode.Create))
                    {
                        using (StreamWriter sw = new StreamWriter(fs, Encoding.Default))
                        {
                            using (CsvWriter csv = new CsvWriter(sw, CSVConfig.GetConfig()))
                            {
                                if (_ColumnsList == null || _ColumnsList.Count == 0)
                                {
                                    return;
                                }
                                foreach (ExGridDataColumn column in _ColumnsList)
                                {
                                    // The header row uses the export helper's title for each
                                    // column, not the grid's column header.
                                    csv.WriteField(AccountExportHelper.GetTitleIgnoreReport(ELocalMateriayType.Feed垂直图, column));
                                }
                                csv.NextRecord();//写入行结束标记\n
                                // Rows are fetched here, inside the run, by the keys selected at
                                // this moment.
                                var list = JwDataGrid_Idea.GetDataRow(JwDataGrid_Idea.GetSelectedKeys().ToArray());
                                foreach (var item in list)
                                {
                                    i++;
                                    firstId++;
                                    foreach (ExGridDataColumn column in _ColumnsList)
                                    {
                                        // A null cell is written as an empty field. Other values
                                        // are formatted by GetIdeaContent according to the
                                        // underlying column.
                                        object o = item[column.Column];
                                        if (o == null)
                                        {
                                            csv.WriteField(string.Empty);
                                        }
                                        else
                                        {
                                            string ideaContent = AccountExportHelper.GetIdeaContent(column.Column.Column, o);
                                            csv.WriteField(ideaContent);
                                        }
                                    }

                                    notify.ReportProgress(i, TotalCount, firstId);
                                    csv.NextRecord();
                                }
                            }
                        }
                    }
                    notify.OnCompleted(firstId, TotalCount - firstId, _FileName, _title, "导出成功！");
                    TrackingManager.ClickAsync(ETrackCode.按钮点击, 1012001, "Idea-垂直图-导出CSV文件", AppTrackingCode);
                });
            }
            catch (Exception ex)
            {
                AppLog.Error("导出垂直图异常", ex);
            }
        }

        #region 新增方法

        /// <summary>
        /// 创建垂直图模板
        /// </summary>
        public ModuleIdeaContentNew MakeModel()
        {
            // Builds the first add dialog for the accounts of the selected tree items. It sets
            // picture-specific labels, hides the style group, the word package button and the
            // select-word button, and selects index 2 in the hidden style group. It also clears
            // gridIdeaItem as a side effect.
            List<long> val = new List<long>();
            ModuleIdeaContentNew conetnt = new ModuleIdeaContentNew(mObjectiveType) { Width = 700, Height = 500 };
            foreach (MLeftTreeFilter treeItem in SelectTreeItems)
            {
                val.Add(treeItem.accId);
            }
            conetnt.SetAccount(val);
            conetnt.SetButton(UserControlPopup.ButtonType.Submit, "提交");
            conetnt.addStyle.Content = "添加图片";              //图片特有
            conetnt.addMaterial.Content = "添加图片素材";       //图片特有
            conetnt.JwButton_SelectImage.Content = "选择图片";   //图片特有
            conetnt.ModuleIdeaTitle_TitleList.JwTextBoxRich_Title.Watermark = "按回车键分隔多个标题推广";   //图片特有
            conetnt.ModuleIdeaTitle_TitleList.JwButton_WordPackage.Visibility = Visibility.Collapsed;
            conetnt.JwGroupBox_Style.Visibility = Visibility.Collapsed;
            conetnt.JwButton_selectWord.Visibility = Visibility.Collapsed;
            conetnt.JwGroupBox_Style.SelectedIndex = 2;
            gridIdeaItem.Clear();
            return conetnt;
        }

        private void Button_Add_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.按钮点击, 1003000, "Idea-垂直图-添加", AppTrackingCode);

                // Adding takes two dialogs. The first collects idea content. The second previews
                // the collected rows and saves them through BVerPic.Add.
                ModuleIdeaContentNew modul = MakeModel();
                if (ShellWindow.PopupShowDialog(AppConfig.Message.newIdeacontent, modul, Window.GetWindow(this)))
                {
                    List<ModuleIdeaContentValue> ideaContents = modul.Result.Data;
                    // A confirmed dialog with no data ends the add without opening the second
                    // dialog.
                    if (ideaContents == null)
                    {
                        return;
                    }
                    foreach (ModuleIdeaContentValue content in ideaContents)
                    {
                        IdeaGridItem item = new IdeaGridItem() { IdeaContent = content, IdeaTitle = content.Title, HalfTitle = content.HalfTitle, Source = content.Source, Description = content.Description, Image1 = content.Image1, Image2 = content.Image2, Image3 = content.Image3, Style = content.Style, VideoUri = content.VideoUri, Image1Name = content.Image1Name, Image2Name = content.Image2Name, Image3Name = content.Image3Name, VideoName = content.VideoName };
                        gridIdeaItem.Add(item);
                        if (!item.Image1.StartsWith("http://") && !item.Image1.StartsWith("https://"))
                        {
                            Idea_BigPicControl.WriteImageNameAndMd5(item.Image1Name, item.Image1);
                        }
                    }
                    IdeaAddControl addCtrl = new IdeaAddControl(BVerPic.Add, null);

                    // The subtitle field and the control's own submit and cancel buttons are
                    // hidden. The popup's result decides whether the grid is refreshed.
                    addCtrl.Label_SubTitle.Visibility = addCtrl.TextBox_subtitle.Visibility = Visibility.Collapsed;
                    addCtrl.SetButton(UserControlPopup.ButtonType.Submit, Visibility.Collapsed);
                    addCtrl.SetButton(UserControlPopup.ButtonType.Cancel, Visibility.Collapsed);
                    addCtrl.GetAddIdeaDatas += GetAddIdeaDatas;
                    addCtrl.GetIdeaStyle += BVerPic_GetIdeaStyle;
                    addCtrl.GetAccountDatas += AddCtrl_GetAccountDatas;
                    addCtrl.DataGrid_Idea.ItemsSource = gridIdeaItem;
                    if (ShellWindow.PopupShowDialog(AppConfig.Message.newIdeacontent, addCtrl, Window.GetWindow(this)))
                    {
                        ResetColumnItem();
                    }
                }
            }
            catch (Exception ex)
            {
                AppLog.Error("eqkzqa5OTaWXS2WXRuK9WpPZ4P0iwB5Oj3tyl7jarTk=", ex);
            }
        }

        /// <summary>
        /// One account id per selected tree item, duplicates kept. An exception is logged and gives
        /// null.
        /// </summary>
        private List<long> AddCtrl_GetAccountDatas()
        {
            try
            {
                List<long> ids = new List<long>();
                foreach (MLeftTreeFilter treeItem in SelectTreeItems)
                {
                    ids.Add(treeItem.accId);
                }
                return ids;
            }
            catch (Exception ex)
            {
                AppLog.Error(ex.Message);
                return null;
            }
        }

        private List<IdeaGridItem> GetAddIdeaDatas()
        {
            // gridIdeaItem is set when the control is created and only ever cleared afterwards, so
            // in practice the collection itself is returned.
            if (gridIdeaItem != null) { return gridIdeaItem; }
            else return new List<IdeaGridItem>();
        }

        private string BVerPic_GetIdeaStyle()
        {
            return viewID;
        }

        private Command CreateCommand()
        {
            // Selects every BVerPic.DisplayColumn column from the editor table. The inner joins
            // drop editor rows that lack a matching idea, group, plan or account.
            Command command = Prilarix.Data.V3.HuiChuan.IdeaVerPicEditor.Select(BVerPic.DisplayColumn.Values.ToArray());
            command.InnerJoin(Prilarix.Data.V3.HuiChuan.IdeaList, new ColumnPair(Prilarix.Data.V3.HuiChuan.IdeaVerPicEditor.IdeaId, Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId));
            command.InnerJoin(Prilarix.Data.V3.HuiChuan.GroupList, new ColumnPair(Prilarix.Data.V3.HuiChuan.IdeaList.GroupId, Prilarix.Data.V3.HuiChuan.GroupList.GroupId));
            command.InnerJoin(Prilarix.Data.V3.HuiChuan.PlanList, new ColumnPair(Prilarix.Data.V3.HuiChuan.IdeaList.PlanId, Prilarix.Data.V3.HuiChuan.PlanList.PlanId));
            command.InnerJoin(Prilarix.Data.V3.HuiChuan.Account, new ColumnPair(Prilarix.Data.V3.HuiChuan.GroupList.AccountId, Prilarix.Data.V3.HuiChuan.Account.AccountId));
            // A left join, so ideas with no conversion report row still appear, with empty report
            // values.
            command.LeftJoin(Prilarix.Data.V3.HuiChuan.IdeaReportConvertStatis, new ColumnPair(Prilarix.Data.V3.HuiChuan.IdeaVerPicEditor.IdeaId, Prilarix.Data.V3.HuiChuan.IdeaReportConvertStatis.IdeaId));
            return command;
        }

        void IniAdvSearch()
        {
            // Templates are read on a pool thread and set as ItemsSource through BeginInvoke on
            // the UI thread. This runs at startup, after a template is deleted, and after the
            // search dialog saves.
            ThreadPoolHelper.Work(() =>
            {
                Prilarix.ExControl.MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(viewID, DataCache.UserId, Prilarix.Data.V3.HuiChuan.DataBase);
                InvokeHelper.BeginInvoke(() =>
                {
                    this.JwComboBoxSearch_AdvSearch.ItemsSource = templates;
                }, this);
            }, "");
        }

        /// <summary>
        /// Applies the clicked template as the grid's custom high-dimensional filter, under the
        /// template's name. A template whose conditions produce no terms is ignored. No explicit
        /// RefreshData call follows, unlike AdvSearchHandle.
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem item = null;
            Border bd = sender as Border;
            if (bd != null)
            {
                item = bd.Tag as MAdvSearchTemplateItem;
            }
            if (item == null)
            {
                return;
            }
            WhereBuilder where = GetWhere(item.Conditions);
            if (where.WhereCount > 0)
            {
                JwDataGrid_Idea.SetFilterCustomWhere(AppConfig.Column.highDimensionalSearchTag, item.TemplateName, where);
            }
        }

        private void JwComboBoxSearch_AdvSearch_ButtonAddClick(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch control = new ModuleAdvSearch();
                // A null item opens the dialog for a new template. The columns offered are
                // whatever columnSqlType holds at this moment.
                control.IniAdvSearch(viewID, columnSqlType, AdvSearchHandle, null);
                ShellWindow.PopupShowDialog(AppConfig.Column.highDimensionalSearchTitle, control, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                AppLog.Error(viewID + "_新增过滤器事件", ex);
            }
        }

        /// <summary>
        /// After confirmation, re-reads the full template list from storage, removes the first
        /// entry whose UUID matches, saves the list and reloads the combo box. If no entry matches,
        /// the list is saved unchanged.
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            try
            {
                Button b = sender as Button;
                MAdvSearchTemplateItem item;
                if (b != null)
                {
                    item = b.Tag as MAdvSearchTemplateItem;
                    if (item == null)
                    {
                        return;
                    }
                }
                else
                {
                    return;
                }
                if (JwMessageBox.Show("确定要删除\"" + item.TemplateName + "\"该模板？", AppConfig.Message.tips, JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    MSearchTemplates list = AdvSearchManager.GetSearchTemplates(viewID, DataCache.UserId, Prilarix.Data.V3.HuiChuan.DataBase);
                    MAdvSearchTemplateItem removeItem = null;
                    foreach (MAdvSearchTemplateItem tempItem in list)
                    {
                        if (item.UUID == tempItem.UUID)
                        {
                            removeItem = tempItem;
                            break;
                        }
                    }
                    if (removeItem != null)
                    {
                        list.Remove(removeItem);
                    }
                    AdvSearchManager.SaveTemplates(viewID, DataCache.UserId, list);
                    IniAdvSearch();
                }
            }
            catch (Exception ex)
            {
                AppLog.Error(viewID + "_删除过滤器事件", ex);
            }
        }

        private void JwComboBoxSearch_AdvSearch_ButtonEditClick(object sender, RoutedEventArgs e)
        {
            try
            {
                Button b = sender as Button;
                MAdvSearchTemplateItem item;
                if (b != null)
                {
                    item = b.Tag as MAdvSearchTemplateItem;
                    if (item == null)
                    {
                        return;
                    }
                }
                else
                {
                    return;
                }
                ModuleAdvSearch control = new ModuleAdvSearch();
                // Same as the add handler, except that the chosen template is passed in to be
                // edited.
                control.IniAdvSearch(viewID, columnSqlType, AdvSearchHandle, item);
                ShellWindow.PopupShowDialog(AppConfig.Column.highDimensionalSearchTitle, control, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                AppLog.Error(viewID + "_编辑过滤器事件", ex);
            }
        }

        /// <summary>
        /// Called by ModuleAdvSearch with the saved template. The combo box always reloads, and a
        /// null item stops there. Otherwise the template's filter is applied, even when empty, and
        /// the grid reloads.
        /// </summary>
        private void AdvSearchHandle(MAdvSearchTemplateItem item)
        {
            IniAdvSearch();
            if (item == null)
            {
                return;
            }
            WhereBuilder where = GetWhere(item.Conditions);
            this.JwDataGrid_Idea.SetFilterCustomWhere(AppConfig.Column.highDimensionalSearchTag, item.TemplateName, where);
            RefreshData();
        }

        /// <summary>
        /// ANDs together the filter of each condition, skipping any that yields no terms. For
        /// example, three conditions of which one yields nothing give the other two ANDed together.
        /// A null or empty list gives an empty builder.
        /// </summary>
        private WhereBuilder GetWhere(List<MAdvSearchColumnCondition> list)
        {
            WhereBuilder where = new WhereBuilder();
            if (list == null || list.Count <= 0)
            {
                return where;
            }
            foreach (MAdvSearchColumnCondition condition in list)
            {
                WhereBuilder where1 = AdvSearchManager.FilterValue(condition.Column, condition.Filter);
                if (where1.WhereCount > 0)
                {
                    where.And(where1);
                }
            }
            return where;
        }

        #endregion
        #endregion
        #region 数据表格事件

        private void ResetColumnItem()
        {
            // Called after an add and by Reload.
            JwDataGrid_Idea.FreshChontrol();
        }

        /// <summary>
        /// Run by the IdeaEdit panel after an edit. It refreshes the grid, then reloads the panel
        /// with the current selection.
        /// </summary>
        public void Reload()
        {
            ResetColumnItem();
            this.IdeaEdit.LoadData(JwDataGrid_Idea.GetSelectedKeysList());
        }

        /// <summary>
        /// Groups the selected ids first by DBIndex.Plat and then by DBIndex.ID. Each id is the
        /// first key element cast to string and read as a long with 0 as the fallback argument. For
        /// example, (plat 1, db 3, "100"), (plat 1, db 3, "101"), (plat 2, db 4, "x") give {1: {3:
        /// [100, 101]}, 2: {4: [0]}}.
        /// </summary>
        Dictionary<int, Dictionary<long, List<long>>> ConvertByPlat(List<SearchKey> aKeys)
        {
            Dictionary<int, Dictionary<long, List<long>>> dic = new Dictionary<int, Dictionary<long, List<long>>>();
            SearchKey[] keys = aKeys.ToArray();
            if (keys == null || keys.Length == 0)
            {
                return dic;
            }
            foreach (SearchKey item in keys)
            {
                int plat = item.DBIndex.Plat;
                long aDBID = item.DBIndex.ID;
                long aId = MyConvert.ToLong((string)item.Key[0], 0);
                if (!dic.ContainsKey(plat))
                {
                    dic[plat] = new Dictionary<long, List<long>>();
                }
                if (!dic[plat].ContainsKey(aDBID))
                {
                    dic[plat][aDBID] = new List<long>();
                }
                dic[plat][aDBID].Add(aId);
            }
            return dic;
        }

        /// <summary>
        /// Flattens the grouping into one SelectedIndex per platform and database pair for the edit
        /// panel. If anything throws, the pairs added so far are returned.
        /// </summary>
        private List<SelectedIndex<long>> GetSelectedKey()
        {
            List<SelectedIndex<long>> selectedIndexs = new List<SelectedIndex<long>>();
            try
            {
                var dic = ConvertByPlat(JwDataGrid_Idea.GetSelectedKeys());
                foreach (KeyValuePair<int, Dictionary<long, List<long>>> platDics in dic)
                {
                    foreach (KeyValuePair<long, List<long>> dbDics in platDics.Value)
                    {
                        selectedIndexs.Add(new SelectedIndex<long>(platDics.Key, dbDics.Key, dbDics.Value));
                    }
                }
            }
            catch (Exception ex)
            {
                AppLog.Error("GIaB1O41OX76aU3iodwES47F/zZtHpJ0FxgJrY7l3Uc=", ex);
            }
            return selectedIndexs;
        }

        private int GetSelectedCount()
        {
            return JwDataGrid_Idea.SelectedCount;
        }


        #endregion

        private void JwDataGrid_Idea_ColumnHeaderChanged()
        {
            try
            {
                // Passes the grid's current columns to the column-setting helper under the 垂直图
                // group, the first group that GetColumns reads.
                DataGridDisplayHelper.ColumnSetting(ColumnConfigEnum.垂直图, JwDataGrid_Idea.Columns);
            }
            catch (Exception ex)
            {
                AppLog.Error(AppConfig.Column.editcoltag, ex);
            }
        }

    }
}
