/*
 * Handles the keyword grid's selection gathering, export column reset, click tracking and
 * advanced-search templates, all working on the shared JwDataGrid_Keyword. Selected rows are
 * grouped by database ID, either as an explicit selection or as exclusions from a select-all, into
 * a GetExSelectedModel for batch operations. Template buttons carry their MAdvSearchTemplateItem
 * in Tag. A template's conditions are turned into a WhereBuilder by GetAdvSearchWhere and applied
 * as the grid's "AdvancedSearch" custom filter before RefreshData. Adding, editing or deleting a
 * template goes through the ModuleAdvSearch popup or AdvSearchManager and then calls
 * LoadTemplates, which reloads the template strip off the UI thread.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.SEM;
using Prilarix.Editor.SogouSEM.Client.Controls.Edit;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.ExControl;
using QuaveNor.Ellanix.V4;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
// The client's advanced-search popup stands under the VelsalixSEM namespace.
using ModuleAdvSearch = Prilarix.Editor.VelsalixSEM.Client.Controls.ModuleAdvSearch;

namespace Prilarix.Editor.SogouSEM.Client.Controls
{
    /// <summary>
    ///     关键词管理窗口
    /// </summary>
    public partial class KeywordControl : MainControlContent
    {
        #region 自定义导出逻辑

        /// <summary>
        ///     导出前添加数据,增加选中字段
        /// </summary>
        public void ResetColumn()
        {
            try
            {
                // InitColumnsList also reports where tag columns start, so the grid can place them
                // when it rebuilds its columns from Columns. Errors are only logged, so a failed
                // reset leaves the grid with its old columns.
                var columns = InitColumnsList(out var tagColumnStartIndex);
                JwDataGrid_Keyword.ResetColumn(Columns, columns, null, tagColumnStartIndex);
                JwDataGrid_Keyword.ToRefreshData();
            }
            catch (Exception ex)
            {
                Log.Logger.Error("导出选中数据时出错", ex);
            }
        }

        #endregion

        #region 自定义方法

        /// <summary>
        ///     刷新界面
        /// </summary>
        private void FreshGrid()
        {
            // Work is queued with BeginInvoke, so any exception surfaces later, outside the
            // caller's frame, which is why the try/catch sits inside the delegate.
            InvokeHelper.BeginInvoke(delegate
            {
                try
                {
                    JwDataGrid_Keyword.FreshChontrol();
                }
                catch (Exception ex2)
                {
                    Log.Logger.Error("隐藏和显示区域数据时出错", ex2);
                }
            });
        }

        /// <summary>
        ///     把选中的关键词Keys转换为DBID -Keys的dic
        /// </summary>
        /// <param name="Keys"></param>
        /// <returns></returns>
        private Dictionary<long, List<long>> GetSelectKeysDic(List<SearchKey> Keys)
        {
            // Groups keys by DBIndex.ID and collects the second element of each Key, keeping input
            // order. For example, keys with IDs 7, 7 and 9 and Key[1] values 10, 11 and 12 give
            // {7: [10, 11], 9: [12]}. Duplicates are not removed, and null or empty input returns
            // an empty dictionary, never null.
            Dictionary<long, List<long>> dictionary = new Dictionary<long, List<long>>();
            if (Keys == null || Keys.Count == 0)
            {
                return dictionary;
            }

            for (int i = 0; i < Keys.Count; i++)
            {
                if (!dictionary.ContainsKey(Keys[i].DBIndex.ID))
                {
                    dictionary[Keys[i].DBIndex.ID] = new List<long>();
                }

                dictionary[Keys[i].DBIndex.ID].Add(Keys[i].Key[1]);
            }

            return dictionary;
        }

        /// <summary>
        ///     获取表格选中的数据
        /// </summary>
        private Dictionary<long, List<long>> GetGridSelectedKeys()
        {
            var keys = new List<SearchKey>();
            // The grid read is wrapped in InvokeHelper.Invoke, unlike GetSelectedKeys below, which
            // reads the grid on the calling thread.
            InvokeHelper.Invoke(delegate
            {
                keys = JwDataGrid_Keyword.GetSelectedKeys();
            });
            return GetSelectKeysDic(keys);
        }

        private List<SearchKey> GetSelectedKeys()
        {
            return JwDataGrid_Keyword.GetSelectedKeys();
        }

        /// <summary>
        ///     判断选中的界面是否有选中记录
        /// </summary>
        /// <returns></returns>
        private bool HasSelected()
        {
            return JwDataGrid_Keyword.HasSelected;
        }

        /// <summary>
        ///     选中的界面记录
        /// </summary>
        private GetExSelectedModel GetSelectedKeys2()
        {
            // GetDic is initialised before the try block, so callers still get a non-null
            // dictionary when the grid throws. In that case GetSelected is left unassigned.
            GetExSelectedModel getExSelectedModel = new GetExSelectedModel();
            getExSelectedModel.GetDic = new Dictionary<long, List<long>>();
            try
            {
                var selectKeys = new List<SearchKey>();
                // With fewer rows than MaxDisplay, or without select-all, the explicit selection
                // is used. Otherwise the model holds the keys from GetExceptSelectedKeys and sets
                // IsExceptSelected so callers read GetDic as exclusions. For example, 5000 rows
                // with MaxDisplay 1000 and select-all on takes the else branch. In both branches
                // mIndexs comes from _gridCondition.
                if (JwDataGrid_Keyword.TotalCount < JwDataGrid_Keyword.MaxDisplay || JwDataGrid_Keyword.IsSelectedAll == false)
                {
                    getExSelectedModel.IsExceptSelected = false;
                    selectKeys = JwDataGrid_Keyword.GetSelectedKeys();
                    getExSelectedModel.mIndexs = GetSearchIndexs(_gridCondition).ToList();
                }
                else
                {
                    getExSelectedModel.IsExceptSelected = true;
                    selectKeys = JwDataGrid_Keyword.GetExceptSelectedKeys();
                    getExSelectedModel.mIndexs = GetSearchIndexs(_gridCondition).ToList();
                }

                if (selectKeys != null && selectKeys.Count > 0)
                {
                    getExSelectedModel.GetDic = GetSelectKeysDic(selectKeys);
                }

                // 选中数据的统一操作api
                var selectedIndexs = new List<SelectedIndex<long>>();
                foreach (var item in getExSelectedModel.GetDic.Keys)
                {
                    // Each database ID becomes one SelectedIndex carrying its list of Key[1]
                    // values, mirroring GetDic entry for entry.
                    selectedIndexs.Add(new SelectedIndex<long>(2, item, getExSelectedModel.GetDic[item]));
                }

                getExSelectedModel.GetSelected = selectedIndexs;
            }

            catch (Exception ex)
            {
                Log.Logger.Error("获取选中的关键词时出错", ex);
            }
            return getExSelectedModel;
        }

        /// <summary>
        ///     添加关键词跟单记录
        /// </summary>
        private void AddKeywordTrack(object obj)
        {
            TrackingManager.ClickAsync(ETrackCode.CommandBarAction, 2001000L, "关键词添加" , Version.VersionParamBig);
        }

        /// <summary>
        ///     批量添加关键词跟单记录
        /// </summary>
        private void AddBatchKeywordTrack(object obj)
        {
            string title = string.Empty;
            // When obj is not a JwDataGridColumnSort, title stays empty and the tracking label
            // ends with the bare underscore.
            var sort = obj as JwDataGridColumnSort;
            if (sort != null)
            {
                title = sort.ColumnSortName;
            }
            TrackingManager.ClickAsync(ETrackCode.CommandBarAction, 2005000L, $"批量新加关键词_{title}" , Version.VersionParamBig);
        }

        /// <summary>
        ///     关键词复制跟单记录
        /// </summary>
        private void CopyKeywordTrack(object obj)
        {
            ExGridDataColumn item = obj as ExGridDataColumn;
            // No tracking call is made unless obj is an ExGridDataColumn.
            if (item != null)
            {
                TrackingManager.ClickAsync(ETrackCode.CommandBarAction, 2002000L, $"关键词复制_{item.ColumnName}" , Version.VersionParamBig);
            }
        }

        #endregion


        private void KeywordEdit_Loaded(object sender, RoutedEventArgs e)
        {
        }

        #region 快速搜索相关

        private static readonly List<ColumnConfigEnum> ExcludeKeygroupEdit = new List<ColumnConfigEnum>
        {
            ColumnConfigEnum.CostPremium,
            ColumnConfigEnum.SpacePremium,
            ColumnConfigEnum.OfflineTime
        };

        /// <summary>
        /// Static, so every KeywordControl instance passes the same list to each ModuleAdvSearch
        /// popup it opens.
        /// </summary>
        private static List<MSearchColumnType> mColumnManters = new List<MSearchColumnType>();

        private static readonly List<string> specialColumns = new List<string>
        {
            "",
            "",
            ""
        };

        private static readonly List<string> statisColumns = new List<string>
        {
            Sem.KeywordReportConvertStatis.CTR.Name.ToLower(),
            Sem.KeywordReportConvertStatis.ITR.Name.ToLower(),
            Sem.KeywordReportConvertStatis.CAR.Name.ToLower(),
            Sem.KeywordReportConvertStatis.WSR.Name.ToLower()
        };

        #endregion

        private void AdvSearchTemplate_Click(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem mAdvSearchTemplateItem = null;
            // Template items are rendered as Borders whose Tag holds the template. Any other
            // sender, or a missing Tag, ends the click.
            if (sender is Border provider)
            {
                mAdvSearchTemplateItem = (provider.Tag as MAdvSearchTemplateItem);
            }

            if (mAdvSearchTemplateItem == null)
            {
                return;
            }

            WhereBuilder advSearchWhere = GetAdvSearchWhere(mAdvSearchTemplateItem.Conditions);
            // A template whose conditions produce no where clause leaves the current filter and
            // data untouched.
            if (advSearchWhere.WhereCount <= 0)
            {
                return;
            }

            // The filter key "AdvancedSearch" is the same one AdvSearchTemplateSaved uses, so
            // applying a template replaces any earlier template filter under that key, shown under
            // the template's name.
            JwDataGrid_Keyword.SetFilterCustomWhere("AdvancedSearch",  mAdvSearchTemplateItem.TemplateName , advSearchWhere);
            RefreshData();
        }

        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            WhereBuilder whereBuilder = new WhereBuilder();
            // Null or empty conditions give an empty WhereBuilder, whose WhereCount callers check
            // before applying it.
            if (conditions == null || conditions.Count <= 0)
            {
                return whereBuilder;
            }

            foreach (MAdvSearchColumnCondition condition in conditions)
            {
                // Checkbox columns have their IsCheck/NotCheck signs rewritten to
                // EqualLike/NotLike with single-entry text and value lists before FilterValue is
                // called. The rewrite is made in place on the passed conditions, so the template
                // objects carry the new sign afterwards and a later call skips this branch for
                // them.
                if (condition.Column.Type == DataType.CHECKBOX)
                {
                    if (condition.Filter.FilterSign == EFilterSign.IsCheck || condition.Filter.FilterSign == EFilterSign.NotCheck)
                    {
                        if (condition.Filter.FilterSign == EFilterSign.IsCheck)
                        {
                            condition.Filter.FilterSign = EFilterSign.EqualLike;
                            condition.Filter.TextList = new List<string>
                            {
                                ""
                            };
                            condition.Filter.ValueList = new List<object>
                            {
                                ""
                            };
                        }

                        if (condition.Filter.FilterSign == EFilterSign.NotCheck)
                        {
                            condition.Filter.FilterSign = EFilterSign.NotLike;
                            condition.Filter.TextList = new List<string>
                            {
                                ""
                            };
                            condition.Filter.ValueList = new List<object>
                            {
                                ""
                            };
                        }
                    }
                }

                WhereBuilder whereBuilder2 = AdvSearchManager.FilterValue(condition.Column, condition.Filter);
                // Conditions that yield no clause are skipped, and the rest are ANDed together, so
                // all must match.
                if (whereBuilder2.WhereCount > 0)
                {
                    whereBuilder.And(whereBuilder2);
                }
            }

            return whereBuilder;
        }
        
        void EditAdvSearchTemplate_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                
                if (sender is Button button)
                {
                    // Edit buttons carry the template in Tag, and the popup is opened pre-filled
                    // with it. On save it calls AdvSearchTemplateSaved.
                    var template = button.Tag as MAdvSearchTemplateItem;

                    if (null == template)
                        return;

                    ModuleAdvSearch moduleAdvSearch = new ModuleAdvSearch();
                    moduleAdvSearch.IniAdvSearch(PageKeyCore, mColumnManters, AdvSearchTemplateSaved, template);
                    ShellWindow.PopupShowDialog("高级搜索", moduleAdvSearch,
                        System.Windows.Window.GetWindow(this));
                }

            }
            catch (Exception ex)
            {
                Log.Logger.Error(PageKeyCore + "修改高级搜索模板出错", ex);
            }
        }
        void DeleteAdvSearchTemplate_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (sender is Button button)
                {
                    var template = button.Tag as MAdvSearchTemplateItem;

                    if (null == template)
                        return;

                    // Nothing is deleted unless the user answers Yes.
                    if (JwMessageBox.Show("你确定要删除模板"+ template.TemplateName + "吗？", "警告", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes) 
                    {
                        // The stored list is reloaded and the entry is matched by UUID rather than
                        // by reference, because the button's template instance may not be an item
                        // of the freshly loaded collection.
                        MSearchTemplates Templates = AdvSearchManager.GetSearchTemplates(PageKeyCore, User.UserId, Prilarix.Data.V3.Sem.DataBase);

                        MAdvSearchTemplateItem temp = null;

                        foreach (MAdvSearchTemplateItem item in Templates)
                        {
                            if (template.UUID == item.UUID)
                            {
                                temp = item;
                                break;
                            }
                        }
                        if (temp != null)
                        {
                            Templates.Remove(temp);
                        }

                        // The whole list is saved back. If no UUID matched, it is saved unchanged.
                        AdvSearchManager.SaveTemplates(PageKeyCore, User.UserId, Templates);
                        LoadTemplates();
                    }
                }

            }
            catch (Exception ex)
            {
                Log.Logger.Error(PageKeyCore + "删除高级搜索模板出错", ex);
            }
        }
        void AddAdvSearchTemplate_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch moduleAdvSearch = new ModuleAdvSearch();
                // Passing null as the template opens the popup for a new, empty template.
                moduleAdvSearch.IniAdvSearch(PageKeyCore, mColumnManters, AdvSearchTemplateSaved, null);
                ShellWindow.PopupShowDialog("高级搜索", moduleAdvSearch, System.Windows.Window.GetWindow(this));

            }
            catch (Exception ex)
            {
                Log.Logger.Error(PageKeyCore + "新增高级搜索模板出错", ex);
            }
        }
        void AdvSearchTemplateSaved(MAdvSearchTemplateItem e)
        {
            // Templates are reloaded even when the popup returns null, so the strip reflects any
            // save before the early return.
            LoadTemplates();

            if (null == e)
                return;

            // Unlike AdvSearchTemplate_Click, the resulting where is applied without checking
            // WhereCount.
            WhereBuilder whereBuilder = GetAdvSearchWhere(e.Conditions);
   
            JwDataGrid_Keyword.SetFilterCustomWhere("AdvancedSearch", e.TemplateName , whereBuilder);
            
            RefreshData();
        }
        private void LoadTemplates()
        {
            // Templates are fetched on a pool thread, and only the ItemsSource assignment is
            // marshalled back through BeginInvoke.
            Common.ThreadHelper.Pool(() => {
                MSearchTemplates Templates = AdvSearchManager.GetSearchTemplates(PageKeyCore, User.UserId, Prilarix.Data.V3.Sem.DataBase);

                InvokeHelper.BeginInvoke(() => {
                    // The tab-block page index is captured before ItemsSource is replaced and
                    // restored only if it still exists. For example, index 2 is kept when the new
                    // page count is 3, but not when it drops to 2, because the last valid index is
                    // then 1.
                    int currentTabblockPageIndex = this.JwDataGrid_Keyword.JwDataGridTabblockListControl.CurrentTabblockPageIndex;
                    JwDataGrid_Keyword.JwDataGridTabblockListControl.ItemsSource = Templates;
                    if (currentTabblockPageIndex<= (this.JwDataGrid_Keyword.JwDataGridTabblockListControl.GetTabblockGridPageCount() -1))
                    {
                        JwDataGrid_Keyword.JwDataGridTabblockListControl.CurrentTabblockPageIndex = currentTabblockPageIndex;
                    }
                  
                }, this);

            });
        }
    }
}
