/*
 * Popup form for editing one existing hosting project: SetValue loads a HostingProjectInfo into
 * the child controls, and GetValue (reached through ResultFilter) checks the edited form and
 * builds a new HostingProjectInfo that keeps the loaded project's account, project, name and plan
 * ids. Choosing an account reloads the app list, landing pages, conversion goals, deep conversion
 * types and action bars, then calls TargetEvent.ConditionChanged. The fields AccountId,
 * ProductType, AppstorePlatType, OcpxActionType and NAppId are written by the selection handlers
 * and read by these look-ups and broadcasts. Accounts should be set before SetValue, and SetValue
 * must run before GetValue, which reads the loaded project.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using Prilarix.KuaiShou.Bll;
using Prilarix.KuaiShou.Client.Controls.BatchAdd.Models;
using QuaveNor;
using QuaveNor.Feed.Kuaishou;
using QuaveNor.Feed.Kuaishou.Model;
using QuaveNor.Ellanix.V4;
using static QuaveNor.Ellanix.V4.Account;
// The Kuaishou API's Group, the account's look-ups (KuaiShouDataHelper) and the popups' result state (036 ResultState).
using Group = QuaveNor.Feed.Kuaishou.Group;
using AppData = KuaiShouClient.Data.KuaiShouDataHelper;
using EResult = Prilarix.KuaiShou.Client.Controls.ResultState;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// HostingProjectEditControl.xaml 的交互逻辑
    /// </summary>
    public partial class HostingProjectEditControl : UserControlPopup, IResultFilter<List<SelectedIndex<HostingProjectInfo>>>
    {
        /// <summary>
        /// Id of the selected advertiser account, parsed from the account combo's Tag. It stays 0
        /// until an account is selected, and every look-up in this control is keyed by it.
        /// </summary>
        private long AccountId = 0;

        /// <summary>
        /// Current plan type. Only the plan-type group box changes it, and SetActionBars,
        /// SetOcpxActionType and ConditionChanged all depend on it.
        /// </summary>
        private EPlanType ProductType = EPlanType.应用推广;

        /// <summary>
        /// Platform of the promoted app, taken from the selected app item's Tag or from
        /// PlatTypeChangedEvent. It is forced to 全平台 when the plan type is not 应用推广.
        /// </summary>
        private EPlatType AppstorePlatType;

        /// <summary>
        /// Selected conversion goal. It decides which bid, ROI and deep-conversion boxes are shown,
        /// and how GetValue checks bids and the click-tracking URL.
        /// </summary>
        private EOcpxActionType OcpxActionType = EOcpxActionType.点击;

        /// <summary>
        /// App id from the app combo's key, or from the loaded project. SetOcpxActionType sends it
        /// to ListDeepConvInfo for every plan type except 商品推广.
        /// </summary>
        private long? NAppId;

        /// <summary>
        /// Project loaded by SetValue. GetValue copies its ids and reads its PlanType, SmartCover
        /// and DeepConversionType. While it is null, GetValue throws inside its try block and
        /// returns the exception message as a failure.
        /// </summary>
        private HostingProjectInfo HostingProjectInfo;

        /// <summary>
        /// Sticker rows shown in DataGrid_StickerStyles. SetValue fills this list.
        /// </summary>
        private List<AdvProgramIdeaGridItem> gridItems = new List<AdvProgramIdeaGridItem>();

        public HostingProjectEditControl()
        {
            // The generated XAML elements must exist before Init, because Init uses them.
            InitializeComponent();

            this.Init();
        }

        private void Init()
        {
            // Optional sections start hidden. The group-box and combo handlers below show them
            // when the matching option is picked.
            this.StackPanel_NameRule.Visibility = Visibility.Collapsed;
            this.StackPanel_Page.Visibility = Visibility.Collapsed;
            this.Schedule.Visibility = Visibility.Collapsed;
            this.JwGroupBox_DeepConversionType.Visibility = Visibility.Collapsed;
            this.JwGroupBox_DeepConversionBid.Visibility = Visibility.Collapsed;
            this.JwGroupBox_RoiRatio.Visibility = Visibility.Collapsed;

            this.LandingPage.JwTextBox_Link.Watermark = "输入链接ID/QQ/微信号，默认落地页";

            this.JwTextBoxRich_ExistsCoverSlogans.Visibility = Visibility.Collapsed;

            // Allows at most 20 creatives and keeps the counter label's total equal to that limit.
            this.ProgramIdeaContent.MaxCount = 20;
            this.ProgramIdeaContent.Label_Count.Total = 20;

            // Subscribes at once. Loaded removes the handler before adding it again, so a control
            // that is loaded, unloaded and reloaded holds exactly one subscription, and the first
            // Loaded after construction does not add a second one.
            TargetEvent.PlatTypeChangedEvent += this.TargetEvent_PlatTypeChangedEvent;
            this.Loaded += (sender, e) =>
            {
                TargetEvent.PlatTypeChangedEvent -= this.TargetEvent_PlatTypeChangedEvent;
                TargetEvent.PlatTypeChangedEvent += this.TargetEvent_PlatTypeChangedEvent;
            };
            this.Unloaded += (sender, e) =>
            {
                // Detaching on Unloaded stops platform changes from reaching a control that has
                // left the visual tree.
                TargetEvent.PlatTypeChangedEvent -= this.TargetEvent_PlatTypeChangedEvent;
            };
            // Account selection drives the main reload chain. The other handlers only toggle
            // sections or update a single state field.
            this.JwComboBox_Account.SelectionChanged += this.JwComboBox_Account_SelectionChanged;
            this.JwGroupBox_PlanType.Selected += this.JwGroupBox_PlanType_Selected;
            this.JwGroupBox_NameRule.Selected += this.JwGroupBox_NameRule_Selected;
            this.JwComboBox_App.SelectionChanged += this.JwComboBox_App_SelectionChanged;
            this.JwGroupBox_Schedule.Selected += this.JwGroupBox_Schedule_Selected;
            this.JwComboBox_OcpxActionType.SelectionChanged += this.JwComboBox_OcpxActionType_SelectionChanged;
            this.JwComboBox_DeepConversionType.SelectionChanged += this.JwComboBox_DeepConversionType_SelectionChanged;
        }

        /// <summary>
        /// Builds the account combo. Each item's Tag is a KeyValueItem of Aid and AName, which
        /// JwComboBox_Account_SelectionChanged needs in order to react. A null or empty list
        /// returns early and leaves the combo as it was.
        /// </summary>
        public void SetAccountItems(List<AccItem> items)
        {
            if (items == null || items.Count <= 0) return;

            List<JwComboBoxItem> sources = new List<JwComboBoxItem>();
            foreach (var m in items)
            {
                KeyValueItem keyValueItem = new KeyValueItem()
                {
                     Key = m.Aid.ToString(),
                     Value = m.AName
                };
                JwComboBoxItem item = new JwComboBoxItem()
                {
                    Key = m.Aid.ToString(),
                    Content = m.Aid + " " + m.AName + "(广告主)",
                    Tag = keyValueItem
                };
                sources.Add(item);
            }
            JwComboBox_Account.SetDataSource(sources);
            // Selecting the first account is what starts the reload chain in
            // JwComboBox_Account_SelectionChanged.
            JwComboBox_Account.SelectedIndex = 0;
        }

        /// <summary>
        /// 设置推广应用下拉列表
        /// </summary>
        private void SetProductTypes()
        {
            // Apps are requested for 全平台, so every platform is listed. The app handler later reads
            // each item's Tag as an EPlatType, so items from this source must carry one.
            var keyValueItems = AppData.AppApps(AccountId, EPlatType.全平台);
            this.JwComboBox_App.SetDataSource(keyValueItems);  //推广应用下拉列表
            // Selecting the first app lets the app handler set NAppId and AppstorePlatType for the
            // new account.
            this.JwComboBox_App.SelectedIndex = 0;
        }

        /// <summary>
        /// 设置落地页下拉列表
        /// </summary>
        private void SetPages()
        {
            // The built-in page with key "0" is the first option. Fetched pages are appended after
            // it, and the combo is refilled only when the fetch returns OK. Otherwise it keeps the
            // previous account's list.
            List<JwComboBoxItem> sources = new List<JwComboBoxItem>();
            sources.Add(new JwComboBoxItem()
            {
                Key = "0",
                Value = "原创落地页"
            });
            // GetByPage calls ListPage to fetch each page, with 100 passed as its size argument.
            var datas = OperManager.GetByPage<PageInfo>(this.ListPage, 100);
            if (datas.Status == EStatus.OK)
            {
                long? appId = null;
                foreach (var m in datas.Datas)
                {
                    // A page with components is kept only if one component has Type 7. That
                    // component's appId becomes the item's Tag. A page with components but none of
                    // that type is skipped.
                    if (m.Comps != null && m.Comps.Length > 0)
                    {
                        // Reset for each page, so an appId found on one page is not used in the
                        // next page's check.
                        appId = null;
                        foreach (var comps in m.Comps)
                        {
                            if (comps.Type == 7)
                            {
                                appId = comps.Props?.appId;
                                break;
                            }
                        }
                        if (appId == null)
                        {
                            continue;
                        }
                    }
                    sources.Add(new JwComboBoxItem()
                    {
                        Key = m.Id.ToString(),
                        Value = m.Name,
                        Tag = appId
                    });
                }
                this.JwComboBox_SiteId.SetDataSource(sources);
            }
        }

        /// <summary>
        /// Page fetcher passed to GetByPage. It reads AccountId when called, so it fetches pages
        /// for whichever account is selected at that moment.
        /// </summary>
        private ReturnArray<PageInfo> ListPage(int pageIndex, int pageSize)
        {
            return Lp.ListPage(this.AccountId, pageIndex, pageSize);
        }

        /// <summary>
        /// Refills the action-bar combo from options for the current account and plan type. It
        /// selects the first entry only when there is one, because an empty combo has no index 0.
        /// </summary>
        private void SetActionBars()
        {
            List<JwComboBoxItem> sources = new List<JwComboBoxItem>();
            var datas = AppData.ProgramIdeaOptional(this.AccountId, this.ProductType);
            foreach (var m in datas)
            {
                sources.Add(new JwComboBoxItem()
                {
                    Key = m,
                    Value = m
                });
            }
            this.JwComboBox_ActionBar.SetDataSource(sources);
            if (sources.Count > 0)
            {
                this.JwComboBox_ActionBar.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Conversion-goal options. SetOcpxActionType clears and rebuilds this list on every call.
        /// </summary>
        private List<KeyValueItem> OcpxActionTypes
        {
            get; set;
        } = new List<KeyValueItem>();

        /// <summary>
        /// Rebuilds the conversion-goal and deep-conversion combos for the current account, plan
        /// type and app. Key "0" is added first whether or not the service call succeeds. Extra
        /// goals are added, in this fixed order, only when the batch scope is not 单个创建 and the
        /// matching flag equals 1.
        /// </summary>
        public void SetOcpxActionType()
        {
            this.OcpxActionTypes.Clear();
            this.OcpxActionTypes.Add(new KeyValueItem()
            {
                Key = "0",
                Value = "应用激活后"
            });

            // 商品推广 plans send a null app id. Every other plan type sends NAppId, which must
            // already have been set by the app selection.
            Return<DeepConvInfo> result = Group.ListDeepConvInfo(this.AccountId, this.ProductType == EPlanType.商品推广 ? null : this.NAppId, this.ProductType);

            if (result.Status == EStatus.OK)
            {
                if (BatchAddManager.Scope != EScope.单个创建)
                {
                    if (result.Data.IsActivate == 1)
                    {
                        this.OcpxActionTypes.Add(new KeyValueItem()
                        {
                            Key = "81",
                            Value = "浏览落地页"
                        });
                    }
                    if (result.Data.IsFormSubmit == 1)
                    {
                        this.OcpxActionTypes.Add(new KeyValueItem()
                        {
                            Key = "161",
                            Value = "表单提交"
                        });
                    }
                    if (result.Data.IsPurchase == 1)
                    {
                        this.OcpxActionTypes.Add(new KeyValueItem()
                        {
                            Key = "170",
                            Value = "回传购买"
                        });
                    }
                    if (result.Data.IsFirstdayRoi == 1)
                    {
                        this.OcpxActionTypes.Add(new KeyValueItem()
                        {
                            Key = "191",
                            Value = "自动拉新转化"
                        });
                    }
                    if (result.Data.IsValidClue == 1)
                    {
                        this.OcpxActionTypes.Add(new KeyValueItem()
                        {
                            Key = "197",
                            Value = "有效线索"
                        });
                    }
                    if (result.Data.IsCreditGrant == 1)
                    {
                        this.OcpxActionTypes.Add(new KeyValueItem()
                        {
                            Key = "198",
                            Value = "授信成功"
                        });
                    }
                    if (result.Data.IsWanJian == 1)
                    {
                        this.OcpxActionTypes.Add(new KeyValueItem()
                        {
                            Key = "300",
                            Value = "微信小程序注册"
                        });
                    }
                    if (result.Data.IsRegister == 1)
                    {
                        this.OcpxActionTypes.Add(new KeyValueItem()
                        {
                            Key = "1",
                            Value = "注册"
                        });
                    }
                    if (result.Data.IsAddWechat == 1)
                    {
                        this.OcpxActionTypes.Add(new KeyValueItem()
                        {
                            Key = "200000",
                            Value = "添加微信"
                        });
                    }
                    if (result.Data.IsAdWatchTimes == 1)
                    {
                        this.OcpxActionTypes.Add(new KeyValueItem()
                        {
                            Key = "800000",
                            Value = "广告完播数"
                        });
                    }
                }

                // The deep-conversion combo is refilled only when the service returns at least one
                // type. Otherwise it keeps its earlier items. Its list starts with "不优化" under key
                // "0", so two returned types give three items.
                if (result.Data.DeepConversionTypes != null && result.Data.DeepConversionTypes.Length > 0)
                {
                    List<KeyValueItem> deepConversions = new List<KeyValueItem>();
                    deepConversions.Add(new KeyValueItem()
                    {
                        Key = "0",
                        Value = "不优化"
                    });
                    foreach (var deepConv in result.Data.DeepConversionTypes)
                    {
                        deepConversions.Add(new KeyValueItem()
                        {
                            Key = deepConv.DeepConversionType.ToString(),
                            Value = deepConv.Desc
                        });
                    }
                    this.JwComboBox_DeepConversionType.SetDataSource(deepConversions);
                    // Resetting to "不优化" lets JwComboBox_DeepConversionType_SelectionChanged hide
                    // the deep-conversion bid box.
                    this.JwComboBox_DeepConversionType.SetSelectedByKey("0");
                }
            }

            this.JwComboBox_OcpxActionType.SetDataSource(this.OcpxActionTypes);
            // Resetting to key "0" makes JwComboBox_OcpxActionType_SelectionChanged re-read
            // OcpxActionType and re-apply which bid boxes are visible.
            this.JwComboBox_OcpxActionType.SetSelectedByKey("0");
        }

        /// <summary>
        /// Stores the platform reported by another control and rebroadcasts the full condition set,
        /// so listeners stay in step with the new platform.
        /// </summary>
        private void TargetEvent_PlatTypeChangedEvent(EPlatType plat)
        {
            this.AppstorePlatType = plat;
            // Scope and speed are always sent as 初始化 here and in the other ConditionChanged calls.
            TargetEvent.ConditionChanged(this.AccountId, this.ProductType, EScope.初始化, this.AppstorePlatType, ESpeed.初始化, this.OcpxActionType);
        }

        /// <summary>
        /// 校验账户是否变更
        /// </summary>
        private void JwComboBox_Account_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Acts only when the newly selected item is a JwComboBoxItem whose Tag is a
            // KeyValueItem, as built by SetAccountItems. Clearing the selection or adding other
            // items is ignored.
            if (e.AddedItems.Count > 0)
            {
                if (e.AddedItems[0] is JwComboBoxItem comboBoxItem)
                {
                    if (comboBoxItem.Tag is KeyValueItem keyValueItem)
                    {
                        this.AccountId = Convert.ToInt64(keyValueItem.Key);

                        List<KeyValueItem> boxItem = new List<KeyValueItem>();
                        boxItem.Add(comboBoxItem.Tag as KeyValueItem);

                        // Apps are reloaded first. Selecting an app sets NAppId through its
                        // handler before SetOcpxActionType uses NAppId.
                        this.SetProductTypes();//推广应用下拉列表
                        this.SetPages();  //落地页下拉列表
                        this.SetOcpxActionType();
                        // The creative picker works with this account only.
                        this.ProgramIdeaContent.AccountIds = new List<long>()
                        {
                            this.AccountId
                        };
                        this.SetActionBars();
                        // The broadcast comes last, after every dependent list has been refreshed
                        // for the new account.
                        TargetEvent.ConditionChanged(this.AccountId, this.ProductType, EScope.初始化, this.AppstorePlatType, ESpeed.初始化, this.OcpxActionType);
                    }
                }
            }
        }

        /// <summary>
        /// Handles a plan-type change. The key is parsed as an int and cast to EPlanType, and
        /// choosing the current type returns at once without reloading anything. App promotion
        /// shows the app panel, plus the app store box for Android. Any other type hides the app
        /// panel, shows the landing-page panel and resets the platform to 全平台.
        /// </summary>
        private void JwGroupBox_PlanType_Selected(KeyValueItem obj)
        {
            var selectedValue = Convert.ToInt32(obj.Key);
            if ((int)this.ProductType == selectedValue)
            {
                return;
            }
            this.ProductType = (EPlanType)selectedValue;
            if (this.ProductType == EPlanType.应用推广)
            {
                this.StackPanel_Page.Visibility = Visibility.Collapsed;
                this.StackPanel_App.Visibility = Visibility.Visible;
                if (this.AppstorePlatType == EPlatType.安卓)
                {
                    this.JwGroupBox_AppStore.Visibility = Visibility.Visible;  //应用商城显示
                }
            }
            else
            {
                this.AppstorePlatType = EPlatType.全平台;
                this.StackPanel_App.Visibility = Visibility.Collapsed;
                this.StackPanel_Page.Visibility = Visibility.Visible;
            }
            // Action bars and conversion goals both depend on ProductType, so both are rebuilt
            // before the broadcast.
            this.SetActionBars();
            this.SetOcpxActionType();
            TargetEvent.ConditionChanged(this.AccountId, this.ProductType, EScope.初始化, this.AppstorePlatType, ESpeed.初始化, this.OcpxActionType);
        }

        /// <summary>
        /// Key "1" turns on custom naming and shows the rule editors. Any other key hides them.
        /// </summary>
        private void JwGroupBox_NameRule_Selected(KeyValueItem obj)
        {
            if (obj.EqualsKey("1"))
            {
                //显示修改名称
                this.StackPanel_NameRule.Visibility = Visibility.Visible;
            }
            else
            {
                this.StackPanel_NameRule.Visibility = Visibility.Collapsed;
            }
        }

        private void JwComboBox_App_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The work is in the overload without arguments, so it can run without event args.
            this.JwComboBox_App_SelectionChanged();
        }

        /// <summary>
        /// Reads the selected app. A key that cannot be parsed gives NAppId 0. The cast of the
        /// item's Tag to EPlatType throws if the Tag holds anything else.
        /// </summary>
        private void JwComboBox_App_SelectionChanged()
        {
            if (this.JwComboBox_App.SelectedItem is JwComboBoxItem keyValueItem)
            {
                this.NAppId = MyConvert.ToLong(keyValueItem.Key, 0);
                this.AppstorePlatType = (EPlatType)keyValueItem.KeyValueItem.Tag;

                // The app store section applies only to Android apps under 应用推广. Every other
                // combination hides it.
                if (this.AppstorePlatType == EPlatType.安卓 && this.ProductType == EPlanType.应用推广)
                {
                    this.JwGroupBox_AppStore.Visibility = Visibility.Visible;  //应用商城作用域
                }
                else
                {
                    this.JwGroupBox_AppStore.Visibility = Visibility.Collapsed;
                }
                TargetEvent.ConditionChanged(this.AccountId, this.ProductType, EScope.初始化, this.AppstorePlatType, ESpeed.初始化, this.OcpxActionType);
            }
        }

        /// <summary>
        /// Key "0" means no custom time slots, so the schedule editor is hidden. Any other key
        /// shows it.
        /// </summary>
        private void JwGroupBox_Schedule_Selected(KeyValueItem obj)
        {
            if (obj.EqualsKey("0"))
            {
                this.Schedule.Visibility = Visibility.Collapsed;
            }
            else
            {
                this.Schedule.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Re-applies the bid layout. The ROI box starts hidden and the bid box visible, then each
        /// branch adjusts them: 点击 allows a bid down to 0.1 with no deep conversion, 自动拉新 swaps the
        /// bid for an ROI ratio, and every other goal needs a bid of at least 1.
        /// </summary>
        private void JwComboBox_OcpxActionType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            this.OcpxActionType = (EOcpxActionType)this.JwComboBox_OcpxActionType.GetSelectedKey<int>();
            this.JwGroupBox_RoiRatio.Visibility = Visibility.Collapsed;
            this.JwGroupBox_Bid.Visibility = Visibility.Visible;
            if (this.OcpxActionType == EOcpxActionType.点击)
            {
                this.TextBox_Bid.MinValue = 0.1M;
                this.JwGroupBox_DeepConversionType.Visibility = Visibility.Collapsed;
                this.JwGroupBox_DeepConversionBid.Visibility = Visibility.Collapsed;
            }
            else if (this.OcpxActionType == EOcpxActionType.自动拉新)
            {
                this.JwGroupBox_Bid.Visibility = Visibility.Collapsed;
                this.JwGroupBox_DeepConversionType.Visibility = Visibility.Collapsed;
                this.JwGroupBox_RoiRatio.Visibility = Visibility.Visible;
            }
            else
            {
                this.TextBox_Bid.MinValue = 1;
                // The deep-conversion type box appears only if SetOcpxActionType loaded any types.
                // The deep bid box appears only when an entry after "不优化" (index above 0) is
                // selected.
                if (this.JwComboBox_DeepConversionType.Items.Count > 0)
                {
                    this.JwGroupBox_DeepConversionType.Visibility = Visibility.Visible;
                }
                else
                {
                    this.JwGroupBox_DeepConversionType.Visibility = Visibility.Collapsed;
                    this.JwGroupBox_DeepConversionBid.Visibility = Visibility.Collapsed;
                }
                if (this.JwComboBox_DeepConversionType.SelectedIndex > 0)
                {
                    this.JwGroupBox_DeepConversionBid.Visibility = Visibility.Visible;
                }
            }
        }

        private void JwComboBox_DeepConversionType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Key "0" is "不优化", so no deep-conversion bid is needed. Any real type shows the bid
            // box.
            if ("0".Equals(this.JwComboBox_DeepConversionType.GetSelectedKey()))
            {
                this.JwGroupBox_DeepConversionBid.Visibility = Visibility.Collapsed;
            }
            else
            {
                this.JwGroupBox_DeepConversionBid.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// The same Result instance is returned from every GetValue call.
        /// </summary>
        public Result<List<SelectedIndex<HostingProjectInfo>>> Result { get; } = new Result<List<SelectedIndex<HostingProjectInfo>>>();

        /// <summary>
        /// Checks the form in a fixed order and returns the first failure message. Exceptions are
        /// logged and returned as a failure carrying their message. On success it returns one entry
        /// that holds the rebuilt project.
        /// </summary>
        public Result<List<SelectedIndex<HostingProjectInfo>>> GetValue()
        {
            try
            {
                // The ids come from the loaded project rather than the form, so the saved result
                // points at the same project and plan.
                HostingProjectInfo temp = new HostingProjectInfo();
                temp.AccountId = this.HostingProjectInfo.AccountId;
                temp.ProjectId = this.HostingProjectInfo.ProjectId;
                temp.ProjectName = this.HostingProjectInfo.ProjectName;
                temp.PlanId = this.HostingProjectInfo.PlanId;

                // Each naming rule is measured by weighted length, and any rule above 100 fails.
                // Each [...] token counts 8 and each 【...】 token counts 5, plus each {...} token
                // counts 4 for the group and idea rules. Empty [], 【】 and {} pairs are then
                // removed and the remaining length is added. For example, "计划[]" gives 8 for the
                // one bracket match plus 2 for "计划", 10 in all.
                if (this.JwGroupBox_NameRule.GetSelectedKey<int>() == 1)
                {
                    temp.NameRule = new NameRule();
                    temp.NameRule.RuleEnable = true;
                    string plan = this.AddNameDynamic_PlanNameRule.GetText();
                    string group = this.AddNameDynamic_GroupNameRule.GetText();
                    string idea = this.AddNameDynamic_IdeaNameRule.GetText();

                    if (string.IsNullOrEmpty(plan) && string.IsNullOrEmpty(group) && string.IsNullOrEmpty(idea))
                    {
                        return this.Result.Fail("计划层，组层，创意层命名规则不能全部为空");
                    }

                    // -1 marks an empty rule. At least one of the three must be non-empty, and
                    // only rules with a positive length are stored.
                    int lenPlan = -1, lenGroup = -1, lenIdea = -1;

                    if (!string.IsNullOrEmpty(plan))
                    {
                        lenPlan = 0;
                        lenPlan += System.Text.RegularExpressions.Regex.Matches(plan, @"\[[^\s]*(\s|%20)?\]").Count * 8;
                        lenPlan += System.Text.RegularExpressions.Regex.Matches(plan, "【[^\\s]*(\\s|%20)?】").Count * 5;

                        plan = plan.Replace("[]", string.Empty);
                        plan = plan.Replace("【】", string.Empty);

                        lenPlan += plan.Length;
                    }

                    if (!string.IsNullOrEmpty(group))
                    {
                        lenGroup = 0;
                        lenGroup += System.Text.RegularExpressions.Regex.Matches(group, @"\[[^\s]*(\s|%20)?\]").Count * 8;
                        lenGroup += System.Text.RegularExpressions.Regex.Matches(group, "【[^\\s]*(\\s|%20)?】").Count * 5;
                        lenGroup += System.Text.RegularExpressions.Regex.Matches(group, "{[^\\s]*(\\s|%20)?}").Count * 4;

                        group = group.Replace("[]", string.Empty);
                        group = group.Replace("【】", string.Empty);
                        group = group.Replace("{}", string.Empty);

                        lenGroup += group.Length;
                    }

                    if (!string.IsNullOrEmpty(idea))
                    {
                        lenIdea = 0;
                        lenIdea += System.Text.RegularExpressions.Regex.Matches(idea, @"\[[^\s]*(\s|%20)?\]").Count * 8;
                        lenIdea += System.Text.RegularExpressions.Regex.Matches(idea, "【[^\\s]*(\\s|%20)?】").Count * 5;
                        lenIdea += System.Text.RegularExpressions.Regex.Matches(idea, "{[^\\s]*(\\s|%20)?}").Count * 4;

                        idea = idea.Replace("[]", string.Empty);
                        idea = idea.Replace("【】", string.Empty);
                        idea = idea.Replace("{}", string.Empty);

                        lenIdea += idea.Length;
                    }

                    if (lenPlan > 100 || lenGroup > 100 || lenIdea > 100)
                    {
                        return this.Result.Fail("命名规则超长");
                    }

                    if (lenPlan > 0)
                    {
                        // The rule text is read again from the editor, so the stored rule keeps
                        // the empty bracket pairs that were removed only for measuring.
                        temp.NameRule.PlanNameRule = this.AddNameDynamic_PlanNameRule.GetText();
                    }
                    if (lenGroup > 0)
                    {
                        temp.NameRule.GroupNameRule = this.AddNameDynamic_GroupNameRule.GetText();
                    }
                    if (lenIdea > 0)
                    {
                        temp.NameRule.IdeaNameRule = this.AddNameDynamic_IdeaNameRule.GetText();
                    }
                }

                // The app store is read only for a project loaded as 应用推广 while the app store box
                // is visible. Its check is based on the loaded PlanType, not the current
                // selection.
                if (this.HostingProjectInfo.PlanType == (int)EPlanType.应用推广 && this.JwGroupBox_AppStore.Visibility == Visibility.Visible)
                {
                    var appStoreResult = this.AppStore.GetValue();
                    if (appStoreResult.State != EResult.Success)
                    {
                        return this.Result.Fail(appStoreResult.Fails);
                    }
                    temp.UseAppMarket = appStoreResult.Data.UseAppMarket == 1;
                    temp.AppStore = appStoreResult.Data.AppStore;
                }

                var resultTarget = this.Target.GetValue();
                if (resultTarget.State != EResult.Success)
                {
                    return this.Result.Fail(resultTarget.Fails);
                }
                temp.Target = resultTarget.Data;

                // Creatives are turned into PhotoInfos: the material type becomes the orientation,
                // and the image token becomes the cover.
                var resultProgramIdeaContent = this.ProgramIdeaContent.GetValue();
                if (resultProgramIdeaContent.State != EResult.Success)
                {
                    return this.Result.Fail(resultProgramIdeaContent.Fails);
                }
                temp.PhotoList = resultProgramIdeaContent.Data.PhotoList;

                List<PhotoInfos> photoInfos = new List<PhotoInfos>();
                foreach (var m in resultProgramIdeaContent.Data.PhotoList)
                {
                    photoInfos.Add(new PhotoInfos()
                    {
                        PhotoId = m.PhotoId,
                        PhotoOrientation = m.CreativeMaterialType,
                        CoverImageToken = m.ImageToken
                    });
                }
                temp.PhotoInfos = photoInfos.ToArray();

                // With smart cover on the loaded project, covers are chosen automatically, so
                // every cover token is cleared.
                if (this.HostingProjectInfo.SmartCover == true)
                {
                    temp.SmartCover = true;
                    foreach (var m in temp.PhotoInfos)
                    {
                        m.CoverImageToken = string.Empty;
                    }
                }

                // Captions come from two places: new lines typed by the user and captions already
                // on the project. Existing captions count only while their box is visible. At
                // least one caption is needed from either place.
                List<string> existsCaptions = new List<string>();
                bool existsCaptionFlag = false;
                List<string> captions = this.JwTextBoxRich_Captions.GetLinesText(true);
                if (this.JwTextBoxRich_ExistsCaptions.Visibility == Visibility.Visible)
                {
                    existsCaptions = this.JwTextBoxRich_ExistsCaptions.GetLinesText(true);
                    if (existsCaptions.Count > 0)
                    {
                        existsCaptionFlag = true;
                    }
                }
                if (captions == null || captions.Count == 0)
                {
                    if (!existsCaptionFlag)
                    {
                        return this.Result.Fail("请输入文案");
                    }
                }

                // Lines that are only whitespace are removed before the second emptiness check and
                // the count check.
                captions.RemoveAll(p => string.IsNullOrEmpty(p.Trim()));
                if (captions.Count == 0 && !existsCaptionFlag)
                {
                    return this.Result.Fail("请输入文案");
                }

                // The limit covers new and existing captions together. For example, 3 existing and
                // 10 new make 13, which fails.
                if (captions.Count + existsCaptions.Count > 12)
                {
                    return this.Result.Fail("总文案数不能大于12");
                }

                for (int i = 0; i < captions.Count; i++)
                {
                    captions[i] = captions[i].Trim();
                    // Only new captions are trimmed and checked against 30 as measured by
                    // StringHelper.GetCount. The message counts from 1 over the lines left after
                    // blank ones are removed.
                    if (StringHelper.GetCount(captions[i]) > 30d)
                    {
                        return this.Result.Fail($"文案{i + 1}：不能有超过30个中文字符");
                    }
                }

                if (existsCaptionFlag)
                {
                    // Existing captions are placed before the new ones in the saved array.
                    captions.InsertRange(0, existsCaptions);
                }
                temp.Captions = captions.ToArray();

                // Key 1 turns asset mining on. Any other key stores false.
                temp.AssetMining = this.JwGroupBox_AssetMining.GetSelectedKey<int>() == 1;
                //计划投放时间段
                if (this.JwGroupBox_Schedule.GetSelectedKey<int>() == 1)
                {
                    // Custom time slots are read only when key 1 is chosen, and a failed schedule
                    // check stops the save. Otherwise an empty list is stored.
                    var resultSchedule = this.Schedule.GetValue();
                    if (resultSchedule.State == EResult.Success)
                    {
                        temp.Schedule = resultSchedule.Data;
                    }
                    else
                    {
                        return this.Result.Fail(resultSchedule.Fails);
                    }
                }
                else
                {
                    temp.Schedule = new List<List<int>>();
                }

                temp.DayBudget = MyConvert.ToDouble(this.JwTextBoxNumberDecimal_DayBudget.Value);
                // A budget of zero, or a value MyConvert turns into zero, is rejected.
                if (temp.DayBudget == 0)
                {
                    return this.Result.Fail("不限");
                }
                temp.CpaBid = MyConvert.ToDouble(this.TextBox_Bid.Value);
                // The deep bid is checked only when the deep-conversion type box is visible and
                // the loaded project has a non-zero deep type. It must exceed CpaBid and be at
                // most 10000. With CpaBid 50, a deep bid of 50 fails and 60 passes.
                if (this.JwGroupBox_DeepConversionType.Visibility == Visibility.Visible && this.HostingProjectInfo.DeepConversionType != null && this.HostingProjectInfo.DeepConversionType != 0)
                {
                    temp.DeepConversionBid = MyConvert.ToDouble(this.TextBox_DeepConversionBid.Value);
                    if (temp.DeepConversionBid <= temp.CpaBid || temp.DeepConversionBid > 10000)
                    {
                        return this.Result.Fail("深度转化出价必须大于转化目标出价，且不能超过10000元");
                    }
                }

                // 自动拉新 needs a positive ROI ratio, rounded to 3 decimals (1.23456 becomes 1.235).
                // CpaBid is then set to 0, replacing the value read above.
                if (this.OcpxActionType == EOcpxActionType.自动拉新)
                {
                    if (this.TextBox_RoiRatio.Value <= 0)
                    {
                        return this.Result.Fail("请输入大于0的自动拉新roi系数");
                    }
                    temp.RoiRatio = MyConvert.ToDouble(Math.Round(this.TextBox_RoiRatio.Value, 3));
                    temp.CpaBid = 0;
                }

                // A click-tracking URL is optional except for 浏览落地页后. When given, it must start
                // with "http" (so "https" also passes), be at most 1024 characters and contain at
                // least one entry of BIdea.PlaceHolders. The loop stops at the first match.
                string clickUrl = this.JwTextBox_ClickTrackUrl.Text.Trim();
                if (!string.IsNullOrEmpty(clickUrl))
                {
                    if (!clickUrl.StartsWith("http"))
                    {
                        return this.Result.Fail("监控链接必须http开头");
                    }

                    if (clickUrl.Length > 1024)
                    {
                        return this.Result.Fail("监控链接不能超过1024个字符");
                    }

                    int isExist = 0;
                    foreach (var pl in BIdea.PlaceHolders)
                    {
                        if (clickUrl.Contains(pl))
                        {
                            isExist++;
                            break;
                        }
                    }
                    if (isExist == 0)
                    {
                        return this.Result.Fail("监控链接需要填写点击类型的三方监控，如{click_id}");
                    }
                    temp.ClickUrl = clickUrl;
                }
                else if (this.OcpxActionType == EOcpxActionType.浏览落地页后)
                {
                    return this.Result.Fail("回传类型为浏览落地页后 监控链接必填 如果是点击类型的三方监控 请填写{click_id}");
                }

                // The result holds one entry for the current AccountId, wrapping only the rebuilt
                // project.
                return this.Result.Success(new List<SelectedIndex<HostingProjectInfo>>()
                {
                      new SelectedIndex<HostingProjectInfo>(7, AccountId, new List<HostingProjectInfo>(){ temp })
                });
            }
            catch (Exception e)
            {
                LogHelper.Logger.Error("使用高级版新建计划失败", e);
                return this.Result.Fail(e.Message);
            }
        }

        /// <summary>
        /// The popup uses this filter to get its result, so closing with a result always goes
        /// through the checks in GetValue.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// Loads a project into the form. A null argument does nothing. Otherwise data[0].keys[0]
        /// must exist, and only that first project is used. Accounts should be set first, because
        /// the landing-page look-ups below use the current AccountId.
        /// </summary>
        public void SetValue(List<SelectedIndex<HostingProjectInfo>> data)
        {
            if (data == null)
            {
                return;
            }

            this.HostingProjectInfo = data[0].keys[0];
            this.Scene.SetValue(this.HostingProjectInfo.SceneIds);

            this.JwGroupBox_PlanType.SetSelectedByKey(this.HostingProjectInfo.PlanType.GetValueOrDefault());
            this.JwTextBox_ProjectName.Text = this.HostingProjectInfo.ProjectName;

            // An enabled rule is loaded into the editors, and the switch is disabled so the rule
            // cannot be turned off during this edit.
            if (this.HostingProjectInfo.NameRule != null && this.HostingProjectInfo.NameRule.RuleEnable == true)
            {
                this.JwGroupBox_NameRule.SetSelectedByKey(1);
                this.AddNameDynamic_PlanNameRule.DefaultText = this.HostingProjectInfo.NameRule.PlanNameRule;
                this.AddNameDynamic_GroupNameRule.DefaultText = this.HostingProjectInfo.NameRule.GroupNameRule;
                this.AddNameDynamic_IdeaNameRule.DefaultText = this.HostingProjectInfo.NameRule.IdeaNameRule;
                this.JwGroupBox_NameRule.IsEnabled = false;
            }

            // App projects select their app by id and restore the app store only when UseAppMarket
            // is true. Other plan types restore the landing page instead.
            if (this.HostingProjectInfo.PlanType == (int)EPlanType.应用推广)
            {
                this.NAppId = this.HostingProjectInfo.AppId;
                this.JwComboBox_App.SetSelectedByKey(this.HostingProjectInfo.AppId.ToString());
                if (this.HostingProjectInfo.UseAppMarket == true)
                {
                    this.AppStore.SetValue(new MAppStore()
                    {
                        UseAppMarket = 1,
                        AppStore = this.HostingProjectInfo.AppStore
                    });
                }
            }
            else
            {
                GroupLinkData groupLinkData = new GroupLinkData();
                groupLinkData.LinkType = this.HostingProjectInfo.WebUriType.GetValueOrDefault();
                // LinkType 1 is a direct URL. Type 2 looks up a form name and any other type looks
                // up a landing-page name, both by SiteId, which defaults to 0 when missing.
                if (groupLinkData.LinkType == 1)
                {
                    groupLinkData.LinkUrl = this.HostingProjectInfo.WebUri;
                }
                else
                {
                    string landingPageName = string.Empty;
                    if (groupLinkData.LinkType == 2)
                    {
                        landingPageName = AppData.LpFormName(this.AccountId, this.HostingProjectInfo.SiteId.GetValueOrDefault());
                    }
                    else
                    {
                        landingPageName = AppData.LpName(this.AccountId, this.HostingProjectInfo.SiteId.GetValueOrDefault());
                    }
                    groupLinkData.LandingPage = new KeyValueItem()
                    {
                        Key = this.HostingProjectInfo.SiteId.ToString(),
                        Value = landingPageName
                    };
                }
                this.LandingPage.SetValue(groupLinkData);
            }

            this.Target.SetValue(this.HostingProjectInfo.Target);

            if (this.HostingProjectInfo.SmartCover == true)
            {
                this.JwGroupBox_SmartCover.SetSelectedByKey(1);
                // Smart cover is selected and passed to the creative picker before it receives the
                // photos, so it shows them in smart-cover mode.
                this.ProgramIdeaContent.IsSmartCover = true;
            }
            this.ProgramIdeaContent.IsHostingProjectEdit = true;
            // A null PhotoInfos gives a null PhotoList. A missing orientation defaults to 1 and a
            // missing photo id to 0.
            this.ProgramIdeaContent.SetValue(new ProgramIdeaEdit()
            {
                AccountId = AccountId,
                PhotoList = this.HostingProjectInfo.PhotoInfos?.Select(p => new SDK.Feed.Kuaishou.Model.PhotoList()
                {
                   CreativeMaterialType = p.PhotoOrientation.GetValueOrDefault(1),
                   PhotoId = p.PhotoId.GetValueOrDefault(),
                   ImageToken = p.CoverImageToken
                }).ToArray()
            });

            // Existing captions are shown read-only, joined by " | " with no trailing separator,
            // so ["a","b"] shows as "a | b". With none, the box is hidden, and GetValue then
            // ignores existing captions.
            if (this.HostingProjectInfo.Captions == null || this.HostingProjectInfo.Captions.Length == 0)
            {
                this.JwTextBoxRich_ExistsCaptions.Visibility = Visibility.Collapsed;
            }
            else
            {
                for (int i = 0; i < this.HostingProjectInfo.Captions.Length; i++)
                {
                    this.JwTextBoxRich_ExistsCaptions.AppendText(this.HostingProjectInfo.Captions[i]);
                    if (i < this.HostingProjectInfo.Captions.Length - 1)
                    {
                        this.JwTextBoxRich_ExistsCaptions.AppendText(" | ");
                    }
                }
            }

            if (!string.IsNullOrEmpty(this.HostingProjectInfo.ActionBar))
            {
                this.JwComboBox_ActionBar.SetSelectedByKey(this.HostingProjectInfo.ActionBar);
            }

            // Each sticker style becomes a grid row with an image path built from its value, and
            // the label shows the row count. Cover slogans are shown only when the project also
            // has stickers, because this block is nested inside the sticker check.
            if (this.HostingProjectInfo.StickerStyles != null && this.HostingProjectInfo.StickerStyles.Length > 0)
            {
                foreach (var m in this.HostingProjectInfo.StickerStyles)
                {
                    this.gridItems.Add(new AdvProgramIdeaGridItem()
                    {
                        Image1 = "https://assets.example/picture/sticker/" + m + ".png",
                        Image1Name = m.ToString()
                    });
                    this.DataGrid_StickerStyles.ItemsSource = this.gridItems;
                    this.Label_StickerCount.Number = this.gridItems.Count;
                }
                if (this.HostingProjectInfo.CoverSlogans != null && this.HostingProjectInfo.CoverSlogans.Length > 0)
                {
                    this.JwTextBoxRich_ExistsCoverSlogans.Visibility = Visibility.Visible;
                    for (int i = 0; i < this.HostingProjectInfo.CoverSlogans.Length; i++)
                    {
                        this.JwTextBoxRich_ExistsCoverSlogans.AppendText(this.HostingProjectInfo.CoverSlogans[i]);
                        if (i < this.HostingProjectInfo.CoverSlogans.Length - 1)
                        {
                            this.JwTextBoxRich_ExistsCoverSlogans.AppendText(" | ");
                        }
                    }
                }
            }
            // Asset mining that is already on is shown and locked, so it cannot be turned off.
            if (this.HostingProjectInfo.AssetMining == true)
            {
                this.JwGroupBox_AssetMining.SetSelectedByKey(1);
                this.JwGroupBox_AssetMining.IsEnabled = false;
            }

            if (!string.IsNullOrEmpty(this.HostingProjectInfo.ClickUrl))
            {
                this.JwTextBox_ClickTrackUrl.Text = this.HostingProjectInfo.ClickUrl;
            }

            // A project without a begin time starts now. The end time is passed through unchanged,
            // even when missing.
            this.PutTime.SetValue(new MEndTime()
            {
                BeginDate = this.HostingProjectInfo.BeginTime ?? DateTime.Now,
                EndDate = this.HostingProjectInfo.EndTime
            });

            // Custom time slots are restored only when the project has at least one.
            if (this.HostingProjectInfo.Schedule != null && this.HostingProjectInfo.Schedule.Count > 0)
            {
                this.JwGroupBox_Schedule.SetSelectedByKey(1);
                this.Schedule.SetValue(this.HostingProjectInfo.Schedule);
            }

            this.JwTextBoxNumberDecimal_DayBudget.Value = MyConvert.ToDecimal(this.HostingProjectInfo.DayBudget);
            if (this.HostingProjectInfo.OcpxActionType.HasValue)
            {
                // Selecting the conversion goal sets OcpxActionType and the box visibility through
                // its handler. 自动拉新 projects get a zero bid and their ROI ratio, and all others
                // get their CpaBid.
                this.JwComboBox_OcpxActionType.SetSelectedByKey(this.HostingProjectInfo.OcpxActionType.ToString());
                if (this.HostingProjectInfo.OcpxActionType == (int)EOcpxActionType.自动拉新)
                {
                    this.TextBox_Bid.Value = 0M;
                    this.TextBox_RoiRatio.Value = MyConvert.ToDecimal(this.HostingProjectInfo.RoiRatio);
                }
                else
                {
                    this.TextBox_Bid.Value = MyConvert.ToDecimal(this.HostingProjectInfo.CpaBid);
                }
            }
            if (this.HostingProjectInfo.DeepConversionType.HasValue)
            {
                // The deep-conversion type and its bid are restored only when the project has a
                // deep type.
                this.JwComboBox_DeepConversionType.SetSelectedByKey(this.HostingProjectInfo.DeepConversionType.ToString());
                this.TextBox_DeepConversionBid.Value = MyConvert.ToDecimal(this.HostingProjectInfo.DeepConversionBid);
            }
        }
    }
}
