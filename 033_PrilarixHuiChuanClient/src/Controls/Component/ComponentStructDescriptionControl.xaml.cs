/*
 * Shows component struct description records in a virtual data grid and lets the user add, export,
 * delete, copy, cut, paste, restore, word-edit, upload and edit them field by field. The grid's
 * GetSearchIndex and LoadData callbacks both go through Obtain_SearchIndexes, which turns the
 * selected left-tree accounts, the current filter and the sort into search indexes for the
 * SearchCache built from CreateCommand's joined query. GetConfigColumn builds the grid columns
 * from the saved layout and also refills the static mSearchColumn list, which the advanced-search
 * template dialogs use as their field list. The AutoEdit panel is reloaded from the checked keys,
 * and its edits reach the batch update methods through the lazily built mEditColumns map, with
 * ReloadData as the completion callback. Most toolbar handlers first record tracking, check login
 * and require a non-zero selection, then pass callbacks that group the selected keys by database
 * index.
 */
using Prilarix.LanmeNia;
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
using System.Windows.Threading;
using Microsoft.Win32;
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
using Prilarix.HuiChuan.Client.ImportExport.Export;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using QuaveNor.Ellanix;
using CsvHelper;
using DataSql = Prilarix.Data.V3.HuiChuan;
using DataTable = Prilarix.Data.V3.HuiChuan;
using InvokeHelper = Prilarix.Control.InvokeHelper;
using MLeftTreeFilter = Prilarix.HuiChuan.Model.MLeftTreeFilter;

namespace Prilarix.HuiChuan.Client.Controls.Component
{
    public partial class ComponentStructDescriptionControl : MainControlContent
    {
        /// <summary>
        /// Set from the localized text table in the constructor; it is the key under which
        /// advanced-search templates are loaded and saved, and it prefixes the template handlers'
        /// log messages, so templates saved under one value are not found under another.
        /// </summary>
        private readonly string PageKey;
        //编辑列
        private Dictionary<string, SqlColumn> mEditColumns;
        /// <summary>
        /// Row source for the grid: created once in the constructor from CreateCommand together
        /// with the ComponentID and AccountId columns, and handed to the grid again on every column
        /// init or reset; Obtain_SearchIndexes overwrites its Sort on each request.
        /// </summary>
        private SearchCache m_SearchCache;
        /// <summary>
        /// Holds the last condition the grid passed to Obtain_SearchIndexes; that method is the
        /// only writer.
        /// </summary>
        private ExGridDataCondition mCondition;
        /// <summary>
        /// Fixed to ComponentStructDescription; passed to every dialog, manager and tracking call
        /// so they act on this record type, and compared with the clipboard model's type before a
        /// paste is allowed.
        /// </summary>
        private ELocalMateriayType mMateriayType;

        public ComponentStructDescriptionControl()
        {
            // PageKey must be set before InitEvents runs, because InitTitleTemplates, reached from
            // InitEvents, reads it on a worker thread.
            PageKey = JwLanguageHelper.GetLanguage(162996);
            mMateriayType = ELocalMateriayType.ComponentStructDescription;
            // The tree selection starts empty, so until it is filled Obtain_SearchIndexes yields
            // an empty index array and the grid has nothing to load.
            SelectTreeItems = new List<MLeftTreeFilter>();
            InitializeComponent();
            // The cache has to exist before InitEvents wires the grid's LoadData delegate, which
            // reads m_SearchCache, and before InitGridColoumn or GridResetColumn hand it to the
            // grid.
            m_SearchCache = new SearchCache(CreateCommand(), new Prilarix.Data.V3.Column[] { DataSql.ComponentStructDescriptionEditor.ComponentID, DataSql.Account.AccountId });
            InitEvents();
        }

        /// <summary>
        /// 绑定事件
        /// </summary>
        private void InitEvents()
        {
            // Handler names do not follow the button names: the Delete item goes to
            // ComboBox_Delete_Click_Deletion, which calls BComponentStructDescription.Delete,
            // while the DeleteReAdd item goes to ComboBox_Delete_Click, which calls DeleteReAdd.
            Button_Add.Click += ComboBox_Add_Click;
            Button_Export.Click += ComboBox_NewExcel_Click;
            JwButtonBoxItem_Delete.Click += ComboBox_Delete_Click_Deletion;
            JwButtonBoxItem_DeleteReAdd.Click += ComboBox_Delete_Click;
            Button_Restore.Click += EditBatchReduction_Click;
            Button_Copy.Click += EditBatchCopy_Click;
            Button_Paste.Click += EditBatchSticks_Click;
            Button_Cut.Click += EditBatchShear_Click;
            JwButtonBoxItem_CharEdit.Click += Button_CharEdit_Click;
            Button_AddBatch.Click += ComboBox_NewExcelBatch_Click;
            JwButtonBoxItem_Upload.Click += ComboBox_NewExcelImport_Click;

            // Both grid callbacks go through Obtain_SearchIndexes, so each load also refreshes
            // mCondition and the cache sort before any rows are read.
            JwDataGrid_Content.GetSearchIndex = (condition) => Obtain_SearchIndexes(condition);
            JwDataGrid_Content.LoadData = (condition) =>
            {
                // The cache turns the index array into ComponentStructDescriptionItem rows, one
                // query per account database index.
                IJwDataGridItem[] items = m_SearchCache.GetIndexs<ComponentStructDescriptionItem>(Obtain_SearchIndexes(condition));
                return items;
            };
            JwDataGrid_Content.SearchWatermark = JwLanguageHelper.GetLanguage(163052);
            // The unique search id is a localized string with the text of 307 appended.
            JwDataGrid_Content.SearchUnique = JwLanguageHelper.GetLanguage(163080) + 307.ToString();
            // Each change of the checked rows reloads the AutoEdit panel with the new key list, so
            // the panel always reflects the current selection.
            JwDataGrid_Content.SelectedKeysChanged += gridv2_content_SelectedKeysChanged;
            JwDataGrid_Content.TrackingFilterEvent += JwDataGrid_Content_TrackingFilter;
            JwDataGrid_Content.TrackingSortChangedEvent += JwDataGrid_Content_TrackingSortChanged;
            JwDataGrid_Content.TrackingTextSearchEvent += JwDataGrid_Content_TrackingTextSearch;

            // WPF resolves SelectedValuePath and DisplayMemberPath by property name, so these
            // localized texts must match property names of the template items placed in
            // ItemsSource.
            JwComboBoxSearch_AdvSearch.SelectedValuePath = JwLanguageHelper.GetLanguage(20006);
            JwComboBoxSearch_AdvSearch.DisplayMemberPath = JwLanguageHelper.GetLanguage(20018);
            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += m_FilterEditor_ItemBorderClick;
            JwComboBoxSearch_AdvSearch.ButtonAddClick += m_FilterEditor_ButtonAddClick;
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick += m_FilterEditor_ButtonDeleteClick;
            JwComboBoxSearch_AdvSearch.ButtonEditClick += m_FilterEditor_ButtonEditClick;
            // The template list is fetched on a worker thread; the combo box stays empty until the
            // dispatcher sets ItemsSource.
            InitTitleTemplates();

            // AutoEdit is configured for this record type before its events are hooked, and
            // LoadData(null) then shows the panel with no row selected.
            AutoEdit.SetControl(mMateriayType);
            AutoEdit.ChangedEvent += AutoEdit_ChangedEvent;
            AutoEdit.DicValueChanged += AutoEdit_DicValueChanged;
            AutoEdit.SetEditValue += AutoEdit_FillingButtonClick;
            AutoEdit.JwButtonClick += AutoEdit_JwButtonClick;
            AutoEdit.LoadData(null);
        }

        /// <summary>
        /// 查询语句
        /// </summary>
        /// <returns></returns>
        private Prilarix.Data.V3.Command CreateCommand()
        {
            // Selects every display column of the BLL from the editor table; the inner joins drop
            // editor rows whose component or owning account is missing, while the left join keeps
            // rows that have no report statistics.
            Prilarix.Data.V3.Command command = DataSql.ComponentStructDescriptionEditor.Select(BComponentStructDescription.DisplayColumn.Values.ToArray());
            command.InnerJoin(DataSql.ComponentList, new ColumnPair[] { new ColumnPair(DataSql.ComponentStructDescriptionEditor.ComponentID, DataSql.ComponentList.ComponentId) });
            command.InnerJoin(DataSql.Account, new ColumnPair[] { new ColumnPair(DataSql.ComponentList.AccountId, DataSql.Account.AccountId) });
            command.LeftJoin(DataSql.ComponentReportStatis, new ColumnPair[] { new ColumnPair(DataSql.ComponentList.ComponentId, DataSql.ComponentReportStatis.ComponentId) });
            return command;
        }

        #region Additional

