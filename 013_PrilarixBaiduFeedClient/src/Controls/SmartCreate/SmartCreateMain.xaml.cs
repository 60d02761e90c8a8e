/*
 * Hosts a popup in which the user picks accounts, matches materials and sets dynamic options for
 * smart ad creation, then previews and publishes the result. The constructor builds the rule,
 * material-match and dynamic sections, and Loaded attaches them to the layout. Account additions
 * and removals from those sections update DicAccounts, and each change pushes the account ids back
 * down through SetSelectedValue. Plan, strategy, targeting, idea and public data live in
 * SmartCreateCommon.PreviewItemData, reached through the type name and shared with other code.
 * GetValue checks that shared data and SetValue refills it from a draft. SetNextStep expands a
 * draft into per-account preview items, SetNewStep and SetPreStep switch between the editing view
 * and the publish view, and Publish reads the publish step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Enum;
using Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Modules;
using Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Popups;
using Prilarix.Control;
using Prilarix.Common;
using Prilarix.Baidu.Client.Controls;
using Prilarix.Baidu.Client.Controls.SmartCreate.Model;
using QuaveNor.Feed.Baidu;
using QuaveNor.Feed.Baidu.Model;
using PlanEdit = QuaveNor.Model.PlanBfEdit;
using SmartCreateCommon = Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Modules.SmartCreateCommon;
using AppinfoType = QuaveNor.Baidu.Feed.Model.AppinfoType;

namespace Prilarix.Baidu.Feed.Client.Controls.SmartCreate
{
    /// <summary>
    ///     这是一个用户控件类
    /// </summary>
    public partial class SmartCreateMain : UserControlPopup, IResultFilter<object>
    {
        /// <summary>
        /// Rule section that holds the account selection and subject. Created in LoadRuleAndDynamic
        /// and set as the content of ContentControl_Rule once the popup is idle after loading.
        /// </summary>
        private SmartCreateRule _smartCreateRule { get; set; }

        /// <summary>
        /// Material-match section holding the plan, targeting, objective, idea and public lists. It
        /// is built with _ModelLevel, so that property must be set before LoadRuleAndDynamic runs.
        /// </summary>
        private SmartCreateMaterialMatch _SmartCreateMaterialMatch { get; set; }

        /// <summary>
        /// Dynamic-creative section. GetValue takes its result, and SetSelectedValue sends it the
        /// same account ids as the material-match section.
        /// </summary>
        private SmartCreateDynamic _SmartCreateDynamic { get; set; }


        /// <summary>
        /// Selected accounts, keyed by account id, with the account name as value. GetValue fails
        /// when it is empty, and SetSelectedValue turns its keys into the id list sent to the child
        /// sections. A removal from the rule section replaces the whole dictionary, while an
        /// addition from material match writes into the existing one.
        /// </summary>
        public Dictionary<long, string> DicAccounts = new Dictionary<long, string>();
        private List<JwComboBoxItem> SelectProductList = new List<JwComboBoxItem>();

        /// <summary>
        /// Set to true at the start of Publish, before the publish step is read, so it stays true
        /// even when publishing fails or throws.
        /// </summary>
        public bool IsPublish { get; set; }

        /// <summary>
        /// The level is stored before LoadRuleAndDynamic because that method passes _ModelLevel
        /// into the SmartCreateMaterialMatch constructor; swapping the two lines would hand it the
        /// property's unset value.
        /// </summary>
        public SmartCreateMain(ModelLevel modelLevel)
        {
            InitializeComponent();
            _ModelLevel = modelLevel;
            LoadRuleAndDynamic();
        }

        /// <summary>
        /// The material-match account change is routed straight to the rule control and to this
        /// page's account list. Changes made in either place then stay in step with both.
        /// </summary>
        private void LoadRuleAndDynamic()
        {
            _smartCreateRule = new SmartCreateRule();
            _SmartCreateMaterialMatch = new SmartCreateMaterialMatch(_ModelLevel);
            // Removals made in the rule section replace DicAccounts through
            // _smartCreateRule_AccountItemRemoveEvent.
            _smartCreateRule.AccountItemRemoveEvent += _smartCreateRule_AccountItemRemoveEvent;
            _SmartCreateDynamic = new SmartCreateDynamic();
            // Loaded can fire again when the control is re-shown, so the handler checks whether
            // each section is already attached.
            Loaded += SmartCreateMain_Loaded;
            // Multicast handlers run in subscription order, so the rule section receives an
            // account change before this page merges it into DicAccounts.
            _SmartCreateMaterialMatch.AccountChangeEvent += _smartCreateRule.AccountChangeEvent;
            _SmartCreateMaterialMatch.AccountChangeEvent += _SmartCreateRule_AccountChangeEvent;
        }

        /// <summary>
        /// Relays a material-match list change, with its level and the popup to open, to whatever
        /// hosts this control.
        /// </summary>
        public event Action<ModelLevel, SmartCreateControlPopup> ChangedEvent;
        /// <summary>
        /// Relays the material-match request to open a second drawer with the given popup.
        /// </summary>
        public event Action<SmartCreateControlPopup> Opendrawer2EVent;
        /// <summary>
        /// Relays a deletion in a material-match list, passing the level of the removed item.
        /// </summary>
        public event Action<ModelLevel> ChangedListEvent;


        /// <summary>
        /// Takes the rule section's dictionary as the new DicAccounts. It is the same reference,
        /// not a copy, and the new account ids are then pushed to the child sections.
        /// </summary>
        private void _smartCreateRule_AccountItemRemoveEvent(Dictionary<long, string> dic)
        {
            DicAccounts = dic;
            DicAccounts.Distinct();
            SetSelectedValue();
        }

        /// <summary>
        /// Adding an account overwrites its name if it is already present, so an id appears only
        /// once. The entries are copied, since the sender clears its dictionary afterwards.
        /// </summary>
        private void _SmartCreateRule_AccountChangeEvent(Dictionary<long, string> accounts)
        {
            //增加到左侧
            foreach (var account in accounts)
                DicAccounts[account.Key] = account.Value;
            DicAccounts.Distinct();
            SetSelectedValue();
        }

        /// <summary>
        /// Static, so it is shared by every SmartCreateMain instance. SetValue raises it with a
        /// draft's distribution method before it loads any of the draft's data.
        /// </summary>
        public static event Action<DistributionMethod> DistributionMethodEvent;

        /// <summary>
        /// Level given to the constructor. SetSelectedValue copies it into the five material-match
        /// lists, and SetAccounts passes its SubjectType to the rule section.
        /// </summary>
        public ModelLevel _ModelLevel { get; set; }

        /// <summary>
        /// Each section is attached at ApplicationIdle priority, so the popup appears before the
        /// heavy children load. The rule, material-match and dynamic sections are attached only if
        /// their slot is still empty. The account list is pushed right away, before the deferred sections are
        /// attached.
        /// </summary>
        private void SmartCreateMain_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // 使用BeginInvoke延迟执行内容加载
                if (ContentControl_Rule.Content == null)
                {
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        this.ContentControl_Rule.Content = _smartCreateRule;
                    }), System.Windows.Threading.DispatcherPriority.ApplicationIdle);
                }

                // 延迟执行素材匹配加载
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    // Checked inside the deferred action, so a repeated Loaded neither subscribes
                    // the three relay handlers twice nor adds the same child twice.
                    if (this.ContentControl_MaterialMatch.Children.Contains(_SmartCreateMaterialMatch)) return;
                    _SmartCreateMaterialMatch.ListChangedEvent += _SmartCreateMaterialMatch_ChangedEvent;
                    _SmartCreateMaterialMatch.ListChangedDeleteEvent += _SmartCreateMaterialMatch_DeleteEvent;
                    _SmartCreateMaterialMatch.Opendrawer2EVent += _SmartCreateMaterialMatch_Opendrawer2EVent;
                    this.ContentControl_MaterialMatch.Children.Add(_SmartCreateMaterialMatch);
                }), System.Windows.Threading.DispatcherPriority.ApplicationIdle);

                // 最后执行动态创意加载
                if (ContentControl_Dynamic.Content == null)
                {
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        this.ContentControl_Dynamic.Content = _SmartCreateDynamic;
                    }), System.Windows.Threading.DispatcherPriority.ApplicationIdle);
                }

                // Works before the deferred sections are attached because the child objects
                // already exist from the constructor; only their place in the visual tree is
                // deferred.
                SetSelectedValue();
            }
            catch (Exception t)
            {
                // A failure here is only logged, and the popup stays open with whatever sections
                // were queued.
                Logger.Log.Error(Config.Text(CText.LoadPageFailedText), t);
            }
        }


        private void _SmartCreateMaterialMatch_Opendrawer2EVent(SmartCreateControlPopup topopup)
        {
            Opendrawer2EVent?.Invoke(topopup);
        }

        private void _SmartCreateMaterialMatch_DeleteEvent(ModelLevel id)
        {
            ChangedListEvent?.Invoke(id);
        }

        private void _SmartCreateMaterialMatch_ChangedEvent(ModelLevel Level, SmartCreateControlPopup topopup)
        {
            ChangedEvent?.Invoke(Level, topopup);
        }


        /// <summary>
        ///     设置下拉框的数据
        /// </summary>
        internal void SetAccounts(Dictionary<long, string> dicAccounts)
        {
            // The subject is set right after the accounts, both from the rule section's side; the
            // material-match and dynamic sections are not updated here.
            _smartCreateRule.SetAccounts(dicAccounts);
            _smartCreateRule.SetSubject(_ModelLevel.SubjectType);
        }

        /// <summary>
        ///     直接内部获取到已选择的账户    直接用来请求接口
        /// </summary>
        /// <returns></returns>
        internal List<long> GetAccounts()
        {
            // Reads the selection held by the rule section, not the keys of DicAccounts, so the
            // two can differ until an account event syncs them.
            return _smartCreateRule.GetAccounts();
        }

        /// <summary>
        /// Empty body; the flag is ignored.
        /// </summary>
        internal void SetDisable(bool isdisanle = false)
        {
        }


        /// <summary>
        /// Default result object required by the popup's result-filter contract; GetValue builds
        /// its own results and does not write here.
        /// </summary>
        public Result<object> Result { get; set; } = new Result<object>();

        /// <summary>
        ///     获取规则配置的数据     根据数据，请求对应的ID
        /// </summary>
        /// <returns></returns>
        public Result<SmartCreateRuleModel> GetValue()
        {
            // The checks run in a fixed order and the first failing one returns its message. For
            // example, with accounts selected but both plan and idea data empty, only the plan
            // message is returned.
            try
            {
                var ret = new Result<SmartCreateRuleModel>();
                if (DicAccounts.Count < 1)
                {
                    return ret.Fail(Config.Text(CText.noSelAccountText));
                }

                if (SmartCreateCommon.PreviewItemData.PlanData.Count == 0)
                {
                    return ret.Fail(Config.Text(CText.PlanHasNotNodataText));
                }

                if (SmartCreateCommon.PreviewItemData.TargetingData.Count == 0)
                {
                    return ret.Fail(Config.Text(CText.UnitHasNotNodataText));
                }


                if (SmartCreateCommon.PreviewItemData.IdeaData.Count == 0)
                {
                    return ret.Fail(Config.Text(CText.AdCreativeHasNotNodataText));
                }

                if (SmartCreateCommon.PreviewItemData.PubData.Count == 0)
                {
                    return ret.Fail(Config.Text(CText.SeNonDataText));
                }

                if (SmartCreateCommon.PreviewItemData.GroupStrategyData.Count == 0)
                {
                    return ret.Fail(Config.Text(CText.NodataText));
                }

                // Even when strategy data exists, at least one strategy item across all accounts
                // must be ticked.
                if (!SelIsGroupStrategyData())
                {
                    return ret.Fail(Config.Text(CText.NodataText));
                }

                // The dynamic section is queried only after all the shared-data checks pass.
                var GetDynamicResult = _SmartCreateDynamic.GetValue();

                // Whether the failure is a non-success state or a null Data, the message comes
                // from the first entry of Fails. An exception here falls to the catch below.
                if (GetDynamicResult.State != ResultState.Success || GetDynamicResult.Data == null)
                {
                    return ret.Fail(GetDynamicResult.Fails[0].Message);
                }

                // DicAcc shares the DicAccounts reference. The Order method maps to OrderMatch,
                // and every other method, including Cross, maps to CrossMatch.
                ret.Data = new SmartCreateRuleModel
                {
                    DynamicModel = GetDynamicResult.Data,
                    DicAcc = DicAccounts,
                    MatchType =
                        SmartCreateCommon.PreviewItemData.Method == DistributionMethod.Order
                            ? ESmartCreateMatch.OrderMatch
                            : ESmartCreateMatch.CrossMatch
                };


                ret.State = ResultState.Success;
                return ret;
            }
            catch (Exception e)
            {
                Logger.Log.Error(Config.Text(CText.SmartCreate_TextBlockNext), e);
            }


            // Reached only after an exception was logged; the failure carries no message.
            return new Result<SmartCreateRuleModel>().Fail();
        }

        /// <summary>
        /// Maps each account's strategy list to its IsAddTick flags and returns true at the first
        /// list that has a ticked item. For example, [false,false] and [false,true] give true on
        /// the second list, while no lists, or only empty lists, give false.
        /// </summary>
        public bool SelIsGroupStrategyData()
        {
            //得到策略数据集
            var GroupStrategyList = SmartCreateCommon.PreviewItemData.GroupStrategyData.Select(x => x.Value)
                .ToList()
                .Select(x => x.Select(y => y.IsAddTick).ToList()).ToList();
            foreach (var list in GroupStrategyList)
            {
                if (list.Where(x => x == true).ToList().Count > 0)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The popup framework's filter hook returns the typed rule result from GetValue.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// aData is cast with as on every access, so a value that is not a draft makes the first
        /// member access throw. The catch then logs it, leaving PreviewItemData as it was. Each
        /// data set is assigned and then announced in turn: plan, strategy, targeting, idea,
        /// public.
        /// </summary>
        public void SetValue(object aData)
        {
            try
            {
                DistributionMethodEvent?.Invoke((aData as MSmartCreateDraft).Method);
                
                SmartCreateCommon.PreviewItemData.PlanData = (aData as MSmartCreateDraft).Data.PlanData;
                SmartCreateCommon.PreviewItemData.PlanSubChanged(EDistributionLevel.Plan);

                // The strategy change is announced with a level that carries only
                // DistributionLevel; the other arguments are null.
                SmartCreateCommon.PreviewItemData.GroupStrategyData = (aData as MSmartCreateDraft).Data.GroupStrategyData;
                // 策略创建
                SmartCreateCommon.PreviewItemData.ItemChanged(null, EDistributionLevel.Strategy, null, null,
                    new ModelLevel
                    {
                        DistributionLevel = EDistributionLevel.Strategy
                    });

                SmartCreateCommon.PreviewItemData.TargetingData = (aData as MSmartCreateDraft).Data.TargetingData;
                // Draft targeting is converted to grid rows for TargetingChanged, one row per
                // audience, keyed by account. For example, account 1001 with two audiences gives
                // key 1001 with two rows whose AudienceID is the id as text.
                Dictionary<long, List<MDataGridItem>> sourceTargetingData = new Dictionary<long, List<MDataGridItem>>();
                foreach (var item in (aData as MSmartCreateDraft).Data.TargetingData)
                {
                    var items = new List<MDataGridItem>();
                    foreach (var model in item.Value)
                    {
                        items.Add(new MDataGridItem
                        {
                            AccountId = item.Key, AudienceID = model.AudienceId.ToString(),
                            AudienceName = model.AudienceName
                        });
                    }

                    sourceTargetingData.Add(item.Key, items);
                }

                SmartCreateCommon.PreviewItemData.TargetingChanged(sourceTargetingData, EDistributionLevel.Targeting);

                // Each current idea is deleted under the key "idea" plus its id before the
                // dictionary is replaced, so the deletions use the old keys.
                foreach (var item in SmartCreateCommon.PreviewItemData.IdeaData)
                {
                    SmartCreateCommon.PreviewItemData.IdeaDelete("idea" + item.Key);
                }

                SmartCreateCommon.PreviewItemData.IdeaData = (aData as MSmartCreateDraft).Data.IdeaData;

                // Each loaded idea is announced again with a new SmartCreateIdeaModel that copies
                // five fields from the draft entry.
                foreach (var item in SmartCreateCommon.PreviewItemData.IdeaData)
                {
                    SmartCreateCommon.PreviewItemData.ItemChanged(item.Key, EDistributionLevel.Idea, null, null,
                        new ModelLevel
                        {
                            IdeaModel = new SmartCreateCommon.SmartCreateIdeaModel
                            {
                                IdeaContents = item.Value.IdeaContents,
                                KeyIdeaValuePairs = item.Value.KeyIdeaValuePairs,
                                TemplateName = item.Value.TemplateName,
                                IdeaType = item.Value.IdeaType,
                                Edit = item.Value.Edit
                            }
                        });
                }

                SmartCreateCommon.PreviewItemData.PubData = (aData as MSmartCreateDraft).Data.PubData;

                SmartCreateCommon.PreviewItemData.PublicChanged(EDistributionLevel.Public);
            }
            catch (Exception e)
            {
                Logger.Log.Error(Config.Text(CText.PlanReelectionFailText), e);
            }
        }

        /// <summary>
        ///  设置已选账户
        /// </summary>
        public void SetSelectedValue()
        {
            try
            {
                _SmartCreateMaterialMatch.PlanList._ModelLevel = _ModelLevel;
                _SmartCreateMaterialMatch.TargetingList._ModelLevel = _ModelLevel;
                _SmartCreateMaterialMatch.ObjectiveList._ModelLevel = _ModelLevel;
                _SmartCreateMaterialMatch.IdeaList._ModelLevel = _ModelLevel;
                _SmartCreateMaterialMatch.PublicList._ModelLevel = _ModelLevel;

                var _Accids = new List<long>();
                if (DicAccounts != null)
                {
                    foreach (var account in DicAccounts)
                    {
                        _Accids.Add(account.Key);
                    }
                }

                _SmartCreateMaterialMatch.SetValueAccids(_Accids);
                _SmartCreateDynamic
                    .SetValueAccids(_Accids);
            }
            catch (Exception t)
            {
                Logger.Log.Error(Config.Text(CText.accountChooseFailText), t);
            }
        }


        /// <summary>
        /// 设置已选账户
        /// </summary>
        public void SetSelectedValue(MSmartCreateDraft data)
        {
            try
            {
                var dic = new Dictionary<long, string>();
                foreach (var Accids in data.Accids)
                {
                    dic.Add(Accids, "");
                }

                _smartCreateRule.SetAccounts(dic);
            }
            catch (Exception t)
            {
                Logger.Log.Error(Config.Text(CText.accountChooseFailText), t);
            }
        }



        /// <summary>
        ///     清空右侧预览项.清除本页面全部的数据
        /// </summary>
        public void Clear()
        {
            // Clearing is left entirely to subscribers of DataClerDeleteEvent; with none attached,
            // nothing happens.
            SmartCreateCommon.PreviewItemData.DataClerDeleteEvent?.Invoke();
        }

        /// <summary>
        ///     部分清空
        /// </summary>
        public void PartClear()
        {
        }

        /// <summary>
        ///     设置下一步预览数据
        /// </summary>
        public Dictionary<long, List<SmartCreatePreviewItemModel>> SetNextStep(MSmartCreateDraft data,
            ModelLevel modelLevel)
        {
            try
            {
                var _source = new Dictionary<long, List<SmartCreatePreviewItemModel>>();


                // Each account id is looked up here with the baiduFeed platform. If none matches,
                // Account is null and reading Aid throws, which ends in the null return.
                var accountlocal = AppConfig.AccountList;

                var subject = data.SubjectType;

                // Cross mode crosses every plan, idea and public entry with each account's
                // strategy items and audiences. For example, 2 plans, 2 strategy items, 3
                // audiences, 2 ideas and 1 public entry give 2×2×3×2×1 = 24 items for that
                // account.
                if (data.Method == DistributionMethod.Cross)
                {
                    foreach (var accid in data.Accids)
                    {
                        _source[accid] = new List<SmartCreatePreviewItemModel>();
                        foreach (var plantrmp in data.Data.PlanData)
                        foreach (var Strategtmp in data.Data.GroupStrategyData)
                        foreach (var Unittmp in data.Data.TargetingData)
                        foreach (var ideatmp in data.Data.IdeaData)
                        foreach (var pubtmp in data.Data.PubData)
                        {
                            // Skips strategy and targeting entries that belong to another account;
                            // plan, idea and public entries are not filtered by account.
                            if (Strategtmp.Key != accid || Unittmp.Key != accid)
                            {
                                continue;
                            }

                            foreach (var _Strattmp in Strategtmp.Value)
                            foreach (var _Unittmp in Unittmp.Value)
                            {
                                var smart = new SmartCreatePreviewItemModel();


                                var Account = accountlocal.Find(a => a.Aid == accid && a.Plat == EPlatform.baiduFeed);
                                smart.Accid = Account.Aid;
                                smart.AccName = Account.AName;
                                smart.PlanName = plantrmp.Value.TemplateName;

                                // The plan is created paused. A budget under 50 is sent as null,
                                // so 30 becomes null while 50 stays 50, and EshopType is "store"
                                // only for the Shop subject.
                                smart.Plan = new PlanEdit
                                {
                                    CampaignType = (int)data.CampaignType,
                                    PlanName = plantrmp.Value.TemplateName,
                                    Subject = (int)data.SubjectType,
                                    Budget = plantrmp.Value._planModel.Budget < 50
                                        ? null
                                        : plantrmp.Value._planModel.Budget,
                                    StartTime = plantrmp.Value._planModel.StartTime,
                                    EndTime = plantrmp.Value._planModel.EndTime,
                                    Schedule = plantrmp.Value._planModel.Schedule,
                                    Bgtctltype = plantrmp.Value._planModel.Bgtctltype,
                                    Pause = true,

                                    EshopType = data.SubjectType == EType.ESubjectType.Shop
                                        ? EshopTypeEenmu.store.ToString()
                                        : null
                                };


                                //为空会报错
                                if (data.SubjectType == EType.ESubjectType.IOS)
                                {
                                    smart.Plan.Appinfo = new AppinfoType();
                                }

                                smart.GroupName = _Strattmp.StrategyName;
                                // Max gives maximize, Min gives minimize, and any other
                                // optimisation target gives Fixed.
                                smart.Bidtype = data.OptType == EOptTarget.Max
                                    ? EbidtypeEenmu.maximize.ToString()
                                    : data.OptType == EOptTarget.Min
                                        ? EbidtypeEenmu.minimize.ToString()
                                        : EbidtypeEenmu.Fixed.ToString();

                                smart.AtpFeedName = _Unittmp.AudienceName;
                                smart.AtpFeedId = _Unittmp.AudienceId;
                                smart.TargetingTemplate = _Unittmp;

                                smart.IdeaType = ideatmp.Value.IdeaType;

                                // Idea contents that are not dependent take the brand, user
                                // portrait and click-monitor URL of the current public entry.
                                // These are the draft's own content objects, changed in place.
                                foreach (var info in ideatmp.Value.IdeaContents)
                                {
                                    if (info.IsDepend == false)
                                    {
                                        info.Brand = pubtmp.Value.Model.Brand;
                                        info.UserPortrait = pubtmp.Value.Model.UserPortrait;
                                        info.Url = pubtmp.Value.Model.ClickMonitorUrl;
                                    }
                                }

                                smart.Idea.AddRange(ideatmp.Value.IdeaContents);


                                _source[accid].Add(smart);
                            }
                        }
                    }
                }
                else
                {
                    //序列模式不一样
                    var i = 0;

                    foreach (var accid in data.Accids)
                    {
                        _source[accid] = new List<SmartCreatePreviewItemModel>();
                        foreach (var plantrmp in data.Data.PlanData)
                        foreach (var Strategtmp in data.Data.GroupStrategyData)
                        foreach (var Unittmp in data.Data.TargetingData)
                        {
                            if (!(Strategtmp.Key == accid) || !(Unittmp.Key == accid))
                            {
                                continue;
                            }

                            foreach (var _Strattmp in Strategtmp.Value)
                            foreach (var _Unittmp in Unittmp.Value)
                            {
                                //队列不满足条件
                                if (data.Data.IdeaData.Count <= i || data.Data.PubData.Count <= i)
                                {
                                    continue;
                                }

                                var smart = new SmartCreatePreviewItemModel();


                                var Account = accountlocal.Find(a => a.Aid == accid && a.Plat == EPlatform.baiduFeed);

                                smart.Accid = Account.Aid;
                                smart.AccName = Account.AName;
                                smart.PlanName = plantrmp.Value.TemplateName;

                                smart.Plan = new PlanEdit
                                {
                                    CampaignType = (int)data.CampaignType,
                                    PlanName = plantrmp.Value.TemplateName,
                                    Subject = (int)data.SubjectType,
                                    Budget = plantrmp.Value._planModel.Budget < 50
                                        ? null
                                        : plantrmp.Value._planModel.Budget,
                                    StartTime = plantrmp.Value._planModel.StartTime,
                                    EndTime = plantrmp.Value._planModel.EndTime,
                                    Schedule = plantrmp.Value._planModel.Schedule,
                                    Bgtctltype = plantrmp.Value._planModel.Bgtctltype,
                                    Pause = true,

                                    EshopType = data.SubjectType == EType.ESubjectType.Shop
                                        ? EshopTypeEenmu.store.ToString()
                                        : null
                                };


                                //为空会报错
                                if (data.SubjectType == EType.ESubjectType.IOS)
                                {
                                    smart.Plan.Appinfo = new AppinfoType();
                                }


                                smart.GroupName = _Strattmp.StrategyName;
                                smart.Bidtype = data.OptType == EOptTarget.Max
                                    ? EbidtypeEenmu.maximize.ToString()
                                    : data.OptType == EOptTarget.Min
                                        ? EbidtypeEenmu.minimize.ToString()
                                        : EbidtypeEenmu.Fixed.ToString();
                                // Only order mode fills OcpcBid and StrategyDistriTemplate; cross
                                // mode leaves them unset.
                                smart.OcpcBid = _Strattmp.OcpcType.OcpcBid.ToString();
                                smart.StrategyDistriTemplate = _Strattmp;
                                smart.AtpFeedName = _Unittmp.AudienceName;
                                smart.AtpFeedId = _Unittmp.AudienceId;
                                smart.TargetingTemplate = _Unittmp;

                                // The keys are copied out so the i-th idea can be picked by
                                // position, following the dictionary's enumeration order; the same
                                // is done for public entries below.
                                string[] acc = new string[data.Data.IdeaData.Count];
                                data.Data.IdeaData.Keys.CopyTo(acc, 0);
                                var Ideakeys = acc[i];
                                var ideadata = data.Data.IdeaData[Ideakeys];

                                string[] acc1 = new string[data.Data.PubData.Count];
                                data.Data.PubData.Keys.CopyTo(acc1, 0);
                                var Publickeys = acc1[i];
                                var publicdata = data.Data.PubData[Publickeys];

                                smart.IdeaType = ideadata.IdeaType;

                                foreach (var info in ideadata.IdeaContents)
                                {
                                    if (info.IsDepend == false)
                                    {
                                        info.Brand = publicdata.Model.Brand;
                                        info.UserPortrait = publicdata.Model.UserPortrait;
                                        info.Url = publicdata.Model.ClickMonitorUrl;
                                    }
                                }


                                smart.Idea.AddRange(ideadata.IdeaContents);

                                _source[accid].Add(smart);

                                // Moves the pairing to the next idea and public entry, and only
                                // after an item has been added.
                                i++;
                            }
                        }
                    }
                }

                return _source;
            }
            catch (Exception a)
            {
                Logger.Log.Error(Config.Text(CText.SmartCreate_ChoosePublishFailText), a);
            }

            return null;
        }


        /// <summary>
        /// Hides the three editing sections and hands the preview items and the level to the
        /// publish step.
        /// </summary>
        public void SetNewStep(Dictionary<long, List<SmartCreatePreviewItemModel>> _source)
        {
            ContentControl_Rule.Visibility = Visibility.Collapsed;
            ContentControl_MaterialMatch.Visibility = Visibility.Collapsed;
            ContentControl_Dynamic.Visibility = Visibility.Collapsed;
            BatchAdd_StepPublish.Visibility = Visibility.Visible;
            BatchAdd_StepPublish.SetData(_source, _ModelLevel);
        }

        /// <summary>
        /// If the publish step's parameter check fails, the view stays on the publish step and
        /// false is returned.
        /// </summary>
        public bool SetPreStep()
        {
            if (!BatchAdd_StepPublish.ParameterCheck())
            {
                return false;
            }

            ContentControl_Rule.Visibility = Visibility.Visible;
            ContentControl_MaterialMatch.Visibility = Visibility.Visible;
            ContentControl_Dynamic.Visibility = Visibility.Visible;
            BatchAdd_StepPublish.Visibility = Visibility.Collapsed;
            return true;
        }

        /// <summary>
        /// The publish step's GetValue runs first. The refresh event is then raised with 9 for each
        /// account in AccList whatever the result, and the return value reports the result's
        /// success state.
        /// </summary>
        public bool Publish()
        {
            try
            {
                IsPublish = true;
                var projects = BatchAdd_StepPublish.GetValue();
                //执行项目刷新
                foreach (var accid in BatchAdd_StepPublish.AccList)
                {
                    RefreshLeftTreeEvent?.Invoke(9, accid);
                }

                return projects.State == ResultState.Success;
            }
            catch (Exception e)
            {
                Logger.Log.Error(e);
                return false;
            }
        }


        /// <summary>
        /// A public delegate field rather than an event, so outside code can replace or invoke it
        /// directly.
        /// </summary>
        public Action<int, long> RefreshLeftTreeEvent;

        /// <summary>
        /// Forwards both arguments unchanged to RefreshLeftTreeEvent when it is set.
        /// </summary>
        private void RefreshLeftTree(int c, long a)
        {
            RefreshLeftTreeEvent?.Invoke(c, a);
        }


        /// <summary>
        /// The untyped interface GetValue throws NotSupportedException; typed results come from the
        /// public GetValue and from ResultFilter.
        /// </summary>
        Result<object> IResultFilter<object>.GetValue()
        {
            throw new NotSupportedException();
        }
    }
}
