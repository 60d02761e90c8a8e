/*
 * Shows industry URL records in a data grid and runs commands on the selected rows. The grid reads
 * through a SearchCache built on a joined query over URL, group, plan, account and
 * report-statistics tables. Grid columns come from the user's column configuration, and each
 * column can also yield a search descriptor, collected in the static _SearchColumn list that the
 * advanced-search dialogs read. When the grid needs rows, BuildSearchIndex turns each item of
 * SelectTreeItems into a SearchIndex that combines the grid's conditions with group and plan id
 * limits. Commands turn the selected SearchKeys into account-to-URL-id dictionaries before handing
 * them to the copy, paste, delete, restore, upload and edit managers. Saved advanced-search
 * templates load on a worker thread and are put into the combo box through the dispatcher.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.SEM;
using Prilarix.Data.V3.Ellanix;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Client.Common;
using Prilarix.Editor.BaiduSEM.Client.Controls.Add;
using Prilarix.Editor.BaiduSEM.Client.Controls.Edit;
using Prilarix.Editor.BaiduSEM.Client.Controls.Modules;
using Prilarix.Editor.BaiduSEM.Client.Controls.Upload;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.ExControl;
using QuaveNor;
using QuaveNor.Ellanix;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Dynamic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using static Prilarix.Data.V3.Sem;
using EPlatform = QuaveNor.EPlatform;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// IndustryUrlControl.xaml 的交互逻辑
    /// </summary>
    public partial class IndustryUrlControl : MainControlContent
    {
        /// <summary>
        /// Key under which advanced-search templates are read, saved and deleted; the template
        /// handlers also use it as the prefix of their log messages.
        /// </summary>
        readonly string _KeyPrefix = "IndustryUrl";
        /// <summary>
        /// Passed to ColumnConfigHelper.GetColumnConfig on every column rebuild, together with an
        /// out count that this class ignores.
        /// </summary>
        static readonly List<ColumnConfigEnum> _MustColumns = new List<ColumnConfigEnum>() 
        {   ColumnConfigEnum.IndustryTargetUrl,
            ColumnConfigEnum.MobileTargetUrl,
            ColumnConfigEnum.LocalStatus
        };
        /// <summary>
        /// Static, so all instances share one list. GetColumns and SetSearchColumn replace it, and
        /// the add and edit template dialogs read whatever the latest rebuild left in it.
        /// </summary>
        static List<MSearchColumnType> _SearchColumn = new List<MSearchColumnType>();

        /// <summary>
        /// Created in the constructor from GetCommand with two key columns, account id then URL
        /// info id. IndustryUrlItem.urlinfoid and GroupingKeys read Key[1], so that order must not
        /// change.
        /// </summary>
        SearchCache _Cache;
        /// <summary>
        /// Holds the last grid condition passed to BuildSearchIndex; only that method uses it.
        /// </summary>
        ExGridDataCondition _conditions;
        public IndustryUrlControl()
        {
            InitializeComponent();
            // Runs before the cache exists. It only subscribes handlers and starts the template
            // load, and none of that needs _Cache.
            InitEvent();
            _Cache = new SearchCache(GetCommand(), new Column[] { Prilarix.Data.V3.Sem.Account.AccountId, IndustryUrlList.UrlInfoId });
            // Must come after the cache is assigned, because the grid is initialised with _Cache.
            InitDataGrid();
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitDataGrid()
        {

            try
            {
                // Receives the fixed-column count computed by GetColumns and passes it to the grid
                // as the number of must-have columns.
                int MustHaveColumnNoSelectCount = 0;
                List<ExGridDataColumn> colList = GetColumns(out MustHaveColumnNoSelectCount);
                // If column building failed, GetColumns returns an empty list and a count of 0.
                // Any exception raised here is only logged, so the control stays up without a
                // working grid.
                JwDataGrid_IndustryUrl.InitDataGrid(_Cache, colList, null, MustHaveColumnNoSelectCount, 120d, 50d, 800d);
            }
            catch (Exception e)
            {
                Log.Error("InitDataGrid", e);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ResetColumn()
        {
            try
            {
                int MustHaveColumnNoSelectCount;
                List<ExGridDataColumn> colList = GetColumns(out MustHaveColumnNoSelectCount);
                // Column set and fixed count are recomputed from the current configuration, so a
                // changed column choice takes effect without rebuilding the cache.
                JwDataGrid_IndustryUrl.ResetColumn(_Cache, colList, null, MustHaveColumnNoSelectCount);
                // A reload follows the column reset so the rows are fetched again for the new
                // column set.
                JwDataGrid_IndustryUrl.ToRefreshData();
            }
            catch (Exception e)
            {
                Log.Error("ResetColumn", e);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<ExGridDataColumn> GetColumns(out int fixedCount)
        {
            // Starts empty, so an exception anywhere below returns an empty column list.
            // fixedCount stays 0 because it is only assigned at the end.
            List<ExGridDataColumn> result = new List<ExGridDataColumn>();
            fixedCount = 0;
            try
            {
                int configCount;
                List<ExColumnConfigModel> configs = ColumnConfigHelper.GetColumnConfig(_MustColumns, out configCount);
                // The search descriptor list is rebuilt in step with the grid columns, so the
                // advanced-search dialogs only offer columns produced here.
                _SearchColumn = new List<MSearchColumnType>();
                List<ExGridDataColumn> columns = new List<ExGridDataColumn>();
                ExGridDataColumn statusColumn;
                MSearchColumnType statusSearch;
                // The local-status column is built first and placed at position 0, ahead of every
                // configured column.
                GetColumns(IndustryUrlEditor.LocalStatus, out statusColumn, out statusSearch);
                if (statusColumn != null)
                {
                    columns.Insert(0, statusColumn);
                }
                if (statusSearch != null)
                {
                    _SearchColumn.Add(statusSearch);
                }

                SqlColumn tagSqlColumn;
                // The tag column is looked up by the literal key "tag" and placed at position 1,
                // right after the status column.
                if (BIndustryUrl.DisplayColumn.TryGetValue("tag", out tagSqlColumn))
                {
                    ExGridDataColumn tagColumn;
                    MSearchColumnType tagSearch;
                    // The "tag" case always sets the search descriptor to null, so tagSearch has
                    // nothing to add.
                    this.GetColumns(tagSqlColumn.Column, out tagColumn, out tagSearch);
                    if (tagColumn != null)
                    {
                        columns.Insert(1, tagColumn);
                    }
                }
                // Starts at 3 and grows by one for each matched configuration marked IsFixed. For
                // example, two fixed configured columns give a fixed count of 5.
                int count = 3;
                foreach (ExColumnConfigModel config in configs)
                {
                    SqlColumn sqlColumn;
                    // Configuration names are lowercased to match the DisplayColumn keys. A
                    // configuration with no matching key is skipped entirely, and its IsFixed flag
                    // is not counted.
                    if (BIndustryUrl.DisplayColumn.TryGetValue(config.ColumnName.ToLower(), out sqlColumn))
                    {
                        ExGridDataColumn gridColumn;
                        MSearchColumnType searchColumn;
                        GetColumns(sqlColumn.Column, out gridColumn, out searchColumn);
                        if (gridColumn != null)
                        {
                            // Configured columns are appended in configuration order after the
                            // status and tag columns.
                            columns.Add(gridColumn);
                        }
                        if (searchColumn != null)
                        {
                            IndustryUrlControl._SearchColumn.Add(searchColumn);
                        }
                        // Only matched configurations reach this check, so the fixed count never
                        // includes columns that are missing from the grid.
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
                Log.Error("InitDataGrid_GetColumns", ex);
                return result;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GetColumns(Prilarix.Data.V3.Column column, out ExGridDataColumn gridColumn, out MSearchColumnType searchColumn)
        {
            gridColumn = null;
            searchColumn = null;
            try
            {
                string name = column.Name.ToLower();
                switch (name)
                {
                    case "pausetype":
                        {
                            DataTemplate _tempalte = null;
                            // The template is read inside InvokeHelper.Invoke and used on the next
                            // line, so this code relies on the invoked action having run before
                            // Invoke returns.
                            InvokeHelper.Invoke(() =>
                            {
                                _tempalte = (Resources["PauseTemplateColumn"] as DataGridTemplateColumn).CellTemplate;
                            }, null, true, DispatcherPriority.Normal);
                            // The pause-type column filters through filterError. It gets no search
                            // descriptor, so it cannot be used in advanced-search templates.
                            ExGridDataFilter errorFilter = new ExGridDataFilter(Prilarix.Control.JwDataGridFilterType.Selection, CommonFilterHelper.ErrorFilter, filterError);
                            gridColumn = new ExGridDataColumn((SqlColumn)column, _tempalte, false, true, errorFilter);
                            searchColumn = null;
                            break;
                        }
                    case "tag":
                        {
                            DataTemplate _tempalte = null;
                            InvokeHelper.Invoke(() =>
                            {
                                _tempalte = (Resources["TagTemplateColumn"] as DataGridTemplateColumn).CellTemplate;
                            }, null, true, DispatcherPriority.Normal);
                            // The tag filter uses CommonFilterHelper.TagFilter and, unlike the
                            // pause-type column, passes no custom where callback.
                            ExGridDataFilter tagFilter = new ExGridDataFilter(Control.JwDataGridFilterType.Selection, CommonFilterHelper.TagFilter);
                            gridColumn = new ExGridDataColumn((SqlColumn)column, _tempalte, false, true, tagFilter);
                            searchColumn = null;
                            break;
                        }
                    case "accname":
                        gridColumn = new ExGridDataColumn((SqlColumn)column, false, true, new ExGridDataFilter(Control.JwDataGridFilterType.Text));
                        // Account name searches pass false as the last descriptor argument, where
                        // the URL, group id, price, status and pause cases pass true.
                        searchColumn = new MSearchColumnType(column, FilterEnum.Text, null, "", "", false);
                        break;
                    case "industrytargeturl":
                    case "mobiletargeturl":
                        gridColumn = new ExGridDataColumn((SqlColumn)column, false, true, new ExGridDataFilter(Control.JwDataGridFilterType.Text));
                        searchColumn = new MSearchColumnType(column, FilterEnum.Text, null, "", "", true);
                        break;
                    case "groupid":
                        // Group id is the only case that passes true as the first boolean to the
                        // ExGridDataColumn constructor.
                        gridColumn = new ExGridDataColumn((SqlColumn)column, true, true, new ExGridDataFilter(Control.JwDataGridFilterType.Text));
                        searchColumn = new MSearchColumnType(column, FilterEnum.Text, null, "", "", true);
                        break;
                    case "urlprice":
                        gridColumn = new ExGridDataColumn((SqlColumn)column, false, true, new ExGridDataFilter(Control.JwDataGridFilterType.DigitalRang));
                        searchColumn = new MSearchColumnType(column, FilterEnum.Digital, null, "", "", true);
                        break;
                    case "status":
                        {
                            // Offers three status values: 0, 1 and 4. Each text is taken from
                            // CommonFilterHelper.EnumStatus at the same index as its value.
                            List<MEnumFilterItem> statusItems = new List<MEnumFilterItem>();
                            statusItems.Add(new MEnumFilterItem
                            {
                                Text = CommonFilterHelper.EnumStatus[0],
                                Value = 0,
                            });
                            statusItems.Add(new MEnumFilterItem
                            {
                                Text = CommonFilterHelper.EnumStatus[1],
                                Value = 1,
                            });
                            statusItems.Add(new MEnumFilterItem
                            {
                                Text = CommonFilterHelper.EnumStatus[4],
                                Value = 4,
                            });
                            // The same item list backs both the grid's selection filter and the
                            // search descriptor, so the two offer identical choices.
                            gridColumn = new ExGridDataColumn((SqlColumn)column, false, true, new ExGridDataFilter(Control.JwDataGridFilterType.Selection, statusItems));
                            searchColumn = new MSearchColumnType(column, FilterEnum.Enum, statusItems, "", "", true);
                            break;
                        }
                    case "pause":
                        {
                            // The pause filter offers two fixed values, 0 and 1, each with a
                            // literal label.
                            List<MEnumFilterItem> pauseItems = new List<MEnumFilterItem>();
                            pauseItems.Add(new MEnumFilterItem
                            {
                                Text = "暂停",
                                Value = 0,
                            });
                            pauseItems.Add(new MEnumFilterItem
                            {
                                Text = "推广",
                                Value = 1,
                            });
                            gridColumn = new ExGridDataColumn((SqlColumn)column, false, true, new ExGridDataFilter(Prilarix.Control.JwDataGridFilterType.Selection, pauseItems));
                            searchColumn = new MSearchColumnType(column, FilterEnum.Enum, pauseItems, "", "", true);
                            break;
                        }
                    default:
                        // Any other column is treated as numeric. The unit suffix is chosen by the
                        // end of the original-case Name: "convcost" fails EndsWith("conv") but
                        // ends with "cost", so it gets "(元)", while "conv" gets "(次)".
                        string title = column.Title;
                        // These suffix checks run on column.Name as given, not the lowercased name
                        // used by the switch, so they are case-sensitive.
                        if (column.Name.EndsWith("conv"))
                        {
                            title += "(次)";
                        }
                        else if (column.Name.EndsWith("cost"))
                        {
                            title += "(元)";
                        }
                        else if (column.Name.EndsWith("repeattag"))
                        {
                            title += "(次)";
                        }
                        // The suffixed title is used in both the grid header and the search
                        // descriptor, so the two show the same label.
                        gridColumn = new ExGridDataColumn((SqlColumn)column, title, false, true, new ExGridDataFilter(Control.JwDataGridFilterType.DigitalRang));
                        searchColumn = new MSearchColumnType(column, FilterEnum.Digital, null, title, "", true);
                        break;
                }
            }
            catch (Exception ex)
            {
                Log.Error("GetColumns", ex);
            }
        }
        /// <summary>
        /// 筛选值转换
        /// </summary>
        /// <param name="sqlColumn">列名</param>
        /// <param name="filter"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private WhereBuilder AccIdFliter(SqlColumn sqlColumn, MSearchFilter filter)
        {
            // Turns a filter on the account column into an IN or NOT IN clause over account ids.
            // On an exception, whatever has been built so far is returned.
            WhereBuilder where = new WhereBuilder();
            try
            {
                Column column = sqlColumn.Column;
                MSearchFilterItem filterItem = filter.FilterItem;
                List<long> ids = new List<long>();
                int i;
                // The loop runs over ValueList but indexes TextList with the same i, so TextList
                // must be at least as long as ValueList.
                for (i = 0; i < filterItem.ValueList.Count; i++)
                {
                    string text = filterItem.TextList[i];
                    // Each selected text is first resolved through CommonFilterHelper.GetCode.
                    // That can expand one entry into several account ids.
                    List<long> codes = Common.CommonFilterHelper.GetCode(EMaterialType.Account, text);
                    if (codes != null)
                    {
                        ids.AddRange(codes);
                    }
                    else
                    {
                        // When GetCode returns null, the raw value is parsed as an int and widened
                        // to long. A value that cannot be parsed becomes 0.
                        ids.Add(MyConvert.ToInt(filterItem.ValueList[i], 0));
                    }
                }
                // If nothing was collected, a single-element list holding 999999 is used, so the
                // clause always has at least one value.
                if (ids.Count <= 0)
                {
                    ids = new List<long>()
					{
					    999999L
					};
                }
                // Equal, Contain and In all produce the same IN clause, and the three negative
                // signs produce NOT IN. Any other sign returns an empty builder.
                switch (filterItem.FilterSign)
                {
                    case EFilterSign.Equal:
                    case EFilterSign.Contain:
                    case EFilterSign.In:
                        List<Value> inValues = new List<Value>();
                        foreach (long id in ids)
                        {
                            inValues.Add(new Value(id));
                        }
                        where.And(column == inValues.ToArray());
                        break;
                    case EFilterSign.NotEqual:
                    case EFilterSign.NotContain:
                    case EFilterSign.NotIn:
                        List<Value> notInValues = new List<Value>();
                        foreach (long id in ids)
                        {
                            notInValues.Add(new Value(id));
                        }
                        where.And(column != notInValues.ToArray());
                        break;
                    default:
                        return where;
                }
                return where;
            }
            catch (Exception ex)
            {
                Log.Error("ConvertWhere", ex);
                return where;
            }
        }
        /// <summary>
        /// 筛选值转换
        /// </summary>
        /// <param name="sqlColumn">列名</param>
        /// <param name="filter"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private WhereBuilder filterError(SqlColumn sqlColumn, MSearchFilter filter)
        {
            // Builds the where clause for the pause-type column's selection filter from the first
            // selected value.
            WhereBuilder where = new WhereBuilder();
            try
            {
                MSearchFilterItem filterItem = filter.FilterItem;
                int value = 0;
                // When exactly two values are selected, the method returns null instead of a
                // condition.
                if (filterItem.ValueList != null && filterItem.ValueList.Count == 2)
                {
                    return null;
                }
                // With no values, or a value that cannot be parsed, value stays 0 and the first
                // branch below is taken.
                if (filterItem.ValueList != null && filterItem.ValueList.Count > 0)
                {
                    value = MyConvert.ToInt(filterItem.ValueList[0], 0);
                }
                // Value 0 selects rows with a local status or a repeat tag. LocalStatus holds a
                // JSON list (see IndustryUrlItem.localstatus), so "[]" counts as no status, just
                // like "" or null.
                if (value == 0)
                {
                    where = ((IndustryUrlEditor.LocalStatus != "") & (IndustryUrlEditor.LocalStatus != "[]") & (IndustryUrlEditor.LocalStatus != new Value(null)));
                    where.Or(IndustryUrlEditor.RepeatTag != 0 & IndustryUrlEditor.RepeatTag != new Value(null));
                }
                else
                {
                    where = ((IndustryUrlEditor.LocalStatus == "") | (IndustryUrlEditor.LocalStatus == "[]") | (IndustryUrlEditor.LocalStatus == new Value(null)));
                    where.And(IndustryUrlEditor.RepeatTag == 0 | IndustryUrlEditor.RepeatTag == new Value(null));
                }
                return where;
            }
            catch (Exception ex)
            {
                Log.Error("filterError", ex);
                return where;
            }

        }
        /// <summary>
        /// 刷新数据
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetSearchColumn()
        {
            try
            {
                // Builds search descriptors from every DisplayColumn entry, not just the
                // configured ones. The grid columns produced along the way are discarded.
                _SearchColumn = new List<MSearchColumnType>();
                foreach (KeyValuePair<string, SqlColumn> KeyValuePair in BIndustryUrl.DisplayColumn)
                {
                    ExGridDataColumn gridColumn;
                    MSearchColumnType searchColumn;
                    GetColumns(KeyValuePair.Value.Column, out gridColumn, out searchColumn);
                    if (searchColumn != null)
                    {
                        IndustryUrlControl._SearchColumn.Add(searchColumn);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("SetSearchColumn", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitEvent()
        {
            // 添加
            this.Button_Add.Click += new RoutedEventHandler(Button_Add_Click);
            //恢复
            this.Button_Restore.Click += new RoutedEventHandler(restorelocal_Click);
            //删除
            this.JwButtonBoxItem_Delete.Click += new RoutedEventHandler(btnDeleteper_Click);
            //上传
            this.JwButtonBoxItem_Upload.Click += new RoutedEventHandler(ButtonUpload_Click);
            //跟踪参数
            this.JwButtonBoxItem_TrackPara.Click += new RoutedEventHandler(btnUrlSetTrackPara_Click);
            //高级编辑
            this.JwButtonBoxItem_SeniorEdit.Click += new RoutedEventHandler(btnSetConvertTrackper_Click);
            // The open-convert button runs pasuseacountper_Click, which calls BIndustryUrl.Addper
            // after a data-link permission check. The close-convert button runs
            // activeaccountper_Click, which calls BIndustryUrl.Deleteper.
            this.JwButtonBoxItem_OpenConvert.Click += new RoutedEventHandler(pasuseacountper_Click);
            this.JwButtonBoxItem_CloseConvert.Click += new RoutedEventHandler(activeaccountper_Click);
            //粘贴
            Button_Paste.Click += new RoutedEventHandler(itemPaste_Click);
            //剪切
            Button_Cut.Click += new RoutedEventHandler(itemCut_Click);
            //复制
            Button_Copy.Click += new RoutedEventHandler(itemCopy_Click);
            //删除并新增
            this.JwButtonBoxItem_DeleteReAdd.Click += new RoutedEventHandler(itemDanR_Click);
            //导出
            this.Button_Export.Click += new RoutedEventHandler(iteExport_Click);
            // 选中
            this.JwDataGrid_IndustryUrl.SelectedKeysChanged += new Action<List<string>>(JwDataGrid_Account_SelectedKeysChanged);
            //Grid数据加载
            this.JwDataGrid_IndustryUrl.LoadData += new ExGridData.LoadDataDelegate(JwDataGrid_Account_LoadData);
            //搜索索引获取
            this.JwDataGrid_IndustryUrl.GetSearchIndex = new ExGridData.GetSearchIndexDelegate(GetSearchIndex);
            //搜索关键词
            this.JwDataGrid_IndustryUrl.SearchWatermark = "搜索 URL";
            // Concatenates a constant number onto the search key string.
            this.JwDataGrid_IndustryUrl.SearchUnique = "search-industryurl" + 154.ToString();
            this.JwDataGrid_IndustryUrl.TrackingFilterEvent += new Prilarix.Control.TrackingHandler(TrackingFilterEvent);
            this.JwDataGrid_IndustryUrl.TrackingSortChangedEvent += new Prilarix.Control.TrackingHandler(SortChangedEvent);
            this.JwDataGrid_IndustryUrl.TrackingTextSearchEvent += JwDataGrid_IndustryUrl_TrackingTextSearchEvent;
            // The detail edit panel pulls the selection, the selected count and a refresh callback
            // from this control instead of holding its own state.
            this.IndustryUrlEdit.GetSelectedKey += new Func<List<QuaveNor.Ellanix.V4.SelectedIndex<long>>>(IndustryUrlEdit_GetSelectedKey);
            this.IndustryUrlEdit.GetSelectedCount += new Func<int>(GetSelectedCount);
            this.IndustryUrlEdit.RefreshGrid += new Action(RefreshDetailManagement);
            // Combo items are template objects: UUID is the selected value and TemplateName is the
            // text shown.
            JwComboBoxSearch_AdvSearch.SelectedValuePath = "UUID";
            JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";
            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += new RoutedEventHandler(JwComboBoxSearch_AdvSearch_ItemBorderMouseDown);
            JwComboBoxSearch_AdvSearch.ButtonAddClick += new RoutedEventHandler(JwComboBoxSearch_AdvSearch_ButtonAddClick);
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick += new RoutedEventHandler(JwComboBoxSearch_AdvSearch_ButtonDeleteClick);
            JwComboBoxSearch_AdvSearch.ButtonEditClick += new RoutedEventHandler(JwComboBoxSearch_AdvSearch_ButtonEditClick);
            // Starts the template load on a worker thread; the combo box fills later.
            LoadTemplates();

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void itemCopy_Click(object sender, RoutedEventArgs e)
        {
            // Any exception, including a selected key that is not an IndustryUrlItem and so casts
            // to null, is logged instead of propagated.
            try
            {
                List<SearchKey> keys = this.JwDataGrid_IndustryUrl.GetSelectedKeys();
                if (keys == null || keys.Count == 0)
                {
                    JwMessageBox.Show("请选择相应的数据行", "提示");
                    return;
                }
                // Groups the selected URL ids by account id, for example keys (7,11), (7,12),
                // (9,30) become {7: [11, 12], 9: [30]}. Duplicates are kept.
                Dictionary<long, List<long>> accDic = new Dictionary<long, List<long>>();
                foreach (SearchKey key in keys)
                {
                    IndustryUrlControl.IndustryUrlItem keywordItem = key as IndustryUrlControl.IndustryUrlItem;
                    if (!accDic.ContainsKey(keywordItem.accountid))
                    {
                        accDic[keywordItem.accountid] = new List<long>();
                    }
                    accDic[keywordItem.accountid].Add(keywordItem.urlinfoid);
                }
                // Both the grouped ids and the raw keys are handed to the copy manager.
                Prilarix.Editor.BaiduSEM.Client.Controls.CommandManager.CopyManager.CopyIndustryUrl(accDic, keys);
            }
            catch (Exception ex)
            {
                Log.Error("CopyIndustryurlt fail!", ex);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void itemCut_Click(object sender, RoutedEventArgs e)
        {
            List<SearchKey> keys = this.JwDataGrid_IndustryUrl.GetSelectedKeys();
            if (keys == null || keys.Count == 0)
            {
                JwMessageBox.Show("请选择相应的数据行", "提示");
                return;
            }
            // Builds the same account-to-URL-id grouping as copy before handing it to the cut
            // manager.
            Dictionary<long, List<long>> accDic = new Dictionary<long, List<long>>();
            foreach (SearchKey key in keys)
            {
                IndustryUrlControl.IndustryUrlItem keywordItem = key as IndustryUrlControl.IndustryUrlItem;
                if (!accDic.ContainsKey(keywordItem.accountid))
                {
                    accDic[keywordItem.accountid] = new List<long>();
                }
                accDic[keywordItem.accountid].Add(keywordItem.urlinfoid);
            }
            Prilarix.Editor.BaiduSEM.Client.Controls.CommandManager.CopyManager.CutIndustryUrl(accDic, keys);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void itemPaste_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Does nothing unless the clipboard model holds industry URLs.
                if (CopyCutPasteHelper.GetModel().DataType != ELocalMateriayType.IndustryUrl) return;
                ModuleBatchCopy moduleBatchCopy = new ModuleBatchCopy();
                // The paste dialog is set up to paste URLs into groups. Its submit button runs
                // DoPaste.
                moduleBatchCopy.SetType(ELocalMateriayType.IndustryUrl, ELocalMateriayType.Group);
                moduleBatchCopy.ClickSubmit += new UserControlPopup.ButtonClickEventHandler(DoPaste);
                bool flag = ShellWindow.PopupShowDialog("粘贴", moduleBatchCopy, Window.GetWindow(this));
                // The grid reloads only when the dialog reports true.
                if (flag)
                {
                    RefreshData();
                }
            }
            catch (Exception ex)
            {
                Log.Error("Paste AccountItem fail!", ex);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IResult DoPaste(UserControlPopup.ButtonType buttonType, UserControlPopup controlPopup)
        {
            Modules.ModuleBatchCopy moduleBatchCopy = controlPopup as Modules.ModuleBatchCopy;
            // The keys of targetDic drive the paste, and each key's entry is passed as that key's
            // paste target.
            var targetDic = moduleBatchCopy.Result.Data;
            CopyCutPasteModel model = CopyCutPasteHelper.GetModel();
            // The copied or cut source keys are regrouped by account id for BIndustryUrl.Paste.
            Dictionary<long, List<long>> SourceDic = this.GroupUrlsByAccount(model.Indexs);
            // Queues one progress task per key of targetDic. Each task passes the clipboard's edit
            // type so Paste can tell copy from cut, and reports Success once Paste returns.
            IResult result = CommonManager.RunProgressQueue<long>(targetDic.Keys.ToList(), key => new Prilarix.Common.Progress()
            {
                StartRunFunction = (p, parent) =>
                {
                    BIndustryUrl.Paste(key, targetDic[key], model.EditType, SourceDic);
                    return ProgressState.Success;
                }
            }, "粘贴", "");
            // When the queue result's State is 0, the dialog's own result is returned; any other
            // state returns the queue result to the popup.
            if (result.State == 0)
            {
                return moduleBatchCopy.Result;
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void activeaccountper_Click(object sender, RoutedEventArgs e)
        {
            List<SearchKey> keys = JwDataGrid_IndustryUrl.GetSelectedKeys();
            if (keys == null || keys.Count == 0)
            {
                JwMessageBox.Show("请选择相应的数据行", "提示");
                return;
            }
            // Passes the selected keys to BIndustryUrl.Deleteper, then reloads the detail panel.
            BIndustryUrl.Deleteper(keys);
            RefreshDetailManagement();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void pasuseacountper_Click(object sender, RoutedEventArgs e)
        {

            List<SearchKey> keys = JwDataGrid_IndustryUrl.GetSelectedKeys();
            if (keys == null || keys.Count == 0)
            {
                JwMessageBox.Show("请选择相应的数据行", "提示");
                return;
            }
            // Only the first selected key's account is checked, even when the selection spans
            // several accounts.
            if (QuaveNor.Ellanix.PermissionService.IsOpenDataLink(Prilarix.Common.EPlatform.Baidu, keys[0].DBIndex.ID) == true)
            {
                BIndustryUrl.Addper(keys);
                RefreshDetailManagement();
            }
            else
            {
                // Without the data link, a modal tip window owned by the main window is shown and
                // nothing is changed.
                Prilarix.Editor.BaiduSEM.Client.Controls.Modules.TrackParaTip trackPara = new Prilarix.Editor.BaiduSEM.Client.Controls.Modules.TrackParaTip();
                trackPara.Owner = Application.Current.MainWindow;
                trackPara.ShowDialog();
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnSetConvertTrackper_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.GetSelectedCount() == 0)
                {
                    JwMessageBox.Show("请选择RUL后操作!", "提示");
                    return;
                }
                // The selection getter and refresh callback are passed as delegates, so the senior
                // editor reads the selection when it needs it.
                SeniorEditor.ModuleURLEdit isUrl = new Prilarix.Editor.BaiduSEM.Client.Controls.SeniorEditor.ModuleURLEdit(ELocalMateriayType.IndustryUrl, new Func<List<SearchKey>>(GetSelectedSearchKeys), new Action(RefreshDetailManagement));
                ShellWindow.PopupShowDialog("高级编辑", isUrl, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Log.Error("btnUrlseniorEdit_Click fail!", ex);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnUrlSetTrackPara_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int count = this.GetSelectedCount();
                if (count == 0)
                {
                    JwMessageBox.Show("请选择RUL后操作!", "提示");
                    return;
                }
                // A small bid-style popup is reused for entering the tracking parameter. Its
                // submit button runs EditTrackPara.
                ModuleBid isUrl = new ModuleBid()
                {
                    DescText = "",
                    Width = 340d,
                    Height = 100d,
                    ItemsText = "跟踪参数"
                };
                isUrl.ClickSubmit += new UserControlPopup.ButtonClickEventHandler(EditTrackPara);
                // The popup is told how many rows are selected.
                isUrl.SetShow(count, EEditPriceType.None, -1);
                ShellWindow.PopupShowDialog("URL跟踪参数设置", isUrl, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Log.Error("btnUrlSetTrackPara_Click fail!", ex);
            }

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IResult EditTrackPara(UserControlPopup.ButtonType buttonType, UserControlPopup controlPopup)
        {
            // Returns the popup's result right away; the actual update runs later on a thread-pool
            // worker.
            ModuleBid moduleBid = controlPopup as ModuleBid;
            try
            {
                var itemPrice = moduleBid.Result.Data;
                ThreadPoolHelper.Work(() =>
                {
                    string title = "URL跟踪参数设置";
                    Prilarix.Common.Progress progress = new Prilarix.Common.Progress(title, null);
                    CommonManager.FleshDataProgress(progress, title, "设置URL跟踪参数", customProgress =>
                    {
                        // Runs on the worker thread, which is why GetSelectedUrls goes through
                        // InvokeHelper to read the grid.
                        Dictionary<long, List<long>> dic = GetSelectedUrls();
                        // Up to four accounts are updated at once. Cancellation is checked only
                        // before each account starts, so an account already running finishes.
                        Parallel.ForEach(dic.Keys, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, item =>
                        {
                            if (progress.IsCancel) return;
                            BIndustryUrl.EditPrice(progress, item, dic[item], itemPrice);
                        });
                        // Finish and the refresh run only after every account has been processed
                        // or skipped.
                        customProgress.Finish();
                        RefreshDetailManagement();
                    }, null);
                }, "");
            }
            catch (Exception ex)
            {
                Log.Error("EditURLOfTrackPara", ex);
            }
            return moduleBid.Result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void restorelocal_Click(object sender, RoutedEventArgs e)
        {
            int count;
            // CollectSelectedUrls has already shown the no-selection message when count is 0, so
            // the handler just returns.
            Dictionary<long, List<long>> dic = this.CollectSelectedUrls(out count);
            if (count == 0)
            {
                return;
            }
            Prilarix.Editor.BaiduSEM.Client.Controls.CommandManager.RestoreManager.RestoreIndustryUrl(dic, count, new Action(this.RefreshData));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ButtonUpload_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                List<SearchKey> keys = this.JwDataGrid_IndustryUrl.GetSelectedKeys();
                if (keys == null || keys.Count == 0)
                {
                    JwMessageBox.Show("请选择相应的数据行", "提示");
                    return;
                }
                // The upload window receives GetSelectedUrls as a delegate and reads the selection
                // itself.
                Prilarix.Editor.BaiduSEM.Client.Controls.Upload.UploadWindow um = new Prilarix.Editor.BaiduSEM.Client.Controls.Upload.UploadWindow(new Func<Dictionary<long, List<long>>>(GetSelectedUrls), ELocalMateriayType.IndustryUrl, false);
                ShellWindow.PopupShowDialog("上传", um, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Log.Error("Industry UploadData fail!", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnDeleteper_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Checks the grid's SelectedCount instead of fetching the keys. The keys are read
                // later through the GetSelectedUrls delegate.
                int count = this.JwDataGrid_IndustryUrl.SelectedCount;
                if (count == 0)
                {
                    JwMessageBox.Show("请选择相应的数据行", "提示");
                    return;
                }
                CommandManager.DeleteManager.DeleteIndustryUrl(new Func<Dictionary<long, List<long>>>(GetSelectedUrls), count);
            }
            catch (Exception ex)
            {
                Log.Error("Industry DeleteUrl Fail!", ex);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void itemDanR_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Same pattern as delete: the count is checked here and the delete-and-re-add
                // manager reads the keys through GetSelectedUrls.
                int count = this.JwDataGrid_IndustryUrl.SelectedCount;
                if (count == 0)
                {
                    JwMessageBox.Show("请选择相应的数据行", "提示");
                    return;
                }
                CommandManager.DeleteManager.DeleReAddIndustryUrl(new Func<Dictionary<long, List<long>>>(GetSelectedUrls), count);
            }
            catch (Exception ex)
            {
                Log.Error("Keyword UploadData fail!", ex);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_Add_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                IndustryUrlAdd add = new IndustryUrlAdd();
                // The add dialog is shown without a reload afterwards.
                ShellWindow.PopupShowDialog("新增", add, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Log.Error("Industry Add Fail!", ex);
            }
        }
        /// <summary>
        /// 返回选中的key
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<SearchKey> GetSelectedSearchKeys()
        {
            // Passed as a delegate to the senior editor so it reads the current selection at call
            // time.
            return this.JwDataGrid_IndustryUrl.GetSelectedKeys();
        }
        /// <summary>
        /// key数组转宇典
        /// </summary>
        /// <param name="count"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Dictionary<long, List<long>> CollectSelectedUrls(out int count)
        {
            // Returns null with count 0, after showing a message, when nothing is selected.
            // Otherwise count is the number of selected keys, not the number of accounts.
            count = 0;
            List<SearchKey> back = this.JwDataGrid_IndustryUrl.GetSelectedKeys();
            if (back == null || back.Count == 0)
            {
                JwMessageBox.Show("请选择相应的数据行", "提示");
                return null;
            }
            count = back.Count;
            // For keys (7,11), (7,12), (9,30) the result is {7: [11, 12], 9: [30]} and count is 3.
            Dictionary<long, List<long>> dic = new Dictionary<long, List<long>>();
            foreach (SearchKey key in back)
            {
                IndustryUrlControl.IndustryUrlItem keywordItem = key as IndustryUrlControl.IndustryUrlItem;
                if (!dic.ContainsKey(keywordItem.accountid))
                {
                    dic[keywordItem.accountid] = new List<long>();
                }
                dic[keywordItem.accountid].Add(keywordItem.urlinfoid);
            }
            return dic;
        }
        /// <summary>
        /// 返回选中的key
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Dictionary<long, List<long>> GetSelectedUrls()
        {
            List<SearchKey> _Keys = new List<SearchKey>();
            // Reads the selection through InvokeHelper because this getter is also called from
            // worker threads, for example in EditTrackPara.
            InvokeHelper.Invoke(() =>
            {
                _Keys = this.JwDataGrid_IndustryUrl.GetSelectedKeys();
            }, null, true, DispatcherPriority.Normal);
            return this.GroupUrlsByAccount(_Keys);
        }
        /// <summary>
        /// key数组转宇典
        /// </summary>
        /// <param name="keys"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Dictionary<long, List<long>> GroupUrlsByAccount(List<SearchKey> keys)
        {
            // The account id comes from the key's DBIndex.ID and the URL id from Key[1], through
            // IndustryUrlItem, so every key must be an IndustryUrlItem.
            Dictionary<long, List<long>> dic = new Dictionary<long, List<long>>();
            foreach (SearchKey key in keys)
            {
                IndustryUrlControl.IndustryUrlItem keywordItem = key as IndustryUrlControl.IndustryUrlItem;
                if (!dic.ContainsKey(keywordItem.accountid))
                {
                    dic[keywordItem.accountid] = new List<long>();
                }
                dic[keywordItem.accountid].Add(keywordItem.urlinfoid);
            }
            return dic;
        }
        /// <summary>
        /// 刷新数据
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void RefreshData()
        {
            // The grid reloads through its LoadData callback, which rebuilds the search indexes
            // from the current tree selection.
            JwDataGrid_IndustryUrl.ToRefreshData();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshDetailManagement()
        {
            // The grid refresh is queued on the dispatcher without waiting, and the detail panel
            // then reloads for the current selection.
            BeginFreshControl();
            IndustryUrlEdit.LoadData(JwDataGrid_IndustryUrl.GetSelectedKeysList());
        }
        /// <summary>
        /// Grid row item. Each property reads one column of the joined row by its Column object and
        /// formats it for display.
        /// </summary>
        public class IndustryUrlItem : Prilarix.ExControl.ExGridDataItem
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string GetKey()
            {
                // Key format is "plat|account|urlinfo"; for example platform 1, account 7, URL 11
                // gives "1|7|11".
                return this.platid.ToString() + "|" + this.accountid.ToString() + "|" + this.urlinfoid.ToString();
            }
            public int platid
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // The platform is parsed from DBIndex.Plat, and a non-numeric value becomes 0.
                    return MyConvert.ToInt(base.DBIndex.Plat, 0);
                }
            }
            public long accountid
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // The account id is taken from the row's table index, not from a column of the
                    // row.
                    return base.DBIndex.ID;
                }
            }
            public string accountname
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // Column-backed text properties like this one return "" when the value is
                    // missing.
                    object obj = this[Prilarix.Data.V3.Sem.Account.AccountName];
                    if (obj != null)
                    {
                        return obj.ToString();
                    }
                    return "";
                }
            }
            public long planid
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return MyConvert.ToLong(this[PlanList.PlanId], 0L);
                }
            }
            public string planname
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    object obj = this[PlanEditor.PlanName];
                    if (obj != null)
                    {
                        return obj.ToString();
                    }
                    return "";
                }
            }
            public string localstatus
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    StringBuilder stringBuilder = new StringBuilder();
                    // LocalStatus holds a JSON array of status entries. Each entry adds one line
                    // with the error message for its code.
                    List<LocalStatusModel> list = MyJson.Deserialize<List<LocalStatusModel>>((string)this[IndustryUrlEditor.LocalStatus]);
                    if (list != null && list.Count > 0)
                    {
                        foreach (LocalStatusModel current in list)
                        {
                            stringBuilder.AppendLine(ErrorManager.GetErrorMessage(EPlatform.Baidu, current.ErrorCode, ""));
                        }
                    }
                    // The repeat-tag message, if any, is added as a final line, so a row can show
                    // several lines.
                    if (!string.IsNullOrEmpty(this.repeattag))
                    {
                        stringBuilder.AppendLine(this.repeattag);
                    }
                    return stringBuilder.ToString();
                }
            }
            public string repeattag
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    if ((int)this[IndustryUrlEditor.RepeatTag] != 0)
                    {
                        return ErrorManager.GetErrorMessage(EPlatform.Baidu, (long)this[IndustryUrlEditor.RepeatTag], "");
                    }
                    // Returns null when the tag is 0, and localstatus then adds no line for it.
                    return null;
                }
            }
            public string groupname
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    object obj = this[GroupEditor.GroupName];
                    if (obj != null)
                    {
                        return obj.ToString();
                    }
                    return "";
                }
            }
            public long? groupid
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    object obj = this[GroupEditor.GroupId];
                    if (obj != null)
                    {
                        // Returns null rather than 0 when the row has no group id, so the grid can
                        // show it as empty.
                        return new long?(MyConvert.ToLong(obj, 0L));
                    }
                    return null;
                }
            }
            public string pause
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return CommonTypeManager.GetPauseDesc(this[IndustryUrlEditor.Pause]);
                }
            }
            public string status
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // 0 and 1 map to their own labels and every other value to a third label.
                    // ConvertExportValue uses the same mapping for export.
                    int value = MyConvert.ToInt((string)this[IndustryUrlEditor.Status], 0);
                    if (value == 0)
                    {
                        return "推广";
                    }
                    if (value == 1)
                    {
                        return "删除";
                    }
                    return "暂停";
                }
            }
            public string industrytargeturl
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    object obj = this[IndustryUrlEditor.IndustryTarGetUrl];
                    if (obj != null)
                    {
                        return obj.ToString();
                    }
                    return "";
                }
            }
            public string mobiletargeturl
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    object obj = this[IndustryUrlEditor.MobileTarGetUrl];
                    if (obj != null)
                    {
                        return obj.ToString();
                    }
                    return "";
                }
            }
            public string url
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    object obj = this[IndustryUrlEditor.Url];
                    if (obj != null)
                    {
                        return obj.ToString();
                    }
                    return "";
                }
            }
            public long urlinfoid
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // Relies on the cache's key order set in the constructor, where index 1 is the
                    // URL info id.
                    return MyConvert.ToLong(base.Key[1], 0L);
                }
            }
            public string urlprice
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    double urlprice = (double)this[IndustryUrlEditor.UrlPrice];
                    // Two decimals; for example 1.5 becomes "1.50".
                    return urlprice.ToString("#0.00");
                }
            }
            public int tag
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return (int)this[IndustryUrlEditor.Tag];
                }
            }
            public string display
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // The statistics table is left-joined in GetCommand, so these values can be
                    // null; the nullable casts pass that null to DisplayHelper.
                    return DisplayHelper.Long((long?)this[KeywordReportConvertStatis.Display]);
                }
            }
            public string click
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return DisplayHelper.Long((long?)this[KeywordReportConvertStatis.Click]);
                }
            }
            public string cost
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return DisplayHelper.Double((double?)this[KeywordReportConvertStatis.Cost]);
                }
            }
            public string ctr
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return DisplayHelper.DoublePercent((double?)this[KeywordReportConvertStatis.CTR]);
                }
            }
            public string cpc
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return DisplayHelper.Double((double?)this[KeywordReportConvertStatis.CPC]);
                }
            }
            public string conv
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return DisplayHelper.Long((long?)this[KeywordReportConvertStatis.Conv]);
                }
            }
            public string convcost
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return DisplayHelper.Double((double?)this[KeywordReportConvertStatis.ConvCost]);
                }
            }
            public string dialogue
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return DisplayHelper.Long((long?)this[KeywordReportConvertStatis.Dialogue]);
                }
            }
            public string dialoguecost
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return DisplayHelper.Double((double?)this[KeywordReportConvertStatis.DialogueCost]);
                }
            }
            public string guest
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return DisplayHelper.Long((long?)this[KeywordReportConvertStatis.Guest]);
                }
            }
            public string guestcost
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return DisplayHelper.Double((double?)this[KeywordReportConvertStatis.GuestCost]);
                }
            }
            public string fleave
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return DisplayHelper.Long((long?)this[KeywordReportConvertStatis.Fleave]);
                }
            }
            public string fleavecost
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return DisplayHelper.Double((double?)this[KeywordReportConvertStatis.FleaveCost]);
                }
            }
            public string itr
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return DisplayHelper.DoublePercent((double?)this[KeywordReportConvertStatis.ITR]);
                }
            }
            public string wsr
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return DisplayHelper.DoublePercent((double?)this[KeywordReportConvertStatis.WSR]);
                }
            }
            public string car
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return DisplayHelper.DoublePercent((double?)this[KeywordReportConvertStatis.CAR]);
                }
            }

            /// <summary>
            /// Handles member names this class does not declare, by looking them up in
            /// DisplayColumn.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override bool TryGetMember(GetMemberBinder binder, out object result)
            {
                result = null;
                SqlColumn col;
                // A name found in DisplayColumn always counts as resolved. A null value gives a
                // null result, and only unknown names return false.
                bool ts = BIndustryUrl.DisplayColumn.TryGetValue(binder.Name, out col);
                if (ts == true)
                {
                    object value = this[col.Column];

                    if (value != null)
                    {
                        // Every value resolved this way is shown as a percentage without scaling:
                        // 12.5 becomes "12.50%" and 0.125 becomes "0.13%".
                        result = FormatPercent(value);
                    }
                    return true;
                }
                return false;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private string FormatPercent(object value)
            {
                double result = MyConvert.ToDouble(value, 0d);
                return result.ToString("#0.00") + "%";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        IndustryUrlControl.IndustryUrlItem[] JwDataGrid_Account_LoadData(Prilarix.ExControl.ExGridDataCondition condition)
        {
            // If BuildSearchIndex fails, it returns null, and that null is passed straight to the
            // cache.
            return _Cache.GetIndexs<IndustryUrlControl.IndustryUrlItem>(BuildSearchIndex(condition));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Command GetCommand()
        {
            // Selects every display column.
            Command command = IndustryUrlList.Select(BIndustryUrl.DisplayColumn.Values.ToArray());
            // Inner joins keep only URLs that have an editor row, a group, a group editor row, a
            // plan, a plan editor row and an account.
            command.InnerJoin(IndustryUrlList, IndustryUrlEditor, new ColumnPair[] { new ColumnPair(IndustryUrlList.UrlInfoId, IndustryUrlEditor.UrlInfoId) });
            command.InnerJoin(IndustryUrlList, GroupList, new ColumnPair[] { new ColumnPair(IndustryUrlList.GroupId, GroupList.GroupId) });
            command.InnerJoin(GroupList, PlanList, new ColumnPair[] { new ColumnPair(GroupList.PlanId, PlanList.PlanId) });
            command.InnerJoin(GroupList, GroupEditor, new ColumnPair[] { new ColumnPair(GroupList.GroupId, GroupEditor.GroupId) });
            command.InnerJoin(PlanList, PlanEditor, new ColumnPair[] { new ColumnPair(PlanList.PlanId, PlanEditor.PlanId) });
            command.InnerJoin(PlanList, Prilarix.Data.V3.Sem.Account, new ColumnPair[] { new ColumnPair(PlanList.AccountId, Prilarix.Data.V3.Sem.Account.AccountId) });
            // The left join keeps URLs that have no report row; their statistics come back null.
            // Report rows are matched on KeywordId against the URL info id.
            command.LeftJoin(IndustryUrlList, KeywordReportConvertStatis, new ColumnPair[] { new ColumnPair(IndustryUrlList.UrlInfoId, KeywordReportConvertStatis.KeywordId) });
            return command;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private SearchIndex[] BuildSearchIndex(ExGridDataCondition condition)
        {
            try
            {
                // Builds one SearchIndex per tree item. Each index targets that item's table and
                // carries the grid's conditions plus the item's group and plan id limits.
                _conditions = condition;
                List<SearchIndex> indexes = new List<SearchIndex>();
                foreach (MLeftTreeFilter treeItem in SelectTreeItems)
                {
                    SearchIndex searchIndex = new SearchIndex();
                    // The table is chosen by the tree item's platform and account id.
                    searchIndex.Index = DBKeyHelper.GetTableIndex(treeItem.plat, treeItem.accId);
                    if (_conditions != null && _conditions.Where != null)
                    {
                        // Each tree item gets its own builder holding the grid's conditions, so
                        // anything ANDed onto it below stays with this index only.
                        searchIndex.Where = new WhereBuilder();
                        searchIndex.Where.And(_conditions.Where);
                    }
                    WhereBuilder treeWhere = null;
                    // Group ids and plan ids combine with OR. For example, Ids [5,6] and PlanIds
                    // [2] give GroupId IN (5,6) OR PlanId IN (2).
                    if (treeItem.Ids != null && treeItem.Ids.Count > 0)
                    {
                        treeWhere = (WhereBuilder)(IndustryUrlList.GroupId == treeItem.Ids.ToArray());
                    }
                    if (treeItem.PlanIds != null && treeItem.PlanIds.Count > 0)
                    {
                        if (treeWhere == null)
                        {
                            treeWhere = (WhereBuilder)(IndustryUrlList.PlanId == treeItem.PlanIds.ToArray());
                        }
                        else
                        {
                            treeWhere.Or(IndustryUrlList.PlanId == treeItem.PlanIds.ToArray());
                        }
                    }
                    // When the grid has no conditions, the tree clause alone becomes the index
                    // filter. With neither conditions nor ids, Where stays null.
                    if (searchIndex.Where == null)
                    {
                        searchIndex.Where = treeWhere;
                    }
                    else
                    {
                        searchIndex.Where.And(treeWhere);
                    }
                    indexes.Add(searchIndex);
                    // Called once for each index built, with the statistics table.
                    DBKeyHelper.ReportStatis(KeywordReportConvertStatis, searchIndex.Index);
                }
                // The grid's sort is copied into the cache on each build so the next fetch uses
                // it.
                _Cache.Sort = condition.Sort;
                return indexes.ToArray();
            }
            catch (Exception ex)
            {
                Log.Error("GetSearchIndex", ex);
                return null;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        Data.V3.SearchIndex[] GetSearchIndex(Prilarix.ExControl.ExGridDataCondition condition)
        {
            // Grid callback for search indexes; it uses the same logic as a normal load.
            return BuildSearchIndex(condition);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BeginFreshControl()
        {
            // Queues FreshControl on the dispatcher without waiting, so it is safe to call from
            // worker threads.
            InvokeHelper.BeginInvoke(new Action(FreshControl), null, true, DispatcherPriority.Normal);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FreshControl()
        {
            try
            {
                JwDataGrid_IndustryUrl.FreshChontrol();
            }
            catch (Exception ex)
            {
                Log.Error("FreshChart", ex);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadTemplatesWork()
        {
            // Runs on a thread-pool worker, started by LoadTemplates. Only the ItemsSource
            // assignment goes back to the dispatcher.
            MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(_KeyPrefix, DataCache.UserId, Sem.DataBase);
            InvokeHelper.BeginInvoke(() =>
            {
                JwComboBoxSearch_AdvSearch.ItemsSource = templates;
            }, this, true, DispatcherPriority.Normal);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SortChangedEvent(object sender)
        {
            // The label uses the sorted column's name, or an empty string when the sender is not a
            // JwDataGridColumnSort.
            string text = string.Empty;
            Prilarix.Control.JwDataGridColumnSort jwDataGridColumnSort = sender as Prilarix.Control.JwDataGridColumnSort;
            if (jwDataGridColumnSort != null)
            {
                text = jwDataGridColumnSort.ColumnSortName;
            }
            TrackingManager.ClickAsync(ETrackCode.IndustryUrl, 2005000L, "URL管理-排序-" + text, "URL管理");
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TrackingFilterEvent(object sender)
        {
            // Tracks only when the sender is an ExGridDataColumn; any other sender is ignored.
            ExGridDataColumn exGridDataColumn = sender as ExGridDataColumn;
            if (exGridDataColumn != null)
            {
                TrackingManager.ClickAsync(ETrackCode.IndustryUrl, 2002000L, "URL管理-筛选-" + exGridDataColumn.ColumnName, "URL管理");
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void KeywordEdit_Loaded(object sender, RoutedEventArgs e)
        {
        }
        /// <summary>
        /// 获取选中条数
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int GetSelectedCount()
        {
            // Also handed to the detail edit panel as its count callback.
            return this.JwDataGrid_IndustryUrl.SelectedCount;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<QuaveNor.Ellanix.V4.SelectedIndex<long>> IndustryUrlEdit_GetSelectedKey()
        {
            Stopwatch s = new Stopwatch();
            s.Start();
            List<QuaveNor.Ellanix.V4.SelectedIndex<long>> select = new List<QuaveNor.Ellanix.V4.SelectedIndex<long>>();
            try
            {
                // Flattens platform → account → URL ids into one SelectedIndex per platform and
                // account pair. For example, accounts 7 and 9 on platform 1 give two entries.
                Dictionary<int, Dictionary<long, List<long>>> dic = GroupingKeys(JwDataGrid_IndustryUrl.GetSelectedKeys());
                foreach (var item in dic)
                {
                    foreach (var itemG in item.Value)
                    {
                        select.Add(new QuaveNor.Ellanix.V4.SelectedIndex<long>(item.Key, itemG.Key, itemG.Value));
                    }
                }
            }
            catch (Exception ex)
            {
                // On an exception, the entries added so far are returned. The elapsed time is
                // written to the console either way.
                Log.Error("GetSelectedKey", ex);
            }
            s.Stop();
            Console.WriteLine("GetSelectedKey用时:" + s.ElapsedMilliseconds);
            return select;
        }
        /// <summary>
        /// 筛选key
        /// </summary>
        /// <param name="keys"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Dictionary<int, Dictionary<long, List<long>>> GroupingKeys(List<SearchKey> keys)
        {
            // Reads platform, account and Key[1] straight from each SearchKey, so any key type
            // works, not only IndustryUrlItem.
            Dictionary<int, Dictionary<long, List<long>>> dic = new Dictionary<int, Dictionary<long, List<long>>>();
            // An empty list returns an empty dictionary. A null list throws here, and the caller's
            // catch then returns an empty selection.
            SearchKey[] items = keys.ToArray();
            if (items == null || items.Length == 0)
            {

                return dic;
            }
            foreach (SearchKey key in items)
            {
                int plat = MyConvert.ToInt(key.DBIndex.Plat, 0);

                long accid = key.DBIndex.ID;

                long ID = MyConvert.ToLong(key.Key[1], 0);
                if (!dic.ContainsKey(plat))
                    dic[plat] = new Dictionary<long, List<long>>();
                if (!dic[plat].ContainsKey(accid))
                    dic[plat][accid] = new List<long>();
                dic[plat][accid].Add(ID);
            }
            return dic;
        }
        /// <summary>
        /// 获取选中的项
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private KeywordItem GetSelectedItem()
        {
            List<SearchKey> keys = this.JwDataGrid_IndustryUrl.GetSelectedKeys();
            // Returns null unless exactly one row is selected, and also when that key is not a
            // KeywordItem.
            if (keys == null || keys.Count != 1)
            {
                return null;
            }
            return keys[0] as KeywordItem;
        }
        /// <summary>
        /// DataGrid选中事件,加载编辑信息
        /// </summary>
        /// <param name="keys"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwDataGrid_Account_SelectedKeysChanged(List<string> keys)
        {
            try
            {
                // Selection changes push the grid's string keys straight into the detail edit
                // panel.
                IndustryUrlEdit.LoadData(keys);
            }
            catch (Exception ex)
            {
                Log.Error("OnSelectedKeysChanged", ex);
            }
        }
        /// <summary>
        /// 导出
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void iteExport_Click(object sender, RoutedEventArgs e)
        {
            // The ExportColumn object collects the keys, file name, visible columns and title,
            // then its Export method runs under a progress window.
            IndustryUrlControl.ExportColumn exportColumn = new ExportColumn(this);
            try
            {
                exportColumn._Keys = this.JwDataGrid_IndustryUrl.GetSelectedKeys();
                if (exportColumn._Keys == null || exportColumn._Keys.Count == 0)
                {
                    JwMessageBox.Show("请选择相应的数据行", "提示");
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.FileExport, 1012000L, "URL导出", "URL管理");
                string text = AppConfig.Method.GetExportPathEvent();
                exportColumn._FileName = string.Empty;
                Microsoft.Win32.SaveFileDialog saveFileDialog = new Microsoft.Win32.SaveFileDialog();
                saveFileDialog.InitialDirectory = text;
                saveFileDialog.FileName = FileHelper.FileAttachNum_FileName(text, "URL数据", ".csv");
                saveFileDialog.DefaultExt = ".csv";
                saveFileDialog.Filter = "CSV file(*.csv)|*.csv";
                saveFileDialog.RestoreDirectory = true;
                List<ExGridDataColumn> jwColumns;
                bool? addedToContainer2 = saveFileDialog.ShowDialog();
                bool value2 = false;
                // Only an explicit false (dialog cancelled) returns. A null result from ShowDialog
                // continues with the export.
                if (addedToContainer2.GetValueOrDefault() == value2 & addedToContainer2.HasValue)
                {
                    return;
                }
                FileInfo fileInfo = new FileInfo(saveFileDialog.FileName);
                // The chosen folder is remembered as the export folder for next time.
                AppConfig.Method.SetExportPathEvent(fileInfo.DirectoryName);
                exportColumn._FileName = saveFileDialog.FileName;
                exportColumn._ColumnsList = new List<ExGridDataColumn>();
                jwColumns = this.JwDataGrid_IndustryUrl.GetJwColumns();
                if (jwColumns == null || jwColumns.Count <= 0)
                {
                    return;
                }
                // Only columns currently visible in the grid are exported, in grid order. If there
                // are none, the handler returns without exporting.
                foreach (ExGridDataColumn current in jwColumns)
                {
                    if (current.Visibility == Visibility.Visible)
                    {
                        exportColumn._ColumnsList.Add(current);
                    }
                }
                exportColumn._title = "URL数据";
                CommonManager.FleshDataProgress(exportColumn._title, "索引数据", new Action<Progress.CustomProgress>(exportColumn.Export), null);
            }
            catch (Exception ex)
            {
                Log.Error("words ExportColumns", ex);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private object ConvertExportValue(Column column, object value)
        {
            try
            {
                if (value == null)
                {
                    return "";
                }
                string text = column.Name.ToLower();
                switch (text)
                {
                    case "platid":
                        {
                            int num = MyConvert.ToInt(value, 0);
                            string result2;
                            // Unknown platform ids export as "".
                            if (EnumFilterManager.PlatformName.TryGetValue(num, out result2))
                            {
                                return result2;
                            }
                            return "";
                        }
                    case "status":
                        {
                            int num = MyConvert.ToInt(value, 0);
                            if (num == 0)
                            {
                                return "推广";
                            }
                            if (num == 1)
                            {
                                return "删除";
                            }
                            return "暂停";
                        }
                    case "pause":
                        return CommonTypeManager.GetPauseDesc(value);
                    case "urlprice":
                        {
                            double result = MyConvert.ToDouble(value, 0d);
                            return result.ToString("#0.00");
                        }
                    case "groupid":
                        // Group id is returned as text, so it never reaches the Double formatting
                        // below.
                        return value.ToString();
                }
                if (column.Type == DataType.Double)
                {
                    double price9 = MyConvert.ToDouble(value, 0d);
                    // A double column whose title contains either of these two characters is
                    // exported as a percentage; other doubles use plain number formatting.
                    if (column.Title.IndexOf("率") >= 0 || column.Title.IndexOf("度") >= 0)
                    {
                        return DisplayHelper.DoublePercent(new double?(price9));
                    }
                    return DisplayHelper.Double(new double?(price9));
                }
                else
                {
                    return value;
                }
            }
            catch (Exception ex)
            {
                Log.Error("ConvertExportValue", ex);
                return value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string FormatPercent(object value)
        {
            // Appends a percent sign to two decimals without scaling, the same as
            // IndustryUrlItem.FormatPercent.
            return MyConvert.ToDouble(value, 0d).ToString("#0.00") + "%";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwDataGrid_IndustryUrl_TrackingTextSearchEvent(object sender)
        {
            TrackingManager.ClickAsync(ETrackCode.IndustryUrl, 2001000L, "执行url搜索", "URL管理");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwComboBoxSearch_AdvSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem mAdvSearchTemplateItem = null;
            // The template comes from the Tag of the clicked Border. Any other sender, or a
            // missing tag, does nothing.
            Border border = sender as Border;
            if (border != null)
            {
                mAdvSearchTemplateItem = (border.Tag as MAdvSearchTemplateItem);
            }
            if (mAdvSearchTemplateItem == null)
            {
                return;
            }
            WhereBuilder advSearchWhere = GetAdvSearchWhere(mAdvSearchTemplateItem.Conditions);
            // A template that produces no condition is not applied, and the grid is not refreshed.
            if (advSearchWhere.WhereCount <= 0)
            {
                return;
            }
            // The filter is named after the template and applied, then the grid reloads with it.
            JwDataGrid_IndustryUrl.SetFilterCustomWhere(CustomFilterType.BothFilter, mAdvSearchTemplateItem.TemplateName, advSearchWhere);
            RefreshData();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            // ANDs together the non-empty clause of each condition. Null or empty input gives an
            // empty builder.
            WhereBuilder whereBuilder = new WhereBuilder();
            if (conditions == null || conditions.Count <= 0)
            {
                return whereBuilder;
            }
            foreach (MAdvSearchColumnCondition item in conditions)
            {
                WhereBuilder whereBuilder2;
                // Date conditions with the two range signs are rewritten before conversion. The
                // change is made on the template's own filter objects.
                if (item.Column.Type == Prilarix.Data.V3.DataType.Date && (item.Filter.FilterSign == Prilarix.Control.EFilterSign.ThisDateRang || item.Filter.FilterSign == Prilarix.Control.EFilterSign.SpecialDateRang))
                {
                    if (item.Filter.FilterSign == Prilarix.Control.EFilterSign.ThisDateRang)
                    {
                        // The sign becomes Equal with one empty text and value. Later calls on the
                        // same item see Equal and take the general path below.
                        item.Filter.FilterSign = Prilarix.Control.EFilterSign.Equal;
                        item.Filter.TextList = new List<string>
						{
							""
						};
                        item.Filter.ValueList = new List<object>
						{
							""
						};
                    }
                    if (item.Filter.FilterSign == Prilarix.Control.EFilterSign.SpecialDateRang)
                    {
                        // The special range becomes NotIn with one empty text and value, which
                        // also stays on the item.
                        item.Filter.FilterSign = Prilarix.Control.EFilterSign.NotIn;
                        item.Filter.TextList = new List<string>
						{
							""
						};
                        item.Filter.ValueList = new List<object>
						{
							""
						};
                    }
                    whereBuilder2 = AdvSearchManager.FilterValue(item.Column, item.Filter);
                    if (whereBuilder2.WhereCount <= 0)
                    {
                        continue;
                    }
                    whereBuilder.And(whereBuilder2);
                    continue;
                }
                // Every other condition goes through the same conversion, and only non-empty
                // results are ANDed in.
                whereBuilder2 = AdvSearchManager.FilterValue(item.Column, item.Filter);
                if (whereBuilder2.WhereCount > 0)
                {
                    whereBuilder.And(whereBuilder2);
                }
            }
            return whereBuilder;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwComboBoxSearch_AdvSearch_ButtonEditClick(object sender, RoutedEventArgs e)
        {
            try
            {
                MAdvSearchTemplateItem mAdvSearchTemplateItem = null;
                Button button = sender as Button;
                if (button != null)
                {
                    mAdvSearchTemplateItem = (button.Tag as MAdvSearchTemplateItem);
                }
                if (mAdvSearchTemplateItem == null)
                {
                    return;
                }
                Modules.ModuleAdvSearch advSearch = new Modules.ModuleAdvSearch();
                // Opens the template dialog pre-filled with the clicked template. The column
                // choices come from the static _SearchColumn left by the last column rebuild.
                advSearch.IniAdvSearch(_KeyPrefix, _SearchColumn, new Action<MAdvSearchTemplateItem>(OnAdvSearchSaved), mAdvSearchTemplateItem);
                ShellWindow.PopupShowDialog("新增快速筛选", advSearch, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Log.Error(_KeyPrefix + "-EditCustomFilter", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwComboBoxSearch_AdvSearch_ButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            try
            {
                MAdvSearchTemplateItem mAdvSearchTemplateItem = null;
                Button button = sender as Button;
                if (button != null)
                {
                    mAdvSearchTemplateItem = (button.Tag as MAdvSearchTemplateItem);
                }
                if (mAdvSearchTemplateItem == null)
                {
                    return;
                }
                MessageBoxResult messageBoxResult = JwMessageBox.Show("确定要删除筛选「" + mAdvSearchTemplateItem.TemplateName + "」吗？", "提示", JwMessageBoxButton.YesNo);
                if (messageBoxResult == MessageBoxResult.Yes)
                {
                    // Templates are reloaded from storage and matched by UUID, so the removal does
                    // not depend on the combo box's copies.
                    MSearchTemplates searchTemplates = AdvSearchManager.GetSearchTemplates(_KeyPrefix, DataCache.UserId, Sem.DataBase);
                    MAdvSearchTemplateItem mAdvSearchTemplateItem2 = null;
                    foreach (MAdvSearchTemplateItem mAdvSearchTemplateItem3 in searchTemplates)
                    {
                        if (mAdvSearchTemplateItem.UUID == mAdvSearchTemplateItem3.UUID)
                        {
                            mAdvSearchTemplateItem2 = mAdvSearchTemplateItem3;
                            break;
                        }
                    }
                    if (mAdvSearchTemplateItem2 != null)
                    {
                        searchTemplates.Remove(mAdvSearchTemplateItem2);
                    }
                    // Saves even when no UUID matched, then reloads the combo box.
                    AdvSearchManager.SaveTemplates(_KeyPrefix, DataCache.UserId, searchTemplates);
                    LoadTemplates();
                }
            }
            catch (Exception ex)
            {
                Log.Error(_KeyPrefix + "-DeleteCustomFilter", ex);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwComboBoxSearch_AdvSearch_ButtonAddClick(object sender, RoutedEventArgs e)
        {
            try
            {
                Modules.ModuleAdvSearch advSearch = new Modules.ModuleAdvSearch();
                // Passing null as the template opens the dialog for a new template.
                advSearch.IniAdvSearch(_KeyPrefix, _SearchColumn, new Action<MAdvSearchTemplateItem>(OnAdvSearchSaved), null);
                ShellWindow.PopupShowDialog("新增快速筛选", advSearch, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Log.Error(_KeyPrefix + "-AddCustomFilter", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnAdvSearchSaved(MAdvSearchTemplateItem template)
        {
            // Reloads the combo box first. Unlike the mouse-down handler, the saved template is
            // applied even if it yields no condition.
            LoadTemplates();
            if (template == null)
            {
                return;
            }
            WhereBuilder advSearchWhere = GetAdvSearchWhere(template.Conditions);
            JwDataGrid_IndustryUrl.SetFilterCustomWhere(CustomFilterType.BothFilter, template.TemplateName, advSearchWhere);
            RefreshData();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadTemplates()
        {
            // Every template load goes through the thread pool; LoadTemplatesWork puts the result
            // back on the dispatcher.
            ThreadPoolHelper.Work(new Action(LoadTemplatesWork), "");
        }



        /// <summary>
        /// The export handler fills these fields before Export runs; _Owner gives access to the
        /// grid and to the value conversion.
        /// </summary>
        public class ExportColumn
        {
            private readonly IndustryUrlControl _Owner;
            public List<SearchKey> _Keys;
            public string _FileName;
            public List<ExGridDataColumn> _ColumnsList;
            public string _title;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ExportColumn(IndustryUrlControl owner)
            {
                _Owner = owner;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Export(Progress.CustomProgress progress)
            {
                int num = this._Keys.Count;
                int successCount = 0;
                progress.ReportProgress(0, num);
                int totalProgress = 0;
                // FileMode.Create creates or overwrites the file before the column check. With no
                // columns, the method returns, leaving an empty file and skipping ShowResult.
                using (FileStream fs = new FileStream(this._FileName, FileMode.Create))
                {
                    // Encoding.Default uses the system's default encoding, not a fixed one.
                    using (StreamWriter writer = new StreamWriter(fs, Encoding.Default))
                    {
                        using (CsvHelper.CsvWriter cSVHelper_mini = new CsvHelper.CsvWriter(writer, System.Globalization.CultureInfo.InvariantCulture))
                        {
                            if (_ColumnsList == null || _ColumnsList.Count == 0)
                                return;
                            foreach (ExGridDataColumn column in this._ColumnsList)
                            { 
                                // The header row uses each exported column's title.
                                cSVHelper_mini.WriteField(column.ColumnTitle);
                            }
                            cSVHelper_mini.NextRecord();
                            // Fetches rows for the selected keys from the grid. Each row returned
                            // counts as a success.
                            foreach (DataReaderItem dataItem in _Owner.JwDataGrid_IndustryUrl.GetDataRow(this._Keys.ToArray()))
                            {
                                totalProgress++;
                                successCount++;
                                foreach (ExGridDataColumn column in this._ColumnsList)
                                {
                                    object value = dataItem[column.Column];
                                    if (value == null)
                                        cSVHelper_mini.WriteField(string.Empty);
                                    else
                                    {
                                        // column.Column is the SqlColumn and its Column is passed
                                        // on, so the conversion switches on the underlying column
                                        // name.
                                        object converted = _Owner.ConvertExportValue(column.Column.Column, value);
                                        cSVHelper_mini.WriteField<object>(converted);
                                    }
                                }
                                progress.ReportProgress(totalProgress, num, successCount);
                                cSVHelper_mini.NextRecord();
                            }
                        }
                    }
                }
                // Failures are the keys with no row returned; for example 10 selected keys and 8
                // rows gives 8 succeeded and 2 failed.
                progress.ShowResult(successCount, num - successCount, this._FileName, this._title, "导出");
                TrackingManager.ClickAsync(ETrackCode.FileExport, 1012001L, "关键词导出成功", "批量录入");
            }
        }
    }
}
