/*
 * Shows a per-account preview of batch-built ad rows, lets the user edit or rename them, and
 * publishes them. SetValue takes the rows from BatchAddPreviewItemData and LoadAccounts builds one
 * radio button per account; checking a button runs LoadPreviewSources, which fills display fields,
 * flags duplicate plan names and binds that account's rows to the grid. The edit handlers raise
 * EditChangedEvent with a serialized ModuleBatchMarketing, and the edited data comes back through
 * EditPreviewItemChangedEvent, which writes it into each remembered row by Guid and reloads the
 * account. Publish, reached through ResultFilter and GetValue, creates or reuses a group and a
 * plan for each row, caching their ids in dicGroupIds and dicPlanIds, then sets each row's status
 * and each account button's status.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor;
using QuaveNor.Feed.Qianchuan;
using Prilarix.QianChuan.Client.Controls.Models;
using Prilarix.QianChuan.Client.Controls.Modules;
using System.Runtime.InteropServices;
using Prilarix.QianChuan.Client.Controls.Interface;
using System.Diagnostics;
using Plan = QuaveNor.Feed.Qianchuan.Plan;
using Idea = QuaveNor.Feed.Qianchuan.Idea;

namespace Prilarix.QianChuan.Client.Controls
{
    /// <summary>
    /// BatchAddPreviewItem.xaml 的交互逻辑
    /// </summary>
    public partial class BatchAddPreviewItem : UserControlPopup, IResultFilter<BatchAddPublishInfo>
    {

        /// <summary>
        /// 发布预览中的原始数据
        /// </summary>
        private List<BatchAddPublishInfo> mPublishPreviewSources = new List<BatchAddPublishInfo>();

        /// <summary>
        /// Rows the last opened editor works on. Each edit handler clears it and refills it, and
        /// BatchAddPreviewItem_EditPreviewItemChangedEvent reads it and then replaces it, so only
        /// one pending edit set is remembered at a time.
        /// </summary>
        private List<BatchAddPublishInfo> selectModuleAudience = new List<BatchAddPublishInfo>();

        /// <summary>
        /// 账户的Dic 账户名称
        /// </summary>
        public Dictionary<long, string> dicAccItem = new Dictionary<long, string>();
        /// <summary>
        /// 账户Id
        /// </summary>
        public long AccountId { get; set; }
        /// <summary>
        /// Raised by the edit handlers with the level, the operation, the account and the row's
        /// current data serialized to JSON; the edited result is received in
        /// BatchAddPreviewItem_EditPreviewItemChangedEvent, which the constructor subscribes.
        /// </summary>
        public event Action<ModuleBatchMarketing> EditChangedEvent;

        /// <summary>
        /// 数据结果
        /// </summary>
        public Models.Result<BatchAddPublishInfo> Result { get; private set; } = new Models.Result<BatchAddPublishInfo>();

        /// <summary>
        /// 已创建的计划组 key: 账户_计划组名
        /// </summary>
        private Dictionary<string, long> dicGroupIds = new Dictionary<string, long>();

        /// <summary>
        /// 已创建的计划 key: 账户_计划组Id_计划名
        /// </summary>
        private Dictionary<string, long> dicPlanIds = new Dictionary<string, long>();

        /// <summary>
        /// 发布次数
        /// </summary>
        int pubSuccessCount = 0;
        /// <summary>
        /// 构造函数
        /// </summary>
        public BatchAddPreviewItem()
        {
            // Must run first, because the subscriptions below use named elements that
            // InitializeComponent creates.
            InitializeComponent();

            JwButton_Delete.Click += JwButton_Delete_Click;

            // Both subscriptions are removed again in BatchAddPreviewItem_CloseEvent, which also
            // unsubscribes itself, so after a close neither handler runs for this instance.
            BatchAddPreviewItemData.BatchAddPreviewItem.EditPreviewItemChangedEvent += BatchAddPreviewItem_EditPreviewItemChangedEvent;
            BatchAddPreviewItemData.CloseEvent += BatchAddPreviewItem_CloseEvent;
        }

        /// <summary>
        /// Queues work to the pool but immediately marshals back to the UI thread, because every
        /// step here creates or changes controls. Adds one auto-width column and one MyRadioButton
        /// per entry of the rule's account dictionary; with two accounts the buttons land in
        /// columns 0 and 1 and the first is checked.
        /// </summary>
        private void LoadAccounts()
        {
            Prilarix.Common.ThreadHelper.Pool(() =>
            {
                InvokeHelper.Invoke(this, () =>
                {

                    int column = 0;
                    // Old account buttons are removed before the current set is added.
                    Grid_ColumnTypes.Children.Clear();
                    // Publish iterates dicAccItem, so the accounts that get buttons here are
                    // exactly the ones Publish works through.
                    dicAccItem = BatchAddPreviewItemData.ModuleBatchAddRule.DicAccounts;
                    if (dicAccItem != null)
                    {
                        int Cishu = 0;
                        foreach (var item in dicAccItem)
                        {
                            Grid_ColumnTypes.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

                            MyRadioButton MyRadioButton = new MyRadioButton();
                            // The Checked handler is attached before IsChecked is set on the first
                            // button, so checking it fires MyRadioButton_Checked and loads that
                            // account's rows at once.
                            MyRadioButton.Checked += MyRadioButton_Checked;
                            MyRadioButton.Style = Resources["MyRadioButton"] as Style;
                            MyRadioButton.Content = item.Value;
                            // Tag holds the account id; MyRadioButton_Checked and SetStatus read
                            // it back with MyToLong to find the account.
                            MyRadioButton.Tag = item.Key;
                            if (Cishu == 0)
                            {
                                MyRadioButton.IsChecked = true;
                            }
                            Cishu = Cishu + 1;
                            Grid_ColumnTypes.Children.Add(MyRadioButton);
                            Grid.SetColumn(MyRadioButton, column);

                            System.Threading.Interlocked.Increment(ref column);
                        }
                    }
                    // A single row definition is added after all the columns.
                    Grid_ColumnTypes.RowDefinitions.Add(new RowDefinition());
                });
            }, "");
        }

        /// <summary>
        /// 账户事件响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MyRadioButton_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // A sender that is not a RadioButton is ignored.
                var myRadioButton = sender as RadioButton;
                if (myRadioButton == null) return;

                var accId = myRadioButton.Tag.MyToLong();
                var accName = myRadioButton.Content.ToString();
                SwithAccount(accId, accName);
            }
            catch (Exception ex)
            {
                LogHelper.Error(AppConst.GetExceptionMsg(), ex);
            }
        }

        /// <summary>
        /// Moves LoadPreviewSources onto a pool thread so row preparation does not hold up the
        /// click; errors inside LoadPreviewSources are caught and logged there, not here.
        /// </summary>
        private void SwithAccount(long accId, string accName)
        {     
            try
            {
                Prilarix.Common.ThreadHelper.Pool(() => LoadPreviewSources(accId, accName));

            }
            catch (Exception ex)
            {

                LogHelper.Error(AppConst.GetExceptionMsg(), ex);
            }
        }

        /// <summary>
        /// 加载账户的预览数据
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="accName"></param>
        private void LoadPreviewSources(long accId, string accName)
        {
            try
            {
                // Collects plan names already seen in this account so that later rows with the
                // same name can be flagged.
                var planNames = new List<string>();
                // FindAll returns a new list holding only this account's rows; the grid is bound
                // to that list, so any change to mPublishPreviewSources needs a new ItemsSource,
                // as JwButton_Delete_Click does.
                var sources = mPublishPreviewSources.FindAll(t => t.AccId == accId);
                foreach (var publishInfo in sources)
                {
                    publishInfo.AwemeName = BatchAddPreviewItemData.ModuleBatchAddRule.AwemeName;
                    publishInfo.ProductName = BatchAddPreviewItemData.ModuleBatchAddRule.ProductName;

                    // Convert and IdeaCount read index 0 of mBatchAddIdeaItem, so each row needs
                    // at least one idea item; otherwise the exception is caught below and the grid
                    // is not rebound.
                    publishInfo.Convert = publishInfo.mBatchAddIdeaItem[0].ExternalAction.ToDesc();

                    publishInfo.AudienceName = publishInfo.mBatchAddAudienceData.AudienceName;

                    if (publishInfo.mBatchAddCategoryLable != null)
                    {
                        // IdeaTag is built as IdName followed by each tag, joined by semicolons;
                        // IdName "A" with tags "x" and "y" gives "A;x;y".
                        publishInfo.IdeaTag = publishInfo.mBatchAddCategoryLable.IdName;
                        if (publishInfo.mBatchAddCategoryLable.IdeaTag != null)
                        {
                            foreach (var item in publishInfo.mBatchAddCategoryLable.IdeaTag)
                            {
                                publishInfo.IdeaTag = publishInfo.IdeaTag + ";" + item;
                            }
                        }
                    }
                    else
                    {
                        // Rows with no tag set show a fixed label instead.
                        publishInfo.IdeaTag = "智能推荐";
                    }
                    // In custom creative mode the count is the number of idea items plus a unit
                    // suffix, so three items give "3条"; in any other mode the first item's
                    // ideaTitleNum is shown as it is.
                    publishInfo.IdeaCount = publishInfo.mBatchAddIdeaItem[0].CreativeMaterialMode == ECreativeMaterialModel.CUSTOM_CREATIVE ? publishInfo.mBatchAddIdeaItem.Count + "条" : publishInfo.mBatchAddIdeaItem[0].ideaTitleNum;

                    // The first row with a given plan name keeps its status and each later one in
                    // this account is set to LocalErro; names A, B, A flag only the third row.
                    // Statuses of non-duplicate rows are not reset here, whereas SetError does
                    // reset them.
                    if (planNames.Contains(publishInfo.PlanName))
                    {
                        publishInfo.SetStatus(EPreviewItemStatus.LocalErro, "广告组名称重复");
                    }
                    else
                    {
                        planNames.Add(publishInfo.PlanName);
                    }
                }

                InvokeHelper.BeginInvoke(() =>
                {
                    // The grid is touched only through the dispatcher, because this method also
                    // runs on a pool thread; the first three columns stay frozen while scrolling.
                    Grid_PreviewItem.FrozenColumnCount = 3;
                    Grid_PreviewItem.ItemsSource = sources;
                }, Grid_PreviewItem, true, System.Windows.Threading.DispatcherPriority.Normal);
            }
            catch (Exception ex)
            {
                LogHelper.Error(AppConst.GetExceptionMsg(), ex);
            }
        }
   
        /// <summary>
        /// 删除item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void JwButton_Delete_Click(object sender, RoutedEventArgs e)
        {
            // Removes the selected rows from the full list and rebinds the grid to the first
            // selected row's account; the grid shows one account at a time, so all selected rows
            // share that account.
            var selectDatas = Grid_PreviewItem.GetSelectedDataList<BatchAddPublishInfo>();
            if (selectDatas == null || selectDatas.Count == 0) return;
            foreach (var item in selectDatas)
            {
                mPublishPreviewSources.Remove(item);
            }
            Grid_PreviewItem.ItemsSource = mPublishPreviewSources.FindAll(t => t.AccId == selectDatas[0].AccId);
        }

        /// <summary>
        /// 清空预览列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_ClearAll(object sender, RoutedEventArgs e)
        {
            // Only the grid's data is cleared; mPublishPreviewSources keeps its rows.
            Grid_PreviewItem.ClearDataSource();
        }


        /// <summary>
        /// 获取预览界面的值&校验
        /// </summary>
        /// <returns></returns>
        public Models.Result<BatchAddPublishInfo> GetValue()
        {
            try
            {
                // Publish returns true only when every row across all accounts counts as
                // published; any failure messages that Publish adds to Result travel with the
                // returned Result.
                if (Publish())
                    return Result.Success();
                else return Result.Fail("");
            }
            catch (Exception ex)
            {
                LogHelper.Error("发布前发生错误", ex);
                return Result.Fail("发布前发生错误");
            }
        }

        /// <summary>
        /// 发布
        /// </summary>
        public bool Publish()
        {
            //分账户发布
            try
            {
                // For each account, publishes that account's ProSelected rows, or all of its rows
                // when none are selected, one at a time in list order, and then sets the account
                // button's status from the rows' Status values.
                foreach (var acc in dicAccItem)
                {
                    //获取全部 + 指定账户 的发布列表
                    var sources = mPublishPreviewSources.FindAll(t => t.AccId == acc.Key && t.ProSelected == true);
                    if (sources == null || sources.Count == 0)
                    {
                        // With no selected rows the whole account is published.
                        sources = mPublishPreviewSources.FindAll(t => t.AccId == acc.Key);
                    }

                    //逐条发布
                    foreach (var orderly in sources)
                    {
                        //发布错误的、已发布的将直接返回发布结果
                        if (orderly.Status == 2)
                        {
                            // Rows with Status 2 are not sent again; their VStatus message is
                            // added to Result as a failure.
                            Result.Fail(orderly.VStatus);
                            continue;
                        }
                        else if (orderly.IsPublish == true)
                        {
                            // Rows already published are skipped and not counted a second time;
                            // pubSuccessCount counted them in the call that published them.
                            continue;
                        }
                        //检查 计划组 有则提取计划组ID ，没有则 要创建
                        long k = 0;
                        long key = acc.Key;
                        // Group cache key: account 1001 with group name "G" gives "1001_G".
                        // dicGroupIds is a field, so rows that share a group name in one account
                        // reuse one created group, both within this call and in later calls.
                        var dicKey = key + "_" + orderly.GroupName;
                        if (!dicGroupIds.TryGetValue(dicKey, out k))
                        {
                            // The call uses orderly.AccId while the key uses acc.Key; the two are
                            // equal because sources was filtered on AccId == acc.Key.
                            var rst = QuaveNor.Feed.Qianchuan.Group.Add(orderly.AccId, orderly.vQianchuGrop(acc.Key));
                            if (rst.Status != EStatus.Success)
                            {
                                // Only the first failure entry is logged and shown. The group id
                                // is not cached, so the next row with the same group name tries to
                                // create it again.
                                var err = rst.Fails[0].Message;
                                LogHelper.Error("创建组失败--" + orderly.GroupName + "--账户ID--" + AccountId + "--失败信息--" + err + "--错误码--" + rst.Fails[0].Code + "--");
                                orderly.SetStatus(EPreviewItemStatus.PublishedErro, err);
                                continue;
                            }
                            else
                            {
                                // The new group's id is taken from the first returned data item
                                // and cached for later rows.
                                k = rst.Datas[0].GroupId.Value;
                                dicGroupIds[dicKey] = k;
                            }
                        }

                        long newk = 0;
                        // Plan cache key: account 1001, group 555 and plan "P" give "1001_555_P".
                        // A later row with the same key is marked Published without calling
                        // Plan.Add.
                        var dicKey2 = key + "_" + k + "_" + orderly.PlanName;
                        if (!dicPlanIds.TryGetValue(dicKey2, out newk))
                        {
                            var v = orderly.vQianchuPlan(acc.Key, k);

                            var rst = QuaveNor.Feed.Qianchuan.Plan.Add(orderly.AccId, v);
                            // When Add fails with code 40100, the same request is sent one more
                            // time, and the result of that second attempt decides the row.
                            if (rst.Status != EStatus.Success && rst.Code == 40100)
                            {
                                rst = QuaveNor.Feed.Qianchuan.Plan.Add(orderly.AccId, v);
                            }


                            if (rst.Status != EStatus.Success)
                            {
                                var err = rst.Fails[0].Message;

                                LogHelper.Error("建广告失败--" + orderly.PlanName + "--账户ID--" + AccountId + "--错误码--" + rst.Fails[0].Code + "--失败信息--" + err);
                                orderly.SetStatus(EPreviewItemStatus.PublishedErro, err);
                                continue;
                            }
                            else
                            {
                                newk = rst.Datas[0].PlanId.Value;
                                // Blocks the calling thread for one second per newly created plan
                                // before the follow-up calls, so publishing N new plans takes at
                                // least N seconds.
                                System.Threading.Thread.Sleep(1000);

                                // Fetches idea info and ideas for the new plan; their return
                                // values are not read here.
                                Plan.PlanIdeaInfoList(orderly.AccId, newk);
                                Idea.List(orderly.AccId, new IdeaList() { PlanIds = new long[] { newk } }, DataOperation.SYNC);


                                // Keyword lists are fetched only for plans whose returned
                                // marketing scene is SEARCH.
                                if (rst.Datas[0].MarketingScene == EMarketingScene.SEARCH)
                                {
                                    Keywords.KeywordList(orderly.AccId, new KeywordList() { PlanId = newk });
                                }

                                // A plan id is cached only after creation and the follow-up calls
                                // have gone through.
                                dicPlanIds[dicKey2] = newk;

                            }
                        }

                        // Reached only when both a group id and a plan id were found or created
                        // for this row.
                        orderly.IsPublish = true;
                        orderly.SetStatus(EPreviewItemStatus.Published, "");
                        pubSuccessCount++;
                    }
                    // Account summary: any row whose Status is not 1 makes the button status 2,
                    // otherwise status 1. Statuses 1, 1, 2 give SetStatus(acc, 2); 1, 1, 1 give
                    // SetStatus(acc, 1); an account with no rows also gets 1.
                    var rrt = mPublishPreviewSources.FindAll(t => t.AccId == acc.Key);
                    var rrt1 = mPublishPreviewSources.FindAll(t => t.AccId == acc.Key && t.Status == 1);
                    var rrt2 = mPublishPreviewSources.FindAll(t => t.AccId == acc.Key && t.Status != 1);


                    if (rrt2 != null && rrt2.Count > 0)
                    {
                        SetStatus(acc.Key, 2);
                    }
                    else if (rrt1.Count == rrt.Count)
                    {
                        SetStatus(acc.Key, 1);
                    }
                    else if (rrt1.Count != rrt.Count)
                    {
                        SetStatus(acc.Key, 0);
                    }
                }

                //本次发布数据量
                var publishCount = mPublishPreviewSources.Count;
                // publishCount includes unselected rows, so with 5 rows and 2 selected the first
                // call publishes 2 and returns false (2 != 5). pubSuccessCount keeps its value
                // between calls, so the call that publishes the last remaining rows returns true.
                return pubSuccessCount == publishCount ? true : false;
            }
            catch (Exception ex)
            {
                // Any exception is logged and the method returns false.
                LogHelper.Error("发布预览批量新建发布时发生错误", ex);
            }
            return false;
        }      
        /// <summary>
        /// 接收数据
        /// 设置预览列表
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(BatchAddPublishInfo data)
        {
            // Rows come from BatchAddPreviewItemData. The product column is hidden for the
            // VIDEO_DOWNLOAD_EXPLORE_ABOVE goal, and LoadAccounts then builds the account buttons;
            // checking the first one loads its rows.
            mPublishPreviewSources = BatchAddPreviewItemData.BatchAddPublishInfos;
            if (BatchAddPreviewItemData.ModuleBatchMarketing.mMarketingGoal == EMarketingGoal.VIDEO_DOWNLOAD_EXPLORE_ABOVE)
            {
                ProductName.Visibility = Visibility.Collapsed;
            }
            LoadAccounts();
        }

        public override IResult ResultFilter()
        {
            // Publishing is started through this override, by way of GetValue.
            return GetValue();
        }

        public void SetStatus(long accId, int status)
        {
            // Runs on the dispatcher at ApplicationIdle. Every child of Grid_ColumnTypes is cast
            // to MyRadioButton, so the panel must hold only the buttons that LoadAccounts adds.
            // Publish passes status 0, 1 or 2.
            InvokeHelper.Invoke(() =>
            {
                foreach (var item in Grid_ColumnTypes.Children)
                {
                    if (((MyRadioButton)item).Tag.MyToLong() == accId)
                    {
                        ((MyRadioButton)item).PublishStatus = status;
                    }
                }
            }, null, true, System.Windows.Threading.DispatcherPriority.ApplicationIdle);
        }


        private void QianchuanIdea_Search_BTN(object sender, RoutedEventArgs e)
        {

        }


        private void QianchuanIdea_Refresh_BTN(object sender, RoutedEventArgs e)
        {

        }

        private void OpenPreviewAudienceItem(object sender, RoutedEventArgs e)
        {
            List<BatchAddPublishInfo> checkedPublishInfos;
            // CheckSelectedPublishs shows a message and returns false when no row is selected.
            if (!CheckSelectedPublishs(out checkedPublishInfos)) return;

            OpenPreviewAudienceItem(checkedPublishInfos);
        }

        /// <summary>
        /// 编辑投放定向
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_AudienceEdit(object sender, RoutedEventArgs e)
        {
            // Each row's edit button carries its row in Tag; a Tag that is not a
            // BatchAddPublishInfo ends the handler.
            JwButtonImage button = sender as JwButtonImage;
            var info = button.Tag as BatchAddPublishInfo;
            if (info == null) return;

            OpenPreviewAudienceItem(new List<BatchAddPublishInfo>() { info });
        }

        /// <summary>
        /// 打开投放定向预览窗口
        /// </summary>
        /// <param name="audiencePublishInfos"></param>
        private void OpenPreviewAudienceItem(List<BatchAddPublishInfo> audiencePublishInfos)
        {
            // Several rows can be edited together only if all share one AudienceName. Names "T1",
            // "T1", "T2" show a message and stop at the third row. The edit request is built from
            // the first row's audience data, and its result is later applied to every row in
            // selectModuleAudience.
            try
            {
                selectModuleAudience.Clear();
                string audienceName = string.Empty;
                if (audiencePublishInfos != null && audiencePublishInfos.Count > 1)
                {
                    foreach (var item in audiencePublishInfos)
                    {
                        selectModuleAudience.Add(item);
                        if (item == audiencePublishInfos[0])
                        {
                            audienceName = item.AudienceName;
                        }
                        else
                        {
                            if (audienceName != item.AudienceName)
                            {
                                InvokeHelper.Invoke(this,
                                   () =>
                                   {
                                       Prilarix.Control.JwMessageBox.Show("存在不同的模板名称,请重新选择", "提示");
                                   });
                                return;
                            }
                        }
                    }
                }
                else if (audiencePublishInfos != null && audiencePublishInfos.Count == 1)
                {
                    audienceName = audiencePublishInfos.First().AudienceName;
                    selectModuleAudience.Add(audiencePublishInfos.First());
                }

                // Also stops when the list is null or empty, because audienceName then stays
                // empty.
                if (string.IsNullOrEmpty(audienceName))
                {
                    InvokeHelper.Invoke(this, () => { Prilarix.Control.JwMessageBox.Show("模板名称为空,不能进行批量编辑", "提示"); });
                    return;
                }

                if (audiencePublishInfos.Find(t => t.AudienceName == audienceName) != null)
                {
                    //准备编辑数据
                    var eidtData = new ModuleBatchMarketing
                    {
                        DistributionLevel = EDistributionLevel.Audience,
                        Operation = EOperation.Edit,

                        mName = audienceName,
                        IsSubmitEdit = true,
                        AccountId = audiencePublishInfos.First().AccId,
                        Data = MyJson.SerializeObject(audiencePublishInfos.First().mBatchAddAudienceData),
                        mMarketingScene = BatchAddPreviewItemData.ModuleBatchMarketing.mMarketingScene,
                        mMarketingGoal = BatchAddPreviewItemData.ModuleBatchMarketing.mMarketingGoal
                    };

                    // Only the first row's audience data is serialized, but the result returned
                    // later is written to every row in selectModuleAudience.
                    EditChangedEvent?.Invoke(eidtData);
                }
                TrackingManager.ClickAsync(ETrackCode.QC_QuChuangYi, 1007000, "编辑");
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("打开投放定向预览窗口异常", ex);
            }
        }

        /// <summary>
        /// 单个编辑标签集
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OpenPreviewCategoryLable_Item(object sender, RoutedEventArgs e)
        {
            try
            {
                // Sends Add when the row has no tag set yet, and otherwise sends Edit with the tag
                // set's draft name and serialized data.
                selectModuleAudience.Clear();
                JwButtonImage button = sender as JwButtonImage;
                var info = button.Tag as BatchAddPublishInfo;
                // The row is remembered so that the returned TagList data is written back to it by
                // Guid.
                selectModuleAudience.Add(info);
                if (info == null) return;

                //追加标签集数据
                if (info.mBatchAddCategoryLable == null)
                {
                    //准备编辑数据
                    var eidtData = new ModuleBatchMarketing
                    {
                        DistributionLevel = EDistributionLevel.TagList,
                        Operation = EOperation.Add,

                        IsSubmitEdit = true,
                        AccountId = info.AccId,
                        mMarketingScene = BatchAddPreviewItemData.ModuleBatchMarketing.mMarketingScene,
                        mMarketingGoal = BatchAddPreviewItemData.ModuleBatchMarketing.mMarketingGoal
                    };

                    EditChangedEvent?.Invoke(eidtData);
                }
                else
                {
                    //准备编辑数据
                    var eidtData = new ModuleBatchMarketing
                    {
                        DistributionLevel = EDistributionLevel.TagList,
                        Operation = EOperation.Edit,

                        mName = info.mBatchAddCategoryLable.draftName,
                        IsSubmitEdit = true,
                        AccountId = info.AccId,
                        Data = MyJson.SerializeObject(info.mBatchAddCategoryLable),
                        mMarketingScene = BatchAddPreviewItemData.ModuleBatchMarketing.mMarketingScene,
                        mMarketingGoal = BatchAddPreviewItemData.ModuleBatchMarketing.mMarketingGoal
                    };

                    EditChangedEvent?.Invoke(eidtData);
                }
                TrackingManager.ClickAsync(ETrackCode.QC_QuChuangYi, 1007000, "编辑");
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("打开标签集预览窗口异常", ex);
            }
        }

        /// <summary>
        /// 自定义创意
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OpenPreviewCustomCreative(object sender, RoutedEventArgs e)
        {
            try
            {
                // Sends an Idea-level Edit carrying the row's whole idea item list; the goal and
                // scene are read with .Value from the row's plan data, so both must be set, or the
                // exception is caught and logged.
                selectModuleAudience.Clear();
                JwButtonImage button = sender as JwButtonImage;
                var info = button.Tag as BatchAddPublishInfo;
                selectModuleAudience.Add(info);
                if (info == null) return;

                //准备编辑数据
                var eidtData = new ModuleBatchMarketing
                {
                    DistributionLevel = EDistributionLevel.Idea,
                    Operation = EOperation.Edit,

                    mName = info.IdeaGroupName,
                    IsSubmitEdit = true,
                    AccountId = info.AccId,
                    mMarketingGoal = info.mBatchAddPlanData.mMarketingGoal.Value,
                    mMarketingScene = info.mBatchAddPlanData.mMarketingScene.Value,
                    Data = MyJson.SerializeObject(info.mBatchAddIdeaItem)

                };

                EditChangedEvent?.Invoke(eidtData);
                TrackingManager.ClickAsync(ETrackCode.QC_QuChuangYi, 1007000, "编辑");
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("打开自定义视频创意预览窗口异常", ex);
            }

        }

        /// <summary>
        /// 编辑广告计划
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_AudiencePlanEdit(object sender, RoutedEventArgs e)
        {
            try
            {
                // Sends a Plan-level Edit with the row's plan template name and its serialized
                // plan data; the goal and scene come from the same plan data and must be set.
                selectModuleAudience.Clear();
                JwButtonImage button = sender as JwButtonImage;
                var info = button.Tag as BatchAddPublishInfo;
                selectModuleAudience.Add(info);
                if (info == null) return;

                //准备编辑数据
                var eidtData = new ModuleBatchMarketing
                {
                    DistributionLevel = EDistributionLevel.Plan,
                    Operation = EOperation.Edit,

                    mName = info.mBatchAddPlanData.TemplateName,
                    IsSubmitEdit = true,
                    AccountId = info.AccId,
                    Data = MyJson.SerializeObject(info.mBatchAddPlanData),
                    mMarketingScene = info.mBatchAddPlanData.mMarketingScene.Value,
                    mMarketingGoal = info.mBatchAddPlanData.mMarketingGoal.Value
                };

                EditChangedEvent?.Invoke(eidtData);
                TrackingManager.ClickAsync(ETrackCode.QC_QuChuangYi, 1007000, "编辑");
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("打开广告计划预览窗口异常", ex);
            }
        }

        private bool CheckSelectedPublishs(out List<BatchAddPublishInfo> checkedPublishInfos)
        {
            // Returns the grid's selected rows; false, with a message, when nothing is selected.
            checkedPublishInfos = Grid_PreviewItem.GetSelectedDataList<BatchAddPublishInfo>();
            if (checkedPublishInfos == null || checkedPublishInfos.Count <= 0)
            {
                Prilarix.Control.JwMessageBox.Show("请先选择【广告组】", "提示");
                return false;
            }

            return true;
        }

        /// <summary>
        /// 编辑后事件响应函数
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="accName"></param>
        /// <param name="dataStr"></param>
        /// <param name="distributionLevel"></param>
        private void BatchAddPreviewItem_EditPreviewItemChangedEvent(long accId, string accName, string dataStr, EDistributionLevel distributionLevel)
        {
            //账户切换refresh数据源 预览列表将自动更新
            //需要还原预览item按钮状态
            foreach (var item in selectModuleAudience)
            {
                // For each remembered row, the part named by distributionLevel is replaced on
                // every row of the full list with the same Guid. dataStr is deserialized once per
                // matching row, and a tracking click is sent once per remembered row.
                if (distributionLevel == EDistributionLevel.Plan)
                {
                    foreach (var publishinfo in mPublishPreviewSources)
                    {
                        if (publishinfo.Guid == item.Guid)
                        {
                            publishinfo.mBatchAddPlanData = MyJson.Deserialize<BatchAddPlanData>(dataStr);
                        }
                    }
                    TrackingManager.ClickAsync(ETrackCode.QC_QuChuangYi, 1007001, "编辑");
                }
                if (distributionLevel == EDistributionLevel.Audience)
                {
                    foreach (var publishinfo in mPublishPreviewSources)
                    {
                        if (publishinfo.Guid == item.Guid)
                        {
                            publishinfo.mBatchAddAudienceData = MyJson.Deserialize<BatchAddAudienceData>(dataStr);
                            // AudienceName is refreshed so the grid and the next multi-row
                            // same-name check see the edited name.
                            publishinfo.AudienceName = publishinfo.mBatchAddAudienceData.AudienceName;
                        }
                    }
                    TrackingManager.ClickAsync(ETrackCode.QC_QuChuangYi, 1007001, "编辑");
                }
                if (distributionLevel == EDistributionLevel.Idea)
                {
                    foreach (var publishinfo in mPublishPreviewSources)
                    {
                        if (publishinfo.Guid == item.Guid)
                        {
                            publishinfo.mBatchAddIdeaItem = MyJson.Deserialize<List<BatchAddIdeaItem>>(dataStr);
                            // IdeaGroupName becomes null when the returned list is empty.
                            publishinfo.IdeaGroupName = publishinfo.mBatchAddIdeaItem.FirstOrDefault()?.IdeaGroupName;
                        }
                    }
                    TrackingManager.ClickAsync(ETrackCode.QC_QuChuangYi, 1007001, "编辑");
                }
                if (distributionLevel == EDistributionLevel.TagList)
                {
                    foreach (var publishinfo in mPublishPreviewSources)
                    {
                        if (publishinfo.Guid == item.Guid)
                        {
                            publishinfo.mBatchAddCategoryLable = MyJson.Deserialize<BatchAddCategoryLable>(dataStr);
                        }
                    }
                    TrackingManager.ClickAsync(ETrackCode.QC_QuChuangYi, 1007001, "编辑");
                }
            }
            // Cleared so that a later edit result is not applied to these rows again.
            selectModuleAudience = new List<BatchAddPublishInfo>();

            //重新从预览数据记录中加载
            LoadPreviewSources(accId, null);
        }

        /// <summary>
        /// 关闭 发布预览窗口
        /// </summary>
        private void BatchAddPreviewItem_CloseEvent()
        {
            // Removes both subscriptions made in the constructor, including this handler itself.
            BatchAddPreviewItemData.CloseEvent -= BatchAddPreviewItem_CloseEvent;
            BatchAddPreviewItemData.BatchAddPreviewItem.EditPreviewItemChangedEvent -= BatchAddPreviewItem_EditPreviewItemChangedEvent;
        }

        /// <summary>
        /// 清除preview数据
        /// </summary>
        /// <returns></returns>
        public bool ClearData()
        {
            //弹出清除数据确认框
            if (Prilarix.Control.JwMessageBox.Show("确定清除预览中批量广告数据?", "提示", Prilarix.Control.JwMessageBoxButton.YesNo) != MessageBoxResult.Yes)
                return false;

            // Returns only the user's answer; no data is cleared here.
            return true;
        }

        ///  Check 
        public void SetError()
        {
            // groupNames collects PlanName values.
            var groupNames = new List<string>();
            // Works only on the rows bound to the grid, which belong to one account. Names A, B, A
            // set the first two rows to None and the third to LocalErro, and a first occurrence
            // returns to None whatever its earlier status was, Published included.
            var sources = Grid_PreviewItem.GetAllDataList<BatchAddPublishInfo>();

            //处理全部或者用户来设置全部广告组名
            foreach (var info in sources)
            {
                // A row's status goes back to None only when its plan name has not been seen in
                // an earlier row. This also clears a LocalErro flag left by an earlier name.
                if (!groupNames.Contains(info.PlanName))
                {
                    info.SetStatus(EPreviewItemStatus.None, "");
                    groupNames.Add(info.PlanName);
                }
                else
                {
                    info.SetStatus(EPreviewItemStatus.LocalErro, "广告组名称有重复");
                }
            }

        }

        private void JwButtonImageAudit_Click(object sender, RoutedEventArgs e)
        {

        }

        private void ModifyAudiencePlanName(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.QC_QuChuangYi, 1007000, "编辑");

                JwButtonImage button = sender as JwButtonImage;
                var info = button.Tag as BatchAddPublishInfo;
                if (info == null) return;

                // Single rename dialog with the URL checkbox hidden. On submit the name is
                // lowercased and trimmed, so " Plan_A " becomes "plan_a", and SetError then
                // re-checks duplicates.
                var updateControl = new ModuleName();
                updateControl.JwCheckBox_Url.Visibility = Visibility.Collapsed;
                updateControl.ClickSubmit += (a, data) =>
                {
                    TrackingManager.ClickAsync(ETrackCode.QC_QuChuangYi, 1007001, "广告主广告组名称替换");

                    var result = updateControl.Result;
                    var name = result.Data.ToLower().Trim();
                    info.PlanName = name;
                    SetError();
                    return result;
                };
                // The dialog starts out holding the row's current plan name.
                updateControl.SetValue(info.PlanName);
                ShellWindow.PopupShowDialog("广告组命名", updateControl, Window.GetWindow(this));

            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("批量修改广告主广告名称发生错误", ex);
            }
        }

        private void JwButton_UpDataCampaignName(object sender, RoutedEventArgs e)
        {
            List<BatchAddPublishInfo> selectDatas;
            if (!CheckSelectedPublishs(out selectDatas)) return;

            updatacampaignName(selectDatas);
        }

        /// <summary>
        /// 修改预览广告组名称
        /// </summary>
        /// <param name="audiencePublishInfos"></param>
        private void updatacampaignName(List<BatchAddPublishInfo> audiencePublishInfos)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.QC_QuChuangYi, 1007000, "编辑");

                //选择计划数目
                var updatecampaignName = new ModuleNameBatch(100, audiencePublishInfos.Count)
                {
                    Height = 250
                };
                // The dialog is sized for the selected row count; the label tells the user how
                // many plans will be renamed.
                updatecampaignName.JwLabelCount_NameBatch.Visibility = Visibility.Collapsed;
                updatecampaignName.JwLabel_BatchItem.Content = "预览计划" + (audiencePublishInfos.Count).ToString() + "条，如下可根据略变，点击确定修改";
                // Names are applied only when the dialog returns true and yields at least one
                // name.
                if (ShellWindow.PopupShowDialog("批量修改名称", updatecampaignName, Window.GetWindow(this)))
                {
                    List<String> newIdNames = updatecampaignName.Result.Data;
                    if (newIdNames == null || newIdNames.Count <= 0) return;

                    var sources = Grid_PreviewItem.GetAllDataList<BatchAddPublishInfo>();
                    // Names are assigned by position, so the dialog must return at least as many
                    // names as rows; if it returns fewer, the rows before the missing name are
                    // renamed and the resulting exception is caught and logged.
                    for (int j = 0; j < audiencePublishInfos.Count; j++)
                    {
                        audiencePublishInfos[j].PlanName = newIdNames[j];
                    }
                    // Duplicate plan names are re-flagged after the batch rename.
                    SetError();
                    TrackingManager.ClickAsync(ETrackCode.QC_QuChuangYi, 1007001, "未发布列表计划名称替换");
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("批量修改预览计划名称", ex);
            }
        }

        private void JwButton_UpDataCampaignGroupName(object sender, RoutedEventArgs e)
        {
            List<BatchAddPublishInfo> selectDatas;
            if (!CheckSelectedPublishs(out selectDatas)) return;

            updatacampaignGroupName(selectDatas);
        }

        /// <summary>
        /// 修改预览广告主名称
        /// </summary>
        /// <param name="audiencePublishInfos"></param>
        private void updatacampaignGroupName(List<BatchAddPublishInfo> audiencePublishInfos)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.QC_QuChuangYi, 1007000, "编辑");

                // Same batch dialog as the plan rename, but the names go to GroupName. SetError
                // compares only PlanName, so this changes no duplicate flags; in Publish, rows
                // that end up with the same group name in one account share one created group.
                var updatecampaignName = new ModuleNameBatch(100, audiencePublishInfos.Count)
                {
                    Height = 250
                };
                updatecampaignName.JwLabelCount_NameBatch.Visibility = Visibility.Collapsed;
                updatecampaignName.JwLabel_BatchItem.Content = "预览计划" + (audiencePublishInfos.Count).ToString() + "条，如下可根据略变，点击确定修改";
                if (ShellWindow.PopupShowDialog("批量修改名称", updatecampaignName, Window.GetWindow(this)))
                {
                    List<String> newIdNames = updatecampaignName.Result.Data;
                    if (newIdNames == null || newIdNames.Count <= 0) return;

                    // Assigned by position, as in the plan rename, so the name list must be at
                    // least as long as the selection.
                    for (int j = 0; j < audiencePublishInfos.Count; j++)
                    {
                        audiencePublishInfos[j].GroupName = newIdNames[j];
                    }
                    SetError();
                    TrackingManager.ClickAsync(ETrackCode.QC_QuChuangYi, 1007001, "未发布列表广告组名称替换");
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("批量修改预览广告组名称", ex);
            }
        }

        private void ModifyAudienceGrounName(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.QC_QuChuangYi, 1007000, "编辑");

                JwButtonImage button = sender as JwButtonImage;
                var info = button.Tag as BatchAddPublishInfo;
                if (info == null) return;

                // Single group rename: the submitted name is lowercased and trimmed before it is
                // stored, and the dialog starts out holding the row's current GroupName.
                var updateControl = new ModuleName();
                updateControl.JwCheckBox_Url.Visibility = Visibility.Collapsed;
                updateControl.ClickSubmit += (a, data) =>
                {
                    var result = updateControl.Result;
                    var name = result.Data.ToLower().Trim();
                    info.GroupName = name;
                    SetError();
                    TrackingManager.ClickAsync(ETrackCode.QC_QuChuangYi, 1007001, "广告主广告组名称替换");

                    return result;
                };
                updateControl.SetValue(info.GroupName);
                ShellWindow.PopupShowDialog("修改广告主计划名称", updateControl, Window.GetWindow(this));

            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("批量修改广告主广告组名称发生错误", ex);
            }
        }
    }
}
