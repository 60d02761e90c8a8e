/*
 * A WPF view that lists ELocalMateriayType.链接 records from per-account database shards. It lets
 * the user edit, bind, copy, cut, paste, delete, restore, upload and export them, and keep
 * advanced-search templates. The constructor builds one SearchCache from a joined select and wires
 * every button, grid callback and editor event. The grid asks GetSearchIndex for one SearchIndex
 * per account chosen in SelectTreeItems. Selection changes reload the AutoEdit editor, and editor
 * changes are mapped through dicColumn to BComponentShortChain updates. Most actions receive
 * delegates such as GetPlanIdDic and GetCount instead of values, so the selection is read when the
 * dialog runs. Convert groups that selection by shard ID. The export click stores its inputs in
 * fields that the background Run method later reads.
 */
using Prilarix.LanmeNia;
using CsvHelper;
using CsvHelper.Configuration;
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
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using MLeftTreeFilter = Prilarix.HuiChuan.Model.MLeftTreeFilter;
using InvokeHelper = Prilarix.Control.InvokeHelper;
using EResultState = Prilarix.HuiChuan.Client.Controls.ResultState;

namespace Prilarix.HuiChuan.Client.Controls.Component
{
    /// <summary>
    /// ComponentShortChainControl.xaml 的交互逻辑
    /// </summary>
    public partial class ComponentShortChainControl : MainControlContent
    {
        #region 广告组列

        /// <summary>
        /// 广告组显示的列
        /// </summary>
        private static readonly List<ColumnConfigEnum> ShortChainColumnConfig = new List<ColumnConfigEnum>(new ColumnConfigEnum[]
        {
            ColumnConfigEnum.评测组编辑标识,//序列号
            ColumnConfigEnum.账户名称,//账户
            ColumnConfigEnum.链接状态,//状态
            ColumnConfigEnum.链接名称,//广告组名称
            ColumnConfigEnum.被访域名,//URL
            ColumnConfigEnum.监测域名,//前链
            ColumnConfigEnum.暂停,//暂停
            ColumnConfigEnum.广告组级别,//广告组级别
        });

        /// <summary>
        /// Storage key for this view's advanced-search templates; it is passed to AdvSearchManager
        /// and ModuleAdvSearch, prefixes log messages and builds the attach-filter key in
        /// JwButtonBoxItem_BindClick.
        /// </summary>
        private readonly string uniqueName = "ComponentShortChainManager";
        #endregion
        #region 全局变量

        //编辑列
        private Dictionary<string, SqlColumn> dicColumn;

        //广告组数据
        private SearchCache searchCache;

        //搜索数据
        private ExGridDataCondition condition;

        //可搜索的列
        private static List<MSearchColumnType> ShortChainSearchColumnType = new List<MSearchColumnType>();

        //鼠标操作类型
        private ELocalMateriayType mouseType = ELocalMateriayType.链接;

        /// <summary>
        /// 选中左侧树的值集合
        /// </summary>
        public List<MLeftTreeFilter> SelectTreeItems { get; set; } = new List<MLeftTreeFilter>();
        #endregion
        #region 初始化

        /// <summary>
        /// 构造函数
        /// </summary>
        public ComponentShortChainControl()
        {
            // InitializeComponent has to run first, because bindEvent and GetExColumns use
            // XAML-named elements and Resources that exist only after it.
            InitializeComponent();
            // The cache is created once and shared: LoadData reads through it, InitGridColoumn and
            // ResetGridColumn hand it to the grid, and GetSearchIndex sets its Sort on every
            // query.
            searchCache = new SearchCache(GetColumn(), Data.V3.HuiChuan.ComponentShortChainEditor.ComponentID, Data.V3.HuiChuan.Account.AccountId);
            // The LoadData lambda wired in bindEvent reads searchCache when the grid calls it, so
            // the cache must already be assigned here.
            bindEvent();
        }
        /// <summary>
        /// Wires the toolbar buttons, grid callbacks, advanced-search combo box and editor events.
        /// It then starts the template load in the background and loads the editor with no
        /// selection.
        /// </summary>
        private void bindEvent()
        {
            // 添加 广告组
            Button_Add.Click += Button_Add_Click;
            // 导出
            Button_Export.Click += Button_Export_Click;
            // 删除
            Button_Delete.Click += Button_Delete_Click;
            // 清空回收站
            Button_ClearRecycle.Click += Button_ClearRecycle_Click;
            // 还原
            Button_Restore.Click += Button_Delete_Restore_Click;
            // 复制
            Button_Copy.Click += Button_Copy_Click;
            // 粘贴
            Button_Paste.Click += Button_Paste_Click;
            // 剪切
            Button_Cut.Click += Button_Cut_Click;
            // 批量修改文字
            Button_BatchWordEdit.Click += Button_BatchWordEdit_Click;
            // 批量修改URL
            Button_BatchModifyURL.Click += Button_BatchModifyURL_Click;
            // 批量添加链接
            Button_AddBatch.Click += Button_AddBatch_Click;
            // 上传
            JwButtonBoxItem_Upload.Click += Button_Upload_Click;
            // 获取表格搜索指标
            JwDataGrid_Content.GetSearchIndex = GetSearchIndex;
            // 加载列表
            JwDataGrid_Content.LoadData = gridCondition => searchCache.GetIndexs<ComponentShortChainItem>(GetSearchIndex(gridCondition));
            // 表格水印
            JwDataGrid_Content.SearchWatermark = "搜索 链接ID 链接名 URL 方案名 链接注释 标签";
            // 可根据 SearchUnique 更改 JwDataGridControl 的ConfigVersion，刷新 指标缓存
            JwDataGrid_Content.SearchUnique = "ComponentShortChainManager" + 307.ToString();
            // 表格选中项改变
            JwDataGrid_Content.SelectedKeysChanged += LoadEdit;
            // 统计 筛选
            JwDataGrid_Content.TrackingFilterEvent += TrackingFilter;
            // 统计 筛选排序
            JwDataGrid_Content.TrackingSortChangedEvent += TrackingSortChanged;
            // 统计 搜索
            JwDataGrid_Content.TrackingTextSearchEvent += TrackingTextSearch;
            // 初始化高级搜索
            JwComboBoxSearch_AdvSearch.SelectedValuePath = "UUID";
            // These paths name properties of the MAdvSearchTemplateItem objects that
            // InitAdvSearchItemSource puts into ItemsSource: UUID as the value and TemplateName as
            // the display text.
            JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";
            // 高级搜索 - 应用条件
            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += JwComboBoxSearch_ItemBorderMouseDown;
            // 高级搜索 - 添加
            JwComboBoxSearch_AdvSearch.ButtonAddClick += JwComboBoxSearch_ButtonAddClick;
            // 高级搜索 - 删除
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick += JwComboBoxSearch_ButtonDeleteClick;
            // 高级搜索 - 编辑
            JwComboBoxSearch_AdvSearch.ButtonEditClick += JwComboBoxSearch_ButtonEditClick;
            // 加载高级搜索模板
            InitAdvSearchItemSource();
            // 初始化编辑器
            AutoEdit.SetControl(ELocalMateriayType.链接);
            // A single-field edit from the editor goes to AutoEdit_ChangedEvent, which applies one
            // value to every selected row.
            AutoEdit.ChangedEvent += AutoEdit_ChangedEvent;
            // A per-row value map from the editor goes to AutoEdit_DicValueChanged for a batch
            // write.
            AutoEdit.DicValueChanged += AutoEdit_DicValueChanged;
            // The editor sends a key of the form "a_b" here; AutoEdit_SetEditValue uses the first
            // part as the shard key and matches the second part against ComponentID.
            AutoEdit.SetEditValue += AutoEdit_SetEditValue;
            // The editor's button opens the bind-type dialog through AutoEdit_JwButtonClick.
            AutoEdit.JwButtonClick += AutoEdit_JwButtonClick;
            // Starts the editor with no keys, before the user selects anything.
            AutoEdit.LoadData(null);
        }

