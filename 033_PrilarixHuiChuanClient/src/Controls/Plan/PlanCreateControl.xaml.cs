/*
 * Collects the settings for creating a batch of plans under one selected account and turns them
 * into PlanEdit records. The constructor wires the UI events. The account, plan-type,
 * delivery-mode and optimization-target handlers keep the shared fields accountId,
 * currentObjectiveType, currentTarget and createType in step, and most changes are forwarded to
 * TargetEvent.ConditionChanged. SetDeliveryMode fills the per-account delivery-mode cache that the
 * account-selection handler reads, so it has to run for an account before that account is
 * selected. On confirm, GetValue validates the plan names and calls GetUpdateValue to build one
 * shared ModulePlanEditItem, then expands it into one PlanEdit per name, grouped by unit ID.
 */
using CsvHelper;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Controls.Models;
using Prilarix.HuiChuan.Client.Controls.Target;
using Prilarix.HuiChuan.Common;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.Ellanix;
using static QuaveNor.Ellanix.Account;
using Prilarix.SDKV3.Ellanix;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using ResultTag = Prilarix.HuiChuan.Client.Controls.ResultState;
using ConstJwGroupBoxBaseItemss = Prilarix.HuiChuan.Client.Controls.AccountInfoHelper;

namespace Prilarix.HuiChuan.Client.Controls.Plan
{
    /// <summary>
    /// PlanCreateControl.xaml 的交互逻辑
    /// </summary>
    public partial class PlanCreateControl : UserControlPopup, IResultFilter<List<SelectedIndex<PlanEdit>>>
    {
        /// <summary>
        /// Hides the base Result. GetValue and GetUpdateValue build every value they return by
        /// calling Fail or Success on this instance.
        /// </summary>
        public new Result<List<SelectedIndex<PlanEdit>>> Result { get; private set; } = new Result<List<SelectedIndex<PlanEdit>>>();

        /// <summary>
        /// Maps an account ID to its stored delivery-mode text, as filled by SetDeliveryMode. A
        /// null value means the database read gave no mode, which makes SetDeliveyItemText fall
        /// back to the account info call.
        /// </summary>
        private Dictionary<long, string> _accountDic;

        #region 全局变量

       
        List<KeyValueItem> selectedAccountItems = new List<KeyValueItem>();
        /// <summary>
        /// Stays 0 until an account is picked; SelectContent returns an empty list while it is 0 or
        /// less.
        /// </summary>
        long accountId = 0;  //当前账户ID
        /// <summary>
        /// Changes only after JwGroupBox_Type_Selecting accepts a new type. It decides which unit
        /// list is loaded and which objective editor GetUpdateValue reads.
        /// </summary>
        EObjectiveType currentObjectiveType = EObjectiveType.VisWebSite; //当前优化目标类型
        /// <summary>
        /// Set by JwGroupBox_OptimizeTarget_Selected. GetUpdateValue uses it to demand a conversion
        /// tracking choice when it is WebSendCnvCount.
        /// </summary>
        EOptTarget currentTarget = EOptTarget.WebSendCnvCount;

        /// <summary>
        /// Mirrors TextBox_Number and is pushed to the name and link modules whenever that box
        /// changes.
        /// </summary>
        int currentGroupCount = 1;
        /// <summary>
        /// Holds the key of the selected delivery mode. GetValue compares it with LocalCreate and
        /// OneClickCreate to pick the targeting control, and maps the value 2 to RsaMode.
        /// </summary>
        string createType = HuichuanConst.LocalCreate; // 创建方式
        #endregion

        #region 构造
        public PlanCreateControl()
        {
            // InitializeComponent must run first, because every subscription below touches a named
            // control from the XAML.
            InitializeComponent();
            // Changing the selected units regenerates the default plan names and the empty link
            // entries in JwSelectBox_Group_ItemsChangeEvent.
            JwSelectBox_Group.ItemsChangeEvent += JwSelectBox_Group_ItemsChangeEvent;
            JwSelectBox_Group.SelectBox.SetStyle = JwSelectBoxStyleTag.JFTag;
            JwSelectBox_Group.SelectBox.ShowCount = false;
            JwSelectBox_Group.SelectBox.ShowSearch = false;

            JwSelectBox_Group.SelectBox.SelectionMode = SelectionMode.Multiple;
            // The button opens the SelectContent dialog, whose returned list becomes the selected
            // units.
            JwSelectBox_Group.SetButton("选择单元", SelectContent, false);

            JwComboBox_Account.SelectionChanged += JwComboBox_Account_SelectionChanged;
            JwGroupBox_NameType.Selected += JwGroupBox_NameType_Selected;
            JwGroupBox_Type.Selecting += JwGroupBox_Type_Selecting;
            JwGroupBox_Type.Selected += JwGroupBox_Type_Selected;
            JwGroupBox_OptimizeTarget.Selected += JwGroupBox_OptimizeTarget_Selected;
            TextBox_Number.ValueChanged += TextBox_Number_ValueChanged;
            // Checked and Unchecked share one handler, so the stage bid box follows the switch in
            // both directions.
            JwButtonSwitch_SkipFirstStage.Checked += JwButtonSwitch_SkipFirstStage_Checked;
            JwButtonSwitch_SkipFirstStage.Unchecked += JwButtonSwitch_SkipFirstStage_Checked;
            // The schedule defaults to starting now and running to ModuleSchedule.ForewerDateTime
            // until the user edits it.
            UpdateSchedules_Schedule.SetValue(new ModuleScheduleValue
            {
                BeginDate = DateTime.Now,
                EndDate = ModuleSchedule.ForewerDateTime,
            });
            // The budget starts in Auto mode, which GetUpdateValue and the focus handler both turn
            // into a budget of -1.
            UpdateBid_Budget.SetValue(new MEditPriceItem { Type = EEditPriceType.Auto });
            // There are two link selectors, one in the website object editor and one in the app
            // object editor. Each forwards its choice to the conversion control as a link type.
            ModuleObjectLink.JwGroupBox_ObjectLink.Selected += JwGroupBox_ObjectLink_Selected;
            this.ModuleAndroidIOSApp_ObjectSet.ModuleObjectLink.JwGroupBox_ObjectLink.Selected += ModuleObjectLink_Selected;

            UpdateConvert_Convert.DeepTypeChangedEvent += DeepTypeChanged;

            UpdateBid_Budget.LostFocus += UpdateBid_Budget_LostFocus;
            JwGroupBox_DeliveryMode.Selected += DeliveryMode_selected;
        }

