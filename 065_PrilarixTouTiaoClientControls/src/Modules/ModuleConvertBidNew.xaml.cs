/*
 * Builds the conversion-bid section of an ad setup popup. It chooses which conversion targets to
 * offer from the marketing purpose and landing type, either from fixed lists or from the
 * optimization goals returned by QuaveNor.Toutiao.Tools.EventConvertOptimizedGoal, and turns the
 * user's choices into a ModelConvert. The constructor stores the account, purpose and landing
 * type, hooks the mode and target events, then runs SetPricing and SetConvert. For link landings
 * with asset ids it also resolves the first id against the event, site and landing-group tables
 * before fetching goals. Goal replies fill the shared _childs and _deepChilds, which the
 * target-selection handler reads to offer deep goals; GetValue checks the bid range for the
 * current _PriceType and packages the result, and SetValue restores a saved one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Prilarix.Control;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.Common;
using Prilarix.TouTiao.Client.Controls.Interface;

using QuaveNor;
using QuaveNor.Toutiao;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.TouTiao;
using Prilarix.TouTiao.Helper;
using ActiveConvert = global::QuaveNor.Model.ActiveConvert;
using ToolsEventConvertOptimizedGoalInfo = global::QuaveNor.Toutiao.ToolsEventConvertOptimizedGoal;
using Goals = global::QuaveNor.Toutiao.ToolsEventConvertGoal;
using DeepGoals = global::QuaveNor.Toutiao.ToolsEventConvertDeepGoal;

namespace Prilarix.TouTiao.Client.Controls.Modules
{
    using QuaveNor.Toutiao;
    /// <summary>
    /// 转化出价
    /// </summary>
    public partial class ModuleConvertBidNew : UserControlPopup, IResultFilter<ModelConvert>
    {
        #region 默认定义
        /// <summary>
        /// 当前所属账户
        /// </summary>
        public long _Accid { get; set; }

        private Dictionary<EConvToolSource, List<ActiveConvert>> _cachedHistory = new Dictionary<EConvToolSource, List<ActiveConvert>>();
        /// <summary>
        /// 推广目的
        /// </summary>
        public EMarketingPurpose _MarketingPurpose { get; set; }
        /// <summary>
        /// Landing kind passed to the constructor; LINK, IOS and Android decide which target lists,
        /// request fields and GetValue branch apply.
        /// </summary>
        public EBatchAddLanding _LandingType { get; set; }
        /// <summary>
        /// Last data passed to SetValue; the target handler reads its DeepExternalAction to
        /// reselect a deep goal after the deep list is rebuilt. Null until SetValue runs.
        /// </summary>
        public ModelConvert _ModelConvert { get; set; }
        /// <summary>
        /// When equal to 1, GetValue forces the deep bid control to type 1 before reading it; null
        /// or any other value leaves that control as the user set it.
        /// </summary>
        public int? AdjustCpa { get; set; }
        /// <summary>
        /// Bid mode code: 0 maps to CPA_BID, 1 to ROI_BID and 3 to CONVERT_BID. GetValue uses it to
        /// pick the allowed range and to decide whether the number goes into Bid or CpaBid.
        /// </summary>
        private int _PriceType { get; set; } = 3;
        public EGroupAppDownloadType? _AppType { get; set; }
        public string _PackageName { get; set; }
        /// <summary>
        /// 推广计划类型
        /// </summary>
        public ECampaignType GroupType { get; set; }

        /// <summary>
        /// Package name sent as PackageName by SetPromotionContent; null or empty skips that
        /// request.
        /// </summary>
        public string AppPackageName { get; set; }
        /// <summary>
        /// Promotion chosen in the picker dialog. It starts as an empty PromotionContent, so the
        /// constructor's request sends its default AppType, and GetValue falls back to AssetIdss
        /// while ExternalId has no value.
        /// </summary>
        private PromotionContent _PromotionData = new PromotionContent();

        /// <summary>
        /// Conversion targets flattened from the latest goal reply, one per goal in reply order;
        /// keys are ExternalAction values and repeat if the reply repeats them.
        /// </summary>
        private List<JwComboBoxItem> _childs = new List<JwComboBoxItem>();
        /// <summary>
        /// Deep goals grouped by the ExternalAction of their parent goal; goals without deep goals
        /// get no entry, so a failed lookup means no deep choice.
        /// </summary>
        private Dictionary<string, List<JwComboBoxItem>> _deepChilds = new Dictionary<string, List<JwComboBoxItem>>();
        /// <summary>
        /// Asset ids sent in GetValue's APP_PROMOTION and CUSTOMER_DEMAND branches; starts as the
        /// constructor argument and is replaced by goal replies.
        /// </summary>
        private List<long> AssetIdss = new List<long>();
        #endregion

        /// <summary>
        /// Order matters: InitializeComponent must run before any control is touched, and the
        /// fields must be set before SetPricing and InitConvert read them. SetPricing runs before
        /// SetConvert, so it sees the target combo before this class gives it any items.
        /// </summary>
        public ModuleConvertBidNew(long accountId, EBatchAddLanding apType, EMarketingPurpose mMarketingPurpose, string appName, List<long> AssetIds)
        {
            InitializeComponent();
            _MarketingPurpose = mMarketingPurpose;
            _Accid = accountId;
            AssetIdss = AssetIds;
            _LandingType = apType;
            AppPackageName = appName;

            // 转化目标 投放模式切换
            JwGroupBox_DataInterconnectionMode.SelectionChanged += IsInterconnection_SelectionChanged;
            JwComboBox_ConvTarget.Selected += JwComboBox_ConvTarget_Selected;
            SetPricing();
            InitConvert();
            // && binds tighter than ||, so this holds for a LINK landing whose purpose is
            // APP_PROMOTION or CUSTOMER_DEMAND.
            if (mMarketingPurpose == EMarketingPurpose.APP_PROMOTION && apType == EBatchAddLanding.LINK || mMarketingPurpose == EMarketingPurpose.CUSTOMER_DEMAND && apType == EBatchAddLanding.LINK)
            {
                // A null or empty AssetIds skips the lookup; only the first id is ever looked up.
                if (AssetIds?.Count > 0)
                {
                    JwGroupBox_DataInterconnectionMode.ItemsText = "活动页";
                    string name = string.Empty;
                    // t records which table named the asset: 0 none, 1 event asset or landing
                    // group, 2 site. Each query loop keeps the last row read, so several rows
                    // leave the last name.
                    int t = 0;
                    // name was just set empty, so the event table is always tried first; each
                    // later table is tried only while no name has been found.
                    if (string.IsNullOrEmpty(name))
                    {
                        var eventCommand = MaterialEventAssets.Select(MaterialEventAssets.AssetId, MaterialEventAssets.AssetName);
                        eventCommand.WhereBuilder = MaterialEventAssets.AssetId == AssetIds.First().ToString();
                        foreach (var item in eventCommand.ExecuteDataReader(DBKeyHelper.GetDBIndex(_Accid)).Read())
                        {
                            name = item[MaterialEventAssets.AssetName].ToString();
                            t = 1;
                        }
                    }
                    if (string.IsNullOrEmpty(name))
                    {
                        // A match in the site table sets t to 2, which sends AssetType SITE with
                        // SiteId set to the first asset id and AssetId null.
                        var siteCommand = MaterialSite.Select(MaterialSite.SiteId, MaterialSite.Name);
                        siteCommand.WhereBuilder = MaterialSite.SiteId == AssetIds.First().ToString();
                        foreach (var item in siteCommand.ExecuteDataReader(DBKeyHelper.GetDBIndex(_Accid)).Read())
                        {
                            name = item[MaterialSite.Name].ToString();
                            t = 2;
                        }
                    }
                    // Landing groups are the last fallback and are sent as EVENT, like event
                    // assets.
                    if (string.IsNullOrEmpty(name))
                    {
                        var groupCommand = MaterialLandingGroup.Select(MaterialLandingGroup.GroupId, MaterialLandingGroup.GroupTitle);
                        groupCommand.WhereBuilder = MaterialLandingGroup.GroupId == AssetIds.First().ToString();
                        foreach (var item in groupCommand.ExecuteDataReader(DBKeyHelper.GetDBIndex(_Accid)).Read())
                        {
                            name = item[MaterialLandingGroup.GroupTitle].ToString();
                            t = 1;
                        }
                    }
                    JwTextBox_AssetName.Text = name;
                    JwGroupBox_Promotion.Visibility = Visibility.Visible;
                    // Worked values: t 1 gives AssetType EVENT with both SiteId and AssetId set to
                    // the first id; t 0 (no match) gives SITE with both ids null. CampaignType is
                    // SEARCH for REGULAR, else CATALOG.
                    QuaveNor.Toutiao.ToolsEventConvertOptimizedGoalList toolsEventConvertOptimizedGoalList = new ToolsEventConvertOptimizedGoalList
                    {
                        AdvertiserId = _Accid,
                        LandingType = ELandingType.RESOURCE_URL,
                        MarketingPurpose = _MarketingPurpose,
                        AssetType = t == 1 ? "EVENT" : "SITE",
                        SiteId = t != 0 ? AssetIds.First() : null,
                        AssetId = t == 1 ? AssetIds.First() : null,
                        AppType = _PromotionData.AppType,
                        CampaignType = GroupType == ECampaignType.REGULAR ? "SEARCH" : "CATALOG"
                    };

                    // Both maps are reset before the loop, so a null or empty reply leaves the
                    // combo with no targets.
                    ToolsEventConvertOptimizedGoalInfo[] times = QuaveNor.Toutiao.Tools.EventConvertOptimizedGoal(_Accid, toolsEventConvertOptimizedGoalList).Datas;
                    _childs = new List<JwComboBoxItem>();
                    _deepChilds = new Dictionary<string, List<JwComboBoxItem>>();
                    if (times != null && times.Length > 0)
                    {
                        foreach (ToolsEventConvertOptimizedGoalInfo item in times)
                        {
                            foreach (Goals goals in item.Goals)
                            {
                                _childs.Add(new JwComboBoxItem()
                                {
                                    Content = goals.OptimizationName,
                                    Value = goals.OptimizationName,
                                    Key = goals.ExternalAction
                                });
                                if (goals.DeepGoals != null)
                                {
                                    foreach (DeepGoals item1 in goals.DeepGoals)
                                    {
                                        // Example: goal A with deep goals X and Y yields one entry
                                        // A mapped to [X, Y]; a later goal that also has
                                        // ExternalAction A appends to the same list.
                                        if (_deepChilds.TryGetValue(goals.ExternalAction, out var value))
                                        {
                                            value.Add(new JwComboBoxItem()
                                            {
                                                Content = item1.OptimizationName,
                                                Value = item1.OptimizationName,
                                                Key = item1.DeepExternalAction
                                            });
                                        }
                                        else
                                        {
                                            _deepChilds.Add(goals.ExternalAction, new List<JwComboBoxItem>() {
                                            new JwComboBoxItem()
                                            {
                                                Content = item1.OptimizationName,
                                                Value = item1.OptimizationName,
                                                Key = item1.DeepExternalAction
                                            }
                                            });
                                        }
                                    }
                                }
                            }

                        }
                    }
                    // Assigned directly as ItemsSource, replacing whatever list SetConvert set.
                    JwComboBox_ConvTarget.ItemsSource = _childs;
                }
            }
        }
        /// <summary>
        /// Key 0 is the mode without a data connection; any other key is the asset or promotion
        /// mode. Both branches drop the current target list and neither refills it; in the nonzero
        /// mode it is refilled when a promotion is picked.
        /// </summary>
        private void IsInterconnection_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (JwGroupBox_DataInterconnectionMode.GetSelectedKey<int>() == 0)
            {
                JwComboBox_ConvTarget.ItemsSource = null;
                JwGroupBox_DeepConvertName.Visibility = Visibility.Collapsed;
                JwGroupBox_Promotion.Visibility = Visibility.Collapsed;
                // The selection is read after the source is cleared; whatever the combo still
                // reports is sent back through the target handler so the pricing labels and the
                // deep box follow it.
                List<JwComboBoxItem> items = JwComboBox_ConvTarget.GetSelectedItems();
                if (items.Count > 0)
                {
                    JwComboBox_ConvTarget_Selected(items.First());
                }
            }
            else
            {
                JwGroupBox_Promotion.Visibility = Visibility.Visible;
                JwComboBox_ConvTarget.ItemsSource = null;
                JwGroupBox_DeepConvertName.Visibility = Visibility.Collapsed;
                // Clearing the asset name asks for a new pick, but _PromotionData itself is kept,
                // so GetValue can still use its ExternalId.
                JwComboBox_DeepConvert.Text = "";
                JwTextBox_AssetName.Text = string.Empty;
            }
        }

        /// <summary>
        /// Exceptions from SetConvert, including from the goal request it can start, are logged and
        /// swallowed so the control still opens; the combo keeps whatever was set before the throw.
        /// </summary>
        private void InitConvert()
        {

            try
            {
                SetConvert();
            }
            catch (Exception ex)
            {
                Log.Error("账户不存在，请重新加载", ex);

            }
        }


        /// <summary>
        /// 转化目标选中事件
        /// </summary>
        /// <param name="item"></param>
        private void JwComboBox_ConvTarget_Selected(JwComboBoxItem item)
        {
            // A null item, meaning nothing is selected, changes nothing.
            if (item == null)
            {
                return;
            }
            // Only REGULAR groups remap the bid mode from the picked target's display text. For
            // example, Value 按转化出价 sets _PriceType 1, the ROI labels and the 4.0–100 range in
            // GetValue; any text other than the two listed falls to mode 3.
            if (GroupType == ECampaignType.REGULAR)
            {
                if (item.Value == "按广告组出价")
                {
                    _PriceType = 0;
                    JwGroupBox_PayMode.ItemsText = "按转化出价";
                    JwGroupBox_Bid.TitleText = "转化出价";
                }
                else if (item.Value == "按转化出价")
                {
                    _PriceType = 1;
                    JwGroupBox_PayMode.ItemsText = "按价值出价";
                    JwGroupBox_Bid.TitleText = "目标ROI";
                }
                else
                {
                    _PriceType = 3;
                    JwGroupBox_PayMode.ItemsText = "按广告组价值出价";
                    JwGroupBox_Bid.TitleText = "目标转化成本";
                }
            }
            // These two targets get a fixed deep list whose keys equal their display text; other
            // targets hide the deep box and clear its text.
            if (item.Value == "次留" || item.Value == "支付回传")
            {
                JwGroupBox_DeepConvertName.Visibility = Visibility.Visible;
                JwComboBox_DeepConvert.ItemsSource = new List<JwComboBoxItem>() {
                        new JwComboBoxItem(){ Key = "APP 启动_下单", Value = "APP 启动_下单" },
                        new JwComboBoxItem(){ Key = "Page的view结束_页面访问结束", Value = "Page的view结束_页面访问结束" },
                        new JwComboBoxItem(){ Key = "app_access_register_web_BP_regs_cpm_app_regs", Value = "app_access_register_web_BP_regs_cpm_app_regs" },
                        new JwComboBoxItem(){ Key = "storeTurn_tvc_click", Value = "storeTurn_tvc_click" },
                    };
            }
            else
            {
                JwGroupBox_DeepConvertName.Visibility = Visibility.Collapsed;
                JwComboBox_DeepConvert.Text = "";
            }
            // In mode 1 the fetched deep goals can replace or hide the fixed list. For LINK
            // landings only the two targets above are checked, so other LINK targets keep the deep
            // box hidden by the step above.
            if (JwGroupBox_DataInterconnectionMode.GetSelectedKey<int>() == 1)
            {
                if (_LandingType != EBatchAddLanding.LINK || item.Value == "次留" || item.Value == "支付回传")
                {
                    // Looks up the target's ExternalAction key in the map built from the last goal
                    // reply; no entry hides both the deep name and the deep bid groups.
                    if (_deepChilds.TryGetValue(item.Key, out var value))
                    {
                        if (value != null && value.Count > 0)
                        {
                            JwGroupBox_DeepConvertName.Visibility = Visibility.Visible;
                            JwGroupBox_DeepBidType.Visibility = Visibility.Visible;
                            JwComboBox_DeepConvert.ItemsSource = value;
                        }
                        else
                        {
                            JwGroupBox_DeepConvertName.Visibility = Visibility.Collapsed;
                            JwGroupBox_DeepBidType.Visibility = Visibility.Collapsed;
                        }
                        // Reselects the deep goal saved by SetValue, so a restored setup keeps its
                        // deep action after the list is swapped.
                        if (_ModelConvert != null && !string.IsNullOrEmpty(_ModelConvert.DeepExternalAction))
                        {
                            JwComboBox_DeepConvert.SetSelectedByKey(_ModelConvert.DeepExternalAction);
                        }
                    }
                    else
                    {
                        JwGroupBox_DeepConvertName.Visibility = Visibility.Collapsed;
                        JwGroupBox_DeepBidType.Visibility = Visibility.Collapsed;
                    }
                }
            }
        }
        public Result<ModelConvert> Result { get; private set; } = new Result<ModelConvert>();

        /// <summary>
        /// Opens the promotion picker filtered by platform (IOS, EVENT_ANDROID, or null for other
        /// landings), then fetches goals for the chosen asset and rebuilds both target maps while
        /// trying to keep the current target selected.
        /// </summary>
        private void JwTextButton_SelectPromotion_Click(object sender, RoutedEventArgs e)
        {
            string externalType = null;
            if (_LandingType == EBatchAddLanding.IOS)
            {
                externalType = "IOS";
            }
            else if (_LandingType == EBatchAddLanding.Android)
            {
                externalType = "EVENT_ANDROID";
            }
            var Promotion = new ModuleSelectPromotion(externalType);
            Promotion.SetAccount(_Accid);
            // Nothing changes if the dialog is cancelled or returns no data.
            if (ShellWindow.PopupShowDialog("选择推广对象", Promotion, Window.GetWindow(this)))
            {
                var PromotionData = Promotion.Result.Data;
                if (PromotionData == null)
                {
                    return;
                }
                _PromotionData = PromotionData;
                JwTextBox_AssetName.Text = PromotionData.ExternalName;
                // Without an ExternalId only the name is shown, and the old target lists stay.
                if (PromotionData.ExternalId != null)
                {
                    // IsSiteId picks the request shape: a site sends SITE with SiteId, anything
                    // else sends EVENT with AssetId; the other id is null.
                    QuaveNor.Toutiao.ToolsEventConvertOptimizedGoalList toolsEventConvertOptimizedGoalList = new ToolsEventConvertOptimizedGoalList
                    {
                        AdvertiserId = _Accid,
                        LandingType = ELandingType.RESOURCE_URL,
                        MarketingPurpose = _MarketingPurpose,
                        AssetType = PromotionData.IsSiteId ? "SITE" : "EVENT",
                        SiteId = PromotionData.IsSiteId ? PromotionData.ExternalId : null,
                        AssetId = PromotionData.IsSiteId ? null : PromotionData.ExternalId,
                        AppType = _PromotionData.AppType,
                        CampaignType = GroupType == ECampaignType.REGULAR ? "SEARCH" : "CATALOG"
                    };
                    ToolsEventConvertOptimizedGoalInfo[] times = QuaveNor.Toutiao.Tools.EventConvertOptimizedGoal(_Accid, toolsEventConvertOptimizedGoalList).Datas;
                    _childs = new List<JwComboBoxItem>();
                    _deepChilds = new Dictionary<string, List<JwComboBoxItem>>();
                    if (times != null && times.Length > 0)
                    {
                        foreach (ToolsEventConvertOptimizedGoalInfo item in times)
                        {
                            // AssetIdss is overwritten for each info block, so only the asset ids
                            // of the last block reach GetValue. A block with null AssetIds leaves
                            // AssetIdss null.
                            AssetIdss = item.AssetIds?.ToList();
                            foreach (Goals goals in item.Goals)
                            {
                                _childs.Add(new JwComboBoxItem()
                                {
                                    Content = goals.OptimizationName,
                                    Value = goals.OptimizationName,
                                    Key = goals.ExternalAction
                                });
                                if (goals.DeepGoals != null)
                                {
                                    foreach (DeepGoals item1 in goals.DeepGoals)
                                    {
                                        if (_deepChilds.TryGetValue(goals.ExternalAction, out var value))
                                        {
                                            value.Add(new JwComboBoxItem()
                                            {
                                                Content = item1.OptimizationName,
                                                Value = item1.OptimizationName,
                                                Key = item1.DeepExternalAction
                                            });
                                        }
                                        else
                                        {
                                            _deepChilds.Add(goals.ExternalAction, new List<JwComboBoxItem>() {
                                            new JwComboBoxItem()
                                            {
                                                Content = item1.OptimizationName,
                                                Value = item1.OptimizationName,
                                                Key = item1.DeepExternalAction
                                            }
                                            });
                                        }
                                    }
                                }
                            }

                        }

                    }
                    // The current key is read before ItemsSource is replaced. For example, if pay
                    // was selected and the new reply also has pay, it is reselected; otherwise the
                    // combo gets the new list with nothing restored. When keys repeat, only the
                    // first match is used.
                    var seach = _childs?.FindAll((a) => a.Key == JwComboBox_ConvTarget.GetSelectedKey<string>());
                    if (seach != null && seach.Count > 0)
                    {
                        JwComboBox_ConvTarget.ItemsSource = _childs;
                        JwComboBox_ConvTarget.SetSelectedByKey(seach?.First().Key);
                    }
                    else
                    {
                        JwComboBox_ConvTarget.ItemsSource = _childs;
                    }
                }
            }

        }
        /// <summary>
        /// Builds the conversion from the controls and validates it. Checks run in this order: bid
        /// number, bid range, deep bid, then a selected target, so the first failure found is the
        /// one reported; the target check comes last even though the target fields are read first.
        /// </summary>
        public Result<ModelConvert> GetValue()
        {
            ModelConvert result = new ModelConvert();
            // LINK with APP_PROMOTION fills targets only in mode 1; in mode 0 ExternalAction stays
            // unset and only the bids and the option are returned.
            if (_LandingType == EBatchAddLanding.LINK)
            {
                if (_MarketingPurpose == EMarketingPurpose.APP_PROMOTION)
                {
                    if (JwGroupBox_DataInterconnectionMode.GetSelectedKey<int>() == 1)
                    {

                        result.AssetIds = AssetIdss;
                        result.ExternalAction = JwComboBox_ConvTarget.GetSelectedKey<string>();
                        if (!string.IsNullOrEmpty(JwComboBox_DeepConvert.GetSelectedKey<string>()))
                        {
                            result.DeepExternalAction = JwComboBox_DeepConvert.GetSelectedKey<string>();
                        }

                    }
                }
                else
                {
                    // Other LINK purposes always take the selected key; CUSTOMER_DEMAND in mode 1
                    // also adds asset ids and the deep action.
                    result.ExternalAction = JwComboBox_ConvTarget.GetSelectedKey<string>();
                    if (JwGroupBox_DataInterconnectionMode.GetSelectedKey<int>() == 1 && _MarketingPurpose == EMarketingPurpose.CUSTOMER_DEMAND)
                    {
                        // A picked promotion's ExternalId is used; without one the preloaded
                        // asset ids are kept.
                        result.AssetIds = _PromotionData.ExternalId.HasValue ? new List<long> { _PromotionData.ExternalId.Value } : AssetIdss;
                        result.ExternalAction = JwComboBox_ConvTarget.GetSelectedKey<string>();
                        if (!string.IsNullOrEmpty(JwComboBox_DeepConvert.GetSelectedKey<string>()))
                        {
                            result.DeepExternalAction = JwComboBox_DeepConvert.GetSelectedKey<string>();
                        }
                    }
                }
            }
            else
            {
                // Non-LINK APP_PROMOTION uses the package goals and asset ids loaded by
                // SetPromotionContent, and also sets TrackUrlGroupType.
                if (_MarketingPurpose == EMarketingPurpose.APP_PROMOTION)
                {
                    result.AssetIds = AssetIdss;
                    result.ExternalAction = JwComboBox_ConvTarget.GetSelectedKey<string>();
                    if (!string.IsNullOrEmpty(JwComboBox_DeepConvert.GetSelectedKey<string>()))
                    {
                        result.DeepExternalAction = JwComboBox_DeepConvert.GetSelectedKey<string>();
                    }
                    result.TrackUrlGroupType = "CONVERSIONS";
                }
                else if (JwComboBox_ConvTarget.GetSelectedValue() == "预下单")
                {
                    result.ExternalAction = "form";
                }
                else if (JwComboBox_ConvTarget.GetSelectedValue() == "下单")
                {
                    result.ExternalAction = "order_confirmation";
                }
                else if (JwComboBox_ConvTarget.GetSelectedValue() == "付费")
                {
                    result.ExternalAction = "pay";
                }
                else if (JwComboBox_ConvTarget.GetSelectedValue() == "游戏点击关键行为")
                {
                    result.ExternalAction = "want_to_click";
                }
            }
            // double.TryParse reads the text under the current culture; empty or non-numeric text
            // fails, with the bid group's current title in the message.
            if (!double.TryParse(JwTextBox_ConvBid.Text, out double BidCpmValue))
            {
                return Result.Fail(JwGroupBox_Bid.TitleText + "出价数值有误");
            }
            double BidValue = 0.0;
            // Mode 3 keeps the number in CpaBid with Bid 0, while modes 0 and 1 move it to Bid and
            // zero CpaBid. Example: mode 0 with 5 gives Bid 5, CpaBid 0, CPA_BID; mode 3 with 50
            // gives Bid 0, CpaBid 50, CONVERT_BID. Bounds are inclusive, so 0.1 passes mode 3 and
            // 0.2 passes mode 0.
            if (_PriceType == 3)
            {
                if (BidCpmValue < 0.1 || BidCpmValue > 10000.0)
                {
                    return Result.Fail("投放价值范围0.1~10000");
                }
            }
            else if (_PriceType == 0)
            {
                if (BidCpmValue < 0.2 || BidCpmValue > 100.0)
                {
                    return Result.Fail("转化出价范围0.2~100");
                }
                BidValue = BidCpmValue;
                BidCpmValue = 0.0;
            }
            else if (_PriceType == 1)
            {
                if (BidCpmValue < 4.0 || BidCpmValue > 100.0)
                {
                    return Result.Fail("目标ROI范围4.0~100.0");
                }
                BidValue = BidCpmValue;
                BidCpmValue = 0.0;
            }
            result.Bid = BidValue;
            result.CpaBid = BidCpmValue;
            // 0 maps to CPA_BID, 1 to ROI_BID, and every other code to CONVERT_BID.
            result.Pricing = ((_PriceType == 0) ? EPlanBidType.CPA_BID : ((_PriceType == 1) ? EPlanBidType.ROI_BID : EPlanBidType.CONVERT_BID));


            if (this.AdjustCpa == 1)
            {
                this.ModuleDeepBidType.SetType(1);
            }

            // The deep bid control validates itself; only its first failure message is passed on.
            var DeepData = this.ModuleDeepBidType.GetValue();
            if (DeepData.State != ResultState.Success)
            {
                return Result.Fail(DeepData.Fails[0]);
            }
            result.DeepBid = DeepData.Data;
            // Only the first selected target is copied into ConvertOption, including its Tag.
            List<JwComboBoxItem> items = JwComboBox_ConvTarget.GetSelectedItems();
            if (items != null && items.Count > 0)
            {
                result.ConvertOption = new KeyValueItem
                {
                    Key = items[0].Key,
                    Value = items[0].Value,
                    Tag = items[0].Tag
                };
                return Result.Success(result);
            }
            return Result.Fail("转化目标不能为空");
        }

        /// <summary>
        /// Restores a saved conversion; null input is ignored. Only the target key, CpaBid and the
        /// deep bid are written back, so Bid, ExternalAction and the asset ids are not put back
        /// into the controls.
        /// </summary>
        public void SetValue(ModelConvert aData)
        {
            if (aData == null)
            {
                return;
            }
            // Stored first so the target handler can reselect DeepExternalAction when the deep
            // list is rebuilt.
            _ModelConvert = aData;
            if (aData.ConvertOption != null)
            {
                JwComboBox_ConvTarget.SetSelectedByKey(aData.ConvertOption.Key);
            }
            if (aData.CpaBid.HasValue)
            {
                // CpaBid holds the entered bid only for mode 3; data saved in modes 0 or 1 has
                // CpaBid 0, which is what appears here.
                JwTextBox_ConvBid.Text = aData.CpaBid.ToString();
            }
            if (aData.DeepBid != null)
            {
                this.ModuleDeepBidType.SetValue(aData.DeepBid);
            }
        }

        /// <summary>
        /// Delegates to GetValue, so the same checks and messages apply.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }
        /// <summary>
        /// Sets the pay-mode text, the starting _PriceType and the deep bid visibility from
        /// purpose, landing and group type. For APP_PROMOTION with a non-REGULAR group only the
        /// label changes, so _PriceType keeps its current value (3 at construction); for
        /// APP_PROMOTION with LINK only the deep bid visibility is set.
        /// </summary>
        public void SetPricing()
        {
            if (_MarketingPurpose == EMarketingPurpose.APP_PROMOTION)
            {
                if (_LandingType == EBatchAddLanding.IOS || _LandingType == EBatchAddLanding.Android)
                {
                    if (GroupType == ECampaignType.REGULAR)
                    {
                        JwGroupBox_PayMode.ItemsText = "按广告组价值出价";
                        _PriceType = 3;
                    }
                    else
                    {
                        JwGroupBox_PayMode.ItemsText = "按广告计划ROI出价";
                    }
                }
                JwGroupBox_DeepBidType.Visibility = Visibility.Visible;
            }
            else if (_MarketingPurpose == EMarketingPurpose.CUSTOMER_DEMAND)
            {
                JwGroupBox_PayMode.ItemsText = "按广告组价值出价";
                _PriceType = 3;
                JwGroupBox_DeepBidType.Visibility = Visibility.Collapsed;
            }
            else
            {
                // Other purposes read the target key as an int: 0 gives ROI mode 1, anything else
                // gives conversion mode 0. At construction this runs before SetConvert fills the
                // combo.
                if (JwComboBox_ConvTarget.GetSelectedKey<int>() == 0)
                {
                    JwGroupBox_PayMode.ItemsText = "按价值出价";
                    _PriceType = 1;
                }
                else
                {
                    JwGroupBox_PayMode.ItemsText = "按转化出价";
                    _PriceType = 0;
                }
                JwGroupBox_DeepBidType.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Fills the target combo with fixed lists for VIDEO and CUSTOMER_DEMAND, or starts the
        /// package goal request for non-LINK APP_PROMOTION. It then sets the mode label and the
        /// visibility of the mode and promotion groups.
        /// </summary>
        public void SetConvert()
        {
            if (_MarketingPurpose == EMarketingPurpose.VIDEO)
            {
                this.JwComboBox_ConvTarget.SetDataSource(new List<JwComboBoxItem> {
                    new JwComboBoxItem(){ Content = "支付回传",Value = "支付回传", Key = "order_confirmation" },
                    new JwComboBoxItem(){ Content = "表单提交", Value = "表单提交",Key = "form" }
                });
            }
            else if (_MarketingPurpose == EMarketingPurpose.CUSTOMER_DEMAND)
            {
                if (_LandingType == EBatchAddLanding.Android)
                {
                    this.JwComboBox_ConvTarget.SetDataSource(new List<JwComboBoxItem> {
                        new JwComboBoxItem(){ Content = "下载",Value = "下载", Key = "DOWNLOAD_APP_ANDROID" },
                        new JwComboBoxItem(){ Content = "下单", Value = "下单", Key = "ANDRIOD_DOWNLOAD_START" }
                    });
                }
                else if (_LandingType == EBatchAddLanding.IOS)
                {
                    // iOS CUSTOMER_DEMAND gets an empty list, so nothing can be selected and
                    // GetValue fails on the target check.
                    this.JwComboBox_ConvTarget.SetDataSource(new List<JwComboBoxItem>());
                }
                else if (_LandingType == EBatchAddLanding.LINK)
                {
                    // Mode 0 offers two targets that share the key form, so SetSelectedByKey with
                    // form cannot tell them apart, and both give ExternalAction form in GetValue.
                    // In any other mode the combo is left unchanged here.
                    if (JwGroupBox_DataInterconnectionMode.GetSelectedKey<int>() == 0)
                    {
                        this.JwComboBox_ConvTarget.SetDataSource(new List<JwComboBoxItem> {
                        new JwComboBoxItem(){ Content = "预下单",Value = "预下单", Key = "form" },
                        new JwComboBoxItem(){ Content = "表单提交", Value = "表单提交",Key = "form" }
                    });
                    }
                }
            }
            else if (_MarketingPurpose == EMarketingPurpose.APP_PROMOTION)
            {
                // For a LINK landing this label is overwritten by 活动页 below.
                this.JwGroupBox_DataInterconnectionMode.ItemsText = "定向组";
                if (_LandingType != EBatchAddLanding.LINK)
                {
                    SetPromotionContent();
                }
            }
            // LINK shows the mode group, and shows the promotion group for every purpose but
            // VIDEO. Other landings show the mode group only for APP_PROMOTION and never show the
            // promotion group.
            if (_LandingType == EBatchAddLanding.LINK)
            {
                if (_MarketingPurpose != EMarketingPurpose.VIDEO)
                {
                    JwGroupBox_DataInterconnectionMode.ItemsText = "活动页";
                }
                else
                {
                    JwGroupBox_DataInterconnectionMode.ItemsText = "落地页";
                }
                this.JwGroupBox_DataInterconnectionMode.Visibility = Visibility.Visible;
                this.JwGroupBox_Promotion.Visibility = ((_MarketingPurpose == EMarketingPurpose.VIDEO) ? Visibility.Collapsed : Visibility.Visible);
            }
            else
            {
                this.JwGroupBox_DataInterconnectionMode.Visibility = ((_MarketingPurpose == EMarketingPurpose.APP_PROMOTION) ? Visibility.Visible : Visibility.Collapsed);
                this.JwGroupBox_Promotion.Visibility = Visibility.Collapsed;
            }
        }
        /// <summary>
        /// Requests goals for the app package and rebuilds the target and deep maps from the reply;
        /// it does nothing for VIDEO, CUSTOMER_DEMAND or an empty package name.
        /// </summary>
        public void SetPromotionContent()
        {
            if (_MarketingPurpose == EMarketingPurpose.VIDEO || _MarketingPurpose == EMarketingPurpose.CUSTOMER_DEMAND)
            {
                return;
            }
            if (string.IsNullOrEmpty(AppPackageName))
            {
                return;
            }

            // Package requests use DIRECT landing and the PACKAGE asset type with no site or asset
            // id. AppType is IOS, EVENT_ANDROID or null by landing, and a non-REGULAR group sends
            // CPC rather than the CATALOG used by the asset requests.
            ToolsEventConvertOptimizedGoalList toolsEventConvertOptimizedGoalList = new ToolsEventConvertOptimizedGoalList
            {
                AdvertiserId = _Accid,
                LandingType = ELandingType.DIRECT,
                MarketingPurpose = _MarketingPurpose,
                AssetType = "PACKAGE",
                SiteId = null,
                AssetId = null,
                PackageName = AppPackageName,
                AppType = ((_LandingType == EBatchAddLanding.IOS) ? "IOS" : ((_LandingType == EBatchAddLanding.Android) ? "EVENT_ANDROID" : null)),
                CampaignType = (GroupType == ECampaignType.REGULAR ? "SEARCH" : "CPC")
            };

            ToolsEventConvertOptimizedGoalInfo[] times = QuaveNor.Toutiao.Tools.EventConvertOptimizedGoal(_Accid, toolsEventConvertOptimizedGoalList).Datas;
            _childs = new List<JwComboBoxItem>();
            _deepChilds = new Dictionary<string, List<JwComboBoxItem>>();
            if (times != null && times.Length > 0)
            {
                foreach (ToolsEventConvertOptimizedGoalInfo item in times)
                {
                    // Asset ids from the reply replace AssetIdss block by block, as in the
                    // promotion picker.
                    AssetIdss = item.AssetIds?.ToList();
                    foreach (Goals goals in item.Goals)
                    {
                        _childs.Add(new JwComboBoxItem()
                        {
                            Content = goals.OptimizationName,
                            Value = goals.OptimizationName,
                            Key = goals.ExternalAction
                        });
                        if (goals.DeepGoals != null)
                        {
                            foreach (DeepGoals item1 in goals.DeepGoals)
                            {
                                if (_deepChilds.TryGetValue(goals.ExternalAction, out var value))
                                {
                                    value.Add(new JwComboBoxItem()
                                    {
                                        Content = item1.OptimizationName,
                                        Value = item1.OptimizationName,
                                        Key = item1.DeepExternalAction
                                    });
                                }
                                else
                                {
                                    _deepChilds.Add(goals.ExternalAction, new List<JwComboBoxItem>() {
                                            new JwComboBoxItem()
                                            {
                                                Content = item1.OptimizationName,
                                                Value = item1.OptimizationName,
                                                Key = item1.DeepExternalAction
                                            }
                                            });
                                }

                            }
                        }
                    }
                }
            }
            // A null or empty reply still replaces the combo's items, with an empty list.
            JwComboBox_ConvTarget.ItemsSource = _childs;
        }
    }
}
