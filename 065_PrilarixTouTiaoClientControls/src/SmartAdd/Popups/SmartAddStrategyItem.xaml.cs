/*
 * Collects one ad "strategy" for an account in a drawer form: the conversion goal and optional
 * deep goal, download or landing links, pay mode and bid amounts, search words, tracking URLs and
 * an idea component. ModuleSmartAddRule is read by nearly every handler, so it has to be set
 * first. SetValue() then lays out panels and option lists from the rule's marketing purpose,
 * campaign type and landing, and SetValue(data) refills the form when an existing strategy is
 * edited. Conversion options come either from fixed lists or from EventConvertOptimizedGoal calls,
 * which rebuild comboBoxItems and comboBoxItemsDic; JwComboBox_Convert_Selected reads that
 * dictionary to offer deep goals. Submit validates the inputs, builds a SmartAddStrategyData,
 * updates the shared SmartAddPreviewItemData.StrategyData list, notifies the preview item and
 * closes mJwDrawer.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using QuaveNor;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.TouTiao.Client.Controls.Modules;
using Prilarix.TouTiao.Helper;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using static Prilarix.Data.V3.TouTiao;
using ToolsEventConvertOptimizedGoalInfo = QuaveNor.Toutiao.ToolsEventConvertOptimizedGoal;
using ToolsIesAccountSearchItem = QuaveNor.Model.ToolsIesAccountSearchItem;
using ToolsIesAccountSearch = QuaveNor.Model.ToolsIesAccountSearch;
using ELandingType = QuaveNor.Toutiao.ELandingType;
using EGroupAppDownloadType = QuaveNor.Toutiao.EGroupAppDownloadType;
using EInventoryType = QuaveNor.Toutiao.EInventoryType;
using EResultState = Prilarix.TouTiao.Client.Controls.Models.ResultState;

namespace Prilarix.TouTiao.Client.Controls.SmartAdd.Popups {
    /// <summary>
    /// Interaction logic for SmartAddStrategyItem.xaml
    /// </summary>
    public partial class SmartAddStrategyItem : UserControlPopup, IResultFilter<SmartAddStrategyData> {
        /// <summary>
        /// Logger written to only by the catch block in JwButton_Submit_Click.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(typeof(SmartAddStrategyItem));

        /// <summary>
        /// When true, SetValue(data) reads the strategy from the JSON in ModuleSmartAddRule.Data
        /// instead of the shared list. Submit then skips the edit branches that swap list entries
        /// and reports the change through EditPreviewItemChanged instead.
        /// </summary>
        public bool IsSubmitEdit = false;

        /// <summary>
        /// Name of the strategy loaded by SetValue(data). Submit uses it to find the entry being
        /// replaced in StrategyData and passes it to the preview notifications; it stays empty for
        /// a new strategy.
        /// </summary>
        public string oldStrategyName = "";

        /// <summary>
        /// Keywords and match type edited in the search-word dialog. SetValue(data) replaces it
        /// when the stored strategy has keywords, and Submit attaches this same instance to REGULAR
        /// campaigns.
        /// </summary>
        SearchWordItem searchWordItem = new SearchWordItem();

        /// <summary>
        /// The chosen idea component. The selection dialog fills only ComponentName and
        /// ComponentId, while SetValue(data) swaps in the whole stored object.
        /// </summary>
        ModelIdeaComponent assetsInfo = new ModelIdeaComponent();

        /// <summary>
        /// Context for the form (account, purpose, campaign type, landing, inventory). Handlers
        /// dereference it without checks, so it must be assigned before SetValue, SetValue(data) or
        /// any user interaction.
        /// </summary>
        public ModuleSmartAddRule ModuleSmartAddRule { get; set; }

        /// <summary>
        /// Deep conversion key remembered from loaded data. JwComboBox_Convert_Selected reselects
        /// it whenever it fills the deep-goal combo from comboBoxItemsDic.
        /// </summary>
        public string _DeepExternalAction { get; set; }

        /// <summary>
        /// Set by SetStrategyType. The value "TEMP" decides whether Submit adds a new user-defined
        /// entry and whether an edit raises the temp-edit event.
        /// </summary>
        string AudienceType = "";

        //是否是编辑页面调用
        bool IsEdit = false;

        /// <summary>
        /// Drawer that hosts this control. Cancel and the end of Submit close it, so it has to be
        /// set before either button can be used.
        /// </summary>
        public JwDrawer mJwDrawer {
            get;
            set;
        }
        /// <summary>
        /// Handlers are attached after InitializeComponent so that the named controls exist. The
        /// Convert combo uses its own Selected event, which passes the chosen JwComboBoxItem
        /// directly.
        /// </summary>
        public SmartAddStrategyItem() {
            InitializeComponent();
            this.JwButton_Submit.Click += JwButton_Submit_Click;
            this.JwButton_Cancle.Click += JwButton_Cancle_Click;
            this.JwGroupBox_FeedDeliverySearch.SelectionChanged += JwGroupBox_FeedDeliverySearch_SelectionChanged;
            this.JwButton_SelectApp.Click += JwButton_SelectApp_Click;
            this.JwGroupBox_DataInterconnectionMode.SelectionChanged += JwGroupBox_DataInterconnectionMode_SelectionChanged;
            this.JwComboBox_Convert.Selected += JwComboBox_Convert_Selected;
            this.JwComboBox_DeepConvert.SelectionChanged += JwComboBox_DeepConvert_SelectionChanged;
            this.JwGroupBox_DownloadType.SelectionChanged += JwGroupBox_DownloadType_SelectionChanged;
            this.JwButton_SearchWordEdit.Click += JwButton_SearchWordEdit_Click;
            this.JwGroupBox_PayMode.SelectionChanged += JwGroupBox_PayMode_SelectionChanged;
            this.JwButton_SelectPromotion.Click += JwButton_SelectPromotion_Click;
            this.JwTextBox_AppPackageName.TextChanged += JwTextBox_AppPackageName_TextChanged;
            this.JwButton_Select.Click += JwButton_Select_Click;
        }

        /// <summary>
        /// Only for ADV_BRAND PROGRAMMATIC with a non-empty deep goal: the pay mode list shrinks to
        /// the single "RTA投放" entry, and the single-bid box replaces the staged-offer panel.
        /// Clearing the deep selection leaves these settings as they are;
        /// JwComboBox_Convert_Selected is what switches back to "ocpm，cpm" when the deep panel is
        /// hidden.
        /// </summary>
        private void JwComboBox_DeepConvert_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            if (!string.IsNullOrEmpty(JwComboBox_DeepConvert.GetSelectedKey<string>()) && this.ModuleSmartAddRule.SmartAddMarketingPurpose == EMarketingPurpose.ADV_BRAND && this.ModuleSmartAddRule.GroupType == ECampaignType.PROGRAMMATIC) {
                JwGroupBox_PayMode.ItemsText = "RTA投放";
                StackPanel_StageOffer.Visibility = Visibility.Collapsed;
                JwGroupBox_Bid.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Picks a promotion target and then reloads the conversion goals that are valid for it
        /// from the remote tool call.
        /// </summary>
        private void JwButton_SelectPromotion_Click(object sender, RoutedEventArgs e) {
            // The filter passed to ModuleSelectPromotion follows the landing: "APP_IOS" for IOS,
            // "APP_ANDROID" for Android, and null for every other landing.
            string golpagetype = null;
            ESmartddLanding landing = this.ModuleSmartAddRule.SmartAddLanding;
            if (landing == ESmartddLanding.IOS) {
                golpagetype = "APP_IOS";
            }
            if (landing == ESmartddLanding.Android) {
                golpagetype = "APP_ANDROID";
            }
            ModuleSelectPromotion moduleSelectPromotion = new ModuleSelectPromotion(golpagetype);
            moduleSelectPromotion.SetAccount(this.ModuleSmartAddRule.AccountId);
            // Nothing changes unless the dialog is confirmed.
            if (ShellWindow.PopupShowDialog("选择推广对象", moduleSelectPromotion, Window.GetWindow(this))) {
                PromotionContent data = moduleSelectPromotion.Result.Data;
                JwTextBox_AssetName.Text = data.ExternalName;
                // A target without ExternalId updates only the displayed name. The current
                // conversion options and AssetIds stay as they were.
                if (!data.ExternalId.HasValue) {
                    return;
                }
                long accountId = ModuleSmartAddRule.AccountId;
                // Trace: with landing IntelligendOrientation and data.IsSiteId true, the request
                // carries LANDING_PAGE_APP_ANDROID, AssetType "MATERIAL_INFO", SiteId = ExternalId
                // and AssetId null. With IOS and a non-site target it carries
                // LANDING_PAGE_APP_IOS, "LAUNCH_APP", SiteId null and AssetId = ExternalId.
                // CampaignType is "MANUAL" only for REGULAR and "PROGRAMMATIC" otherwise.
                ToolsEventConvertOptimizedGoalList toolsEventConvertOptimizedGoalList = new ToolsEventConvertOptimizedGoalList() {
                    AdvertiserId = this.ModuleSmartAddRule.AccountId,
                    LandingType = ((landing == ESmartddLanding.IntelligendOrientation) ? ELandingType.LANDING_PAGE_APP_ANDROID : ELandingType.LANDING_PAGE_APP_IOS),
                    MarketingPurpose = this.ModuleSmartAddRule.SmartAddMarketingPurpose,
                    AssetType = ((landing == ESmartddLanding.IntelligendOrientation) ? (data.IsSiteId ? "MATERIAL_INFO" : "MATERIAL_EVENT") : "LAUNCH_APP"),
                    SiteId = ((landing == ESmartddLanding.IntelligendOrientation && data.IsSiteId) ? data.ExternalId : null),
                    AssetId = (data.IsSiteId ? null : data.ExternalId),
                    AppType = data.AppType,
                    CampaignType = ((this.ModuleSmartAddRule.GroupType == ECampaignType.REGULAR) ? "MANUAL" : "PROGRAMMATIC")
                };
                // Synchronous remote call made on the UI thread; the dialog result is already
                // applied to the asset name at this point.
                ReturnArray<ToolsEventConvertOptimizedGoalInfo> resuls = QuaveNor.Toutiao.Tools.EventConvertOptimizedGoal(accountId, toolsEventConvertOptimizedGoalList);
                // Both collections are replaced before filling, so goals from a previously
                // selected target are dropped. If the response has no data, the combo ends up
                // bound to an empty list.
                this.comboBoxItems = new List<JwComboBoxItem>();
                this.comboBoxItemsDic = new Dictionary<string, List<JwComboBoxItem>>();
                if (resuls.Datas != null && resuls.Datas.Length != 0) {
                    ToolsEventConvertOptimizedGoalInfo[] datas = resuls.Datas;
                    foreach (ToolsEventConvertOptimizedGoalInfo toolsEventConvertOptimizedGoalInfo in datas) {
                        // AssetIds is overwritten for each returned entry, so the last entry's ids
                        // are the ones Submit later copies into the strategy.
                        this.AssetIds = toolsEventConvertOptimizedGoalInfo.AssetIds.ToList();
                        foreach (QuaveNor.Toutiao.ToolsEventConvertGoal goals2 in toolsEventConvertOptimizedGoalInfo.Goals) {
                            // Each goal becomes an option whose display text and Value are
                            // OptimizationName and whose Key is ExternalAction. Submit reads the
                            // Key as the strategy's ExternalAction.
                            this.comboBoxItems.Add(new JwComboBoxItem {
                                Content = goals2.OptimizationName,
                                Value = goals2.OptimizationName,
                                Key = goals2.ExternalAction
                            });
                            // Deep goals are grouped under their parent's ExternalAction. If two
                            // goals share an ExternalAction, their deep lists merge: goals A with
                            // deep d1 and A with deep d2 give comboBoxItemsDic["A"] = [d1, d2].
                            if (goals2.DeepGoals != null) {
                                foreach (QuaveNor.Toutiao.ToolsEventConvertDeepGoal deepGoals in goals2.DeepGoals) {
                                    if (this.comboBoxItemsDic.TryGetValue(goals2.ExternalAction, out List<JwComboBoxItem> mb)) {
                                        mb.Add(new JwComboBoxItem {
                                            Content = deepGoals.OptimizationName,
                                            Value = deepGoals.OptimizationName,
                                            Key = deepGoals.DeepExternalAction
                                        });
                                    } else {
                                        this.comboBoxItemsDic.Add(goals2.ExternalAction, new List<JwComboBoxItem> {
                                            new JwComboBoxItem {
                                                Content = deepGoals.OptimizationName,
                                                Value = deepGoals.OptimizationName,
                                                Key = deepGoals.DeepExternalAction
                                            }
                                        });
                                    }
                                }
                            }
                        }
                    }
                }
                // Bound through ItemsSource rather than SetDataSource, as in the other
                // goal-loading methods.
                this.JwComboBox_Convert.ItemsSource = this.comboBoxItems;
            }
        }

        /// <summary>
        /// Asset ids returned by the last goal query, or loaded from stored data. Submit copies
        /// them for ADV_BRAND and some ADV_CONSIDERATION cases. SetPromotionContent can leave this
        /// null when the response has no AssetIds.
        /// </summary>
        public List<long> AssetIds = new List<long>();

        /// <summary>
        /// Recomputes link fields when the download type changes. Key 2 shows the skip-app link and
        /// the landing-page URL and hides the web URL. Any other key shows the web URL only for
        /// Android and the landing-page URL only for landings that are neither Android nor IOS.
        /// </summary>
        private void JwGroupBox_DownloadType_SelectionChanged(object sender, SelectionChangedEventArgs e) {

            // The "first on system shop" checkbox depends only on the landing, not on the download
            // type.
            JwCheckBox_FirstOnSystemShop.Visibility = ((this.ModuleSmartAddRule.SmartAddLanding == ESmartddLanding.Android) ? Visibility.Visible : Visibility.Collapsed);
            JwGroupBox_SkipAppLink.Visibility = ((this.JwGroupBox_DownloadType.GetSelectedKey<int>() == 2) ? Visibility.Visible : Visibility.Collapsed);
            if (this.JwGroupBox_DownloadType.GetSelectedKey<int>() == 2) {
                JwTextBox_AppWepUrl.Visibility = Visibility.Collapsed;
                JwGroupBox_ExternalUrl.Visibility = Visibility.Visible;
            }else {
                JwTextBox_AppWepUrl.Visibility = ((this.ModuleSmartAddRule.SmartAddLanding == ESmartddLanding.Android) ? Visibility.Visible : Visibility.Collapsed);
                JwGroupBox_ExternalUrl.Visibility = ((this.ModuleSmartAddRule.SmartAddLanding != ESmartddLanding.Android && this.ModuleSmartAddRule.SmartAddLanding != ESmartddLanding.IOS) ? Visibility.Visible : Visibility.Collapsed);
            }

            // Label1 is hidden exactly when both URL fields are hidden; for example, an IOS
            // landing with key 0 hides both, and so the label.
            if (JwTextBox_AppWepUrl.Visibility == Visibility.Collapsed && JwGroupBox_ExternalUrl.Visibility == Visibility.Collapsed) {
                Label1.Visibility = Visibility.Collapsed;
            } else {
                Label1.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Reacts to a conversion goal choice. It sets the pay-mode list and bid title from the
        /// option's display Value, decides whether deep-goal inputs show, and for ADV_BRAND
        /// PROGRAMMATIC then picks the pay mode from that result.
        /// </summary>
        private void JwComboBox_Convert_Selected(JwComboBoxItem obj) {
            // REGULAR campaigns get a three-way choice, e.g. "应用推广" gives "ocpm，ocpc，cpc" with a
            // click-bid title, and any other Value gives "ocpm，cpm". Other campaign types only
            // change for "应用下载".
            if (this.ModuleSmartAddRule.GroupType == ECampaignType.REGULAR) {
                if (obj.Value == "应用下载") {
                    JwGroupBox_PayMode.ItemsText = "ocpm，cpa，cpc";
                    JwGroupBox_Bid.TitleText = "目标转化出价";
                } else if (obj.Value == "应用推广") {
                    JwGroupBox_PayMode.ItemsText = "ocpm，ocpc，cpc";
                    JwGroupBox_Bid.TitleText = "点击出价(元)";
                } else {
                    JwGroupBox_PayMode.ItemsText = "ocpm，cpm";
                    JwGroupBox_Bid.TitleText = "目标转化出价(元)";
                }
            } else if (obj.Value == "应用下载") {
                JwGroupBox_PayMode.ItemsText = "ocpm，cpa，cpc";
                JwGroupBox_Bid.TitleText = "目标转化出价";
            }
            // These two Values get a fixed four-entry deep list and a visible deep panel. The
            // block below may still replace or hide it when the data mode is key 1.
            if (obj.Value == "表单提交" || obj.Value == "创建角色") {
                this.JwGroupBox_DeepConvertName.Visibility = Visibility.Visible;
                this.JwComboBox_DeepConvert.ItemsSource = new List<JwComboBoxItem> {
                    new JwComboBoxItem {
                        Key = "拨打电话",
                        Value = "CONVERT_PHONE"
                    },
                    new JwComboBoxItem {
                        Key = "完成订阅",
                        Value = "CONVERT_FORM"
                    },
                    new JwComboBoxItem {
                        Key = "完成付费",
                        Value = "CONVERT"
                    },
                    new JwComboBoxItem {
                        Key = "创建角色",
                        Value = "ai_create_role"
                    }
                };
            } else {
                this.JwGroupBox_DeepConvertName.Visibility = Visibility.Collapsed;
            }
            // Only with data mode key 1 is the deep list taken from the loaded goals, looked up by
            // the option's Key (ExternalAction). For IntelligendOrientation this happens only for
            // the "表单提交" and "创建角色" Values.
            if (JwGroupBox_DataInterconnectionMode.GetSelectedKey<int>() == 1) {
                if (ModuleSmartAddRule.SmartAddLanding != ESmartddLanding.IntelligendOrientation || obj.Value == "表单提交" || obj.Value == "创建角色") {
                    // A missing or empty entry hides both deep panels, overriding the visibility
                    // set just above. A non-empty entry shows both panels and binds the list.
                    if (this.comboBoxItemsDic.TryGetValue(obj.Key, out List<JwComboBoxItem> value)) {
                        if (value != null && value.Count > 0) {
                            this.JwGroupBox_DeepConvertName.Visibility = Visibility.Visible;
                            this.JwGroupBox_DeepBidType.Visibility = Visibility.Visible;
                            this.JwComboBox_DeepConvert.ItemsSource = value;
                            // Reselects the deep goal from loaded data so that an edited strategy
                            // keeps it after the list is rebound.
                            if (!string.IsNullOrEmpty(this._DeepExternalAction)) {
                                this.JwComboBox_DeepConvert.SetSelectedByKey(this._DeepExternalAction);
                            }
                        } else {
                            this.JwGroupBox_DeepConvertName.Visibility = Visibility.Collapsed;
                            this.JwGroupBox_DeepBidType.Visibility = Visibility.Collapsed;
                        }
                    } else {
                        this.JwGroupBox_DeepConvertName.Visibility = Visibility.Collapsed;
                        this.JwGroupBox_DeepBidType.Visibility = Visibility.Collapsed;
                    }
                }
            }
            // The remaining pay-mode switch applies only to ADV_BRAND PROGRAMMATIC.
            if (ModuleSmartAddRule.GroupType != ECampaignType.PROGRAMMATIC || ModuleSmartAddRule.SmartAddMarketingPurpose != EMarketingPurpose.ADV_BRAND) {
                return;
            }
            // A hidden deep panel means no deep goal, so the normal "ocpm，cpm" modes apply; a
            // visible one limits the choice to "RTA投放", matching
            // JwComboBox_DeepConvert_SelectionChanged.
            if (JwGroupBox_DeepConvertName.Visibility == Visibility.Collapsed) {
                JwGroupBox_PayMode.ItemsText = "ocpm，cpm";
            } else {
                JwGroupBox_PayMode.ItemsText = "RTA投放";
            }
        }

        /// <summary>
        /// Key 0 of the data mode hides the promotion target picker, and any other key shows it.
        /// </summary>
        private void JwGroupBox_DataInterconnectionMode_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            if (JwGroupBox_DataInterconnectionMode.GetSelectedKey<int>() == 0) {
                JwGroupBox_Promotion.Visibility = Visibility.Collapsed;
            } else {
                JwGroupBox_Promotion.Visibility = Visibility.Visible;
            }

            // SetConvert runs afterwards to rebuild the conversion options, because for
            // ADV_CONSIDERATION with IntelligendOrientation they depend on this key. SetConvert
            // also sets JwGroupBox_Promotion from landing and purpose, so its choice is the
            // visibility that remains.
            SetConvert();
        }

        //选择下载应用：获取下载链接和软件包

        private void JwButton_SelectApp_Click(object sender, RoutedEventArgs e) {
            // On confirmation with a non-null result, the download URL and package name are
            // filled. Setting the package text raises TextChanged, which reloads the conversion
            // goals through SetPromotionContent.
            AppSelector fm = new AppSelector(this.ModuleSmartAddRule.AccountId);
            if (ShellWindow.PopupShowDialog("选择应用", fm, Window.GetWindow(this)) && fm.Result.Data != null) {
                JwTextBox_AppDownloadLink.Text = fm.Result.Data.DownloadUrl;
                JwTextBox_AppPackageName.Text = fm.Result.Data.PackageName;
            }
        }

        /// <summary>
        /// Each change that leaves a non-empty package name triggers SetPromotionContent and its
        /// remote call. That includes typing one character at a time and the assignment in
        /// SetValue(data).
        /// </summary>
        private void JwTextBox_AppPackageName_TextChanged(object sender, TextChangedEventArgs e) {
            if (!string.IsNullOrEmpty(JwTextBox_AppPackageName.Text)) {
                SetPromotionContent();
            }
        }

        /// <summary>
        /// Key 0 hides the search-word panel; every other key shows it. Submit maps the same key to
        /// its FeedDeliverySearch text.
        /// </summary>
        private void JwGroupBox_FeedDeliverySearch_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            if (JwGroupBox_FeedDeliverySearch.GetSelectedKey<int>() == 0) {
                StackPanel_SearchWord.Visibility = Visibility.Collapsed;
            } else {
                StackPanel_SearchWord.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Opens the keyword editor for the account, prefilled with the current keywords.
        /// </summary>
        private void JwButton_SearchWordEdit_Click(object sender, RoutedEventArgs e) {
            ModulbrilaViaWord modulbrilaViaWord = new ModulbrilaViaWord();
            modulbrilaViaWord.SetAccount(this.ModuleSmartAddRule.AccountId);
            // Existing keywords are written one per line with CRLF, and the stored match type is
            // selected by its integer value. With no keywords the editor keeps its defaults.
            if (searchWordItem.KeyWords.Count > 0) {
                foreach (string cow in searchWordItem.KeyWords) {
                    modulbrilaViaWord.JwTextBoxRich_Text.AppendText(cow + "\r\n");
                }
                modulbrilaViaWord.JwGroupBox_MatchType.SetSelectedByKey((int)searchWordItem.MatchType);
            }
            // Only a confirmed dialog with data replaces the keywords and match type.
            if (ShellWindow.PopupShowDialog("搜索词", modulbrilaViaWord, Window.GetWindow(this)) &&
                modulbrilaViaWord.Result.Data != null) {
                searchWordItem.KeyWords = modulbrilaViaWord.Result.Data.KeyWords;
                searchWordItem.MatchType = modulbrilaViaWord.Result.Data.MatchType;
            }
            // The count label is refreshed even after cancel, so it always reflects
            // searchWordItem.
            JwGroupBox_SearchWord.Text = $"已添加{searchWordItem.KeyWords.Count}个关键词";
        }

        /// <summary>
        /// Key 4 swaps the single bid box for the staged-offer panel (JwTextBox_FirstBid and
        /// JwTextBox_SecondBid, which Submit reads when Pricing is CPS) and hides the deep bid
        /// type. Other keys restore the single bid box but leave the deep bid type's visibility to
        /// the convert selection.
        /// </summary>
        private void JwGroupBox_PayMode_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            if (JwGroupBox_PayMode.GetSelectedKey<int>() == 4) {
                StackPanel_StageOffer.Visibility = Visibility.Visible;
                JwGroupBox_Bid.Visibility = Visibility.Collapsed;
                JwGroupBox_DeepBidType.Visibility = Visibility.Collapsed;
            } else {
                StackPanel_StageOffer.Visibility = Visibility.Collapsed;
                JwGroupBox_Bid.Visibility = Visibility.Visible;
            }
        }

        //选择素材组件
        private void JwButton_Select_Click(object sender, RoutedEventArgs e) {
            // An empty DicAccounts stops here with a message, before any remote query.
            if (ModuleSmartAddRule.DicAccounts.Count <= 0) {
                JwMessageBox.Show("请重新选择广告账户,再操作!", "提示");
                return;
            }
            List<ModelIdeaComponent> assetsInfos = new List<ModelIdeaComponent>(); 
            // Loads the account's IDEA_COMPONENT assets with status ACTIVATED or DISABLE through
            // OperManager.GetByPage, with 40 passed as its page size.
            ReturnArray<QuaveNor.Toutiao.AssetsInfo> returnArray = OperManager.GetByPage((page, pageSize) => {
                long accountId = this.ModuleSmartAddRule.AccountId;
                AssetsList assetsList = new AssetsList();
                assetsList.ComponentTypes = new string[] { "IDEA_COMPONENT" };
                assetsList.Status = new string[] { "ACTIVATED", "DISABLE" };
                return QuaveNor.Toutiao.Assets.List(accountId, assetsList); 
            }, 40);
            ModuleIdeaComonent moduleIdeaComonent = new ModuleIdeaComonent();

            // Each asset becomes a ModelIdeaComponent. The image id is taken from the first
            // ImageInfo entry when ComponentData is present, and the other fields stay null when
            // ComponentData is null.
            foreach (QuaveNor.Toutiao.AssetsInfo item in returnArray.Datas)
            {
                assetsInfos.Add(new ModelIdeaComponent()
                {
                    AccountId = item.AccountId,
                    ComponentId = item.ComponentId,
                    ComponentName = item.ComponentName,
                    ComponentImageId = item.ComponentData?.ImageInfo[0].Id,
                    Title = item.ComponentData?.Title,
                    ProductSellingPoints = item.ComponentData?.ProductSellingPoints?.ToList(),
                    ButtonText = item.ComponentData?.ButtonText,
                    EnablePersonalAction = item.ComponentData?.EnablePersonalAction
                });
            }

            // AccountId is set before SetValue hands the component list to the dialog.
            moduleIdeaComonent.AccountId = this.ModuleSmartAddRule.AccountId;
            moduleIdeaComonent.SetValue(assetsInfos);
            // On confirmation the first selected component's name fills the text box, and its name
            // and id go into assetsInfo. The dialog's own Result is returned unchanged.
            moduleIdeaComonent.ClickSubmit += (a, data) => {
                var result = moduleIdeaComonent.Result;
                JwTextBox_IdeaType.Text = result.Data.First().ComponentName;
                assetsInfo.ComponentName = result.Data.First().ComponentName;
                assetsInfo.ComponentId = result.Data.First().ComponentId;
                return result;
            };
            // The dialog's return value is ignored; the selection takes effect only through
            // ClickSubmit above.
            ShellWindow.PopupShowDialog("选择素材组件", moduleIdeaComonent, Window.GetWindow(this));
        }
        #region Button。
        /// <summary>
        /// Closes the drawer without building or storing anything.
        /// </summary>
        private void JwButton_Cancle_Click(object sender, RoutedEventArgs e) {
            mJwDrawer.Close();
        }

        // 提交按钮
        private void JwButton_Submit_Click(object sender, RoutedEventArgs e) {
            SmartAddStrategyData smartAddStrategyData = new SmartAddStrategyData();
            smartAddStrategyData.AccountId = this.ModuleSmartAddRule.AccountId;
            smartAddStrategyData.AccountName = this.ModuleSmartAddRule.AccountName;
            smartAddStrategyData.SmartAddMarketingPurpose = this.ModuleSmartAddRule.SmartAddMarketingPurpose;
            smartAddStrategyData.GroupType = this.ModuleSmartAddRule.GroupType;
            smartAddStrategyData.SmartAddLanding = this.ModuleSmartAddRule.SmartAddLanding;
            // App landings need a download link and a package name; empty text becomes null and
            // stops the submit with a message.
            if (this.ModuleSmartAddRule.SmartAddLanding == ESmartddLanding.Android || this.ModuleSmartAddRule.SmartAddLanding == ESmartddLanding.IOS) {
                smartAddStrategyData.DownloadType = (EDownloadType?)JwGroupBox_DownloadType.GetSelectedKey<int>();
                smartAddStrategyData.DownloadUrl = (string.IsNullOrEmpty(JwTextBox_AppDownloadLink.Text) ? null : JwTextBox_AppDownloadLink.Text);
                if (string.IsNullOrEmpty(smartAddStrategyData.DownloadUrl)) {
                    SetError("【推广页面】-【下载链接】不能为空");
                    return;
                }
                smartAddStrategyData.Package = (string.IsNullOrEmpty(JwTextBox_AppPackageName.Text) ? null : JwTextBox_AppPackageName.Text);
                if (string.IsNullOrEmpty(smartAddStrategyData.Package)) {
                    SetError("【推广页面】-【应用包名】不能为空");
                    return;
                }
                // The skip-app link is kept only for the SKIP_APP download type here. The second
                // app-landing block below sets OpenUrl again.
                if (smartAddStrategyData.DownloadType == EDownloadType.SKIP_APP) {
                    smartAddStrategyData.OpenUrl = JwTextBox_SkipAppLink.Text;
                }
                // Any landing other than IOS counts as Android here.
                smartAddStrategyData.AppType = ((this.ModuleSmartAddRule.SmartAddLanding != ESmartddLanding.IOS) ? EGroupAppDownloadType.APP_ANDROID : EGroupAppDownloadType.APP_IOS);
                if (this.ModuleSmartAddRule.SmartAddLanding == ESmartddLanding.Android) {
                    bool? isChecked = JwCheckBox_FirstOnSystemShop.IsChecked;
                    bool flag = true;
                    // IsChecked true gives DIRECT_DOWNLOAD, while false or null gives
                    // MARKET_DOWNLOAD. The expression is equivalent to IsChecked == true.
                    smartAddStrategyData.DownloadMode = (EDownloadMode?)((isChecked.GetValueOrDefault() == flag & isChecked.HasValue) ? EDownloadMode.DIRECT_DOWNLOAD : EDownloadMode.MARKET_DOWNLOAD);
                }
            }
            // IntelligendOrientation: which goal fields are sent depends on purpose and data mode.
            if (this.ModuleSmartAddRule.SmartAddLanding == ESmartddLanding.IntelligendOrientation) {
                // ADV_BRAND sends asset ids and goals only in data mode 1, and then a conversion
                // goal is required. A deep goal is included only when one is selected and its
                // panel is visible.
                if (this.ModuleSmartAddRule.SmartAddMarketingPurpose == EMarketingPurpose.ADV_BRAND) {
                    if (JwGroupBox_DataInterconnectionMode.GetSelectedKey<int>() == 1) {
                        smartAddStrategyData.AssetIds = this.AssetIds;
                        smartAddStrategyData.ExternalAction = this.JwComboBox_Convert.GetSelectedKey<string>();
                        if (!string.IsNullOrEmpty(this.JwComboBox_DeepConvert.GetSelectedKey<string>()) && this.JwGroupBox_DeepConvertName.Visibility == Visibility.Visible) {
                            smartAddStrategyData.DeepExternalAction = this.JwComboBox_DeepConvert.GetSelectedKey<string>();
                        }
                        if (string.IsNullOrEmpty(smartAddStrategyData.ExternalAction)) {
                            this.SetError("【数据连接方式】-【转化名称】不能为空");
                            return;
                        }
                    }
                } else {
                    // Other purposes always send the selected goal key. Asset ids, the deep goal
                    // and the required-goal check apply only to ADV_CONSIDERATION in data mode 1.
                    smartAddStrategyData.ExternalAction = this.JwComboBox_Convert.GetSelectedKey<string>();
                    if (JwGroupBox_DataInterconnectionMode.GetSelectedKey<int>() == 1 && this.ModuleSmartAddRule.SmartAddMarketingPurpose == EMarketingPurpose.ADV_CONSIDERATION) {
                        smartAddStrategyData.AssetIds = this.AssetIds;
                        smartAddStrategyData.ExternalAction = this.JwComboBox_Convert.GetSelectedKey<string>();
                        if (!string.IsNullOrEmpty(this.JwComboBox_DeepConvert.GetSelectedKey<string>()) && this.JwGroupBox_DeepConvertName.Visibility == Visibility.Visible) {
                            smartAddStrategyData.DeepExternalAction = this.JwComboBox_DeepConvert.GetSelectedKey<string>();
                        }
                        if (string.IsNullOrEmpty(smartAddStrategyData.ExternalAction)) {
                            this.SetError("【数据连接方式】-【转化名称】不能为空");
                            return;
                        }
                    }
                }
                // The open URL for this landing comes from JwTextBox_OpenUrlText, with empty text
                // stored as null.
                smartAddStrategyData.OpenUrl = ((string.IsNullOrEmpty(JwTextBox_OpenUrlText.Text) ? null : JwTextBox_OpenUrlText.Text));
            } else if (this.ModuleSmartAddRule.SmartAddLanding == ESmartddLanding.Android || this.ModuleSmartAddRule.SmartAddLanding == ESmartddLanding.IOS) {
                smartAddStrategyData.AppType = ((this.ModuleSmartAddRule.SmartAddLanding == ESmartddLanding.Android) ? EGroupAppDownloadType.APP_ANDROID : EGroupAppDownloadType.APP_IOS);
                smartAddStrategyData.Package = JwTextBox_AppPackageName.Text;
                smartAddStrategyData.DownloadType = (EDownloadType?)JwGroupBox_DownloadType.GetSelectedKey<int>();
                // ADV_BRAND repeats the link and package checks (the link is trimmed first), sends
                // asset ids and goals, and marks the track URL group as "CUSTOMIZE_DATA_EVENT".
                if (this.ModuleSmartAddRule.SmartAddMarketingPurpose == EMarketingPurpose.ADV_BRAND) {
                    if (string.IsNullOrEmpty(JwTextBox_AppDownloadLink.Text.Trim())) {
                        SetError("下载链接不能为空");
                        return;
                    }
                    if (string.IsNullOrEmpty(JwTextBox_AppPackageName.Text)) {
                        SetError("应用包名不能为空");
                        return;
                    }
                    smartAddStrategyData.AssetIds = this.AssetIds;
                    smartAddStrategyData.ExternalAction = this.JwComboBox_Convert.GetSelectedKey<string>();
                    if (!string.IsNullOrEmpty(this.JwComboBox_DeepConvert.GetSelectedKey<string>()) && this.JwGroupBox_DeepConvertName.Visibility == Visibility.Visible) {
                        smartAddStrategyData.DeepExternalAction = this.JwComboBox_DeepConvert.GetSelectedKey<string>();
                    }
                    smartAddStrategyData.TrackUrlGroupType = "CUSTOMIZE_DATA_EVENT";
                } else {
                    // Other purposes derive ExternalAction from the selected display Value, e.g.
                    // "应用推广" gives "ACTIVATE_APP" and "表单提交" gives "FORM_SUBMIT". Any other Value
                    // leaves ExternalAction unset.
                    if (JwComboBox_Convert.GetSelectedValue() == "应用下载") {
                        smartAddStrategyData.ExternalAction = "ACTIVITE_CHECK";
                    } else if (JwComboBox_Convert.GetSelectedValue() == "应用推广") {
                        smartAddStrategyData.ExternalAction = "ACTIVATE_APP";
                    } else if (JwComboBox_Convert.GetSelectedValue() == "应用激活") {
                        smartAddStrategyData.ExternalAction = "Activity";
                    } else if (JwComboBox_Convert.GetSelectedValue() == "表单提交") {
                        smartAddStrategyData.ExternalAction = "FORM_SUBMIT";
                    }
                }
                // Raw text overwrites the null-for-empty values assigned in the first app block.
                smartAddStrategyData.DownloadUrl = JwTextBox_AppDownloadLink.Text;
                smartAddStrategyData.Package = JwTextBox_AppPackageName.Text;
                // DownloadMode is recomputed only for Android with download type key 0; otherwise
                // the value from the first block stands.
                if (JwGroupBox_DownloadType.GetSelectedKey<int>() == 0 && this.ModuleSmartAddRule.SmartAddLanding == ESmartddLanding.Android) {
                    bool? isChecked2 = JwCheckBox_FirstOnSystemShop.IsChecked;
                    bool flag2 = true;
                    smartAddStrategyData.DownloadMode = (EDownloadMode?)((isChecked2.GetValueOrDefault() == flag2 & isChecked2.HasValue) ? EDownloadMode.DIRECT_DOWNLOAD : EDownloadMode.MARKET_DOWNLOAD);
                }
                // This replaces the OpenUrl set for SKIP_APP above, using the trimmed skip-app
                // text, or null when the text is empty.
                smartAddStrategyData.OpenUrl = (string.IsNullOrEmpty(JwTextBox_SkipAppLink.Text) ? null : JwTextBox_SkipAppLink.Text.Trim());
            } else {
                // Every remaining landing, such as LIVE, requires an Aweme account chosen from the
                // list loaded in SetValue().
                string text = JwComboBox_Aweme.GetSelectedKey();
                if (string.IsNullOrEmpty(text)) {
                    SetError("抖音号不能为空");
                    return;
                }
                smartAddStrategyData.AwemeAccount = text;
            }
            // Each tracking box becomes a one-element list when non-empty and null otherwise.
            // SetValue(data) reads back only the first element.
            smartAddStrategyData.TrackUrl = string.IsNullOrEmpty(JwTextBox_TrackUrl.Text) ? null : new List<string> { JwTextBox_TrackUrl.Text };
            smartAddStrategyData.ActionTrackUrl = string.IsNullOrEmpty(JwTextBox_ActionTrackUrl.Text) ? null : new List<string> { JwTextBox_ActionTrackUrl.Text };
            smartAddStrategyData.VideoPlayTrackUrl = string.IsNullOrEmpty(JwTextBox_VideoPlayTrackUrl.Text) ? null : new List<string> { JwTextBox_VideoPlayTrackUrl.Text };
            smartAddStrategyData.VideoPlayDoneTrackUrl = string.IsNullOrEmpty(JwTextBox_VideoPlayDoneTrackUrl.Text) ? null : new List<string> { JwTextBox_VideoPlayDoneTrackUrl.Text };
            smartAddStrategyData.VideoPlayEffectiveTrackUrl = string.IsNullOrEmpty(JwTextBox_VideoPlayEffectiveTrackUrl.Text) ? null : new List<string> { JwTextBox_VideoPlayEffectiveTrackUrl.Text };
            // The web URL is required only for Android while its field is visible; for example,
            // download type key 2 hides it and skips this check.
            if (this.ModuleSmartAddRule.SmartAddLanding == ESmartddLanding.Android && JwTextBox_AppWepUrl.Visibility == Visibility.Visible) {
                smartAddStrategyData.WebUrl = JwTextBox_AppUrl.Text;
                if (string.IsNullOrEmpty(smartAddStrategyData.WebUrl)) {
                    SetError("【网页链接】不能为空");
                    return;
                }
            }
            // The landing-page URL is required whenever its group is visible, whatever the
            // landing.
            if (JwGroupBox_ExternalUrl.Visibility == Visibility.Visible) {
                smartAddStrategyData.ExternalUrl = JwTextBox_ExternalUrl.Text;
                if (string.IsNullOrEmpty(smartAddStrategyData.ExternalUrl)) {
                    SetError("【落地页链接】不能为空");
                    return;
                }
            }
            // Pricing is the pay-mode key cast straight to EPlanBidType.
            smartAddStrategyData.Pricing = (EPlanBidType?)JwGroupBox_PayMode.GetSelectedKey<int>();
            if (MyConvert.ToDouble(JwTextBox_ConvBid.Text, 0.0) <= 0.0 && smartAddStrategyData.Pricing != EPlanBidType.CPS) {
                SetError("【单次转化成本】金额必须大于0元");
                return;
            }
            // The single amount goes to Bid for CPC and CPM, and to CpaBid for CPA and BID. CPS
            // takes Bid from the first staged box and CpaBid from the second, and both must be
            // above zero. Other pricing values set neither field.
            if (smartAddStrategyData.Pricing == EPlanBidType.CPC || smartAddStrategyData.Pricing == EPlanBidType.CPM) {
                smartAddStrategyData.Bid = MyConvert.ToDouble(JwTextBox_ConvBid.Text, 0.0);
            } else if (smartAddStrategyData.Pricing == EPlanBidType.CPA || smartAddStrategyData.Pricing == EPlanBidType.BID) {
                smartAddStrategyData.CpaBid = MyConvert.ToDouble(JwTextBox_ConvBid.Text, 0.0);
            } else if (smartAddStrategyData.Pricing == EPlanBidType.CPS) {
                smartAddStrategyData.Bid = MyConvert.ToDouble(JwTextBox_FirstBid.Text, 0.0);
                smartAddStrategyData.CpaBid = MyConvert.ToDouble(JwTextBox_SecondBid.Text, 0.0);
                if ((smartAddStrategyData.Bid <= 0.0) || (smartAddStrategyData.CpaBid <= 0.0)) {
                    SetError("【单次转化成本】或【成本上限】金额必须大于0元");
                    return;
                }
            }

            // A deep goal requires a successful ModuleDeepBidType result; on failure the first
            // fail message is shown. Without a deep goal the type is forced to EDeepOpt.NULL.
            if (!string.IsNullOrEmpty(smartAddStrategyData.DeepExternalAction)) {
                Result<ModelDeepBid> resultDeepGroup = ModuleDeepBidType.GetValue();
                if (resultDeepGroup.State != EResultState.Success) {
                    SetError(resultDeepGroup.Fails[0].Message);
                    return;
                }
                smartAddStrategyData.DeepBidType = resultDeepGroup.Data.DeepBidType;
                smartAddStrategyData.DeepCpaBid = resultDeepGroup.Data.DeepCpaBid;
            } else {
                smartAddStrategyData.DeepBidType = EDeepOpt.NULL;
            }
            // REGULAR campaigns always carry the current searchWordItem instance. The
            // delivery-mode text is set only while that group is visible: key 0 gives "按资讯相关性投放"
            // and any other key gives "按搜索词投放".
            if (this.ModuleSmartAddRule.GroupType == ECampaignType.REGULAR) {
                smartAddStrategyData.SearchWord = new SearchWordItem();
                smartAddStrategyData.SearchWord = searchWordItem;
                if (JwGroupBox_FeedDeliverySearch.Visibility == Visibility.Visible) {
                    smartAddStrategyData.FeedDeliverySearch = ((JwGroupBox_FeedDeliverySearch.GetSelectedKey<int>() != 0) ? "按搜索词投放" : "按资讯相关性投放");
                }
                if (smartAddStrategyData.FeedDeliverySearch == "按搜索词投放") {
                    smartAddStrategyData.SearchWord = searchWordItem;
                }
            }
            // A visible idea-component panel requires a chosen component name; the stored object
            // is assetsInfo.
            if (StackPanel_IdeaComponent.Visibility == Visibility.Visible) {
                if (!string.IsNullOrEmpty(JwTextBox_IdeaType.Text)) {
                    smartAddStrategyData.ModelIdeaComponent = assetsInfo;
                } else {
                    SetError("请选择素材组件!");
                    return;
                }
            }
            // The timestamp uses the current culture's default format.
            smartAddStrategyData.AddStrategyTime = DateTime.Now.ToString();
            // Any exception from here on is logged and swallowed, and the drawer still closes
            // afterwards.
            try {
                // A blank name gets a default of "策略-" plus the current time: the general "G"
                // date-time pattern for temporary strategies and "yyyyMMdd" otherwise.
                smartAddStrategyData.StrategyName = JwTextBox_Name.Text;
                if (string.IsNullOrEmpty(smartAddStrategyData.StrategyName)) {
                    if (JwCheckBox_Temp.IsChecked ?? false) {
                        smartAddStrategyData.StrategyName = "策略-" + DateTime.Now.ToString("G");
                    } else {
                        smartAddStrategyData.StrategyName = "策略-" + DateTime.Now.ToString("yyyyMMdd");
                    }
                }
                // Temporary save path: the strategy is persisted through SmartAddManager as JSON
                // and also added to the shared list.
                if (JwCheckBox_Temp.IsChecked ?? false) {
                    // When editing from the list, the old entry is removed before the duplicate
                    // check, so keeping the same name does not count as a duplicate.
                    if (this.IsEdit && !this.IsSubmitEdit) {
                        SmartAddStrategyData smartAddStrategyData3 = SmartAddPreviewItemData.StrategyData.Find((SmartAddStrategyData a) => a.AccountId == smartAddStrategyData.AccountId && a.StrategyName == this.oldStrategyName);
                        SmartAddPreviewItemData.StrategyData.Remove(smartAddStrategyData3);
                        List<SmartAddStrategyData> list3 = SmartAddPreviewItemData.StrategyData.FindAll((SmartAddStrategyData a) => a.AccountId == smartAddStrategyData.AccountId && a.StrategyName == smartAddStrategyData.StrategyName);
                        if (list3 != null && list3.Count > 0) {
                            SetError("策略名称不能重复！");
                            return;
                        }
                    }
                    // The order is: mark as TEMP, log tracking, persist the JSON, add to
                    // StrategyData, then tell the preview to refresh the entry under its old name.
                    smartAddStrategyData.StrategyType = "TEMP";
                    TrackingManager.ClickAsync(ETrackCode.AddLog, 1003000L, "AI智能广告(策略)：临时保存策略.", "");
                    SmartAddManager.SaveSmartAddTemp(EDistributionLevel.Strategy, MyJson.SerializeObject(smartAddStrategyData), smartAddStrategyData.StrategyName, smartAddStrategyData.AccountId, smartAddStrategyData.AccountName);
                    SmartAddPreviewItemData.StrategyData.Add(smartAddStrategyData);
                    SmartAddPreviewItemData.SmartAddPreviewItem.ShowStrategyItemChanged(smartAddStrategyData.AccountId, this.oldStrategyName);
                } else {
                    // Same-name entries and the entry being edited are looked up before any change
                    // to the list.
                    List<SmartAddStrategyData> list = SmartAddPreviewItemData.StrategyData.FindAll((SmartAddStrategyData a) => a.AccountId == smartAddStrategyData.AccountId && a.StrategyName == smartAddStrategyData.StrategyName);
                    SmartAddStrategyData smartAddStrategyData4 = SmartAddPreviewItemData.StrategyData.Find((SmartAddStrategyData a) => a.AccountId == smartAddStrategyData.AccountId && a.StrategyName == this.oldStrategyName);
                    // A list edit rejects a rename onto an existing name. It then adds the new
                    // entry and removes the old one; List.Remove returns false without error when
                    // the old entry was not found.
                    if (this.IsEdit && !this.IsSubmitEdit) {
                        if (smartAddStrategyData.StrategyName != this.oldStrategyName && list != null && list.Count > 0) {
                            SetError("策略名称不能重复！");
                            return;
                        }
                        smartAddStrategyData.StrategyType = "USERDEFINED";
                        SmartAddPreviewItemData.StrategyData.Add(smartAddStrategyData);
                        SmartAddPreviewItemData.StrategyData.Remove(smartAddStrategyData4);
                        SmartAddPreviewItemData.SmartAddPreviewItem.ShowStrategyItemChanged(smartAddStrategyData.AccountId, this.oldStrategyName);
                        TrackingManager.ClickAsync(ETrackCode.AddLog, 1007001L, "AI智能广告(策略)：编辑策略.", "");
                    } else if (this.AudienceType != "TEMP") {
                        smartAddStrategyData.StrategyType = "USERDEFINED";
                        SmartAddPreviewItemData.StrategyData.Add(smartAddStrategyData);
                    }
                }
                // A submit edit reports the whole serialized strategy under the old name.
                if (this.IsSubmitEdit) {
                    SmartAddPreviewItemData.SmartAddPreviewItem.EditPreviewItemChanged(this.ModuleSmartAddRule.AccountId, this.oldStrategyName, MyJson.SerializeObject(smartAddStrategyData), EDistributionLevel.Strategy);
                }
                // Editing a TEMP strategy forces the type back to TEMP and sends the full JSON as
                // a SmartAddTemp edit event.
                if (this.IsEdit && this.AudienceType == "TEMP") {
                    smartAddStrategyData.StrategyType = "TEMP";
                    SmartAddPreviewItemData.SmartAddPreviewItem.SmartAddPreviewItemData_EditDataChangedEvent(new SmartAddTemp {
                        AccountId = smartAddStrategyData.AccountId,
                        AccountName = smartAddStrategyData.AccountName,
                        AddTemplateTime = DateTime.Now.ToString(),
                        TemplateType = smartAddStrategyData.StrategyType,
                        Data = MyJson.SerializeObject(smartAddStrategyData),
                        TemplateName = smartAddStrategyData.StrategyName,
                        DistributionLevel = EDistributionLevel.Strategy
                    });
                }
                // Every path that gets this far announces the name and type to the preview item.
                SmartAddPreviewItemData.SmartAddPreviewItem.StrategyAddItemNameChanged(new SmartAddTemp {
                    AccountId = smartAddStrategyData.AccountId,
                    AccountName = smartAddStrategyData.AccountName,
                    AddTemplateTime = DateTime.Now.ToString(),
                    TemplateName = smartAddStrategyData.StrategyName,
                    DistributionLevel = EDistributionLevel.Strategy,
                    TemplateType = smartAddStrategyData.StrategyType
                });
            } catch (Exception ex) {
                log.Error("AI智能广告(策略)：策略添加报错：", ex);
            }
            mJwDrawer.Close();
        }
        #endregion

        public Result<SmartAddStrategyData> Result { get; private set; } = new Result<SmartAddStrategyData>();

        public Result<SmartAddStrategyData> GetValue() {
            return null;
        }

        public override IResult ResultFilter() {
            return GetValue();
        }

        /// <summary>
        /// Loads an existing strategy for editing and sets IsEdit. The data argument is replaced:
        /// the JSON in ModuleSmartAddRule.Data is used when IsSubmitEdit is true, otherwise the
        /// shared list is searched. IsSubmitEdit and ModuleSmartAddRule must therefore be set
        /// before the call.
        /// </summary>
        public void SetValue(SmartAddStrategyData data) {
            this.IsEdit = true;
            if (IsSubmitEdit) {
                //区分临时策略编辑和保存策略编辑、两者存储数据位置不一样
                data = MyJson.Deserialize<SmartAddStrategyData>(this.ModuleSmartAddRule.Data);
            } else {
                // A StrategyData entry with this account and mName must exist; Find returns null
                // otherwise.
                data = SmartAddPreviewItemData.StrategyData.Find((SmartAddStrategyData a) => a.AccountId == this.ModuleSmartAddRule.AccountId && a.StrategyName == this.ModuleSmartAddRule.mName);
            }
            // The loaded name becomes oldStrategyName, which Submit uses to locate the entry to
            // replace.
            JwTextBox_Name.Text = data.StrategyName;
            this.oldStrategyName = data.StrategyName;
            
            // Link and package are restored together when either is non-empty. Setting the package
            // text triggers SetPromotionContent through TextChanged.
            if (!string.IsNullOrEmpty(data.DownloadUrl) || !string.IsNullOrEmpty(data.Package)) {
                JwTextBox_AppDownloadLink.Text = data.DownloadUrl;
                JwTextBox_AppPackageName.Text = data.Package;
            }
            if (data.DownloadType != null) {
                JwGroupBox_DownloadType.SetSelectedByKey((int)data.DownloadType.Value);
            }
            // The checkbox is only ever set here, never cleared, so a MARKET_DOWNLOAD strategy
            // keeps the control's current state.
            if (data.DownloadMode != null && data.DownloadMode == EDownloadMode.DIRECT_DOWNLOAD) {
                JwCheckBox_FirstOnSystemShop.IsChecked = true;
            }
            // OpenUrl goes into whichever open-URL box is visible at load time, or into both if
            // both are visible.
            if (!string.IsNullOrEmpty(data.OpenUrl) && JwTextBox_SkipAppLink.Visibility == Visibility.Visible) {
                JwTextBox_SkipAppLink.Text = data.OpenUrl;
            }
            if (!string.IsNullOrEmpty(data.OpenUrl) && JwTextBox_OpenUrlText.Visibility == Visibility.Visible) {
                JwTextBox_OpenUrlText.Text = data.OpenUrl;
            }
            if (!string.IsNullOrEmpty(data.WebUrl)) {
                JwTextBox_AppUrl.Text = data.WebUrl;
            }
            if (!string.IsNullOrEmpty(data.ExternalUrl)) {
                JwTextBox_ExternalUrl.Text = data.ExternalUrl;
            }
            //转化名称
            if (data.AssetIds != null && data.AssetIds.Count > 0) {
                JwGroupBox_Promotion.Visibility = Visibility.Visible;
                string assetName = String.Empty;
                this.AssetIds = data.AssetIds;
                
                // type stays 0 when no table has the id, and the request below treats 0 like a
                // site.
                int type = 0;
                // assetName was just initialised empty, so this first lookup always runs.
                if (string.IsNullOrEmpty(assetName)) {
                    Command eventAssetsCommand = MaterialEventAssets.Select(MaterialEventAssets.AssetId, MaterialEventAssets.AssetName);
                    eventAssetsCommand.WhereBuilder = MaterialEventAssets.AssetId == data.AssetIds.First().ToString();
                    // The database is chosen from the account through DBKeyHelper.GetDBIndex.
                    foreach (var row in eventAssetsCommand.ExecuteDataReader(DBKeyHelper.GetDBIndex(this.ModuleSmartAddRule.AccountId)).Read()) {
                        assetName = row[MaterialEventAssets.AssetName].ToString();
                        type = 1;
                    }
                }
                if (string.IsNullOrEmpty(assetName)) {
                    Command siteCommand = MaterialSite.Select(MaterialSite.SiteId, MaterialSite.Name);
                    siteCommand.WhereBuilder = MaterialSite.SiteId == data.AssetIds.First().ToString();
                    foreach (var row in siteCommand.ExecuteDataReader(DBKeyHelper.GetDBIndex(this.ModuleSmartAddRule.AccountId)).Read()) {
                        assetName = row[MaterialSite.Name].ToString();
                        type = 2;
                    }
                }
                if (string.IsNullOrEmpty(assetName)) {
                    Command landingGroupCommand = MaterialLandingGroup.Select(MaterialLandingGroup.GroupId, MaterialLandingGroup.GroupTitle);
                    landingGroupCommand.WhereBuilder = MaterialLandingGroup.GroupId == data.AssetIds.First().ToString();
                    foreach (var row in landingGroupCommand.ExecuteDataReader(DBKeyHelper.GetDBIndex(this.ModuleSmartAddRule.AccountId)).Read()) {
                        assetName = row[MaterialLandingGroup.GroupTitle].ToString();
                        type = 1;
                    }
                }
                JwTextBox_AssetName.Text = assetName;
                JwGroupBox_Promotion.Visibility = Visibility.Visible;
                long accountId = ModuleSmartAddRule.AccountId;
                // Trace: type 1 sends "MATERIAL_EVENT" with AssetId = first id and SiteId null,
                // while types 2 and 0 send "MATERIAL_INFO" with SiteId = first id. LandingType is
                // fixed to ANDROID here, and CampaignType is the enum's own name, unlike the
                // MANUAL mapping in JwButton_SelectPromotion_Click.
                ToolsEventConvertOptimizedGoalList toolsEventConvertOptimizedGoalList = new ToolsEventConvertOptimizedGoalList() {
                    AdvertiserId = this.ModuleSmartAddRule.AccountId,
                    LandingType = ELandingType.LANDING_PAGE_APP_ANDROID,
                    MarketingPurpose = this.ModuleSmartAddRule.SmartAddMarketingPurpose,
                    AssetType = ((type == 1) ? "MATERIAL_EVENT" : "MATERIAL_INFO"),
                    SiteId = ((type != 1) ? MyConvert.ToNullableLong(this.AssetIds.First()) : null),
                    AssetId = ((type != 1) ? null : MyConvert.ToNullableLong(this.AssetIds.First())),
                    AppType = ((this.ModuleSmartAddRule.SmartAddLanding == ESmartddLanding.IOS) ? "APP_IOS" : ((this.ModuleSmartAddRule.SmartAddLanding == ESmartddLanding.Android) ? "APP_ANDROID" : null)),
                    CampaignType = this.ModuleSmartAddRule.GroupType.ToString()
                };
                // The goal lists are rebuilt as in JwButton_SelectPromotion_Click, except that
                // AssetIds keeps the stored ids instead of taking them from the response.
                ReturnArray<ToolsEventConvertOptimizedGoalInfo> resuls = QuaveNor.Toutiao.Tools.EventConvertOptimizedGoal(accountId, toolsEventConvertOptimizedGoalList);
                this.comboBoxItems = new List<JwComboBoxItem>();
                this.comboBoxItemsDic = new Dictionary<string, List<JwComboBoxItem>>();
                if (resuls.Datas != null && resuls.Datas.Length != 0) {
                    ToolsEventConvertOptimizedGoalInfo[] datas = resuls.Datas;
                    foreach (ToolsEventConvertOptimizedGoalInfo toolsEventConvertOptimizedGoalInfo in datas) {
                        foreach (QuaveNor.Toutiao.ToolsEventConvertGoal goals in toolsEventConvertOptimizedGoalInfo.Goals) {
                            this.comboBoxItems.Add(new JwComboBoxItem {
                                Content = goals.OptimizationName,
                                Value = goals.OptimizationName,
                                Key = goals.ExternalAction
                            });
                            if (goals.DeepGoals != null) {
                                foreach (QuaveNor.Toutiao.ToolsEventConvertDeepGoal deepGoals in goals.DeepGoals) {
                                    if (this.comboBoxItemsDic.TryGetValue(goals.ExternalAction, out List<JwComboBoxItem> mb)) {
                                        mb.Add(new JwComboBoxItem {
                                            Content = deepGoals.OptimizationName,
                                            Value = deepGoals.OptimizationName,
                                            Key = deepGoals.DeepExternalAction
                                        });
                                    } else {
                                        this.comboBoxItemsDic.Add(goals.ExternalAction, new List<JwComboBoxItem> {
                                            new JwComboBoxItem {
                                                Content = deepGoals.OptimizationName,
                                                Value = deepGoals.OptimizationName,
                                                Key = deepGoals.DeepExternalAction
                                            }
                                        });
                                    }
                                }
                            }
                        }
                    }
                }
                this.JwComboBox_Convert.ItemsSource = this.comboBoxItems;
                // The stored goal is selected after the options are rebound.
                this.JwComboBox_Convert.SetSelectedByKey(new string[]{data.ExternalAction});
            } else {
                // Without asset ids the stored goal is selected from whatever options SetConvert
                // bound earlier.
                JwGroupBox_Promotion.Visibility = Visibility.Collapsed;
                this.JwComboBox_Convert.SetSelectedByKey(new string[]{data.ExternalAction});
            }
            // The deep goal is only remembered here; it is applied the next time
            // JwComboBox_Convert_Selected fills the deep list.
            if (!string.IsNullOrEmpty(data.DeepExternalAction)) {
                this._DeepExternalAction = data.DeepExternalAction;
            }
            // "按搜索词投放" maps to key 1 with the keyword panel shown; anything else maps to key 0
            // with it hidden.
            if (!string.IsNullOrEmpty(data.FeedDeliverySearch) && data.FeedDeliverySearch == "按搜索词投放") {
                JwGroupBox_FeedDeliverySearch.SetSelectedByKey(1);
                StackPanel_SearchWord.Visibility = Visibility.Visible;
            } else {
                JwGroupBox_FeedDeliverySearch.SetSelectedByKey(0);
                StackPanel_SearchWord.Visibility = Visibility.Collapsed;
            }
            // Keywords replace searchWordItem only when at least one is stored, and the count
            // label is updated to match.
            if (data.SearchWord != null && data.SearchWord.KeyWords != null && data.SearchWord.KeyWords.Count > 0) {
                JwGroupBox_SearchWord.Text = $"已添加{data.SearchWord.KeyWords.Count}个关键词";
                searchWordItem = data.SearchWord;
            }
            // Selecting the stored pricing key may change panel visibility through
            // JwGroupBox_PayMode_SelectionChanged. The CPS branch below sets the staged-offer
            // panel explicitly.
            if (data.Pricing != null) {
                JwGroupBox_PayMode.SetSelectedByKey<int>(new int[]{(int)data.Pricing.Value});
            }
            // CPS restores both staged amounts. Otherwise the single box gets Bid, or CpaBid when
            // Bid prints as empty text.
            if (data.Pricing != null && data.Pricing == EPlanBidType.CPS) {
                StackPanel_StageOffer.Visibility = Visibility.Visible;
                this.JwGroupBox_Bid.Visibility = Visibility.Collapsed;
                this.JwTextBox_FirstBid.Text = data.Bid.ToString();
                this.JwTextBox_SecondBid.Text = data.CpaBid.ToString();
            } else if (!string.IsNullOrEmpty(data.Bid.ToString())) {
                this.JwTextBox_ConvBid.Text = data.Bid.ToString();
            } else if (!string.IsNullOrEmpty(data.CpaBid.ToString())) {
                this.JwTextBox_ConvBid.Text = data.CpaBid.ToString();
            }
            // Only PREFERRED and ROI_OPTIMAL are carried over to the deep bid module; every other
            // stored type becomes NULL.
            ModelDeepBid modelDeepBid = new ModelDeepBid();
            modelDeepBid.DeepBidType = ((data.DeepBidType == EDeepOpt.PREFERRED)
                ? EDeepOpt.PREFERRED
                : ((data.DeepBidType == EDeepOpt.ROI_OPTIMAL) ? EDeepOpt.ROI_OPTIMAL : EDeepOpt.NULL));
            modelDeepBid.DeepCpaBid = data.DeepCpaBid;
            // ADV_VIDEO and ADV_CONSIDERATION hide the deep bid module instead of filling it.
            if(this.ModuleSmartAddRule.SmartAddMarketingPurpose != EMarketingPurpose.ADV_VIDEO && this.ModuleSmartAddRule.SmartAddMarketingPurpose != EMarketingPurpose.ADV_CONSIDERATION) {
                ModuleDeepBidType.SetValue(modelDeepBid);
            }
            else {
                ModuleDeepBidType.Visibility = Visibility.Collapsed;
            }
            // Only the first URL of each stored tracking list is shown, matching the one-element
            // lists Submit writes.
            if (data.TrackUrl != null && data.TrackUrl.Count > 0) {
                JwTextBox_TrackUrl.Text = data.TrackUrl[0];
            }
            if (data.ActionTrackUrl != null && data.ActionTrackUrl.Count > 0) {
                JwTextBox_ActionTrackUrl.Text = data.ActionTrackUrl[0];
            }
            if (data.VideoPlayEffectiveTrackUrl != null && data.VideoPlayEffectiveTrackUrl.Count > 0) {
                JwTextBox_VideoPlayEffectiveTrackUrl.Text = data.VideoPlayEffectiveTrackUrl[0];
            }
            if (data.VideoPlayDoneTrackUrl != null && data.VideoPlayDoneTrackUrl.Count > 0) {
                JwTextBox_VideoPlayDoneTrackUrl.Text = data.VideoPlayDoneTrackUrl[0];
            }
            if (data.VideoPlayTrackUrl != null && data.VideoPlayTrackUrl.Count > 0) {
                JwTextBox_VideoPlayTrackUrl.Text = data.VideoPlayTrackUrl[0];
            }
            // The component is restored only while its panel is visible and it has a ComponentId;
            // SetValue() may already have hidden the panel.
            if (StackPanel_IdeaComponent.Visibility == Visibility.Visible && data.ModelIdeaComponent != null &&
                data.ModelIdeaComponent.ComponentId.HasValue) {
                assetsInfo = data.ModelIdeaComponent;
                JwTextBox_IdeaType.Text = data.ModelIdeaComponent.ComponentName;
            }
        }

        /// <summary>
        /// "TEMP" hides the temporary-save checkbox, so Submit's non-temp path runs for such
        /// strategies.
        /// </summary>
        public void SetStrategyType(string audienceType) {
            if (audienceType == "TEMP") {
                this.JwCheckBox_Temp.Visibility = Visibility.Collapsed;
            }
            this.AudienceType = audienceType;
        }

        /// <summary>
        /// Ids of the authorized Aweme accounts collected by SetValue(). Each call appends, so
        /// repeated calls can add the same ids again.
        /// </summary>
        List<string> aweAccountIds { get; set; } = new List<string>();

        /// <summary>
        /// Initial layout from ModuleSmartAddRule. It builds the conversion options first through
        /// SetConvert, then adjusts pay modes, link panels, the Aweme list and the idea-component
        /// panel.
        /// </summary>
        public void SetValue() {
            this.SetConvert();
            // PROGRAMMATIC campaigns hide search-word delivery, and their pay modes follow the
            // purpose: "RTA投放" for ADV_BRAND, "ocpm，cpm" for ADV_CONSIDERATION, "ocpm，cpm，cpc" for
            // ADV_VIDEO.
            if (this.ModuleSmartAddRule.GroupType == ECampaignType.PROGRAMMATIC) {
                JwGroupBox_FeedDeliverySearch.Visibility = Visibility.Collapsed;
                StackPanel_SearchWord.Visibility = Visibility.Collapsed;
                //显示出价
                if (this.ModuleSmartAddRule.SmartAddMarketingPurpose == EMarketingPurpose.ADV_BRAND) {
                    this.JwGroupBox_PayMode.ItemsText = "RTA投放";
                } else if (this.ModuleSmartAddRule.SmartAddMarketingPurpose == EMarketingPurpose.ADV_CONSIDERATION) {
                    this.JwGroupBox_PayMode.ItemsText = "ocpm，cpm";
                } else if(this.ModuleSmartAddRule.SmartAddMarketingPurpose == EMarketingPurpose.ADV_VIDEO) {
                    this.JwGroupBox_PayMode.ItemsText = "ocpm，cpm，cpc";
                }
                
            } else if (this.ModuleSmartAddRule.SmartAddMarketingPurpose == EMarketingPurpose.ADV_BRAND || this.ModuleSmartAddRule.SmartAddMarketingPurpose == EMarketingPurpose.ADV_CONSIDERATION) {
                this.JwGroupBox_PayMode.ItemsText = "ocpm，cpm，cpc";
            }
            if (this.ModuleSmartAddRule.SmartAddLanding == ESmartddLanding.Android || this.ModuleSmartAddRule.SmartAddLanding == ESmartddLanding.IOS) {

                // ADV_CONSIDERATION app landings offer only the "应用商店下载" download type.
                if (this.ModuleSmartAddRule.SmartAddMarketingPurpose == EMarketingPurpose.ADV_CONSIDERATION) {
                    this.JwGroupBox_DownloadType.ItemsText = "应用商店下载";
                }
                // Android shows the web URL and the system-shop checkbox. IOS hides those, the
                // landing-page URL and the app picker button.
                if (this.ModuleSmartAddRule.SmartAddLanding == ESmartddLanding.Android) {
                    JwTextBox_AppWepUrl.Visibility = Visibility.Visible;
                    JwGroupBox_ExternalUrl.Visibility = Visibility.Collapsed;
                    JwCheckBox_FirstOnSystemShop.Visibility = Visibility.Visible;
                } else {
                    JwTextBox_AppWepUrl.Visibility = Visibility.Collapsed;
                    JwGroupBox_ExternalUrl.Visibility = Visibility.Collapsed;
                    JwButton_SelectApp.Visibility = Visibility.Collapsed;
                    JwCheckBox_FirstOnSystemShop.Visibility = Visibility.Collapsed;
                }
                // Label1 is only hidden here, matching the rule in
                // JwGroupBox_DownloadType_SelectionChanged.
                if (JwTextBox_AppWepUrl.Visibility == Visibility.Collapsed && JwGroupBox_ExternalUrl.Visibility == Visibility.Collapsed) {
                    Label1.Visibility = Visibility.Collapsed;
                }
                StackPanel_LinkContent.Visibility = Visibility.Visible;
            } else if (this.ModuleSmartAddRule.SmartAddLanding == ESmartddLanding.IntelligendOrientation) {
                StackPanel_LinkContent.Visibility = Visibility.Collapsed;
                JwTextBox_AppWepUrl.Visibility = Visibility.Collapsed;
            } else {
                StackPanel_LinkContent.Visibility = Visibility.Collapsed;
            }

            // LIVE landings load Aweme accounts and hide the use-Aweme and auth-type groups.
            if (this.ModuleSmartAddRule.SmartAddLanding == ESmartddLanding.LIVE) {
                StackPanel_Aweme.Visibility = Visibility.Visible;
                this.JwGroupBox_IsUseAweme.Visibility = Visibility.Collapsed;
                this.JwGroupBox_AuthType.Visibility = Visibility.Collapsed;
                ReturnArray<ToolsIesAccountSearchItem> resultAccount = QuaveNor.Toutiao.Tools.ListToolsAccountSearch(this.ModuleSmartAddRule.AccountId, new ToolsIesAccountSearch() { AccountId = this.ModuleSmartAddRule.AccountId });
                // Accounts are used only when both Code is 0 and Status is Success.
                if (resultAccount.Code == 0 && resultAccount.Status == EStatus.Success) {
                    if (resultAccount.Datas.Length > 0) {
                        List<JwComboBoxItem> jwComboBoxItems = new List<JwComboBoxItem>();
                        foreach (var item in resultAccount.Datas) {
                            // Only AUTHORIZED accounts are offered, each labelled as its name
                            // followed by "(ID:" and the id. The combo keeps its old source when
                            // none qualify.
                            if (item.Status != "AUTHORIZED") {
                                continue;
                            }
                            jwComboBoxItems.Add(new JwComboBoxItem() { Key = item.AwemeId, Value = item.AwemeName + "(ID:" + item.AwemeId + ")" });
                            this.aweAccountIds.Add(item.AwemeId);
                        }
                        if (jwComboBoxItems.Count > 0) {
                            JwComboBox_Aweme.SetDataSource(jwComboBoxItems);
                        }
                    }
                }
            }
            // Global inventory without the video show type hides the idea-component panel, which
            // also removes Submit's component requirement.
            if (this.ModuleSmartAddRule.SmartAddInventoryCatalog == EInventoryCatalog.GLOBAL_INVENTORY && !this.ModuleSmartAddRule.SmartAddInventoryType.Contains(EInventoryType.AD_SHOW_TYPE_VIDEO)) {
                StackPanel_IdeaComponent.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Shows the message in the error label, replacing any earlier one.
        /// </summary>
        public void SetError(string error) {
            JwLabel_Error.Visibility = Visibility.Visible;
            JwLabel_Error.Content = error;
        }

        /// <summary>
        /// Fills JwComboBox_Convert with default goal options for the purpose, campaign type and
        /// landing, then sets up the data-mode, promotion and open-URL groups. Combinations without
        /// a branch keep the current options.
        /// </summary>
        public void SetConvert() {
            //按钮按营销场景类型默认值
            if (this.ModuleSmartAddRule.SmartAddMarketingPurpose == EMarketingPurpose.ADV_VIDEO) {
                if (this.ModuleSmartAddRule.GroupType == ECampaignType.REGULAR) {
                    this.JwComboBox_Convert.SetDataSource(new List<JwComboBoxItem> {
                        new JwComboBoxItem {
                            Content = "应用推广",
                            Value = "应用推广",
                            Key = "ACTIVATE_APP"
                        },
                        new JwComboBoxItem {
                            Content = "应用下载",
                            Value = "应用下载",
                            Key = "ACTIVITE_CHECK"
                        }
                    });
                } else {
                    this.JwComboBox_Convert.SetDataSource(new List<JwComboBoxItem> {
                        new JwComboBoxItem {
                            Content = "应用下载",
                            Value = "应用下载",
                            Key = "ACTIVITE_CHECK"
                        }
                    });
                }
            } else if (this.ModuleSmartAddRule.SmartAddMarketingPurpose == EMarketingPurpose.ADV_CONSIDERATION) {
                // ADV_CONSIDERATION binds two app goals for Android and an empty list for IOS. For
                // IntelligendOrientation it binds a fixed pair only in data mode 0, so data mode 1
                // leaves the options loaded from a promotion target in place.
                if (this.ModuleSmartAddRule.SmartAddLanding == ESmartddLanding.Android) {
                    JwComboBox_Convert.SetDataSource(new List<JwComboBoxItem> {
                        new JwComboBoxItem {
                            Content = "应用下载",
                            Value = "应用下载",
                            Key = "ACTIVITE_CHECK"
                        },
                        new JwComboBoxItem {
                            Content = "应用推广",
                            Value = "应用推广",
                            Key = "ACTIVATE_APP"
                        }
                    });
                } else if (this.ModuleSmartAddRule.SmartAddLanding == ESmartddLanding.IOS) {
                    JwComboBox_Convert.SetDataSource(new List<JwComboBoxItem>());
                } else if (this.ModuleSmartAddRule.SmartAddLanding == ESmartddLanding.IntelligendOrientation && JwGroupBox_DataInterconnectionMode.GetSelectedKey<int>() == 0) {
                    JwComboBox_Convert.SetDataSource(new List<JwComboBoxItem> {
                        new JwComboBoxItem {
                            Content = "<convert-option-1>",
                            Value = "<convert-option-1>",
                            Key = "<convert-key-1>"
                        },
                        new JwComboBoxItem {
                            Content = "<convert-option-2>",
                            Value = "<convert-option-2>",
                            Key = "<convert-key-2>"
                        }
                    });
                }
            } else if (this.ModuleSmartAddRule.SmartAddMarketingPurpose == EMarketingPurpose.ADV_BRAND) {
                // ADV_BRAND app landings query the goals for the entered package, and LIVE gets
                // the fixed live-room goal list.
                this.JwGroupBox_DataInterconnectionMode.ItemsText = "选择推广应用，优化返回的转化数";
                if (this.ModuleSmartAddRule.SmartAddLanding == ESmartddLanding.IOS || this.ModuleSmartAddRule.SmartAddLanding == ESmartddLanding.Android) {
                    this.SetPromotionContent();
                }

                if (this.ModuleSmartAddRule.SmartAddLanding == ESmartddLanding.LIVE) {
                    this.SetPromotionContentLive();
                }
            }

            //数据接接入方式和推广目标页数据        
            if (this.ModuleSmartAddRule.SmartAddLanding == ESmartddLanding.IntelligendOrientation) {
                if (this.ModuleSmartAddRule.SmartAddMarketingPurpose != EMarketingPurpose.ADV_VIDEO) {
                    this.JwGroupBox_DataInterconnectionMode.ItemsText = "不使用转化数据";
                } else {
                    this.JwGroupBox_DataInterconnectionMode.ItemsText = "激活应用，并获得应用回传的转化数";
                }

                this.JwGroupBox_DataInterconnectionMode.Visibility = Visibility.Visible;
                if (this.ModuleSmartAddRule.SmartAddMarketingPurpose != EMarketingPurpose.ADV_VIDEO) {
                    this.JwGroupBox_Promotion.Visibility = Visibility.Visible;
                } else {
                    this.JwGroupBox_Promotion.Visibility = Visibility.Collapsed;
                }
                this.JwGroupBox_OpenUrl.Visibility = Visibility.Visible;
            } else {
                
                // Other landings show the data-mode group only for ADV_BRAND and hide the
                // promotion picker and open URL.
                this.JwGroupBox_DataInterconnectionMode.Visibility = ((this.ModuleSmartAddRule.SmartAddMarketingPurpose == EMarketingPurpose.ADV_BRAND) ? Visibility.Visible : Visibility.Collapsed);
                this.JwGroupBox_Promotion.Visibility = Visibility.Collapsed;
                this.JwGroupBox_OpenUrl.Visibility = Visibility.Collapsed;
            }

        }

        /// <summary>
        /// Conversion goal options from the last remote goal query; three methods rebuild it before
        /// binding.
        /// </summary>
        List<JwComboBoxItem> comboBoxItems = new List<JwComboBoxItem>();

        /// <summary>
        /// Deep goal options keyed by the parent goal's ExternalAction, read by
        /// JwComboBox_Convert_Selected.
        /// </summary>
        Dictionary<string, List<JwComboBoxItem>> comboBoxItemsDic = new Dictionary<string, List<JwComboBoxItem>>();

        /// <summary>
        /// 应用下载-下载链接和应用包名发生变化时
        /// 转化新增按钮变化
        /// </summary>
        public void SetPromotionContent() {
            // ADV_CONSIDERATION and ADV_VIDEO keep their fixed lists from SetConvert, and an empty
            // package name makes no call.
            if (this.ModuleSmartAddRule.SmartAddMarketingPurpose == EMarketingPurpose.ADV_CONSIDERATION || this.ModuleSmartAddRule.SmartAddMarketingPurpose == EMarketingPurpose.ADV_VIDEO) {
                return;
            }
            if (string.IsNullOrEmpty(JwTextBox_AppPackageName.Text)) {
                return;
            }
            // The request is always "LAUNCH_APP" with LANDING_PAGE_APP_IOS and the entered package
            // name. AppType follows the landing and is null for anything but IOS and Android.
            ReturnArray<ToolsEventConvertOptimizedGoalInfo> resuls = QuaveNor.Toutiao.Tools.EventConvertOptimizedGoal(this.ModuleSmartAddRule.AccountId, new ToolsEventConvertOptimizedGoalList() {
                AdvertiserId = this.ModuleSmartAddRule.AccountId,
                LandingType = ELandingType.LANDING_PAGE_APP_IOS,
                MarketingPurpose = this.ModuleSmartAddRule.SmartAddMarketingPurpose,
                AssetType = "LAUNCH_APP",
                SiteId = null,
                AssetId = null,
                PackageName = JwTextBox_AppPackageName.Text,
                AppType = ((this.ModuleSmartAddRule.SmartAddLanding == ESmartddLanding.IOS) ? "APP_IOS" : ((this.ModuleSmartAddRule.SmartAddLanding == ESmartddLanding.Android) ? "APP_ANDROID" : null)),
                CampaignType = this.ModuleSmartAddRule.GroupType.ToString()
            });
            this.comboBoxItems = new List<JwComboBoxItem>();
            this.comboBoxItemsDic = new Dictionary<string, List<JwComboBoxItem>>();
            if (resuls.Datas != null && resuls.Datas.Length != 0) {
                ToolsEventConvertOptimizedGoalInfo[] datas = resuls.Datas;
                foreach (ToolsEventConvertOptimizedGoalInfo toolsEventConvertOptimizedGoalInfo in datas) {
                    // AssetIds becomes null when an entry carries no AssetIds, and as in the other
                    // loaders the last entry wins.
                    this.AssetIds = toolsEventConvertOptimizedGoalInfo.AssetIds?.ToList();
                    foreach (QuaveNor.Toutiao.ToolsEventConvertGoal goals2 in toolsEventConvertOptimizedGoalInfo.Goals) {
                        this.comboBoxItems.Add(new JwComboBoxItem {
                            Content = goals2.OptimizationName,
                            Value = goals2.OptimizationName,
                            Key = goals2.ExternalAction
                        });
                        if (goals2.DeepGoals != null) {
                            foreach (QuaveNor.Toutiao.ToolsEventConvertDeepGoal deepGoals in goals2.DeepGoals) {
                                if (this.comboBoxItemsDic.TryGetValue(goals2.ExternalAction, out List<JwComboBoxItem> mb)) {
                                    mb.Add(new JwComboBoxItem {
                                        Content = deepGoals.OptimizationName,
                                        Value = deepGoals.OptimizationName,
                                        Key = deepGoals.DeepExternalAction
                                    });
                                } else {
                                    this.comboBoxItemsDic.Add(goals2.ExternalAction, new List<JwComboBoxItem> {
                                        new JwComboBoxItem {
                                            Content = deepGoals.OptimizationName,
                                            Value = deepGoals.OptimizationName,
                                            Key = deepGoals.DeepExternalAction
                                        }
                                    });
                                }
                            }
                        }
                    }
                }
            }
            // An empty or missing response leaves the combo bound to an empty list.
            this.JwComboBox_Convert.ItemsSource = this.comboBoxItems;
        }

        /// <summary>
        /// Fixed live-room goals. REGULAR campaigns get 14 options, and other campaign types get
        /// the same list minus "订单支付" and "评论主播直播间", 12 in all.
        /// </summary>
        public void SetPromotionContentLive() {
            if (this.ModuleSmartAddRule.GroupType == ECampaignType.REGULAR) {
                this.JwComboBox_Convert.SetDataSource(new List<JwComboBoxItem> {
                    new JwComboBoxItem {
                        Content = "锚点浏览",
                        Value = "锚点浏览",
                        Key = "VIEW_ITEM"
                    },
                    new JwComboBoxItem {
                        Content = "查看店铺",
                        Value = "查看店铺",
                        Key = "SHOP"
                    },
                    new JwComboBoxItem {
                        Content = "商品上车",
                        Value = "商品上车",
                        Key = "LIVE_ADD_TO_CART"
                    },
                    new JwComboBoxItem {
                        Content = "购物车浏览",
                        Value = "购物车浏览",
                        Key = "TO_SHOPPING_CART"
                    },
                    new JwComboBoxItem {
                        Content = "成功下单",
                        Value = "成功下单",
                        Key = "CREATE_ORDER"
                    },
                    new JwComboBoxItem {
                        Content = "表单提交",
                        Value = "表单提交",
                        Key = "FORM_SUBMIT"
                    },
                    new JwComboBoxItem {
                        Content = "订单支付",
                        Value = "订单支付",
                        Key = "PAY"
                    },
                    new JwComboBoxItem {
                        Content = "创建角色",
                        Value = "创建角色",
                        Key = "ai_create_role"
                    },
                    new JwComboBoxItem {
                        Content = "预约直播",
                        Value = "预约直播",
                        Key = "AWEME_SCHEDULE_LIVE"
                    },
                    new JwComboBoxItem {
                        Content = "预约且预约成功",
                        Value = "预约且预约成功",
                        Key = "AWEME_SCHEDULE_LIVE_SUCCESS"
                    },
                    new JwComboBoxItem {
                        Content = "进入直播间",
                        Value = "进入直播间",
                        Key = "AWEME_ENTER_ROOM"
                    },
                    new JwComboBoxItem {
                        Content = "直播间关注主播",
                        Value = "直播间关注主播",
                        Key = "AWEME_FOLLOW"
                    },
                    new JwComboBoxItem {
                        Content = "直播间成功打赏",
                        Value = "直播间成功打赏",
                        Key = "GIFT_ORDER_AMOUNT_LIVE_PLATFORM"
                    },
                    new JwComboBoxItem {
                        Content = "评论主播直播间",
                        Value = "评论主播直播间",
                        Key = "AWEME_FAN_CLUB_COMMENT"
                    }
                });
            } else {
                // This list matches the REGULAR list above without the PAY and
                // AWEME_FAN_CLUB_COMMENT entries.
                this.JwComboBox_Convert.SetDataSource(new List<JwComboBoxItem> {
                    new JwComboBoxItem {
                        Content = "锚点浏览",
                        Value = "锚点浏览",
                        Key = "VIEW_ITEM"
                    },
                    new JwComboBoxItem {
                        Content = "查看店铺",
                        Value = "查看店铺",
                        Key = "SHOP"
                    },
                    new JwComboBoxItem {
                        Content = "商品上车",
                        Value = "商品上车",
                        Key = "LIVE_ADD_TO_CART"
                    },
                    new JwComboBoxItem {
                        Content = "购物车浏览",
                        Value = "购物车浏览",
                        Key = "TO_SHOPPING_CART"
                    },
                    new JwComboBoxItem {
                        Content = "成功下单",
                        Value = "成功下单",
                        Key = "CREATE_ORDER"
                    },
                    new JwComboBoxItem {
                        Content = "表单提交",
                        Value = "表单提交",
                        Key = "FORM_SUBMIT"
                    },
                    new JwComboBoxItem {
                        Content = "创建角色",
                        Value = "创建角色",
                        Key = "ai_create_role"
                    },
                    new JwComboBoxItem {
                        Content = "预约直播",
                        Value = "预约直播",
                        Key = "AWEME_SCHEDULE_LIVE"
                    },
                    new JwComboBoxItem {
                        Content = "预约且预约成功",
                        Value = "预约且预约成功",
                        Key = "AWEME_SCHEDULE_LIVE_SUCCESS"
                    },
                    new JwComboBoxItem {
                        Content = "进入直播间",
                        Value = "进入直播间",
                        Key = "AWEME_ENTER_ROOM"
                    },
                    new JwComboBoxItem {
                        Content = "直播间关注主播",
                        Value = "直播间关注主播",
                        Key = "AWEME_FOLLOW"
                    },
                    new JwComboBoxItem {
                        Content = "直播间成功打赏",
                        Value = "直播间成功打赏",
                        Key = "GIFT_ORDER_AMOUNT_LIVE_PLATFORM"
                    }
                });
            }
        }
    }
}
