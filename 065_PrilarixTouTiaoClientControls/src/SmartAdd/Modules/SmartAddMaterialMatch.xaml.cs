/*
 * Builds the smart-add publish queue from the plan, strategy, audience, idea group and idea tag
 * selections held in the shared SmartAddPreviewItemData, and shows how many tasks the chosen match
 * mode will produce. Child list controls report changes through their own events, and these are
 * all relayed as ChangedEvent. The mode selector and the preview item's distribution-count event
 * both recompute the count labels. In mode key 0, every account, plan, strategy and audience
 * combination is crossed with every idea group, and idea tags are then handed out by position. In
 * the other mode, each combination gets one idea group and one idea tag by position. GetValue,
 * which ResultFilter calls, validates the selections first and only then clears and refills
 * SmartAddPublishInfos.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;

namespace Prilarix.TouTiao.Client.Controls.SmartAdd.Modules
{
    /// <summary>
    /// SmartAddMaterialMatch.xaml 的交互逻辑
    /// </summary>
    public partial class SmartAddMaterialMatch : UserControlPopup, IResultFilter<object>
    {
        #region 全局变量

        public event Action<long, string> AccountItemAddEvent;
        public event Action<long, string> AccountItemRemoveEvent;
        public event Action<ModuleSmartAddRule> ChangedEvent;

        private bool mIsSet { get; set; } = false;
        /// <summary>
        /// 验证结果
        /// </summary>
        public Result<object> Result { get; private set; } = new Result<object>();

        #endregion

        #region 自定义方法

        /// <summary>
        /// InitializeComponent must run before InitData, because InitData subscribes to events on
        /// the named child controls that InitializeComponent creates.
        /// </summary>
        public SmartAddMaterialMatch()
        {
            InitializeComponent();
            InitData();
        }

        private void InitData()
        {
            try
            {
                JwGroupBox_Match.SelectionChanged += OnMatchModeChanged;
                this.SmartAdd_PlanList.PlanAddChangedEvent += OnChildChanged;
                this.SmartAdd_StrategyList.StrategyAddChangedEvent += OnChildChanged;
                this.SmartAdd_IdeaList.IdeaAddChangedEvent += OnChildChanged;
                this.SmartAdd_IdeaTagList.IdeaAddTagListEvent += OnChildChanged;
                this.SmartAdd_AudienceList.AudienceAddChangedEvent += OnChildChanged;
                // A failure while wiring any handler is logged and swallowed, so the handlers
                // after it in this list stay unsubscribed.
                SmartAddPreviewItemData.SmartAddPreviewItem.ShowDistributionModeCountEvent += MultipleEffect;
            }
            catch (Exception ex)
            {
                JwLog.Error(Lan.SmartAddMaterialMatch14, ex);
            }
        }
        /// <summary>
        /// Adapts the argument-less distribution-count event to the selection handler so both paths
        /// refresh the same labels.
        /// </summary>
        private void MultipleEffect()
        {
            // Passing nulls works because the handler reads neither the sender nor the event args.
            OnMatchModeChanged(null, null);
        }
        private void OnChildChanged(ModuleSmartAddRule rule)
        {
            // Each child list's change is relayed unchanged, so the owner sees one ChangedEvent
            // whichever list changed.
            ChangedEvent?.Invoke(rule);
        }
        /// <summary>
        /// Recomputes the summary labels from the shared preview data and the selected match mode,
        /// without touching the publish queue.
        /// </summary>
        private void OnMatchModeChanged(object sender, SelectionChangedEventArgs e)
        {
            int PlanCount = SmartAddPreviewItemData.PlanData.Count;
            int StrategyCount = 0;
            int PairCount = 0;
            // PairCount adds strategy count times audience count for each account. An account with
            // strategies but no audience entry, or a null list, adds nothing. For example, account
            // A with 2 strategies and 3 audiences plus account B with 1 strategy and no audiences
            // gives 6.
            foreach (KeyValuePair<long, List<SmartAddStrategyData>> item in SmartAddPreviewItemData.StrategyByAccountIdDataItems)
            {
                StrategyCount += item.Value.Count;
                if (SmartAddPreviewItemData.AudienceByAccountIdDataItems.TryGetValue(item.Key, out List<SmartAddTargetData> aud) && aud != null)
                {
                    PairCount += item.Value.Count * aud.Count;
                }
            }
            int AudienceCount = 0;
            // AudienceCount sums every account's list, including accounts that have no strategies,
            // so it can be larger than what the pairs use.
            foreach (KeyValuePair<long, List<SmartAddTargetData>> item in SmartAddPreviewItemData.AudienceByAccountIdDataItems)
            {
                AudienceCount += item.Value.Count;
            }
            int IdeaCount = SmartAddPreviewItemData.IdeaData.Count;
            // Key 0 is the mode where idea groups multiply the total, matching the full cross
            // product that GetValue builds in that mode.
            if (JwGroupBox_Match.GetSelectedKey<int>() == 0)
            {
                JwLabel_Idea.Visibility = Visibility.Visible;
                JwLabel_IdeaGroup.Visibility = Visibility.Visible;
                // Example: 2 plans, 3 strategies, 1 audience and 2 groups give 12 tasks.
                // Strategies and audiences are paired per account here, as GetValue looks them up
                // per account when it builds the queue.
                JwLabel_PlanCount.Content = String.Format(Lan.SmartAdd, PlanCount * PairCount * IdeaCount);
                JwLabel_Plan.Content = String.Format(Lan.PlanCount, PlanCount);
                JwLabel_Strategy.Content = String.Format(Lan.StrategyCount, StrategyCount);
                JwLabel_Audience.Content = String.Format(Lan.TargetCount, AudienceCount);
                JwLabel_IdeaGroup.Content = string.Format(Lan.IdeaCount, IdeaCount);
            }
            else
            {
                // Idea groups don't multiply the total here, because GetValue gives each
                // combination a single idea group. For example, 2 plans and 6 pairs show 12 tasks.
                JwLabel_Idea.Visibility = Visibility.Collapsed;
                JwLabel_IdeaGroup.Visibility = Visibility.Collapsed;
                JwLabel_PlanCount.Content = String.Format(Lan.SmartAdd, PlanCount * PairCount);
                JwLabel_Plan.Content = String.Format(Lan.PlanCount, PlanCount);
                JwLabel_Strategy.Content = String.Format(Lan.StrategyCount, StrategyCount);
                JwLabel_Audience.Content = String.Format(Lan.TargetCount, AudienceCount);
            }
        }
        /// <summary>
        /// 设置账户数据集合
        /// </summary>
        /// <param name="dicSelectedAccount"></param>
        public void SetAccounts(Dictionary<long, string> dicSelectedAccount)
        {
            try
            {
                List<JwComboBoxItem> listItems = new List<JwComboBoxItem>();
                // Candidate items come from AppConfig.AccountList, keeping only those that
                // IsFilterAcc accepts for the account's platform and converted Aid.
                foreach (var account in AppConfig.AccountList)
                {
                    if (AppConfig.IsFilterAcc((int)account.Plat, MyConvert.ToLong(account.Aid, 0L)))
                    {
                        listItems.Add(new JwComboBoxItem
                        {
                            Key = account.Aid.ToString(),
                            Value = account.AName
                        });
                    }
                }

                //选中的key列表
                List<string> selectKeys = new List<string>();

                // Selected keys are the string forms of the dictionary's account ids; a null
                // dictionary leaves the list empty.
                if (dicSelectedAccount != null)
                {
                    foreach (var acount in dicSelectedAccount)
                    {
                        selectKeys.Add(acount.Key.ToString());
                    }
                }
                
            }
            catch (Exception ex)
            {
                JwLog.Error(Lan.SmartAddMaterialMatch15, ex);
            }
        }
        /// <summary>
        /// 提取数据
        /// </summary>
        /// <returns></returns>
        public Result<object> GetValue()
        {
            // Each child's GetValue result is checked in this order, and the first empty selection
            // decides the failure message. The shared queue is not touched until all five checks
            // pass, so a failed check leaves the previous queue as it was.
            var PlanResult = this.SmartAdd_PlanList.GetValue();
            if (PlanResult.Data == null || PlanResult.Data.Count == 0)
            {
                return Result.Fail(Lan.PleaseSelectPlan);
            }

            var StrategyResult = this.SmartAdd_StrategyList.GetValue();
            if (StrategyResult.Data == null || StrategyResult.Data.Count == 0)
            {
                return Result.Fail(Lan.PleaseSelectStrategy);
            }

            var AudienceResult = this.SmartAdd_AudienceList.GetValue();
            if (AudienceResult.Data == null || AudienceResult.Data.Count == 0)
            {
                return Result.Fail(Lan.PleaseSelectAudience);
            }

            var IdeaResult = this.SmartAdd_IdeaList.GetValue();
            if (IdeaResult.Data == null || IdeaResult.Data.Count == 0)
            {
                return Result.Fail(Lan.PleaseSelectIdea);
            }

            // Idea tags are read straight from the shared preview data rather than from the idea
            // tag list control.
            if (SmartAddPreviewItemData.IdeaTagData == null || SmartAddPreviewItemData.IdeaTagData.Count <= 0)
            {
                return Result.Fail(Lan.PleaseSelectIdeaTag);
            }

            // From here on the queue is rebuilt from scratch. A Fail returned inside the loops
            // below leaves it cleared and possibly partly filled.
            SmartAddPreviewItemData.SmartAddPublishInfos.Clear();
            if (JwGroupBox_Match.GetSelectedKey<int>() == 0)
            {
                foreach (var item in SmartAddPreviewItemData.ModuleSmartAddRule.DicAccounts)
                {
                    foreach (var d in SmartAddPreviewItemData.PlanData)
                    {
                        // Strategies and audiences are looked up per account key, and a missing
                        // list for any selected account fails the whole build.
                        SmartAddPreviewItemData.StrategyByAccountIdDataItems.TryGetValue(item.Key, out List<SmartAddStrategyData> s1);

                        if (s1 == null)
                        {
                            return Result.Fail(Lan.PleaseSelectStrategy);
                        }
                        foreach (var s in s1)
                        {
                            SmartAddPreviewItemData.AudienceByAccountIdDataItems.TryGetValue(item.Key, out List<SmartAddTargetData> s2);
                            if (s2 == null)
                            {
                                return Result.Fail(Lan.PleaseSelectAudience);
                            }

                            foreach (var t in s2)
                            {
                                // The innermost loop makes one entry per account, plan, strategy,
                                // audience and idea group. For example, 1 account, 2 plans, 1
                                // strategy, 2 audiences and 3 idea groups make 12 entries.
                                foreach (var i in SmartAddPreviewItemData.IdeaData)
                                {
                                    var temp = new SmartAddPublishInfo();
                                    temp.mModuleSmartAddRule = new ModuleSmartAddRule();
                                    temp.mModuleSmartAddRule = SmartAddPreviewItemData.ModuleSmartAddRule;
                                    temp.AccId = item.Key;
                                    temp.AccName = item.Value;
                                    temp.mSmartAddPlanData = new SmartAddPlanData();
                                    // Plan, strategy, audience and idea data are stored as the
                                    // values returned by Copy or ToCopy, while the rule is
                                    // assigned as it is.
                                    temp.mSmartAddPlanData = d.Value.Copy();
                                    temp.mSmartAddStrategyData = new SmartAddStrategyData();
                                    temp.mSmartAddStrategyData = s.Copy();
                                    temp.mSmartAddAudienceData = new SmartAddTargetData();
                                    temp.mSmartAddAudienceData = t.Copy();
                                    temp.mSmartCreateIdeaModel = i.Value.ToCopy();
                                    // The idea group's dictionary key becomes the entry's group
                                    // name.
                                    temp.IdeaGroupName = i.Key;
                                    //添加到发布队列中
                                    SmartAddPreviewItemData.SmartAddPublishInfos.Add(temp);
                                }
                            }
                        }
                    }
                }

                bool success = false;
                // The tag dictionary starts with the original tag keys and is then grown until
                // every queue index has a tag to read.
                Dictionary<string, SmartAddIdeaTagData> idea = new Dictionary<string, SmartAddIdeaTagData>();
                foreach (var item in SmartAddPreviewItemData.IdeaTagData)
                {
                    idea.Add(item.Key, item.Value);
                }
                if (idea.Count > 0)
                {
                    // Each round re-adds every tag under its key plus a microsecond timestamp
                    // suffix. For example, 5 entries and 2 tags grow the dictionary from 2 to 4 to
                    // 6 and then stop.
                    while (SmartAddPreviewItemData.SmartAddPublishInfos.Count > idea.Count)
                    {
                        foreach (var item in SmartAddPreviewItemData.IdeaTagData)
                        {
                            // If the timestamped key already exists, the thread sleeps 10 ms so
                            // the clock moves on before the key is formed again for the Add.
                            if (idea.ContainsKey(item.Key + "_" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:ffffff")))
                            {
                                Thread.Sleep(10);
                            }
                            idea.Add(item.Key + "_" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:ffffff"), item.Value);
                        }
                        // Repeats the while condition so the loop ends right after the round that
                        // reaches the queue length.
                        if (SmartAddPreviewItemData.SmartAddPublishInfos.Count <= idea.Count)
                        {
                            break;
                        }
                    }
                }
                else
                {
                    success = true;
                }

                // Entries get tags by index through ElementAt, so entry i reads the i-th
                // dictionary entry and stores its Copy.
                for (int i = 0; i < SmartAddPreviewItemData.SmartAddPublishInfos.Count; i++)
                {
                    if (!success)
                        SmartAddPreviewItemData.SmartAddPublishInfos[i].mSmartAddIdeaTagData = idea.ElementAt(i).Value.Copy();
                    else
                        SmartAddPreviewItemData.SmartAddPublishInfos[i].mSmartAddIdeaTagData = null;
                }

            }
            else
            {
                foreach (var item in SmartAddPreviewItemData.ModuleSmartAddRule.DicAccounts)
                {
                    foreach (var d in SmartAddPreviewItemData.PlanData)
                    {
                        SmartAddPreviewItemData.StrategyByAccountIdDataItems.TryGetValue(item.Key, out List<SmartAddStrategyData> s1);
                        if (s1 == null)
                        {
                            return Result.Fail(Lan.PleaseSelectStrategy);
                        }
                        foreach (var s in s1)
                        {
                            SmartAddPreviewItemData.AudienceByAccountIdDataItems.TryGetValue(item.Key, out List<SmartAddTargetData> s2);
                            if (s2 == null)
                            {
                                return Result.Fail(Lan.PleaseSelectAudience);
                            }
                            foreach (var t in s2)
                            {
                                // With no idea group loop, this mode makes one entry per account,
                                // plan, strategy and audience; idea groups are assigned
                                // afterwards.
                                var temp = new SmartAddPublishInfo();
                                temp.mModuleSmartAddRule = new ModuleSmartAddRule();
                                temp.mModuleSmartAddRule = SmartAddPreviewItemData.ModuleSmartAddRule;
                                temp.AccId = item.Key;
                                temp.AccName = item.Value;
                                temp.mSmartAddPlanData = new SmartAddPlanData();
                                temp.mSmartAddPlanData = d.Value.Copy();
                                temp.mSmartAddStrategyData = new SmartAddStrategyData();
                                temp.mSmartAddStrategyData = s.Copy();
                                temp.mSmartAddAudienceData = new SmartAddTargetData();
                                temp.mSmartAddAudienceData = t.Copy();
                                //添加到发布队列中
                                SmartAddPreviewItemData.SmartAddPublishInfos.Add(temp);
                            }
                        }
                    }
                }
                // Idea groups are grown in the same timestamped rounds as the tags, so there is
                // one per queue entry. A repeated group carries its timestamped key, and that key
                // becomes the entry's IdeaGroupName below.
                Dictionary<string, SmartCreateIdeaModel> idea = new Dictionary<string, SmartCreateIdeaModel>();
                foreach (var item in SmartAddPreviewItemData.IdeaData)
                {
                    idea.Add(item.Key, item.Value);
                }
                while (SmartAddPreviewItemData.SmartAddPublishInfos.Count > idea.Count)
                {
                    foreach (var item in SmartAddPreviewItemData.IdeaData)
                    {
                        if (idea.ContainsKey(item.Key + "_" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:ffffff")))
                        {
                            Thread.Sleep(10);
                        }
                        idea.Add(item.Key + "_" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:ffffff"), item.Value);
                    }
                    if (SmartAddPreviewItemData.SmartAddPublishInfos.Count <= idea.Count)
                    {
                        break;
                    }
                }

                // Tags are grown with the same round scheme, separately from the idea groups, so
                // their suffixed keys don't need to match.
                Dictionary<string, SmartAddIdeaTagData> ideatag = new Dictionary<string, SmartAddIdeaTagData>();
                foreach (var item in SmartAddPreviewItemData.IdeaTagData)
                {
                    ideatag.Add(item.Key, item.Value);
                }
                if (ideatag.Count > 0)
                {
                    while (SmartAddPreviewItemData.SmartAddPublishInfos.Count > ideatag.Count)
                    {
                        foreach (var item in SmartAddPreviewItemData.IdeaTagData)
                        {
                            if (ideatag.ContainsKey(item.Key + "_" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:ffffff")))
                            {
                                Thread.Sleep(10);
                            }
                            ideatag.Add(item.Key + "_" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:ffffff"), item.Value);
                        }
                        if (SmartAddPreviewItemData.SmartAddPublishInfos.Count <= ideatag.Count)
                        {
                            break;
                        }
                    }
                }

                // Entry j receives the j-th idea group and the j-th tag. With 3 entries and 2 idea
                // groups, the dictionary holds 4 groups, so one entry gets a repeated group under
                // its timestamped key.
                for (int j = 0; j < SmartAddPreviewItemData.SmartAddPublishInfos.Count; j++)
                {
                    SmartAddPreviewItemData.SmartAddPublishInfos[j].mSmartCreateIdeaModel = new SmartCreateIdeaModel();
                    SmartAddPreviewItemData.SmartAddPublishInfos[j].mSmartCreateIdeaModel = idea.ElementAt(j).Value.ToCopy();
                    SmartAddPreviewItemData.SmartAddPublishInfos[j].IdeaGroupName = idea.ElementAt(j).Key;
                    SmartAddPreviewItemData.SmartAddPublishInfos[j].mSmartAddIdeaTagData = ideatag.ElementAt(j).Value.Copy();
                }
            }
            return Result.Success();
        }
        /// <summary>
        /// 填入数据
        /// </summary>
        /// <param name="aData"></param>
        public void SetValue(object aData)
        {
            if (aData == null)
            {
                return;
            }
            mIsSet = true;
            mIsSet = false;
        }
        /// <summary>
        /// 验证并提取数据
        /// </summary>
        /// <returns></returns>
        public override Prilarix.TouTiao.Client.Controls.Interface.IResult ResultFilter()
        {
            // This is the validation entry point, and it runs the same build as GetValue, so
            // calling it also refills SmartAddPublishInfos.
            return GetValue();
        }

        internal void ResetSetFlag()
        {
            mIsSet = true;
            mIsSet = false;
        }

        #endregion
    }
}