        private void DeliveryMode_selected(KeyValueItem item)
        {
            // The key is stored first, so GetValue later picks the targeting control that matches
            // the mode the user sees.
            createType = item.Key;
            // One-click mode shows the search targeting and the modular switch, and hides tracking
            // parameters, skip-first-stage and the stage bid. The else branch reverses all of
            // these.
            if (item.Key.Equals(HuichuanConst.OneClickCreate))
            {
                JwGroupBox_OptimizeTarget.ItemsText = "(通投必选)、(搜索必选)、提升转化(传统搜索触达)、提升点击(传统搜索触达)";
                JwGroupBox_TrackParameters.Visibility = Visibility.Collapsed;
                FJwButtonSwitch_SkipFirstStage.Visibility = Visibility.Collapsed; //是否开启跳过 第一阶段冷启动
                FJwTextBoxNumberDecimal_Bid.Visibility = Visibility.Collapsed; //阶段执行时间段出价
                FModularSwitch.Visibility = Visibility.Visible;
                FTargetControl_SearTarget.Visibility = Visibility.Visible;
                FTargetControl_Target.Visibility = Visibility.Collapsed;
            }
            else
            {
                JwGroupBox_OptimizeTarget.ItemsText = "(通投必选)、(搜索必选)、提升转化(传统搜索触达)、(自动调优必选)";
                JwGroupBox_TrackParameters.Visibility = Visibility.Visible;
                FJwButtonSwitch_SkipFirstStage.Visibility = Visibility.Visible; //是否开启跳过 第一阶段冷启动
                FJwTextBoxNumberDecimal_Bid.Visibility = Visibility.Visible;  //阶段执行时间段出价
                FModularSwitch.Visibility = Visibility.Collapsed;
                FTargetControl_SearTarget.Visibility = Visibility.Collapsed;
                FTargetControl_Target.Visibility = Visibility.Visible;

                FTargetControl_Target.Visibility = Visibility.Visible;
            }
        }

        private void UpdateBid_Budget_LostFocus(object sender, RoutedEventArgs e)
        {
            // item is only a scratch holder for the budget and target; nothing outside this
            // handler sees it.
            ModulePlanEditItem item = new ModulePlanEditItem();
            Result<MEditPriceItem> bidResult = UpdateBid_Budget.GetValue();
            // An invalid budget leaves the hint texts as they were.
            if (bidResult.State != ResultTag.Success)
            {
                return;
            }
            MEditPriceItem bidItem = bidResult.Data;
            // Auto mode becomes -1, so value is -1 in that case and is read only by the
            // fixed-price branch.
            item.Budget = bidItem.Type == EEditPriceType.Auto ? -1 : bidItem.Value;

            double value = item.Budget.Value;
            item.OptTarget = (EOptTarget)MyConvert.ToInt(JwGroupBox_OptimizeTarget.GetSelectedKey());
            string opttargetStr = item.OptTarget.ToString();

            // With a fixed budget under 999.99, both hints echo it; for example, a budget of 50
            // puts "大于等于50" in both. A budget of 999.99 or more restores the range text.
            if (bidItem.Type != EEditPriceType.Auto)
            {
                if (value < 999.99)
                {
                    JwTextBlock_Bid.Text = "大于等于" + item.Budget.ToString() + "个字符";
                    JwTextBlock_BidFix.Text = "大于等于" + item.Budget.ToString() + "个字符";
                }
                else
                {
                    JwTextBlock_BidFix.Text = "0～999.99个字符";
                    JwTextBlock_Bid.Text = "0～999.99个字符";
                }

                if (opttargetStr == EOptTarget.WebBuyCnvCount.ToString())
                {
                    if (value < 999.99)
                    {
                        JwTextBlock_BidFix.Text = "大于等于" + item.Budget.ToString() + "个字符";
                    }
                    else
                    {
                        JwTextBlock_BidFix.Text = "0～999.99个字符";
                    }
                }


            }
            else
            {
                // In Auto mode, the WebBuyCnvCount target updates only the fixed-bid hint and
                // leaves JwTextBlock_Bid unchanged; other targets reset both hints to the range
                // text.
                if (opttargetStr == EOptTarget.WebBuyCnvCount.ToString())
                {


                    JwTextBlock_BidFix.Text = "0～999.99个字符";

                }
                else
                {
                    JwTextBlock_BidFix.Text = "0～999.99个字符";
                    JwTextBlock_Bid.Text = "0～999.99个字符";
                }
            }
        }


        /// <summary>
        /// 设置扩展出价参数
        /// </summary>
        private void DeepTypeChanged(int a, int b)
        {
            // A positive second argument shows the deep bid strategy and deep bid boxes.
            // GetUpdateValue reads them only when the chosen conversion has a DeepConvertType
            // above 0.
            if (b > 0)
            {
                JwGroupBox_LBid.Visibility = Visibility.Visible;
                JwGroupBox_DeepBid.Visibility = Visibility.Visible;
            }
            else
            {
                JwGroupBox_LBid.Visibility = Visibility.Collapsed;
                JwGroupBox_DeepBid.Visibility = Visibility.Collapsed;
            }
        }

        #endregion

        #region 视图与分支起始流程定义

        private void JwGroupBox_ObjectLink_Selected(KeyValueItem a)
        {
            // The website link-type key is passed as the only link type the conversion control is
            // given.
            UpdateConvert_Convert.SetLinkType(new int[] { MyConvert.ToInt(a.Key) });
        }