        /// <summary>
        /// 获取左侧树传给表格的指标
        /// </summary>
        /// <returns></returns>
        private Command GetColumn()
        {
            // Selects every column of BComponentShortChain.DisplayColumn; GetGridDataColumns and
            // the export read row values by those same columns.
            Command command = Data.V3.HuiChuan.ComponentShortChainEditor.Select(BComponentShortChain.DisplayColumn.Values.ToArray());
            // An inner join, so an editor row without a matching ComponentList row is left out of
            // the grid.
            command.InnerJoin(Data.V3.HuiChuan.ComponentList, new ColumnPair(Data.V3.HuiChuan.ComponentShortChainEditor.ComponentID, Data.V3.HuiChuan.ComponentList.ComponentId));
            // Also an inner join: rows whose component has no Account row are dropped as well.
            command.InnerJoin(Data.V3.HuiChuan.Account, new ColumnPair(Data.V3.HuiChuan.ComponentList.AccountId, Data.V3.HuiChuan.Account.AccountId));
            // A left join, so rows with no ComponentReportStatis entry still appear, with null
            // statistics.
            command.LeftJoin(Data.V3.HuiChuan.ComponentReportStatis, new ColumnPair(Data.V3.HuiChuan.ComponentList.ComponentId, Data.V3.HuiChuan.ComponentReportStatis.ComponentId));
            return command;
        }
        #endregion
        #region 批量修改URL
        /// <summary>
        /// Opens the batch URL editor for the current selection; nothing opens when no row is
        /// selected.
        /// </summary>
        private void Button_BatchModifyURL_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Sends the click statistic before any checks, so it is recorded even when the
                // action stops early.
                TrackingManager.ClickAsync(ETrackCode.点击按钮, 1010000L, "批量修改", "批量修改URL" + EnumExtensions.GetAttachBinderData(mouseType));
                // Only the count is read here; the ids themselves are read later through the
                // GetPlanIdDic delegate.
                int num = GetCount();
                if (num == 0)
                {
                    JwMessageBox.Show("请选择要编辑的数据");
                }
                else
                {
                    // The module gets the GetPlanIdDic delegate rather than its result, together
                    // with BComponentShortChain.UrlEdit as the writer and RefreshEdit to reload
                    // grid and editor once it is done.
                    ModuleURLEdit moduleURLEdit = new ModuleURLEdit(mouseType, num, GetPlanIdDic, BComponentShortChain.UrlEdit, RefreshEdit);
                    // The dialog title starts with the text attached to mouseType, followed by the
                    // suffix.
                    ShellWindow.PopupShowDialog(EnumExtensions.GetAttachBinderData(mouseType) + "批量编辑URL", moduleURLEdit, Window.GetWindow(this));
                }
            }
            catch (Exception innerException)
            {
                LogManager.Logger.Error("批量修改URL_Click异常", innerException);
            }
        }
        #endregion
        #region 批量修改文字

        /// <summary>
        /// 批量修改文字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_BatchWordEdit_Click(object sender, RoutedEventArgs e)
        {
            // Opens the batch text editor. It needs a signed account and at least one selected
            // row.
            try
            {
                TrackingManager.ClickAsync(ETrackCode.点击按钮, 1010000L, "批量修改", "批量修改文字" + EnumExtensions.GetAttachBinderData(mouseType));
                // If SingnedAccountCount returns false, the click ends without a message from this
                // method.
                if (!SignedManager.SingnedAccountCount())
                {
                    return;
                }
                int num = GetCount();
                if (num == 0)
                {
                    JwMessageBox.Show("请选择要操作的数据");
                }
                else
                {
                    // Maps each EWordEditType mode to its BComponentShortChain handler;
                    // ModuleWordEdit calls the entry for the mode the user picks.
                    Dictionary<EWordEditType, Action<Progress, long, List<long>, object>> wordEditActions = new Dictionary<EWordEditType, Action<Progress, long, List<long>, object>>
                    {
                        { EWordEditType.通用, BComponentShortChain.WordEditCommon },
                        { EWordEditType.替换, BComponentShortChain.WordEditReplace },
                        { EWordEditType.插入, BComponentShortChain.WordEditInsert },
                        { EWordEditType.删除, BComponentShortChain.WordEditDelete },
                    };
                    // As with the URL editor, ids are read through GetPlanIdDic when needed, and
                    // RefreshEdit runs afterwards.
                    ModuleWordEdit moduleWordEdit = new ModuleWordEdit(mouseType, num, GetPlanIdDic, wordEditActions, RefreshEdit);
                    ShellWindow.PopupShowDialog("批量编辑文字", moduleWordEdit, Window.GetWindow(this));
                }
            }
            catch (Exception innerException)
            {
                LogManager.Logger.Error("批量修改文字_Click异常", innerException);
            }
        }
        #endregion
        #region 批量绑定

        /// <summary>
        /// 添加批量方案
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_AddBatch_Click(object sender, RoutedEventArgs e)
        {
            // Opens the batch bind-plan dialog. It does not depend on the grid selection, only on
            // a signed account.
            try
            {
                TrackingManager.ClickAsync(ETrackCode.点击按钮, 1004000L, "批量关联方案", EnumExtensions.GetAttachBinderData(mouseType));
                if (!SignedManager.SingnedAccountCount())
                {
                    return;
                }
                ModuleBatchAddAction moduleBatchAddAction = new ModuleBatchAddAction();
                // The tree and add-type arguments are the default values of their enums; mouseType
                // and true are passed unchanged.
                moduleBatchAddAction.SetType(mouseType, default(EExBatchTreeType), default(EPlanBatchAddType), true);
                ShellWindow.PopupShowDialog("批量绑定方案", moduleBatchAddAction, Window.GetWindow(this));
            }
            catch (Exception innerException)
            {
                LogManager.Logger.Error("批量关联方案异常 ", innerException);
            }
        }
        #endregion

        #region 编辑绑定类型

        /// <summary>
        /// 编辑器按钮 修改绑定类型
        /// </summary>
        /// <param name="obj"></param>
        private void AutoEdit_JwButtonClick(string obj)
        {
            // The string argument from the editor is not used; the dialog gets the current count,
            // mouseType, the id delegate and BComponentShortChain.UpdateBindType as the writer.
            try
            {
                EditManager.ShowEditBindType(GetCount(), mouseType, RefreshEdit, Window.GetWindow(this), GetPlanIdDic, BComponentShortChain.UpdateBindType);
            }
            catch (Exception ex)
            {
                LogManager.Logger.Error("编辑绑定类型异常", ex);
            }
        }

        #endregion

        #region 刷新

        /// <summary>
        /// 刷新数据
        /// </summary>
        public override void RefreshData()
        {
            // Full reload through the grid's ToRefreshData; RefreshEdit and FreshControl use
            // FreshChontrol instead.
            JwDataGrid_Content.ToRefreshData();
        }

        /// <summary>
        /// 刷新表格并重新加载编辑器
        /// </summary>
        private void RefreshEdit()
        {
            // The grid is refreshed first so that the editor, reloaded next, reads values that
            // include the edit just saved.
            FreshControl();
            // Reloads the editor with the keys still selected after the refresh.
            AutoEdit.LoadData(JwDataGrid_Content.GetSelectedKeysList());
        }

        /// <summary>
        /// 刷新表格
        /// </summary>
        private void FreshControl()
        {
            // Thin wrapper over the grid's FreshChontrol, used by RefreshEdit and after a
            // confirmed add.
            JwDataGrid_Content.FreshChontrol();
        }

        #endregion

        #region 编辑器
        /// <summary>
        /// 根据勾选加载编辑器
        /// </summary>
        /// <param name="keys"></param>
        private void LoadEdit(List<string> keys)
        {
            // Called on SelectedKeysChanged; a failure while loading the editor is logged and does
            // not reach the grid event.
            try
            {
                AutoEdit.LoadData(keys);
            }
            catch (Exception ex)
            {
                LogManager.Logger.Error("加载编辑器异常", ex);
            }
        }
        #endregion

        #region 搜索

        /// <summary>
        /// 查询数据
        /// </summary>
        /// <returns></returns>
        private SearchIndex[] GetSearchIndex(ExGridDataCondition condition)
        {
            // Turns the left-tree selection into one SearchIndex per selected account, all with
            // the same grid Where. For example, accounts 11 and 12 give two indexes, each with its
            // own shard from GetDBIndex and the same Where. With no tree items the result is an
            // empty array.
            try
            {
                // Keeps the latest grid condition in the condition field.
                this.condition = condition;
                List<SearchIndex> indexs = new List<SearchIndex>();
                // One entry per tree item; a repeated accId gives a repeated index.
                foreach (var Item in SelectTreeItems)
                {
                    SearchIndex searchIndex = new SearchIndex();
                    // The account id selects the shard, so each account's rows are read from its
                    // own table.
                    searchIndex.Index = DBKeyHelper.GetDBIndex(Item.accId);//帐户id作为分表的key
                    // Without a grid condition, or without a Where, the index keeps its default
                    // Where.
                    if (this.condition != null && this.condition.Where != null)
                    {
                        searchIndex.Where = this.condition.Where;//搜索条件，可以直接按数据库字段当做条件
                    }

                    indexs.Add(searchIndex);
                    //添加统计
                    DBKeyHelper.ReportStatis(Data.V3.HuiChuan.ComponentReportStatis, searchIndex.Index);
                }
                // The sort is set on the shared cache, not on each index, so it applies to all
                // accounts. A null condition throws here and the catch returns null.
                searchCache.Sort = condition.Sort;//排序条件
                return indexs.ToArray();
            }
            catch (Exception ex)
            {
                LogManager.Logger.Error("广告组搜索条件异常", ex);
                // On any failure the grid receives null instead of an index array.
                return default;
            }
        }
        #endregion

        #region 获取选中广告Id

        /// <summary>
        /// 获取广告Id
        /// </summary>
        ///// <returns>广告Id</returns>
        private List<SelectedIndex<long>> GetComponentIds()
        {
            // Builds one SelectedIndex per shard from the selection, passing the constant 8, the
            // shard ID and that shard's key list. EditManager calls it through a delegate.
            List<SelectedIndex<long>> indexs = new List<SelectedIndex<long>>();
            try
            {
                // Convert groups the selected keys by DBIndex.ID, so each group becomes one
                // SelectedIndex.
                Dictionary<long, List<long>> valuePairs = Convert(JwDataGrid_Content.GetSelectedKeys());
                foreach (var item in valuePairs)
                {
                    //新建节点
                    indexs.Add(new SelectedIndex<long>(8, item.Key, item.Value));
                }
            }
            catch (Exception ex)
            {
                // After an exception the groups added so far are still returned, so the list can
                // be partial.
                LogManager.Logger.Error("获取选中广告组异常", ex);
            }
            return indexs;
        }
        #endregion

        #region 批量上传

        /// <summary>
        /// 获取选中数量
        /// </summary>
        /// <returns>选中数量</returns>
        private int GetCount()
        {
            // The grid's live selected count. It is used for every "nothing selected" check and
            // passed as a delegate to EditManager, so it is read at call time.
            return JwDataGrid_Content.SelectedCount;
        }
        #endregion
        #region 获取选中的当前行数据

        /// <summary>
        /// Returns the selected row only when exactly one key is selected; zero or several give
        /// null.
        /// </summary>
        private ComponentShortChainItem Selected()
        {
            List<SearchKey> selected = JwDataGrid_Content.GetSelectedKeys();
            // Both a null list and a count other than 1 lead to null.
            if ((selected == null) || (selected.Count != 1))
            {
                return null;
            }
            else
            {
                // The as cast gives null if the key is not a ComponentShortChainItem.
                return selected[0] as ComponentShortChainItem;
            }
        }
        #endregion
        #region 获取选中的所有的所有数据
        /// <summary>
        /// Returns every selected key as ComponentShortChainItem, or null (not an empty list) when
        /// nothing is selected.
        /// </summary>
        private List<ComponentShortChainItem> SelectedAll()
        {
            List<SearchKey> selected = JwDataGrid_Content.GetSelectedKeys();
            List<ComponentShortChainItem> items = new List<ComponentShortChainItem>();
            // A null or empty selection returns null before the list is used.
            if ((selected == null) || (selected.Count == 0))
            {
                return null;
            }
            else
            {
                foreach (SearchKey item in selected)
                {
                    // A key of another type is added as null, because of the as cast.
                    items.Add(item as ComponentShortChainItem);
                }
            }
            return items;
        }
        #endregion

        /// <summary>
        /// Passed as a delegate to CopyManager, which reads the selection itself.
        /// </summary>
        private List<SearchKey> GetSelectedKeys()
        {
            return JwDataGrid_Content.GetSelectedKeys();
        }
        /// <summary>
        /// Returns the selection grouped as shard ID to the list of first key values. The handlers
        /// pass this method as a delegate to dialogs and managers.
        /// </summary>
        private Dictionary<long, List<long>> GetPlanIdDic()
        {
            List<SearchKey> selects = new List<SearchKey>();
            // The grid is read through InvokeHelper.Invoke, which waits for completion, so the
            // keys are set before Convert runs even when the caller is off the UI thread.
            InvokeHelper.Invoke(() =>
            {
                selects = JwDataGrid_Content.GetSelectedKeys();
            });
            // If the invoke throws, the exception propagates from here to the caller.
            return Convert(selects);
        }

        /// <summary>
        /// Groups keys by DBIndex.ID, keeping selection order inside each group. Example: keys
        /// (shard 3, 101), (3, 102), (5, 201) give {3: [101, 102], 5: [201]}. A key that appears
        /// twice is added twice. Within this class the name hides System.Convert.
        /// </summary>
        private Dictionary<long, List<long>> Convert(List<SearchKey> aKeys)
        {
            Dictionary<long, List<long>> valuePairs = new Dictionary<long, List<long>>();
            // A null list throws here; an empty list gives an empty dictionary.
            for (int i = 0; i < aKeys.Count; i++)
            {
                // Creates the list the first time a shard ID is seen.
                if (!valuePairs.ContainsKey(aKeys[i].DBIndex.ID))
                {
                    valuePairs[aKeys[i].DBIndex.ID] = new List<long>();
                }
                // Key[0] is unboxed to long, so the first key part must be a boxed long; any other
                // type throws InvalidCastException.
                valuePairs[(aKeys[i].DBIndex.ID)].Add((long)aKeys[i].Key[0]);
            }
            return valuePairs;
        }
        #region 修改表格列头

        /// <summary>
        /// 初始化列数据
        /// </summary>
        public void InitGridColoumn()
        {
            // Builds the grid columns and binds them to searchCache. The constructor does not call
            // this, so the grid has no columns until it is called.
            try
            {
                // fixedNum comes back from the column builder and tells the grid how many leading
                // columns to freeze.
                List<ExGridDataColumn> gridDataColumns = GetGridDataColumns(out int fixedNum);
                // The default sort is EditorTag, descending; the three numeric width arguments are
                // passed through unchanged.
                JwDataGrid_Content.InitDataGrid(searchCache, gridDataColumns, new ExGridDataSort(Data.V3.HuiChuan.ComponentShortChainEditor.EditorTag, System.ComponentModel.ListSortDirection.Descending), fixedNum, 100.0, 50.0, 2000.0);
            }
            catch (Exception ex)
            {
                LogManager.Logger.Error("广告组初始化列头失败", ex);
            }
        }

        /// <summary>
        /// 重置列头并刷新
        /// </summary>
        internal void ResetGridColumn()
        {
            // Rebuilds the columns from the current local configuration, then reloads data so the
            // rows match the new layout.
            try
            {
                List<ExGridDataColumn> gridDataColumns = GetGridDataColumns(out int fixedNum);
                // Uses the same cache and column builder as InitGridColoumn, but calls
                // ResetColumn, so no default sort is passed.
                JwDataGrid_Content.ResetColumn(searchCache, gridDataColumns, fixedNum);
                RefreshData();
            }
            catch (Exception ex)
            {
                LogManager.Logger.Error("广告组重置列头失败", ex);
            }
        }

        /// <summary>
        /// 获取列头
        /// </summary>
        /// <param name="fixedNum"></param>
        /// <returns></returns>
        private List<ExGridDataColumn> GetGridDataColumns(out int fixedNum)
        {
            // Reads the saved column configuration for the ShortChainColumnConfig list. Each entry
            // carries the name, width and fixed flag used below.
            List<ExColumnConfigModel> cfgs = ColumnConfigHelper.GetColumnConfig(ShortChainColumnConfig, out _);
            List<ExGridDataColumn> gridDataColumns = new List<ExGridDataColumn>();
            // The static search-column list is replaced on every build, so all instances share the
            // result of the latest build; the advanced-search dialogs read it.
            ShortChainSearchColumnType = new List<MSearchColumnType>();

            #region 默认的列

            // 编辑标识
            GetExColumns(Data.V3.HuiChuan.ComponentShortChainEditor.LocalStatus, out ExGridDataColumn exColumn, out MSearchColumnType exSearchColumnType);
            // The LocalStatus column, if built, always sits first.
            if (exColumn != null)
            {
                gridDataColumns.Insert(0, exColumn);
            }

            if (exSearchColumnType != null)
            {
                ShortChainSearchColumnType.Add(exSearchColumnType);
            }

            // 编辑备注
            GetExColumns(Data.V3.HuiChuan.ComponentShortChainEditor.EditorTag, out ExGridDataColumn exColumn2, out MSearchColumnType exSearchColumnType2);
            // The EditorTag column is inserted at position 1, after the LocalStatus column.
            if (exColumn2 != null)
            {
                gridDataColumns.Insert(1, exColumn2);
            }

            if (exSearchColumnType2 != null)
            {
                ShortChainSearchColumnType.Add(exSearchColumnType2);
            }

            #endregion

            #region 根据本地配置 生成 列头列表

            // The frozen count starts at 3, and each configured fixed column that is found adds
            // one. Two fixed columns in the config give 5.
            fixedNum = 3;
            foreach (var item in cfgs)
            {
                // Config names are lower-cased before lookup. An entry with no DisplayColumn match
                // is skipped completely, including its IsFixed flag.
                if (BComponentShortChain.DisplayColumn.TryGetValue(item.ColumnName.ToLower(), out SqlColumn sqlColumn))
                {
                    // 获取列 暂时返回的output有null的情况
                    GetExColumns(sqlColumn, out ExGridDataColumn exColumn3, out MSearchColumnType exSearchColumnType3);
                    if (exColumn3 != null)
                    {
                        // 解决 筛选什么的会导致改变列宽
                        exColumn3.Width = item.Width;
                        // The saved width is set before the column is added, so filtering or
                        // sorting keep the configured width.
                        gridDataColumns.Add(exColumn3);
                    }

                    if (exSearchColumnType3 != null)
                    {
                        ShortChainSearchColumnType.Add(exSearchColumnType3);
                    }

                    // Counted only for entries that matched a DisplayColumn, even if the column
                    // itself came back null.
                    if (item.IsFixed)
                    {
                        fixedNum++;
                    }
                }
            }
            #endregion

            return gridDataColumns;
        }

        /// <summary>
        /// 获取 <see cref="ExGridDataColumn" />
        /// </summary>
        /// <param name="column">列</param>
        /// <param name="exColumn">列</param>
        /// <param name="exSearchColumnType">可高级搜索的列</param>
        private void GetExColumns(SqlColumn column, out ExGridDataColumn exColumn, out MSearchColumnType exSearchColumnType)
        {
            // Builds the grid column and the optional advanced-search type for one SQL column,
            // switching on its lower-cased name. Any failure returns null for both outputs, and
            // callers skip null outputs.
            try
            {
                // Both outputs start as null, so a case that sets only one leaves the other null.
                exColumn = null;
                exSearchColumnType = null;
                // The switch uses the lower-cased name, but the default branch checks suffixes on
                // the original Name, and that check is case-sensitive.
                string name = column.Name.ToLower();
                switch (name)
                {
                    #region 推广位置状态
                    case "localstatus": // 编辑标志
                                        #region // 模板
                        // The template is read from Resources on the UI thread; Invoke waits, so
                        // dataTemplate is set before the column is created.
                        System.Windows.DataTemplate dataTemplate = null;
                        // InvokeHelper.Invoke 等待执行完毕
                        // Dispatcher.BeginInvoke 异步执行
                        InvokeHelper.Invoke(new Action(() =>
                                       {
                                           dataTemplate = (((System.Windows.Controls.DataGridTemplateColumn)Resources["UpdateStateTemplate"]).CellTemplate);
                                       }));
                        #endregion
                        // The edit-flag column uses a template cell with an enum-select filter
                        // built by CommonFilterHelper.ErrorFilter and the custom
                        // TrackingFilterEnumText builder. No advanced-search type is produced.
                        exColumn = new ExGridDataColumn(column.Name, column, dataTemplate, false, true, new ExGridDataFilter(JwDataGridFilterType.EnumSelectSearch, CommonFilterHelper.ErrorFilter, TrackingFilterEnumText
                            ), null, 30);
                        break;
                    // The tag column follows the same pattern with the TagSearchTemplate resource
                    // and CommonFilterHelper.TagFilter, and also produces no search type.
                    case "tag": // 编辑备注
                                #region // 模板
                        System.Windows.DataTemplate dataTemplate2 = null;
                        InvokeHelper.Invoke(new Action(() =>
                        {
                            dataTemplate2 = ((System.Windows.Controls.DataGridTemplateColumn)Resources["TagSearchTemplate"]).CellTemplate;
                        }));
                        #endregion
                        exColumn = new ExGridDataColumn(column.Name, column, dataTemplate2, false, true, new ExGridDataFilter(JwDataGridFilterType.EnumSelectSearch, CommonFilterHelper.TagFilter
                            ), null, 30);
                        break;
                    #endregion
                    #region 基础信息
                    // Plain text columns: text filter in the grid and string search in advanced
                    // search.
                    case "componentname":
                    case "estimateddomain":
                    case "sensitivedomain":
                    case "componentid":
                    case "planname":
                        exColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterText());
                        exSearchColumnType = new MSearchColumnType(column, FilterEnum.String);
                        break;
                    // Same text filter, with the USERNAME cell template.
                    case "accountname":
                        exColumn = new ExGridDataColumn(column, true, true, new ExGridDataFilterText(), null, null, null, null, ExTemplateType.USERNAME);
                        exSearchColumnType = new MSearchColumnType(column, FilterEnum.String);
                        break;
                    // The grid filter and the advanced-search type use the same EnumFilterManager
                    // set, so both offer the same choices.
                    case "bindlevel":
                        exColumn = new ExGridDataColumn(column, true, true, new ExGridDataFilterEnum(EnumFilterManager.BindLevel()
                            ), null);
                        exSearchColumnType = new MSearchColumnType(column, FilterEnum.Enum, EnumFilterManager.BindLevel());
                        break;
                    case "pause":
                        exColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterEnum(EnumFilterManager.Pause
                            ), null);
                        exSearchColumnType = new MSearchColumnType(column, FilterEnum.Enum, EnumFilterManager.Pause);
                        break;
                    case "status":
                        exColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterEnum(EnumFilterManager.ComponentStatus()
                            ), null);
                        exSearchColumnType = new MSearchColumnType(column, FilterEnum.Enum, EnumFilterManager.ComponentStatus());
                        break;
                    #endregion
                    // Every column not named above is treated as numeric, with a digit filter in
                    // the grid and digit search.
                    default:
                        {
                            //广告组级别 创建时间 修改时间
                            string columnTitle = column.Title;
                            // Adds a suffix to the title based on the name's ending; for example,
                            // a column named "xnum" gets "编号" appended. Only the first matching
                            // suffix is used.
                            if (column.Name.EndsWith("id"))
                            {
                                columnTitle += " ID";
                            }
                            else if (column.Name.EndsWith("num"))
                            {
                                columnTitle += "编号";
                            }
                            else if (column.Name.EndsWith("url"))
                            {
                                columnTitle += "URL";
                            }
                            // The adjusted title is used both for the grid header and for the
                            // advanced-search entry.
                            exColumn = new ExGridDataColumn(column, columnTitle, false, true, new ExGridDataFilterDigit());
                            exSearchColumnType = new MSearchColumnType(column, FilterEnum.Digit, null, columnTitle);
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                // Both outputs are reset, because one may already have been set before the
                // exception.
                exColumn = null;
                exSearchColumnType = null;
                LogManager.Logger.Error("广告组页面_表格_列设置异常", ex);
            }
        }

        /// <summary>
        /// 编辑标识自定义筛选
        /// </summary>
        /// <param name="column"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        private WhereBuilder TrackingFilterEnumText(SqlColumn column, MSearchFilter filter)
        {
            // Adapts the grid filter callback to GetTrackingFilterEnumText by passing only its
            // FilterItem.
            MSearchFilterItem item = filter.FilterItem;
            return GetTrackingFilterEnumText(column, item);
        }
        /// <summary>
        /// 获取 方案列 搜索条件
        /// </summary>
        /// <param name="column">列名</param>
        /// <param name="item">筛选条件</param>
        /// <returns>条件</returns>
        private WhereBuilder GetTrackingFilterEnumText(SqlColumn column, MSearchFilterItem item)
        {
            // Builds the LocalStatus condition from the selected choices. Two choices match every
            // row, one choice "0" matches edited rows (status not "", not "0", not null), and "1"
            // matches the opposite. With no choices, sear stays 0 and the edited-rows condition is
            // used. Any other single value gives an empty condition.
            WhereBuilder where = new WhereBuilder();
            WhereBuilder whereSourceTip = new WhereBuilder();
            try
            {
                _ = column.Column;
                // The initial 0 is the default when ValueList is null or empty.
                int? sear = 0;
                //是否编辑
                if (item.ValueList != null && item.ValueList.Count == 2)
                {
                    // The two halves are complements, so their OR covers all rows. Choosing both
                    // options therefore filters nothing.
                    WhereBuilder tipSearch = Data.V3.HuiChuan.ComponentShortChainEditor.LocalStatus != "" & Data.V3.HuiChuan.ComponentShortChainEditor.LocalStatus != "0" & Data.V3.HuiChuan.ComponentShortChainEditor.LocalStatus != new Value(null);
                    whereSourceTip = Data.V3.HuiChuan.ComponentShortChainEditor.LocalStatus == "" | Data.V3.HuiChuan.ComponentShortChainEditor.LocalStatus == "0" | Data.V3.HuiChuan.ComponentShortChainEditor.LocalStatus == new Value(null);
                    where = tipSearch | whereSourceTip;
                    // null stops the single-value branches below from adding a condition.
                    sear = null;
                }
                // 是否编辑搜索
                if (item.ValueList != null && item.ValueList.Count == 1)
                {
                    // A value that cannot be parsed becomes 0, which selects the edited rows.
                    sear = MyConvert.ToInt(item.ValueList[0], 0);
                }
                // 0 adds: LocalStatus not empty, not "0" and not null.
                if (sear == 0 && sear != null)
                {
                    where.And(Data.V3.HuiChuan.ComponentShortChainEditor.LocalStatus != "" & Data.V3.HuiChuan.ComponentShortChainEditor.LocalStatus != "0" & Data.V3.HuiChuan.ComponentShortChainEditor.LocalStatus != new Value(null));
                }
                // 1 adds the complement: empty, "0" or null.
                if (sear == 1 && sear != null)
                {
                    where.And(Data.V3.HuiChuan.ComponentShortChainEditor.LocalStatus == "" | Data.V3.HuiChuan.ComponentShortChainEditor.LocalStatus == "0" | Data.V3.HuiChuan.ComponentShortChainEditor.LocalStatus == new Value(null));
                }
                // On the two-choice path this is the all-rows OR; otherwise it is the empty
                // builder plus at most one And.
                return where;
            }
            catch (Exception ex)
            {
                LogManager.Logger.Error(" 方案列搜索条件设置异常", ex);
                return where;
            }
        }
        #endregion
        #region 高级搜索

        /// <summary>
        /// Rebuilds the shared search-column list from BIdea.DisplayColumn instead of this view's
        /// columns, keeping only the search types.
        /// </summary>
        private void InitAdvancedSearchColumn()
        {
            try
            {
                
                // The static list is replaced, not appended to, so the previous column set is
                // dropped.
                ShortChainSearchColumnType = new List<MSearchColumnType>();
                // Only the search type is kept; the grid column built alongside it is discarded.
                foreach (var item in BIdea.DisplayColumn)
                {
                    // 获取列
                    GetExColumns(item.Value, out ExGridDataColumn exColumn3, out MSearchColumnType exSearchColumnType3);
                    if (exSearchColumnType3 != null)
                    {
                        ShortChainSearchColumnType.Add(exSearchColumnType3);
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.Logger.Error("广告组初始化高级列头失败", ex);
            }
        }


        /// <summary>
        /// 应用条件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwComboBoxSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e)
        {
            // Applies a saved template when its border is clicked in the combo box; the template
            // comes from the Border's Tag.
            MAdvSearchTemplateItem templateItem = null;
            if (sender is System.Windows.Controls.Border border)
            {
                templateItem = border.Tag as MAdvSearchTemplateItem;
            }

            if (templateItem == null)
            {
                return;
            }

            // Builds the combined AND of the template's conditions.
            WhereBuilder where = GetAdvSearchWhere(templateItem.Conditions);

            // A template that produces no clauses leaves the grid filter unchanged.
            if (where.WhereCount <= 0)
            {
                return;
            }

            // Applied as a custom filter under the "搜索" key, labelled with the template name.
            JwDataGrid_Content.SetFilterCustomWhere("搜索", templateItem.TemplateName, where);
        }

        /// <summary>
        /// 框选使用 搜索template
        /// </summary>
        /// <param name="conditions"></param>
        /// <returns></returns>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            // ANDs the clause from each condition. For a date-time column, "等于空" and "不等于空" are
            // first rewritten to 等于 or 不等于 with a single "" value before
            // AdvSearchManager.FilterValue is called. The rewrite changes the condition objects in
            // place, so the template passed in is modified.
            WhereBuilder where = new WhereBuilder();
            // A null or empty list returns an empty builder, and callers check WhereCount to skip
            // it.
            if (conditions == null || conditions.Count <= 0)
            {
                return where;
            }

            foreach (var item in conditions)
            {
                string name = item.Column.Name.ToString().ToLower();
                // The empty-value rewrite applies only to date-time columns; other types go
                // straight to FilterValue.
                if (item.Column.Type == DataType.日期时间类型)
                {
                    // Only the two "empty" signs are rewritten; other signs on date columns fall
                    // through to the general path.
                    if (item.Filter.FilterSign == EFilterSign.等于空 || item.Filter.FilterSign == EFilterSign.不等于空)
                    {
                        if (item.Filter.FilterSign == EFilterSign.等于空)
                        {
                            item.Filter.FilterSign = EFilterSign.等于;
                            item.Filter.TextList = new List<string>() { "" };
                            item.Filter.ValueList = new List<object>() { "" };
                        }
                        if (item.Filter.FilterSign == EFilterSign.不等于空)
                        {
                            item.Filter.FilterSign = EFilterSign.不等于;
                            item.Filter.TextList = new List<string>() { "" };
                            item.Filter.ValueList = new List<object>() { "" };
                        }
                        // Clauses that produce nothing are skipped so they do not add an empty
                        // And.
                        var whereY = AdvSearchManager.FilterValue(item.Column, item.Filter);
                        if (whereY.WhereCount <= 0)
                        {
                            continue;
                        }
                        where.And(whereY);
                        continue;
                    }
                }
                // General path: only non-empty clauses are ANDed.
                var whereX = AdvSearchManager.FilterValue(item.Column, item.Filter);
                if (whereX.WhereCount > 0)
                {
                    where.And(whereX);
                }
            }
            return where;
        }
        /// <summary>
        /// 编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwComboBoxSearch_ButtonEditClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // The sender must be a Button whose Tag holds the template; otherwise nothing
                // happens.
                if (!(sender is System.Windows.Controls.Button button) || !(button.Tag is MAdvSearchTemplateItem templateItem))
                {
                    return;
                }

                ModuleAdvSearch advSearch = new ModuleAdvSearch();
                // Opens the editor prefilled with the template, offering the shared
                // ShortChainSearchColumnType list; SaveAdvSearch is the callback.
                advSearch.IniAdvSearch(this.uniqueName, ShortChainSearchColumnType, SaveAdvSearch, templateItem);
                ShellWindow.PopupShowDialog("高级搜索", advSearch, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogManager.Logger.Error(this.uniqueName + "_JwComboBoxSearch_ButtonEditClick 高级搜索", ex);
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwComboBoxSearch_ButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // Same sender and Tag check as edit.
                if (!(sender is System.Windows.Controls.Button button) || !(button.Tag is MAdvSearchTemplateItem templateItem))
                {
                    return;
                }

                // Deletes only after the user confirms with Yes.
                if (Prilarix.Control.JwMessageBox.Show("是否确认删除".ToString() + templateItem.TemplateName + "?", "", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    // The list is reloaded from storage instead of using the combo box items, so
                    // the save below writes the current stored set.
                    var templates = AdvSearchManager.GetSearchTemplates(this.uniqueName, DataCache.UserId, Data.V3.HuiChuan.DataBase);
                    MAdvSearchTemplateItem item = null;
                    // Matches by UUID; the first match is removed.
                    foreach (var advItem in templates)
                    {
                        if (templateItem.UUID == advItem.UUID)
                        {
                            item = advItem;
                            break;
                        }
                    }

                    // If no stored template has that UUID, the unchanged list is saved anyway.
                    if (item != null)
                    {
                        templates.Remove(item);
                    }

                    // The whole list is written back under uniqueName and the current user.
                    AdvSearchManager.SaveTemplates(this.uniqueName, DataCache.UserId, templates);
                    // Reloads the combo box so the deleted entry disappears.
                    InitAdvSearchItemSource();
                }
            }
            catch (Exception ex)
            {
                LogManager.Logger.Error(this.uniqueName + " 高级搜索删除", ex);
            }
        }

        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwComboBoxSearch_ButtonAddClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // Opens an empty template editor over the shared search-column list; SaveAdvSearch
                // runs when it returns.
                ModuleAdvSearch advSearch = new ModuleAdvSearch();
                advSearch.IniAdvSearch(this.uniqueName, ShortChainSearchColumnType, SaveAdvSearch);
                ShellWindow.PopupShowDialog("高级搜索", advSearch, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogManager.Logger.Error(this.uniqueName + "_JwComboBoxSearch_ButtonAddClick 高级搜索", ex);
            }
        }

        /// <summary>
        /// 回调事件
        /// </summary>
        /// <param name="template"></param>
        private void SaveAdvSearch(MAdvSearchTemplateItem template)
        {
            // The combo box is reloaded before the null check, so its list is refreshed even when
            // no template comes back.
            InitAdvSearchItemSource();
            // A null template means nothing is applied to the grid.
            if (template == null)
            {
                return;
            }

            // Unlike the click on a template, the result is applied even when it has no clauses.
            WhereBuilder where = GetAdvSearchWhere(template.Conditions);

            // Uses the same "搜索" key as clicking a template.
            JwDataGrid_Content.SetFilterCustomWhere("搜索", template.TemplateName, where);
            RefreshData();
        }

        private void InitAdvSearchItemSource()
        {
            // Loads the templates on a pool thread, then assigns ItemsSource on the UI thread. The
            // combo box updates after this method has returned.
            ThreadPoolHelper.Work(() =>
            {
                var templates = AdvSearchManager.GetSearchTemplates(this.uniqueName, DataCache.UserId, Data.V3.HuiChuan.DataBase);
                // BeginInvoke does not wait, so callers cannot rely on ItemsSource being set when
                // this method returns.
                InvokeHelper.BeginInvoke(() =>
                {
                    JwComboBoxSearch_AdvSearch.ItemsSource = templates;
                }, this);
            });
        }
        #endregion
        #region 根据方案ID搜索
        internal void JwButtonBoxItem_BindClick(Prilarix.Common.KeyValueItem itemSource)
        {
            try
            {
                // The plan id comes from the item's Tag.
                var planId = MyConvert.ToLong(itemSource.Tag);
                // Ids of zero or below are ignored, and no filter is attached.
                if (planId <= 0)
                {
                    return;
                }

                // The item's Key supplies the display name for the filter label.
                string planName = itemSource.Key;

                var where = new WhereBuilder();
                where.And(Data.V3.HuiChuan.PlanList.PlanId == planId);

                // Attaches a PlanList.PlanId equality filter under a key built from uniqueName,
                // labelled with the plan name.
                JwDataGrid_Content.SetFilterAttach(this.uniqueName + "绑定方案", "广告组", planName, where);
            }
            catch (Exception ex)
            {
                LogManager.Logger.Error("", ex);
            }
        }
        #endregion
        #region 根据状态文字赋值编辑器

        /// <summary>
        /// 根据选中项赋值编辑器
        /// </summary>
        /// <param name="obj"></param>
        private void AutoEdit_SetEditValue(string obj)
        {
            try
            {
                // dicColumn is built on first use from the editor's column names.
                if (dicColumn == null)
                {
                    GetColumnDic();
                }

                // LocalStatus and ComponentBindings are added to the select because they are read
                // below for the error flag and the binding list.
                List<SqlColumn> dd = dicColumn.Values.ToList();
                dd.Add(Data.V3.HuiChuan.ComponentShortChainEditor.LocalStatus);
                dd.Add(Data.V3.HuiChuan.ComponentShortChainEditor.ComponentBindings);
                Command selectTest = Data.V3.HuiChuan.ComponentShortChainEditor.Select(dd.ToArray());
                // The key must split into exactly two parts on '_'; any other shape returns
                // without changing the editor.
                var abs = obj.Split('_');
                if (abs == null || abs.Length != 2)
                {
                    return;
                }

                // Example: "7_123" uses 7 as the shard key for GetDBIndex and matches 123 against
                // ComponentID.
                long cID = MyConvert.ToLong(abs[0], 0);
                long planId = MyConvert.ToLong(abs[1], 0);
                // The second part of the key is held in planId and compared with ComponentID.
                selectTest.WhereBuilder = Data.V3.HuiChuan.ComponentShortChainEditor.ComponentID == planId;
                //显示数据
                DataReader reader = selectTest.ExecuteDataReader(DBKeyHelper.GetDBIndex(cID));
                // The editor is filled only when the query returns exactly one row; otherwise it
                // is cleared.
                if (reader.Read().Count() != 1)
                {
                    AutoEdit.SetClear();
                    return;
                }
                // The row's values are read by column in the loop below.
                var tempData = reader.Read().First();
                List<string> selectedTempValue = new List<string>();
                // 赋值
                foreach (var item in dicColumn.Values)
                {
                    // Status: a null value is shown as "不编辑", otherwise as the text attached to
                    // its EComponentStatus value.
                    if (item.Column.Name.Equals(Data.V3.HuiChuan.ComponentShortChainEditor.Status.Name))
                    {
                        var val = tempData[item.Column];
                        // MyConvert.ToInt turns the stored value into the enum before its text is
                        // looked up.
                        selectedTempValue.Add(val.Value == null ? "不编辑" : ((EComponentStatus)MyConvert.ToInt(val)).GetAttachBinderData());
                    }
                    else if (item.Column.Name.Equals(Data.V3.HuiChuan.ComponentShortChainEditor.ComponentLevel.Name))
                    {
                        // ComponentLevel follows the values AddNew writes. Level 1 shows its enum
                        // text, 0 shows "账户级", and any other level reads the JSON id list in
                        // ComponentBindings. For example, level 2 with two ids shows "绑定2个方案--级别："
                        // plus the level text.
                        var type = (int)tempData[Data.V3.HuiChuan.ComponentShortChainEditor.ComponentLevel];
                        if (type == 1)
                        {
                            selectedTempValue.Add(((EComponentBindLevel)1).GetAttachBinderData());
                        }
                        else if (type == 0)
                        {
                            // Level 0 gets fixed text instead of its enum text.
                            selectedTempValue.Add("账户级");
                        }
                        else
                        {
                            // If the bindings cannot be read, an empty list is the fallback, which
                            // shows "不绑定".
                            List<long> plans = MyJson.Deserialize((string)tempData[Data.V3.HuiChuan.ComponentShortChainEditor.ComponentBindings
                                ], new List<long>());
                            if (plans.Count == 0)
                            {
                                selectedTempValue.Add("不绑定");
                            }
                            else
                            {
                                // Shows the number of bound ids together with the level's enum
                                // text.
                                selectedTempValue.Add(string.Format("绑定{0}个方案--级别：{1}", plans.Count, ((EComponentBindLevel)type).GetAttachBinderData()));
                            }
                        }
                    }
                    else
                    {
                        // Every other column is cast to string, so its stored value must be a
                        // string or null.
                        selectedTempValue.Add((string)tempData[item.Column]);
                    }
                }
                // One value per dicColumn entry, in the order the dictionary enumerates them.
                AutoEdit.SetInitEditValue(selectedTempValue);
                // The row's LocalStatus string is passed to SetError with index 0.
                AutoEdit.SetError(0, (string)tempData[Data.V3.HuiChuan.ComponentShortChainEditor.LocalStatus]);
                return;
            }
            catch (Exception ex)
            {
                LogManager.Logger.Error("编辑器赋值异常", ex);
            }

        }
        #endregion
        #region 根据列名给对应的Key赋值

        /// <summary>
        /// 批量操作
        /// </summary>
        /// <param name="sqlcolumn"></param>
        /// <param name="group"></param>
        private void AutoEdit_DicValueChanged(string sqlcolumn, Dictionary<long, string> group)
        {
            try
            {
                // Does nothing until dicColumn has been built by another editor event; this method
                // does not build it.
                if (dicColumn == null || group == null || group.Count == 0 || string.IsNullOrEmpty(sqlcolumn))
                {
                    return;
                }
                // The editor's column value is mapped to a column name, and that name is looked up
                // in dicColumn.
                string sings = ControlHelper.GetName(sqlcolumn);
                if (!dicColumn.TryGetValue(sings, out SqlColumn column))
                {
                    LogManager.Logger.Error("数据类型无法对应请检查：" + sings + "。");
                    return;
                }

                // Writes each row's own value through BComponentShortChain.UpdataEditor; the id
                // and count delegates are read inside EditManager, and RefreshEdit runs
                // afterwards.
                EditManager.EditBatchMethod(column.Column, group, GetCount, GetComponentIds, RefreshEdit, BComponentShortChain.UpdataEditor);
            }
            catch (Exception ex)
            {
                LogManager.Logger.Error("批量编辑异常", ex);
            }


        }
        /// <summary>
        /// 修改/批量修改
        /// </summary>
        /// <param name="liveValue"></param>
        private void AutoEdit_ChangedEvent(string ColumnValue, JwReturnData liveValue)
        {
            try
            {
                // Builds the column map on the first edit if needed.
                if (dicColumn == null)
                {
                    GetColumnDic();
                }
                // Unchanged text is ignored, so leaving a field without editing writes nothing.
                if (!liveValue.IsChanged)//是否修改了文本
                {
                    return;
                }
                // An empty value is not applied when more than one row is selected, so a field can
                // be cleared only with at most one row selected.
                if (string.IsNullOrEmpty(liveValue.Value) && GetCount() > 1)//当前修改值为空 且编辑数量大于1
                {
                    return;
                }
                // Same name mapping as the batch path; unknown names are logged and ignored.
                string sings = ControlHelper.GetName(ColumnValue);
                if (!dicColumn.TryGetValue(sings, out SqlColumn column))
                {
                    LogManager.Logger.Error("数据类型无法对应请检查：" + sings + "。");
                    return;
                }
                // One value is written to all selected rows through
                // BComponentShortChain.UpdataEditor.
                EditManager.EditorMethod(column.Column, liveValue.Value, GetCount, GetComponentIds, RefreshEdit, BComponentShortChain.UpdataEditor);
            }
            catch (Exception ex)
            {
                LogManager.Logger.Error("编辑异常", ex);
            }
        }
        /// <summary>
        /// 获取dic
        /// </summary>
        private void GetColumnDic()
        {
            try
            {
                // The editor's column names decide which database columns are editable.
                var dicColumm = AutoEdit.GetDics();
                // The field is assigned before the loop, so a failure in the loop leaves a partial
                // map, which is not rebuilt because it is no longer null.
                dicColumn = new Dictionary<string, SqlColumn>();
                var columns = Data.V3.HuiChuan.ComponentShortChainEditor.GetColumns().ToList();
                foreach (var item in dicColumm)
                {
                    // Exact, case-sensitive name match; editor names without a column are left
                    // out, and edits to them are later logged as unmatched.
                    var column = columns.Find(a => a.Name.Equals(item));
                    if (column is not null)
                    {
                        dicColumn[item] = (SqlColumn)column;
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.Logger.Error("获取编辑列异常", ex);
            }
        }
        #endregion

        #region 添加
        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Add_Click(object sender, RoutedEventArgs e)
        {
            // Opens the add dialog with AddNew as the save callback; the grid refreshes only when
            // the dialog returns true.
            try
            {
                TrackingManager.ClickAsync(ETrackCode.点击按钮, 1003000L, "添加", EnumExtensions.GetAttachBinderData(mouseType));
                if (!SignedManager.SingnedAccountCount())
                {
                    return;
                }
                // ComponentAutoAdd receives mouseType and AddNew as the method that writes each
                // new record.
                ComponentAutoAdd componentAutoAdd = new ComponentAutoAdd(mouseType, AddNew);
                // The dialog result decides whether the grid is refreshed.
                if (ShellWindow.PopupShowDialog(EnumExtensions.GetAttachBinderData(mouseType) + "添加", componentAutoAdd, Window.GetWindow(this)))
                {
                    FreshControl();
                }
            }
            catch (Exception ex)
            {
                LogManager.Logger.Error("广告组 添加_Click异常", ex);
            }
        }

        /// <summary>
        /// 新增并按绑定类型写入绑定关系
        /// </summary>
        /// <param name="accountId">账户Id</param>
        /// <param name="bindDic">绑定的方案</param>
        /// <param name="values">列值</param>
        /// <param name="bindType">绑定类型</param>
        /// <returns></returns>
        private bool AddNew(long accountId, Dictionary<long, List<long>> bindDic, Dictionary<string, object> values, int bindType)
        {
            // Maps the dialog's name-to-value pairs to columns, sets the bind level and bindings
            // from bindType, then saves through BComponentShortChain.AddNew. For example, bindType
            // 2 with plans {10: [1, 2], 11: null} stores level 3 and the ids 1 and 2 as JSON.
            Dictionary<SqlColumn, object> columnValues = new Dictionary<SqlColumn, object>();
            var columns = Data.V3.HuiChuan.ComponentShortChainEditor.GetColumns().ToList();
            foreach (var item in values.Keys)
            {
                // Matching is by exact name; unknown names are logged and dropped, not written.
                var column = columns.Find(a => a.Name.Equals(item));
                if (column is null)
                {
                    LogManager.Logger.Error("未找到对应列：" + item + "。");
                }
                else
                {
                    columnValues[(SqlColumn)column] = values[item];
                }
            }
            // values must not already contain ComponentLevel or ComponentBindings, because
            // Dictionary.Add throws on a duplicate key. A bindType other than 0, 1 or 2 adds
            // neither column.
            switch (bindType)
            {
                // Level 1 stores the account id itself in ComponentBindings, not a JSON list.
                case 0:
                    columnValues.Add(Data.V3.HuiChuan.ComponentShortChainEditor.ComponentLevel, 1);
                    columnValues.Add(Data.V3.HuiChuan.ComponentShortChainEditor.ComponentBindings, accountId);
                    break;
                // Level 2 stores the bindDic keys as a JSON list.
                case 1:
                    columnValues.Add(Data.V3.HuiChuan.ComponentShortChainEditor.ComponentLevel, 2);
                    columnValues.Add(Data.V3.HuiChuan.ComponentShortChainEditor.ComponentBindings, MyJson.SerializeObject(bindDic.Keys.ToList(), ""));
                    break;
                // Level 3 stores all the lists in bindDic flattened into one JSON list.
                case 2:
                    columnValues.Add(Data.V3.HuiChuan.ComponentShortChainEditor.ComponentLevel, 3);
                    List<long> ids = new List<long>();
                    // Null lists are skipped; duplicate ids across lists are kept.
                    foreach (List<long> list in bindDic.Values)
                    {
                        if (list != null)
                        {
                            ids.AddRange(list);
                        }
                    }
                    columnValues.Add(Data.V3.HuiChuan.ComponentShortChainEditor.ComponentBindings, MyJson.SerializeObject(ids, ""));
                    break;
            }
            // The add reports success or failure as a bool to the dialog.
            return BComponentShortChain.AddNew(accountId, columnValues);
        }
        #endregion

        #region 删除/还原/剪切
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Delete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.点击按钮, 1005000L, "删除", EnumExtensions.GetAttachBinderData(mouseType));
                if (!SignedManager.SingnedAccountCount())
                {
                    return;
                }
                // Nothing selected shows a message; otherwise DeleteManager reads the ids through
                // the delegate.
                int count = GetCount();
                if (count == 0)
                {
                    JwMessageBox.Show("请选择要操作的数据");
                }
                else
                {
                    // BComponentShortChain.Delete is the writer; this call passes no refresh
                    // callback.
                    DeleteManager.Delete(GetPlanIdDic, count, mouseType, BComponentShortChain.Delete);
                }
            }
            catch (Exception ex)
            {
                LogManager.Logger.Error("广告组 删除_Click异常", ex);
            }
        }
        /// <summary>
        /// 还原
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Delete_Restore_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.点击按钮, 1009000L, "还原", EnumExtensions.GetAttachBinderData(mouseType));
                if (!SignedManager.SingnedAccountCount())
                {
                    return;
                }
                int count = GetCount();
                if (count == 0)
                {
                    JwMessageBox.Show("请选择要操作的数据");
                }
                else
                {
                    // Restore gets RefreshData so the grid reloads once rows are restored.
                    RestoreManager.Restore(GetPlanIdDic, count, mouseType, BComponentShortChain.Restore, RefreshData);
                }
            }
            catch (Exception ex)
            {
                LogManager.Logger.Error("广告组 还原_Click异常", ex);
            }
        }
        /// <summary>
        /// 清空回收站
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_ClearRecycle_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.点击按钮, 1005001L, "清空回收站", EnumExtensions.GetAttachBinderData(mouseType));

                if (!SignedManager.SingnedAccountCount())
                {
                    return;
                }
                int count = GetCount();
                if (count == 0)
                {
                    JwMessageBox.Show("请选择要操作的数据");
                }
                else
                {
                    // Goes through DeleteManager.DeleReAdd with BComponentShortChain.DeleteReAdd,
                    // on the selected rows only.
                    DeleteManager.DeleReAdd(GetPlanIdDic, count, mouseType, BComponentShortChain.DeleteReAdd);
                }
            }
            catch (Exception ex)
            {
                LogManager.Logger.Error("清空回收站_click", ex);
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
                TrackingManager.ClickAsync(ETrackCode.点击按钮, 1008000L, "粘贴", EnumExtensions.GetAttachBinderData(mouseType));
                if (!SignedManager.SingnedAccountCount())
                {
                    return;
                }
                // Pasting is allowed only when the clipboard model holds data of the same type as
                // this view; otherwise the click ends silently.
                if (CopyCutPasteHelper.GetModel().DataType != mouseType)
                {
                    return;
                }

                // The paste dialog is set up with mode 1 and a target type of
                // ELocalMateriayType.广告组.
                var modulePaste = new ModuleBatchCopy();
                modulePaste.setmdeliveryMode(1);
                modulePaste.SetType(mouseType, ELocalMateriayType.广告组);
                // The real paste runs in ModulePaste_ClickSubmit when the dialog is submitted.
                modulePaste.ClickSubmit += ModulePaste_ClickSubmit;
                // The grid reload and the confirm statistic happen only when the dialog returns
                // true.
                if (ShellWindow.PopupShowDialog("粘贴广告组", modulePaste, Window.GetWindow(this)))
                {
                    this.RefreshData();
                    TrackingManager.ClickAsync(ETrackCode.点击按钮, 1008001L, "批量粘贴确定", EnumExtensions.GetAttachBinderData(mouseType));
                }
            }
            catch (Exception innerException)
            {
                LogManager.Logger.Error("广告组批量_粘贴_Click异常", innerException);
            }
        }

        /// <summary>
        /// 按粘贴设置对目标账户执行粘贴
        /// </summary>
        /// <param name="buttonType"></param>
        /// <param name="popup"></param>
        /// <returns></returns>
        private IResult ModulePaste_ClickSubmit(UserControlPopup.ButtonType buttonType, UserControlPopup popup)
        {
            // Runs one paste task per key of the dialog's result data, and all tasks share one
            // progress bar. Example: 4 copied rows and 3 target keys give a total of 12.
            ModuleBatchCopy modulePaste = popup as ModuleBatchCopy;
            Dictionary<long, Dictionary<long, List<long>>> ids = modulePaste.Result.Data;
            string title = "粘贴广告组";

            //总数
            CopyCutPasteModel data = CopyCutPasteHelper.GetModel();
            // The copied source keys are grouped by shard with Convert, the same format the other
            // writers use.
            Dictionary<long, List<long>> _SourceDic = Convert(data.Indexs);
            Progress _Progress = new Progress(title);
            // The total counts every copied row once for each target key.
            int count = data.Indexs.Count * ids.Keys.Count;
            _Progress.TotalValue = count;
            _Progress.SetValue(0);

            // Each task calls Paste with its target key, the clipboard's edit type, the grouped
            // sources and the shared progress, and reports success once Paste returns.
            IResult res = MultTaskHelper.DoRun(ids.Keys.ToList(), item => new Progress
            {
                StartRunFunction = (p, parent) =>
                {
                    BComponentShortChain.Paste(item, data.EditType, _SourceDic, _Progress);
                    return ProgressState.Success;
                },
            }, title);
            // On success the dialog's own result is returned; otherwise the task result with its
            // state goes back to the popup.
            if (res.State == EResultState.Successful)
            {
                return modulePaste.Result;
            }
            else
            {
                return res;
            }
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
                TrackingManager.ClickAsync(ETrackCode.点击按钮, 1006000L, "复制", EnumExtensions.GetAttachBinderData(mouseType));
                if (!SignedManager.SingnedAccountCount())
                {
                    return;
                }
                int count = GetCount();
                if (count == 0)
                {
                    JwMessageBox.Show("请选择要操作的数据");
                }
                else
                {
                    // Copies through CopyManager with the selection and Convert delegates and
                    // BComponentShortChain.mCopyColumn; the mode is CopyCutPasteType.复制.
                    CopyManager.CopyMateriay(GetSelectedKeys, Convert, count, BComponentShortChain.mCopyColumn, mouseType, CopyCutPasteType.复制, BComponentShortChain.Copy);
                }
            }
            catch (Exception ex)
            {
                LogManager.Logger.Error("广告组批量_复制", ex);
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
                TrackingManager.ClickAsync(ETrackCode.点击按钮, 1007000L, "剪切", EnumExtensions.GetAttachBinderData(mouseType));
                if (!SignedManager.SingnedAccountCount())
                {
                    return;
                }
                // Reads SelectedCount directly, which is the same value GetCount returns.
                int count = this.JwDataGrid_Content.SelectedCount;
                if (count == 0)
                {
                    JwMessageBox.Show("请选择要操作的数据");
                }
                else
                {
                    // Same call as copy, but with CopyCutPasteType.剪切.
                    CopyManager.CopyMateriay(GetSelectedKeys, Convert, count, BComponentShortChain.mCopyColumn, mouseType, CopyCutPasteType.剪切, BComponentShortChain.Copy);
                }
            }
            catch (Exception ex)
            {
                LogManager.Logger.Error("广告组批量_剪切", ex);
            }
        }
        #endregion

        #region 导出
        private void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Export needs a signed account and at least one selected row. It then asks for a
                // file path and collects the visible columns, and the writing itself runs in Run
                // on a task.
                if (!SignedManager.SingnedAccountCount())
                {
                    return;
                }
                int count = GetCount();
                if (count == 0)
                {
                    JwMessageBox.Show("请选择要操作的数据");
                    return;
                }
                // Stores the count for Run as the progress total; the rows Run writes are read
                // again from the grid later.
                _Count = count;

                // 点击导出按钮 统计
                TrackingManager.ClickAsync(ETrackCode.导出, 1012000L, "导出", "广告组");

                string FilePath = AppConfig.Method.GetExportPathEvent();
                // Cleared before the dialog, so a cancelled dialog leaves no earlier path in the
                // field.
                FileName = "";

                Microsoft.Win32.SaveFileDialog dlg = new Microsoft.Win32.SaveFileDialog();
                dlg.InitialDirectory = FilePath;
                // The suggested name is built by FileHelper from the export folder, the base name
                // and the .csv extension.
                dlg.FileName = FileHelper.FileAttachNum_FileName(FilePath, "广告组数据", ".csv");
                dlg.DefaultExt = ".csv";
                dlg.Filter = "csv文件(*.csv)|*.csv";
                dlg.RestoreDirectory = true;
                //导出操作
                if (dlg.ShowDialog() == false)
                {
                    return;
                }

                System.IO.FileInfo fileInfo = new System.IO.FileInfo(dlg.FileName);
                // The chosen folder becomes the default export folder for next time.
                AppConfig.Method.SetExportPathEvent(fileInfo.DirectoryName);
                this.FileName = dlg.FileName;

                //列头信息
                ColumnsList = new List<ExGridDataColumn>();
                // If the grid has no columns, the export stops before any file is created.
                List<ExGridDataColumn> list = this.JwDataGrid_Content.GetJwColumns();
                if (list == null || list.Count <= 0)
                {
                    return;
                }

                // Hidden columns are skipped, so the export follows what the user currently sees.
                foreach (ExGridDataColumn s in list)
                {
                    if (s.Visibility != Visibility.Visible)
                    {
                        continue;
                    }

                    // The EditorTag and LocalStatus columns are always left out of the file.
                    if (s.Column.Name.ToLower().Equals(Data.V3.HuiChuan.ComponentShortChainEditor.EditorTag.Name.ToLower()))
                    {
                        continue;
                    }

                    if (s.Column.Name.ToLower().Equals(Data.V3.HuiChuan.ComponentShortChainEditor.LocalStatus.Name.ToLower()))
                    {
                        continue;
                    }

                    ColumnsList.Add(s);
                }

                title = "广告组列表";
                // Run reads ColumnsList, FileName, title and _Count from fields, so these must be
                // set before this call.
                MultTaskHelper.StartRun(title, string.Empty, Run);
            }
            catch (Exception ex)
            {
                LogManager.Logger.Error("广告组导出错误：", ex);
            }
        }

        //列头
        private List<ExGridDataColumn> ColumnsList;

        //界面需要显示的Title
        private string title = string.Empty;

        /// <summary>
        /// Target path chosen in the export click and read by Run.
        /// </summary>
        private string FileName = string.Empty;

        /// <summary>
        /// 导出条数
        /// </summary>
        private int _Count;

        /// <summary>
        /// 导出任务
        /// </summary>
        /// <param name="progress"></param>
        private void Run(CustomProgress progress)
        {
            // total is the count captured at click time, while the rows come from the grid's
            // selection when Run executes, so the two can differ.
            var total = _Count;
            var success = 0;
            progress.ReportProgress(0, total);

            #region 步骤二：导出数据
            var _SuccessCount = 0;
            // FileMode.Create replaces any existing file at the path.
            using (FileStream fs = new FileStream(FileName, FileMode.Create))
            {
                using (System.IO.StreamWriter sw = new System.IO.StreamWriter(fs, Encoding.Default))
                {
                    using (CsvWriter csv = new CsvWriter(sw, CSVConfig.GetConfig("广告组导出")))
                    {
                        // The check sits inside the using blocks, so an empty column list still
                        // leaves a created, empty file.
                        if (ColumnsList == null || ColumnsList.Count == 0)
                        {
                            return;
                        }

                        // dataGrid.Columns
                        foreach (var item in this.ColumnsList)
                        {
                            // 列标题
                            csv.WriteField(AccountExportHelper.GetTitleIgnoreReport(ELocalMateriayType.链接, item));
                        }

                        csv.NextRecord(); //换行                        
                        // Fetches the data rows for the keys selected at this moment and writes
                        // one CSV record per row.
                        foreach (var item in this.JwDataGrid_Content.GetDataRow(this.JwDataGrid_Content.GetSelectedKeys().ToArray()))
                        {
                            // 进度条
                            _SuccessCount += 1;
                            success += 1;

                            foreach (var columnItem in this.ColumnsList)
                            {
                                // 列内容
                                var val = item[columnItem.Column];
                                // Null values become empty fields so every record keeps the
                                // header's column count.
                                if (val.Value == null)
                                {
                                    csv.WriteField(string.Empty);
                                    continue;
                                }

                                // Each non-null value is converted to text by
                                // AccountExportHelper.GetIdeaContent, based on its column.
                                var readVal = AccountExportHelper.GetIdeaContent(columnItem.Column.Column, val);
                                csv.WriteField(readVal);
                            }
                            // Progress is reported after each row, with total as the denominator.
                            progress.ReportProgress(_SuccessCount, total, success);

                            csv.NextRecord(); //换行
                        }
                    }
                }
            }

            #endregion

            // 进度条文本
            var consol = "查看文件路径";
            // Failures are shown as total minus the rows written, together with the file path and
            // title.
            progress.UpdateStatisticsText(success, total - success, this.FileName, this.title, consol);

            // 统计
            TrackingManager.ClickAsync(ETrackCode.导出, 1012001L, "导出确定", "广告组");
        }
        #endregion

        #region 上传广告组
        /// <summary>  
        /// 上传广告组  
        /// </summary>  
        /// <param name="sender"></param>  
        /// <param name="e"></param>  
        private void Button_Upload_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.点击按钮, 1001000L, "上传", EnumExtensions.GetAttachBinderData(mouseType));
                if (!SignedManager.SingnedAccountCount())
                {
                    return;
                }
                if (this.JwDataGrid_Content.SelectedCount == 0)
                {
                    JwMessageBox.Show("请选择要操作的数据");//提示消息
                    return;
                }

                // The upload window gets GetPlanIdDic, so it reads the ids when it needs them;
                // mouseType and false are passed unchanged.
                var uploadWindow = new Upload.UploadWindow(GetPlanIdDic, mouseType, false);
                ShellWindow.PopupShowDialog("批量上传", uploadWindow, Window.GetWindow(this));

            }
            catch (Exception ex)
            {
                LogManager.Logger.Error("广告组批量上传", ex);
            }
        }

        #endregion

        # region 表格统计

        private void TrackingTextSearch(object obj)
        {
            Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.点击按钮, 2001001, "广告组搜索", "广告组");
        }

        private void TrackingSortChanged(object obj)
        {
            var data = string.Empty;
            // The sort column name is sent only when the argument is a JwDataGridColumnSort;
            // otherwise the statistic carries an empty name.
            if (obj is Prilarix.Control.JwDataGridColumnSort sort)
            {
                data = sort.ColumnSortName;
            }
            Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.点击按钮, 2003001, "广告组排序|" + data + "|广告组", "广告组");
        }

        private void TrackingFilter(object obj)
        {
            // Filter statistics are sent only when the argument is an ExGridDataColumn; any other
            // argument sends nothing.
            if (obj is ExGridDataColumn column)
            {
                Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.点击按钮, 2002001, "广告组筛选|" + column.ColumnName + "|广告组", "广告组");
            }
        }
        #endregion
    }
}
