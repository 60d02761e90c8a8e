/*
 * Previews the rows to be published, grouped by account, and publishes them. SetValue takes the
 * shared list SmartAddPreviewItemData.SmartAddPublishInfos as selectData and then has setControl
 * build one radio button per account from the shared rule's DicAccounts. Checking a button filters
 * selectData to that account on a pool thread and binds the result to Grid_PreviewItem on the UI
 * thread. Edit buttons fill editData and raise EditChangedEvent. The answer returns through
 * EditPreviewItemChangedEvent, which writes the new data into matching rows by Guid and rebinds
 * the grid. ResultFilter runs GetValue and then Publish, which creates groups, plans, keywords and
 * ideas, caches the created IDs and sets each account button's status.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Prilarix.Control;
using Prilarix.Common;
using QuaveNor;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.TouTiao.Client.Controls.Modules;
using Prilarix.TouTiao.Client.Controls.Interface;
using System.Windows.Media.Animation;
using System.Windows.Threading;

using Group = QuaveNor.Toutiao.Group;
using Plan = QuaveNor.Toutiao.Plan;
using Idea = QuaveNor.Toutiao.Idea;
using GroupList = QuaveNor.Model.GroupList;
using PlanList = QuaveNor.Model.PlanTtList;
using IdeaList = QuaveNor.Model.IdeaTtList;
using PlanIdeaInfo = QuaveNor.Model.IdeaTtInfo;
namespace Prilarix.TouTiao.Client.Controls
{
    /// <summary>
    /// SmartAddPreviewItem.xaml 的交互逻辑
    /// </summary>
    public partial class SmartAddPreviewItem : UserControlPopup, IResultFilter<SmartAddPublishInfo>
    {
        /// <summary>
        /// 需要发布的数据源
        /// </summary>
        private List<SmartAddPublishInfo> selectData = new List<SmartAddPublishInfo>();

        /// <summary>
        /// 需要编辑的数据源
        /// </summary>
        private List<SmartAddPublishInfo> editData = new List<SmartAddPublishInfo>();

        /// <summary>
        /// Maps account id to display name. setControl replaces it with the shared rule's
        /// DicAccounts. Publish only walks these keys, so rows whose AccId is not a key are never
        /// published.
        /// </summary>
        public Dictionary<long, string> dicAccItem = new Dictionary<long, string>();

        /// <summary>
        /// 当前账户
        /// </summary>
        private long _AccountId = 0;
        public long AccountId
        {
            get { return _AccountId; }
            set { _AccountId = value; }
        }

        /// <summary>
        /// Raised by the edit handlers with a ModuleSmartAddRule whose DistributionLevel says which
        /// part of the row is being edited. The edited data comes back through
        /// SmartAddPreviewItem_EditPreviewItemChangedEvent, which applies it to the rows held in
        /// editData.
        /// </summary>
        public event Action<ModuleSmartAddRule> EditChangedEvent;

        /// <summary>
        /// One instance lasts for the life of the control. Publish records a Fail message on it for
        /// each row that failed validation, and GetValue returns it through Success or Fail.
        /// </summary>
        private Result<SmartAddPublishInfo> _Result = new Result<SmartAddPublishInfo>();
        /// <summary>
        /// 结果
        /// </summary>
        public Result<SmartAddPublishInfo> Result
        {
            get
            {
                return _Result;
            }
            private set
            {
                _Result = value;
            }
        }

        /// <summary>
        /// 百青藤计划集合
        /// </summary>
        Dictionary<string, long> GroupIdDic = new Dictionary<string, long>();

        /// <summary>
        /// 搜索计划集合
        /// </summary>
        Dictionary<string, long> PlanIdDic = new Dictionary<string, long>();

        /// <summary>
        /// 总构造
        /// </summary>
        public SmartAddPreviewItem()
        {
            // Must run before the handler below is attached, because JwButton_Delete is created by
            // the XAML loading.
            InitializeComponent();

            JwButton_Delete.Click += JwButton_Delete_Click;
            // Each instance subscribes to the shared preview item's edit callback. It keeps
            // receiving wizard results until UnsubscribeEditEvent removes the handler.
            SmartAddPreviewItemData.SmartAddPreviewItem.EditPreviewItemChangedEvent += SmartAddPreviewItem_EditPreviewItemChangedEvent;
        }

        /// <summary>
        /// 后台加载账户数据
        /// </summary>
        void backgroundSelect()
        {
            // setControl hands its work back to the UI thread through InvokeHelper.Invoke, so this
            // pool hop only takes the wait off the caller's thread.
            ThreadHelper.Pool(() => 
            {
                setControl();
            }, "");
        }

        /// <summary>
        /// radoibutton点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RadioButton_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!(sender is RadioButton mrd))
                    return;
                // Tag holds the account id (a long) that setControl assigned from the dictionary
                // key.
                var accId = MyConvert.ToLong(mrd.Tag, 0);
                var accName = mrd.Content.ToString();
                Grid_PreviewItem_Load(accId, accName);
            }
            catch (Exception ex)
            {
                LOG.Instance.Logger.Error("SmartAddPreviewItem: ", ex);
            }
        }

        /// <summary>
        /// 加载选择
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="accName"></param>
        private void Grid_PreviewItem_Load(long accId, string accName)
        {
            try
            {
                // The filtering runs on a pool thread. This catch only covers queuing the work,
                // and the worker method has its own try/catch.
                ThreadHelper.Pool(() => { selectDataFrmGrid_PreviewItem(accId, accName); }, "");
            }
            catch (Exception ex)
            {
                LOG.Instance.Logger.Error("SmartAddPreviewItem: ", ex);
            }
        }

        /// <summary>
        /// 数据源分配
        /// </summary>
        /// <param name="_AccId"></param>
        /// <param name="_accName"></param>
        private void selectDataFrmGrid_PreviewItem(long _AccId, string _accName)
        {
            try
            {
                //当前账户数据
                var sources = selectData.FindAll(x => x.AccId == _AccId);

                // FindAll returns a new list that holds the same row objects, so this copy of
                // TargetName into AudienceName updates the rows in selectData. The grid column and
                // the name comparison in EventIsSelectedItemSend both read AudienceName.
                foreach (var item in sources)
                {
                    item.AudienceName = item.mSmartAddAudienceData.TargetName;
                }

                // Callers include the pool thread from Grid_PreviewItem_Load, the delete button
                // and the edit callback, so the grid update is queued on Grid_PreviewItem's
                // dispatcher. A new list is assigned each time so that the grid rebinds.
                InvokeHelper.BeginInvoke(() =>
                {
                    Grid_PreviewItem.FrozenColumnCount = 3;

                    Grid_PreviewItem.ItemsSource = sources;

                }, Grid_PreviewItem);
                return;
            }
            catch (Exception ex)
            {
                LOG.Instance.Logger.Error("SmartAddPreviewItem: ", ex);
            }
        }

        /// <summary>
        /// 删除选中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_Delete_Click(object sender, RoutedEventArgs e)
        {
            // Rows are removed from selectData by reference. selectData is the same List object as
            // SmartAddPreviewItemData.SmartAddPublishInfos, so the shared list loses these rows
            // too.
            List<SmartAddPublishInfo> datas = this.Grid_PreviewItem.GetSelectedDataList<SmartAddPublishInfo>();
            if (datas == null || datas.Count == 0) return;

            foreach (SmartAddPublishInfo item in datas)
            {
                selectData.Remove(item);
            }

            // The grid only shows one account's rows, so the first deleted row's AccId is the
            // account currently shown. Rebinding it refreshes the view.
            selectDataFrmGrid_PreviewItem(datas[0].AccId, null);
        }

        /// <summary>
        /// 清空操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_ClearAll(object sender, RoutedEventArgs e)
        {
            // Only the grid's source is cleared. selectData keeps its rows, so they appear again
            // on the next rebind and Publish still considers them.
            Grid_PreviewItem.ClearDataSource();
        }

        /// <summary>
        /// 得到结果
        /// </summary>
        /// <returns></returns>
        public Result<SmartAddPublishInfo> GetValue()
        {
            try
            {
                // Publish returns true only when every row in selectData has IsPublish set. Any
                // other outcome, including an exception caught here, returns Fail on the shared
                // Result.
                if (Publish())
                {
                    return Result.Success();
                }
                else
                {
                    return Result.Fail("投放出错！");
                }
            }
            catch (Exception ex)
            {
                LOG.Instance.Logger.Error("投放出错:", ex);
                return Result.Fail("投放出错:");
            }
        }

        /// <summary>
        /// 投放
        /// </summary>
        /// <returns></returns>
        public bool Publish()
        {
            try
            {
                // Works account by account. For example, if account 1 has rows A (ProSelected) and
                // B, only A is handled. If account 2 has no ProSelected rows, all of its rows are
                // handled.
                foreach (KeyValuePair<long, string> acc in dicAccItem)
                {
                    //当前账户数据
                    var sources = selectData.FindAll(x => x.AccId == acc.Key && x.ProSelected);
                    //如果当前账户没有选择数据，则选择所有数据投放
                    if(sources == null || sources.Count == 0)
                        sources = selectData.FindAll(x => x.AccId == acc.Key);

                    foreach (var item in sources)
                    {
                        //判断状态
                        if (item.Status == (int)EPreviewItemStatus.Erro)//校验错误
                        {
                            // A row that failed validation only records its message on Result. It
                            // is not published.
                            Result.Fail(item.VStatus);
                        }
                        else//未发布
                        {
                            // Rows already published by an earlier call are skipped, so running
                            // GetValue again only retries rows that are still unpublished or
                            // failed.
                            if (item.IsPublish == false)
                            {
                                long groupid = 0;
                                // Rows in the same account with the same group name share one
                                // created group. For account 123 and group name "g1" the key is
                                // "123|g1", so the second such row reuses the cached id and does
                                // not call Group.Add.
                                string accAndGroupKey = acc.Key + "|" + item.GroupName;
                                //判断方法字典里是否存在已创建的指定组名的组ID
                                if (!GroupIdDic.TryGetValue(accAndGroupKey, out groupid))
                                {
                                    //创建百青藤计划
                                    var v1 = Group.Add(item.AccId, item.GetGroupData(acc.Key));
                                    // On failure the row is marked PublishedErro and the loop
                                    // moves to the next row. Nothing is cached, so a later row
                                    // with the same group name tries to create the group again.
                                    if (v1.Status != EStatus.Success)
                                    {
                                        string sTips = v1.Fails[0].Message;
                                        LOG.Instance.Logger.Error("SmartAddPreviewItem 计划名：" + item.GroupName + " 投放账户ID:" + item.AccId+ " 调用百青藤计划创建接口返回异常：" + sTips + "错误代码:" + v1.Fails[0].Code);
                                        item.SetStatus(EPreviewItemStatus.PublishedErro, sTips);
                                        continue;
                                    }
                                    else
                                    {
                                        // Takes the id of the first returned group, waits one
                                        // second and requests that group by id. The id is cached
                                        // only after this, on the success path.
                                        groupid = v1.Datas[0].GroupId.Value;
                                        Thread.Sleep(1000);
                                        QuaveNor.Toutiao.Group.List(item.AccId, new GroupList() { Ids = new long[] { groupid } });
                                        GroupIdDic[accAndGroupKey] = groupid;
                                    }
                                }

                                long planid = 0;
                                // The group id is part of the key, so the same plan name under two
                                // different groups creates two plans. For example "123|9876|p1"
                                // and "123|5555|p1" are separate entries.
                                string accGroPlanKey = acc.Key + "|" + groupid + "|" + item.PlanName;
                                //判断方法字典里是否存在已创建的同账户、同计划下的已创建的指定计划名的计划ID
                                if (!PlanIdDic.TryGetValue(accGroPlanKey, out planid))
                                {
                                    //创建搜索计划
                                    var planData = item.GetPlanData(acc.Key, groupid);
                                    var v2 = QuaveNor.Toutiao.Plan.Add(item.AccId, planData);
                                    // A failure with code 40100 is retried exactly once with the
                                    // same planData. The second result replaces the first, and any
                                    // other failure code is not retried.
                                    if (v2.Status != EStatus.Success && v2.Code == 40100)//当遇到40100错误时重新请求一次
                                    {
                                        v2 = QuaveNor.Toutiao.Plan.Add(item.AccId, planData);
                                    }
                                    // A failed plan is not cached. The row is marked PublishedErro
                                    // and skipped, and its group stays cached for other rows.
                                    if (v2.Status != EStatus.Success)
                                    {
                                        string sTips = v2.Fails[0].Message;
                                        LOG.Instance.Logger.Error("SmartAddPreviewItem 搜索计划名：" + item.PlanName + " 投放账户ID:" + item.AccId + " 错误代码:" + v2.Fails[0].Code + " 调用百青藤计划创建接口返回异常：" + sTips);
                                        item.SetStatus(EPreviewItemStatus.PublishedErro, sTips);
                                        continue;
                                    }
                                    else
                                    {
                                        // Uses the first returned plan id, waits one second and
                                        // requests the plan by id before the keyword step.
                                        planid = v2.Datas[0].PlanId.Value;
                                        Thread.Sleep(1000);
                                        QuaveNor.Toutiao.Plan.List(item.AccId, new PlanList() { Ids = new long[] { planid } });
                                        //如果存在搜索词
                                        if (item.mSmartAddStrategyData.SearchWord != null && item.mSmartAddStrategyData.SearchWord.KeyWords != null && item.mSmartAddStrategyData.SearchWord.KeyWords.Count > 0)
                                        {
                                            // Every word gets the strategy's single MatchType and
                                            // the plan-level bid type.
                                            List<QuaveNor.Toutiao.KeyWords> keywords = new List<QuaveNor.Toutiao.KeyWords>();
                                            foreach (var word in item.mSmartAddStrategyData.SearchWord.KeyWords)
                                            {
                                                keywords.Add(new QuaveNor.Toutiao.KeyWords()
                                                {
                                                    MatchType = item.mSmartAddStrategyData.SearchWord.MatchType,
                                                    Word = word,
                                                    BidType = QuaveNor.Toutiao.EKeywordBidType.Plan
                                                });
                                            }
                                            // All words are sent in one call as a single
                                            // KeyWordEdit for the new plan.
                                            var v3 = QuaveNor.Toutiao.KeyWord.Add(item.AccId, new QuaveNor.Toutiao.KeyWordEdit[] { new QuaveNor.Toutiao.KeyWordEdit()
                                            { AccountId = item.AccId, PlanId = planid, Keywords = keywords} });
                                            // A keyword failure is only logged. The plan is still
                                            // cached below and the row goes on to idea creation,
                                            // so it can still end up Published.
                                            if (v3.Status != EStatus.Success)
                                            {
                                                LOG.Instance.Logger.Error("SmartAddPreviewItem 搜索计划名：" + item.PlanName + " 投放账户ID:" + item.AccId + " 错误代码:" + v3.Fails[0].Code + " 调用百青藤计划创建接口返回异常：" + v3.Fails[0].Message);
                                                //失败不管
                                            }
                                        }//else如果不存在搜索词，则不进行操作

                                        // Plans are cached only after they are created, so later
                                        // rows with the same account, group and plan name add
                                        // their ideas to this plan.
                                        PlanIdDic[accGroPlanKey] = planid;
                                    }
                                }

                                //创建创意
                                if (PlanIdDic.TryGetValue(accGroPlanKey, out planid))
                                {
                                    // Marks the procedural path. That path skips the final
                                    // Idea.List lookup by creative ids.
                                    var isPro = false;
                                    var v3 = new ReturnArray<PlanIdeaInfo>();
                                    // Builds the idea edit array for this row's account and plan.
                                    // When it is null or empty, no idea call is made and v3 stays
                                    // the empty instance created above.
                                    var qysDataEdit = item.GetQysData(item.AccId, planid);
                                    List<long> newPlanIdeas = new List<long>();
                                    if (qysDataEdit != null && qysDataEdit.Length > 0)
                                    {
                                        //如果有自定义创意则添加自定义
                                        if (qysDataEdit[0].CreativeList.Length > 0)
                                        {
                                            // Only the first entry's CreativeList decides between
                                            // custom and procedural creation, and the whole array
                                            // goes to the chosen call.
                                            v3 = QuaveNor.Toutiao.Idea.AddCustom(item.AccId, qysDataEdit);
                                        }
                                        else//否则添加程序化
                                        {
                                            v3 = QuaveNor.Toutiao.Idea.AddProcedural(item.AccId, qysDataEdit);
                                            isPro = true;
                                        }

                                    }
                                    if (v3.Status != EStatus.Success)
                                    {
                                        // The row is marked failed here only when no per-item
                                        // error detail came back, meaning Datas is empty or its
                                        // first entry has null Errors. Otherwise it falls through
                                        // and is marked published below.
                                        if(v3.Datas.Length == 0 || v3.Datas[0].Errors == null)
                                        {
                                            string sTips = v3.Fails[0].Message;
                                            LOG.Instance.Logger.Error("SmartAddPreviewItem 投放账户ID:" + item.AccId + " 调用百青藤计划创建接口返回异常：" + sTips + " 错误代码:" + v3.Fails[0].Code);
                                            item.SetStatus(EPreviewItemStatus.PublishedErro, sTips);
                                            continue;
                                        }
                                    }

                                    //触发列表刷新

                                    Thread.Sleep(1000);

                                    // Each returned entry triggers a read of the ideas under its
                                    // PlanId, and any CreativeIds it carries are collected.
                                    foreach (var one in v3.Datas)
                                    {
                                        QuaveNor.Toutiao.Idea.ListReadV2(item.AccId, new IdeaList() { PlanId = one.PlanId }, DataOperation.None);
                                        if (one.CreativeIds != null)
                                        {
                                            newPlanIdeas.AddRange(one.CreativeIds);
                                        }
                                    }

                                    if (!isPro)
                                    {
                                        if (newPlanIdeas.Count > 0)
                                        {
                                            // Only for custom ideas, and only when some creative
                                            // ids came back, are the new ideas requested by id.
                                            QuaveNor.Toutiao.Idea.List(item.AccId, new IdeaList() { Ids = newPlanIdeas.ToArray() }, DataOperation.None);
                                        }
                                    }
                                }
                                // Reached whenever none of the three creation steps hit a
                                // continue, including when no idea call was made. The row is then
                                // final and later calls skip it.
                                item.IsPublish = true;
                                item.SetStatus(EPreviewItemStatus.Published);
                            }
                        }

                    }

                    // These counts cover every row of the account, not only the rows handled in
                    // this pass, so rows published earlier count as successes.
                    var sourcesCounts = selectData.FindAll(x => x.AccId == acc.Key); //某个账户计划名数量
                    var sourcesCountsSuccess = selectData.FindAll(x => x.AccId == acc.Key && x.Status == (int)EPreviewItemStatus.Published);  //某个账户计划名数量中已发布成功数量
                    var sourcesCountsFail = selectData.FindAll(x => x.AccId == acc.Key && x.Status != (int)EPreviewItemStatus.Published); //某个账户计划名数量中未发布成功数量

                    // Example: 3 rows with 2 Published and 1 Erro give a fail count of 1, so the
                    // button is set to 2. An account with no rows has fail 0 and success 0 equal
                    // to 0 total, so it gets 1.
                    if (sourcesCountsFail != null && sourcesCountsFail.Count > 0)
                    {
                        SetStatus(acc.Key, 2); //该账户中计划名存在未成功项就只显示错误
                    }
                    else if (sourcesCountsSuccess.Count == sourcesCounts.Count)
                    {
                        SetStatus(acc.Key, 1);//该账户中计划名全部发布成功则显示成功
                    }
                    else if (sourcesCountsSuccess.Count != sourcesCounts.Count)
                    {
                        SetStatus(acc.Key, 0);//该账户中计划名未全部发布成功则显示未发布
                    }

                }

                // Success means every current row is published, including rows already
                // published by an earlier call.
                return selectData.TrueForAll(x => x.IsPublish);
            }
            catch (Exception ex)
            {
                // An exception stops the remaining rows and accounts and returns false. Rows
                // already published keep IsPublish, so a later call goes on from the unpublished
                // ones.
                LOG.Instance.Logger.Error("SmartAddPreviewItem for循环出错：", ex);
                return false;
            }
        }

        /// <summary>
        /// 设置数据
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(SmartAddPublishInfo data)
        {
            // The shared list is taken by reference, so deletions and edits made in this control
            // change SmartAddPreviewItemData.SmartAddPublishInfos.
            this.selectData = SmartAddPreviewItemData.SmartAddPublishInfos;
            // Rebuilds the account buttons. Checking the first button then binds that account's
            // rows.
            backgroundSelect();
        }

        /// <summary>
        /// 过滤
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            // Evaluating the filter runs GetValue, so getting the popup's result publishes the
            // rows.
            return GetValue();
        }

        /// <summary>
        /// 设置发布状态
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="status"></param>
        public void SetStatus(long accId, int status)
        {
            // Runs through InvokeHelper.Invoke because the buttons are UI elements and Publish can
            // call this from the thread GetValue runs on.
            InvokeHelper.Invoke(() => 
            {
                foreach (var item in this.Grid_ColumnTypes.Children)
                {
                    // Each child is cast to MyRadioButton, which matches the children setControl
                    // adds. Every button whose Tag equals accId gets the status, and Publish
                    // passes 2, 1 or 0.
                    if (MyConvert.ToLong(((MyRadioButton)item).Tag, 0) == accId)
                    {
                        ((MyRadioButton)item).PublishStatus = status;
                    }
                }
            });
        }

        /// <summary>
        /// 按计划选中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ProSelected_Chk_Checked(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// 按计划不选中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ProSelected_Chk_UnChecked(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// 批量设置投放定向难
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Jw_BatchSetting_Audience_Click(object sender, RoutedEventArgs e)
        {
            List<SmartAddPublishInfo> models;
            // With nothing selected, CheckIsSelectedItem shows a prompt and the batch edit stops.
            if (!CheckIsSelectedItem(out models))
                return;

            EventIsSelectedItemSend(models);
        }

        /// <summary>
        /// 单个投放定向
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Jw_Edit_Click(object sender, RoutedEventArgs e)
        {

            // The row is carried in the Tag of the clicked image button. A single row goes through
            // the same path as a batch of one.
            var model = (sender as JwButtonImage).Tag as SmartAddPublishInfo;

            if (model == null) return;

            var list = new List<SmartAddPublishInfo>
            {
                model
            };

            EventIsSelectedItemSend(list);
        }

        /// <summary>
        /// 选中事件申明
        /// </summary>
        /// <param name="list"></param>
        void EventIsSelectedItemSend(List<SmartAddPublishInfo> list)
        {
            try
            {
                // Cleared first so that only this selection receives the wizard's result in the
                // edit callback.
                editData.Clear();

                string audienceName = string.Empty;//状态栏同步

                // With several rows selected, differing target names only show a warning and do
                // not stop the edit. Every selected row is added to editData, so the edit result
                // applies to all of them.
                if (list != null && list.Count > 1)
                {
                    foreach (var item in list)
                    {
                        editData.Add(item);
                        //赋值权限状态栏
                        if (string.IsNullOrEmpty(audienceName))
                        {
                            // The first non-empty name becomes the reference. For names "A", "A",
                            // "B", the warning appears once, for "B", and audienceName stays "A".
                            audienceName = item.AudienceName;//状态栏同步
                        }
                        else
                        {
                            if (audienceName != item.AudienceName)
                            {
                                InvokeHelper.Invoke(this, new Action(() => { JwMessageBox.Show("勾选请同种权限名称", "提示", JwMessageBoxButton.OK); }));
                            }
                        }

                    }
                }
                else if (list != null && list.Count == 1)
                {
                    audienceName = list.First().AudienceName;//状态栏同步
                    editData.Add(list.First());
                }

                // This is only a prompt, and the method goes on to the check below.
                if (string.IsNullOrEmpty(audienceName))
                {
                    InvokeHelper.Invoke(this, new Action(() => { JwMessageBox.Show("请先设置默认权限", "提示", JwMessageBoxButton.OK); }));
                }

                // The rule is raised only if some selected row carries the chosen name. Its
                // account and data still come from the first row in the list, which need not be
                // the row that matched.
                if (list.Find(x => x.AudienceName == audienceName) != null)//编辑必须含有权限名的数据
                {
                    var rule = new ModuleSmartAddRule();
                    // The new rule is replaced at once by the shared
                    // SmartAddPreviewItemData.ModuleSmartAddRule. Every field set below is written
                    // onto that shared object, and the same holds in the other edit handlers.
                    rule = SmartAddPreviewItemData.ModuleSmartAddRule;
                    rule.DistributionLevel = EDistributionLevel.Audience;
                    rule.Operation = EOperation.Edit;
                    rule.mName = audienceName;
                    rule.IsSubmitEdit = true;
                    rule.AccountId = list.First().AccId;
                    // Only the first row's audience data is sent to the editor. The edit callback
                    // then writes the returned data into every row in editData.
                    rule.Data = MyJson.SerializeObject(list.First().mSmartAddAudienceData);
                    this.EditChangedEvent?.Invoke(rule);
                }

                TrackingManager.ClickAsync(ETrackCode.PublishingItem_Event, 1007000L, nameof(ETrackCodeEvent.Transcode_Edit_ClickAll), "");
            }
            catch (Exception ex)
            {
                LOG.Instance.Logger.Error("单账户预览列表点击按钮状态栏出现问题:", ex);
            }
        }

        /// <summary>
        /// 创意单独编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Jw_Edit_Click_Idea(object sender, RoutedEventArgs e)
        {
            try
            {
                editData.Clear();
                
                // The row goes into editData so that the callback with level Idea replaces its
                // mSmartCreateIdeaModel and refreshes IdeaGroupName.
                var model = (sender as JwButtonImage).Tag as SmartAddPublishInfo;
                editData.Add(model);

                if (model == null)
                    return;
                var rule = new ModuleSmartAddRule();
                rule = SmartAddPreviewItemData.ModuleSmartAddRule;
                rule.DistributionLevel = EDistributionLevel.Idea;
                rule.Operation = EOperation.Edit;
                // The editor gets the row's idea group name and its serialized idea model. The
                // callback deserializes the result into SmartCreateIdeaModel.
                rule.mName = model.IdeaGroupName;
                rule.IsSubmitEdit = true;
                rule.AccountId = model.AccId;
                rule.Data = MyJson.SerializeObject(model.mSmartCreateIdeaModel);
                this.EditChangedEvent?.Invoke(rule);

                TrackingManager.ClickAsync(ETrackCode.PublishingItem_Event, 1007000L, nameof(ETrackCodeEvent.Transcode_Edit_ClickAll), "");
            }
            catch (Exception ex)
            {
                LOG.Instance.Logger.Error("创意名单独编辑跳转出错:", ex);
            }
        }

        /// <summary>
        /// 创意标签---单项编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Jw_Edit_Click_Tag(object sender, RoutedEventArgs e)
        {
            try
            {
                editData.Clear();

                // Same flow as the idea edit, with level TagList. The callback replaces
                // mSmartAddIdeaTagData and leaves the display names as they are.
                var model = (sender as JwButtonImage).Tag as SmartAddPublishInfo;
                editData.Add(model);

                if (model == null)
                    return;
                var rule = new ModuleSmartAddRule();
                rule = SmartAddPreviewItemData.ModuleSmartAddRule;
                rule.DistributionLevel = EDistributionLevel.TagList;
                rule.Operation = EOperation.Edit;
                rule.mName = model.mSmartAddIdeaTagData.IdeaTagName;
                rule.IsSubmitEdit = true;
                rule.AccountId = model.AccId;
                rule.Data = MyJson.SerializeObject(model.mSmartAddIdeaTagData);
                this.EditChangedEvent?.Invoke(rule);

                TrackingManager.ClickAsync(ETrackCode.PublishingItem_Event, 1007000L, nameof(ETrackCodeEvent.Transcode_Edit_ClickAll), "");
            }
            catch (Exception ex)
            {
                LOG.Instance.Logger.Error("创意标签单独编辑跳转出错:", ex);
            }
        }

        /// <summary>
        /// 搜索计划名称---单项编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Jw_Edit_Click_PlanName(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.PublishingItem_Event, 1007000L, nameof(ETrackCodeEvent.Transcode_Edit_ClickAll), "");
                // Plan names are edited in a ModuleName dialog opened here, not through
                // EditChangedEvent, and the dialog's URL checkbox is hidden.
                var button = sender as JwButtonImage;
                var item = button.Tag as SmartAddPublishInfo;
                if (item == null)
                    return;

                ModuleName updateControl = new ModuleName();
                updateControl.JwCheckBox_Url.Visibility = Visibility.Collapsed;
                // The submitted name is lower-cased and trimmed, so "  MyPlan " becomes "myplan".
                // It is written straight to the row, and because PlanName is part of the plan
                // cache key, an unpublished row then maps to a different plan.
                updateControl.ClickSubmit += (type, data) =>
                {
                    TrackingManager.ClickAsync(ETrackCode.PublishingItem_Event, 1007001L, "PlanName_Edit_Success", "");
                    var result = updateControl.Result;
                    item.PlanName = result.Data.ToLower().Trim();
                    return result;
                };
                // Pre-fills the dialog with the current name before it is shown modally.
                updateControl.SetValue(item.PlanName);
                ShellWindow.PopupShowDialog("修改搜索计划名称", updateControl, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LOG.Instance.Logger.Error("搜索计划名称单独编辑出错:", ex);
            }
        }

        /// <summary>
        /// 批量设置搜索计划名称
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Jw_BatchSetting_PlanName_Click(object sender, RoutedEventArgs e)
        {
            List<SmartAddPublishInfo> models;
            if (!CheckIsSelectedItem(out models))
                return;

            EventIsSelectedItemPlanNameSend(models);
        }

        /// <summary>
        /// 搜索计划名称 批量修改
        /// </summary>
        /// <param name="list"></param>
        void EventIsSelectedItemPlanNameSend(List<SmartAddPublishInfo> list)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.PublishingItem_Event, 1007000L, nameof(ETrackCodeEvent.Transcode_Edit_ClickAll), "");
                // The batch dialog is given the number of selected rows, so it yields one name per
                // row.
                ModuleNameBatch updateControl = new ModuleNameBatch(100, list.Count, false) { Height = 250 };
                updateControl.JwLabelCount_NameBatch.Visibility = Visibility.Collapsed;
                updateControl.JwLabel_BatchItem.Content = "已选择 " + list.Count.ToString() + " 条数据";

                // Names are applied only when the dialog returns true and a result is present.
                if (ShellWindow.PopupShowDialog("批量修改搜索计划名称", updateControl, Window.GetWindow(this)))
                {
                    ModuleNameBatchItem names = updateControl.Result.Data;
                    if (names == null)
                        return;

                    // Names pair with rows by position: list[i] gets Items[i], in the order
                    // GetSelectedDataList returned them. Unlike the single edit, no lower-casing
                    // or trimming is done here.
                    for (int i = 0; i < list.Count; i++)
                    {
                        list[i].PlanName = names.Items[i];
                    }
                    TrackingManager.ClickAsync(ETrackCode.PublishingItem_Event, 1007001L, "PlanName_BatchEdit_Success", "");
                }
            }
            catch (Exception ex)
            {
                LOG.Instance.Logger.Error("搜索计划名称批量编辑出现问题:", ex);
            }
        }

        /// <summary>
        /// 批量设置百青藤计划名称
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Jw_BatchSetting_GroupName_Click(object sender, RoutedEventArgs e)
        {
            List<SmartAddPublishInfo> models;
            if (!CheckIsSelectedItem(out models))
                return;

            EventIsSelectedItemGroupNameSend(models);
        }

        /// <summary>
        /// 百青藤计划名称 批量修改
        /// </summary>
        /// <param name="list"></param>
        void EventIsSelectedItemGroupNameSend(List<SmartAddPublishInfo> list)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.PublishingItem_Event, 1007000L, nameof(ETrackCodeEvent.Transcode_Edit_ClickAll), "");
                // Same batch dialog as for plan names. Because GroupName is part of the group
                // cache key, giving several rows the same name makes them share one created group
                // at publish time.
                ModuleNameBatch updateControl = new ModuleNameBatch(100, list.Count, false) { Height = 250 };
                updateControl.JwLabelCount_NameBatch.Visibility = Visibility.Collapsed;
                updateControl.JwLabel_BatchItem.Content = "已选择 " + list.Count.ToString() + " 条数据";

                if (ShellWindow.PopupShowDialog("批量修改百青藤计划名称", updateControl, Window.GetWindow(this)))
                {
                    ModuleNameBatchItem names = updateControl.Result.Data;
                    if (names == null)
                        return;

                    for (int i = 0; i < list.Count; i++)
                    {
                        // Rows pair with names by position, just as in the plan name batch.
                        list[i].GroupName = names.Items[i];
                    }
                    TrackingManager.ClickAsync(ETrackCode.PublishingItem_Event, 1007001L, "GroupName_BatchEdit_Success", "");
                }
            }
            catch (Exception ex)
            {
                LOG.Instance.Logger.Error("状态批量编辑创建时出现问题:", ex);
            }
        }

        /// <summary>
        /// 百青藤计划名称---单项编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Jw_Edit_Click_GroupName(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.PublishingItem_Event, 1007000L, nameof(ETrackCodeEvent.Transcode_Edit_ClickAll), "");
                var button = sender as JwButtonImage;
                var item = button.Tag as SmartAddPublishInfo;
                if (item == null)
                    return;

                // Group names use the same single-edit dialog. The value is lower-cased and
                // trimmed before it is stored on the row.
                ModuleName updateControl = new ModuleName();
                updateControl.JwCheckBox_Url.Visibility = Visibility.Collapsed;
                updateControl.ClickSubmit += (type, data) =>
                {
                    var result = updateControl.Result;
                    item.GroupName = result.Data.ToLower().Trim();
                    TrackingManager.ClickAsync(ETrackCode.PublishingItem_Event, 1007001L, "GroupName_Edit_Success", "");
                    return result;
                };
                updateControl.SetValue(item.GroupName);
                ShellWindow.PopupShowDialog("修改百青藤计划名称", updateControl, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LOG.Instance.Logger.Error("百青藤计划名称单独编辑出错:", ex);
            }
        }

        /// <summary>
        /// 人群---单项编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Jw_Edit_Click_Audince(object sender, RoutedEventArgs e)
        {
            try
            {
                // Despite the handler's name, this edits the row's plan template. It uses level
                // Plan, TemplateName and mSmartAddPlanData, and the callback replaces
                // mSmartAddPlanData.
                editData.Clear();

                var model = (sender as JwButtonImage).Tag as SmartAddPublishInfo;
                editData.Add(model);

                if (model == null)
                    return;
                var rule = new ModuleSmartAddRule();
                rule = SmartAddPreviewItemData.ModuleSmartAddRule;
                rule.DistributionLevel = EDistributionLevel.Plan;
                rule.Operation = EOperation.Edit;
                rule.mName = model.mSmartAddPlanData.TemplateName;
                rule.IsSubmitEdit = true;
                rule.AccountId = model.AccId;
                rule.Data = MyJson.SerializeObject(model.mSmartAddPlanData);
                this.EditChangedEvent?.Invoke(rule);

                TrackingManager.ClickAsync(ETrackCode.PublishingItem_Event, 1007000L, nameof(ETrackCodeEvent.Transcode_Edit_ClickAll), "");
            }
            catch (Exception ex)
            {
                LOG.Instance.Logger.Error("投放名单独编辑跳转出错:", ex);
            }
        }

        /// <summary>
        /// 批量设置投放状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Jw_BatchSetting_Audience_Puse_Click(object sender, RoutedEventArgs e)
        {
            List<SmartAddPublishInfo> models;
            if (!CheckIsSelectedItem(out models))
                return;

            EventIsSelectedItemPauseSend(models);
        }

        /// <summary>
        /// 搜索计划---暂停按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Jw_Pause_Click(object sender, RoutedEventArgs e)
        {

            // A single row goes through the same status dialog as a batch.
            var model = (sender as JwButtonImage).Tag as SmartAddPublishInfo;

            if (model == null) return;

            var list = new List<SmartAddPublishInfo>
            {
                model
            };

            EventIsSelectedItemPauseSend(list);
        }

        /// <summary>
        /// 搜索计划 批量置---暂停按钮
        /// </summary>
        /// <param name="list"></param>
        void EventIsSelectedItemPauseSend(List<SmartAddPublishInfo> list)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.PublishingItem_Event, 1007000L, nameof(ETrackCodeEvent.Transcode_Edit_ClickAll), "");
                ModulePause updateControl = new ModulePause();

                // Only a single row pre-selects the dialog. PlanStatus 1 pre-selects 0, and any
                // other value pre-selects 1.
                if (list.Count == 1)
                {
                    updateControl.SetValue(list.First().PlanStatus == 1 ? 0 : 1);
                }

                if (ShellWindow.PopupShowDialog("请选择投放状态", updateControl, Window.GetWindow(this)))
                {
                    int values = updateControl.Result.Data;

                    for (int i = 0; i < list.Count; i++)
                    {
                        // This maps the dialog back: 1 becomes PlanStatus 2 and anything else
                        // becomes 1. A row with PlanStatus 2 pre-selects 1, and keeping it stores
                        // 2 again, so the round trip leaves the status unchanged.
                        list[i].PlanStatus = values == 1 ? 2 : 1;
                    }
                    TrackingManager.ClickAsync(ETrackCode.PublishingItem_Event, 1007001L, nameof(ETrackCodeEvent.Centered_Disable_Success), "");
                }
            }
            catch (Exception ex)
            {
                LOG.Instance.Logger.Error("状态批量编辑创建时出现问题:", ex);
            }
        }

        /// <summary>
        /// 批量设置投放状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Jw_BatchSetting_Audience_Puse_Group_Click(object sender, RoutedEventArgs e)
        {
            List<SmartAddPublishInfo> models;
            if (!CheckIsSelectedItem(out models))
                return;

            EventIsSelectedItemPauseGroupSend(models);
        }

        /// <summary>
        /// 百青藤计划---暂停按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Jw_Pause_Group_Click(object sender, RoutedEventArgs e)
        {

            var model = (sender as JwButtonImage).Tag as SmartAddPublishInfo;

            if (model == null) return;

            var list = new List<SmartAddPublishInfo>
            {
                model
            };

            EventIsSelectedItemPauseGroupSend(list);
        }

        /// <summary>
        /// 百青藤计划 批量置---暂停按钮
        /// </summary>
        /// <param name="list"></param>
        void EventIsSelectedItemPauseGroupSend(List<SmartAddPublishInfo> list)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.PublishingItem_Event, 1007000L, nameof(ETrackCodeEvent.Transcode_Edit_ClickAll), "");
                ModulePause updateControl = new ModulePause();

                if (list.Count == 1)
                {
                    // Same mapping as for plans, applied to GroupStatus. 1 pre-selects 0, and
                    // choosing 1 stores 2.
                    updateControl.SetValue(list.First().GroupStatus == 1 ? 0 : 1);
                }

                if (ShellWindow.PopupShowDialog("请选择百青藤计划投放状态", updateControl, Window.GetWindow(this)))
                {
                    int values = updateControl.Result.Data;

                    for (int i = 0; i < list.Count; i++)
                    {
                        list[i].GroupStatus = values == 1 ? 2 : 1;
                    }
                    TrackingManager.ClickAsync(ETrackCode.PublishingItem_Event, 1007001L, nameof(ETrackCodeEvent.Zone_Disable_Success), "");
                }
            }
            catch (Exception ex)
            {
                LOG.Instance.Logger.Error("状态批量编辑创建时出现问题:", ex);
            }
        }

        /// <summary>
        /// 策略---单项名称编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Jw_Edit_Click_Strategy(object sender, RoutedEventArgs e)
        {
            try
            {
                // Same flow with level Strategy. The callback replaces mSmartAddStrategyData, and
                // Publish later reads its SearchWord.
                editData.Clear();

                var model = (sender as JwButtonImage).Tag as SmartAddPublishInfo;
                editData.Add(model);

                if (model == null)
                    return;
                var rule = new ModuleSmartAddRule();
                rule = SmartAddPreviewItemData.ModuleSmartAddRule;
                rule.DistributionLevel = EDistributionLevel.Strategy;
                rule.Operation = EOperation.Edit;
                rule.mName = model.mSmartAddStrategyData.StrategyName;
                rule.IsSubmitEdit = true;
                rule.AccountId = model.AccId;
                rule.Data = MyJson.SerializeObject(model.mSmartAddStrategyData);
                this.EditChangedEvent?.Invoke(rule);

                TrackingManager.ClickAsync(ETrackCode.PublishingItem_Event, 1007000L, nameof(ETrackCodeEvent.Transcode_Edit_ClickAll), "");
            }
            catch (Exception ex)
            {
                LOG.Instance.Logger.Error("投放名单独编辑跳转出错:", ex);
            }
        }

        /// <summary>
        /// 参数检验
        /// </summary>
        /// <returns></returns>
        bool CheckIsSelectedItem(out List<SmartAddPublishInfo> models)
        {
            // Returns false after a prompt when the selection is null or empty. Otherwise models
            // holds the grid's selected rows for the batch handlers.
            models = this.Grid_PreviewItem.GetSelectedDataList<SmartAddPublishInfo>();
            if (models == null || models.Count <= 0)
            {
                JwMessageBox.Show("请选择数据", "提示");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 接受向导参数
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="name"></param>
        /// <param name="data"></param>
        /// <param name="level"></param>
        private void SmartAddPreviewItem_EditPreviewItemChangedEvent(long accId, string name, string data, EDistributionLevel level)
        {
            // Each row in editData is matched to selectData rows by Guid, and data is deserialized
            // again for each match, so every row gets its own object. For example, two edited rows
            // at level Strategy get two separate strategy objects and two tracking calls.
            foreach (var item in editData)
            {
                if (level == EDistributionLevel.Plan)
                {
                    foreach (var drItem in selectData)
                    {
                        if (drItem.Guid == item.Guid)
                        {
                            // Only the data object is replaced at this level. Display names such
                            // as AudienceName are refreshed only at the Audience and Idea levels.
                            drItem.mSmartAddPlanData = MyJson.Deserialize<SmartAddPlanData>(data);
                        }
                    }
                    TrackingManager.ClickAsync(ETrackCode.PublishingItem_Event, 1007001L, nameof(ETrackCodeEvent.Plan_Edit_Success), "");
                }
                if (level == EDistributionLevel.Strategy)
                {
                    foreach (var drItem in selectData)
                    {
                        if (drItem.Guid == item.Guid)
                        {
                            drItem.mSmartAddStrategyData = MyJson.Deserialize<SmartAddStrategyData>(data);
                        }
                    }
                    TrackingManager.ClickAsync(ETrackCode.PublishingItem_Event, 1007001L, nameof(ETrackCodeEvent.Policy_Edit_Success), "");
                }
                if (level == EDistributionLevel.Audience)
                {
                    foreach (var drItem in selectData)
                    {
                        if (drItem.Guid == item.Guid)
                        {
                            drItem.mSmartAddAudienceData = MyJson.Deserialize<SmartAddTargetData>(data);
                            drItem.AudienceName = drItem.mSmartAddAudienceData.TargetName;
                        }
                    }
                    TrackingManager.ClickAsync(ETrackCode.PublishingItem_Event, 1007001L, nameof(ETrackCodeEvent.Transcode_Edit_Success), "");
                }
                if (level == EDistributionLevel.Idea)
                {
                    foreach (var drItem in selectData)
                    {
                        if (drItem.Guid == item.Guid)
                        {
                            drItem.mSmartCreateIdeaModel = MyJson.Deserialize<SmartCreateIdeaModel>(data);
                            drItem.IdeaGroupName = drItem.mSmartCreateIdeaModel.IdeaGroupName;
                        }
                    }
                    TrackingManager.ClickAsync(ETrackCode.PublishingItem_Event, 1007001L, nameof(ETrackCodeEvent.Creativity_Edit_Success), "");
                }
                if (level == EDistributionLevel.TagList)
                {
                    foreach (var drItem in selectData)
                    {
                        if (drItem.Guid == item.Guid)
                        {
                            drItem.mSmartAddIdeaTagData = MyJson.Deserialize<SmartAddIdeaTagData>(data);
                        }
                    }
                    TrackingManager.ClickAsync(ETrackCode.PublishingItem_Event, 1007001L, nameof(ETrackCodeEvent.Tag_Edit_Success), "");
                }
            }

            //最后回调清空多选编辑corelist
            editData = new List<SmartAddPublishInfo>();

            // After editData is reset, rebinds the account named by the callback so that the
            // refreshed names appear.
            selectDataFrmGrid_PreviewItem(accId, null);
        }

        /// <summary>
        /// 释放订阅事件
        /// </summary>
        void UnsubscribeEditEvent()
        {
            // Removes the handler added in the constructor. Until this runs, the shared preview
            // item keeps delivering edit results to this instance.
            SmartAddPreviewItemData.SmartAddPreviewItem.EditPreviewItemChangedEvent -= SmartAddPreviewItem_EditPreviewItemChangedEvent;
        }


        /// <summary>
        /// 清空弹出
        /// </summary>
        public bool ClearData()
        {
            // Only asks for confirmation and returns true on Yes. It does not clear any data
            // itself.
            if (JwMessageBox.Show("是否确定清除刚创建刚添加的数据？", "提示", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                return true;
            return false;
        }

        /// <summary>
        /// 设置出错数据
        /// </summary>
        public void SetError()
        {                   
            foreach (var item in this.Grid_PreviewItem.GetAllDataList<SmartAddPublishInfo>())
            {
            }          
        }

        //辅助速成
        private void Jw_AssistForSpeed_Click(object sender, RoutedEventArgs e)
        {
        }

        private void Jw_AssistForSpeed_Click_1(object sender, RoutedEventArgs e)
        {
        }

        private void Jw_AssistForSpeed_Click_2(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// 后台得到数据
        /// </summary>
        void setControl()
        {
            // The whole rebuild runs on the UI thread because it creates and places controls.
            InvokeHelper.Invoke(this, new Action(() =>
            {
                int accIndex = 0;
                Grid_ColumnTypes.Children.Clear();
                // Takes the shared rule's account dictionary by reference. Publish walks this same
                // dictionary.
                dicAccItem = SmartAddPreviewItemData.ModuleSmartAddRule.DicAccounts;
                if (dicAccItem != null)
                {
                    int index = 0;
                    foreach (var item in dicAccItem)
                    {
                        Grid_ColumnTypes.ColumnDefinitions.Add(new ColumnDefinition() { Width = GridLength.Auto });
                        MyRadioButton datatype = new MyRadioButton();
                        // The handler is attached before IsChecked is set below. Checking the
                        // first button therefore raises Checked and loads that account's rows.
                        datatype.Checked += RadioButton_Checked;
                        datatype.Style = this.Resources["RadioBtnType"] as Style;
                        datatype.Content = item.Value;

                        // The dictionary key (account id) is stored in Tag, where
                        // RadioButton_Checked and SetStatus read it back.
                        datatype.Tag = item.Key;
                        if (index == 0)
                        {
                            datatype.IsChecked = true;
                        }

                        index++;
                        Grid_ColumnTypes.Children.Add(datatype);
                        // Each button gets its own Auto-width column, at columns 0, 1, 2 and so on
                        // in dictionary order.
                        Grid.SetColumn(datatype, accIndex);
                        Interlocked.Increment(ref accIndex);
                    }
                }
                Grid_ColumnTypes.RowDefinitions.Add(new RowDefinition());
            })); 
        }
    }
}
