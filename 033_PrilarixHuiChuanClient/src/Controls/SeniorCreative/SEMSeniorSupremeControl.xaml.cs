/*
 * Shows the SEM special-creative editor rows in a paged grid and runs batch actions on the
 * selected rows: add, batch add, upload, delete, delete-and-re-add, restore, copy, cut, paste,
 * word and URL edits, tracking-parameter edits and export. The constructor builds the joined query
 * into a SearchCache and wires buttons, hotkeys, grid callbacks, the AutoEdit side panel and the
 * advanced-search combo box; the grid columns are built separately by InitGridColoumn or Refresh.
 * When the grid needs data it calls GetSearchIndex or LoadGridData, which turn the left-tree
 * selection and the grid's own condition into one SearchIndex per database. Most actions receive
 * GetSelectedAndParentDic as a callback, so they read the selection as an account-id to idea-id
 * map when they run. AutoEdit edits are matched to table columns through EditorColumns, which is
 * filled on first use, and are written with BSEMSeniorSupreme.UpdataEditor.
 */
using Prilarix.LanmeNia;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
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
using QuaveNor.Ellanix;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using HuiChuanDb = Prilarix.Data.V3.HuiChuan;
using InvokeHelper = Prilarix.Control.InvokeHelper;
using MLeftTreeFilter = Prilarix.HuiChuan.Model.MLeftTreeFilter;

namespace Prilarix.HuiChuan.Client.Controls.SeniorCreative
{
    /// <summary>
    /// 给用户经常使用的“高级修改功能”一个快捷入口
    /// </summary>
    public partial class SEMSeniorSupremeControl : MainControlContent
    {
        /// <summary>
        /// Column configuration keys passed to ColumnConfigHelper.GetColumnConfig; the models it
        /// returns set the order and width of the configurable columns after the fixed status and
        /// tag columns. Static, so every instance shares the same list.
        /// </summary>
        private static readonly List<ColumnConfigEnum> DefaultOrderEnums = new List<ColumnConfigEnum>
        {
            ColumnConfigEnum.SEMSeniorSupreme,
            ColumnConfigEnum.Tag,
            ColumnConfigEnum.Account, //账户
            ColumnConfigEnum.Plan, //计划
            ColumnConfigEnum.Group,//单元
            ColumnConfigEnum.IdeaRealUrl,
            ColumnConfigEnum.IdeaState,
            ColumnConfigEnum.QunId,
        };
        /// <summary>
        /// Created once in the constructor from InitCommonQuery, keyed by idea id and account id.
        /// The grid reads rows through it, and GetIndex overwrites its Sort on every search.
        /// </summary>
        private SearchCache SearchCache;

        /// <summary>
        /// Storage key for this control's saved advanced-search templates, and the filter name
        /// under which a template's where is set on the grid; the left-tree filter uses it with
        /// "_tree" appended.
        /// </summary>
        private readonly string AdvSearchName = ELocalMateriayType.SEMSpecial.GetAttachBinderData();
        /// <summary>
        /// Search types for the configurable columns, handed to ModuleAdvSearch so a template can
        /// offer only those columns. It is static and is replaced on every GetColoumn call, so the
        /// last instance to build its columns decides the list for all of them.
        /// </summary>
        private static List<MSearchColumnType> SearchColumnTypeList = new List<MSearchColumnType>();
        /// <summary>
        /// Maps AutoEdit column names to columns of the editor table. It stays null until
        /// _fillEditorColumn runs, and the AutoEdit handlers check for that before use.
        /// </summary>
        private Dictionary<string, SqlColumn> EditorColumns;

        /// <summary>
        /// A command is attached to its CommandBinding and KeyBinding in InitEvent only when
        /// HotkeyManager returns a hotkey for that slot.
        /// </summary>
        private RoutedCommand AddCommand = new RoutedCommand();
        private RoutedCommand AddBatchCommand = new RoutedCommand();
        private RoutedCommand DeleteReAddCommand = new RoutedCommand();
        private RoutedCommand CopyCommand = new RoutedCommand();
        private RoutedCommand CutCommand = new RoutedCommand();
        private RoutedCommand DeleteCommand = new RoutedCommand();
        private RoutedCommand PasteCommand = new RoutedCommand();
        private RoutedCommand RestoreCommand = new RoutedCommand();
        private RoutedCommand SelectAllCommand = new RoutedCommand();

        /// <summary>
        /// The last non-null result of the word-edit and URL-edit dialogs; each is passed back into
        /// the next dialog of its kind, so the dialog reopens with the previous settings.
        /// </summary>
        private WordEditModel _wordEdit;
        private URLEditModel _urlEdit;

        /// <summary>
        /// Builds the column list and hands it to the grid together with SearchCache and a default
        /// sort on EditorTag, descending. Any failure is logged and leaves the grid without
        /// columns.
        /// </summary>
        public void InitGridColoumn()
        {
            try
            {
                // coloumnNum comes back as the number of frozen columns that GetColoumn counted.
                var columns = GetColoumn(out int coloumnNum);   //计算目前的宽度
                var defautOrder = new ExGridDataSort(HuiChuanDb.SEMSeniorSupremeEditor.EditorTag, System.ComponentModel.ListSortDirection.Descending);
                this.JwDataGrid_SEMSeniorSupreme.InitDataGrid(SearchCache, columns, defautOrder, coloumnNum, 120, 50, 2000);
            }
            catch (Exception ex)
            {
                Log.Error("产品化列初始化失败", ex);
            }
        }

        /// <summary>
        /// Returns the status column, the tag column, then one column per configured model whose
        /// name is known to BSEMSeniorSupreme.DisplayColumn. It also rebuilds SearchColumnTypeList
        /// and sets coloumnNum to 3 plus the number of fixed models that matched. For example, two
        /// matching models with IsFixed set give 5.
        /// </summary>
        private List<ExGridDataColumn> GetColoumn(out int coloumnNum)
        {
            // The count this call puts into coloumnNum is replaced below by the fixed base of 3.
            var models = ColumnConfigHelper.GetColumnConfig(DefaultOrderEnums, out coloumnNum);
            var columns = new List<ExGridDataColumn>();
            // A new list on each call, so Refresh drops the search types of columns that are no
            // longer configured.
            SearchColumnTypeList = new List<MSearchColumnType>();

            // The status and tag columns always lead the grid. Their search types are not added to
            // SearchColumnTypeList, so advanced search cannot filter on them.
            CreateColumn(HuiChuanDb.SEMSeniorSupremeEditor.LocalStatus, out var statusColumn, out var statusSearchType);
            if (statusColumn != null)
                columns.Insert(0, statusColumn);
            CreateColumn(HuiChuanDb.SEMSeniorSupremeEditor.EditorTag, out var tagColumn, out var tagSearchType);
            if (tagColumn != null)
                columns.Insert(1, tagColumn);
            coloumnNum = 3;

            foreach (var model in models)
            {
                // The lookup uses the lowercased config name. A model with no entry in
                // DisplayColumn is skipped completely and adds nothing to the frozen count.
                if (BSEMSeniorSupreme.DisplayColumn.TryGetValue(model.ColumnName.ToLower(), out var sqlColumn))
                {
                    CreateColumn(sqlColumn, out var column, out var searchType);
                    if (column != null)
                    {
                        // Only configurable columns take their width from the saved config; the
                        // status and tag columns keep the width set in CreateColumn.
                        column.Width = model.Width;
                        columns.Add(column);
                    }
                    if (searchType != null)
                        SearchColumnTypeList.Add(searchType);

                    // A fixed model counts toward the frozen columns even when CreateColumn
                    // returned null for it.
                    if (model.IsFixed)
                        ++coloumnNum;
                }
            }
            return columns;
        }

