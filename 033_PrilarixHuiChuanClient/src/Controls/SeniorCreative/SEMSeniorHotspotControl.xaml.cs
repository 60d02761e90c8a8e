/*
 * Shows SEM senior hotspot rows in a WPF data grid and sends toolbar, menu and hotkey actions on
 * the selected rows to BSEMSeniorHotspot operations through the CommandManager helpers. The
 * constructor creates the routed commands and builds a SearchCache around the joined query from
 * GetSEMGroupReportCommand, then wires the grid, the advanced-search combo box, the AutoEdit panel
 * and the configured hotkeys. Columns are built by InitGridColoumn or ResetColumn, and each build
 * also refills the static mSearchColumns list that the advanced-search dialogs read. When the grid
 * loads, GetSearchIndex turns the left-tree selection and the grid's own filter into one
 * SearchIndex per account, and LoadData resolves those through the cache. Selected keys are
 * regrouped by account id in Convert, and most batch actions take that grouping through the
 * GetSelected delegate.
 */
using EIdeaStatus = Prilarix.HuiChuan.Common.EIdeaStatus;
using Prilarix.LanmeNia;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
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
using static Prilarix.Data.V3.HuiChuan;
using InvokeHelper = Prilarix.Control.InvokeHelper;
using MLeftTreeFilter = Prilarix.HuiChuan.Model.MLeftTreeFilter;

namespace Prilarix.HuiChuan.Client.Controls.SeniorCreative;

/// <summary>
/// SEM高级热点控件逻辑
/// </summary>
public partial class SEMSeniorHotspotControl : MainControlContent
{
    #region 列配置

    /// <summary>
    /// 列配置枚举列表
    /// </summary>
    private static readonly List<ColumnConfigEnum> mColumnConfig = new List<ColumnConfigEnum>
    {
        ColumnConfigEnum.SEMSeniorHotspotClassName,
        ColumnConfigEnum.Cost,
        ColumnConfigEnum.ClickCount,
        ColumnConfigEnum.Click,
        ColumnConfigEnum.OnlineStatus,
        ColumnConfigEnum.ShowMode,
        ColumnConfigEnum.MobileIdeaStatus,
        ColumnConfigEnum.NegativeWordRate,
    };

    /// <summary>
    /// 高级搜索
    /// </summary>
    private static List<MSearchColumnType> mSearchColumns = new List<MSearchColumnType>();

    /// <summary>
    /// 初始化列表
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void InitGridColoumn()
    {
        // Any failure while building columns or setting up the grid is logged and swallowed, so
        // the host never sees an exception and the grid may simply be left without the new
        // columns.
        try
        {
            // GetDataGridColumn also replaces the static mSearchColumns list and works out the
            // frozen column count, so this one call prepares both the grid columns and the columns
            // offered to advanced search.
            var columns = GetDataGridColumn(out int frozenNumber);
            // The first load is sorted by EditorTag, newest or largest first, before the user
            // picks another sort; GetSearchIndex later copies the grid's current sort onto the
            // cache.
            var sort = new ExGridDataSort(SEMSeniorHotspotEditor.EditorTag, System.ComponentModel.ListSortDirection.Descending);
            // mSearchCache is created in the constructor, so this must run after construction; the
            // grid keeps it and uses it for every later query it makes through GetSearchIndex and
            // LoadData.
            JwDataGrid_SEMSeniorHotspot.InitDataGrid(
                mSearchCache,
                columns,
                sort,
                frozenNumber,
                120,
                50,
                2000);
        }
        catch (Exception ex)
        {
            // Logged with the exception so a broken column setup can be traced without stopping
            // the control.
            LocalLog.CurrentLog.Log.Error("初始化列表出错", ex);
        }
    }

    /// <summary>
    /// 获取列表的列
    /// </summary>
    /// <param name="frozenNumber"></param>
    /// <returns></returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private List<ExGridDataColumn> GetDataGridColumn(out int frozenNumber)
    {
        // Reads the saved column layout for the ColumnConfigEnum entries listed in mColumnConfig;
        // the frozen count produced here is replaced a few lines below, so only the list of models
        // is used.
        List<ExColumnConfigModel>? exColumnConfigModels = Prilarix.HuiChuan.Client.Common.ColumnConfigHelper.GetColumnConfig(mColumnConfig, out frozenNumber);
        var columns = new List<ExGridDataColumn>();
        // The list is rebuilt from scratch on every call, so repeated builds from InitGridColoumn
        // and ResetColumn do not pile up duplicate search columns; because the field is static,
        // all instances share it and the most recent build wins.
        mSearchColumns = new List<MSearchColumnType>();
        MSearchColumnType? searchType = null;

        // The LocalStatus column always comes first, whatever the saved configuration says, and
        // its search type is not added to mSearchColumns because the variable is overwritten by
        // the next call.
        CreateColoumn(SEMSeniorHotspotEditor.LocalStatus, out ExGridDataColumn? localstatuscolum, out searchType);
        if (localstatuscolum != null)
        {
            // Inserting at index 0 works on the still empty list.
            columns.Insert(0, localstatuscolum);
        }
        // EditorTag is the second fixed column; like LocalStatus it is added to the grid but not
        // to advanced search.
        CreateColoumn(SEMSeniorHotspotEditor.EditorTag, out ExGridDataColumn? tagcolum, out searchType);
        if (tagcolum != null)
        {
            // Index 1 places the tag column right after LocalStatus, so this position needs the
            // list to already hold that first column.
            columns.Insert(1, tagcolum);
        }

        // The frozen count restarts at 3 and grows by one for each configured column marked
        // IsFixed; for example, two fixed configured columns give a frozen count of 5.
        frozenNumber = 3;
        // Columns are added in the order of the saved configuration models, so the grid's column
        // order after the two fixed columns follows that saved order.
        foreach (ExColumnConfigModel? item in exColumnConfigModels)
        {
            // The saved name is lower-cased before the lookup in DisplayColumn; a configured name
            // with no match is skipped entirely, so it adds no grid column, no search column and
            // does not raise the frozen count.
            if (BSEMSeniorHotspot.DisplayColumn.TryGetValue(item.ColumnName.ToLower(), out SqlColumn? column))
            {
                CreateColoumn(column, out ExGridDataColumn? datacolum, out searchType);
                if (datacolum != null)
                {
                    // The saved width overrides any default width set while the column was
                    // created, so user-resized widths come back on every rebuild.
                    datacolum.Width = item.Width;
                    columns.Add(datacolum);
                }
                if (searchType != null)
                {
                    // A search type is kept even if the grid column itself came back null; in the
                    // catch path of CreateColoumn both outputs are null, so a failed column adds
                    // nothing here.
                    mSearchColumns.Add(searchType);
                }
                if (item.IsFixed)
                {
                    // Only columns that exist in DisplayColumn can raise the frozen count, which
                    // keeps the count in step with columns actually shown.
                    frozenNumber++;
                }
            }
        }
        return columns;
    }

    /// <summary>
    /// 创建列
    /// </summary>
    /// <param name="column">数据库列</param>
    /// <param name="dataGridColumn">列表列</param>
    /// <param name="mSearchColumn">搜索列</param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void CreateColoumn(SqlColumn column, out ExGridDataColumn? dataGridColumn, out MSearchColumnType? mSearchColumn)
    {
        // Both out parameters must be assigned on every path; they start as null so any case that
        // does not set one leaves it null, which callers read as no column or no search entry.
        try
        {
            dataGridColumn = null;
            mSearchColumn = null;
            // The switch compares the lower-cased name, so a database column named with capital
            // letters still reaches its special case.
            string coloumnName = column.Name.ToLower();

            switch (coloumnName)
            {
                // The tag column shows a custom cell template and filters through ErrorFilter, and
                // it gets no search type, so it never appears in advanced search.
                case "tag":
                    DataTemplate? contentTemplate1 = null;
                    // The template lives in the control's XAML resources, so it is read through
                    // InvokeHelper on the dispatcher; the next line uses contentTemplate1 at once,
                    // so the code relies on the invoke finishing before it returns.
                    InvokeHelper.Invoke(new System.Action(delegate
                    {
                        contentTemplate1 = (Resources["contentTemplate1"] as DataGridTemplateColumn)!.CellTemplate;
                    }), null, true, System.Windows.Threading.DispatcherPriority.Normal);
                    // The custom filter pairs CommonFilterHelper.ErrorFilter with this class's
                    // ErrorFilter, which turns the user's choice into a condition on LocalStatus
                    // rather than on the tag column itself.
                    dataGridColumn = new ExGridDataColumn(column.Name,
                        column, contentTemplate1, false, true,
                        new ExGridDataFilter(JwDataGridFilterType.AndOr, CommonFilterHelper.ErrorFilter, ErrorFilter),
                        null, 30);
                    break;

                // The repeattag column reads the resource named contentTemplate3 and uses
                // CommonFilterHelper.TagFilter with no custom where callback; like tag, it gets no
                // advanced-search entry.
                case "repeattag":
                    DataTemplate? contentTemplate2 = null;
                    InvokeHelper.Invoke(new System.Action(delegate
                    {
                        contentTemplate2 = (Resources["contentTemplate3"] as DataGridTemplateColumn)!.CellTemplate;
                    }), null, true, System.Windows.Threading.DispatcherPriority.Normal);
                    dataGridColumn = new ExGridDataColumn(column.Name,
                        column, contentTemplate2, false, true,
                        new ExGridDataFilter(JwDataGridFilterType.AndOr, CommonFilterHelper.TagFilter, null),
                        null, 30);
                    break;

                // Error tags are shown as plain text with a text filter and are offered in
                // advanced search as a free-form Other column.
                case "errortag":
                    dataGridColumn = new ExGridDataColumn(
                        column, false, true, 
                        new ExGridDataFilterText(),
                        null, type: ExTemplateType.Text);
                    mSearchColumn = new MSearchColumnType(column, FilterEnum.Other);
                    break;

                // Copy tags use the SpecialChar template but the same text filter and Other search
                // type as error tags.
                case "copytag":
                    dataGridColumn = new ExGridDataColumn(
                        column, true, true, 
                        new ExGridDataFilterText(),
                        null, type: ExTemplateType.SpecialChar);
                    mSearchColumn = new MSearchColumnType(column, FilterEnum.Other);
                    break;

                // The grid filter and the advanced search both take their choices from
                // EnumFilterManager.Pause, so the pause values offered in both places match.
                case "pause":
                    dataGridColumn = new ExGridDataColumn(
                        column, false, true,
                        new ExGridDataFilterEnum(EnumFilterManager.Pause),
                        null);
                    mSearchColumn = new MSearchColumnType(column, FilterEnum.Enum, EnumFilterManager.Pause);
                    break;

                // The local status choices are built once here and the same list object goes to
                // both the grid filter and the search type, so values 1 and 2 mean the same thing
                // in both.
                case "localstatus":
                    List<MEnumFilterItem> onlineStatusList = new List<MEnumFilterItem>();
                    onlineStatusList.Add(new MEnumFilterItem() { Text = "成功", Value = 1 });
                    onlineStatusList.Add(new MEnumFilterItem() { Text = "失败", Value = 2 });
                    dataGridColumn = new ExGridDataColumn(
                        column, false, true,
                         new ExGridDataFilter(JwDataGridFilterType.AndOr, onlineStatusList),
                         null);
                    mSearchColumn = new MSearchColumnType(column, FilterEnum.Enum, onlineStatusList);
                    break;

                // Idea state uses the IdeaStatus list from EnumFilterManager for both the column
                // filter and the advanced-search entry.
                case "state":
                    dataGridColumn = new ExGridDataColumn(
                        column, false, true,
                        new ExGridDataFilterEnum(EnumFilterManager.IdeaStatus()),
                        null);
                    mSearchColumn = new MSearchColumnType(column, FilterEnum.Enum, EnumFilterManager.IdeaStatus());
                    break;

                // Repeated keywords are shown as text, offered as an Other search column, and
                // share the true flag that copytag also passes in the second position.
                case "repeatkeyword":
                    dataGridColumn = new ExGridDataColumn(
                       column, true, true,
                       new ExGridDataFilterText(),
                       null, type: ExTemplateType.Text);
                    mSearchColumn = new MSearchColumnType(column, FilterEnum.Other);
                    break;

                // The phone redirect URL column only gets a cell template from resources; it has
                // no filter and is left out of advanced search, and unlike the other template
                // reads it passes this as the second invoke argument.
                case "redirectphoneurl":
                    DataTemplate? dataTemplate = null;
                    InvokeHelper.Invoke(new System.Action(delegate
                    {
                        dataTemplate = (Resources["redirectphoneurl"] as DataGridTemplateColumn)!.CellTemplate;
                    }), this, true, System.Windows.Threading.DispatcherPriority.Normal);
                    dataGridColumn = new ExGridDataColumn(column,
                        dataTemplate, false, true);
                    mSearchColumn = null;
                    break;

                // The negative word rate is shown and filtered as text, not as a number, so it
                // skips the percent formatting that the default case would add.
                case "negativewordrate":
                    dataGridColumn = new ExGridDataColumn(
                        column, false, true,
                        new ExGridDataFilterText(),
                        null, type: ExTemplateType.Text);
                    mSearchColumn = new MSearchColumnType(column, FilterEnum.Other);
                    break;

                // Every column without its own case is treated as numeric, with a digit filter and
                // a Digit search type.
                default:
                    string columnTitle = column.Title;
                    // EndsWith on the original name is case-sensitive, so a name ending in PV
                    // would not get the percent mark; for a column titled T named somethingpv the
                    // header becomes T%.
                    if (column.Name.EndsWith("pv"))
                    {
                        columnTitle += "%";
                    }
                    else if (column.Name.EndsWith("clickrate"))
                    {
                        columnTitle += "%";
                    }
                    else if (column.Name.EndsWith("cost"))
                    {
                        // A name ending in cost gets the currency unit, so a column titled T named
                        // totalcost shows as T(元).
                        columnTitle += "(元)";
                    }
                    dataGridColumn = new ExGridDataColumn(column,
                    columnTitle, false, true,
                    new ExGridDataFilterDigit(),
                    null);
                    // The search type gets the same adjusted title, so advanced search shows the
                    // unit or percent mark the grid header shows.
                    mSearchColumn = new MSearchColumnType(column, FilterEnum.Digit, title: columnTitle);
                    break;
            }
        }
        catch (Exception ex)
        {
            // On any failure both outputs are reset, so GetDataGridColumn skips this column
            // instead of adding a half-built one.
            dataGridColumn = null;
            mSearchColumn = null;
            LocalLog.CurrentLog.Log.Error("创建列出错，列名{0}", ex);
        }
    }

