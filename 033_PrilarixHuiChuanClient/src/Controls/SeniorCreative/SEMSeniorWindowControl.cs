using Prilarix.LanmeNia;
using CsvHelper;
using CsvHelper.Configuration;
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
using Prilarix.Login.V3;
using QuaveNor.v3;
using QuaveNor.Ellanix;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media.Effects;
using System.Windows.Threading;
using static Prilarix.Data.V3.HuiChuan;
using InvokeHelper = Prilarix.Control.InvokeHelper;
using MLeftTreeFilter = Prilarix.HuiChuan.Model.MLeftTreeFilter;
using JwDialogResultType = Prilarix.HuiChuan.Client.Controls.ResultState;

namespace Prilarix.HuiChuan.Client.Controls.SeniorCreative
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    public partial class SEMSeniorWindowControl : MainControlContent
    {
        /// <summary>
        /// Column configuration groups that BuildColumns reads. The field is static, so the static
        /// constructor sets it once and every instance shares it.
        /// </summary>
        private static readonly List<ColumnConfigEnum> columnConfigTypes;

        /// <summary>
        /// Columns offered to the advanced-search dialogs. It is static and replaced on each
        /// BuildColumns call, so every instance sees the list built most recently. Only columns for
        /// which CreateColumn returned a search type are added.
        /// </summary>
        private static List<MSearchColumnType> searchColumnTypes;

        /// <summary>
        /// Holds the base query from CreateCommand and the key columns IdeaId and AccountId. The
        /// grid loads rows and receives sort settings through it, so it must exist before
        /// InitEvents wires the grid callbacks.
        /// </summary>
        private SearchCache searchCache;

        /// <summary>
        /// Key under which advanced-search templates are loaded, saved and attached as filters. It
        /// is set once in the constructor.
        /// </summary>
        private readonly string advSearchKey;

        /// <summary>
        /// Maps AutoEdit field names to editor table columns. It stays null until InitEditColumns
        /// runs on the first LoadEditValue or OnEditChanged call, and OnDicValueChanged does
        /// nothing while it is null.
        /// </summary>
        private Dictionary<string, SqlColumn> editColumns;

        /// <summary>
        /// Routed commands behind the keyboard shortcuts. InitEvents attaches each one to its
        /// CommandBinding and KeyBinding only when a hotkey is found.
        /// </summary>
        private RoutedCommand addCommand;

        private RoutedCommand addBatchCommand;

        private RoutedCommand deleteReAddCommand;

        private RoutedCommand copyCommand;

        private RoutedCommand cutCommand;

        private RoutedCommand deleteCommand;

        private RoutedCommand pasteCommand;

        private RoutedCommand restoreCommand;

        private RoutedCommand selectAllCommand;

        /// <summary>
        /// Last data returned by the text edit dialog, handed to the next dialog opened from
        /// WordEdit_Click. It is replaced only when the dialog returns non-null data.
        /// </summary>
        private WordEditModel wordEditModel;

        /// <summary>
        /// Same role as wordEditModel, for the URL edit dialog opened from UrlEdit_Click.
        /// </summary>
        private URLEditModel urlEditModel;

        /// <summary>
        /// Sets up the grid columns and the default sort. The columns and the count from
        /// BuildColumns go to InitDataGrid together with searchCache, and rows sort by the editor
        /// tag column in descending order. Any exception is logged and the grid is left as it was.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InitGridColoumn()
        {
            try
            {
                List<ExGridDataColumn> a = BuildColumns(out int b);
                ExGridDataSort sortColumn = new ExGridDataSort(SEMSeniorWindowEditor.EditorTag, ListSortDirection.Descending);
                JwDataGrid_SEMSeniorWindow.InitDataGrid(searchCache, a, sortColumn, b, 120, 50, 2000);
            }
            catch (Exception exception)
            {
                LogManager.Error("SEMCreativeWindowControl.InitGridColoumn", exception);
            }
        }

        /// <summary>
        /// Builds the grid column list and, as a side effect, rebuilds searchColumnTypes. The local
        /// status and editor tag columns go first. Then each saved configured column whose
        /// lower-cased name exists in BSEMSeniorWindow.DisplayColumn is appended with its saved
        /// width, and configured names without a match are skipped. The out value starts at 3 and
        /// grows by one for each matched configured column with IsFixed set. For example, three
        /// matched columns of which two are fixed give 5.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<ExGridDataColumn> BuildColumns(out int a)
        {
            int num;
            List<ExColumnConfigModel> list = ColumnConfigHelper.GetColumnConfig(columnConfigTypes, out num);
            List<ExGridDataColumn> list2 = new List<ExGridDataColumn>();
            // Reset on every call, so columns dropped from the configuration also drop out of
            // advanced search.
            searchColumnTypes = new List<MSearchColumnType>();
            ExGridDataColumn a2;
            MSearchColumnType a3;
            // Any search type returned for these two leading columns is overwritten before it is
            // read, so they never reach searchColumnTypes.
            CreateColumn((SqlColumn)SEMSeniorWindowEditor.LocalStatus, out a2, out a3);
            if (a2 != null)
            {
                list2.Insert(0, a2);
            }
            CreateColumn((SqlColumn)SEMSeniorWindowEditor.EditorTag, out a2, out a3);
            if (a2 != null)
            {
                list2.Insert(1, a2);
            }
            a = 3;
            foreach (ExColumnConfigModel current in list)
            {
                // The lookup uses the lower-cased configured name, so it matches only lower-case
                // DisplayColumn keys.
                if (!Prilarix.HuiChuan.Bll.BSEMSeniorWindow.DisplayColumn.TryGetValue(current.ColumnName.ToLower(), out SqlColumn value))
                {
                    continue;
                }
                CreateColumn(value, out a2, out a3);
                if (a2 != null)
                {
                    // The saved width is applied after CreateColumn, so it replaces any width the
                    // column was built with.
                    a2.Width = current.Width;
                    list2.Add(a2);
                }
                if (a3 != null)
                {
                    searchColumnTypes.Add(a3);
                }
                // Counted even when CreateColumn produced no grid column for this entry.
                if (current.IsFixed)
                {
                    a++;
                }
            }
            return list2;
        }

        /// <summary>
        /// Creates the grid column and the optional search type for one SQL column, chosen by its
        /// lower-cased name. Most listed names get a text filter and a text search type, and a few
        /// get enum filters. The template cases take a cell template from the control's resources
        /// and offer no search type. Unlisted names fall to the default case, which uses a digit
        /// filter. On any exception both outputs are null, so callers add nothing for that column.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateColumn(SqlColumn a, out ExGridDataColumn b, out MSearchColumnType c)
        {
            try
            {
                // Both outputs start null, so a case that sets only the grid column leaves the
                // search type empty.
                b = null;
                c = null;
                string text = a.Name.ToLower();
                switch (text)
                {
                    case "sem_senior_editor_tag":
                        {
                            DataTemplate template = null;
                            // The cell template is read from Resources inside InvokeHelper.Invoke.
                            // If the resource is missing or is not a DataGridTemplateColumn, the
                            // CellTemplate access throws and the catch returns two nulls.
                            InvokeHelper.Invoke(delegate
                            {
                                template = (Resources["JwDataGrid_SEMSeniorWindow_HeadlineDetail"] as DataGridTemplateColumn).CellTemplate;
                            });
                            // This column's filter pairs CommonFilterHelper.ErrorFilter with
                            // LocalStatusFilter, which turns the chosen values into a where
                            // clause. No search type is produced for it.
                            b = new ExGridDataColumn(a.Name, a, template, false, true, new ExGridDataFilter(JwDataGridFilterType.CustomString, CommonFilterHelper.ErrorFilter, LocalStatusFilter), null, 30.0);
                            break;
                        }
                    case "sem_senior_editor_edit_time":
                        {
                            DataTemplate template = null;
                            InvokeHelper.Invoke(delegate
                            {
                                template = (Resources["JwDataGrid_SEMSeniorWindow_HeadlineDetailTwo"] as DataGridTemplateColumn).CellTemplate;
                            });
                            // Uses the tag filter without a custom where builder, and produces no
                            // search type.
                            b = new ExGridDataColumn(a.Name, a, template, false, true, new ExGridDataFilter(JwDataGridFilterType.CustomString, CommonFilterHelper.TagFilter, null), null, 30.0);
                            break;
                        }
                    case "sem_senior_editor_text":
                    case "sem_senior_editor_repeat_title":
                    case "sem_senior_editor_repeat_title_two":
                    case "sem_senior_editor_repeat_desc":
                    case "sem_senior_editor_repeat_desc_two":
                    case "sem_senior_editor_mip_show_content":
                    case "sem_senior_editor_pc_title_two":
                    case "sem_senior_editor_effectivestatus":
                    case "sem_senior_editor_pc_headline_one":
                    case "sem_senior_editor_pc_title":
                    case "sem_senior_editor_repeat_tag":
                    case "sem_senior_editor_idea_title":
                    case "sem_senior_editor_pc_title_one":
                    case "sem_senior_editor_url":
                    case "sem_senior_editor_pc_show_url":
                    case "sem_senior_editor_edit_type":
                    case "sem_senior_editor_pc_final_url":
                    case "sem_senior_editor_logo_md5":
                    case "sem_senior_editor_mip_show_title":
                    case "sem_senior_editor_pc_show_title":
                    case "sem_senior_editor_owner_name":
                    case "sem_senior_editor_owner_uid":
                    case "sem_senior_editor_pc_click_url":
                        // Text filter in the grid and a text search type for advanced search.
                        b = new ExGridDataColumn(a, false, true, new ExGridDataFilterText());
                        c = new MSearchColumnType(a, FilterEnum.Text);
                        break;
                    case "sem_senior_editor_mip_show_url":
                        // Same text filter and search type as the names above, but shown with the
                        // URL template type.
                        b = new ExGridDataColumn(a, true, true, new ExGridDataFilterText(), null, null, null, null, ExTemplateType.Url);
                        c = new MSearchColumnType(a, FilterEnum.Text);
                        break;
                    case "sem_senior_editor_pc_desc_two":
                        // The grid filter and the search type share the EnumFilterManager.Pause
                        // item list.
                        b = new ExGridDataColumn(a, false, true, new ExGridDataFilterEnum(EnumFilterManager.Pause));
                        c = new MSearchColumnType(a, FilterEnum.Pause, EnumFilterManager.Pause);
                        break;
                    case "sem_senior_editor_state":
                        {
                            // Two fixed filter items with values 1 and 2. The same list serves
                            // both the grid filter and the search type.
                            List<MEnumFilterItem> list = new List<MEnumFilterItem>();
                            list.Add(new MEnumFilterItem
                            {
                                Text = "启用",
                                Value = 1L
                            });
                            list.Add(new MEnumFilterItem
                            {
                                Text = "禁用",
                                Value = 2L
                            });
                            b = new ExGridDataColumn(a, false, true, new ExGridDataFilter(JwDataGridFilterType.CustomString, list));
                            c = new MSearchColumnType(a, FilterEnum.Pause, list);
                            break;
                        }
                    case "sem_senior_editor_pc_desc_one":
                        b = new ExGridDataColumn(a, false, true, new ExGridDataFilterEnum(EnumFilterManager.IdeaStatus()));
                        c = new MSearchColumnType(a, FilterEnum.Pause, EnumFilterManager.IdeaStatus());
                        break;
                    case "sem_senior_editor_show_mode":
                        b = new ExGridDataColumn(a, true, true, new ExGridDataFilterText());
                        c = new MSearchColumnType(a, FilterEnum.Text);
                        break;
                    // From here on the cases are template-only columns. Each takes its cell
                    // template from a named resource, and c stays null, so the column never
                    // appears in advanced search.
                    case "sem_senior_editor_wordedit":
                        {
                            DataTemplate dataTemplate = null;
                            InvokeHelper.Invoke(delegate
                            {
                                dataTemplate = (Resources["JwDataGrid_SEMSeniorWindow_WordEdit"] as DataGridTemplateColumn).CellTemplate;
                            }, this);
                            b = new ExGridDataColumn(a, dataTemplate, false, true, null);
                            c = null;
                            break;
                        }
                    case "sem_senior_editor_pause":
                        {
                            DataTemplate dataTemplate = null;
                            InvokeHelper.Invoke(delegate
                            {
                                dataTemplate = (Resources["JwDataGrid_SEMSeniorWindow_RepeatDesc"] as DataGridTemplateColumn).CellTemplate;
                            }, this);
                            b = new ExGridDataColumn(a, dataTemplate, false, true, null);
                            c = null;
                            break;
                        }
                    case "sem_senior_editor_owner_nickname":
                        {
                            DataTemplate dataTemplate = null;
                            InvokeHelper.Invoke(delegate
                            {
                                dataTemplate = (Resources["JwDataGrid_SEMSeniorWindow_Url"] as DataGridTemplateColumn).CellTemplate;
                            }, this);
                            b = new ExGridDataColumn(a, dataTemplate, false, true, null);
                            c = null;
                            break;
                        }
                    case "sem_senior_editor_pc_headline_two":
                        {
                            DataTemplate dataTemplate = null;
                            InvokeHelper.Invoke(delegate
                            {
                                dataTemplate = (Resources["JwDataGrid_SEMSeniorWindow_ImgUrl"] as DataGridTemplateColumn).CellTemplate;
                            }, this);
                            b = new ExGridDataColumn(a, dataTemplate, false, true, null);
                            c = null;
                            break;
                        }
                    default:
                        {
                            string title = a.Title;
                            // Only the first matching suffix rule applies, and it appends one
                            // fixed string to the title. For example, a column titled T whose name
                            // ends in _md5 is shown as TMD5.
                            if (a.Name.EndsWith("_md5"))
                            {
                                title += "MD5";
                            }
                            else if (a.Name.EndsWith("_url"))
                            {
                                title += "URL";
                            }
                            else if (a.Name.EndsWith("_name"))
                            {
                                title += "名称";
                            }
                            // The adjusted title is used for both the grid column and the digit
                            // search type.
                            b = new ExGridDataColumn(a, title, false, true, new ExGridDataFilterDigit(), null);
                            c = new MSearchColumnType(a, FilterEnum.Digit, null, title, "");
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                // The outputs are cleared again because the try block may have set one of them
                // before it failed.
                b = null;
                c = null;
                LogManager.Error("", ex);
            }
        }

        /// <summary>
        /// Builds the where clause for the local status filter from the selected values. With two
        /// values, the not-empty and empty conditions are ORed together, and localStatus becomes
        /// null so the later branches are skipped. With one value, the value is parsed as an int: 0
        /// selects rows whose LocalStatus is not empty, not a null string and not a null Value, and
        /// 1 selects rows where it is any of those. Other parsed numbers leave the clause empty.
        /// Exceptions are logged and the builder set so far is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Prilarix.Data.V3.WhereBuilder LocalStatusFilter(SqlColumn a, Prilarix.Control.MSearchFilter b)
        {
            Prilarix.Data.V3.WhereBuilder receiver2 = new Prilarix.Data.V3.WhereBuilder();
            Prilarix.Data.V3.WhereBuilder right = new Prilarix.Data.V3.WhereBuilder();
            try
            {
                MSearchFilterItem filterItem = b.FilterItem;
                // Starts at 0 rather than null. A null value list, or one whose count is neither
                // one nor two, therefore ends up in the not-empty case.
                int? localStatus = 0;
                if (filterItem.ValueList != null && filterItem.ValueList.Count == 2)
                {
                    // Three forms of an unset status are tested: an empty string, a null string
                    // and a null Value.
                    Prilarix.Data.V3.WhereBuilder left = (SEMSeniorWindowEditor.LocalStatus != "") & (SEMSeniorWindowEditor.LocalStatus != (string)null) & (SEMSeniorWindowEditor.LocalStatus != new Prilarix.Data.V3.Value(null));
                    right = (SEMSeniorWindowEditor.LocalStatus == "") | (SEMSeniorWindowEditor.LocalStatus == (string)null) | (SEMSeniorWindowEditor.LocalStatus == new Prilarix.Data.V3.Value(null));
                    receiver2 = left | right;
                    localStatus = null;
                }
                if (filterItem.ValueList != null && filterItem.ValueList.Count == 1)
                {
                    // Text that is not numeric parses to 0, which selects the not-empty case.
                    localStatus = Prilarix.Common.MyConvert.ToInt(filterItem.ValueList[0], 0);
                }
                if (localStatus == 0 && localStatus.HasValue)
                {
                    receiver2 = (SEMSeniorWindowEditor.LocalStatus != "") & (SEMSeniorWindowEditor.LocalStatus != (string)null) & (SEMSeniorWindowEditor.LocalStatus != new Prilarix.Data.V3.Value(null));
                }
                if (localStatus == 1 && localStatus.HasValue)
                {
                    receiver2 = (SEMSeniorWindowEditor.LocalStatus == "") | (SEMSeniorWindowEditor.LocalStatus == (string)null) | (SEMSeniorWindowEditor.LocalStatus == new Prilarix.Data.V3.Value(null));
                }
            }
            catch (Exception ex)
            {
                LogManager.Error("", ex);
            }
            return receiver2;
        }

        /// <summary>
        /// Creates the routed commands before InitializeComponent and builds the search cache from
        /// CreateCommand, keyed by IdeaId and AccountId. Events are wired only after that, so the
        /// grid callbacks set in InitEvents find searchCache already assigned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SEMSeniorWindowControl()
        {
            advSearchKey = "";
            addCommand = new RoutedCommand();
            addBatchCommand = new RoutedCommand();
            deleteReAddCommand = new RoutedCommand();
            copyCommand = new RoutedCommand();
            cutCommand = new RoutedCommand();
            deleteCommand = new RoutedCommand();
            pasteCommand = new RoutedCommand();
            restoreCommand = new RoutedCommand();
            selectAllCommand = new RoutedCommand();
            InitializeComponent();
            searchCache = new SearchCache(CreateCommand(), new Column[2]
            {
                SEMSeniorWindowEditor.IdeaId,
                HuiChuan.Account.AccountId
            });
            InitEvents();
        }

        /// <summary>
        /// Connects the buttons to their handlers, gives the grid its data callbacks and hooks the
        /// tracking and selection events. It then sets up the advanced-search combo box, starts
        /// loading its templates on a worker thread and initialises the side editor with no keys.
        /// Last, it binds each keyboard shortcut. Each shortcut block binds its command and key
        /// only when HotkeyManager returns a hotkey; otherwise that shortcut stays unbound while
        /// its button still works.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitEvents()
        {
            Button_Add.Click += new RoutedEventHandler(Button_Add_Click);
            Button_Export.Click += new RoutedEventHandler(Button_Export_Click);
            ButtonBoxItem_Delete.Click += new RoutedEventHandler(Delete_Click);
            ButtonBoxItem_DeleteReAdd.Click += new RoutedEventHandler(DeleteReAdd_Click);
            Button_Restore.Click += new RoutedEventHandler(Button_Restore_Click);
            Button_Copy.Click += new RoutedEventHandler(Button_Copy_Click);
            Button_Paste.Click += new RoutedEventHandler(Button_Paste_Click);
            Button_Cut.Click += new RoutedEventHandler(Button_Cut_Click);
            ButtonBoxItem_WordEdit.Click += new RoutedEventHandler(WordEdit_Click);
            ButtonBoxItem_UrlEdit.Click += new RoutedEventHandler(UrlEdit_Click);
            Button_AddBatch.Click += new RoutedEventHandler(Button_AddBatch_Click);
            ButtonBoxItem_AddPara.Click += new RoutedEventHandler(AddPara_Click);
            ButtonBoxItem_DeletePara.Click += new RoutedEventHandler(DeletePara_Click);
            JwButtonBoxItem_Upload.Click += new RoutedEventHandler(Button_Upload_Click);
            // The grid calls these two delegates for the per-database search indexes and for the
            // loaded rows. Both go through BuildSearchIndexes.
            JwDataGrid_SEMSeniorWindow.GetSearchIndex = GetGridSearchIndex;
            JwDataGrid_SEMSeniorWindow.LoadData = LoadGridItems;
            JwDataGrid_SEMSeniorWindow.SearchWatermark = "";
            JwDataGrid_SEMSeniorWindow.SearchUnique = "" + 307.ToString();
            // Each selection change reloads the side editor with the newly selected keys.
            JwDataGrid_SEMSeniorWindow.SelectedKeysChanged += new Action<List<string>>(OnSelectedKeysChanged);
            JwDataGrid_SEMSeniorWindow.ColumnHeaderChanged += new Action(OnColumnHeaderChanged);
            JwDataGrid_SEMSeniorWindow.TrackingFilterEvent += OnTrackingFilter;
            JwDataGrid_SEMSeniorWindow.TrackingSortChangedEvent += OnTrackingSortChanged;
            JwDataGrid_SEMSeniorWindow.TrackingTextSearchEvent += OnTrackingTextSearch;
            JwComboBoxSearch_AdvSearch.SelectedValuePath = "";
            JwComboBoxSearch_AdvSearch.DisplayMemberPath = "";
            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += AdvSearch_ItemBorderMouseDown;
            JwComboBoxSearch_AdvSearch.ButtonAddClick += AdvSearch_ButtonAddClick;
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick += AdvSearch_ButtonDeleteClick;
            JwComboBoxSearch_AdvSearch.ButtonEditClick += AdvSearch_ButtonEditClick;
            // Runs on the thread pool. The combo box items are assigned later on the UI thread by
            // LoadSearchTemplates.
            LoadSearchTemplatesAsync();
            AutoEdit.SetControl(ELocalMateriayType.PlatAdSem_Senior);
            AutoEdit.ChangedEvent += OnEditChanged;
            AutoEdit.DicValueChanged += OnDicValueChanged;
            AutoEdit.SetEditValue += LoadEditValue;
            AutoEdit.GetSize += GetSize;
            // Loaded with no keys at start. OnSelectedKeysChanged and RefreshAfterEdit pass the
            // selected keys later.
            AutoEdit.LoadData(null);
            HotkeyModel hotkey = HotkeyManager.GetHotkey("");
            if (hotkey != null)
            {
                // The command is assigned to the CommandBinding first, so the KeyBinding below
                // reuses the same instance and the key triggers this Executed handler.
                CommandBinding_SelectAll.Command = selectAllCommand;
                CommandBinding_SelectAll.Executed += SelectAllCommand_Executed;
                KeyBinding_SelectAll.Key = hotkey.Key;
                KeyBinding_SelectAll.Modifiers = hotkey.Modifier;
                KeyBinding_SelectAll.Command = CommandBinding_SelectAll.Command;
            }
            hotkey = HotkeyManager.GetHotkey("");
            if (hotkey != null)
            {
                CommandBinding_Add.Command = addCommand;
                CommandBinding_Add.Executed += AddCommand_Executed;
                KeyBinding_Add.Key = hotkey.Key;
                KeyBinding_Add.Modifiers = hotkey.Modifier;
                KeyBinding_Add.Command = CommandBinding_Add.Command;
            }
            hotkey = HotkeyManager.GetHotkey("");
            if (hotkey != null)
            {
                CommandBinding_AddBatch.Command = addBatchCommand;
                CommandBinding_AddBatch.Executed += AddBatchCommand_Executed;
                KeyBinding_AddBatch.Key = hotkey.Key;
                KeyBinding_AddBatch.Modifiers = hotkey.Modifier;
                KeyBinding_AddBatch.Command = CommandBinding_AddBatch.Command;
            }
            hotkey = HotkeyManager.GetHotkey("");
            if (hotkey != null)
            {
                CommandBinding_DeleteReAdd.Command = deleteReAddCommand;
                CommandBinding_DeleteReAdd.Executed += DeleteReAddCommand_Executed;
                KeyBinding_DeleteReAdd.Key = hotkey.Key;
                KeyBinding_DeleteReAdd.Modifiers = hotkey.Modifier;
                KeyBinding_DeleteReAdd.Command = CommandBinding_DeleteReAdd.Command;
            }
            hotkey = HotkeyManager.GetHotkey("");
            if (hotkey != null)
            {
                CommandBinding_Delete.Command = deleteCommand;
                CommandBinding_Delete.Executed += DeleteCommand_Executed;
                KeyBinding_Delete.Key = hotkey.Key;
                KeyBinding_Delete.Modifiers = hotkey.Modifier;
                KeyBinding_Delete.Command = CommandBinding_Delete.Command;
            }
            hotkey = HotkeyManager.GetHotkey("");
            if (hotkey != null)
            {
                CommandBinding_Restore.Command = restoreCommand;
                CommandBinding_Restore.Executed += RestoreCommand_Executed;
                KeyBinding_Restore.Key = hotkey.Key;
                KeyBinding_Restore.Modifiers = hotkey.Modifier;
                KeyBinding_Restore.Command = CommandBinding_Restore.Command;
            }
            hotkey = HotkeyManager.GetHotkey("");
            if (hotkey != null)
            {
                CommandBinding_Copy.Command = copyCommand;
                CommandBinding_Copy.Executed += CopyCommand_Executed;
                KeyBinding_Copy.Key = hotkey.Key;
                KeyBinding_Copy.Modifiers = hotkey.Modifier;
                KeyBinding_Copy.Command = CommandBinding_Copy.Command;
            }
            hotkey = HotkeyManager.GetHotkey("");
            if (hotkey != null)
            {
                CommandBinding_Paste.Command = pasteCommand;
                CommandBinding_Paste.Executed += PasteCommand_Executed;
                KeyBinding_Paste.Key = hotkey.Key;
                KeyBinding_Paste.Modifiers = hotkey.Modifier;
                KeyBinding_Paste.Command = CommandBinding_Paste.Command;
            }
            hotkey = HotkeyManager.GetHotkey("");
            if (hotkey != null)
            {
                CommandBinding_Cut.Command = cutCommand;
                CommandBinding_Cut.Executed += CutCommand_Executed;
                KeyBinding_Cut.Key = hotkey.Key;
                KeyBinding_Cut.Modifiers = hotkey.Modifier;
                KeyBinding_Cut.Command = CommandBinding_Cut.Command;
            }
        }

        /// <summary>
        /// Saves the current grid column layout under the modify-column config group whenever the
        /// grid reports a header change. Failures are only logged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnColumnHeaderChanged()
        {
            try
            {
                ColumnConfigHelper.SetColumnConfig(ColumnConfigEnum.SEMSeniorWindowModifyColumnConfig, JwDataGrid_SEMSeniorWindow.Columns);
            }
            catch (Exception exception)
            {
                LogManager.Error("", exception);
            }
        }

        /// <summary>
        /// This handler and the shortcut handlers below forward to the matching click handler with
        /// null arguments, which those handlers never read, and log anything thrown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Add_Click(null, null);
            }
            catch (Exception exception)
            {
                LogManager.Error(exception);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddBatchCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_AddBatch_Click(null, null);
            }
            catch (Exception exception)
            {
                LogManager.Error(exception);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DeleteReAddCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                DeleteReAdd_Click(null, null);
            }
            catch (Exception exception)
            {
                LogManager.Error(exception);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CopyCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Copy_Click(null, null);
            }
            catch (Exception exception)
            {
                LogManager.Error(exception);
            }
        }

        /// <summary>
        /// The catch here is the only logging for exceptions from Button_Cut_Click when the
        /// shortcut is used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CutCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Cut_Click(null, null);
            }
            catch (Exception exception)
            {
                LogManager.Error(exception);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DeleteCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Delete_Click(null, null);
            }
            catch (Exception exception)
            {
                LogManager.Error(exception);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PasteCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Paste_Click(null, null);
            }
            catch (Exception exception)
            {
                LogManager.Error(exception);
            }
        }

        /// <summary>
        /// The catch here is the only logging for exceptions from Button_Restore_Click when the
        /// shortcut is used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RestoreCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Restore_Click(null, null);
            }
            catch (Exception exception)
            {
                LogManager.Error(exception);
            }
        }

        /// <summary>
        /// Selects every grid row directly rather than going through a click handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SelectAllCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                JwDataGrid_SEMSeniorWindow.SelectAll();
            }
            catch (Exception exception)
            {
                LogManager.Error(exception);
            }
        }

        /// <summary>
        /// Builds the base query. It selects the display columns from the editor table and
        /// inner-joins through idea, plan, plan editor, group, group editor and account, then
        /// left-joins idea report statistics. Editor rows that lack any inner-joined row are not
        /// returned. Rows without report statistics still appear, with no values in the statistics
        /// columns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Prilarix.Data.V3.Command CreateCommand()
        {
            Prilarix.Data.V3.Command receiver2 = SEMSeniorWindowEditor.Select(BSEMSeniorWindow.DisplayColumn.Values.ToArray());
            receiver2.InnerJoin(HuiChuan.IdeaList, new ColumnPair(SEMSeniorWindowEditor.IdeaId, HuiChuan.IdeaList.IdeaId));
            receiver2.InnerJoin(HuiChuan.PlanList, new ColumnPair(HuiChuan.IdeaList.PlanId, HuiChuan.PlanList.PlanId));
            receiver2.InnerJoin(HuiChuan.PlanEditor, new ColumnPair(HuiChuan.PlanList.PlanId, HuiChuan.PlanEditor.PlanId));
            // The group is reached from the plan's GroupId and the account from the group's
            // AccountId. This chain supplies the AccountId key column that searchCache uses.
            receiver2.InnerJoin(HuiChuan.GroupList, new ColumnPair(HuiChuan.PlanList.GroupId, HuiChuan.GroupList.GroupId));
            receiver2.InnerJoin(HuiChuan.GroupEditor, new ColumnPair(HuiChuan.GroupList.GroupId, HuiChuan.GroupEditor.GroupId));
            receiver2.InnerJoin(HuiChuan.Account, new ColumnPair(HuiChuan.GroupList.AccountId, HuiChuan.Account.AccountId));
            receiver2.LeftJoin(HuiChuan.IdeaList, HuiChuan.IdeaReportStatis, new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.IdeaReportStatis.IdeaId));
            return receiver2;
        }

        /// <summary>
        /// Opens the batch-add dialog for this material type at plan level. It stops silently when
        /// CommonHelper.HasAdvLimit returns false, and it does not refresh the grid afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_AddBatch_Click(object a, RoutedEventArgs b)
        {
            try
            {
                if (!CommonHelper.HasAdvLimit())
                {
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.UI批量, 1004000L, "", "");
                ModuleBatchAddAction a2 = new ModuleBatchAddAction();
                a2.SetType(ELocalMateriayType.PlatAdSem_Senior, EExBatchTreeType.Plan, EPlanBatchAddType.Default, true);
                ShellWindow.PopupShowDialog("", a2, Window.GetWindow(this));
            }
            catch (Exception exception)
            {
                LogManager.Error("", exception);
            }
        }

        /// <summary>
        /// Needs at least one selected row. GetSelectedIds is passed as a delegate, so the upload
        /// window reads the selection when it calls it rather than at this point.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_Upload_Click(object a, RoutedEventArgs b)
        {
            try
            {
                if (JwDataGrid_SEMSeniorWindow.SelectedCount == 0)
                {
                    MessageHelper.Show("", "", false);
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.UI批量, 1001000L, "", "");
                UploadWindow uploadWindow = new UploadWindow(GetSelectedIds, ELocalMateriayType.PlatAdSem_Senior, false);
                ShellWindow.PopupShowDialog("", uploadWindow, Window.GetWindow(this));
            }
            catch (Exception exception)
            {
                LogManager.Error("", exception);
            }
        }

        /// <summary>
        /// Opens the add dialog with AddNew as its save callback, and refreshes the grid only when
        /// the dialog returns true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_Add_Click(object a, RoutedEventArgs b)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.UI批量, 1003000L, "", "");
                AutoAdd autoAdd = new AutoAdd(ELocalMateriayType.PlatAdSem_Senior, AddNew);
                autoAdd.GetSize += GetSize;
                if (ShellWindow.PopupShowDialog(Prilarix.Common.Extensions.EnumExtensions.GetAttachBinderData(ELocalMateriayType.PlatAdSem_Senior), autoAdd, Window.GetWindow(this)))
                {
                    FreshControl();
                }
            }
            catch (Exception exception)
            {
                LogManager.Error("", exception);
            }
        }

        /// <summary>
        /// Save callback for the add dialog. It maps each field name in c to the editor column with
        /// exactly that name and passes the result, with a, b and d unchanged, to
        /// BSEMSeniorWindow.AddNew. Names with no matching column are logged and dropped. For
        /// example, with keys "x" and "y" where only "x" is a column, one entry is sent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool AddNew(long a, Dictionary<long, List<long>> b, Dictionary<string, object> c, Prilarix.Common.Progress d)
        {
            Dictionary<SqlColumn, object> dictionary = new Dictionary<SqlColumn, object>();
            List<Column> columns = SEMSeniorWindowEditor.GetColumns().ToList();
            foreach (string item in c.Keys)
            {
                Column value = columns.Find(q => q.Name == item);
                if ((object)value == null)
                {
                    LogManager.Error(item);
                }
                else
                {
                    dictionary[(SqlColumn)value] = c[item];
                }
            }
            return BSEMSeniorWindow.AddNew(a, b, dictionary, d);
        }

        /// <summary>
        /// Returns one size with width a and height b. Both AutoEdit and AutoAdd use it as their
        /// size callback.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<Size> GetSize(double a, double b)
        {
            try
            {
                return new List<Size>
                {
                    new Size
                    {
                        Width = a,
                        Height = b
                    }
                };
            }
            catch (Exception exception)
            {
                LogManager.Error("", exception);
                return null;
            }
        }

        /// <summary>
        /// Exports the grid's data and formats each cell through FormatExportValue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ExportHelper.Export(JwDataGrid_SEMSeniorWindow, "", FormatExportValue);
            }
            catch (Exception exception)
            {
                LogManager.Error("", exception);
            }
        }

        /// <summary>
        /// Turns one cell into export text. Null or empty cells export as an empty string. Columns
        /// are matched by lower-cased Name, or by AsName when Name is empty; some listed columns
        /// map numeric codes to enum descriptions, some go through ExportHelper.GetNumContent and
        /// some return the raw text. For other columns, a Boolean_Int zero or a Double zero becomes
        /// empty, other doubles go through DisplayHelper, and anything else is returned as is. Any
        /// exception, including a cell value that is not a string, is logged and 0 is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private object FormatExportValue(DataReaderItem a, SqlColumn b)
        {
            try
            {
                string text = (string)a[b];
                if (text == null || string.IsNullOrEmpty(text))
                {
                    return "";
                }
                string text2 = b.Name?.ToLower();
                if (string.IsNullOrEmpty(text2))
                {
                    text2 = b.AsName.ToLower();
                }
                switch (text2)
                {
                    case "sem_senior_editor_edit_time":
                        {
                            // For example, "3" exports as the description of ETagType value 3,
                            // while "0" or non-numeric text exports as null.
                            int num2 = Prilarix.Common.MyConvert.ToInt(text, 0);
                            if (num2 == 0)
                            {
                                return null;
                            }
                            return CommonEnumExtensions.ToDesc((ETagType)num2);
                        }
                    case "sem_senior_editor_pc_desc_one":
                        // Text that is not numeric parses to 0 and is exported as the description
                        // of EIdeaStatus value 0.
                        return CommonEnumExtensions.ToDesc((EIdeaStatus)Prilarix.Common.MyConvert.ToInt(text, 0));
                    case "sem_senior_editor_pc_show_title":
                        return QuaveNor.CommonTypeManager.GetPauseDesc(text);
                    case "sem_senior_editor_state":
                        return CommonEnumExtensions.ToDesc((EShowMode)Prilarix.Common.MyConvert.ToInt(text, 0));
                    case "sem_senior_editor_mip_show_url":
                    case "sem_senior_editor_show_mode":
                    case "sem_senior_editor_mip_show_content":
                        return ExportHelper.GetNumContent(text);
                    case "sem_senior_editor_pc_desc_two":
                    case "sem_senior_editor_mip_show_title":
                    case "sem_senior_editor_effectivestatus":
                    case "sem_senior_editor_pc_title":
                    case "sem_senior_editor_logo_md5":
                        // These columns skip the type-based formatting below.
                        return text.ToString();
                }
                // Type-based formatting applies only to columns not listed in the switch.
                if (b.Column.Type == DataType.Boolean_Int && Prilarix.Common.MyConvert.ToInt(text, 0) == 0)
                {
                    return "";
                }
                if (b.Column.Type == DataType.Double)
                {
                    double num3 = Prilarix.Common.MyConvert.ToDouble(text, 0.0);
                    if (num3 == 0.0)
                    {
                        return "";
                    }
                    // Non-zero doubles are shown either as a percentage or as a plain number,
                    // chosen by a check on the column title.
                    if (b.Title.IndexOf("") >= 0 || b.Title.IndexOf("") >= 0)
                    {
                        return DisplayHelper.DoublePercent(num3);
                    }
                    return DisplayHelper.Double(num3);
                }
                return text;
            }
            catch (Exception exception)
            {
                LogManager.Error("", exception);
                return 0;
            }
        }

        /// <summary>
        /// Needs a selection. DeleteManager.Delete receives the count, a delegate for the ids and
        /// the business-layer delete method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Delete_Click(object a, RoutedEventArgs b)
        {
            try
            {
                int selectedCount = JwDataGrid_SEMSeniorWindow.SelectedCount;
                if (selectedCount == 0)
                {
                    MessageHelper.Show("", "", false);
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.UI批量, 1005000L, "", "");
                DeleteManager.Delete(GetSelectedIds, selectedCount, ELocalMateriayType.PlatAdSem_Senior, BSEMSeniorWindow.DeleteSEMSeniorWindow);
            }
            catch (Exception exception)
            {
                LogManager.Error("", exception);
            }
        }

        /// <summary>
        /// Same flow as Delete_Click, but it goes through DeleteManager.DeleReAdd and the
        /// delete-and-re-add business method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DeleteReAdd_Click(object a, RoutedEventArgs b)
        {
            try
            {
                int selectedCount = JwDataGrid_SEMSeniorWindow.SelectedCount;
                if (selectedCount == 0)
                {
                    MessageHelper.Show("", "", false);
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.UI批量, 1005001L, "", "");
                DeleteManager.DeleReAdd(GetSelectedIds, selectedCount, ELocalMateriayType.PlatAdSem_Senior, BSEMSeniorWindow.DeleteReAddSEMSeniorWindow);
            }
            catch (Exception exception)
            {
                LogManager.Error("", exception);
            }
        }

        /// <summary>
        /// Restores the selected rows through RestoreManager and passes RefreshData so the grid can
        /// reload afterwards. This method catches no exceptions itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_Restore_Click(object a, RoutedEventArgs b)
        {
            int selectedCount = JwDataGrid_SEMSeniorWindow.SelectedCount;
            if (selectedCount == 0)
            {
                MessageHelper.Show("", "", false);
                return;
            }
            TrackingManager.ClickAsync(ETrackCode.UI批量, 1009000L, "", "");
            Prilarix.HuiChuan.Client.Controls.CommandManager.RestoreManager.Restore(GetSelectedIds, selectedCount, ELocalMateriayType.PlatAdSem_Senior, BSEMSeniorWindow.ResotreSEMSeniorWindow, RefreshData);
        }

        /// <summary>
        /// Puts the selected rows into the copy buffer through CopyManager. The selection and
        /// Convert go in as delegates, together with the business-layer column list mCopyColumn.
        /// Button_Cut_Click makes the same call with CopyCutPasteType.Cut.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_Copy_Click(object a, RoutedEventArgs b)
        {
            try
            {
                int selectedCount = JwDataGrid_SEMSeniorWindow.SelectedCount;
                if (selectedCount == 0)
                {
                    MessageHelper.Show("", "", false);
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.UI批量, 1006000L, "", "");
                CopyManager.CopyMateriay(GetSelectedKeys, Convert, selectedCount, Prilarix.HuiChuan.Bll.BSEMSeniorWindow.mCopyColumn, ELocalMateriayType.PlatAdSem_Senior, CopyCutPasteType.Copy, BSEMSeniorWindow.Copy);
            }
            catch (Exception exception)
            {
                LogManager.Error("", exception);
            }
        }

        /// <summary>
        /// Pastes the buffered rows into targets chosen in a batch copy dialog. Nothing happens
        /// when the buffer holds another material type. The paste runs in BatchCopy_ClickSubmit
        /// when the dialog submits. Whenever the dialog returns true the grid is refreshed, but the
        /// extra tracking call is made only for an OK result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_Paste_Click(object a, RoutedEventArgs b)
        {
            try
            {
                CopyCutPasteModel model = CopyCutPasteHelper.GetModel();
                if (model.DataType != ELocalMateriayType.PlatAdSem_Senior)
                {
                    return;
                }
                if (model.Indexs.Count > 0)
                {
                    TrackingManager.ClickAsync(ETrackCode.UI批量, 1008000L, "", "");
                }
                ModuleBatchCopy moduleBatchCopy = new ModuleBatchCopy();
                moduleBatchCopy.setmdeliveryMode(1);
                moduleBatchCopy.SetType(ELocalMateriayType.PlatAdSem_Senior, ELocalMateriayType.Account);
                moduleBatchCopy.ClickSubmit += BatchCopy_ClickSubmit;
                if (ShellWindow.PopupShowDialog("", moduleBatchCopy, Window.GetWindow(this)))
                {
                    if (moduleBatchCopy.Result.State == JwDialogResultType.OK)
                    {
                        TrackingManager.ClickAsync(ETrackCode.UI批量, 1008001L, "", "");
                    }
                    RefreshData();
                }
            }
            catch (Exception exception)
            {
                LogManager.Error("", exception);
            }
        }

        /// <summary>
        /// Submit callback of the paste dialog. It converts the buffered keys into id lists keyed
        /// by database id, pastes them through PasteManager into the targets held in the dialog's
        /// result data, and returns that result to the dialog.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IResult BatchCopy_ClickSubmit(UserControlPopup.ButtonType a, UserControlPopup b)
        {
            ModuleBatchCopy moduleBatchCopy = (ModuleBatchCopy)b;
            Dictionary<long, Dictionary<long, List<long>>> data = moduleBatchCopy.Result.Data;
            // The buffer is read again here rather than reusing the model read in
            // Button_Paste_Click.
            CopyCutPasteModel model = CopyCutPasteHelper.GetModel();
            Dictionary<long, List<long>> obj = Convert(model.Indexs);
            PasteManager.PasteIdea("", obj, data, model, BSEMSeniorWindow.Paste);
            return moduleBatchCopy.Result;
        }

        /// <summary>
        /// Same as Button_Copy_Click, but it marks the buffer as a cut. This method catches no
        /// exceptions itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_Cut_Click(object a, RoutedEventArgs b)
        {
            int selectedCount = JwDataGrid_SEMSeniorWindow.SelectedCount;
            if (selectedCount == 0)
            {
                MessageHelper.Show("", "", false);
                return;
            }
            TrackingManager.ClickAsync(ETrackCode.UI批量, 1007000L, "", "");
            CopyManager.CopyMateriay(GetSelectedKeys, Convert, selectedCount, Prilarix.HuiChuan.Bll.BSEMSeniorWindow.mCopyColumn, ELocalMateriayType.PlatAdSem_Senior, CopyCutPasteType.Cut, BSEMSeniorWindow.Copy);
        }

        /// <summary>
        /// Opens the text edit dialog for the selection. The dialog picks one of four business
        /// methods by edit type, reads ids through GetSelectedIds and calls RefreshAfterEdit when
        /// it is done. It receives the last remembered model, and any data it returns is remembered
        /// for the next opening.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WordEdit_Click(object a, RoutedEventArgs b)
        {
            try
            {
                int selectCount = GetSelectedCount();
                if (selectCount == 0)
                {
                    MessageHelper.Show("", "", false);
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.UI批量, 1010000L, "", "");
                Dictionary<EWordEditType, Action<Prilarix.Common.Progress, long, List<long>, object>> methodList = new Dictionary<EWordEditType, Action<Prilarix.Common.Progress, long, List<long>, object>>
                {
                    {
                        EWordEditType.Joint,
                        BSEMSeniorWindow.WordEditCommon
                    },
                    {
                        EWordEditType.Replace,
                        BSEMSeniorWindow.WordEditReplace
                    },
                    {
                        EWordEditType.Add,
                        BSEMSeniorWindow.WordEditInsert
                    },
                    {
                        EWordEditType.Delete,
                        BSEMSeniorWindow.WordEditDelete
                    }
                };
                ModuleWordEdit moduleWordEdit = new ModuleWordEdit(ELocalMateriayType.PlatAdSem_Senior, selectCount, GetSelectedIds, methodList, RefreshAfterEdit, wordEditModel);
                ShellWindow.PopupShowDialog("", moduleWordEdit, Window.GetWindow(this));
                if (moduleWordEdit.Result.Data != null)
                {
                    wordEditModel = moduleWordEdit.Result.Data;
                }
            }
            catch (Exception exception)
            {
                LogManager.Error("", exception);
            }
        }

        /// <summary>
        /// Same pattern as WordEdit_Click, with a single URL edit method and the remembered
        /// urlEditModel.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UrlEdit_Click(object a, RoutedEventArgs b)
        {
            try
            {
                int selectedCount = GetSelectedCount();
                if (selectedCount == 0)
                {
                    MessageHelper.Show("", "", false);
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.UI批量, 1010000L, "", "");
                ModuleURLEdit moduleURLEdit = new ModuleURLEdit(ELocalMateriayType.PlatAdSem_Senior, selectedCount, GetSelectedIds, BSEMSeniorWindow.UrlEdit, RefreshAfterEdit, urlEditModel);
                ShellWindow.PopupShowDialog("", moduleURLEdit, Window.GetWindow(this));
                if (moduleURLEdit.Result.Data != null)
                {
                    urlEditModel = moduleURLEdit.Result.Data;
                }
            }
            catch (Exception exception)
            {
                LogManager.Error("", exception);
            }
        }

        /// <summary>
        /// Adds URL parameters to the selection. It stops when HasAdvLimit is false or nothing is
        /// selected, then asks for the parameters in ModuleUrlParam. If the dialog returns true,
        /// EditManager.AddPara applies them and the grid is refreshed; the success tracking call is
        /// made only for an OK result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddPara_Click(object a, RoutedEventArgs b)
        {
            try
            {
                if (!CommonHelper.HasAdvLimit())
                {
                    return;
                }
                if (GetSelectedCount() < 1)
                {
                    MessageHelper.Show("", "", false);
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.UI批量, 1012000L, "", "");
                string title = "";
                ModuleUrlParam moduleUrlParam = new ModuleUrlParam();
                if (ShellWindow.PopupShowDialog(title, moduleUrlParam, Window.GetWindow(this)))
                {
                    // GetSelectedCount is read again at this point, after the dialog has closed.
                    Prilarix.HuiChuan.Client.Controls.CommandManager.EditManager.AddPara(GetSelectedCount(), GetSelectedIds, RefreshAfterEdit, moduleUrlParam.Result.Data, BSEMSeniorWindow.AddPara);
                    if (moduleUrlParam.Result.State == JwDialogResultType.OK)
                    {
                        TrackingManager.ClickAsync(ETrackCode.UI批量, 1012002L, "", "");
                    }
                    FreshControl();
                }
            }
            catch (Exception exception)
            {
                LogManager.Error("", exception);
            }
        }

        /// <summary>
        /// Removes URL parameters from the selection without a dialog. The tracking calls run
        /// before and after the EditManager call, and this method catches no exceptions itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DeletePara_Click(object a, RoutedEventArgs b)
        {
            if (GetSelectedCount() == 0)
            {
                MessageHelper.Show("", "", false);
                return;
            }
            TrackingManager.ClickAsync(ETrackCode.UI批量, 1012001L, "", "");
            Prilarix.HuiChuan.Client.Controls.CommandManager.EditManager.DeletePara(GetSelectedCount(), GetSelectedIds, RefreshAfterEdit, BSEMSeniorWindow.DeletePara);
            TrackingManager.ClickAsync(ETrackCode.UI批量, 1012002L, "", "");
        }

        /// <summary>
        /// Asks the grid to reload its data. FreshControl differs: it calls the grid's
        /// FreshChontrol instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void RefreshData()
        {
            JwDataGrid_SEMSeniorWindow.ToRefreshData();
        }

        /// <summary>
        /// Runs after edits: it refreshes the grid through FreshControl and reloads the side editor
        /// with the current selection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshAfterEdit()
        {
            FreshControl();
            AutoEdit.LoadData(JwDataGrid_SEMSeniorWindow.GetSelectedKeysList());
        }

        /// <summary>
        /// Turns the left tree selection and the grid condition into one SearchIndex per
        /// SelectTreeItems entry. The database index comes from the entry's accId. The where clause
        /// starts with PlanId in Ids, then GroupId in FirstLevelIds is ORed onto it, then the
        /// grid's where is ANDed on, each step only when that part is present. For Ids [5],
        /// FirstLevelIds [9] and grid where W, the builder gets PlanId in (5), then Or GroupId in
        /// (9), then And W. An entry with none of the three keeps a null Where. On any exception
        /// null is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private SearchIndex[] BuildSearchIndexes(ExGridDataCondition a)
        {
            try
            {
                List<SearchIndex> list = new List<SearchIndex>();
                foreach (MLeftTreeFilter selectTreeItem in SelectTreeItems)
                {
                    SearchIndex searchIndex = new SearchIndex();
                    searchIndex.Index = DBKeyHelper.GetDBIndex(selectTreeItem.accId);
                    if (selectTreeItem.Ids != null && selectTreeItem.Ids.Count > 0)
                    {
                        searchIndex.Where = HuiChuan.IdeaList.PlanId == selectTreeItem.Ids.ToArray();
                    }

                    if (selectTreeItem.FirstLevelIds != null && selectTreeItem.FirstLevelIds.Count > 0)
                    {
                        if (searchIndex.Where == null)
                        {
                            searchIndex.Where = HuiChuan.IdeaList.GroupId == selectTreeItem.FirstLevelIds.ToArray();
                        }
                        else
                        {
                            searchIndex.Where.Or(HuiChuan.IdeaList.GroupId == selectTreeItem.FirstLevelIds.ToArray());
                        }
                    }

                    if (a != null && a.Where != null)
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
                    // DBKeyHelper.ReportStatis is called with the report table for each index.
                    // Both grid callbacks build indexes here, so this happens for index lookups
                    // and for row loads alike.
                    DBKeyHelper.ReportStatis(HuiChuan.IdeaReportStatis, searchIndex.Index);
                }

                // The grid's sort is stored on the shared cache, where it applies to the next row
                // load.
                searchCache.Sort = a.Sort;
                return list.ToArray();
            }
            catch (Exception exception)
            {
                LogManager.Error("", exception);
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnSelectedKeysChanged(List<string> a)
        {
            AutoEdit.LoadData(a);
        }

        /// <summary>
        /// Flattens the grouped selection into one SelectedIndex per platform and database id, each
        /// carrying its id list. If grouping throws, the entries built so far are returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<SelectedIndex<long>> GetSelectedIndexes()
        {
            List<SelectedIndex<long>> list = new List<SelectedIndex<long>>();
            try
            {
                foreach (KeyValuePair<int, Dictionary<long, List<long>>> item in GroupKeys(JwDataGrid_SEMSeniorWindow.GetSelectedKeys()))
                {
                    foreach (KeyValuePair<long, List<long>> item2 in item.Value)
                    {
                        list.Add(new SelectedIndex<long>(item.Key, item2.Key, item2.Value));
                    }
                }
            }
            catch (Exception exception)
            {
                LogManager.Error("", exception);
            }

            return list;
        }

        /// <summary>
        /// Groups keys by DBIndex.Plat and then by DBIndex.ID, parsing Key[0] as a string into a
        /// long. Text that does not parse becomes 0. For example, keys (plat 1, db 7, "100") and
        /// (plat 1, db 7, "101") give {1: {7: [100, 101]}}. Duplicate ids are kept, and an empty
        /// list returns an empty dictionary.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Dictionary<int, Dictionary<long, List<long>>> GroupKeys(List<SearchKey> a)
        {
            Dictionary<int, Dictionary<long, List<long>>> dictionary = new Dictionary<int, Dictionary<long, List<long>>>();
            SearchKey[] array = a.ToArray();
            if (array == null || array.Length == 0)
            {
                return dictionary;
            }

            SearchKey[] array2 = array;
            foreach (SearchKey obj in array2)
            {
                int plat = obj.DBIndex.Plat;
                long iD = obj.DBIndex.ID;
                long @long = Prilarix.Common.MyConvert.ToLong((string)obj.Key[0], 0L);
                if (!dictionary.ContainsKey(plat))
                {
                    dictionary[plat] = new Dictionary<long, List<long>>();
                }

                if (!dictionary[plat].ContainsKey(iD))
                {
                    dictionary[plat][iD] = new List<long>();
                }

                dictionary[plat][iD].Add(@long);
            }

            return dictionary;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private int GetSelectedCount()
        {
            return JwDataGrid_SEMSeniorWindow.SelectedCount;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<SearchKey> GetSelectedKeys()
        {
            return JwDataGrid_SEMSeniorWindow.GetSelectedKeys();
        }

        /// <summary>
        /// Reads the grid selection inside InvokeHelper.Invoke and converts it. Managers and
        /// dialogs receive this method as a delegate and call it when they need the ids.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Dictionary<long, List<long>> GetSelectedIds()
        {
            List<SearchKey> _Keys = new List<SearchKey>();
            InvokeHelper.Invoke(delegate
            {
                _Keys = JwDataGrid_SEMSeniorWindow.GetSelectedKeys();
            });
            return Convert(_Keys);
        }

        /// <summary>
        /// Groups keys by DBIndex.ID only and unboxes Key[0] directly as a long. For example, keys
        /// (db 7, 100), (db 7, 101) and (db 8, 200) give {7: [100, 101], 8: [200]}. Duplicates are
        /// kept, an empty list gives an empty dictionary, and the platform plays no part in the
        /// grouping.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Dictionary<long, List<long>> Convert(List<SearchKey> aKeys)
        {
            Dictionary<long, List<long>> dictionary = new Dictionary<long, List<long>>();
            for (int i = 0; i < aKeys.Count; i++)
            {
                if (!dictionary.ContainsKey(aKeys[i].DBIndex.ID))
                {
                    dictionary[aKeys[i].DBIndex.ID] = new List<long>();
                }

                dictionary[aKeys[i].DBIndex.ID].Add((long)aKeys[i].Key[0]);
            }

            return dictionary;
        }

        /// <summary>
        /// Rebuilds the columns from the saved configuration, applies them with the new count and
        /// reloads the data. Through BuildColumns it also refreshes searchColumnTypes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ResetColumns()
        {
            try
            {
                List<ExGridDataColumn> columns = BuildColumns(out int num);
                JwDataGrid_SEMSeniorWindow.ResetColumn(searchCache, columns, num);
                RefreshData();
            }
            catch (Exception exception)
            {
                LogManager.Error("", exception);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FreshControl()
        {
            JwDataGrid_SEMSeniorWindow.FreshChontrol();
        }

        /// <summary>
        /// Sends a tracking event for each grid text search. The searched text is not sent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnTrackingTextSearch(object a)
        {
            TrackingManager.ClickAsync(ETrackCode.UI管理界面, 2001001L, "", "");
        }

        /// <summary>
        /// Sends the sorted column's name when the argument is a JwDataGridColumnSort, and an empty
        /// name otherwise.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnTrackingSortChanged(object a)
        {
            string str = string.Empty;
            if (a is JwDataGridColumnSort jwDataGridColumnSort)
            {
                str = jwDataGridColumnSort.ColumnSortName;
            }
            TrackingManager.ClickAsync(ETrackCode.UI管理界面, 2003001L, str, "");
        }

        /// <summary>
        /// Tracks filter use only when the argument is an ExGridDataColumn. Other arguments send
        /// nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnTrackingFilter(object a)
        {
            if (a is ExGridDataColumn gridDataColumn)
            {
                TrackingManager.ClickAsync(ETrackCode.UI管理界面, 2002001L, gridDataColumn.ColumnName, "");
            }
        }

        /// <summary>
        /// Applies the clicked advanced-search template, taken from the Border's Tag, as the grid's
        /// custom filter under the template's name. Nothing happens when the template is missing or
        /// its conditions produce no clause. Unlike OnAdvSearchSaved, this handler makes no
        /// explicit RefreshData call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AdvSearch_ItemBorderMouseDown(object a, RoutedEventArgs b)
        {
            MAdvSearchTemplateItem mAdvSearchTemplateItem = null;
            if (a is Border border)
            {
                mAdvSearchTemplateItem = (border.Tag as MAdvSearchTemplateItem);
            }

            if (mAdvSearchTemplateItem != null)
            {
                Prilarix.Data.V3.WhereBuilder advSearchWhere = GetAdvSearchWhere(mAdvSearchTemplateItem.Conditions);
                if (advSearchWhere.WhereCount > 0)
                {
                    JwDataGrid_SEMSeniorWindow.SetFilterCustomWhere("", mAdvSearchTemplateItem.TemplateName, advSearchWhere);
                }
            }
        }

        /// <summary>
        /// ANDs together the clause that AdvSearchManager.FilterValue produces for each condition,
        /// skipping conditions that produce none. Null or empty conditions give an empty builder,
        /// which callers detect through WhereCount.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Prilarix.Data.V3.WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            Prilarix.Data.V3.WhereBuilder whereBuilder = new Prilarix.Data.V3.WhereBuilder();
            if (conditions == null || conditions.Count <= 0)
            {
                return whereBuilder;
            }

            foreach (MAdvSearchColumnCondition condition in conditions)
            {
                Prilarix.Data.V3.WhereBuilder whereBuilder2 = AdvSearchManager.FilterValue(condition.Column, condition.Filter);
                if (whereBuilder2.WhereCount > 0)
                {
                    whereBuilder.And(whereBuilder2);
                }
            }

            return whereBuilder;
        }

        /// <summary>
        /// Opens the advanced-search dialog on the template held in the button's Tag, and
        /// OnAdvSearchSaved runs when it is saved. Senders that are not a Button with a template
        /// Tag are ignored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AdvSearch_ButtonEditClick(object a, RoutedEventArgs b)
        {
            try
            {
                if (!(a is Button button) || !(button.Tag is MAdvSearchTemplateItem mAdvSearchTemplateItem))
                {
                    return;
                }

                ModuleAdvSearch moduleAdvSearch = new ModuleAdvSearch();
                moduleAdvSearch.IniAdvSearch(advSearchKey, searchColumnTypes, OnAdvSearchSaved, mAdvSearchTemplateItem);
                ShellWindow.PopupShowDialog("", moduleAdvSearch, Window.GetWindow(this));
            }
            catch (Exception exception)
            {
                LogManager.Error(advSearchKey, exception);
            }
        }

        /// <summary>
        /// After confirmation, reloads the stored templates, removes the first one whose UUID
        /// matches the button's template, saves the list and reloads the combo box. The list is
        /// saved even when no UUID matches.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AdvSearch_ButtonDeleteClick(object a, RoutedEventArgs b)
        {
            try
            {
                if (!(a is Button button) || !(button.Tag is MAdvSearchTemplateItem mAdvSearchTemplateItem))
                {
                    return;
                }

                if (JwMessageBox.Show(mAdvSearchTemplateItem.TemplateName, "", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    // The templates are re-read from storage rather than taken from the combo box,
                    // so the removal acts on the saved list.
                    MSearchTemplates searchTemplates = AdvSearchManager.GetSearchTemplates(advSearchKey, DataCache.UserId, HuiChuan.DataBase);
                    MAdvSearchTemplateItem mAdvSearchTemplateItem2 = null;
                    foreach (MAdvSearchTemplateItem item in searchTemplates)
                    {
                        if (mAdvSearchTemplateItem.UUID == item.UUID)
                        {
                            mAdvSearchTemplateItem2 = item;
                            break;
                        }
                    }

                    if (mAdvSearchTemplateItem2 != null)
                    {
                        searchTemplates.Remove(mAdvSearchTemplateItem2);
                    }

                    AdvSearchManager.SaveTemplates(advSearchKey, DataCache.UserId, searchTemplates);
                    LoadSearchTemplatesAsync();
                }
            }
            catch (Exception exception)
            {
                LogManager.Error(advSearchKey, exception);
            }
        }

        /// <summary>
        /// Opens the advanced-search dialog for a new template, using the current
        /// searchColumnTypes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AdvSearch_ButtonAddClick(object a, RoutedEventArgs b)
        {
            try
            {
                ModuleAdvSearch moduleAdvSearch = new ModuleAdvSearch();
                moduleAdvSearch.IniAdvSearch(advSearchKey, searchColumnTypes, OnAdvSearchSaved, null);
                ShellWindow.PopupShowDialog("", moduleAdvSearch, Window.GetWindow(this));
            }
            catch (Exception exception)
            {
                LogManager.Error(advSearchKey, exception);
            }
        }

        /// <summary>
        /// Reloads the template list and, when a template is given, applies its where clause as the
        /// grid's custom filter and reloads the data. Unlike an item click, this applies the clause
        /// even when it is empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnAdvSearchSaved(MAdvSearchTemplateItem a)
        {
            LoadSearchTemplatesAsync();
            if (a != null)
            {
                Prilarix.Data.V3.WhereBuilder advSearchWhere = GetAdvSearchWhere(a.Conditions);
                JwDataGrid_SEMSeniorWindow.SetFilterCustomWhere("", a.TemplateName, advSearchWhere);
                RefreshData();
            }
        }

        /// <summary>
        /// Runs LoadSearchTemplates on the thread pool, so the template query stays off the UI
        /// thread.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadSearchTemplatesAsync()
        {
            ThreadPoolHelper.Work(LoadSearchTemplates, "");
        }

        /// <summary>
        /// Attaches a filter on PlanList.PlanId, taken from the item's Tag and labelled with the
        /// item's Key. Nothing is attached when Tag does not parse to a positive number. For Tag
        /// "42" the grid gets PlanId == 42.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void FilterByPlan(KeyValueItem a)
        {
            try
            {
                long num = Prilarix.Common.MyConvert.ToLong(a.Tag, 0L);
                if (num > 0)
                {
                    string key = a.Key;
                    Prilarix.Data.V3.WhereBuilder whereBuilder = new Prilarix.Data.V3.WhereBuilder();
                    whereBuilder.And(HuiChuan.PlanList.PlanId == num);
                    JwDataGrid_SEMSeniorWindow.SetFilterAttach(advSearchKey, "", key, whereBuilder);
                }
            }
            catch (Exception exception)
            {
                LogManager.Error("", exception);
            }
        }

        /// <summary>
        /// Fills the side editor from one row. a must split on '_' into exactly two parts: the
        /// first gives the database index through DBKeyHelper.GetDBIndex and the second gives the
        /// IdeaId. For "12_3456", the row with IdeaId 3456 is read from the index for 12. Any other
        /// shape leaves the editor unchanged, and a query that does not return exactly one row
        /// clears it. Values follow the editColumns order, with the State column shown as its
        /// EIdeaStatus description.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadEditValue(string a)
        {
            try
            {
                if (editColumns == null)
                {
                    InitEditColumns();
                }

                List<SqlColumn> list = editColumns.Values.ToList();
                // RepeatTag and LocalStatus are selected only for SetError and are not added to
                // the values list.
                list.Add((SqlColumn)SEMSeniorWindowEditor.RepeatTag);
                list.Add((SqlColumn)SEMSeniorWindowEditor.LocalStatus);
                Prilarix.Data.V3.Command receiver2 = SEMSeniorWindowEditor.Select(list.ToArray());
                string[] array = a.Split('_');
                if (array != null && array.Length == 2)
                {
                    long @long = Prilarix.Common.MyConvert.ToLong(array[0], 0L);
                    long long2 = Prilarix.Common.MyConvert.ToLong(array[1], 0L);
                    receiver2.WhereBuilder = (SEMSeniorWindowEditor.IdeaId == long2);
                    Prilarix.Data.V3.DataReader dataReader = receiver2.ExecuteDataReader(DBKeyHelper.GetDBIndex(@long));
                    if (dataReader.Read().Count() != 1)
                    {
                        AutoEdit.SetClear();
                        return;
                    }

                    DataReaderItem dataReaderItem = dataReader.Read().First();
                    List<string> list2 = new List<string>();
                    foreach (SqlColumn value in editColumns.Values)
                    {
                        if (value.Column.Name.Equals(SEMSeniorWindowEditor.State.Name))
                        {
                            // A null State exports as an empty string. Any other value is parsed
                            // as an int, and non-numeric values become EIdeaStatus 0.
                            object obj = dataReaderItem[value.Column];
                            list2.Add((obj == null) ? "" : CommonEnumExtensions.ToDesc((EIdeaStatus)Prilarix.Common.MyConvert.ToInt(obj, 0)));
                        }
                        else
                        {
                            // Other columns are cast to string, so a value that is not a string
                            // throws and is logged by the catch.
                            list2.Add((string)dataReaderItem[value.Column]);
                        }
                    }

                    AutoEdit.SetValues(list2);
                    AutoEdit.SetError((long?)dataReaderItem[SEMSeniorWindowEditor.RepeatTag], (string)dataReaderItem[SEMSeniorWindowEditor.LocalStatus]);
                }
            }
            catch (Exception exception)
            {
                LogManager.Error("", exception);
            }
        }

        /// <summary>
        /// Applies per-id values for one field in batch. It returns when editColumns has not been
        /// built yet, when b is null or empty, or when a is empty. ControlHelper.GetName maps the
        /// control name a to a field name, and unknown names are logged and ignored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnDicValueChanged(string a, Dictionary<long, string> b)
        {
            try
            {
                if (editColumns == null || b == null || b.Count == 0 || string.IsNullOrEmpty(a))
                {
                    return;
                }
                string name = ControlHelper.GetName(a);
                if (!editColumns.TryGetValue(name, out SqlColumn value))
                {
                    LogManager.Error(name);
                }
                else
                {
                    // The selection count, indexes and keys are passed as delegates, so
                    // EditManager reads the selection when it runs.
                    Prilarix.HuiChuan.Client.Controls.CommandManager.EditManager.EditBatchMethod(value.Column, b, GetSelectedCount, GetSelectedIndexes, RefreshAfterEdit, Prilarix.HuiChuan.Bll.BSEMSeniorWindow.UpdataEditor, JwDataGrid_SEMSeniorWindow.GetSelectedKeys);
                }
            }
            catch (Exception exception)
            {
                LogManager.Error("", exception);
            }
        }

        /// <summary>
        /// Applies one value typed in the side editor to the selected rows. Unchanged values are
        /// ignored, and so is an empty value when more than one row is selected. With three rows
        /// selected an empty entry changes nothing, while with one row it is written. Unknown field
        /// names are logged and ignored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnEditChanged(string a, JwReturnData b)
        {
            try
            {
                if (editColumns == null)
                {
                    InitEditColumns();
                }

                if (!b.IsChanged)
                {
                    return;
                }
                if (string.IsNullOrEmpty(b.Value) && GetSelectedCount() > 1)
                {
                    return;
                }
                string name = ControlHelper.GetName(a);
                if (!editColumns.TryGetValue(name, out SqlColumn value))
                {
                    LogManager.Error(name);
                    return;
                }
                Prilarix.HuiChuan.Client.Controls.CommandManager.EditManager.EditorMethod(value.Column, b.Value, GetSelectedCount, GetSelectedIndexes, RefreshAfterEdit, Prilarix.HuiChuan.Bll.BSEMSeniorWindow.UpdataEditor, JwDataGrid_SEMSeniorWindow.GetSelectedKeys);
            }
            catch (Exception exception)
            {
                LogManager.Error("", exception);
            }
        }

        /// <summary>
        /// Maps each AutoEdit field name to the editor column of the same name. Names without a
        /// column are left out, so later lookups for them fail and are logged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitEditColumns()
        {
            try
            {
                List<string> list = AutoEdit.GetEditNames();
                editColumns = new Dictionary<string, SqlColumn>();
                List<Prilarix.Data.V3.Column> list2 = SEMSeniorWindowEditor.GetColumns().ToList();
                foreach (string item in list)
                {
                    Prilarix.Data.V3.Column value = list2.Find(q => q.Name == item);
                    if ((object)value != null)
                    {
                        editColumns[item] = (SqlColumn)value;
                    }
                }
            }
            catch (Exception exception)
            {
                LogManager.Error("", exception);
            }
        }

        /// <summary>
        /// Sets the column configuration groups and an empty searchColumnTypes before any instance
        /// exists.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static SEMSeniorWindowControl()
        {
            columnConfigTypes = new List<ColumnConfigEnum>
            {
                ColumnConfigEnum.SEMSeniorWindowModifyColumnConfig,
                ColumnConfigEnum.ID,
                ColumnConfigEnum.Name,
                ColumnConfigEnum.State,
                ColumnConfigEnum.Owner,
                ColumnConfigEnum.Modifier,
                ColumnConfigEnum.CreateTime,
                ColumnConfigEnum.ModifyTime
            };
            searchColumnTypes = new List<MSearchColumnType>();
        }

        /// <summary>
        /// Grid callback for search indexes; it returns what BuildSearchIndexes builds for the
        /// condition.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private SearchIndex[] GetGridSearchIndex(ExGridDataCondition a)
        {
            return BuildSearchIndexes(a);
        }

        /// <summary>
        /// Grid callback for rows: it builds the search indexes for the condition and reads the
        /// matching SEMSeniorWindowItem rows from searchCache.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IJwDataGridItem[] LoadGridItems(ExGridDataCondition a)
        {
            SEMSeniorWindowItem[] indexs = searchCache.GetIndexs<SEMSeniorWindowItem>(BuildSearchIndexes(a));
            return indexs;
        }

        /// <summary>
        /// Reads the templates on the worker thread and queues their assignment to the combo box
        /// through InvokeHelper.BeginInvoke on the control.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadSearchTemplates()
        {
            MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(advSearchKey, DataCache.UserId, HuiChuan.DataBase);
            InvokeHelper.BeginInvoke(delegate
            {
               JwComboBoxSearch_AdvSearch.ItemsSource = templates;
            }, this);
        }
    }
}
