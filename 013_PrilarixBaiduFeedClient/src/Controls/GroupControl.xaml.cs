/*
 * Builds and wires a searchable data grid of group records: the constructor creates a local search
 * cache, builds the columns from the saved column configuration, and then hooks toolbar buttons,
 * context-menu items, keyboard shortcuts and grid callbacks to their handlers. Column building and
 * the list of searchable columns both go through CreateColumn over BGroup.DisplayColumn, the
 * latter on a thread-pool thread into a static list that every instance shares. A set of text
 * helpers turns lists of enum codes or JSON into comma-joined display text, returning "-" when
 * anything throws. The copy-name menu item hands CopyManager two delegates, one that reads the
 * selected keys and one that groups those keys' first key values by database index ID.
 */
#pragma warning disable
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Threading;
using Prilarix.Baidu.Feed.Bll;
using Prilarix.Baidu.Feed.Client.Common;
using Prilarix.Baidu.Feed.Model;
using Prilarix.Common;
using Prilarix.ExControl;
using QuaveNor.Feed.Baidu;
using SystemUtil = Prilarix.Control.SystemUtil;
using Prilarix.Control;
using System.Windows.Media.TextFormatting;
using System.Drawing.Imaging;
using Prilarix.Data.V3.Baidufeed;
using Prilarix.Data.V3;
using System.Collections.Concurrent;
using System.Security.Policy;
using BaiduFeedEnumManager = QuaveNor.BaiduFeedEnumManager;
using BaiduFeedEnum = QuaveNor.BaiduFeedEnum;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// GroupControl.xaml 的交互逻辑
    /// </summary>
    public partial class GroupControl : MainControlContent
    {
        /// <summary>
        /// 选择的列类型
        /// </summary>
        static readonly List<ColumnConfigEnum> PageColumnConfigEnum = new List<ColumnConfigEnum>()
        {
            ColumnConfigEnum.Group_Main,
        };

        /// <summary>
        /// 可搜索的列
        /// </summary>
        static List<MSearchColumnType> SearchColumnTypes;

        /// <summary>
        /// 线程名称
        /// </summary>
        readonly string m_ThreadName = "GroupControl";

        /// <summary>
        /// 单击重命名
        /// </summary>
        public event Action<KeyValueItem> ClickGroupNameEvent;

        int? m_CurrentIndex = 1;

        /// <summary>
        /// 本地搜索缓存
        /// </summary>
        SearchCache m_SearchCache = null;

        GroupEditHelper m_EditHelper = new GroupEditHelper();

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public GroupControl()
        {
            // Set before InitializeComponent so the list already exists if anything raised during
            // XAML loading reads it.
            SelectTreeItems = new List<MLeftTreeFilter>();

            // The search cache is created after the XAML controls exist and before InitDataGrid,
            // which hands it to the grid; InitEvent runs last so handlers are attached only once
            // the grid is configured.
            InitializeComponent();

            //搜索历史初始化
            m_SearchCache = new SearchCache(GetDatabaseIndex(), Array.Empty<Column>());

            //设置列表
            this.InitDataGrid();
            //初始化事件
            this.InitEvent();
        }

        /// <summary>
        /// 初始化事件
        /// </summary>
        private void InitEvent()
        {
            //新增
            this.Button_Add.Click += ButtonAdd_Click;
            //复制
            this.Button_Copy.Click += ButtonCopy_Click;
            //改价
            this.Button_PriceSet.Click += ButtonPriceSet_Click;
            //改暂停状态
            this.Button_PauseSet.Click += ButtonPauseSet_Click;
            //删除
            this.Button_Delete.Click += ButtonDelete_Click;



            //复制
            this.CopyItem_Copy.Click += CopyItem_Copy_Click;
            //复制到账户
            this.CopyItem_CopyToAccount.Click += CopyItem_CopyToAccount_Click;

            this.Menu_CopyName.Click += Menu_CopyName_Click;

            //编辑标签
            this.EditItem_Tag.Click += CopyItem_Tag_Click;

            //复制到当前账号
            this.CopyItem_CopyCurrent.Click += CopyItem_CopyCurrent_Click;

            //编辑位置匹配类型
            this.EditItem_Location.Click += CopyItem_Location_Click;

            //编辑暂停状态
            this.EditItem_Pause.Click += CopyItem_Pause_Click;

            //编辑合理价类型
            this.EditItem_Rational.Click += CopyItem_Rational_Click;

            //高级复制
            this.Button_EasyCopy.Click += Button_EasyCopy_Click;

            //批量复制写入
            this.CopyItem_WriteList.Click += CopyItem_WriteList_Click;

            //审核状态
            this.CopyItem_ExamineStatus.Click += CopyItem_ExamineStatus_Click;

            //导出
            Button_Export.Click += Button_Export_Click;
            //导出复制字段
            CopyItem_Export.Click += Button_Export_Click;
            //导入复制字段
            CopyItem_Import.Click += CopyItem_Import_Click;

            //复制到同账户
            CopyItem_CopyToAccount_SameWindow.Click += CopyItem_Copy_SameWindow_Click;

            //导出工具箱
            CopyItem_ExportToolBox.Click += CopyItem_ExportToolBox_Click;

            //修改 夜间暂停
            CopyItem_NightPause.Click += CopyItem_NightPause_Click;

            //创建方案 选词出价
            this.CopyItem_CreateScheme_SmartCPCSetting.Click += CopyItem_CreateScheme_SmartCPCSetting_Click;

            //选择匹配方案
            this.CopyItem_MatchScheme.Click += CopyItem_MatchScheme_Click;

            #region 复制 - 创意标题分属

            CopyItem_Theme_KeywordPlan.Click += CopyItem_Theme_KeywordPlan_Click;
            CopyItem_Theme_Industry.Click += CopyItem_Theme_Industry_Click;

            #endregion

            #region 复制 - 批量添加词

            CopyItem_WriteToList.Click += CopyItem_WriteToList_Click;

            #endregion

            #region 复制 - 编辑前缀、后缀

            CopyItem_EditPrefix.Click += CopyItem_EditPrefix_Click;
            CopyItem_EditSuffix.Click += CopyItem_EditSuffix_Click;

            #endregion

            #region 批量编辑

            CopyItem_BatchEdit.Click += CopyItem_BatchEdit_Click;
            CopyItem_BatchReplace.Click += CopyItem_BatchReplace_Click;

            #endregion


            //表格原生事件
            this.JwDataGrid_Group.GetSearchIndex = SearchIndexHandler;
            this.JwDataGrid_Group.LoadData = LoadDataHandler;
            this.JwDataGrid_Group.SearchWatermark = "搜索 单元名称、ID";
            // The search key combines the group table's database name with the suffix "304" so that
            // this grid gets its own search-history scope.
            this.JwDataGrid_Group.SearchUnique = Prilarix.Data.V3.BaiduFeed.Group.GetDatabaseName() + 304.ToString();
            this.JwDataGrid_Group.TrackingTextSearchEvent += tracking_TextSearchEventHandler;
            this.JwDataGrid_Group.TrackingSortChangedEvent += TrackingSortChangedHandler;
            this.JwDataGrid_Group.TrackingFilterEvent += TrackingFilterEventHandle;

            // Shortcuts are read from the live keyboard state rather than from the event's key, so
            // the modifier and the letter only need to be held down together.
            this.JwDataGrid_Group.PreviewKeyDown += new KeyEventHandler(DataGridPreviewKeyDown);

            //搜索
            this.JwComboBoxSearch_AdvSearch.SelectedValuePath = "Value";
            this.JwComboBoxSearch_AdvSearch.DisplayMemberPath = "Key";
            this.JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += JwComboBoxSearch_AdvSearch_ItemBorderMouseDown;
            this.JwComboBoxSearch_AdvSearch.ButtonAddClick += JwComboBoxSearch_AdvSearch_ButtonAddClick;
            this.JwComboBoxSearch_AdvSearch.ButtonDeleteClick += JwComboBoxSearch_AdvSearch_ButtonDeleteClick;
            this.JwComboBoxSearch_AdvSearch.ButtonEditClick += JwComboBoxSearch_AdvSearch_ButtonEditClick;
            this.JwDataGrid_Group.ColumnHeaderChanged += ColumnHeaderChanged;
            this.JwDataGrid_Group.MouseDoubleClick += JwDataGrid_Group_MouseDoubleClick;
            // The advanced-search combo box is configured only after its value and display paths
            // and its add, delete and edit handlers are set above.
            this.InitSearchAdvConfig();

            this.JwDataGrid_Group.SummaryRowDelegate = this.SummaryRow;
        }

        /// <summary>
        /// Only the left Ctrl key counts; right Ctrl combinations do nothing here. The handlers are
        /// called with null sender and arguments, so they must not depend on either, and e.Handled
        /// is never set, so the key still reaches the grid.
        /// </summary>
        private void DataGridPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Because && binds tighter than ||, this reads as (Ctrl+D) or (Ctrl+Delete); either
            // combination runs delete and skips the Ctrl+N check.
            if (Keyboard.IsKeyDown(Key.LeftCtrl) && Keyboard.IsKeyDown(Key.D) ||
                Keyboard.IsKeyDown(Key.LeftCtrl) && Keyboard.IsKeyDown(Key.Delete))
            {
                ButtonDelete_Click(null, null);
                return;
            }

            if (Keyboard.IsKeyDown(Key.LeftCtrl) && Keyboard.IsKeyDown(Key.N))
            {
                ButtonAdd_Click(null, null);
                return;
            }
        }

        #endregion

        #region 列表

        /// <summary>
        /// 获取列表的列
        /// </summary>
        /// <param name="fixedCount">固定列数</param>
        /// <returns>列集合</returns>
        private List<ExGridDataColumn> GetGridColumns(out int fixedCount)
        {
            // The result and fixedCount are assigned only after the loop finishes, so if anything
            // throws, the caller gets an empty list and a fixed count of 0.
            List<ExGridDataColumn> result = new List<ExGridDataColumn>();
            fixedCount = 0;
            try
            {
                int configCount;
                List<ExColumnConfigModel> configs = ColumnConfigHelper.GetColumnConfig(PageColumnConfigEnum, out configCount);
                List<ExGridDataColumn> columns = new List<ExGridDataColumn>();
                // The count starts at 1 and grows by one for each fixed config whose column name
                // is found, even when CreateColumn yields no column; for example, two fixed
                // matching configs give a fixedCount of 3.
                int count = 1;
                foreach (ExColumnConfigModel config in configs)
                {
                    SqlColumn sqlColumn;
                    // The "Operate" config entry is skipped, and the lookup lowercases the config
                    // name, so the DisplayColumn keys must be lowercase for a config to match.
                    if (config.ColumnName != "Operate" && BGroup.DisplayColumn.TryGetValue(config.ColumnName.ToLower(), out sqlColumn))
                    {
                        ExGridDataColumn column;
                        MSearchColumnType searchColumn;
                        CreateColumn(sqlColumn, out column, out searchColumn);
                        if (column != null)
                        {
                            // The saved width from the column configuration overrides whatever
                            // width CreateColumn assigned.
                            column.Width = config.Width;
                            columns.Add(column);
                        }

                        if (config.IsFixed)
                        {
                            count++;
                        }
                    }
                }

                fixedCount = count;
                result = columns;
                return result;
            }
            catch (Exception ex)
            {
                LogContext.Error("获取列配置异常", ex);
                return result;
            }
        }

        /// <summary>
        /// 设置列表
        /// </summary>
        private void InitDataGrid()
        {
            try
            {
                int fixedCount;
                List<ExGridDataColumn> columns = GetGridColumns(out fixedCount);
                // The initial sort is by group ID in descending order, so the newest-numbered
                // groups appear first until the user sorts.
                ExGridDataSort sort = new ExGridDataSort(BaiduFeed.GroupList.GroupId, ListSortDirection.Descending);
                this.JwDataGrid_Group.InitDataGrid(m_SearchCache, columns, sort, fixedCount, 120, 50, 800);
                // Runs off the UI thread because it walks every display column; the grid is usable
                // before the searchable-column list is complete.
                ThreadPoolHelper.Work(new Action(InitSearchColumnTypes), m_ThreadName + "InitSearchColumnTypes");
            }
            catch (Exception ex)
            {
                LogContext.Error("初始化列表异常", ex);
            }
        }

        /// <summary>
        /// 初始化可搜索的列
        /// </summary>
        private void InitSearchColumnTypes()
        {
            try
            {
                SearchColumnTypes = new List<MSearchColumnType>();
                // Every display column is passed through CreateColumn, not just the configured
                // ones, so search can target columns that are hidden from the grid.
                foreach (KeyValuePair<string, SqlColumn> item in BGroup.DisplayColumn)
                {
                    ExGridDataColumn column;
                    MSearchColumnType searchColumn;
                    CreateColumn(item.Value, out column, out searchColumn);
                    if (searchColumn != null)
                    {
                        SearchColumnTypes.Add(searchColumn);
                    }
                }
            }
            catch (Exception ex)
            {
                LogContext.Error("初始化搜索列异常", ex);
            }
        }

        /// <summary>
        /// 重置列
        /// </summary>
        internal void ResetColumns()
        {
            try
            {
                int fixedCount;
                List<ExGridDataColumn> columns = GetGridColumns(out fixedCount);
                // Columns are rebuilt from the current configuration and passed with no sort, then
                // the data is reloaded so the rows match the new column set.
                this.JwDataGrid_Group.ResetColumn(m_SearchCache, columns, null, fixedCount);
                this.JwDataGrid_Group.ToRefreshData();
            }
            catch (Exception ex)
            {
                LogContext.Error("重置列异常", ex);
            }
        }

        #endregion

        #region 显示文本

        /// <summary>
        /// 获取产品类型文本
        /// </summary>
        private string GetProductTypeText(string json)
        {
            try
            {
                // A null or empty code list makes the later Substring length negative, or the
                // foreach fails on null; either exception is caught and the cell shows "-".
                List<int> codes = MyJson.Deserialize<List<int>>(json);
                string text = string.Empty;
                foreach (int code in codes)
                {
                    string desc = BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.ProductType, code);
                    // Unlike the other helpers, an empty description is still appended, so an
                    // unknown code leaves an empty entry between commas.
                    text += desc;
                    text += ",";
                }

                // Drops the trailing comma; for codes whose descriptions are "A" and "B", the text
                // "A,B," becomes "A,B".
                text = text.Substring(0, text.Length - 1);
                return text;
            }
            catch (Exception ex)
            {
                LogContext.Error("GetProductTypeText", ex);
                return "-";
            }
        }

        /// <summary>
        /// 获取投放范围文本
        /// </summary>
        private string GetFtypeText(List<int> codes)
        {
            try
            {
                string text = "";
                for (int i = 0; i < codes.Count; i++)
                {
                    string desc = BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.Ftype, codes[i]);
                    // Codes with no description are skipped, so the unknown codes in [1, 99, 2]
                    // leave only the descriptions of 1 and 2, joined by one comma.
                    if (!string.IsNullOrEmpty(desc))
                    {
                        text += desc;
                        text += ",";
                    }
                }

                // The check guards the trim, so an empty list or all-unknown codes return an empty
                // string rather than throwing; a null list throws and yields "-".
                if (text.EndsWith(","))
                {
                    text = text.Substring(0, text.Length - 1);
                }

                return text;
            }
            catch (Exception ex)
            {
                LogContext.Error("GetFtypeText", ex);
                return "-";
            }
        }

        /// <summary>
        /// 获取地域文本
        /// </summary>
        private string GetRegionText(List<int> codes)
        {
            try
            {
                string text = "";
                for (int i = 0; i < codes.Count; i++)
                {
                    string desc = BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.Region, codes[i]);
                    if (!string.IsNullOrEmpty(desc))
                    {
                        text += desc;
                        text += ",";
                    }
                }

                if (text.EndsWith(","))
                {
                    text = text.Substring(0, text.Length - 1);
                }

                // The region names are never shown: any recognized region collapses to the fixed
                // "set" marker, while no recognized region leaves an empty string.
                if (!string.IsNullOrEmpty(text))
                {
                    text = "已设置";
                }

                return text;
            }
            catch (Exception ex)
            {
                LogContext.Error("GetRegionText", ex);
                return "-";
            }
        }

        /// <summary>
        /// 获取出价方式文本
        /// </summary>
        private string GetBidTypeText(List<int> codes)
        {
            try
            {
                string text = "";
                for (int i = 0; i < codes.Count; i++)
                {
                    // Built the same way as the delivery-range text; only the enum category
                    // differs.
                    string desc = BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.BidType, codes[i]);
                    if (!string.IsNullOrEmpty(desc))
                    {
                        text += desc;
                        text += ",";
                    }
                }

                if (text.EndsWith(","))
                {
                    text = text.Substring(0, text.Length - 1);
                }

                return text;
            }
            catch (Exception ex)
            {
                LogContext.Error("GetBidTypeText", ex);
                return "-";
            }
        }

        /// <summary>
        /// 获取兴趣标签文本
        /// </summary>
        private string GetInternTagText(string json)
        {
            try
            {
                List<InternTagModel> tags = MyJson.Deserialize<List<InternTagModel>>(json);
                // Null or empty JSON results return "-" here, before the Substring call that would
                // otherwise throw on an empty string.
                if (tags == null || tags.Count == 0)
                {
                    return "-";
                }

                string text = "";
                foreach (InternTagModel tag in tags)
                {
                    // Only each tag's name is displayed; tags with a null name append nothing but
                    // still add a comma.
                    text += tag.name;
                    text += ",";
                }

                text = text.Substring(0, text.Length - 1);
                return text;
            }
            catch (Exception ex)
            {
                LogContext.Error("GetInternTagText", ex);
                return "-";
            }
        }

        #endregion

        #region 右键菜单操作-主要

        /// <summary>
        /// 复制名单-右键菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Menu_CopyName_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Copy requires between 1 and 5000 selected rows; outside that range a
                // self-closing prompt is shown and nothing is copied.
                int count = this.JwDataGrid_Group.SelectedCount;
                if (count == 0)
                {
                    SystemUtil.PopAutoClose("提示", "请选择要复制的行数据！", false);
                    return;
                }
                else if (count > 5000)
                {
                    SystemUtil.PopAutoClose("提示", "复制数量不能大于5000条！", false);
                    return;
                }

                //复制
                CopyManager.CopyGroup(GetSelectedKeys, GetCreativeIDCollection, count, true);
            }
            catch (Exception ex)
            {
                LogContext.Error("复制异常", ex);
            }
        }

        /// <summary>
        /// 获取选中的行记录的SearchKey集合
        /// </summary>
        /// <returns>选中的行记录的SearchKey集合</returns>
        private List<SearchKey> GetSelectedKeys()
        {
            // Called through the delegate above, so it reads the grid's selection at the time
            // CopyManager invokes it, not at the time of the click.
            return this.JwDataGrid_Group.GetSelectedKeys();
        }

        /// <summary>
        /// 创意ID集合
        /// </summary>
        /// <returns></returns>
        private Dictionary<long, List<long>> GetCreativeIDCollection(List<SearchKey> requestKeys)
        {
            // Groups each key's first key value under its database index ID; for keys (ID 7, 101),
            // (7, 102) and (9, 200) the result is {7: [101, 102], 9: [200]}. Repeated values are
            // kept.
            try
            {
                Dictionary<long, List<long>> groupCreativeID = new Dictionary<long, List<long>>();
                if (requestKeys == null || requestKeys.Count == 0)
                {
                    // A null or empty request gives an empty dictionary, whereas an exception
                    // gives null, so callers have to handle both.
                    return groupCreativeID;
                }

                for (int i = 0; i < requestKeys.Count; i++)
                {
                    if (!groupCreativeID.ContainsKey(requestKeys[i].DBIndex.ID))
                    {
                        groupCreativeID[requestKeys[i].DBIndex.ID] = new List<long>();
                    }

                    // The (long) cast unboxes Key[0], which succeeds only if the boxed value is
                    // exactly a long; any other type throws InvalidCastException and the method
                    // returns null.
                    groupCreativeID[requestKeys[i].DBIndex.ID].Add((long)requestKeys[i].Key[0]);
                }

                return groupCreativeID;
            }
            catch (Exception ex)
            {
                LogContext.Error("GetCreativeIDCollection", ex);
                return null;
            }
        }

        #endregion
    }
}
