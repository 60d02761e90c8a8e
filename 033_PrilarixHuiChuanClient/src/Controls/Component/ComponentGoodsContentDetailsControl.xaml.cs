/*
 * Holds the page's state, builds its query, and wires every control event. The constructor sets
 * the template key and an empty tree selection, loads the XAML, creates _searchCache over
 * BuildSelectCommand keyed by component ID and account ID, and only then calls InitEvents.
 * InitEvents hooks the ribbon buttons, grid callbacks, advanced-search combo and side editor to
 * the handlers in the other parts. The grid's GetSearchIndex and LoadData both go through
 * GetSearchIndexes, so each call refreshes _gridCondition and the cache's sort.
 */
using Prilarix.ExControl;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Model;
using System.Collections.Generic;
using System.Linq;

namespace Prilarix.HuiChuan.Client.Controls.Component
{
    /// <summary>
    /// 本地组件内容页面
    /// </summary>
    public partial class ComponentGoodsContentDetailsControl : MainControlContent
    {

        #region 组件属性

        /// <summary>
        /// 高级搜索模板的键
        /// </summary>
        private readonly string _searchTemplateKey;
        /// <summary>
        /// The ribbon column configurations that GetGridColumns passes to ColumnConfigHelper to
        /// read the saved column layout.
        /// </summary>
        private static readonly List<ColumnConfigEnum> RibbonColumnConfigs = new List<ColumnConfigEnum> { ColumnConfigEnum.Ribin_ComponentGoodsContentDetails_Editor, ColumnConfigEnum.Ribin_ComponentGoodsContentDetails_Copy, ColumnConfigEnum.Ribin_ComponentGoodsContentDetails_Paste, ColumnConfigEnum.Ribin_ComponentGoodsContentDetails_Cut, ColumnConfigEnum.Ribin_ComponentGoodsContentDetails_Delete, ColumnConfigEnum.Ribin_ComponentGoodsContentDetails_DeleReAdd, ColumnConfigEnum.Ribin_ComponentGoodsContentDetails_Add, ColumnConfigEnum.Ribin_ComponentGoodsContentDetails_Restore };
        /// <summary>
        /// 所有列
        /// </summary>
        private Dictionary<string, Prilarix.Data.V3.SqlColumn> _editorColumns;
        /// <summary>
        /// Created once in the constructor and shared by the grid setup, column resets and
        /// Grid_LoadData.
        /// </summary>
        private readonly Prilarix.Data.V3.SearchCache _searchCache;
        /// <summary>
        /// 搜索条件
        /// </summary>
        private ExGridDataCondition _gridCondition;
        /// <summary>
        /// 物料的类型
        /// </summary>
        private ELocalMateriayType _materiayType = ELocalMateriayType.ComponentGoodsContentDetailsEditor;
        /// <summary>
        /// Static, so every instance of this page shares one list. GetGridColumns and
        /// InitSearchColumnTypes each replace it.
        /// </summary>
        private static List<MSearchColumnType> _searchColumnTypes = new List<MSearchColumnType>();
        #endregion

        #region 所有方法

        public ComponentGoodsContentDetailsControl() : base()
        {
            // The database name serves as the key for storing advanced-search templates.
            _searchTemplateKey = Prilarix.Data.V3.HuiChuan.DataBase.Name;
            SelectTreeItems = new List<MLeftTreeFilter>();
            // Must run before InitEvents, which attaches handlers to the named controls that this
            // creates.
            InitializeComponent();
            // Rows are identified by component ID together with account ID.
            _searchCache = new Prilarix.Data.V3.SearchCache(BuildSelectCommand(), Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.ComponentID, Prilarix.Data.V3.HuiChuan.Account.AccountId);
            InitEvents();
        }

