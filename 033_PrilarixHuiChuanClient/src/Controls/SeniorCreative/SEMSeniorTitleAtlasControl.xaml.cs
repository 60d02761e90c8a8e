/*
 * Code-behind for a WPF page that lists rows of the SEMSeniorTitleAtlasEditor table in a grid and
 * lets the user filter, sort, search, export and edit them. Data changes are handed to the
 * BSEMSeniorTitleAtlas business methods and the CommandManager helpers. The constructor builds a
 * SearchCache over the joined query from GetCommandSql, then InitControl wires the buttons,
 * hotkeys, grid delegates, saved advanced-search templates and the AutoEdit panel.
 * FormatDataGridColumn and CreateColumn build the grid columns and also refill the static mColumns
 * list that the advanced-search dialogs read. When the grid needs data, GetSearchIndexs turns the
 * left-tree selection plus the grid condition into SearchIndex entries, and _mCache returns the
 * rows. Row actions read the selection lazily through GetSelectedIds, GetSelectedKeys or
 * GetSelectedIndexs, grouped by account, and most of them end by refreshing the grid and reloading
 * AutoEdit.
 */
using System.Linq;
using InvokeHelper = Prilarix.Control.InvokeHelper;
using ThreadPoolHelper = Prilarix.LanmeNia.ThreadPoolHelper;

namespace Prilarix.HuiChuan.Client.Controls.SeniorCreative
{
    /// <summary>
    ///SEMSeniorTitleAtlasControl.xaml 的交互逻辑
    /// </summary>
    public partial class SEMSeniorTitleAtlasControl : MainControlContent
    {
        /// <summary>
        /// Column list passed to ColumnConfigHelper.GetColumnConfig in FormatDataGridColumn. A
        /// configured entry reaches the grid only if BSEMSeniorTitleAtlas.DisplayColumn has a key
        /// equal to its lower-cased ColumnName.
        /// </summary>
        private static readonly System.Collections.Generic.List<Prilarix.HuiChuan.ColumnConfigEnum> DefaultDisplayColumns = new System.Collections.Generic.List<ColumnConfigEnum>() {
            ColumnConfigEnum.SEM推广创意标题图集,
            ColumnConfigEnum.SEM推广创意标题图集状态,
            ColumnConfigEnum.SEM推广创意标题图集是否覆盖全部尺寸,
            ColumnConfigEnum.SEM推广创意标题图集1,
            ColumnConfigEnum.SEM推广创意标题图集1URL,
            ColumnConfigEnum.SEM推广创意标题图集1尺寸,
            ColumnConfigEnum.SEM推广创意标题图集1类型,
            ColumnConfigEnum.SEM推广创意标题图集1文件大小,
        };

        /// <summary>
        /// 已经显示的查询列
        /// </summary>
        private static System.Collections.Generic.List<Prilarix.ExControl.MSearchColumnType> mColumns = new System.Collections.Generic.List<Prilarix.ExControl.MSearchColumnType>();

        /// <summary>
        /// Row cache created in the constructor over GetCommandSql, with IdeaId and AccountId as
        /// its key columns. InitGridColoumn and ResetGridColumn hand it to the grid,
        /// GetSearchIndexs writes its Sort, and DataGrid_LoadData reads rows from it.
        /// </summary>
        private Prilarix.Data.V3.SearchCache _mCache;
        /// <summary>
        /// Set once in the constructor from StringTable. It is the storage key for saved
        /// advanced-search templates, a prefix for log messages and the attached filter name, and
        /// it is passed to ModuleAdvSearch.
        /// </summary>
        private readonly string _moduleParamType;
        /// <summary>
        /// Maps AutoEdit control names to editor-table columns. It stays null until InitEditColumns
        /// runs, which AutoEdit_SetEditValue and AutoEdit_ChangedEvent trigger on first use.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, Prilarix.Data.V3.SqlColumn> _editColumns;
        /// <summary>
        /// These routed commands are created in the constructor. InitControl attaches each one to
        /// its CommandBinding and KeyBinding only when HotkeyManager returns a hotkey for it.
        /// </summary>
        private System.Windows.Input.RoutedCommand AddCommand;
        private System.Windows.Input.RoutedCommand AddBatchCommand;
        private System.Windows.Input.RoutedCommand DeleReAddCommand;
        private System.Windows.Input.RoutedCommand CopyCommand;
        private System.Windows.Input.RoutedCommand CutCommand;
        private System.Windows.Input.RoutedCommand DeleteCommand;
        private System.Windows.Input.RoutedCommand PasteCommand;
        private System.Windows.Input.RoutedCommand RestoreCommand;
        private System.Windows.Input.RoutedCommand SelectAllCommand;
        /// <summary>
        /// Last settings returned by the word-edit dialog. They are passed into the next
        /// ModuleWordEdit so it reopens with them, and they are replaced only when the dialog
        /// returns non-null data.
        /// </summary>
        private Prilarix.ExControl.WordEditModel _wordEditModel;
        /// <summary>
        /// Last settings returned by the URL-edit dialog, kept and reused the same way as
        /// _wordEditModel.
        /// </summary>
        private Prilarix.ExControl.URLEditModel _urlEditModel;

        /// <summary>
        /// Builds the grid columns and passes them to the grid together with _mCache and a
        /// descending sort on EditorTag. It reads _mCache, so it only works after the constructor
        /// has run. Any exception is logged, and the grid is then left without columns.
        /// </summary>
        public void InitGridColoumn()
        {
            try
            {
                // Filled by FormatDataGridColumn with the number of leading columns the grid keeps
                // fixed.
                int fixedCount = 0;
                //初始化表格列
                System.Collections.Generic.List<Prilarix.ExControl.ExGridDataColumn> dataColoumns = this.FormatDataGridColumn(out fixedCount);

                //排序
                Prilarix.ExControl.ExGridDataSort sort = new Prilarix.ExControl.ExGridDataSort(Prilarix.Data.V3.HuiChuan.SEMSeniorTitleAtlasEditor.EditorTag, System.ComponentModel.ListSortDirection.Descending);

                this.JwDataGrid_SEMSeniorTitleAtlas.InitDataGrid(_mCache, dataColoumns, sort, fixedCount, 120d, 50d, 2000d);
            }
            catch (System.Exception e)
            {
                LogHelper.Logger.Error(StringTable.Get(19634), e);
            }
        }


        /// <summary>
        /// 设置列数据
        /// </summary>
        /// <returns></returns>
        private System.Collections.Generic.List<Prilarix.ExControl.ExGridDataColumn> FormatDataGridColumn(out int fixedCount)
        {
            int num;
            // Returns the column configuration for DefaultDisplayColumns. Each entry carries the
            // ColumnName, Width and IsFixed values read in the loop below.
            System.Collections.Generic.List<Prilarix.ExControl.ExColumnConfigModel> columns = Prilarix.HuiChuan.Client.Common.ColumnConfigHelper.GetColumnConfig(DefaultDisplayColumns, out num);
            System.Collections.Generic.List<Prilarix.ExControl.ExGridDataColumn> rColumns = new System.Collections.Generic.List<Prilarix.ExControl.ExGridDataColumn>();
            // The static list is replaced rather than cleared. Because mColumns is static, every
            // instance of this control shares it, and the most recent call decides which columns
            // the advanced-search dialogs offer.
            mColumns = new System.Collections.Generic.List<Prilarix.ExControl.MSearchColumnType>();

            //默认固定异常
            Prilarix.ExControl.ExGridDataColumn Cerror = null;
            Prilarix.ExControl.MSearchColumnType m;
            // The status column always comes first. Its search descriptor m is not added to
            // mColumns, so this column is not offered in advanced search.
            CreateColumn(Prilarix.Data.V3.HuiChuan.SEMSeniorTitleAtlasEditor.LocalStatus, out Cerror, out m);
            if (Cerror != null)
            {
                // Inserted at index 0 so the status column stays first whatever is added later.
                rColumns.Insert(0, Cerror);
            }

            //默认固定标记
            Prilarix.ExControl.ExGridDataColumn Ctag = null;
            Prilarix.ExControl.MSearchColumnType m2;
            // The tag column is inserted at index 1, directly after the status column. Like the
            // status column, its descriptor m2 does not go into mColumns.
            CreateColumn(Prilarix.Data.V3.HuiChuan.SEMSeniorTitleAtlasEditor.EditorTag, out Ctag, out m2);
            if (Ctag != null)
            {
                rColumns.Insert(1, Ctag);
            }

            // The fixed count starts at 3 and grows by one for each configured column that is
            // found in DisplayColumn and marked IsFixed. Example: two such fixed columns give 3 +
            // 2 = 5.
            fixedCount = 3;
            foreach (Prilarix.ExControl.ExColumnConfigModel column in columns)
            {
                Prilarix.Data.V3.SqlColumn sqlColumn = null;
                // The lookup uses the lower-cased ColumnName, so DisplayColumn keys have to be
                // lower case. A configured column with no match is dropped entirely, including its
                // IsFixed flag.
                if (Prilarix.HuiChuan.Bll.BSEMSeniorTitleAtlas.DisplayColumn.TryGetValue(column.ColumnName.ToLower(), out sqlColumn))
                {
                    Prilarix.ExControl.ExGridDataColumn dColumn;

                    Prilarix.ExControl.MSearchColumnType m3;
                    // CreateColumn returns both the grid column and the advanced-search descriptor
                    // for this SQL column. Either one can be null, so each is checked on its own.
                    CreateColumn(sqlColumn, out dColumn, out m3);
                    if (dColumn != null)
                    {
                        // The configured width replaces any width CreateColumn gave the column.
                        dColumn.Width = column.Width;
                        rColumns.Add(dColumn);
                    }
                    if (m3 != null)
                    {
                        // Only configured columns whose branch in CreateColumn produced a
                        // descriptor become searchable. The template-only branches return null and
                        // are skipped here.
                        mColumns.Add(m3);
                    }
                    // This is counted whenever the DisplayColumn lookup matched, even if
                    // CreateColumn failed and dColumn is null.
                    if (column.IsFixed)
                    {
                        fixedCount++; //增加固定列数
                    }
                }
            }

            // The result order is: status column, tag column, then the configured columns in
            // configuration order.
            return rColumns;
        }

