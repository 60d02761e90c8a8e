/*
 * Shows long-label-chain components in a paged data grid, lets the user filter them with saved
 * advanced-search templates, and edits the selected rows. CreateCommand builds one joined query
 * that feeds a SearchCache. The grid asks GetSearchIndex for one search index per selected
 * left-tree account, and LoadGridData turns those into rows. Selection changes reload the
 * right-hand AutoEdit panel, whose edits go back through EditManager using the column map mDic.
 * Toolbar handlers pass selection delegates (GetSelectedIndex, GetSelectedKeys, Convert) to copy,
 * delete, restore, upload, word and URL managers. InitGridColoumn must run before the grid shows
 * columns or the search dialogs get any columns.
 */
using Prilarix.LanmeNia;
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.ComponentModel;
using CsvHelper;
using System.IO;

using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.ExControl;
using Prilarix.ExControl.Models;
using Prilarix.HuiChuan.Common;
using Prilarix.Data.V3;

using QuaveNor.Ellanix;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.Data.V3.Ellanix;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls;

using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Helper;
using Microsoft.Win32;
using Prilarix.HuiChuan.Client.Controls.CommandManager;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Controls.SeniorEditor;
using Prilarix.HuiChuan.Client.Controls.Upload;
using Prilarix.HuiChuan.Client.Controls.Modules;
using Prilarix.HuiChuan.Client.ImportExport.Export;
using InvokeHelper = Prilarix.Control.InvokeHelper;
using MLeftTreeFilter = Prilarix.HuiChuan.Model.MLeftTreeFilter;


namespace Prilarix.HuiChuan.Client.Controls.Component
{
    /// <summary>
    /// ComponentLongLabelChainControl.xaml 的交互逻辑
    /// </summary>
    public partial class ComponentLongLabelChainControl : MainControlContent
    {
        /// <summary>
        /// 列配置
        /// </summary>
        private static readonly List<ColumnConfigEnum> mColumnConfigs = new List<ColumnConfigEnum>()
        {
            ColumnConfigEnum.ComponentLongLabelChain,
            ColumnConfigEnum.Show,
            ColumnConfigEnum.Click,
            ColumnConfigEnum.Consume,
            ColumnConfigEnum.ClickRate,
            ColumnConfigEnum.AverageCost,
            ColumnConfigEnum.ThousandShowCost,
            ColumnConfigEnum.Conversion
        };

        /// <summary>
        /// 高级搜索列
        /// </summary>
        private static List<MSearchColumnType> mAdvColumns = new List<MSearchColumnType>();

        /// <summary>
        /// 高级搜索方案的模块名
        /// </summary>
        private readonly string mModuleName;

        /// <summary>
        /// Maps AutoEdit column tags to editor SqlColumns. It stays null until
        /// InitAutoEditSqlColumn runs, which happens on the first single-value change or edit-value
        /// load. The batch-change handler returns early while it is still null.
        /// </summary>
        private Dictionary<string, SqlColumn> mDic;
        /// <summary>
        /// Built once in the constructor around the joined query. InitGridColoumn,
        /// UpdateComponentTitelUc and LoadGridData all share this one cache, and GetSearchIndex
        /// overwrites its Sort on every load.
        /// </summary>
        private SearchCache mCache;
        /// <summary>
        /// Holds the last grid condition passed to GetSearchIndex; its Where is copied into every
        /// SearchIndex built from it.
        /// </summary>
        private ExGridDataCondition mCondition;
        /// <summary>
        /// Set once to LongLabelChain. It is passed to every manager and dialog, supplies the
        /// tracking label through GetAttachBinderData, and gates paste by comparison with the
        /// clipboard model's DataType.
        /// </summary>
        private ELocalMateriayType mMateriayType;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ComponentLongLabelChainControl()
        {
            // Must be assigned before Initialize, because AdvSearchInit (called from there) reads
            // it on a worker thread to load this module's templates.
            mModuleName = "ComponentLongLabelChain";
            mMateriayType = ELocalMateriayType.LongLabelChain;

            // Starts empty, so until tree items are assigned GetSearchIndex returns an empty array
            // and nothing is searched.
            SelectTreeItems = new List<MLeftTreeFilter>();
            // Creates the named XAML controls, so it has to run before Initialize wires their
            // events.
            this.InitializeComponent();

            // The cache receives the joined query from CreateCommand together with the editor's
            // ComponentID column and the account's AccountId column.
            this.mCache = new SearchCache(CreateCommand(),
                ComponentLongLabelChainEditor.ComponentID,
                Data.V3.HuiChuan.Account.AccountId);

            // Runs last, after the cache exists, so every handler it attaches can rely on mCache
            // and mModuleName.
            Initialize();
        }
        /// <summary>
        /// 初始化数据
        /// </summary>
        private void Initialize()
        {
            // Each toolbar button gets exactly one handler. Most handlers record a tracking click,
            // check login and demand at least one selected row before opening a dialog or calling
            // a manager.
            this.Button_Add.Click += this.Button_Add_Click;

            this.Button_Export.Click += this.Button_Export_Click;
            this.ButtonBoxItem_Delete.Click += this.DeleBatch_Click;
            this.ButtonBoxItem_DeleteReAdd.Click += this.DeleReAdd_Click;

            this.Button_Restore.Click += this.Button_Restore_Click;

            this.Button_Copy.Click += this.Button_Copy_Click;
            this.Button_Paste.Click += this.Button_Paste_Click;
            this.Button_Cut.Click += this.Button_Cut_Click;
            this.ButtonBoxItem_WordEdit.Click += this.WordEdit_Click;
            this.ButtonBoxItem_UrlEdit.Click += this.UrlEdit_Click;


            // Batch add does not look at the grid selection at all.
            this.Button_AddBatch.Click += new RoutedEventHandler(this.Button_AddBatch_Click);

            this.JwButtonBoxItem_Upload.Click += this.UploadMateriaty;

            // GetSearchIndex and LoadData both end in GetSearchIndex, so every load rebuilds the
            // per-database indexes from the current tree items and refreshes mCondition.
            this.JwDataGrid_Content.GetSearchIndex = this.GetGridSearchIndex;
            this.JwDataGrid_Content.LoadData = new ExGridData.LoadDataDelegate(this.LoadGridData);
            JwDataGrid_Content.SearchWatermark = "搜索想法编号、作者";
            // The key is the fixed prefix plus 307 turned into text, which gives
            // "ComponentLongLabelChainControlGuid_307".
            JwDataGrid_Content.SearchUnique = "ComponentLongLabelChainControlGuid_" + 307.ToString();
            // On every selection change the right-hand editor reloads with the selected key
            // strings.
            this.JwDataGrid_Content.SelectedKeysChanged += new Action<List<string>>(this.JwDataGrid_Content_SelectedKeysChanged);

            // These three grid events only report tracking clicks; filtering, sorting and text
            // search themselves are handled by the grid.
            this.JwDataGrid_Content.TrackingFilterEvent += this.JwDataGrid_Content_TrackingFilterEvent;
            this.JwDataGrid_Content.TrackingSortChangedEvent += this.JwDataGrid_Content_TrackingSortChangedEvent;
            this.JwDataGrid_Content.TrackingTextSearchEvent += this.JwDataGrid_Content_TrackingTextSearchEvent;

            // Templates are shown and selected by TemplateName. ItemsSource is filled later,
            // asynchronously, by AdvSearchInit.
            this.JwComboBoxSearch_AdvSearch.SelectedValuePath = "TemplateName";
            this.JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";
            this.JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += new RoutedEventHandler(this.AdvSearch_ItemClick);
            this.JwComboBoxSearch_AdvSearch.ButtonAddClick += new RoutedEventHandler(this.AdvSearchAdd);
            this.JwComboBoxSearch_AdvSearch.ButtonDeleteClick += this.AdvSearchDelete;
            this.JwComboBoxSearch_AdvSearch.ButtonEditClick += this.AdvSearchEdit;
            // Loads the saved templates off the UI thread, so the combo box stays empty until that
            // work completes.
            this.AdvSearchInit();
            // The editor is configured for this material type before its events are subscribed and
            // before its first LoadData call.
            this.AutoEdit.SetControl(ELocalMateriayType.LongLabelChain);
            // ChangedEvent carries a single value, DicValueChanged carries per-row values,
            // SetEditValue asks for one record to display, and JwButtonClick opens the bind-level
            // dialog.
            this.AutoEdit.ChangedEvent += new Action<string, JwReturnData>(this.AutoEdit_ChangedEvent);
            this.AutoEdit.DicValueChanged += new Action<string, Dictionary<long, string>>(this.AutoEdit_DicValueChanged);
            this.AutoEdit.SetEditValue += new Action<string>(this.AutoEdit_SetEditValue);
            this.AutoEdit.JwButtonClick += new Action<string>(this.AutoEdit_BindTypeClick);

            // The first load passes null, meaning no rows are selected yet.
            this.AutoEdit.LoadData(null);
        }
        /// <summary>
        /// 获取数据
        /// </summary>
        /// <returns></returns>
        private Command CreateCommand()
        {
            // Selects the editor table's display columns, taken from
            // BComponentLongLabelChain.DisplayColumn in dictionary order.
            Command command = ComponentLongLabelChainEditor.Select(Prilarix.HuiChuan.Bll.BComponentLongLabelChain.DisplayColumn.Values.ToArray());
            // These inner joins keep an editor row only when its component is in ComponentList and
            // that component's account exists.
            command.InnerJoin(ComponentList, new ColumnPair(ComponentLongLabelChainEditor.ComponentID, ComponentList.ComponentId));
            command.InnerJoin(Data.V3.HuiChuan.Account, new ColumnPair(ComponentList.AccountId, Data.V3.HuiChuan.Account.AccountId));

            // A left join, so components that have no report statistics still appear, with empty
            // statistic columns.
            command.LeftJoin(
                ComponentReportStatis,
                new ColumnPair(ComponentList.ComponentId, ComponentReportStatis.ComponentId));

            return command;
        }