        /// <summary>
        /// 初始化网格控制
        /// </summary>
        public void InitGridColoumn()
        {
            try
            {
                int nFixedCount;
                // Besides the grid columns this call rebuilds the static mSearchColumn list, so
                // the advanced-search dialogs only see fields after this or GridResetColumn has
                // run.
                var columns = GetConfigColumn(out nFixedCount);

                // Rows sort by EditorTag descending until the user picks another sort.
                var sortFilter = new ExGridDataSort(DataSql.ComponentStructDescriptionEditor.EditorTag, ListSortDirection.Descending);
                // The frozen column count comes from GetConfigColumn; every column starts at width
                // 100 and can be resized between 50 and 2000, though configured columns already
                // carry their saved width.
                JwDataGrid_Content.InitDataGrid(this.m_SearchCache, columns, aDefaultColumnSort: sortFilter, aFrozenColumnCount: nFixedCount, aWidth: 100, aMinWidth: 50, aMaxWidth: 2000);
            }
            catch (Exception ex)
            {
                // A failure is only logged, leaving the grid without columns.
                LogHelper.log.Error(JwLanguageHelper.GetLanguage(19634), ex);
            }
        }

        #region 排序 筛选
        //数据列
        private static readonly List<ColumnConfigEnum> mColumnConfig = new List<ColumnConfigEnum>(new ColumnConfigEnum[]
            {
                ColumnConfigEnum.IdeaId,
                ColumnConfigEnum.IdeaIdea,
                ColumnConfigEnum.IdeaIdeaPinyin,
                ColumnConfigEnum.IdeaTag,
                ColumnConfigEnum.IdeaPause,
                ColumnConfigEnum.IdeaLevel,
                ColumnConfigEnum.IdeaStatus,
                ColumnConfigEnum.IdeaBindings
            });
        /// <summary>
        /// Static, so every instance of this control shares one list; GetConfigColumn and
        /// InitColumn replace it with a new list rather than clearing it, and it is passed to
        /// ModuleAdvSearch as the selectable fields.
        /// </summary>
        private static List<MSearchColumnType> mSearchColumn = new List<MSearchColumnType>();

        /// <summary>
        /// Builds the grid columns in a fixed order: LocalStatus first, EditorTag second, then the
        /// saved layout columns, collecting a search column for each one that has one; nFixed
        /// counts the base of 3 plus every configured fixed column that was found.
        /// </summary>
        private List<ExGridDataColumn> GetConfigColumn(out int nFixed)
        {
            //配置文件的列
            int fixedColumnCount;
            // The saved layout for mColumnConfig supplies each column's name, width and fixed
            // flag, in the user's order.
            List<ExColumnConfigModel> config = Prilarix.HuiChuan.Client.Common.ColumnConfigHelper.GetColumnConfig(mColumnConfig, out fixedColumnCount);
            //列表的列
            List<ExGridDataColumn> columns = new List<ExGridDataColumn>();

            //真实的配置列表
            mSearchColumn = new List<MSearchColumnType>();

            //本体状态
            ExGridDataColumn column;
            MSearchColumnType columnSearch;
            // LocalStatus is always built and placed first, whatever the saved layout says.
            GetJwcolumn(DataTable.ComponentStructDescriptionEditor.LocalStatus, out column, out columnSearch);

            if (column != null)
            {
                // Insert at 0 on the empty list puts the status column at the left edge.
                columns.Insert(0, column);
            }

            if (columnSearch != null)
            {
                mSearchColumn.Add(columnSearch);
            }

            //编辑状态
            ExGridDataColumn columnEditTag;
            MSearchColumnType columnSearchEditTag;

            // EditorTag comes next so the two status template columns sit side by side at the
            // left.
            GetJwcolumn(DataTable.ComponentStructDescriptionEditor.EditorTag, out columnEditTag, out columnSearchEditTag);

            if (columnEditTag != null)
            {
                columns.Insert(1, columnEditTag);
            }
            if (columnSearchEditTag != null)
            {
                mSearchColumn.Add(columnSearchEditTag);
            }

            //从第三行开始固定
            nFixed = 3;

            //已经配置的列
            foreach (ExColumnConfigModel item in config)
            {
                SqlColumn mColumn;
                // Names are lower-cased before lookup, so DisplayColumn keys must be lower-case; a
                // saved name with no match is skipped and does not add to the fixed count.
                if (BComponentStructDescription.DisplayColumn.TryGetValue(item.ColumnName.ToLower(), out mColumn))
                {
                    ExGridDataColumn curColumn;
                    MSearchColumnType curColumnSearch;
                    GetJwcolumn(mColumn, out curColumn, out curColumnSearch);

                    if (curColumn != null)
                    {
                        // The saved width replaces the default width given to InitDataGrid.
                        curColumn.Width = item.Width;
                        columns.Add(curColumn);
                    }

                    if (curColumnSearch != null)
                    {
                        mSearchColumn.Add(curColumnSearch);
                    }
                    // Example: a saved layout with four known columns, two marked fixed, gives
                    // nFixed = 3 + 2 = 5.
                    if (item.IsFixed == true)
                    {
                        ++nFixed;
                    }
                }
            }

            return columns;
        }

        /// <summary>
        /// Maps one SQL column to its grid column and its advanced-search column by the lower-cased
        /// column name; a search column can be null while a grid column exists, and on any
        /// exception both outputs are null so callers skip the column.
        /// </summary>
        private void GetJwcolumn(SqlColumn sqlColumn, out ExGridDataColumn gridColumn, out MSearchColumnType searchColumn)
        {
            try
            {
                gridColumn = null;
                searchColumn = null;

                // Lower-casing makes the switch and the localized name lists match
                // case-insensitively against the schema name.
                string mReadBackField = sqlColumn.Name.ToLower();
                switch (mReadBackField)
                {
                    case "localstatus"://本体状态
                        {
                            DataTemplate _tempalte = null;
                            // The cell template lives in the control's XAML resources, so
                            // InvokeHelper reads it on the dispatcher thread that owns them.
                            InvokeHelper.Invoke(() =>
                            {
                                _tempalte = (Resources["templateLocalStatus1"] as DataGridTemplateColumn).CellTemplate;
                            }, null, true, DispatcherPriority.Normal);

                            // The status column uses its XAML template and an enum filter with
                            // Obtain_ErrorFilter passed as its where builder; no search column is
                            // produced, so advanced search cannot target it.
                            gridColumn = new ExGridDataColumn(sqlColumn.Name, sqlColumn, _tempalte, false, true, new ExGridDataFilter(JwDataGridFilterType.Enum, CommonFilterHelper.ErrorFilter, Obtain_ErrorFilter), null, 30);
                            break;
                        }
                    case "editortag":
                        {
                            DataTemplate _tempalte = null;
                            InvokeHelper.Invoke(() =>
                            {
                                // Same pattern as LocalStatus, using the editor-tag template.
                                _tempalte = (Resources["templateEditorTag1"] as DataGridTemplateColumn).CellTemplate;
                            }, null, true, DispatcherPriority.Normal);

                            // The tag filter list has no custom where builder, unlike LocalStatus,
                            // and again no search column is produced.
                            gridColumn = new ExGridDataColumn(sqlColumn.Name, sqlColumn, _tempalte, false, true, new ExGridDataFilter(JwDataGridFilterType.Enum, CommonFilterHelper.TagFilter, null), null, 30);
                            break;
                        }
                    case "planid":
                        {
                            // Plan ids get an attach template, a text grid filter and a digit-type
                            // search field.
                            gridColumn = new ExGridDataColumn(sqlColumn, true, true, new ExGridDataFilterText(null), templateType: ExTemplateType.Attach);
                            searchColumn = new MSearchColumnType(sqlColumn, FilterEnum.Digit);
                            break;
                        }
                    case "componentlevel":
                        {
                            // BindLevel is called once for the grid filter and once for the search
                            // column, so each gets its own list of level values.
                            gridColumn = new ExGridDataColumn(sqlColumn, true, true, new ExGridDataFilterEnum(EnumFilterManager.BindLevel()));
                            searchColumn = new MSearchColumnType(sqlColumn, FilterEnum.Enum, EnumFilterManager.BindLevel());
                            break;
                        }
                    case "pause":
                        {
                            // Pause and status use enum filters on both sides, with the same enum
                            // source for the grid and the search column.
                            gridColumn = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterEnum(EnumFilterManager.Pause));
                            searchColumn = new MSearchColumnType(sqlColumn, FilterEnum.Enum, EnumFilterManager.Pause);
                            break;
                        }
                    case "status":
                        {
                            gridColumn = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterEnum(EnumFilterManager.ComponentStatus()));
                            searchColumn = new MSearchColumnType(sqlColumn, FilterEnum.Enum, EnumFilterManager.ComponentStatus());
                            break;
                        }
                    default:
                        {
                            //文本列
                            string[] textColumns =
                            {
                                JwLanguageHelper.GetLanguage(19680),
                                JwLanguageHelper.GetLanguage(19702),
                                JwLanguageHelper.GetLanguage(19728),
                                JwLanguageHelper.GetLanguage(24096),
                                JwLanguageHelper.GetLanguage(24078),
                                JwLanguageHelper.GetLanguage(24168),
                                JwLanguageHelper.GetLanguage(24152)
                            };
                            // Names in the first list and names in this list get the same filters
                            // and differ only in the second ExGridDataColumn argument (false for
                            // the first list, true for this one).
                            string[] keyTextColumns =
                            {
                                JwLanguageHelper.GetLanguage(162912),
                                JwLanguageHelper.GetLanguage(162940),
                                JwLanguageHelper.GetLanguage(162968)
                            };

                            // Membership is an exact comparison between the lower-cased column
                            // name and each localized entry.
                            if (textColumns.Contains(mReadBackField))
                            {
                                gridColumn = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterText(null));
                                searchColumn = new MSearchColumnType(sqlColumn, FilterEnum.Digit);
                            }
                            else if (keyTextColumns.Contains(mReadBackField))
                            {
                                gridColumn = new ExGridDataColumn(sqlColumn, true, true, new ExGridDataFilterText(null));
                                searchColumn = new MSearchColumnType(sqlColumn, FilterEnum.Digit);
                            }
                            break;
                        }
                }