        /// <summary>
        /// 创建表格列和查询列
        /// </summary>
        private void CreateColumn(Prilarix.Data.V3.SqlColumn column, out Prilarix.ExControl.ExGridDataColumn dColumn, out Prilarix.ExControl.MSearchColumnType mColumn)
        {
            // Chooses the column kind by comparing the lower-cased column name with StringTable
            // entries; the first branch that matches wins. Each branch sets both outputs: a grid
            // column and, except for the template-only branches, a search descriptor for advanced
            // search.
            try
            {
                dColumn = null;
                mColumn = null;
                // The StringTable values are compared exactly as returned, so a branch can only be
                // taken if its value is lower case.
                string lower = column.Name.ToLower();
                if (lower == StringTable.Get(23938))
                {
                    System.Windows.DataTemplate template = null;
                    // Resources belongs to a WPF element, so the cell template is read on the UI
                    // thread through InvokeHelper.Invoke. If the resource is not a
                    // DataGridTemplateColumn, the as-cast yields null, the CellTemplate access
                    // throws, and the catch below nulls both outputs.
                    InvokeHelper.Invoke(() =>
                    {
                        template = (this.Resources[StringTable.Get(462602)] as System.Windows.Controls.DataGridTemplateColumn).CellTemplate;
                    });
                    // This column uses a custom filter: the grid calls LocalStatusFilter to turn
                    // the chosen CommonFilterHelper.ErrorFilter items into a WhereBuilder.
                    Prilarix.ExControl.ExGridDataFilter filter = new Prilarix.ExControl.ExGridDataFilter(Prilarix.Control.JwDataGridFilterType.Custom, Prilarix.HuiChuan.Client.Common.CommonFilterHelper.ErrorFilter, new Prilarix.ExControl.ExGridDataFilterCustomDelegate(this.LocalStatusFilter));
                    // Template column with a custom filter but no search descriptor, so it cannot
                    // be picked in advanced search.
                    dColumn = new Prilarix.ExControl.ExGridDataColumn(column.Name, column, template, false, true, filter, null, 30, null, null);
                }
                else if (lower == StringTable.Get(11596))
                {
                    System.Windows.DataTemplate template = null;
                    InvokeHelper.Invoke(() =>
                    {
                        template = (this.Resources[StringTable.Get(107674)] as System.Windows.Controls.DataGridTemplateColumn).CellTemplate;
                    });
                    // The tag filter uses the fixed CommonFilterHelper.TagFilter items and no
                    // custom delegate, so filtering on it needs no code in this class.
                    Prilarix.ExControl.ExGridDataFilter filter = new Prilarix.ExControl.ExGridDataFilter(Prilarix.Control.JwDataGridFilterType.Custom, Prilarix.HuiChuan.Client.Common.CommonFilterHelper.TagFilter, null);
                    dColumn = new Prilarix.ExControl.ExGridDataColumn(column.Name, column, template, false, true, filter, null, 30, null, null);
                }
                else if (lower == StringTable.Get(19680) || lower == StringTable.Get(19702) || lower == StringTable.Get(24152) || lower == StringTable.Get(24168) || lower == StringTable.Get(24078) || lower == StringTable.Get(24096) || lower == StringTable.Get(19728))
                {
                    // Plain text columns: a text filter in the grid and a free-text Input field in
                    // advanced search.
                    dColumn = new Prilarix.ExControl.ExGridDataColumn(column, false, true, new Prilarix.ExControl.ExGridDataFilterText(null), null, null, null, null, Prilarix.ExControl.ExTemplateType.None);
                    mColumn = new Prilarix.ExControl.MSearchColumnType(column, Prilarix.ExControl.FilterEnum.Input, null, "", "", true);
                }
                else if (lower == StringTable.Get(58866))
                {
                    // Same as the plain text branch, except that the second flag is true and the
                    // cell uses the ElementSelectorTrackUrl template.
                    dColumn = new Prilarix.ExControl.ExGridDataColumn(column, true, true, new Prilarix.ExControl.ExGridDataFilterText(null), null, null, null, null, Prilarix.ExControl.ExTemplateType.ElementSelectorTrackUrl);
                    mColumn = new Prilarix.ExControl.MSearchColumnType(column, Prilarix.ExControl.FilterEnum.Input, null, "", "", true);
                }
                else if (lower == StringTable.Get(24188))
                {
                    // Enumerated column. The Pause items from EnumFilterManager back both the grid
                    // filter and the advanced-search choices.
                    dColumn = new Prilarix.ExControl.ExGridDataColumn(column, false, true, new Prilarix.ExControl.ExGridDataFilterEnum(EnumFilterManager.Pause, null), null, null, null, null, Prilarix.ExControl.ExTemplateType.None);
                    mColumn = new Prilarix.ExControl.MSearchColumnType(column, Prilarix.ExControl.FilterEnum.Enum, EnumFilterManager.Pause, "", "", true);
                }
                else if (lower == StringTable.Get(43052))
                {
                    // Two-item list built inline with values 1 and 2, each with a StringTable
                    // caption. The same list backs the grid filter and the advanced-search enum,
                    // and FormatExportValue renders this column through EShowMode.
                    System.Collections.Generic.List<Prilarix.Control.MEnumFilterItem> list = new System.Collections.Generic.List<Prilarix.Control.MEnumFilterItem>();
                    list.Add(new Prilarix.Control.MEnumFilterItem
                    {
                        Text = StringTable.Get(41224),
                        Value = 1L
                    });
                    list.Add(new Prilarix.Control.MEnumFilterItem
                    {
                        Text = StringTable.Get(41232),
                        Value = 2L
                    });
                    dColumn = new Prilarix.ExControl.ExGridDataColumn(column, false, true, new Prilarix.ExControl.ExGridDataFilter(Prilarix.Control.JwDataGridFilterType.Custom, list, null), null, null, null, null, Prilarix.ExControl.ExTemplateType.None);
                    mColumn = new Prilarix.ExControl.MSearchColumnType(column, Prilarix.ExControl.FilterEnum.Enum, list, "", "", true);
                }
                else if (lower == StringTable.Get(11606))
                {
                    // IdeaStatus() is called twice, so the grid filter and advanced search each
                    // get the list returned by their own call.
                    dColumn = new Prilarix.ExControl.ExGridDataColumn(column, false, true, new Prilarix.ExControl.ExGridDataFilterEnum(EnumFilterManager.IdeaStatus(), null), null, null, null, null, Prilarix.ExControl.ExTemplateType.None);
                    mColumn = new Prilarix.ExControl.MSearchColumnType(column, Prilarix.ExControl.FilterEnum.Enum, EnumFilterManager.IdeaStatus(), "", "", true);
                }
                else if (lower == StringTable.Get(17904))
                {
                    // Text column with the second flag set to true and no template, searched as
                    // free text.
                    dColumn = new Prilarix.ExControl.ExGridDataColumn(column, true, true, new Prilarix.ExControl.ExGridDataFilterText(null), null, null, null, null, Prilarix.ExControl.ExTemplateType.None);
                    mColumn = new Prilarix.ExControl.MSearchColumnType(column, Prilarix.ExControl.FilterEnum.Input, null, "", "", true);
                }
                else if (lower == StringTable.Get(58882))
                {
                    // Template-only columns: the cell template is read from Resources on the UI
                    // thread, there is no filter, and mColumn stays null. This branch and the next
                    // two differ only in the resource they read.
                    System.Windows.DataTemplate dataTemplate = null;
                    InvokeHelper.Invoke(() =>
                    {
                        dataTemplate = (this.Resources[StringTable.Get(465042)] as System.Windows.Controls.DataGridTemplateColumn).CellTemplate;
                    }, this);
                    dColumn = new Prilarix.ExControl.ExGridDataColumn(column, dataTemplate, false, true, null, null, null, null, null);
                    mColumn = null;
                }
                else if (lower == StringTable.Get(138980))
                {
                    System.Windows.DataTemplate dataTemplate = null;
                    InvokeHelper.Invoke(() =>
                    {
                        dataTemplate = (this.Resources[StringTable.Get(465098)] as System.Windows.Controls.DataGridTemplateColumn).CellTemplate;
                    }, this);
                    dColumn = new Prilarix.ExControl.ExGridDataColumn(column, dataTemplate, false, true, null, null, null, null, null);
                    mColumn = null;
                }
                else if (lower == StringTable.Get(141300))
                {
                    System.Windows.DataTemplate dataTemplate = null;
                    InvokeHelper.Invoke(() =>
                    {
                        dataTemplate = (this.Resources[StringTable.Get(465154)] as System.Windows.Controls.DataGridTemplateColumn).CellTemplate;
                    }, this);
                    dColumn = new Prilarix.ExControl.ExGridDataColumn(column, dataTemplate, false, true, null, null, null, null, null);
                    mColumn = null;
                }
                else if (lower == StringTable.Get(25136) || lower == StringTable.Get(144494) || lower == StringTable.Get(109754) || lower == StringTable.Get(109736) || lower == StringTable.Get(102198) || lower == StringTable.Get(139020) || lower == StringTable.Get(139102) || lower == StringTable.Get(142510))
                {
                    // A second group of text columns, handled exactly like the earlier text
                    // branch.
                    dColumn = new Prilarix.ExControl.ExGridDataColumn(column, false, true, new Prilarix.ExControl.ExGridDataFilterText(null), null, null, null, null, Prilarix.ExControl.ExTemplateType.None);
                    mColumn = new Prilarix.ExControl.MSearchColumnType(column, Prilarix.ExControl.FilterEnum.Input, null, "", "", true);
                }
                else
                {
                    // Fallback for every other name: the column is treated as numeric, with a
                    // digit filter and an InputNumber search field. The header is the column title
                    // plus a suffix chosen by how the name ends. Only the first ending that
                    // matches adds a suffix; a name that matches none keeps the bare title.
                    string text = column.Title;
                    if (column.Name.EndsWith(StringTable.Get(19808)))
                    {
                        text += StringTable.Get(19820);
                    }
                    else if (column.Name.EndsWith(StringTable.Get(19828)))
                    {
                        text += StringTable.Get(19840);
                    }
                    else if (column.Name.EndsWith(StringTable.Get(19850)))
                    {
                        text += StringTable.Get(19862);
                    }
                    // The same suffixed text is used as the grid header and as the advanced-search
                    // caption, so both show one label.
                    dColumn = new Prilarix.ExControl.ExGridDataColumn(column, text, false, true, new Prilarix.ExControl.ExGridDataFilterDigit(null), null, null, null, null, Prilarix.ExControl.ExTemplateType.None);
                    mColumn = new Prilarix.ExControl.MSearchColumnType(column, Prilarix.ExControl.FilterEnum.InputNumber, null, text, "", true);
                }
            }
            catch (System.Exception ex)
            {
                // On any exception both outputs are null, and FormatDataGridColumn then skips
                // both.
                dColumn = null;
                mColumn = null;
                LogHelper.Logger.Error(StringTable.Get(19872), ex);
            }
        }

        /// <summary>
        /// 数据过滤
        /// </summary>
        /// <param name="column"></param>
        /// <param name="fItem"></param>
        /// <returns></returns>
        private Prilarix.Data.V3.WhereBuilder LocalStatusFilter(Prilarix.Data.V3.SqlColumn column, Prilarix.Control.MSearchFilter fItem)
        {
            // Builds the WHERE for the status column's custom filter from the chosen values. A row
            // has a status when LocalStatus is not empty, not the StringTable(8914) value and not
            // null. Value 0 selects rows with a status, value 1 selects rows without one, and two
            // chosen values OR both conditions together.
            Prilarix.Data.V3.WhereBuilder where = new Prilarix.Data.V3.WhereBuilder();
            Prilarix.Data.V3.WhereBuilder wherePublish = new Prilarix.Data.V3.WhereBuilder();
            try
            {
                Prilarix.Control.MSearchFilterItem filterItem = fItem.FilterItem;
                // Starts at 0, not null. If ValueList is null, or has neither one nor two items,
                // the has-a-status branch below still runs.
                int? num = 0;
                // Two values means both choices are ticked. num is set to null so neither
                // single-value branch below overwrites the OR of the two conditions.
                if (filterItem.ValueList != null && filterItem.ValueList.Count == 2)
                {
                    Prilarix.Data.V3.WhereBuilder a = Prilarix.Data.V3.HuiChuan.SEMSeniorTitleAtlasEditor.LocalStatus != string.Empty & Prilarix.Data.V3.HuiChuan.SEMSeniorTitleAtlasEditor.LocalStatus != StringTable.Get(8914) & Prilarix.Data.V3.HuiChuan.SEMSeniorTitleAtlasEditor.LocalStatus != new Prilarix.Data.V3.Value(null);
                    wherePublish = (Prilarix.Data.V3.HuiChuan.SEMSeniorTitleAtlasEditor.LocalStatus == string.Empty | Prilarix.Data.V3.HuiChuan.SEMSeniorTitleAtlasEditor.LocalStatus == StringTable.Get(8914) | Prilarix.Data.V3.HuiChuan.SEMSeniorTitleAtlasEditor.LocalStatus == new Prilarix.Data.V3.Value(null));
                    where = a | wherePublish;
                    num = null;
                }
                if (filterItem.ValueList != null && filterItem.ValueList.Count == 1)
                {
                    // A value that cannot be read as an int becomes 0 and so selects rows with a
                    // status. Example: ["1"] gives num 1 and the no-status condition; ["7"]
                    // matches neither branch, so the empty WhereBuilder created above is returned.
                    num = Prilarix.Common.MyConvert.ToInt(filterItem.ValueList[0], 0);
                }
                if (num == 0 && num != null)
                {
                    where = Prilarix.Data.V3.HuiChuan.SEMSeniorTitleAtlasEditor.LocalStatus != string.Empty & Prilarix.Data.V3.HuiChuan.SEMSeniorTitleAtlasEditor.LocalStatus != StringTable.Get(8914) & Prilarix.Data.V3.HuiChuan.SEMSeniorTitleAtlasEditor.LocalStatus != new Prilarix.Data.V3.Value(null);
                }
                if (num == 1 && num != null)
                {
                    where = Prilarix.Data.V3.HuiChuan.SEMSeniorTitleAtlasEditor.LocalStatus == string.Empty | Prilarix.Data.V3.HuiChuan.SEMSeniorTitleAtlasEditor.LocalStatus == StringTable.Get(8914) | Prilarix.Data.V3.HuiChuan.SEMSeniorTitleAtlasEditor.LocalStatus == new Prilarix.Data.V3.Value(null);
                }
                return where;
            }
            catch (System.Exception ex)
            {
                // On error, whatever where holds at that point is returned, which may be the empty
                // builder.
                LogHelper.Logger.Error(StringTable.Get(24202), ex);
                return where;
            }
        }