        /// <summary>
        /// RefreshData
        /// </summary>
        public override void RefreshData()
        {
            // Delegates to the grid. Paste, restore, template apply and column reset all call
            // this.
            this.JwDataGrid_Content.ToRefreshData();
        }

        #region 获得选择的数据Key

        /// <summary>
        /// GetLeftTreeNodes_DBIndex
        /// </summary>
        /// <param name="ex"></param>
        /// <returns></returns>
        private SearchIndex[] GetSearchIndex(ExGridDataCondition ex)
        {
            // Builds one SearchIndex per selected tree item, each pointing at that account's
            // database. On any exception it logs and hands the grid null instead of an array.
            try
            {
                // Stored first so the Where check below, and any later reader of mCondition, sees
                // this load's condition.
                this.mCondition = ex;

                List<SearchIndex> list = new List<SearchIndex>();

                //获取数据库
                foreach(var item in this.SelectTreeItems)
                {
                    SearchIndex search = new SearchIndex();
                    // DBKeyHelper maps the tree item's accId to the database index that holds that
                    // account.
                    search.Index = DBKeyHelper.GetDBIndex(item.accId);
                    // The grid's Where is attached only when one exists; otherwise the index
                    // searches its whole database.
                    if (mCondition != null && mCondition.Where != null)
                    {
                        search.Where = mCondition.Where;
                    }

                    // After adding the index, the report statistics table is registered for that
                    // same database index, so the left join resolves per database.
                    list.Add(search);

                    //统计报表的
                    DBKeyHelper.ReportStatis(ComponentReportStatis, search.Index);
                }

                //排序
                this.mCache.Sort = ex.Sort;


                // For an empty tree selection the result is an empty array, not null.
                return list.ToArray();
            }
            catch (Exception ex2)
            {
                Log.Error(ClientConst.GetData, ex2);
                return null;
            }
        }

        /// <summary>
        /// GetSelectIndex
        /// </summary>
        /// <returns></returns>
        private List<SelectedIndex<long>> GetSelectIndex()
        {
            // Turns the selection into one SelectedIndex per database. For example, rows 10 and 11
            // in database 3 plus row 20 in database 5 give two entries: (3, [10, 11]) and (5,
            // [20]). Each entry passes the literal 8 as its first argument. If an exception
            // occurs, it is logged and whatever was built so far is returned.
            List<SelectedIndex<long>> list = new List<SelectedIndex<long>>();
            try
            {
                //获取选择的
                List<SearchKey> selects = this.JwDataGrid_Content.GetSelectedKeys();

                foreach (var item in Convert(selects))
                {
                    // Key is the database ID and Value is that database's row-id list, both taken
                    // from Convert.
                    list.Add(new SelectedIndex<long>(8, item.Key, item.Value));
                }
            }
            catch (Exception ex)
            {
                Log.Error(ClientConst.GetData, ex);
            }

            return list;
        }
        /// <summary>
        /// 选择行改变的操作
        /// </summary>
        /// <param name="selectedItems"></param>
        private void JwDataGrid_Content_SelectedKeysChanged(List<string> selectedItems)
        {
            // Any editor failure is logged here, so it cannot escape the grid's selection event.
            try
            {
                //刷新右边编辑
                this.AutoEdit.LoadData(selectedItems);
            }
            catch(Exception ex)
            {
                Log.Error("JwDataGrid_Content_SelectedItemsChanged", ex);
            }

        }
        /// <summary>
        /// 获取数据的个数
        /// </summary>
        /// <returns></returns>
        private int GetSelectedCount()
        {
            return this.JwDataGrid_Content.SelectedCount;
        }

        /// <summary>
        /// 获得选中key
        /// </summary>
        /// <returns>广告id</returns>
        private ComponentLongLabelChainItem GetSelectedItem()
        {
            
            // Returns an item only when exactly one row is selected. Because the cast uses as, the
            // result is also null if that key is not a ComponentLongLabelChainItem.
            List<SearchKey> items = this.JwDataGrid_Content.GetSelectedKeys();
            if (items == null || items.Count != 1)
            {
                return null;
            }

            return items[0] as ComponentLongLabelChainItem;
        }
        private List<ComponentLongLabelChainItem> GetSelectedItems()
        {
            // Returns null, not an empty list, when nothing is selected. Keys of any other type
            // become null elements because of the as cast.
            List<SearchKey> items = this.JwDataGrid_Content.GetSelectedKeys();
            List<ComponentLongLabelChainItem> list = new List<ComponentLongLabelChainItem>();

            if (items == null || items.Count == 0)
            {
                return null;
            }

            foreach (var item in items)
            {
                list.Add(item as ComponentLongLabelChainItem);
            }

            return list;
        }


        /// <summary>
        /// 获得选中的数据
        /// </summary>
        /// <returns>[数据库id,数据库id]</returns>
        private List<SearchKey> GetSelectedKeys()
        {
            return this.JwDataGrid_Content.GetSelectedKeys();
        }
        /// <summary>
        /// GetSelectedIndex
        /// </summary>
        /// <returns></returns>
        private Dictionary<long, List<long>> GetSelectedIndex()
        {
            // Unlike GetSelectedKeys, this reads the grid through InvokeHelper.Invoke. This is the
            // method handed as a delegate to the delete, restore, upload, word, URL and bind-type
            // operations.
            List<SearchKey> keys = new List<SearchKey>();
            InvokeHelper.Invoke(delegate
            {
                keys = this.JwDataGrid_Content.GetSelectedKeys();
            });

            return Convert(keys);
        }

        /// <summary>
        /// 将模型行类型转换成数据库的id:行列表
        /// </summary>
        /// <param name="aKeys"></param>
        /// <returns></returns>
        private Dictionary<long, List<long>> Convert(List<SearchKey> aKeys)
        {
            // Groups keys by database ID, keeping first-seen order inside each list. For example,
            // (DB 2, id 7), (DB 2, id 9), (DB 4, id 7) become {2: [7, 9], 4: [7]}. Key[0] must
            // hold a boxed long: the unboxing cast throws for any other boxed type, even int.
            Dictionary<long, List<long>> dic = new Dictionary<long, List<long>>();
            for (int index = 0; index < aKeys.Count; index++)
            {
                // Creates the list the first time a database ID is seen, so later keys for the
                // same database append to it.
                if (!dic.ContainsKey(aKeys[index].DBIndex.ID))
                {
                    dic[aKeys[index].DBIndex.ID] = new List<long>();
                }

                //第一个是id
                dic[aKeys[index].DBIndex.ID].Add((long)aKeys[index].Key[0]);
            }

            return dic;
        }
        #endregion

        #region uc 显示 标题列表 

        /// <summary>
        /// 初始化表格列
        /// </summary>
        public void InitGridColoumn()
        {
            // Public entry that gives the grid its columns and default sort. Calling it also
            // rebuilds the static advanced-search column list used by the template dialogs.
            try
            {
                List<ExGridDataColumn> cols = GetTitleColumns(out int count);
                // The default sort is descending on the editor's tag column.
                ExGridDataSort sort = new ExGridDataSort(ComponentLongLabelChainEditor.EditorTag, ListSortDirection.Descending);
                // The cache, columns and fixed-column count from GetTitleColumns are handed to the
                // grid together with three fixed numeric settings.
                this.JwDataGrid_Content.InitDataGrid(this.mCache, cols, sort, count, 100, 50, 2000);
            }
            catch (Exception ex)
            {
                Log.Error("InitGridColoumn", ex);
            }
        }