        /// <summary>
        /// 设置界面Coloumn
        /// </summary>
        private void CreateColumn(SqlColumn sqlColumn, out ExGridDataColumn column, out MSearchColumnType searchType)
        {
            // The lowercased column name picks the column kind. Template columns take a
            // CellTemplate from the control's resources and get no search type. Named text and
            // enum columns get a matching grid filter and search type. Every other column gets a
            // digit filter. Both outs start as null so a column name that yields only a grid
            // column leaves searchType null.
            try
            {
                column = null;
                searchType = null;

                // Cases are written in lower case, so the match ignores the case of the SqlColumn
                // name.
                var name = sqlColumn.Name.ToLower();
                switch (name)
                {
                    case "localstatus":
                        {
                            DataTemplate _tempalte = null;
                            // The resource is read inside InvokeHelper.Invoke and copied out
                            // through the captured local before the column is built.
                            InvokeHelper.Invoke(delegate
                            {
                                _tempalte = (Resources["stateColumn"] as DataGridTemplateColumn).CellTemplate;
                            });

                            // The status filter offers the CommonFilterHelper.ErrorFilter items
                            // and builds its SQL through CustomLocalStatusFilter, not from the
                            // items' values directly.
                            column = new ExGridDataColumn(sqlColumn.Name, sqlColumn, _tempalte, false, true,
                                new ExGridDataFilter(JwDataGridFilterType.ExIconTables, CommonFilterHelper.ErrorFilter, CustomLocalStatusFilter), null, 30);
                            break;
                        }
                    case "tag":
                        {
                            DataTemplate _tempalte = null;
                            InvokeHelper.Invoke(delegate
                            {
                                _tempalte = (Resources["IdeaTagColumn"] as DataGridTemplateColumn).CellTemplate;
                            });

                            // The tag filter lists CommonFilterHelper.TagFilter and passes no
                            // custom where builder.
                            column = new ExGridDataColumn(sqlColumn.Name, sqlColumn, _tempalte, false, true,
                                new ExGridDataFilter(JwDataGridFilterType.ExIconTables, CommonFilterHelper.TagFilter, null), null, 30);
                            break;
                        }
                    // These columns share a plain text grid filter and a text search type.
                    case "bctext":
                    case "ideaseotitle":
                    case "ideaadurl":
                    case "ideaapppackage":
                    case "ideasqurl":
                    case "ideatsurl":
                    case "ideaapipath":
                        column = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterText());
                        searchType = new MSearchColumnType(sqlColumn, FilterEnum.Text);
                        break;

                    case "ideashowurl":
                        // The same text filter and search type as the plain text columns, but
                        // built with a TextBox template and a different first flag.
                        column = new ExGridDataColumn(sqlColumn, true, true, new ExGridDataFilterText(), templateType: ExTemplateType.TextBox);
                        searchType = new MSearchColumnType(sqlColumn, FilterEnum.Text);
                        break;

                    case "pause":
                        column = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterEnum(EnumFilterManager.Pause));
                        searchType = new MSearchColumnType(sqlColumn, FilterEnum.Enum, EnumFilterManager.Pause);
                        break;

                    // The values 1 and 2 here are the same integers that ExportItemResult casts to
                    // EShowMode, so the filter and the export stay in step only while both use
                    // this numbering.
                    case "ideapcshowtype":
                        {
                            var contents = new List<MEnumFilterItem>
                            {
                                new MEnumFilterItem{Text = EShowMode.SingleColumn.ToDesc(), Value = 1},
                                new MEnumFilterItem{Text = EShowMode.DoubleColumn.ToDesc(), Value = 2},
                            };
                            column = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilter(JwDataGridFilterType.ExIconTables, contents, null));
                            searchType = new MSearchColumnType(sqlColumn, FilterEnum.Enum, contents);
                            break;
                        }

                    // localplanid is filtered with the idea-status list, and export also renders
                    // it through EIdeaStatus.
                    case "localplanid":
                        column = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterEnum(EnumFilterManager.IdeaStatus()));
                        searchType = new MSearchColumnType(sqlColumn, FilterEnum.Enum, EnumFilterManager.IdeaStatus());
                        break;

                    case "ideaplatform":
                        column = new ExGridDataColumn(sqlColumn, true, true, new ExGridDataFilterText());
                        searchType = new MSearchColumnType(sqlColumn, FilterEnum.Text);
                        break;

                    // The image, link, icon and photo columns in this group are display-only: they
                    // take a template, pass no filter and add no search type.
                    case "ideaphotourl":
                        {
                            DataTemplate dataTemplate = null;
                            InvokeHelper.Invoke(delegate
                            {
                                dataTemplate = (Resources["ResourceColumn"] as DataGridTemplateColumn).CellTemplate;
                            }, this);

                            column = new ExGridDataColumn(sqlColumn, dataTemplate, false, true, null);
                            break;
                        }

                    case "ideapcurl":
                        {
                            DataTemplate dataTemplate = null;
                            InvokeHelper.Invoke(delegate
                            {
                                dataTemplate = (Resources["ActiveColumn"] as DataGridTemplateColumn).CellTemplate;
                            }, this);

                            column = new ExGridDataColumn(sqlColumn, dataTemplate, false, true, null);
                            break;
                        }

                    case "ideaintelligentsrodvertising":
                        {
                            DataTemplate dataTemplate = null;
                            InvokeHelper.Invoke(delegate
                            {
                                dataTemplate = (Resources["IconTextColumn"] as DataGridTemplateColumn).CellTemplate;
                            }, this);

                            column = new ExGridDataColumn(sqlColumn, dataTemplate, false, true, null);
                            break;
                        }

                    case "ideaappphotoall":
                        {
                            DataTemplate dataTemplate = null;
                            InvokeHelper.Invoke(delegate
                            {
                                dataTemplate = (Resources["PhotoAllColumn"] as DataGridTemplateColumn).CellTemplate;
                            }, this);

                            column = new ExGridDataColumn(sqlColumn, dataTemplate, false, true, null);
                            break;
                        }