        /// <summary>
        /// 初始化事件
        /// </summary>
        private void InitEvents()
        {
            /* 菜单按扭相关事件 */
            this.Button_Add.Click += this.Button_Add_Click;
            this.Button_Export.Click += this.Button_Export_Click;

            this.ButtonBoxItem_Delete.Click += this.Button_Delete_Click;//删除按钮
            this.ButtonBoxItem_DeleteReAdd.Click += this.Button_DeleteReAdd_Click;//删除并新增按扭


            this.Button_Restore.Click += this.Button_Restore_Click;
            this.Button_Copy.Click += this.Button_Copy_Click;
            this.Button_Paste.Click += this.Button_Paste_Click;
            this.Button_Cut.Click += this.Button_Cut_Click;
            this.ButtonBoxItem_WordEdit.Click += this.Button_WordEdit_Click;
            this.ButtonBoxItem_UrlEdit.Click += this.Button_UrlEdit_Click;
            this.Button_AddBatch.Click += this.Button_AddBatch_Click;
            this.JwButtonBoxItem_Upload.Click += this.Button_Upload_Click;

            /* DataGrid 相关事件 */
            this.JwDataGrid_Content.GetSearchIndex = this.Grid_GetSearchIndex;
            // Loading data goes through the same index building as GetSearchIndex, using the
            // grid's current condition.
            this.JwDataGrid_Content.LoadData = this.Grid_LoadData;
            this.JwDataGrid_Content.SearchWatermark = LanguageHelper.SearchWatermark;
            this.JwDataGrid_Content.SearchUnique = "component_details_lx_2021_1_10_" + 307;
            this.JwDataGrid_Content.SelectedKeysChanged += this.Grid_SelectedKeysChanged;
            this.JwDataGrid_Content.TrackingFilterEvent += this.TrackFilter;
            this.JwDataGrid_Content.TrackingSortChangedEvent += this.TrackSortChanged;
            this.JwDataGrid_Content.TrackingTextSearchEvent += this.TrackTextSearch;

            /* 高级搜索事件 */
            this.JwComboBoxSearch_AdvSearch.SelectedValuePath = "UUID";
            this.JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";
            this.JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += this.AdvSearch_ItemBorderMouseDown;
            this.JwComboBoxSearch_AdvSearch.ButtonAddClick += this.AdvSearch_ButtonAddClick;
            this.JwComboBoxSearch_AdvSearch.ButtonDeleteClick += this.AdvSearch_ButtonDeleteClick;
            this.JwComboBoxSearch_AdvSearch.ButtonEditClick += this.AdvSearch_ButtonEditClick;

            // Starts loading the saved templates in the background while the rest of the wiring
            // continues.
            this.LoadAdvSearchTemplates();

            /* 编辑器部分 */
            this.AutoEdit.SetControl(ELocalMateriayType.ComponentGoodsContentDetailsEditor);
            this.AutoEdit.ChangedEvent += this.AutoEdit_Changed;
            this.AutoEdit.DicValueChanged += this.AutoEdit_DicValueChanged;
            this.AutoEdit.SetEditValue += this.AutoEdit_SetEditValue;
            this.AutoEdit.JwButtonClick += this.EditBindType;
            this.AutoEdit.GetSize += this.GetEditorSize;
            // The editor starts with no rows loaded.
            this.AutoEdit.LoadData(null);
        }

        /// <summary>
        /// Sql拼接 显示列加编辑器
        /// </summary>
        /// <returns></returns>
        private Prilarix.Data.V3.Command BuildSelectCommand()
        {
            // Selects every display column from the content-details table.
            Prilarix.Data.V3.Command c = Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.Select(Prilarix.HuiChuan.Bll.BComponentGoodsContentDetails.DisplayColumn.Values.ToArray());
            // The inner joins keep only details that have a component row and an account row. The
            // left join keeps rows that have no report statistics.
            c.InnerJoin(Prilarix.Data.V3.HuiChuan.ComponentList, new Prilarix.Data.V3.ColumnPair(Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.ComponentID, Prilarix.Data.V3.HuiChuan.ComponentList.ComponentId));
            c.InnerJoin(Prilarix.Data.V3.HuiChuan.Account, new Prilarix.Data.V3.ColumnPair(Prilarix.Data.V3.HuiChuan.ComponentList.AccountId, Prilarix.Data.V3.HuiChuan.Account.AccountId));
            c.LeftJoin(Prilarix.Data.V3.HuiChuan.ComponentReportStatis, new Prilarix.Data.V3.ColumnPair(Prilarix.Data.V3.HuiChuan.ComponentList.ComponentId, Prilarix.Data.V3.HuiChuan.ComponentReportStatis.ComponentId));
            return c;
        }

        /// <summary>
        /// 表格获取搜索索引
        /// </summary>
        private Prilarix.Data.V3.SearchIndex[] Grid_GetSearchIndex(ExGridDataCondition a)
        {
            return GetSearchIndexes(a);
        }

        /// <summary>
        /// 表格加载数据
        /// </summary>
        private Prilarix.Control.IJwDataGridItem[] Grid_LoadData(ExGridDataCondition a)
        {
            // Row items are read from the cache for every index built from the grid's current
            // condition.
            Prilarix.Control.IJwDataGridItem[] items = _searchCache.GetIndexs<ComponentGoodsContentDetailsItem>(GetSearchIndexes(a));
            return items;
        }

        #endregion
    }
}