        /// <summary>
        /// 获取显示列
        /// </summary>
        /// <param name="count">固定列个数</param>
        /// <returns></returns>
        private List<ExGridDataColumn> GetTitleColumns(out int count)
        {
            // Reads the user's column configuration for the eight listed column kinds. configCount
            // is not used afterwards; the fixed-column count is worked out below.
            List<ExColumnConfigModel> configs = ColumnConfigHelper.GetColumnConfig(mColumnConfigs, out int configCount);
            List<ExGridDataColumn> columns = new List<ExGridDataColumn>();
            // mAdvColumns is static, so every instance of this control shares the list rebuilt
            // here.
            mAdvColumns = new List<MSearchColumnType>();

            //状态列
            ExGridDataColumn statusColumn;
            MSearchColumnType statusSearch;
            // The status column is placed at index 0 and the tag column at index 1, ahead of all
            // configured columns. Which switch case builds each of them depends on the column's
            // lower-cased name.
            this.ExtensionNameExColumnType(ComponentLongLabelChainEditor.LocalStatus, out statusColumn, out statusSearch);
            if (statusColumn != null)
            {
                columns.Insert(0, statusColumn);
            }
            if (statusSearch != null)
            {
                mAdvColumns.Add(statusSearch);
            }

            //标签列
            ExGridDataColumn tagColumn;
            MSearchColumnType tagSearch;
            this.ExtensionNameExColumnType(ComponentLongLabelChainEditor.EditorTag, out tagColumn, out tagSearch);
            if (tagColumn != null)
            {
                columns.Insert(1, tagColumn);
            }
            if (tagSearch != null)
            {
                mAdvColumns.Add(tagSearch);
            }

            // Starts at 3 and adds one for every fixed configuration whose column is found. For
            // example, two fixed configs found give a count of 5. Configurations missing from
            // DisplayColumn are skipped entirely, including their fixed flag.
            count = 3;
            foreach (ExColumnConfigModel config in configs)
            {
                SqlColumn sqlColumn;
                // The lookup lower-cases the configured name, so DisplayColumn keys must be
                // lower-case to match.
                if (BComponentLongLabelChain.DisplayColumn.TryGetValue(config.ColumnName.ToLower(), out sqlColumn))
                {
                    ExGridDataColumn exColumn;
                    MSearchColumnType searchType;
                    this.ExtensionNameExColumnType(sqlColumn, out exColumn, out searchType);
                    if (exColumn != null)
                    {
                        // Only configured columns take the width from the configuration; the
                        // status and tag columns keep the width set in their constructors.
                        exColumn.Width = config.Width;
                        columns.Add(exColumn);
                    }
                    if (searchType != null)
                    {
                        mAdvColumns.Add(searchType);
                    }
                    // The count goes up even if building the grid column failed and exColumn is
                    // null.
                    if (config.IsFixed)
                    {
                        count = count + 1;
                    }
                }
            }

            return columns;
        }

        /// <summary>
        /// UpdateComponentTitelUc
        /// </summary>
        internal void UpdateComponentTitelUc()
        {
            try
            {
                // Rebuilds columns and the static search list in the same way as InitGridColoumn,
                // but resets an existing grid instead of initialising it.
                List<ExGridDataColumn> cols = GetTitleColumns(out int count);
                // Column reset alone does not reload rows, which is why RefreshData follows.
                this.JwDataGrid_Content.ResetColumn(this.mCache, cols, count);

                //刷新数据，排序
                RefreshData();
            }
            catch (Exception ex)
            {
                Log.Error("UpdateComponentTitelUc", ex);
            }
        }

        #endregion



        #region 搜索
        /// <summary>
        /// FreshChontrol的时候调用这个函数
        /// </summary>
        private void FreshSearch()
        {
            // Used after an add and after right-hand or batch edits to make the grid re-run its
            // search.
            this.JwDataGrid_Content.FreshChontrol();
        }

        /// <summary>
        /// 跟踪文本搜索
        /// </summary>
        /// <param name="obj"></param>
        private void JwDataGrid_Content_TrackingTextSearchEvent(object obj)
        {
            // Only records a tracking click with a fixed code and label; the search itself is done
            // by the grid.
            TrackingManager.ClickAsync(ETrackCode.MaterialClientMainGridDeleteReAdd,
                2001001L, "表格搜索", "点击");
        }

        private void JwDataGrid_Content_TrackingSortChangedEvent(object obj)
        {
            // If obj is not a JwDataGridColumnSort, the click is still tracked, with an empty
            // column name.
            string column = string.Empty;
            JwDataGridColumnSort sort = obj as JwDataGridColumnSort;
            if (sort != null)
            {
                //排序
                column = sort.ColumnSortName;
            }

            TrackingManager.ClickAsync(ETrackCode.MaterialClientMainGridDeleteReAdd,
                2003001L, "广告表格'" + column + "'列排序", "点击");

        }

        /// <summary>
        /// 过滤事件
        /// </summary>
        /// <param name="obj"></param>
        private void JwDataGrid_Content_TrackingFilterEvent(object obj)
        {
            // A filter click is tracked only when the event object is an ExGridDataColumn.
            ExGridDataColumn column = obj as ExGridDataColumn;
            if (column != null)
            {
                TrackingManager.ClickAsync(ETrackCode.MaterialClientMainGridDeleteReAdd,
                    2002001L, "广告表格'" + column.ColumnName + "'列过滤", "点击");
            }
        }

        #endregion


