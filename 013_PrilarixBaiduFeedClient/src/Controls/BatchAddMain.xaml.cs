/*
 * Hosts a batch-creation form of seven sub-panels (rule, plans, strategies, targets, ideas, shared
 * settings, match) plus a publish step, and turns their inputs into one ModuleBatchAdd. Choices
 * made in the rule panel arrive as events and are stored in this control's fields. They are then
 * pushed into the list panels through SetSelectedValue, often after the lists that depend on them
 * are cleared. GetValue validates the panels in a fixed order and stops at the first failure,
 * while TestValue gathers whatever each panel holds without validating. SetValue maps a model back
 * into the panels, and SetNextStep, SetPreStep and Publish switch between editing and publishing.
 */
using log4net;
using Prilarix.Baidu.Feed.Client.Controls.BatchAdd;
using Prilarix.Baidu.Feed.Client.Controls.BatchAdd.Modules;

using Prilarix.Common;

using Prilarix.Control;

using Prilarix.Data.V3;
using Prilarix.Data.V3.Baidufeed;



using QuaveNor.Feed.Baidu;

using System;
using EResultState = Prilarix.Baidu.Feed.Client.Controls.ResultState;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// BatchAddMain.xaml 的交互逻辑
    /// </summary>
    public partial class BatchAddMain : UserControlPopup, IResultFilter<ModuleBatchAdd>
    {
        /// <summary>
        /// The sub-panels are created once in the constructor and only placed into their
        /// ContentControls when the control loads; the methods below call them directly.
        /// </summary>
        private BatchAddRule BatchAddRule { get; set; }
        private BatchAddPlanList BatchAddPlanList { get; set; }
        private BatchAddIdeaList BatchAddIdeaList { get; set; }
        private BatchAddStrategyList BatchAddStrategyList { get; set; }
        private BatchAddTargetList BatchAddTargetList { get; set; }
        private BatchAddShare BatchAddShare { get; set; }
        private BatchAddMatch BatchAddMatch { get; set; }

        /// <summary>
        /// Account id to name map. It is handed to the rule panel by SetAccounts and to the list
        /// panels by SetSelectedValue, and it goes into the result model as the same dictionary
        /// object.
        /// </summary>
        public Dictionary<long, string> DicAccounts = new Dictionary<long, string>();
        /// <summary>
        /// Stays 1 until the rule panel raises ObjectiveTypeChangedEvent; SetSelectedValue and
        /// Clear forward it to the list panels.
        /// </summary>
        public int ObjectiveType { get; set; } = 1/*营销目标*/;
        /// <summary>
        /// Last target received from the rule panel's event or from SetValue. GetValue and
        /// TestValue write this field into the model rather than anything read from the rule
        /// panel's result.
        /// </summary>
        public EOptTarget OptTarget { get; set; } = EOptTarget.加粉;

        /// <summary>
        /// Set to true by Publish before the publish attempt, whatever that attempt returns.
        /// </summary>
        public bool IsPublish { get; set; } = false;
        /// <summary>
        /// Launch-scope type codes from LaunchScopeFtypesEvent. SetSelectedValue hands this same
        /// array to each list panel.
        /// </summary>
        public int[] ftypes { get; set; } = new int[1];
        /// <summary>
        /// Relays the publish step's RefreshLeftTree event; it may stay unsubscribed because it is
        /// invoked with ?.Invoke.
        /// </summary>
        public Action<int, long> RefreshLeftTree;
        /// <summary>
        /// Created in the constructor and handed to the publish step on each Publish call.
        /// </summary>
        public IsCloseModel IsCloseModel;
        /// <summary>
        /// Remembered from DeliveryChangedEvent so that a later target change can send the current
        /// delivery type to the idea list again.
        /// </summary>
        private int CurDeliveryType;
        #region 导航相关

        public BatchAddMain()
        {
            IsCloseModel = new IsCloseModel();
            this.Result = new Result<ModuleBatchAdd>();

            InitializeComponent();

            // The panels exist from here on, but they are not visible until the Loaded handler
            // attaches them.
            BatchAddRule = new BatchAddRule();
            BatchAddPlanList = new BatchAddPlanList();
            BatchAddStrategyList = new BatchAddStrategyList();
            BatchAddIdeaList = new BatchAddIdeaList();
            BatchAddTargetList = new BatchAddTargetList();
            BatchAddShare = new BatchAddShare();
            BatchAddMatch = new BatchAddMatch();

            // Forwards the publish step's refresh request to this control's own RefreshLeftTree
            // subscribers.
            BatchAdd_StepPublish.RefreshLeftTree += (a, b) => { RefreshLeftTree?.Invoke(a, b); };

            // Adding an id that is already present only overwrites its name. In both cases the
            // plan list is emptied and the new account set is pushed to every list panel.
            BatchAddRule.AccountItemAddEvent += (a, b) =>
            {
                DicAccounts[a] = b;
                BatchAddPlanList.Clear();
                SetSelectedValue();
            };

            // Removing an id that is not in DicAccounts does nothing; only a real removal clears
            // the plan list and pushes the settings again.
            BatchAddRule.AccountItemRemoveEvent += (a, b) =>
            {
                if (DicAccounts.ContainsKey(a))
                {
                    DicAccounts.Remove(a);
                    BatchAddPlanList.Clear();
                    SetSelectedValue();
                }
            };

            // An objective change empties every panel through Clear before the new value is
            // pushed, so nothing entered under the old objective remains.
            BatchAddRule.ObjectiveTypeChangedEvent += (a) =>
            {
                ObjectiveType = a;
                Clear();
                SetSelectedValue();
            };

            // The remembered delivery type is re-sent together with the new target first. The
            // settings are then pushed before Clear runs, which is the reverse of the order in the
            // objective handler above.
            BatchAddRule.OptTargetChangedEvent += (a) =>
            {
                OptTarget = a;
                BatchAddIdeaList.SetDelivery(CurDeliveryType, (int)OptTarget);
                SetSelectedValue();
                Clear();
            };

            // A delivery change reaches only the idea list and clears nothing.
            BatchAddRule.DeliveryChangedEvent += (a) =>
            {
                CurDeliveryType = a;
                BatchAddIdeaList.SetDelivery(a, (int)OptTarget);
            };

            // A launch-scope change empties the plan, idea, strategy, target and match panels and
            // leaves the rule and shared-settings panels as they are.
            BatchAddRule.LaunchScopeFtypesEvent += (a) =>
            {
                ftypes = a;

                BatchAddPlanList.Clear();
                BatchAddIdeaList.Clear();
                BatchAddStrategyList.Clear();
                BatchAddTargetList.Clear();
                BatchAddMatch.Clear();
                SetSelectedValue();
            };

            // Whenever the strategy list reports a data change, the idea list gets a fresh
            // snapshot of the strategies. The idea-add click handler at the end of the class does
            // the same.
            BatchAddStrategyList.listdataEvent += () =>
            {
                BatchAddIdeaList.GroupStrategy = BatchAddStrategyList.BatchAddStrategyListItemDates();
            };
            // The selected key is compared as a string with the numeric value of
            // EIdeaStyle.文本图片创意. That style hides the idea-match section, and any other key shows
            // it.
            BatchAddIdeaList.JwGroupBox_IdeaType.Selected += (a) =>
            {
                BatchAddMatch.StackPanel_IdeaMatch.Visibility = a.Key == ((int)Prilarix.SDKV3.Feed.Baidu.EIdeaStyle.文本图片创意).ToString() ? Visibility.Collapsed : Visibility.Visible;

            };
            BatchAddIdeaList.Button_IdeaAdd.Click += Button_IdeaAdd_Click;

            // Submitting runs SubmitClick, then ResultFilter, then GetValue.
            this.ClickSubmit += SubmitClick;
            // Loaded can fire more than once, and the null checks stop a panel from being attached
            // a second time. Each attachment is queued at ApplicationIdle priority, so it runs
            // after this handler returns and after the dispatcher has finished higher-priority
            // work.
            this.Loaded += (a, b) =>
            {
                try
                {
                    if (ContentControl_Rule.Content == null)
                    {
                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            ContentControl_Rule.Content = BatchAddRule;

                        }), System.Windows.Threading.DispatcherPriority.ApplicationIdle);
                    }
                    if (ContentControl_Plan.Content == null)
                    {
                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            ContentControl_Plan.Content = BatchAddPlanList;

                        }), System.Windows.Threading.DispatcherPriority.ApplicationIdle);
                    }
                    if (ContentControl_Strategy.Content == null)
                    {
                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            ContentControl_Strategy.Content = BatchAddStrategyList;

                        }), System.Windows.Threading.DispatcherPriority.ApplicationIdle);
                    }
                    if (ContentControl_Target.Content == null)
                    {
                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            ContentControl_Target.Content = BatchAddTargetList;

                        }), System.Windows.Threading.DispatcherPriority.ApplicationIdle);
                    }
                    if (ContentControl_Idea.Content == null)
                    {
                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            ContentControl_Idea.Content = BatchAddIdeaList;

                        }), System.Windows.Threading.DispatcherPriority.ApplicationIdle);
                    }
                    if (ContentControl_PublicSet.Content == null)
                    {
                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            ContentControl_PublicSet.Content = BatchAddShare;

                        }), System.Windows.Threading.DispatcherPriority.ApplicationIdle);
                    }
                    if (ContentControl_Match.Content == null)
                    {
                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            ContentControl_Match.Content = BatchAddMatch;

                        }), System.Windows.Threading.DispatcherPriority.ApplicationIdle);
                    }
                    // Runs at once, before any of the queued panel assignments above.
                    MyJwNavigationBar_PageAdd.SelectedIndex = 0;
                }
                catch (Exception ex)
                {
                    // The error is logged and swallowed, leaving whichever panels were already
                    // queued or attached.
                    Prilarix.Client.AppClientLog.Log4net.Error("批量推广初始化异常", ex);
                }
            };
        }

        /// <summary>
        /// A null argument keeps the current map. Otherwise the caller's dictionary is adopted by
        /// reference, so later account add and remove events change the caller's own map. The rule
        /// panel gets that same object, while the shared-settings panel gets a new list of its ids.
        /// </summary>
        internal void SetAccounts(Dictionary<long, string> dic)
        {
            if (dic != null)
            {
                DicAccounts = dic;
            }
            BatchAddRule.SetAccounts(DicAccounts);
            BatchAddShare.SetAccount(DicAccounts.Keys.ToList());
        }

        // 013 BatchAddDrawer's forms of SetAccounts and TestValue (NewBatchAddDrawer calls those at the same steps).
        internal void SelectedSetValue(Dictionary<long, string> dic) => SetAccounts(dic);
        internal ModuleBatchAdd SetTempValue() => TestValue();

        /// <summary>
        /// Handler for ClickSubmit; the popup receives the IResult built by GetValue.
        /// </summary>
        private IResult SubmitClick(UserControlPopup.ButtonType type, UserControlPopup win)
        {
            return this.ResultFilter();
        }

        /// <summary>
        /// 插件接口
        /// 返回模型 投放需要的数据
        /// </summary>
        public Result<ModuleBatchAdd> Result { get; private set; }
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// Panels are checked in this order: rule, plan, strategy, target, idea, then the per-style
        /// idea limit, shared settings and match. The first failing panel's Fails are returned, and
        /// later panels are not checked.
        /// </summary>
        public Result<ModuleBatchAdd> GetValue()
        {
            try
            {
                var r1 = BatchAddRule.GetValue();
                if (r1.State != EResultState.Success)
                {
                    return this.Result.Fail(r1.Fails);
                }
                var r2 = BatchAddPlanList.GetValue();
                if (r2.State != EResultState.Success)
                {
                    return this.Result.Fail(r2.Fails);
                }
                var r3 = BatchAddStrategyList.GetValue();
                if (r3.State != EResultState.Success)
                {
                    return this.Result.Fail(r3.Fails);
                }
                var r4 = BatchAddTargetList.GetValue();
                if (r4.State != EResultState.Success)
                {
                    return this.Result.Fail(r4.Fails);
                }
                var r5 = BatchAddIdeaList.GetValue();
                // The idea list reports ExControl.ResultState, not the ResultState alias that the
                // other panels use.
                if (r5.State != Prilarix.ExControl.ResultState.Success)
                {
                    return this.Result.Fail(r5.Fails);
                }

                // With this style selected, ideas are counted per Style value and any count above
                // 6 fails. For example, styles [2,2,2,2,2,2,2,3] give {2:7, 3:1}, and the 7 fails;
                // six of each style would pass.
                if (BatchAddIdeaList.JwGroupBox_IdeaType.GetSelectedKey<int>() == (int)Prilarix.SDKV3.Feed.Baidu.EIdeaStyle.文本图片创意)
                {
                    Dictionary<int, int> temp = new Dictionary<int, int>();
                    foreach (BatchAddRuleIdeaGridItem item in r5.Data)
                    {
                        if (!temp.ContainsKey(item.Style))
                        {
                            temp[item.Style] = 1;
                        }
                        else
                        {
                            temp[item.Style] = temp[item.Style] + 1;
                        }

                    }
                    foreach (var item in temp)
                    {
                        if (item.Value > 6)
                        {
                            return this.Result.Fail("图文创意组数不能超过6个!");
                        }
                    }
                }

                var r6 = BatchAddShare.GetValue();
                if (r6.State != EResultState.Success)
                {
                    return this.Result.Fail(r6.Fails);
                }
                var r7 = BatchAddMatch.GetValue();
                if (r7.State != EResultState.Success)
                {
                    return this.Result.Fail(r7.Fails);
                }

                // Each item is copied and keyed by its Guid, so when two items share a Guid the
                // later one replaces the earlier.
                var plans = new Dictionary<string, BatchAddPlanGridItem>();
                foreach (BatchAddPlanGridItem plan in r2.Data)
                {
                    var item = plan.Copy();
                    plans[item.Guid] = item;
                }

                var strategys = new Dictionary<string, BatchAddRuleStrategyGridItem>();
                foreach (var strategy in r3.Data)
                {
                    var item = strategy.Copy();
                    strategys[item.Guid] = item;
                }

                var targets = new Dictionary<string, BatchAddRuleTargetGridItem>();
                foreach (var target in r4.Data)
                {
                    var item = target.Copy();
                    targets[target.Guid] = item;
                }

                var ideas = new Dictionary<string, BatchAddRuleIdeaGridItem>();
                foreach (var idea in r5.Data)
                {
                    var item = idea.Copy(false);
                    ideas[idea.Guid] = item;
                }

                // The model gets this control's DicAccounts dictionary itself and the OptTarget
                // field. The shared-panel fields are renamed on the way: LpUrl becomes
                // ClickMonitorUrl and ExUrl becomes DisplayExposureUrl.
                ModuleBatchAdd resultData = new ModuleBatchAdd()
                {
                    DicAccounts = DicAccounts,
                    DicPlans = plans,
                    DicIdeas = ideas,
                    DicGroupStrategys = strategys,
                    DicTargetTemplates = targets,
                    ObjectiveType = r1.Data.ObjectiveType,
                    FTypes = r1.Data.FTypes.Copy(),
                    DeliveryType = r1.Data.DeliveryType.Copy(),

                    OptTarget = OptTarget,

                    Brand = r6.Data.Brand,
                    UserPortrait = r6.Data.UserPortrait,
                    ClickMonitorUrl = r6.Data.LpUrl,
                    DisplayExposureUrl = r6.Data.ExUrl,
                    Url = r6.Data.Url,
                    PlanMatch = r7.Data.PlanMatch,
                    IdeaMatch = r7.Data.IdeaMatch,
                };

                return this.Result.Success(resultData);
            }
            catch (Exception ex)
            {
                // Any exception is logged and falls through to a failure with an empty message.
                Prilarix.Client.AppClientLog.Log4net.Error("批量推广初始化异常", ex);
            }
            return this.Result.Fail("");
        }

        /// <summary>
        /// A null model is ignored. DicPlans, DicGroupStrategys, DicTargetTemplates and DicIdeas
        /// must be non-null, because .Values is read on each of them. DeliveryType is not sent back
        /// to any panel.
        /// </summary>
        public void SetValue(ModuleBatchAdd data)
        {
            if (data == null)
            {
                return;
            }

            BatchAddRule.SetValue(new ModuleBatchAddRule()
            {
                DicAccounts = data.DicAccounts,
                ObjectiveType = data.ObjectiveType,
                OptTarget = data.OptTarget,
                FTypes = data.FTypes,
            });

            BatchAddPlanList.SetValue(data.DicPlans.Values.ToList());

            BatchAddStrategyList.SetValue(data.DicGroupStrategys.Values.ToList());

            BatchAddTargetList.SetValue(data.DicTargetTemplates.Values.ToList());

            BatchAddIdeaList.SetValue(data.DicIdeas.Values.ToList());

            // Reverses GetValue's mapping: ClickMonitorUrl goes back to LpUrl and
            // DisplayExposureUrl back to ExUrl, so a model built by GetValue fills the same fields
            // again.
            BatchAddShare.SetValue(new BatchAddRulePublicItem()
            {
                LpUrl = data.ClickMonitorUrl,
                Brand = data.Brand,
                Url = data.Url,
                UserPortrait = data.UserPortrait,
                ExUrl = data.DisplayExposureUrl,
            });

            BatchAddMatch.SetValue(new BatchAddMatchItem()
            {
                PlanMatch = data.PlanMatch,
                IdeaMatch = data.IdeaMatch
            });


            // Assigned directly and last, whatever the rule panel did with the target it received
            // above.
            OptTarget = data.OptTarget;
        }
        /// <summary>
        /// 关闭画布事件
        /// </summary>
        public void DrawerClosed()
        {
            // The rule, plan, idea, strategy and target panels and the publish step are told of
            // the close; the shared-settings and match panels are not.
            BatchAddRule?.DrawerClosed();
            BatchAddPlanList?.DrawerClosed();
            BatchAddIdeaList?.DrawerClosed();
            BatchAddStrategyList?.DrawerClosed();
            BatchAddTargetList?.DrawerClosed();

            BatchAdd_StepPublish?.DrawerClosed();
        }

        #endregion

        #region 批量推广 

        /// <summary>
        /// Reads all seven panels without stopping at a failure. A failed panel contributes an
        /// empty dictionary, empty strings or All matches instead of an error. r1 is used without
        /// checking its state, and DeliveryType is not set. Any exception is logged and the method
        /// returns null.
        /// </summary>
        internal ModuleBatchAdd TestValue()
        {
            try
            {

                var r1 = BatchAddRule.GetValue();
                var r2 = BatchAddPlanList.GetValue();
                var r3 = BatchAddStrategyList.GetValue();
                var r4 = BatchAddTargetList.GetValue();
                var r5 = BatchAddIdeaList.GetValue();
                var r6 = BatchAddShare.GetValue();
                var r7 = BatchAddMatch.GetValue();

                Dictionary<string, BatchAddPlanGridItem> plans = new Dictionary<string, BatchAddPlanGridItem>();

                if (r2.State == EResultState.Success)
                {
                    foreach (BatchAddPlanGridItem plan in r2.Data)
                    {
                        var item = plan.Copy();
                        plans[item.Guid] = item;
                    }
                }

                Dictionary<string, BatchAddRuleStrategyGridItem> strategys = new Dictionary<string, BatchAddRuleStrategyGridItem>();
                if (r3.State == EResultState.Success)
                {
                    foreach (var strategy in r3.Data)
                    {
                        var item = strategy.Copy();
                        strategys[item.Guid] = item;
                    }
                }

                Dictionary<string, BatchAddRuleTargetGridItem> targets = new Dictionary<string, BatchAddRuleTargetGridItem>();
                if (r4.State == EResultState.Success)
                {
                    foreach (var target in r4.Data)
                    {
                        var item = target.Copy();
                        targets[target.Guid] = item;
                    }
                }

                Dictionary<string, BatchAddRuleIdeaGridItem> ideas = new Dictionary<string, BatchAddRuleIdeaGridItem>();
                if (r5.State == Prilarix.ExControl.ResultState.Success)
                {
                    foreach (var idea in r5.Data)
                    {
                        var item = idea.Copy(false);
                        ideas[idea.Guid] = item;
                    }
                }
                // The local names differ from GetValue, but the model ends up the same way:
                // ClickMonitorUrl gets LpUrl, DisplayExposureUrl gets ExUrl, and Url gets the
                // shared panel's Url through the local Strategy.
                string Url = string.Empty;
                string DisplayExposureUrl = string.Empty;
                string Strategy = string.Empty;
                string UserPortrait = string.Empty;
                string Brand = string.Empty;
                if (r6.State == EResultState.Success)
                {
                    Url = r6.Data.LpUrl;
                    DisplayExposureUrl = r6.Data.ExUrl;
                    UserPortrait = r6.Data.UserPortrait;
                    Brand = r6.Data.Brand;
                    Strategy = r6.Data.Url;
                }

                // When the match panel fails, both match settings fall back to All.
                EBachAddPlanMatch pm = EBachAddPlanMatch.All;
                EBachAddIdeaMatch im = EBachAddIdeaMatch.All;
                if (r7.State == EResultState.Success)
                {
                    pm = r7.Data.PlanMatch;
                    im = r7.Data.IdeaMatch;
                }
                ModuleBatchAdd resultData = new ModuleBatchAdd()
                {
                    DicAccounts = DicAccounts,
                    DicPlans = plans,
                    DicIdeas = ideas,
                    DicGroupStrategys = strategys,
                    DicTargetTemplates = targets,
                    ObjectiveType = r1.Data.ObjectiveType,
                    FTypes = r1.Data.FTypes.Copy(),
                    OptTarget = OptTarget,
                    Brand = Brand,
                    UserPortrait = UserPortrait,
                    ClickMonitorUrl = Url,
                    DisplayExposureUrl = DisplayExposureUrl,
                    Url = Strategy,
                    PlanMatch = pm,
                    IdeaMatch = im,
                };

                return resultData;
            }
            catch (Exception ex)
            {
                Prilarix.Client.AppClientLog.Log4net.Error("批量推广获取异常", ex);
            }
            return null;

        }

        #region 加载数据
        /// <summary>
        /// Copies the current accounts, objective, target and launch scope into the plan, idea,
        /// target and strategy panels, the last through its _ftypes field. It then gives the
        /// shared-settings panel a new id list and the target. It clears nothing itself; the event
        /// handlers clear first where needed.
        /// </summary>
        public void SetSelectedValue()
        {
            BatchAddPlanList.DicSelectedAccs = DicAccounts;
            BatchAddPlanList.mObjectiveType = ObjectiveType;
            BatchAddPlanList.mOptTarget = OptTarget;
            BatchAddPlanList.ftypes = ftypes;

            BatchAddIdeaList.DicSelectedAccs = DicAccounts;
            BatchAddIdeaList.mObjectiveType = ObjectiveType;
            BatchAddIdeaList.mOptTarget = OptTarget;
            BatchAddIdeaList.ftypes = ftypes;

            BatchAddTargetList.DicSelectedAccs = DicAccounts;
            BatchAddTargetList.mObjectiveType = ObjectiveType;
            BatchAddTargetList.mOptTarget = OptTarget;
            BatchAddTargetList.ftypes = ftypes;

            BatchAddStrategyList.DicSelectedAccs = DicAccounts;
            BatchAddStrategyList.mObjectiveType = ObjectiveType;
            BatchAddStrategyList.mOptTarget = OptTarget;
            BatchAddStrategyList._ftypes = ftypes;
            List<long> ids = new List<long>();
            // A null DicAccounts gives the shared panel an empty id list.
            if (DicAccounts != null)
            {
                foreach (var item in DicAccounts)
                {
                    ids.Add(item.Key);
                }
            }
            BatchAddShare.SetAccount(ids);
            BatchAddShare.SetOptTarget(OptTarget);
        }
        #endregion

        /// <summary>
        /// Resets the rule, plan, idea, strategy, target and match panels. The shared-settings
        /// panel and this control's accounts, objective, target and ftypes fields are kept. The
        /// idea list receives the current objective type before it is cleared.
        /// </summary>
        public void Clear()
        {
            BatchAddRule.Clear();
            BatchAddPlanList.Clear();

            BatchAddIdeaList.mObjectiveType = ObjectiveType;
            BatchAddIdeaList.Clear();
            BatchAddStrategyList.Clear();
            BatchAddTargetList.Clear();

            BatchAddMatch.Clear();
        }

        #endregion

        #region 验证并发布
        #region 下一步
        /// <summary>
        /// Hides the rule step and the add navigation bar, shows the publish bar and step, selects
        /// the publish item, and hands the collected model to the publish step.
        /// </summary>
        public void SetNextStep(ModuleBatchAdd datas)
        {
            BatchAdd_StepRule.Visibility = Visibility.Collapsed;
            MyJwNavigationBar_PageAdd.Visibility = Visibility.Collapsed;
            JwNavigationBar_PagePublish.Visibility = Visibility.Visible;
            BatchAdd_StepPublish.Visibility = Visibility.Visible;
            JwNavigationBarItem_Publish.IsSelected = true;
            BatchAdd_StepPublish.SetValue(datas);
        }
        #endregion

        #region 上一步
        /// <summary>
        /// If the publish step refuses ClearData, it returns false and leaves the publish view
        /// showing; otherwise it restores the editing views.
        /// </summary>
        public bool SetPreStep()
        {
            if (!BatchAdd_StepPublish.ClearData())
            {
                return false;
            }
            BatchAdd_StepRule.Visibility = Visibility.Visible;
            JwNavigationBar_PagePublish.Visibility = Visibility.Collapsed;
            MyJwNavigationBar_PageAdd.Visibility = Visibility.Visible;
            BatchAdd_StepPublish.Visibility = Visibility.Collapsed;
            return true;
        }
        #endregion

        /*立即推广*/
        public bool Publish()
        {
            // IsPublish stays true even when Publish_Account returns false. The publish step
            // receives the shared IsCloseModel before every attempt.
            IsPublish = true;
            BatchAdd_StepPublish.IsCloseModel = this.IsCloseModel;
            return BatchAdd_StepPublish.Publish_Account();
        }

        #endregion

        /// <summary>
        /// Subscribed in the constructor to the idea list's add button, so adding an idea always
        /// starts from the current strategy snapshot.
        /// </summary>
        public void Button_IdeaAdd_Click(object sender, RoutedEventArgs e)
        {
            BatchAddIdeaList.GroupStrategy = BatchAddStrategyList.BatchAddStrategyListItemDates();
        }
    }
}
