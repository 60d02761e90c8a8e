/*
 * Drives the group grid's actions: opening the group edit popup, submitting the edits, building
 * the grid's query, saving column choices and managing saved advanced-search templates. For an
 * edit, the selected node's ids are used to read the group from Group.List, once in GetInfo and
 * again for its audience. That data fills a GroupEditControl, whose submit handler normalizes the
 * audience and passes the result to BGroup.Editor; a successful dialog then reloads the grid. For
 * the grid, OnGetGridWhereHandler builds one filtered SearchIndex per selected tree item, and
 * OnGetSearchCommandHandler supplies the joined select those indexes run against. Advanced-search
 * filters, templates and the plan attach filter are all keyed by I9rVuINk9D, and the sort is
 * shared through GridSearchCache.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Baidu.Feed.Model;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using static QuaveNor.Account;
using static QuaveNor.Ellanix.Account;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Baidufeed;
using Prilarix.Data.V3.Ellanix;
using QuaveNor.Feed.Baidu;
using QuaveNor.Feed.Baidu.Model;
using System.Runtime.CompilerServices;
using IUI = Prilarix.ExControl.MSearchColumnType;
using ListType = System.Collections.Generic.List<Prilarix.ExControl.MSearchColumnType>;
using static Prilarix.ExControl.MSearchColumnType;
using QuaveNor.Ellanix;
using GroupEdit = QuaveNor.Model.GroupBfEdit;
using AudienceType = QuaveNor.Baidu.Feed.Model.AudienceType;
using EIdType = QuaveNor.EIdType;
using EState = Prilarix.Baidu.Feed.Client.Controls.ResultState;


namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// 话题页面
    /// </summary>
    public partial class GroupControl : MainControlContent
    {
        #region Menu Click
        /// <summary>
        /// 【新建推广】
        /// </summary>
        /// <param name="a"></param>
        /// <param name="c"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void queryFlowAddPlan_Click(object a, RoutedEventArgs c)
        {
            // Every exception in this handler is logged under the label "BMaterial.btnEdit_Click"
            // and swallowed, so a failed edit never propagates to the UI.
            try
            {
                // The click is tracked before the permission check, so it is recorded even when
                // the user is then refused.
                TrackingManager.ClickAsync(ETrackCode.PageMainMenu, 1014000, "百188度信息流-上传话题", "新建推广");
                //验证权限
                if (!Bll.BPermission.GetPermissionState(EPermissionOper.SaveInfo))
                {
                    // A missing SaveInfo permission ends the handler silently, with no message
                    // shown.
                    return;
                }

                // The node from GetEditNodeInfo supplies every account, plan and group id and name
                // used below. The popup needs both a grid selection and a non-null node.
                var planIt = GetEditNodeInfo();
                if (JwDataGrid_Group.SelectedCount <= 0 || planIt == null)
                {
                    JwMessageBox.Show("请先选择组.");
                    return;
                }
                // The list holds at most one account: the AppConfig entry whose AccId equals the
                // node's account id. If none matches, the popup receives an empty list.
                var listAccItem = new List<QuaveNor.Ellanix.Account.AccItem>();
                QuaveNor.Ellanix.Account.AccItem acc = AppConfig.AccountList.Find(t2 => t2.AccId == planIt.accountid);
                if (acc != null)
                {
                    listAccItem.Add(acc);
                }
                //获取要修改的信息
                if (!GetInfo(planIt.accountid, planIt.groupid, out var itemEdit))
                {
                    // Reached when GetInfo's Group.List call fails, returns no records or throws;
                    // itemEdit is then null.
                    JwMessageBox.Show("获取话题信息失败！");
                    return;
                }

                //组装成白名单修改的结构
                var list = new SelectedIndex<GroupEdit> //批量
                (9, planIt.accountid, new List<GroupEdit>() { itemEdit });
                var indexFtype = list.keys[0].Ftypes;

                //弹框确定修改
                string title = "修改话题";
                //重新获取话题的定向信息
                var groupInfo = QuaveNor.Baidu.Feed.Group.List(list.accId, EIdType.GroupId, new long[] { list.keys[0].GroupId.Value });
                // A fresh Group.List read for the same group. The audience is replaced only when
                // this call succeeds; otherwise the audience copied in GetInfo stays.
                if (groupInfo.Status == QuaveNor.EStatus.Success)
                {
                    list.keys[0].Audience = groupInfo.Datas[0].Audience;
                }
                // Each text box shows a name and carries the matching id in its Tag.
                var pop = new GroupEditControl();
                pop.JwTextBox_Account.Text = planIt.accountname;
                pop.JwTextBox_Account.Tag = planIt.accountid;
                pop.JwTextBox_Plan.Text = planIt.planname;
                pop.JwTextBox_Plan.Tag = planIt.planid;
                pop.JwTextBox_Group.Text = planIt.groupname;
                pop.JwTextBox_Group.Tag = planIt.groupid;
                // A first delivery type of 0 selects key 0; any other value selects key 1, so a
                // stored value of 2 also shows as key 1.
                if (list.keys[0].DeliveryType[0] == 0)
                {
                    pop.JwGroupBox_DeliveryType.SetSelectedByKey(new int[] { 0 });
                }
                else
                {
                    pop.JwGroupBox_DeliveryType.SetSelectedByKey(new int[] { 1 });
                }
                pop.SetAccountItems(listAccItem);
                // The popup's submit is routed to Pop_ClickSubmitFlow, whose return value decides
                // whether the edit succeeded.
                pop.ClickSubmit += Pop_ClickSubmitFlow;
                pop.Width = 900;
                pop.MaxHeight = 700;
                pop.GetSubject(EditSubject.Value);
                pop.SetValue(new List<SelectedIndex<GroupEdit>>() { list });
                // Both calls get the same account id, bid type (0 when Bidtype is null), subject
                // looked up by group id, and Ftypes list, so the condition and targeting parts of
                // the popup start from the same settings.
                pop.Group_ConditionChangedEvent(planIt.accountid, itemEdit.Bidtype.GetValueOrDefault(), Bll.BPlan.GetSubjectByGroupId(planIt.accountid, itemEdit.GroupId.Value), itemEdit.Ftypes.ToList());
                pop.SetTargetControl_Target(planIt.accountid, itemEdit.Bidtype.GetValueOrDefault(), Prilarix.Baidu.Feed.Bll.BPlan.GetSubjectByGroupId(planIt.accountid, itemEdit.GroupId.Value), itemEdit.Ftypes.ToList());

                // The grid reloads only when the dialog reports true.
                if (ShellWindow.PopupShowDialog(title, pop, Window.GetWindow(this)))
                {
                    JwDataGrid_Group.ToRefreshData();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("BMaterial.btnEdit_Click",
                    ex);
            }
        }

        /// <summary>
        /// 独立窗口
        /// </summary>
        /// <param name="content"></param>
        /// <param name="callBackAction"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IResult Pop_ClickSubmitFlow(UserControlPopup.ButtonType content, UserControlPopup callBackAction)
        {
            // Returns null when the popup is not a GroupEditControl or an exception occurs,
            // pop.Result when the save succeeds, and the Editor's own result otherwise.
            try
            {
                var pop = callBackAction as GroupEditControl;
                if (pop == null)
                {
                    return null;
                }

                // Only the first SelectedIndex and its first key are normalized, even if Data
                // holds more entries.
                var itemAddPlans = pop.Result.Data;
                // Audience defaults are filled in only when AtpFeedId is 0; any other value sends
                // the audience exactly as the popup left it.
                if (itemAddPlans[0].keys[0].AtpFeedId == 0)
                {
                    if (itemAddPlans[0].keys[0].Audience == null)
                    {
                        itemAddPlans[0].keys[0].Audience = new AudienceType();
                    }
                    // A null category bind type becomes 0, and the category list is then set to an
                    // empty array, replacing any categories already present.
                    if (itemAddPlans[0].keys[0].Audience.MediaCategoriesBindType == null)
                    {
                        itemAddPlans[0].keys[0].Audience.MediaCategoriesBindType = 0;
                        itemAddPlans[0].keys[0].Audience.MediaCategories = new string[] { };
                    }
                    // Likewise, a null media-id bind type becomes 0 and clears CustomMediaPackage
                    // to an empty array.
                    if (itemAddPlans[0].keys[0].Audience.MediaidsBindType == null)
                    {
                        itemAddPlans[0].keys[0].Audience.MediaidsBindType = 0;
                        itemAddPlans[0].keys[0].Audience.CustomMediaPackage = new string[] { };
                    }
                    // MediaPackage is checked on its own and is replaced only when it is null,
                    // whatever the bind types are.
                    if (itemAddPlans[0].keys[0].Audience.MediaPackage == null)
                    {
                        itemAddPlans[0].keys[0].Audience.MediaPackage = new string[] { };
                    }
                }

                // Editor receives a delegate returning the edited list and a factory that creates
                // a new Progress for each item; the string is the label passed with them.
                IResult ir =
                    Bll.BGroup.Editor
                    (() => itemAddPlans
                        , (SelectedIndex<GroupEdit> item) => new Prilarix.Common.Progress()
                        , "Pop_ClickSubmitAddPlan");
                // On success the popup's own result is returned, so the caller sees the submitted
                // data rather than the Editor's status.
                if (ir.State == EState.Successful)
                {
                    return pop.Result;
                }
                return ir;
            }
            catch (System.Exception ex)
            {
                // The log label names Pop_ClickSubmitEdit, not this method, so search logs under
                // that name.
                LogHelper.Error("GroupControl.Pop_ClickSubmitEdit", ex);
                return null;
            }
        }

        /// <summary>
        /// 获取要修改的话题信息
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool GetInfo(long accountId, long groupId, out GroupEdit itemEdit)
        {
            // itemEdit is cleared first so that every false return leaves it null.
            itemEdit = null;
            try
            {
                var result = QuaveNor.Baidu.Feed.Group.List(accountId, EIdType.GroupId, new long[] { groupId });
                // Three cases count as failure: a non-success status, null Datas or an empty Datas
                // array. The whole response is serialized into the log.
                if (result.Status != QuaveNor.EStatus.Success || result.Datas == null || result.Datas.Length == 0)
                {
                    LogHelper.Error("获取话题信息失败, groupId:" + groupId.ToString() + ", 返回:" + MyJson.SerializeObject(result, ""));
                    return false;
                }

                // Only the first record is used; the query asks for a single group id.
                var info = result.Datas[0];
                // PlanId.Value throws InvalidOperationException when PlanId is null, and the catch
                // below turns that into false. A single DeliveryType value is wrapped in a
                // one-element array, and a missing value stays null.
                itemEdit = new GroupEdit
                {
                    GroupId = info.GroupId,
                    PlanId = info.PlanId.Value,
                    GroupName = info.GroupName,
                    Ftypes = info.Ftypes,
                    Producttypes = info.Producttypes,
                    Pause = info.Pause,
                    Bidtype = info.Bidtype,
                    Bid = info.Bid,
                    Audience = info.Audience,
                    Ocpc = info.Ocpc,
                    AutoOpt = info.AutoOpt,
                    AtpFeedId = info.AtpFeedId,
                    DeliveryType = info.DeliveryType.HasValue ? new[] { info.DeliveryType.Value } : null
                };
                // itemEdit now holds a copy of the group's fields shaped for editing.
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Error("GroupControl.GetInfo", ex);
                return false;
            }
        }
        #endregion

        #region Event

        /// <summary>
        /// 在界面线程上刷新
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BeginRefreshView()
        {
            // RefreshView is handed to InvokeHelper.BeginInvoke at Normal dispatcher priority
            // instead of being called directly.
            InvokeHelper.BeginInvoke(new Action(RefreshView), null, true, System.Windows.Threading.DispatcherPriority.Normal);
        }

        #endregion

        #region SetGridData with filter

        /// <summary>
        /// 获得列表的搜索条件
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private SearchIndex[] OnGetGridWhereHandler(ExGridDataCondition c)
        {
            // Any exception yields null instead of an index array.
            try
            {
                List<SearchIndex> itemIndexs = new List<SearchIndex>();
                // Each selected tree item becomes its own SearchIndex, pointed at the table index
                // derived from that item's plat and accId.
                foreach (var planIt in this.SelectTreeItems)
                {
                    SearchIndex itemIndex = new SearchIndex();
                    itemIndex.Index = DBKeyHelper.GetTableIndex(planIt.plat, planIt.accId);
                    var where = new WhereBuilder();
                    // The plan-id filter is added only when the item lists ids. For Ids {11, 12}
                    // the where matches GroupList.PlanId against values 11 and 12; with no ids
                    // only the grid's own condition c.Where applies.
                    if (planIt.Ids != null && planIt.Ids.Count > 0)
                    {
                        where.And(BaiduFeed.GroupList.PlanId == planIt.Ids.Select(t => new Prilarix.Data.V3.Value(t)).ToArray());
                    }

                    where.And(c.Where);
                    itemIndex.Where = where;
                    itemIndexs.Add(itemIndex);
                    // Called once per index with GroupReportConvertStatis, the same table that
                    // OnGetSearchCommandHandler left-joins.
                    DBKeyHelper.ReportStatis(BaiduFeed.GroupReportConvertStatis, itemIndex.Index);
                }
                // The sort is stored in the shared GridSearchCache instead of in each index.
                GridSearchCache.Sort = c.Sort;

                // No selected tree items gives an empty array.
                return itemIndexs.ToArray();
            }
            catch (Exception ex)
            {
                LogHelper.Error("GroupControl.OnGetGridWhereHandler", ex);
                return null;
            }
        }

        /// <summary>
        /// 获得列表的Command
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Prilarix.Data.V3.Command OnGetSearchCommandHandler()
        {
            // The selected columns come from BGroup.DisplayColumn, so adding a grid column means
            // adding it there.
            var cmd = BaiduFeed.Group.Select(Prilarix.Baidu.Feed.Bll.BGroup.DisplayColumn.Values.ToArray());

            // These inner joins keep only groups that have a GroupList row, a plan with a PlanList
            // row, and a GroupTargeting row; a group missing any of them drops out of the grid.
            cmd.InnerJoin(BaiduFeed.GroupList, new ColumnPair(BaiduFeed.Group.GroupId, BaiduFeed.GroupList.GroupId));
            cmd.InnerJoin(BaiduFeed.Plan, BaiduFeed.PlanList, new ColumnPair(BaiduFeed.Plan.PlanId, BaiduFeed.PlanList.PlanId));
            cmd.InnerJoin(BaiduFeed.GroupList, BaiduFeed.Plan, new ColumnPair(BaiduFeed.GroupList.PlanId, BaiduFeed.Plan.PlanId));
            cmd.InnerJoin(BaiduFeed.GroupList, BaiduFeed.GroupTargeting, new ColumnPair(BaiduFeed.GroupList.GroupId, BaiduFeed.GroupTargeting.GroupId));

            // From here on the joins are left joins, so groups with no matching audience, OCPC or
            // report row still appear.
            cmd.LeftJoin(BaiduFeed.GroupTargeting, BaiduFeed.MaterialAudience, new ColumnPair(BaiduFeed.GroupTargeting.TargetMd5, BaiduFeed.MaterialAudience.TargetMd5));

            cmd.LeftJoin(BaiduFeed.GroupList, BaiduFeed.GroupOcpcList, new ColumnPair(BaiduFeed.GroupList.GroupId, BaiduFeed.GroupOcpcList.GroupId));

            // The OCPC setting is reached only through GroupOcpcList's AppTransMd5, so it stays
            // empty when no OCPC list row exists.
            cmd.LeftJoin(BaiduFeed.GroupOcpcList, BaiduFeed.GroupOcpcSetting, new ColumnPair(BaiduFeed.GroupOcpcList.AppTransMd5, BaiduFeed.GroupOcpcSetting.AppTransMd5));

            // Conversion report stats join on GroupId directly to the Group table.
            cmd.LeftJoin(BaiduFeed.GroupReportConvertStatis, new ColumnPair(BaiduFeed.GroupReportConvertStatis.GroupId, BaiduFeed.Group.GroupId));

            return cmd;
        }

        /// <summary>
        /// 将前一次搜索条件的缓存和本次搜索条件传入，生成缓存对象
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private GroupItem[] OnSetGridDataHandler(SearchCache caches)
        {
            // An empty SearchIndex array is passed to GetIndexs on the previous caches.
            return caches.GetIndexs<GroupItem>(new SearchIndex[] { });
        }
        #endregion



        #region ColumnChooser


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwDataGrid_Group_OnChooserChanged()
        {
            try
            {
                // The current column layout is saved under the JwDataGrid_Group configuration key
                // each time the chooser changes.
                Bll.BPermission.SavbrilaViaColumnList(ColumnConfigEnum.JwDataGrid_Group, JwDataGrid_Group.Columns);
            }
            catch (Exception ex)
            {
                LogHelper.Error("GroupControl.JwDataGrid_Group_OnChooserChanged", ex);
            }
        }

        #endregion

        #region AdvSearch

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CustomWhereSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The template comes from the Tag of the clicked Border; any other sender or Tag
                // leaves it null and ends the handler.
                MAdvSearchTemplateItem item = null; //保存条件时不应该为空
                if (sender is Border b)
                {
                    item = b.Tag as MAdvSearchTemplateItem;
                }
                //按名称保存或选取搜索条件
                if (item == null)
                {
                    return;
                }

                var where = GetAdvSearchWhere(item.Conditions);
                // A template with no usable conditions applies no filter and triggers no refresh.
                if (where.WhereCount <= 0)
                {
                    return;
                }

                // The filter is stored under I9rVuINk9D and the template name, then the data
                // reloads with it.
                JwDataGrid_Group.SetFilterCustomWhere(I9rVuINk9D, item.TemplateName, where);
                RefreshData();
            }
            catch (Exception ex)
            {
                LogHelper.Error("GroupControl.CustomWhereSave_Click", ex);
            }
        }

        /// <summary>
        /// 将条件组合转换成where
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            try
            {
                // Null or empty conditions give an empty builder, while an exception gives null.
                var where = new WhereBuilder();
                if (conditions == null || conditions.Count <= 0)
                {
                    return where;
                }

                foreach (var item in conditions)
                {
                    WhereBuilder builder = null;
                    // ProductName and AppName use the string filter, AppID uses the long filter,
                    // and every other column uses the generic AdvSearchManager filter.
                    switch (item.Column.Name)
                    {
                        case "ProductName"://百度统计的产品名称字段
                        case "AppName"://应用名称
                            builder = FilterStrWhere(item.Column, new Prilarix.Control.MSearchFilter() { FilterItem = item.Filter });
                            break;
                        case "AppID":
                            builder = FilterLong(item.Column, new Prilarix.Control.MSearchFilter() { FilterItem = item.Filter });
                            break;
                        default:
                            builder = Prilarix.ExControl.AdvSearchManager.FilterValue(item.Column, item.Filter);
                            break;
                    }

                    // Builders with no conditions are skipped, so the result is the AND of only
                    // the non-empty ones.
                    if (builder.WhereCount > 0)
                    {
                        where.And(builder);
                    }
                }

                return where;
            }
            catch (Exception ex)
            {
                LogHelper.Error("GroupControl.GetAdvSearchWhere", ex);
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CustomWhere_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The button's Tag carries the saved template to open; a missing one does nothing.
                var tag = (sender as Button)?.Tag as MAdvSearchTemplateItem;
                if (tag == null)
                {
                    return;
                }
                //用户选取的搜索条件
                var adv = new ModuleAdvSearch() { Height = 500 };
                // The chosen template is passed in, and IniAdvSearch_Click receives the result
                // when the user finishes.
                adv.IniAdvSearch(I9rVuINk9D, advCustomColumns, IniAdvSearch_Click, tag);
                ShellWindow.PopupShowDialog("搜索条件", adv, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Error($"{I9rVuINk9D}.CustomWhere_Click", ex);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DelWhere_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The template to delete is read from the button's Tag, and deletion asks for a
                // Yes/No confirmation first.
                var del = (sender as Button)?.Tag as MAdvSearchTemplateItem;
                if (del == null)
                {
                    return;
                }
                MessageBoxResult result =
                JwMessageBox.Show("是否删除" + @"“" + del.TemplateName + @"”" + "?"
                                        , "提示"
                                        , JwMessageBoxButton.YesNo);
                if (result == MessageBoxResult.Yes)
                {
                    // Templates are reloaded from storage and matched by UUID rather than by
                    // reference; only the first match is removed.
                    MSearchTemplates templates = Prilarix.ExControl.AdvSearchManager.GetSearchTemplates(I9rVuINk9D, DataCache.UserId, Prilarix.Data.V3.BaiduFeed.DataBase);
                    MAdvSearchTemplateItem rem = null;
                    foreach (MAdvSearchTemplateItem tem in templates)
                    {
                        if (del.UUID == tem.UUID)
                        {
                            rem = tem;
                            break;
                        }
                    }
                    if (rem != null)
                        templates.Remove(rem);
                    // The list is saved even when no UUID matched, and the tree's template list is
                    // reloaded afterwards.
                    Prilarix.ExControl.AdvSearchManager.SaveTemplates(I9rVuINk9D, DataCache.UserId, templates);
                    //刷新导航树中的高级搜索条件ItemSource集合
                    LoadTreeAdvSearch();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error($"{I9rVuINk9D}.DelWhere_Click", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateWhere_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // A null template opens the dialog for a new set of conditions.
                ModuleAdvSearch adv = new ModuleAdvSearch() { Height = 500 };
                adv.IniAdvSearch(I9rVuINk9D, advCustomColumns, IniAdvSearch_Click, null);
                ShellWindow.PopupShowDialog("搜索条件", adv, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Error(I9rVuINk9D + ".UpdateWhere_Click", ex);
            }
        }

        /// <summary>
        /// 高级搜索条件设置完成后应用到列表
        /// </summary>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void IniAdvSearch_Click(MAdvSearchTemplateItem e)
        {
            try
            {
                // The tree is reloaded before the null check, so the template list refreshes even
                // when no template comes back.
                LoadTreeAdvSearch();
                if (e == null)
                {
                    return;
                }
                // The where is applied even when empty or null, replacing any earlier filter
                // stored under the same template name.
                var where = GetAdvSearchWhere(e.Conditions);
                JwDataGrid_Group
                    .SetFilterCustomWhere(I9rVuINk9D, e.TemplateName, where);
                RefreshData();
            }
            catch (Exception ex)
            {
                LogHelper.Error("GroupControl.IniAdvSearch_Click", ex);
            }
        }
        #endregion

        #region Private Method

        /// <summary>
        /// 刷新高级条件下拉列表
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadTreeAdvSearch()
        {
            // LoadTreeAdvSearch_Do runs on a pool thread, so this returns before the tree is
            // reloaded.
            ThreadPoolHelper.Work(new Action(this.LoadTreeAdvSearch_Do), "");
        }

        /// <summary>
        /// 单独附加关联的计划过滤条件
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void addFilterAttach(KeyValueItem item)
        {
            try
            {
                // The Tag is converted to a long with a default of 0. A zero, negative or
                // unconvertible Tag adds nothing and leaves any existing attach filter unchanged.
                var tag = Prilarix.Common.MyConvert.ToLong(item.Tag, 0);
                if (tag > 0)
                {
                    var key = item.Key;
                    var where = new WhereBuilder();
                    where.And(BaiduFeed.Plan.PlanId == tag);
                    // The attach filter is stored under I9rVuINk9D plus "_PlanAttach" in the
                    // "PlanKey" group, labelled with the item's Key, and restricts the grid to
                    // that plan id.
                    JwDataGrid_Group.SetFilterAttach(I9rVuINk9D + "_PlanAttach", "PlanKey", key, where);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("GroupControl.addFilterAttach", ex);
            }
        }
        #endregion

    }
}