        #region 搜索方案 
        /// <summary>
        /// 高级搜索列 初始化
        /// </summary>
        private void InitAdvSearchColumns()
        {
            // Replaces the static search list with search types built from BIdea.DisplayColumn.
            // The grid columns produced along the way are discarded, and failures are logged under
            // the advanced-search init code.
            try
            {
                mAdvColumns = new List<MSearchColumnType>();
                foreach (var item in Prilarix.HuiChuan.Bll.BIdea.DisplayColumn)
                {
                    ExGridDataColumn exColumn2 = null;
                    this.ExtensionNameExColumnType(item.Value, out exColumn2, out MSearchColumnType searchType);

                    if(searchType != null)
                    {
                        mAdvColumns.Add(searchType);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(ClientConst.AdvSearchInit, ex);
            }
        }
        /// <summary>
        /// 初始化列
        /// </summary>
        /// <param name="column"></param>
        /// <param name="exColumn"></param>
        /// <param name="searchtype"></param>
        private void ExtensionNameExColumnType(SqlColumn column, out ExGridDataColumn exColumn, out MSearchColumnType searchtype)
        {
            // Chooses a grid column and an advanced-search type by the column's lower-cased name.
            // Both outputs are nulled first, so a case that does not set one leaves it null. Any
            // exception also yields nulls, which is why every caller null-checks both.
            try
            {
                exColumn = null;
                searchtype = null;

                switch (column.Name.ToLower())
                {
                    case "localstatus":
                        #region  本地状态
                        // The status cell template comes from the control's own resources under
                        // the key ASComponentControlStatusKey.
                        DataTemplate statusTemplate = null;
                        
                        // If that resource is not a DataGridTemplateColumn, the as cast yields
                        // null and reading CellTemplate throws. The catch below then returns both
                        // outputs as null.
                        Action action = () =>
                        {
                            //状态栏模板
                            statusTemplate = (this.Resources["ASComponentControlStatusKey"]
                                as DataGridTemplateColumn).CellTemplate;
                        };

                        // The lambda assigns the captured local statusTemplate, which the
                        // constructor call just below reads.
                        InvokeHelper.Invoke(action);

                        // The status column filters through an enum list from
                        // CommonFilterHelper.ErrorFilter, and its where-clause comes from
                        // ComponentControlStatus. It sets no advanced-search type.
                        exColumn = new ExGridDataColumn(column.Name,
                            column,
                            statusTemplate,
                            false, true, new ExGridDataFilter(JwDataGridFilterType.Enum,
                                CommonFilterHelper.ErrorFilter,
                                this.ComponentControlStatus),
                            null, 30);
                        #endregion
                        break;
                    case "taglist":
                        #region 标签
                        // The tag column reuses the ASIdeaPauseKey resource template. A bad
                        // resource behaves the same way as in the status case.
                        DataTemplate tagTemplate = null;
                        Action action3 = () =>
                        {
                            //标签栏模板
                            tagTemplate = (this.Resources["ASIdeaPauseKey"]
                                as DataGridTemplateColumn).CellTemplate;
                        };

                        InvokeHelper.Invoke(action3);

                        // The tag filter has no custom where builder and no advanced-search type.
                        exColumn = new ExGridDataColumn(column.Name,
                            column,
                            tagTemplate,
                            false, true, new ExGridDataFilter(JwDataGridFilterType.Enum,
                                CommonFilterHelper.TagFilter, null),
                            null, 30);
                        #endregion
                        break;
                    case "componentlevel":
                        #region 绑定层级
                        // The bind-level column gets the same BindLevel enum list for both the
                        // grid filter and the advanced search, so the two stay consistent.
                        exColumn = new ExGridDataColumn(column,
                            true, true, new ExGridDataFilterEnum(EnumFilterManager.BindLevel(), null), null);

                        //高级搜索
                        searchtype = new MSearchColumnType(column,
                            FilterEnum.Enum, EnumFilterManager.BindLevel());
                        #endregion
                        break;
                    case "depict":
                        #region 暂停状态
                        // depict columns use the pause enum in both places.
                        exColumn = new ExGridDataColumn(column,
                            false, true, new ExGridDataFilterEnum(EnumFilterManager.Pause, null), null);

                        //高级搜索
                        searchtype = new MSearchColumnType(column,
                            FilterEnum.Enum, EnumFilterManager.Pause);
                        #endregion
                        break;
                    case "componentstatus":
                        #region 组件状态
                        // Component status uses the ComponentStatus enum list in both places.
                        exColumn = new ExGridDataColumn(column,
                            false, true, new ExGridDataFilterEnum(EnumFilterManager.ComponentStatus(), null), null);

                        //高级搜索
                        searchtype = new MSearchColumnType(column,
                            FilterEnum.Enum, EnumFilterManager.ComponentStatus());
                        #endregion
                        break;
                    default:
                        #region 其他
                        // The suffix checks use the original-case Name, tried in the order
                        // average, ratio, sum, and only the first match applies. For example, a
                        // column whose Name ends in "sum" and whose Title is T is shown as T +
                        // "(总量)".
                        string name = column.Title;
                        if (column.Name.EndsWith("average"))
                        {
                            name = name + "(平均)";
                        }
                        else if (column.Name.EndsWith("ratio"))
                        {
                            name = name + "(百分比)";
                        }
                        else if (column.Name.EndsWith("sum"))
                        {
                            name = name + "(总量)";
                        }

                        // Any column not named above becomes a numeric column with a digit filter,
                        // and its search type carries the suffixed display name.
                        exColumn = new ExGridDataColumn(column,
                            name, false, true,
                            new ExGridDataFilterDigit(null), null);

                        //高级搜索
                        searchtype = new MSearchColumnType(column,
                            FilterEnum.Default, (List<MEnumFilterItem>)null, name);
                        #endregion
                        break;
                }
                
                
            }
            catch (Exception ex)
            {
                // Ensures both outputs are null on failure, even if one had been set before the
                // exception.
                exColumn = null;
                searchtype = null;

                Log.Error(ClientConst.AdvSearchInit, ex);
            }
        }


        #endregion

        #region 搜索方案 过滤
        /// <summary>
        /// 状态值转换
        /// </summary>
        /// <param name="column"></param>
        /// <param name="obj"></param>
        /// <returns></returns>
        private WhereBuilder ComponentControlStatus(SqlColumn column, MSearchFilter obj)
        {
            // Adapts the grid's enum-filter callback to FilterValue, passing only the filter's
            // FilterItem.
            MSearchFilterItem model = obj.FilterItem;
            return FilterValue(column, model);
        }


        /// <summary>
        /// 过滤
        /// </summary>
        private WhereBuilder FilterValue(SqlColumn column, MSearchFilterItem model)
        {
            // Builds the LocalStatus condition from the chosen enum items. Two values OR the
            // non-empty and empty conditions and set value to null, so neither branch below adds
            // anything. A single value parsed as 0 adds the non-empty condition, and 1 adds the
            // empty condition. With a null list or any other count, value stays 0 and the
            // non-empty condition is used. Any other integer returns an empty builder.
            WhereBuilder query = new WhereBuilder();

            WhereBuilder query2 = new WhereBuilder();
            WhereBuilder query3 = new WhereBuilder();

            try
            {
                int? value = 0;
                
                if (model.ValueList != null && model.ValueList.Count == 2)
                {
                    // "Non-empty" here means not the empty string, not the literal "(空)", and not
                    // null.
                    query2 = ComponentLongLabelChainEditor.LocalStatus != ""
                            & ComponentLongLabelChainEditor.LocalStatus != "(空)"
                            & ComponentLongLabelChainEditor.LocalStatus != (string)null;
                    // "Empty" is the OR of the same three tests, so a row counts as empty if any
                    // one of them holds.
                    query3 = ComponentLongLabelChainEditor.LocalStatus == ""
                            | ComponentLongLabelChainEditor.LocalStatus == "(空)"
                            | ComponentLongLabelChainEditor.LocalStatus == (string)null;

                    query = query2 | query3;
                    value = null;
                }


                if (model.ValueList != null
                    && model.ValueList.Count == 1)
                {
                    // A value that cannot be parsed falls back to 0, so it selects the non-empty
                    // branch.
                    value = MyConvert.ToInt(model.ValueList[0], 0);
                }

                //status
                if (value == 0)
                {
                    query.And(ComponentLongLabelChainEditor.LocalStatus != ""
                        & ComponentLongLabelChainEditor.LocalStatus != "(空)"
                        & ComponentLongLabelChainEditor.LocalStatus != (string)null);
                }

                //status
                if (value == 1)
                {
                    query.And(ComponentLongLabelChainEditor.LocalStatus == ""
                        | ComponentLongLabelChainEditor.LocalStatus == "(空)"
                        | ComponentLongLabelChainEditor.LocalStatus == (string)null);
                }

                // On an exception the partly built query is returned rather than null.
                return query;
            }
            catch (Exception ex)
            {
                Log.Error("FilterValue错误", ex);
                return query;
            }
        }

        /// <summary>
        /// 高级搜索条件
        /// </summary>
        /// <param name="conditions"></param>
        /// <returns></returns>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            // ANDs together the where-clause of every template condition. A null or empty list
            // returns an empty builder. The condition objects are changed in place: IsNull and
            // IsNotNull on string columns are rewritten, and the stored template item keeps that
            // rewrite.
            WhereBuilder query = new WhereBuilder();
            if (conditions == null || conditions.Count <= 0)
            {
                return query;
            }

            foreach (MAdvSearchColumnCondition condition in conditions)
            {
                //文本列的空、非空转换成等于、不等于空字符串
                if (condition.Column.Type == DataType.String
                    && (condition.Filter.FilterSign == EFilterSign.IsNull
                        || condition.Filter.FilterSign == EFilterSign.IsNotNull))
                {
                    // IsNull becomes Equal to "". Since the sign is then no longer IsNotNull, the
                    // second branch cannot also fire.
                    if (condition.Filter.FilterSign == EFilterSign.IsNull)
                    {
                        condition.Filter.FilterSign = EFilterSign.Equal;
                        condition.Filter.TextList = new List<string>() { "" };
                        condition.Filter.ValueList = new List<object>() { "" };
                    }

                    // IsNotNull becomes NotEqual to "", with matching one-item text and value
                    // lists.
                    if (condition.Filter.FilterSign == EFilterSign.IsNotNull)
                    {
                        condition.Filter.FilterSign = EFilterSign.NotEqual;
                        condition.Filter.TextList = new List<string>() { "" };
                        condition.Filter.ValueList = new List<object>() { "" };
                    }
                }

                // A condition that yields no clauses is dropped instead of adding an empty AND.
                WhereBuilder where = AdvSearchManager.FilterValue(condition.Column, condition.Filter);
                if (where.WhereCount > 0)
                {
                    query.And(where);
                }
            }

            return query;
        }

        #endregion



        #region Event 
        /// <summary>
        /// 高级搜索条目点击 ---先不支持多行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AdvSearch_ItemClick(object sender, RoutedEventArgs e)
        {
            // The template comes from the clicked border's Tag. If the sender is not a Border or
            // the tag is not a template, nothing happens.
            MAdvSearchTemplateItem item = null;
            Border border = sender as Border;
            if (border != null)
            {
                item = border.Tag as MAdvSearchTemplateItem;
            }

            if (item == null)
            {
                return;
            }

            WhereBuilder query = GetAdvSearchWhere(item.Conditions);

            // Only a template that produces at least one clause replaces the grid's advanced
            // filter. This path does not call RefreshData, unlike ShowAdvSearch.
            if (query.WhereCount > 0)
            {
                //过滤
                this.JwDataGrid_Content.SetFilterCustomWhere(ClientConst.AdvSearch,
                    item.TemplateName, query);
            }
        }

        /// <summary>
        /// 高级搜索编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AdvSearchEdit(object sender, RoutedEventArgs e)
        {
            // The edited template is read from the button's Tag. The dialog gets this module's
            // name, the shared search-column list and ShowAdvSearch as its completion callback.
            try
            {
                Button button = sender as Button;
                if (button == null)
                {
                    return;
                }

                MAdvSearchTemplateItem item = button.Tag as MAdvSearchTemplateItem;
                if (item == null)
                {
                    return;
                }

                //弹框
                ModuleAdvSearch advSearch = new ModuleAdvSearch();

                //初始化高级过滤
                advSearch.IniAdvSearch(this.mModuleName,
                    mAdvColumns,
                    this.ShowAdvSearch, item);

                // The dialog's result is ignored here; any follow-up happens through the
                // ShowAdvSearch callback.
                ShellWindow.PopupShowDialog("高级搜索", advSearch,
                    Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Log.Error(this.mModuleName + ClientConst.AdvSearch_Edit, ex);
            }
        }
        /// <summary>
        /// 高级搜索删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AdvSearchDelete(object sender, RoutedEventArgs e)
        {
            // After the user confirms, the templates are reloaded from storage and the first one
            // whose UUID matches the clicked item is removed. The list is saved even when no match
            // is found, and the combo box is reloaded afterwards.
            try
            {
                Button button = sender as Button;
                if (button == null)
                {
                    return;
                }

                MAdvSearchTemplateItem item = button.Tag as MAdvSearchTemplateItem;
                if (item == null)
                {
                    return;
                }

                //确定删除?
                if (JwMessageBox.Show("确定要删除【" + item.TemplateName + "】？", "", JwMessageBoxButton.YesNo)
                    == MessageBoxResult.Yes)
                {
                    //获取
                    MSearchTemplates ts = AdvSearchManager.GetSearchTemplates(mModuleName,
                        DataCache.UserId, DataBase);

                    //更改item
                    MAdvSearchTemplateItem tItem = null;
                    // The match is by UUID, not by reference, because the clicked item and the
                    // freshly loaded list are different objects.
                    foreach (var t in ts)
                    {
                        if (item.UUID == t.UUID)
                        {
                            tItem = t;
                            break;
                        }
                    }

                    if (tItem != null)
                    {
                        ts.Remove(tItem);
                    }


                    //保存
                    AdvSearchManager.SaveTemplates(mModuleName, DataCache.UserId, ts);


                    //刷新高级搜索
                    AdvSearchInit();
                }
            }
            catch (Exception ex)
            {
                Log.Error(this.mModuleName + ClientConst.AdvSearch_Delete, ex);
            }

        }
        /// <summary>
        /// +高级搜索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AdvSearchAdd(object sender, RoutedEventArgs e)
        {
            try
            {
                // Passing null as the item makes the dialog create a new template instead of
                // editing one.
                ModuleAdvSearch advSearch = new ModuleAdvSearch();
                //初始化高级过滤
                advSearch.IniAdvSearch(this.mModuleName,
                    mAdvColumns,
                    this.ShowAdvSearch, null);

                ShellWindow.PopupShowDialog("高级搜索", advSearch,
                    Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Log.Error(this.mModuleName + ClientConst.AdvSearch_Add, ex);
            }
        }

        /// <summary>
        /// 高级搜索调用显示方法
        /// </summary>
        /// <param name="item"></param>
        private void ShowAdvSearch(MAdvSearchTemplateItem item)
        {
            //显示高级搜索的方案
            AdvSearchInit();

            // The template list is reloaded even when no template comes back from the dialog.
            if (item == null)
            {
                return;
            }

            // Unlike the item-click path, the filter is applied and the data refreshed even when
            // the query has no clauses.
            WhereBuilder query = GetAdvSearchWhere(item.Conditions);


            //过滤
            this.JwDataGrid_Content.SetFilterCustomWhere(ClientConst.AdvSearch,
                item.TemplateName, query);

            //刷新数据
            RefreshData();
        }

        /// <summary>
        /// AdvSearchInit
        /// </summary>
        private void AdvSearchInit()
        {

            //显示高级搜索的方案
            ThreadPoolHelper.Work(delegate
            {
                // Loads the saved templates on a pool thread. The result is then assigned back
                // through BeginInvoke, because WPF controls can only be changed on their own
                // dispatcher thread.
                MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(mModuleName,
                    DataCache.UserId, DataBase);

                InvokeHelper.BeginInvoke(delegate
                {
                    this.JwComboBoxSearch_AdvSearch.ItemsSource = templates;
                }, this);
            }, "");
        }

        /// <summary>
        /// 按计划过滤
        /// </summary>
        /// <param name="item"></param>
        internal void SetPlanFilter(KeyValueItem item)
        {
            try
            {
                // The plan id comes from the item's Tag. Zero, negative or unparsable values set
                // no filter.
                long planId = MyConvert.ToLong(item.Tag, 0L);
                if (planId > 0L)
                {
                    string key = item.Key;
                    WhereBuilder where = new WhereBuilder();
                    where.And(PlanList.PlanId == (Value)planId);
                    // The filter is attached under the module name with "_Plan" appended, and the
                    // item's Key serves as its display text.
                    this.JwDataGrid_Content.SetFilterAttach(mModuleName + "_Plan", "点击", key, where);
                }
            }
            catch (Exception ex)
            {
                Log.Error("SetPlanFilter", ex);
            }
        }
        #endregion

        #region 更新状态动作
        /// <summary>
        /// 获取搜索的数据库
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        private SearchIndex[] GetGridSearchIndex(ExGridDataCondition condition)
        {
            // The grid's search-index delegate uses the same path as LoadGridData, so both keep
            // mCondition and the cache's Sort up to date.
            return GetSearchIndex(condition);
        }


        /// <summary>
        /// 刷新数据
        /// </summary>
        /// <returns></returns>
        private IJwDataGridItem[] LoadGridData(ExGridDataCondition ex)
        {
            //获取数据库
            return this.mCache.GetIndexs<ComponentLongLabelChainItem>(GetSearchIndex(ex));
        }

        #endregion



        #region 复制粘贴

        /// <summary>
        /// 复制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Copy_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The tracking click is sent before the login and selection checks, so it is
                // recorded even for clicks that then stop.
                TrackingManager.ClickAsync(ETrackCode.MaterialClientMainGridDeleteReAdd,
                    1006000L, "复制", mMateriayType.GetAttachBinderData());

                if (ClientHelper.CheckLogin() == false)
                    return;

                //选择的条数检查  
                int selectedCount = GetSelectedCount();
                if (selectedCount == 0)
                {
                    Message.Warning(HuiChuanConst.ForSelectedRows, "", false);
                    return;
                }

                // CopyManager receives the key and grouping delegates rather than a snapshot,
                // together with the count, copy columns and the BLL Copy routine.
                CopyManager.CopyMateriay(GetSelectedKeys, Convert, selectedCount,
                          BComponentLongLabelChain.mCopyColumn, mMateriayType, CopyCutPasteType.Copy, BComponentLongLabelChain.Copy);
            }
            catch (Exception ex)
            {
                Log.Error("Button_Copy_Click", ex);
            }
        }

        /// <summary>
        /// 粘贴批量编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Paste_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.MaterialClientMainGridDeleteReAdd,
                   1008000L, "粘贴", mMateriayType.GetAttachBinderData());


