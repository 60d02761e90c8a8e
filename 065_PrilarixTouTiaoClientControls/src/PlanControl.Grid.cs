/*
 * Code-behind for the plan grid: it formats budget cells, rebuilds grid columns, and turns the
 * accounts picked in the left tree into search indexes for the plan search cache. It also converts
 * the grid's selected keys into account-grouped id lists and opens modal popups for creating,
 * copying and scheduling plans. Submit handlers flatten each popup's result into one save call per
 * plan edit through TouTiao.TableDataOperation and QuaveNor.Toutiao.Plan.Save. After a successful
 * change, a plan data reload is queued on the thread pool, or the grid is refreshed, or both. Most
 * entry points catch and log their own exceptions, so failures reach the user only as log entries
 * or message boxes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;

using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using QuaveNor;
using QuaveNor.Toutiao;
using QuaveNor.Ellanix;
using QuaveNor.Ellanix.V4;
using static QuaveNor.Ellanix.V4.Account;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Modules;
using Prilarix.TouTiao.Client.Controls.Plan;
using Prilarix.TouTiao.Helper;
using Prilarix.TouTiao.Model;
using PlanEdit = global::QuaveNor.Model.PlanTtEdit;
using Prilarix.TouTiao.Client.Controls.EasyCopy.Models;
using PlanInfo = global::QuaveNor.Model.PlanTtInfo;
using PlanList = global::QuaveNor.Model.PlanTtList;
using EResultState = Prilarix.TouTiao.Client.Controls.Models.ResultState;

namespace Prilarix.TouTiao.Client.Controls
{
    using Prilarix.TouTiao.Client.Controls.Interface;
    /// <summary>
    /// PlanControl.xaml 的交互逻辑
    /// </summary>
    public partial class PlanControl : MainControlContent
    {
        /// <summary>
        /// 解析数据
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        private string GetGridBudget(object a)
        {
            // The value is converted with 0d as the fallback argument, formatted with
            // AppConfig.MoneyStringFormat and suffixed with the yuan unit. For example, 12.5
            // becomes the formatted amount followed by 元.
            return $"{MyConvert.ToDouble(a, 0d).ToString(AppConfig.MoneyStringFormat)}{"元"}";

        }

        //修改列信息
        internal void RefreshColumn()
        {
            // Any exception from building or applying the columns is only logged, so the grid
            // keeps its previous column layout.
            try
            {
                int freezeCount;
                // GetColumns returns the visible column set and, through the out parameter, how
                // many leading columns stay frozen.
                List<ExGridDataColumn> columns = GetColumns(out freezeCount);

                // The columns are reset against planSearchCache, so this grid keeps reading rows
                // from the same search cache after the layout change.
                this.JwDataGrid_Unit.ResetColumn(planSearchCache, columns, aFrozenColumnCount: freezeCount);
                // Data is reloaded only after ResetColumn, so the rows are rendered with the new
                // column set.
                JwDataGrid_Unit.ToRefreshData();
            }
            catch (Exception e) { Logs.Error("修改列信息", e); }
        }

        #region SearchCache.SearchIndexCallBack - 查询索引
        /// <summary>
        /// 查询索引
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        private SearchIndex[] Index(ExGridDataCondition a)
        {
            // Builds one SearchIndex per selected tree item. Each index targets that account's
            // database and combines the grid's own filter with the item's plan and group filters.
            try
            {
                // If SelectTreeItems is empty, the result is an empty array and the cache finds no
                // rows.
                List<SearchIndex> datas = new List<SearchIndex>();
                SelectTreeItems.ForEach(f =>
                {
                    //转换数据库标识
                    DBIndex dbIndex = DBKeyHelper.GetDBIndex(f.accId);

                    //条件
                    SearchIndex searchIndex = new SearchIndex();

                    // DBKeyHelper maps the account id to the database index that stores that
                    // account's plan rows.
                    searchIndex.Index = dbIndex;
                    // The grid condition is copied per item because the item filter is And-ed onto
                    // it below. Without the copy, every tree item would pile its filters onto the
                    // one shared condition.
                    if (a != null && a.Where != null) { searchIndex.Where = a.Where.Copy(); }

                    //搜索条件
                    WhereBuilder w = null;
                    // Plan ids and group ids are combined with Or. For example, an item with Ids
                    // [5] and FirstLevelIds [9] matches rows whose PlanId is 5 or whose GroupId is
                    // 9. An item with neither list leaves w null.
                    if (f.Ids != null && f.Ids.Count > 0) { w = Data.V3.TouTiao.PlanList.PlanId == f.Ids.ToArray(); }
                    if (f.FirstLevelIds != null && f.FirstLevelIds.Count > 0)
                    {
                        if (w == null) { w = Data.V3.TouTiao.PlanList.GroupId == f.FirstLevelIds.ToArray(); }
                        else { w.Or(Data.V3.TouTiao.PlanList.GroupId == f.FirstLevelIds.ToArray()); }
                    }
                    // When the grid supplies no filter, the item filter becomes the whole Where.
                    // Otherwise it narrows the copied grid filter.
                    if (searchIndex.Where == null) { searchIndex.Where = w; }
                    else { searchIndex.Where.And(w); }

                    // The index is added before the statistics registration, so it is already
                    // collected for this item.
                    datas.Add(searchIndex);

                    //统计
                    Data.V3.Toutiao.TableReportStatis statis = Data.V3.TouTiao.PlanReportStatis;
                    // Registers plan report statistics for the same database index, once per tree
                    // item.
                    DBKeyHelper.ReportStatis(statis, dbIndex);
                });
                // The grid's sort is stored on the shared search cache rather than on each index.
                planSearchCache.Sort = a.Sort;
                return datas.ToArray();
            }
            catch (Exception e)
            {
                Logs.Error("查询索引", e);
                // Returning null signals a failed index build to the caller instead of propagating
                // the exception.
                return null;
            }
        }
        #endregion

        #region 计划列表
        /// <summary>
        /// Returns the plan rows the search cache reads at the grid's search index, or null if reading them throws.
        /// </summary>
        private PlanItem[] Finder(SearchCache a, ExGridDataCondition condition)
        {
            try
            {
                // Index builds the per-account indexes for the grid condition, and the cache
                // resolves them into PlanItem rows.
                return a.GetIndexs<PlanItem>(Index(condition));
            }
            catch (Exception e)
            {
                // Uses the same log label as Index, so failures from either step appear under one
                // message.
                Logs.Error("查询索引", e);
                return null;
            }

        }
        #endregion

        #region 点击事件

        /// <summary>
        /// 获取选中数据
        /// </summary>
        /// <returns></returns>
        List<QuaveNor.Ellanix.V4.SelectedIndex<long>> GetIndexList()
        {
            // Flattens the selection into one SelectedIndex per account database. Each entry
            // carries the platform, the database id, that database's selected ids and a trailing
            // 0.
            List<QuaveNor.Ellanix.V4.SelectedIndex<long>> res = new List<QuaveNor.Ellanix.V4.SelectedIndex<long>>();
            try
            {
                // Groups the grid's selected keys by platform and then by database id before they
                // are flattened.
                Dictionary<int, Dictionary<long, List<long>>> keyValues = GetKeyValue(this.JwDataGrid_Unit.GetSelectedKeys());
                foreach (var keyValue1 in keyValues)
                {
                    foreach (var keyValue in keyValue1.Value)
                    {
                        // For example, selected ids 1 and 2 in database 10 and id 7 in database
                        // 11, all on platform 3, give two entries: (3, 10, [1, 2]) and (3, 11,
                        // [7]).
                        res.Add(new QuaveNor.Ellanix.V4.SelectedIndex<long>(keyValue1.Key, keyValue.Key, keyValue.Value, 0));
                    }
                }
            }
            catch (Exception e) { Logs.Error("点击事件", e); }

            // On an exception, the entries built so far are returned, so the list may be partial
            // or empty.
            return res;
        }

        /// <summary>
        /// 获取键值
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        Dictionary<int, Dictionary<long, List<long>>> GetKeyValue(List<SearchKey> a)
        {
            // Result shape: platform, then database id, then the list of row ids selected in that
            // database.
            Dictionary<int, Dictionary<long, List<long>>> res = new Dictionary<int, Dictionary<long, List<long>>>();

            SearchKey[] array = a.ToArray();
            // An empty selection yields an empty dictionary, and the caller then adds no entries.
            if (array == null || array.Length == 0) { return res; }

            foreach (SearchKey item in array)
            {
                int plat = item.DBIndex.Plat;
                long dbId = item.DBIndex.ID;
                // The row id is read from the first component of the key, cast to string and
                // parsed as a long.
                long id = MyConvert.ToLong((string)item.Key[0]);
                // The inner dictionary and list are created on first use, so keys from the same
                // database accumulate in one list.
                if (!res.ContainsKey(plat)) { res[plat] = new Dictionary<long, List<long>>(); }
                if (!res[plat].ContainsKey(dbId)) { res[plat][dbId] = new List<long>(); }
                // Duplicate keys are not filtered, so a key selected twice adds its id twice.
                res[plat][dbId].Add(id);
            }
            return res;
        }

        /// <summary>
        /// 获取选中单个
        /// </summary>
        /// <returns></returns>
        PlanItem GetPlanIt()
        {
            // Returns a plan only when exactly one row is selected. Zero or several selected rows,
            // or a key that is not a PlanItem, give null.
            List<SearchKey> keys = this.JwDataGrid_Unit.GetSelectedKeys();
            return keys == null || keys.Count != 1 ? null : keys[0] as PlanItem;
        }
        PlanItem GetFirstPlanIt()
        {
            List<SearchKey> keys = this.JwDataGrid_Unit.GetSelectedKeys();
            // Unlike GetPlanIt, this takes the first key whatever the count. It needs at least one
            // selected key, because indexing an empty list throws.
            return keys == null ? null : keys[0] as PlanItem;
        }
        List<SearchKey> GetListIt()
        {
            List<SearchKey> keys = this.JwDataGrid_Unit.GetSelectedKeys();
            // Returns the grid's selection list itself, or null when the grid returns null.
            return keys == null ? null : keys;
        }
        #endregion

        #region ShowAllColumns - 显示所有列
        /// <summary>
        /// 显示所有列
        /// </summary>
        private void ShowAllColumns()
        {
            // Applies the plan column configuration through the grid's current column collection.
            FormatJson.SwitchMemu(ColumnConfigEnum.Plan, this.JwDataGrid_Unit.Columns);
        }
        #endregion

        #region ShowAddDataControl - 新建数据
        /// <summary>
        /// 新建数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShowAddDataControl(object sender, RoutedEventArgs e)
        {
            // Without the plan-creation permission, the button does nothing and shows no message.
            if (!CenterIo.Verify.AddPlan) { return; }

            //直接打开新建界面
            TrackingManager.ClickAsync(ETrackCode.ContentOperation, 1013000, "打开-新建计划-窗口", "");

            //查找对应的账户数据
            List<AccItem> accItems = new List<AccItem>();
            // Each tree item is matched to a configured account by id, and unmatched items are
            // skipped. Two tree items with the same account id add that account twice.
            foreach (var item in this.SelectTreeItems)
            {
                AccItem acc = AppConfig.AccountList.Find((f) =>
                {
                    return f.Id == item.accId;
                });

                if (acc != null) { accItems.Add(acc); }
            }
            // The dialog opens only when at least one tree item resolves to a known account.
            if (accItems.Count <= 0)
            {
                JwMessageBox.Show("请选择左侧树形有效账户数据");
                return;
            }

            string title = "新建计划";
            PlanCreateControl pc = new PlanCreateControl();
            // Saving is done in Pc_ClickSubmit while the popup is open. This method only shows the
            // dialog and refreshes afterwards.
            pc.ClickSubmit += Pc_ClickSubmit;
            pc.Width = 1050;
            pc.MaxHeight = 700;
            pc.SetValue(accItems);
            // The dialog blocks until closed, and its result is ignored here.
            ShellWindow.PopupShowDialog(title, pc, Window.GetWindow(this));

            // The grid is refreshed whether the user submitted or cancelled.
            this.RefreshGrid();
        }

        /// <summary>
        /// Submit handler for the create popup. It flattens every key from the popup result into
        /// one save request per plan edit. It returns the popup's own result on success and the
        /// operation's result otherwise.
        /// </summary>
        private IResult Pc_ClickSubmit(UserControlPopup.ButtonType a, UserControlPopup b)
        {
            //操作数据
            TrackingManager.ClickAsync(ETrackCode.ContentOperation, 1013001, "批量-新建计划操作-确定按钮", "接口-/adv/v3/plan/save");

            PlanCreateControl v3 = b as PlanCreateControl;
            // Returns null when the popup is not a PlanCreateControl.
            if (v3 == null) { return null; }

            // Each result entry can hold several edits; SelectMany joins them into one flat list.
            List<PlanEdit> planEdits = v3.Result.Data.SelectMany(d => d.keys).ToList();

            IResult res = TouTiao.TableDataOperation(() =>
            {
                List<QuaveNor.Ellanix.V4.SelectedIndex<PlanEdit>> indexs = new List<QuaveNor.Ellanix.V4.SelectedIndex<PlanEdit>>();
                foreach (var item in planEdits)
                {
                    // Each edit gets its own SelectedIndex with a one-element list, so keys[0] in
                    // the save delegate is exactly that edit. A missing AccountId is sent as
                    // account 0.
                    indexs.Add(new QuaveNor.Ellanix.V4.SelectedIndex<PlanEdit>(3, item.AccountId ?? 0, new List<PlanEdit>() { item }, 0));
                }

                return indexs;
            }, (key) =>
            {
                //调用工作空间
                PlanEdit adItems = key.keys[0];
                // Saves the plan under the account carried by the index, one call per edit.
                return QuaveNor.Toutiao.Plan.Save(key.accId, adItems);
            }, "新建计划");

            // Only an overall Success state triggers the reload; any other state is returned
            // unchanged to the popup.
            if (res.State == EResultState.Success)
            {
                // The plan data reload is queued on the thread pool, so the submit handler returns
                // without waiting for it.
                ThreadPoolHelper.Work(() =>
                {
                    TouTiao.Plan();
                });
                return v3.Result;
            }
            else
            {
                return res;
            }
        }
        #endregion

        #region CopyDataControl - 编辑-复制按钮
        /// <summary>
        /// 编辑-复制按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CopyDataControl(object sender, RoutedEventArgs e)
        {
            // Copying uses the same permission as creating, because the copy is saved as a new
            // plan.
            if (!CenterIo.Verify.AddPlan) { return; }

            //复制数据
            TrackingManager.ClickAsync(ETrackCode.ContentOperation, 1014000, "单条-复制计划-单条复制按钮", "接口-/adv/v3/plan/save");

            // Copying needs exactly one selected row, because GetPlanIt returns null for any other
            // count.
            PlanItem planIt = GetPlanIt();
            if (this.JwDataGrid_Unit.SelectedCount <= 0 || planIt == null)
            {
                JwMessageBox.Show("请点击选择一条记录");
                return;
            }

            //复制设置
            List<QuaveNor.Ellanix.V4.SelectedIndex<long>> sourceItems = GetIndexList();

            List<AccItem> accItems = new List<AccItem>();
            // If the row's account is not configured, the editor still opens with an empty account
            // list.
            AccItem acc = AppConfig.AccountList.Find((f) =>
            {
                return f.Id == planIt.accountid;
            });
            if (acc != null) { accItems.Add(acc); }
            // The grid row lacks the full plan settings, so the plan is fetched again by account
            // and plan id. If that fails, the copy is abandoned with a message.
            if (!GetPlanEditIt(planIt.accountid, planIt.planid, out PlanEdit planEdit))
            {
                JwMessageBox.Show("计划复制失败没有查询到计划数据");
                return;
            }

            // Wraps the fetched plan in a single-entry SelectedIndex keyed by the row's account
            // id, which is the form the editor's SetValue takes.
            QuaveNor.Ellanix.V4.SelectedIndex<PlanEdit> selected = new QuaveNor.Ellanix.V4.SelectedIndex<PlanEdit>(6, planIt.accountid, new List<PlanEdit>() { planEdit }, 0);

            string title = "复制计划";
            PlanEditControl v3 = new PlanEditControl();
            // The name box is prefilled with the source plan's name from the grid row.
            v3.JwTextBox_PlanName.Text = planIt.planname;
            v3.SetAccountItems(accItems);
            v3.ClickSubmit += V3_ClickSubmit;
            v3.Width = 1050;
            v3.MaxHeight = 700;
            v3.SetValue(new List<QuaveNor.Ellanix.V4.SelectedIndex<PlanEdit>>() { selected });
            // The plan reload and grid refresh run only when the dialog reports a successful
            // close.
            if (ShellWindow.PopupShowDialog(title, v3, Window.GetWindow(this)))
            {
                ThreadPoolHelper.Work(() =>
                {
                    TouTiao.Plan();
                });

                this.RefreshGrid();
            }
        }

        /// <summary>
        /// Submit handler for the copy editor. It saves each flattened edit through Plan.Save like
        /// Pc_ClickSubmit, but leaves the reload and refresh to CopyDataControl after the dialog
        /// closes.
        /// </summary>
        private IResult V3_ClickSubmit(UserControlPopup.ButtonType a, UserControlPopup b)
        {
            TrackingManager.ClickAsync(ETrackCode.ContentOperation, 1014001, "批量-复制计划-确定按钮", "接口-/adv/v3/plan/save");

            PlanEditControl v1 = b as PlanEditControl;
            // Returns null when the popup is not a PlanEditControl.
            if (v1 == null) { return null; }

            // Flattens every edit from the editor result into one list.
            List<PlanEdit> planEdits = v1.Result.Data.SelectMany(d => d.keys).ToList();

            IResult res = TouTiao.TableDataOperation(() =>
            {
                List<QuaveNor.Ellanix.V4.SelectedIndex<PlanEdit>> indexs = new List<QuaveNor.Ellanix.V4.SelectedIndex<PlanEdit>>();
                foreach (var item in planEdits)
                {
                    // One edit per SelectedIndex, with a missing AccountId sent as 0, so each save
                    // call handles a single plan.
                    indexs.Add(new QuaveNor.Ellanix.V4.SelectedIndex<PlanEdit>(3, item.AccountId ?? 0, new List<PlanEdit>() { item }, 0));
                }

                return indexs;
            }, (key) =>
            {
                //调用工作空间
                PlanEdit adItems = key.keys[0];
                // Each edit is saved under its own account id.
                return QuaveNor.Toutiao.Plan.Save(key.accId, adItems);
            }, "新建计划");

            // On success the editor's result is returned; otherwise the operation's failure result
            // goes back to the popup.
            if (res.State == EResultState.Success)
            {
                return v1.Result;
            }
            else
            {
                return res;
            }

        }

        /// <summary>
        /// 获取计划数据
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="planId"></param>
        /// <returns></returns>
        private bool GetPlanEditIt(long accId, long planId, out PlanEdit planEdit)
        {
            // planEdit is set to null before the try, so every false return leaves it null.
            planEdit = null;

            // Any exception while reading or copying, including a null Audience or PlanId, is
            // logged and reported as false.
            try
            {
                // Queries the plan list API for just this one plan id under the given account.
                ReturnArray<PlanInfo> res = QuaveNor.Toutiao.Plan.List(accId, new PlanList() { Ids = new long[] { planId } });

                // A non-success status, a null data array or an empty data array all count as "not
                // found".
                if (res.Status != EStatus.Success || res.Datas == null || res.Datas.Length == 0)
                {
                    // The log line carries the plan id and the serialized response, so the failing
                    // reply can be inspected.
                    Logs.Error("计划复制失败没有查询到计划数据" + planId + "\n" + MyJson.SerializeObject(res));
                    // Returning false makes CopyDataControl show its "not found" message and stop.
                    return false;
                }

                // Only the first returned plan is used, because exactly one id was requested.
                PlanInfo a = res.Datas[0];
                // A fresh edit object is filled field by field from the fetched plan, so the copy
                // submits the source plan's settings.
                planEdit = new PlanEdit();


                #region 计划信息
                // Account and basic plan fields are copied first. PlanId uses .Value, so a plan
                // without an id ends in the catch.
                planEdit.AccountId = a.AccountId;

                //计划id
                planEdit.PlanId = a.PlanId.Value;
                //计划名
                planEdit.PlanName = a.PlanName;
                //下载模式
                planEdit.DownloadMode = a.DownloadMode;

                //体验页
                planEdit.OpenUrl = a.OpenUrl;

                //投放搜索词
                planEdit.FeedDeliverySearch = a.FeedDeliverySearch;
                #endregion

                #region 人群定向
                /// 人群定向包
                planEdit.AudiencePackageId = a.AudiencePackageId;
                //地域
                planEdit.District = a.Audience.District;
                //区域
                planEdit.City = a.Audience.City;
                //商圈模式
                planEdit.BusinessIds = a.Audience.BusinessIds;
                //坐标
                planEdit.Geolocation = a.Audience.Geolocation;
                //位置类型
                planEdit.LocationType = a.Audience.LocationType;
                //性别
                planEdit.Gender = a.Audience.Gender;
                //年龄
                planEdit.Age = a.Audience.Age == null ? null : a.Audience.Age.ToList();
                //修改-职业
                planEdit.Career = a.Audience.Career;

                //修改-定向标签 包含
                planEdit.RetargetingTagsInclude = a.Audience.RetargetingTagsInclude;

                /// 修改-定向标签 排除
                planEdit.RetargetingTagsExclude = a.Audience.RetargetingTagsExclude;

                /// 修改-达人行为人群定向， 必填，e.g. “INCLUDED”
                planEdit.InterestActionMode = a.Audience.InterestActionMode;

                /// 达人行为日期天数， e.g. 30
                if (a.Audience.Actions != null)
                {
                    // The action-behaviour fields are copied only when Actions exists. Otherwise
                    // they stay at the edit object's defaults.
                    planEdit.ActionScene = a.Audience.Actions.ActionScene;
                    // The action day count comes from the same Actions object as the scene.
                    planEdit.ActionDays = a.Audience.Actions.ActionDays;

                    //达人行为关联视频id列表
                    planEdit.ActionCategories = a.Audience.Actions.ActionCategories;
                    /// e.g 电影
                    planEdit.ActionWords = a.Audience.Actions.ActionWords;
                }

                //兴趣ID 列表
                planEdit.InterestCategories = a.Audience.InterestCategories;

                //关键词ID 列表
                planEdit.InterestWords = a.Audience.InterestWords;

                //粉丝
                planEdit.AwemeFanAccounts = a.Audience.AwemeFanAccounts;

                //关注达人
                planEdit.AwemeFanCategories = a.Audience.AwemeFanCategories;

                //行为兴趣
                planEdit.AwemeFanBehaviors = a.Audience.AwemeFanBehaviors;

                /// 过滤近30日有异常活跃行为的达人，e.g 1
                planEdit.FilterAwemeAbnormalActive = a.Audience.FilterAwemeAbnormalActive;

                /// 达人粉丝区间， e.g. 10000
                planEdit.FilterAwemeFansCount = a.Audience.FilterAwemeFansCount;
                // The own-fans filter is copied from the audience alongside the other creator-fan
                // filters.
                planEdit.FilterOwnAwemeFans = a.Audience.FilterOwnAwemeFans;

                /// 超级熟人（新定向能力），示例：”NEW”
                planEdit.SuperiorPopularityType = a.Audience.SuperiorPopularityType;

                /// 流量包
                planEdit.FlowPackage = a.Audience.FlowPackage;

                /// 排除流量包，多个用英文逗号分隔
                planEdit.ExcludeFlowPackage = a.Audience.ExcludeFlowPackage;

                /// 安卓系统版本
                planEdit.AndroidOsv = a.Audience.AndroidOsv;

                //IOS系统
                planEdit.IosOsv = a.Audience.IosOsv;
                //平台包括 ANDROID、IOS
                planEdit.Platform = a.Audience.Platform;
                //投放系统版本
                planEdit.DeviceType = a.Audience.DeviceType;
                // 网络
                planEdit.Ac = a.Audience.Ac;

                //运营商
                planEdit.Carrier = a.Audience.Carrier;
                #endregion

                #region 投放设置
                // The hide-if-converted and hide-if-exists settings come from the plan itself, not
                // from its audience.
                planEdit.HideIfConverted = a.HideIfConverted;
                // Copied directly from the fetched plan, like HideIfConverted.
                planEdit.HideIfExists = a.HideIfExists;

                /// 转化跟踪周期， “"1"TOTAL”
                planEdit.ConvertedTimeDuration = a.ConvertedTimeDuration;

                /// 定向文章品类
                planEdit.ArticleCategory = a.Audience.ArticleCategory;

                /// 定向首次打开时间 示例： “"3"”
                planEdit.ActivateType = a.Audience.ActivateType;

                /// 设备品牌
                planEdit.DeviceBrand = a.Audience.DeviceBrand;

                /// 智能放量开关：0关闭，1开启
                planEdit.AutoExtendEnabled = a.Audience.AutoExtendEnabled;

                /// 智能放量定向升级范围
                planEdit.AutoExtendTargets = a.Audience.AutoExtendTargets;

                /// 首次拉新定向
                planEdit.LaunchPrice = a.Audience.LaunchPrice;
                #endregion

                #region 预算和出价
                /// 成本上限开关
                /// 成本上限，e.g. 80
                /// "日预算 100="万元，不填则为不限预算
                /// 投放速度， “"1"SMOOTH”
                /// 投放时段
                /// 1：将广告投放时段设为具体时间段（按天投放），传入参数"end_time"和"schedule_time"；
                /// 2：将广告投放时段设为投放时间区间（投放起止时间），传入参数"end_time"。
                planEdit.AdjustCpa = a.AdjustCpa;
                // The budget and schedule fields are copied together: ScheduleType decides whether
                // ScheduleTime is used along with EndTime.
                planEdit.FlowControlMode = a.FlowControlMode;
                // The budget is copied unchanged alongside BudgetMode, which is set further down.
                planEdit.Budget = a.Budget;
                planEdit.ScheduleType = a.ScheduleType;
                planEdit.EndTime = a.EndTime;
                // Schedule time is copied even when the schedule type does not use it.
                planEdit.ScheduleTime = a.ScheduleTime;

                /// 成本上限出价（元）
                /// Cpa出价，e.g. 20
                /// 深度转化出价方式，e.g. "DEFAULT"，可选：DEFAULT、APP_VALUE
                /// 深度转化Cpa出价，当deep_bid_type设置为APP_VALUE时，必填。e.g. 30
                /// 乐观探索期ROI系数，取25组数据 [1.0, 1.025, ..., 1.6]
                /// ROI系数，取25组数据 [1.0, 1.025, ..., 1.6]
                /// 展示监测链接
                /// 转化监测链接
                /// 有效播放监测链接
                /// 完播监测链接
                /// 视频播放监测链接
                planEdit.Bid = a.Bid;
                // Both bid fields are copied, so the copy keeps the source plan's pricing.
                planEdit.CpaBid = a.CpaBid;

                // The deep bid type and the deep CPA bid are copied as a pair, because the bid is
                // read according to the type.
                planEdit.DeepBidType = a.DeepBidType;
                planEdit.DeepCpabid = a.DeepCpabid;

                // Both ROI goal fields are copied unchanged.
                planEdit.LubanRoiGoal = a.LubanRoiGoal;
                planEdit.RoiGoal = a.RoiGoal;

                // All five tracking URLs are copied, so the copied plan reports to the same
                // monitoring links.
                planEdit.TrackUrl = a.TrackUrl;
                planEdit.ActionTrackUrl = a.ActionTrackUrl;
                planEdit.VideoPlayEffectiveTrackUrl = a.VideoPlayEffectiveTrackUrl;
                planEdit.VideoPlayDoneTrackUrl = a.VideoPlayDoneTrackUrl;
                planEdit.VideoPlayTrackUrl = a.VideoPlayTrackUrl;
                /// 广告位类型
                planEdit.DeliveryRange = a.DeliveryRange;
                #endregion

                #region 状态操作
                /// 计划, 操作状态，枚举：DISABLE、ENABLE、DELETE
                planEdit.Operation = a.OptStatus?.ToString();
                #endregion

                #region 其它
                /// 计划分组id
                planEdit.GroupId = a.GroupId;

                //计划分组名称
                planEdit.GroupName = a.GroupName;

                //日预算模式
                planEdit.BudgetMode = a.BudgetMode;

                //开始时间
                planEdit.StartTime = a.StartTime;

                //投放方式
                planEdit.Pricing = a.Pricing;

                //转化目标ID
                planEdit.ConvertId = a.ConvertId;
                //投放方式
                planEdit.SmartBidType = a.SmartBidType;

                //下载模式
                planEdit.DownloadType = a.DownloadType;

                //下载链接
                planEdit.DownloadUrl = a.DownloadUrl;

                //应用类型
                planEdit.AppType = a.AppType;

                //下载安装包名
                planEdit.Package = a.Package;
                //组件素材 应用id
                planEdit.ProductPlatformId = a.ProductPlatformId;

                //转化目标
                planEdit.ExternalAction = a.ExternalAction;
                //浅层转化目标
                planEdit.ExternalActions = a.ExternalActions?.ConvertAll(x => x.ToString());

                //优选深度转化目标
                planEdit.DeepExternalAction = a.DeepExternalAction;

                //投放场景
                planEdit.InventoryCatalog = a.InventoryCatalog;

                //流量探索
                planEdit.InventoryType = a.InventoryType?.Select(x => (QuaveNor.EInventoryType)x).ToList();

                //智能投放
                planEdit.SmartInventory = a.SmartInventory;

                //长短视频
                planEdit.UnionVideoType = a.UnionVideoType;
                //投放视频
                planEdit.AssetId = a.AssetId;

                //文章列表
                planEdit.AssetIds = a.AssetIds;
                //创意智投开关
                planEdit.IntelligentFlowSwitch = a.IntelligentFlowSwitch;


                #endregion

                // true is returned only after every field has been copied without an exception.
                return true;
            }
            catch (Exception e)
            {
                // Exceptions share the not-found log label, and the caller treats them the same
                // way.
                Logs.Error("计划复制失败没有查询到计划数据", e);
                return false;
            }
        }
        #endregion



        #region ShowDateDataControl - 计划-排期

        /// <summary>
        /// 计划-排期
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShowDateDataControl(object sender, RoutedEventArgs e)
        {
            // The whole handler sits inside try, so any failure, including one in the popup, is
            // only logged.
            try
            {
                // Scheduling is gated by the same permission as creating plans.
                if (!CenterIo.Verify.AddPlan) { return; }

                // At least one row must be selected; several rows are allowed here.
                if (this.JwDataGrid_Unit.SelectedCount <= 0)
                {
                    JwMessageBox.Show("请点击选择一条记录");
                    return;
                }

                string title = "日期-排期";

                Modules.ModuleSchedule moduleSchedule = Modules.ModuleSchedule.Instance;

                // With exactly one row selected, the dialog is prefilled with that plan's schedule
                // type and end date. With several rows, GetPlanIt gives null and the ModelDate
                // defaults are shown.
                PlanItem it = GetPlanIt();
                ModelDate modelDate = new ModelDate();
                if (it != null)
                {
                    modelDate.scheduletype = it.vscheduletype;
                    modelDate.EndDate = it.venddate;
                }
                ModuleDate moduleDate = new ModuleDate()
                {
                    Width = 350,
                    Height = 80,
                };
                // Applying the schedule is left to ModuleDate_ClickSubmit; this method only opens
                // the dialog.
                moduleDate.ClickSubmit += ModuleDate_ClickSubmit;
                moduleDate.SetValue(modelDate);
                // The popup is told how many rows are selected.
                moduleDate.SetShow(this.JwDataGrid_Unit.SelectedCount);

                // The confirm event is tracked only when the dialog reports a successful close.
                if (ShellWindow.PopupShowDialog(title, moduleDate, Window.GetWindow(this)))
                {
                    TrackingManager.ClickAsync(ETrackCode.ContentOperation, 1004000, "计划-排期-确定", "");
                }

                // The grid is refreshed after the dialog closes, whether or not the schedule was
                // applied.
                this.RefreshGrid();
            }
            catch (Exception ex)
            {
                Logs.Error("日期-排期", ex);
            }

        }
        #endregion
    }
}
