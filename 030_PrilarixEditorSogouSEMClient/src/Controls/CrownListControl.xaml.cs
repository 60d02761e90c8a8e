/*
 * Hosts the creative list screen: a data grid over creative rows, a side edit panel, and toolbar,
 * menu and hotkey actions that work on the grid's selection. The constructor wires events, builds
 * a SearchCache from a joined select command and then sets up the grid columns from the saved
 * column configuration. When the grid loads a page, SearchIndexFactory turns the left-tree
 * selection and grid filters into one search index per account table and stores the grid condition
 * in mCondition. Copy, cut, paste, delete, upload and batch edits later rebuild the selection from
 * that stored condition and the grid's keys. Saved advanced-search templates are loaded on a pool
 * thread and applied as custom grid filters.
 */
using Prilarix.Common;
using static Prilarix.Data.V3.Sem;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.Login.V4;
using QuaveNor;
using QuaveNor.Model;
using QuaveNor.Ellanix.V4;
using Prilarix.Editor.SogouSEM.Bll;
using Prilarix.Editor.SogouSEM.Client.Common;
using Prilarix.Editor.SogouSEM.Client.Controls.Add;
using Prilarix.Editor.SogouSEM.Client.Controls.CommandManager;
using Prilarix.Editor.SogouSEM.Client.Controls.Modules;
using Prilarix.Editor.SogouSEM.Client.Converter;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.ImportExport.Export;
using Prilarix.Editor.SogouSEM.Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using CsvHelper;
using CsvHelper.Configuration;
using ModuleAdvSearch = Prilarix.Editor.VelsalixSEM.Client.Controls.ModuleAdvSearch;
using User = QuaveNor.Ellanix.V4.User;
using CustomProgress = Prilarix.Editor.SogouSEM.Client.Controls.Progress.CustomProgress;

namespace Prilarix.Editor.SogouSEM.Client.Controls
{
    /// <summary>
    /// 创意
    /// </summary>
    public partial class CrownListControl : MainControlContent
    {


        /// <summary>
        /// Order matters here: events and hotkeys are bound first, then the cache is created, and
        /// only then RestoreColumns runs, because RestoreColumns hands mCache to the grid and would
        /// pass null if the cache did not exist yet.
        /// </summary>
        public CrownListControl()
        {
            this.InitializeComponent();

            // This also starts loading the advanced-search templates on a pool thread, so the
            // template list can arrive after the constructor has returned.
            AddHotKeyCommand();

            // The cache is keyed by two columns, account id first and creative id second;
            // KeysToDictionary relies on this order when it reads the creative id from position 1
            // of each key.
            mCache = new SearchCache(WhereCommand(), new Column[] { Prilarix.Data.V3.Sem.Account.AccountId, Prilarix.Data.V3.Sem.CrownListEditor.Id });
            mCache.IsOpenNewConnGetCount = true;
            // Builds the grid columns and gives the cache and the default sort to the grid; this
            // must run after mCache is assigned.
            this.RestoreColumns();
        }
        /// <summary>
        /// Prefix for log messages and the function key under which advanced-search templates are
        /// stored and loaded for this screen.
        /// </summary>
        private readonly string mFunctionKey = "CrownList";

        /// <summary>
        /// Column configuration sets read by ColumnConfigHelper when the grid columns are built;
        /// only the advanced creative set is used here.
        /// </summary>
        private static readonly List<ColumnConfigEnum> mColumnConfigEnum = new List<ColumnConfigEnum>
        {
            ColumnConfigEnum.mAdvancedCreative,
        };

        /// <summary>
        /// Lowercased names of the two leading columns. mGridColumns always places these first, so
        /// the configuration loop skips them to avoid adding them a second time.
        /// </summary>
        private static List<string> mDefaultWhere = new List<string> { "tag", "localstatus" };
        /// <summary>
        /// Lowercased names of the four conversion statistics; the default column case marks these
        /// with a percent sign in their advanced-search entries. The names are lowercased so they
        /// can be compared with lowercased column names.
        /// </summary>
        private static List<string> mIdeaReportConvertStatis = new List<string> {
            Prilarix.Data.V3.Sem.IdeaReportConvertStatis.CTR.Name.ToLower(),
            Prilarix.Data.V3.Sem.IdeaReportConvertStatis.ITR.Name.ToLower(),
            Prilarix.Data.V3.Sem.IdeaReportConvertStatis.CAR.Name.ToLower(),
            Prilarix.Data.V3.Sem.IdeaReportConvertStatis.WSR.Name.ToLower()
        };
        /// <summary>
        /// Static, so it is shared by every instance of this control; mGridColumns clears and
        /// refills it each time columns are built, and the advanced-search dialogs read it as the
        /// list of searchable columns.
        /// </summary>
        private static List<MSearchColumnType> mDefaultColumns = new List<MSearchColumnType>();//高级搜索所有列
        
        private SearchCache mCache;//用于获取数据的缓存
        /// <summary>
        /// Set on every call to SearchIndexFactory; later actions such as GetExSelectedKey reuse it
        /// to rebuild the search indexes of the last grid load.
        /// </summary>
        private ExGridDataCondition mCondition;//列表的各种条件参数（用Index获取数据）

        /// <summary>
        /// Keeps the last track-URL input between dialog openings; replaced only when the dialog
        /// returns non-null data.
        /// </summary>
        private URLEditModel mTrackUrlModel = new URLEditModel();

        /// <summary>
        /// Keeps the last paragraph input between openings of the word edit dialog, in the same way
        /// as the track-URL model.
        /// </summary>
        private WordEditModel mParameterModel = new WordEditModel();

        //左侧树选中
        public Func<List<long>> GetSelectAccountID;

        /// <summary>
        /// One routed command per hotkey; BindHotKey attaches each to its command and key binding
        /// only when a hotkey is configured for it.
        /// </summary>
        private readonly RoutedCommand mAddCommand = new RoutedCommand();
        private readonly RoutedCommand mCopyCommand = new RoutedCommand();
        private readonly RoutedCommand mCutCommand = new RoutedCommand();
        private readonly RoutedCommand mDeleteCommand = new RoutedCommand();
        private readonly RoutedCommand mPasteCommand = new RoutedCommand();
        private readonly RoutedCommand mRestoreCommand = new RoutedCommand();
        private readonly RoutedCommand mSelectAllCommand = new RoutedCommand();
        private readonly RoutedCommand mDeleteReAddCommand = new RoutedCommand();

        /// <summary>
        /// 绑定事件与快捷键
        /// </summary>
        private void AddHotKeyCommand()
        {
            // Toolbar buttons and drop-down items; several are also reached from the context menu
            // and the hotkeys, so one handler serves each action from every entry point.
            JwButtonBoxItem_Upload.Click += Button_Upload_Click;
            Button_Add.Click += Button_Add_Click;
            Button_Export.Click += Button_Export_Click;
            Item_Delete.Click += Button_Delete_Click;
            Item_DeleteReAdd.Click += Button_DeleteReAdd_Click;
            Button_Restore.Click += Button_Restore_Click;
            Button_Copy.Click += Button_Copy_Click;
            Button_Paste.Click += Button_Paste_Click;
            Button_Cut.Click += Button_Cut_Click;
            Item_AddWord.Click += Button_AddWord_Click;
            Item_AddTrackUrl.Click += Button_AddTrackUrl_Click;
            Button_AddBatch.Click += Button_AddBatch_Click;
            Button_SetTrackUrl.Click += Button_SetTrackUrl_Click;
            Item_AddParameter.Click += Button_AddParameter_Click;
            Item_BatchEdit.Click += Button_BatchEdit_Click;

            // The grid calls back into this control: selection events feed the edit panel,
            // LoadData fetches page rows, and GetSearchIndex lets the grid ask for the same
            // indexes that GetPagesData uses.
            JwDataGrid_Content.SelectedKeysChanged += JwDataGrid_Content_SelectedKeysChanged;
            JwDataGrid_Content.SelectedCountChanged += JwDataGrid_Content_SelectedCountChanged;
            JwDataGrid_Content.LoadData += GetPagesData;
            JwDataGrid_Content.GetSearchIndex = SearchIndexFactory;
            JwDataGrid_Content.SearchWatermark = "搜索创意";
            JwDataGrid_Content.SearchUnique = "CrownList" + 156.ToString();
            JwDataGrid_Content.TrackingFilterEvent += TrackingFilter;
            JwDataGrid_Content.TrackingSortChangedEvent += TrackingSortChanged;
            JwDataGrid_Content.TrackingTextSearchEvent += TrackingTextSearch;

            // The side edit panel reads the selection and the selected count through these
            // delegates, and calls RefreshGrid after it saves, so it never holds its own copy of
            // the selection.
            CrownListEdit.GetExSelectedKey += GetExSelectedKey;
            CrownListEdit.GetSelectedCount += GetSelectedCount;
            CrownListEdit.RefreshGrid += RefreshGrid;

            // Templates are matched by UUID and shown by TemplateName; the delete handler also
            // looks templates up by UUID.
            JwComboBoxSearch_AdvSearch.SelectedValuePath = "UUID";
            JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";
            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += AdvSearch_ItemBorderMouseDown;
            JwComboBoxSearch_AdvSearch.ButtonAddClick += AdvSearch_ButtonAddClick;
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick += AdvSearch_ButtonDeleteClick;
            JwComboBoxSearch_AdvSearch.ButtonEditClick += AdvSearch_ButtonEditClick;
            InitAdvSearchTemplate();

            // Context-menu items reuse the toolbar handlers. Their sender is a menu item, not a
            // JwButtonImage, so copy and cut called from here take the 0 branch.
            Menu_Copy.Click += Button_Copy_Click;
            Menu_Cut.Click += Button_Cut_Click;
            Menu_Paste.Click += Button_Paste_Click;
            Menu_Delete.Click += Button_Delete_Click;
            Menu_DeleteReAdd.Click += Button_DeleteReAdd_Click;
            Menu_Restore.Click += Button_Restore_Click;
            Menu_Upload.Click += Button_Upload_Click;
            Menu_SelectAll.Click += Menu_SelectAll_Click;

            // Each hotkey is looked up by name in the hotkey configuration; names with no
            // configured hotkey are left without a key gesture.
            BindHotKey("SelectAll", CommandBinding_SelectAll, KeyBinding_SelectAll, mSelectAllCommand, SelectAll_Executed);
            BindHotKey("Add", CommandBinding_Add, KeyBinding_Add, mAddCommand, Add_Executed);
            BindHotKey("Delete", CommandBinding_Delete, KeyBinding_Delete, mDeleteCommand, Delete_Executed);
            BindHotKey("Restore", CommandBinding_Restore, KeyBinding_Restore, mRestoreCommand, Restore_Executed);
            BindHotKey("Copy", CommandBinding_Copy, KeyBinding_Copy, mCopyCommand, Copy_Executed);
            BindHotKey("Paste", CommandBinding_Paste, KeyBinding_Paste, mPasteCommand, Paste_Executed);
            BindHotKey("Cut", CommandBinding_Cut, KeyBinding_Cut, mCutCommand, Cut_Executed);
            BindHotKey("DeleteReAdd", CommandBinding_DeleteReAdd, KeyBinding_DeleteReAdd, mDeleteReAddCommand, DeleteReAdd_Executed);
        }