        /// <summary>
        /// The routed commands are created before InitControl binds them. InitializeComponent must
        /// run before InitControl touches the named XAML elements, and the cache is created before
        /// InitControl installs the grid delegates that read it. Grid columns are not built here;
        /// InitGridColoumn has to be called separately.
        /// </summary>
        public SEMSeniorTitleAtlasControl()
        {
            _moduleParamType = StringTable.Get(146050);
            this.AddCommand = new System.Windows.Input.RoutedCommand();
            this.AddBatchCommand = new System.Windows.Input.RoutedCommand();
            this.DeleReAddCommand = new System.Windows.Input.RoutedCommand();
            this.CopyCommand = new System.Windows.Input.RoutedCommand();
            this.CutCommand = new System.Windows.Input.RoutedCommand();
            this.DeleteCommand = new System.Windows.Input.RoutedCommand();
            this.PasteCommand = new System.Windows.Input.RoutedCommand();
            this.RestoreCommand = new System.Windows.Input.RoutedCommand();
            this.SelectAllCommand = new System.Windows.Input.RoutedCommand();
            this.InitializeComponent();
            //种子缓存
            _mCache = new Prilarix.Data.V3.SearchCache(GetCommandSql(), Prilarix.Data.V3.HuiChuan.SEMSeniorTitleAtlasEditor.IdeaId, Prilarix.Data.V3.HuiChuan.Account.AccountId);
            InitControl();
        }
        /// <summary>
        /// 初始化控件事件
        /// </summary>
        private void InitControl()
        {
            // Buttons call the handlers directly. Hotkeys reach the same handlers through the
            // *Command_Executed wrappers bound further down.
            Button_Add.Click += new System.Windows.RoutedEventHandler(this.Button_Add_Click);
            this.Button_Export.Click += new System.Windows.RoutedEventHandler(this.Button_Export_Click);
            this.JwButtonBoxItem_Delete.Click += new System.Windows.RoutedEventHandler(this.Button_Delete_Click);
            this.JwButtonBoxItem_DeleReAdd.Click += new System.Windows.RoutedEventHandler(this.Button_DeleReAdd_Click);
            this.Button_Restore.Click += new System.Windows.RoutedEventHandler(this.Button_Restore_Click);
            this.Button_Copy.Click += new System.Windows.RoutedEventHandler(this.Button_Copy_Click);
            this.Button_Paste.Click += new System.Windows.RoutedEventHandler(this.Button_Paste_Click);
            this.Button_Cut.Click += new System.Windows.RoutedEventHandler(this.Button_Cut_Click);
            this.JwButtonBoxItem_WordEdit.Click += new System.Windows.RoutedEventHandler(this.JwButtonBoxItem_WordEdit_Click);
            this.JwButtonBoxItem_UrlEdit.Click += new System.Windows.RoutedEventHandler(this.JwButtonBoxItem_UrlEdit_Click);
            this.Button_AddBatch.Click += new System.Windows.RoutedEventHandler(this.Button_AddBatch_Click);
            this.JwButtonBoxItem_AddPara.Click += new System.Windows.RoutedEventHandler(this.JwButtonBoxItem_AddPara_Click);
            this.JwButtonBoxItem_DeletePara.Click += new System.Windows.RoutedEventHandler(this.JwButtonBoxItem_DeletePara_Click);
            this.JwButtonBoxItem_Upload.Click += new System.Windows.RoutedEventHandler(this.JwButtonBoxItem_Upload_Click);
            // The grid pulls its data through these two delegates. Both build their indexes with
            // GetSearchIndexs from the grid's current condition.
            this.JwDataGrid_SEMSeniorTitleAtlas.GetSearchIndex = new Prilarix.ExControl.ExGridData.GetSearchIndexDelegate(this.DataGrid_GetSearchIndex);
            this.JwDataGrid_SEMSeniorTitleAtlas.LoadData = new Prilarix.ExControl.ExGridData.LoadDataDelegate(this.DataGrid_LoadData);
            this.JwDataGrid_SEMSeniorTitleAtlas.SearchWatermark = StringTable.Get(24260);
            this.JwDataGrid_SEMSeniorTitleAtlas.SearchUnique = StringTable.Get(146092) + 307.ToString();
            // Selection changes reload AutoEdit with the selected keys, so the edit panel follows
            // the grid selection.
            this.JwDataGrid_SEMSeniorTitleAtlas.SelectedKeysChanged += new System.Action<System.Collections.Generic.List<string>>(this.JwDataGrid_TitleAtlasList_SelectedKeysChanged);
            this.JwDataGrid_SEMSeniorTitleAtlas.ColumnHeaderChanged += new System.Action(this.DataGrid_ColumnHeaderChanged);
            this.JwDataGrid_SEMSeniorTitleAtlas.TrackingFilterEvent += new Prilarix.Control.TrackingHandler(this.TrackFilter);
            this.JwDataGrid_SEMSeniorTitleAtlas.TrackingSortChangedEvent += new Prilarix.Control.TrackingHandler(this.TrackSortChanged);
            this.JwDataGrid_SEMSeniorTitleAtlas.TrackingTextSearchEvent += new Prilarix.Control.TrackingHandler(this.TrackTextSearch);
            // The template combo binds its selected value and display text through member paths
            // taken from StringTable.
            this.JwComboBoxSearch_AdvSearch.SelectedValuePath = StringTable.Get(20006);
            this.JwComboBoxSearch_AdvSearch.DisplayMemberPath = StringTable.Get(20018);
            this.JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += new System.Windows.RoutedEventHandler(this.JwComboBoxSearch_AdvSearch_ItemBorderMouseDown);
            this.JwComboBoxSearch_AdvSearch.ButtonAddClick += new System.Windows.RoutedEventHandler(this.JwComboBoxSearch_AdvSearch_ButtonAddClick);
            this.JwComboBoxSearch_AdvSearch.ButtonDeleteClick += new System.Windows.RoutedEventHandler(this.JwComboBoxSearch_AdvSearch_ButtonDeleteClick);
            this.JwComboBoxSearch_AdvSearch.ButtonEditClick += new System.Windows.RoutedEventHandler(this.JwComboBoxSearch_AdvSearch_ButtonEditClick);
            // The templates are loaded on the thread pool, so the combo is filled some time after
            // this call returns.
            this.LoadAdvSearchTemplates();
            // AutoEdit is set up for this material type before its events are attached.
            // LoadData(null) starts it with no selection.
            this.AutoEdit.SetControl(Prilarix.HuiChuan.Model.ELocalMateriayType.SEM推广创意标题图集);
            this.AutoEdit.ChangedEvent += new System.Action<string, Prilarix.ExControl.Models.JwReturnData>(this.AutoEdit_ChangedEvent);
            this.AutoEdit.DicValueChanged += new System.Action<string, System.Collections.Generic.Dictionary<long, string>>(this.AutoEdit_DicValueChanged);
            this.AutoEdit.SetEditValue += new System.Action<System.String>(this.AutoEdit_SetEditValue);
            // AutoEdit asks for window sizes through GetWindowSize, which returns the maximum size
            // it is given.
            this.AutoEdit.GetSize += new System.Func<double, double, System.Collections.Generic.List<System.Windows.Size>>(this.GetWindowSize);
            this.AutoEdit.LoadData(null);
            // Each of the nine hotkey blocks below follows one pattern: look up the hotkey by name
            // and, only if one exists, point the CommandBinding at the routed command, attach the
            // Executed handler, and copy the key and modifiers into the KeyBinding. Without a
            // configured hotkey the command stays unbound and only the button works.
            HotkeyModel hotkey = null;
            hotkey = HotkeyManager.GetHotkey(StringTable.Get(7548));
            if (hotkey != null)
            {
                this.CommandBinding_SelectAll.Command = this.SelectAllCommand;
                this.CommandBinding_SelectAll.Executed += new System.Windows.Input.ExecutedRoutedEventHandler(this.SelectAllCommand_Executed);
                this.KeyBinding_SelectAll.Key = hotkey.Key;
                this.KeyBinding_SelectAll.Modifiers = hotkey.Modifier;
                // The KeyBinding uses the same command object as the CommandBinding, so the key
                // press reaches the handler attached just above.
                this.KeyBinding_SelectAll.Command = this.CommandBinding_SelectAll.Command;
            }
            hotkey = HotkeyManager.GetHotkey(StringTable.Get(7570));
            if (hotkey != null)
            {
                this.CommandBinding_Add.Command = this.AddCommand;
                this.CommandBinding_Add.Executed += new System.Windows.Input.ExecutedRoutedEventHandler(this.AddCommand_Executed);
                this.KeyBinding_Add.Key = hotkey.Key;
                this.KeyBinding_Add.Modifiers = hotkey.Modifier;
                this.KeyBinding_Add.Command = this.CommandBinding_Add.Command;
            }
            hotkey = HotkeyManager.GetHotkey(StringTable.Get(7650));
            if (hotkey != null)
            {
                this.CommandBinding_AddBatch.Command = this.AddBatchCommand;
                this.CommandBinding_AddBatch.Executed += new System.Windows.Input.ExecutedRoutedEventHandler(this.AddBatchCommand_Executed);
                this.KeyBinding_AddBatch.Key = hotkey.Key;
                this.KeyBinding_AddBatch.Modifiers = hotkey.Modifier;
                this.KeyBinding_AddBatch.Command = this.CommandBinding_AddBatch.Command;
            }
            hotkey = HotkeyManager.GetHotkey(StringTable.Get(7670));
            if (hotkey != null)
            {
                this.CommandBinding_DeleReAdd.Command = this.DeleReAddCommand;
                this.CommandBinding_DeleReAdd.Executed += new System.Windows.Input.ExecutedRoutedEventHandler(this.DeleReAddCommand_Executed);
                this.KeyBinding_DeleReAdd.Key = hotkey.Key;
                this.KeyBinding_DeleReAdd.Modifiers = hotkey.Modifier;
                this.KeyBinding_DeleReAdd.Command = this.CommandBinding_DeleReAdd.Command;
            }
            hotkey = HotkeyManager.GetHotkey(StringTable.Get(7580));
            if (hotkey != null)
            {
                this.CommandBinding_Delete.Command = this.DeleteCommand;
                this.CommandBinding_Delete.Executed += new System.Windows.Input.ExecutedRoutedEventHandler(this.DeleteCommand_Executed);
                this.KeyBinding_Delete.Key = hotkey.Key;
                this.KeyBinding_Delete.Modifiers = hotkey.Modifier;
                this.KeyBinding_Delete.Command = this.CommandBinding_Delete.Command;
            }
            hotkey = HotkeyManager.GetHotkey(StringTable.Get(7596));
            if (hotkey != null)
            {
                this.CommandBinding_Restore.Command = this.RestoreCommand;
                this.CommandBinding_Restore.Executed += new System.Windows.Input.ExecutedRoutedEventHandler(this.RestoreCommand_Executed);
                this.KeyBinding_Restore.Key = hotkey.Key;
                this.KeyBinding_Restore.Modifiers = hotkey.Modifier;
                this.KeyBinding_Restore.Command = this.CommandBinding_Restore.Command;
            }
            hotkey = HotkeyManager.GetHotkey(StringTable.Get(7614));
            if (hotkey != null)
            {
                this.CommandBinding_Copy.Command = this.CopyCommand;
                this.CommandBinding_Copy.Executed += new System.Windows.Input.ExecutedRoutedEventHandler(this.CopyCommand_Executed);
                this.KeyBinding_Copy.Key = hotkey.Key;
                this.KeyBinding_Copy.Modifiers = hotkey.Modifier;
                this.KeyBinding_Copy.Command = this.CommandBinding_Copy.Command;
            }
            hotkey = HotkeyManager.GetHotkey(StringTable.Get(7626));
            if (hotkey != null)
            {
                this.CommandBinding_Paste.Command = this.PasteCommand;
                this.CommandBinding_Paste.Executed += new System.Windows.Input.ExecutedRoutedEventHandler(this.PasteCommand_Executed);
                this.KeyBinding_Paste.Key = hotkey.Key;
                this.KeyBinding_Paste.Modifiers = hotkey.Modifier;
                this.KeyBinding_Paste.Command = this.CommandBinding_Paste.Command;
            }
            hotkey = HotkeyManager.GetHotkey(StringTable.Get(7640));
            if (hotkey != null)
            {
                this.CommandBinding_Cut.Command = this.CutCommand;
                this.CommandBinding_Cut.Executed += new System.Windows.Input.ExecutedRoutedEventHandler(this.CutCommand_Executed);
                this.KeyBinding_Cut.Key = hotkey.Key;
                this.KeyBinding_Cut.Modifiers = hotkey.Modifier;
                this.KeyBinding_Cut.Command = this.CommandBinding_Cut.Command;
            }
        }

