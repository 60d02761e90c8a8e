/*
 * Lets the user pick an optimization conversion target, and optionally a deep conversion target,
 * for an ad being copied under one account, and returns the choice as a GetConvData result. The
 * constructor stores the caller's context and runs SetConvert through UpdateConv. SetConvert fills
 * the target combo box either from fixed key lists or from the account's goal list fetched through
 * Tools.EventConvertOptimizedGoal. For link landings the constructor also looks up the first asset
 * id in local tables and fetches goals for it. Fetched goals are flattened into ConvTargets and
 * DictDeepConvTargets, which the target-selection handler later reads to fill the deep combo box,
 * and ResultFilter reads the final selection through GetValue.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.TouTiao.Helper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ActiveConvert = global::QuaveNor.Model.ActiveConvert;

namespace Prilarix.TouTiao.Client.Controls.Modules
{
    /// <summary>
    /// ModuleCopyConvert.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleCopyConvert : UserControlPopup, IResultFilter<GetConvData>
    {
        /// <summary>
        /// Account id; it is sent to the goal API as both the request account and AdvertiserId, and
        /// DBKeyHelper turns it into the database index for the asset lookups.
        /// </summary>
        public long _Accid { get; set; }

        // EConvToolSource 是一个枚举类型，用于区分不同来源的转换工具
        private Dictionary<EConvToolSource, List<ActiveConvert>> dictionary = new Dictionary<EConvToolSource, List<ActiveConvert>>();

        /// <summary>
        /// Landing kind chosen by the caller; SetConvert branches on it (Android, PROGRAM_PAGE,
        /// LINK, LIVE) to pick the target list and to decide which panels are shown.
        /// </summary>
        public EBatchAddLanding _LandingType { get; set; }

        private int eType;

        public ELandingType landingType = ELandingType.Native;

        /// <summary>
        /// Nullable; the promotion click handler reads .Value, so it must be set before that button
        /// is used.
        /// </summary>
        public EMarketingPurpose? MarketingPurpose { get; set; }

        /// <summary>
        /// Never assigned in this class, so it keeps the enum default unless a caller sets it; it
        /// picks the CampaignType sent to the goal API and which live target list is shown.
        /// </summary>
        public ECampaignType GroupType { get; set; }

        public EInventoryContent? _PromotionContent { get; set; }

        /// <summary>
        /// 应用下载类型 : DIRECT_DOWNLOAD-应用商店直接跳转，QUICK_DOWNLOAD-应用程序内下载
        /// </summary>
        public EGroupAppDownloadType? _AppType { get; set; }

        /// <summary>
        /// Package name read only by SetPromotionContent, which returns without a request when it
        /// is null or empty.
        /// </summary>
        public string _PackageName { get; set; }

        public string _SourceConvert { get; set; }

        /// <summary>
        /// Deep action of the source ad; when the account's deep list is shown, the target handler
        /// preselects it by key.
        /// </summary>
        public string _SourceDeepConvert { get; set; }

        /// <summary>
        /// Promotion picked in the ModuleSelectPromotion dialog; until one is picked this is a
        /// fresh instance, and its ExternalName and AppType are what GetValue and the constructor's
        /// request read.
        /// </summary>
        private PromotionContent SelectData = new PromotionContent();

        /// <summary>
        /// Conversion targets built from the goal API, one item per goal with Key set to
        /// ExternalAction; each fetch replaces the list rather than appending to it.
        /// </summary>
        List<JwComboBoxItem> ConvTargets = new List<JwComboBoxItem>();

        /// <summary>
        /// Deep targets grouped by the parent goal's ExternalAction; the target handler looks up
        /// the selected key here while mode key 1 is selected.
        /// </summary>
        Dictionary<string, List<JwComboBoxItem>> DictDeepConvTargets = new Dictionary<string, List<JwComboBoxItem>>();

        /// <summary>
        /// Asset ids from the caller; SetPromotionContent and the promotion click handler overwrite
        /// them with the ids the goal API returns, and GetValue sends the first one.
        /// </summary>
        private List<long> NewAssetIds = new List<long>();

        public ModuleCopyConvert(long accountId, EBatchAddLanding apType, string package,
            EMarketingPurpose _MarketingPurpose, string sourceConvert, string deepExternalAction, List<long> _AssetIds)
        {
            // InitializeComponent must run first, because every line below touches controls named
            // in the XAML, and those exist only after it runs.
            this.InitializeComponent();

            _Accid = accountId;
            _LandingType = apType;
            _PackageName = package;
            _SourceConvert = sourceConvert;
            _SourceDeepConvert = deepExternalAction;
            MarketingPurpose = _MarketingPurpose;
            // The caller's list object is kept, not copied, and it is replaced whenever goals are
            // fetched.
            NewAssetIds = _AssetIds;

            // The handlers are attached before UpdateConv so that they are live for any selection
            // made once the lists are filled.
            this.JwComboBox_ConvTarget.Selected += JwComboBox_ConvTarget_Selected;
            this.JwGroupBox_DataInterconnectionMode.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(DataInterconnectionMode_SelectionChanged);

            // Fills the target list for the current purpose and landing kind; an exception inside
            // is logged and swallowed, so the constructor goes on in every case.
            UpdateConv();

            // && binds tighter than ||, so this reads as (PROMOTION_WEBSITE and LINK) or
            // (GAME_MATERIAL and LINK): only link landings of these two purposes look up the asset
            // and fetch account goals here.
            if (MarketingPurpose == EMarketingPurpose.PROMOTION_WEBSITE && apType == EBatchAddLanding.LINK || MarketingPurpose == EMarketingPurpose.GAME_MATERIAL && apType == EBatchAddLanding.LINK)
            {
                // Without an asset id there is nothing to look up, and the target list keeps
                // whatever SetConvert put there.
                if (NewAssetIds != null && NewAssetIds.Count > 0)
                {
                    // Narrows the mode group to the single optimization-target option.
                    JwGroupBox_DataInterconnectionMode.ItemsText = "效果优化转化目标";
                    string assetName = string.Empty;
                    // Records which table matched: 1 for event assets or landing groups, 2 for
                    // sites, and 0 when none did. It decides the AssetType and which id field the
                    // goal request below sends.
                    int assetType = 0;

                    //落地页
                    if (string.IsNullOrEmpty(assetName))
                    {
                        // The three lookups run in order (event assets, then sites, then landing
                        // groups), each only while no name has been found, and all of them use the
                        // first id in NewAssetIds.
                        Command sel = Data.V3.TouTiao.MaterialEventAssets.Select(Prilarix.Data.V3.TouTiao.MaterialEventAssets.AssetId, Prilarix.Data.V3.TouTiao.MaterialEventAssets.AssetName);
                        sel.WhereBuilder = Prilarix.Data.V3.TouTiao.MaterialEventAssets.AssetId == NewAssetIds.First().ToString();
                        var result = sel.ExecuteDataReader(DBKeyHelper.GetDBIndex(_Accid)).Read();
                        // If several rows match, each one overwrites assetName, so the last row
                        // wins; a row with an empty name lets the next table be tried.
                        foreach (var aitem in result)
                        {
                            assetName = aitem[Prilarix.Data.V3.TouTiao.MaterialEventAssets.AssetName].ToString();
                            assetType = 1;
                        }
                    }

                    //微信小程序
                    if (string.IsNullOrEmpty(assetName))
                    {
                        Command sel = Data.V3.TouTiao.MaterialSite.Select(Prilarix.Data.V3.TouTiao.MaterialSite.SiteId, Prilarix.Data.V3.TouTiao.MaterialSite.Name);
                        sel.WhereBuilder = Prilarix.Data.V3.TouTiao.MaterialSite.SiteId == NewAssetIds.First().ToString();
                        var result = sel.ExecuteDataReader(DBKeyHelper.GetDBIndex(_Accid)).Read();
                        foreach (var aitem in result)
                        {
                            assetName = aitem[Prilarix.Data.V3.TouTiao.MaterialSite.Name].ToString();
                            assetType = 2;
                        }
                    }

                    //程序化落地页
                    if (string.IsNullOrEmpty(assetName))
                    {
                        Command sel = Data.V3.TouTiao.MaterialLandingGroup.Select(Prilarix.Data.V3.TouTiao.MaterialLandingGroup.GroupId, Prilarix.Data.V3.TouTiao.MaterialLandingGroup.GroupTitle);
                        sel.WhereBuilder = Prilarix.Data.V3.TouTiao.MaterialLandingGroup.GroupId == NewAssetIds.First().ToString();
                        var result = sel.ExecuteDataReader(DBKeyHelper.GetDBIndex(_Accid)).Read();
                        foreach (var aitem in result)
                        {
                            assetName = aitem[Prilarix.Data.V3.TouTiao.MaterialLandingGroup.GroupTitle].ToString();
                            assetType = 1;
                        }
                    }

                    // Shows the matched name, or an empty box if no table had the id, and makes
                    // the promotion group visible.
                    this.JwTextBox_AssetName.Text = assetName;
                    this.JwGroupBox_Promotion.Visibility = System.Windows.Visibility.Visible;
                    //帐户转化目标列表
                    var accountConv = QuaveNor.Toutiao.Tools.EventConvertOptimizedGoal(_Accid, new ToolsEventConvertOptimizedGoalList()
                    {
                        AdvertiserId = _Accid,
                        LandingType = ELandingType.PromotionWebsite,
                        MarketingPurpose = _MarketingPurpose,
                        AssetType = assetType == 1 ? "LANDING_PAGE" : "MICRO_PAGE",
                        SiteId = assetType == 1 ? null : MyConvert.ToNullableLong(NewAssetIds.First()),
                        AssetId = assetType == 1 ? MyConvert.ToNullableLong(NewAssetIds.First()) : null,
                        AppType = this.SelectData.AppType,
                        CampaignType = GroupType == ECampaignType.INTERNAL_PUSH ? "CSJ_SHOPPING_CART" : "CSJ_LIVE_PROMOTION"
                    });

                    // The request above sends LANDING_PAGE with AssetId when assetType is 1, and
                    // MICRO_PAGE with SiteId otherwise. For example, a hit in the site table (2)
                    // and no hit at all (0) both go out as MICRO_PAGE, with SiteId set to the
                    // first asset id. GroupType is still its default here because the constructor
                    // never sets it, so a value set after construction does not affect this
                    // request.
                    ConvTargets = new List<JwComboBoxItem>();

                    // Reset before filling, so the response replaces any earlier targets and deep
                    // groups.
                    DictDeepConvTargets = new Dictionary<string, List<JwComboBoxItem>>();

                    if (accountConv.Datas != null && accountConv.Datas.Length > 0)
                    {
                        foreach (var item in accountConv.Datas)
                        {
                            // Each goal adds one combo item even if its ExternalAction repeats.
                            // For example, two goals both keyed A give two A entries in
                            // ConvTargets, while their deep goals merge into one list under A in
                            // DictDeepConvTargets.
                            foreach (var goal in item.Goals)
                            {
                                this.ConvTargets.Add(new JwComboBoxItem()
                                {
                                    Content = goal.OptimizationName,
                                    Value = goal.OptimizationName,
                                    Key = goal.ExternalAction
                                });

                                if (goal.DeepGoals != null)
                                {
                                    foreach (var deepGoal in goal.DeepGoals)
                                    {
                                        // The first deep goal for a parent key creates that key's
                                        // list and later ones append to it, so deep items keep the
                                        // order of the response.
                                        if (DictDeepConvTargets.TryGetValue(goal.ExternalAction, out List<JwComboBoxItem> listName))
                                        {
                                            listName.Add(new JwComboBoxItem()
                                            {
                                                Content = deepGoal.OptimizationName,
                                                Value = deepGoal.OptimizationName,
                                                Key = deepGoal.DeepExternalAction
                                            });
                                        }
                                        else
                                        {
                                            DictDeepConvTargets.Add(goal.ExternalAction,
                                                new List<JwComboBoxItem>()
                                                {
                                                    new JwComboBoxItem()
                                                    {
                                                        Content = deepGoal.OptimizationName,
                                                        Value = deepGoal.OptimizationName,
                                                        Key = deepGoal.DeepExternalAction
                                                    }
                                                });
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Assigned after the list is built; the deep combo box is filled only later,
                    // when a target is selected.
                    this.JwComboBox_ConvTarget.ItemsSource = this.ConvTargets;
                }
            }
        }

        /// <summary>
        /// Called when a conversion target is chosen, and replayed by
        /// DataInterconnectionMode_SelectionChanged. It first shows a fixed four-item deep list for
        /// the two POST_UNDER keys, and hides and clears the deep panel for any other key. Then, if
        /// mode key 1 is selected, it replaces that fixed list with the account's deep goals for
        /// the same key, or hides the panel when the account has none.
        /// </summary>
        private void JwComboBox_ConvTarget_Selected(JwComboBoxItem item)
        {
            // A null item leaves both panels as they are.
            if (item == null)
                return;

            // Only these two keys get the fixed deep options.
            if (item.Key == "POST_UNDER_ACTIVATE" || item.Key == "POST_UNDER_REGISTER")
            {
                this.JwGroupBox_DeepConvertName.Visibility = System.Windows.Visibility.Visible;
                this.JwComboBox_DeepConvert.ItemsSource = new List<JwComboBoxItem>()
                {
                    new JwComboBoxItem()
                    {
                        Key = "SUCF_SUCCESS_PAY",
                        Value = "次留付费"
                    },
                    new JwComboBoxItem()
                    {
                        Key = "SUCF_NEXT_RETENTION",
                        Value = "次留"
                    },
                    new JwComboBoxItem()
                    {
                        Key = "SUCF_THREE_RETENTION",
                        Value = "3天复登"
                    },
                    new JwComboBoxItem()
                    {
                        Key ="SUCF_SEVEN_RETENTION",
                        Value = "7天复登"
                    }
                };
            }
            else
            {
                // While this panel is hidden, GetValue does not read the deep combo box, so no
                // deep action is returned.
                this.JwGroupBox_DeepConvertName.Visibility = System.Windows.Visibility.Collapsed;
                this.JwComboBox_DeepConvert.Text = "";
            }

            // Mode key 1 swaps the fixed deep list for the account's own list; with any other key
            // the fixed list set above stays.
            if (this.JwGroupBox_DataInterconnectionMode.GetSelectedKey<int>() == 1)
            {
                if (item.Key == "POST_UNDER_ACTIVATE" || item.Key == "POST_UNDER_REGISTER")
                {
                    //既有数据互通也有统计转化

                    if (this.DictDeepConvTargets.TryGetValue(item.Key, out List<JwComboBoxItem> listName))
                    {
                        // An empty list for the key hides the deep panel, the same as a missing
                        // key below.
                        if (listName != null && listName.Count > 0)
                        {
                            this.JwGroupBox_DeepConvertName.Visibility = Visibility.Visible;
                            this.JwComboBox_DeepConvert.ItemsSource = listName;
                        }
                        else
                        {
                            this.JwGroupBox_DeepConvertName.Visibility = Visibility.Collapsed;
                            this.JwComboBox_DeepConvert.Text = "";
                        }

                        // The source ad's deep action is preselected by key whenever the target
                        // key is found in DictDeepConvTargets, even when that list was empty and
                        // the panel was just hidden.
                        if (!string.IsNullOrEmpty(_SourceDeepConvert))
                            this.JwComboBox_DeepConvert.SetSelectedByKey(_SourceDeepConvert);
                    }
                    else
                    {
                        // No deep goals were returned for this target, so the fixed list shown
                        // above is hidden again.
                        this.JwGroupBox_DeepConvertName.Visibility = Visibility.Collapsed;
                        this.JwComboBox_DeepConvert.Text = "";
                    }
                }
            }
        }

        /// <summary>
        /// Wraps SetConvert so that a failure, including one thrown by the goal API call in
        /// SetPromotionContent, only writes a log entry; whatever SetConvert set before the
        /// exception stays in place.
        /// </summary>
        private void UpdateConv()
        {
            try
            {
                SetConvert();
            }
            catch (System.Exception ex)
            {
                log4net.LogManager.GetLogger(typeof(ModuleCopyConvert)).Error("智能更新速度优化转化", ex);
            }
        }

        /// <summary>
        /// Result object on which GetValue calls Success and Fail.
        /// </summary>
        public Result<GetConvData> Result { get; private set; } = new Result<GetConvData>();

        /// <summary>
        /// Reads the current choice into a GetConvData. It succeeds only when at least one
        /// conversion target is selected, and otherwise returns a failure with a message. Only the
        /// first selected target and the first selected deep target are used, and the deep one only
        /// while the deep panel is visible.
        /// </summary>
        public Result<GetConvData> GetValue()
        {
            GetConvData getConvData = new GetConvData();

            //转化的数据
            List<JwComboBoxItem> selectConvItem = null;
            // Stays null while the deep panel is hidden, so the deep fields of the result stay
            // unset.
            List<JwComboBoxItem> selectDeepConvItem = null;

            /*素材Id*/
            selectConvItem = JwComboBox_ConvTarget.GetSelectedItems();

            //深度
            if (this.JwGroupBox_DeepConvertName.Visibility == Visibility.Visible)
            {
                selectDeepConvItem = this.JwComboBox_DeepConvert.GetSelectedItems();
            }

            // Success needs a main target; a deep target alone is not enough.
            if (selectConvItem != null && selectConvItem.Count > 0)
            {
                // With a null or empty NewAssetIds this yields null.
                getConvData.AssetId = NewAssetIds != null && NewAssetIds.Count > 0 ? NewAssetIds.First() : null;
                // AssetName comes from the promotion picked in the dialog, not from the name the
                // constructor's table lookup put in the text box.
                getConvData.AssetName = this.SelectData.ExternalName;
                // The first selected item supplies both the key sent as ExternalAction and its
                // display text.
                getConvData.ExternalAction = selectConvItem?.First().Key;
                getConvData.ExternalActionName = selectConvItem?.First().Value;

                //深度
                if (selectDeepConvItem != null && selectDeepConvItem.Count > 0)
                {
                    getConvData.DeepExternalAction = selectDeepConvItem?.First().Key;
                    getConvData.DeepExternalActionName = selectDeepConvItem?.First().Value;
                }

                return Result.Success(getConvData);
            }

            return Result.Fail("获取效果优化数据失败 ! ");
        }

        public void SetValue(GetConvData aData)
        {

        }

        /// <summary>
        /// Base-class hook for reading the result; it delegates to GetValue, so the same success
        /// rule applies.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// Opens ModuleSelectPromotion for this account. When the dialog returns true with data, it
        /// stores the promotion and shows its name, and if the promotion has an ExternalId it
        /// fetches the account's goals for it again. The target list is then rebuilt, and the
        /// previously selected key is selected again when the new list still contains it.
        /// </summary>
        private void JwButton_SelectPromotion_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            var get = new ModuleSelectPromotion(null);
            get.SetAccount(_Accid);

            // A false dialog result leaves everything unchanged.
            if (ShellWindow.PopupShowDialog("已选推广", get, Window.GetWindow(this)))
            {
                var select = get.Result.Data;
                // A confirmed dialog without data also changes nothing.
                if (select == null)
                    return;

                // Stored before the fetch, so GetValue reports this promotion's ExternalName even
                // if the goal request throws.
                this.SelectData = select;

                this.JwTextBox_AssetName.Text = select.ExternalName;

                //帐户转化目标列表

                if (select.ExternalId.HasValue)
                {
                    // A site selection goes out as MICRO_PAGE with SiteId, and anything else as
                    // LANDING_PAGE with AssetId. MarketingPurpose.Value throws
                    // InvalidOperationException when MarketingPurpose is null. Unlike the
                    // constructor's request, this one sends no AppType.
                    var accountConv = QuaveNor.Toutiao.Tools.EventConvertOptimizedGoal(_Accid, new ToolsEventConvertOptimizedGoalList()
                    {
                        AdvertiserId = _Accid,
                        LandingType = ELandingType.PromotionWebsite,
                        MarketingPurpose = this.MarketingPurpose.Value,
                        AssetType = select.IsSiteId ? "MICRO_PAGE" : "LANDING_PAGE",
                        SiteId = !select.IsSiteId ? null : select.ExternalId,
                        AssetId = select.IsSiteId ? null : select.ExternalId,
                        CampaignType = GroupType == ECampaignType.INTERNAL_PUSH ? "CSJ_SHOPPING_CART" : "CSJ_LIVE_PROMOTION"
                    });



                    // Both collections are rebuilt, so targets and deep groups from the earlier
                    // asset are dropped.
                    this.ConvTargets = new List<JwComboBoxItem>();

                    this.DictDeepConvTargets = new Dictionary<string, List<JwComboBoxItem>>();

                    if (accountConv.Datas != null && accountConv.Datas.Length > 0)
                    {
                        foreach (var item in accountConv.Datas)
                        {
                            // Reassigned for every Datas entry, so the ids of the last entry win.
                            // A null AssetIds makes NewAssetIds null, as in SetPromotionContent.
                            NewAssetIds = item.AssetIds?.ToList();
                            foreach (var goal in item.Goals)
                            {
                                this.ConvTargets.Add(new JwComboBoxItem()
                                {
                                    Content = goal.OptimizationName,
                                    Value = goal.OptimizationName,
                                    Key = goal.ExternalAction
                                });

                                if (goal.DeepGoals != null)
                                {
                                    foreach (var deepGoal in goal.DeepGoals)
                                    {
                                        if (DictDeepConvTargets.TryGetValue(goal.ExternalAction, out List<JwComboBoxItem> listName))
                                        {
                                            listName.Add(new JwComboBoxItem()
                                            {
                                                Content = deepGoal.OptimizationName,
                                                Value = deepGoal.OptimizationName,
                                                Key = deepGoal.DeepExternalAction
                                            });
                                        }
                                        else
                                        {
                                            DictDeepConvTargets.Add(goal.ExternalAction,
                                                new List<JwComboBoxItem>()
                                                {
                                                    new JwComboBoxItem()
                                                    {
                                                        Content = deepGoal.OptimizationName,
                                                        Value = deepGoal.OptimizationName,
                                                        Key = deepGoal.DeepExternalAction
                                                    }
                                                });
                                        }
                                    }
                                }
                            }
                        }
                    }


                    // Looks up, in the new list, the key that was selected before the rebuild. For
                    // example, if ACTIVE was selected and the new response also has an ACTIVE
                    // goal, ACTIVE is selected again; otherwise the combo box just gets the new
                    // list.
                    var selectData = ConvTargets?.FindAll(d => d.Key == this.JwComboBox_ConvTarget.GetSelectedKey<string>());

                    //判断已选择的值是否选择
                    if (selectData != null && selectData.Count > 0)
                    {
                        this.JwComboBox_ConvTarget.ItemsSource = this.ConvTargets;
                        this.JwComboBox_ConvTarget.SetSelectedByKey(selectData?.First().Key);
                    }
                    else
                    {
                        this.JwComboBox_ConvTarget.ItemsSource = this.ConvTargets;
                    }
                }
                return;
            }
        }

        /// <summary>
        /// Reacts to the mode group. Key 0 hides the promotion group and replays the target handler
        /// with the first selected target, so the deep panel matches the current mode. Any other
        /// key shows the promotion group and clears the targets, the deep panel and the asset name,
        /// so targets must be loaded again through the promotion picker. The handler reads neither
        /// sender nor e, which lets SetDataInterconnectionMode call it with nulls.
        /// </summary>
        private void DataInterconnectionMode_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.JwGroupBox_DataInterconnectionMode.GetSelectedKey<int>() == 0)
            {
                this.JwGroupBox_Promotion.Visibility = Visibility.Collapsed;

                var conv = this.JwComboBox_ConvTarget.GetSelectedItems();

                if (conv.Count > 0)
                {
                    // The replay is needed because the deep panel depends on both the selected
                    // target and the mode.
                    JwComboBox_ConvTarget_Selected(conv.First());
                }
            }
            else
            {
                this.JwGroupBox_Promotion.Visibility = Visibility.Visible;

                // Targets from the previous mode are dropped until the promotion picker fills the
                // list again.
                this.JwComboBox_ConvTarget.ItemsSource = null;
                this.JwGroupBox_DeepConvertName.Visibility = Visibility.Collapsed;
                this.JwComboBox_DeepConvert.Text = "";
                this.JwTextBox_AssetName.Text = string.Empty;
            }
        }

        /// <summary>
        /// 设置数据互通状态
        /// </summary>
        public void SetDataInterconnectionMode(int eLandingType, EMarketingPurpose eMarketingPurpose)
        {
            // Offers both options only when the landing type number is 2 and the purpose is not
            // WECHAT_APPLET, and one option otherwise.
            if (eMarketingPurpose != EMarketingPurpose.WECHAT_APPLET && eLandingType == 2)
                this.JwGroupBox_DataInterconnectionMode.ItemsText = "效果优化转化目标,数据互通";
            else
                this.JwGroupBox_DataInterconnectionMode.ItemsText = "效果优化转化目标";

            // A known asset id overrides the choice above and keeps the single option.
            if (NewAssetIds != null && NewAssetIds.Count > 0)
            {
                this.JwGroupBox_DataInterconnectionMode.ItemsText = "效果优化转化目标";
            }

            // Runs the mode handler so the panels match the options just set.
            DataInterconnectionMode_SelectionChanged(null, null);
        }

        /// <summary>
        /// 设置转化类型 落地页和小程序的转化类型不同
        /// </summary>
        public void SetConvert()
        {
            // Chooses the target list in stages, first by purpose and then by landing kind, and
            // finally sets panel visibility by landing kind. A purpose and landing kind that no
            // branch matches leave the combo box's list untouched. For example, PROMOTION_WEBSITE
            // with LINK gets the consult and form list only while mode key 0 is selected; with
            // another key nothing is set for it here.
            if (MarketingPurpose == EMarketingPurpose.WECHAT_APPLET)
            {
                // Only INTERNAL_PUSH adds PAY ahead of ACTIVE; any other campaign type gets ACTIVE
                // alone.
                if (GroupType == ECampaignType.INTERNAL_PUSH)
                {
                    this.JwComboBox_ConvTarget.SetDataSource(new List<JwComboBoxItem>() {
                                new JwComboBoxItem()
                                {
                            Content = "付费",
                            Value = "付费",
                            Key = "PAY"
                        },
                        new JwComboBoxItem()
                        {
                            Content = "激活",
                            Value = "激活",
                            Key = "ACTIVE"
                        }
                    });
                }
                else
                {
                    this.JwComboBox_ConvTarget.SetDataSource(new List<JwComboBoxItem>() {
                        new JwComboBoxItem()
                        {
                            Content = "激活",
                            Value = "激活",
                            Key = "ACTIVE"
                        }
                    });
                }
            }

            if (MarketingPurpose == EMarketingPurpose.PROMOTION_WEBSITE)//落地页
            {
                if (_LandingType == EBatchAddLanding.Android)
                {
                    //“ACTIVE APP” 指的是应用激活
                    this.JwComboBox_ConvTarget.SetDataSource(new List<JwComboBoxItem>() {
                                new JwComboBoxItem()
                                {
                                    Content = "激活",
                                    Value = "激活",
                                    Key ="ACTIVE_APP"
                                },
                        new JwComboBoxItem()
                        {
                            Content = "付费",
                            Value = "付费",
                            Key = "COMPLETE_PAYMENT"
                        }
                    });
                }
                else if (_LandingType == EBatchAddLanding.PROGRAM_PAGE)
                {
                    // Program pages get an explicitly empty list rather than an untouched one.
                    this.JwComboBox_ConvTarget.SetDataSource(new List<JwComboBoxItem>());
                }
                else if (_LandingType == EBatchAddLanding.LINK && this.JwGroupBox_DataInterconnectionMode.GetSelectedKey<int>() == 0)
                {
                    // Reached only when mode key 0 is selected at the moment SetConvert runs.
                    this.JwComboBox_ConvTarget.SetDataSource(new List<JwComboBoxItem>() {
                                new JwComboBoxItem()
                                {
                                    Content = "在线咨询",
                                    Value = "在线咨询",
                                    Key ="COMPONENT_CONSULT"
                                },
                        new JwComboBoxItem()
                        {
                            Content = "表单提交",
                            Value = "表单提交",
                            Key = "FORM_SUBMISSION"
                        }
                    });
                }
            }

            if (MarketingPurpose == EMarketingPurpose.GAME_MATERIAL)
            {
                this.JwGroupBox_DataInterconnectionMode.ItemsText = "效果优化转化目标";

                if (_LandingType == EBatchAddLanding.Android || _LandingType == EBatchAddLanding.PROGRAM_PAGE)
                {
                    // SetPromotionContent fetches goals by package name; without a package it
                    // returns early and leaves the list as it was.
                    SetPromotionContent();
                }

                //直播素材
                if (_LandingType == EBatchAddLanding.LIVE)
                {
                    // Live landings use the fixed list whose contents depend only on GroupType.
                    SetPromotionContentLive();
                }
            }

            // Visibility is decided after the lists. Link landings show the mode group, and also
            // the promotion group unless the purpose is WECHAT_APPLET.
            if (_LandingType == EBatchAddLanding.LINK)
            {
                if (MarketingPurpose == EMarketingPurpose.WECHAT_APPLET)
                {
                    this.JwGroupBox_DataInterconnectionMode.ItemsText = "效果优化转化目标";
                }

                this.JwGroupBox_DataInterconnectionMode.Visibility = Visibility.Visible;
                this.JwGroupBox_Promotion.Visibility = MarketingPurpose == EMarketingPurpose.WECHAT_APPLET ? System.Windows.Visibility.Collapsed : Visibility.Visible;
            }
            else if (_LandingType == EBatchAddLanding.Android || _LandingType == EBatchAddLanding.PROGRAM_PAGE)
            {
                // Of the app landings, only game material shows the mode group, and none of them
                // show the promotion picker.
                this.JwGroupBox_DataInterconnectionMode.Visibility = MarketingPurpose == EMarketingPurpose.GAME_MATERIAL ? Visibility.Visible : Visibility.Collapsed;

                this.JwGroupBox_Promotion.Visibility = Visibility.Collapsed;
            }
            else if (_LandingType == EBatchAddLanding.LIVE)
            {
                // Live landings rely on the fixed list alone and show neither panel.
                this.JwGroupBox_DataInterconnectionMode.Visibility = Visibility.Collapsed;
                this.JwGroupBox_Promotion.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// 设置转化类型 程序化落地页和原生的转化类型一样的
        /// </summary>
        public void SetPromotionContent()
        {
            // Fetches the account's goals for the app package and fills the target list from them,
            // overwriting NewAssetIds with the ids in the response. It returns without a request
            // for WECHAT_APPLET and PROMOTION_WEBSITE, or when no package name is set.
            if (MarketingPurpose == EMarketingPurpose.WECHAT_APPLET || MarketingPurpose == EMarketingPurpose.PROMOTION_WEBSITE)
                return;

            //包不存在
            if (string.IsNullOrEmpty(_PackageName))
                return;

            //帐户转化目标列表
            var accountConv = QuaveNor.Toutiao.Tools.EventConvertOptimizedGoal(_Accid, new ToolsEventConvertOptimizedGoalList()
            {
                AdvertiserId = _Accid,
                LandingType = ELandingType.Native,
                MarketingPurpose = this.MarketingPurpose,
                AssetType = "NATIVE_PACK",
                SiteId = null,
                AssetId = null,
                PackageName = _PackageName,
                AppType = _LandingType == EBatchAddLanding.Android ? "download_url" : _LandingType == EBatchAddLanding.PROGRAM_PAGE ? "program_url" : null,
                CampaignType = GroupType.ToString(),
            });

            // In the request above, AppType follows the landing kind (download_url for Android,
            // program_url for PROGRAM_PAGE, null otherwise). CampaignType is GroupType's enum
            // name, unlike the fixed CSJ strings the other two requests send.
            this.ConvTargets = new List<JwComboBoxItem>();

            this.DictDeepConvTargets = new Dictionary<string, List<JwComboBoxItem>>();
            if (accountConv.Datas != null && accountConv.Datas.Length > 0)
            {
                foreach (var item in accountConv.Datas)
                {
                    // As in the promotion handler, each response entry replaces NewAssetIds, so
                    // GetValue later sends the first id of the last entry.
                    NewAssetIds = item.AssetIds?.ToList();
                    foreach (var goal in item.Goals)
                    {
                        this.ConvTargets.Add(new JwComboBoxItem()
                        {
                            Content = goal.OptimizationName,
                            Value = goal.OptimizationName,
                            Key = goal.ExternalAction
                        });

                        if (goal.DeepGoals != null)
                        {
                            foreach (var deepGoal in goal.DeepGoals)
                            {
                                // Same grouping as the other two fetches: deep goals collect under
                                // the parent ExternalAction in response order.
                                if (DictDeepConvTargets.TryGetValue(goal.ExternalAction, out List<JwComboBoxItem> listName))
                                {
                                    listName.Add(new JwComboBoxItem()
                                    {
                                        Content = deepGoal.OptimizationName,
                                        Value = deepGoal.OptimizationName,
                                        Key = deepGoal.DeepExternalAction
                                    });
                                }
                                else
                                {
                                    DictDeepConvTargets.Add(goal.ExternalAction,
                                        new List<JwComboBoxItem>()
                                        {
                                            new JwComboBoxItem()
                                            {
                                                Content = deepGoal.OptimizationName,
                                                Value = deepGoal.OptimizationName,
                                                Key = deepGoal.DeepExternalAction
                                            }
                                        });
                                }
                            }
                        }
                    }
                }
            }

            // Assigned even when the response has no data, which leaves the combo box with no
            // targets.
            this.JwComboBox_ConvTarget.ItemsSource = this.ConvTargets;
        }

        /// <summary>
        /// 设置转化类型 抖音直播
        /// </summary>
        public void SetPromotionContentLive()
        {
            // SetConvert calls this for GAME_MATERIAL with LIVE landings, and the list depends
            // only on GroupType; both branches offer the same twelve named keys in the same order.
            if (GroupType == ECampaignType.INTERNAL_PUSH)
            {
                this.JwComboBox_ConvTarget.SetDataSource(new List<JwComboBoxItem>() {
                                new JwComboBoxItem()
                                {
                                    Content = "下单成功",
                                    Value = "下单成功",
                                    Key ="DOUYIN_PRD_PURCHASE_SUCCESS"
                                },
                                new JwComboBoxItem()
                                {
                                    Content = "商品点击",
                                    Value = "商品点击",
                                    Key ="DOUYIN_PRD_DETAIL_PAGE"
                                },
                                new JwComboBoxItem()
                                {
                                    Content = "购物车",
                                    Value = "购物车",
                                    Key = "DOUYIN_PRD_ADD_CART"
                                },
                                new JwComboBoxItem()
                                {
                                    Content = "咨询",
                                    Value = "咨询",
                                    Key = "COMPONENT_CONSULT"
                                },
                                new JwComboBoxItem()
                                {
                                    Content = "站外跳转",
                                    Value = "站外跳转",
                                    Key = "DY_EXTERNAL_PROMOTION_JUMP"
                                },
                                new JwComboBoxItem()
                                {
                                    Content = "直播-新关注粉丝",
                                    Value = "直播-新关注粉丝",
                                    Key = "DOUYIN_NEW_FOLLOW"
                                },
                                new JwComboBoxItem()
                                {
                                    Content = "",
                                    Value = "",
                                    Key = ""
                                },
                                new JwComboBoxItem()
                                {
                                    Content = "直播间-评论",
                                    Value = "直播间-评论",
                                    Key = "DOUYIN_LIVE_COMMENT"
                                },
                                new JwComboBoxItem()
                                {
                                    Content = "直播间-咨询",
                                    Value = "直播间-咨询",
                                    Key = "DOUYIN_LIVE_CONSULT"
                                },
                                new JwComboBoxItem()
                                {
                                    Content = "点赞",
                                    Value = "点赞",
                                    Key = "DOUYIN_LIKE"
                                },
                                new JwComboBoxItem()
                                {
                                    Content = "分享",
                                    Value = "分享",
                                    Key = "DOUYIN_SHARE"
                                },
                                new JwComboBoxItem()
                                {
                                    Content = "群聊",
                                    Value = "群聊",
                                    Key = "WECHAT_GROUP"
                                },
                                new JwComboBoxItem()
                                {
                                    Content = "私信",
                                    Value = "私信",
                                    Key = "WECHAT_PRIVATE"
                                },
                                new JwComboBoxItem()
                                {
                                    Content = "",
                                    Value = "",
                                    Key = ""
                                }
                    });
            }
            else
            {
                this.JwComboBox_ConvTarget.SetDataSource(new List<JwComboBoxItem>() {
                                new JwComboBoxItem()
                                {
                                    Content = "下单成功",
                                    Value = "下单成功",
                                    Key ="DOUYIN_PRD_PURCHASE_SUCCESS"
                                },
                                new JwComboBoxItem()
                                {
                                    Content = "商品点击",
                                    Value = "商品点击",
                                    Key ="DOUYIN_PRD_DETAIL_PAGE"
                                },
                                new JwComboBoxItem()
                                {
                                    Content = "购物车",
                                    Value = "购物车",
                                    Key = "DOUYIN_PRD_ADD_CART"
                                },
                                new JwComboBoxItem()
                                {
                                    Content = "咨询",
                                    Value = "咨询",
                                    Key = "COMPONENT_CONSULT"
                                },
                                new JwComboBoxItem()
                                {
                                    Content = "站外跳转",
                                    Value = "站外跳转",
                                    Key = "DY_EXTERNAL_PROMOTION_JUMP"
                                },
                                new JwComboBoxItem()
                                {
                                    Content = "直播-新关注粉丝",
                                    Value = "直播-新关注粉丝",
                                    Key = "DOUYIN_NEW_FOLLOW"
                                },
                                new JwComboBoxItem()
                                {
                                    Content = "直播间-评论",
                                    Value = "直播间-评论",
                                    Key = "DOUYIN_LIVE_COMMENT"
                                },
                                new JwComboBoxItem()
                                {
                                    Content = "直播间-咨询",
                                    Value = "直播间-咨询",
                                    Key = "DOUYIN_LIVE_CONSULT"
                                },
                                new JwComboBoxItem()
                                {
                                    Content = "点赞",
                                    Value = "点赞",
                                    Key = "DOUYIN_LIKE"
                                },
                                new JwComboBoxItem()
                                {
                                    Content = "分享",
                                    Value = "分享",
                                    Key = "DOUYIN_SHARE"
                                },
                                new JwComboBoxItem()
                                {
                                    Content = "群聊",
                                    Value = "群聊",
                                    Key = "WECHAT_GROUP"
                                },
                                new JwComboBoxItem()
                                {
                                    Content = "私信",
                                    Value = "私信",
                                    Key = "WECHAT_PRIVATE"
                                }
                    });
            }
        }
    }
}