        /// <summary>
        /// 按配置绑定快捷键
        /// </summary>
        private void BindHotKey(string hotkeyName, CommandBinding commandBinding, KeyBinding keyBinding, RoutedCommand command, ExecutedRoutedEventHandler executed)
        {
            // When no hotkey is configured under this name the method returns before anything is
            // assigned, so that command binding and key binding stay without a command and the
            // executed handler is never attached.
            HotkeyModel hotkey = HotkeyManager.GetHotkey(hotkeyName);
            if (hotkey == null)
            {
                return;
            }
            // The key binding uses the same command as the command binding, so pressing the
            // configured key raises the executed handler passed in.
            commandBinding.Command = command;
            commandBinding.Executed += executed;
            keyBinding.Key = hotkey.Key;
            keyBinding.Modifiers = hotkey.Modifier;
            keyBinding.Command = commandBinding.Command;
        }

        /// <summary>
        /// Hotkey handlers call the button handlers with a null sender and null arguments; any
        /// exception is logged rather than thrown back into WPF command routing. A null sender is
        /// never a JwButtonImage, so copy and cut from a hotkey take the 0 branch.
        /// </summary>
        private void Add_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Add_Click(null, null);
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(ex);
            }
        }

        private void Copy_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Copy_Click(null, null);
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(ex);
            }
        }

        private void Cut_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Cut_Click(null, null);
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(ex);
            }
        }

        private void Delete_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Delete_Click(null, null);
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(ex);
            }
        }

        private void Paste_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Paste_Click(null, null);
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(ex);
            }
        }

        private void Restore_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Restore_Click(null, null);
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(ex);
            }
        }

        /// <summary>
        /// Select-all goes straight to the grid instead of through a button handler, matching
        /// Menu_SelectAll_Click.
        /// </summary>
        private void SelectAll_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                this.JwDataGrid_Content.SetSelectedAll();
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(ex);
            }
        }

        private void DeleteReAdd_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_DeleteReAdd_Click(null, null);
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(ex);
            }
        }

        /// <summary>
        /// 列表列
        /// </summary>
        /// <returns></returns>
        private void RestoreColumns()
        {
            try
            {
                // fixedColumnNum counts the columns that stay fixed at the left; it is filled by
                // mGridColumns and passed on with the columns.
                List<ExGridDataColumn> columns = mGridColumns(out int fixedColumnNum);
                ExGridDataSort defaultSort = new ExGridDataSort(Prilarix.Data.V3.Sem.CrownListEditor.Id, ListSortDirection.Descending);
                // The grid opens sorted by creative id, highest first. The numbers passed with it
                // are grid settings handed to InitDataGrid as they stand.
                JwDataGrid_Content.InitDataGrid(mCache, columns, defaultSort, fixedColumnNum, 120, 50, 2000);

                ThreadPoolHelper.Work(new Action(() => { }), mFunctionKey + nameof(ThreadPoolHelper.Work));
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(mFunctionKey + nameof(RestoreColumns), ex);
            }           
        }

        /// <summary>
        /// 获取列表列数据
        /// </summary>
        /// <returns></returns>
        private List<ExGridDataColumn> mGridColumns(out int fixedColumnNum)
        {
            // On any exception the method returns whatever list was assigned to columns, which is
            // the empty list created here, and fixedColumnNum stays 0.
            List<ExGridDataColumn> columns = new List<ExGridDataColumn>();
            fixedColumnNum = 0;
            try
            {
                List<ExColumnConfigModel> configModel = ColumnConfigHelper.GetColumnConfig(mColumnConfigEnum, out int fixedNum);

                List<ExGridDataColumn> pageColumn = new List<ExGridDataColumn>();
                // mDefaultColumns is rebuilt on every call, so the advanced-search column list
                // always follows the current configuration.
                mDefaultColumns.Clear();

                // The status column and the tag column are built first and inserted at positions 0
                // and 1, ahead of every configured column.
                MColumn(Prilarix.Data.V3.Sem.CrownListEditor.LocalStatus, out ExGridDataColumn op_Group, out MSearchColumnType gcaa);
                if (op_Group != null)
                {
                    pageColumn.Insert(0, op_Group);
                }
                

                MColumn(Prilarix.Data.V3.Sem.CrownListEditor.Tag, out ExGridDataColumn op_Key, out MSearchColumnType kbb);
                if (op_Key != null)
                {
                    pageColumn.Insert(1, op_Key);
                }

                // Starts at 3 rather than 0; each configured column marked IsFixed adds one.
                // Example: with two fixed configured columns the grid gets a fixed count of 5.
                int _fixedColumnNum = 3;

                //从左往右
                foreach (ExColumnConfigModel col in configModel)
                {
                    // Tag and local status were already placed at the front, so their
                    // configuration entries are skipped here.
                    if (mDefaultWhere.Contains(col.ColumnName.ToLower()))
                    {
                        continue;
                    }

                    // A configured column is shown only when its lowercased name is a key of
                    // BCrownList.DisplayColumn; names not in that map are ignored silently.
                    if (!Bll.BCrownList.DisplayColumn.TryGetValue(col.ColumnName.ToLower(), out SqlColumn islean))
                    {
                        continue;
                    }

                    // The same column description yields both a grid column and an advanced-search
                    // entry; either may be null, and each is added only when present.
                    MColumn(islean.Column, out ExGridDataColumn columnsadd, out MSearchColumnType kk);
                    if (kk!= null)
                    {
                        mDefaultColumns.Add(kk);
                    }

                    if (columnsadd != null)
                    {
                        // The width saved in the column configuration overrides any width MColumn
                        // chose.
                        columnsadd.Width = col.Width;
                        pageColumn.Add(columnsadd);
                    }
                    // The fixed count rises for every surviving configuration entry marked
                    // IsFixed, whether or not MColumn produced a grid column for it.
                    if (col.IsFixed)
                    {
                        _fixedColumnNum++;
                    }
                }
                fixedColumnNum = _fixedColumnNum;
                columns = pageColumn;
                return columns;
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(mFunctionKey + nameof(mGridColumns), ex);
                return columns;
            }
        }

        /// <summary>
        /// 获取列表每一列
        /// </summary>
        private void MColumn(Column column, out ExGridDataColumn expageitem,out MSearchColumnType iio)
        {
            // Both outputs start as null, so a failure inside the switch leaves the caller with
            // nothing to add for this column.
            expageitem = null;
            iio = null;
            try
            {
                // The column name is lowercased before the switch, so each case label is compared
                // with the lowercased name.
                string hh = column.Name.ToLower();
                switch (hh)
                {
                    // The status column shows the "ops" cell template, filters through
                    // FilterWhere, and has no advanced-search entry.
                    case "localstatus":
                        {
                            DataTemplate _tempalte = default;
                            // The template is read from this control's resources through the
                            // application dispatcher, so it is fetched on the UI thread even when
                            // column building runs elsewhere. If there is no current application
                            // the template stays null.
                            System.Windows.Application.Current?.Dispatcher.Invoke(() =>
                            {
                                _tempalte = (this.Resources["ops"] as DataGridTemplateColumn).CellTemplate;

                            },
                            DispatcherPriority.Normal, null);

                            
                            Column _column = column;
                            // An enum filter using the error filter items; the selected value is
                            // turned into a where clause by FilterWhere rather than by the grid.
                            ExGridDataFilter filter = new ExGridDataFilter(JwDataGridFilterType.Enum, CommonFilterHelper.ErrorFilter, FilterWhere);
                            expageitem = new ExGridDataColumn((SqlColumn)_column, _tempalte, isCustomize: false, orderEnabled: true, filter, null, width: 30);
                            break;
                        }

                    // The tag column uses the "key" template and the tag filter items, with no
                    // custom where builder and no advanced-search entry.
                    case "tag":
                        {
                            DataTemplate _tempalte = default;
                            System.Windows.Application.Current?.Dispatcher.Invoke(() =>
                            {
                                _tempalte = (this.Resources["key"] as DataGridTemplateColumn).CellTemplate;

                            },
                            DispatcherPriority.Normal, null);
                         
                            Column _column = column;      
                            ExGridDataFilter filter = new ExGridDataFilter(JwDataGridFilterType.Enum, CommonFilterHelper.TagFilter);
                            expageitem = new ExGridDataColumn((SqlColumn)_column, _tempalte, isCustomize: false, orderEnabled: true, filter, null, width: 30);

                            break;
                        }

                    // Platform values are shown through PlatformConverter; no filter and no
                    // advanced-search entry are created.
                    case "platform":
                        {
                            expageitem = new ExGridDataColumn((SqlColumn)column, false, true, null, new PlatformConverter());

                            break;
                        }
                    // Columns in this case get a string filter in the grid and a string entry in
                    // advanced search with false as the final flag; the next case passes true
                    // there.
                    case "updatetime":
                    case nameof(Prilarix.Data.V3.Sem.CrownListEditor.DisplayUrl):
                    case nameof(Prilarix.Data.V3.Sem.CrownListEditor.MobileInitUrl):
                        {
                            expageitem = new ExGridDataColumn((SqlColumn)column, false, true, new ExGridDataFilter(JwDataGridFilterType.String));
                            iio = new MSearchColumnType(column, FilterEnum.String, null, "", "", false);
                            break;
                        }
                    case nameof(Prilarix.Data.V3.Sem.CrownListEditor.Cost):
                    case nameof(Prilarix.Data.V3.Sem.CrownListEditor.Bid):
                        {
                            expageitem = new ExGridDataColumn((SqlColumn)column, false, true, new ExGridDataFilter(JwDataGridFilterType.String));
                            iio = new MSearchColumnType(column, FilterEnum.String, null, "", "", true);
                            break;
                        }
      
                    // Offers two fixed filter items, with values 0 and 1, both as the grid enum
                    // filter and as the list choices in advanced search.
                    case nameof(Prilarix.Data.V3.Sem.CrownListEditor.PauseType):
                        {

                            List<MEnumFilterItem> filterItems = new List<MEnumFilterItem>();

                            filterItems.Add(new MEnumFilterItem() { Text = "Audit", Value = 0 });
                            filterItems.Add(new MEnumFilterItem() { Text = "Pass", Value = 1 });

                            expageitem = new ExGridDataColumn((SqlColumn)column, false, true, new ExGridDataFilter(JwDataGridFilterType.Enum, filterItems));
                            iio = new MSearchColumnType(column, FilterEnum.List, filterItems, "", "", true);
                            break;
                        }

                    // Uses the "putype" cell template. The selected items are turned into a where
                    // clause by mBuildFilterRankWhere, and the same items are offered in advanced
                    // search.
                    case nameof(Prilarix.Data.V3.Sem.CrownListEditor.CreativeStatus):
                        {
                            DataTemplate _tempalte = default;
                            System.Windows.Application.Current?.Dispatcher.Invoke(() =>
                            {
                                _tempalte = (this.Resources["putype"] as DataGridTemplateColumn).CellTemplate;
                            },
                            DispatcherPriority.Normal, null);

                          
                            Column _column = column;

                            List<MEnumFilterItem> mHandleType = new List<MEnumFilterItem>();
                            mHandleType.Add(new MEnumFilterItem() { Text = "PC", Value = 95 });
                            mHandleType.Add(new MEnumFilterItem() { Text = "Mobile", Value = 93 });
                            mHandleType.Add(new MEnumFilterItem() { Text = "Affiliate", Value = 94 });
                            mHandleType.Add(new MEnumFilterItem() { Text = "Tuia", Value = 1000 });
                            ExGridDataFilter mReasonFilter = new ExGridDataFilter(JwDataGridFilterType.Enum, mHandleType, mBuildFilterRankWhere);
                            expageitem = new ExGridDataColumn((SqlColumn)_column, _tempalte, isCustomize: false, orderEnabled: true, mReasonFilter, null);
                            iio = new MSearchColumnType(column, FilterEnum.List, mHandleType, "", "", true);

                            break;
                        }
                    // Text columns: the grid column is built with true in the second argument,
                    // where the other cases pass false, and advanced search gets a string entry.
                    case nameof(Prilarix.Data.V3.Sem.CrownListEditor.RegistrationInformation):
                    case nameof(Prilarix.Data.V3.Sem.CrownListEditor.MediaName):
                    case nameof(Prilarix.Data.V3.Sem.CrownListEditor.IdeaName):
                    case nameof(Prilarix.Data.V3.Sem.CrownListEditor.Headline):
                    case nameof(Prilarix.Data.V3.Sem.CrownListEditor.Title):
                    case nameof(Prilarix.Data.V3.Sem.CrownListEditor.Operator):
                    case nameof(Prilarix.Data.V3.Sem.CrownListEditor.Subtitle):
                    case nameof(Prilarix.Data.V3.Sem.CrownListEditor.Description1):
                    case nameof(Prilarix.Data.V3.Sem.CrownListEditor.Description2):
                    case nameof(Prilarix.Data.V3.Sem.CrownListEditor.FinallyUrl):
                    case nameof(Prilarix.Data.V3.Sem.CrownListEditor.MobileFinallyUrl):
                    case nameof(Prilarix.Data.V3.Sem.CrownListEditor.TrackUrl):
                    case nameof(Prilarix.Data.V3.Sem.CrownListEditor.WapFinallyUrl):
                    case nameof(Prilarix.Data.V3.Sem.CrownListEditor.WapTrackUrl):
                    case nameof(Prilarix.Data.V3.Sem.CrownListEditor.ExpandedFinallyUrl):
                    case nameof(Prilarix.Data.V3.Sem.CrownListEditor.ExpandedTrackUrl):
                    case nameof(Prilarix.Data.V3.Sem.CrownListEditor.AccountFeed):
                    case nameof(Prilarix.Data.V3.Sem.CrownListEditor.CreativeFeed):
                    case nameof(Prilarix.Data.V3.Sem.CrownListEditor.PlanName):
                    case nameof(Prilarix.Data.V3.Sem.CrownListEditor.GroupName):
                    case nameof(Prilarix.Data.V3.Sem.CrownListEditor.RejectReason):
                    case nameof(Prilarix.Data.V3.Sem.CrownListEditor.Word1):
                    case nameof(Prilarix.Data.V3.Sem.CrownListEditor.Word2):
                    case nameof(Prilarix.Data.V3.Sem.CrownListEditor.Word3):
                    case nameof(Prilarix.Data.V3.Sem.CrownListEditor.Word4):
                    case nameof(Prilarix.Data.V3.Sem.CrownListEditor.Word5):
                    case nameof(Prilarix.Data.V3.Sem.CrownListEditor.Word6):
                        {
                            expageitem = new ExGridDataColumn((SqlColumn)column, true, true, new ExGridDataFilter(JwDataGridFilterType.String));
                            iio = new MSearchColumnType(column, FilterEnum.String, null, "", "", true);

                            break;
                        }
                    // Every other column is treated as numeric: a number filter in the grid and a
                    // number entry in advanced search.
                    default:
                        {
                            string mColumnTitle = column.Title;
                            // Column names ending in one of three count suffixes get a matching
                            // note appended to their title, so columns with the same base title
                            // can be told apart.
                            if (column.Name.EndsWith("_LocalPvCount"))
                            {
                                mColumnTitle += "（本地）";
                            }
                            else if (column.Name.EndsWith("_SourcePvCount"))
                            {
                                mColumnTitle += "（source）";
                            }
                            else if (column.Name.EndsWith("_UvCount"))
                            {
                                mColumnTitle += "（Uv）";
                            }
                            // Only the four conversion statistics get the percent sign in their
                            // advanced-search entry; every other numeric column gets an empty
                            // string there.
                            string show = "";
                            if (mIdeaReportConvertStatis.Contains(column.Name.ToLower()))
                            {
                                show = "%";
                            }
                            expageitem = new ExGridDataColumn((SqlColumn)column, mColumnTitle, false, true, new ExGridDataFilter(JwDataGridFilterType.Number), null);
                            iio = new MSearchColumnType(column, FilterEnum.Number, null, mColumnTitle,show, true);

                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(mFunctionKey + nameof(MColumn), ex);
            }
        }

        /// <summary>
        /// 错误列的筛选条件
        /// </summary>
        /// <param name="column"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        private WhereBuilder FilterWhere(SqlColumn column, MSearchFilter filter)
        {
            // Two values selected means both choices of the enum filter, so null is returned in
            // place of a condition. With one value, the first selected value picks which of the
            // two conditions is built; with no values it counts as 0.
            WhereBuilder where = new WhereBuilder();
            try
            {
                Column _column = column.Column;
                var mFilterItem = filter.FilterItem;

                if (mFilterItem.ValueList != null && mFilterItem.ValueList.Count == 2)
                {
                    return null;
                }

                // MyConvert.ToInt turns the first selected value into the switch value; an empty
                // value list leaves it at 0.
                int mHandleType = 0;
                if (mFilterItem.ValueList != null && mFilterItem.ValueList.Count > 0)
                {
                    mHandleType = MyConvert.ToInt(mFilterItem.ValueList[0]);
                }

                // For 0 the clause matches rows whose LocalStatus is set and not "2", or whose
                // RepeatStatus is non-zero and not null. Any other value builds the exact
                // complement: LocalStatus empty, "2" or null, and RepeatStatus 0 or null.
                if (mHandleType == 0)
                {
                    where = Prilarix.Data.V3.Sem.CrownListEditor.LocalStatus != ""
                        & Prilarix.Data.V3.Sem.CrownListEditor.LocalStatus != "2"
                        & Prilarix.Data.V3.Sem.CrownListEditor.LocalStatus != new Prilarix.Data.V3.Value(null);
                    where.Or(Prilarix.Data.V3.Sem.CrownListEditor.RepeatStatus != 0
                        & Prilarix.Data.V3.Sem.CrownListEditor.RepeatStatus != new Prilarix.Data.V3.Value(null));
                }
                else
                {
                    where = Prilarix.Data.V3.Sem.CrownListEditor.LocalStatus == ""
                        | Prilarix.Data.V3.Sem.CrownListEditor.LocalStatus == "2"
                        | Prilarix.Data.V3.Sem.CrownListEditor.LocalStatus == new Prilarix.Data.V3.Value(null);
                    where.And(Prilarix.Data.V3.Sem.CrownListEditor.RepeatStatus == 0
                        | Prilarix.Data.V3.Sem.CrownListEditor.RepeatStatus == new Prilarix.Data.V3.Value(null));
                }
                // The exception path returns the empty builder created at the start, so a failure
                // gives an empty condition, not null.
                return where;

            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(mFunctionKey + nameof(FilterWhere), ex);
                return where;
            }
        }


        /// <summary>
        /// Builds the where clause for the creative status filter. Each selected item's text may
        /// expand to several codes through CommonFilterHelper.GetCode; otherwise the item's own
        /// value is used. Requires TextList to have at least as many entries as ValueList, since
        /// both are read with the same index.
        /// </summary>
        private WhereBuilder mBuildFilterRankWhere(SqlColumn column, MSearchFilter filter)
        {
            WhereBuilder where = new WhereBuilder();
            try
            {
                Column dataColumn = column.Column;
                var mFilterItem = filter.FilterItem;

                // Example: two selected items, where the first text maps to codes {5, 6} and the
                // second maps to nothing and has value 95, give codes {5, 6, 95}.
                List<long> codes = new List<long>();
                for (int i = 0; i < mFilterItem.ValueList.Count; i++)
                {
                    string text = mFilterItem.TextList[i];
                    List<long> code = CommonFilterHelper.GetCode(EMaterialType.Keyword, text);
                    if (code != null)
                    {
                        codes.AddRange(code);
                    }
                    else
                    {
                        codes.Add(MyConvert.ToInt(mFilterItem.ValueList[i]));
                    }
                }

                // When nothing was collected, the list is given the single fixed value, so the
                // clause built below always has at least one value.
                if (codes.Count <= 0)
                {
                    codes = new List<long>() { 999999 };//都找不到，用个将的搜索
                }

                // Equal, Contain and Regex all become one "column in codes" test; the three
                // negative signs become "column not in codes". Any other sign returns an empty
                // builder.
                switch (mFilterItem.FilterSign)
                {
                    case EFilterSign.Equal:
                    case EFilterSign.Contain:
                    case EFilterSign.Regex:
                        {
                            List<Value> mHideRanks = new List<Value>();

                            foreach (var type in codes)
                            {
                                mHideRanks.Add(new Value(type));
                            }
                            where.And(dataColumn == mHideRanks.ToArray());
                            break;
                        }
                    case EFilterSign.NoEqual:
                    case EFilterSign.NoContain:
                    case EFilterSign.NoRegex:
                        {
                            List<Value> mHideRanks = new List<Value>();

                            foreach (var type in codes)
                            {
                                mHideRanks.Add(new Value(type));
                            }
                            where.And(dataColumn != mHideRanks.ToArray());
                            break;
                        }
                    default:
                        {
                            return where;
                        }
                }
                return where;
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(mFunctionKey + nameof(mBuildFilterRankWhere), ex);
                return where;
            }
        }

        /// <summary>
        /// 刷新
        /// </summary>
        public override void RefreshData()
        {
            // Asks the grid to reload; the grid then calls GetPagesData, which rebuilds the search
            // indexes from the current tree selection and filters.
            this.JwDataGrid_Content.ToRefreshData();
        }


        /// <summary>
        /// 获取数据的方法
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        private CrownListItem[] GetPagesData(ExGridDataCondition a)
        {
            // SearchIndexFactory runs for every page load, so the stored condition and the cache
            // sort always match the page being fetched.
            return mCache.GetIndexs<CrownListItem>(SearchIndexFactory(a));
        }


        /// <summary>
        /// 获取查询的Command
        /// </summary>
        /// <returns></returns>
        private Command WhereCommand()
        {
            // Selects the display columns from the advanced styles table and joins the creative
            // editor table on the same id.
            Command cmd = Prilarix.Data.V3.Sem.AdvancedStylesList.Select(Prilarix.Editor.SogouSEM.Bll.BCrownList.DisplayColumn.Values.ToArray());

            // All joins are inner joins, so a row only appears when it has a matching creative
            // editor row, group, plan, group editor, plan editor and account.
            cmd.InnerJoin(Prilarix.Data.V3.Sem.AdvancedStylesList, Prilarix.Data.V3.Sem.CrownListEditor, new ColumnPair(Prilarix.Data.V3.Sem.AdvancedStylesList.Id, Prilarix.Data.V3.Sem.CrownListEditor.Id));
            cmd.InnerJoin(Prilarix.Data.V3.Sem.AdvancedStylesList, Prilarix.Data.V3.Sem.GroupList, new ColumnPair(Prilarix.Data.V3.Sem.AdvancedStylesList.GroupId, Prilarix.Data.V3.Sem.GroupList.GroupId));        
            cmd.InnerJoin(Prilarix.Data.V3.Sem.GroupList, Prilarix.Data.V3.Sem.PlanList, new ColumnPair(Prilarix.Data.V3.Sem.GroupList.PlanId, Prilarix.Data.V3.Sem.PlanList.PlanId));

            cmd.InnerJoin(Prilarix.Data.V3.Sem.GroupList, Prilarix.Data.V3.Sem.GroupEditor, new ColumnPair(Prilarix.Data.V3.Sem.GroupList.GroupId, Prilarix.Data.V3.Sem.GroupEditor.GroupId));
            cmd.InnerJoin(Prilarix.Data.V3.Sem.PlanList, Prilarix.Data.V3.Sem.PlanEditor, new ColumnPair(Prilarix.Data.V3.Sem.PlanList.PlanId, Prilarix.Data.V3.Sem.PlanEditor.PlanId));

            // The account join is what makes Account.AccountId available, which the cache uses as
            // its first key column.
            cmd.InnerJoin(Prilarix.Data.V3.Sem.PlanList, Prilarix.Data.V3.Sem.Account, new ColumnPair(Prilarix.Data.V3.Sem.PlanList.AccountId, Prilarix.Data.V3.Sem.Account.AccountId));
            return cmd;
        }


        /// <summary>
        /// 获取索引（进入查询数据集后的最后数据墙）
        /// </summary>
        /// <param name="cg"></param>
        /// <returns></returns>
        private SearchIndex[] SearchIndexFactory(ExGridDataCondition cg)
        {
            try
            {
                // Stored before anything else, so even a failure later in this method leaves the
                // latest grid condition in mCondition.
                mCondition = cg;  //保存在局部变量里,以便统计汇总用

                List<SearchIndex> searchIndexs = new List<SearchIndex>();

                //左侧计划多选的情况
                foreach (MLeftTreeFilter item in this.SelectTreeItems)
                {
                    // One search index per selected left-tree item; each item's account id picks
                    // the table index to search.
                    SearchIndex si = new SearchIndex();
                    si.Index = DBKeyHelper.GetTableIndex(item.accId);
                    if (mCondition != null && mCondition.Where != null)
                    {
                        // Each index gets its own Copy() of the grid's where clause, because And
                        // is called on si.Where below for every item.
                        si.Where = mCondition.Where.Copy();
                    }

                    WhereBuilder w = null;
                    // Selected group ids give "group id in list"; selected plan ids are joined
                    // with Or, so a row matches when its group or its plan was selected.
                    if (item.Ids != null && item.Ids.Count > 0)
                    {
                        w = Prilarix.Data.V3.Sem.AdvancedStylesList.GroupId== item.Ids.ToArray();
                    }

                    if (item.FirstLevelIds != null && item.FirstLevelIds.Count > 0)
                    {
                        if (w == null)
                        {
                            w = Prilarix.Data.V3.Sem.AdvancedStylesList.PlanId == item.FirstLevelIds.ToArray();
                        }
                        else
                        {
                            w.Or(Prilarix.Data.V3.Sem.AdvancedStylesList.PlanId == item.FirstLevelIds.ToArray());
                        }
                    }

                    // With no grid filter the tree condition alone is used; otherwise the tree
                    // condition is added with And. When neither grid filter nor tree ids are
                    // present, the index has no where clause.
                    if (si.Where == null)
                    {
                        si.Where = w;
                    }
                    else
                    {
                        si.Where.And(w);
                    }
                    searchIndexs.Add(si);
                }

                // The sort is set on the shared cache, not per index, so every index of this load
                // uses the grid's current sort.
                mCache.Sort = cg.Sort;

                return searchIndexs.ToArray();
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(mFunctionKey + nameof(SearchIndexFactory), ex);
                // Returns null on failure, so callers receive no indexes at all for that call.
                return null;
            }
        }


        #region  刷新右侧编辑

        /// <summary>
        /// 刷新右侧编辑
        /// </summary>
        private void RefreshOtherEdit()
        {
            // Queued to the UI dispatcher with BeginInvoke, so callers on worker threads or inside
            // dialog callbacks return before the grid refresh runs.
            InvokeHelper.BeginInvoke(() => { mRefreshOtherEdit(); });
        }

        /// <summary>
        /// 刷新右侧编辑
        /// </summary>
        private void mRefreshOtherEdit()
        {
            try
            {
                // Calls the grid's FreshChontrol on the UI thread; any failure is only logged.
                this.JwDataGrid_Content.FreshChontrol();
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(mFunctionKey + nameof(mRefreshOtherEdit), ex);
            }
        }

        #endregion


        #region  通用按钮事件

        /// <summary>
        /// 导出选中项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Export works on the explicitly selected keys only; with nothing selected it
                // shows a message and stops before the save dialog opens.
                List<SearchKey> _Keys = JwDataGrid_Content.GetSelectedKeys();
                if (_Keys == null || _Keys.Count == 0)
                {
                    Dialogs.MessageHelper.ShowMessage("请先选中相应项", "请确认", false);
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.Button, 1012000, "推广创意__左上角面板含有搜索框__导出Excel");


                // The dialog starts in the last export folder and proposes a file name with a
                // number attached under that folder.
                string mPath = AppConfig.Method.GetExportPathEvent();
                string _FileName = string.Empty;
                Microsoft.Win32.SaveFileDialog openFileDialog = new Microsoft.Win32.SaveFileDialog();
                openFileDialog.InitialDirectory = mPath;
                openFileDialog.FileName = FileHelper.FileAttachNum_FileName(mPath, "成本", ".csv");
                openFileDialog.DefaultExt = ".csv";
                openFileDialog.Filter = "csv文件(*.csv)|*.csv|Excel 文件 (*.xls)|*.xls|Excel 文件 (*.xlsx)|*.xlsx";
                openFileDialog.RestoreDirectory = true;
                // Cancelling the dialog ends the export with nothing written and the saved export
                // path unchanged.
                if (openFileDialog.ShowDialog() == false)
                {
                    return;
                }

                FileInfo fileInfo = new FileInfo(openFileDialog.FileName);                
                // The chosen file's folder is saved as the export path for the next export.
                AppConfig.Method.SetExportPathEvent(fileInfo.DirectoryName);
                _FileName = openFileDialog.FileName;

                List<ExGridDataColumn> _ColumnsList = new List<ExGridDataColumn>();
                List<ExGridDataColumn> _Columns = JwDataGrid_Content.GetJwColumns();
                if (_Columns == null || _Columns.Count <= 0)
                {
                    return;
                }

                // Only visible columns are exported, and the tag and status columns are always
                // left out.
                foreach (ExGridDataColumn item in _Columns)
                {               
                    if (item.Visibility == Visibility.Visible)
                    {
                        if (!item.Column.Name.ToLower().Equals(Prilarix.Data.V3.Sem.CrownListEditor.Tag.Name.ToLower()))
                        {
                            if (!item.Column.Name.ToLower().Equals(Prilarix.Data.V3.Sem.CrownListEditor.LocalStatus.Name.ToLower()))
                            {
                                _ColumnsList.Add(item);
                            }
                        }                       
                    }
                }

                string _title = "成本";
                // The file is written inside the progress worker; the selected keys and the column
                // list are captured before it starts.
                CustomProgress.RunWorker(_title, "请稍候...",(progress) =>
                {
                    int _Total = _Keys.Count;
                    int _Success = 0;
                    progress.ReportProgress(0, _Total);

                    int _AllCount = 0;
                    // FileMode.Create replaces an existing file of that name. Text is written in
                    // the system's default encoding.
                    using (FileStream fs = new FileStream(_FileName, FileMode.Create))
                    {
                        using (StreamWriter sw = new StreamWriter(fs, Encoding.Default))
                        {
                            using (CsvWriter csv = new CsvWriter(sw, new CsvConfiguration(CultureInfo.InvariantCulture)))
                            {
                                // Returning here leaves the newly created file empty and skips the
                                // final completion prompt.
                                if (_ColumnsList == null || _ColumnsList.Count == 0)
                                {
                                    return;
                                }
                                foreach (ExGridDataColumn item in _ColumnsList)
                                {
                                    string s = item.ColumnTitle;                        

                                    // The header uses the grid column title unless the column's
                                    // table is known to ExportHelper, in which case the title
                                    // comes from ExportHelper.GetTitle.
                                    if (ExportHelper.TableNameTypes.TryGetValue(item.Column.Column.Table.GetTableName(), out ELocalMateriayType key))
                                    {
                                        s = ExportHelper.GetTitle(key, item.Column);
                                    }

                                    csv.WriteField(s);
                                }
                                csv.NextRecord();

                                // Rows are read for the selected keys; _AllCount and _Success both
                                // rise once per row, so every row written counts as a success.
                                foreach (DataReaderItem row in JwDataGrid_Content.GetDataRow(_Keys.ToArray()))
                                {
                                    _AllCount++;
                                    _Success++;

                                    foreach (ExGridDataColumn column in _ColumnsList)
                                    {
                                        // A null cell is written as an empty field; every other
                                        // value goes through GetExportValue for display
                                        // formatting.
                                        object cc = row[column.Column];
                                        if (cc == null)
                                        {
                                            csv.WriteField(string.Empty);
                                            continue;
                                        }
                                        object exportValue = GetExportValue(column.Column.Column, cc);
                                        csv.WriteField(exportValue);
                                    }
                                    progress.ReportProgress(_AllCount, _Total, _Success);
                                    csv.NextRecord();
                                }
                            }
                        }
                    }
                    // The prompt reports successes and the difference from the selected key count,
                    // which counts as failures any selected keys for which no row came back.
                    progress.SetPromptValue(_Success, _Total - _Success, _FileName, _title, "可到“数据中心-我的设备-文件管理”中查找文件");
                    TrackingManager.ClickAsync(ETrackCode.Button, 1012001, "推广创意__左上角面板含有搜索框__导出Excel_写文件完成");
                });
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(mFunctionKey + nameof(Button_Export_Click), ex);
            }
        }

        private object GetExportValue(Column _column,object row)
        {
            try
            {
                // Maps a raw cell value to the text shown in the export; a null value becomes an
                // empty string.
                if (row == null)
                {
                    return "";
                }
                // The column name is lowercased before the switch, in the same way as in MColumn.
                string mColumnName = _column.Name.ToLower();

                switch (mColumnName)
                {
                    case nameof(Prilarix.Data.V3.Sem.CrownListEditor.PlatformType):
                        {
                            //平台
                            int PlatformType = MyConvert.ToInt(row);
                            // A platform code with no entry in EnumFilterManager.PlatformName is
                            // exported as an empty string.
                            if (EnumFilterManager.PlatformName.TryGetValue(PlatformType, out string value))
                            {
                                return value;
                            }
                            else
                            {
                                return "";
                            }
                        }
                    case nameof(Prilarix.Data.V3.Sem.CrownListEditor.CreativeStatus):
                        {
                            //推广状态
                            int status = MyConvert.ToInt(row);
                            // Status names are looked up for the Sogou platform, the creative type
                            // and the PC device; an unknown status is exported as empty.
                            var item = SDK.SEM.StatusManager.GetStatus(Prilarix.Common.EPlatform.Sogou, EMaterialType.Creative, status, EDevice.PC);
                            if (item == null)
                            {
                                return "";
                            }
                            else
                            {
                                return item.Name;
                            }
                        }

                    case nameof(Prilarix.Data.V3.Sem.CrownListEditor.PauseType):
                        {
                            // Pause values are turned into text by
                            // SDK.CommonTypeManager.GetPauseDesc.
                            return SDK.CommonTypeManager.GetPauseDesc(row);
                        }



                    case nameof(Prilarix.Data.V3.Sem.CrownListEditor.Tag):
                        {
                            // When the tag text matches the pattern an apostrophe is put in front,
                            // which makes spreadsheet programs keep the value as text; otherwise
                            // the tag is written unchanged.
                            Regex r = new Regex("＼d+");
                            if (r.IsMatch(row.ToString()))
                            {
                                return "'" + row.ToString();
                            }
                            else
                            {
                                return row.ToString();
                            }
                        }
                    case nameof(Prilarix.Data.V3.Sem.CrownListEditor.Cost):

                    case nameof(Prilarix.Data.V3.Sem.CrownListEditor.Bid):
                        {
                            // A zero cost or bid is exported as an empty field; any other value is
                            // formatted with DisplayHelper.Double.
                            double tcost = MyConvert.ToDouble(row);
                            if (tcost == 0)
                            {
                                return "";
                            }
                            return DisplayHelper.Double(tcost);
                        }
                        
                    default:
                        {
                            // Double columns are split by title: a title containing "%" or "率" is
                            // formatted as a percentage, any other as a plain number, and zero is
                            // empty in both branches. Example: a column titled "点击率" holding 0.25
                            // goes to DisplayHelper.DoublePercent.
                            if (_column.Type == DataType.Double)
                            {
                                double mRowDefault = MyConvert.ToDouble(row);
                                if (_column.Title.IndexOf("%") >= 0 || _column.Title.IndexOf("率") >= 0)
                                {
                                    if (mRowDefault == 0)
                                    {
                                        return "";
                                    }
                                    return DisplayHelper.DoublePercent(mRowDefault);
                                }
                                else
                                {
                                    if (mRowDefault == 0)
                                    {
                                        return "";
                                    }
                                    return DisplayHelper.Double(mRowDefault);
                                }
                            }
                            else
                            {
                                // Non-double columns without a special case are exported as the
                                // raw value.
                                return row;
                            }
                        }
                            
                }
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(mFunctionKey + nameof(GetExportValue), ex);
                // On failure the raw value is written, so one bad cell does not stop the export.
                return row;
            }
        }

        /// <summary>
        /// 选中变化
        /// </summary>
        /// <param name="a"></param>
        private void JwDataGrid_Content_SelectedKeysChanged(List<string> a)
        {
            try
            {
                // Three states go to the edit panel: nothing selected gives null and an empty
                // list, exactly one selected gives false with that key, and several selected give
                // true with an empty list.
                bool? _IsSelectedAll = null;
                List<string> _SelectItem = new List<string>();
                if (this.JwDataGrid_Content.HasSelected)
                {
                    if (this.JwDataGrid_Content.SelectedOne)
                    {
                        _IsSelectedAll = false;
                        _SelectItem = this.JwDataGrid_Content.GetSelectedKeysList();
                    }
                    else
                    {
                        _IsSelectedAll = true;
                    }
                    // Any selection enables the edit panel; it is disabled only by the count
                    // handler when the count reaches zero.
                    if (!this.CrownListEdit.IsEnabled)
                    {
                        this.CrownListEdit.IsEnabled = true;
                    }
                }
                
                this.CrownListEdit.LoadData(_SelectItem, _IsSelectedAll);
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(mFunctionKey + nameof(JwDataGrid_Content_SelectedKeysChanged), ex);
            }
        }

        /// <summary>
        /// 选中个数变化    
        /// </summary>
        /// <param name="SelectedKeyCount"></param>
        private void JwDataGrid_Content_SelectedCountChanged(int SelectedKeyCount,int filteredCount)
        {
            // A zero count disables the edit panel and clears it with an empty list and a null
            // state, the same values the keys handler sends for no selection.
            if (SelectedKeyCount <= 0)
            {
                this.CrownListEdit.IsEnabled = false;
                
                this.CrownListEdit.LoadData(new List<string>(), null);
                return;
            }
            // A positive count enables the panel without reloading it; the keys handler does the
            // reloading.
            this.CrownListEdit.IsEnabled = true;
        }

        /// <summary>
        /// 获取选中项个数
        /// </summary>
        /// <returns></returns>
        private int GetSelectedCount()
        {
            return this.JwDataGrid_Content.SelectedCount;
        }

        /// <summary>
        /// 判断是否有选中项
        /// </summary>
        /// <returns></returns>
        private bool HasSelected()
        {
            return this.JwDataGrid_Content.HasSelected;
        }
        #endregion

        #region 按钮事件

        /// <summary>
        /// 编辑按钮点击事件(xdata)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_BatchEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The selection check here comes before BatchEdit; the manager receives delegates,
                // so it reads the selection and count when it needs them, not when the button is
                // clicked.
                if (!this.HasSelected())
                {
                    Dialogs.MessageHelper.ShowMessage("请先选择账户", "请确认", false);
                    return;
                }

                Controls.CommandManager.ParaEditManager.BatchEdit(GetExSelectedKey, GetSelectedCount, ELocalMateriayType.CrownList, RefreshGrid);
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(mFunctionKey + nameof(Button_BatchEdit_Click), ex);
            }
        }


        /// <summary>
        /// 添加参数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_AddParameter_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!this.HasSelected())
                {
                    JwMessageBox.Show("请先选择账户");
                    return;
                }

                string _MoulePath = "推广创意__左上角含有搜索框的这行后面的__添加参数";
                ModuleUrlParam mModuleParameter = new ModuleUrlParam();
                // Stays true unless AddParameter sets it false through ref; a cancelled dialog
                // therefore never shows the tip window.
                bool result = true;
                if (ShellWindow.PopupShowDialog(_MoulePath, mModuleParameter, Window.GetWindow(this)))
                {
                    // Runs only when the parameter dialog returns true, and then uses the data the
                    // dialog produced.
                    Controls.CommandManager.ParaEditManager.AddParameter(
                        GetExSelectedKey,
                        GetSelectedCount,
                        ELocalMateriayType.CrownList,
                        RefreshGrid, mModuleParameter.Result.Data, ref result);
                    this.RefreshOtherEdit();
                }
                // A false result opens the track parameter tip as a modal window centred on the
                // main window.
                if (!result) new TrackParaTip() { Owner = Application.Current.MainWindow, WindowStartupLocation = WindowStartupLocation.CenterOwner }.ShowDialog();
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(mFunctionKey + nameof(Button_AddParameter_Click), ex);
            }
        }

        /// <summary>
        /// 设置统计地址
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_SetTrackUrl_Click(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// 批量添加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_AddBatch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Batch add opens without any selection check; the module is set to creatives with
                // a group tree.
                ModuleBatchAdd add = new ModuleBatchAdd();
                add.SetType(ELocalMateriayType.CrownList, EExBatchTreeType.Group);
                ShellWindow.PopupShowDialog("推广创意___添加创意", add, Window.GetWindow(this));
            }
            catch (Exception ex)
            {

                LogHelper.Logger.Error(mFunctionKey + nameof(Button_AddBatch_Click), ex);
            }
        }

        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_AddWord_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!this.HasSelected())
                {
                    Dialogs.MessageHelper.ShowMessage("请先选中相应项", "请确认", false);
                    return;
                }
                // The dialog starts from the model kept from the last use and reads the selection
                // through the delegates.
                ModuleWordEdit edit = new ModuleWordEdit(ELocalMateriayType.CrownList, GetExSelectedKey, RefreshGrid, GetSelectedCount, mParameterModel);
                ShellWindow.PopupShowDialog(ELocalMateriayType.CrownList.GetAttachBinderData() + "___批量添加段落", edit, Window.GetWindow(this));
                // The model is replaced only when the dialog returns non-null data, so closing it
                // without input keeps the earlier values.
                if (edit.GetValue().Data != null) mParameterModel = edit.GetValue().Data;
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(mFunctionKey + nameof(Button_AddWord_Click), ex);
            }
        }

        /// <summary>
        /// 添加统计地址
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_AddTrackUrl_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!this.HasSelected())
                {
                    Dialogs.MessageHelper.ShowMessage("请先选择账户", "请确认", false);
                    return;
                }
                // Same pattern as the word dialog, using the kept track-URL model.
                ModuleURLEdit edit = new ModuleURLEdit(ELocalMateriayType.CrownList, GetExSelectedKey, RefreshGrid, GetSelectedCount, mTrackUrlModel);
                ShellWindow.PopupShowDialog("推广创意___添加统计地址", edit, Window.GetWindow(this));
                if (edit.GetValue().Data != null) mTrackUrlModel = edit.GetValue().Data;
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(mFunctionKey + nameof(Button_AddTrackUrl_Click), ex);
            }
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
                // The count check runs before the size limit, so an empty selection shows the
                // select-first message and more than 5000 shows the limit message.
                int mSelectCount = GetSelectedCount();
                if (mSelectCount == 0)
                {
                    Dialogs.MessageHelper.ShowMessage("请先选中相应项", "请确认", false);
                    return;
                }
                if (mSelectCount > 5000)
                {
                    Dialogs.MessageHelper.ShowMessage("工具要求限制在5000之内哦~", "请确认", false);
                    return;
                }
                // The toolbar image button passes 100 as the last argument; menu items and
                // hotkeys, whose sender is not a JwButtonImage, pass 0.
                if (sender is JwButtonImage)
                {
                    CopyManager.Cut(
                        GetSelectedKeys,
                        KeysToDictionary,
                        mSelectCount,
                        ELocalMateriayType.CrownList,
                        BCrownList.mCopyColumns,
                        BCrownList.Copy,
                        100);
                }
                else
                {
                    CopyManager.Cut(
                        GetSelectedKeys,
                        KeysToDictionary,
                        mSelectCount,
                        ELocalMateriayType.CrownList,
                        BCrownList.mCopyColumns,
                        BCrownList.Copy,
                        0);
                }

            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(mFunctionKey + nameof(Button_Cut_Click), ex);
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
                // Pasting is allowed only when the clipboard holds crown list rows. Anything else is
                // ignored without a message.
                if (CopyCutPasteHelper.GetModel().DataType != ELocalMateriayType.CrownList)
                {
                    return;
                }

                // The copied creatives are pasted under groups; the dialog's submit goes to
                // PasteSubmit.
                ModuleBatchCopy module = new ModuleBatchCopy();
                module.SetType(ELocalMateriayType.CrownList, ELocalMateriayType.Group);
                module.ClickSubmit += PasteSubmit;
                // RefreshData runs only when the dialog reports success; PasteSubmit also asks
                // DeleteManager to refresh once its work is done.
                if (ShellWindow.PopupShowDialog("推广创意__左上角含有搜索框的这行后面的__粘贴2", module, Window.GetWindow(this)))
                {
                    this.RefreshData();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(mFunctionKey + nameof(Button_Paste_Click), ex);
            }
        }


        /// <summary>
        /// Returns the dialog's result at once while the paste runs on a pool thread, so the dialog
        /// can close before any creative is pasted. The target map goes from plan id to group keys
        /// to lists of ids.
        /// </summary>
        private IResult PasteSubmit(UserControlPopup.ButtonType type, UserControlPopup control)
        {

            ModuleBatchCopy a = (ModuleBatchCopy)control;
            Dictionary<long, Dictionary<long, List<long>>> _TargetParent = a.Result.Data;

            // The clipboard model is read on the calling thread, before the worker starts.
            CopyCutPasteModel data = CopyCutPasteHelper.GetModel();
            ThreadPoolHelper.Work(() =>
            {
                try
                {
                    // Source keys from the clipboard are grouped by table index in the same way as
                    // the grid selection.
                    var _SourceDic = KeysToDictionary(data.Indexs);
                    string _title = "推广创意__左上角含有搜索框的这行后面的__粘贴2";
                    Prilarix.Common.Progress progress = new Prilarix.Common.Progress(_title);
                    Prilarix.Editor.SogouSEM.Client.Controls.Progress.CustomProgress.RunWorker(progress, _title, "请稍候...",  (customProgress) =>
                     {
                         // The total work is the number of source creatives times the number of
                         // target entries. Example: 3 creatives pasted into one plan with lists of
                         // 2 and 1 entries gives 3 × 3 = 9 steps.
                         int _Total = 0;
                         foreach (List<long> ids in _SourceDic.Values)
                         {
                             _Total += ids.Count;
                         }
                         int _PlanGroupCount = 0;

                         foreach (var _plan in _TargetParent)
                         {
                             foreach (var _group in _plan.Value)
                             {
                                 _PlanGroupCount += _group.Value.Count;
                             }
                         }

                         int _Count = _Total * _PlanGroupCount;
                         customProgress.ReportProgress(0, _Count);
                         progress.TotalValue = _Count;
                         progress.SetValue(0);

                         // Up to four plans are pasted at the same time; each call to
                         // BCrownList.Paste gets the shared progress object and the same source
                         // map.
                         Parallel.ForEach(_TargetParent.Keys,
                            new ParallelOptions { MaxDegreeOfParallelism = 4 },
                            item =>
                            {
                                // A cancelled progress stops plans that have not started yet;
                                // plans already running are not stopped here.
                                if (progress.IsCancel)
                                {
                                    return;
                                }
                                Dictionary<long, List<long>> value = _TargetParent[item];
                                
                                BCrownList.Paste(progress, item, value, data.EditType, _SourceDic);
                            });
                         // After cancellation the worker ends without calling Complete on the
                         // progress dialog.
                         if (progress.IsCancel)
                         {
                             return;
                         }
                         customProgress.Complete();
                     });
                    // The refresh for the target plans is sent to the UI thread through the
                    // dispatcher, and only when DeleteManager.Refresh is set.
                    Application.Current?.Dispatcher.Invoke(() =>
                    {
                       CommandManager.DeleteManager.Refresh?.Invoke(ELocalMateriayType.CrownList, _TargetParent.Keys.ToList());
                    },
                DispatcherPriority.Normal, null);
                }
                catch (Exception ex)
                {
                    LogHelper.Logger.Error("推广创意__左上角含有搜索框的这行后面的__粘贴2___进入线程", ex);
                }
            }, "");
            // This result comes from the dialog, not from the paste, so it carries no paste
            // outcome.
            return a.Result;
        }


        /// <summary>
        /// 选择所有
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Menu_SelectAll_Click(object sender, RoutedEventArgs e)
        {
            this.JwDataGrid_Content.SetSelectedAll();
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
                // Reads the count from the grid directly, unlike cut, which uses GetSelectedCount;
                // both give the grid's SelectedCount.
                int mSelectCount = this.JwDataGrid_Content.SelectedCount;
                if (mSelectCount == 0)
                {
                    Dialogs.MessageHelper.ShowMessage("请先选中相应项", "请确认", false);
                    return;
                }
                if (mSelectCount > 5000)
                {
                    Dialogs.MessageHelper.ShowMessage("工具要求限制在5000之内哦~", "请确认", false);
                    return;
                }
                // Same split as cut: the toolbar image button passes 100, every other sender
                // passes 0. The false argument is the same on both paths.
                if (sender is JwButtonImage)
                {
                    CopyManager.Copy(
                        GetSelectedKeys,
                        KeysToDictionary,
                        mSelectCount,
                        ELocalMateriayType.CrownList,
                        BCrownList.mCopyColumns,
                        BCrownList.Copy,
                        false,
                        100);
                }
                else
                {
                    CopyManager.Copy(
                        GetSelectedKeys,
                        KeysToDictionary,
                        mSelectCount,
                        ELocalMateriayType.CrownList,
                        BCrownList.mCopyColumns,
                        BCrownList.Copy,
                        false,
                        0);
                }

            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(mFunctionKey + nameof(Button_Copy_Click), ex);
            }
        }

        /// <summary>
        /// 重选原因
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Restore_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!this.HasSelected())
                {
                    Dialogs.MessageHelper.ShowMessage("请先选中相应项", "请确认", false);
                    return;
                }

                // Restore only runs after the user confirms with Yes.
                if (JwMessageBox.Show("如果创意审核原因被修改，重新在网盟后台进行审核，此操作不会修改创意信息。该项操作将不可逆，确定要重选审核？", "请确定操作", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    // GetExSelectedKey is called at once here and its result passed, while the
                    // count is still passed as a delegate.
                    CommandManager.RestoreManager.Restore(GetExSelectedKey(), GetSelectedCount, ELocalMateriayType.CrownList, BCrownList.Restore);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(mFunctionKey + nameof(Button_Restore_Click), ex);
            }
        }

        /// <summary>
        /// 删除再添加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_DeleteReAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!this.HasSelected())
                {
                    Dialogs.MessageHelper.ShowMessage("请先选中相应项", "请确认", false);
                    return;
                }

                // Delete-and-re-add runs without a confirmation prompt and passes both selection
                // and count as delegates.
                CommandManager.DeleteManager.DeleReAdd(GetExSelectedKey, GetSelectedCount, ELocalMateriayType.CrownList, BCrownList.DeleteReAdd);
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(mFunctionKey + nameof(Button_DeleteReAdd_Click), ex);
            }
        }


        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Delete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!this.HasSelected())
                {
                    Dialogs.MessageHelper.ShowMessage("请先选中相应项", "请确认", false);
                    return;
                }

                if (JwMessageBox.Show("确定要删除选中项么？", "请确认", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    // After confirmation the count is taken once and passed as a number, while the
                    // selection is passed as a delegate.
                    CommandManager.DeleteManager.Delete(GetExSelectedKey, GetSelectedCount(), ELocalMateriayType.CrownList, BCrownList.Delete);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(mFunctionKey + nameof(Button_Delete_Click), ex);
            }
        }

        /// <summary>
        /// 添加创意
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Button_Add_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Adding does not depend on the selection; the panel refresh runs only when the
                // add dialog reports success.
                CrownListAdd add = new CrownListAdd(null);
                if (ShellWindow.PopupShowDialog(ELocalMateriayType.CrownList.GetAttachBinderData() + "___添加", add, Window.GetWindow(this)))
                {
                    this.RefreshOtherEdit();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(mFunctionKey + nameof(Button_Add_Click), ex);
            }
        }

        /// <summary>
        /// 上传
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Upload_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!this.HasSelected())
                {
                    Dialogs.MessageHelper.ShowMessage("请先选中相应项", "请确认", false);
                    return;
                }
                // The upload window gets GetSelectedDictionary as a delegate, which reads the grid
                // selection on the UI thread each time it is called.
                UploadWindow upload = new UploadWindow(GetSelectedDictionary, ELocalMateriayType.CrownList, false);
                ShellWindow.PopupShowDialog("上传", upload, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(mFunctionKey + nameof(Button_Upload_Click), ex);
            }
        }

        #region 复制剪切粘贴

        /// <summary>
        /// Passed to the copy and cut managers so they can read the selected keys when they need
        /// them.
        /// </summary>
        private List<SearchKey> GetSelectedKeys()
        {
            return this.JwDataGrid_Content.GetSelectedKeys();
        }

        /// <summary>
        /// 获取复制剪切粘贴或者快捷操作所选的项
        /// </summary>
        /// <returns></returns>
        private GetExSelectedModel GetExSelectedKey()
        {
            // GetDic starts as an empty dictionary, so callers get an empty map, not null, when
            // nothing is selected or an error occurs.
            GetExSelectedModel mGetSelectedKeyWord = new GetExSelectedModel();
            mGetSelectedKeyWord.GetDic = new Dictionary<long, List<long>>();

            try
            {
                List<SearchKey> keys = new List<SearchKey>();

                // When the grid total is below MaxDisplay or not everything is selected, the
                // selected keys are sent with IsExceptSelected false. Otherwise the unselected
                // keys are sent with IsExceptSelected true. In both cases mIndexs is rebuilt from
                // the condition saved by the last grid load.
                if ((this.JwDataGrid_Content.TotalCount < this.JwDataGrid_Content.MaxDisplay) || (this.JwDataGrid_Content.IsSelectedAll == false))
                {
                    mGetSelectedKeyWord.IsExceptSelected = false;
                    keys = this.JwDataGrid_Content.GetSelectedKeys();
                    mGetSelectedKeyWord.mIndexs = this.SearchIndexFactory(mCondition).ToList();
                }
                else
                {
                    mGetSelectedKeyWord.IsExceptSelected = true;
                    keys = this.JwDataGrid_Content.GetExceptSelectedKeys();
                    mGetSelectedKeyWord.mIndexs = this.SearchIndexFactory(mCondition).ToList();
                }

                // Keys are grouped by table index only when there are any; otherwise GetDic stays
                // empty.
                if (keys != null && keys.Count > 0)
                {
                    mGetSelectedKeyWord.GetDic = this.KeysToDictionary(keys);
                }
                // One SelectedIndex per table index, built from that index's creative ids. The 2
                // and 0 arguments are passed as they stand.
                mGetSelectedKeyWord.GetSelected = new List<QuaveNor.Ellanix.V4.SelectedIndex<long>>();
                foreach (var item in mGetSelectedKeyWord.GetDic.Keys)
                {
                    mGetSelectedKeyWord.GetSelected.Add(new QuaveNor.Ellanix.V4.SelectedIndex<long>(2, item, mGetSelectedKeyWord.GetDic[item], 0));
                }
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(mFunctionKey + nameof(GetExSelectedKey), ex);
            }
            return mGetSelectedKeyWord;
        }


        /// <summary>
        /// 刷新列表
        /// </summary>
        private void RefreshGrid()
        {
            // The grid refresh is queued; the edit panel is reloaded at once, and only when
            // exactly one row is selected, so its fields follow the saved values.
            this.RefreshOtherEdit();
            if (GetSelectedCount() == 1)
            {
                this.CrownListEdit.LoadData(this.JwDataGrid_Content.GetSelectedKeysList(), false);
            }
        }


        /// <summary>
        /// 字典赋值
        /// </summary>
        /// <param name="mKeys"></param>
        /// <returns></returns>
        private Dictionary<long, List<long>> KeysToDictionary(List<SearchKey> mKeys)
        {
            // Groups keys by table index, taking the creative id from the second key column.
            // Example: keys (index 3, [10, 501]), (3, [10, 502]) and (7, [20, 900]) give {3: [501,
            // 502], 7: [900]}. Duplicate keys stay duplicated, and Key[1] must hold a boxed long
            // for the cast to succeed.
            Dictionary<long, List<long>> mResults = new Dictionary<long, List<long>>();
            for (int i = 0; i < mKeys.Count; i++)
            {
                if (!mResults.ContainsKey(mKeys[i].DBIndex.ID))
                {
                    mResults[mKeys[i].DBIndex.ID] = new List<long>();
                }
                mResults[mKeys[i].DBIndex.ID].Add((long)mKeys[i].Key[1]);
            }
            return mResults;
        }

        /// <summary>
        /// Can be called from a worker thread: the grid is read through the dispatcher and the
        /// grouping happens on the calling thread. With no current application the key list stays
        /// empty.
        /// </summary>
        private Dictionary<long, List<long>> GetSelectedDictionary()
        {

            List<SearchKey> _Keys = new List<SearchKey>();
            Application.Current?.Dispatcher.Invoke(() =>
            {
                _Keys = JwDataGrid_Content.GetSelectedKeys();
            },
                DispatcherPriority.Normal, null);

            return KeysToDictionary(_Keys);
        }
        #endregion

        #endregion

        /// <summary>
        /// 初始化
        /// </summary>
        internal void ReloadColumns()
        {
            try
            {
                // Rebuilds the columns from the current configuration and then reloads the data.
                List<ExGridDataColumn> columns = mGridColumns(out int fixedColumnNum);

                // Passes null for the sort, where RestoreColumns passes the default sort by
                // creative id.
                this.JwDataGrid_Content.ResetColumn(mCache, columns, null, fixedColumnNum);
                this.JwDataGrid_Content.ToRefreshData();
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("InitConmbPlat", ex);
            }
        }

        #region 分析

        /// <summary>
        /// 普通查询埋点
        /// </summary>
        /// <param name="a"></param>
        private void TrackingTextSearch(object a)
        {
            //普通查询
            TrackingManager.ClickAsync(ETrackCode.Search, 2001000, "推广创意__左上方面板含有搜索框__高级搜索");
        }

        /// <summary>
        /// 排序按钮埋点
        /// </summary>
        /// <param name="a"></param>
        private void TrackingSortChanged(object a)
        {
            // The sort event may carry something other than a sort description; then the tracking
            // text ends with an empty column name.
            string key = string.Empty;
            JwDataGridColumnSort JwColumn = a as JwDataGridColumnSort;
            if (JwColumn != null)
            {
                key = JwColumn.ColumnSortName;
            }
            TrackingManager.ClickAsync(ETrackCode.Search, 2005000, "推广创意__左上方面板含有搜索框__排序__" + key);
        }

        /// <summary>
        /// 筛选
        /// </summary>
        /// <param name="a"></param>
        private void TrackingFilter(object a)
        {
            // Filter tracking is sent only when the event argument is a grid column.
            ExGridDataColumn column = a as ExGridDataColumn;
            if (column != null)
            {
                TrackingManager.ClickAsync(ETrackCode.Search, 2002000, "推广创意__左上方面板含有搜索框__高级筛选__" + column.ColumnName);
            }
        }
        #endregion

        /// <summary>
        /// 高级搜索模版点击
        /// </summary>
        /// <param name="a"></param>
        /// <param name="e"></param>
        private void AdvSearch_ItemBorderMouseDown(object a, RoutedEventArgs e)
        {
            // The clicked border's Tag carries the template; a border without a template, or a
            // non-border sender, does nothing.
            MAdvSearchTemplateItem tempItemist = null;
            if (a is Border boxItem)
            {
                tempItemist = boxItem.Tag as MAdvSearchTemplateItem;
            }
            if (tempItemist == null)
            {
                return;
            }
            // A template whose conditions produce no where clause is not applied, so the grid
            // keeps its current filter.
            WhereBuilder where = GetAdvSearchWhere(tempItemist.Conditions);
            if (where.WhereCount <= 0)
            {
                return;
            }
            // Applies the conditions as a custom filter under the "CrownList" key, labelled with
            // the template name, and then reloads the grid.
            this.JwDataGrid_Content.SetFilterCustomWhere("CrownList", tempItemist.TemplateName, where);
            this.RefreshData();
        }

        /// <summary>
        /// 组装高级搜索的where
        /// </summary>
        /// <param name="conditions"></param>
        /// <returns></returns>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            // Null or empty conditions give an empty builder; callers check WhereCount before
            // using the result.
            WhereBuilder wb = new WhereBuilder();

            if (conditions == null || conditions.Count <= 0)
            {
                return wb;
            }

            foreach (var condition in conditions)
            {
                // For date-time columns the null tests are rewritten before building: NoNull
                // becomes Equal to an empty string and Null becomes NoEqual to an empty string.
                // This changes the condition objects in place, so the template passed in keeps the
                // rewritten signs.
                if (condition.Column.Type == DataType.DateTime)
                {
                    if (condition.Filter.FilterSign == EFilterSign.NoNull || condition.Filter.FilterSign == EFilterSign.Null)
                    {
                        if (condition.Filter.FilterSign == EFilterSign.NoNull)
                        {
                            condition.Filter.FilterSign = EFilterSign.Equal;
                            condition.Filter.TextList = new List<string> { "" };
                            condition.Filter.ValueList = new List<object> { "" };
                        }
                        if (condition.Filter.FilterSign == EFilterSign.Null)
                        {
                            condition.Filter.FilterSign = EFilterSign.NoEqual;
                            condition.Filter.TextList = new List<string> { "" };
                            condition.Filter.ValueList = new List<object> { "" };
                        }
                    }
                }
                // Each condition is turned into a where clause by AdvSearchManager; conditions
                // that give no clause are skipped, and the rest are combined with And.
                var conditionWb = AdvSearchManager.FilterValue(condition.Column, condition.Filter);
                if (conditionWb.WhereCount > 0)
                {
                    wb.And(conditionWb);
                }
            }
            return wb;
        }

        /// <summary>
        /// 编辑高级搜索模版
        /// </summary>
        /// <param name="a"></param>
        /// <param name="e"></param>
        private void AdvSearch_ButtonEditClick(object a, RoutedEventArgs e)
        {
            try
            {
                // Edit and delete buttons carry their template in Tag; a missing button or
                // template ends the handler silently.
                Button btn = a as Button;
                MAdvSearchTemplateItem tempItemist;
                if (btn == null || (tempItemist = btn.Tag as MAdvSearchTemplateItem) == null)
                {
                    return;
                }

                ModuleAdvSearch module = new ModuleAdvSearch();
                // Opens the search dialog filled from the chosen template, with the searchable
                // columns collected in mDefaultColumns.
                module.IniAdvSearch(mFunctionKey, mDefaultColumns, AdvSearchCallBack, tempItemist);

                ShellWindow.PopupShowDialog("高级搜索", module, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(mFunctionKey + "_编辑搜索模版", ex);
            }
        }

        /// <summary>
        /// 删除高级搜索模版
        /// </summary>
        /// <param name="a"></param>
        /// <param name="e"></param>
        private void AdvSearch_ButtonDeleteClick(object a, RoutedEventArgs e)
        {
            try
            {
                Button btn = a as Button;
                MAdvSearchTemplateItem tempItemist;
                if (btn == null || (tempItemist = btn.Tag as MAdvSearchTemplateItem) == null)
                {
                    return;
                }
                // Nothing is removed unless the user answers Yes.
                if (JwMessageBox.Show("确认要删除模版【" + tempItemist.TemplateName + "】吗？", "请确认", JwMessageBoxButton.YesNo) != MessageBoxResult.Yes)
                {
                    return;
                }

                // The stored templates are reloaded and the one with the same UUID is removed;
                // when none matches, the list is saved unchanged.
                MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(mFunctionKey, User.UserId, Prilarix.Data.V3.Sem.DataBase);
                MAdvSearchTemplateItem tempItem = null;
                foreach (var item in templates)
                {
                    if (tempItemist.UUID == item.UUID)
                    {
                        tempItem = item;
                        break;
                    }
                }
                if (tempItem != null)
                {
                    templates.Remove(tempItem);
                }
                // After saving, the combo box list is reloaded from storage on a pool thread.
                AdvSearchManager.SaveTemplates(mFunctionKey, User.UserId, templates);
                InitAdvSearchTemplate();
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(mFunctionKey + "_删除搜索模版", ex);
            }
        }

        /// <summary>
        /// 高级搜索所有按键
        /// </summary>
        private void AdvSearch_ButtonAddClick(object a, RoutedEventArgs e)
        {
            try
            {

                // Opens the search dialog with no template, for a new search.
                ModuleAdvSearch module = new ModuleAdvSearch();
                module.IniAdvSearch(mFunctionKey, mDefaultColumns, AdvSearchCallBack, null);
                ShellWindow.PopupShowDialog("高级搜索", module, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(mFunctionKey + "_模版高级搜索", ex);
            }
        }

        /// <summary>
        /// 高级搜索回调
        /// </summary>
        private void AdvSearchCallBack(MAdvSearchTemplateItem tempItem)
        {
            // The template list is reloaded whether or not the dialog returned a template.
            InitAdvSearchTemplate();

            if (tempItem == null)
            {
                return;
            }
            // Unlike a template click, the callback applies the filter and refreshes even when the
            // where clause is empty.
            WhereBuilder where = GetAdvSearchWhere(tempItem.Conditions);
            this.JwDataGrid_Content.SetFilterCustomWhere("CrownList", tempItem.TemplateName, where);
            this.RefreshData();
        }

        /// <summary>
        /// 初始高级搜索模板
        /// </summary>
        private void InitAdvSearchTemplate()
        {
            // Templates are read on a pool thread so storage access does not block the UI.
            ThreadHelper.Pool(LoadAdvSearchTemplate, "");
        }

        /// <summary>
        /// 初始高级搜索模板线程
        /// </summary>
        private void LoadAdvSearchTemplate()
        {
            // Reads the templates stored for this screen and the current user, then hands them to
            // the combo box on the UI thread through BeginInvoke.
            var templates = AdvSearchManager.GetSearchTemplates(mFunctionKey, User.UserId, Prilarix.Data.V3.Sem.DataBase);
            InvokeHelper.BeginInvoke(new Action(() =>
            {
                this.JwComboBoxSearch_AdvSearch.ItemsSource = templates;
            }), this, true, DispatcherPriority.Normal);
        }


    }
}