                if (ClientHelper.CheckLogin() == false)
                    return;



                // Pasting works only when the clipboard model holds this same material type; any
                // other content is ignored without a message.
                if (CopyCutPasteHelper.GetModel().DataType != mMateriayType)
                {
                    return;
                }


                ModuleBatchCopy module = new ModuleBatchCopy();
                // The dialog gets delivery mode 1, and its target type is set to Account.
                module.setmdeliveryMode(1);
                module.SetType(mMateriayType, ELocalMateriayType.Account);

                // The actual paste happens in PasteSubmit when the dialog is submitted.
                module.ClickSubmit += this.PasteSubmit;

                // The grid is refreshed and the completion click tracked only when the dialog
                // reports success.
                if (ShellWindow.PopupShowDialog("批量粘贴", module, Window.GetWindow(this)))
                {
                    RefreshData();
                    TrackingManager.ClickAsync(ETrackCode.MaterialClientMainGridDeleteReAdd,
                        1008001L, "粘贴完成", mMateriayType.GetAttachBinderData());
                }
            }
            catch (Exception ex)
            {
                Log.Error(ClientConst.BtnCopyUrlClick, ex);
            }
        }

        /// <summary>
        /// 粘贴提交
        /// </summary>
        /// <param name="buttonType"></param>
        /// <param name="popup"></param>
        /// <returns></returns>
        private IResult PasteSubmit(UserControlPopup.ButtonType buttonType, UserControlPopup popup)
        {
            // Pastes every clipboard source row onto each chosen target. Progress is counted as
            // sources × targets; for example, 3 source rows and 2 targets give a total of 6. One
            // child progress per target key runs BComponentLongLabelChain.Paste.
            ModuleBatchCopy copy = (ModuleBatchCopy)popup;

            Dictionary<long,Dictionary<long,List<long>>> copyList = copy.Result.Data;

            var _Target = CopyCutPasteHelper.GetModel();

            // Clipboard rows are grouped by database through Convert, so Paste receives a
            // database-to-row-id map.
            Dictionary<long, List<long>> _SourceDic = Convert(_Target.Indexs);
            string title = "批量粘贴";

            Progress _Progress = new Progress(title);
            
            int count = _Target.Indexs.Count * copyList.Keys.Count;
            //设置进度条数量
            _Progress.TotalValue = count;
            //设置当前值
            _Progress.SetValue(0);

            IResult retValue = ClientHelper.ExcuteDelegate(copyList.Keys.ToList(),
                (item) =>
                {
                    Progress _childProgress = new Progress()
                    {
                        StartRunFunction = (p,parent) =>
                        {
                            // Each child passes the shared parent progress to Paste rather than
                            // its own p, so all targets advance one bar.
                            BComponentLongLabelChain.Paste(item,
                                _Target.EditType,
                                _SourceDic,
                                _Progress);

                            //返回
                            return ProgressState.Success;
                        }
                    };

                    return _childProgress;
                },
                title, "");

            // If the batch run fails, its result goes back to the dialog instead of the dialog's
            // own result.
            if (retValue.State != RunState.Success)
            {
                return retValue;
            }

            return copy.Result;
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
                TrackingManager.ClickAsync(ETrackCode.MaterialClientMainGridDeleteReAdd,
                    1007000L, "剪切", mMateriayType.GetAttachBinderData());

                if (ClientHelper.CheckLogin() == false)
                    return;

                //选择的条数检查  
                int selectedCount = GetSelectedCount();
                if (selectedCount == 0)
                {
                    Message.Warning(HuiChuanConst.ForSelectedRows, "", false);
                    return;
                }

                // The same as copy, except the operation type is Cut.
                CopyManager.CopyMateriay(GetSelectedKeys, Convert, selectedCount,
                          BComponentLongLabelChain.mCopyColumn, mMateriayType, CopyCutPasteType.Cut, BComponentLongLabelChain.Copy);
            }
            catch (Exception ex)
            {
                Log.Error("Button_Cut_Click", ex);
            }
        }

        #endregion


        #region 恢复

        /// <summary>
        /// 恢复
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Restore_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.MaterialClientMainGridDeleteReAdd,
                    1009000L, "恢复", mMateriayType.GetAttachBinderData());

                if (ClientHelper.CheckLogin() == false)
                    return;

                //选择的条数检查  
                int selectedCount = GetSelectedCount();
                if (selectedCount == 0)
                {
                    Message.Warning(HuiChuanConst.ForSelectedRows, "", false);
                    return;
                }
                // The restore routine gets GetSelectedIndex as a delegate plus RefreshData, so it
                // reads the selection and reloads the grid itself.
                RestoreManager.Restore(GetSelectedIndex, selectedCount, mMateriayType,
                    BComponentLongLabelChain.Restore,
                    RefreshData);
            }
            catch (Exception ex)
            {
                Log.Error(ClientConst.Button_map_Restore_Click, ex);
            }
        }
        #endregion


        #region 删除
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeleBatch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.MaterialClientMainGridDeleteReAdd,
                    1005000L, "删除", mMateriayType.GetAttachBinderData());

                if (ClientHelper.CheckLogin() == false)
                    return;

                //选择的条数检查  
                int selectedCount = GetSelectedCount();
                if (selectedCount == 0)
                {
                    Message.Warning(HuiChuanConst.ForSelectedRows, "", false);
                    return;
                }



                // Unlike restore, no refresh callback is passed here.
                DeleteManager.Delete(GetSelectedIndex,
                    selectedCount, mMateriayType,
                    BComponentLongLabelChain.Delete);
            }
            catch (Exception ex)
            {
                Log.Error(ClientConst.DataGrid_DeleteClick, ex);
            }
        }

        /// <summary>
        /// 删除重新添加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeleReAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.MaterialClientMainGridDeleteReAdd, 1005001L,
                    "点击", this.mMateriayType.GetAttachBinderData());

                if (ClientHelper.CheckLogin() == false)
                    return;
                //选择的条数检查  
                int selectedCount = GetSelectedCount();
                if (selectedCount == 0)
                {
                    Message.Warning(HuiChuanConst.ForSelectedRows, "", false);
                    return;
                }

                // Delete-and-re-add goes through the same manager with the BLL DeleteReAdd
                // routine.
                DeleteManager.DeleReAdd(GetSelectedIndex, selectedCount, mMateriayType,
                    BComponentLongLabelChain.DeleteReAdd);
            }
            catch (Exception ex)
            {
                Log.Error(ClientConst.mDataGrid_DeleReAdd, ex);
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
            try
            {
                TrackingManager.ClickAsync(ETrackCode.MaterialClientMainGridDeleteReAdd,
                    1003000L, "添加", mMateriayType.GetAttachBinderData());

                if (ClientHelper.CheckLogin() == false)
                    return;

                // The add dialog calls AddLoad to save. Only a successful dialog result triggers
                // FreshSearch.
                ComponentAutoAdd module = new ComponentAutoAdd(mMateriayType, AddLoad);
                if (ShellWindow.PopupShowDialog(mMateriayType.GetAttachBinderData() + "添加",
                    module, Window.GetWindow(this)))
                {
                    FreshSearch();
                }
            }
            catch (Exception ex)
            {
                Log.Error(ClientConst.BtnCopy_Click, ex);
            }
        }

        /// <summary>
        /// 添加保存
        /// </summary>
        /// <param name="componentId"></param>
        /// <param name="bindBatchId"></param>
        /// <param name="nameValue"></param>
        /// <param name="bindLevel"></param>
        /// <returns></returns>
        private bool AddLoad(long componentId,
            Dictionary<long, List<long>> bindBatchId,
            Dictionary<string, object> nameValue, int bindLevel)
        {
            // Turns the dialog's name-value pairs into editor column values, adds the bind level
            // and bindings, and saves through AddNew. Names are matched to editor columns exactly
            // and case-sensitively; unknown names are logged and skipped.
            Dictionary<SqlColumn, object> dic = new Dictionary<SqlColumn, object>();

            List<Column> cs = ComponentLongLabelChainEditor.GetColumns().ToList();

            foreach (string item in nameValue.Keys)
            {
                var col = cs.Find(a => { return a.Name.Equals(item); });
                if (col is null)
                {
                    Log.Error("添加" + item + "列不存在");
                    continue;
                }

                // The indexer is used here, so a repeated name overwrites the earlier value
                // instead of throwing.
                dic[(SqlColumn)col] = nameValue[item];
            }



            
            // Level 0 stores the component id itself as the binding. Level 1 stores the serialized
            // list of bindBatchId keys, and level 2 stores every value list flattened into one.
            // Any other level adds neither field. Because Add is used, nameValue must not already
            // contain the level or bindings column, or an ArgumentException is thrown.
            switch (bindLevel)
            {
                case 0:
                    dic.Add(ComponentLongLabelChainEditor.ComponentLevel, (int)EComponentBindLevel.Account);
                    dic.Add(ComponentLongLabelChainEditor.ComponentBindings, componentId);
                    break;
                case 1:
                    dic.Add(ComponentLongLabelChainEditor.ComponentLevel, (int)EComponentBindLevel.Depict);
                    dic.Add(ComponentLongLabelChainEditor.ComponentBindings, MyJson.SerializeObject(bindBatchId.Keys.ToList()));
                    break;
                case 2:
                    dic.Add(ComponentLongLabelChainEditor.ComponentLevel, (int)EComponentBindLevel.Idea);

                    List<long> ls = new List<long>();
                    // For example, {10: [1, 2], 11: null, 12: [3]} produces the serialized list 1,
                    // 2, 3; null lists are skipped.
                    foreach(var cl in bindBatchId.Values)
                    {
                        if (cl == null)
                        {
                            continue;
                        }

                        ls.AddRange(cl);
                    }

                    dic.Add(ComponentLongLabelChainEditor.ComponentBindings,
                        MyJson.SerializeObject(ls));
                    break;
            }
            

            return BComponentLongLabelChain.AddNew(componentId, dic);
        }


        #endregion


        #region 批量编辑
        /// <summary>
        /// 批量编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UploadMateriaty(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.MaterialClientMainGridDeleteReAdd,
                    1001000L, "批量编辑", mMateriayType.GetAttachBinderData());

                if (ClientHelper.CheckLogin() == false)
                    return;

                //选择的条数检查  
                int selectedCount = GetSelectedCount();
                if (selectedCount == 0)
                {
                    Message.Warning(HuiChuanConst.ForSelectedRows, "", false);
                    return;
                }


                // The upload window receives the selection delegate and this material type, with
                // false as its flag.
                UploadWindow dialog = new UploadWindow(GetSelectedIndex, mMateriayType, false);
                ShellWindow.PopupShowDialog("批量编辑", dialog, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Log.Error(ClientConst.Button_map_Upload_Click, ex);
            }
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
                TrackingManager.ClickAsync(ETrackCode.MaterialClientMainGridDeleteReAdd,
                    1004000L, "批量添加", mMateriayType.GetAttachBinderData());

                if (ClientHelper.CheckLogin() == false)
                    return;

                ModuleBatchAddAction dialog = new ModuleBatchAddAction();

                // The batch tree and plan batch-add types choose the long-label-chain variants of
                // the dialog.
                dialog.SetType(mMateriayType, 
                    EExBatchTreeType.BatchLongLabelChain, 
                    EPlanBatchAddType.ComponentLongLabelChain,true);
                
                ShellWindow.PopupShowDialog("批量添加",dialog, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Log.Error(ClientConst.Button_map_UploadBatch_Click, ex);
            }
        }

        /// <summary>
        /// 修改文字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WordEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.MaterialClientMainGridDeleteReAdd,
                    1010000L, "高级编辑", "修改文字_" + mMateriayType.GetAttachBinderData());

                if (ClientHelper.CheckLogin() == false)
                    return;

                int selectedCount = GetSelectedCount();
                if (selectedCount == 0)
                {
                    Message.Warning(HuiChuanConst.ForSelectedRows, "", false);
                    return;
                }

                // Maps each word-edit mode to its BLL routine, so the dialog calls whichever one
                // the user picks with the progress, database id, row ids and its parameter.
                Dictionary<EWordEditType, Action<Progress, long, List<long>, object>> methods =
                    new Dictionary<EWordEditType, Action<Progress, long, List<long>, object>>()
                    {
                        { EWordEditType.Common, BComponentLongLabelChain.WordEditCommon },
                        { EWordEditType.Replace, BComponentLongLabelChain.WordEditReplace },
                        { EWordEditType.Insert, BComponentLongLabelChain.WordEditInsert },
                        { EWordEditType.Delete, BComponentLongLabelChain.WordEditDelete }
                    };

                // The refresh callback reloads both the grid and the right-hand editor after the
                // edit.
                ModuleWordEdit dia = new ModuleWordEdit(mMateriayType, selectedCount,
                    GetSelectedIndex, methods,
                    this.RefreshDataEditViewSelectedData, null);

                ShellWindow.PopupShowDialog("批量修改文字", dia, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Log.Error("WordEdit_Click", ex);
            }
        }

        /// <summary>
        /// 刷新右侧的更新列
        /// </summary>
        private void RefreshDataEditViewSelectedData()
        {
            // Re-runs the grid search first, then reloads the editor with the grid's current
            // selected key list.
            FreshSearch();

            this.AutoEdit.LoadData(this.JwDataGrid_Content.GetSelectedKeysList());
        }

        #endregion




        #region 右侧编辑
        /// <summary>
        /// 批量值改变
        /// </summary>
        /// <param name="tag"></param>
        /// <param name="dic"></param>
        private void AutoEdit_DicValueChanged(string tag, Dictionary<long, string> dic)
        {
            // Applies per-row values from the editor in one batch. Changes are ignored until mDic
            // exists, and also when the tag or dictionary is empty.
            try
            {
                if (mDic == null || dic == null || dic.Count == 0 || string.IsNullOrEmpty(tag))
                {
                    return;
                }

                // ControlHelper turns the editor's tag into the column name used as the mDic key.
                string ckName = ControlHelper.GetName(tag);
                SqlColumn sql = null;
                if (mDic.TryGetValue(ckName, out sql) == false)
                {
                    Log.Error("CK" + ckName + "列不存在");
                    return;
                }

                // The batch edit receives selection delegates, not values, so it reads the count
                // and grouped indexes when it runs.
                EditManager.EditBatchMethod(sql.Column, dic, this.GetSelectedCount,
                    this.GetSelectIndex,
                    this.RefreshDataEditViewSelectedData,
                    BComponentLongLabelChain.UpdataEditor, null);
            }
            catch (Exception ex)
            {
                Log.Error("DicValueChanged-批量更改", ex);
            }

        }

        /// <summary>
        /// 单值改变
        /// </summary>
        /// <param name="tag"></param>
        /// <param name="reValue"></param>
        private void AutoEdit_ChangedEvent(string tag, JwReturnData reValue)
        {
            try
            {
                // Builds the column map on first use, so later lookups and batch changes can find
                // their columns.
                if (mDic == null)
                {
                    this.InitAutoEditSqlColumn();
                }


                //处理位空，单个不执行
                if (reValue.IsChanged == false)
                {
                    return;
                }


                // An empty value is applied only when a single row is selected; with several rows
                // selected, clearing is skipped.
                if (string.IsNullOrEmpty(reValue.Value) == true
                    && GetSelectedCount() > 1)
                {
                    return;
                }

                string ckName = ControlHelper.GetName(tag);
                SqlColumn sql = null;
                if (mDic.TryGetValue(ckName, out sql) == false)
                {
                    Log.Error("CK" + ckName + "列不存在");
                    return;
                }

                // A single value is written to every selected row through the same BLL updater the
                // batch path uses.
                EditManager.EditorMethod(sql.Column, reValue.Value,
                    GetSelectedCount, GetSelectIndex,
                    RefreshDataEditViewSelectedData,
                    BComponentLongLabelChain.UpdataEditor,null);
            }
            catch (Exception ex)
            {
                Log.Error("ChangedEvent-批量更改", ex);
            }
        }

        /// <summary>
        /// 初始化右侧编辑的列
        /// </summary>
        /// <returns></returns>
        private void InitAutoEditSqlColumn()
        {
            try
            {
                // Keeps only editor tags that exactly match an editor column name; unmatched tags
                // are dropped without logging. If an exception occurs, mDic keeps whatever was
                // added before it.
                List<string> tags = this.AutoEdit.GetColumns();

                mDic = new Dictionary<string, Prilarix.Data.V3.SqlColumn>();

                List<Column> cs = ComponentLongLabelChainEditor.GetColumns().ToList();

                //添加列
                foreach (var item in tags)
                {
                    //列名
                    var col = cs.Find(a => { return a.Name.Equals(item); });
                    if (col is null)
                    {
                        continue;
                    }

                    mDic[item] = (SqlColumn)col;
                }
            }
            catch (Exception ex)
            {
                Log.Error("Ini_AutoEdit_Sqlcolumn", ex);
            }
        }

        /// <summary>
        /// 设置右侧编辑的值
        /// </summary>
        /// <param name="obj"></param>
        private void AutoEdit_SetEditValue(string obj)
        {
            try
            {
                // Loads one component's values into the editor. obj must be
                // "accountId_componentId"; for example, "12_345" queries component 345 in account
                // 12's database. Parts that cannot be parsed become 0, and any text without
                // exactly one underscore returns without changes.
                if (mDic == null)
                {
                    this.InitAutoEditSqlColumn();
                }

                // LocalStatus and ComponentBindings are added to the map's columns because they
                // are read below for error text and binding counts.
                List<SqlColumn> tags = new List<SqlColumn>(mDic.Values.ToList());

                //列表变化
                tags.Add(ComponentLongLabelChainEditor.LocalStatus);
                tags.Add(ComponentLongLabelChainEditor.ComponentBindings);
                Command command = (ComponentLongLabelChainEditor.Select(tags.ToArray()));

                //两个id
                string[] ids = obj.Split('_');
                if (ids == null || ids.Length != 2)
                {
                    return;
                }
                long admUserId = MyConvert.ToLong(ids[0],0);
                long id = MyConvert.ToLong(ids[1],0);
                //获得数据库
                command.WhereBuilder = (ComponentLongLabelChainEditor.ComponentID == id);
                    
                DataReader reader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(admUserId));
                // The editor is cleared unless the query returns exactly one row.
                if (reader.Read().Count() != 1)
                {
                    this.AutoEdit.SetClear();
                    return;
                }

                DataReaderItem item = reader.Read().First();
                List<string> ls = new List<string>();

                // Display values are added in mDic enumeration order, one per mapped column.
                foreach (var item2 in mDic.Values)
                {
                    if (item2.Column.Name.Equals(ComponentLongLabelChainEditor.Status.Name))
                    {
                        object val = item[item2.Column];

                        // A null status shows "(null)"; otherwise the integer is converted to
                        // EComponentStatus and shown as that enum's text.
                        ls.Add(val == null ? "(null)" : 
                            ((EComponentStatus)MyConvert.ToInt(val,0)).GetAttachBinderData());
                    }
                    else if (item2.Column.Name.Equals(ComponentLongLabelChainEditor.ComponentLevel.Name))
                    {
                        // The unboxing cast requires the level to be stored as a boxed int.
                        int level = (int)item[item2.Column];

                        if (level == (int)EComponentBindLevel.Account)
                        {
                            ls.Add(EComponentBindLevel.Account.GetAttachBinderData());
                        }
                        else if (level == (int)EComponentBindLevel.None)
                        {
                            ls.Add("未绑定");
                        }
                        else
                        {
                            // Other levels count the serialized binding ids, with an empty list as
                            // the fallback. For example, 3 ids give "3个" followed by the level's
                            // text, and no ids give "——".
                            List<long> bindings = MyJson.Deserialize<List<long>>((string)item[ComponentLongLabelChainEditor.ComponentBindings], new List<long>());
                            if (bindings.Count == 0)
                            {
                                ls.Add("——");
                            }
                            else
                            {
                                ls.Add(string.Format("{0}个{1}",bindings.Count, 
                                        ((EComponentBindLevel)level).GetAttachBinderData()));
                            }
                        }

                    }
                    else
                    {
                        // Every other mapped column must hold a string or null. Any other type
                        // throws, and the catch abandons the whole load.
                        ls.Add((string)item[item2.Column]);
                    }
                }


                this.AutoEdit.SetLoadData(ls);
                // The record's LocalStatus text is handed to the editor's error display at index
                // 0.
                this.AutoEdit.SetError(0,(string)item[ComponentLongLabelChainEditor.LocalStatus]);
            }
            catch (Exception ex)
            {
                Log.Error("UpdataAutoEdit", ex);
            }
        }
        #endregion



       
        #region ui 导出编辑模式

        /// <summary>
        /// 导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Login and selection are checked before the tracking click, so only real export
                // attempts are recorded.
                if (!ClientHelper.CheckLogin())
                    return;

                //获得数量
                int exportCount = GetSelectedCount();
                if (exportCount == 0)
                {
                    Message.Warning(HuiChuanConst.ForSelectedRows, "", false);
                    return;
                }

                TrackingManager.ClickAsync(ETrackCode.XiaoluMpsButtonExport, 1012000L, "导出", "点击");



                string directory = AppConfig.Method.GetExportPathEvent();

                string fileName = string.Empty;

                //参数1目录--参数2文件名初始化--
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.InitialDirectory = directory;
                // Suggests a numbered file name in the remembered directory, using the
                // material-edit base name and the csv extension.
                sfd.FileName = FileHelper.FileAttachNum_FileName(directory, UploadConst.MaterialEdit, MaterialConst.csv);
                sfd.DefaultExt = MaterialConst.csv; //设置默认格式（可以不设）
                sfd.Filter = MaterialConst.csv_FilterString; //设置文件类型

                sfd.RestoreDirectory = true; //保存对话框是否记忆上次打开的目录 

                //点击确定回调
                if (sfd.ShowDialog() == false)
                {
                    return;
                }

                System.IO.FileInfo fi = new System.IO.FileInfo(sfd.FileName);
                // Stores the chosen folder so the next export starts there.
                AppConfig.Method.SetExportPathEvent(fi.DirectoryName);



                fileName = sfd.FileName;

                List<ExGridDataColumn> exportColumns = new List<ExGridDataColumn>();
                List<ExGridDataColumn> columns = this.JwDataGrid_Content.GetJwColumns();
                if (columns == null || columns.Count <= 0)
                {
                    return;
                }

                foreach (ExGridDataColumn item in columns)
                {
                    // Exports only the visible columns, leaving out the tag and local-status
                    // columns by case-insensitive name.
                    if (item.Visibility == Visibility.Visible
                        && !item.Column.Name.ToLower().Equals(ComponentLongLabelChainEditor.EditorTag.Name.ToLower())
                        && !item.Column.Name.ToLower().Equals(ComponentLongLabelChainEditor.LocalStatus.Name.ToLower()))
                    {
                        exportColumns.Add(item);
                    }
                }

                string title = ClientConst.ExportHuiChuanComponnet;
                // Runs the export under a progress window; the count, path, columns and title are
                // captured by the lambda.
                ClientHelper.RunProgress(title, "正在导出",
                    (progress) => ExportToCsv(progress, exportCount, fileName, exportColumns, title),
                    null, 0);
            }
            catch (Exception ex2)
            {
                Log.Error("Button_Export_Click", ex2);
            }
        }


        #region 导出

        /// <summary>
        /// 导出到csv
        /// </summary>
        /// <param name="taskFinish"></param>
        /// <param name="count"></param>
        /// <param name="fileName"></param>
        /// <param name="exportColumns"></param>
        /// <param name="title"></param>
        private void ExportToCsv(CustomProgress taskFinish, int count, string fileName,
            List<ExGridDataColumn> exportColumns, string title)
        {
            // Writes a header of report-free column titles and then one CSV record per selected
            // row. The file is created or truncated before the column check, so with no columns it
            // is left empty and Finish is never reported. Encoding.Default is the system ANSI code
            // page on .NET Framework.
            int countSuccess = 0;

            //进度条
            taskFinish.ReportProgress(0, count);
            int index = 0;

            using (FileStream fs = new FileStream(fileName, FileMode.Create))
            {
                using (StreamWriter sw = new StreamWriter(fs, Encoding.Default))
                {
                    using (CsvHelper.CsvWriter csv = new CsvWriter(sw, CSVConfig.GetConfig(ClientConst.btn_ExportCsv)))
                    {
                        if (exportColumns == null || exportColumns.Count == 0)
                        {
                            return;
                        }

                        foreach (ExGridDataColumn JwColumn in exportColumns)
                        {
                            string text = AccountExportHelper.GetTitleIgnoreReport(ELocalMateriayType.LongLabelChain, JwColumn);
                            csv.WriteField(text);
                        }

                        csv.NextRecord();

                        foreach (DataReaderItem json in this.JwDataGrid_Content.GetDataRow(
                            this.JwDataGrid_Content.GetSelectedKeys().ToArray()))
                        {
                            index++;//导出的条数
                            countSuccess++;

                            foreach (ExGridDataColumn item in exportColumns)
                            {
                                // A null cell becomes an empty field; other values go through
                                // GetIdeaContent, which renders enum values as Chinese text.
                                object val = json[item.Column];
                                if (val == null)
                                {
                                    csv.WriteField(string.Empty);
                                }
                                else
                                {
                                    //将枚举转换成中文
                                    string wr = AccountExportHelper.GetIdeaContent(item.Column.Column,
                                        val);

                                    csv.WriteField(wr);
                                }
                            }


                            //进度条
                            taskFinish.ReportProgress(index, count, countSuccess);
                            csv.NextRecord();
                        }
                    }
                }
            }

            // The failure count is the selection size minus the rows actually written; for
            // example, 10 selected and 8 returned by the grid reports 2 failures.
            taskFinish.Finish(countSuccess, count - countSuccess,
                fileName,
                title,
                "导出完成");

            TrackingManager.ClickAsync(ETrackCode.XiaoluMpsButtonExport,
                1012001L, "完成WindowModuleMaterialCsv", "点击");
        }


        #endregion

        #endregion


        #region 修改链接、绑定层级
        /// <summary>
        /// 修改链接
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UrlEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.MaterialClientMainGridDeleteReAdd,
                    1010000L, "高级编辑", "修改链接_" + mMateriayType.GetAttachBinderData());

                // Needs at least one selected row. The dialog gets the selection delegate and the
                // BLL UrlEdit routine, plus the refresh callback.
                int selectedCount = GetSelectedCount();
                if (selectedCount == 0)
                {
                    Message.Warning(HuiChuanConst.ForSelectedRows, "", false);
                    return;
                }

                //获取选中的索引
                ModuleURLEdit dia = new ModuleURLEdit(
                    mMateriayType,
                    selectedCount, GetSelectedIndex,
                    BComponentLongLabelChain.UrlEdit, 
                    this.RefreshDataEditViewSelectedData, null);

                ShellWindow.PopupShowDialog(mMateriayType.GetAttachBinderData() + "修改链接", 
                    dia,
                    Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Log.Error(ClientConst.mWindowModuleUrlEdit, ex);
            }
        }



        /// <summary>
        /// 修改绑定层级
        /// </summary>
        /// <param name="command"></param>
        private void AutoEdit_BindTypeClick(string command)
        {
            try
            {
                // The command argument is not used. The bind-level dialog receives the current
                // count as a value, while the indexes are passed as a delegate that it reads
                // later.
                EditManager.ShowEditBindType(this.GetSelectedCount(),
                    mMateriayType,
                    this.RefreshDataEditViewSelectedData,
                    Window.GetWindow(this),
                    this.GetSelectedIndex,
                    BComponentLongLabelChain.UpdateBindType);
            }
            catch (Exception ex)
            {
                Log.Error("修改绑定层级", ex);
            }
        }
        #endregion
    }
}