                    // Title, description and property-state columns get a text filter and text
                    // search type.
                    case "ideapctitle":
                    case "ideaphonetitle":
                    case "ideapcdescription":
                    case "ideapcdescription1":
                    case "ideaphonedescription":
                    case "ideapropertystatus":
                    case "ideaapppropertystatus":
                    case "ideaintelligentotopropertystatus":
                    case "ideasrpropertystatus":
                    case "ideazhidapropstate":
                    case "ideautiempropstate":
                    case "ideaoppoproperstate":
                    case "ideakuaishoupropstate":
                    case "ideauctouropstate":
                    case "ideabaiduautopropstate":
                        column = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterText());
                        searchType = new MSearchColumnType(sqlColumn, FilterEnum.Text);
                        break;

                    default:
                        // Any other column is treated as numeric. Its header is the column title
                        // plus a suffix chosen from the end of its name; the checks run in order
                        // and the first match wins, and title and description names both add
                        // DisplyText.
                        var checkboxContent = sqlColumn.Title;
                        if(sqlColumn.Name.EndsWith(LogogramFields.IdeaTitlePrefix))
                            checkboxContent += LogogramFields.DisplyText;
                        else if (sqlColumn.Name.EndsWith(LogogramFields.IdeaDescriptionPrefix))
                            checkboxContent += LogogramFields.DisplyText;
                        else if (sqlColumn.Name.EndsWith(LogogramFields.UrlPrefix))
                            checkboxContent += LogogramFields.DisplyUrlText;

                        // The suffixed header is used both for the grid column and for the search
                        // type, so advanced search shows the same label.
                        column = new ExGridDataColumn(sqlColumn, checkboxContent, false, true,
                            new ExGridDataFilterDigit());
                        searchType = new MSearchColumnType(sqlColumn, FilterEnum.Digit, null, checkboxContent);
                        break;
                }
            }
            catch (Exception ex)
            {
                // On any failure both outs are null, and GetColoumn then adds neither a column nor
                // a search type.
                column = null;
                searchType = null;
                Log.Error("Error in update ischecked config", ex);
            }
        }

        /// <summary>
        /// Turns the selected status-filter items into a where on LocalStatus. "Failed" means
        /// non-empty, not Saved and not null; "success" means empty, Saved or null. One selected
        /// value picks one side by its number, two values OR both sides, and no values leave the
        /// failed side in place.
        /// </summary>
        private WhereBuilder CustomLocalStatusFilter(SqlColumn c, MSearchFilter f)
        {
            WhereBuilder where = new WhereBuilder();
            WhereBuilder orWhere1 = new WhereBuilder();
            WhereBuilder orWhere2 = new WhereBuilder();
            try
            {
                var column = c.Column;

                var filter = f.FilterItem;

                // Starting at 0 means that a null list, or any count other than one or two, falls
                // through to the failed-rows filter.
                int? index = 0;
                if (filter.ValueList != null && filter.ValueList.Count == 2)
                {
                    // With both items selected the two halves together cover every row. index
                    // becomes null so neither single-value branch below replaces this where.
                    orWhere1 = (HuiChuanDb.SEMSeniorSupremeEditor.LocalStatus != "" & HuiChuanDb.SEMSeniorSupremeEditor.LocalStatus != ELocalStatus.Saved.GetAttachBinderData() & HuiChuanDb.SEMSeniorSupremeEditor.LocalStatus != new Value(null));
                    orWhere2 = (HuiChuanDb.SEMSeniorSupremeEditor.LocalStatus == "" | HuiChuanDb.SEMSeniorSupremeEditor.LocalStatus == ELocalStatus.Saved.GetAttachBinderData() | HuiChuanDb.SEMSeniorSupremeEditor.LocalStatus == new Value(null));
                    where = orWhere1 | orWhere2;
                    index = null;
                }
                if (filter.ValueList != null && filter.ValueList.Count == 1)
                {
                    // A value that does not parse becomes 0 and so selects failed rows; for
                    // example ["1"] gives 1 and selects success rows.
                    index = filter.ValueList[0].ToInt(0);
                }
                //显示失败的数据
                if (index == 0 && index != null)
                {
                    where = HuiChuanDb.SEMSeniorSupremeEditor.LocalStatus != "" & HuiChuanDb.SEMSeniorSupremeEditor.LocalStatus != ELocalStatus.Saved.GetAttachBinderData() & HuiChuanDb.SEMSeniorSupremeEditor.LocalStatus != new Value(null);
                }
                //显示成功的数据
                if (index == 1 && index != null)
                {
                    where = HuiChuanDb.SEMSeniorSupremeEditor.LocalStatus == "" | HuiChuanDb.SEMSeniorSupremeEditor.LocalStatus == ELocalStatus.Saved.GetAttachBinderData() | HuiChuanDb.SEMSeniorSupremeEditor.LocalStatus == new Value(null);
                }

                // Any index other than 0 or 1 leaves where as an empty builder.
                return where;
            }
            catch (Exception ex)
            {
                Log.Error("Error in update ischecked config", ex);
                // On error the caller gets whatever where had been built before the exception.
                return where;
            }
        }

        /// <summary>
        /// InitializeComponent must come first because InitEvent attaches to named elements of the
        /// XAML. SearchCache is created before InitEvent hands the grid its load delegates, which
        /// read SearchCache.
        /// </summary>
        public SEMSeniorSupremeControl()
        {
            InitializeComponent();
            // Rows are keyed by the editor's idea id together with the account id.
            SearchCache = new SearchCache(InitCommonQuery(), HuiChuanDb.SEMSeniorSupremeEditor.IdeaId, HuiChuanDb.Account.AccountId);

            InitEvent();
        }

        /// <summary>
        /// 初始化功能按钮的事件
        /// </summary>
        private void InitEvent()
        {
            // Buttons, grid callbacks, the advanced-search combo box, AutoEdit and hotkeys are all
            // wired here, once per instance.
            Button_Add.Click += Button_Add_Click;

            Button_Export.Click += Button_Export_Click;
            this.ButtonBoxItem_Delete.Click += Button_Delete_Click;
            this.ButtonBoxItem_DeleteReAdd.Click += ComboBox_AddItem_Click;
            Button_Restore.Click += Button_Restore_Click;

            Button_Copy.Click += Button_Copy_Click;
            Button_Paste.Click += Button_Paste_Click;
            Button_Cut.Click += Button_Cut_Click;

            this.ButtonBoxItem_WordEdit.Click += ButtonBoxItem_WordEdit_Click;
            this.ButtonBoxItem_UrlEdit.Click += ButtonBoxItem_UrlEdit_Click;
            Button_AddBatch.Click += Button_AddBatch_Click;
            this.ButtonBoxItem_AddPara.Click += ButtonBoxItem_AddPara_Click;
            this.ButtonBoxItem_DeletePara.Click += ButtonBoxItem_DeletePara_Click;
            JwButtonBoxItem_Upload.Click += JwButtonBoxItem_Upload_Click;

            // The grid calls these two delegates to get the per-database indexes and to load rows;
            // both go through GetIndex.
            JwDataGrid_SEMSeniorSupreme.GetSearchIndex = GetSearchIndex;
            JwDataGrid_SEMSeniorSupreme.LoadData = LoadGridData;
            JwDataGrid_SEMSeniorSupreme.SearchWatermark = "搜索";
            JwDataGrid_SEMSeniorSupreme.SearchUnique = "SEMSeniorSuprembrilaVia" + 307.ToString();
            JwDataGrid_SEMSeniorSupreme.SelectedKeysChanged += JwDataGrid_SelectedKeysChanged;
            JwDataGrid_SEMSeniorSupreme.ColumnHeaderChanged += JwDataGrid_ColumnHeaderChanged;
            JwDataGrid_SEMSeniorSupreme.TrackingFilterEvent += JwDataGrid_TrackingFilterEvent;
            JwDataGrid_SEMSeniorSupreme.TrackingSortChangedEvent += JwDataGird_TrackingSortChangedEvent;
            JwDataGrid_SEMSeniorSupreme.TrackingTextSearchEvent += JwDataGrid_TrackingTextSearchEvent;

            // Template items are bound by their UUID and TemplateName properties.
            JwComboBoxSearch_AdvSearch.SelectedValuePath = "UUID";
            JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";
            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += AdvSeachItemBorder_MouseDown;
            JwComboBoxSearch_AdvSearch.ButtonAddClick += btnAdd_Click;
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick += btnDelete_Click;
            JwComboBoxSearch_AdvSearch.ButtonEditClick += btnEdit_Click;
            // Starts the template load on a worker thread; the combo box is filled later on the UI
            // thread.
            LoadAdvSearchTemplates();

            // AutoEdit is set up for the SEM special type and then loaded with no keys, since
            // nothing is selected yet.
            this.AutoEdit.SetControl(ELocalMateriayType.SEMSpecial);
            this.AutoEdit.ChangedEvent += AutoEdit_ChangedEvent;
            this.AutoEdit.DicValueChanged += AutoEdit_DicValueChanged;
            this.AutoEdit.SetEditValue += AutoEdit_SetEditValue;
            this.AutoEdit.LoadData(null);

            // Each block below looks up one HotkeyType and, only when a hotkey exists, attaches
            // one RoutedCommand to its CommandBinding and copies the key and modifiers into the
            // matching KeyBinding. The command tied to each HotkeyType is the one named inside
            // that block.
            HotkeyModel hotkeyModel = null;
            hotkeyModel = HotkeyManager.GetHotkey(HotkeyType.Add);
            if (hotkeyModel != null)
            {
                this.SelectAllCommandBinding.Command = SelectAllCommand;
                this.SelectAllCommandBinding.Executed += SelectAllCommand_Executed;

                this.SelectAllKeyBinding.Key = hotkeyModel.Key;
                this.SelectAllKeyBinding.Modifiers = hotkeyModel.Modifier;
                this.SelectAllKeyBinding.Command = this.SelectAllCommandBinding.Command;
            }
            hotkeyModel = HotkeyManager.GetHotkey(HotkeyType.Export);
            if (hotkeyModel != null)
            {
                this.AddCommandBinding.Command = AddCommand;
                this.AddCommandBinding.Executed += AddCommand_Executed;

                this.AddKeyBinding.Key = hotkeyModel.Key;
                this.AddKeyBinding.Modifiers = hotkeyModel.Modifier;
                this.AddKeyBinding.Command = this.AddCommandBinding.Command;
            }
            hotkeyModel = HotkeyManager.GetHotkey(HotkeyType.Paste);
            if (hotkeyModel != null)
            {
                this.AddBatchCommandBinding.Command = AddBatchCommand;
                this.AddBatchCommandBinding.Executed += AddBatchCommand_Executed;

                this.AddBatchKeyBinding.Key = hotkeyModel.Key;
                this.AddBatchKeyBinding.Modifiers = hotkeyModel.Modifier;
                this.AddBatchKeyBinding.Command = this.AddBatchCommandBinding.Command;
            }
            hotkeyModel = HotkeyManager.GetHotkey(HotkeyType.Restore);
            if (hotkeyModel != null)
            {
                this.DeleteReAddCommandBinding.Command = DeleteReAddCommand;
                this.DeleteReAddCommandBinding.Executed += DeleteReAddCommand_Executed;

                this.DeleteReAddKeyBinding.Key = hotkeyModel.Key;
                this.DeleteReAddKeyBinding.Modifiers = hotkeyModel.Modifier;
                this.DeleteReAddKeyBinding.Command = this.DeleteReAddCommandBinding.Command;
            }
            hotkeyModel = HotkeyManager.GetHotkey(HotkeyType.Delete);
            if (hotkeyModel != null)
            {
                this.DeleteCommandBinding.Command = DeleteCommand;
                this.DeleteCommandBinding.Executed += DeleteCommand_Executed;

                this.DeleteKeyBinding.Key = hotkeyModel.Key;
                this.DeleteKeyBinding.Modifiers = hotkeyModel.Modifier;
                this.DeleteKeyBinding.Command = this.DeleteCommandBinding.Command;
            }
            hotkeyModel = HotkeyManager.GetHotkey(HotkeyType.CutTo);
            if (hotkeyModel != null)
            {
                this.RestoreCommandBinding.Command = RestoreCommand;
                this.RestoreCommandBinding.Executed += RestoreCommand_Executed;

                this.RestoreKeyBinding.Key = hotkeyModel.Key;
                this.RestoreKeyBinding.Modifiers = hotkeyModel.Modifier;
                this.RestoreKeyBinding.Command = this.RestoreCommandBinding.Command;
            }
            hotkeyModel = HotkeyManager.GetHotkey(HotkeyType.CopyTo);
            if (hotkeyModel != null)
            {
                this.CopyCommandBinding.Command = CopyCommand;
                this.CopyCommandBinding.Executed += CopyCommand_Executed;

                this.CopyKeyBinding.Key = hotkeyModel.Key;
                this.CopyKeyBinding.Modifiers = hotkeyModel.Modifier;
                this.CopyKeyBinding.Command = this.CopyCommandBinding.Command;
            }
            hotkeyModel = HotkeyManager.GetHotkey(HotkeyType.Cut);
            if (hotkeyModel != null)
            {
                this.PasteCommandBinding.Command = PasteCommand;
                this.PasteCommandBinding.Executed += PasteCommand_Executed;

                this.PasteKeyBinding.Key = hotkeyModel.Key;
                this.PasteKeyBinding.Modifiers = hotkeyModel.Modifier;
                this.PasteKeyBinding.Command = this.PasteCommandBinding.Command;
            }
            hotkeyModel = HotkeyManager.GetHotkey(HotkeyType.Copy);
            if (hotkeyModel != null)
            {
                this.CutCommandBinding.Command = CutCommand;
                this.CutCommandBinding.Executed += CutCommand_Executed;

                this.CutKeyBinding.Key = hotkeyModel.Key;
                this.CutKeyBinding.Modifiers = hotkeyModel.Modifier;
                this.CutKeyBinding.Command = this.CutCommandBinding.Command;
            }

            // AutoEdit and AutoAdd both ask GetSize for their size list.
            this.AutoEdit.GetSize += GetSize;

        }

        /// <summary>
        /// Saves the current column layout under the SEMSeniorSupreme config key whenever a header
        /// changes; the call does not wait for the save to finish.
        /// </summary>
        private void JwDataGrid_ColumnHeaderChanged()
        {
            try
            {
                var columns = this.JwDataGrid_SEMSeniorSupreme.Columns;
                ColumnWidthHelper.UpdateConfigAsync(ColumnConfigEnum.SEMSeniorSupreme, columns);
            }
            catch (Exception ex)
            {
                Log.Error("产品化设置Coloumn", ex);
            }
        }

        #region 命令组

        /// <summary>
        /// Each Executed handler in this region calls the matching button handler with null sender
        /// and args. That works because the handlers never read either argument. Errors are logged
        /// so a failing shortcut does not escape the command system.
        /// </summary>
        private void AddCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Add_Click(null, null);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        private void AddBatchCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_AddBatch_Click(null, null);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }
        private void DeleteReAddCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                ComboBox_AddItem_Click(null, null);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }
        private void CopyCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Copy_Click(null, null);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        private void CutCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Cut_Click(null, null);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        private void DeleteCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Delete_Click(null, null);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }
        private void PasteCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Paste_Click(null, null);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        private void RestoreCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Restore_Click(null, null);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }
        /// <summary>
        /// Select-all runs on the grid directly and has no button counterpart.
        /// </summary>
        private void SelectAllCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                JwDataGrid_SEMSeniorSupreme.SelectAll();
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        #endregion

        #region ----------------------------命令------------------------------

        /// <summary>
        /// 查询语句
        /// </summary>
        private Command InitCommonQuery()
        {
            // Selects every DisplayColumn column from the editor table. The inner joins follow
            // editor to idea, idea to plan and plan editor, plan to group and group editor, and
            // group to account, so a row missing any link is not shown. Report statistics are
            // left-joined on the idea, so ideas without statistics still appear with null report
            // values.
            Command command = HuiChuanDb.SEMSeniorSupremeEditor
                .Select(BSEMSeniorSupreme.DisplayColumn.Values.ToArray());
            command.InnerJoin(HuiChuanDb.IdeaList,
                new ColumnPair(HuiChuanDb.SEMSeniorSupremeEditor.IdeaId, HuiChuanDb.IdeaList.IdeaId));
            command.InnerJoin(HuiChuanDb.PlanList,
                new ColumnPair(HuiChuanDb.IdeaList.PlanId, HuiChuanDb.PlanList.PlanId));
            command.InnerJoin(HuiChuanDb.PlanEditor,
                new ColumnPair(HuiChuanDb.PlanList.PlanId, HuiChuanDb.PlanEditor.PlanId));
            command.InnerJoin(HuiChuanDb.GroupList,
                new ColumnPair(HuiChuanDb.PlanList.GroupId, HuiChuanDb.GroupList.GroupId));
            command.InnerJoin(HuiChuanDb.GroupEditor,
                new ColumnPair(HuiChuanDb.GroupList.GroupId, HuiChuanDb.GroupEditor.GroupId));
            command.InnerJoin(HuiChuanDb.Account,
                new ColumnPair(HuiChuanDb.GroupList.AccountId, HuiChuanDb.Account.AccountId));
            // The left join names IdeaList as its left side explicitly, so the report rows attach
            // to the idea and not to the last joined table.
            command.LeftJoin(HuiChuanDb.IdeaList, HuiChuanDb.IdeaReportStatis,
                new ColumnPair(HuiChuanDb.IdeaList.IdeaId, HuiChuanDb.IdeaReportStatis.IdeaId));
            return command;
        }

        /// <summary>
        /// 批量添加数据
        /// </summary>
        private void Button_AddBatch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // BtnClick.BMEntry acts as a gate; when it returns false the click is ignored
                // without a message.
                if (!BtnClick.BMEntry()) 
                    return;

                // Reports the click with this button's element id; the same pattern appears in the
                // other handlers with their own codes.
                Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.AoneClick, 1004000, Prilarix.HuiChuan.Common.TrackingManager.ElementIds.div批量添加_click, "Ws3PX4Ttnuw=");
                ModuleBatchAddAction page = new ModuleBatchAddAction();
                // The batch-add page is set to create everything new from the left tree for the
                // SEM special type.
                page.SetType(ELocalMateriayType.SEMSpecial, EExBatchTreeType.Left, EPlanBatchAddType.CreateAllNew, true);
                ShellWindow.PopupShowDialog("PMLMbCwYSv4=", page, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Log.Error("批量添加数据error", ex);
            }
        }

        /// <summary>
        /// 从文件添加数据
        /// </summary>
        private void JwButtonBoxItem_Upload_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // Upload works on the current selection, so it refuses to open with nothing
                // selected.
                if (JwDataGrid_SEMSeniorSupreme.SelectedCount == 0)
                {
                    JwMsgBox.showError("请先选择至少一条数据再进行操作！", "汇川创新助手", false);
                    return;
                }
                Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.AoneClick, 1001000, Prilarix.HuiChuan.Common.TrackingManager.ElementIds.SEMMaterialUpload_click, "Ws3PX4Ttnuw=");

                // The window gets the selection callback, not a snapshot, and reads the
                // account-to-idea map when it needs it.
                UploadWindow page = new UploadWindow(GetSelectedAndParentDic, ELocalMateriayType.SEMSpecial, false);
                ShellWindow.PopupShowDialog("PMLMbCwYSv4=", page, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        /// <summary>
        /// 添加数据
        /// </summary>
        private void Button_Add_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.AoneClick, 1003000, Prilarix.HuiChuan.Common.TrackingManager.ElementIds.div添加_click, "Ws3PX4Ttnuw=");
                // AutoAdd calls AddNewData to save, so the column-name mapping below decides what
                // is written.
                AutoAdd page = new AutoAdd(ELocalMateriayType.SEMSpecial, AddNewData);
                page.GetSize += GetSize;
                // The dialog key is the type's binder data followed by the fixed suffix. A true
                // result refreshes the grid.
                if (ShellWindow.PopupShowDialog(ELocalMateriayType.SEMSpecial.GetAttachBinderData() + "PMLMbCwYSv4=", page, Window.GetWindow(this)))
                {
                    FreshChontrol();
                }
            }
            catch (Exception ex)
            {
                Log.Error("添加数据error", ex);
            }
        }

        /// <summary>
        /// Returns the requested size unchanged as a one-element list.
        /// </summary>
        private List<Size> GetSize(double width, double height)
        {
            try
            {
                return new List<Size>() { new Size(width, height) };
            }
            catch (Exception ex)
            {
                Log.Error("自动编辑设置宽度", ex);
                return null;
            }
        }

        /// <summary>
        /// 保存添加的数据
        /// </summary>
        private bool AddNewData(long accountId, Dictionary<long, List<long>> parentIds, Dictionary<string, object> data, Progress progress)
        {
            // Maps each key in data to the editor-table column with exactly that name, using a
            // case-sensitive compare, and passes the resulting column-to-value map to
            // BSEMSeniorSupreme.AddNew. Keys with no such column are logged and dropped, so a data
            // map with one known and one unknown key saves only the known one.
            Dictionary<SqlColumn, object> values = new Dictionary<SqlColumn, object>();
            var allColumns = HuiChuanDb.SEMSeniorSupremeEditor.GetColumns().ToList();
            foreach (var item in data.Keys)
            {
                // Find returns the first column whose Name equals the key.
                var column = allColumns.Find(a => a.Name.Equals(item));
                if (column is not null)
                    values[(SqlColumn)column] = data[item];
                else
                {
                    Log.Error(item + " 不支持该字段");
                }
            }
            // The result of AddNew is returned as is; AutoAdd receives that bool.
            return BSEMSeniorSupreme.AddNew(accountId, parentIds, values, progress);
        }

        #endregion

        public void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // ExportHelper calls ExportItemResult for each cell to turn stored values into
                // display text.
                ExportHelper.Export(this.JwDataGrid_SEMSeniorSupreme, "Ws3PX4Ttnuw=", ExportItemResult);
            }
            catch (Exception ex)
            {
                Log.Error("导出失败", ex);
            }
        }

        /// <summary>
        /// 单个数据的反射
        /// </summary>
        private object ExportItemResult(DataReaderItem dri, SqlColumn column)
        {
            // Every cell is read as a string. Named columns get a fixed text conversion; remaining
            // Int and Double columns show zero as empty and Double columns whose title contains
            // "率" as a percentage. Anything else is returned as the stored string.
            try
            {
                var value = (string)dri[column];
                // Null or empty stored values always export as an empty string, before any
                // per-column rule.
                if (value == null || string.IsNullOrEmpty(value))
                    return "";

                // Columns without a Name, such as computed ones, fall back to their alias.
                var name = column.Name?.ToLower();
                if (string.IsNullOrEmpty(name))
                    name = column.AsName.ToLower();
                switch (name)
                {
                    case "tag":
                        {
                            int tag = value.ToInt(0);
                            // A zero or unparsable tag exports as null, not as an empty string.
                            if (tag == 0)
                                return null;
                            return ((ETagType)tag).ToDesc();
                        }

                    case "localplanid":
                        return ((EIdeaStatus)value.ToInt(0)).ToDesc();

                    case "pause":
                        // The pause value is passed as a string to the SDK's description lookup.
                        return SDK.CommonTypeManager.GetPauseDesc(value);

                    case "ideapcshowtype":
                        return ((EShowMode)value.ToInt(0)).ToDesc();

                    case "ideashowurl":
                    case "ideaplatform":
                    case "ideapcdescription":
                        // These three columns go through ExportHelper.GetNumContent instead of
                        // being returned as stored.
                        return ExportHelper.GetNumContent(value);

                    case "ideaapppackage":
                    case "ideatsurl":
                    case "ideaseotitle":
                    case "ideapcdescription1":
                    case "ideaphonedescription":
                        return value.ToString();
                }

                // For example an Int column holding "0" exports as "", while "7" falls through and
                // exports as "7".
                if (column.Column.Type == DataType.Int && value.ToInt(0) == 0)
                    return "";
                // A Double column with title containing "率" and value "0.25" goes to
                // DisplayHelper.DoublePercent(0.25); with another title it goes to
                // DisplayHelper.Double. Zero becomes "".
                if (column.Column.Type == DataType.Double)
                {
                    double d1 = value.ToDouble(0);
                    if (d1 == 0)
                        return "";
                    else if (column.Title.IndexOf("率") >= 0 || column.Title.IndexOf("几率") >= 0)
                        return DisplayHelper.DoublePercent(d1);
                    else
                        return DisplayHelper.Double(d1);
                }
                return value;
            }
            catch (Exception ex)
            {
                Log.Error("conver", ex);
                // On a conversion error the cell gets the integer 0.
                return 0;
            }
        }

        #region 命令 - 创意的基础功能
        private void Button_Delete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Delete needs at least one selected row. DeleteManager receives the selection
                // callback, the count for its prompt and progress, the data type and the BLL
                // delete method.
                var count = JwDataGrid_SEMSeniorSupreme.SelectedCount;
                if (count == 0)
                {
                    JwMsgBox.showError("请先选择至少一条数据再进行操作！", "汇川创新助手", false);
                    return;
                }
                Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.AoneClick, 1005000, Prilarix.HuiChuan.Common.TrackingManager.ElementIds.div删除_click, "Ws3PX4Ttnuw=");

                DeleteManager.Delete(GetSelectedAndParentDic, count, ELocalMateriayType.SEMSpecial, BSEMSeniorSupreme.DeleteSEMSeniorSupreme);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        private void ComboBox_AddItem_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var count = JwDataGrid_SEMSeniorSupreme.SelectedCount;
                if (count == 0)
                {
                    JwMsgBox.showError("请先选择至少一条数据再进行操作！", "汇川创新助手", false);
                    return;
                }
                Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.AoneClick, 1005001, Prilarix.HuiChuan.Common.TrackingManager.ElementIds.div删除重加_click, "Ws3PX4Ttnuw=");

                // The same flow as delete, but DeleteManager.DeleReAdd runs the delete-and-re-add
                // method.
                DeleteManager.DeleReAdd(GetSelectedAndParentDic, count, ELocalMateriayType.SEMSpecial, BSEMSeniorSupreme.DeleteReAddSEMSeniorSupreme);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        /// <summary>
        /// Restore passes RefreshData as the callback to run after restoring, so the grid reloads
        /// when RestoreManager calls it.
        /// </summary>
        private void Button_Restore_Click(object sender, RoutedEventArgs e)
        {
            var count = JwDataGrid_SEMSeniorSupreme.SelectedCount;
            if (count == 0)
            {
                JwMsgBox.showError("请先选择至少一条数据再进行操作！", "汇川创新助手", false);
                return;
            }
            Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.AoneClick, 1009000, Prilarix.HuiChuan.Common.TrackingManager.ElementIds.div还原_click, "Ws3PX4Ttnuw=");

            RestoreManager.Restore(GetSelectedAndParentDic, count, ELocalMateriayType.SEMSpecial, BSEMSeniorSupreme.ResotreSEMSeniorSupreme, RefreshData);
        }

        /// <summary>
        /// Copy hands CopyManager the raw selected keys and Convert separately, together with
        /// BSEMSeniorSupreme.mCopyColumn, which chooses the columns to copy.
        /// </summary>
        private void Button_Copy_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var count = JwDataGrid_SEMSeniorSupreme.SelectedCount;
                if (count == 0)
                {
                    JwMsgBox.showError("请先选择至少一条数据再进行操作！", "汇川创新助手", false);
                    return;
                }
                Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.AoneClick, 1006000, Prilarix.HuiChuan.Common.TrackingManager.ElementIds.div复制_click, "Ws3PX4Ttnuw=");
                CopyManager.CopyMateriay(
                                            GetSelectedKeys,
                                            Convert,
                                            count,
                                            BSEMSeniorSupreme.mCopyColumn,
                                            ELocalMateriayType.SEMSpecial,
                                            CopyCutPasteType.Copy,
                                            BSEMSeniorSupreme.Copy);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        /// <summary>
        /// Paste works only when the stored copy or cut model holds SEM special data; any other
        /// type returns at once. The click is reported only when the model has indexes. The actual
        /// paste runs in Page_ClickSubmit while the dialog is open.
        /// </summary>
        private void Button_Paste_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var Models = CopyCutPasteHelper.GetModel();
                if (Models.DataType != ELocalMateriayType.SEMSpecial)
                    return;
                if (Models.Indexs.Count > 0)
                    Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.AoneClick, 1008000, Prilarix.HuiChuan.Common.TrackingManager.ElementIds.div粘贴_click, "Ws3PX4Ttnuw=");
                ModuleBatchCopy page = new ModuleBatchCopy();
                // The batch-copy page is set with delivery mode 1 and SEM special as source with
                // ideas as target.
                page.setmdeliveryMode(1);
                page.SetType(ELocalMateriayType.SEMSpecial, ELocalMateriayType.Idea);
                page.ClickSubmit += Page_ClickSubmit;
                // A true dialog result refreshes the grid; success is reported only when the page
                // result state is Success.
                if (ShellWindow.PopupShowDialog("Ws3PX4Ttnuw=", page, Window.GetWindow(this)))
                {
                    if (page.Result.State == ResultState.Success)
                        Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.AoneClick, 1008001, Prilarix.HuiChuan.Common.TrackingManager.ElementIds.div粘贴成功_click, "Ws3PX4Ttnuw=");
                    RefreshData();
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        /// <summary>
        /// Reads the stored copy model again, turns its source keys into an account-to-idea map
        /// with Convert and pastes them into the target the dialog chose. The page's own Result is
        /// returned unchanged.
        /// </summary>
        private IResult Page_ClickSubmit(UserControlPopup.ButtonType buttonType, UserControlPopup pageControl)
        {
            var page = (ModuleBatchCopy)pageControl;
            var da = page.Result.Data;

            var models = CopyCutPasteHelper.GetModel();
            var AccountId1_AlreadyId = Convert(models.Indexs);
        
            CommandManager.PasteManager.PasteIdea("Ws3PX4Ttnuw=", AccountId1_AlreadyId, da, models, BSEMSeniorSupreme.Paste);
            return page.Result;
        }
        /// <summary>
        /// Cut runs the same CopyManager call as copy with CopyCutPasteType.Cut.
        /// </summary>
        private void Button_Cut_Click(object sender, RoutedEventArgs e)
        {
            var count = JwDataGrid_SEMSeniorSupreme.SelectedCount;

            if (count == 0)
            {
                JwMsgBox.showError("请先选择至少一条数据再进行操作！", "汇川创新助手", false);
                return;
            }
            Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.AoneClick, 1007000, Prilarix.HuiChuan.Common.TrackingManager.ElementIds.div剪切_click, "Ws3PX4Ttnuw=");

            CopyManager.CopyMateriay(
                                        GetSelectedKeys,
                                        Convert,
                                        count,
                                        BSEMSeniorSupreme.mCopyColumn,
                                        ELocalMateriayType.SEMSpecial,
                                        CopyCutPasteType.Cut,
                                        BSEMSeniorSupreme.Copy);
        }
        /// <summary>
        /// Word edit maps each EWordEditType to its BLL method. ModuleWordEdit runs the one the
        /// user picks on the selected ideas and calls RefreshtoEditor afterwards.
        /// </summary>
        private void ButtonBoxItem_WordEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var count = GetSelectedCount();
                if (count == 0)
                {
                    JwMsgBox.showError("请先选择至少一条数据再进行操作！", "汇川创新助手", false);
                    return;
                }
                Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.AoneClick, 1010000, Prilarix.HuiChuan.Common.TrackingManager.ElementIds.div高级编辑_click, "Ws3PX4Ttnuw=");

                var methodIni = new Dictionary<EWordEditType, Action<Progress, long, List<long>, object>>()
                {
                    {EWordEditType.Common,BSEMSeniorSupreme.WordEditCommon},
                    {EWordEditType.Replace,BSEMSeniorSupreme.WordEditReplace},
                    {EWordEditType.Insert,BSEMSeniorSupreme.WordEditInsert},
                    {EWordEditType.Delete,BSEMSeniorSupreme.WordEditDelete},
                };

                ModuleWordEdit page = new ModuleWordEdit(ELocalMateriayType.SEMSpecial, count, GetSelectedAndParentDic, methodIni, RefreshtoEditor, _wordEdit);
                ShellWindow.PopupShowDialog("PMLMbCwYSv4=", page, Window.GetWindow(this));
                // Only a non-null result replaces the stored settings, so closing without a result
                // keeps the previous ones.
                if (page.Result.Data != null)
                    _wordEdit = page.Result.Data;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        /// <summary>
        /// URL edit follows the word-edit flow with a single BLL method and keeps its own saved
        /// settings in _urlEdit.
        /// </summary>
        private void ButtonBoxItem_UrlEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var count = GetSelectedCount();
                if (count == 0)
                {
                    JwMsgBox.showError("请先选择至少一条数据再进行操作！", "汇川创新助手", false);
                    return;
                }
                Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.AoneClick, 1010000, Prilarix.HuiChuan.Common.TrackingManager.ElementIds.div高级编辑_click, "Ws3PX4Ttnuw=");

                var page = new ModuleURLEdit(ELocalMateriayType.SEMSpecial, count, GetSelectedAndParentDic, BSEMSeniorSupreme.UrlEdit, RefreshtoEditor, _urlEdit);
                ShellWindow.PopupShowDialog("PMLMbCwYSv4=", page, Window.GetWindow(this));
                if (page.Result.Data != null)
                    _urlEdit = page.Result.Data;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        /// <summary>
        /// Adding a tracking parameter is gated by BtnClick.BMEntry and a non-empty selection. The
        /// parameter dialog must return true before EditManager.AddPara applies page.Result.Data to
        /// the selection.
        /// </summary>
        private void ButtonBoxItem_AddPara_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!BtnClick.BMEntry())
                    return;
                var count = JwDataGrid_SEMSeniorSupreme.SelectedCount;
                if (count < 1)
                {
                    JwMsgBox.showError("请先选择至少一条数据再进行操作！", "汇川创新助手", false);
                    return;
                }
                Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.AoneClick, 1012000,  Prilarix.HuiChuan.Common.TrackingManager.ElementIds.div添加跟踪链接_click, "Ws3PX4Ttnuw=");
                string windowKey = "Ws3PX4Ttnuw=";
                var page = new ModuleUrlParam();
                if (ShellWindow.PopupShowDialog(windowKey, page, Window.GetWindow(this)))
                {
                    CommandManager.EditManager.AddPara(count, GetSelectedAndParentDic, RefreshtoEditor, page.Result.Data, BSEMSeniorSupreme.AddPara);
                    if (page.Result.State == ResultState.Success)
                        Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.AoneClick, 1012002, Prilarix.HuiChuan.Common.TrackingManager.ElementIds.div添加跟踪链接成功_click, "Ws3PX4Ttnuw=");
                    // The grid is refreshed after any confirmed dialog, whether or not the result
                    // state was Success.
                    FreshChontrol();
                }
            }
            catch (Exception ex)
            {
                Log.Error("添加参数", ex);
            }
        }

        /// <summary>
        /// Deleting tracking parameters needs no dialog and goes straight to EditManager.DeletePara
        /// with the current selection.
        /// </summary>
        private void ButtonBoxItem_DeletePara_Click(object sender, RoutedEventArgs e)
        {
            var count = JwDataGrid_SEMSeniorSupreme.SelectedCount;
            if (count == 0)
            {
                JwMsgBox.showError("请先选择至少一条数据再进行操作！", "汇川创新助手", false);
                return;
            }
            Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.AoneClick, 1012001, Prilarix.HuiChuan.Common.TrackingManager.ElementIds.div删除跟踪链接_click, "Ws3PX4Ttnuw=");

            CommandManager.EditManager.DeletePara(count, GetSelectedAndParentDic, RefreshtoEditor, BSEMSeniorSupreme.DeletePara);
            Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.AoneClick, 1012002, Prilarix.HuiChuan.Common.TrackingManager.ElementIds.div添加跟踪链接成功_click, "Ws3PX4Ttnuw=");
        }

        #endregion

        public override void RefreshData()
        {
            // Reloads the grid through its own refresh, which calls back into GetSearchIndex and
            // LoadGridData.
            JwDataGrid_SEMSeniorSupreme.ToRefreshData();
        }

        /// <summary>
        /// Used after edits: refreshes the grid, then reloads AutoEdit with the selected keys so
        /// the side panel shows the new values.
        /// </summary>
        private void RefreshtoEditor()
        {
            FreshChontrol();
            this.AutoEdit.LoadData(JwDataGrid_SEMSeniorSupreme.GetSelectedKeysList());
        }

        /// <summary>
        /// Builds one SearchIndex per left-tree item in SelectTreeItems. The database comes from
        /// the item's account id. The where starts as PlanId in Ids, has GroupId in FirstLevelIds
        /// Or'ed onto it, and then gets the grid's condition And'ed on. For example Ids [5, 6] with
        /// FirstLevelIds [9] give PlanId in (5, 6), then Or GroupId in (9), then And the grid's
        /// where. No tree items gives an empty array.
        /// </summary>
        private SearchIndex[] GetIndex(ExGridDataCondition condition)
        {
            try
            {
                List<SearchIndex> list_search = new List<SearchIndex>();
                foreach (MLeftTreeFilter item in SelectTreeItems)
                {
                    SearchIndex searchIndex = new SearchIndex();
                    searchIndex.Index = DBKeyHelper.GetDBIndex(item.accId);
                    if (item.Ids != null && item.Ids.Count > 0)
                    {
                        searchIndex.Where = ((HuiChuanDb.IdeaList.PlanId == item.Ids.ToArray()));
                    }
                    if (item.FirstLevelIds != null && item.FirstLevelIds.Count > 0)
                    {
                        // When only FirstLevelIds are set, the group test becomes the whole tree
                        // where instead of being Or'ed onto nothing.
                        if (searchIndex.Where == null)
                        {
                            searchIndex.Where = ((HuiChuanDb.IdeaList.GroupId == item.FirstLevelIds.ToArray()));
                        }
                        else
                        {
                            searchIndex.Where.Or((HuiChuanDb.IdeaList.GroupId == item.FirstLevelIds.ToArray()));
                        }
                    }

                    if (condition != null && condition.Where != null)
                    {
                        // With no tree where, the index takes condition.Where.Copy() instead of
                        // the condition's own builder.
                        if (searchIndex.Where == null)
                            searchIndex.Where = condition.Where.Copy();
                        else
                            searchIndex.Where.And(condition.Where);
                    }

                    list_search.Add(searchIndex);

                    // Called once for each index, after it is added to the list.
                    DBKeyHelper.ReportStatis(HuiChuanDb.IdeaReportStatis, searchIndex.Index);
                }
                // The grid's sort is stored on the shared SearchCache, so it applies to every
                // index returned.
                SearchCache.Sort = condition.Sort;

                return list_search.ToArray();
            }
            catch (Exception ex)
            {
                Log.Error("个性化设置获取Index", ex);
                // Any error gives the grid null instead of an index array.
                return null;
            }
        }

        private SearchIndex[] GetSearchIndex(ExGridDataCondition condition)
        {
            return GetIndex(condition);
        }

        private IJwDataGridItem[] LoadGridData(ExGridDataCondition condition)
        {
            // Rows are read from SearchCache as SEMSeniorSupremeItem for the indexes GetIndex
            // builds from the same condition.
            IJwDataGridItem[] items = SearchCache.GetIndexs<SEMSeniorSupremeItem>(GetIndex(condition));
            return items;
        }

        private SEMSeniorSupremeItem[] GetSearchData(SearchCache searchCache)
        {
            try
            {
                return searchCache.GetIndexs<SEMSeniorSupremeItem>();
            }
            catch (Exception ex)
            {
                Log.Error("创意数据-添加批量修改", ex);
                return null;
            }
        }

        private void JwDataGrid_SelectedKeysChanged(List<string> Keys)
        {
            // Every selection change reloads AutoEdit with the new keys.
            this.AutoEdit.LoadData(Keys);
        }

        /// <summary>
        /// Flattens the selection into one SelectedIndex per platform and account, holding that
        /// account's idea ids. On error the entries added so far are returned.
        /// </summary>
        private List<QuaveNor.Ellanix.SelectedIndex<long>> GetSelectedIndexs()
        {
            List<SelectedIndex<long>> selectedIndex = new List<SelectedIndex<long>>();
            try
            {
                var GetSelectedKeys = JwDataGrid_SEMSeniorSupreme.GetSelectedKeys();
                var dic = GetKeyValuePair(GetSelectedKeys);
                foreach (var item in dic)
                {
                    foreach (var c in item.Value)
                    {
                        selectedIndex.Add(new SelectedIndex<long>(item.Key, c.Key, c.Value));
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("获取当前界面账户的账户Id与创意Id", ex);
            }
            return selectedIndex;
        }

        /// <summary>
        /// Groups selected keys by DBIndex.Plat, then by DBIndex.ID, collecting Key[0] parsed as a
        /// long. For example (plat 1, id 10, "100"), (1, 10, "101") and (1, 11, "200") give {1:
        /// {10: [100, 101], 11: [200]}}.
        /// </summary>
        private Dictionary<int, Dictionary<long, List<long>>> GetKeyValuePair(List<SearchKey> searchKeys)
        {
            Dictionary<int, Dictionary<long, List<long>>> keyValuePairs = new Dictionary<int, Dictionary<long, List<long>>>();
            var itemCopy = searchKeys.ToArray();
            if (itemCopy == null || itemCopy.Length == 0)
            {
                return keyValuePairs;
            }
            foreach (var item in itemCopy)
            {
                int key = item.DBIndex.Plat;
                long key2 = item.DBIndex.ID;
                // Key[0] is expected to be boxed as a string here; text that does not parse
                // becomes 0.
                long key1 = ((string)item.Key[0]).ToLong(0);
                if (!keyValuePairs.ContainsKey(key))
                {
                    keyValuePairs[key] = new Dictionary<long, List<long>>();
                }
                if (!keyValuePairs[key].ContainsKey(key2))
                {
                    keyValuePairs[key][key2] = new List<long>();
                }

                keyValuePairs[key][key2].Add(key1);
            }
            return keyValuePairs;
        }

        private int GetSelectedCount()
        {
            return JwDataGrid_SEMSeniorSupreme.SelectedCount;
        }

        private SEMSeniorSupremeItem GetSelectedSigle()
        {
            // Returns a row only when exactly one key is selected; otherwise null.
            List<SearchKey> keys = JwDataGrid_SEMSeniorSupreme.GetSelectedKeys();
            if (keys == null || keys.Count != 1)
                return null;
            return keys[0] as SEMSeniorSupremeItem;
        }

        private List<SEMSeniorSupremeItem> GetSelectedMutisgle()
        {
            List<SearchKey> keys = JwDataGrid_SEMSeniorSupreme.GetSelectedKeys();
            List<SEMSeniorSupremeItem> items = new List<SEMSeniorSupremeItem>();
            if (keys == null || keys.Count == 0)
                return null;
            foreach (SearchKey item in keys)
            {
                items.Add(item as SEMSeniorSupremeItem);
            }
            return items;
        }

        private List<SearchKey> GetSelectedKeys()
        {
            return JwDataGrid_SEMSeniorSupreme.GetSelectedKeys();
        }

        /// <summary>
        /// Reads the grid selection inside InvokeHelper.Invoke, so this callback can be handed to
        /// dialogs and managers and run when they need it, then groups it with Convert.
        /// </summary>
        private Dictionary<long, List<long>> GetSelectedAndParentDic()
        {
            List<SearchKey> _Keys = new List<SearchKey>();
            InvokeHelper.Invoke(delegate
            {
                _Keys = JwDataGrid_SEMSeniorSupreme.GetSelectedKeys();
            });
            return Convert(_Keys);
        }

        /// <summary>
        /// Groups keys by DBIndex.ID with the Key[0] values in selection order; duplicates are
        /// kept. An empty list gives an empty map.
        /// </summary>
        private Dictionary<long, List<long>> Convert(List<SearchKey> aKeys)
        {
            Dictionary<long, List<long>> lKeys = new Dictionary<long, List<long>>();
            for (int i = 0; i < aKeys.Count; i++)
            {
                if (!lKeys.ContainsKey(aKeys[i].DBIndex.ID))
                    lKeys[aKeys[i].DBIndex.ID] = new List<long>();

                // This cast requires Key[0] to be boxed as a long.
                lKeys[aKeys[i].DBIndex.ID].Add((long)aKeys[i].Key[0]);
            }
            return lKeys;
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        internal void Refresh()
        {
            // Rebuilds the columns from the current config, resets the grid with them and the
            // frozen count, then reloads the data.
            try
            {
                var columns = GetColoumn(out int coloumnNum);   //计算目前的宽度
                this.JwDataGrid_SEMSeniorSupreme.ResetColumn(SearchCache, columns, coloumnNum);
                RefreshData();
            }
            catch (Exception ex)
            {
                Log.Error("初始化Grid", ex);
            }
        }

        private void FreshChontrol()
        {
            // Delegates to the grid's own FreshChontrol, a separate grid call from ToRefreshData
            // used by RefreshData.
            JwDataGrid_SEMSeniorSupreme.FreshChontrol();
        }

        #region  ---------------------------------------统计数据部分----------------------------

        /// <summary>
        /// Reports a sort change; the column name is added to the element id only when the event is
        /// a JwDataGridColumnSort, otherwise an empty name is used.
        /// </summary>
        private void JwDataGird_TrackingSortChangedEvent(object e)
        {
            var colunmName = string.Empty;
            if (e is JwDataGridColumnSort)
            {
                JwDataGridColumnSort te = e as JwDataGridColumnSort;
                colunmName = te.ColumnSortName;
            }
            Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.AonbrilaVia, 2003001,  Prilarix.HuiChuan.Common.TrackingManager.ElementIds.tab中列表的排序_click + colunmName + LogogramFields.DisplyUrlText, "Ws3PX4Ttnuw=");
        }
        /// <summary>
        /// Reports a filter change only when the event carries an ExGridDataColumn, with that
        /// column's name in the element id.
        /// </summary>
        private void JwDataGrid_TrackingFilterEvent(object e)
        {
            if (e is ExGridDataColumn)
            {
                var column = e as ExGridDataColumn;
                Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.AonbrilaVia, 2002001,  Prilarix.HuiChuan.Common.TrackingManager.ElementIds.div筛选 + column.ColumnName + LogogramFields.DisplyUrlText, "Ws3PX4Ttnuw=");
            }
        }
        /// <summary>
        /// 跟踪搜索
        /// </summary>
        private void JwDataGrid_TrackingTextSearchEvent(object e)
        {
            // Reports a keyword search; the event argument is not read.
            Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.AonbrilaVia, 2001001,  Prilarix.HuiChuan.Common.TrackingManager.ElementIds.div关键词搜索_search, "Ws3PX4Ttnuw=");
        }

        #endregion

        #region AdvSearch
        /// <summary>
        /// 自定义查询条件
        /// </summary>
        private void AdvSeachItemBorder_MouseDown(object sender, RoutedEventArgs e)
        {
            // The clicked template is taken from the Border's Tag. A template with no usable
            // conditions changes nothing; otherwise its where is set on the grid under
            // AdvSearchName with the template name as label.
            MAdvSearchTemplateItem advItem = null;
            Border border = sender as Border;
            if (border != null)
                advItem = border.Tag as MAdvSearchTemplateItem;
            if (advItem == null)
                return;

            WhereBuilder where = GetAdvSearchWhere(advItem.Conditions);
            if (where.WhereCount <= 0)
                return;
            this.JwDataGrid_SEMSeniorSupreme.SetFilterCustomWhere(AdvSearchName, advItem.TemplateName, where);
        }
        /// <summary>
        /// ToColumns与WhereBuilder只能转化一个表的查询条件
        /// </summary>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            // And's together the where of each condition that produces at least one clause. Null
            // or empty conditions give an empty builder, and a condition that yields nothing is
            // skipped; three conditions of which one is empty give two clauses.
            WhereBuilder where = new WhereBuilder();
            if (conditions == null || conditions.Count <= 0)
                return where;
            foreach (var item in conditions)
            {
                var subWhere = AdvSearchManager.FilterValue(item.Column, item.Filter);
                if (subWhere.WhereCount > 0)
                    where.And(subWhere);
            }
            return where;
        }
        /// <summary>
        /// 进入编辑高级
        /// </summary>
        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The template comes from the Button's Tag. The dialog gets the current search
                // types and AdvSearch_AddOrChange as its result callback, and the item to edit.
                Button btn = sender as Button;
                if (btn == null)
                    return;
                MAdvSearchTemplateItem item = btn.Tag as MAdvSearchTemplateItem;
                if (item == null)
                    return;
                ModuleAdvSearch page = new ModuleAdvSearch();
                page.IniAdvSearch(AdvSearchName, SearchColumnTypeList, AdvSearch_AddOrChange, item);
                ShellWindow.PopupShowDialog("PMLMbCwYSv4=", page, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Log.Error(AdvSearchName + ex.Message, ex);
            }
        }
        /// <summary>
        /// 删除高级
        /// </summary>
        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Button btn = sender as Button;
                if (btn == null)
                    return;
                MAdvSearchTemplateItem item = btn.Tag as MAdvSearchTemplateItem;
                if (item == null)
                    return;

                // After confirmation the templates are read from storage again, the first one with
                // the same UUID is removed and the list is saved back. The save happens even when
                // no match was found, and the combo box is then reloaded.
                if (JwMessageBox.Show("是否删除高级条件-" + item.TemplateName + "?", "汇川创新助手", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    //删除
                    MSearchTemplates items = AdvSearchManager.GetSearchTemplates(AdvSearchName, DataCache.UserId, HuiChuanDb.DataBase);
                    MAdvSearchTemplateItem remove = null;
                    foreach (MAdvSearchTemplateItem advEntity in items)
                    {
                        if (item.UUID == advEntity.UUID)
                        {
                            remove = advEntity;
                            break;
                        }
                    }
                    if (remove != null)
                        items.Remove(remove);
                    AdvSearchManager.SaveTemplates(AdvSearchName, DataCache.UserId, items);
                    LoadAdvSearchTemplates();
                }
            }
            catch (Exception ex)
            {
                Log.Error(AdvSearchName + ex.Message, ex);
            }
        }
        /// <summary>
        /// 添加高级查询条件
        /// </summary>
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch page = new ModuleAdvSearch();
                // Passing null opens the dialog for a new template with the same search types and
                // callback as editing.
                page.IniAdvSearch(AdvSearchName, SearchColumnTypeList, AdvSearch_AddOrChange, null);
                ShellWindow.PopupShowDialog("PMLMbCwYSv4=", page, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Log.Error(AdvSearchName + ex.Message, ex);
            }
        }

        /// <summary>
        /// 高级添加或者修改的结果
        /// </summary>
        private void AdvSearch_AddOrChange(MAdvSearchTemplateItem item)
        {
            // The combo box is reloaded first, so it stays current even when the dialog returned
            // no item. Unlike a click on a template, the where is applied and the grid refreshed
            // even when it has no clauses.
            LoadAdvSearchTemplates();
            if (item == null)
                return;

            WhereBuilder where = GetAdvSearchWhere(item.Conditions);
            this.JwDataGrid_SEMSeniorSupreme.SetFilterCustomWhere(AdvSearchName, item.TemplateName, where);
            RefreshData();
        }

        private void LoadAdvSearchTemplates()
        {
            // The template fetch runs on a pool thread.
            ThreadPoolHelper.Work(LoadAdvSearchTemplatesWork, "");
        }

        private void LoadAdvSearchTemplatesWork()
        {
            MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(AdvSearchName, DataCache.UserId, HuiChuanDb.DataBase);
            // Assigning ItemsSource is marshalled back with BeginInvoke, so it happens later on
            // the control's thread.
            InvokeHelper.BeginInvoke(delegate
            {
                this.JwComboBoxSearch_AdvSearch.ItemsSource = templates;
            }, this);
        }
        #endregion

        #region LeftTreeQuery
        /// <summary>
        /// 左侧的高级过滤
        /// </summary>
        internal void AfterSeachLeftTree(Prilarix.Common.KeyValueItem valueItem)
        {
            // Filters the grid to one plan picked in the left tree. The plan id is parsed from
            // Tag, and zero, negative or non-numeric values are ignored. The filter is attached
            // under AdvSearchName plus "_tree" in the "tree" group, labelled with the item's Key.
            try
            {
                var planId = valueItem.Tag.ToLong(0);
                if (planId > 0)
                {
                    string friendly_name = valueItem.Key;
                    WhereBuilder where = new WhereBuilder();
                    where.And(HuiChuanDb.PlanList.PlanId == planId);
                    JwDataGrid_SEMSeniorSupreme.SetFilterAttach(AdvSearchName + "_tree", "tree", friendly_name, where);
                }
            }
            catch (Exception ex)
            {
                Log.Error("剩余条数", ex);
            }
        }

        #endregion

        /// <summary>
        /// Loads one row into the AutoEdit panel. a must split on '_' into exactly two parts: the
        /// first goes to DBKeyHelper.GetDBIndex the same way GetIndex passes an account id, and the
        /// second is the idea id. For example "12_3456" reads idea 3456 from index 12. Any other
        /// shape returns without clearing the panel.
        /// </summary>
        private void AutoEdit_SetEditValue(string a)
        {
            try
            {
                // The editor column map is filled on first use, since AutoEdit may call here
                // before any edit.
                if (EditorColumns == null)
                    _fillEditorColumn();

                var column = EditorColumns.Values.ToList();
                // RepeatTag and LocalStatus are added to the query only for SetError; they are not
                // shown as fields.
                column.Add(HuiChuanDb.SEMSeniorSupremeEditor.RepeatTag);
                column.Add(HuiChuanDb.SEMSeniorSupremeEditor.LocalStatus);

                var command = HuiChuanDb.SEMSeniorSupremeEditor.Select(column.ToArray());
                var dd = a.Split('_');
                if (dd == null || dd.Length != 2)
                    return;

                var id = dd[0].ToLong(0);
                var ideaId = dd[1].ToLong(0);
                command.WhereBuilder = (HuiChuanDb.SEMSeniorSupremeEditor.IdeaId == ideaId);

                var reader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(id));
                // Anything but exactly one matching row clears the panel.
                if (reader.Read().Count() != 1)
                {
                    AutoEdit.SetClear();
                    return;
                }

                var data = reader.Read().First();
                List<string> items = new List<string>();
                // Values are passed in EditorColumns order, so they line up with the panel's
                // fields. The State column is shown as its EIdeaStatus description, or "" when
                // null, and every other column as its stored string.
                foreach (var item in EditorColumns.Values)
                {
                    if (item.Column.Name.Equals(HuiChuanDb.SEMSeniorSupremeEditor.State.Name))
                    {
                        var value = data[item.Column];
                        items.Add(value.Value == null ? "" : ((EIdeaStatus)value.ToInt(0)).ToDesc());
                    }
                    else
                        items.Add((string)data[item.Column]);
                }
                AutoEdit.SetData(items);
                AutoEdit.SetError((long?)data[HuiChuanDb.SEMSeniorSupremeEditor.RepeatTag], (string)data[HuiChuanDb.SEMSeniorSupremeEditor.LocalStatus]);
            }
            catch (Exception ex)
            {
                Log.Error("获取文件夹", ex);
            }
        }

        /// <summary>
        /// Applies a per-row map of values to one column of the selected rows. EditorColumns is not
        /// filled here, so this works only after SetEditValue or ChangedEvent has filled it. An
        /// empty map or key does nothing.
        /// </summary>
        private void AutoEdit_DicValueChanged(string key, Dictionary<long, string> Dic)
        {
            try
            {
                if (EditorColumns == null || Dic == null || Dic.Count == 0 || string.IsNullOrEmpty(key))
                    return;

                // ControlHelper.GetName turns the panel key into the column name used as the
                // EditorColumns key; names not in the map are logged and not written.
                var columnName = ControlHelper.GetName(key);
                if (!EditorColumns.TryGetValue(columnName, out SqlColumn column))
                {
                    Log.Error($"创意数据不支持该字段{columnName}编辑");
                    return;
                }

                // Selection count, indexes and keys are all passed as callbacks, so EditManager
                // reads them when it runs, and RefreshtoEditor runs after the update.
                CommandManager.EditManager.EditBatchMethod(column.Column, Dic, GetSelectedCount, GetSelectedIndexs,
                    RefreshtoEditor, BSEMSeniorSupreme.UpdataEditor, () => JwDataGrid_SEMSeniorSupreme.GetSelectedKeys());
            }
            catch (Exception ex)
            {
                Log.Error("错误按钮按下", ex);
            }
        }

        /// <summary>
        /// Writes one value from the panel to the selected rows. Unchanged fields are ignored, and
        /// an empty value is ignored when more than one row is selected, so a field can be cleared
        /// only with one row or none selected.
        /// </summary>
        private void AutoEdit_ChangedEvent(string key, JwReturnData edPData)
        {
            try
            {
                if (EditorColumns == null)
                    _fillEditorColumn();
                if (!edPData.IsChanged)
                    return;
                if (string.IsNullOrEmpty(edPData.Value) && GetSelectedCount() > 1)
                    return;
                var columnName = ControlHelper.GetName(key);
                if (!EditorColumns.TryGetValue(columnName, out SqlColumn column))
                {
                    Log.Error($"创意数据不支持该字段{columnName}编辑");
                    return;
                }
                CommandManager.EditManager.EditorMethod(column.Column, edPData.Value,
                    GetSelectedCount, GetSelectedIndexs, RefreshtoEditor, BSEMSeniorSupreme.UpdataEditor, () => JwDataGrid_SEMSeniorSupreme.GetSelectedKeys());
            }
            catch (Exception ex)
            {
                Log.Error("创意数据-高亮关键词", ex);
            }
        }

        #region -------------------------高级--------------------------
        /// <summary>
        /// Matches each AutoEdit column name to the editor-table column with exactly that name;
        /// names without a column are skipped. The map is created before the loop, so an error
        /// leaves it partly filled instead of null.
        /// </summary>
        private void _fillEditorColumn()
        {
            try
            {
                var ColumtList = this.AutoEdit.GetColumnNames();
                EditorColumns = new Dictionary<string, SqlColumn>();
                var allColumns = HuiChuanDb.SEMSeniorSupremeEditor.GetColumns().ToList();
                foreach (var item in ColumtList)
                {
                    var column = allColumns.Find(a => a.Name.Equals(item));
                    if (column is null)
                        continue;
                    EditorColumns[item] = (SqlColumn)column;
                }
            }
            catch (Exception ex)
            {
                Log.Error("创意数据-添加批量修改", ex);
            }
        }

        #endregion
    }
}