    /// <summary>
    /// 创建反向筛选
    /// </summary>
    /// <param name="column"></param>
    /// <param name="searchFilter"></param>
    /// <returns></returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private WhereBuilder ErrorFilter(SqlColumn column, MSearchFilter searchFilter)
    {
        // Builds the condition for the tag column's filter by mapping the selected filter values
        // onto whether LocalStatus is blank; the builder starts empty and is returned as is when
        // no branch below replaces it.
        WhereBuilder customWhere = new WhereBuilder();
        WhereBuilder where1 = new WhereBuilder();
        WhereBuilder where2 = new WhereBuilder();
        try
        {
            Column srcColumn = column.Column;
            MSearchFilterItem mSearchFilterItem = searchFilter.FilterItem;
            // value starts at 0, so when ValueList is null or holds any count other than one or
            // two, the 0 branch below still runs and the result is the non-blank LocalStatus
            // condition.
            int? value = 0;
            // With both choices selected the filter must match every row, so the non-blank and
            // blank conditions are joined with OR; value is then set to null so neither
            // single-choice branch below overrides this.
            if (mSearchFilterItem.ValueList != null && mSearchFilterItem.ValueList.Count == 2)
            {
                // A LocalStatus counts as non-blank only when it differs from the empty string,
                // from a single NUL character and from database null.
                WhereBuilder where3 = SEMSeniorHotspotEditor.LocalStatus != "" & SEMSeniorHotspotEditor.LocalStatus != "\0" & SEMSeniorHotspotEditor.LocalStatus != new Value(null);
                // The blank side is the exact opposite test: equal to any of the three blank
                // forms.
                where1 = SEMSeniorHotspotEditor.LocalStatus == "" | SEMSeniorHotspotEditor.LocalStatus == "\0" | SEMSeniorHotspotEditor.LocalStatus == new Value(null);
                customWhere = where3 | where1;
                value = null;
            }
            if (mSearchFilterItem.ValueList != null && mSearchFilterItem.ValueList.Count == 1)
            {
                // With one choice selected its value decides the branch; 0 is passed as the
                // fallback for MyConvert.ToInt.
                value = MyConvert.ToInt(mSearchFilterItem.ValueList[0], 0);
            }
            // Choice 0 keeps rows whose LocalStatus holds text.
            if (value == 0 && value != null)
            {
                customWhere = SEMSeniorHotspotEditor.LocalStatus != "" & SEMSeniorHotspotEditor.LocalStatus != "\0" & SEMSeniorHotspotEditor.LocalStatus != new Value(null);
            }
            // Choice 1 keeps rows whose LocalStatus is blank; any other single value, such as 2,
            // leaves customWhere empty.
            if (value == 1 && value != null)
            {
                customWhere = SEMSeniorHotspotEditor.LocalStatus == "" | SEMSeniorHotspotEditor.LocalStatus == "\0" | SEMSeniorHotspotEditor.LocalStatus == new Value(null);
            }
            return customWhere;
        }
        catch (Exception ex)
        {
            LocalLog.CurrentLog.Log.Error("创建筛选出错", ex);
            // After a failure the caller still gets whatever condition had been built so far,
            // possibly the empty starting builder.
            return customWhere;
        }
    }
    #endregion

    #region 变量
    /// <summary>
    /// 缓存（点击添加查询条件之前的缓存）
    /// </summary>
    private SearchCache mSearchCache;

    /// <summary>
    /// 数据库表id
    /// </summary>
    private readonly string mDBIndex;

    /// <summary>
    ///  编辑类型数据列的字典
    /// </summary>
    private Dictionary<string, SqlColumn> mEditColumn;

    /// <summary>
    /// 复制命令
    /// </summary>
    private System.Windows.Input.RoutedCommand FormulaCopyCmd;

    /// <summary>
    /// 粘贴命令
    /// </summary>
    private System.Windows.Input.RoutedCommand FormulaPasteCmd;

    /// <summary>
    /// 删除命令
    /// </summary>
    private System.Windows.Input.RoutedCommand FormulaDeleteCmd;

    /// <summary>
    /// 剪切命令
    /// </summary>
    private System.Windows.Input.RoutedCommand FormulaCutCmd;

    /// <summary>
    /// 还原命令
    /// </summary>
    private System.Windows.Input.RoutedCommand FormulaReductionCmd;

    /// <summary>
    /// 全选命令
    /// </summary>
    private System.Windows.Input.RoutedCommand mCmdSelectAll;

    /// <summary>
    /// 添加命令
    /// </summary>
    private System.Windows.Input.RoutedCommand FormulaAddCmd;

    /// <summary>
    ///批量添加命令
    /// </summary>
    private System.Windows.Input.RoutedCommand FormulaAddBatchCmd;

    /// <summary>
    /// 重新删除添加命令
    /// </summary>
    private System.Windows.Input.RoutedCommand FormulaReDeleteCmd;

    /// <summary>
    /// 单词编辑模型
    /// </summary>
    private WordEditModel mWordEditModel;

    /// <summary>
    /// URL编辑模型
    /// </summary>
    private URLEditModel mUrlEditModel;

    #endregion

    #region 构造
    /// <summary>
    /// The constructor creates every routed command before InitializeComponent, then builds the
    /// search cache, and only then calls RegisterControlEvent, because that method needs both the
    /// named XAML elements and the command objects.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public SEMSeniorHotspotControl()
    {
        // mDBIndex is set first because RegisterControlEvent reads it for the grid's search key
        // and the advanced-search template store.
        mDBIndex = "semseniorhotspotcontrol";
        FormulaCopyCmd = new System.Windows.Input.RoutedCommand();
        FormulaPasteCmd = new System.Windows.Input.RoutedCommand();
        FormulaDeleteCmd = new System.Windows.Input.RoutedCommand();
        FormulaCutCmd = new System.Windows.Input.RoutedCommand();
        FormulaReductionCmd = new System.Windows.Input.RoutedCommand();
        mCmdSelectAll = new System.Windows.Input.RoutedCommand();
        FormulaAddCmd = new System.Windows.Input.RoutedCommand();
        FormulaAddBatchCmd = new System.Windows.Input.RoutedCommand();
        FormulaReDeleteCmd = new System.Windows.Input.RoutedCommand();
        // InitializeComponent creates the named grid, buttons, menu items and command bindings
        // that the rest of the constructor wires up.
        InitializeComponent();
        // The cache wraps the joined query and is keyed by the idea id and the account id; it is
        // shared by column setup, loading and ResetColumn.
        mSearchCache = new SearchCache(GetSEMGroupReportCommand(), new Column[]
                                                                    {
                                                                      SEMSeniorHotspotEditor.IdeaId,
                                                                      Prilarix.Data.V3.HuiChuan.Account.AccountId
                                                                    });
        // Wiring runs last, once the cache exists, because the grid callbacks it installs go
        // through mSearchCache.
        RegisterControlEvent();
    }