        /// <summary>
        /// 暂时处理表格初始化差异化字段
        /// </summary>
        private void DataGrid_ColumnHeaderChanged()
        {
            // Runs whenever the grid reports a header change. DataGridHelper.ResetColumn adjusts
            // the grid's columns for this column configuration, and failures are only logged.
            try
            {
                Prilarix.HuiChuan.Client.Common.DataGridHelper.ResetColumn(Prilarix.HuiChuan.ColumnConfigEnum.SEM推广创意标题图集, this.JwDataGrid_SEMSeniorTitleAtlas.Columns);
            }
            catch (System.Exception ex)
            {
                LogHelper.Logger.Error(StringTable.Get(20046), ex);
            }
        }

        /// <summary>
        /// Hotkey wrappers: each one calls its click handler with a null sender and null args,
        /// which those handlers do not read, and logs any exception that escapes.
        /// </summary>
        private void AddCommand_Executed(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            try
            {
                this.Button_Add_Click(null, null);
            }
            catch (System.Exception ex)
            {
                LogHelper.Logger.Error(ex);
            }
        }

        private void AddBatchCommand_Executed(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            try
            {
                this.Button_AddBatch_Click(null, null);
            }
            catch (System.Exception ex)
            {
                LogHelper.Logger.Error(ex);
            }
        }

        private void DeleReAddCommand_Executed(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            try
            {
                this.Button_DeleReAdd_Click(null, null);
            }
            catch (System.Exception ex)
            {
                LogHelper.Logger.Error(ex);
            }
        }

        private void CopyCommand_Executed(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            try
            {
                this.Button_Copy_Click(null, null);
            }
            catch (System.Exception ex)
            {
                LogHelper.Logger.Error(ex);
            }
        }

        private void CutCommand_Executed(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            try
            {
                this.Button_Cut_Click(null, null);
            }
            catch (System.Exception ex)
            {
                LogHelper.Logger.Error(ex);
            }
        }

        private void DeleteCommand_Executed(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            try
            {
                this.Button_Delete_Click(null, null);
            }
            catch (System.Exception ex)
            {
                LogHelper.Logger.Error(ex);
            }
        }

        private void PasteCommand_Executed(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            try
            {
                this.Button_Paste_Click(null, null);
            }
            catch (System.Exception ex)
            {
                LogHelper.Logger.Error(ex);
            }
        }

        private void RestoreCommand_Executed(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            try
            {
                this.Button_Restore_Click(null, null);
            }
            catch (System.Exception ex)
            {
                LogHelper.Logger.Error(ex);
            }
        }

        /// <summary>
        /// Select-all has no button of its own; the hotkey selects every grid row directly.
        /// </summary>
        private void SelectAllCommand_Executed(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            try
            {
                this.JwDataGrid_SEMSeniorTitleAtlas.SelectAll();
            }
            catch (System.Exception ex)
            {
                LogHelper.Logger.Error(ex);
            }
        }

        /// <summary>
        /// Sql语句
        /// </summary>
        /// <returns></returns>
        private Prilarix.Data.V3.Command GetCommandSql()
        {
            // Selects every DisplayColumn value from the editor table, then joins upward: editor
            // row to its idea, idea to plan, plan to plan editor, plan to group, group to group
            // editor, group to account. All of these are inner joins, so an editor row missing any
            // link in that chain is not returned.
            Prilarix.Data.V3.Command command = Prilarix.Data.V3.HuiChuan.SEMSeniorTitleAtlasEditor.Select(Prilarix.HuiChuan.Bll.BSEMSeniorTitleAtlas.DisplayColumn.Values.ToArray());
            command.InnerJoin(Prilarix.Data.V3.HuiChuan.IdeaList, new Prilarix.Data.V3.ColumnPair(Prilarix.Data.V3.HuiChuan.SEMSeniorTitleAtlasEditor.IdeaId, Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId));
            command.InnerJoin(Prilarix.Data.V3.HuiChuan.PlanList, new Prilarix.Data.V3.ColumnPair(Prilarix.Data.V3.HuiChuan.IdeaList.PlanId, Prilarix.Data.V3.HuiChuan.PlanList.PlanId));
            command.InnerJoin(Prilarix.Data.V3.HuiChuan.PlanEditor, new Prilarix.Data.V3.ColumnPair(Prilarix.Data.V3.HuiChuan.PlanList.PlanId, Prilarix.Data.V3.HuiChuan.PlanEditor.PlanId));
            command.InnerJoin(Prilarix.Data.V3.HuiChuan.GroupList, new Prilarix.Data.V3.ColumnPair(Prilarix.Data.V3.HuiChuan.PlanList.GroupId, Prilarix.Data.V3.HuiChuan.GroupList.GroupId));
            command.InnerJoin(Prilarix.Data.V3.HuiChuan.GroupEditor, new Prilarix.Data.V3.ColumnPair(Prilarix.Data.V3.HuiChuan.GroupList.GroupId, Prilarix.Data.V3.HuiChuan.GroupEditor.GroupId));
            command.InnerJoin(Prilarix.Data.V3.HuiChuan.Account, new Prilarix.Data.V3.ColumnPair(Prilarix.Data.V3.HuiChuan.GroupList.AccountId, Prilarix.Data.V3.HuiChuan.Account.AccountId));
            // The report-statistics table is left-joined onto the idea, so ideas without
            // statistics still appear, with null statistic columns.
            command.LeftJoin(Prilarix.Data.V3.HuiChuan.IdeaList, Prilarix.Data.V3.HuiChuan.IdeaReportStatis, new Prilarix.Data.V3.ColumnPair(Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId, Prilarix.Data.V3.HuiChuan.IdeaReportStatis.IdeaId));
            return command;
        }

