/*
 * Builds the advanced-search and filter behaviour of the ad-group grid and refreshes it. Saved
 * search templates are loaded off the UI thread into the search combo as tagged borders. Clicking
 * a border turns its conditions into a WhereBuilder with GetAdvSearchWhere, sets that as the
 * grid's custom filter and refreshes. The search dialog creates or edits templates, and its
 * AddTemplate callback reloads the list and applies the returned template. Deleting a template
 * reloads the stored list, removes the match by UUID and saves the rest.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using QuaveNor.Ellanix.V4;
using Prilarix.Data.V3;
using QuaveNor;
using User = QuaveNor.Ellanix.V4.User;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// GroupControl.xaml 的交互逻辑
    /// </summary>
    public partial class GroupControl : MainControlContent
    {
        static GroupControl()
        {
            // The five grid column configs and the advanced-search column list are static, so
            // every GroupControl instance shares them; the search column list starts empty here.
            gridColumnConfigs = new List<ColumnConfigEnum>() {
                ColumnConfigEnum.广告组预算,
                ColumnConfigEnum.广告组名称,
                ColumnConfigEnum.广告组状态,
                ColumnConfigEnum.广告组标识,
                ColumnConfigEnum.定向类型
            };
            advSearchColumns = new List<MSearchColumnType>();
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0051:Remove unused private members", Justification = "<挂起>")]
        private void JwDataGridTemplateColumn_GotFocus(object sender)
        {
            // The focus event passes the column as sender; only grid data columns are tracked,
            // with the column name as the detail text.
            if (sender is ExGridDataColumn column)
            {
                TrackingManager.ClickAsync(ETrackCode.广告组列切换, 2002000, $"列名：{column.ColumnName}", $"广告组");
            }
        }

        private void Border_MouseLeftButtonUp(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem templete = null;
            // Template borders are built by AddTemplateDatas with the template in Tag, so any
            // other sender or an untagged border ends the handler here.
            if (sender is Border btn)
            {
                templete = btn.Tag as MAdvSearchTemplateItem;
            }
            if (templete == null)
                return;

            var where = GetAdvSearchWhere(templete.Conditions);
            // A template whose conditions all give empty clauses is ignored, and the current grid
            // filter stays as it was.
            if (where.WhereCount <= 0) return;

            // The filter is stored under the shared default key, labelled with the template name.
            JwDataGrid_Group.SetFilterCustomWhere(KuaiShouWhere.MDefaultKey, templete.TemplateName, where);

            FreshGroupGrid();
        }

        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            var where = new WhereBuilder();

            // Null or empty conditions give a new, blank builder rather than null, so callers can
            // read WhereCount without a null check.
            if (conditions == null || conditions.Count <= 0) return where;

            foreach (var item in conditions)
            {
                var itemWhere = new WhereBuilder();

                // Columns are matched by reference identity against the shared column objects, so
                // a condition must hold those same instances to reach the special handlers.
                if (ReferenceEquals(item.Column, Prilarix.Data.V3.KuaiShou.Group.Bid))
                {
                    itemWhere = FilterValueBid((SqlColumn)item.Column, new Control.MSearchFilter() { FilterItem = item.Filter });
                }
                else if (ReferenceEquals(item.Column, Prilarix.Data.V3.KuaiShou.Group.DayBudget))
                {
                    itemWhere = FilterValuenew((SqlColumn)item.Column, new Control.MSearchFilter() { FilterItem = item.Filter });
                }
                else if (ReferenceEquals(item.Column, Prilarix.Data.V3.KuaiShou.Group.ScheduleTime))
                {
                    itemWhere = FilterValueSchedul((SqlColumn)item.Column, new Control.MSearchFilter() { FilterItem = item.Filter });
                }
                else
                {
                    // Every column without its own handler goes through the shared
                    // AdvSearchManager conversion.
                    itemWhere = AdvSearchManager.FilterValue(item.Column, item.Filter);
                }

                // Clauses that are null or empty are skipped, and the rest are joined with AND.
                // For example, if two conditions give one clause and one empty builder, only the
                // first is added.
                if (itemWhere != null && itemWhere.WhereCount > 0)
                {
                    where.And(itemWhere);
                }
            }

            return where;
        }

        private void JwButtonImage_TopSearch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (sender is not Button btn
                    || btn.Tag is not MAdvSearchTemplateItem mItem)
                    return;

                ModuleAdvSearch window = new();
                // Passing the clicked template opens the dialog in edit mode for that template;
                // AddTemplate is the callback that receives the result.
                window.IniAdvSearch(gridSettingsKey, advSearchColumns, new Action<MAdvSearchTemplateItem>(AddTemplate), mItem);
                ShellWindow.PopupShowDialog("高级搜索", window, Window.GetWindow(this));


            }
            catch (Exception ex)
            {
                Logger.Error(gridSettingsKey + "测试先设置参数，", ex);
            }
        }

        private void JwButtonImage_TopSearchDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (sender is not Button btn
                    || btn.Tag is not MAdvSearchTemplateItem mItem)
                    return;

                var result = JwMessageBox.Show($"{"确定删除"} {mItem.TemplateName} {"搜索方案？"}", "提示", JwMessageBoxButton.确定_取消);
                if (result == MessageBoxResult.OK)
                {
                    // The list is read again from storage, so the item to remove is found by UUID
                    // rather than by reference to the tagged object.
                    var Templates = AdvSearchManager.GetSearchTemplates(gridSettingsKey, User.UserId, Prilarix.Data.V3.KuaiShou.DataBase);
                    MAdvSearchTemplateItem removeItem = null;
                    foreach (var item in Templates)
                    {
                        if (mItem.UUID == item.UUID)
                        {
                            removeItem = item;
                            break;
                        }
                    }

                    // If no stored template has that UUID, the unchanged list is still saved and
                    // the combo is rebuilt.
                    if (removeItem != null)
                    {
                        Templates.Remove(removeItem);
                    }

                    AdvSearchManager.SaveTemplates(gridSettingsKey, User.UserId, Templates);

                    AddTemplateDatas();
                }
            }
            catch (Exception ex)
            {
                Logger.Error(gridSettingsKey + "删除广告方案，", ex);
            }
        }

        private void JwButtonImage_OpenSearch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch window = new();
                // Passing null instead of a template opens the dialog to create a new search.
                window.IniAdvSearch(gridSettingsKey, advSearchColumns, new Action<MAdvSearchTemplateItem>(AddTemplate), null);
                ShellWindow.PopupShowDialog("高级搜索", window, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Logger.Error(gridSettingsKey + "测试先设置参数，", ex);
            }
        }

        private void AddTemplate(MAdvSearchTemplateItem item)
        {
            // The combo is reloaded first, even when the dialog returns no template.
            AddTemplateDatas();

            if (item == null)
            {
                return;
            }
            var where = GetAdvSearchWhere(item.Conditions);
            // Unlike the border click, this applies the filter without checking WhereCount, so a
            // template with no usable conditions still replaces the custom filter.
            JwDataGrid_Group.SetFilterCustomWhere(KuaiShouWhere.MDefaultKey, item.TemplateName, where);
            FreshGroupGrid();
        }

        private void AddTemplateDatas()
        {
            // Templates are read on a worker thread, and the combo is filled through BeginInvoke
            // on the UI thread, so the list updates after this method returns.
            ThreadPoolHelper.Work(delegate
            {
                var templates = AdvSearchManager.GetSearchTemplates(gridSettingsKey, User.UserId, Prilarix.Data.V3.KuaiShou.DataBase);
                InvokeHelper.BeginInvoke(this, () =>
                {
                    JwComboBoxSearch_AdvSearch.Templates.Clear();
                    foreach (var item in templates)
                    {
                        // Corner radius 14 is half the height of 28, which gives each template a
                        // pill shape. Tag carries the template that Border_MouseLeftButtonUp reads
                        // back.
                        JwComboBoxSearch_AdvSearch.Templates.Add(new Border()
                        {
                            Width = 80,
                            Height = 28,
                            CornerRadius = new CornerRadius(14),
                            Tag = item,
                            ToolTip = item.TemplateName
                        });
                    }
                }, "");
            }, "");
        }

        /// <summary>
        /// 刷新子分组
        /// </summary>
        /// <param name="group"></param>
        // The form 036 MainControl calls after a plan name is clicked.
        internal void SimulateOpenGroupDetail(KeyValueItem group) => FreshAttachGroup(group);

        internal void FreshAttachGroup(KeyValueItem group)
        {
            try
            {
                // A Tag that does not convert falls back to 0, and the guard below then leaves the
                // grid's filters untouched.
                long planId = MyConvert.ToLong(group.Tag, 0);
                if (planId > 0)
                {
                    string planName = group.Key;
                    WhereBuilder where = new();
                    where.And(Prilarix.Data.V3.KuaiShou.Plan.PlanId == planId);
                    // The attach filter key joins the grid settings key, the split character and a
                    // fixed suffix, and the filter limits rows to the plan's id under the plan
                    // name.
                    JwDataGrid_Group.SetFilterAttach(gridSettingsKey + KuaiShouKeys.SplitChar1 + "广告组", "隶属于广告计划", planName, where);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("设置隶属于广告组搜索，", ex);
            }
        }

        private bool CheckJwDataGrid_GroupSelected()
        {
            List<SearchKey> keys = JwDataGrid_Group.GetSelectedKeys();
            // Counts selected rows that already carry a hosting project id.
            int count = keys.Count(p => (p as GroupItem).hostingprojectid != null);
            // A mixed selection (for example, 1 of 3 hosted) and a fully hosted one (3 of 3) both
            // return false, with different messages. Only a selection with no hosted rows,
            // including an empty one, returns true.
            if (count > 0 && count < keys.Count)
            {
                JwMessageBox.Show($"{"所选广告组在托管广告下已有托管项目，不可进行批量修改成竞价类型，请重新选择！"}");
                return false;
            }
            if (count > 0)
            {
                JwMessageBox.Show($"{"所选广告组在托管广告下已有托管项目，不可进行批量修改结束时间，请重新选择！"}");
                return false;
            }
            return true;
        }

        private SearchIndex[] DataGrid_Group_DataLoading(ExGridDataCondition condtion)
        {
            // Both loading callbacks build the same search index from the grid condition.
            return GetSearchIndex(condtion);
        }

        private IJwDataGridItem[] DataGrid_Group_DataLoadingBottom(ExGridDataCondition condtion)
        {
            // The bottom loader resolves those indexes into GroupItem rows through the group
            // search cache.
            var kuaiShouItems = groupSearchCache.GetIndexs<GroupItem>(GetSearchIndex(condtion));
            return kuaiShouItems;
        }

        #region 方法
        // The grid refresh of this piece (the search templates); RefreshData is the screen's override in GroupControl.Setup.
        private void FreshGroupGrid()
        {
            try
            {
                // Exceptions are logged and not rethrown, so the filter set before a refresh stays
                // in place even when the refresh fails.
                JwDataGrid_Group.FreshChontrol();
            }
            catch (Exception ex)
            {
                Logger.Error($"刷新广告组列表，", ex);
            }
        }

        #endregion

    }
}