        private void ModuleObjectLink_Selected(KeyValueItem obj)
        {
            // For an Android app objective with link key 1 the link type is 2; every other
            // combination, including iOS, gives 3.
            this.UpdateConvert_Convert.SetLinkType(new int[] { this.ModuleAndroidIOSApp_ObjectSet.objectiveType == EObjectiveType.MAdr && MyConvert.ToInt(obj.Key) == 1? 2 :3 });
        }

        /// <summary>
        /// 设置计划类型
        /// </summary>
        bool JwGroupBox_Type_Selecting(List<KeyValueItem> obj, List<KeyValueItem> obj2)
        {
            // Returning false vetoes the change, so the group box keeps its old type. Any
            // exception is logged and also vetoes it.
            try
            {
                //防止用户误操作
                if (obj != null && obj.Count > 0)
                {
                    // A non-empty selection asks for confirmation first, because accepting it
                    // clears the chosen units; any answer other than Yes keeps the old type.
                    if (Prilarix.Control.JwMessageBox.Show("计划类型改变会导致推广单元/意向词包被移除并清空计划数/单元数/单元名，并影响计划名的生成。\n请确认是否要继续您的操作?",
                        "提示", Prilarix.Control.JwMessageBoxButton.YesNo, Prilarix.Control.JwMessageBoxImage.Question)
                        != MessageBoxResult.Yes)
                    {
                        return false;
                    }
                }
                // A null or empty new selection is vetoed without a prompt.
                if (obj == null || obj.Count <= 0)
                {
                    return false;
                }
                KeyValueItem item = obj[0];
                // The first selected item's key becomes the objective type, and the targeting
                // controls are told about it before the units are cleared.
                currentObjectiveType = (EObjectiveType)Prilarix.Common.MyConvert.ToInt(item.Key);
                TargetEvent.ConditionChanged(accountId, currentTarget, currentObjectiveType);

                // Units are loaded per objective type, so units chosen under the old type are
                // dropped.
                JwSelectBox_Group.SetItemsSource(new List<KeyValueItem>(), true);
                // App types swap the website link box for the app object editor, which is then
                // given the account and type it should load for.
                if (currentObjectiveType == EObjectiveType.MIos || currentObjectiveType == EObjectiveType.MAdr)
                {
                    JwGroupBox_ObjectLink.Visibility = Visibility.Collapsed;
                    this.ModuleAndroidIOSApp_ObjectSet.Visibility = Visibility.Visible;
                    this.ModuleAndroidIOSApp_ObjectSet.SetAccId(this.accountId, this.currentObjectiveType);
                }
                else
                {
                    JwGroupBox_ObjectLink.Visibility = Visibility.Visible;
                    this.ModuleAndroidIOSApp_ObjectSet.Visibility = Visibility.Collapsed;
                }
                return true;
            }
            catch (Exception ex)
            {
                Log.xLog.Error("JwGroupBox_Type_Selecting", ex);
                return false;
            }
        }