        /// <summary>
        /// 批量添加
        /// </summary>
        private void Button_AddBatch_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // Stops when CheckAuthority returns false, before any tracking call or dialog.
                if (!Prilarix.HuiChuan.Client.Common.DataGridHelper.CheckAuthority())
                {
                    return;
                }
                Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.SEM推广创意控件, 1004000L, StringTable.Get(66906), StringTable.Get(119322));
                Prilarix.HuiChuan.Client.Controls.Modules.ModuleBatchAddAction module = new Prilarix.HuiChuan.Client.Controls.Modules.ModuleBatchAddAction();
                // The batch-add dialog is set to this material type with the Plan tree type and
                // the Normal add type.
                module.SetType(Prilarix.HuiChuan.Model.ELocalMateriayType.SEM推广创意标题图集, Prilarix.ExControl.EExBatchTreeType.Plan, Prilarix.HuiChuan.Common.EPlanBatchAddType.Normal, true);
                ShellWindow.PopupShowDialog(StringTable.Get(146136), module, System.Windows.Window.GetWindow(this));
            }
            catch (System.Exception ex)
            {
                LogHelper.Logger.Error(StringTable.Get(66942), ex);
            }
        }

        /// <summary>
        /// 上传
        /// </summary>
        private void JwButtonBoxItem_Upload_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // At least one row must be selected; otherwise a message is shown and no tracking
                // event is sent.
                if (this.JwDataGrid_SEMSeniorTitleAtlas.SelectedCount == 0)
                {
                    MessageHelper.Show(StringTable.Get(20202), StringTable.Get(9114), false);
                    return;
                }
                Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.SEM推广创意控件, 1001000L, StringTable.Get(24492), StringTable.Get(119322));
                // GetSelectedIds is passed as a method, so the window collects the selection when
                // it calls it, not when the window is created.
                Prilarix.HuiChuan.Client.Controls.Upload.UploadWindow window = new Prilarix.HuiChuan.Client.Controls.Upload.UploadWindow(this.GetSelectedIds, Prilarix.HuiChuan.Model.ELocalMateriayType.SEM推广创意标题图集, false);
                ShellWindow.PopupShowDialog(StringTable.Get(22976), window, System.Windows.Window.GetWindow(this));
            }
            catch (System.Exception ex)
            {
                LogHelper.Logger.Error(StringTable.Get(24506), ex);
            }
        }

        /// <summary>
        /// 新建管理
        /// </summary>
        private void Button_Add_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.SEM推广创意控件, 1003000L, StringTable.Get(67208), StringTable.Get(119322));
                // AddNewAction is the callback the dialog runs to save new rows; GetWindowSize
                // supplies the dialog's sizes.
                AutoAdd module = new AutoAdd(Prilarix.HuiChuan.Model.ELocalMateriayType.SEM推广创意标题图集, this.AddNewAction);
                module.GetSize += new System.Func<double, double, System.Collections.Generic.List<System.Windows.Size>>(this.GetWindowSize);
                // The title is the material type's attached display text plus a StringTable
                // suffix. The grid is refreshed only when the dialog returns true.
                if (ShellWindow.PopupShowDialog(Prilarix.Common.Extensions.EnumExtensions.GetAttachBinderData(Prilarix.HuiChuan.Model.ELocalMateriayType.SEM推广创意标题图集) + StringTable.Get(21854), module, System.Windows.Window.GetWindow(this)))
                {
                    this.RefreshSelected();
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.Logger.Error(StringTable.Get(24932), ex);
            }
        }

        /// <summary>
        /// 主动添加到数据里面的线程动作
        /// </summary>
        private bool AddNewAction(long rPlanId, System.Collections.Generic.Dictionary<long, System.Collections.Generic.List<long>> rGIds, System.Collections.Generic.Dictionary<string, object> rDictionary, Prilarix.Common.Progress rProgress)
        {
            // Converts the dialog's name-to-value dictionary into column-to-value pairs for
            // BSEMSeniorTitleAtlas.AddNew. Names are matched exactly, case-sensitively, against
            // the editor table's columns. Unknown names are logged and skipped, so the known
            // fields are still saved. Example: keys A and B where only A is a column give one pair
            // for A and one log line for B.
            System.Collections.Generic.Dictionary<Prilarix.Data.V3.SqlColumn, object> rColumns = new System.Collections.Generic.Dictionary<Prilarix.Data.V3.SqlColumn, object>();
            System.Collections.Generic.List<Prilarix.Data.V3.Column> sqlCoulumns = Prilarix.Data.V3.HuiChuan.SEMSeniorTitleAtlasEditor.GetColumns().ToList(); //获取所有列

            foreach (var item in rDictionary.Keys)
            {
                Prilarix.Data.V3.Column sqlCoulumn = sqlCoulumns.Find(a => a.Name.Equals(item));
                if (sqlCoulumn is null)
                {
                    LogHelper.Logger.Error(StringTable.Get(138460) + item + StringTable.Get(138478));
                    continue;
                }
                // The found Column is converted to SqlColumn explicitly, and the pair dictionary
                // is keyed by that SqlColumn.
                rColumns[(Prilarix.Data.V3.SqlColumn)sqlCoulumn] = rDictionary[item];
            }
            // AddNew's result goes back to the dialog unchanged. rPlanId, rGIds and rProgress are
            // passed through untouched.
            return Prilarix.HuiChuan.Bll.BSEMSeniorTitleAtlas.AddNew(rPlanId, rGIds, rColumns, rProgress);
        }

        /// <summary>
        /// 计算窗口大小
        /// </summary>
        /// <param name="max_width"></param>
        /// <param name="max_height"></param>
        /// <returns></returns>
        private System.Collections.Generic.List<System.Windows.Size> GetWindowSize(double max_width, double max_height)
        {
            try
            {
                // Returns a single size equal to the limits it receives. Example: 800 by 600 gives
                // one Size of 800 by 600. It returns null only if building the list throws.
                return new System.Collections.Generic.List<System.Windows.Size>()
                {
                    new System.Windows.Size
                    {
                        Width = max_width,
                        Height = max_height,
                    },
                };
            }
            catch (System.Exception error)
            {
                LogHelper.Logger.Error(StringTable.Get(71220), error);
                return null;
            }
        }
        /// <summary>
        /// Excel操作方法
        /// </summary>
        #region  CommandManager.ExcelManager方法

        public void Button_Export_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // FormatExportValue is handed to ExportHelper so exported cells can be rewritten
                // from stored codes into display text.
                Prilarix.HuiChuan.Client.Common.ExportHelper.Export(this.JwDataGrid_SEMSeniorTitleAtlas, StringTable.Get(146156), this.FormatExportValue);
            }
            catch (System.Exception ex)
            {
                LogHelper.Logger.Error(StringTable.Get(24878), ex);
            }
        }

        /// <summary>
        /// 前端处理数据信息
        /// </summary>
        /// <param name="dataReaderItem"></param>
        /// <param name="column"></param>
        /// <returns></returns>
        private object FormatExportValue(Prilarix.Data.V3.DataReaderItem dataReaderItem, Prilarix.Data.V3.SqlColumn column)
        {
            try
            {
                // The cell is cast to string, so a non-string value throws and the catch returns
                // 0. Null and empty both return the StringTable(19576) placeholder.
                string content = (string)dataReaderItem[column];
                if (content == null || string.IsNullOrEmpty(content))
                {
                    return StringTable.Get(19576);
                }

                // The column's Name is used when set; AsName is used only when Name is null or
                // empty.
                string text = column.Name?.ToLower();
                if (string.IsNullOrEmpty(text))
                {
                    text = column.AsName.ToLower();
                }

                // Tag column: 0 or unparsable text gives null, so the cell is left blank. Any
                // other number is shown as its ETagType description. Example: "2" gives
                // ToDesc((ETagType)2).
                if (text == StringTable.Get(11596))
                {
                    int num3 = Prilarix.Common.MyConvert.ToInt(content, 0);
                    if (num3 == 0)
                    {
                        return null;
                    }

                    return Prilarix.HuiChuan.Common.CommonEnumExtensions.ToDesc((ETagType)num3);
                }
                // Status column: the number is mapped to EIdeaStatus, and unparsable text maps to
                // value 0.
                if (text == StringTable.Get(11606))
                {
                    return Prilarix.HuiChuan.Common.CommonEnumExtensions.ToDesc((Prilarix.HuiChuan.Common.EIdeaStatus)Prilarix.Common.MyConvert.ToInt(content, 0));
                }
                if (text == StringTable.Get(24188))
                {
                    // Pause text is turned into its description by CommonTypeManager.GetPauseDesc.
                    return QuaveNor.CommonTypeManager.GetPauseDesc(content);
                }
                if (text == StringTable.Get(43052))
                {
                    return Prilarix.HuiChuan.Common.CommonEnumExtensions.ToDesc((Prilarix.HuiChuan.Common.EShowMode)Prilarix.Common.MyConvert.ToInt(content, 0));
                }
                // These columns go through ExportHelper.GetNumContent instead of the numeric
                // formatting below.
                if (text == StringTable.Get(58866) || text == StringTable.Get(17904) || text == StringTable.Get(109754))
                {
                    return Prilarix.HuiChuan.Client.Common.ExportHelper.GetNumContent(content);
                }
                // These columns are returned as raw text and skip the zero and number handling
                // below.
                if (text == StringTable.Get(24168) || text == StringTable.Get(24096) || text == StringTable.Get(19702) || text == StringTable.Get(109736) || text == StringTable.Get(102198))
                {
                    return content.ToString();
                }

                // Remaining int columns: zero or unparsable text shows the placeholder. Other
                // values fall through and are returned unchanged at the end.
                if (column.Column.Type == Prilarix.Data.V3.DataType.Int && Prilarix.Common.MyConvert.ToInt(content, 0) == 0)
                {
                    return StringTable.Get(19576);
                }

                // Remaining double columns: zero shows the placeholder. If the title contains
                // either StringTable marker, the value is formatted as a percent; otherwise it is
                // formatted as a plain double. Example: "0.25" in such a titled column goes to
                // DoublePercent(0.25).
                if (column.Column.Type == Prilarix.Data.V3.DataType.Double)
                {
                    double num2 = Prilarix.Common.MyConvert.ToDouble(content, 0d);
                    if (num2 == 0.0)
                    {
                        return StringTable.Get(19576);
                    }

                    if (column.Title.IndexOf(StringTable.Get(110212)) >= 0 || column.Title.IndexOf(StringTable.Get(44312)) >= 0)
                    {
                        return Prilarix.Control.DisplayHelper.DoublePercent(num2);
                    }

                    return Prilarix.Control.DisplayHelper.Double(num2);
                }

                // Columns of any other type are exported as the stored text.
                return content;
            }
            catch (System.Exception ex)
            {
                LogHelper.Logger.Error(StringTable.Get(110220), ex);
                return 0;
            }
        }

        /// <summary>
        /// 删除操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Delete_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // The count is passed on as a number, while the ids are gathered later, when
                // DeleteManager calls GetSelectedIds.
                int selectedCount = this.JwDataGrid_SEMSeniorTitleAtlas.SelectedCount;
                if (selectedCount == 0)
                {
                    MessageHelper.Show(StringTable.Get(20202), StringTable.Get(9114), false);
                    return;
                }
                Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.SEM推广创意控件, 1005000L, StringTable.Get(24716), StringTable.Get(119322));
                // DeleteSEMSeniorTitleAtlas is the business method the manager runs. No refresh
                // callback is passed to Delete.
                Prilarix.HuiChuan.Client.Controls.CommandManager.DeleteManager.Delete(this.GetSelectedIds, selectedCount, Prilarix.HuiChuan.Model.ELocalMateriayType.SEM推广创意标题图集, Prilarix.HuiChuan.Bll.BSEMSeniorTitleAtlas.DeleteSEMSeniorTitleAtlas);
            }
            catch (System.Exception ex)
            {
                LogHelper.Logger.Error(StringTable.Get(24730), ex);
            }
        }

        /// <summary>
        /// 删除并重新添加的操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_DeleReAdd_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                int selectedCount = this.JwDataGrid_SEMSeniorTitleAtlas.SelectedCount;
                if (selectedCount == 0)
                {
                    MessageHelper.Show(StringTable.Get(20202), StringTable.Get(9114), false);
                    return;
                }
                Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.SEM推广创意控件, 1005001L, StringTable.Get(24354), StringTable.Get(119322));
                // Same flow as delete, using DeleteManager.DeleReAdd and the business method
                // DeleteReAddSEMSeniorTitleAtlas.
                Prilarix.HuiChuan.Client.Controls.CommandManager.DeleteManager.DeleReAdd(this.GetSelectedIds, selectedCount, Prilarix.HuiChuan.Model.ELocalMateriayType.SEM推广创意标题图集, Prilarix.HuiChuan.Bll.BSEMSeniorTitleAtlas.DeleteReAddSEMSeniorTitleAtlas);
            }
            catch (System.Exception ex)
            {
                LogHelper.Logger.Error(StringTable.Get(24372), ex);
            }
        }

        /// <summary>
        /// 还原操作
        /// </summary>
        /// <returns></returns>
        private void Button_Restore_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // This handler has no try/catch, so an exception leaves it. When it is reached through
            // RestoreCommand_Executed, that wrapper logs the exception.
            int selectedCount = this.JwDataGrid_SEMSeniorTitleAtlas.SelectedCount;
            if (selectedCount == 0)
            {
                MessageHelper.Show(StringTable.Get(20202), StringTable.Get(9114), false);
                return;
            }
            Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.SEM推广创意控件, 1009000L, StringTable.Get(24702), StringTable.Get(119322));
            // RefreshData is handed to RestoreManager as a callback, unlike the delete flows
            // above.
            Prilarix.HuiChuan.Client.Controls.CommandManager.RestoreManager.Restore(this.GetSelectedIds, selectedCount, Prilarix.HuiChuan.Model.ELocalMateriayType.SEM推广创意标题图集, Prilarix.HuiChuan.Bll.BSEMSeniorTitleAtlas.ResotreSEMSeniorTitleAtlas, this.RefreshData);
        }

        /// <summary>
        /// 复制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Copy_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                int selectedCount = this.JwDataGrid_SEMSeniorTitleAtlas.SelectedCount;
                if (selectedCount == 0)
                {
                    MessageHelper.Show(StringTable.Get(20202), StringTable.Get(9114), false);
                    return;
                }
                Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.SEM推广创意控件, 1006000L, StringTable.Get(24650), StringTable.Get(119322));
                // Copy works on SearchKeys: GetSelectedKeys supplies them, Convert groups them by
                // account, and mCopyColumn names the columns copied. The copy type is the only
                // difference from Button_Cut_Click apart from its tracking code.
                Prilarix.HuiChuan.Client.Controls.CommandManager.CopyManager.CopyMateriay(this.GetSelectedKeys, this.Convert, selectedCount, Prilarix.HuiChuan.Bll.BSEMSeniorTitleAtlas.mCopyColumn, Prilarix.HuiChuan.Model.ELocalMateriayType.SEM推广创意标题图集, Prilarix.HuiChuan.Common.CopyCutPasteType.复制, Prilarix.HuiChuan.Bll.BSEMSeniorTitleAtlas.Copy);
            }
            catch (System.Exception ex)
            {
                LogHelper.Logger.Error(StringTable.Get(24664), ex);
            }
        }

        /// <summary>
        /// 粘贴
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Paste_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // Reads the current copy/cut/paste model and stops unless its DataType is this
                // page's material type, so data copied on another page cannot be pasted here.
                Prilarix.HuiChuan.Common.CopyCutPasteModel model = Prilarix.HuiChuan.Common.CopyCutPasteHelper.GetModel();
                if (model.DataType != Prilarix.HuiChuan.Model.ELocalMateriayType.SEM推广创意标题图集)
                {
                    return;
                }
                // A tracking event is sent only when the model holds copied keys. The dialog still
                // opens when it holds none.
                if (model.Indexs.Count > 0)
                {
                    Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.SEM推广创意控件, 1008000L, StringTable.Get(24566), StringTable.Get(119322));
                }
                Prilarix.HuiChuan.Client.Controls.Modules.ModuleBatchCopy module = new Prilarix.HuiChuan.Client.Controls.Modules.ModuleBatchCopy();
                // The dialog gets delivery mode 1 and is set to paste this type under SEM推广创意.
                // PasteSubmit does the work when the user submits.
                module.setmdeliveryMode(1);
                module.SetType(Prilarix.HuiChuan.Model.ELocalMateriayType.SEM推广创意标题图集, Prilarix.HuiChuan.Model.ELocalMateriayType.SEM推广创意);
                module.ClickSubmit += new Prilarix.HuiChuan.Client.Controls.UserControlPopup.ButtonClickEventHandler(this.PasteSubmit);
                // When the dialog returns true, the grid is refreshed whatever the result state;
                // success only adds a second tracking event.
                if (ShellWindow.PopupShowDialog(StringTable.Get(146172), module, System.Windows.Window.GetWindow(this)))
                {
                    if (module.Result.State == Prilarix.HuiChuan.Client.Controls.ResultState.Success)
                    {
                        Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.SEM推广创意控件, 1008001L, StringTable.Get(120588), StringTable.Get(119322));
                    }
                    this.RefreshData();
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.Logger.Error(StringTable.Get(24592), ex);
            }
        }
        /// <summary>
        /// 粘贴action
        /// </summary>
        private Prilarix.HuiChuan.Client.Controls.IResult PasteSubmit(Prilarix.HuiChuan.Client.Controls.UserControlPopup.ButtonType arg1, Prilarix.HuiChuan.Client.Controls.UserControlPopup arg2)
        {
            // Runs on submit. It takes the chosen targets from module.Result.Data, re-reads the
            // copy model, and groups that model's keys by account with Convert.
            // PasteManager.PasteIdea then calls BSEMSeniorTitleAtlas.Paste. The dialog's own
            // Result object is returned to it.
            Prilarix.HuiChuan.Client.Controls.Modules.ModuleBatchCopy module = (Prilarix.HuiChuan.Client.Controls.Modules.ModuleBatchCopy)arg2;
            System.Collections.Generic.Dictionary<long, System.Collections.Generic.Dictionary<long, System.Collections.Generic.List<long>>> finalGIds = module.Result.Data;
            Prilarix.HuiChuan.Common.CopyCutPasteModel model = Prilarix.HuiChuan.Common.CopyCutPasteHelper.GetModel();
            System.Collections.Generic.Dictionary<long, System.Collections.Generic.List<long>> selectGIds = this.Convert(model.Indexs);

            Prilarix.HuiChuan.Client.Controls.CommandManager.PasteManager.PasteIdea(StringTable.Get(146172), selectGIds, finalGIds, model, Prilarix.HuiChuan.Bll.BSEMSeniorTitleAtlas.Paste);
            return module.Result;
        }

        /// <summary>
        /// 剪切
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Cut_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // No try/catch here either. The logic is identical to copy except for the tracking
            // code and the 剪切 type.
            int selectedCount = this.JwDataGrid_SEMSeniorTitleAtlas.SelectedCount;
            if (selectedCount == 0)
            {
                MessageHelper.Show(StringTable.Get(20202), StringTable.Get(9114), false);
                return;
            }
            Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.SEM推广创意控件, 1007000L, StringTable.Get(24442), StringTable.Get(119322));
            Prilarix.HuiChuan.Client.Controls.CommandManager.CopyManager.CopyMateriay(this.GetSelectedKeys, this.Convert, selectedCount, Prilarix.HuiChuan.Bll.BSEMSeniorTitleAtlas.mCopyColumn, Prilarix.HuiChuan.Model.ELocalMateriayType.SEM推广创意标题图集, Prilarix.HuiChuan.Common.CopyCutPasteType.剪切, Prilarix.HuiChuan.Bll.BSEMSeniorTitleAtlas.Copy);
        }
        #endregion

        /// <summary>
        /// 编辑操作
        /// </summary>
        #region CommandManager.EditManager方法

        /// <summary>
        /// 文字编辑
        /// </summary>
        private void JwButtonBoxItem_WordEdit_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // GetSelectedCount returns the grid's SelectedCount, so this check matches the
                // other handlers.
                int selected = this.GetSelectedCount();
                if (selected == 0)
                {
                    MessageHelper.Show(StringTable.Get(20202), StringTable.Get(9114), false);
                    return;
                }
                Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.SEM推广创意控件, 1010000L, StringTable.Get(66198), StringTable.Get(146188));
                // Maps each word-edit mode to the business method that applies it. Each method
                // takes progress, a long and a list of longs (the shape of one GetSelectedIds
                // entry), plus the edit value.
                System.Collections.Generic.Dictionary<Prilarix.ExControl.EWordEditType, System.Action<Prilarix.Common.Progress, long, System.Collections.Generic.List<long>, object>> actions = new System.Collections.Generic.Dictionary<Prilarix.ExControl.EWordEditType, System.Action<Prilarix.Common.Progress, long, System.Collections.Generic.List<long>, object>>()
                {
                    { Prilarix.ExControl.EWordEditType.Common, Prilarix.HuiChuan.Bll.BSEMSeniorTitleAtlas.WordEditCommon },
                    { Prilarix.ExControl.EWordEditType.Replace, Prilarix.HuiChuan.Bll.BSEMSeniorTitleAtlas.WordEditReplace },
                    { Prilarix.ExControl.EWordEditType.Insert, Prilarix.HuiChuan.Bll.BSEMSeniorTitleAtlas.WordEditInsert },
                    { Prilarix.ExControl.EWordEditType.Delete, Prilarix.HuiChuan.Bll.BSEMSeniorTitleAtlas.WordEditDelete },
                };
                // RefreshEditControl is the after-edit callback, and _wordEditModel reopens the
                // dialog with the last settings.
                Prilarix.HuiChuan.Client.Controls.SeniorEditor.ModuleWordEdit module = new Prilarix.HuiChuan.Client.Controls.SeniorEditor.ModuleWordEdit(Prilarix.HuiChuan.Model.ELocalMateriayType.SEM推广创意标题图集, selected, this.GetSelectedIds, actions, this.RefreshEditControl, _wordEditModel);
                ShellWindow.PopupShowDialog(StringTable.Get(146210), module, System.Windows.Window.GetWindow(this));
                if (module.Result.Data != null)
                {
                    _wordEditModel = module.Result.Data;
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.Logger.Error(StringTable.Get(66654), ex);
            }
        }

        /// <summary>
        /// URL编辑
        /// </summary>
        private void JwButtonBoxItem_UrlEdit_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                int selected = this.GetSelectedCount();
                if (selected == 0)
                {
                    // Same empty-selection check as the other handlers, but with a different
                    // StringTable message.
                    MessageHelper.Show(StringTable.Get(66596), StringTable.Get(9114), false);
                    return;
                }
                Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.SEM推广创意控件, 1010000L, StringTable.Get(66198), StringTable.Get(146230));
                // A single business method, UrlEdit, handles every URL edit. It uses the same
                // refresh callback as word edit and its own stored model.
                Prilarix.HuiChuan.Client.Controls.SeniorEditor.ModuleURLEdit module = new Prilarix.HuiChuan.Client.Controls.SeniorEditor.ModuleURLEdit(Prilarix.HuiChuan.Model.ELocalMateriayType.SEM推广创意标题图集, selected, this.GetSelectedIds, Prilarix.HuiChuan.Bll.BSEMSeniorTitleAtlas.UrlEdit, this.RefreshEditControl, _urlEditModel);
                ShellWindow.PopupShowDialog(StringTable.Get(146252), module, System.Windows.Window.GetWindow(this));
                if (module.Result.Data != null)
                {
                    _urlEditModel = module.Result.Data;
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.Logger.Error(StringTable.Get(110030), ex);
            }
        }

        /// <summary>
        /// 添加追踪参数
        /// </summary>
        private void JwButtonBoxItem_AddPara_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // Authority is checked before the selection, so a refused check shows no selection
                // message.
                if (!Prilarix.HuiChuan.Client.Common.DataGridHelper.CheckAuthority())
                {
                    return;
                }
                if (this.GetSelectedCount() < 1)
                {
                    MessageHelper.Show(StringTable.Get(20202), StringTable.Get(9114), false);
                    return;
                }
                Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.SEM推广创意控件, 1012000L, StringTable.Get(66514), StringTable.Get(119322));
                string title = StringTable.Get(66536);
                Prilarix.HuiChuan.Client.Controls.Modules.ModuleUrlParam module = new Prilarix.HuiChuan.Client.Controls.Modules.ModuleUrlParam();
                // The dialog's parameters reach EditManager.AddPara only when the dialog returns
                // true. The selection count is read again at that point, after the dialog has
                // closed.
                if (ShellWindow.PopupShowDialog(title, module, System.Windows.Window.GetWindow(this)))
                {
                    Prilarix.HuiChuan.Client.Controls.CommandManager.EditManager.AddPara(this.GetSelectedCount(), this.GetSelectedIds, this.RefreshEditControl, module.Result.Data, Prilarix.HuiChuan.Bll.BSEMSeniorTitleAtlas.AddPara);
                    if (module.Result.State == Prilarix.HuiChuan.Client.Controls.ResultState.Success)
                    {
                        Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.SEM推广创意控件, 1012002L, StringTable.Get(66350), StringTable.Get(119322));
                    }
                    // RefreshSelected runs after AddPara whatever the result state.
                    // RefreshEditControl, passed to AddPara above, refreshes as well.
                    RefreshSelected();
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.Logger.Error(StringTable.Get(66552), ex);
            }
        }

        /// <summary>
        /// 删除追踪参数
        /// </summary>
        private void JwButtonBoxItem_DeletePara_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // No try/catch and no dialog here: after the selection check, the tracking event and
            // EditManager.DeletePara run straight away.
            if (this.GetSelectedCount() == 0)
            {
                MessageHelper.Show(StringTable.Get(20202), StringTable.Get(9114), false);
                return;
            }
            Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.SEM推广创意控件, 1012001L, StringTable.Get(66328), StringTable.Get(119322));
            Prilarix.HuiChuan.Client.Controls.CommandManager.EditManager.DeletePara(this.GetSelectedCount(), this.GetSelectedIds, this.RefreshEditControl, Prilarix.HuiChuan.Bll.BSEMSeniorTitleAtlas.DeletePara);
            // The second tracking event is sent after DeletePara returns. DeletePara returns
            // nothing that is checked, so it is sent whatever the outcome.
            Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.SEM推广创意控件, 1012002L, StringTable.Get(66350), StringTable.Get(119322));
        }
        /// <summary>
        /// 刷新方法
        /// </summary>
        public override void RefreshData()
        {
            // Overrides the base refresh by telling the grid to reload. Restore, paste, advanced
            // search and ResetGridColumn call it.
            this.JwDataGrid_SEMSeniorTitleAtlas.ToRefreshData();
        }

        /// <summary>
        /// 刷新统一操作控件
        /// </summary>
        private void RefreshEditControl()
        {
            //重新加载到统一编辑上
            RefreshSelected();
            // After the grid refresh, AutoEdit is reloaded with the current selection so it shows
            // the edited values. The edit managers and dialogs receive this method as their
            // after-edit callback.
            this.AutoEdit.LoadData(this.JwDataGrid_SEMSeniorTitleAtlas.GetSelectedKeysList());
        }
        #endregion

        /// <summary>
        /// 分页模式查要求数据
        /// </summary>
        /// <returns></returns>
        private Prilarix.Data.V3.SearchIndex[] GetSearchIndexs(Prilarix.ExControl.ExGridDataCondition condition)
        {
            try
            {
                // Builds one SearchIndex per item in SelectTreeItems: the database index comes
                // from the item's account, the row filter from its plan and group ids, and the
                // grid condition is ANDed on top. Example: Ids {10, 11}, FirstLevelIds {3} and
                // condition W give (PlanId in 10,11 or GroupId in 3) and W. With no ids only W
                // applies, and with no condition either the index has no Where. An empty
                // SelectTreeItems gives an empty array.
                System.Collections.Generic.List<Prilarix.Data.V3.SearchIndex> indexs = new System.Collections.Generic.List<Prilarix.Data.V3.SearchIndex>();
                foreach (Prilarix.HuiChuan.Model.MLeftTreeFilter item in SelectTreeItems)
                {
                    Prilarix.Data.V3.SearchIndex index = new Prilarix.Data.V3.SearchIndex();
                    // Each tree item's rows are read from the database that DBKeyHelper assigns to
                    // its accId.
                    index.Index = Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(item.accId);
                    if (item.Ids != null && item.Ids.Count > 0)
                    {
                        // Plan ids filter on IdeaList.PlanId.
                        index.Where = Prilarix.Data.V3.HuiChuan.IdeaList.PlanId == item.Ids.ToArray();
                    }
                    if (item.FirstLevelIds != null && item.FirstLevelIds.Count > 0)
                    {
                        if (index.Where == null)
                        {
                            // Group ids alone become the filter. When plan ids are already
                            // present, group ids are ORed in, which widens the match rather than
                            // narrowing it.
                            index.Where = Prilarix.Data.V3.HuiChuan.IdeaList.GroupId == item.FirstLevelIds.ToArray();
                        }
                        else
                        {
                            index.Where.Or(Prilarix.Data.V3.HuiChuan.IdeaList.GroupId == item.FirstLevelIds.ToArray());
                        }
                    }

                    if (condition != null && condition.Where != null)
                    {
                        if (index.Where == null)
                        {
                            // Copy is used when this index has no Where of its own; otherwise the
                            // grid condition is ANDed onto the tree filter.
                            index.Where = condition.Where.Copy();
                        }
                        else
                        {
                            index.Where.And(condition.Where);
                        }
                    }
                    indexs.Add(index);
                    // Registers the report-statistics table, the same table GetCommandSql
                    // left-joins, for every database index built here.
                    Prilarix.HuiChuan.Helper.DBKeyHelper.ReportStatis(Prilarix.Data.V3.HuiChuan.IdeaReportStatis, index.Index);
                }
                // The grid's sort is written to the shared cache each time indexes are built.
                // condition must not be null at this point; if it is, the exception is logged and
                // null is returned.
                _mCache.Sort = condition.Sort;
                return indexs.ToArray();
            }
            catch (System.Exception ex)
            {
                LogHelper.Logger.Error(StringTable.Get(20370), ex);
                return null;
            }
        }

        /// <summary>
        /// 选择项变化
        /// </summary>
        /// <param name="keys"></param>
        private void JwDataGrid_TitleAtlasList_SelectedKeysChanged(System.Collections.Generic.List<string> keys)
        {
            this.AutoEdit.LoadData(keys);
        }

        /// <summary>
        /// 获取选择列表的种子key列表（种子对应的表 IdeaList）
        /// </summary>
        /// <returns></returns>
        private System.Collections.Generic.List<QuaveNor.Ellanix.SelectedIndex<long>> GetSelectedIndexs()
        {
            // Flattens the platform → account → ids map from ConvertSearchKeys into one
            // SelectedIndex per account. Example: two rows of account 100 and one of account 200,
            // all on platform 1, give SelectedIndex(1, 100, [two ids]) and SelectedIndex(1, 200,
            // [one id]). On error the entries built so far are returned.
            System.Collections.Generic.List<QuaveNor.Ellanix.SelectedIndex<long>> selectedIndexs = new System.Collections.Generic.List<QuaveNor.Ellanix.SelectedIndex<long>>();
            try
            {
                // The grid is read directly here, not through InvokeHelper as GetSelectedIds does.
                foreach (var item in this.ConvertSearchKeys(this.JwDataGrid_SEMSeniorTitleAtlas.GetSelectedKeys()))
                {
                    foreach (var value in item.Value)
                    {
                        selectedIndexs.Add(new QuaveNor.Ellanix.SelectedIndex<long>(item.Key, value.Key, value.Value));
                    }
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.Logger.Error(StringTable.Get(20434), ex);
            }
            return selectedIndexs;
        }

        /// <summary>
        /// 数据转换
        /// </summary>
        /// <param name="aKeys"></param>
        /// <returns></returns>
        private System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<long, System.Collections.Generic.List<long>>> ConvertSearchKeys(System.Collections.Generic.List<Prilarix.Data.V3.SearchKey> aKeys)
        {
            // Groups keys by platform and then by account. An empty list returns an empty map.
            // Example: keys (platform 1, account 100, "5") and (1, 100, "6") give {1: {100: [5,
            // 6]}}. Duplicate keys add duplicate ids.
            System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<long, System.Collections.Generic.List<long>>> gIds = new System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<long, System.Collections.Generic.List<long>>>();
            Prilarix.Data.V3.SearchKey[] keys = aKeys.ToArray();
            if (keys == null || keys.Length == 0)
            {
                return gIds;
            }
            foreach (Prilarix.Data.V3.SearchKey item_key in keys)
            {
                int platform = item_key.DBIndex.Plat;
                long accountId = item_key.DBIndex.ID;
                // Key[0] is cast to string and then parsed, so a key that does not parse becomes
                // id 0.
                long id = Prilarix.Common.MyConvert.ToLong((string)item_key.Key[0], 0L);
                if (!gIds.ContainsKey(platform))
                {
                    gIds[platform] = new System.Collections.Generic.Dictionary<long, System.Collections.Generic.List<long>>();
                }
                if (!gIds[platform].ContainsKey(accountId))
                {
                    gIds[platform][accountId] = new System.Collections.Generic.List<long>();
                }
                // Inner dictionaries and lists are created on first sight of a platform or
                // account, so every id lands under its own platform and account.
                gIds[platform][accountId].Add(id);
            }
            return gIds;
        }

        /// <summary>
        /// 获取选择的数量
        /// </summary>
        /// <returns></returns>
        private int GetSelectedCount()
        {
            return this.JwDataGrid_SEMSeniorTitleAtlas.SelectedCount;
        }

        /// <summary>
        /// 获取数据索引
        /// </summary>
        /// <returns></returns>
        private System.Collections.Generic.List<Prilarix.Data.V3.SearchKey> GetSelectedKeys()
        {
            return this.JwDataGrid_SEMSeniorTitleAtlas.GetSelectedKeys();
        }

        /// <summary>
        /// 获取选择列表的平台和种子集合
        /// </summary>
        /// <returns></returns>
        private System.Collections.Generic.Dictionary<long, System.Collections.Generic.List<long>> GetSelectedIds()
        {
            // The selection is read through InvokeHelper.Invoke, so the grid is accessed on the UI
            // thread even when a manager or dialog calls this from another thread. The keys are
            // then grouped with Convert.
            System.Collections.Generic.List<Prilarix.Data.V3.SearchKey> _Keys = new System.Collections.Generic.List<Prilarix.Data.V3.SearchKey>();
            InvokeHelper.Invoke(() => {
                _Keys = this.JwDataGrid_SEMSeniorTitleAtlas.GetSelectedKeys();
            });

            return this.Convert(_Keys);
        }

        /// <summary>
        /// 按账户分组选择项
        /// </summary>
        /// <returns></returns>
        private System.Collections.Generic.Dictionary<long, System.Collections.Generic.List<long>> Convert(System.Collections.Generic.List<Prilarix.Data.V3.SearchKey> aKeys)
        {
            // Groups keys by DBIndex.ID and ignores the platform. Example: keys (100, 5), (100, 6)
            // and (200, 7) give {100: [5, 6], 200: [7]}. GetSelectedIds, copy, cut and PasteSubmit
            // all go through here.
            System.Collections.Generic.Dictionary<long, System.Collections.Generic.List<long>> gIds = new System.Collections.Generic.Dictionary<long, System.Collections.Generic.List<long>>();
            for (int i = 0; i < aKeys.Count; i++)
            {
                if (!gIds.ContainsKey(aKeys[i].DBIndex.ID))
                {
                    gIds[aKeys[i].DBIndex.ID] = new System.Collections.Generic.List<long>();
                }
                // Key[0] is unboxed to long directly, unlike ConvertSearchKeys, which parses it
                // from a string. The value must therefore already be a boxed long, or the cast
                // throws.
                gIds[aKeys[i].DBIndex.ID].Add((long)aKeys[i].Key[0]);
            }
            return gIds;
        }

        /// <summary>
        /// Rebuilds the columns, which also refills mColumns, reapplies them to the grid with the
        /// same cache, and reloads the data so the cells match the new columns.
        /// </summary>
        internal void ResetGridColumn()
        {
            try
            {
                //初始化表格列
                int fixedCount = 0;
                System.Collections.Generic.List<Prilarix.ExControl.ExGridDataColumn> dataColoumns = this.FormatDataGridColumn(out fixedCount);

                this.JwDataGrid_SEMSeniorTitleAtlas.ResetColumn(_mCache, dataColoumns, fixedCount);
                this.RefreshData();
            }
            catch (System.Exception e)
            { LogHelper.Logger.Error(StringTable.Get(25180), e); }
        }


        /// <summary>
        /// 统一编辑栏
        /// </summary>
        #region  JWEditControl方法
        /// <summary>
        /// 刷新加载选中项
        /// </summary>
        private void RefreshSelected()
        {
            // Delegates to the grid's FreshChontrol. The add, add-parameter and after-edit flows
            // call it.
            this.JwDataGrid_SEMSeniorTitleAtlas.FreshChontrol();
        }

        /// <summary>
        /// 搜索追踪
        /// </summary>
        /// <param name="sender"></param>
        private void TrackTextSearch(object sender)
        {
            // Tracking handlers send one click event each with a fixed code. The sort and filter
            // events also put the column name into the text.
            Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.SEM推广创意表格, 2001001L, StringTable.Get(21154), StringTable.Get(16706));
        }
        /// <summary>
        /// 排序追踪
        /// </summary>
        /// <param name="args"></param>
        private void TrackSortChanged(object args)
        {
            string columnName = string.Empty;
            // An argument that is not a sort object still sends the event, with an empty column
            // name.
            Prilarix.Control.JwDataGridColumnSort sort = args as Prilarix.Control.JwDataGridColumnSort;
            if (sort != null)
            {
                columnName = sort.ColumnSortName;
            }
            Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.SEM推广创意表格, 2003001L, StringTable.Get(21178) + columnName + StringTable.Get(21188), StringTable.Get(16706));
        }

        /// <summary>
        /// 筛选追踪
        /// </summary>
        /// <param name="arg"></param>
        private void TrackFilter(object arg)
        {
            // Nothing is sent when the argument is not a grid column.
            Prilarix.ExControl.ExGridDataColumn column = arg as Prilarix.ExControl.ExGridDataColumn;
            if (column != null)
            {
                Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.SEM推广创意表格, 2002001L, StringTable.Get(21202) + column.ColumnName + StringTable.Get(21188), StringTable.Get(16706));
            }
        }

        /// <summary>
        /// 进入高级查询
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ItemBorderMouseDown(object sender, System.Windows.RoutedEventArgs e)
        {
            // Applies a saved template: the item comes from the clicked Border's Tag, its
            // conditions become a WHERE, and the grid receives it as a custom filter labelled with
            // the template name. A non-Border sender, a missing template or a WHERE with no
            // clauses does nothing.
            Prilarix.ExControl.MAdvSearchTemplateItem item = null;
            System.Windows.Controls.Border bor = sender as System.Windows.Controls.Border;
            if (bor != null)
            {
                item = bor.Tag as Prilarix.ExControl.MAdvSearchTemplateItem;
            }
            if (item == null)
            {
                return;
            }
            Prilarix.Data.V3.WhereBuilder where = this.GetAdvSearchWhere(item.Conditions);
            if (where.WhereCount <= 0)
            {
                return;
            }
            // No explicit RefreshData follows here, unlike in AdvSearchChanged.
            this.JwDataGrid_SEMSeniorTitleAtlas.SetFilterCustomWhere(StringTable.Get(21212), item.TemplateName, where);
        }

        /// <summary>
        /// 转换当前高级查询
        /// </summary>
        /// <param name="conditions"></param>
        /// <returns></returns>
        public Prilarix.Data.V3.WhereBuilder GetAdvSearchWhere(System.Collections.Generic.List<Prilarix.ExControl.MAdvSearchColumnCondition> conditions)
        {
            // ANDs together the WHERE that AdvSearchManager.FilterValue builds for each condition
            // and skips any that produce no clauses. Null or empty input returns the new builder
            // unchanged.
            Prilarix.Data.V3.WhereBuilder where = new Prilarix.Data.V3.WhereBuilder();
            if (conditions == null || conditions.Count <= 0)
            {
                return where;
            }
            foreach (Prilarix.ExControl.MAdvSearchColumnCondition item in conditions)
            {
                var tWhere = Prilarix.ExControl.AdvSearchManager.FilterValue(item.Column, item.Filter);
                if (tWhere.WhereCount > 0)
                {
                    where.And(tWhere);
                }
            }
            return where;
        }

        /// <summary>
        /// 编辑高级查询
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ButtonEditClick(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // The template to edit comes from the edit button's Tag. A non-Button sender or a
                // missing template ends the handler without a dialog.
                System.Windows.Controls.Button buttonEdit = sender as System.Windows.Controls.Button;
                Prilarix.ExControl.MAdvSearchTemplateItem item;
                if (buttonEdit != null)
                {
                    item = buttonEdit.Tag as Prilarix.ExControl.MAdvSearchTemplateItem;
                    if (item == null)
                    {
                        return;
                    }
                }
                else
                {
                    return;
                }

                ModuleAdvSearch module = new ModuleAdvSearch();
                // Passing the existing item, rather than the null the add handler passes, ties the
                // dialog to that template. mColumns has to be filled by FormatDataGridColumn
                // first, or the dialog is given an empty column list. Results come back through
                // AdvSearchChanged.
                module.IniAdvSearch(_moduleParamType, mColumns, this.AdvSearchChanged, item);
                ShellWindow.PopupShowDialog(StringTable.Get(21224), module, System.Windows.Window.GetWindow(this));
            }
            catch (System.Exception ex)
            {
                LogHelper.Logger.Error(_moduleParamType + StringTable.Get(21236), ex);
            }
        }

        /// <summary>
        /// 删除高级查询
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ButtonDeleteClick(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                System.Windows.Controls.Button buttonDel = sender as System.Windows.Controls.Button;
                Prilarix.ExControl.MAdvSearchTemplateItem item;
                if (buttonDel != null)
                {
                    item = buttonDel.Tag as Prilarix.ExControl.MAdvSearchTemplateItem;
                    if (item == null)
                    {
                        return;
                    }
                }
                else
                {
                    return;
                }

                // After a Yes, templates are read fresh from storage, the entry with the same UUID
                // is removed, and the list is saved and reloaded into the combo. If no UUID
                // matches, the unchanged list is still saved.
                if (Prilarix.Control.JwMessageBox.Show(StringTable.Get(21336) + item.TemplateName + StringTable.Get(21354), StringTable.Get(9114), Prilarix.Control.JwMessageBoxButton.YESNO) == System.Windows.MessageBoxResult.Yes)
                {
                    Prilarix.ExControl.MSearchTemplates templates = Prilarix.ExControl.AdvSearchManager.GetSearchTemplates(_moduleParamType, Prilarix.Data.V3.Ellanix.DataCache.UserId, Prilarix.Data.V3.HuiChuan.DataBase);
                    Prilarix.ExControl.MAdvSearchTemplateItem delitem = null;
                    foreach (Prilarix.ExControl.MAdvSearchTemplateItem item1 in templates)
                    {
                        // Matched by UUID; the first match is removed and the search stops.
                        if (item.UUID == item1.UUID)
                        {
                            delitem = item1;
                            break;
                        }
                    }
                    if (delitem != null)
                    {
                        templates.Remove(delitem);
                    }

                    Prilarix.ExControl.AdvSearchManager.SaveTemplates(_moduleParamType, Prilarix.Data.V3.Ellanix.DataCache.UserId, templates);
                    LoadAdvSearchTemplates();
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.Logger.Error(_moduleParamType + StringTable.Get(21362), ex);
            }
        }

        /// <summary>
        /// 添加高级查询
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ButtonAddClick(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch module = new ModuleAdvSearch();
                // A null template starts a new one. As with editing, the result arrives through
                // AdvSearchChanged.
                module.IniAdvSearch(_moduleParamType, mColumns, this.AdvSearchChanged, null);
                ShellWindow.PopupShowDialog(StringTable.Get(21224), module, System.Windows.Window.GetWindow(this));
            }
            catch (System.Exception ex)
            {
                LogHelper.Logger.Error(_moduleParamType + StringTable.Get(21466), ex);
            }
        }

        /// <summary>
        /// 高级查询Action
        /// </summary>
        /// <param name="obj"></param>
        private void AdvSearchChanged(Prilarix.ExControl.MAdvSearchTemplateItem obj)
        {
            //模板发生改变
            LoadAdvSearchTemplates();
            // The combo list is reloaded even when obj is null. Only a non-null template is
            // applied as a custom filter and followed by a refresh.
            if (obj == null)
            {
                return;
            }
            Prilarix.Data.V3.WhereBuilder where = this.GetAdvSearchWhere(obj.Conditions);
            this.JwDataGrid_SEMSeniorTitleAtlas.SetFilterCustomWhere(StringTable.Get(21212), obj.TemplateName, where);
            this.RefreshData();
        }

        /// <summary>
        /// 加载高级筛选模板
        /// </summary>
        private void LoadAdvSearchTemplates()
        {
            // Queues LoadAdvSearchTemplatesWork on the thread pool, so the combo is updated after
            // this method has returned.
            ThreadPoolHelper.Work(this.LoadAdvSearchTemplatesWork, "");
        }

        /// <summary>
        /// 读取高级筛选模板并显示
        /// </summary>
        private void LoadAdvSearchTemplatesWork()
        {
            // Templates are looked up by _moduleParamType and the current user id, the same keys
            // the delete handler saves under.
            Prilarix.ExControl.MSearchTemplates templates = Prilarix.ExControl.AdvSearchManager.GetSearchTemplates(_moduleParamType, Prilarix.Data.V3.Ellanix.DataCache.UserId, Prilarix.Data.V3.HuiChuan.DataBase);
            // ItemsSource is set on the control's UI thread through BeginInvoke, without waiting
            // for it to run.
            InvokeHelper.BeginInvoke(() =>
            {
                this.JwComboBoxSearch_AdvSearch.ItemsSource = templates;
            }, this);
        }

        /// <summary>
        /// 选择父层次
        /// </summary>
        /// <param name="item"></param>
        internal void SelectParent(Prilarix.Common.KeyValueItem item)
        {
            try
            {
                // Filters the grid to one plan: item.Tag is parsed as a long and compared with
                // PlanList.PlanId. A Tag that is not a positive number does nothing. item.Key is
                // only the label shown for the filter. Example: Tag "42" attaches PlanId == 42.
                long aid = Prilarix.Common.MyConvert.ToLong(item.Tag, 0L);
                if (aid > 0)
                {
                    string treeAccountName = item.Key; //拼接Where
                    Prilarix.Data.V3.WhereBuilder where = new Prilarix.Data.V3.WhereBuilder();
                    where.And(Prilarix.Data.V3.HuiChuan.PlanList.PlanId == aid);
                    this.JwDataGrid_SEMSeniorTitleAtlas.SetFilterAttach(_moduleParamType + StringTable.Get(25206), StringTable.Get(25232), treeAccountName, where);
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.Logger.Error(StringTable.Get(25240), ex);
            }
        }
        #endregion

        #region KeywordAutoCommand方法

        /// <summary>
        /// 显示选中项的编辑值
        /// </summary>
        /// <param name="key"></param>
        private void AutoEdit_SetEditValue(string key)
        {
            try
            {
                // Builds the control-to-column map lazily on first use.
                if (_editColumns == null)
                {
                    InitEditColumns();
                }
                // Selects the editable columns plus RepeatTag and LocalStatus, which SetError
                // needs below.
                System.Collections.Generic.List<Prilarix.Data.V3.SqlColumn> columns = _editColumns.Values.ToList();
                columns.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorTitleAtlasEditor.RepeatTag);
                columns.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorTitleAtlasEditor.LocalStatus);
                Prilarix.Data.V3.Command command = Prilarix.Data.V3.HuiChuan.SEMSeniorTitleAtlasEditor.Select(columns.ToArray());
                // The key is an account id and an idea id joined by '_'. Example: "123_456" reads
                // idea 456 from the database for account 123. Any other number of parts stops here
                // without clearing the panel, and a part that does not parse becomes 0.
                string[] keys = key.Split('_');
                if (keys == null || keys.Length != 2)
                {
                    return;
                }
                long accountId = Prilarix.Common.MyConvert.ToLong(keys[0], 0L);
                long ideaId = Prilarix.Common.MyConvert.ToLong(keys[1], 0L);
                command.WhereBuilder = Prilarix.Data.V3.HuiChuan.SEMSeniorTitleAtlasEditor.IdeaId == ideaId;
                Prilarix.Data.V3.DataReader reader = command.ExecuteDataReader(Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(accountId));
                // Exactly one matching row is required; none or several clear the panel.
                if (reader.Read().Count() != 1)
                {
                    this.AutoEdit.SetClear();
                    return;
                }
                Prilarix.Data.V3.DataReaderItem item = reader.Read().First();
                System.Collections.Generic.List<string> values = new System.Collections.Generic.List<string>();
                // One value is added per edit column, in the order _editColumns enumerates them.
                foreach (Prilarix.Data.V3.SqlColumn column in _editColumns.Values)
                {
                    // The state column is shown as its EIdeaStatus description rather than the
                    // stored number, and a null state shows the StringTable(19576) placeholder.
                    if (column.Column.Name.Equals(Prilarix.Data.V3.HuiChuan.SEMSeniorTitleAtlasEditor.State.Name))
                    {
                        object value = item[column.Column];
                        values.Add(value == null ? StringTable.Get(19576) : Prilarix.HuiChuan.Common.CommonEnumExtensions.ToDesc((Prilarix.HuiChuan.Common.EIdeaStatus)Prilarix.Common.MyConvert.ToInt(value, 0)));
                    }
                    else
                    {
                        // Other columns are cast to string. A non-string value throws, and the
                        // catch below logs it.
                        values.Add((string)item[column.Column]);
                    }
                }
                this.AutoEdit.SetValues(values);
                // RepeatTag and LocalStatus are passed to SetError so the panel can mark the row's
                // duplicate and error state.
                this.AutoEdit.SetError((long?)item[Prilarix.Data.V3.HuiChuan.SEMSeniorTitleAtlasEditor.RepeatTag], (string)item[Prilarix.Data.V3.HuiChuan.SEMSeniorTitleAtlasEditor.LocalStatus]);
            }
            catch (System.Exception ex)
            {
                LogHelper.Logger.Error(StringTable.Get(138642), ex);
            }
        }

        /// <summary>
        /// 修改方法(更新)
        /// </summary>
        /// <param name="key"></param>
        /// <param name="newValue"></param>
        private void AutoEdit_DicValueChanged(string key, System.Collections.Generic.Dictionary<long, string> newValue)
        {
            try
            {
                // Does nothing until _editColumns exists, because unlike the other two AutoEdit
                // handlers it never builds the map. It also ignores null or empty values and an
                // empty key.
                if (this._editColumns == null || newValue == null || newValue.Count == 0)
                {
                    return;
                }
                if (string.IsNullOrEmpty(key))
                {
                    return;
                }
                // The key is reduced to its control name before the lookup. Unknown names are
                // logged and ignored.
                string realControlName = Prilarix.HuiChuan.Client.ControlHelper.GetName(key);
                if (!this._editColumns.TryGetValue(realControlName, out var column))
                {
                    LogHelper.Logger.Error(StringTable.Get(138670) + realControlName + StringTable.Get(138478));
                    return;
                }
                // Batch edit: newValue maps longs to new text. EditManager.EditBatchMethod
                // receives the column plus delegates that read the selection, refresh afterwards
                // and save through BSEMSeniorTitleAtlas.UpdataEditor.
                Prilarix.HuiChuan.Client.Controls.CommandManager.EditManager.EditBatchMethod(column.Column, newValue, this.GetSelectedCount, this.GetSelectedIndexs, this.RefreshEditControl, Prilarix.HuiChuan.Bll.BSEMSeniorTitleAtlas.UpdataEditor, this.JwDataGrid_SEMSeniorTitleAtlas.GetSelectedKeys);
            }
            catch (System.Exception ex)
            {
                LogHelper.Logger.Error(StringTable.Get(138700), ex);
            }
        }

        /// <summary>
        /// 获取控件的数据
        /// </summary>
        private void AutoEdit_ChangedEvent(string key, Prilarix.ExControl.Models.JwReturnData value)
        {
            try
            {
                if (this._editColumns == null)
                {
                    this.InitEditColumns();
                }
                // Values marked as unchanged are ignored.
                if (value.IsChanged == false)
                {
                    return;
                }
                // An empty value is applied only when at most one row is selected, so clearing the
                // field on this path never blanks several rows at once.
                if (string.IsNullOrEmpty(value.Value) && this.GetSelectedCount() > 1)
                {
                    return;
                }
                string realControlName = Prilarix.HuiChuan.Client.ControlHelper.GetName(key);
                if (!this._editColumns.TryGetValue(realControlName, out var column))
                {
                    LogHelper.Logger.Error(StringTable.Get(138670) + realControlName + StringTable.Get(138478));
                    return;
                }
                // Applies one value to every selected row through EditManager.EditorMethod, with
                // the same delegates as the batch path.
                Prilarix.HuiChuan.Client.Controls.CommandManager.EditManager.EditorMethod(column.Column, value.Value, this.GetSelectedCount, this.GetSelectedIndexs, this.RefreshEditControl, Prilarix.HuiChuan.Bll.BSEMSeniorTitleAtlas.UpdataEditor, this.JwDataGrid_SEMSeniorTitleAtlas.GetSelectedKeys);
            }
            catch (System.Exception ex)
            {
                LogHelper.Logger.Error(StringTable.Get(22006), ex);
            }
        }

        /// <summary>
        /// 初始化字段信息
        /// </summary>
        private void InitEditColumns()
        {
            try
            {
                // Maps each AutoEdit control name to the editor column with exactly the same name.
                // Controls without such a column are left out, and the change handlers then log
                // them as unknown. If an exception occurs, the map stays partly filled but
                // non-null, so it is not rebuilt.
                System.Collections.Generic.List<string> controls = this.AutoEdit.GetControlNames();
                this._editColumns = new System.Collections.Generic.Dictionary<string, Prilarix.Data.V3.SqlColumn>();
                System.Collections.Generic.List<Prilarix.Data.V3.Column> sqlcolumn = Prilarix.Data.V3.HuiChuan.SEMSeniorTitleAtlasEditor.GetColumns().ToList();

                foreach (var item in controls)
                {
                    Prilarix.Data.V3.Column col = sqlcolumn.Find(a => a.Name.Equals(item));
                    if (col is not null)
                    {
                        this._editColumns[item] = (Prilarix.Data.V3.SqlColumn)col;
                    }
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.Logger.Error(StringTable.Get(138734), ex);
            }
        }
        #endregion

        /// <summary>
        /// 获取查询索引
        /// </summary>
        private Prilarix.Data.V3.SearchIndex[] DataGrid_GetSearchIndex(Prilarix.ExControl.ExGridDataCondition condition)
        {
            // Grid delegate set in InitControl. It builds indexes the same way DataGrid_LoadData
            // does.
            return this.GetSearchIndexs(condition);
        }

        /// <summary>
        /// 加载方法
        /// </summary>
        private Prilarix.Control.IJwDataGridItem[] DataGrid_LoadData(Prilarix.ExControl.ExGridDataCondition condition)
        {
            // Builds fresh indexes for the condition, which also updates the cache sort and the
            // statistics registration, and asks the cache for the matching rows as
            // SEMSeniorTitleAtlasItem. If GetSearchIndexs returns null after an error, that null
            // is passed straight to GetIndexs.
            Prilarix.Control.IJwDataGridItem[] items = _mCache.GetIndexs<SEMSeniorTitleAtlasItem>(this.GetSearchIndexs(condition));
            return items;
        }
    }
}