                // Any column not matched above, including default names in neither list, becomes a
                // digit-filtered grid column with a text-type search field.
                if (gridColumn == null)
                {
                    // The title gets a suffix when the column name ends with one of three
                    // localized endings; the checks run in order and only the first match adds a
                    // suffix.
                    string name = sqlColumn.Title;
                    //记录初始name
                    if (sqlColumn.Name.EndsWith(JwLanguageHelper.GetLanguage(19808)))
                        name += JwLanguageHelper.GetLanguage(19820);
                    else if (sqlColumn.Name.EndsWith(JwLanguageHelper.GetLanguage(19828)))
                        name += JwLanguageHelper.GetLanguage(19840);
                    else if (sqlColumn.Name.EndsWith(JwLanguageHelper.GetLanguage(19850)))
                        name += JwLanguageHelper.GetLanguage(19862);

                    // The adjusted title is used both as the grid header and as the search field
                    // label, so both show the same text.
                    gridColumn = new ExGridDataColumn(sqlColumn, name, false, true, new ExGridDataFilterDigit());

                    searchColumn = new MSearchColumnType(sqlColumn, FilterEnum.Text, null, name);
                }

            }
            catch (Exception ee)
            {
                // Both outputs are reset so a partly built column never reaches the caller.
                gridColumn = null;
                searchColumn = null;

                LogHelper.log.Error(JwLanguageHelper.GetLanguage(19872), ee);
            }
        }

        /// <summary>
        /// Adapter for the LocalStatus grid filter: hands the filter's single item to WhereTag and
        /// ignores every other part of the filter.
        /// </summary>
        private WhereBuilder Obtain_ErrorFilter(SqlColumn column, MSearchFilter filter)
        {
            MSearchFilterItem filterItem = filter.FilterItem;
            return WhereTag(column, filterItem);
        }

        /// <summary>
        /// 标签筛选
        /// </summary>
        /// <param name="column"></param>
        /// <param name="filterItem"></param>
        /// <returns></returns>
        private WhereBuilder WhereTag(SqlColumn column, MSearchFilterItem filterItem)
        {
            // Turns the status filter's selected values into a where clause on LocalStatus,
            // treating an empty string, one localized marker value and SQL NULL alike as "no
            // status".
            WhereBuilder where = new WhereBuilder();
            WhereBuilder where1 = new WhereBuilder();
            WhereBuilder where2 = new WhereBuilder();
            try
            {
                // n starts at 0, so a null value list or any count other than 1 or 2 falls into
                // the "has status" branch below.
                int? n = new int?(0);
                // Both values selected: the clause is "has status" OR "no status", which keeps
                // every row, and n becomes null so neither later branch adds more.
                if ((filterItem.ValueList != null) && (filterItem.ValueList.Count == 2))
                {
                    // 单选,同时有标签和无标签
                    where1 = DataSql.ComponentStructDescriptionEditor.LocalStatus != ""
                        & DataSql.ComponentStructDescriptionEditor.LocalStatus != JwLanguageHelper.GetLanguage(8914)
                        & DataSql.ComponentStructDescriptionEditor.LocalStatus != new Value(null);

                    where2 = DataSql.ComponentStructDescriptionEditor.LocalStatus == ""
                        | DataSql.ComponentStructDescriptionEditor.LocalStatus == JwLanguageHelper.GetLanguage(8914)
                        | DataSql.ComponentStructDescriptionEditor.LocalStatus == new Value(null);

                    where = ((where1) | (where2));

                    n = null;
                }


                //带标签 或者 无标签
                if ((filterItem.ValueList != null) && (filterItem.ValueList.Count == 1))
                {
                    // Example: value list [1] gives n = 1 and only rows without status; [0] gives
                    // n = 0 and only rows with status; any other number matches neither branch and
                    // leaves the clause empty.
                    n = MyConvert.ToInt(filterItem.ValueList[0]);
                }

                int? nullable = n;
                int num = 0;
                // Taken together these three checks mean n has a value equal to 0.
                if ((nullable.GetValueOrDefault() == num)
                    && (nullable != null)
                    && (n != null))
                {
                    where.And((DataSql.ComponentStructDescriptionEditor.LocalStatus != "")
                        & (DataSql.ComponentStructDescriptionEditor.LocalStatus != JwLanguageHelper.GetLanguage(8914))
                        & (DataSql.ComponentStructDescriptionEditor.LocalStatus != new Value(null)));
                }
                nullable = n;
                num = 1;
                // Same test for n equal to 1.
                if ((nullable.GetValueOrDefault() == num)
                    && (nullable != null)
                    && (n != null))
                {
                    where.And((DataSql.ComponentStructDescriptionEditor.LocalStatus == "")
                        | (DataSql.ComponentStructDescriptionEditor.LocalStatus == JwLanguageHelper.GetLanguage(8914))
                        | (DataSql.ComponentStructDescriptionEditor.LocalStatus == new Value(null)));
                }

                return where;
            }
            catch (Exception ee)
            {
                // On an exception the clause built so far is returned, which may be empty.
                LogHelper.log.Error(JwLanguageHelper.GetLanguage(24202), ee);
                return where;
            }
        }

        /// <summary>
        /// Rebuilds only the static search-field list, from BIdea.DisplayColumn rather than this
        /// page's columns; the grid columns produced along the way are discarded.
        /// </summary>
        private void InitColumn()
        {
            try
            {
                mSearchColumn = new List<MSearchColumnType>();
                foreach (KeyValuePair<string, SqlColumn> entry in BIdea.DisplayColumn)
                {
                    ExGridDataColumn column;
                    MSearchColumnType columnSearch;
                    GetJwcolumn(entry.Value, out column, out columnSearch);

                    if (columnSearch != null)
                    {
                        mSearchColumn.Add(columnSearch);
                    }
                }
            }
            catch (Exception ee)
            {
                LogHelper.log.Error(JwLanguageHelper.GetLanguage(19898), ee);
            }
        }
        #endregion

        #region ComboBox_Add
        /// <summary>
        /// Opens the add dialog; tracking is sent before the login check, so clicks are recorded
        /// even when the user is logged out.
        /// </summary>
        private void ComboBox_Add_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.编辑操作, 1003000, JwLanguageHelper.GetLanguage(67208), mMateriayType.GetAttachBinderData());
                if (!AppHelper.IsLogin()) return;

                // The dialog receives AddComponent as its save callback and does the actual insert
                // through it.
                ComponentAutoAdd mModuleEditor = new ComponentAutoAdd(mMateriayType, AddComponent);
                // The list refreshes only when the dialog closes with a true result.
                if (ShellWindow.PopupShowDialog(mMateriayType.GetAttachBinderData() + JwLanguageHelper.GetLanguage(21854), mModuleEditor, Window.GetWindow(this)))
                {
                    FreshControl();
                }
            }
            catch (Exception ee)
            {
                LogHelper.log.Error(JwLanguageHelper.GetLanguage(24932), ee);
            }
        }

        /// <summary>
        /// 创建稿件
        /// </summary>
        /// <param name="accountid"></param>
        /// <param name="ids"></param>
        /// <param name="values"></param>
        /// <param name="bType"> 0本体 1单元 2关键词</param>
        /// <returns></returns>
        private bool AddComponent(long accountid, Dictionary<long, List<long>> ids, Dictionary<string, object> values, int bType)
        {
            // Translates the dialog's values, keyed by control name, into editor-table columns,
            // then adds the binding level and binding target chosen by bType before calling AddNew
            // for the account.
            Dictionary<SqlColumn, object> dictionary = new Dictionary<SqlColumn, object>();
            List<Prilarix.Data.V3.Column> list = DataTable.ComponentStructDescriptionEditor.GetColumns().ToList<Prilarix.Data.V3.Column>();
            foreach (string item in values.Keys)
            {
                // 直接控件名 到转换为数据库列名
                Prilarix.Data.V3.Column column = list.Find((Prilarix.Data.V3.Column x) => x.Name.Equals(item));
                // A key with no column of the same name (exact, case-sensitive match) is logged
                // and left out instead of failing the whole insert.
                if (column is null)
                {
                    LogHelper.log.Error(JwLanguageHelper.GetLanguage(138460) + item + JwLanguageHelper.GetLanguage(138478));
                    continue;
                }

                // Assigning through the indexer means a repeated key just overwrites the earlier
                // value.
                dictionary[(SqlColumn)column] = values[item];
            }

            // The added columns use Dictionary.Add, which throws on a duplicate key, so values
            // must not already contain ComponentLevel or ComponentBindings.
            switch (bType)
            {
                case 0:
                    {
                        dictionary.Add(DataTable.ComponentStructDescriptionEditor.ComponentLevel, 1);
                        // Level 1 stores the raw account id as the binding, which is why
                        // AutoEdit_FillingButtonClick does not parse JSON for level 1.
                        dictionary.Add(DataTable.ComponentStructDescriptionEditor.ComponentBindings, accountid);
                        break;
                    }
                case 1:
                    {
                        dictionary.Add(DataTable.ComponentStructDescriptionEditor.ComponentLevel, 2);
                        // Level 2 stores the selected unit ids, the dictionary keys, as a JSON
                        // list.
                        dictionary.Add(DataTable.ComponentStructDescriptionEditor.ComponentBindings
                            , MyJson.SerializeObject(ids.Keys.ToList()));
                        break;
                    }
                case 2:
                    {
                        dictionary.Add(DataTable.ComponentStructDescriptionEditor.ComponentLevel, 3);

                        //关键词
                        List<long> tempSeedIds = new List<long>();
                        // Level 3 flattens every value list into one list of ids, skipping null
                        // lists. Example: {5:[11,12], 6:null} becomes [11,12].
                        foreach (List<long> item in ids.Values)
                        {
                            if (item != null)
                            {
                                tempSeedIds.AddRange(item);
                            }
                        }
                        dictionary.Add(DataTable.ComponentStructDescriptionEditor.ComponentBindings
                            , MyJson.SerializeObject(tempSeedIds));
                        break;
                    }
                // Any other bType adds neither a level nor a binding, so the row is inserted with
                // only the dialog's values.
                default:
                    break;
            }

            // The result of AddNew is passed back to the dialog as the success flag.
            bool flag = BComponentStructDescription.AddNew(accountid, dictionary);
            return flag;
        }
        #endregion

        private void ComboBox_NewExcel_Click(object sender, RoutedEventArgs e)
        {
            // The selection count is taken before the worker starts and later serves as the total
            // for the progress and the failure count.
            int _Count = 0;
            try
            {
                TrackingManager.ClickAsync(ETrackCode.导出, 1002000, JwLanguageHelper.GetLanguage(24790), JwLanguageHelper.GetLanguage(163138));
                if (!AppHelper.IsLogin()) return;
                _Count = ExGridSelectedCount();
                if (_Count == 0)
                {
                    MessageHelper.MsgPrompt(JwLanguageHelper.GetLanguage(20202), JwLanguageHelper.GetLanguage(9114), false);
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.导出, 1012000, JwLanguageHelper.GetLanguage(24790), JwLanguageHelper.GetLanguage(16706));
                //文件空字符串
                string _FileName = string.Empty;

                // The dialog opens in the folder used for the last export.
                string exportPath = AppConfig.Method.GetExportPathEvent();
                SaveFileDialog dialogg = new SaveFileDialog();
                dialogg.InitialDirectory = exportPath;
                dialogg.FileName = FileHelper.FileAttachNum_FileName(exportPath, JwLanguageHelper.GetLanguage(24804), JwLanguageHelper.GetLanguage(24820));
                dialogg.DefaultExt = JwLanguageHelper.GetLanguage(24820);
                dialogg.Filter = JwLanguageHelper.GetLanguage(24832);
                dialogg.RestoreDirectory = true;
                bool? nullable = dialogg.ShowDialog();
                // Only an explicit cancel (false) stops the export.
                if ((nullable == false))
                {
                    return;
                }

                System.IO.FileInfo fi = new System.IO.FileInfo(dialogg.FileName);
                // Saves the chosen folder as the export path for the next export.
                AppConfig.Method.SetExportPathEvent(fi.DirectoryName);
                //记录文件名
                _FileName = dialogg.FileName;

                //记录要导出的列
                List<ExGridDataColumn> _ColumnsList = new List<ExGridDataColumn>();

                // Columns are read in the grid's current order, so the CSV follows what the user
                // sees.
                List<ExGridDataColumn> columns = JwDataGrid_Content.GetJwColumns();
                //没有选择列
                if ((columns == null) || (columns.Count <= 0))
                    return;
                //记录要被导出的列
                foreach (ExGridDataColumn item in columns)
                {
                    // Only visible columns are exported, minus the two status template columns;
                    // both sides are lower-cased, so the name comparison ignores case.
                    if ((item.Visibility == Visibility.Visible) && (!item.Column.Name.ToLower().Equals(DataSql.ComponentStructDescriptionEditor.EditorTag.Name.ToLower())) &&
                        !item.Column.Name.ToLower().Equals(DataSql.ComponentStructDescriptionEditor.LocalStatus.Name.ToLower()))
                    {
                        _ColumnsList.Add(item);
                    }
                }

                string strTitle = JwLanguageHelper.GetLanguage(24804);
                //导出当前列信息 和选择行 
                AppHelper.WorkProgress(strTitle, JwLanguageHelper.GetLanguage(24864), delegate (CustomProgress progress)
                {
                    int nTotal = _Count;
                    int nCount = 0;
                    progress.ReportProgress(0, nTotal);

                    int successNum = 0;
                    // FileMode.Create overwrites an existing file of the same name.
                    using (var fs = new FileStream(_FileName, FileMode.Create))
                    using (var sw = new StreamWriter(fs, Encoding.Default))
                    using (var writer = new CsvHelper.CsvWriter(sw, CSVConfig.GetConfig(JwLanguageHelper.GetLanguage(8942))))
                    {
                        #region 列标题
                        // When every visible column was excluded, the file is left empty and no
                        // result summary is shown.
                        if (_ColumnsList == null || _ColumnsList.Count == 0)
                        {
                            return;
                        }
                        foreach (var cType in _ColumnsList)
                        {
                            // The header cell text comes from AccountExportHelper for this record
                            // type and column.
                            writer.WriteField(AccountExportHelper.GetTitleIgnoreReport(mMateriayType, cType));
                        }
                        writer.NextRecord();
                        #endregion

                        #region 内容
                        // Rows are fetched only for the checked keys, not for the whole filtered
                        // list.
                        var rows = JwDataGrid_Content.GetDataRow(this.JwDataGrid_Content.GetSelectedKeys().ToArray());
                        foreach (DataReaderItem TempDataRow in rows)
                        {
                            // Every written row counts as a success, so the failure figure is the
                            // selected count minus the rows returned. Example: 10 selected, 8 rows
                            // returned gives 8 successes and 2 failures.
                            ++nCount;
                            ++successNum;
                            foreach (ExGridDataColumn column in _ColumnsList)
                            {
                                object objvalue = TempDataRow[column.Column];
                                // A null value is written as an empty field so the rest of the row
                                // stays aligned with the header.
                                if (objvalue == null)
                                {
                                    writer.WriteField(string.Empty);
                                    continue;
                                }
                                // AccountExportHelper formats the value by its column type before
                                // writing.
                                string valueFin = AccountExportHelper.GetIdeaContent(column.Column.Column, objvalue);
                                writer.WriteField(valueFin);
                            }
                            progress.ReportProgress(nCount, nTotal, successNum);
                            writer.NextRecord();
                        }
                        #endregion
                    }
                    // The summary runs after the using blocks have closed the file.
                    progress.ShowResult(successNum, nTotal - successNum, _FileName, strTitle, JwLanguageHelper.GetLanguage(208958));

                    TrackingManager.ClickAsync(ETrackCode.导出, 1012001, JwLanguageHelper.GetLanguage(25072), JwLanguageHelper.GetLanguage(16706));
                }, null, 0);
            }
            catch (Exception ee)
            {
                LogHelper.log.Error(JwLanguageHelper.GetLanguage(24878), ee);
            }
        }

        #region 标题筛选
        /// <summary>
        /// Applies a saved template when its entry in the combo box is clicked; the template
        /// travels in the border's Tag.
        /// </summary>
        private void m_FilterEditor_ItemBorderClick(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem advSearchItem = null;
            Border moduleBorder = sender as Border;
            if (moduleBorder != null)
            {
                advSearchItem = moduleBorder.Tag as MAdvSearchTemplateItem;
            }
            if (advSearchItem == null)
                return;
            WhereBuilder ew = this.GetAdvSearchWhere(advSearchItem.Conditions);
            // A template that yields no clause is ignored and the grid keeps its current filter.
            if (ew.WhereCount > 0)
            {
                this.JwDataGrid_Content.SetFilterCustomWhere(JwLanguageHelper.GetLanguage(21212), advSearchItem.TemplateName, ew);
            }
        }

        /// <summary>
        /// ANDs the clauses of every template condition into one where builder; null or empty
        /// conditions give an empty builder.
        /// </summary>
        public Prilarix.Data.V3.WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            Prilarix.Data.V3.WhereBuilder WhereBuilder = new Prilarix.Data.V3.WhereBuilder();
            if (conditions == null || conditions.Count <= 0)
            {
                return WhereBuilder;
            }
            foreach (MAdvSearchColumnCondition item in conditions)
            {
                // For enum columns, Equal and NotEqual conditions are rewritten in place on the
                // caller's filter objects, so the template held in memory keeps the new sign and
                // values; a later call then takes the else branch with the same filter and gets
                // the same clause.
                if (item.Column.Type == Prilarix.Data.V3.DataType.Enum
                    && (item.Filter.FilterSign == EFilterSign.Equal
                    || item.Filter.FilterSign == EFilterSign.NotEqual))
                {
                    if (item.Filter.FilterSign == EFilterSign.Equal)
                    {
                        // Equal becomes NoFilter with a single empty-string value.
                        item.Filter.FilterSign = EFilterSign.NoFilter;
                        item.Filter.TextList = new List<string>() { "" };
                        item.Filter.ValueList = new List<object>() { "" };
                    }
                    // Runs after the Equal block, which has already changed Equal to NoFilter, so
                    // only a condition that started as NotEqual reaches here; it becomes NotLikeOr
                    // with a single empty-string value.
                    if (item.Filter.FilterSign == EFilterSign.NotEqual)
                    {
                        item.Filter.FilterSign = EFilterSign.NotLikeOr;
                        item.Filter.TextList = new List<string>() { "" };
                        item.Filter.ValueList = new List<object>() { "" };
                    }
                    // Only non-empty clauses are ANDed. Example: with two conditions where one
                    // yields nothing, the result holds just the other clause.
                    Prilarix.Data.V3.WhereBuilder where = AdvSearchManager.FilterValue(item.Column, item.Filter);
                    if (where.WhereCount > 0)
                    {
                        WhereBuilder.And(where);
                    }
                }
                else
                {
                    Prilarix.Data.V3.WhereBuilder where = AdvSearchManager.FilterValue(item.Column, item.Filter);
                    if (where.WhereCount > 0)
                    {
                        WhereBuilder.And(where);
                    }
                }                
            }
            return WhereBuilder;
        }

        /// <summary>
        /// 筛选列表的编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_FilterEditor_ButtonEditClick(object sender, RoutedEventArgs e)
        {
            try
            {
                Button mBtnEdit = sender as Button;
                if (mBtnEdit != null)
                {
                    // The template to edit travels in the button's Tag; a button without one does
                    // nothing.
                    MAdvSearchTemplateItem advSearchItem = mBtnEdit.Tag as MAdvSearchTemplateItem;
                    if (advSearchItem != null)
                    {
                        ModuleAdvSearch ModuleEditor = new ModuleAdvSearch();
                        // The dialog gets the page key, the shared search fields,
                        // UpdataFilterTemplate as its save callback and the template being edited.
                        ModuleEditor.IniAdvSearch(PageKey, mSearchColumn, UpdataFilterTemplate, advSearchItem);
                        ShellWindow.PopupShowDialog(JwLanguageHelper.GetLanguage(21224), ModuleEditor, Window.GetWindow(this));
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.log.Error(PageKey + JwLanguageHelper.GetLanguage(21236), ex);
            }
        }

        /// <summary>
        /// 标题筛选中的编辑
        /// </summary>
        /// <param name="data"></param>
        private void UpdataFilterTemplate(MAdvSearchTemplateItem data)
        {
            // Reloads the combo box first so it shows the saved change; a null template means
            // there is nothing to apply.
            InitTitleTemplates();
            if (data == null)
                return;

            WhereBuilder where = GetAdvSearchWhere(data.Conditions);
            // Unlike a click on a combo box entry, this applies the clause even when it is empty,
            // then refreshes the grid.
            this.JwDataGrid_Content.SetFilterCustomWhere(JwLanguageHelper.GetLanguage(21212), data.TemplateName, where);
            RefreshData();
        }

        /// <summary>
        /// 加载筛选列表
        /// </summary>
        private void InitTitleTemplates()
        {
            // Templates for this page and user are read on a worker thread so the UI is not
            // blocked.
            ThreadPoolHelper.Work(() =>
            {
                MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(PageKey, DataCache.UserId, DataSql.DataBase);
                // BeginInvoke queues the assignment on the dispatcher, so ItemsSource may be set
                // after this method has returned.
                InvokeHelper.BeginInvoke(() =>
                {
                    JwComboBoxSearch_AdvSearch.ItemsSource = templates;
                }, this, true, DispatcherPriority.Normal);
            }, "");
        }

        /// <summary>
        /// 删除筛选列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_FilterEditor_ButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            try
            {
                Button mBtnDel = sender as Button;
                if (mBtnDel != null)
                {
                    MAdvSearchTemplateItem advSearchItem = mBtnDel.Tag as MAdvSearchTemplateItem;
                    if (advSearchItem != null)
                    {
                        if (JwMessageBox.Show(JwLanguageHelper.GetLanguage(21336) + advSearchItem.TemplateName + JwLanguageHelper.GetLanguage(21354), JwLanguageHelper.GetLanguage(9114), JwMessageBoxButton.Yes_No) == MessageBoxResult.Yes)
                        {
                            // The list is read again from storage rather than from ItemsSource,
                            // and the match uses UUID because the stored items are separate
                            // instances from the clicked one.
                            MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(PageKey, DataCache.UserId, DataSql.DataBase);
                            MAdvSearchTemplateItem deleItem = null;
                            foreach (MAdvSearchTemplateItem item in templates)
                            {
                                if (advSearchItem.UUID == item.UUID)
                                {
                                    deleItem = item;
                                    break;
                                }
                            }
                            if (deleItem != null)
                            {
                                templates.Remove(deleItem);
                            }
                            // The list is saved even when no UUID matched, then the combo box is
                            // reloaded.
                            AdvSearchManager.SaveTemplates(PageKey, DataCache.UserId, templates);
                            InitTitleTemplates();
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                LogHelper.log.Error(PageKey + JwLanguageHelper.GetLanguage(21362), ex);
            }
        }
        /// <summary>
        /// 添加筛选列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_FilterEditor_ButtonAddClick(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch ModuleEditor = new ModuleAdvSearch();
                // A null template tells the dialog to create a new one.
                ModuleEditor.IniAdvSearch(PageKey, mSearchColumn, UpdataFilterTemplate, null);
                ShellWindow.PopupShowDialog(JwLanguageHelper.GetLanguage(21224), ModuleEditor, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.log.Error(PageKey + JwLanguageHelper.GetLanguage(21466), ex);
            }
        }
        #endregion

        #region 全局
        /// <summary>
        /// 筛选条件
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        private Prilarix.Data.V3.SearchIndex[] Obtain_SearchIndexes(ExGridDataCondition condition)
        {
            // Builds one search index per selected tree node, using the database index for that
            // node's account, with no merging when two nodes share an account.
            try
            {
                // The condition is saved in mCondition before it is used.
                mCondition = condition;
                List<Prilarix.Data.V3.SearchIndex> list = new List<Prilarix.Data.V3.SearchIndex>();
                foreach (MLeftTreeFilter nodeData in SelectTreeItems)
                {
                    Prilarix.Data.V3.SearchIndex searchIndex = new Prilarix.Data.V3.SearchIndex();
                    searchIndex.Index = DBKeyHelper.GetDBIndex(nodeData.accId);
                    // The same filter clause is placed on every index, so each account database is
                    // filtered alike.
                    if ((mCondition != null) && (mCondition.Where != null))
                    {
                        searchIndex.Where = mCondition.Where;
                    }
                    list.Add(searchIndex);
                    //记录索引信息
                    DBKeyHelper.ReportStatis(DataSql.ComponentReportStatis, searchIndex.Index);
                }

                // The sort goes on the shared cache rather than on each index.
                m_SearchCache.Sort = condition.Sort;          
                return list.ToArray();
            }
            catch (Exception ee)
            {
                LogHelper.log.Error(JwLanguageHelper.GetLanguage(20370), ee);
                // On failure the error is logged and null is returned to the grid.
                return null;
            }
        }
        /// <summary>
        /// 获取数据
        /// </summary>
        /// <returns></returns>
        private List<SelectedIndex<long>> GetSelectedItems()
        {
            List<SelectedIndex<long>> mSelectedIndexList = new List<SelectedIndex<long>>();
            try
            {
                // Keys are grouped by database index first, then wrapped as one SelectedIndex per
                // group.
                Dictionary<long, List<long>> dic = ConvertDicLong(JwDataGrid_Content.GetSelectedKeys());
                foreach (var item in dic)
                {
                    // The first argument to SelectedIndex is the constant 8.
                    mSelectedIndexList.Add(new SelectedIndex<long>(8, item.Key, item.Value));
                }
            }
            catch (Exception ee)
            {
                LogHelper.log.Error(JwLanguageHelper.GetLanguage(20434), ee);
            }
            return mSelectedIndexList;
        }
        /// <summary>
        /// 选中复选框执行的方法。
        /// </summary>
        /// <param name="keys"></param>
        private void gridv2_content_SelectedKeysChanged(List<string> keys)
        {
            try
            {
                // The key list is passed to the panel unchanged.
                AutoEdit.LoadData(keys);
            }
            catch (Exception ee)
            {
                LogHelper.log.Error(JwLanguageHelper.GetLanguage(155684), ee);
            }
        }

        /// <summary>
        /// 获取选中的记录数
        /// </summary>
        /// <returns></returns>
        private int ExGridSelectedCount()
        {
            return JwDataGrid_Content.SelectedCount;
        }

        /// <summary>
        /// 通知系统选中记录(原本体)
        /// </summary>
        /// <returns></returns>
        private ComponentStructDescriptionItem ExGridClickEventOne()
        {
            // Returns an item only when exactly one key is selected; the cast uses as, so a key
            // that is not that item type gives null.
            var keys = JwDataGrid_Content.GetSelectedKeys();
            if (keys == null || keys.Count != 1)
                return null;

            return (object)keys[0] as ComponentStructDescriptionItem;
        }

        /// <summary>
        /// 通知系统选中记录(原本体)
        /// </summary>
        /// <returns></returns>
        private List<ComponentStructDescriptionItem> ExGridClickEventList()
        {
            // Returns null rather than an empty list when nothing is selected; each entry comes
            // from an as cast and can be null.
            var keys = JwDataGrid_Content.GetSelectedKeys();
            var entitys = new List<ComponentStructDescriptionItem>();
            if (keys == null || keys.Count == 0)
                return null;

            foreach (var item in keys)
            {
                entitys.Add((object)item as ComponentStructDescriptionItem);
            }

            return entitys;
        }

        /// <summary>
        /// 选中的记录集
        /// </summary>
        /// <returns></returns>
        private List<SearchKey> ExGridClickEventKeys()
        {
            // Passed as a callback to the copy and cut managers.
            return JwDataGrid_Content.GetSelectedKeys();
        }

        private Dictionary<long, List<long>> ExGridClickEventArgs()
        {
            List<SearchKey> _Keys = new List<SearchKey>();
            // Passed as a callback to managers and dialogs, which may run it off the UI thread, so
            // the grid is read through InvokeHelper on the dispatcher.
            InvokeHelper.Invoke(delegate
            {
                _Keys = JwDataGrid_Content.GetSelectedKeys();
            }, null, true, DispatcherPriority.Normal);

            return ConvertDicLong(_Keys);
        }

        /// <summary>
        /// 把选中的记录集转换
        /// </summary>
        /// <param name="aKeys"></param>
        private Dictionary<long, List<long>> ConvertDicLong(List<SearchKey> aKeys)
        {
            // Groups selected keys by database index id, taking the first key part of each as the
            // record id; duplicates are kept. Example: (3,101), (3,102), (7,55) becomes
            // {3:[101,102], 7:[55]}. Key[0] must hold a boxed long, since unboxing another numeric
            // type throws.
            Dictionary<long, List<long>> dic = new Dictionary<long, List<long>>();
            for (int i = 0; i < aKeys.Count; i++)
            {
                if (!dic.ContainsKey(aKeys[i].DBIndex.ID))
                {
                    dic[aKeys[i].DBIndex.ID] = new List<long>();
                }
                dic[aKeys[i].DBIndex.ID].Add((long)(aKeys[i].Key[0]));
            }
            return dic;
        }

        /// <summary>
        /// 初始化JwDataGrid表头。
        /// </summary>
        internal void GridResetColumn()
        {
            // Rebuilds the columns, which also refills the search fields, swaps them into the grid
            // with the new frozen count, and reloads the rows.
            try
            {
                int nFixedCount;
                var columns = GetConfigColumn(out nFixedCount);

                JwDataGrid_Content.ResetColumn(this.m_SearchCache, columns, nFixedCount);
                RefreshData();
            }
            catch (Exception ex)
            {
                LogHelper.log.Error(JwLanguageHelper.GetLanguage(25180), ex);
            }
        }

        public override void RefreshData()
        {
            // Reloads the rows under the current filter and sort.
            JwDataGrid_Content.ToRefreshData();
        }

        /// <summary>
        /// 刷新列表并重新加载编辑区
        /// </summary>
        private void ReloadData()
        {
            // Refreshes the list first, then reloads the edit panel from the current selection;
            // edit, bind-type and word-edit operations pass this as their completion callback.
            FreshControl();
            AutoEdit.LoadData(JwDataGrid_Content.GetSelectedKeysList());
        }

        private void FreshControl()
        {
            JwDataGrid_Content.FreshChontrol();
        }

        private void JwDataGrid_Content_TrackingTextSearch(object sender)
        {
            // Tracking only; the search itself is handled by the grid.
            TrackingManager.ClickAsync(ETrackCode.编辑操作, 2001001, JwLanguageHelper.GetLanguage(21154), JwLanguageHelper.GetLanguage(16706));
        }

        private void JwDataGrid_Content_TrackingSortChanged(object sender)
        {
            string sortName = string.Empty;
            // The sorted column's name is taken from the sender when it is a column sort object,
            // otherwise it stays empty.
            JwDataGridColumnSort columnSort = sender as JwDataGridColumnSort;
            if (columnSort != null)
            {
                sortName = columnSort.ColumnSortName;
            }
            TrackingManager.ClickAsync(ETrackCode.编辑操作, 2003001, JwLanguageHelper.GetLanguage(21178) + sortName + JwLanguageHelper.GetLanguage(21188), JwLanguageHelper.GetLanguage(16706));
        }

        private void JwDataGrid_Content_TrackingFilter(object sender)
        {
            // Tracking is skipped when the sender is not a grid column.
            ExGridDataColumn column = sender as ExGridDataColumn;
            if (column != null)
            {
                TrackingManager.ClickAsync(ETrackCode.编辑操作, 2002001, JwLanguageHelper.GetLanguage(21202) + column.ColumnName + JwLanguageHelper.GetLanguage(21188), JwLanguageHelper.GetLanguage(16706));
            }
        }

        #endregion

        #region Header
        #region ButtonSettingIdeaTag(按钮:本体设置标签)
        internal void cbxIdeaTag_KeyValueItemClick(KeyValueItem item)
        {
            try
            {
                // The clicked item's Tag is read as a plan id; zero or negative values leave the
                // grid filter unchanged.
                long tagID = MyConvert.ToLong(item.Tag);
                if (tagID > 0)
                {
                    string mKey = item.Key;
                    WhereBuilder where = new WhereBuilder();
                    where.And(DataTable.PlanList.PlanId == tagID);
                    // Adds an attach filter on PlanList.PlanId labeled with the item's key.
                    JwDataGrid_Content.SetFilterAttach(PageKey + JwLanguageHelper.GetLanguage(25206), JwLanguageHelper.GetLanguage(25232), mKey, where);
                    return;
                }
            }
            catch (Exception ex)
            {
                LogHelper.log.Error(JwLanguageHelper.GetLanguage(25240), ex);
            }
        } 
        #endregion
        #region JwButtonBox_EditorTag(标签)
        private void AutoEdit_JwButtonClick(string key)
        {
            try
            {
                // Opens the bind-type editor with the selection count, ReloadData as the
                // completion callback, the key-grouping callback and the BLL update method.
                EditManager.ShowEditBindType(ExGridSelectedCount(), mMateriayType, ReloadData, Window.GetWindow(this), ExGridClickEventArgs, BComponentStructDescription.UpdateBindType);
            }
            catch (Exception ee)
            {
                LogHelper.log.Error(JwLanguageHelper.GetLanguage(144114), ee);
            }
        }

        private void AutoEdit_FillingButtonClick(string ids)
        {
            try
            {
                // The column map is built on first use here as well as in ChangedEvent.
                if (mEditColumns == null)
                {
                    Initializes_Columns();
                }

                // ToList makes a copy, so adding LocalStatus and ComponentBindings does not change
                // mEditColumns.
                List<Prilarix.Data.V3.SqlColumn> dataSql = mEditColumns.Values.ToList();
                dataSql.Add(DataSql.ComponentStructDescriptionEditor.LocalStatus);
                dataSql.Add(DataSql.ComponentStructDescriptionEditor.ComponentBindings);
                Prilarix.Data.V3.Command command = DataTable.ComponentStructDescriptionEditor.Select(dataSql.ToArray());
                // ids must be "account_component". Example: "12_3456" gives account 12 and
                // component 3456; any other number of parts returns without touching the panel.
                string[] arrWhereId = ids.Split('_');
                if (arrWhereId == null || arrWhereId.Length != 2)
                    return;
                long accountId = MyConvert.ToLong(arrWhereId[0]);
                long componentId = MyConvert.ToLong(arrWhereId[1]);
                command.WhereBuilder = DataSql.ComponentStructDescriptionEditor.ComponentID == componentId;
                // The query runs against the database index of that account.
                Prilarix.Data.V3.DataReader reader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId));
                // Anything other than exactly one row clears the panel.
                if (reader.Read().Count() != 1)
                {
                    AutoEdit.SetClear();
                    return;
                }

                DataReaderItem log = reader.Read().First();
                List<string> strReturnList = new List<string>();
                // Builds one display string per edit column, in the map's enumeration order, which
                // is the order LoadHorizontalOptPlan receives them in.
                foreach (SqlColumn item in mEditColumns.Values)
                {
                    if (item.Column.Name.Equals(DataSql.ComponentStructDescriptionEditor.Status.Name))
                    {
                        object logvalue = log[item.Column];
                        // A null status shows a localized placeholder; otherwise the number is
                        // cast to EComponentStatus and shown by its display text.
                        strReturnList.Add(logvalue == null 
                            ? JwLanguageHelper.GetLanguage(19576) : ((EComponentStatus)MyConvert.ToInt(logvalue)).GetAttachBinderData());
                    }
                    else if (item.Column.Name.Equals(DataSql.ComponentStructDescriptionEditor.ComponentLevel.Name))
                    {
                        // Level 0 shows a fixed localized text and level 1 the OneAdver display
                        // text, since its binding is a raw account id; any other level reads the
                        // binding as a JSON id list.
                        int mComponentLevel = (int)log[item.Column];
                        if (mComponentLevel == 0)
                        {
                            strReturnList.Add(JwLanguageHelper.GetLanguage(155764));
                        }
                        else if (mComponentLevel == 1)
                        {
                            strReturnList.Add(EComponentBindLevel.OneAdver.GetAttachBinderData());
                        }
                        else
                        {
                            // Example: level 3 with bindings "[11,12]" gives a count of 2, shown
                            // through the format string with the display text of level 3; an empty
                            // list shows a separate localized text.
                            List<long> mBindings = MyJson.Deserialize((string)log[DataSql.ComponentStructDescriptionEditor.ComponentBindings], new List<long>());
                            if (mBindings.Count == 0)
                            {
                                strReturnList.Add(JwLanguageHelper.GetLanguage(70538));
                            }
                            else
                            {
                                strReturnList.Add(string.Format(JwLanguageHelper.GetLanguage(155786), mBindings.Count, ((EComponentBindLevel)mComponentLevel).GetAttachBinderData()));
                            }
                        }
                    }
                    else
                    {
                        // Every other edit column is expected to hold a string.
                        strReturnList.Add((string)log[item.Column]);
                    }
                }
                AutoEdit.LoadHorizontalOptPlan(strReturnList);
                // The row's LocalStatus goes to error slot 0 of the panel.
                AutoEdit.SetError(0, (string)log[DataSql.ComponentStructDescriptionEditor.LocalStatus]);
            }
            catch (Exception e)
            {
                LogHelper.log.Error(JwLanguageHelper.GetLanguage(138642), e);
            }
        }

        private void AutoEdit_DicValueChanged(string key, Dictionary<long, string> dic)
        {
            try
            {
                // Unlike the other AutoEdit handlers this one does not build the column map, so it
                // returns until ChangedEvent or the fill handler has run.
                if (mEditColumns == null || dic == null || dic.Count == 0 || string.IsNullOrEmpty(key))
                    return;

                //获取属性和值的集合
                string columnName = ControlHelper.GetName(key);

                SqlColumn column;
                // The control key is turned into a column name through ControlHelper and looked up
                // in the map; an unknown name is logged and the edit dropped. A found column is
                // updated with per-record values by EditBatchMethod, which takes the selection
                // callbacks and ReloadData.
                if (!mEditColumns.TryGetValue(columnName, out column))
                {
                    LogHelper.log.Error(JwLanguageHelper.GetLanguage(138670) + columnName + JwLanguageHelper.GetLanguage(138478));
                    return;
                }

                //异步处理key值
                EditManager.EditBatchMethod(column.Column,
                    dic,
                    ExGridSelectedCount,
                    GetSelectedItems,
                    ReloadData,
                    BComponentStructDescription.UpdataEditor);
            }
            catch (Exception d)
            {
                LogHelper.log.Error(JwLanguageHelper.GetLanguage(138700), d);
            }
        }

        private void AutoEdit_ChangedEvent(string key, JwReturnData value)
        {
            try
            {
                //如果未初始化搜索条件
                if (mEditColumns == null)
                {
                    // Built on first edit because the panel's column list is only read here.
                    Initializes_Columns();
                }

                //并没有改变或者为空值时，不执行
                if (!value.IsChanged)
                    return;

                // An empty value is ignored when several rows are selected, so a field can only be
                // cleared one row at a time.
                if (string.IsNullOrEmpty(value.Value) && ExGridSelectedCount() > 1)
                {
                    return;
                }

                //获取属性和值的集合
                string columnName = ControlHelper.GetName(key);

                SqlColumn columModel;
                // Same key-to-column lookup as DicValueChanged; a match goes to EditorMethod with
                // a single value for all selected rows.
                if (!mEditColumns.TryGetValue(columnName, out columModel))
                {
                    LogHelper.log.Error(JwLanguageHelper.GetLanguage(138670) + columnName + JwLanguageHelper.GetLanguage(138478));
                    return;
                }

                //异步处理key值
                EditManager.EditorMethod(columModel.Column,
                    value.Value,
                    ExGridSelectedCount,
                    GetSelectedItems,
                    ReloadData,
                    BComponentStructDescription.UpdataEditor);
            }
            catch (Exception ee)
            {
                LogHelper.log.Error(JwLanguageHelper.GetLanguage(22006), ee);
            }
        }

        /// <summary>
        /// 获取纵向优化元素下拉框的项
        /// </summary>
        private void Initializes_Columns()
        {
            try
            {
                //获取属性和值的集合
                var columns = AutoEdit.GetColumnValues();

                mEditColumns = new Dictionary<string, SqlColumn>();
                //获取数据列
                var mColumn = DataTable.ComponentStructDescriptionEditor.GetColumns().ToList<Prilarix.Data.V3.Column>();
                foreach (string item in columns)
                {
                    // If an exception stops the loop, the map stays partly filled and non-null, so
                    // it is not rebuilt later.
                    var mSqlColumn = mColumn.Find(x => x.Name.Equals(item));
                    if (mSqlColumn is null)
                        continue;

                    mEditColumns[item] = (SqlColumn)mSqlColumn;
                }
            }
            catch (Exception ee)
            {
                LogHelper.log.Error(JwLanguageHelper.GetLanguage(138734), ee);
            }
        }

        #endregion
        #endregion

        #region 右键菜单
        #region 删除
        private void ComboBox_Delete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.编辑操作, 1005001, JwLanguageHelper.GetLanguage(24354), mMateriayType.GetAttachBinderData());
                if (!AppHelper.IsLogin()) return;

                // The count is checked here and also given to DeleteManager together with the
                // key-grouping callback.
                var selectedCount = ExGridSelectedCount();
                if (selectedCount == 0)
                {
                    MessageHelper.MsgPrompt(JwLanguageHelper.GetLanguage(20202), JwLanguageHelper.GetLanguage(9114), false);
                    return;
                }

                // Calls the BLL's DeleteReAdd rather than Delete.
                DeleteManager.DeleReAdd(ExGridClickEventArgs, selectedCount, mMateriayType, BComponentStructDescription.DeleteReAdd);
            }
            catch (Exception ee)
            {
                LogHelper.log.Error(JwLanguageHelper.GetLanguage(24372), ee);
            }
        }

        private void ComboBox_Delete_Click_Deletion(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.编辑操作, 1005000, JwLanguageHelper.GetLanguage(24716), mMateriayType.GetAttachBinderData());
                if (!AppHelper.IsLogin()) return;

                var selectedCount = ExGridSelectedCount();
                if (selectedCount == 0)
                {
                    MessageHelper.MsgPrompt(JwLanguageHelper.GetLanguage(20202), JwLanguageHelper.GetLanguage(9114), false);
                    return;
                }

                // Calls the BLL's plain Delete through the same manager path.
                DeleteManager.Delete(ExGridClickEventArgs, selectedCount, mMateriayType, BComponentStructDescription.Delete);
            }
            catch (Exception ee)
            {
                LogHelper.log.Error(JwLanguageHelper.GetLanguage(24730), ee);
            }
        }
        #endregion
        #region 复制/粘贴(编辑)
        private void EditBatchCopy_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.编辑操作, 1006000, JwLanguageHelper.GetLanguage(24650), mMateriayType.GetAttachBinderData());
                if (!AppHelper.IsLogin()) return;

                var selectedCount = ExGridSelectedCount();
                if (selectedCount == 0)
                {
                    MessageHelper.MsgPrompt(JwLanguageHelper.GetLanguage(20202), JwLanguageHelper.GetLanguage(9114), false);
                    return;
                }

                // Copies the selected rows' mCopyColumn values to the clipboard model in copy
                // mode; the manager gets the key getter and the grouping callback separately.
                CopyManager.CopyMateriay(ExGridClickEventKeys, ConvertDicLong,
                    selectedCount, BComponentStructDescription.mCopyColumn,
                    mMateriayType, CopyCutPasteType.复制, BComponentStructDescription.Copy);
            }
            catch (Exception ee)
            {
                LogHelper.log.Error(JwLanguageHelper.GetLanguage(24664), ee);
            }
        }

        private void EditBatchSticks_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.编辑操作, 1008000, JwLanguageHelper.GetLanguage(24566), mMateriayType.GetAttachBinderData());
                if (!AppHelper.IsLogin()) return;

                // Paste is silently ignored when the clipboard holds another record type.
                if (CopyCutPasteHelper.GetModel().DataType != mMateriayType)
                {
                    return;
                }
                ModuleBatchCopy mModuleBatchCopy = new ModuleBatchCopy();
                mModuleBatchCopy.setmdeliveryMode(1);
                // The dialog is set up to pick target accounts for this record type.
                mModuleBatchCopy.SetType(mMateriayType, ELocalMateriayType.Account);
                mModuleBatchCopy.ClickSubmit += delegate (UserControlPopup.ButtonType buttonType, UserControlPopup popup)
                {
                    ModuleBatchCopy ctl = (ModuleBatchCopy)popup;
                    //获取结果
                    var dic2 = ctl.Result.Data;

                    CopyCutPasteModel pasteModel = CopyCutPasteHelper.GetModel();
                    // Source rows are grouped by database index, the same way as for other batch
                    // operations.
                    var _SourceDic = ConvertDicLong(pasteModel.Indexs);
                    string strTitle = JwLanguageHelper.GetLanguage(155600);
                    var _Progress = new Prilarix.Common.Progress(strTitle);
                    // Total work is source rows times targets. Example: 4 copied rows pasted into
                    // 3 accounts gives 12.
                    int nTotal = pasteModel.Indexs.Count * dic2.Keys.Count;
                    _Progress.TotalValue = nTotal;
                    _Progress.SetValue(0);

                    //异步处理key值
                    IResult result = AppHelper.Work<long>(dic2.Keys.ToList(),
                        delegate (long item)
                        {
                            // Creates one progress step per target account; each calls Paste with
                            // the shared _Progress and always reports Success.
                            return new Prilarix.Common.Progress()
                            {
                                StartRunFunction = (p, parent) =>
                                {
                                    BComponentStructDescription.Paste(item, pasteModel.EditType, _SourceDic, _Progress);
                                    return ProgressState.Success;
                                }
                            };
                        }, strTitle, "");
                    // On success the dialog's own result is returned, otherwise the work result
                    // with its failure state.
                    if (result.State == ResultState.Succeed)
                    {
                        return ctl.Result;
                    }
                    return result;
                };
                // The grid refreshes and completion tracking is sent only when the dialog closes
                // with a true result.
                if (ShellWindow.PopupShowDialog(JwLanguageHelper.GetLanguage(155600), mModuleBatchCopy, Window.GetWindow(this)))
                {
                    RefreshData();
                    TrackingManager.ClickAsync(ETrackCode.编辑操作, 1008001, JwLanguageHelper.GetLanguage(67072), mMateriayType.GetAttachBinderData());
                }
            }
            catch (Exception ee)
            {
                LogHelper.log.Error(JwLanguageHelper.GetLanguage(24592), ee);
            }
        }
        #endregion
        #region 还原/剪切(编辑)
        private void EditBatchReduction_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.编辑操作, 1009000, JwLanguageHelper.GetLanguage(24702), mMateriayType.GetAttachBinderData());
                if (!AppHelper.IsLogin()) return;

                var selectedCount = ExGridSelectedCount();
                if (selectedCount == 0)
                {
                    MessageHelper.MsgPrompt(JwLanguageHelper.GetLanguage(20202), JwLanguageHelper.GetLanguage(9114), false);
                    return;
                }

                // RestoreManager receives RefreshData to reload the grid after the restore.
                RestoreManager.Restore(ExGridClickEventArgs, selectedCount, mMateriayType,
                                            BComponentStructDescription.Restore, RefreshData);
            }
            catch (Exception ee)
            {
                LogHelper.log.Error(JwLanguageHelper.GetLanguage(67128), ee);
            }
        }

        private void EditBatchShear_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.编辑操作, 1007000, JwLanguageHelper.GetLanguage(24442), mMateriayType.GetAttachBinderData());
                if (!AppHelper.IsLogin()) return;

                var selectedCount = ExGridSelectedCount();
                if (selectedCount == 0)
                {
                    MessageHelper.MsgPrompt(JwLanguageHelper.GetLanguage(20202), JwLanguageHelper.GetLanguage(9114), false);
                    return;
                }
                // Same call as copy but in cut mode; nothing is removed at this point.
                CopyManager.CopyMateriay(ExGridClickEventKeys, ConvertDicLong,
                    selectedCount, BComponentStructDescription.mCopyColumn,
                    mMateriayType, CopyCutPasteType.剪切, BComponentStructDescription.Copy);
            }
            catch (Exception ee)
            {
                LogHelper.log.Error(JwLanguageHelper.GetLanguage(24456), ee);
            }
        }
        #endregion
        #endregion

        private void ComboBox_NewExcelBatch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.编辑操作, 1004000, JwLanguageHelper.GetLanguage(66906), mMateriayType.GetAttachBinderData());
                if (!AppHelper.IsLogin()) return;

                ModuleBatchAddAction mModuleEditor = new ModuleBatchAddAction();
                // Opens the batch-create dialog for this record type with the default
                // EPlanBatchAddType.
                mModuleEditor.SetType(mMateriayType, EExBatchTreeType.批量创建_标准, default(EPlanBatchAddType), true);
                ShellWindow.PopupShowDialog(JwLanguageHelper.GetLanguage(155560), mModuleEditor, Window.GetWindow(this));
            }
            catch (Exception ee)
            {
                LogHelper.log.Error(JwLanguageHelper.GetLanguage(66942), ee);
            }
        }

        /// <summary>
        /// 打开字数编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_CharEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.编辑操作, 1010000, JwLanguageHelper.GetLanguage(66198), JwLanguageHelper.GetLanguage(137932) + mMateriayType.GetAttachBinderData());
                if (!AppHelper.IsLogin()) return;

                int selectedCount = ExGridSelectedCount();
                if (selectedCount == 0)
                {
                    MessageHelper.MsgPrompt(JwLanguageHelper.GetLanguage(20202), JwLanguageHelper.GetLanguage(9114), false);
                    return;
                }

                // Maps each word-edit mode to its BLL worker; the dialog picks one and runs it
                // with the progress, an account key, the record ids and its options.
                Dictionary<EWordEditType, Action<Prilarix.Common.Progress, long, List<long>, object>> Actions = new Dictionary<EWordEditType, Action<Prilarix.Common.Progress, long, List<long>, object>>()
                {
                     { EWordEditType.批量添加文字, BComponentStructDescription.WordEditCommon },
                     {EWordEditType.批量替换文字 , BComponentStructDescription.WordEditReplace },
                     {EWordEditType.前后插入文字 , BComponentStructDescription.WordEditInsert },
                     {EWordEditType.批量删除文字 , BComponentStructDescription.WordEditDelete }
                };

                // The dialog receives the selection count, the key-grouping callback and
                // ReloadData to refresh the list and panel afterwards.
                ModuleWordEdit edit = new ModuleWordEdit(mMateriayType, selectedCount, ExGridClickEventArgs, Actions, ReloadData);

                ShellWindow.PopupShowDialog(JwLanguageHelper.GetLanguage(155580), edit, Window.GetWindow(this));
            }
            catch (Exception ee)
            {
                LogHelper.log.Error(JwLanguageHelper.GetLanguage(66654), ee);
            }
        }

        /// <summary>
        /// 打开上载界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComboBox_NewExcelImport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.编辑操作, 1001000, JwLanguageHelper.GetLanguage(24492), mMateriayType.GetAttachBinderData());
                if (!AppHelper.IsLogin()) return;

                if (ExGridSelectedCount() == 0)
                {
                    MessageHelper.MsgPrompt(JwLanguageHelper.GetLanguage(20202), JwLanguageHelper.GetLanguage(9114), false);
                    return;
                }

                // The upload window gets the key-grouping callback rather than a key list, so it
                // reads the selection when it needs it.
                UploadWindow editor = new UploadWindow(ExGridClickEventArgs, mMateriayType, false);
                ShellWindow.PopupShowDialog(JwLanguageHelper.GetLanguage(22976), editor, Window.GetWindow(this));
            }
            catch (Exception ee)
            {
                LogHelper.log.Error(JwLanguageHelper.GetLanguage(24506), ee);
            }
        }

        #endregion
    }
}
