/*
 * Handles the idea grid's copy action, the construction of its search queries and the saved
 * advanced-search templates that filter it. A copy writes one URL value into the PC and mobile
 * landing URL fields of the selected rows in a single database write. A search builds one
 * SearchIndex per selected tree item, combining an optional plan filter with the grid's own
 * condition. Templates become a WhereBuilder through GetAdvSearchWhere, which is applied with
 * SetFilterCustomWhere and followed by RefreshData; deleting a template or finishing the editor
 * reloads the template list through ThreadPoolHelper. P_GetBusinessPhase rewrites some error
 * messages for display.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Prilarix.Data.V3;
using Prilarix.Baidu.Feed.Bll;

using Prilarix.Baidu.Feed.Model;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3.Ellanix;
using Prilarix.Data.V3.Baidufeed;
using Prilarix.ExControl;
using QuaveNor.Ellanix;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// IdeaControl.xaml 的交互逻辑
    /// </summary>
    public partial class IdeaControl : MainControlContent
    {
        /// <summary>
        /// 拷贝
        /// </summary>
        private IResult JwDataToolBar_Accout_OnButtonClicked(UserControlPopup.ButtonType type, object param)
        {
            // Any exception is logged and null is returned, so the caller gets no result object at
            // all rather than an error result.
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Top, 1001001, "反馈_创意页", "拷贝");
                // param is cast directly, so a value of another type throws and ends in the catch.
                ModuleCopyNumIdea entity = (ModuleCopyNumIdea)param;
                var copyValue = entity.Result.Data;
                // index starts at 1 and grows by one per row, so three selected rows get indexes
                // 1, 2 and 3 in SelectedItems order.
                int index = 1;
                //一次性写入多个数据
                var result = Helper.WriteDataToDb(() =>
                {
                    // The first delegate gathers the IdeaId of each selected row; the second maps
                    // each id to an Idea carrying only that id and the copied value in both
                    // landing URL fields.
                    var items = new List<SelectedIndex<long>>();
                    // Each selected item is cast to DataRowView, so this loop depends on the grid
                    // being bound to a data view.
                    foreach (DataRowView item in JwDataGrid_Idea.SelectedItems)
                    {
                        items.Add(new SelectedIndex<long>
                        {
                            Id = Convert.ToInt64(item["IdeaId"]),
                            Index = index++
                        });
                    }
                    return items;
                }, (item) =>
                {
                    return new Idea()
                    {
                        IdeaId = item.Id,
                        PcLcpUrl = copyValue,
                        MlcpUrl = copyValue
                    };
                }, "账户页_操作",
                new List<string> {
                                nameof(Idea.PcLcpUrl),
                                nameof(Idea.MlcpUrl),
                                nameof(Idea.SitelinkPcUrl),
                                nameof(Idea.SitelinkMobileUrl),
                                nameof(Idea.ShowUrl),
                                nameof(Idea.AccessedUrl) },
                new List<string> { "MlcpUrl", "SitelinkPcUrl", "SitelinkMobileUrl" });

                // On success the copy module's own result is returned instead of the write result;
                // otherwise the write result is passed through.
                if (result.State == ResultState.Success)
                {
                    return entity.Result;
                }
                return result;
            }
            catch (Exception ex)
            {
                Log.Error("", ex);
                return null;
            }
        }

        /// <summary>
        /// Declared with new, so only calls made through an IdeaControl reference reach this grid
        /// refresh; calls through the base type run the base method.
        /// </summary>
        public new void RefreshContent()
        {
            this.JwDataGrid_Idea.FreshChontrol();
        }

        /// <summary>
        /// 刷新
        /// </summary>
        private void InvokeRefreshUI()
        {
            // Routes RefreshUI through InvokeHelper at Normal dispatcher priority instead of
            // calling it directly.
            InvokeHelper.BeginInvoke(new Action(RefreshUI), null, true, System.Windows.Threading.DispatcherPriority.Normal);
        }


        /// <summary>
        /// 查询的时候，动态加载的表
        /// </summary>
        private SearchIndex[] JwDataGrid_Idea_OnLoadSearchTable(Prilarix.ExControl.ExGridDataCondition condition)
        {
            try
            {
                // One SearchIndex is produced per selected tree item; with no selected items an
                // empty array is returned.
                List<SearchIndex> list = new List<SearchIndex>();
                foreach (var item in SelectTreeItems)
                {
                    SearchIndex index = new SearchIndex();
                    // The table index is derived from the item's platform and account id, so each
                    // account's rows are searched in their own table.
                    index.Index = DBKeyHelper.GetTableIndex(item.plat, item.accId);

                    var db_where = new WhereBuilder();

                    // The plan filter is added only when the item carries plan ids; with ids 5 and
                    // 7 the clause matches PlanId against both values, and without ids only the
                    // grid condition applies.
                    if (item.Ids != null && item.Ids.Count > 0)
                    {//子单元筛选
                        db_where.And(BaiduFeed.IdeaList.PlanId == item.Ids.Select(f => (Value)f).ToArray());
                    }

                    // The grid's condition is ANDed after the plan filter, so both restrict every
                    // index.
                    db_where.And(condition.Where);
                    index.Where = db_where;

                    list.Add(index);
                    DBKeyHelper.ReportStatis(BaiduFeed.IdeaReportConvertStatis, index.Index);
                }
                // The sort is copied onto ot0zeVieOc once after the loop, taken from the condition
                // of this search.
                ot0zeVieOc.Sort = condition.Sort;
                return list.ToArray();
            }
            catch (Exception ex)
            {
                Log.Error("查询错误:IdeaControl.Init", ex);
                return null;
            }
        }

        /// <summary>
        /// Selects the display columns from Idea joined to IdeaList by IdeaId, IdeaList to Group
        /// and Group to GroupList by GroupId, with a left join to the report statistics so ideas
        /// without a statistics row are still returned.
        /// </summary>
        private Prilarix.Data.V3.Command GetCommand()
        {
            var cmd = BaiduFeed.Idea.Select(BIdea.DisplaySqlColumn.Values.ToArray());
            cmd.InnerJoin(BaiduFeed.Idea, BaiduFeed.IdeaList, new ColumnPair(BaiduFeed.Idea.IdeaId, BaiduFeed.IdeaList.IdeaId));
            cmd.InnerJoin(BaiduFeed.Group, BaiduFeed.GroupList, new ColumnPair(BaiduFeed.Group.GroupId, BaiduFeed.GroupList.GroupId));
            cmd.InnerJoin(BaiduFeed.IdeaList, BaiduFeed.Group, new ColumnPair(BaiduFeed.IdeaList.GroupId, BaiduFeed.Group.GroupId));
            cmd.LeftJoin(BaiduFeed.IdeaReportConvertStatis, new ColumnPair(BaiduFeed.IdeaReportConvertStatis.IdeaId, BaiduFeed.Idea.IdeaId));
            return cmd;
        }

        /// <summary>
        /// 查询数据
        /// </summary>
        private IdeaItem[] JwDataGrid_Idea_OnGetSearchData(SearchCache cache)
        {
            // Rows come straight from the search cache as IdeaItem values with no further
            // filtering here.
            return cache.GetIndexs<IdeaItem>();
        }

        /// <summary>
        /// 加载列设置
        /// </summary>
        private void SetColumnTemplates()
        {
            try
            {
                // Applies the saved column configuration for this control to the grid's columns; a
                // failure is only logged and does not stop the control.
                Helper.SetColumnTemplates(ColumnConfigEnum.IdeaControl, this.JwDataGrid_Idea.Columns);
            }
            catch (Exception ex)
            {
                Log.Error("加载列设置失败：AccountControl.SetColumnTemplates", ex);
            }
        }
        /// <summary>
        /// 加载参数
        /// </summary>
        private void LoadSearch(object sender, RoutedEventArgs e)
        {
            try
            {
                // The template comes from the Tag of the clicked Border; any other sender or tag
                // ends the handler silently.
                var item = (sender as Border)?.Tag as MAdvSearchTemplateItem;
                if (item == null)
                {
                    return;
                }
                var where = this.GetAdvSearchWhere(item.Conditions);
                // A template whose conditions produce no clause is ignored, leaving the current
                // filter in place.
                if (where.WhereCount <= 0)
                {
                    return;
                }
                // The filter is registered under the template name before RefreshData reloads the
                // grid.
                this.JwDataGrid_Idea.SetFilterCustomWhere(dwWzRNlhAR, item.TemplateName, where);
                this.RefreshData();
            }
            catch (Exception ex)
            {
                Log.Error("加载失败：AccountControl_MouseDown", ex);
            }
        }

        /// <summary>
        /// 获取高子搜索sq语句
        /// </summary>
        /// <param name="conditions"></param>
        /// <returns></returns>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            try
            {
                WhereBuilder where = new WhereBuilder();
                // Null or empty conditions yield an empty WhereBuilder, whose WhereCount of zero
                // lets callers detect that nothing is to be filtered.
                if (conditions == null || conditions.Count <= 0)
                {
                    return where;
                }
                foreach (var item in conditions)
                {
                    // Each condition becomes a clause from its column and filter; conditions
                    // yielding no clause are skipped and the rest are ANDed, so two valid
                    // conditions and one empty one give a two-clause where.
                    var whereItem = AdvSearchManager.FilterValue(item.Column, item.Filter);
                    if (whereItem.WhereCount > 0)
                    {
                        where.And(whereItem);
                    }
                }
                return where;
            }
            catch (Exception ex)
            {
                Log.Error("获取高子搜索失败：AccountControl.GetAdvSearchWhere", ex);
                return null;
            }
        }

        /// <summary>
        /// 编辑高级搜索
        /// </summary>
        private void BtnTemplateEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var item = (sender as Button)?.Tag as MAdvSearchTemplateItem;
                if (item == null)
                {
                    return;
                }
                // The editor is opened with the clicked template so its conditions can be changed,
                // and SearchRefresh is passed as the callback.
                var m = new ModuleAdvSearch()
                {
                    Height = 500
                };
                m.IniAdvSearch(dwWzRNlhAR, pd8zlII4or, SearchRefresh, item);
                // The dialog is owned by the window that contains this control.
                ShellWindow.PopupShowDialog("高级搜索", m, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Log.Error(dwWzRNlhAR + "打开高级搜索失败：编辑模板_IdeaControl_Click", ex);
            }
        }

        /// <summary>
        /// 删除按钮
        /// </summary>
        private void BtnTemplateRemove_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var item = (sender as Button)?.Tag as MAdvSearchTemplateItem;
                if (item == null)
                {
                    return;
                }
                // Deletion runs only after the user answers Yes.
                if (JwMessageBox.Show($"确认删除{item.TemplateName}？", "提示", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    // The stored list is loaded again and the entry is found by UUID, not by
                    // object reference, against that freshly loaded list.
                    var list = AdvSearchManager.GetSearchTemplates(dwWzRNlhAR, DataCache.UserId, BaiduFeed.DataBase);
                    MAdvSearchTemplateItem removeItem = null;
                    foreach (var node in list)
                    {
                        if (item.UUID == node.UUID)
                        {
                            removeItem = node;
                            break;
                        }
                    }
                    if (removeItem != null)
                    {
                        // Only the first match is removed; when none matches, the list is saved
                        // unchanged.
                        list.Remove(removeItem);
                    }
                    AdvSearchManager.SaveTemplates(dwWzRNlhAR, DataCache.UserId, list);
                    // Templates are reloaded after saving so the shown list drops the removed
                    // entry.
                    LoadAdvSearchTemplates();
                }
            }
            catch (Exception ex)
            {
                Log.Error(dwWzRNlhAR + "删除模板失败：skAccountControl_Click", ex);
            }
        }

        /// <summary>
        /// 新建模板
        /// </summary>
        private void BtnAddTemplate_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var m = new ModuleAdvSearch()
                {
                    Height = 500
                };
                // Passing null as the template opens the editor for a new template.
                m.IniAdvSearch(dwWzRNlhAR, pd8zlII4or, SearchRefresh, null);
                ShellWindow.PopupShowDialog("高级搜索", m, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Log.Error(dwWzRNlhAR + "打开高级搜索失败：btnAddTemplate_Click", ex);
            }
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        /// <param name="item"></param>
        private void SearchRefresh(MAdvSearchTemplateItem item)
        {
            try
            {
                // Templates are reloaded first, so the list reflects any save even when no
                // template is to be applied.
                LoadAdvSearchTemplates();
                if (item == null)
                {
                    return;
                }


                // Unlike LoadSearch, the where is applied without checking WhereCount.
                var where = this.GetAdvSearchWhere(item.Conditions);
                this.JwDataGrid_Idea.SetFilterCustomWhere(dwWzRNlhAR, item.TemplateName, where);
                this.RefreshData();
            }
            catch (Exception ex)
            {
                Log.Error("高级搜索筛选失败：SearchRefresh", ex);
            }
        }
        /// <summary>
        /// 加载模板
        /// </summary>
        private void LoadAdvSearchTemplates()
        {
            // Hands LoadAdvSearchTemplatesCore to ThreadPoolHelper.Work instead of running it on
            // the calling thread.
            ThreadPoolHelper.Work(new Action(LoadAdvSearchTemplatesCore), "");
        }


        /// <summary>
        /// Maps an error type code and message to display text; codes that match no branch return
        /// the message unchanged.
        /// </summary>
        private string P_GetBusinessPhase(long type, string value)
        {
            try
            {
                if (type == 912401531)
                {
                    // For this code the FD2zP0Vje4 match is wrapped into a notice that the matched
                    // operation will be charged; with no match or an empty match the original
                    // message is returned.
                    var v = FD2zP0Vje4.Match(value);
                    if (v == null || v.Success == false || string.IsNullOrEmpty(v.Value))
                    {
                        return value;
                    }
                    return "本次" + v.Value + "操作将计费，请在百度推广平台确认详情";
                }
                else if (type == 912401551)
                {
                    return "本次操作视为删除创意，请到追加创意功能重新提交";
                }
                else if (type == 9124011515 && value == "一次只能推广一种API类型！")
                {
                    // This code is replaced only when the message equals that exact text; any
                    // other message with the same code falls through and is returned as is.
                    return "由于百度业务升级，无法新建或修改商品推广时操作，请至百度后台进行编辑修改；此功能预计会于8月初恢复正常，请留意百度USP推送消息【百度推广】我司百度推广新建或修改商品推广操作暂时无法使用解决方案";
                }
                return value;
            }
            catch (Exception ex)
            {
                Log.Error($"增加分词报告错误:", ex);
                // Errors are logged and null is returned instead of the message.
                return null;
            }
        }


    }
}
