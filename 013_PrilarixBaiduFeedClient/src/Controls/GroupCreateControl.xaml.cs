/*
 * Builds the popup form that creates ad units in bulk. Init wires every selector so that changing
 * the account, page type (Subject), delivery mode, campaign type or bid mode shows, hides or
 * relabels sub-controls and refreshes the targeting control, and picking plans seeds one default
 * name row and one link row per plan. ShowSelect opens a modal plan list for the current account.
 * SetAccountItems fills the account box, and selecting an entry sets accountId through
 * OnSearchAccountSelectionChanged. GetValue, reached through ResultFilter, checks the form in a
 * fixed order and returns either the first failure message or one SelectedIndex holding a
 * GroupEdit for every name of every plan.
 */
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor.Feed.Baidu;
using QuaveNor.Feed.Baidu.Model;
using QuaveNor.Baidu.Feed.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using QuaveNor.Ellanix;
using Prilarix.Baidu.Feed.Client.Controls.Common.AddName;
using Prilarix.Baidu.Feed.Client.Controls.Target;
using Prilarix.Baidu.Feed.Client.Common;
using GroupEdit = QuaveNor.Model.GroupBfEdit;
using BaiduFeedEnumManager = QuaveNor.BaiduFeedEnumManager;
using BaiduFeedEnum = QuaveNor.BaiduFeedEnum;
using Manager = FeedHelpers.FeedDataHelper;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// 单元创建
    /// </summary>
    public partial class GroupCreateControl : UserControlPopup, IResultFilter<List<SelectedIndex<GroupEdit>>>
    {
        List<KeyValueItem> apSites = new List<KeyValueItem>();
        /// <summary>
        /// 选中的账户id
        /// </summary>
        private long accountId;

        /// <summary>
        /// 加载页面的类型
        /// </summary>
        private int _PageType { get; set; }

        /// <summary>
        /// 页面样式
        /// </summary>
        private int Subject { get; set; }

        /// <summary>
        /// 页面样式
        /// </summary>
        private int provideSubject { get; set; }

        /// <summary>
        /// Holds the number of units per plan. Init sets it to 1, and the TextBox_Number handler
        /// overwrites it with the box value.
        /// </summary>
        private int __number;

        /// <summary>
        /// 数量
        /// </summary>
        private int _number
        {
            get { return this.__number; }
            set { this.__number = value; }
        }

        /// <summary>
        /// 编辑
        /// </summary>
        public Result<List<SelectedIndex<GroupEdit>>> Result
        {
            // Every Fail and Success call in GetValue is made on this one object, so the popup
            // reads the outcome of the latest GetValue call here.
            get;
            private set;
        } = new Result<List<SelectedIndex<GroupEdit>>>();

        /// <summary>
        /// 单元创建
        /// </summary>
        public GroupCreateControl()
        {
            // InitializeComponent has to run before Init, because Init attaches handlers to the
            // child controls that it creates.
            this.InitializeComponent();
            //绑定NAME控件
            this.Init();
        }

        /// <summary>
        /// 绑定NAME控件
        /// </summary>
        private void Init()
        {
            // These are the starting values. The page-type handler compares each new key with
            // Subject, so a first selection of key 1 is treated as no change and returns early.
            this._number = 1;
            this.Subject = 1;
            this._PageType = 1;
            //推广计划
            this.JwSelectBox_Plan.ItemsChangeEvent += () =>
            {
                try
                {
                    List<KeyValueItem> AddNameCustom_PlanNameList = new List<KeyValueItem>();
                    List<KeyValueItem> GroupOcpcControl_ObjectLinkList = new List<KeyValueItem>();
                    // The plan description for the current Subject is the stem of every default
                    // name.
                    string planDefault = BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.Plan, this.Subject);
                    // The stem, the date as yyyyMMdd and the time as HHmmss are joined with
                    // underscores, and the position suffix is added below.
                    string GroupName = planDefault + "_" + DateTime.Now.ToString("yyyyMMdd") + "_" + DateTime.Now.ToString("HHmmss");
                    // The counter runs across plans, not per unit. With three plans the tags end
                    // in _0, _1 and _2.
                    var one = 0;
                    foreach (var item in this.JwSelectBox_Plan.ItemsSource)
                    {
                        AddNameCustom_PlanNameList.Add(new KeyValueItem
                        {
                            Key = item.Key,
                            Value = item.Value,
                            Tag = GroupName + "_" + (one++)
                        });
                        // Link rows reuse the plan key and value with an empty Tag, so every link
                        // field starts blank.
                        GroupOcpcControl_ObjectLinkList.Add(new KeyValueItem
                        {
                            Key = item.Key,
                            Value = item.Value,
                            Tag = ""
                        });
                    }
                    this.AddNameCustom_PlanName.UpdateItems(AddNameCustom_PlanNameList);
                    // Both link editors get rows built from the same plan list, which keeps their
                    // rows in step with the name rows.
                    this.GroupOcpcControl.AddNameCustom_ObjectLink.UpdateItems(GroupOcpcControl_ObjectLinkList);
                    this.GroupOcpcControl.AddItemCustom_JfLink.UpdateItems(GroupOcpcControl_ObjectLinkList);
                }
                catch (Exception ex)
                {
                    // The error is logged and swallowed, so a failed refresh does not escape the
                    // event handler.
                    MyLog.LogHelper.Error("TJJH监听出错", ex);
                }
            };
            // The in-form plan box only shows the chosen plans, with no count and no search.
            // Searching happens in the popup that ShowSelect opens.
            this.JwSelectBox_Plan.SelectBox.SetStyle = JwSelectBoxStyleTag.Content;
            this.JwSelectBox_Plan.SelectBox.ShowCount = false;
            this.JwSelectBox_Plan.SelectBox.ShowSearch = false;
            this.JwSelectBox_Plan.SelectBox.SelectionMode = System.Windows.Controls.SelectionMode.Multiple;
            // The button callback returns what ShowSelect returns. That is an empty list when no
            // account is set or the dialog is not confirmed.
            this.JwSelectBox_Plan.SetButton("选择推广计划", () =>
            {
                return this.ShowSelect();
            }, false);

            //账户
            this.JwComboBox_Account.SelectionChanged += this.OnSearchAccountSelectionChanged;

            //投放状态 - 检索方式
            this.JwGroupBox_NameType.Selected += a =>
            {
                // A key equal to AddNameTag.Dynamic as an integer shows the template editor, and
                // any other key shows the per-plan custom list. GetValue makes its own choice by
                // comparing the same key with 1.
                if (string.Equals(a.Key, ((int)AddNameTag.Dynamic).ToString()))
                {
                    this.AddNameDynamic_PlanName.Visibility = Visibility.Visible;
                    this.AddNameCustom_PlanName.Visibility = Visibility.Collapsed;
                    return;
                }
                this.AddNameDynamic_PlanName.Visibility = Visibility.Collapsed;
                this.AddNameCustom_PlanName.Visibility = Visibility.Visible;
            };

            //页面类型
            this.JwGroupBox_Type.Selected += a =>
            {
                try
                {
                    var subject = System.Convert.ToInt32(this.JwGroupBox_Type.GetSelectedKey<int>());
                    // Reselecting the current Subject returns at once, so the sub-controls are not
                    // reset and the plans are not cleared.
                    if (subject == this.Subject)
                    {
                        return;
                    }
                    this.Subject = subject;
                    this.JwGroupBox_CustomFlowType.GetSelectedKeys<int>();
                    // The new Subject goes to the targeting package, the platform, the targeting
                    // refresh and the OCPC control before the layout switch below.
                    this.TargetControl_Target.Control_TargetPackage.TargetPackage.SetSubject(Subject);
                    this.TargetControl_Target.Control_TargetCreate.Platform.SetSubject(Subject);
                    this.TargetControl_Target.GetTargetNeedShow(this.accountId, _PageType, Subject, this.GetFlowTypes());
                    this.GroupOcpcControl.Setsubject(this.accountId, this.Subject);
                    // Subject 7 shows the e-shop type, the extra landing-link box, the Jf link
                    // editor, the monitor URL and URL parameter boxes and e-shop crowd targeting,
                    // and hides StackPanel_Items.
                    if (this.Subject == 7)
                    {
                        this.JwGroupBox_BidType.ItemsText = "OCPTM出价方式";
                        this.JwGroupBox_eshopType.Visibility = Visibility.Visible;
                        this.GroupOcpcControl.JwGroupBox_DownLink.ItemsText = "橙展落地页链接";
                        this.GroupOcpcControl.JwGroupBox_DownLinks.Visibility = Visibility.Visible;
                        this.GroupOcpcControl.StackPanel_Items.Visibility = Visibility.Collapsed;
                        this.GroupOcpcControl.AddItemCustom_JfLink.Visibility = Visibility.Visible;
                        this.GroupOcpcControl.JwGroupBox_MontiorURL.Visibility = Visibility.Visible;
                        this.GroupOcpcControl.JwGroupBox_Urlparameter.Visibility = Visibility.Visible;
                        this.TargetControl_Target.Control_TargetCreate.JwGroupBox_Eshopcrowds.Visibility = Visibility.Visible;
                        this.TargetControl_Target.Control_TargetCreate.Setsubject(Subject);
                    }
                    //凤巢通用处理
                    else if (this.Subject == 3 || this.Subject == 2)
                    {
                        // Subjects 2 and 3 hide every landing-link, monitor and parameter box and
                        // keep the OCPTM bid label.
                        this.GroupOcpcControl.JwGroupBox_DownLink.ItemsText = "页面链接";
                        this.GroupOcpcControl.JwGroupBox_DownLink.Visibility = Visibility.Collapsed;
                        this.GroupOcpcControl.JwGroupBox_DownLinks.Visibility = Visibility.Collapsed;
                        this.GroupOcpcControl.JwGroupBox_MontiorURL.Visibility = Visibility.Collapsed;
                        this.GroupOcpcControl.JwGroupBox_Urlparameter.Visibility = Visibility.Collapsed;
                        this.JwGroupBox_BidType.ItemsText = "OCPTM出价方式";
                        this.JwGroupBox_eshopType.Visibility = Visibility.Collapsed;
                        this.TargetControl_Target.Control_TargetCreate.JwGroupBox_Eshopcrowds.Visibility = Visibility.Collapsed;
                        this.TargetControl_Target.Control_TargetCreate.Setsubject(Subject);

                    }
                    else
                    {
                        // Any other Subject shows both landing-link boxes, hides the monitor and
                        // parameter boxes and switches the bid label to OCPM.
                        this.GroupOcpcControl.JwGroupBox_DownLink.ItemsText = "页面链接";
                        this.GroupOcpcControl.JwGroupBox_DownLink.Visibility = Visibility.Visible;
                        this.GroupOcpcControl.JwGroupBox_DownLinks.Visibility = Visibility.Visible;
                        this.GroupOcpcControl.JwGroupBox_MontiorURL.Visibility = Visibility.Collapsed;
                        this.GroupOcpcControl.JwGroupBox_Urlparameter.Visibility = Visibility.Collapsed;
                        this.JwGroupBox_BidType.ItemsText = "OCPM出价方式";
                        this.JwGroupBox_eshopType.Visibility = Visibility.Collapsed;
                        this.TargetControl_Target.Control_TargetCreate.JwGroupBox_Eshopcrowds.Visibility = Visibility.Collapsed;
                        this.TargetControl_Target.Control_TargetCreate.Setsubject(Subject);
                    }

                    // Plans chosen under the old Subject are dropped, because ShowSelect filters
                    // plans by Subject.
                    if (this.JwSelectBox_Plan.ItemsSource.Count > 0)
                    {
                        this.JwSelectBox_Plan.SetItemsSource(new List<KeyValueItem>(), true);
                    }
                }
                catch (Exception ex)
                {
                    MyLog.LogHelper.Error("TJJH页面类型", ex);
                }
            };
            //命中验证
            this.JwGroupBox_Type.Selecting += (a, b) =>
            {
                try
                {
                    // The handler returns true only when a non-empty selection is confirmed with
                    // Yes. An empty selection, any other answer or an exception returns false.
                    if (a == null || a.Count <= 0)
                    {
                        return false;
                    }
                    MessageBoxResult ms = JwMessageBox.Show("切换新的页面类型将覆盖已设置的页面配置是否继续？设置将更新", "提示", JwMessageBoxButton.YesNo);
                    if (ms != MessageBoxResult.Yes)
                    {
                        return false;
                    }
                    int key = MyConvert.ToInt(a[0].Key, 0);
                    return true;
                }
                catch (Exception ex)
                {
                    MyLog.LogHelper.Error("TJZJTJ页面类型改变验证", ex);
                    return false;
                }
            };

            //切换数量
            this.TextBox_Number.ValueChanged += (a, b) =>
            {
                try
                {
                    // The three per-plan lists all receive the same count. That keeps the custom
                    // names and both kinds of link rows aligned, because GetValue pairs them by
                    // position.
                    this._number = (int)this.TextBox_Number.Value;
                    this.AddNameCustom_PlanName.UpdateCount(this._number);
                    this.GroupOcpcControl.AddNameCustom_ObjectLink.UpdateCount(this._number);
                    this.GroupOcpcControl.AddItemCustom_JfLink.UpdateCount(this._number);
                }
                catch (Exception ex)
                {
                    MyLog.LogHelper.Error("TJJH数量切换", ex);
                }
            };
            //推广方式
            this.JwGroupBox_Delivery.Selected += a =>
            {
                try
                {
                    // The targeting package gets the current Subject again before the
                    // mode-specific layout is applied.
                    TargetControl_Target.Control_TargetPackage.TargetPackage.SetSubject(Subject);
                    // Keys 1 and 3 set the CPC and OCPC minimum bid to 0.3 and use the
                    // search-marketing label. Key 2 sets 0.2, shows the media group and the
                    // deep-link-only box, and uses the search-traffic label.
                    if (a.EqualsKey("1"))
                    {
                        this.JwGroupBox_FlowType.Visibility = Visibility.Collapsed;
                        this.JwGroupBox_CustomFlowType.Visibility = Visibility.Collapsed;
                        this.TargetControl_Target.Control_TargetCreate.JwGroupBox_Media.Visibility = Visibility.Collapsed;
                        this.TargetControl_Target.Control_TargetPackage.CheckBox_DeepLinkOnly.Visibility = Visibility.Collapsed;
                        this.JwTextBoxNumberDecimal_CpcBidOpt.MinValue = 0.3M;
                        this.GroupOcpcControl.SetBidMin(0.3M);
                        this.JwGroupBox_DeliveryType.ItemsText = "是否开通搜索营销服务";
                    }
                    else if (a.EqualsKey("2"))
                    {
                        this.JwGroupBox_FlowType.Visibility = Visibility.Collapsed;
                        this.JwGroupBox_CustomFlowType.Visibility = Visibility.Collapsed;
                        this.TargetControl_Target.Control_TargetCreate.JwGroupBox_Media.Visibility = Visibility.Visible;
                        this.TargetControl_Target.Control_TargetPackage.CheckBox_DeepLinkOnly.Visibility = Visibility.Visible;
                        this.JwTextBoxNumberDecimal_CpcBidOpt.MinValue = 0.2M;
                        this.GroupOcpcControl.SetBidMin(0.2M);
                        this.JwGroupBox_DeliveryType.ItemsText = "是否开通搜索引流";

                    }
                    else if (a.EqualsKey("3"))
                    {
                        // Only key 3 shows the custom flow-type checkboxes that GetFlowTypes
                        // reads.
                        this.JwGroupBox_FlowType.Visibility = Visibility.Collapsed;
                        this.JwGroupBox_CustomFlowType.Visibility = Visibility.Visible;
                        this.TargetControl_Target.Control_TargetCreate.JwGroupBox_Media.Visibility = Visibility.Collapsed;
                        this.TargetControl_Target.Control_TargetPackage.CheckBox_DeepLinkOnly.Visibility = Visibility.Collapsed;
                        this.JwTextBoxNumberDecimal_CpcBidOpt.MinValue = 0.3M;
                        this.GroupOcpcControl.SetBidMin(0.3M);
                        this.JwGroupBox_DeliveryType.ItemsText = "是否开通搜索营销服务";
                    }
                    // The article-type group is shown only when the flow types are exactly [1].
                    // Keys 1 and 2 yield [4] and [0], so that happens only under key 3 with flow
                    // type 1 as the only box checked.
                    var QueryList = GetFlowTypes();
                    if (QueryList.Count == 1 && QueryList.FirstOrDefault() == 1)
                    {
                        this.TargetControl_Target.Control_TargetCreate.JwGroupBox_ArticleType.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        this.TargetControl_Target.Control_TargetCreate.JwGroupBox_ArticleType.Visibility = Visibility.Collapsed;
                    }
                    // The targeting control is refreshed with the account, page type, Subject and
                    // the flow types just computed.
                    this.TargetControl_Target.GetTargetNeedShow(this.accountId, _PageType, this.Subject, QueryList);
                }
                catch (Exception ex)
                {
                    MyLog.LogHelper.Error("TJJH选择推广方式", ex);
                }
            };
            //出价方式
            this.JwGroupBox_BidType.Selected += a =>
            {
                try
                {
                    // Each known key shows exactly one of the OCPC control, the CPC panel and the
                    // CPM panel and collapses the other two. Any other key changes nothing.
                    if (a.EqualsKey("1"))
                    {
                        GroupOcpcControl.Visibility = Visibility.Visible;
                        Panel_Cpc.Visibility = Visibility.Collapsed;
                        Panel_CPM.Visibility = Visibility.Collapsed;
                        // Showing the OCPC control also makes it load its OCPC types.
                        GroupOcpcControl.GetOcpcTypes();
                    }
                    else if (a.EqualsKey("2"))
                    {
                        GroupOcpcControl.Visibility = Visibility.Collapsed;
                        Panel_Cpc.Visibility = Visibility.Visible;
                        Panel_CPM.Visibility = Visibility.Collapsed;
                    }
                    else if (a.EqualsKey("3"))
                    {
                        GroupOcpcControl.Visibility = Visibility.Collapsed;
                        Panel_Cpc.Visibility = Visibility.Collapsed;
                        Panel_CPM.Visibility = Visibility.Visible;
                    }
                }
                catch (Exception ex)
                {
                    MyLog.LogHelper.Error("TJJH不兼容API错误", ex);
                }
            };

            //推广运动类型（三板斧、常规）
            this.JwGroupBox_ampaignType.Selected += a =>
            {
                // Campaign keys 4 and 2 both force bid-type key 3 and pass the campaign key to the
                // OCPC control. Under key 4 the label depends on whether Subject is 7, while key 2
                // always uses OCPTM. Other keys leave the bid type unchanged.
                if (a.Key.ToString() == "4")
                {
                    if (this.Subject == 7)
                    {
                        this.JwGroupBox_BidType.SetSelectedByKey<int>(3);
                        this.JwGroupBox_BidType.ItemsText = "OCPTM出价方式";
                        this.GroupOcpcControl.userType(MyConvert.ToInt(a.Key, 0));

                    }
                    else
                    {
                        this.JwGroupBox_BidType.SetSelectedByKey<int>(3);
                        this.JwGroupBox_BidType.ItemsText = "OCPM出价方式";
                        this.GroupOcpcControl.userType(MyConvert.ToInt(a.Key, 0));
                    }
                }
                else if (a.Key.ToString() == "2")
                {
                    this.JwGroupBox_BidType.SetSelectedByKey<int>(3);
                    this.JwGroupBox_BidType.ItemsText = "OCPTM出价方式";
                    this.GroupOcpcControl.userType(MyConvert.ToInt(a.Key, 0));
                }
                // Every campaign-type change clears the chosen plans and the box's data, because
                // ShowSelect loads plans filtered by this campaign type.
                this.JwSelectBox_Plan.ItemsSource.Clear();
                this.JwSelectBox_Plan.SelectBox.ClearDataSource();
            };
            //自定义流量推广方式
            this.JwGroupBox_CustomFlowType.SelectionChanged += (a, b) =>
            {
                // This repeats the delivery handler's article-type rule and targeting refresh
                // whenever the custom flow checkboxes change.
                var QueryList = this.GetFlowTypes();
                if (QueryList.Count == 1 && QueryList.FirstOrDefault() == 1)
                {
                    this.TargetControl_Target.Control_TargetCreate.JwGroupBox_ArticleType.Visibility = Visibility.Visible;
                }
                else
                {
                    this.TargetControl_Target.Control_TargetCreate.JwGroupBox_ArticleType.Visibility = Visibility.Collapsed;
                }
                this.TargetControl_Target.GetTargetNeedShow(this.accountId, _PageType, Subject, QueryList);
            };


            //流量推广链接类型
            this.JwGroupBox_DeliveryType.Selected += a =>
            {
                // Key 1 relabels the media group inside targeting as the business-ad option, and
                // every other key uses the traffic-package label.
                if (MyConvert.ToInt(a.Key, 0) == 1)
                {
                    this.TargetControl_Target.Control_TargetCreate.Media.JwGroupBox_Media.ItemsText = "是否开通商广告";
                }
                else
                {
                    this.TargetControl_Target.Control_TargetCreate.Media.JwGroupBox_Media.ItemsText = "是否开通流量包";
                }


            };
        }

        /// <summary>
        /// 获取批量添加的推广计划列表
        /// </summary>
        /// <returns>返回推广计划列表</returns>
        private List<KeyValueItem> ShowSelect()
        {
            try
            {
                List<KeyValueItem> datas = new List<KeyValueItem>();
                // Without a selected account the method returns an empty list and no dialog opens.
                if (this.accountId <= 0)
                {
                    return datas;
                }
                // The popup list has count and search turned on, unlike the plan box in the form,
                // and allows several plans to be picked.
                var box = new ModuleSelectBox
                {
                    Width = 360,
                    Height = 400,
                };
                box.SelectBox.Title = "选择推广计划";
                box.SelectBox.SetStyle = JwSelectBoxStyleTag.Dropdown;
                box.SelectBox.ShowCount = true;
                box.SelectBox.ShowSearch = true;
                box.SelectBox.SelectionMode = SelectionMode.Multiple;
                var adGroupPepType = this.JwGroupBox_ampaignType.GetSelectedKey<int>();
                // Plans are loaded for the account, the Subject and the selected campaign type.
                // Changing the account, the Subject or the campaign type clears the chosen plans
                // elsewhere in this class.
                box.SetItemsSource(Manager.GetPlanList(this.accountId, Subject, this.JwGroupBox_ampaignType.GetSelectedKey<int>()), true);
                var container = Window.GetWindow(this);
                // The dialog is owned by the application's main window. Only a result of true
                // returns the popup's data, and false or null gives an empty list.
                bool? result = ShellWindow.PopupShowDialog("选择推广计划", box, System.Windows.Application.Current.MainWindow);
                if (result == true)
                {
                    return box.Result.Data;
                }
                return new List<KeyValueItem>();
            }
            catch (Exception ex)
            {
                // The exception is logged, and null is returned in place of a list.
                MyLog.LogHelper.Error("TJJHXZTGJH", ex);
                return null;
            }
        }

        /// <summary>
        /// 加载账户列表
        /// </summary>
        public void SetAccountItems(List<QuaveNor.Ellanix.Account.AccItem> items)
        {
            try
            {
                // Null or empty input leaves the account box as it was.
                if (items == null || items.Count <= 0)
                {
                    return;
                }
                List<JwComboBoxItem> NodeList = new List<JwComboBoxItem>();
                foreach (var item in items)
                {
                    // Tag carries the id and name as a KeyValueItem, and the box shows "[id]
                    // name". For example, id 42 with name A shows "[42] A".
                    var kv = new KeyValueItem { Key = item.Aid.ToString(), Value = item.AName };
                    var node = new JwComboBoxItem { Content = string.Format("[{0}] {1}", item.Aid, item.AName), Tag = kv };
                    NodeList.Add(node);
                }
                this.JwComboBox_Account.SetDataSource(NodeList);
                // Selecting the first entry feeds OnSearchAccountSelectionChanged when the box
                // raises SelectionChanged, so accountId follows the first account.
                this.JwComboBox_Account.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                MyLog.LogHelper.Error("TJJH账户列表出错", ex);
            }
        }

        /// <summary>
        /// 账户选择
        /// </summary>
        private void OnSearchAccountSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only the first added item is read. Items that are not a JwComboBoxItem with a
            // KeyValueItem tag are ignored and leave accountId unchanged.
            if (e.AddedItems.Count > 0)
            {
                var node = e.AddedItems[0] as JwComboBoxItem;
                if (node != null)
                {
                    var kv = node.Tag as KeyValueItem;
                    if (kv != null)
                    {
                        // The key is the account id string written by SetAccountItems.
                        this.accountId = System.Convert.ToInt64(kv.Key);
                        // The new account goes to the OCPC control and the targeting control.
                        this.GroupOcpcControl.Setsubject(this.accountId, this.Subject);
                        this.TargetControl_Target.GetTargetNeedShow(this.accountId, _PageType, Subject, this.GetFlowTypes());
                        this.TargetControl_Target.getAccountId(this.accountId);
                        // Plans chosen under the previous account are cleared.
                        this.JwSelectBox_Plan.SetItemsSource(new List<KeyValueItem>(), true);
                    }
                }
            }
        }

        /// <summary>
        /// 获取流量推广方式
        /// </summary>
        /// <returns>返回投放类型</returns>
        private List<int> GetFlowTypes()
        {
            // Delivery 1 maps to flow type 4, delivery 2 to 0, and 3 to the checked custom flow
            // types, which may be empty.
            var qType = this.JwGroupBox_Delivery.GetSelectedKey<int>();
            // Any key other than 1 and 3 also gives [0]. Only key 3 can return an empty list.
            if (3 != qType)
            {
                return new List<int>() { qType == 1 ? 4 : 0 };
            }
            else
            {
                return this.JwGroupBox_CustomFlowType.GetSelectedKeys<int>();
            }
        }

        public void SetValue(List<SelectedIndex<GroupEdit>> data)
        {
        }


        public override IResult ResultFilter()
        {
            // The popup gets its result through this override, which returns the Result built by
            // GetValue.
            return this.GetValue();
        }


        /// <summary>
        /// 获取编辑数据
        /// </summary>
        /// <returns></returns>
        public Result<List<SelectedIndex<GroupEdit>>> GetValue()
        {
            try
            {
                // The checks run in a fixed order: account, plans, names, bid, links, then
                // targeting. The first failure returns its message and no unit is built.
                if (this.JwComboBox_Account.SelectedItem == null)
                {
                    return this.Result.Fail("请选择账户");
                }
                // toType is the plan description for the current Subject. The descriptions 搜索 and
                // 信息流 later skip link checks and pick the branch that fills in the OCPC fields.
                var toType = BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.Plan, this.Subject); ;
                if (this.JwSelectBox_Plan.ItemsSource.Count <= 0)
                {
                    return this.Result.Fail("请选择推广计划");
                }
                // count sets how many names each plan gets from the dynamic template. The custom
                // branch takes however many rows each plan has.
                long count = this.TextBox_Number.Value;
                //单元明称
                int NameType = System.Convert.ToInt32(this.JwGroupBox_NameType.GetSelectedKey());
                var Names = new Dictionary<long, List<string>>();
                if (NameType == 1)
                {
                    var Text = AddNameDynamic_PlanName.GetText();
                    if (string.IsNullOrEmpty(Text))
                    {
                        this.AddNameDynamic_PlanName.Focus();
                        return this.Result.Fail("模块名称为空");
                    }
                    // The placeholders are replaced in this order: type description, date, time,
                    // and then the unit number inside the loop. A template Default_DefaultNumber
                    // with count 3 and description D gives each plan D_1, D_2 and D_3.
                    string TextResult = Text.Replace(Common.AddName.AddNameDynamic.Default, toType);
                    TextResult = TextResult.Replace(Common.AddName.AddNameDynamic.DefaultDate, DateTime.Now.ToString("yyyyMMdd"));
                    TextResult = TextResult.Replace(Common.AddName.AddNameDynamic.DefaultTime, DateTime.Now.ToString("HHmmss"));
                    foreach (var item in this.JwSelectBox_Plan.ItemsSource)
                    {
                        // Every plan gets the same generated names, each under its own plan id.
                        long Cid = System.Convert.ToInt64(item.Key);
                        if (!Names.ContainsKey(Cid))
                        {
                            Names[Cid] = new List<string>();
                        }
                        for (int i = 0; i < count; i++)
                        {
                            string value = TextResult.Replace(Common.AddName.AddNameDynamic.DefaultNumber, (i + 1).ToString());
                            // Special characters are replaced before the length and duplicate
                            // checks.
                            value = Client.Common.StringHelper.ReplaceSpecialChar(value);
                            // The limit is 100 bytes in Encoding.Default, not 100 characters, so a
                            // multi-byte character counts more than once.
                            if (Encoding.Default.GetByteCount(value) > 100)
                            {

                                return this.Result.Fail("模块名称长度大于100:" + value);
                            }
                            // A name already present for this plan gets the loop index appended. A
                            // template with no number placeholder and count 3 yields N, N1 and N2.
                            if (Names[Cid].Contains(value))
                            {
                                Names[Cid].Add(value + i);
                            }
                            else
                            {
                                Names[Cid].Add(value);
                            }
                        }
                    }
                }
                else
                {
                    // The custom list maps each plan key to the names typed for it. Empty or
                    // repeated names fail, and the repeat check compares the raw text before
                    // special characters are replaced.
                    var dic = this.AddNameCustom_PlanName.GetText();
                    foreach (var item in dic)
                    {
                        long Cid = System.Convert.ToInt64(item.Key);
                        if (!Names.ContainsKey(Cid))
                        {
                            Names[Cid] = new List<string>();
                        }
                        foreach (var item2 in item.Value)
                        {
                            if (string.IsNullOrEmpty(item2))
                            {
                                return this.Result.Fail("模块名称不能为空");
                            }
                            if (Names[Cid].Contains(item2))
                            {
                                return this.Result.Fail("明称重复:" + item2);
                            }
                            string value2 = Client.Common.StringHelper.ReplaceSpecialChar(item2);
                            if (Encoding.Default.GetByteCount(value2) > 100)
                            {
                                return this.Result.Fail("模块名称长度大于100:" + value2);
                            }
                            // Names are stored in row order, which is the order GetValue later
                            // uses to pair each name with its link.
                            Names[Cid].Add(value2);
                        }
                    }
                }
                //推广方式
                List<int> flowTypes = new List<int>();
                // Delivery key 2 adds no flow types here, while GetFlowTypes passes 0 for key 2 to
                // the targeting refresh.
                if ("1".Equals(this.JwGroupBox_Delivery.GetSelectedKey<string>()))
                {
                    // Key 1 takes the single selected flow type, and key 3 adds every checked
                    // custom flow type.
                    flowTypes.Add(this.JwGroupBox_FlowType.GetSelectedKey<int>());
                }
                else if ("3".Equals(this.JwGroupBox_Delivery.GetSelectedKey<string>()))
                {

                    flowTypes.AddRange(this.JwGroupBox_CustomFlowType.GetSelectedKeys<int>());
                }
                //出价方式
                int bidType = this.JwGroupBox_BidType.GetSelectedKey<int>();

                double bid = 0;
                //推广运动类型（三板斧、常规）
                int adGroupPepType = this.JwGroupBox_ampaignType.GetSelectedKey<int>();
                OCPCType ocpcTypeInfo = null;
                // Key 1 reads the CPC box, key 2 the CPM box and key 3 the OCPC control. Any other
                // key leaves bid at 0 and no OCPC settings.
                switch (bidType)
                {
                    case 1:
                        bid = MyConvert.ToDouble(this.JwTextBoxNumberDecimal_CpcBidOpt.Text, 0);
                        break;
                    case 2:
                        bid = MyConvert.ToDouble(this.JwTextBoxNumberDecimal_CpmBidOpt.Text, 0);
                        break;
                    case 3:
                        bid = this.GroupOcpcControl.GetBid();
                        string outError;
                        // A null OCPC result ends the checks with the control's error text.
                        ocpcTypeInfo = this.GroupOcpcControl.GetOcpcTypes(out outError);
                        if (ocpcTypeInfo != null)
                        {
                            // The unit-level Bid is sent as 0 when pay mode 1 skips stage one, or
                            // when pay mode is 2.
                            if ((ocpcTypeInfo.PayMode == 1 && ocpcTypeInfo.IsSkipStageOne == true) || ocpcTypeInfo.PayMode == 2)
                            {
                                bid = 0;
                            }
                        }
                        else
                        {
                            return this.Result.Fail(outError);
                        }
                        break;
                    default:
                        break;
                }

                // Both maps are keyed by plan id, and each list follows row order. Entry i
                // therefore belongs to the i-th name of the same plan.
                var OcpcMonitorURL = new Dictionary<long, List<string>>();
                var AppTransId = new Dictionary<long, List<ModuleSitePageItem>>();
                if (bidType == 3)
                {
                    // Link mode 0 reads typed links per plan. Any other mode reads picked site
                    // pages, which also supply AppTransId.
                    if (this.GroupOcpcControl.JwGroupBox_DownLink.GetSelectedKey<int>() == 0)
                    {
                        foreach (KeyValuePair<object, List<string>> items in this.GroupOcpcControl.AddNameCustom_ObjectLink.GetText())
                        {
                            long cid = System.Convert.ToInt64(items.Key);
                            if (!OcpcMonitorURL.ContainsKey(cid))
                            {
                                OcpcMonitorURL[cid] = new List<string>();
                            }
                            // For 搜索 and 信息流 every link is kept as typed, empty ones included, and
                            // no further checks run.
                            if (toType == "搜索" || toType == "信息流")
                            {
                                foreach (var item in items.Value)
                                {
                                    OcpcMonitorURL[cid].Add(item);
                                }
                                continue;
                            }
                            foreach (var item in items.Value)
                            {
                                if (string.IsNullOrEmpty(item))
                                {
                                    return this.Result.Fail("页面链接不能为空");
                                }
                                if (!item.StartsWith("http://") && !item.StartsWith("https://"))
                                {
                                    return this.Result.Fail("链接错误必须以 http:// 或 https:// 开头");
                                }
                                OcpcMonitorURL[cid].Add(item);
                            }

                        }
                    }
                    else
                    {
                        var JfData = this.GroupOcpcControl.AddItemCustom_JfLink.GetValue();
                        // A null Data means the page picker failed, and its Fails message is
                        // returned.
                        if (JfData.Data == null)
                        {
                            return this.Result.Fail(JfData.Fails);
                        }
                        foreach (var item in this.GroupOcpcControl.AddItemCustom_JfLink.GetValue().Data)
                        {
                            long cid = System.Convert.ToInt64(item.Key);
                            if (!OcpcMonitorURL.ContainsKey(cid))
                            {
                                OcpcMonitorURL[cid] = new List<string>();
                            }
                            if (!AppTransId.ContainsKey(cid))
                            {
                                AppTransId[cid] = new List<ModuleSitePageItem>();
                            }
                            foreach (var a in item.Value)
                            {
                                // Each item's Tag holds the chosen site page. Its OnlineUrl
                                // becomes the landing link, and the page is kept for its SiteId.
                                ModuleSitePageItem v = a.Tag as ModuleSitePageItem;
                                if (string.IsNullOrEmpty(v.OnlineUrl))
                                {
                                    return this.Result.Fail("页面链接不能为空");
                                }
                                if (!v.OnlineUrl.StartsWith("http://") && !v.OnlineUrl.StartsWith("https://"))
                                {
                                    return this.Result.Fail("链接错误必须以 http:// 或 https:// 开头");
                                }
                                OcpcMonitorURL[cid].Add(v.OnlineUrl);
                                AppTransId[cid].Add(v);
                            }
                        }
                    }

                }


                // Targeting is checked last, and its failure message is passed through unchanged.
                Result<Target.Models.AudienceContent> ResultTarget = this.TargetControl_Target.GetValue();
                if (ResultTarget.State != ResultState.Success)
                {
                    return this.Result.Fail(ResultTarget.Fails);
                }
                var targetModel = ResultTarget.Data;//定向明称
                bool pause = false;
                // State key 0 creates the units paused, and every other key creates them active.
                if (this.JwGroupBox_State.GetSelectedKey<int>() == 0)
                {
                    pause = true;
                }
                // This local list shadows the Result property inside the loop, and it gathers one
                // GroupEdit per name.
                List<GroupEdit> Result = new List<GroupEdit>();
                foreach (var item in Names)
                {
                    int num = 0;

                    for (int i = 0; i < item.Value.Count; i++)
                    {
                        // Every unit in the batch shares the flow types, bid type, bid, pause flag
                        // and audience. Only the plan id and the name differ before the OCPC part.
                        GroupEdit groupEdit = new GroupEdit
                        {
                            PlanId = item.Key,
                            GroupName = item.Value[i],
                            Ftypes = flowTypes.ToArray(),
                            Bidtype = bidType,
                            Bid = bid,
                            Pause = pause,
                            Producttypes = new int[] { },
                            Audience = targetModel.Audience,

                        };
                        groupEdit.DeliveryType = null;
                        // The selected delivery-link key is parsed with int.Parse, so a
                        // non-numeric key throws and ends in the catch below.
                        int[] qType = new int[] { int.Parse(this.JwGroupBox_DeliveryType.GetSelectedKey().ToString()) };
                        groupEdit.DeliveryType = qType;

                        // Units for 搜索 and 信息流 get OCPC settings and a landing link, but no
                        // monitor URL and no site-page id.
                        if (toType == "搜索" || toType == "信息流")
                        {
                            if (toType == "信息流" && groupEdit.Audience != null)//安卓版本接口不支持
                            {
                                groupEdit.Audience.AndroidVersion = null;
                            }
                            if (ocpcTypeInfo != null)
                            {
                                // Campaign type 4 uses CphConvertToOcpcType and every other type
                                // uses ConvertToOcpcType. Either way each unit gets its own new
                                // OCPC object.
                                if (adGroupPepType != 4)
                                {
                                    groupEdit.Ocpc = ConvertToOcpcType(ocpcTypeInfo);
                                }
                                else
                                {
                                    if (adGroupPepType == 4)
                                    {
                                        groupEdit.Ocpc = CphConvertToOcpcType(ocpcTypeInfo);
                                    }
                                }

                                // LpUrl is the link at the same position as the name within its
                                // plan.
                                groupEdit.Ocpc.LpUrl = OcpcMonitorURL[item.Key][i];
                            }
                        }
                        else
                        {
                            if (ocpcTypeInfo != null)
                            {
                                if (adGroupPepType != 4)
                                {
                                    groupEdit.Ocpc = ConvertToOcpcType(ocpcTypeInfo);
                                }
                                else
                                {
                                    if (adGroupPepType == 4)
                                    {
                                        groupEdit.Ocpc = CphConvertToOcpcType(ocpcTypeInfo);
                                    }
                                }
                                // Subject 7 also carries the OCPC control's monitor URL, which
                                // neither copy method includes.
                                if (this.Subject == 7)
                                {
                                    groupEdit.Ocpc.MonitorURL = ocpcTypeInfo.MonitorURL;
                                }
                                groupEdit.Ocpc.LpUrl = OcpcMonitorURL[item.Key][i];
                                // In site-page mode the picked page's SiteId becomes AppTransId,
                                // and TransFrom is set to 2.
                                if (this.GroupOcpcControl.JwGroupBox_DownLink.GetSelectedKey<int>() == 1)
                                {
                                    groupEdit.Ocpc.AppTransId = AppTransId[item.Key][i].SiteId;
                                    groupEdit.Ocpc.TransFrom = 2;
                                }
                            }
                        }

                        // The audience is set in both branches. A non-zero AudienceId also stores
                        // that id in AtpFeedId.
                        if (targetModel.AudienceId == 0)
                        {
                            groupEdit.Audience = targetModel.Audience;
                        }
                        else
                        {
                            groupEdit.AtpFeedId = targetModel.AudienceId;
                            groupEdit.Audience = targetModel.Audience;
                        }
                        num++;
                        Result.Add(groupEdit);
                    }
                }
                // All units are wrapped in a single SelectedIndex for the current account, so a
                // success always returns a list with one entry.
                SelectedIndex<GroupEdit> results = new SelectedIndex<GroupEdit>(9, this.accountId, Result);
                return this.Result.Success(new List<SelectedIndex<GroupEdit>> { results });
            }
            catch (Exception ex)
            {
                // Any exception is logged and reported with a generic parse-failure message.
                MyLog.LogHelper.Error("获取单元数据失败", ex);
                return this.Result.Fail("解析数据发生意外");
            }
        }

        /// <summary>
        /// 转化数据
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        private OCPCType ConvertToOcpcType(OCPCType info)
        {
            // This builds a new OCPCType from the listed fields only. Fields not listed, such as
            // MonitorURL, stay at their defaults, and GetValue later overwrites LpUrl with the
            // row's link.
            return new OCPCType
            {
                AppTransId = info.AppTransId,
                TransFrom = info.TransFrom,
                OcpcBid = info.OcpcBid,
                TransType = info.TransType,
                OcpcLevel = info.OcpcLevel,
                IsSkipStageOne = info.IsSkipStageOne,
                PayMode = info.PayMode,
                OptimizeDeepTrans = info.OptimizeDeepTrans,
                DeepOcpcBid = info.DeepOcpcBid,
                DeepTransType = info.DeepTransType,
                LpUrl = info.LpUrl
            };
        }

        /// <summary>
        /// This is the same copy as ConvertToOcpcType but without OcpcBid, and GetValue uses it for
        /// campaign type 4. Those units leave OcpcBid at its default while DeepOcpcBid is still
        /// copied.
        /// </summary>
        private OCPCType CphConvertToOcpcType(OCPCType info)
        {
            return new OCPCType
            {
                AppTransId = info.AppTransId,
                TransFrom = info.TransFrom,
                TransType = info.TransType,
                OcpcLevel = info.OcpcLevel,
                IsSkipStageOne = info.IsSkipStageOne,
                PayMode = info.PayMode,
                OptimizeDeepTrans = info.OptimizeDeepTrans,
                DeepTransType = info.DeepTransType,
                LpUrl = info.LpUrl,
                DeepOcpcBid = info.DeepOcpcBid
            };
        }
    }
}
