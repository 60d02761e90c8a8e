/*
 * Edits one existing ad plan inside a popup. SetValue takes the first plan it is given and looks
 * up that plan's group in the database: landing type, marketing purpose and campaign type. It then
 * fills the form and the shared targeting, delivery-mode, budget, date, schedule and deep-bid
 * modules. Campaign type 0 stores key 0 in the group-type selector, and any other campaign type
 * stores key 1; GetValue reads that key to choose the matching read-back branch. GetValue writes
 * the form back onto the same PlanEdit object SetValue loaded, checks bids against the pay type
 * SetValue recorded, and returns the plan as a one-item list. So SetValue has to run before
 * GetValue, or the result is built on an empty plan.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.TouTiao;
using QuaveNor;
using QuaveNor.Toutiao;
using QuaveNor.Ellanix.V4;
using static QuaveNor.Ellanix.V4.Account;
using Prilarix.TouTiao.Bll;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Modules;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.TouTiao.Client.Controls.Target;
using Prilarix.TouTiao.Helper;
using AudienceItem = global::QuaveNor.Model.AudienceItem;
using PlanEdit = global::QuaveNor.Model.PlanTtEdit;
using Group = QuaveNor.Toutiao.Group;
using EGroupAppDownloadType = QuaveNor.Toutiao.EGroupAppDownloadType;
using ELaunchRange = QuaveNor.Toutiao.ELaunchRange;
using EMediaAudience = QuaveNor.EMediaAudience;
using EInventoryType = QuaveNor.EInventoryType;
using EPlatformType = QuaveNor.EPlatformType;
using EGender = QuaveNor.EGender;
using ELocationType = QuaveNor.ELocationType;
using KeywordInfo = QuaveNor.Toutiao.Model.KeywordInfo;
using ActionItem = QuaveNor.Model.ActionItem;

namespace Prilarix.TouTiao.Client.Controls.Plan
{
    /// <summary>
    /// 广告组编辑控件
    /// </summary>
    public partial class PlanEditControl : UserControlPopup, IResultFilter<List<SelectedIndex<PlanEdit>>>
    {
        /// <summary>
        /// Account id behind _AccId. SetAccountItems sets it from the first account item, and
        /// SetValue overwrites it with the plan's account id. The keyword dialog, the plan query in
        /// SetValue, the keyword lookup and the wrapped result in GetValue all use it.
        /// </summary>
        long _Aid = 0;
        /// <summary>
        /// Filled by SetValue. _GroupType is the plan's delivery range cast to int and is passed to
        /// the targeting control. _LandingType, _MarketingPurpose and _CampaignType come from the
        /// group query, and _CampaignType picks which of SetValue's two branches runs.
        /// </summary>
        int _GroupType, _LandingType, _MarketingPurpose, _CampaignType;
        long _GroupId;
        string _GroupName = string.Empty;
        /// <summary>
        /// The plan's pricing cast to int. In SetValue it chooses the bid labels and which bid
        /// field is shown. In GetValue it chooses the range check and whether the single bid box
        /// goes into Bid or CpaBid.
        /// </summary>
        int _PayType;
        /// <summary>
        /// The plan loaded by SetValue. GetValue changes this same object rather than building a
        /// new one, so any field the form does not read back keeps its loaded value in the returned
        /// plan.
        /// </summary>
        PlanEdit _Info = new PlanEdit();
        /// <summary>
        /// Plan id from the loaded plan. The group query in SetValue uses it.
        /// </summary>
        long _PlanId;
        /// <summary>
        /// Keywords and match type for the search-after-view option. SetValue fills it from the
        /// plan's keyword list, the editor dialog replaces it, and GetValue attaches it to the plan
        /// only when feed search is open.
        /// </summary>
        SearchWordItem _SearchWord = new SearchWordItem();

        /// <summary>
        /// 构造函数
        /// </summary>
        public PlanEditControl()
        {
            // Handlers are attached after InitializeComponent because the named XAML elements they
            // use are only created there.
            InitializeComponent();
            InitEvent();
        }

        /// <summary>
        /// 初始化事件
        /// </summary>
        void InitEvent()
        {
            // Opens the keyword editor. The handler on the next statement keeps the keyword panel
            // in step with the feed-search choice.
            JwButton_SearchWordEdit.Click += JwButton_SearchWordEdit_Click;
            // Key 0 of the feed-search selector hides the keyword panel and any other key shows
            // it. This runs on every change the user makes, after SetValue has set the starting
            // state.
            JwGroupBox_FeedDeliverySearch.SelectionChanged += (a, b) =>
            {
                if (this.JwGroupBox_FeedDeliverySearch.GetSelectedKey<int>() == 0)
                {
                    this.StackPanel_SearchWord.Visibility = Visibility.Collapsed;
                }
                else
                {
                    this.StackPanel_SearchWord.Visibility = Visibility.Visible;
                }
            };
        }

        /// <summary>
        /// Prefills the keyword editor with the current words, one per line, plus the current match
        /// type. If the dialog is confirmed with data, both are replaced. The count label is
        /// rebuilt afterwards whether the dialog was confirmed or cancelled.
        /// </summary>
        void JwButton_SearchWordEdit_Click(object sender, RoutedEventArgs e)
        {
            var t = new ModulbrilaViaWord();
            t.SetAccount(this._AccId);
            // With no keywords the match-type selector keeps the editor's own default instead of
            // the stored match type.
            if (_SearchWord.KeyWords.Count > 0)
            {
                foreach (string s in _SearchWord.KeyWords)
                {
                    t.JwTextBoxRich_Text.AppendText(s + "\r\n");
                }
                t.JwGroupBox_MatchType.SetSelectedByKey<int>(new int[] { (int)_SearchWord.MatchType });
            }

            // Only a true result from the dialog copies values back; a cancelled dialog leaves
            // _SearchWord as it was.
            if (ShellWindow.PopupShowDialog("搜索后出现设置", t, Window.GetWindow(this)))
            {
                // A confirmed dialog whose Data is null also leaves the keywords and match type
                // unchanged.
                if (t.Result.Data != null)
                {
                    this._SearchWord.KeyWords = t.Result.Data.KeyWords;
                    _SearchWord.MatchType = t.Result.Data.MatchType;
                }
            }

            // The count is spliced into the label text. For example, three stored keywords give a
            // label ending in 3 followed by the unit character.
            JwGroupBox_SearchWord.Text = "本建议“搜索后出现”设置相同关键词" + _SearchWord.KeyWords.Count.ToString() + "个";
        }
        /// <summary>
        /// Plain alias for _Aid with no checks. Writing it changes the account id that SetValue and
        /// GetValue also use.
        /// </summary>
        long _AccId
        {
            get
            {
                return _Aid;
            }

            set
            {
                _Aid = value;
            }
        }


        /// <summary>
        ///  账户列表
        /// </summary>
        public void SetAccountItems(List<AccItem> items)
        {
            // A null or empty list leaves the current account id unchanged.
            if (items == null || items.Count <= 0)
            {
                return;
            }

            // Only the first item is used. Its Aid is converted with 0 as the fallback value.
            this._AccId = MyConvert.ToLong(items[0].Aid, 0);
        }
        /// <summary>
        /// Starts as an empty result instead of null.
        /// </summary>
        public Models.Result<List<SelectedIndex<PlanEdit>>> Result { get; private set; } = new Models.Result<List<SelectedIndex<PlanEdit>>>();
        /// <summary>
        /// Builds the edited plan from the form. Group-type key 0, which SetValue sets for campaign
        /// type 0, takes the first branch; any other key takes the second. Each branch copies
        /// targeting from TargetControl, then reads delivery mode, budget, dates, schedule, bid and
        /// deep bid. It stops at the first step that fails and returns only that step's first
        /// failure message, so later steps are not checked. On success it returns one SelectedIndex
        /// holding the plan.
        /// </summary>
        public Models.Result<List<SelectedIndex<PlanEdit>>> GetValue()
        {
            try
            {
                // info is _Info itself. If validation fails partway, fields copied before the
                // failing step are already overwritten on the loaded plan.
                PlanEdit info = this._Info;
                info.PlanName = JwTextBox_PlanName.Text.Trim();
                //判断是否是编辑页
                if (this.JwGroupBox_GroupType.GetSelectedKey<int>() == 0)
                {
                    #region 编辑页
                    // The feed-search choice is read only while its selector is visible. SetValue
                    // hides it for single-video native inventory, and in that case the loaded
                    // FeedDeliverySearch value stays. Key 0 means DISABLE and any other key
                    // HAS_OPEN.
                    if (Visibility.Visible == this.JwGroupBox_FeedDeliverySearch.Visibility)
                    {
                        bool b = this.JwGroupBox_FeedDeliverySearch.GetSelectedKey<int>() == 0;
                        info.FeedDeliverySearch = b ? EFeedDeliverySearch.DISABLE : EFeedDeliverySearch.HAS_OPEN;
                    }
                    // Keywords are attached only when search is open; otherwise info.SearchWord
                    // keeps whatever the plan had.
                    if (info.FeedDeliverySearch == EFeedDeliverySearch.HAS_OPEN)
                    {
                        info.SearchWord = this._SearchWord;
                    }

                    // An empty open-url box clears the link to null, not to an empty string.
                    info.OpenUrl = string.IsNullOrEmpty(this.JwTextBox_OpenUrlText.Text) ? null : this.JwTextBox_OpenUrlText.Text;
                    // Only a checked box gives System. Unchecked and indeterminate both give
                    // OnlyQuick.
                    bool b2 = this.JwCheckBox_FirstOnSystemShop.IsChecked == true;
                    info.DownloadMode = b2 ? EDownloadMode.System : EDownloadMode.OnlyQuick;
                    {
                        // All targeting comes from one AudienceItem returned by TargetControl. If
                        // that fails, only its first message is passed on and nothing else is
                        // read.
                        Models.Result<AudienceItem> region = this.TargetControl.GetValue();
                        if (region.State != Models.ResultState.Success)
                        {
                            return Models.Result.Fail(region.Fails[0]);
                        }
                        info.AudiencePackageId = region.Data.AudiencePackageId;
                        info.District = region.Data.District;
                        info.City = region.Data.City;
                        info.RegionVersion = region.Data.RegionVersion;
                        info.LocationType = region.Data.LocationType;
                        info.Gender = region.Data.Gender;
                        info.Age = region.Data.Age;
                        info.RetargetingTagsInclude = region.Data.RetargetingTagsInclude;
                        info.RetargetingTagsExclude = region.Data.RetargetingTagsExclude;
                        info.InterestActionMode = region.Data.InterestActionMode;
                        // If Actions is null, all four action fields are set to null, not left as
                        // loaded.
                        info.ActionScene = region.Data.Actions?.ActionScene;
                        info.ActionDays = region.Data.Actions?.ActionDays;
                        info.ActionCategories = region.Data.Actions?.ActionCategories;
                        info.ActionWords = region.Data.Actions?.ActionWords;
                        info.InterestCategories = region.Data.InterestCategories;
                        info.InterestWords = region.Data.InterestWords;
                        info.AwemeFanBehaviors = region.Data.AwemeFanBehaviors;
                        info.AwemeFanCategories = region.Data.AwemeFanCategories;
                        info.AwemeFanAccounts = region.Data.AwemeFanAccounts;
                        info.FilterAwemeAbnormalActive = region.Data.FilterAwemeAbnormalActive;
                        info.FilterAwemeFansCount = region.Data.FilterAwemeFansCount;
                        info.FilterOwnAwemeFans = region.Data.FilterOwnAwemeFans;
                        info.SuperiorPopularityType = region.Data.SuperiorPopularityType;
                        info.FlowPackage = region.Data.FlowPackage;
                        info.ExcludeFlowPackage = region.Data.ExcludeFlowPackage;

                        // If both the flow package list and the excluded flow package list are
                        // null or empty, the popularity type is forced to Basic. For example, a
                        // non-Basic type chosen in the targeting control with both lists empty is
                        // saved as Basic.
                        if (info.FlowPackage == null || info.FlowPackage.Count == 0)
                        {
                            if (info.ExcludeFlowPackage == null || info.ExcludeFlowPackage.Count == 0)
                            {
                                info.SuperiorPopularityType = EMediaAudience.Basic;
                            }
                        }

                        // Platform, OS versions, device type, connection, carrier and career
                        // follow. This branch also copies hide flags, activate type, article
                        // category, device brand and launch price.
                        info.Platform = region.Data.Platform;
                        info.AndroidOsv = region.Data.AndroidOsv;
                        info.IosOsv = region.Data.IosOsv;
                        info.DeviceType = region.Data.DeviceType;
                        info.Ac = region.Data.Ac;
                        info.Carrier = region.Data.Carrier;
                        info.Career = region.Data.Career;

                        info.HideIfExists = region.Data.HideIfExists;
                        info.HideIfConverted = region.Data.HideIfConverted;
                        info.ActivateType = region.Data.ActivateType;
                        info.ArticleCategory = region.Data.ArticleCategory;
                        info.DeviceBrand = region.Data.DeviceBrand;

                        info.LaunchPrice = region.Data.LaunchPrice;
                        info.AutoExtendEnabled = region.Data.AutoExtendEnabled;
                        info.AutoExtendTargets = region.Data.AutoExtendTargets;
                    }
                    // The module value is turned into the plan's speed enum by a direct enum cast,
                    // which keeps the numeric value.
                    var flowControlMode = this.ModuleDeliveryMode.GetValue();
                    if (flowControlMode.State != ResultState.Success)
                    {
                        return Models.Result.Fail(this.ModuleDeliveryMode.GetValue().Fails[0]);
                    }
                    info.FlowControlMode = (QuaveNor.EGroupPutInSpeedType)flowControlMode.Data;

                    var budget = this.ModuleBudget.GetValue();
                    if (budget.State != ResultState.Success)
                    {
                        return Models.Result.Fail(this.ModuleBudget.GetValue().Fails[0]);
                    }
                    // Only the budget amount is taken from the module's data here.
                    info.Budget = budget.Data.Budget;

                    var date = this.ModuleDeliveryDate.GetValue();
                    if (date.State != ResultState.Success)
                    {
                        return Models.Result.Fail(this.ModuleDeliveryDate.GetValue().Fails[0]);
                    }
                    // The schedule type is converted by enum cast. The start and end dates are
                    // copied as the date module returns them.
                    info.ScheduleType = (QuaveNor.EGroupPutInTimeType)date.Data.scheduletype;
                    info.StartTime = date.Data.StartDate;
                    info.EndTime = date.Data.EndDate;

                    var sd = this.ModuleScheduleSelect.GetValue();
                    if (sd.State != ResultState.Success)
                    {
                        return Models.Result.Fail(this.ModuleScheduleSelect.GetValue().Fails[0]);
                    }
                    // A null schedule list gives a null ScheduleTime rather than an empty array.
                    info.ScheduleTime = sd.Data.Schedule?.ToArray();
                    // The single bid box is converted with 0 as the fallback. For pay types 0 and
                    // 1 the value moves into Bid and CpaBid becomes 0. For type 3 it stays in
                    // CpaBid and Bid is 0. Example: type 1 with 12.5 gives Bid 12.5 and CpaBid 0,
                    // while type 3 with 12.5 gives Bid 0 and CpaBid 12.5.
                    double cpaBid = MyConvert.ToDouble(this.JwTextBox_CpaBid.Text.Trim(), 0);
                    double bid = 0;
                    // This branch checks only pay types 3, 0 and 1. Any other type stores the
                    // converted value as CpaBid with Bid 0 and no range check.
                    switch (this._PayType)
                    {
                        //预算有消耗有转化目标出价
                        case 3:
                            {
                                // Both ends are inclusive: 0.1 and 10000 pass, 0.09 and 10000.5
                                // fail. A box that converts to 0 also fails.
                                if (cpaBid < 0.1 || cpaBid > 10000)
                                {
                                    return Models.Result.Fail("转化目标出价范围在0.1~10000");
                                }
                                break;
                            }
                        //视频成功播放付费
                        case 0:
                            {
                                // Inclusive range of 0.2 to 100. For example, 0.15 is rejected and
                                // 0.2 becomes the Bid.
                                if (cpaBid < 0.2 || cpaBid > 100)
                                {
                                    return Models.Result.Fail("视频成功播放付费目标出价范围在0.2~100之间");
                                }
                                bid = cpaBid;
                                cpaBid = 0;
                                break;
                            }
                        //激活付费
                        case 1:
                            {
                                // Inclusive range of 4 to 100. For example, 3.9 is rejected and 4
                                // becomes the Bid.
                                if (cpaBid < 4 || cpaBid > 100)
                                {
                                    return Models.Result.Fail("激活付费目标出价范围在4~100之间");
                                }
                                bid = cpaBid;
                                cpaBid = 0;
                                break;
                            }
                    }

                    info.Bid = bid;
                    info.CpaBid = cpaBid;

                    // Deep bid is read last, so it is checked only when every earlier step passed.
                    // Only its DeepCpaBid is copied.
                    var depth = this.ModuleDeepBidType.GetValue();
                    if (depth.State != ResultState.Success)
                    {
                        return Models.Result.Fail(this.ModuleDeepBidType.GetValue().Fails[0]);
                    }
                    info.DeepCpabid = depth.Data.DeepCpaBid;
                    #endregion
                }
                else
                {
                    #region 创建页面
                    // Second branch, chosen by any group-type key other than 0. Open url and
                    // download mode follow the same rules as in the first branch.
                    info.OpenUrl = string.IsNullOrEmpty(this.JwTextBox_OpenUrlText.Text) ? null : this.JwTextBox_OpenUrlText.Text;
                    bool b2 = this.JwCheckBox_FirstOnSystemShop.IsChecked == true;
                    info.DownloadMode = b2 ? EDownloadMode.System : EDownloadMode.OnlyQuick;

                    // The switch is read only while its panel is visible; SetValue hides the panel
                    // for marketing purpose 2. Key 0 means OFF and any other key ON.
                    if (Visibility.Visible == this.StackPanel_IntelligentFlowSwitch.Visibility)
                    {
                        info.IntelligentFlowSwitch = this.JwGroupBox_IntelligentFlowSwitch.GetSelectedKey<int>() == 0 ? EIntelligentFlowSwitch.OFF : EIntelligentFlowSwitch.ON;
                    }

                    // Unlike the first branch, this one does not copy flow packages, popularity
                    // type, career, hide flags, activate type, article category, device brand or
                    // launch price. Those keep the values SetValue loaded onto _Info.
                    Models.Result<AudienceItem> region = this.TargetControl.GetValue();
                    if (region.State != Models.ResultState.Success)
                    {
                        return Models.Result.Fail(region.Fails[0]);
                    }
                    info.AudiencePackageId = region.Data.AudiencePackageId;
                    info.District = region.Data.District;
                    info.City = region.Data.City;
                    info.RegionVersion = region.Data.RegionVersion;
                    info.LocationType = region.Data.LocationType;
                    info.Gender = region.Data.Gender;
                    info.Age = region.Data.Age;
                    info.RetargetingTagsInclude = region.Data.RetargetingTagsInclude;
                    info.RetargetingTagsExclude = region.Data.RetargetingTagsExclude;
                    info.InterestActionMode = region.Data.InterestActionMode;
                    info.ActionScene = region.Data.Actions?.ActionScene;
                    info.ActionDays = region.Data.Actions?.ActionDays;
                    info.ActionCategories = region.Data.Actions?.ActionCategories;
                    info.ActionWords = region.Data.Actions?.ActionWords;
                    info.InterestCategories = region.Data.InterestCategories;
                    info.InterestWords = region.Data.InterestWords;
                    info.AwemeFanBehaviors = region.Data.AwemeFanBehaviors;
                    info.AwemeFanCategories = region.Data.AwemeFanCategories;
                    info.AwemeFanAccounts = region.Data.AwemeFanAccounts;
                    info.FilterAwemeAbnormalActive = region.Data.FilterAwemeAbnormalActive;
                    info.FilterAwemeFansCount = region.Data.FilterAwemeFansCount;
                    info.FilterOwnAwemeFans = region.Data.FilterOwnAwemeFans;
                    info.Platform = region.Data.Platform;
                    info.AndroidOsv = region.Data.AndroidOsv;
                    info.IosOsv = region.Data.IosOsv;
                    info.DeviceType = region.Data.DeviceType;
                    info.Ac = region.Data.Ac;
                    info.Carrier = region.Data.Carrier;
                    info.AutoExtendEnabled = region.Data.AutoExtendEnabled;
                    info.AutoExtendTargets = region.Data.AutoExtendTargets;

                    var flowControlMode = this.ModuleDeliveryMode.GetValue();
                    if (flowControlMode.State != ResultState.Success)
                    {
                        return Models.Result.Fail(this.ModuleDeliveryMode.GetValue().Fails[0]);
                    }
                    info.FlowControlMode = (QuaveNor.EGroupPutInSpeedType)flowControlMode.Data;

                    var budget = this.ModuleBudget.GetValue();
                    if (budget.State != ResultState.Success)
                    {
                        return Models.Result.Fail(this.ModuleBudget.GetValue().Fails[0]);
                    }
                    info.Budget = budget.Data.Budget;

                    var date = this.ModuleDeliveryDate.GetValue();
                    if (date.State != ResultState.Success)
                    {
                        return Models.Result.Fail(this.ModuleDeliveryDate.GetValue().Fails[0]);
                    }
                    info.ScheduleType = (QuaveNor.EGroupPutInTimeType)date.Data.scheduletype;
                    info.StartTime = date.Data.StartDate;
                    info.EndTime = date.Data.EndDate;

                    var sd = this.ModuleScheduleSelect.GetValue();
                    if (sd.State != ResultState.Success)
                    {
                        return Models.Result.Fail(this.ModuleScheduleSelect.GetValue().Fails[0]);
                    }
                    info.ScheduleTime = sd.Data.Schedule?.ToArray();

                    // PayMode key 4 means staged bidding with two boxes. Both are parsed with
                    // double.TryParse, so a blank or non-numeric entry is rejected with that box's
                    // title. The single box, by contrast, uses a fallback value.
                    if (this.JwGroupBox_PayMode.GetSelectedKey<int>() == 4)
                    {
                        double firstCpa;
                        if (!double.TryParse(this.JwTextBox_FirstBid.Text, out firstCpa))
                        {
                            return Models.Result.Fail(this.JwGroupBox_FirstBid.TitleText + "请输入数字类型！");
                        }
                        double secondCpa;
                        if (!double.TryParse(this.JwTextBox_SecondBid.Text, out secondCpa))
                        {
                            return Models.Result.Fail(this.JwGroupBox_SecondBid.TitleText + "请输入数字类型！");
                        }

                        // The first stage allows 0.1 to 999 and the second 0.1 to 10000, both
                        // inclusive. For example, 50 and 200 pass and give Bid 50 and CpaBid 200.
                        if (firstCpa < 0.1 || firstCpa > 999)
                        {
                            return Models.Result.Fail("成交价的取值范围建议在0.1到999之间");
                        }
                        if (secondCpa < 0.1 || secondCpa > 10000)
                        {
                            return Models.Result.Fail("尾款价的取值范围建议在0.1到10000之间");
                        }

                        info.Bid = firstCpa;
                        info.CpaBid = secondCpa;
                        // Pricing is set to StageOffer by casting the EPlanBidType value to
                        // EGroupBidType, which keeps its numeric value.
                        info.Pricing = (QuaveNor.EGroupBidType)EPlanBidType.StageOffer;
                    }
                    else
                    {
                        // The PayMode selector decides whether staged bidding applies, but the
                        // range checks below use the _PayType stored by SetValue.
                        double cpaBid = MyConvert.ToDouble(this.JwTextBox_CpaBid.Text.Trim(), 0);
                        double bid = 0;
                        switch (this._PayType)
                        {
                            //预算有消耗有转化目标出价
                            case 3:
                                {
                                    if (cpaBid < 0.1 || cpaBid > 10000)
                                    {
                                        return Models.Result.Fail("转化目标出价范围在0.1~10000");
                                    }
                                    break;
                                }
                            //视频成功播放付费
                            case 0:
                                {
                                    if (cpaBid < 0.2 || cpaBid > 100)
                                    {
                                        return Models.Result.Fail("视频成功播放付费目标出价范围在0.2~100之间");
                                    }
                                    bid = cpaBid;
                                    cpaBid = 0;
                                    break;
                                }
                            //激活付费
                            case 1:
                                {
                                    if (cpaBid < 4 || cpaBid > 100)
                                    {
                                        return Models.Result.Fail("激活付费目标出价范围在4~100之间");
                                    }
                                    bid = cpaBid;
                                    cpaBid = 0;
                                    break;
                                }
                            //成交量
                            case 2:
                                {
                                    // Pay type 2 is checked only in this branch. The value stays
                                    // in CpaBid and Bid is 0, as for type 3.
                                    if (cpaBid < 0.1 || cpaBid > 10000)
                                    {
                                        return Models.Result.Fail("成交出价范围在0.1~10000");
                                    }
                                    break;
                                }


                            // Any other pay type skips checking: the converted value goes to
                            // CpaBid and Bid stays 0.
                            default:
                                break;
                        }

                        info.Bid = bid;
                        info.CpaBid = cpaBid;
                    }

                    var depth = this.ModuleDeepBidType.GetValue();
                    if (depth.State != ResultState.Success)
                    {
                        return Models.Result.Fail(this.ModuleDeepBidType.GetValue().Fails[0]);
                    }
                    info.DeepCpabid = depth.Data.DeepCpaBid;
                    #endregion
                }

                // The plan is wrapped with _Aid into the single SelectedIndex returned to the
                // caller.
                SelectedIndex<PlanEdit> sinfo = new SelectedIndex<PlanEdit>(6, this._Aid, new List<PlanEdit>() { info }, 0);
                return Models.Result.Success(new List<SelectedIndex<PlanEdit>>() { sinfo });
            }
            catch (Exception ex)
            {
                // Any exception, for example from a module result with null Data, is logged under
                // GetValue and reported as one fixed failure message.
                MyLog.Log.Error("GetValue", ex);
                return Models.Result.Fail("Result 转换错误");
            }
        }

        /// <summary>
        /// Runs GetValue, so each call re-validates the form and writes the values onto _Info
        /// again.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }



        /// <summary>
        /// Loads the first plan of the first entry into the form; null or empty input does nothing.
        /// It stores the plan in _Info and queries its group, then runs one of two long branches on
        /// campaign type, then fills the tracking links. An exception stops filling partway and is
        /// only logged, so the form may show a mix of loaded and default values.
        /// </summary>
        public void SetValue(List<SelectedIndex<PlanEdit>> data)
        {
            try
            {

                if (data == null || data.Count <= 0)
                {
                    return;
                }
                SelectedIndex<PlanEdit> sinfo = data[0];
                // Only keys[0] of data[0] is used, and it becomes _Info. An empty keys collection
                // throws and is caught below.
                PlanEdit info = _Info = sinfo.keys[0];
                this.JwTextBox_Account.Text = info.AccountId.ToString();
                this.JwTextBox_PlanName.Text = info.PlanName;
                this._PlanId = (long)info.PlanId;
                this._Aid = (long)info.AccountId;
                JwTextBox_PlanName.Text = info.PlanName;
                // One query for this account and plan returns group id, group name, landing type,
                // marketing purpose and campaign type. With no row the method returns after
                // showing only the account and plan name.
                DataReader dr = BPlan.Select(this._Aid, this._PlanId, Prilarix.Data.V3.TouTiao.Group.GroupId, GroupList.GroupName, Prilarix.Data.V3.TouTiao.Group.LandingType, Prilarix.Data.V3.TouTiao.Group.MarketingPurpose, Prilarix.Data.V3.TouTiao.Group.CampaignType);
                if (dr == null || dr.Read().Count() == 0)
                {
                    return;
                }
                // Each value is taken from the first returned row, cast to string and converted
                // with 0 as the fallback.
                DataReaderItem it = dr.Read().First();
                _GroupId = MyConvert.ToLong((string)it[Prilarix.Data.V3.TouTiao.Group.GroupId], 0);

                it = dr.Read().First();
                DataReaderValue drValue = it[GroupList.GroupName];
                _GroupName = drValue.ToString();

                it = dr.Read().First();
                _LandingType = MyConvert.ToInt((string)it[Prilarix.Data.V3.TouTiao.Group.LandingType], 0);

                it = dr.Read().First();
                _MarketingPurpose = MyConvert.ToInt((string)it[Prilarix.Data.V3.TouTiao.Group.MarketingPurpose], 0);

                it = dr.Read().First();
                _CampaignType = MyConvert.ToInt((string)it[Prilarix.Data.V3.TouTiao.Group.CampaignType], 0);

                // Shows the group as id followed by the name in parentheses, for example
                // 123(Spring).
                this.JwTextBox_Group.Text = this._GroupId.ToString() + "(" + this._GroupName + ")";
                // Landing type 0 selects key "0". Landing type 1 selects "4" for Android apps and
                // "5" for iOS apps. Any other app type or landing type leaves the selector as it
                // was.
                if (this._LandingType == 0)
                {
                    this.JwGroupBox_LandingType.SetSelectedByKey(new string[] { "0" });
                }
                else if (this._LandingType == 1)
                {
                    if (_Info.AppType == (QuaveNor.EGroupAppDownloadType)EGroupAppDownloadType.Android)
                    {
                        this.JwGroupBox_LandingType.SetSelectedByKey(new string[] { "4" });
                    }
                    else if (_Info.AppType == (QuaveNor.EGroupAppDownloadType)EGroupAppDownloadType.IOS)
                    {
                        this.JwGroupBox_LandingType.SetSelectedByKey(new string[] { "5" });
                    }
                }
                // The marketing purpose number, as a string, is used directly as the selector key.
                this.JwGroupBox_YXLL.SetSelectedByKey(new string[] { this._MarketingPurpose.ToString() });
                //投放方式
                if (this._CampaignType == 0)
                {
                    // Campaign type 0 stores group-type key 0, which sends GetValue down its first
                    // branch. The intelligent flow switch is hidden in this branch.
                    this.JwGroupBox_GroupType.SetSelectedByKey<int>(new int[] { 0 });
                    this.StackPanel_IntelligentFlowSwitch.Visibility = Visibility.Collapsed;
                    // DeliveryRange.Value throws on a null range and stops the load. The int value
                    // becomes _GroupType for the targeting control.
                    ELaunchRange deliveryRange = (ELaunchRange)_Info.DeliveryRange.Value;
                    this._GroupType = (int)deliveryRange;
                    int? unionVideoType = null;
                    if (_Info.UnionVideoType.HasValue)
                    {
                        unionVideoType = (int)(_Info.UnionVideoType.Value);
                    }

                    // The Default range hides the union video type. Union shows it with the plan's
                    // type preselected, which may be null. Any other range leaves its visibility
                    // unchanged.
                    if (deliveryRange == ELaunchRange.Default)
                    {
                        this.JwGroupBox_UnionVideoType.Visibility = Visibility.Collapsed;
                    }
                    else if (deliveryRange == ELaunchRange.Union)
                    {
                        this.JwGroupBox_UnionVideoType.Visibility = Visibility.Visible;
                        this.JwGroupBox_UnionVideoType.SetSelectedByKey<int?>(new int?[] { unionVideoType });
                    }

                    // Pay types 0, 1 and 3 relabel the pay mode and bid box. The deep-bid group is
                    // shown only for type 3. Other values keep the labels defined in XAML.
                    this._PayType = (int)_Info.Pricing.Value;
                    if (this._PayType == 0)
                    {
                        this.JwGroupBox_PayMode.ItemsText = "预算有消耗大于激活出价";
                        this.JwGroupBox_CpaBid.TitleText = "激活出价";
                        this.JwGroupBox_DeepBidType.Visibility = Visibility.Collapsed;
                    }
                    else if (this._PayType == 1)
                    {
                        JwGroupBox_PayMode.ItemsText = "预算有消耗点击出价";
                        JwGroupBox_CpaBid.TitleText = "点击出价";
                        this.JwGroupBox_DeepBidType.Visibility = Visibility.Collapsed;
                    }
                    else if (this._PayType == 3)
                    {
                        JwGroupBox_PayMode.ItemsText = "预算有消耗有转化目标出价";
                        JwGroupBox_CpaBid.TitleText = "转化目标出价";
                        this.JwGroupBox_DeepBidType.Visibility = Visibility.Visible;
                    }
                    //下载类型
                    if (_Info.DownloadUrl == null && !_Info.DownloadType.HasValue)
                    {
                        // The download panel is hidden when there is neither a download url nor a
                        // download type. Otherwise Tel selects key 0 and hides the open-url box,
                        // and App selects key 2.
                        this.StackPanel_Download.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        if (_Info.DownloadType == EDownloadType.Tel)
                        {
                            //电话
                            this.JwGroupBox_DownloadType.SetSelectedByKey<int>(new int[] { 0 });
                            this.JwTextBox_DownloadUrl.Text = _Info.DownloadUrl;
                            this.JwCheckBox_FirstOnSystemShop.IsChecked = (_Info.DownloadMode == EDownloadMode.System);
                            this.JwGroupBox_OpenUrl.Visibility = Visibility.Collapsed;
                        }
                        else if (_Info.DownloadType == EDownloadType.App)
                        {
                            this.JwGroupBox_DownloadType.SetSelectedByKey<int>(new int[] { 2 });

                            // For App downloads the system-store checkbox is shown only when a
                            // download mode exists, and it is ticked only for System.
                            if (_Info.DownloadMode != null)
                            {
                                this.JwCheckBox_FirstOnSystemShop.Visibility = Visibility.Visible;
                                this.JwCheckBox_FirstOnSystemShop.IsChecked = (_Info.DownloadMode == EDownloadMode.System);
                            }
                            else
                            {
                                this.JwCheckBox_FirstOnSystemShop.Visibility = Visibility.Collapsed;
                            }
                            this.JwTextBox_OpenUrlText.Text = _Info.OpenUrl;
                            this.JwTextBox_DownloadUrl.Text = _Info.DownloadUrl;
                        }
                        // Any app type other than Android hides the system-store checkbox, even if
                        // the App case above just showed it. A null app type leaves it as set.
                        if (_Info.AppType != null && _Info.AppType != (QuaveNor.EGroupAppDownloadType)EGroupAppDownloadType.Android)
                        {
                            this.JwCheckBox_FirstOnSystemShop.Visibility = Visibility.Collapsed;
                        }
                    }
                    //转化目标
                    if (_Info.ConvertId != null)
                    {
                        // A conversion id takes priority over an external action. The id is looked
                        // up in the database selected for the plan's account by DBKeyHelper, and
                        // the row's source type picks the convert-type text. Type 4 and any
                        // unlisted type get the same label.
                        Command cCmd = MaterialToolsAdConvert.Select(MaterialToolsAdConvert.Name, MaterialToolsAdConvert.ConvertSourceType);
                        cCmd.WhereBuilder = MaterialToolsAdConvert.Id == _Info.ConvertId;
                        DataReader convertReader = cCmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(_Info.AccountId.Value));
                        if (convertReader.Read().Count() > 0)
                        {
                            // Each returned row overwrites both boxes, so with several rows the
                            // last one is shown.
                            foreach (var item in convertReader.Read())
                            {
                                if (MyConvert.ToInt((string)item[MaterialToolsAdConvert.ConvertSourceType], 0) == 4)
                                {
                                    this.JwComboBox_ConvertType.Text = "其他";
                                }
                                else if (MyConvert.ToInt((string)item[MaterialToolsAdConvert.ConvertSourceType], 0) == 2)
                                {
                                    this.JwComboBox_ConvertType.Text = "应用";
                                }
                                else if (MyConvert.ToInt((string)item[MaterialToolsAdConvert.ConvertSourceType], 0) == 3)
                                {
                                    this.JwComboBox_ConvertType.Text = "程序接口";
                                }
                                else if (MyConvert.ToInt((string)item[MaterialToolsAdConvert.ConvertSourceType], 0) == 5)
                                {
                                    this.JwComboBox_ConvertType.Text = "落地页表单";
                                }
                                else if (MyConvert.ToInt((string)item[MaterialToolsAdConvert.ConvertSourceType], 0) == 7)
                                {
                                    this.JwComboBox_ConvertType.Text = "客资平台";
                                }
                                else
                                {
                                    this.JwComboBox_ConvertType.Text = "其他";
                                }
                                this.JwComboBox_Convert.Text = item[MaterialToolsAdConvert.Name].ToString();
                            }
                        }
                    }
                    else if (_Info.ExternalAction != null)
                    {
                        // Without a conversion id, a known external action string maps to a fixed
                        // label and the convert-type group stays hidden. OPEN_URL_FORM and
                        // ENTERPRISECHAT show it again with a fixed type text.
                        this.JwGroupBox_ConvertType.Visibility = Visibility.Collapsed;
                        if (_Info.ExternalAction?.ToString() == "OPEN_URL_APP")
                        {
                            this.JwComboBox_Convert.Text = "应用激活";
                        }
                        else if (_Info.ExternalAction?.ToString() == "WECHAT")
                        {
                            this.JwComboBox_Convert.Text = "在线咨询";
                        }
                        else if (_Info.ExternalAction?.ToString() == "MARKETING_PAGE")
                        {
                            this.JwComboBox_Convert.Text = "行动营销页";
                        }
                        else if (_Info.ExternalAction?.ToString() == "XPATH")
                        {
                            this.JwComboBox_Convert.Text = "电话拨打";
                        }
                        else if (_Info.ExternalAction?.ToString() == "OPEN_URL_FORM")
                        {
                            this.JwGroupBox_ConvertType.Visibility = Visibility.Visible;
                            this.JwComboBox_ConvertType.Text = "其他";
                            this.JwComboBox_Convert.Text = "落地页表单";
                        }
                        else if (_Info.ExternalAction?.ToString() == "ENTERPRISECHAT")
                        {
                            this.JwGroupBox_ConvertType.Visibility = Visibility.Visible;
                            this.JwComboBox_Convert.Text = "企业号";
                            this.JwComboBox_ConvertType.Text = "其他";
                        }
                        else
                        {
                            // Any other action string is parsed into EConvType and shown by its
                            // attached binder text. The convert-type group is hidden for Android
                            // and iOS apps. A deep conversion is shown when a deep external action
                            // exists and either the app is Android or iOS, or the label is one of
                            // the two named.
                            EConvType convType = EnumHelper.Parse<EConvType>(_Info.ExternalAction?.ToString());
                            this.JwGroupBox_ConvertType.Visibility = (_Info.AppType == (QuaveNor.EGroupAppDownloadType)EGroupAppDownloadType.Android || _Info.AppType == (QuaveNor.EGroupAppDownloadType)EGroupAppDownloadType.IOS) ?
                                Visibility.Collapsed : Visibility.Visible;
                            this.JwComboBox_Convert.Text = convType.GetAttachBinderData();
                            this.JwComboBox_ConvertType.Text = "其他";
                            if (((_Info.AppType == (QuaveNor.EGroupAppDownloadType)EGroupAppDownloadType.Android || _Info.AppType == (QuaveNor.EGroupAppDownloadType)EGroupAppDownloadType.IOS) ||
                                (this.JwComboBox_Convert.Text == "电话拨打" || this.JwComboBox_Convert.Text == "落地页表单")) && _Info.DeepExternalAction != null)
                            {
                                this.JwGroupBox_DeepConvertName.Visibility = Visibility.Visible;
                                convType = EnumHelper.Parse<EConvType>(_Info.DeepExternalAction?.ToString());
                                this.JwComboBox_DeepConvert.Text = convType.GetAttachBinderData();
                            }
                        }
                    }
                    else
                    {
                        // With neither a conversion id nor an external action, the whole
                        // conversion panel is hidden.
                        this.StackPanel_Convert.Visibility = Visibility.Collapsed;
                    }

                    //数据互通方式
                    if (_Info.AssetIds != null && _Info.AssetIds.Count > 0)
                    {
                        // With asset ids, only the first id is looked up: first as a site, then as
                        // an event asset if no name was found. The last matching row's name is
                        // used. Without asset ids the other mode label is shown and the promotion
                        // group keeps its visibility.
                        this.JwGroupBox_DataInterconnectionMode.ItemsText = "全业务通投";
                        string promotionName = string.Empty;

                        if (string.IsNullOrEmpty(promotionName))
                        {
                            Command cmd_site = MaterialSite.Select(MaterialSite.SiteId, MaterialSite.Name);
                            cmd_site.WhereBuilder = MaterialSite.SiteId == _Info.AssetIds.First().ToString();
                            DataReader dr_site = cmd_site.ExecuteDataReader(DBKeyHelper.GetDBIndex(_Info.AccountId.Value));
                            foreach (var item in dr_site.Read())
                            {
                                promotionName = item[MaterialSite.Name].ToString();
                            }
                        }

                        if (string.IsNullOrEmpty(promotionName))
                        {
                            Command cmd_site = MaterialEventAssets.Select(MaterialEventAssets.AssetId, MaterialEventAssets.AssetName);
                            cmd_site.WhereBuilder = MaterialEventAssets.AssetId == _Info.AssetIds.First().ToString();
                            DataReader dr_site = cmd_site.ExecuteDataReader(DBKeyHelper.GetDBIndex(_Info.AccountId.Value));
                            foreach (var item in dr_site.Read())
                            {
                                promotionName = item[MaterialEventAssets.AssetName].ToString();
                            }
                        }
                        //业务财产连接
                        this.JwTextBox_AssetName.Text = promotionName;
                        this.JwGroupBox_Promotion.Visibility = Visibility.Visible;

                    }
                    else
                    {
                        this.JwGroupBox_DataInterconnectionMode.ItemsText = "站外销售";
                    }
                    this.JwTextBox_OpenUrlText.Text = _Info.OpenUrl;

                    // The keyword list is replaced with an empty one before loading, so a second
                    // SetValue does not add to earlier words. The match type is not reset here.
                    _SearchWord.KeyWords = new List<string>();
                    // Native inventory shows the media selector and selects position key 1. A lone
                    // NEWSFEED_VIDEO maps to media key 5; otherwise every inventory type is
                    // selected by its int value, once per loop pass.
                    if (_Info.InventoryCatalog.HasValue && _Info.InventoryCatalog.Value == EInventoryCatalog.Native)
                    {
                        this.JwGroupBox_Media.Visibility = Visibility.Visible;
                        this.JwGroupBox_Position.SetSelectedByKey<int>(new int[] { 1 });
                        foreach (EInventoryType type in _Info.InventoryType)
                        {
                            if (_Info.InventoryType.Count == 1 && type == EInventoryType.NEWSFEED_VIDEO)
                            {
                                this.JwGroupBox_Media.SetSelectedByKey<int>(new int[] { 5 });
                            }
                            else
                            {
                                this.JwGroupBox_Media.SetSelectedByKey<int>(_Info.InventoryType.Select(a => (int)a).ToArray());
                            }
                        }
                        // A single channel-video or feed-video inventory shows the union video
                        // type and hides feed search, so GetValue keeps the loaded
                        // FeedDeliverySearch. UnionVideoType.Value throws here if it is unset.
                        if (_Info.InventoryType.Count() == 1 && (_Info.InventoryType[0] == EInventoryType.CHANNEL_VIDEO || _Info.InventoryType[0] == EInventoryType.NEWSFEED_VIDEO))
                        {
                            this.JwGroupBox_UnionVideoType.Visibility = Visibility.Visible;//联盟视频
                            this.JwGroupBox_FeedDeliverySearch.Visibility = Visibility.Collapsed;
                            this.StackPanel_SearchWord.Visibility = Visibility.Collapsed;
                            this.JwGroupBox_UnionVideoType.SetSelectedByKey<int>(new int[] { (int)_Info.UnionVideoType.Value });
                        }
                        else
                        {
                            // Open search selects key 1, shows the keyword panel and fetches the
                            // plan's words through KeyWord.List. The match type is set to Accurate
                            // whenever any words come back.
                            if (_Info.FeedDeliverySearch == EFeedDeliverySearch.HAS_OPEN)
                            {
                                this.JwGroupBox_FeedDeliverySearch.SetSelectedByKey<int>(new int[] { 1 });
                                this.StackPanel_SearchWord.Visibility = Visibility.Visible;

                                long accountId = this._Aid;
                                KeyWordList k = new KeyWordList();
                                k.Id = (long)_Info.PlanId;
                                var list = KeyWord.List(accountId, k);
                                if (list != null && list.Datas.Length != 0)
                                {
                                    foreach (KeywordInfo ki in list.Datas)
                                    {
                                        this._SearchWord.KeyWords.Add(ki.Word);
                                    }
                                    this._SearchWord.MatchType = EMatchType.Accurate;
                                }
                            }
                            else
                            {
                                this.JwGroupBox_FeedDeliverySearch.SetSelectedByKey<int>(new int[] { 0 });
                                this.StackPanel_SearchWord.Visibility = Visibility.Collapsed;
                            }
                        }
                    }
                    else
                    {
                        // Non-native inventory: SpotAd selects position key 2, and anything else,
                        // including a null catalog, selects key 0. The same keyword loading
                        // follows.
                        if (_Info.InventoryCatalog == EInventoryCatalog.SpotAd)
                        {
                            this.JwGroupBox_Position.SetSelectedByKey<int>(new int[] { 2 });
                        }
                        else
                        {
                            this.JwGroupBox_Position.SetSelectedByKey<int>(new int[] { 0 });
                        }
                        this.JwGroupBox_Media.Visibility = Visibility.Collapsed;
                        if (_Info.FeedDeliverySearch == EFeedDeliverySearch.HAS_OPEN)
                        {
                            this.JwGroupBox_FeedDeliverySearch.SetSelectedByKey<int>(new int[] { 1 });
                            this.StackPanel_SearchWord.Visibility = Visibility.Visible;

                            long accountId = this._Aid;
                            KeyWordList k = new KeyWordList();
                            k.Id = (long)this._Info.PlanId;
                            var list = KeyWord.List(accountId, k);
                            if (list != null && list.Datas.Length != 0)
                            {
                                foreach (KeywordInfo ki in list.Datas)
                                {
                                    this._SearchWord.KeyWords.Add(ki.Word);
                                }
                                this._SearchWord.MatchType = EMatchType.Accurate;
                            }
                        }
                        else
                        {
                            this.JwGroupBox_FeedDeliverySearch.SetSelectedByKey<int>(new int[] { 0 });
                            this.StackPanel_SearchWord.Visibility = Visibility.Collapsed;
                        }
                    }
                    // Shows the number of keywords loaded above, using the same label format as
                    // the editor button.
                    this.JwGroupBox_SearchWord.Text = "本建议“搜索后出现”设置相同关键词" + _SearchWord.KeyWords.Count.ToString() + "个";

                    // The targeting control gets the account, delivery range, landing key, pay
                    // type, app type and download key before its value is loaded further down.
                    // This branch passes grouptype 0 and the other passes 1.
                    int downloaded = Convert.ToInt32(this.JwGroupBox_DownloadType.GetSelectedKey());
                    this.TargetControl.Control_TargetCommon.SetAccountId(_Aid);
                    int landingType = MyConvert.ToInt(this.JwGroupBox_LandingType.GetSelectedKey(), 0);
                    this.TargetControl.Control_TargetCommon.SetControls(this._GroupType, landingType, this._PayType, (EGroupAppDownloadType?)_Info.AppType, downloaded, grouptype: 0, marp:this.JwGroupBox_YXLL.GetSelectedKey<int>());

                    // Marketing purpose key 2 hides the hide-if-converted option; any other key
                    // shows it.
                    if (this.JwGroupBox_YXLL.GetSelectedKey<int>() == 2)
                    {
                        this.TargetControl.Control_TargetCommon.JwGroupBox_HideIfConverted.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        this.TargetControl.Control_TargetCommon.JwGroupBox_HideIfConverted.Visibility = Visibility.Visible;
                    }
                    // The device brand group is shown only for landing key 1; every other landing
                    // key collapses it.
                    if (JwGroupBox_LandingType.GetSelectedKey<int>() == 1)
                    {
                        this.TargetControl.Control_TargetCommon.JwGroupBox_DeviceBrand.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        if (JwGroupBox_LandingType.GetSelectedKey<int>() == 2)
                        {
                            if (_Info.Platform?.ToArray() == new EPlatformType[1] || _Info.Platform?.ToArray() == new EPlatformType[0])
                            {

                                this.TargetControl.Control_TargetCommon.JwGroupBox_DeviceBrand.Visibility = Visibility.Collapsed;
                            }
                            else
                            {
                                this.TargetControl.Control_TargetCommon.JwGroupBox_DeviceBrand.Visibility = Visibility.Collapsed;
                            }
                        }
                        else
                        {
                            this.TargetControl.Control_TargetCommon.JwGroupBox_DeviceBrand.Visibility = Visibility.Collapsed;
                        }
                    }

                    // Converts the plan to an AudienceItem, with defaults for null gender,
                    // location type, interest mode and popularity type, and loads it into the
                    // targeting control.
                    this.TargetControl.SetValue(_ConversionInfoNew(_Info));
                    // The Union delivery range hides the aweme fan selection; any other range
                    // shows it.
                    this.TargetControl.Control_TargetCommon.JwGroupBox_AwemeFanSelect.Visibility = deliveryRange == ELaunchRange.Union ? Visibility.Collapsed : Visibility.Visible;
                    this.TargetControl.Control_TargetCommon.StackPanel_Target_LostMouseCapture("74px", null);

                    //投放速度
                    if (_Info.SmartBidType == EAutoBidType.UCPC)
                    {
                        // UCPC smart bidding selects launch scenario key 1, and anything else key
                        // 0. The selector is then disabled, so the scenario cannot be changed
                        // while editing.
                        this.JwGroupBox_LaunchScenario.SetSelectedByKey<int>(new int[] { 1 });
                    }
                    else
                    {
                        this.JwGroupBox_LaunchScenario.SetSelectedByKey<int>(new int[] { 0 });
                    }
                    this.JwGroupBox_LaunchScenario.IsEnabled = false;

                    // UCPC also hides the flow control mode group.
                    if (_Info.SmartBidType == EAutoBidType.UCPC)
                    {
                        this.JwGroupBox_FlowControlMode.Visibility = Visibility.Collapsed;
                    }
                    // FlowControlMode, Budget, BudgetMode and ScheduleType are read through
                    // .Value. A plan missing any of them throws here, and the form stays only
                    // partly filled.
                    this.ModuleDeliveryMode.SetValue((QuaveNor.Toutiao.EGroupPutInSpeedType)_Info.FlowControlMode.Value);

                    var conf = new ModelBudgetType();
                    conf.Budget = (double)_Info.Budget.Value;
                    conf.BudgetType = _Info.BudgetMode.Value;
                    this.ModuleBudget.SetValue(conf);
                    // The budget module is told the marketing purpose and then disabled, so the
                    // budget is shown read-only.
                    this.ModuleBudget.MarketingMode((EMarketingPurpose)this._MarketingPurpose);
                    this.ModuleBudget.SetEnabled(false);

                    var date = new ModelDeliveryDate();
                    date.StartDate = _Info.StartTime;
                    date.EndDate = _Info.EndTime;
                    date.scheduletype = (QuaveNor.Toutiao.EGroupPutInTimeType)_Info.ScheduleType.Value;
                    this.ModuleDeliveryDate.SetValue(date);

                    var sd=new ModuleScheduleValue();
                    // ToList throws on a null ScheduleTime, which also ends the load.
                    sd.Schedule = _Info.ScheduleTime.ToList();
                    this.ModuleScheduleSelect.SetValue(sd);
                    // UCPC hides the pay-mode selector; otherwise it is set to the stored pay
                    // type.
                    if (_Info.SmartBidType == EAutoBidType.UCPC)
                    {
                        this.JwGroupBox_PayMode.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        this.JwGroupBox_PayMode.SetSelectedByKey<int>(new int[] { this._PayType });
                    }
                    // Pay types 0 and 1 show Bid and type 3 shows CpaBid, matching how GetValue
                    // writes the single box back for those types.
                    if (this._PayType == 0 || this._PayType == 1)
                    {
                        this.JwTextBox_CpaBid.Text = _Info.Bid.ToString();
                    }
                    else if (this._PayType == 3)
                    {
                        this.JwTextBox_CpaBid.Text = _Info.CpaBid.ToString();
                    }


                    ModelDeepBid deepBid = new ModelDeepBid();
                    // Only LearnOptTarget and OptTarget are kept; null or any other deep bid type
                    // becomes Not. For example, a null DeepBidType loads as Not.
                    deepBid.DeepBidType = (_Info.DeepBidType == EDeepOpt.LearnOptTarget ? EDeepOpt.LearnOptTarget : (_Info.DeepBidType == EDeepOpt.OptTarget ? EDeepOpt.OptTarget : EDeepOpt.Not));
                    deepBid.DeepCpaBid = _Info.DeepCpabid;
                    // Marketing purposes 1 and 2 hide the deep-bid module without loading a value
                    // into it.
                    if (this._MarketingPurpose == 2 || this._MarketingPurpose == 1)
                    {
                        this.ModuleDeepBidType.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        this.ModuleDeepBidType.SetValue(deepBid);
                    }
                }
                else
                {
                    // Any campaign type other than 0 stores group-type key 1, so GetValue takes
                    // its second branch.
                    this.JwGroupBox_GroupType.SetSelectedByKey<int>(new int[] { 1 });

                    ELaunchRange deliveryRange = (ELaunchRange)_Info.DeliveryRange.Value;
                    this._GroupType = (int)deliveryRange;
                    // Pricing.Value throws on null pricing. Pay type 2 is labelled only in this
                    // branch.
                    this._PayType = (int)_Info.Pricing.Value;
                    if (this._PayType == 0)
                    {
                        this.JwGroupBox_PayMode.ItemsText = "预算有消耗大于激活出价";
                        this.JwGroupBox_CpaBid.TitleText = "激活出价";
                        this.JwGroupBox_DeepBidType.Visibility = Visibility.Collapsed;
                    }
                    else if (this._PayType == 1)
                    {
                        this.JwGroupBox_PayMode.ItemsText = "预算有消耗点击出价";
                        this.JwGroupBox_CpaBid.TitleText = "点击出价";
                        this.JwGroupBox_DeepBidType.Visibility = Visibility.Collapsed;
                    }
                    else if (this._PayType == 3)
                    {
                        this.JwGroupBox_PayMode.ItemsText = "预算有消耗有转化目标出价";
                        this.JwGroupBox_CpaBid.TitleText = "转化目标出价";
                        this.JwGroupBox_DeepBidType.Visibility = Visibility.Visible;
                    }
                    else if (this._PayType == 2)
                    {
                        this.JwGroupBox_PayMode.ItemsText = "预算有消耗有成交目标出价";
                        this.JwGroupBox_CpaBid.TitleText = "成交目标出价";
                        this.JwGroupBox_DeepBidType.Visibility = Visibility.Visible;
                    }
                    else if (this._PayType == 4)
                    {
                        //分阶段出价
                        this.JwGroupBox_PayMode.ItemsText = "分阶段出价";
                        // Staged bidding hides the single bid box and the deep-bid group, and
                        // fills the two stage boxes from Bid and CpaBid. It also replaces the
                        // delivery-mode text and disables that module.
                        this.JwGroupBox_DeepBidType.Visibility = Visibility.Collapsed;
                        this.JwGroupBox_CpaBid.Visibility = Visibility.Collapsed;
                        this.StackPanel_StageOffer.Visibility = Visibility.Visible;
                        this.JwTextBox_FirstBid.Text = _Info.Bid.ToString();
                        this.JwTextBox_SecondBid.Text = _Info.CpaBid.ToString();
                        this.ModuleDeliveryMode.JwGroup_DeliveryMode.ItemsText = "均匀投放预算(系统对接项目强制设置匀速投放模式)";
                        this.ModuleDeliveryMode.IsEnabled = false;
                    }
                    // Same download rules as the first branch. Here the non-Android check below
                    // runs even when the download panel is hidden.
                    if (_Info.DownloadUrl == null && !_Info.DownloadType.HasValue)
                    {
                        this.StackPanel_Download.Visibility = Visibility.Collapsed;
                    }
                    else if (_Info.DownloadType == EDownloadType.Tel)
                    {
                        //电话
                        this.JwGroupBox_DownloadType.SetSelectedByKey<int>(new int[] { 0 });
                        this.JwTextBox_DownloadUrl.Text = _Info.DownloadUrl;
                        this.JwCheckBox_FirstOnSystemShop.IsChecked = (_Info.DownloadMode == EDownloadMode.System);
                        this.JwGroupBox_OpenUrl.Visibility = Visibility.Collapsed;
                    }
                    else if (_Info.DownloadType == EDownloadType.App)
                    {
                        this.JwGroupBox_DownloadType.SetSelectedByKey<int>(new int[] { 2 });
                        this.JwTextBox_DownloadUrl.Text = _Info.DownloadUrl;
                        if (_Info.DownloadMode != null)
                        {
                            this.JwCheckBox_FirstOnSystemShop.Visibility = Visibility.Visible;
                            this.JwCheckBox_FirstOnSystemShop.IsChecked = (_Info.DownloadMode == EDownloadMode.System);
                        }
                        else
                        {
                            this.JwCheckBox_FirstOnSystemShop.Visibility = Visibility.Collapsed;
                        }
                        this.JwTextBox_OpenUrlText.Text = _Info.OpenUrl;
                    }
                    if (_Info.AppType != null && _Info.AppType != (QuaveNor.EGroupAppDownloadType)EGroupAppDownloadType.Android)
                    {
                        this.JwCheckBox_FirstOnSystemShop.Visibility = Visibility.Collapsed;
                    }
                    //转化目标
                    if (_Info.ConvertId != null)
                    {
                        Command cCmd = MaterialToolsAdConvert.Select(MaterialToolsAdConvert.Name, MaterialToolsAdConvert.ConvertSourceType);
                        cCmd.WhereBuilder = MaterialToolsAdConvert.Id == _Info.ConvertId;
                        DataReader convertReader = cCmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(_Info.AccountId.Value));
                        // Here the reader's Count and indexer are used directly instead of looping
                        // rows. The source type maps to the same labels as in the first branch.
                        if (convertReader.Count > 0)
                        {
                            if (MyConvert.ToInt((string)convertReader[MaterialToolsAdConvert.ConvertSourceType], 0) == 4)
                            {
                                this.JwComboBox_ConvertType.Text = "其他";
                            }
                            else if (MyConvert.ToInt((string)convertReader[MaterialToolsAdConvert.ConvertSourceType], 0) == 2)
                            {
                                this.JwComboBox_ConvertType.Text = "应用";
                            }
                            else if (MyConvert.ToInt((string)convertReader[MaterialToolsAdConvert.ConvertSourceType], 0) == 3)
                            {
                                this.JwComboBox_ConvertType.Text = "程序接口";
                            }
                            else if (MyConvert.ToInt((string)convertReader[MaterialToolsAdConvert.ConvertSourceType], 0) == 5)
                            {
                                this.JwComboBox_ConvertType.Text = "落地页表单";
                            }
                            else if (MyConvert.ToInt((string)convertReader[MaterialToolsAdConvert.ConvertSourceType], 0) == 7)
                            {
                                this.JwComboBox_ConvertType.Text = "客资平台";
                            }
                            else
                            {
                                this.JwComboBox_ConvertType.Text = "其他";
                            }
                            this.JwComboBox_Convert.Text = convertReader[MaterialToolsAdConvert.Name].ToString();
                        }
                    }
                    else if (_Info.ExternalAction != null)
                    {
                        this.JwGroupBox_ConvertType.Visibility = Visibility.Collapsed;
                        if (_Info.ExternalAction?.ToString() == "OPEN_URL_APP")
                        {
                            this.JwComboBox_Convert.Text = "应用激活";
                        }
                        else if (_Info.ExternalAction?.ToString() == "WECHAT")
                        {
                            this.JwComboBox_Convert.Text = "在线咨询";
                        }
                        else if (_Info.ExternalAction?.ToString() == "MARKETING_PAGE")
                        {
                            this.JwComboBox_Convert.Text = "行动营销页";
                        }
                        else if (_Info.ExternalAction?.ToString() == "XPATH")
                        {
                            this.JwComboBox_Convert.Text = "电话拨打";
                        }
                        else if (_Info.ExternalAction?.ToString() == "OPEN_URL_FORM")
                        {
                            this.JwGroupBox_ConvertType.Visibility = Visibility.Visible;
                            this.JwComboBox_ConvertType.Text = "其他";
                            this.JwComboBox_Convert.Text = "落地页表单";
                        }
                        else if (_Info.ExternalAction?.ToString() == "ENTERPRISECHAT")
                        {
                            this.JwGroupBox_ConvertType.Visibility = Visibility.Visible;
                            this.JwComboBox_Convert.Text = "企业号";
                            this.JwComboBox_ConvertType.Text = "其他";
                        }
                        else
                        {
                            EConvType convType = EnumHelper.Parse<EConvType>(_Info.ExternalAction?.ToString());
                            // Unlike the first branch, the convert-type group is shown whatever
                            // the app type. The deep conversion appears only for the two named
                            // labels when a deep external action exists.
                            this.JwGroupBox_ConvertType.Visibility = Visibility.Visible;
                            this.JwComboBox_Convert.Text = convType.GetAttachBinderData();
                            this.JwComboBox_ConvertType.Text = "其他";
                            if ((this.JwComboBox_Convert.Text == "电话拨打" || this.JwComboBox_Convert.Text == "落地页表单") && _Info.DeepExternalAction != null)
                            {
                                this.JwGroupBox_DeepConvertName.Visibility = Visibility.Visible;
                                convType = EnumHelper.Parse<EConvType>(_Info.DeepExternalAction?.ToString());
                                this.JwComboBox_DeepConvert.Text = convType.GetAttachBinderData();
                            }
                        }
                    }
                    else
                    {
                        this.StackPanel_Convert.Visibility = Visibility.Collapsed;
                    }

                    //数据互通方式
                    if (_Info.AssetIds != null && _Info.AssetIds.Count > 0)
                    {
                        // Asset lookup as in the first branch: site name first, then event asset
                        // name, both for the first asset id only.
                        this.JwGroupBox_DataInterconnectionMode.ItemsText = "全业务通投";
                        string promotionName = string.Empty;

                        if (string.IsNullOrEmpty(promotionName))
                        {
                            Command cmd_site = MaterialSite.Select(MaterialSite.SiteId, MaterialSite.Name);
                            cmd_site.WhereBuilder = MaterialSite.SiteId == _Info.AssetIds.First().ToString();
                            DataReader dr_site = cmd_site.ExecuteDataReader(DBKeyHelper.GetDBIndex(_Info.AccountId.Value));
                            foreach (var item in dr_site.Read())
                            {
                                promotionName = item[MaterialSite.Name].ToString();
                            }
                        }

                        if (string.IsNullOrEmpty(promotionName))
                        {
                            Command cmd_site = MaterialEventAssets.Select(MaterialEventAssets.AssetId, MaterialEventAssets.AssetName);
                            cmd_site.WhereBuilder = MaterialEventAssets.AssetId == _Info.AssetIds.First().ToString();
                            DataReader dr_site = cmd_site.ExecuteDataReader(DBKeyHelper.GetDBIndex(_Info.AccountId.Value));
                            foreach (var item in dr_site.Read())
                            {
                                promotionName = item[MaterialEventAssets.AssetName].ToString();
                            }
                        }
                        //业务财产连接
                        this.JwTextBox_AssetName.Text = promotionName;
                        this.JwGroupBox_Promotion.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        this.JwGroupBox_DataInterconnectionMode.ItemsText = "站外销售";
                    }


                    this.JwTextBox_OpenUrlText.Text = _Info.OpenUrl;

                    // Position, media, feed search and keywords are all hidden in this branch, and
                    // no inventory or keyword data is loaded.
                    this.JwGroupBox_Position.Visibility = Visibility.Collapsed;
                    this.JwGroupBox_Media.Visibility = Visibility.Collapsed;
                    this.JwGroupBox_FeedDeliverySearch.Visibility = Visibility.Collapsed;
                    this.StackPanel_SearchWord.Visibility = Visibility.Collapsed;
                    // Marketing purpose 2 hides the intelligent flow switch, so GetValue skips
                    // reading it. Otherwise ON selects key 1 and anything else key 0.
                    if (this._MarketingPurpose == 2)
                    {
                        this.StackPanel_IntelligentFlowSwitch.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        this.StackPanel_IntelligentFlowSwitch.Visibility = Visibility.Visible;
                        if (_Info.IntelligentFlowSwitch == EIntelligentFlowSwitch.ON)
                        {
                            this.JwGroupBox_IntelligentFlowSwitch.SetSelectedByKey<int>(new int[] { 1 });
                        }
                        else
                        {
                            this.JwGroupBox_IntelligentFlowSwitch.SetSelectedByKey<int>(new int[] { 0 });
                        }
                    }
                    int downloaded = Convert.ToInt32(this.JwGroupBox_DownloadType.GetSelectedKey());
                    this.TargetControl.Control_TargetCommon.SetAccountId(_Aid);
                    int landingType = MyConvert.ToInt(this.JwGroupBox_LandingType.GetSelectedKey(), 0);
                    // grouptype 1 here, unlike the first branch. The labels and flow-package
                    // visibility after it are set before the targeting value is loaded.
                    this.TargetControl.Control_TargetCommon.SetControls(this._GroupType, landingType, this._PayType, (EGroupAppDownloadType?)_Info.AppType, downloaded, grouptype: 1, marp: this.JwGroupBox_YXLL.GetSelectedKey<int>());
                    this.JwGroupBox_Position.ItemsText = "广告位";
                    this.TargetControl.Control_TargetCommon.InterestAction.JwGroupBox_InterestAction.ItemsText = "兴趣行为";
                    this.TargetControl.Control_TargetCommon.JwGroupBox_FlowPackage.Visibility = Visibility.Collapsed;
                    // The Search campaign type is assigned both before and after
                    // TargetControl.SetValue.
                    this.TargetControl.Control_TargetCommon._GroupType = ECampaignType.Search;
                    if (this.JwGroupBox_YXLL.GetSelectedKey<int>() == 2)
                    {
                        this.TargetControl.Control_TargetCommon.JwGroupBox_HideIfConverted.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        this.TargetControl.Control_TargetCommon.JwGroupBox_HideIfConverted.Visibility = Visibility.Visible;
                    }
                    if (JwGroupBox_LandingType.GetSelectedKey<int>() == 1)
                    {
                        this.TargetControl.Control_TargetCommon.JwGroupBox_DeviceBrand.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        if (JwGroupBox_LandingType.GetSelectedKey<int>() == 2)
                        {
                            if (_Info.Platform?.ToArray() == new EPlatformType[1] || _Info.Platform?.ToArray() == new EPlatformType[0])
                            {

                                this.TargetControl.Control_TargetCommon.JwGroupBox_DeviceBrand.Visibility = Visibility.Collapsed;
                            }
                            else
                            {
                                this.TargetControl.Control_TargetCommon.JwGroupBox_DeviceBrand.Visibility = Visibility.Collapsed;
                            }
                        }
                        else
                        {
                            this.TargetControl.Control_TargetCommon.JwGroupBox_DeviceBrand.Visibility = Visibility.Collapsed;
                        }
                    }
                    this.TargetControl.Control_TargetCommon.Regions.JwGroupBox_Regions.ItemsText = "投放地域";
                    this.TargetControl.SetValue(_ConversionInfoNew(_Info));
                    this.TargetControl.Control_TargetCommon.JwGroupBox_AwemeFanSelect.Visibility = deliveryRange == ELaunchRange.Union ? Visibility.Collapsed : Visibility.Visible;
                    this.TargetControl.Control_TargetCommon._GroupType = ECampaignType.Search;
                    this.TargetControl.Control_TargetCommon.StackPanel_Target_LostMouseCapture("74px", null);
                    //投放速度
                    if (_Info.SmartBidType == EAutoBidType.UCPC)
                    {
                        this.JwGroupBox_LaunchScenario.SetSelectedByKey<int>(new int[] { 1 });
                    }
                    else
                    {
                        this.JwGroupBox_LaunchScenario.SetSelectedByKey<int>(new int[] { 0 });
                    }
                    this.JwGroupBox_LaunchScenario.IsEnabled = false;
                    if (_Info.SmartBidType == EAutoBidType.UCPC)
                    {
                        this.JwGroupBox_FlowControlMode.Visibility = Visibility.Collapsed;
                    }
                    // Marketing purpose key 2 replaces the delivery-mode description before the
                    // stored flow control mode is selected.
                    if (JwGroupBox_YXLL.GetSelectedKey<int>() == 2)
                    {
                        this.ModuleDeliveryMode.JwGroup_DeliveryMode.ItemsText = "匀速：通过控制投放速度预算周期内匀速扶持创意曝光获取距离目标量最近的转化量";
                    }
                    // .Value reads on FlowControlMode, Budget, BudgetMode and ScheduleType throw
                    // on null, as in the first branch.
                    this.ModuleDeliveryMode.SetValue((QuaveNor.Toutiao.EGroupPutInSpeedType)_Info.FlowControlMode.Value);
                    var budget = new ModelBudgetType();
                    budget.Budget = (double)_Info.Budget.Value;
                    budget.BudgetType = _Info.BudgetMode.Value;
                    this.ModuleBudget.SetValue(budget);
                    this.ModuleBudget.MarketingMode((EMarketingPurpose)this._MarketingPurpose);
                    this.ModuleBudget.SetEnabled(false);
                    var date = new ModelDeliveryDate();
                    date.StartDate = _Info.StartTime;
                    date.EndDate = _Info.EndTime;
                    date.scheduletype = (QuaveNor.Toutiao.EGroupPutInTimeType)_Info.ScheduleType.Value;
                    this.ModuleDeliveryDate.SetValue(date);
                    var sd = new ModuleScheduleValue();
                    sd.Schedule = _Info.ScheduleTime.ToList();
                    this.ModuleScheduleSelect.SetValue(sd);

                    // UCPC hides the pay-mode selector; otherwise it is set to the stored pay
                    // type.
                    if (_Info.SmartBidType == EAutoBidType.UCPC)
                    {
                        this.JwGroupBox_PayMode.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        this.JwGroupBox_PayMode.SetSelectedByKey<int>(new int[] { _PayType });
                    }
                    // Types 0 and 1 show Bid, and types 2 and 3 show CpaBid. Type 4 leaves this
                    // box alone because the stage boxes were filled above.
                    if (_PayType == 0 || _PayType == 1)
                    {
                        this.JwTextBox_CpaBid.Text = _Info.Bid.ToString();
                    }
                    else if (_PayType == 3 || _PayType == 2)
                    {
                        this.JwTextBox_CpaBid.Text = _Info.CpaBid.ToString();
                    }

                    ModelDeepBid deepBid = new ModelDeepBid();
                    // This branch passes DeepBidType.Value unchanged, which throws when it is
                    // null, instead of mapping it as the first branch does.
                    deepBid.DeepBidType = _Info.DeepBidType.Value;
                    deepBid.DeepCpaBid = _Info.DeepCpabid;
                    // For marketing purposes other than 1 and 2, the deep bid is loaded but its
                    // selector is disabled. For 1 and 2 the module is hidden.
                    if (this._MarketingPurpose != 2 && this._MarketingPurpose != 1)
                    {
                        this.ModuleDeepBidType.SetValue(deepBid);
                        //模块DeepBidType禁用
                        this.ModuleDeepBidType.JwGroupBox_DeepBidType.IsEnabled = false;
                    }
                    else
                    {
                        this.ModuleDeepBidType.Visibility = Visibility.Collapsed;
                    }
                }
                //曝光第三方监测链接，点击第三方监测链接，视频播放，视频播放完成，视频播放有效

                if (_Info.TrackUrl != null && _Info.TrackUrl.Count > 0)
                {
                    // Runs after either branch. Only the first url of each tracking list is shown,
                    // and GetValue reads none of these boxes back, so the full lists stay on _Info
                    // unchanged.
                    this.JwTextBox_TrackUrl.Text = _Info.TrackUrl[0];
                }
                if (_Info.ActionTrackUrl != null && _Info.ActionTrackUrl.Count > 0)
                {
                    this.JwTextBox_ActionTrackUrl.Text = _Info.ActionTrackUrl[0];
                }
                if (_Info.VideoPlayEffectiveTrackUrl != null && _Info.VideoPlayEffectiveTrackUrl.Count > 0)
                {
                    this.JwTextBox_VideoPlayEffectiveTrackUrl.Text = _Info.VideoPlayEffectiveTrackUrl[0];
                }
                if (_Info.VideoPlayDoneTrackUrl != null && _Info.VideoPlayDoneTrackUrl.Count > 0)
                {
                    this.JwTextBox_VideoPlayDoneTrackUrl.Text = _Info.VideoPlayDoneTrackUrl[0];
                }
                if (_Info.VideoPlayTrackUrl != null && _Info.VideoPlayTrackUrl.Count > 0)
                {
                    this.JwTextBox_VideoPlayTrackUrl.Text = _Info.VideoPlayTrackUrl[0];
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged; the caller gets no signal that loading stopped early.
                MyLog.Log.Error("SetValue", ex);
            }
        }

        /// <summary>
        /// Copies targeting fields from a plan into a new AudienceItem for the targeting control.
        /// Actions is created before the null check, so even a null plan yields an item with
        /// non-null Actions. Null interest mode becomes Action, null gender All, null location type
        /// Any, and null popularity type Basic. Other fields are copied as they are, and an error
        /// is logged with the partly filled item still returned.
        /// </summary>
        AudienceItem _ConversionInfoNew(PlanEdit a)
        {
            AudienceItem AudienceItem = new AudienceItem();
            AudienceItem.Actions = new ActionItem();
            if (a == null)
            {
                return AudienceItem;
            }
            try
            {
                AudienceItem.AudiencePackageId = a.AudiencePackageId;
                AudienceItem.LaunchPrice = a.LaunchPrice;
                // The defaults here are what the targeting control shows for a plan without these
                // values. GetValue then saves them back as chosen.
                AudienceItem.InterestActionMode = a.InterestActionMode == null ? EActionInterestType.Action : a.InterestActionMode.Value;
                AudienceItem.Actions.ActionScene = a.ActionScene;
                AudienceItem.Actions.ActionDays = a.ActionDays;
                AudienceItem.Actions.ActionCategories = a.ActionCategories;
                AudienceItem.Actions.ActionWords = a.ActionWords;
                AudienceItem.InterestCategories = a.InterestCategories;
                AudienceItem.InterestWords = a.InterestWords;
                // Geolocation and BusinessIds go to the targeting control here, but GetValue does
                // not copy them back, so _Info keeps its loaded values.
                AudienceItem.Geolocation = a.Geolocation;

                AudienceItem.FilterAwemeAbnormalActive = a.FilterAwemeAbnormalActive;
                AudienceItem.FilterAwemeFansCount = a.FilterAwemeFansCount;
                AudienceItem.FilterOwnAwemeFans = a.FilterOwnAwemeFans;
                AudienceItem.RetargetingTagsInclude = a.RetargetingTagsInclude;
                AudienceItem.RetargetingTagsExclude = a.RetargetingTagsExclude;
                AudienceItem.Gender = a.Gender == null ? EGender.All : a.Gender.Value;
                AudienceItem.Age = a.Age;

                AudienceItem.AndroidOsv = a.AndroidOsv;
                AudienceItem.IosOsv = a.IosOsv;
                AudienceItem.Ac = a.Ac;
                AudienceItem.DeviceBrand = a.DeviceBrand;
                AudienceItem.ArticleCategory = a.ArticleCategory;

                AudienceItem.Platform = a.Platform;
                AudienceItem.Carrier = a.Carrier;
                AudienceItem.Career = a.Career;
                AudienceItem.ActivateType = a.ActivateType;
                AudienceItem.LocationType = a.LocationType == null ? ELocationType.Any : a.LocationType.Value;

                AudienceItem.District = a.District;
                AudienceItem.City = a.City;
                AudienceItem.BusinessIds = a.BusinessIds;

                // The Basic default matches the value GetValue forces when no flow packages are
                // set.
                AudienceItem.SuperiorPopularityType = a.SuperiorPopularityType == null ? EMediaAudience.Basic : a.SuperiorPopularityType.Value;
                AudienceItem.FlowPackage = a.FlowPackage;
                AudienceItem.ExcludeFlowPackage = a.ExcludeFlowPackage;//除指定流量包


                AudienceItem.DeviceType = a.DeviceType;
                AudienceItem.AutoExtendEnabled = a.AutoExtendEnabled;
                AudienceItem.AutoExtendTargets = a.AutoExtendTargets;
                AudienceItem.AwemeFanAccounts = a.AwemeFanAccounts;
                AudienceItem.AwemeFanBehaviors = a.AwemeFanBehaviors;
                AudienceItem.AwemeFanCategories = a.AwemeFanCategories;

                AudienceItem.HideIfExists = a.HideIfExists;
                AudienceItem.HideIfConverted = a.HideIfConverted;
            }
            catch (Exception ex)
            {
                // Logged under this method's name. The item is returned with whatever fields were
                // set before the error.
                MyLog.Log.Error("_ConversionInfoNew", ex);
            }
            return AudienceItem;
        }
    }
}
