/*
 * Shows and edits a grid of app-promotion creative rows: editor records joined to their idea,
 * plan, group, account and report tables, plus app name, icon, download URL and channel package
 * fields. The constructor builds a SearchCache from GetCommand and wires buttons, hotkeys, grid
 * callbacks, the quick-edit panel (AutoEdit) and the saved advanced-search list. GetColumns
 * supplies the grid columns and the advanced-search column list. The grid reads rows through
 * GetSearchIndex and GetData, and selection keys go to AutoEdit. Every edit, copy, delete or
 * upload gets the selected rows, grouped by account through Convert or ConvertToPlat, and hands
 * them to Bll.BSEMSeniorAndroid methods. The edit-column map ColumnName is built lazily on first
 * use and then reused.
 */
using Prilarix.LanmeNia;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Markup;
using Prilarix.Common;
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
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Ellanix;

namespace Prilarix.HuiChuan.Client.Controls.SeniorCreative
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Threading;
    using Prilarix.Common;
    using Prilarix.Common.Extensions;
    using Prilarix.Control;
    using Prilarix.Data.V3;
    using Prilarix.Data.V3.Ellanix;
    using Prilarix.ExControl;
    using Prilarix.HuiChuan.Bll;
    using Prilarix.HuiChuan.Client.Common;
    using Prilarix.HuiChuan.Client.Controls.Edit;
    using Prilarix.HuiChuan.Common;
    using Prilarix.HuiChuan.Helper;
    using Prilarix.HuiChuan.Model;
    using QuaveNor.Feed.Lanmenia.Model;
    using QuaveNor.Ellanix;
    using HuiChuan = global::Prilarix.Data.V3.HuiChuan;
    using static global::Prilarix.Data.V3.HuiChuan;
    using ColumnConfigEnum = global::Prilarix.HuiChuan.ColumnConfigEnum;
    using ShellWindow = global::Prilarix.HuiChuan.Client.Controls.ShellWindow;
    using UserControlPopup = global::Prilarix.HuiChuan.Client.Controls.UserControlPopup;
    using IResult = global::Prilarix.HuiChuan.Client.Controls.IResult;
    using AndroidAppSelectorModel = global::Prilarix.LanmeNia.Client.Controls.Edit.AndroidAppSelectorModel;

    /// <summary>
    /// SEMSeniorAndroidControl.xaml 的交互逻辑
    /// </summary>
    public partial class SEMSeniorAndroidControl : MainControlContent
    {
        #region 正常变量

        /// <summary>
        /// 搜索缓存
        /// </summary>
        SearchCache SearchCache_SEMSeniorAndroid;


        /// <summary>
        /// 填充默认布局
        /// </summary>
        static List<ColumnConfigEnum> DefaultColumns = new List<ColumnConfigEnum>
        {
            ColumnConfigEnum.单元ID,
            ColumnConfigEnum.状态,
            ColumnConfigEnum.本地状态,
            ColumnConfigEnum.编辑器ID,
            ColumnConfigEnum.备注,
            ColumnConfigEnum.重复度,
            ColumnConfigEnum.回传关键词线索,
            ColumnConfigEnum.应用名称,
        };

        /// <summary>
        /// 高级搜索类型
        /// </summary>
        static List<MSearchColumnType> MSearchColumnTypes = new List<MSearchColumnType>();
        /// <summary>
        /// 高级搜索模板类型
        /// </summary>
        readonly string SearchTemplateType;
        /// <summary>
        /// 编辑列映射
        /// </summary>
        private Dictionary<string, SqlColumn> ColumnName;


        /// <summary>
        /// 快捷键-新增
        /// </summary>
        private RoutedCommand AddCommand = new RoutedCommand();
        /// <summary>
        /// 快捷键-批量新增
        /// </summary>
        private RoutedCommand AddBatchCommand = new RoutedCommand();
        /// <summary>
        /// 快捷键-彻底删除
        /// </summary>
        private RoutedCommand DeleteForeverCommand = new RoutedCommand();
        /// <summary>
        /// 快捷键-复制
        /// </summary>
        private RoutedCommand CopyCommand = new RoutedCommand();
        /// <summary>
        /// 快捷键-剪切
        /// </summary>
        private RoutedCommand CutCommand = new RoutedCommand();
        /// <summary>
        /// 快捷键-删除
        /// </summary>
        private RoutedCommand DeleteCommand = new RoutedCommand();
        /// <summary>
        /// 快捷键-粘贴
        /// </summary>
        private RoutedCommand PasteCommand = new RoutedCommand();
        /// <summary>
        /// 快捷键-还原
        /// </summary>
        private RoutedCommand RestoreCommand = new RoutedCommand();
        /// <summary>
        /// 快捷键-全选
        /// </summary>
        private RoutedCommand SelectAllCommand = new RoutedCommand();

        /// <summary>
        /// Holds the last non-null result of the batch word-edit popup, so that the next
        /// ModuleWordEdit opens prefilled with it. It stays null until a popup returns data and is
        /// never reset afterwards.
        /// </summary>
        WordEditModel WordEditModelData = null;

        /// <summary>
        /// Holds the last non-null result of the batch URL-edit popup, which is passed back into
        /// the next ModuleURLEdit. A popup that returns null data leaves the previous value in
        /// place.
        /// </summary>
        URLEditModel URLEditModelData = null;

        #endregion

        #region 自动生成
        /// <summary>
        /// 初始化列头 结束
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InitGridColoumn()
        {
            // Builds the column list and hands it to the grid with the shared SearchCache.
            // SearchCache_SEMSeniorAndroid is created in the constructor, so this must only run
            // after construction has finished.
            try
            {
                //初始化 System_Computer_Grid
                var columns = GetColumns(out var viewIndex);
                // Initial sort is descending on EditorTag, the same column GetColumns always
                // places at index 1.
                var defaultSort = new ExGridDataSort(SEMSeniorAndroidEditor.EditorTag, System.ComponentModel.ListSortDirection.Descending);
                // The view index comes out of GetColumns. That value is 3 plus the number of fixed
                // configured columns, not the value the column-config helper returned.
                JwDataGrid_SEMSeniorAndroid.InitDataGrid(SearchCache_SEMSeniorAndroid, columns, defaultSort, viewIndex,
                    120, 50, 2000);
            }
            catch (Exception e)
            {
                // A failure is logged and swallowed, so the grid can be left without columns while
                // the control still opens.
                Logger.Error(R.ResxMessageInitWPFError, e);
            }
        }



        /// <summary>
        /// 填充列宽
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        List<ExGridDataColumn> GetColumns(out int View)
        {
            // Reads the user's column configuration, giving the helper DefaultColumns. The out
            // value it writes to View is overwritten further down.
            var columnConfigs = ColumnConfigHelper.GetColumnConfig(DefaultColumns, out View);
            var columns = new List<ExGridDataColumn>();
            // MSearchColumnTypes is static, so each call replaces the advanced-search column list
            // for every instance of this control with the columns of the latest layout.
            MSearchColumnTypes = new List<MSearchColumnType>();
            ExGridDataColumn ExGridDataColumn;
            // The two out variables are reused for every CreateColumn call below and are
            // reassigned by each call.
            MSearchColumnType MSearchColumnType;

            //本地状态
            CreateColumn(
                SEMSeniorAndroidEditor.LocalStatus,
                out ExGridDataColumn, out MSearchColumnType
            );
            if (ExGridDataColumn != null)
            {
                // LocalStatus is always inserted at position 0, whatever the configuration says.
                // Its MSearchColumnType is dropped, so it never appears in advanced search.
                columns.Insert(0, ExGridDataColumn);
            }

            //标识
            CreateColumn(
                SEMSeniorAndroidEditor.EditorTag,
                out ExGridDataColumn, out MSearchColumnType
            );
            if (ExGridDataColumn != null)
            {
                // EditorTag always goes to position 1, right after LocalStatus. Its search type is
                // dropped as well.
                columns.Insert(1, ExGridDataColumn);
            }

            // The frozen-column count starts at 3 and grows by one for each fixed configured
            // column. For example, a configuration with two fixed entries that both exist in
            // DisplayColumn gives View = 5.
            View = 3;

            foreach (var item in columnConfigs)
            {
                // Configured names are lowercased before lookup. Entries missing from
                // DisplayColumn are skipped silently and add nothing to View, even when they are
                // marked fixed.
                if (Bll.BSEMSeniorAndroid.DisplayColumn.TryGetValue(item.ColumnName.ToLower(), out SqlColumn sqlColumn))
                {

                    CreateColumn(
                         sqlColumn,
                         out ExGridDataColumn, out MSearchColumnType
                         );

                    if (ExGridDataColumn != null)
                    {
                        // The configured width overrides whatever width CreateColumn assigned.
                        ExGridDataColumn.Width = item.Width;
                        columns.Add(ExGridDataColumn);
                    }
                    // pause, ideastatus and repeattag produce no search type, so they are shown in
                    // the grid but are not offered in the advanced-search dialog.
                    if (MSearchColumnType != null)
                    {
                        MSearchColumnTypes.Add(MSearchColumnType);
                    }

                    // A fixed entry is counted once its SqlColumn is found, even if CreateColumn
                    // failed and returned no grid column.
                    if (item.IsFixed)
                    {
                        View = View + 1;
                    }
                }
            }


            return columns;
        }


        /// <summary>
        /// 通过sqlcolumn获取对应列信息
        /// </summary>
        /// <param name="sqlColumn"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateColumn(SqlColumn sqlColumn, out ExGridDataColumn b, out MSearchColumnType c)
        {
            // Any exception inside the switch sets both outputs to null, so callers must test each
            // one for null.
            try
            {

                //状态
                b = null;
                //搜索用列名对应类型
                c = null;
                // The switch matches on the lowercased Name, and every case label is lowercase.
                // The default branch below tests suffixes on the original-case Name, so those
                // tests are case-sensitive.
                var up = sqlColumn.Name.ToLower();
                switch (up)
                {
                    case "pause"://状态
                        {
                            DataTemplate _tempalte = null;
                            // The cell template is read from this control's Resources inside
                            // InvokeHelper.Invoke, the same wrapper this control uses around other
                            // access to its WPF elements.
                            InvokeHelper.Invoke(() =>
                            {
                                _tempalte = (((DataGridTemplateColumn)Resources[R.PauseDetailTemplateColumn]).CellTemplate);
                            });
                            // The pause column gets an enum filter built from
                            // CommonFilterHelper.ErrorFilter items. BuilderFilter turns the chosen
                            // items into a LocalStatus condition instead of a condition on the
                            // pause column itself. The last argument sets the column to 30.
                            b = new ExGridDataColumn(sqlColumn.Name, sqlColumn, _tempalte, false, true, new ExGridDataFilter(JwDataGridFilterType.Enum, CommonFilterHelper.ErrorFilter, BuilderFilter), null, 30);
                        }
                        break;
                    case "ideastatus"://开启
                        {
                            DataTemplate _tempalte = null;
                            InvokeHelper.Invoke(() =>
                            {
                                _tempalte = (((DataGridTemplateColumn)Resources[R.IdeaState]).CellTemplate);
                            });
                            // ideastatus uses the tag template and an enum filter with
                            // CommonFilterHelper.TagFilter. It has no custom where-builder and no
                            // advanced-search entry.
                            b = new ExGridDataColumn(sqlColumn.Name, sqlColumn, _tempalte, false, true, new ExGridDataFilter(JwDataGridFilterType.Enum, CommonFilterHelper.TagFilter), null, 30);
                        }
                        break;

                    case "appinfomd5"://AppinfoMD5
                        // A plain text column with a text filter, also searchable as free input in
                        // advanced search.
                        b = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterText());
                        c = new MSearchColumnType(sqlColumn, FilterEnum.Input, null);
                        break;

                    case "outlinkvalid"://是否链接有效
                    case "namevalid"://是否品牌词可用
                    case "reportnewswordseffect"://报告中的新词是否能转化
                    case "mbltypevalid"://流量类型认定
                    case "mbldirvalid"://流量定向认定
                    case "responserateperfect"://响应率是否理想
                        // These yes/no style columns are all treated as free text for both
                        // filtering and advanced search.
                        b = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterText());
                        c = new MSearchColumnType(sqlColumn, FilterEnum.Input, null);
                        break;

                    case "appdownloadurl":
                        // The only column given the Link template. Its first flag is true, unlike
                        // most other columns here.
                        b = new ExGridDataColumn(sqlColumn, true, true, new ExGridDataFilterText(), null, null, null, null, ExTemplateType.Link);
                        c = new MSearchColumnType(sqlColumn, FilterEnum.Input, null);
                        break;

                    case "pauseall":
                        // The same EnumFilterManager.Pause items drive both the grid filter and
                        // the advanced-search enum, so they stay in step.
                        b = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterEnum(EnumFilterManager.Pause));
                        c = new MSearchColumnType(sqlColumn, FilterEnum.Enum, EnumFilterManager.Pause);
                        break;

                    case "wirelessprioritygearstype":
                        {
                            var enums = new List<MEnumFilterItem>();
                            // The enum values are 1 and 2. ExportValue turns the stored number
                            // back into text through EShowMode.
                            enums.Add(new MEnumFilterItem { Text = "无线（3G/4G/5G）", Value = 1 });
                            enums.Add(new MEnumFilterItem { Text = "WiFi", Value = 2 });
                            b = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilter(JwDataGridFilterType.Enum, enums));
                            c = new MSearchColumnType(sqlColumn, FilterEnum.Enum, enums);
                        }
                        break;
                    case "ideacreatetype"://创意创建类型
                        // EnumFilterManager.IdeaStatus() is called once for the grid filter and
                        // once for advanced search.
                        b = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterEnum(EnumFilterManager.IdeaStatus()));
                        c = new MSearchColumnType(sqlColumn, FilterEnum.Enum, EnumFilterManager.IdeaStatus());
                        break;
                    case "pcsearchstyle"://PC搜索结果样式
                        // pcsearchstyle shares the true first flag with appdownloadurl, and
                        // ExportValue also runs both of them through ExportHelper.GetNumContent.
                        b = new ExGridDataColumn(sqlColumn, true, true, new ExGridDataFilterText());
                        c = new MSearchColumnType(sqlColumn, FilterEnum.Input, null);
                        break;
                    #region 备注
                    case "repeattag"://备注
                        {
                            DataTemplate dataTemplate = null;
                            InvokeHelper.Invoke(() =>
                            {
                                // The remark column takes its editable template through
                                // InvokeHelper.Invoke with this control and true as extra
                                // arguments. It gets no filter and no search type.
                                dataTemplate = (((DataGridTemplateColumn)Resources[R.TemplateColumnEdit]).CellTemplate);
                            }, this, true);
                            b = new ExGridDataColumn(sqlColumn, dataTemplate, false, true);
                        }
                        break;
                    #endregion
                    case "areanopperfect"://长尾/定向词占比适中
                    case "searchrateperfect"://搜索率是否理想
                    case "isunionidea"://是否是联盟投放
                    case "deleted":
                    case "pcquality":
                    case "mobilegrades":
                    case "pcgrades":
                    case "pcmediaquality":
                    case "pcreputation":
                        // These columns, including deleted and the quality and grade columns, fall
                        // into the text-input treatment instead of the numeric default.
                        b = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterText());
                        c = new MSearchColumnType(sqlColumn, FilterEnum.Input, null);
                        break;

                    default:
                        // Every column not listed above is treated as numeric, with a digit
                        // filter. Its header is the column Title, plus a suffix chosen from the
                        // column name.
                        var colname = sqlColumn.Title;

                        // Only one suffix is added, and the tests are checked in the order rank,
                        // imp, clk. For example, Title "T" with Name "pcrank" gives the header
                        // "T排名", while "pcclk" gives "T点击".
                        if (sqlColumn.Name.EndsWith("rank"))
                        {
                            colname += "排名";
                        }
                        else if (sqlColumn.Name.EndsWith("imp"))
                        {
                            colname += "展现";
                        }
                        else if (sqlColumn.Name.EndsWith("clk"))
                        {
                            colname += "点击";
                        }
                        b = new ExGridDataColumn(sqlColumn, colname, false, true, new ExGridDataFilterDigit());
                        // The advanced-search entry uses the same suffixed header text as the grid
                        // column.
                        c = new MSearchColumnType(sqlColumn, FilterEnum.Digit, null, colname, "", true);
                        break;
                }
            }
            catch (Exception e)
            {
                // The outputs are cleared again here because an exception can happen after b was
                // already assigned.
                b = null;
                c = null;
                Logger.Error(R.ResxMessageGetColumnHAError, e);
            }
        }

        /// <summary>
        /// Turns the enum filter selection on the pause column into a condition on LocalStatus. It
        /// never uses the pause column's own values. Value 0 keeps rows whose LocalStatus is none
        /// of "", "√" or null. Value 1 keeps rows whose LocalStatus is one of them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private WhereBuilder BuilderFilter(SqlColumn dataSource, MSearchFilter filter)
        {
            WhereBuilder builder = new WhereBuilder();
            WhereBuilder builderIdeaPath = new WhereBuilder();
            WhereBuilder builderNoIdeaPath = new WhereBuilder();
            try
            {
                var name = dataSource.Column;
                var filterItem = filter.FilterItem;
                int? key = 0;
                // When both items are selected, the result is the union of the two opposite
                // conditions. Key is set to null so that neither branch below replaces it.
                if (filterItem.ValueList != null && filterItem.ValueList.Count == 2)
                {
                    // The & and | operators on these column expressions build combined
                    // WhereBuilder conditions, not boolean results.
                    builderIdeaPath = (SEMSeniorAndroidEditor.LocalStatus != "" & SEMSeniorAndroidEditor.LocalStatus != "√" & SEMSeniorAndroidEditor.LocalStatus != new Value(null));
                    builderNoIdeaPath = (SEMSeniorAndroidEditor.LocalStatus == "" | SEMSeniorAndroidEditor.LocalStatus == "√" | SEMSeniorAndroidEditor.LocalStatus == new Value(null));
                    builder = builderIdeaPath | builderNoIdeaPath;
                    key = null;
                }
                // A single selected item is parsed as an int, and text that cannot be parsed
                // becomes 0.
                if (filterItem.ValueList != null && filterItem.ValueList.Count == 1)
                {
                    key = filterItem.ValueList[0].ToInt(0);
                }
                // key stays 0 when ValueList is null, empty or has three or more items, so all of
                // those cases fall into the value-0 condition.
                if (key == 0)
                {
                    builder = (SEMSeniorAndroidEditor.LocalStatus != "" & SEMSeniorAndroidEditor.LocalStatus != "√" & SEMSeniorAndroidEditor.LocalStatus != new Value(null));
                }
                else if (key == 1)
                {
                    builder = (SEMSeniorAndroidEditor.LocalStatus == "" | SEMSeniorAndroidEditor.LocalStatus == "√" | SEMSeniorAndroidEditor.LocalStatus == new Value(null));
                }
                return builder;
            }
            catch (Exception e)
            {
                Logger.Error(R.ResxMessage设置高级搜索错误, e);
                // On an exception, the method returns whatever builder had been assigned so far.
                // An early failure returns an empty WhereBuilder, which adds no condition.
                return builder;
            }
        }
        #endregion 自动生成



        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SEMSeniorAndroidControl()
        {
            // This key names the saved advanced-search templates for this grid. It is readonly, so
            // only the constructor sets it, and it is set before anything reads it.
            SearchTemplateType = R.SearchSEMSeniorAndroidTemplate;
            // InitializeComponent must run first, because the cache setup and InitCommand both use
            // named XAML elements and resources.
            InitializeComponent();
            // The cache is built on the joined query from GetCommand. The second array lists
            // IdeaId then AccountId, and Convert and ConvertToPlat later read Key[0] as the idea
            // id.
            SearchCache_SEMSeniorAndroid = new SearchCache(GetCommand(), new Column[] { SEMSeniorAndroidEditor.IdeaId, HuiChuan.Account.AccountId });
            // Wires every event and hotkey and starts loading the advanced-search templates.
            InitCommand();
        }

        /// <summary>
        /// 初始化快捷键
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitCommand()
        {
            //绑定新增
            Button_Add.Click += Button_Add_Click;
            //绑定导出 
            Button_Export.Click += Button_Export_Click;
            //绑定删除
            Command_Delete.Click += Button_Delete_Click;
            // Permanent delete shares the Command_Delete pattern but calls a different
            // DeleteManager method.
            Command_DeleteForever.Click += Button_DeleteForever_Click;
            //绑定还原
            Button_Restore.Click += Button_Restore_Click;
            //复制
            Button_Copy.Click += Button_Copy_Click;
            //绑定粘贴
            Button_Paste.Click += Button_Paste_Click;
            //绑定剪切
            Button_Cut.Click += Button_Cut_Click;
            //绑定批量修改文字
            Command_WordEdit.Click += Btn_WordEdit_Click;
            //绑定批量修改URL
            Command_URLEdit.Click += Btn_URLEdit_Click;
            //绑定批量新增单元
            Button_AddBatch.Click += Button_AddBatch_Click;



            //接口参数-增加参数
            Command_DataEdit_Add.Click += Btn_InterfaceParamAdd_Click;
            //接口参数-删除参数
            Command_DataEdit_Delete.Click += Btn_InterfaceParamDelete_Click;

            //上传
            JwButtonBoxItem_Upload.Click += Button_AddUpload_Click;

            // Both grid callbacks go through GetSearchIndex, so the index used for counting and
            // the index used for loading are built the same way.
            JwDataGrid_SEMSeniorAndroid.GetSearchIndex = JwDataGrid_SEMSeniorAndroid_GetSearchIndex;
            JwDataGrid_SEMSeniorAndroid.LoadData = GetData;
            JwDataGrid_SEMSeniorAndroid.SearchWatermark = R.SearchWatermark;
            // The grid's search-history key is the R.SearchUnique text with the fixed suffix "307"
            // appended.
            JwDataGrid_SEMSeniorAndroid.SearchUnique = R.SearchUnique + 307.ToString();
            // Every selection change reloads the quick-edit panel with the selected keys.
            JwDataGrid_SEMSeniorAndroid.SelectedKeysChanged += JwDataGrid_SEMSeniorAndroid_SelectedKeysChanged;
            JwDataGrid_SEMSeniorAndroid.ColumnHeaderChanged += JwDataGrid_SEMSeniorAndroid_ColumnHeadersChanged;
            JwDataGrid_SEMSeniorAndroid.TrackingFilterEvent += JwDataGrid_SEMSeniorAndroid_TrackingFilterEvent;
            JwDataGrid_SEMSeniorAndroid.TrackingSortChangedEvent += JwDataGrid_SEMSeniorAndroid_TrackingSortChangedEvent;
            JwDataGrid_SEMSeniorAndroid.TrackingTextSearchEvent += JwDataGrid_SEMSeniorAndroid_TrackingTextSearchEvent;

            //高级搜索
            JwComboBoxSearch_AdvSearch.SelectedValuePath = R.AdvSearchValuePath;
            JwComboBoxSearch_AdvSearch.DisplayMemberPath = R.AdvSearchDisplayPath;
            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += AdvSearch_ItemBorderMouseDown;
            JwComboBoxSearch_AdvSearch.ButtonAddClick += AdvSearch_ButtonAddClick;
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick += AdvSearch_ButtonDeleteClick;
            JwComboBoxSearch_AdvSearch.ButtonEditClick += AdvSearch_ButtonEditClick;
            // Starts the background load of saved templates. The combo box is filled later, on the
            // UI thread.
            LoadAdvSearchTemplates();

            //快捷编辑
            AutoEdit.SetControl(ELocalMateriayType.SEMSeniorAndroid);
            AutoEdit.ChangedEvent += StatisticsEditor__TrackingEvent;
            AutoEdit.DicValueChanged += StatisticsEditor__BatchTrackingEvent;
            AutoEdit.SetEditValue += StatisticsEditor_SetEditValue;
            // GetApp is bound to one of the two GetApps overloads, chosen by the delegate type of
            // the event.
            AutoEdit.GetSize += GetPopupSize;
            AutoEdit.GetApp += GetApps;
            AutoEdit.SelecteApps += SelecteApps;
            AutoEdit.TypeChangedEvent += TypeChangedEvent;
            AutoEdit.LoadData(null);


            // Each shortcut below is bound only when HotkeyManager returns a setting for it.
            // Otherwise its CommandBinding and KeyBinding stay without a command, and that
            // shortcut does nothing.
            HotkeyModel hotkey = null;

            hotkey = HotkeyManager.GetHotkey(CommandKey.Key_View_SelectAll);
            if (hotkey != null)
            {
                // The CommandBinding gets a private RoutedCommand and an Executed handler, and the
                // KeyBinding points at the same command. A key press is then routed to the
                // handler.
                CommandBinding_SelectAll.Command = SelectAllCommand;
                CommandBinding_SelectAll.Executed += ExecuteSelectAll;

                KeyBinding_SelectAll.Key = hotkey.Key;
                KeyBinding_SelectAll.Modifiers = hotkey.Modifier;
                KeyBinding_SelectAll.Command = CommandBinding_SelectAll.Command;
            }

            hotkey = HotkeyManager.GetHotkey(CommandKey.Key_MaterialData_Add);
            if (hotkey != null)
            {
                // The add shortcut runs Button_Add_Click through ExecuteMaterialDataAdd.
                CommandBinding_Add.Command = AddCommand;
                CommandBinding_Add.Executed += ExecuteMaterialDataAdd;

                KeyBinding_Add.Key = hotkey.Key;
                KeyBinding_Add.Modifiers = hotkey.Modifier;
                KeyBinding_Add.Command = CommandBinding_Add.Command;
            }
            hotkey = HotkeyManager.GetHotkey(CommandKey.Key_MaterialData_AddBatch);
            if (hotkey != null)
            {
                CommandBinding_AddBatch.Command = AddBatchCommand;
                CommandBinding_AddBatch.Executed += ExecuteMaterialDataBatchAdd;

                KeyBinding_AddBatch.Key = hotkey.Key;
                KeyBinding_AddBatch.Modifiers = hotkey.Modifier;
                KeyBinding_AddBatch.Command = CommandBinding_AddBatch.Command;
            }

            hotkey = HotkeyManager.GetHotkey(CommandKey.Key_MaterialData_DeleteForever);
            if (hotkey != null)
            {
                // Permanent delete gets its own command, so a separate key can be configured for
                // it apart from normal delete.
                CommandBinding_DeleteForever.Command = DeleteForeverCommand;
                CommandBinding_DeleteForever.Executed += ExecuteMaterialDataDeleteForever;

                KeyBinding_DeleteForever.Key = hotkey.Key;
                KeyBinding_DeleteForever.Modifiers = hotkey.Modifier;
                KeyBinding_DeleteForever.Command = CommandBinding_DeleteForever.Command;
            }
            hotkey = HotkeyManager.GetHotkey(CommandKey.Key_MaterialData_Delete);
            if (hotkey != null)
            {
                CommandBinding_Delete.Command = DeleteCommand;
                CommandBinding_Delete.Executed += ExecuteMaterialDataDelete;

                KeyBinding_Delete.Key = hotkey.Key;
                KeyBinding_Delete.Modifiers = hotkey.Modifier;
                KeyBinding_Delete.Command = CommandBinding_Delete.Command;
            }
            hotkey = HotkeyManager.GetHotkey(CommandKey.Key_MaterialData_Restore);
            if (hotkey != null)
            {
                CommandBinding_Restore.Command = RestoreCommand;
                CommandBinding_Restore.Executed += ExecuteMaterialDataRestore;

                KeyBinding_Restore.Key = hotkey.Key;
                KeyBinding_Restore.Modifiers = hotkey.Modifier;
                KeyBinding_Restore.Command = CommandBinding_Restore.Command;
            }

            hotkey = HotkeyManager.GetHotkey(CommandKey.Key_MaterialData_Copy);
            if (hotkey != null)
            {
                CommandBinding_Copy.Command = CopyCommand;
                CommandBinding_Copy.Executed += ExecuteMaterialDataCopy;

                KeyBinding_Copy.Key = hotkey.Key;
                KeyBinding_Copy.Modifiers = hotkey.Modifier;
                KeyBinding_Copy.Command = CommandBinding_Copy.Command;
            }

            hotkey = HotkeyManager.GetHotkey(CommandKey.Key_MaterialData_Paste);
            if (hotkey != null)
            {
                CommandBinding_Paste.Command = PasteCommand;
                CommandBinding_Paste.Executed += ExecuteMaterialDataPaste;

                KeyBinding_Paste.Key = hotkey.Key;
                KeyBinding_Paste.Modifiers = hotkey.Modifier;
                KeyBinding_Paste.Command = CommandBinding_Paste.Command;
            }

            hotkey = HotkeyManager.GetHotkey(CommandKey.Key_MaterialData_Cut);
            if (hotkey != null)
            {
                CommandBinding_Cut.Command = CutCommand;
                CommandBinding_Cut.Executed += ExecuteMaterialDataCut;

                KeyBinding_Cut.Key = hotkey.Key;
                KeyBinding_Cut.Modifiers = hotkey.Modifier;
                KeyBinding_Cut.Command = CommandBinding_Cut.Command;
            }
        }

        /// <summary>
        /// 重置列宽
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwDataGrid_SEMSeniorAndroid_ColumnHeadersChanged()
        {
            try
            {
                // Saves the current column headers and widths under the 单元ID configuration sign
                // after the user changes them.
                CommonHelper.SaveHeaderSign(ColumnConfigEnum.单元ID, JwDataGrid_SEMSeniorAndroid.Columns);
            }
            catch (Exception ex)
            {
                Logger.Error(R.ResxMessage123306, ex);
            }
        }

        /// <summary>
        /// Each Execute handler forwards a shortcut to the matching click handler, passing null
        /// sender and args. None of those click handlers reads either argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExecuteMaterialDataAdd(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // Errors from the forwarded handler that escape its own catch are logged here, so
                // a shortcut never throws out of the command system.
                Button_Add_Click(null, null);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExecuteMaterialDataBatchAdd(object sender, ExecutedRoutedEventArgs e)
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
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExecuteMaterialDataDeleteForever(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_DeleteForever_Click(null, null);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExecuteMaterialDataDelete(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Delete_Click(null, null);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExecuteMaterialDataCopy(object sender, ExecutedRoutedEventArgs e)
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
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExecuteMaterialDataPaste(object sender, ExecutedRoutedEventArgs e)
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
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExecuteMaterialDataCut(object sender, ExecutedRoutedEventArgs e)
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
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExecuteMaterialDataRestore(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // Button_Restore_Click has no try block of its own, so this catch is where its
                // exceptions are logged when it is started from the keyboard.
                Button_Restore_Click(null, null);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExecuteSelectAll(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // Selects every row in the grid. Later selection-based actions then work on all
                // loaded rows.
                JwDataGrid_SEMSeniorAndroid.SelectAll();
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        /// <summary>
        /// 获取命令
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Command GetCommand()
        {
            // Selects every DisplayColumn value from the editor table as the base query for the
            // cache.
            Command command = SEMSeniorAndroidEditor.Select(Bll.BSEMSeniorAndroid.DisplayColumn.Values.ToArray());
            // The inner joins keep only editor rows with a matching idea, plan, plan editor,
            // group, group editor and account. A row missing any of these links is not shown.
            command.InnerJoin(HuiChuan.IdeaList, new ColumnPair(SEMSeniorAndroidEditor.IdeaId, HuiChuan.IdeaList.IdeaId));
            command.InnerJoin(HuiChuan.PlanList, new ColumnPair(HuiChuan.IdeaList.PlanId, HuiChuan.PlanList.PlanId));
            command.InnerJoin(HuiChuan.PlanEditor, new ColumnPair(HuiChuan.PlanList.PlanId, HuiChuan.PlanEditor.PlanId));
            command.InnerJoin(HuiChuan.GroupList, new ColumnPair(HuiChuan.PlanList.GroupId, HuiChuan.GroupList.GroupId));
            command.InnerJoin(HuiChuan.GroupEditor, new ColumnPair(HuiChuan.GroupList.GroupId, HuiChuan.GroupEditor.GroupId));
            command.InnerJoin(HuiChuan.Account, new ColumnPair(HuiChuan.GroupList.AccountId, HuiChuan.Account.AccountId));
            // The report statistics table is left-joined from IdeaList, so ideas without
            // statistics still appear, with empty report columns.
            command.LeftJoin(HuiChuan.IdeaList, HuiChuan.IdeaReportStatis, new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.IdeaReportStatis.IdeaId));
            return command;
        }

        /// <summary>
        /// 批量新增
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_AddBatch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Nothing happens when CommonHelper.ToCheck returns false.
                if (!CommonHelper.ToCheck())
                {
                    return;
                }

                // Tracking call with its own click code. A null binder label is replaced by an
                // empty string.
                TrackingManager.ClickAsync(ETrackCode.MaterialModule, 1004000, "批量新增", ELocalMateriayType.SEMSeniorAndroid.GetAttachBinderData() ?? "");

                var batchAdd = new ModuleBatchAddAction();
                // Opens the batch-create module for idea level under the 批量创建 mode. The dialog
                // result is ignored and the grid is not refreshed here.
                batchAdd.SetType(ELocalMateriayType.SEMSeniorAndroid, EExBatchTreeType.Idea, EPlanBatchAddType.批量创建, true);
                ShellWindow.PopupShowDialog(R.Title_批量创建, batchAdd, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Logger.Error(R.BatchAddError, ex);
            }
        }
        /// <summary>
        /// 上传
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_AddUpload_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Upload needs at least one selected row. With none, the user sees an error and no
                // window opens.
                if (JwDataGrid_SEMSeniorAndroid.SelectedCount == 0)
                {
                    MessageNotifier.ShowError(R.PleaseSelect, R.TipTitle, false);
                    return;
                }

                TrackingManager.ClickAsync(ETrackCode.MaterialModule, 1001000, R.TrackUpload, ELocalMateriayType.SEMSeniorAndroid.GetAttachBinderData());

                // The window receives GetIdeaIds itself instead of a list, and reads the selection
                // as an account-to-idea-ids map when it needs it.
                var uploadWindow = new UploadWindow(GetIdeaIds, ELocalMateriayType.SEMSeniorAndroid, false);
                ShellWindow.PopupShowDialog(R.Title_上传, uploadWindow, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Logger.Error(R.BatchUploadError, ex);
            }
        }

        /// <summary>
        /// 快速添加素材
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_Add_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.MaterialModule, 1003000, "快速添加", ELocalMateriayType.SEMSeniorAndroid.GetAttachBinderData());

                // AutoAdd calls AddNew once per target account to save. The grid is refreshed only
                // when the dialog returns true.
                AutoAdd autoAdd = new AutoAdd(ELocalMateriayType.SEMSeniorAndroid, AddNew);
                autoAdd.GetSize += GetPopupSize;
                autoAdd.GetApp += GetApps;
                if (ShellWindow.PopupShowDialog(ELocalMateriayType.SEMSeniorAndroid.GetAttachBinderData() + R.Title_新增, autoAdd, Window.GetWindow(this)))
                {
                    RefreshGrid();
                }
            }
            catch (Exception ex)
            {
                Logger.Error(R.QuickAddJJError, ex);
            }

        }

        /// <summary>
        /// Builds a column-to-value map for one account and passes it to
        /// Bll.BSEMSeniorAndroid.AddNew. The Appid entry, when present, holds JSON and is expanded
        /// into several app columns. Every other entry is copied by exact column name. Unknown
        /// names are logged and skipped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool AddNew(long accid, Dictionary<long, List<long>> ids, Dictionary<string, object> columnValueMap, Progress progress)
        {
            Dictionary<SqlColumn, object> columnValue = new Dictionary<SqlColumn, object>();
            var columns = SEMSeniorAndroidEditor.GetColumns().ToList();
            if (columnValueMap.TryGetValue(SEMSeniorAndroidEditor.Appid.Name, out object valueAppId))
            {
                // The Appid value is deserialized as an app selector model. A null result leaves
                // only the plain entries below.
                var model = MyJson.Deserialize<AndroidAppSelectorModel>(valueAppId);
                if (model != null)
                {
                    if (model.ColumnDic != null)
                    {
                        // When ColumnDic is set, each of its keys is written to the editor column
                        // of the same name.
                        foreach (var item in model.ColumnDic.Keys)
                        {
                            var sqlColumn = columns.Find(a => a.Name.Equals(item));
                            if (sqlColumn is null)
                            {
                                Logger.Error($"未找到列：{item},请确保数据库字段与intro字段一致!");
                                continue;
                            }
                            columnValue[sqlColumn] = model.ColumnDic[item];
                            // A per-account URL in MuiltyUrlDic[column][accid] replaces the shared
                            // value for that column.
                            if (model.MuiltyUrlDic != null && model.MuiltyUrlDic.TryGetValue(item, out var dic) && dic.TryGetValue(accid, out var url))
                            {
                                columnValue[sqlColumn] = url;
                            }
                        }
                    }
                    else
                    {
                        // Without ColumnDic, the account's own entry in AppInfoDic supplies the
                        // app key and package key. An account with no entry gets no app columns.
                        if (model.AppInfoDic != null && model.AppInfoDic.TryGetValue(accid, out var appinfo) && appinfo != null)
                        {
                            // appKey goes into Appid and packageKey into Channelid, the reverse of
                            // how CreatrModules fills these two fields.
                            columnValue[SEMSeniorAndroidEditor.Appid] = appinfo.appKey;
                            columnValue[SEMSeniorAndroidEditor.Channelid] = appinfo.packageKey;
                            var cmd = MaterialAndroidApp.Select();
                            cmd.InnerJoin(MaterialAndroidAppChannelPackage, new ColumnPair(MaterialAndroidApp.AppId, MaterialAndroidAppChannelPackage.AppId));
                            cmd.WhereBuilder = MaterialAndroidAppChannelPackage.PackageKey == appinfo.packageKey;
                            // The package is looked up in this account's database. If several rows
                            // match the package key, the last row read wins for every column.
                            var data = cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(accid));
                            foreach (var item in data.Read())
                            {
                                columnValue[SEMSeniorAndroidEditor.Appname] = item[MaterialAndroidApp.AppName];
                                columnValue[SEMSeniorAndroidEditor.Apppic] = item[MaterialAndroidApp.AppIcon];
                                columnValue[SEMSeniorAndroidEditor.Appdownloadurl] = item[MaterialAndroidAppChannelPackage.AndroidDownloadUrl];
                                columnValue[SEMSeniorAndroidEditor.Appdeveloper] = item[MaterialAndroidApp.Developers];
                                columnValue[SEMSeniorAndroidEditor.Appversionname] = item[MaterialAndroidAppChannelPackage.PackageVersion];
                                columnValue[SEMSeniorAndroidEditor.Apppermission] = item[MaterialAndroidApp.PermissionDetailUrl];
                                columnValue[SEMSeniorAndroidEditor.Appprivacy] = item[MaterialAndroidApp.PrivacyPolicyUrl];
                            }
                        }
                    }
                }
            }
            // Plain entries are written after the app expansion, so a plain entry for a column
            // such as the app name replaces the value taken from the app tables.
            foreach (var item in columnValueMap.Keys)
            {
                // The raw Appid JSON is never written as a column value itself.
                if (!item.Equals(SEMSeniorAndroidEditor.Appid.Name))
                {
                    var sqlColumn = columns.Find(a => a.Name.Equals(item));
                    if (sqlColumn is null)
                    {
                        Logger.Error($"未找到列：{item},请确保数据库字段与intro字段一致!");
                        continue;
                    }
                    columnValue[sqlColumn] = columnValueMap[item];
                }
            }

            // The ids argument is passed through to Bll.BSEMSeniorAndroid.AddNew unchanged.
            return Bll.BSEMSeniorAndroid.AddNew(accid, ids, columnValue, progress);
        }


        /// <summary>
        /// 按列名设置值并新增
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool SetColumnValue(long accid, Dictionary<long, List<long>> ids, Dictionary<string, object> columnValueMap, Progress progress)
        {
            // Like the second half of AddNew, but every key is mapped, including an Appid entry,
            // which is stored as given without expansion.
            Dictionary<SqlColumn, object> columnValue = new Dictionary<SqlColumn, object>();
            var columns = SEMSeniorAndroidEditor.GetColumns().ToList();

            foreach (var item in columnValueMap.Keys)
            {
                var sqlColumn = columns.Find(a => a.Name.Equals(item));
                if (sqlColumn is null)
                {
                    Logger.Error($"未找到列：{item},请确保数据库字段与intro字段一致!");
                    continue;
                }
                columnValue[sqlColumn] = columnValueMap[item];
            }

            return Bll.BSEMSeniorAndroid.AddNew(accid, ids, columnValue, progress);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<System.Windows.Size> GetPopupSize(double a, double b)
        {
            try
            {
                // Returns a one-element list holding the requested width and height. It returns
                // null only if building it throws.
                return new List<System.Windows.Size>() { new System.Windows.Size() { Width = a, Height = b } };
            }
            catch (Exception exception)
            {
                Logger.Error("GetCSSize", exception);
                return null;
            }
        }



        #endregion

        #region 点击事件


        /// <summary>
        /// 导出
        /// </summary>		
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Exports the grid under the file title 下载安卓应用, converting each cell through
                // ExportValue.
                ExportHelper.Export(JwDataGrid_SEMSeniorAndroid, "下载安卓应用", ExportValue);
            }
            catch (Exception ex)
            {
                Logger.Error(R.ExportLogError, ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private object ExportValue(DataReaderItem item, SqlColumn sqlColumn)
        {
            object valueReturn;
            try
            {
                // Every cell is cast to string first. Null or empty text exports as R.Null before
                // any column rule applies.
                string value = (string)item[sqlColumn];
                if (value == null || string.IsNullOrEmpty(value))
                {
                    return R.Null;
                }
                // The lowercased Name is used, with the lowercased AsName as fallback when Name is
                // null or empty.
                var columnName = sqlColumn.Name?.ToLower();
                if (string.IsNullOrEmpty(columnName))
                {
                    columnName = sqlColumn.AsName.ToLower();
                }
                switch (columnName)
                {
                    case "ideastatus":
                        {
                            // For ideastatus, 0 or unparsable text exports as null, not R.Null.
                            // Other numbers export as the ETagType description.
                            var temp = value.ToInt(0);
                            if (temp == 0)
                            {
                                valueReturn = null;
                            }
                            else
                            {
                                valueReturn = ((ETagType)temp).ToDesc();
                            }
                        }
                        break;
                    case "ideacreatetype":
                        {
                            // The stored number is converted to its EIdeaStatus description.
                            // Unparsable text is treated as 0.
                            valueReturn = ((EIdeaStatus)value.ToInt(0)).ToDesc();
                        }
                        break;
                    case "wirelessprioritygearstype":
                        {
                            // The values 1 and 2 offered by the grid filter come back here as
                            // EShowMode descriptions.
                            valueReturn = ((EShowMode)value.ToInt(0)).ToDesc();
                        }
                        break;
                    case "pauseall":
                        {
                            valueReturn = QuaveNor.CommonTypeManager.GetPauseDesc(value);
                        }
                        break;
                    case "appdownloadurl":
                    case "pcsearchstyle":
                        {
                            // The download URL and PC search style go through
                            // ExportHelper.GetNumContent instead of being written raw.
                            valueReturn = ExportHelper.GetNumContent(value);
                        }
                        break;
                    case "reportnewswordseffect":
                    case "mbldirvalid":
                    case "outlinkvalid":
                    case "searchrateperfect":
                    case "isunionidea":
                        {
                            // These flags are exported as the stored text unchanged.
                            valueReturn = value.ToString();
                        }
                        break;
                    default:
                        {
                            // A bit column with value 0 exports as R.Null, so only set bits show
                            // their stored text.
                            if (sqlColumn.Column.Type == DataType.Bit && value.ToInt(0) == 0)
                            {
                                valueReturn = R.Null;
                            }
                            else if (sqlColumn.Column.Type == DataType.Float)
                            {
                                // Float columns export 0 as R.Null. A title containing 比重 or 消费占比
                                // is written as a percentage through DisplayHelper.DoublePercent,
                                // and any other float through DisplayHelper.Double. For example, a
                                // 消费占比 value of 0.25 goes to DoublePercent(0.25).
                                var val1 = value.ToDouble(0);
                                if (val1 == 0)
                                {
                                    valueReturn = R.Null;
                                }
                                else if (sqlColumn.Title.IndexOf("比重") >= 0 || sqlColumn.Title.IndexOf("消费占比") >= 0)
                                {
                                    valueReturn = DisplayHelper.DoublePercent(val1);
                                }
                                else
                                {
                                    valueReturn = DisplayHelper.Double(val1);
                                }
                            }
                            else
                            {
                                // All remaining columns export the stored text.
                                valueReturn = value;
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(R.ConvertLogError, ex);
                // Any failure, including a cell that is not a string, exports the number 0 for
                // that cell.
                valueReturn = 0;
            }
            return valueReturn;
        }


        /// <summary>
        /// 删除
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_Delete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The count is read before tracking, so an empty selection shows an error and
                // sends no tracking event.
                int selectedCount = JwDataGrid_SEMSeniorAndroid.SelectedCount;
                if (selectedCount == 0)
                {
                    MessageNotifier.ShowError(R.PleaseSelect, R.TipTitle, false);
                    return;
                }

                TrackingManager.ClickAsync(ETrackCode.MaterialModule, 1005000, "删除", ELocalMateriayType.SEMSeniorAndroid.GetAttachBinderData());

                // DeleteManager receives the id delegate, the count and the Bll delete method, and
                // performs the delete itself.
                DeleteManager.Delete(GetIdeaIds, selectedCount, ELocalMateriayType.SEMSeniorAndroid, Bll.BSEMSeniorAndroid.DeleteSEMSeniorAndroid);
            }
            catch (Exception ex)
            {
                Logger.Error(R.DeleteLogError, ex);
            }
        }


        /// <summary>
        /// 彻底删除
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_DeleteForever_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int selectedCount = JwDataGrid_SEMSeniorAndroid.SelectedCount;
                if (selectedCount == 0)
                {
                    MessageNotifier.ShowError(R.PleaseSelect, R.TipTitle, false);
                    return;
                }

                TrackingManager.ClickAsync(ETrackCode.MaterialModule, 1005001, "彻底删除", ELocalMateriayType.SEMSeniorAndroid.GetAttachBinderData());

                // Permanent delete goes through DeleteManager.DeleReAdd with the Bll
                // delete-and-re-add method.
                DeleteManager.DeleReAdd(GetIdeaIds, selectedCount, ELocalMateriayType.SEMSeniorAndroid, Bll.BSEMSeniorAndroid.DeleteReAddSEMSeniorAndroid);
            }
            catch (Exception ex)
            {
                Logger.Error(R.DeleteForeverLogError, ex);
            }
        }

        /// <summary>
        /// 还原
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_Restore_Click(object sender, RoutedEventArgs e)
        {
            // This handler has no try block, so exceptions from RestoreManager propagate to the
            // caller.
            int selectedCount = JwDataGrid_SEMSeniorAndroid.SelectedCount;
            if (selectedCount == 0)
            {
                MessageNotifier.ShowError(R.PleaseSelect, R.TipTitle, false);
                return;
            }

            TrackingManager.ClickAsync(ETrackCode.MaterialModule, 1009000, "还原", ELocalMateriayType.SEMSeniorAndroid.GetAttachBinderData());

            // RefreshData is passed as the callback that reloads the grid after the restore.
            RestoreManager.Restore(GetIdeaIds, selectedCount, ELocalMateriayType.SEMSeniorAndroid, Bll.BSEMSeniorAndroid.ResotreSEMSeniorAndroid, RefreshData);
        }
        /// <summary>
        /// 单元复制
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_Copy_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int selectedCount = JwDataGrid_SEMSeniorAndroid.SelectedCount;
                if (selectedCount == 0)
                {
                    MessageNotifier.ShowError(R.PleaseSelect, R.TipTitle, false);
                    return;
                }

                TrackingManager.ClickAsync(ETrackCode.MaterialModule, 1006000, "复制", ELocalMateriayType.SEMSeniorAndroid.GetAttachBinderData());
                // Copy and cut both use Bll.BSEMSeniorAndroid.Copy and the same mCopyColumn list.
                // Only the CopyCutPasteType argument differs.
                CopyManager.CopyMateriay(GetSelectedSearchKey, Convert, selectedCount, Bll.BSEMSeniorAndroid.mCopyColumn, ELocalMateriayType.SEMSeniorAndroid, CopyCutPasteType.Copy, Bll.BSEMSeniorAndroid.Copy);
            }
            catch (Exception ex)
            {
                Logger.Error(R.ResxMessage100703, ex);
            }
        }
        /// <summary>
        /// 单元粘贴
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_Paste_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Paste runs only when the clipboard model was copied from this same material
                // type. Otherwise it returns silently.
                if (CopyCutPasteHelper.GetModel().DataType != ELocalMateriayType.SEMSeniorAndroid)
                {
                    return;
                }

                TrackingManager.ClickAsync(ETrackCode.MaterialModule, 1008000, "粘贴", ELocalMateriayType.SEMSeniorAndroid.GetAttachBinderData());
                var modulePaste = new ModuleBatchCopy();
                // Sets the paste module's delivery mode to 1.
                modulePaste.setmdeliveryMode(1);
                // The pasted creatives go into plans chosen in the dialog, so the target type is
                // PlanEditor.
                modulePaste.SetType(ELocalMateriayType.SEMSeniorAndroid, ELocalMateriayType.PlanEditor);
                modulePaste.ClickSubmit += modulePaste_ClickSubmit;
                // Only a confirmed dialog sends the second tracking event and reloads the grid.
                if (ShellWindow.PopupShowDialog("批量粘贴", modulePaste, Window.GetWindow(this)))
                {
                    TrackingManager.ClickAsync(ETrackCode.MaterialModule, 1008001, R.ResxMessage72086, ELocalMateriayType.SEMSeniorAndroid.GetAttachBinderData());
                    this.RefreshData();
                }

            }
            catch (Exception ex)
            {
                Logger.Error("批量粘贴", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        IResult modulePaste_ClickSubmit(UserControlPopup.ButtonType type, UserControlPopup sender)
        {
            // Runs on submit. The dialog's result data describes the chosen targets, and the
            // clipboard's Indexs are regrouped by account through Convert. Both are passed to
            // PasteIdea with the Bll paste method.
            var action = (ModuleBatchCopy)sender;
            var acc_planid_type_text = action.Result.Data;
            var model = CopyCutPasteHelper.GetModel();
            var accid_planids = Convert(model.Indexs);
            CommandManager.PasteManager.PasteIdea("批量粘贴", accid_planids, acc_planid_type_text, model, Bll.BSEMSeniorAndroid.Paste);
            // The popup's own result is returned unchanged, so the caller sees what the dialog
            // produced.
            return action.Result;

        }



        /// <summary>
        /// 单元剪切
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_Cut_Click(object sender, RoutedEventArgs e)
        {
            int selectedCount = JwDataGrid_SEMSeniorAndroid.SelectedCount;
            if (selectedCount == 0)
            {
                MessageNotifier.ShowError(R.PleaseSelect, R.TipTitle, false);
                return;
            }

            TrackingManager.ClickAsync(ETrackCode.MaterialModule, 1007000, "剪切", ELocalMateriayType.SEMSeniorAndroid.GetAttachBinderData());
            // Cut sends the same arguments as copy except CopyCutPasteType.Cut.
            CopyManager.CopyMateriay(GetSelectedSearchKey, Convert, selectedCount, Bll.BSEMSeniorAndroid.mCopyColumn, ELocalMateriayType.SEMSeniorAndroid, CopyCutPasteType.Cut, Bll.BSEMSeniorAndroid.Copy);
        }
        /// <summary>
        /// 批量替换文字
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Btn_WordEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The selected row count is checked up front. An empty selection shows an error
                // and opens nothing.
                int count = GetSelectedCount();
                if (count == 0)
                {
                    MessageNotifier.ShowError(R.PleaseSelect, R.TipTitle, false);
                    return;
                }

                // Maps each word-edit mode to the Bll method the dialog calls per account with its
                // idea ids and options.
                Dictionary<EWordEditType, Action<Progress, long, List<long>, object>> operateMethodMap = new Dictionary<EWordEditType, Action<Progress, long, List<long>, object>>()
                {
                    {EWordEditType.GenericModification,Bll.BSEMSeniorAndroid.WordEditCommon},
                    {EWordEditType.Replace,Bll.BSEMSeniorAndroid.WordEditReplace},
                    {EWordEditType.Insert,Bll.BSEMSeniorAndroid.WordEditInsert},
                    {EWordEditType.Delete,Bll.BSEMSeniorAndroid.WordEditDelete},
                };

                TrackingManager.ClickAsync(ETrackCode.MaterialModule, 1010000, "时间策略", "批量替换文字:" + ELocalMateriayType.SEMSeniorAndroid.GetAttachBinderData());

                // FreshChontrol reloads the grid and the quick-edit panel after the edit. The
                // previous WordEditModelData prefills the dialog.
                var modulePopup = new SeniorEditor.ModuleWordEdit(ELocalMateriayType.SEMSeniorAndroid, count, GetIdeaIds, operateMethodMap, FreshChontrol, WordEditModelData);
                ShellWindow.PopupShowDialog("批量替换文字", modulePopup, Window.GetWindow(this));
                // The dialog's data is kept only when it is not null, so a cancelled dialog leaves
                // the saved settings in place.
                if (modulePopup.Result.Data != null)
                {
                    WordEditModelData = modulePopup.Result.Data;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(R.TransactionError, ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Btn_URLEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int count = GetSelectedCount();
                if (count == 0)
                {
                    MessageNotifier.ShowError(R.PleaseSelectData, R.TipTitle, false);
                    return;
                }

                TrackingManager.ClickAsync(ETrackCode.MaterialModule, 1010000, "时间策略", "批量替换URL:" + ELocalMateriayType.SEMSeniorAndroid.GetAttachBinderData());

                // URL edit has a single Bll method, so it is passed as a plain delegate instead of
                // a mode map.
                Action<Progress, long, List<long>, URLEditModel> method = Bll.BSEMSeniorAndroid.UrlEdit;

                var modulePopup = new SeniorEditor.ModuleURLEdit(ELocalMateriayType.SEMSeniorAndroid, count, GetIdeaIds, method, FreshChontrol, URLEditModelData);
                ShellWindow.PopupShowDialog("批量替换URL", modulePopup, Window.GetWindow(this));
                // As with word edit, the URL settings are remembered only when the dialog returns
                // data.
                if (modulePopup.Result.Data != null)
                {
                    URLEditModelData = modulePopup.Result.Data;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(R.URLEditError, ex);
            }
        }

        /// <summary>
        /// 接口参数管理-增加
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Btn_InterfaceParamAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Same CommonHelper.ToCheck gate as batch add. A false result stops before
                // tracking.
                if (!CommonHelper.ToCheck())
                {
                    return;
                }

                TrackingManager.ClickAsync(ETrackCode.MaterialModule, 1012000, R.TrackInterfaceParamAdd, ELocalMateriayType.SEMSeniorAndroid.GetAttachBinderData() ?? "");

                string title = R.Title_InterfaceParamAdd;
                var moduleUrlParam = new ModuleUrlParam();
                if (ShellWindow.PopupShowDialog(title, moduleUrlParam, Window.GetWindow(this)))
                {
                    // Runs only after the parameter dialog is confirmed. The selection count is
                    // read at that moment, and the dialog's data is passed with the Bll AddPara
                    // method.
                    CommandManager.EditManager.AddPara(GetSelectedCount(), GetIdeaIds, FreshChontrol, moduleUrlParam.Result.Data, Bll.BSEMSeniorAndroid.AddPara);
                    TrackingManager.ClickAsync(ETrackCode.MaterialModule, 1012002, R.TrackInterfaceParamSubmit, ELocalMateriayType.SEMSeniorAndroid.GetAttachBinderData() ?? "");
                    RefreshGrid();
                }
            }
            catch (Exception ex)
            {
                Logger.Error(R.InterfaceParamAddError, ex);
            }
        }

        /// <summary>
        /// 接口参数管理-删除
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Btn_InterfaceParamDelete_Click(object sender, RoutedEventArgs e)
        {
            // Parameter delete opens no dialog and has no ToCheck gate. EditManager.DeletePara
            // receives the count and does the work, and the submit tracking code follows it.
            TrackingManager.ClickAsync(ETrackCode.MaterialModule, 1012001, R.TrackInterfaceParamDelete, ELocalMateriayType.SEMSeniorAndroid.GetAttachBinderData() ?? "");
            CommandManager.EditManager.DeletePara(GetSelectedCount(), GetIdeaIds, FreshChontrol, Bll.BSEMSeniorAndroid.DeletePara);
            TrackingManager.ClickAsync(ETrackCode.MaterialModule, 1012002, R.TrackInterfaceParamSubmit, ELocalMateriayType.SEMSeniorAndroid.GetAttachBinderData() ?? "");
        }



        /// <summary>
        /// 刷新数据
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void RefreshData()
        {
            // Asks the grid to reload its data through the LoadData callback, GetData.
            JwDataGrid_SEMSeniorAndroid.ToRefreshData();
        }

        /// <summary>
        /// 刷新界面
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FreshChontrol()
        {
            // Refreshes the grid and then reloads the quick-edit panel with the current selection,
            // so the panel shows the values just edited.
            RefreshGrid();
            AutoEdit.LoadData(JwDataGrid_SEMSeniorAndroid.GetSelectedKeysList());
        }

        /// <summary>
        /// 刷新表格
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshGrid()
        {
            // Calls the grid's own FreshChontrol. Unlike FreshChontrol here, it does not touch the
            // quick-edit panel.
            JwDataGrid_SEMSeniorAndroid.FreshChontrol();
        }

        /// <summary>
        /// 重置列
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ResetColumns()
        {
            try
            {
                // Rebuilds the columns, which also replaces the static MSearchColumnTypes, and
                // applies them to the existing cache before reloading.
                var columns = GetColumns(out var viewIndex);
                JwDataGrid_SEMSeniorAndroid.ResetColumn(SearchCache_SEMSeniorAndroid, columns, viewIndex);
                RefreshData();
            }
            catch (Exception e)
            {
                Logger.Error(R.ResetColumnError, e);
            }
        }
        #endregion


        /// <summary>
        /// 指定Tag获取SearchIndex
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private SearchIndex[] GetSearchIndex(ExGridDataCondition condition)
        {
            try
            {
                List<SearchIndex> searchIndexes = new List<SearchIndex>();
                // Builds one SearchIndex per item in SelectTreeItems, each pointing at that
                // account's database.
                foreach (var item in SelectTreeItems)
                {
                    SearchIndex searchIndex = new SearchIndex();
                    searchIndex.Index = DBKeyHelper.GetDBIndex(item.accId);
                    if (item.Ids != null && item.Ids.Count > 0)
                    {
                        // Plan ids limit the rows to those plans.
                        searchIndex.Where = (HuiChuan.IdeaList.PlanId == item.Ids.ToArray());
                    }
                    if (item.FirstLevelIds != null && item.FirstLevelIds.Count > 0)
                    {
                        if (searchIndex.Where == null)
                        {
                            // Group ids become the condition when there are no plan ids. Otherwise
                            // they are added to the plan condition with Or, so an item with plans
                            // {5,6} and group {9} matches PlanId in (5,6) or GroupId in (9).
                            searchIndex.Where = (HuiChuan.IdeaList.GroupId == item.FirstLevelIds.ToArray());
                        }
                        else
                        {
                            searchIndex.Where.Or(HuiChuan.IdeaList.GroupId == item.FirstLevelIds.ToArray());
                        }
                    }
                    if (condition != null && condition.Where != null)
                    {
                        if (searchIndex.Where == null)
                        {
                            // The grid condition is copied when it is the only condition, so the
                            // index does not hold the grid's own builder object.
                            searchIndex.Where = condition.Where.Copy();
                        }
                        else
                        {
                            // With tree conditions present, the grid's Where is And-ed onto them.
                            // When there are no tree ids and no grid condition, Where stays null.
                            searchIndex.Where.And(condition.Where);
                        }
                    }
                    searchIndexes.Add(searchIndex);
                    // ReportStatis is called for the report table with each account's index as the
                    // indexes are built.
                    DBKeyHelper.ReportStatis(HuiChuan.IdeaReportStatis, searchIndex.Index);
                }
                // The grid's sort is stored on the shared cache, so it applies to the next fetch
                // made with these indexes.
                SearchCache_SEMSeniorAndroid.Sort = condition.Sort;
                return searchIndexes.ToArray();
            }
            catch (Exception e)
            {
                Logger.Error(R.DataBatchError, e);
                return null;
            }

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private SearchIndex[] JwDataGrid_SEMSeniorAndroid_GetSearchIndex(ExGridDataCondition condition)
        {
            return GetSearchIndex(condition);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private IJwDataGridItem[] GetData(ExGridDataCondition condition)
        {
            // Builds the indexes from the current tree selection and grid condition, then fetches
            // the matching rows from the cache as SEMSeniorAndroidItem.
            var indexs = GetSearchIndex(condition);
            var data = SearchCache_SEMSeniorAndroid.GetIndexs<SEMSeniorAndroidItem>(indexs);
            return data;
        }

        /// <summary>
        /// 获取缓存数据
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private SEMSeniorAndroidItem[] GetSelectedSearchIndex(SearchCache searchCache)
        {
            try
            {
                // Asks the cache for items with an empty index array. Exceptions are logged and
                // give null.
                return searchCache.GetIndexs<SEMSeniorAndroidItem>(new SearchIndex[0]);
            }
            catch (Exception e)
            {
                Logger.Error(R.CheckedBatchError, e);
                return null;
            }

        }

        /// <summary>
        /// 选中项改变
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwDataGrid_SEMSeniorAndroid_SelectedKeysChanged(List<string> keys)
        {
            // Passes the new key list to the quick-edit panel, which reloads for the new
            // selection.
            AutoEdit.LoadData(keys);
        }

        /// <summary>
        /// 获取选中的行映射
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<SelectedIndex<long>> GetSelectedIndex()
        {
            // Flattens ConvertToPlat into one SelectedIndex per platform and account pair, each
            // holding its idea ids. An error or an empty selection gives an empty list, never
            // null.
            List<SelectedIndex<long>> result = new List<SelectedIndex<long>>();
            try
            {
                var dVThreeNodes = ConvertToPlat(JwDataGrid_SEMSeniorAndroid.GetSelectedKeys());
                foreach (var DVThreeNode in dVThreeNodes)
                {
                    foreach (var accountNode in DVThreeNode.Value)
                    {
                        result.Add(new SelectedIndex<long>(DVThreeNode.Key, accountNode.Key, accountNode.Value));
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Error(R.QueryUnitInfoError, e);
            }

            return result;
        }

        /// <summary>
        /// TableKeyItem列表转换
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Dictionary<int, Dictionary<long, List<long>>> ConvertToPlat(List<SearchKey> TableKeyItems)
        {
            // Groups selected keys by DBIndex.Plat, then by DBIndex.ID. For example, keys (plat 1,
            // id 10, "7"), (1, 10, "8") and (2, 20, "9") give {1: {10: [7, 8]}, 2: {20: [9]}}.
            Dictionary<int, Dictionary<long, List<long>>> result = new Dictionary<int, Dictionary<long, List<long>>>();

            var tableKeyItems = TableKeyItems.ToArray();
            // An empty selection returns an empty dictionary.
            if (tableKeyItems == null || tableKeyItems.Length == 0)
            {
                return result;
            }
            foreach (var keyItem in tableKeyItems)
            {
                int Plat = keyItem.DBIndex.Plat;
                long BID = keyItem.DBIndex.ID;
                // Key[0] is read as a string and parsed. Text that cannot be parsed becomes 0
                // instead of throwing, unlike Convert, which unboxes it as long.
                long PlanId = ((string)keyItem.Key[0]).ToLong(0);
                if (!result.ContainsKey(Plat))
                {
                    result[Plat] = new Dictionary<long, List<long>>();
                }
                if (!result[Plat].ContainsKey(BID))
                {
                    result[Plat][BID] = new List<long>();
                }
                // Duplicate keys are appended again, not merged.
                result[Plat][BID].Add(PlanId);
            }

            return result;
        }



        /// <summary>
        /// 获取账户
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GetAccount(List<string> result)
        {
        }


        /// <summary>
        /// 获取选中数量
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int GetSelectedCount()
        {
            // Reads the grid's live count. Several handlers pass this method as a delegate, so the
            // count is taken when the manager calls it.
            return JwDataGrid_SEMSeniorAndroid.SelectedCount;
        }

        /// <summary>
        /// 获取选中的行数据
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private SEMSeniorAndroidItem GetSelectedItem()
        {
            List<SearchKey> tuplesKeyItem = JwDataGrid_SEMSeniorAndroid.GetSelectedKeys();
            // Returns null unless exactly one row is selected. The conversion through object with
            // as also gives null when the key is not a SEMSeniorAndroidItem.
            if (tuplesKeyItem == null || tuplesKeyItem.Count != 1)
            {
                return null;
            }
            return (object)tuplesKeyItem[0] as SEMSeniorAndroidItem;
        }
        /// <summary>
        /// 获取选中的行数据
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<SEMSeniorAndroidItem> GetSelectedItems()
        {
            List<SearchKey> tuplesKeyItem = JwDataGrid_SEMSeniorAndroid.GetSelectedKeys();
            List<SEMSeniorAndroidItem> result = new List<SEMSeniorAndroidItem>();
            // No selection returns null, not an empty list. Entries whose key is not a
            // SEMSeniorAndroidItem are added as null.
            if (tuplesKeyItem == null || tuplesKeyItem.Count == 0)
            {
                return null;
            }
            foreach (var item in tuplesKeyItem)
            {
                result.Add((object)item as SEMSeniorAndroidItem);
            }
            return result;
        }

        /// <summary>
        /// 选中数据转化
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<SearchKey> GetSelectedSearchKey()
        {
            // Returns the grid's selected keys unchanged. Copy, cut and quick edit use it as a
            // delegate.
            return JwDataGrid_SEMSeniorAndroid.GetSelectedKeys();
        }

        /// <summary>
        /// 获取选中的id
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Dictionary<long, List<long>> GetIdeaIds()
        {
            // The selection is read inside InvokeHelper.Invoke. This method is handed as a
            // delegate to upload, delete, restore, the edit dialogs and SelecteApps, which call it
            // later.
            var keys = new List<SearchKey>();
            InvokeHelper.Invoke(() =>
            {
                keys = JwDataGrid_SEMSeniorAndroid.GetSelectedKeys();
            });
            return Convert(keys);
        }

        /// <summary>
        /// SearchKey转换
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Dictionary<long, List<long>> Convert(List<SearchKey> aKeys)
        {
            // Groups keys by DBIndex.ID, which is the account id elsewhere in this file, and
            // unboxes Key[0] as long. For example, (id 10, 7), (10, 8) and (20, 9) give {10: [7,
            // 8], 20: [9]}. A Key[0] that is not a boxed long throws.
            var result = new Dictionary<long, List<long>>();
            for (int i = 0; i < aKeys.Count; i++)
            {
                if (!result.ContainsKey(aKeys[i].DBIndex.ID))
                {
                    result[aKeys[i].DBIndex.ID] = new List<long>();
                }
                result[aKeys[i].DBIndex.ID].Add((long)aKeys[i].Key[0]);
            }
            return result;
        }

        #region 埋点
        /// <summary>
        /// 文本搜索
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwDataGrid_SEMSeniorAndroid_TrackingTextSearchEvent(object sender)
        {
            // Sends a tracking event for every text search in the grid.
            TrackingManager.ClickAsync(ETrackCode.DataGrid, 2001001, R.TrackTextSearch, R.TrackModuleName);
        }

        /// <summary>
        /// 排序
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwDataGrid_SEMSeniorAndroid_TrackingSortChangedEvent(object sender)
        {
            // Uses the sorted column's name when the sender is a JwDataGridColumnSort. Otherwise
            // the event is sent with an empty name.
            string columnName = string.Empty;
            if (sender is JwDataGridColumnSort columnSort)
            {
                columnName = columnSort.ColumnSortName;
            }
            TrackingManager.ClickAsync(ETrackCode.DataGrid, 2003001, R.TrackSortPrefix + columnName + R.TrackSuffix, R.TrackModuleName);
        }

        /// <summary>
        /// 筛选
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwDataGrid_SEMSeniorAndroid_TrackingFilterEvent(object sender)
        {
            // Only filters raised by an ExGridDataColumn are tracked. Any other sender is ignored.
            if (sender is ExGridDataColumn column)
            {
                TrackingManager.ClickAsync(ETrackCode.DataGrid, 2002001, R.TrackFilterPrefix + column.ColumnName + R.TrackSuffix, R.TrackModuleName);
            }
        }
        #endregion

        #region 正常方法

        /// <summary>
        /// 筛选广告位ID
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void LeftTree_FilterSingleEvent(Prilarix.Common.KeyValueItem item)
        {
            try
            {
                // The tree item's Tag is parsed as a long. Zero, negative or unparsable tags are
                // ignored, leaving any earlier attached filter as it was.
                long soltid = item.Tag.ToLong(0);
                if (soltid > 0)
                {
                    string solt = item.Key;
                    WhereBuilder builder = new WhereBuilder();
                    // The tag value is matched against PlanList.PlanId.
                    builder.And(HuiChuan.PlanList.PlanId == soltid);
                    // The filter slot key is SearchTemplateType plus R.SoltFilterSuffix. A new
                    // left-tree selection goes into that same slot, and the item's Key is the
                    // display text.
                    JwDataGrid_SEMSeniorAndroid.SetFilterAttach(SearchTemplateType + R.SoltFilterSuffix, R.Soult, solt, builder);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(R.LeftTreeFilterError, ex);
            }
        }
        #endregion

        #region 高级搜索

        /// <summary>
        /// 点击高级搜索模板
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AdvSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem templateItem = null;
            // Only a Border carrying an MAdvSearchTemplateItem in its Tag applies a template.
            if (sender is System.Windows.Controls.Border border)
            {
                templateItem = border.Tag as MAdvSearchTemplateItem;
            }
            if (templateItem == null)
            {
                return;
            }
            WhereBuilder where = GetAdvSearchWhere(templateItem.Conditions);
            // A template whose conditions produce no clause is not applied, and the current filter
            // stays.
            if (where.WhereCount <= 0)
            {
                return;
            }
            // All templates share the R.AdvSearchFilterKey slot, so applying one replaces the
            // previous template filter.
            JwDataGrid_SEMSeniorAndroid.SetFilterCustomWhere(R.AdvSearchFilterKey, templateItem.TemplateName, where);
        }

        /// <summary>
        /// 高级搜索条件
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            // Each condition goes through AdvSearchManager.FilterValue. Conditions that produce
            // clauses are combined with And, and empty ones are skipped. A null or empty list
            // gives an empty builder with WhereCount 0.
            WhereBuilder builder = new WhereBuilder();
            if (conditions == null || conditions.Count <= 0)
            {
                return builder;
            }
            foreach (var condition in conditions)
            {
                WhereBuilder where = AdvSearchManager.FilterValue(condition.Column, condition.Filter);
                if (where.WhereCount > 0)
                {
                    builder.And(where);
                }
            }
            return builder;
        }

        /// <summary>
        /// 编辑高级搜索模板
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AdvSearch_ButtonEditClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // The template being edited comes from the clicked button's Tag. Any other sender
                // does nothing.
                if (!(sender is System.Windows.Controls.Button button) || !(button.Tag is MAdvSearchTemplateItem templateItem))
                {
                    return;
                }
                ModuleAdvSearch moduleAdvSearch = new ModuleAdvSearch();
                // The dialog offers the static MSearchColumnTypes from the last GetColumns call
                // and calls AdvSearchSaved after saving.
                moduleAdvSearch.IniAdvSearch(SearchTemplateType, MSearchColumnTypes, AdvSearchSaved, templateItem);
                ShellWindow.PopupShowDialog(R.Title_高级搜索, moduleAdvSearch, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Logger.Error(SearchTemplateType + R.AdvSearchEditError, ex);
            }
        }

        /// <summary>
        /// 删除高级搜索模板
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AdvSearch_ButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!(sender is System.Windows.Controls.Button button) || !(button.Tag is MAdvSearchTemplateItem templateItem))
                {
                    return;
                }
                // Deletion needs a Yes in the confirmation box.
                if (JwMessageBox.Show(R.AdvSearchDeletePrefix + templateItem.TemplateName + R.AdvSearchDeleteSuffix, R.TipTitle, JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    // The stored list is reloaded and the template is matched by UUID, not by the
                    // Tag object. The list is saved back even when no match was found, and then
                    // the combo box is reloaded.
                    MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(SearchTemplateType, DataCache.UserId, HuiChuan.DataBase);
                    MAdvSearchTemplateItem found = null;
                    foreach (var template in templates)
                    {
                        if (templateItem.UUID == template.UUID)
                        {
                            found = template;
                            break;
                        }
                    }
                    if (found != null)
                    {
                        templates.Remove(found);
                    }
                    AdvSearchManager.SaveTemplates(SearchTemplateType, DataCache.UserId, templates);
                    LoadAdvSearchTemplates();
                }
            }
            catch (Exception ex)
            {
                Logger.Error(SearchTemplateType + R.AdvSearchDeleteError, ex);
            }
        }

        /// <summary>
        /// 新增高级搜索模板
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AdvSearch_ButtonAddClick(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch moduleAdvSearch = new ModuleAdvSearch();
                // A null template makes the dialog create a new template.
                moduleAdvSearch.IniAdvSearch(SearchTemplateType, MSearchColumnTypes, AdvSearchSaved, null);
                ShellWindow.PopupShowDialog(R.Title_高级搜索, moduleAdvSearch, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Logger.Error(SearchTemplateType + R.AdvSearchAddError, ex);
            }
        }

        /// <summary>
        /// 高级搜索模板保存后
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AdvSearchSaved(MAdvSearchTemplateItem templateItem)
        {
            // After a save, the list is reloaded and the saved template's condition is applied and
            // the grid reloaded. Unlike a click on a template, this happens even when the
            // condition is empty.
            LoadAdvSearchTemplates();
            if (templateItem == null)
            {
                return;
            }
            WhereBuilder where = GetAdvSearchWhere(templateItem.Conditions);
            JwDataGrid_SEMSeniorAndroid.SetFilterCustomWhere(R.AdvSearchFilterKey, templateItem.TemplateName, where);
            RefreshData();
        }

        /// <summary>
        /// 加载高级搜索模板
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadAdvSearchTemplates()
        {
            // Loads the templates on a thread-pool worker through ThreadPoolHelper.Work.
            ThreadPoolHelper.Work(LoadAdvSearchTemplatesWork, "");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadAdvSearchTemplatesWork()
        {
            var templates = AdvSearchManager.GetSearchTemplates(SearchTemplateType, DataCache.UserId, HuiChuan.DataBase);
            // ItemsSource is assigned through InvokeHelper.BeginInvoke, because the combo box is a
            // WPF element owned by the UI thread.
            InvokeHelper.BeginInvoke(() =>
            {
                JwComboBoxSearch_AdvSearch.ItemsSource = templates;
            }, this, true);
        }

        /// <summary>
        /// 编辑类型改变
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void StatisticsEditor__TrackingEvent(string btnName, JwReturnData data)
        {
            try
            {
                // The edit-column map is built lazily the first time the panel reports a change.
                if (this.ColumnName == null)
                {
                    InitErrorColumn();
                }
                // Unchanged values are ignored.
                if (!data.IsChanged)
                {
                    return;
                }
                // An empty value with several rows selected is ignored. An empty value with one
                // row selected is still written.
                if (string.IsNullOrEmpty(data.Value) && GetSelectedCount() > 1)
                {
                    return;
                }

                // The panel's button name is mapped to a column name and looked up in ColumnName.
                // A name missing from the map is logged and nothing is written.
                var name = ControlHelper.GetName(btnName);
                if (!this.ColumnName.TryGetValue(name, out SqlColumn sqlColumn))
                {
                    Logger.Error("未找到列：" + name + ",请确保数据库字段与intro字段一致!");
                    return;
                }

                // EditorMethod receives the column and value and calls the count, index and key
                // delegates itself. FreshChontrol runs afterwards.
                CommandManager.EditManager.EditorMethod(sqlColumn.Column, data.Value, GetSelectedCount, GetSelectedIndex, FreshChontrol, Bll.BSEMSeniorAndroid.UpdataEditor, GetSelectedSearchKey);
            }

            catch (Exception exce)
            {
                Logger.Error(R.ResxMessage101335, exce);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void StatisticsEditor__BatchTrackingEvent(string btnName, Dictionary<long, string> data)
        {
            try
            {
                // Batch edits need ColumnName to exist already, because it is not built lazily
                // here, plus non-empty data and a button name. Otherwise the call does nothing.
                if (this.ColumnName != null && data != null && data.Count != 0 && !string.IsNullOrEmpty(btnName))
                {
                    var name = ControlHelper.GetName(btnName);
                    if (!this.ColumnName.TryGetValue(name, out SqlColumn sqlColumn))
                    {
                        Logger.Error("未找到列：" + name + ",请确保数据库字段与intro字段一致!");
                        return;
                    }
                    // The per-id value dictionary goes to EditBatchMethod with the same delegates
                    // and Bll method as a single edit.
                    CommandManager.EditManager.EditBatchMethod(sqlColumn.Column, data, GetSelectedCount, GetSelectedIndex, FreshChontrol, Bll.BSEMSeniorAndroid.UpdataEditor, GetSelectedSearchKey);
                }
            }
            catch (Exception exce)
            {
                Logger.Error(R.ResxMessageBatchEdit, exce);
            }
        }

        /// <summary>
        /// 初始化编辑列
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitErrorColumn()
        {
            try
            {
                // Maps each column name the panel reports to the editor column with exactly that
                // Name. Names without a match are left out.
                var cols = AutoEdit.GetColumns();
                ColumnName = new Dictionary<string, SqlColumn>();
                var columns = SEMSeniorAndroidEditor.GetColumns().ToList();
                foreach (var col in cols)
                {
                    var _columns = columns.Find(a => a.Name.Equals(col));
                    if (_columns is not null)
                    {
                        ColumnName[col] = _columns;
                    }
                }
            }
            catch (Exception e)
            {
                // If AutoEdit.GetColumns throws, ColumnName stays null and the next lazy check
                // calls this method again.
                Logger.Error(R.InitColumnError, e);
            }
        }

        /// <summary>
        /// 设置快捷编辑的值
        /// </summary>
        /// <param name="setting"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void StatisticsEditor_SetEditValue(string setting)
        {
            try
            {
                // The panel's column map is needed before it can be filled, so it is built here if
                // missing.
                if (ColumnName == null)
                {
                    InitErrorColumn();
                }
                // Reads all mapped columns plus EditorTag, RepeatTag and LocalStatus, which
                // SetError and the app JSON use.
                List<SqlColumn> cols = ColumnName.Values.ToList();
                cols.Add(SEMSeniorAndroidEditor.EditorTag);
                cols.Add(SEMSeniorAndroidEditor.RepeatTag);
                cols.Add(SEMSeniorAndroidEditor.LocalStatus);
                // These columns are left out of the per-column text list. Their values appear only
                // inside the Appid JSON, when Appid is one of the mapped columns.
                var statisticsKeyList = new List<string>() { SEMSeniorAndroidEditor.EditorTag.Name, SEMSeniorAndroidEditor.Appname.Name,
                SEMSeniorAndroidEditor.Apppic.Name,
                SEMSeniorAndroidEditor.Appdownloadurl.Name,
                SEMSeniorAndroidEditor.Appversionname.Name,
                SEMSeniorAndroidEditor.Appdeveloper.Name,
                SEMSeniorAndroidEditor.Appprivacy.Name,
    SEMSeniorAndroidEditor.Apppermission.Name,
    SEMSeniorAndroidEditor.Channelid.Name,
    SEMSeniorAndroidEditor.MaterialLibRelations.Name};
                Command command = SEMSeniorAndroidEditor.Select(cols.ToArray());
                // The setting has the form account_idea. For example, "12_345" reads idea 345 from
                // account 12's database. Any other shape returns without clearing the panel, and
                // non-numeric parts become 0.
                var ids = setting.Split('_');
                if (ids == null || ids.Length != 2)
                {
                    return;
                }
                long accid = ids[0].ToLong(0);
                long ideaid = ids[1].ToLong(0);
                command.WhereBuilder = SEMSeniorAndroidEditor.IdeaId == ideaid;
                DataReader reader__ = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accid));
                var count = reader__.Read().Count();

                // Anything other than exactly one matching row clears the panel.
                if (count != 1)
                {
                    AutoEdit.SetClear();
                    return;
                }
                var ditem = reader__.Read().First();
                List<string> lstextdata = new List<string>();

                // The text list follows the order of ColumnName.Values. Columns in
                // statisticsKeyList are skipped, so each remaining value matches one panel field.
                foreach (var item in ColumnName.Values)
                {
                    if (item.Column.Name.Equals(SEMSeniorAndroidEditor.State.Name))
                    {
                        var value = ditem[item.Column];
                        // The state column is shown as its EIdeaStatus description, or R.Null when
                        // the value is null.
                        lstextdata.Add(value.Value == null ? R.Null : ((EIdeaStatus)value.ToInt(0)).ToDesc());
                    }
                    else if (!statisticsKeyList.Contains(item.Column.Name))
                    {
                        // The Appid field gets a JSON object holding the editor tag and all the
                        // app fields, which the panel expands into its app selector.
                        if (item.Column.Name.Equals(SEMSeniorAndroidEditor.Appid.Name))
                        {
                            var appid = ditem[item.Column];
                            Dictionary<string, string> keyValuePairs = new Dictionary<string, string>();
                            keyValuePairs[SEMSeniorAndroidEditor.EditorTag.Name] = (string)ditem[SEMSeniorAndroidEditor.EditorTag];
                            keyValuePairs[SEMSeniorAndroidEditor.Appname.Name] = (string)ditem[SEMSeniorAndroidEditor.Appname];
                            keyValuePairs[SEMSeniorAndroidEditor.Apppic.Name] = (string)ditem[SEMSeniorAndroidEditor.Apppic];
                            keyValuePairs[SEMSeniorAndroidEditor.Appdownloadurl.Name] = (string)ditem[SEMSeniorAndroidEditor.Appdownloadurl];
                            keyValuePairs[SEMSeniorAndroidEditor.Appversionname.Name] = (string)ditem[SEMSeniorAndroidEditor.Appversionname];
                            keyValuePairs[SEMSeniorAndroidEditor.Appdeveloper.Name] = (string)ditem[SEMSeniorAndroidEditor.Appdeveloper];
                            keyValuePairs[SEMSeniorAndroidEditor.Appprivacy.Name] = (string)ditem[SEMSeniorAndroidEditor.Appprivacy];
                            keyValuePairs[SEMSeniorAndroidEditor.Apppermission.Name] = (string)ditem[SEMSeniorAndroidEditor.Apppermission];
                            keyValuePairs[SEMSeniorAndroidEditor.Appid.Name] = (string)ditem[SEMSeniorAndroidEditor.Appid];
                            keyValuePairs[SEMSeniorAndroidEditor.Channelid.Name] = (string)ditem[SEMSeniorAndroidEditor.Channelid];
                            // The first MaterialLibRelations entry with LibType 2 and a non-zero
                            // LibId replaces the stored Channelid. Empty or unreadable JSON falls
                            // back to an empty list.
                            var android = MyJson.Deserialize<List<MaterialLibRelationVo>>(ditem[SEMSeniorAndroidEditor.MaterialLibRelations], new List<MaterialLibRelationVo>()).Find(a => a.LibType == 2);
                            if (android != null && android.LibId != 0)
                            {
                                keyValuePairs[SEMSeniorAndroidEditor.Channelid.Name] = android.LibId.ToString();
                            }
                            lstextdata.Add(MyJson.SerializeObject(keyValuePairs, ""));
                        }
                        else
                        {
                            // Every other mapped column is passed as its raw string value.
                            lstextdata.Add((string)ditem[item.Column]);
                        }

                    }
                }
                AutoEdit.SetData(lstextdata);
                // The repeat tag and local status are passed to SetError separately from the field
                // values.
                AutoEdit.SetError((long?)ditem[SEMSeniorAndroidEditor.RepeatTag], (string)ditem[SEMSeniorAndroidEditor.LocalStatus]);
            }
            catch (Exception exception)
            {
                Logger.Error(R.SetQueryPluginOperationFailure, exception);
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private Dictionary<long, Dictionary<string, object>> GetApps()
        {
            try
            {
                // The selection grouped as platform, account and idea ids. GetSelectedIndex
                // returns an empty list rather than null on failure.
                var keyIds = GetSelectedIndex();
                if (keyIds == null)
                {
                    return null;
                }
                Dictionary<long, Dictionary<string, object>> result = new Dictionary<long, Dictionary<string, object>>();
                Dictionary<long, string> accounts = new Dictionary<long, string>();

                foreach (var key in keyIds)
                {
                    // Account names are looked up once per account and reused for later groups of
                    // the same account.
                    if (!accounts.TryGetValue(key.accId, out string accountName))
                    {
                        accountName = BAccount.GetAccountName(key.accId, true);
                        accounts[key.accId] = accountName;
                    }

                    // Only the first idea id of each group is used to load the current app. An
                    // account whose lookup returns null gets no entry.
                    var android = BSEMSeniorAndroid.GetAndroidApps(key.accId, key.keys[0]);
                    if (android != null)
                    {
                        var userContrl = new ModuleAndroidIOSApp();
                        userContrl.JwGroupBox_Link.Visibility = Visibility.Collapsed;
                        userContrl.SetAccId(key.accId, EObjectiveType.下载链接);
                        // The control is filled from CreatrModules. Its second argument is true
                        // only when the row's EditorTag parses to 1.
                        userContrl.SetValue(CreatrModules(android, key.accId), ((string)android.Value[SEMSeniorAndroidEditor.EditorTag]).ToInt(0) == 1);
                        // The app type is fixed to Android and locked, so the user can only change
                        // the app, not the type.
                        userContrl.JwGroupBox_AppType.SetSelectedByKey(ConstantEx.AndroidApp);
                        userContrl.JwGroupBox_AppType.IsEnabled = false;
                        // Each account maps to a single entry whose label is built from the
                        // account name and id with resource text between them. A later group for
                        // the same account overwrites the earlier one.
                        result[key.accId] = new Dictionary<string, object>() { { accountName + R.ResxMessage2042634 + key.accId.ToString() + R.ResxMessage2042643, userContrl } };
                    }

                }

                return result;
            }
            catch (Exception e)
            {
                Logger.Error(R.AddLogError, e);
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ModuleAndroidIOSAppItem CreatrModules(DataReaderItem? android, long accountid)
        {
            try
            {
                // Returns null when no row was found.
                if (!android.HasValue)
                {
                    return null;
                }

                ModuleAndroidIOSAppItem androidIOSApp = new ModuleAndroidIOSAppItem();
                DataReaderItem item = android.Value;
                // The first LibType 2 relation gives the package LibId. Its PackageKey is looked
                // up in this account's database to get the AppId, which becomes appKey. Without
                // such a relation, appKey and packageKey are both 0.
                var app = MyJson.Deserialize<List<MaterialLibRelationVo>>((string)item[SEMSeniorAndroidEditor.MaterialLibRelations], new List<MaterialLibRelationVo>()).Find(a => a.LibType == 2);
                long channelid = 0;
                if (app != null)
                {
                    var command = MaterialAndroidAppChannelPackage.Select(MaterialAndroidAppChannelPackage.AppId);
                    command.WhereBuilder = MaterialAndroidAppChannelPackage.PackageKey == app.LibId;
                    channelid = command.ExecuteScalar(DBKeyHelper.GetDBIndex(accountid)).ToLong(0);
                }
                androidIOSApp.appKey = channelid;
                androidIOSApp.packageKey = app == null ? 0 : app.LibId;
                androidIOSApp.appLogo = (string)item[SEMSeniorAndroidEditor.Apppic];
                androidIOSApp.appName = (string)item[SEMSeniorAndroidEditor.Appname];
                androidIOSApp.developer = (string)item[SEMSeniorAndroidEditor.Appdeveloper];
                androidIOSApp.downloadUrl = (string)item[SEMSeniorAndroidEditor.Appdownloadurl];
                androidIOSApp.permission = (string)item[SEMSeniorAndroidEditor.Apppermission];
                androidIOSApp.privacy = (string)item[SEMSeniorAndroidEditor.Appprivacy];
                androidIOSApp.versionName = (string)item[SEMSeniorAndroidEditor.Appversionname];
                // updateTime is filled here, but SelecteApps does not copy it into the model it
                // saves.
                androidIOSApp.updateTime = (string)item[SEMSeniorAndroidEditor.UpdateTime];
                return androidIOSApp;
            }
            catch (Exception e)
            {
                Logger.Error(R.ResxMessage44062, e);
                return null;
            }

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Dictionary<long, Dictionary<string, object>> GetApps(List<long> keyIds)
        {
            try
            {
                // Builds one empty, locked-to-Android app picker per account id, using the same
                // label format as the other overload. A repeated id replaces the earlier entry.
                Dictionary<long, Dictionary<string, object>> result = new Dictionary<long, Dictionary<string, object>>();
                foreach (var key in keyIds)
                {
                    var accountName = BAccount.GetAccountName(key, true);
                    var IosApp = new ModuleAndroidIOSApp();
                    IosApp.JwGroupBox_Link.Visibility = Visibility.Collapsed;
                    IosApp.JwGroupBox_AppType.SetSelectedByKey(ConstantEx.AndroidApp);
                    IosApp.JwGroupBox_AppType.IsEnabled = false;
                    IosApp.SetAccId(key, EObjectiveType.下载链接);
                    result[key] = new Dictionary<string, object>() { { accountName + R.ResxMessage2042634 + key.ToString() + R.ResxMessage2042643, IosApp } };
                }
                return result;
            }
            catch (Exception e)
            {
                Logger.Error(R.GetAppsError, e);
                return null;
            }

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SelecteApps(Dictionary<long, ModuleAndroidIOSAppItem> AppInfo)
        {
            string _lock = R.ResxMessage2043241;

            try
            {
                // The selection grouped as account id to idea ids.
                var key = GetIdeaIds();

                if (key == null)
                {

                    return;
                }

                string _Title = R.ResxMessage2043253;

                // The progress bar's total is the number of selected accounts.
                CommonHelper.ShowProgressBar(_Title, R.HasBeenCancelled, (customprogress1) =>
                  {
                      customprogress1.ReportProgress(0, key.Count);
                      int _Count = 0;
                      Progress _Progress = new Progress(_Title, null);
                      // Accounts are processed concurrently, and each one is skipped once the
                      // shared Progress is cancelled. AppInfo must contain every selected account
                      // id, because the indexer below is used without TryGetValue.
                      Parallel.ForEach(key, item =>
                      {
                          if (_Progress.IsCancel)
                          {
                              return;
                          }
                          AndroidAndIOSAppModel model = new AndroidAndIOSAppModel();
                          // An account whose chosen app is null is skipped, and its rows keep
                          // their current app.
                          if (AppInfo[item.Key] == null)
                          {
                              return;
                          }
                          // Copies the chosen app fields into the model that the Bll AppChanged
                          // method writes for that account's idea ids.
                          model.appKey = AppInfo[item.Key].appKey;
                          model.packageKey = AppInfo[item.Key].packageKey;
                          model.appName = AppInfo[item.Key].appName;
                          model.appLogo = AppInfo[item.Key].appLogo;
                          model.downloadUrl = AppInfo[item.Key].downloadUrl;
                          model.versionName = AppInfo[item.Key].versionName;
                          model.developer = AppInfo[item.Key].developer;
                          model.privacy = AppInfo[item.Key].privacy;
                          model.permission = AppInfo[item.Key].permission;
                          var count = BSEMSeniorAndroid.AppChanged(item.Key, item.Value, model, _Progress);
                          // AppChanged results are summed under a lock, because Parallel.ForEach
                          // runs the bodies at the same time.
                          lock (_lock)
                          {
                              _Count = _Count + count;
                          }
                      });

                      // After a cancel, the bar is not completed.
                      if (_Progress.IsCancel)
                      {
                          return;
                      }

                      customprogress1.Complete();
                  }, null, 100);
                // The grid and panel are refreshed after ShowProgressBar returns, whether or not
                // the run was cancelled.
                FreshChontrol();
            }
            catch (Exception ex)
            {
                Logger.Error(R.ResxMessage2043241, ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TypeChangedEvent(int mode)
        {
            // Mode 0 clears MaterialLibRelations for the selected rows by writing an empty string,
            // with no search-key delegate. Other modes do nothing here.
            if (mode == 0)
            {
                CommandManager.EditManager.EditorMethod(SEMSeniorAndroidEditor.MaterialLibRelations, "", GetSelectedCount, GetSelectedIndex, FreshChontrol, Bll.BSEMSeniorAndroid.UpdataEditor, null);
            }
        }
        #endregion

    }
}