        /// <summary>
        /// 设置账户列表
        /// </summary>
        public void SetAccountItems(List<AccItem> items)
        {
            // A null or empty list leaves the combo box untouched.
            if (items == null || items.Count <= 0)
            {
                return;
            }
            List<JwComboBoxItem> itemsources = new List<JwComboBoxItem>();
            foreach (AccItem xx in items)
            {
                // The inner KeyValueItem is what the selection handler reads, through the combo
                // item's Tag, to get the account ID from its Key.
                KeyValueItem item = new KeyValueItem()
                {
                    Key = xx.Aid.ToString(),
                    Value = xx.AName,
                    Tag = items,

                };
                JwComboBoxItem comboxItem = new JwComboBoxItem()
                {
                    Key = xx.Aid.ToString(),
                    Value = xx.AName,
                    Content = $"{xx.Aid}_{xx.AName}",
                    Tag = item

                };
                itemsources.Add(comboxItem);
            }
            JwComboBox_Account.ItemsSource = itemsources;
            // When the list is non-empty, the first account becomes selected.
            if (itemsources.Count > 0)
            {
                JwComboBox_Account.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// 获取投放模式
        /// </summary>
        public void SetDeliveryMode(List<AccItem> items)
        {
            // The cache is rebuilt on every call, so accounts missing from items are dropped from
            // it.
            _accountDic = new Dictionary<long, string>();
            foreach (AccItem xx in items)
            {
                // The account row is read for every entry, even duplicates; only the first
                // occurrence of an ID reaches the cache.
                var accItem = BAccount.GetAccount(xx.Aid);
                if (_accountDic.ContainsKey(xx.Aid) == false)
                {
                    // If the account read returns no rows, a null mode is stored; only the first
                    // row's mode is kept.
                    var deliveryMode = accItem.Read()?.Select(row => (DataReaderValue?)row[Prilarix.Data.V3.HuiChuan.Account.DeliveryMode]).FirstOrDefault();
                    _accountDic.Add(xx.Aid, deliveryMode.HasValue ? (string)deliveryMode.Value : null);
                }
            }
        }

        private List<KeyValueItem> SelectContent()
        {
            List<KeyValueItem> result = new List<KeyValueItem>();
            // With no account chosen there is nothing to load, so an empty list is returned
            // without opening the dialog.
            if (accountId <= 0)
            {

                return result;
            }
            ModuleSelectBox sb = new ModuleSelectBox();
            sb.Width = 360;
            sb.Height = 400;
            sb.SelectBox.Title = "请选择单元";
            sb.SelectBox.SetStyle = JwSelectBoxStyleTag.Default;
            sb.SelectBox.ShowCount = true;
            sb.SelectBox.ShowSearch = true;
            sb.SelectBox.SelectionMode = SelectionMode.Multiple;
            // The unit list comes from the current account and objective type, with the type
            // passed as its integer value.
            sb.SetItemsSource(ConstJwGroupBoxBaseItemss.GetGroupItems(accountId, (int)currentObjectiveType), true);

            // Only a confirmed dialog returns its picked units; a cancelled one returns an empty
            // list.
            if (ShellWindow.PopupShowDialog("选择单元", sb, Window.GetWindow(this)) == true)
            {
                return sb.Result.Data;
            }
            return new List<KeyValueItem>();
        }

        /// <summary>
        /// 选择客户
        /// </summary>
        private void JwComboBox_Account_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The handler acts only when the added item is a JwComboBoxItem whose Tag is a
            // KeyValueItem. Reselecting the current account returns early, so the dependent
            // controls are not reloaded.
            if (e.AddedItems.Count > 0 && e.AddedItems[0] is JwComboBoxItem obj &&obj.Tag is KeyValueItem item)
            {
                if (Convert.ToInt64(item.Key) == accountId)
                {
                    return;
                }
                accountId = Convert.ToInt64(item.Key);
                // The conversion data, the targeting conditions, the link module and the
                // delivery-mode label are refreshed for the new account in this order.
                UpdateConvert_Convert.DataBinding(accountId);
                TargetEvent.ConditionChanged(accountId, currentTarget, currentObjectiveType);
                this.ModuleObjectLink.SetAccountId(accountId);
                SetDeliveyItemText(accountId);
            }
        }



        private void SetDeliveyItemText(long aId)
        {
            // Builds the delivery-mode label from numeric codes. Code 1 appends "、OCPC" and code 2
            // appends "、OCPM"; codes 3, 4, 8 and any others add nothing. For example, a cached
            // "[1,2]" yields "模块化优化、OCPC、OCPM".
            List<int> pDelivery = new List<int>();
            string pText = "模块化优化";
            // The account must already be a key in _accountDic, or this lookup throws. A null
            // cached mode falls back to the deliveryMode codes from the account info call.
            if (_accountDic[aId] == null)
            {
                SDK.Return<AccountInfo> xw = QuaveNor.Feed.Lanmenia.Account.Info(aId);

                if (xw.Data != null)
                {
                    pDelivery.AddRange(xw.Data.deliveryMode);
                }
            }

            // A cached value is parsed as a JSON int array unless it is null or exactly "32"; "32"
            // contributes no codes.
            if (_accountDic.ContainsKey(aId) && _accountDic[aId] != null && _accountDic[aId] != "32") //上次数据未返回或为空
            {
                
                pDelivery.AddRange(Prilarix.Common.MyJson.Deserialize<int[]>(_accountDic[aId].ToString()));
            }


            foreach (int x in pDelivery)
            {
                switch (x)
                {
                    case 1:
                        {
                            pText += "、OCPC";
                            break;
                        }
                    case 2:
                        {
                            pText += "、OCPM";
                            break;
                        }
                    case 3:
                        { break; }
                    case 4:
                        { break; }
                    case 8:
                        { break; }
                }
            }
            pText.TrimEnd(',');
            // The finished text replaces the options shown in the delivery-mode group box.
            JwGroupBox_DeliveryMode.ItemsText = pText;
        }

        /// <summary>
        /// 选择优化目标
        /// </summary>
        private void JwGroupBox_OptimizeTarget_Selected(KeyValueItem a)
        {

            // The key becomes the target, which sets the charge type Tag (1 or 2), the visible bid
            // panel and the default conversion. GetUpdateValue later casts that Tag to
            // EChargeType. Targets without a case change no controls but are still sent to
            // ConditionChanged.
            currentTarget = (EOptTarget)Convert.ToInt32(a.Key);
            switch (currentTarget)
            {

                case EOptTarget.WebDisplayUv: //提升点击
                    {
                        JwGroupBox_Delivery.ItemsText = "点击";
                        JwTextBlock_ChargeType.Tag = 1;
                        JwTextBlock_ChargeType.Text = "点击（CPC）";
                        // The click target clears the conversion and uses the fixed bid with a
                        // minimum of 0.2 and a default of 0.5.
                        UpdateConvert_Convert.SetValue(new KeyValueItem(0,"",null));
                        StackPanel_PriceSetConvert.Visibility = Visibility.Collapsed;
                        StackPanel_PriceSet.Visibility = Visibility.Visible;
                        JwTextBoxNumberDecimal_BidFix.MinValue = 0.2m;
                        JwTextBoxNumberDecimal_BidFix.Value = 0.5m;
                        this.TargetControl_Target.Control_TargetCreate.JwGroupBox_Convert.Visibility = Visibility.Collapsed;

                        break;
                    }
                case EOptTarget.WebBuyCnvCount: //调整出价系数
                    {
                        JwGroupBox_Delivery.ItemsText = "点击";
                        JwTextBlock_ChargeType.Tag = 2;
                        JwTextBlock_ChargeType.Text = "转化（OCPC）";
                        StackPanel_PriceSetConvert.Visibility = Visibility.Collapsed;
                        StackPanel_PriceSet.Visibility = Visibility.Visible;
                        // The WebBuyCnvCount target raises both the minimum and the default fixed
                        // bid to 2.
                        JwTextBoxNumberDecimal_BidFix.MinValue = 2;
                        JwTextBoxNumberDecimal_BidFix.Value = 2;
                        UpdateConvert_Convert.SetValue(new KeyValueItem(0, "", null));
                        this.TargetControl_Target.Control_TargetCreate.JwGroupBox_Convert.Visibility = Visibility.Collapsed;

                        break;

                    }
                case EOptTarget.WebSendCnvCount: //提升转化
                    {
                        JwGroupBox_Delivery.ItemsText = "点击&转化";
                        JwTextBlock_ChargeType.Tag = 1;
                        JwTextBlock_ChargeType.Text = "点击（CPC）";
                        StackPanel_PriceSetConvert.Visibility = Visibility.Visible;

                        StackPanel_PriceSet.Visibility = Visibility.Collapsed;
                        // The default conversion depends on the objective. App types get 4, a
                        // website link of type 1 gets -2, and everything else gets 3.
                        var uccItem = ModuleObjectLink.GetValue();
                        if (this.currentObjectiveType == EObjectiveType.MIos || this.currentObjectiveType == EObjectiveType.MAdr)//app下载
                        {
                            UpdateConvert_Convert.SetValue(new KeyValueItem(4, "", null));
                        }
                        else if (uccItem?.Data?.LinkType == 1)// 调起站外
                        {
                            UpdateConvert_Convert.SetValue(new KeyValueItem(-2, "", null));
                        }
                        else
                        {
                            UpdateConvert_Convert.SetValue(new KeyValueItem(3, "", null));

                        }
                        this.TargetControl_Target.Control_TargetCreate.JwGroupBox_Convert.Visibility = Visibility.Visible;
                        break;
                    }
            }
            // ConditionChanged runs for every target, including those no case handles.
            TargetEvent.ConditionChanged(accountId, currentTarget, currentObjectiveType);
        }

        /// <summary>
        /// 选择名称类型下拉框事件
        /// </summary>
        private void JwGroupBox_NameType_Selected(KeyValueItem a)
        {

            // The selected key is compared with the OneClickCreate constant to choose which name
            // editor is visible. GetValue picks the name path separately, by checking whether the
            // key parses to 1.
            if (string.Equals(a.Key, HuichuanConst.OneClickCreate))
            {
                this.AddNameDynamic_PlanName.Visibility = Visibility.Visible;
                this.AddNameCustom_PlanName.Visibility = Visibility.Collapsed;
            }
            else
            {
                this.AddNameDynamic_PlanName.Visibility = Visibility.Collapsed;
                this.AddNameCustom_PlanName.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// 输入计划数
        /// </summary>
        private void TextBox_Number_ValueChanged(object sender, RoutedPropertyChangedEventArgs<string> e)
        {
            try
            {
                // The box value is cast to int and pushed to both modules so they show one row per
                // plan. Any exception is logged so it does not escape the event.
                currentGroupCount = (int)TextBox_Number.Value;
                AddNameCustom_PlanName.UpdateCount(currentGroupCount);
                this.ModuleObjectLink.UpdateCount(currentGroupCount);
            }
            catch (Exception ex)
            {
                Log.xLog.Error("TextBox_Number_ValueChanged", ex);
            }

        }

        private void JwSelectBox_Group_ItemsChangeEvent()
        {
            List<KeyValueItem> planItems = new List<KeyValueItem>();
            List<KeyValueItem> linkItems = new List<KeyValueItem>();
            // Default names follow the pattern "<type description>-yyMMdd-HHmmss-N", with one
            // counter shared across all units starting at 0. Two units therefore get the suffixes
            // -0 and -1.
            string planNameTemplate = currentObjectiveType.ToDesc() + "-" + DateTime.Now.ToString("yyMMdd") + "-" + DateTime.Now.ToString("HHmmss");
            int count = 0;
            foreach (KeyValueItem k in this.JwSelectBox_Group.ItemsSource)
            {
                planItems.Add(new KeyValueItem() { Key = k.Key, Value = k.Value, Tag = planNameTemplate + "-" + count++ });
                // Link entries start with an empty Tag, so each unit's link has to be filled in
                // again after the units change.
                linkItems.Add(new KeyValueItem() { Key = k.Key, Value = k.Value, Tag = "" });
            }

            this.AddNameCustom_PlanName.UpdateItems(planItems);
            this.ModuleObjectLink.UpdateItems(linkItems);
        }

        private void JwGroupBox_Type_Selected(KeyValueItem obj)
        {
            // Re-applying the current optimization target resets the conversion default and panel
            // visibility for the newly accepted objective type.
            JwGroupBox_OptimizeTarget_Selected(JwGroupBox_OptimizeTarget.GetSelectedItem());
            TargetEvent.ConditionChanged(accountId, currentTarget, currentObjectiveType);
            // Non-website types use link type 3; the website type takes the key selected in its
            // link box.
            int count = 3;
            if (currentObjectiveType == EObjectiveType.VisWebSite)
            {
                count = this.ModuleObjectLink.JwGroupBox_ObjectLink.GetSelectedKey<int>();
            }
            UpdateConvert_Convert.SetLinkType(new int[] { count });
            // Units are cleared only when some exist, so an already empty list is not reset again.
            if (JwSelectBox_Group.ItemsSource.Count > 0)
            {
                JwSelectBox_Group.SetItemsSource(new List<KeyValueItem>(), true);
            }
        }

        /// <summary>
        /// 智能推荐状态改变
        /// </summary>
        private void JwButtonSwitch_SkipFirstStage_Checked(object sender, RoutedEventArgs e)
        {
            // Switching on disables the stage bid box, and switching off or clearing re-enables
            // it. GetUpdateValue still reads the box value in both cases.
            if (JwButtonSwitch_SkipFirstStage.IsChecked == true)
            {
                JwTextBoxNumberDecimal_Bid.IsEnabled = false;
            }
            else
            {
                JwTextBoxNumberDecimal_Bid.IsEnabled = true;
            }
        }
        #endregion

        #region 结果重写
        public override IResult ResultFilter()
        {
            // The popup's confirm path reaches the validation through this override.
            return GetValue();
        }

        /// <summary>
        /// 获取设置好的计划组
        /// </summary>
        /// <returns></returns>
        public new Result<List<SelectedIndex<PlanEdit>>> GetValue()
        {
            // The click is tracked before any validation, so every confirm attempt is recorded,
            // including failed ones.
            TrackingManager.ClickAsync(ETrackCode.CreatePlanGroups, 1013001, "确认创建", "");
            try
            {
                if (JwComboBox_Account.SelectedItem == null)
                {
                    return Result.Fail("请选择账户!");
                }
                EObjectiveType objType = (EObjectiveType)MyConvert.ToInt(JwGroupBox_Type.GetSelectedKey());

                if (JwSelectBox_Group.ItemsSource.Count <= 0) // 限制单元为空的情况
                {
                    return Result.Fail("请选择单元!");
                }
                // In this method, names are checked only for duplicates within one unit. The same
                // name may appear under two different units.
                long planCount = TextBox_Number.Value;
                bool isPaused = MyConvert.ToInt(JwGroupBox_Pause.GetSelectedKey()) == 1;
                int planType = Convert.ToInt32(JwGroupBox_NameType.GetSelectedKey()); //默认，1新建计划，自定义2
                Dictionary<long, List<string>> planGroups = new Dictionary<long, List<string>>();
                // Only a createType that converts to 2 gives RsaMode; any other value gives
                // Normal.
                EDeliveryMode pDeliveryMode = MyConvert.ToInt(createType) == 2 ? EDeliveryMode.RsaMode : EDeliveryMode.Normal;
                string dLink = DirectLink.Text; // 快速链接
                // Key 1 expands the dynamic template planCount times per unit; any other key takes
                // the names typed per unit in the custom editor.
                if (planType == 1)
                {
                    string planNameFormatTemplate = AddNameDynamic_PlanName.GetText();
                    if (string.IsNullOrEmpty(planNameFormatTemplate))
                    {
                        AddNameDynamic_PlanName.Focus();
                        return Result.Fail("请输入计划名称");
                    }
                    // The type, date and time placeholders are filled once for the whole batch.
                    // The sequence placeholder is filled per plan, so "X-#序号#" with planCount 3
                    // gives X-1, X-2 and X-3 under every unit.
                    string pnNameTemp = planNameFormatTemplate.Replace("#订单类型#", objType.ToDesc());
                    pnNameTemp = pnNameTemp.Replace("#日期#", DateTime.Now.ToString("yyMMdd"));
                    pnNameTemp = pnNameTemp.Replace("#时间#", DateTime.Now.ToString("HHmmss"));

                    foreach (var k in JwSelectBox_Group.ItemsSource)
                    {
                        long gId = Convert.ToInt64(k.Key);
                        if (!planGroups.ContainsKey(gId))
                        {
                            planGroups[gId] = new List<string>();
                        }
                        for (int i = 0; i < planCount; i++)
                        {
                            // Special characters are replaced before the length check. The 50
                            // limit counts bytes in Encoding.Default, not characters, so the
                            // result depends on the system code page.
                            string pName = pnNameTemp.Replace("#序号#", (i + 1).ToString());
                            pName = StringHelper.ReplaceSpecialChar(pName); //替换特殊符号
                            //有效性验证
                            if (System.Text.Encoding.Default.GetByteCount(pName) > 50)
                            {
                                return Result.Fail("计划名称不能超过50个字符:" + pName);
                            }
                            if (planGroups[gId].Contains(pName))
                            {
                                return Result.Fail("计划名称存在重复:" + pName);
                            }
                            planGroups[gId].Add(pName);
                        }
                    }
                }
                else
                {
                    // Each entry maps a unit ID to the list of names typed for it.
                    var result = AddNameCustom_PlanName.GetText();
                    foreach (var value in result)
                    {
                        long gId = Convert.ToInt64(value.Key);
                        if (!planGroups.ContainsKey(gId))
                        {
                            planGroups[gId] = new List<string>();
                        }
                        foreach (string pName in value.Value)
                        {
                            //有效性验证
                            if (string.IsNullOrEmpty(pName))
                            {
                                return Result.Fail("请输入有效的计划名称");
                            }
                            if (planGroups[gId].Contains(pName))
                            {
                                return Result.Fail("计划名称存在重复:" + pName);
                            }
                            string pn = StringHelper.ReplaceSpecialChar(pName);
                            if (System.Text.Encoding.Default.GetByteCount(pn) > 50)
                            {
                                return Result.Fail("计划名称不能超过50个字符:" + pn);
                            }

                            planGroups[gId].Add(pn);
                        }
                    }
                }
                // The settings shared by every plan come from GetUpdateValue, and its failure
                // result is passed back unchanged.
                Result<List<SelectedIndex<PlanEdit>>> updateValue = GetUpdateValue(out ModulePlanEditItem item);
                if (updateValue.State != ResultTag.Success)
                {
                    return updateValue;
                }

                // The pause flag and the objective type read at the top of this method override
                // the shared item's values.
                item.Paused = isPaused;
                item.Type = objType;
                //定向
                if (createType == HuichuanConst.LocalCreate)
                {
                    // Local creation reads the general targeting control and one-click creation
                    // reads the search targeting control. Any other createType leaves Targetings
                    // null, so each plan's Targetings is null too.
                    Result<QuaveNor.Feed.Lanmenia.Model.Targeting> result = this.TargetControl_Target.GetValue();
                    if (result.State != ResultTag.Success)
                    {
                        return this.Result.Fail(result.Fails);
                    }
                    var target = result.Data;
                    // The targeting takes the objective type and optimization target from the plan
                    // settings, so the two cannot disagree.
                    target.ObjectiveType = objType;
                    target.OptTarget = item.OptTarget;
                    item.Targetings = new List<SDK.Feed.Lanmenia.Model.Targeting> { target };
                }
                else if (createType == HuichuanConst.OneClickCreate)
                {
                    Result<QuaveNor.Feed.Lanmenia.Model.Targeting> result = this.TargetControl_SearTarget.GetValue();
                    if (result.State != ResultTag.Success)
                    {
                        return this.Result.Fail(result.Fails);
                    }
                    var target = result.Data;
                    target.ObjectiveType = objType;
                    target.OptTarget = item.OptTarget;
                    item.Targetings = new List<SDK.Feed.Lanmenia.Model.Targeting> { target };
                }

                var planEdits = new List<PlanEdit>();

                // Index runs across all groups, so every plan in the batch gets a distinct
                // position and picks the objective at that same position.
                int k1 = 0;
                // Plans come out grouped by unit, in the dictionary's enumeration order.
                foreach (var gx in planGroups)
                {
                    int j = 0;
                    foreach (string pnn in gx.Value)
                    {
                        // Only app plan types reuse the first objective for every plan; for other
                        // types the n-th plan of the batch takes the n-th objective, so the batch
                        // must never have more names than there are objectives or the index throws
                        // and the whole build fails.
                        bool isMultiple = currentObjectiveType == EObjectiveType.MAdr || currentObjectiveType == EObjectiveType.MIos; //多计划    
                        // Every plan copies the shared settings. Only the unit, name, index and
                        // objective differ between plans. The negative words are read from the
                        // search targeting control in every delivery mode.
                        PlanEdit plan = new PlanEdit
                        {
                            DeliveryMode = pDeliveryMode,
                            DirectLink = dLink,
                            GroupId = gx.Key,
                            Bids = new BidType[] { item.BidType },
                            Budget = item.Budget,
                            ChargeType = item.ChargeType,
                            Delivery = item.Delivery,
                            EnableAnxt = item.enableAnxt,
                            Objectives = isMultiple ? new Objective[] { item.Objectives[0] } : new Objective[] { item.Objectives[k1] },
                            Index = k1++,
                            OptTarget = item.OptTarget,
                            Paused = item.Paused,
                            PlanName = pnn,
                            Schedule = item.Schedule,

                            Targetings = item.Targetings?.ToArray(),
                            TrackArgs = item.TrackArgs,
                            Type = item.Type,
                            NegativeWords = this.TargetControl_SearTarget.mNegativeWord?.NegativeWords.words?.ToArray(),
                            ExactNegativeWords = this.TargetControl_SearTarget.mNegativeWord?.ExactNegativeWords.words?.ToArray(),
                        };
                        // ComponentFlag is 0 when the modular switch is on and 1 otherwise;
                        // AutoTargeting is 1 only when the search switch is on.
                        plan.ComponentFlag = (ModularSwitch.IsChecked == true ? 0 : 1);
                        plan.AutoTargeting = (TargetControl_SearTarget.MyJwButtonSwitch.IsChecked == true ? 1 : 0);
                        planEdits.Add(plan);
                        j++;

                    }
                }
                // The whole batch goes out as a single SelectedIndex entry carrying the current
                // account ID.
                var re = new SelectedIndex<PlanEdit>(8, accountId, planEdits);

                return Result.Success(new List<SelectedIndex<PlanEdit>> { re });
            }
            catch (Exception ex)
            {
                // Any exception in building the batch is logged and turned into a generic failure
                // instead of being thrown.
                Log.xLog.Error("计划创建发生异常", ex);
                return Result.Fail("保存发生异常");
            }
        }

        private Result<List<SelectedIndex<PlanEdit>>> GetUpdateValue(out ModulePlanEditItem item)
        {
            // The out item is assigned before anything else, so callers always receive it,
            // possibly only partly filled when a step fails. The sections run in order and stop at
            // the first failure.
            item = new ModulePlanEditItem();
            try
            {
                #region 推广目的
                item.OptTarget = (EOptTarget)MyConvert.ToInt(JwGroupBox_OptimizeTarget.GetSelectedKey());

                #endregion

                #region 投放方式

                item.Delivery = (EDelivery)MyConvert.ToInt(JwGroupBox_Delivery.GetSelectedKey());

                #endregion

                #region 推广对象
                List<Objective> objectives = new List<Objective>();
                // Website objectives yield one Objective per typed URL, or one per chosen site
                // page, depending on the link type.
                if (currentObjectiveType == EObjectiveType.VisWebSite)
                {
                    var jvResult = this.ModuleObjectLink.GetValue();
                    if (jvResult.State != ResultTag.Success)
                    {
                        return this.Result.Fail(jvResult.Fails);
                    }
                    // With link type 0, each URL must be non-empty, at most 1024 bytes in
                    // Encoding.Default, and pass StringHelper.IsHttpHeader.
                    if (jvResult.Data.LinkType == 0)
                    {
                        foreach (var kk in jvResult.Data.LinkDic)
                        {
                            foreach (string url in kk.Value)
                            {
                                if (string.IsNullOrEmpty(url))
                                {

                                    return this.Result.Fail("推广链接不能为空");
                                }
                                else
                                {
                                    if (System.Text.Encoding.Default.GetByteCount(url) > 1024)
                                    {
                                        return this.Result.Fail("推广链接不能超过1024个字节");
                                    }

                                    if (!StringHelper.IsHttpHeader(url))
                                    {
                                        return this.Result.Fail("推广链接必须以http(s)://开头并和域名配置的链接匹配");
                                    }
                                    objectives.Add(new Objective() { TargetUrl = url });
                                }
                            }
                        }
                    }
                    else
                    {
                        foreach (var kk in jvResult.Data.JfSiteDic)
                        {
                            foreach (var sItem in kk.Value)
                            {
                                // Every site-page entry must carry a ModuleSitePageItem; the first
                                // one that does not fails the whole build.
                                if (!(sItem.Tag is ModuleSitePageItem model))
                                {
                                    return this.Result.Fail("请选择推广链接");
                                }
                                objectives.Add(new Objective() { SiteId = model.Id, TargetUrl = model.PublicUrl });
                            }
                        }
                    }
                }
                else if (currentObjectiveType == EObjectiveType.MAdr)
                {
                    var aiResult = this.ModuleAndroidIOSApp_ObjectSet.GetValue();
                    if (aiResult.State != ResultTag.Success)
                    {
                        return this.Result.Fail(aiResult.Fails);
                    }
                    ModuleAndroidIOSAppItem model = aiResult.Data;
                    Objective objective = new Objective();
                    // A positive packageKey copies the app key along with the package details.
                    // Otherwise the app key is left unset and the app logo is copied instead.
                    if (model.packageKey > 0)
                    {
                        objective.AppKey = model.appKey;
                        objective.PackageKey = model.packageKey;
                        objective.AppName = model.appName;
                        objective.PackageName = model.packageName;
                        objective.TargetUrl = model.targeturl;
                        objective.DownloadUrl = model.downloadUrl;
                        objective.SiteId = model.siteId;
                        objective.VersionName = model.versionName;
                        objective.Developer = model.developer;
                        objective.Privacy = model.privacy;
                        objective.UpdateTime = model.updateTime;
                        objective.Permission = model.permission;
                        objectives.Add(objective);
                    }
                    else
                    {
                        objective.DownloadUrl = model.downloadUrl;
                        objective.PackageName = model.packageName;
                        objective.AppName = model.appName;
                        objective.TargetUrl = model.targeturl;
                        objective.SiteId = model.siteId;
                        objective.PackageKey = model.packageKey;
                        objective.VersionName = model.versionName;
                        objective.Developer = model.developer;
                        objective.Permission = model.permission;
                        objective.Privacy = model.privacy;
                        objective.UpdateTime = model.updateTime;
                        objective.AppLogo = model.appLogo;
                        objectives.Add(objective);
                    }
                }
                else if (currentObjectiveType == EObjectiveType.MIos)
                {
                    var aiResult = this.ModuleAndroidIOSApp_ObjectSet.GetValue();
                    if (aiResult.State != ResultTag.Success)
                    {
                        return this.Result.Fail(aiResult.Fails);
                    }
                    ModuleAndroidIOSAppItem model = aiResult.Data;
                    Objective objective = new Objective();
                    // The iOS objective reuses targeturl as both its target URL and its scheme
                    // URL.
                    objective.AppKey = model.appKey;
                    objective.AppName = model.appName;
                    objective.TargetUrl = model.targeturl;
                    objective.SchemeUrl = model.targeturl;
                    objectives.Add(objective);
                }
                #endregion

                #region 追踪转化
                // convertDeepType stays 0 when no conversion is chosen, which keeps the deep bid
                // fields unset further down.
                int? convertDeepType = 0;
                var result = this.UpdateConvert_Convert.GetValue();
                if (result.State != ResultTag.Success)
                {
                    return this.Result.Fail(result.Fails);
                }
                var converit = result.Data;
                // A chosen conversion is applied to every objective. The AdConvertId is set only
                // when the track mode is neither Auto nor NotUse.
                if (!string.IsNullOrEmpty(converit.Key) && converit.Tag is AdConvertInfo mInfo)
                {
                    foreach (Objective obj in objectives)
                    {
                        if (mInfo.TrackMode != ETrackMode.Auto && mInfo.TrackMode != ETrackMode.NotUse)
                        {
                            obj.AdConvertId = mInfo.Id;
                        }
                        obj.ConvertType = mInfo.ConvertType;
                        convertDeepType = obj.DeepConvertType = mInfo.DeepConvertType;
                    }
                }
                else
                {
                    // Having no conversion is an error only for the WebSendCnvCount target.
                    if (this.currentTarget == EOptTarget.WebSendCnvCount)//提升转化
                    {
                        return this.Result.Fail("请选择转化追踪");
                    }
                }

                #endregion

                item.Objectives = objectives;
                item.TrackArgs = this.JwGroupBox_TrackParameters.GetBinaryText();
                #region 超级直投

                // enableAnxt is set only while its group is visible and the switch has a value;
                // otherwise the item keeps its default.
                if (this.JwGroupBox_EnableAnxt.Visibility == Visibility.Visible)
                {
                    if (null != JwButtonSwitch_EnableAnxt.IsChecked)
                        item.enableAnxt = (bool)JwButtonSwitch_EnableAnxt.IsChecked;
                }

                #endregion


                #region 出价方式

                var bidResult = this.UpdateBid_Budget.GetValue();
                if (bidResult.State != ResultTag.Success)
                {
                    return this.Result.Fail(bidResult.Fails);
                }
                MEditPriceItem bidItem = bidResult.Data;
                // Auto mode becomes -1 and skips the range check. A fixed budget below 10 is
                // rejected here, so 5 fails and 10 passes; no upper limit is checked.
                item.Budget = bidItem.Type == EEditPriceType.Auto ? -1 : bidItem.Value;

                if (item.Budget != -1 && item.Budget < 10)
                {
                    return this.Result.Fail("请设置10-999.99元/天");
                }

                #endregion

                #region 时间优化

                var scheduleResult = this.UpdateSchedules_Schedule.GetValue();
                if (scheduleResult.State != ResultTag.Success)
                {
                    return this.Result.Fail(scheduleResult.Fails);
                }
                ModuleScheduleValue timeItem = scheduleResult.Data;

                // The schedule values are copied as they come from the schedule module.
                item.Schedule = new ScheduleType
                {
                    StartDate = timeItem.BeginDate,
                    EndDate = timeItem.EndDate,
                    Schedule = timeItem.Schedules
                };
                #endregion

                #region 批量出价
                // The Tag was set to 1 or 2 by the optimization target handler.
                item.ChargeType = (EChargeType)MyConvert.ToInt((JwTextBlock_ChargeType.Tag));
                BidType bidType = new BidType();
                if (item.OptTarget == EOptTarget.WebSendCnvCount) // 提升转化
                {
                    // The stage bid and the optimisation bid go into one stage-1 bid;
                    // skip-first-stage is flagged only when its switch is on.
                    if (true ==JwButtonSwitch_SkipFirstStage.IsChecked)
                    {
                        bidType.SkipFirstStage = 1;
                    }
                    bidType.Bid = MyConvert.ToDouble(JwTextBoxNumberDecimal_Bid.Value, 0);
                    bidType.OptBid = MyConvert.ToDouble(JwTextBoxNumberDecimal_BidOpt.Value, 0); ;
                    bidType.BidStage = 1;
                    if (convertDeepType > 0)
                    {
                        bidType.DeepConvertStrategy = JwGroupBox_LBid.GetSelectedKey<int>(); //深度链接出价策略
                        bidType.DeepBid = MyConvert.ToDouble(JwTextBoxNumberDecimal_DeepConvBidOpt.Value, 0);
                    }
                }
                else
                {
                    bidType.Bid = MyConvert.ToDouble(JwTextBoxNumberDecimal_BidFix.Value, 0); ;
                    bidType.BidStage = 1;
                }
                // The one BidType built here becomes the single bid of every plan in the batch.
                item.BidType = bidType;
                #endregion


                // Success carries no data; GetValue checks only the State and reads the item
                // through the out parameter.
                return Result.Success();
            }
            catch (Exception ex)
            {
                Log.xLog.Error("获取计划参数发生异常", ex);
                // An exception is logged and reported as a failure, so the caller never sees it
                // thrown.
                return this.Result.Fail("获取计划参数发生异常");
            }
        }

        public void SetValue(List<SelectedIndex<PlanEdit>> data)
        {
        }
        #endregion
    }
}