    /// <summary>
    /// 注册控件的事件
    /// </summary>
    private void RegisterControlEvent()
    {
        // Each button and menu item is routed to its handler here; the hotkey handlers further
        // down call the same handlers, so clicking and pressing a key do the same work.
        this.Button_Add.Click += new RoutedEventHandler(this.Button_Add_Click);
        this.Button_Export.Click += Button_Export_Click;
        this.mMenuItemDelete.Click += mMenuItemDelete_Click;
        this.mMenuItemRedeleteAdd.Click += mMenuItemReDeleteGroup_Click;
        this.Button_Restore.Click += Button_Restore_Click;
        this.Button_Copy.Click += Button_Copy_Click;
        this.Button_Paste.Click += Button_Paste_Click;
        this.Button_Cut.Click += Button_Cut_Click;
        this.mMenuItemEditAdd.Click += mMenuItemEditAdd_Click;
        this.mMenuItemEditDelete.Click += mMenuItemEditDelete_Click;
        this.Button_AddBatch.Click += Button_AddBatch_Click;
        this.mMenuItemUrlReplace.Click += mMenuItemUrlReplace_Click;
        this.mMenuItemUrlParam.Click += mMenuItemUrlParam_Click;
        this.JwButtonBoxItem_Upload.Click += JwButtonBoxItem_Upload_Click;
        // The grid pulls its data through these two callbacks: GetSearchIndex builds the
        // per-account query conditions and LoadData fetches rows for them.
        this.JwDataGrid_SEMSeniorHotspot.GetSearchIndex = GetSearchIndex;
        this.JwDataGrid_SEMSeniorHotspot.LoadData = LoadData;
        this.JwDataGrid_SEMSeniorHotspot.SearchWatermark = "请输入搜索内容";
        // The key is a string concatenation, so it becomes semseniorhotspotcontrol307.
        this.JwDataGrid_SEMSeniorHotspot.SearchUnique = mDBIndex + 307;
        this.JwDataGrid_SEMSeniorHotspot.SelectedKeysChanged += JwDataGrid_SEMSeniorHotspot_SelectedKeysChanged;
        this.JwDataGrid_SEMSeniorHotspot.ColumnHeaderChanged += JwDataGrid_SEMSeniorHotspot_ColumnHeaderChanged;
        // The three tracking events only send usage statistics and do not change the grid.
        this.JwDataGrid_SEMSeniorHotspot.TrackingFilterEvent += TrackingFilterEvent;
        this.JwDataGrid_SEMSeniorHotspot.TrackingSortChangedEvent += TrackingSortChangedEvent;
        this.JwDataGrid_SEMSeniorHotspot.TrackingTextSearchEvent += TrackingTextSearchEvent;
        // Saved templates are matched by UUID and shown by TemplateName, the same two fields the
        // delete handler uses to find a template.
        this.JwComboBoxSearch_AdvSearch.SelectedValuePath = "UUID";
        this.JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";
        this.JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += JwComboBoxSearch_AdvSearch_ItemBorderMouseDown;
        this.JwComboBoxSearch_AdvSearch.ButtonAddClick += JwComboBoxSearch_AdvSearch_ButtonAddClick;
        this.JwComboBoxSearch_AdvSearch.ButtonDeleteClick += JwComboBoxSearch_AdvSearch_ButtonDeleteClick;
        this.JwComboBoxSearch_AdvSearch.ButtonEditClick += JwComboBoxSearch_AdvSearch_ButtonEditClick;
        // Starts a background read of the saved templates; the combo box fills later on the
        // dispatcher, not before this method returns.
        IniAdvSearchItems();
        // The AutoEdit panel is set to this material type before its events are attached, and
        // LoadData(null) starts it with no selected keys.
        this.AutoEdit.SetControl(ELocalMateriayType.SEMSeniorHotspot);
        this.AutoEdit.ChangedEvent += AutoEdit_ChangedEvent;
        this.AutoEdit.DicValueChanged += AutoEdit_DicValueChanged;
        // The panel passes a text of the form accountId_ideaId when a row is picked for editing,
        // which SetAutoEditValue splits and reads.
        this.AutoEdit.SetEditValue += (editStr) =>
        {
            SetAutoEditValue(editStr);
        };
        this.AutoEdit.LoadData(null);
        // Each hotkey block binds a command only when a hotkey is configured under that name; with
        // no configuration the command never gets an Executed handler and the key does nothing.
        HotkeyModel? Model = null;
        Model = HotkeyManager.GetHotkey("HuiChuan.SelectAll");
        if (Model != null)
        {
            // The command binding and the key binding share the same RoutedCommand object, which
            // is what links the configured key to the Executed handler.
            this.CommandCmdSelectAll.Command = this.mCmdSelectAll;
            this.CommandCmdSelectAll.Executed += CommandCmdSelectAll_Executed;
            this.KeySelectAll.Key = Model.Key;
            this.KeySelectAll.Modifiers = Model.Modifier;
            this.KeySelectAll.Command = this.CommandCmdSelectAll.Command;
        }

        // The copy hotkey is read from the HuiChuan.CopyForSD setting and runs the same code as
        // the copy button.
        Model = HotkeyManager.GetHotkey("HuiChuan.CopyForSD");
        if (Model != null)
        {
            this.CommandFormulaCopyCmd.Command = this.FormulaCopyCmd;
            this.CommandFormulaCopyCmd.Executed += CommandFormulaCopyCmd_Executed;
            this.KeyFormulaCopyCmd.Key = Model.Key;
            this.KeyFormulaCopyCmd.Modifiers = Model.Modifier;
            this.KeyFormulaCopyCmd.Command = this.CommandFormulaCopyCmd.Command;
        }

        Model = HotkeyManager.GetHotkey("HuiChuan.PasteForSD");
        if (Model != null)
        {
            this.CommandFormulaPasteCmd.Command = this.FormulaPasteCmd;
            this.CommandFormulaPasteCmd.Executed += CommandFormulaPasteCmd_Executed;
            this.KeyFormulaPasteCmd.Key = Model.Key;
            this.KeyFormulaPasteCmd.Modifiers = Model.Modifier;
            this.KeyFormulaPasteCmd.Command = this.CommandFormulaPasteCmd.Command;
        }

        Model = HotkeyManager.GetHotkey("HuiChuan.DeleteForSD");
        if (Model != null)
        {
            this.CommandFormulaDeleteCmd.Command = this.FormulaDeleteCmd;
            this.CommandFormulaDeleteCmd.Executed += CommandFormulaDeleteCmd_Executed;
            this.KeyFormulaDeleteCmd.Key = Model.Key;
            this.KeyFormulaDeleteCmd.Modifiers = Model.Modifier;
            this.KeyFormulaDeleteCmd.Command = this.CommandFormulaDeleteCmd.Command;
        }

        Model = HotkeyManager.GetHotkey("HuiChuan.CutForSD");
        if (Model != null)
        {
            this.CommandFormulaCutCmd.Command = this.FormulaCutCmd;
            this.CommandFormulaCutCmd.Executed += CommandFormulaCutCmd_Executed;
            this.KeyFormulaCutCmd.Key = Model.Key;
            this.KeyFormulaCutCmd.Modifiers = Model.Modifier;
            this.KeyFormulaCutCmd.Command = this.CommandFormulaCutCmd.Command;
        }

        Model = HotkeyManager.GetHotkey("HuiChuan.AddForSD");
        if (Model != null)
        {
            this.CommandFormulaAddCmd.Command = this.FormulaAddCmd;
            this.CommandFormulaAddCmd.Executed += CommandFormulaAddCmd_Executed;
            this.KeyFormulaAddCmd.Key = Model.Key;
            this.KeyFormulaAddCmd.Modifiers = Model.Modifier;
            this.KeyFormulaAddCmd.Command = this.CommandFormulaAddCmd.Command;
        }

        // The setting name HuiChuan.AddBactForSD is looked up exactly as written, so the stored
        // setting must use that spelling.
        Model = HotkeyManager.GetHotkey("HuiChuan.AddBactForSD");
        if (Model != null)
        {
            this.CommandFormulaAddBatchCmd.Command = this.FormulaAddBatchCmd;
            this.CommandFormulaAddBatchCmd.Executed += CommandFormulaAddBatchCmd_Executed;
            this.KeyFormulaAddBatchCmd.Key = Model.Key;
            this.KeyFormulaAddBatchCmd.Modifiers = Model.Modifier;
            this.KeyFormulaAddBatchCmd.Command = this.CommandFormulaAddBatchCmd.Command;
        }

        Model = HotkeyManager.GetHotkey("HuiChuan.RestoreForSD");
        if (Model != null)
        {
            // The restore binding uses FormulaReductionCmd, the one command whose name differs
            // from its binding's name.
            this.CommandFormulaRestoreCmd.Command = this.FormulaReductionCmd;
            this.CommandFormulaRestoreCmd.Executed += CommandFormulaRestoreCmd_Executed;
            this.KeyFormulaRestoreCmd.Key = Model.Key;
            this.KeyFormulaRestoreCmd.Modifiers = Model.Modifier;
            this.KeyFormulaRestoreCmd.Command = this.CommandFormulaRestoreCmd.Command;
        }

        Model = HotkeyManager.GetHotkey("HuiChuan.ReDeleteForSD");
        if (Model != null)
        {
            this.CommandFormulaReDeleteCmd.Command = this.FormulaReDeleteCmd;
            this.CommandFormulaReDeleteCmd.Executed += CommandFormulaReDeleteCmd_Executed;
            this.KeyFormulaReDeleteCmd.Key = Model.Key;
            this.KeyFormulaReDeleteCmd.Modifiers = Model.Modifier;
            this.KeyFormulaReDeleteCmd.Command = this.CommandFormulaReDeleteCmd.Command;
        }

        // Both the batch-add panel and the add dialog ask GetSize for their window sizes.
        this.AutoEdit.GetSize += GetSize;
    }
    #endregion

    #region 构造函数中的调用方法
    /// <summary>
    /// 换表后
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void JwDataGrid_SEMSeniorHotspot_ColumnHeaderChanged()
    {
        // Saves the grid's current columns under SEMSeniorHotspotClassName, the first entry of
        // mColumnConfig, so the next column build can restore widths, order and fixed flags.
        try
        {
            CommonHelper.CacheForColumnsConfig(ColumnConfigEnum.SEMSeniorHotspotClassName, this.JwDataGrid_SEMSeniorHotspot.Columns);
        }
        catch (Exception ex)
        {
            // A failure to save the layout is only logged; the grid keeps its current columns.
            LocalLog.CurrentLog.Log.Error("换表后初始化列表出错", ex);
        }
    }

    /// <summary>
    /// 粘贴
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void CommandFormulaPasteCmd_Executed(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
    {
        try
        {
            // Hotkey handlers pass null for sender and arguments, which the click handlers never
            // read.
            Button_Paste_Click(null, null);
        }
        catch (Exception ex)
        {
            LocalLog.CurrentLog.Log.Error(ex);
        }
    }

    /// <summary>
    /// 添加批次
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void CommandFormulaAddBatchCmd_Executed(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
    {
        try
        {
            Button_AddBatch_Click(null, null);
        }
        catch (Exception ex)
        {
            LocalLog.CurrentLog.Log.Error(ex);
        }
    }

    /// <summary>
    /// 剪切
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void CommandFormulaCutCmd_Executed(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
    {
        try
        {
            // Button_Cut_Click has no catch of its own, so this catch is the only guard on the
            // hotkey path.
            Button_Cut_Click(null, null);
        }
        catch (Exception ex)
        {
            LocalLog.CurrentLog.Log.Error(ex);
        }
    }

    /// <summary>
    /// 添加
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void CommandFormulaAddCmd_Executed(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
    {
        try
        {
            Button_Add_Click(null, null);
        }
        catch (Exception ex)
        {
            LocalLog.CurrentLog.Log.Error(ex);
        }
    }

    /// <summary>
    /// 复制
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void CommandFormulaCopyCmd_Executed(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
    {
        try
        {
            Button_Copy_Click(null, null);
        }
        catch (Exception ex)
        {
            LocalLog.CurrentLog.Log.Error(ex);
        }
    }

    /// <summary>
    /// 删除
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void CommandFormulaDeleteCmd_Executed(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
    {
        try
        {
            // Deleting by hotkey runs the same selection check and confirmation flow as the menu
            // item.
            mMenuItemDelete_Click(null, null);
        }
        catch (Exception ex)
        {
            LocalLog.CurrentLog.Log.Error(ex);
        }
    }

    /// <summary>
    /// 还原
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void CommandFormulaRestoreCmd_Executed(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
    {
        try
        {
            // Button_Restore_Click has no catch of its own, so this wrapper is what keeps a failed
            // restore from escaping the hotkey.
            Button_Restore_Click(null, null);
        }
        catch (Exception ex)
        {
            LocalLog.CurrentLog.Log.Error(ex);
        }
    }

    /// <summary>
    /// 重新删除添加
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void CommandFormulaReDeleteCmd_Executed(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
    {
        try
        {
            // The re-delete hotkey reuses the menu handler, including its empty-selection message.
            mMenuItemReDeleteGroup_Click(null, null);
        }
        catch (Exception ex)
        {
            LocalLog.CurrentLog.Log.Error(ex);
        }
    }
    /// <summary>
    /// 全选
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void CommandCmdSelectAll_Executed(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
    {
        try
        {
            // Selects all rows the grid holds; every action that follows reads the selection back
            // through GetSelectedKeys.
            JwDataGrid_SEMSeniorHotspot.SelectAll();
        }
        catch (Exception ex)
        {
            LocalLog.CurrentLog.Log.Error(ex);
        }
    }

    /// <summary>
    /// 获取数据库查询
    /// </summary>
    /// <returns></returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private Command GetSEMGroupReportCommand()
    {
        // Selects every column in DisplayColumn, so any column the grid can show is already in the
        // query.
        Command command = SEMSeniorHotspotEditor.Select(BSEMSeniorHotspot.DisplayColumn.Values.ToArray());

        // The inner joins keep a row only when its idea, plan, plan editor, group, group editor
        // and account rows all exist; a hotspot missing any of them drops out of the grid.
        command.InnerJoin(IdeaList, new ColumnPair(SEMSeniorHotspotEditor.IdeaId, IdeaList.IdeaId));
        command.InnerJoin(PlanList, new ColumnPair(IdeaList.PlanId, PlanList.PlanId));
        command.InnerJoin(PlanEditor, new ColumnPair(PlanList.PlanId, PlanEditor.PlanId));
        command.InnerJoin(GroupList, new ColumnPair(PlanList.GroupId, GroupList.GroupId));
        command.InnerJoin(GroupEditor, new ColumnPair(GroupList.GroupId, GroupEditor.GroupId));
        command.InnerJoin(Prilarix.Data.V3.HuiChuan.Account, new ColumnPair(GroupList.AccountId, Prilarix.Data.V3.HuiChuan.Account.AccountId));
        // The report statistics are left-joined on the idea, so rows with no statistics still
        // appear, with empty report columns.
        command.LeftJoin(IdeaList, IdeaReportStatis, new ColumnPair(IdeaList.IdeaId, IdeaReportStatis.IdeaId));

        return command;
    }
    #endregion

    #region 工具栏按钮
    /// <summary>
    /// 添加批次
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void Button_AddBatch_Click(object? sender, RoutedEventArgs? e)
    {
        try
        {
            // When the editor schedule check fails, the handler stops before tracking or opening
            // the dialog.
            if (!CommonHelper.CheckEditorScheduleRunning())
            {
                return;
            }

            // The attached description can be null, so it is replaced with an empty string before
            // tracking.
            TrackingManager.ClickAsync(ETrackCode.EmulatableOperationTrackingCode, 1004000, "点击批次添加",
                EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorHotspot) ?? "");
            ModuleBatchAddAction moduleBatchAddAction = new ModuleBatchAddAction();
            // Sets up the batch panel for this material type with a true-or-false tree and
            // isCreate set, so it opens in create mode.
            moduleBatchAddAction.SetType(ELocalMateriayType.SEMSeniorHotspot, EExBatchTreeType.TrueOrFalse, isCreate: true);

            ShellWindow.PopupShowDialog("批次添加", moduleBatchAddAction, Window.GetWindow(this));
        }
        catch (Exception ex)
        {
            LocalLog.CurrentLog.Log.Error("出错了", ex);
        }
    }

    /// <summary>
    /// 上传
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void JwButtonBoxItem_Upload_Click(object sender, RoutedEventArgs e)
    {
        try
        {
            // An empty selection shows a message and returns before anything is tracked or opened.
            if (this.JwDataGrid_SEMSeniorHotspot.SelectedCount == 0)
            {
                ModuleMessageBox.Instance.ShowInformation("未选中任何行。", "提示", false);
                return;
            }
            TrackingManager.ClickAsync(ETrackCode.EmulatableOperationTrackingCode, 1001000, "上传重复词",
                EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorHotspot));
            // The upload window gets the GetSelected delegate, not a copy of the keys, so it reads
            // the selection itself when it needs it.
            var UploadWindow = new UploadWindow(GetSelected, ELocalMateriayType.SEMSeniorHotspot);
            ShellWindow.PopupShowDialog("上传重复词", UploadWindow, Window.GetWindow(this));
        }
        catch (Exception ex)
        {
            LocalLog.CurrentLog.Log.Error("上传重复词出错", ex);
        }
    }

    /// <summary>
    ///批量添加窗口大小设定
    /// </summary>
    /// <param name="screenWidth">窗口宽度</param>
    /// <param name="screenHeight">窗口高度</param>
    /// <returns></returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private List<Size> GetSize(double screenWidth, double screenHeight)
    {
        try
        {
            // The returned list always holds one size equal to the size passed in.
            return new List<Size>
            {
                new Size
                {
                    Width = screenWidth,
                    Height = screenHeight
                }
            };
        }
        catch (Exception ex)
        {
            LocalLog.CurrentLog.Log.Error("批量添加窗口大小设定出错", ex);
            // Returns null on failure, so callers must be ready for no sizes.
            return null;
        }
    }

    /// <summary>
    /// 添加
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void Button_Add_Click(object? sender, RoutedEventArgs? e)
    {
        try
        {
            TrackingManager.ClickAsync(ETrackCode.EmulatableOperationTrackingCode, 1003000, "点击添加按钮",
                EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorHotspot));

            // AutoAdd calls AddData for the rows the user creates.
            AutoAdd autoAdd = new AutoAdd(ELocalMateriayType.SEMSeniorHotspot, AddData);
            autoAdd.GetSize += GetSize;
            // The grid is restyled only when the dialog reports success; cancelling leaves it
            // untouched.
            if (ShellWindow.PopupShowDialog(EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorHotspot) + "添加", autoAdd, Window.GetWindow(this)))
            {
                FreshDataGrid();
            }
        }
        catch (Exception ex)
        {
            LocalLog.CurrentLog.Log.Error("添加出错", ex);
        }
    }

    /// <summary>
    /// 增添重复词
    /// </summary>
    /// <param name="adgroupId"></param>
    /// <param name="KeyIds"></param>
    /// <param name="dic"></param>
    /// <param name="progress"></param>
    /// <returns></returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private bool AddData(long adgroupId, Dictionary<long, List<long>> KeyIds, Dictionary<string, object> dic, Progress? progress)
    {
        // Maps the dialog's field names to editor-table columns and hands the mapped values to
        // BSEMSeniorHotspot.AddNew with the target group and key ids.
        Dictionary<SqlColumn, object?> orginData = new();
        List<Column> columns = SEMSeniorHotspotEditor.GetColumns().ToList();
        // Names are matched exactly and case-sensitively; for example, a dictionary with a known
        // name and an unknown one passes only the known name's value on, and logs the other.
        foreach (var item in dic.Keys)
        {
            //字段
            var column = columns.Find(c => c.Name.Equals(item));
            if (column is null)
            {
                LocalLog.CurrentLog.Log.Error("重复词表添加异常：" + item + "在数据库列中不存在！");
                continue;
            }
            //值
            orginData[(SqlColumn)column] = dic[item];
        }
        // The result of AddNew is passed back unchanged, so the add dialog sees that method's
        // success flag.
        return BSEMSeniorHotspot.AddNew(adgroupId, KeyIds, orginData, progress);
    }
    #endregion

    #region 导入导出

    /// <summary>
    /// 导出
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void Button_Export_Click(object sender, RoutedEventArgs e)
    {
        try
        {
            // ExportHelper walks the grid and calls Export for each cell, with the file titled by
            // the given name.
            ExportHelper.Export(this.JwDataGrid_SEMSeniorHotspot, "重复词", Export);
        }
        catch (Exception ex)
        {
            LocalLog.CurrentLog.Log.Error("导出重复词表出错", ex);
        }
    }

    /// <summary>
    /// 转换Excel导出内容
    /// </summary>
    /// <param name="item">数据源</param>
    /// <param name="column">表列</param>
    /// <returns>列值</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private object? Export(DataReaderItem item, SqlColumn column)
    {
        string? value;
        object? newValue;
        try
        {
            // Every cell is read as a string first; a null or empty value is written as the text 0
            // before any column-specific handling.
            value = (string?)item[column];
            if (value == null || string.IsNullOrEmpty(value))
            {
                newValue = "0";
                return newValue;
            }
            // When the column has no name, its alias is used, lower-cased, so aliased columns can
            // still reach the cases below.
            string? columnName = column.Name?.ToLower();
            if (string.IsNullOrEmpty(columnName))
            {
                columnName = column.AsName.ToLower();
            }
            switch (columnName)
            {
                // These four columns hold tag codes; code 0 is exported as an empty cell and any
                // other code as its ETagType description.
                case "istdk":
                case "enableipfilteronuserid":
                case "enablemacfilteronuserid":
                case "enablesamedeviceid":
                    int typeenum = MyConvert.ToInt(value, 0);
                    if (typeenum == 0)
                    {
                        return null;
                    }
                    return ((ETagType)typeenum).ToDesc();

                // State and show mode are exported as their enum descriptions; the pause text
                // comes from CommonTypeManager.
                case "state":
                    return ((EIdeaStatus)MyConvert.ToInt(value, 0)).ToDesc();

                case "pause":
                    return CommonTypeManager.GetPauseDesc(value);

                case "showmode":
                    return ((EShowMode)MyConvert.ToInt(value, 0)).ToDesc();

                // Time columns are passed to ExportHelper.GetNumContent instead of being written
                // raw.
                case "createtimeins":
                case "updatetimeins":
                case "lastupdatetimeins":
                case "oprtimeins":
                case "createtime":
                    return ExportHelper.GetNumContent(value);
                default:
                    break;
            }
            // An integer column whose value reads as 0 is written as 0; a non-zero integer falls
            // through to the final branch and is written as read.
            if (column.Column.Type == DataType.Int && MyConvert.ToInt(value, 0) == 0)
            {
                newValue = "0";
            }
            else if (column.Column.Type == DataType.Double)
            {
                var doubleValue = MyConvert.ToDouble(value, 0);
                if (doubleValue == 0)
                {
                    newValue = "0";
                    return newValue;
                }
                // A title containing 率 or 比 marks a ratio, so the value goes out as a percent; for
                // example, a double in a click-rate column uses DoublePercent while a cost column
                // uses Double.
                if (column.Title.IndexOf("率") >= 0 || column.Title.IndexOf("比") >= 0)
                {
                    newValue = DisplayHelper.DoublePercent(doubleValue);
                }
                else
                {
                    newValue = DisplayHelper.Double(doubleValue);
                }
            }
            else
            {
                newValue = value;
            }
        }
        catch (Exception ex)
        {
            LocalLog.CurrentLog.Log.Error("转换Excel导出内容出错", ex);
            // After a failure the cell gets the number 0, not the string 0 used on the other
            // paths.
            newValue = 0;
        }
        return newValue;
    }
    #endregion

    #region 操作按钮
    /// <summary>
    /// 删除
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void mMenuItemDelete_Click(object? sender, RoutedEventArgs? e)
    {
        try
        {
            // The selected count is read once and passed to the delete manager along with the
            // GetSelected delegate.
            int count = this.JwDataGrid_SEMSeniorHotspot.SelectedCount;
            if (count == 0)
            {
                ModuleMessageBox.Instance.ShowInformation("未选中任何行。", "提示", false);
                return;
            }

            TrackingManager.ClickAsync(ETrackCode.EmulatableOperationTrackingCode, 1005000, "删除重复词会员行为跟踪统计",
                                  EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorHotspot));

            // DeleteManager receives BSEMSeniorHotspot.DeleteSEMSeniorHotspot as the operation to
            // run on the grouped keys.
            CommandManager.DeleteManager.Delete(
                GetSelected,
                count,
                ELocalMateriayType.SEMSeniorHotspot,
                BSEMSeniorHotspot.DeleteSEMSeniorHotspot);

        }
        catch (Exception ex)
        {
            LocalLog.CurrentLog.Log.Error("删除指定重复词出错", ex);
        }
    }

    /// <summary>
    /// 重新删除添加（比如计划替换）
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void mMenuItemReDeleteGroup_Click(object? sender, RoutedEventArgs? e)
    {
        try
        {
            int count = this.JwDataGrid_SEMSeniorHotspot.SelectedCount;
            if (count == 0)
            {
                ModuleMessageBox.Instance.ShowInformation("未选中任何行。", "提示", false);
                return;
            }

            TrackingManager.ClickAsync(ETrackCode.EmulatableOperationTrackingCode, 1005001, "删除重复词会员行为跟踪统计",
                                      EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorHotspot));
            // Same flow as delete, but the manager runs the delete-and-re-add operation instead.
            CommandManager.DeleteManager.DeleReAdd(
                GetSelected,
                count,
                ELocalMateriayType.SEMSeniorHotspot,
                BSEMSeniorHotspot.DeleteReAddSEMSeniorHotspot);
        }
        catch (Exception ex)
        {
            LocalLog.CurrentLog.Log.Error("重新删除添加重复词出错", ex);
        }
    }

    /// <summary>
    /// 还原
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void Button_Restore_Click(object? sender, RoutedEventArgs? e)
    {
        // Restore has no try block here, so a failure propagates to whoever raised the click.
        int count = this.JwDataGrid_SEMSeniorHotspot.SelectedCount;
        if (count == 0)
        {
            ModuleMessageBox.Instance.ShowInformation("未选中任何行。", "提示", false);
            return;
        }
        TrackingManager.ClickAsync(ETrackCode.EmulatableOperationTrackingCode, 1009000, "还原重复词会员行为跟踪统计",
                                  EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorHotspot));

        // RefreshData is passed as the callback, so the grid reloads after the manager finishes.
        CommandManager.RestoreManager.Restore(
            GetSelected,
            count,
            ELocalMateriayType.SEMSeniorHotspot,
            BSEMSeniorHotspot.ResotreSEMSeniorHotspot,
            RefreshData);
    }

    /// <summary>
    /// 复制
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void Button_Copy_Click(object? sender, RoutedEventArgs? e)
    {
        try
        {
            int count = this.JwDataGrid_SEMSeniorHotspot.SelectedCount;
            if (count == 0)
            {
                ModuleMessageBox.Instance.ShowInformation("未选中任何行。", "提示", false);
                return;
            }
            TrackingManager.ClickAsync(ETrackCode.EmulatableOperationTrackingCode, 1006000, "复制重复词会员行为跟踪统计",
                                      EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorHotspot));
            // Copy passes the parameterless GetSelectedKeys together with Convert, so the manager
            // turns the raw keys into per-account id lists itself; the copied columns come from
            // BSEMSeniorHotspot.mCopyColumn.
            CommandManager.CopyManager.CopyMateriay(GetSelectedKeys, Convert, count, BSEMSeniorHotspot.mCopyColumn, ELocalMateriayType.SEMSeniorHotspot, CopyCutPasteType.Copy, BSEMSeniorHotspot.Copy);
        }
        catch (Exception ex)
        {
            LocalLog.CurrentLog.Log.Error("复制重复词表出错", ex);
        }
    }

    /// <summary>
    /// 粘贴
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void Button_Paste_Click(object? sender, RoutedEventArgs? e)
    {
        try
        {
            // 判断剪切板中数据类型是否与当前操作控件的类型一致
            if (CopyCutPasteHelper.GetModel().DataType != ELocalMateriayType.SEMSeniorHotspot)
            {
                // When the clipboard model holds another material type, the paste ends without a
                // message or tracking.
                return;
            }
            TrackingManager.ClickAsync(ETrackCode.EmulatableOperationTrackingCode, 1008000, "粘贴重复词会员行为跟踪统计",
                EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorHotspot));
            ModuleBatchCopy moduleBatchCopy = new ModuleBatchCopy();
            // The delivery mode value is passed to the dialog as is.
            moduleBatchCopy.setmdeliveryMode(1);
            // The target type is SEM group, so the dialog lists groups as destinations for the
            // copied rows.
            moduleBatchCopy.SetType(ELocalMateriayType.SEMSeniorHotspot,
                ELocalMateriayType.SEMGroup);
            // The actual paste happens in ModuleBatchCopySubmit when the user confirms inside the
            // dialog, not after the dialog closes.
            moduleBatchCopy.ClickSubmit += ModuleBatchCopySubmit;
            if (ShellWindow.PopupShowDialog("粘贴重复词到选择的SEM组", moduleBatchCopy, Window.GetWindow(this)))
            {
                //批量添加跟踪统计
                TrackingManager.ClickAsync(ETrackCode.EmulatableOperationTrackingCode, 1008001, "粘贴重复词确定会员行为跟踪统计",
                    EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorHotspot));
                // Reloads, rather than just restyles, because the paste adds rows.
                RefreshData();
            }
        }
        catch (Exception ex)
        {
            LocalLog.CurrentLog.Log.Error("粘贴重复词表出错", ex);
        }
    }
    /// <summary>
    /// 粘贴确定
    /// </summary>
    /// <param name="buttonType"></param>
    /// <param name="popupDialog"></param>
    /// <returns></returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private IResult ModuleBatchCopySubmit(UserControlPopup.ButtonType buttonType, UserControlPopup popupDialog)
    {
        // The popup here is the ModuleBatchCopy created in Button_Paste_Click, so the cast holds
        // for this handler.
        var moduleBatchCopy = (ModuleBatchCopy)popupDialog;
        // Target keys are nested dictionaries of ids chosen in the dialog, passed unchanged to the
        // paste manager.
        Dictionary<long, Dictionary<long, List<long>>> targetKeys = moduleBatchCopy.Result.Data;
        //统一修改为从拷贝数据获取
        var copyModel = CopyCutPasteHelper.GetModel();
        // Source keys are read from the clipboard model, not from the grid, so a paste works even
        // after the grid selection has changed.
        Dictionary<long, List<long>> keys = Convert(copyModel.Indexs);
        CommandManager.PasteManager.PasteIdea(
        "粘贴重复词到选择的SEM组",
        keys,
        targetKeys,
        copyModel,
        BSEMSeniorHotspot.Paste);
        // Returns the dialog's own result, which tells the popup how to close.
        return moduleBatchCopy.Result;
    }

    /// <summary>
    ///剪切
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void Button_Cut_Click(object? sender, RoutedEventArgs? e)
    {
        // Cut differs from copy only in the CopyCutPasteType it passes; it also has no try block.
        int count = this.JwDataGrid_SEMSeniorHotspot.SelectedCount;
        if (count == 0)
        {
            ModuleMessageBox.Instance.ShowInformation("未选中任何行。", "提示", false);
            return;
        }
        TrackingManager.ClickAsync(ETrackCode.EmulatableOperationTrackingCode, 1007000, "剪切重复词",
                                  EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorHotspot));
        CommandManager.CopyManager.CopyMateriay(
            GetSelectedKeys,
            Convert,
            count,
            BSEMSeniorHotspot.mCopyColumn,
            ELocalMateriayType.SEMSeniorHotspot,
            CopyCutPasteType.Cut,
            BSEMSeniorHotspot.Copy);
    }
    #endregion

    #region 编辑
    /// <summary>
    /// 单词编辑
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void mMenuItemEditAdd_Click(object sender, RoutedEventArgs e)
    {
        try
        {
            // Counts selected rows; with none, a message is shown and no dialog opens.
            int count = this.GetExtSelectedCount();
            if (count == 0)
            {
                ModuleMessageBox.Instance.ShowInformation("未选中任何行。", "提示", false);
                return;
            }
            // ModuleWordEdit calls the BLL method from this map that belongs to the edit type the
            // user picks.
            Dictionary<EWordEditType, Action<Progress?, long, List<long>, object>> funcs =
                      new Dictionary<EWordEditType, Action<Progress?, long, List<long>, object>>()
                      {
                      {EWordEditType.ReplaceNew, BSEMSeniorHotspot.WordEditCommon},
                      {EWordEditType.Update, BSEMSeniorHotspot.WordEditReplace},
                      {EWordEditType.AddNew, BSEMSeniorHotspot.WordEditInsert},
                      {EWordEditType.Delete, BSEMSeniorHotspot.WordEditDelete},
                      };
            TrackingManager.ClickAsync(ETrackCode.EmulatableOperationTrackingCode, 1010000, "点击文本编辑跟踪统计",
                "点击文本编辑按钮,创意类型为:"
                + EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorHotspot));

            // The dialog gets the GetSelected delegate and Refresh, so it reads the selection and
            // updates the grid and the AutoEdit panel itself.
            var moduleWordEdit = new ModuleWordEdit(ELocalMateriayType.SEMSeniorHotspot,
                                 count,
                                 GetSelected,
                                 funcs,
                                 Refresh,
                                 mWordEditModel
                                 );
            ShellWindow.PopupShowDialog("文本编辑", moduleWordEdit, Window.GetWindow(this));
            // The last non-null dialog model is kept and handed back next time, so the dialog
            // reopens with the user's previous settings.
            if (moduleWordEdit.Result.Data != null)
            {
                mWordEditModel = moduleWordEdit.Result.Data;
            }
        }
        catch (Exception ex)
        {
            LocalLog.CurrentLog.Log.Error("单词编辑执行出错", ex);

        }
    }

    /// <summary>
    /// URL替换编辑
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void mMenuItemUrlReplace_Click(object sender, RoutedEventArgs e)
    {
        try
        {
            // URL editing follows the same pattern as word editing, with one BLL method instead of
            // a map.
            int count = this.GetExtSelectedCount();
            if (count == 0)
            {
                ModuleMessageBox.Instance.ShowInformation("未选中任何行。", "提示", false);
                return;
            }

            ///埋点  点击URL替换编辑跟踪统计 
            TrackingManager.ClickAsync(ETrackCode.EmulatableOperationTrackingCode, 1010000, "点击URL替换编辑跟踪统计",
                "点击URL替换编辑,创意类型为:" + EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorHotspot));

            var moduleUrl = new ModuleURLEdit(ELocalMateriayType.SEMSeniorHotspot, count, GetSelected,
                BSEMSeniorHotspot.UrlEdit, Refresh, mUrlEditModel);
            ShellWindow.PopupShowDialog("URL编辑", moduleUrl, Window.GetWindow(this));
            // The URL model is kept only when the dialog returns one, so cancelling keeps the
            // earlier settings.
            if (moduleUrl.Result.Data != null)
            {
                mUrlEditModel = moduleUrl.Result.Data;
            }
        }
        catch (Exception ex)
        {
            LocalLog.CurrentLog.Log.Error("URL编辑执行出错", ex);

        }
    }

    /// <summary>
    /// URL参数添加
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void mMenuItemUrlParam_Click(object sender, RoutedEventArgs e)
    {
        try
        {
            // When the schedule check fails, the parameter dialog never opens.
            if (!CommonHelper.CheckEditorScheduleRunning())
            {
                return;
            }

            ///埋点  点击添加参数跟踪统计 
            TrackingManager.ClickAsync(ETrackCode.EmulatableOperationTrackingCode, 1012000, "点击添加参数跟踪统计",
                EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorHotspot) ?? "");

            string title = "添加动态参数";
            var moduleParam = new ModuleUrlParam();
            // Parameters are added only when the dialog is confirmed; its result data holds the
            // parameters to add.
            if (ShellWindow.PopupShowDialog(title, moduleParam, Window.GetWindow(this)))
            {
                //添加参数跟踪统计
                TrackingManager.ClickAsync(ETrackCode.EmulatableOperationTrackingCode, 1012002, "点击动态参数弹出窗口中确定跟踪统计",
                    EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorHotspot) ?? "");

                // The selected count is read again here, after the dialog closes.
                CommandManager.EditManager.AddPara(GetExtSelectedCount(),
                    GetSelected,
                    Refresh,
                    moduleParam.Result.Data,
                    BSEMSeniorHotspot.AddPara);
                // The grid is restyled after AddPara returns; Refresh passed above also reloads
                // the AutoEdit panel.
                FreshDataGrid();
            }
        }
        catch (Exception ex)
        {
            LocalLog.CurrentLog.Log.Error("添加参数窗体调用出错", ex);

        }

    }

    /// <summary>
    /// URL参数清空
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void mMenuItemEditDelete_Click(object sender, RoutedEventArgs e)
    {
        ///埋点     点击清空参数跟踪统计 
        TrackingManager.ClickAsync(ETrackCode.EmulatableOperationTrackingCode, 1012001, "点击清空参数跟踪统计",
            EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorHotspot) ?? "");

        // Clearing parameters opens no dialog here; the count, selection and refresh are passed to
        // DeletePara, which then runs BSEMSeniorHotspot.DeletePara.
        CommandManager.EditManager.DeletePara(GetExtSelectedCount(),
         GetSelected,
         Refresh,
         BSEMSeniorHotspot.DeletePara);
        // The confirm event is tracked after DeletePara returns, whatever it did.
        TrackingManager.ClickAsync(ETrackCode.EmulatableOperationTrackingCode, 1012002, "点击动态参数弹出窗口中确定跟踪统计",
            EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorHotspot) ?? "");
    }
    #endregion

    #region 刷新

    /// <summary>
    /// 刷新数据
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void RefreshData()
    {
        // ToRefreshData re-runs the query through GetSearchIndex and LoadData, unlike
        // FreshDataGrid, which only redraws the rows it already has.
        this.JwDataGrid_SEMSeniorHotspot.ToRefreshData();
    }

    /// <summary>
    /// 刷新数据
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void Refresh()
    {
        // Refresh is the callback handed to edit dialogs: it restyles the grid and reloads the
        // AutoEdit panel with the current selected keys.
        FreshDataGrid();
        this.AutoEdit.LoadData(this.JwDataGrid_SEMSeniorHotspot.GetSelectedKeysList());
    }
    #endregion

    #region 网格内容

    /// <summary>
    /// 查询网格对应的数据主键
    /// </summary>
    /// <param name="condition"></param>
    /// <returns></returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private SearchIndex[] GetSearchIndex(ExGridDataCondition? condition)
    {
        try
        {
            // Each selected left-tree item becomes one SearchIndex on that account's database.
            List<SearchIndex> list = new List<SearchIndex>();
            foreach (MLeftTreeFilter item in this.SelectTreeItems)
            {
                SearchIndex searchIndex = new();
                searchIndex.Index = DBKeyHelper.GetDBIndex(item.accId);
                // Plan ids filter by IdeaList.PlanId; group ids from FirstLevelIds filter by
                // IdeaList.GroupId and are joined to the plan condition with Or when both exist.
                if (item.Ids != null && item.Ids.Count > 0)
                {
                    searchIndex.Where = IdeaList.PlanId == item.Ids.ToArray();
                }
                if (item.FirstLevelIds != null && item.FirstLevelIds.Count > 0)
                {
                    if (searchIndex.Where == null)
                    {
                        searchIndex.Where = IdeaList.GroupId == item.FirstLevelIds.ToArray();
                    }
                    else
                    {
                        searchIndex.Where.Or(IdeaList.GroupId == item.FirstLevelIds.ToArray());
                    }
                }
                // The grid's own filter is added with And after the tree conditions; for an item
                // with plan ids and a grid filter, the index holds the plan condition and then the
                // grid condition.
                if (condition != null && condition.Where != null)
                {
                    if (searchIndex.Where == null)
                    {
                        // A copy is stored so each index owns its builder instead of sharing the
                        // grid's condition object.
                        searchIndex.Where = condition.Where.Copy();
                    }
                    else
                    {
                        searchIndex.Where.And(condition.Where);
                    }
                }
                // An item with no ids and no grid filter still adds an index with no where, which
                // covers the whole account.
                list.Add(searchIndex);
                // ReportStatis is called with IdeaReportStatis and the same database index as the
                // query.
                DBKeyHelper.ReportStatis(IdeaReportStatis, searchIndex.Index);
            }
            // The grid's sort is stored on the cache so the GetIndexs call in LoadData sorts the
            // rows it fetches.
            this.mSearchCache.Sort = condition.Sort;
            return list.ToArray();
        }
        catch (Exception ex)
        {
            LocalLog.CurrentLog.Log.Error("查询网格对应的数据主键出错", ex);
            // Returns null after a failure.
            return null;
        }
    }

    /// <summary>
    /// 根据数据主键从数据库查询数据
    /// </summary>
    /// <param name="searchCache"></param>
    /// <returns></returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private SEMSeniorHotspotItem?[]? GetSEMSeniorHotspotItems(SearchCache searchCache)
    {
        try
        {
            // Reads items for whatever indexes the cache currently holds, without building new
            // ones.
            return searchCache.GetIndexs<SEMSeniorHotspotItem>();
        }
        catch (Exception ex)
        {
            LocalLog.CurrentLog.Log.Error("根据数据主键从数据库查询数据出错", ex);
            return null;
        }

    }

    /// <summary>
    /// 加载网格数据
    /// </summary>
    /// <param name="condition">查询条件</param>
    /// <returns>网格数据项</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private IJwDataGridItem[] LoadData(ExGridDataCondition? condition)
    {
        // Builds fresh indexes from the condition and fetches the matching items in one step; this
        // is the callback the grid calls to load.
        IJwDataGridItem[] items = mSearchCache.GetIndexs<SEMSeniorHotspotItem>(GetSearchIndex(condition));
        return items;
    }

    /// <summary>
    /// 所选项改变
    /// </summary>
    /// <param name="data">选中项</param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void JwDataGrid_SEMSeniorHotspot_SelectedKeysChanged(List<string>? data)
    {
        // Each selection change sends the new keys to the AutoEdit panel so it shows the selected
        // rows.
        this.AutoEdit.LoadData(data);
    }

    /// <summary>
    /// 获取选中行的通用主键
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private List<SelectedIndex<long>> GetSelectedKeyId()
    {
        // Turns the nested platform and account grouping into a flat list; for example, ids 100
        // and 101 on platform 1, account 7 become one SelectedIndex(1, 7, [100, 101]).
        List<SelectedIndex<long>>? ids = new List<SelectedIndex<long>>();
        try
        {
            Dictionary<int, Dictionary<long, List<long>>> dics = GetSelectedKeys(JwDataGrid_SEMSeniorHotspot.GetSelectedKeys()!);
            foreach (var item in dics)
            {
                foreach (var itemG in item.Value)
                {
                    ids.Add(new SelectedIndex<long>(item.Key, itemG.Key, itemG.Value));
                }
            }

        }
        catch (Exception ex)
        {
            // After a failure the entries collected so far are still returned, possibly none.
            LocalLog.CurrentLog.Log.Error("获取选中行的通用主键出错", ex);
        }
        return ids;
    }

    /// <summary>
    /// 转换主键至分账户字典存储
    /// </summary>
    /// <param name="keys"></param>
    /// <returns></returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private Dictionary<int, Dictionary<long, List<long>>> GetSelectedKeys(List<SearchKey> keys)
    {
        // Groups keys first by DBIndex.Plat, then by DBIndex.ID, with the ids in selection order;
        // duplicate keys are added again, not merged.
        Dictionary<int, Dictionary<long, List<long>>> dicKeys = new Dictionary<int, Dictionary<long, List<long>>>();

        SearchKey[] arrKeys = keys.ToArray();
        if (arrKeys == null || arrKeys.Length == 0)
        {
            return dicKeys;
        }

        foreach (SearchKey? key in arrKeys)
        {
            int cd = key.DBIndex.Plat;
            long acId = key.DBIndex.ID;
            // Here the first key value is read as a string and parsed to a long with 0 as the
            // fallback.
            long grId = MyConvert.ToLong((string)key.Key[0], 0);

            if (!dicKeys.ContainsKey(cd))
            {
                dicKeys[cd] = new Dictionary<long, List<long>>();
            }
            if (!dicKeys[cd].ContainsKey(acId))
            {
                dicKeys[cd][acId] = new List<long>();
            }
            dicKeys[cd][acId].Add(grId);
        }

        return dicKeys;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void GenerateLabel(List<string> keyValues)
    {
    }

    /// <summary>
    /// 获取选中行数
    /// </summary>
    /// <returns>选中行数</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private int GetExtSelectedCount()
    {
        // Passed to edit managers as a delegate, so the count is read when they call it rather
        // than when the menu is clicked.
        return JwDataGrid_SEMSeniorHotspot.SelectedCount;
    }

    /// <summary>
    /// 获取唯一选中项
    /// </summary>
    /// <returns>唯一选中项、若无或多选返回Null</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private SEMSeniorHotspotItem? GetSelectedOne()
    {
        // Returns something only when exactly one row is selected; the as cast yields null when
        // the key object is not a SEMSeniorHotspotItem.
        List<SearchKey> keys = JwDataGrid_SEMSeniorHotspot.GetSelectedKeys()!;
        if (keys == null || keys.Count != 1)
        {
            return null;
        }
        return (object)keys[0] as SEMSeniorHotspotItem;
    }

    /// <summary>
    /// 获取信息列表
    /// </summary>
    /// <returns>返回ListSEMSeniorHotspotItem</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private List<SEMSeniorHotspotItem?>? GetSelectedList()
    {
        // Returns null, not an empty list, when nothing is selected; each key that is not a
        // SEMSeniorHotspotItem becomes a null entry.
        List<SearchKey>? keys = JwDataGrid_SEMSeniorHotspot.GetSelectedKeys();
        List<SEMSeniorHotspotItem?> items = new List<SEMSeniorHotspotItem?>();
        if (keys == null || keys.Count == 0)
        {
            return null;
        }

        foreach (var item in keys)
        {
            items.Add((object)item as SEMSeniorHotspotItem);
        }
        return items;
    }

    /// <summary>
    /// 查询网格对应所有选中的数据主键
    /// </summary>
    /// <returns></returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private List<SearchKey> GetSelectedKeys()
    {
        // The copy manager receives this parameterless overload and passes its result through
        // Convert.
        List<SearchKey> keys = JwDataGrid_SEMSeniorHotspot.GetSelectedKeys()!;
        return keys;
    }

    /// <summary>
    /// 获取Ids 长整型分账户字典
    /// </summary>
    /// <returns>key accountId  valueids</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private Dictionary<long, List<long>> GetSelected()
    {
        List<SearchKey> keysList = new List<SearchKey>();

        // The read goes through InvokeHelper on the dispatcher, so the grid is read the same way
        // whichever thread calls the delegate.
        InvokeHelper.Invoke(new System.Action(delegate
        {
            keysList = JwDataGrid_SEMSeniorHotspot.GetSelectedKeys()!;
        }), null, true, System.Windows.Threading.DispatcherPriority.Normal);
        return Convert(keysList);

    }

    #endregion

    #region 转换
    /// <summary>
    /// 转换主键列表
    /// </summary>
    /// <param name="aKeys">主键列表</param>
    /// <returns>key长整型分账户 value主键列表</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private Dictionary<long, List<long>> Convert(List<SearchKey> aKeys)
    {
        // Groups keys by DBIndex.ID and unboxes the first key value as a long; for example, keys
        // (7, 100), (7, 101) and (8, 5) give {7: [100, 101], 8: [5]}, with duplicates kept.
        Dictionary<long, List<long>> KeyIds = new();
        for (int i = 0; i < aKeys.Count; i++)
        {
            if (!KeyIds.ContainsKey(aKeys[i].DBIndex.ID))
            {
                KeyIds[aKeys[i].DBIndex.ID] = new();
            }
            KeyIds[aKeys[i].DBIndex.ID].Add((long)aKeys[i].Key[0]);
        }
        return KeyIds;
    }
    #endregion

    #region 列刷新
    /// <summary>
    /// 列的显示隐藏设置
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void ResetColumn()
    {
        try
        {
            // Rebuilds the columns from the saved configuration, which also refreshes
            // mSearchColumns, and then reloads rows so they match the new columns.
            var columns = GetDataGridColumn(out int frozenNumber);
            JwDataGrid_SEMSeniorHotspot.ResetColumn(mSearchCache,
                columns,
                frozenNumber
                );
            RefreshData();
        }
        catch (Exception ex)
        {
            LocalLog.CurrentLog.Log.Error("列的显示隐藏设置出错", ex);
        }
    }
    #endregion

    #region 刷新数据表格
    /// <summary>
    /// 按照新的样式显示网格中的值
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void FreshDataGrid()
    {
        // Redraws the rows already loaded without re-running the query.
        this.JwDataGrid_SEMSeniorHotspot.FreshChontrol();
    }
    #endregion

    #region 跟踪统计
    /// <summary>
    /// 文字搜索统计
    /// </summary>
    /// <param name="data">上传的搜索信息</param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void TrackingTextSearchEvent(object data)
    {
        TrackingManager.ClickAsync(ETrackCode.TrackingCountingCode, 2001001, "重复词表会员文字搜索统计", "文字搜索");
    }

    /// <summary>
    /// 记录排序的行文本统计
    /// </summary>
    /// <param name="data">上传的搜索信息</param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void TrackingSortChangedEvent(object data)
    {
        string sort = string.Empty;
        // The column name is included only when the event data is a JwDataGridColumnSort;
        // otherwise an empty name is tracked.
        if (data is JwDataGridColumnSort sortParam)
        {
            sort = sortParam.ColumnSortName;
        }
        TrackingManager.ClickAsync(ETrackCode.TrackingCountingCode, 2003001, "重复词表会员搜索列排序统计：列名为：" + sort + "；排序类型为：", "搜索列排序统计");
    }


    /// <summary>
    /// 过滤弹出统计
    /// </summary>
    /// <param name="data">上传的搜索信息</param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void TrackingFilterEvent(object data)
    {
        // Data that is not an ExGridDataColumn is ignored, so nothing is tracked.
        ExGridDataColumn tempColumn = data as ExGridDataColumn;
        if (tempColumn != null)
        {
            TrackingManager.ClickAsync(ETrackCode.TrackingCountingCode, 2002001, "重复词表会员搜索列过滤统计:列名为" + tempColumn.ColumnName + "；排序类型为：", "搜索列排序统计");
        }
    }
    #endregion

    #region 高级搜索
    /// <summary>
    /// 添加搜索参数统计
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void JwComboBoxSearch_AdvSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e)
    {
        // Clicking a saved template applies its conditions as the grid's custom filter under the
        // key mDBIndex plus AdvSearch, replacing the last template applied.
        MAdvSearchTemplateItem? item = null;
        if (sender is Border border)
        {
            item = border.Tag as MAdvSearchTemplateItem;
        }

        if (item == null)
        {
            return;
        }
        var customWhere = GetAdvSearchWhere(item.Conditions);
        // A template whose conditions build nothing is ignored and the current filter stays,
        // unlike AdvSearchCallback, which applies even an empty condition.
        if (customWhere.WhereCount <= 0)
        {
            return;
        }
        this.JwDataGrid_SEMSeniorHotspot.SetFilterCustomWhere(mDBIndex + "AdvSearch", item.TemplateName, customWhere);
    }

    /// <summary>
    /// 根据条件生成高级搜索查询条件
    /// </summary>
    /// <param name="conditions"></param>
    /// <returns></returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition>? conditions)
    {
        // Joins every condition that builds to something with And and skips the rest; for example,
        // three conditions where the second builds nothing give the first And the third.
        WhereBuilder whereBuilder = new WhereBuilder();
        if (conditions == null || conditions.Count <= 0)
        {
            return whereBuilder;
        }

        foreach (MAdvSearchColumnCondition item in conditions)
        {
            WhereBuilder where = AdvSearchManager.FilterValue(item.Column, item.Filter);
            if (where.WhereCount > 0)
            {
                whereBuilder.And(where);
            }
        }

        return whereBuilder;
    }

    /// <summary>
    /// 编辑模板
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void JwComboBoxSearch_AdvSearch_ButtonEditClick(object sender, RoutedEventArgs e)
    {
        try
        {
            var button = sender as Button;
            // The template travels in the button's Tag; any other sender or tag ends the handler
            // quietly.
            if (button == null || button.Tag is not MAdvSearchTemplateItem item)
            {
                return;
            }


            ModuleAdvSearch advSearch = new ModuleAdvSearch();
            // The dialog edits the chosen template against mSearchColumns, so the columns it
            // offers are those of the last column build.
            advSearch.IniAdvSearch(mDBIndex, mSearchColumns, AdvSearchCallback, item);
            ShellWindow.PopupShowDialog("高级搜索", advSearch, Window.GetWindow(this));
        }
        catch (Exception ex)
        {
            LocalLog.CurrentLog.Log.Error(mDBIndex + "高级搜索出错", ex);
        }
    }

    /// <summary>
    /// 删除模板
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void JwComboBoxSearch_AdvSearch_ButtonDeleteClick(object sender, RoutedEventArgs e)
    {
        try
        {
            var button = sender as Button;
            if (button == null || button.Tag is not MAdvSearchTemplateItem item)
            {
                return;
            }
            // Any answer other than Yes leaves the templates as they are.
            if (JwMessageBox.Show(
                "确认要删除模板" + item.TemplateName + "吗?",
                "确认", JwMessageBoxButton.YesNo) != MessageBoxResult.Yes)
            {
                return;
            }
            // Templates are reloaded from storage and matched by UUID, so the item removed is the
            // stored one and not the combo box's copy.
            MSearchTemplates adSearchTemplates = AdvSearchManager.GetSearchTemplates(mDBIndex, DataCache.UserId, DataBase);
            MAdvSearchTemplateItem? findItem = null;
            foreach (var adItem in adSearchTemplates)
            {
                if (item.UUID == adItem.UUID)
                {
                    findItem = adItem;
                    break;
                }
            }
            if (findItem != null)
            {
                adSearchTemplates.Remove(findItem);
            }
            // The list is saved even when no UUID matched, in which case it is written back
            // unchanged; the combo box is then reloaded.
            AdvSearchManager.SaveTemplates(mDBIndex, DataCache.UserId, adSearchTemplates);
            IniAdvSearchItems();
        }
        catch (Exception ex)
        {
            LocalLog.CurrentLog.Log.Error(mDBIndex + "高级搜索出错", ex);
        }
    }

    /// <summary>
    /// 添加模板
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void JwComboBoxSearch_AdvSearch_ButtonAddClick(object sender, RoutedEventArgs e)
    {
        try
        {
            ModuleAdvSearch advSearch = new ModuleAdvSearch();
            // A null template opens the dialog to create a new one.
            advSearch.IniAdvSearch(mDBIndex, mSearchColumns, AdvSearchCallback, null);
            ShellWindow.PopupShowDialog("高级搜索", advSearch, Window.GetWindow(this));
        }
        catch (Exception ex)
        {
            LocalLog.CurrentLog.Log.Error(mDBIndex + "高级搜索出错", ex);
        }
    }

    /// <summary>
    /// 高级搜索回调
    /// </summary>
    /// <param name="item"></param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void AdvSearchCallback(MAdvSearchTemplateItem? item)
    {
        // The combo list is reloaded first, even when the dialog returns no template.
        IniAdvSearchItems();
        if (item == null)
        {
            return;
        }
        // A returned template becomes the grid's custom filter under the same key the click
        // handler uses, and the grid reloads right away.
        var customWhere = GetAdvSearchWhere(item.Conditions);
        this.JwDataGrid_SEMSeniorHotspot.SetFilterCustomWhere(mDBIndex + "AdvSearch", item.TemplateName, customWhere);
        RefreshData();
    }

    /// <summary>
    /// 初始化高级搜索条件
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void IniAdvSearchItems()
    {
        // Templates are read on a thread-pool thread and assigned to the combo box through
        // BeginInvoke, so the list changes some time after this call returns.
        ThreadPoolHelper.Work(new System.Action(delegate
        {
            MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(mDBIndex, DataCache.UserId, DataBase);
            InvokeHelper.BeginInvoke(new System.Action(delegate
            {
                this.JwComboBoxSearch_AdvSearch.ItemsSource = templates;
            }), this, true, System.Windows.Threading.DispatcherPriority.Normal);
        }), "");
    }
    #endregion

    #region 数据复制

    /// <summary>
    /// 数据转换
    /// </summary>
    /// <param name="itemCopy"></param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void mMenuItemCopyItemCopyClick(KeyValueItem? itemCopy)
    {
        try
        {
            /// 获取当前选择计划Key值
            long planId = MyConvert.ToLong(itemCopy?.Tag, 0);
            // A missing or non-numeric Tag gives 0, and nothing is applied; a positive plan id
            // adds an attached filter, keyed by mDBIndex plus SetFilter, that keeps only rows of
            // that plan.
            if (planId > 0)
            {
                string filterName = itemCopy?.Key;
                WhereBuilder myCondition = new WhereBuilder();
                myCondition.And(PlanList.PlanId == planId);
                this.JwDataGrid_SEMSeniorHotspot.SetFilterAttach(mDBIndex + "SetFilter", "复制到其它计划", filterName, myCondition);
            }
        }
        catch (Exception ex)
        {
            LocalLog.CurrentLog.Log.Error("选择计划Key值时出错：", ex);
        }
    }
    #endregion

    #region 自动提示编辑
    /// <summary>
    /// 编辑回调
    /// </summary>
    /// <param name="text"></param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void SetAutoEditValue(string text)
    {
        try
        {
            // The column map is built on first use, so the first row picked for editing also
            // triggers FormatEditColumn.
            if (this.mEditColumn == null)
            {
                FormatEditColumn();
            }
            // The query reads every editable column plus RepeatTag and LocalStatus, which SetError
            // needs.
            List<SqlColumn> columns = this.mEditColumn.Values.ToList();
            columns.Add(SEMSeniorHotspotEditor.RepeatTag);
            columns.Add(SEMSeniorHotspotEditor.LocalStatus);
            Command command = SEMSeniorHotspotEditor.Select(columns.ToArray());
            // The text must hold exactly one underscore, such as 12_345 for account 12 and idea
            // 345; any other shape ends here with no query.
            var datas = text.Split('_');
            if (datas == null || datas.Length != 2)
            {
                return;
            }
            long intAccountId = MyConvert.ToLong(datas[0], 0);
            long intUnitId = MyConvert.ToLong(datas[1], 0);
            command.WhereBuilder = SEMSeniorHotspotEditor.IdeaId == intUnitId;
            // The query runs on the database of the account in the text and is limited to that
            // idea id.
            DataReader reader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(intAccountId));
            // Anything other than exactly one row clears the panel.
            if (reader.Read().Count() != 1)
            {
                this.AutoEdit.SetClear();
                return;
            }
            var dataReaderItem = reader.Read().First();
            List<string> datagroup = new List<string>();
            // Values are collected in the map's order, which is the order of the panel's labels
            // from GetLabelAutoList.
            foreach (var item in this.mEditColumn.Values)
            {
                if (item.Column.Name.Equals(SEMSeniorHotspotEditor.State.Name))
                {
                    var localstatus = dataReaderItem[item.Column];
                    // State is shown as its EIdeaStatus description, or as 不符合条件 when the database
                    // value is null.
                    datagroup.Add(localstatus.Value == null ? "不符合条件" : ((EIdeaStatus)MyConvert.ToInt(localstatus, 0)).ToDesc());

                }
                else
                {
                    datagroup.Add((string)dataReaderItem[item.Column]);
                }
            }
            this.AutoEdit.SetAutoValue(datagroup);
            // The repeat tag and local status go to the panel separately from the editable values.
            this.AutoEdit.SetError((long?)dataReaderItem[SEMSeniorHotspotEditor.RepeatTag], (string)dataReaderItem[SEMSeniorHotspotEditor.LocalStatus]);
        }
        catch (Exception ex)
        {
            LocalLog.CurrentLog.Log.Error("点击编辑项目出错：", ex);
        }
    }

    /// <summary>
    /// 编辑回调
    /// </summary>
    /// <param name="type"></param>
    /// <param name="resultValue"></param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void AutoEdit_DicValueChanged(string type, Dictionary<long, string> resultValue)
    {
        try
        {
            // Unlike the single-value handler, this one does not build the column map, so it does
            // nothing until the map exists.
            if (mEditColumn == null || resultValue == null || resultValue.Count == 0 || string.IsNullOrEmpty(type))
            {
                return;
            }
            // The event type is turned into a column name and looked up in the map; a name with no
            // column is logged and skipped.
            var name = ControlHelper.GetName(type);
            if (!mEditColumn.TryGetValue(name, out var dataReaderItem))
            {
                LocalLog.CurrentLog.Log.Error("无法生成编辑列" + name + "在数据库列中不存在！");
                return;
            }
            // EditBatchMethod takes one value per key from resultValue and writes through
            // BSEMSeniorHotspot.UpdataEditor, with the selection delegates read when it runs.
            CommandManager.EditManager.EditBatchMethod(dataReaderItem.Column,
                resultValue,
                GetExtSelectedCount,
                GetSelectedKeyId,
                Refresh,
                BSEMSeniorHotspot.UpdataEditor,
                this.JwDataGrid_SEMSeniorHotspot.GetSelectedKeys
                );
        }
        catch (Exception ex)
        {
            LocalLog.CurrentLog.Log.Error("编辑项目寻找出错：", ex);
        }
    }

    /// <summary>
    /// 避免字典转换频次过高，所以需要建立一个常量值进行缓存
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void FormatEditColumn()
    {
        try
        {
            // Keeps only the panel labels that exactly match an editor-table column name;
            // unmatched labels are dropped without a log entry.
            var items = AutoEdit.GetLabelAutoList();
            this.mEditColumn = new Dictionary<string, SqlColumn>();
            List<Column> columns = SEMSeniorHotspotEditor.GetColumns().ToList();
            foreach (var item in items)
            {
                Column findColumn = columns.Find(c => c.Name.Equals(item));
                if (findColumn is not null)
                {
                    this.mEditColumn[item] = (SqlColumn)findColumn;
                }
            }
        }
        catch (Exception ex)
        {
            // The map is assigned before the loop, so after a failure it may hold only some
            // columns and will not be rebuilt.
            LocalLog.CurrentLog.Log.Error("可编辑的列转换字典：", ex);
        }
    }

    /// <summary>
    /// 编辑回调
    /// </summary>
    /// <param name="type"></param>
    /// <param name="resultValue"></param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void AutoEdit_ChangedEvent(string type, JwReturnData resultValue)
    {
        try
        {
            if (mEditColumn == null)
            {
                FormatEditColumn();
            }
            // Unchanged values are ignored, and a blank value is applied only when a single row is
            // selected; with three rows selected and a blank value nothing is written.
            if (!resultValue.IsChanged || (string.IsNullOrEmpty(resultValue.Value) && GetExtSelectedCount() > 1))
            {
                return;
            }
            var name = ControlHelper.GetName(type);
            if (!mEditColumn.TryGetValue(name, out var dataReaderItem))
            {
                LocalLog.CurrentLog.Log.Error("无法生成编辑列" + name + "在数据库列中不存在！");
                return;
            }
            // EditorMethod writes the one value to every selected row through
            // BSEMSeniorHotspot.UpdataEditor and calls Refresh afterwards.
            CommandManager.EditManager.EditorMethod(dataReaderItem.Column,
                resultValue.Value,
                GetExtSelectedCount,
                GetSelectedKeyId,
                Refresh,
                BSEMSeniorHotspot.UpdataEditor,
                this.JwDataGrid_SEMSeniorHotspot.GetSelectedKeys
                );
        }
        catch (Exception ex)
        {
            LocalLog.CurrentLog.Log.Error("编辑项目出错：", ex);
        }
    }
    #endregion
}
