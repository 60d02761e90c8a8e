/*
 * Runs a popup form that collects settings for new ad plans and turns them into one list of plan
 * drafts per account. The constructor wires child-control events to handlers. SetAccountItems
 * makes the first account active and calls InitAccountData, which shows either the link editor or
 * the app editor and seeds the conversion selector. The handlers for optimize target, delivery
 * mode, object link and bid keep visibility, charge-type labels and conversion defaults in step.
 * GetValue, also reached through ResultFilter, calls GetPlanEditItem to build one shared template,
 * then copies it into a PlanEdit for each selected material group, grouped by account.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Controls.Models;
using Prilarix.HuiChuan.Client.Controls.Modules;
using Prilarix.HuiChuan.Client.Controls.Target;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.Ellanix;
using static QuaveNor.Ellanix.Account;
using themexception = System.Exception;
using ResultType = Prilarix.HuiChuan.Client.Controls.ResultState;
using Account = QuaveNor.Feed.Lanmenia.Account;

namespace Prilarix.HuiChuan.Client.Controls.Plan
{
    /// <summary>
    ///添加计划选项
    /// </summary>
    public partial class PlanAdd : UserControlPopup, IResultFilter<List<SelectedIndex<PlanEdit>>>
    {
        /// <summary>
        /// Keyed by account id; each value is the account's raw delivery-mode text, which
        /// SetDeliveryModeText parses as a JSON int array, or null when no row was read.
        /// SetDeliveryMode fills it.
        /// </summary>
        Dictionary<long, string> _accountDeliveryModes;
        List<KeyValueItem> _keyValueItems = new List<KeyValueItem>();
        /// <summary>
        /// Set by SetAccountItems to the first account's id. It is passed to
        /// TargetEvent.ConditionChanged and to the child modules that load per-account data.
        /// </summary>
        long _accountId;
        /// <summary>
        /// Fixed by the constructor. It chooses which objective editor is shown, which branch
        /// GetPlanEditItem takes, and whether drafts use one app objective or rotate through the
        /// link objectives.
        /// </summary>
        EObjectiveType _objectiveType = EObjectiveType.Mobile;
        /// <summary>
        /// Written only by OnOptimizeTargetChanged. GetPlanEditItem reads this field, not the group
        /// box, when it decides that a conversion target is required.
        /// </summary>
        EOptTarget _optTarget = EOptTarget.Convert;  
        int _deliveryType = 1;  
        /// <summary>
        /// Set by OnDeliveryModeSelected. GetValue uses it to choose which targeting control
        /// supplies the targeting; for a key that is neither Common nor Search, no targeting is
        /// assigned to the template.
        /// </summary>
        string _deliveryModeKey = Define.Type.Common;   
        int? _selectedType = 0; 
        long? _selectedId = 0;  
        /// <summary>
        /// Kept in step with the accounts in the material-tree selection by
        /// OnMaterialSelectedChanged, with at most one model per account id.
        /// </summary>
        ObservableCollection<ButtonModel> _buttonModels = new ObservableCollection<ButtonModel>();  
        /// <summary>
        /// Replaced wholesale by SetAccountItems with its non-empty list.
        /// </summary>
        List<AccItem> _accountItems = new List<AccItem>(); 
        Result<List<SelectedIndex<PlanEdit>>> _result = new Result<List<SelectedIndex<PlanEdit>>>();

        private int DeliveryType { get { return _deliveryType; } set { _deliveryType = value; } }

        public Result<List<SelectedIndex<PlanEdit>>> Result { get { return _result; } private set { _result = value; } }
        /// <summary>
        /// Fulfils IResultFilter by delegating to GetValue, so the host gets the same validation,
        /// the same tracking call and the same result.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// InitializeComponent must run before any handler is attached, because the named child
        /// controls exist only after it. The schedule starts now with the special end date. The
        /// budget starts as type None, which GetPlanEditItem turns into -1 and so skips the
        /// minimum-budget check.
        /// </summary>
        public PlanAdd(EObjectiveType aType)
        {
            _objectiveType = aType;  
            InitializeComponent();
            // Checked and Unchecked both go to OnSkipFirstStageChanged, so toggling in either
            // direction re-evaluates whether the bid box is enabled.
            JwGroupBox_OptimizeTarget.Selected += OnOptimizeTargetChanged;  
            JwButtonSwitch_SkipFirstStage.Checked += OnSkipFirstStageChanged;  
            JwButtonSwitch_SkipFirstStage.Unchecked += OnSkipFirstStageChanged; 
            UpdateSchedules_Schedule.SetValue(new ModuleScheduleValue { BeginDate = DateTime.Now, EndDate = ModuleSchedule.EndDateSpecial });  
            UpdateBid_Budget.SetValue(new ExControl.MEditPriceItem { Type = ExControl.EEditPriceType.None }); 
            ModuleObjectLink.JwGroupBox_ObjectLink.Selected += OnObjectLinkSelected;   
            // The app editor has its own nested link group, so it gets a separate handler that
            // also resets the conversion default.
            ModuleAndroidIOSApp_ObjectSet.ModuleObjectLink.JwGroupBox_ObjectLink.Selected += OnAppObjectLinkSelected;   
            UpdateConvert_Convert.DeepTypeChangedEvent += OnDeepTypeChanged;  
            UpdateBid_Budget.LostFocus += OnBudgetLostFocus;  
            JwGroupBox_DeliveryMode.Selected += OnDeliveryModeSelected;  
            MyTreeMaterial.SetType(ELocalMateriayType.Material, ELocalMateriayType.MaterialCategory); 
            MyTreeMaterial.MyTreeMaterial.SelectedChanged += OnMaterialSelectedChanged; 
            // The material tree receives the objective type as its int value.
            MyTreeMaterial.setmObjectiveType((int)_objectiveType);  
        }
        /// <summary>
        /// Brings _buttonModels in line with the account ids of the selected material items. New
        /// ids get a model and ids no longer selected lose theirs. For example, buttons [1,2] and
        /// selected accounts [2,3] give intersect [2], so 3 is added and 1 is removed. Any
        /// exception is logged and the update stops where it failed.
        /// </summary>
        private void OnMaterialSelectedChanged()
        {
            try
            {
                List<ExTreeMaterialItem> selectedDatas = MyTreeMaterial.MyTreeMaterial.GetSelectedDatas(true);
                // An empty or null selection removes every account button.
                if (selectedDatas == null || selectedDatas.Count == 0)
                {
                    _buttonModels.Clear();  
                    return;
                }
                List<long> accIds = selectedDatas.Select(x => x.AccId).ToList();
                List<long> buttonsIds = _buttonModels.Select(x => x.AccID).ToList();
                List<long> intersect = accIds.Intersect(buttonsIds).ToList();

                // Returns early when the counts match and every selected id already has a button.
                // Several items from one account make accIds longer, so the code falls through;
                // Except then yields distinct ids, so no duplicate buttons are added.
                if (accIds.Count == buttonsIds.Count && intersect.Count == accIds.Count)
                {
                    return;
                }
                List<long> plus = accIds.Except(intersect).ToList();
                if (plus != null && plus.Count > 0)
                {
                    foreach (var item in plus)
                    {
                        // Each new id is looked up in AppConfig.AccountList and gets a model with
                        // an empty tip.
                        var accItem = AppConfig.AccountList.Find(a => a.Aid == item);
                        _buttonModels.Add(CreateButtonModel(accItem, ""));
                    }
                }

                List<long> cut = buttonsIds.Except(intersect).ToList();
                if (cut != null && cut.Count > 0)
                {
                    foreach (var item in cut)
                    {
                        // First always finds a match, because each id in cut was taken from
                        // _buttonModels itself.
                        ButtonModel buttonModel = _buttonModels.First(a => a.AccID == item);
                        _buttonModels.Remove(buttonModel);
                    }
                }

            }
            catch (themexception e)
            {
                Log.Error(nameof(OnMaterialSelectedChanged), e);
            }
        }

        /// <summary>
        /// Stores the chosen key for GetValue and switches the layout. Search mode offers a single
        /// optimize-target option and shows the search targeting and the modular switch. Every
        /// other mode offers two options and shows the normal targeting, the tracking parameters,
        /// the skip-first-stage switch and the bid box.
        /// </summary>
        private void OnDeliveryModeSelected(KeyValueItem a)  
        {
            _deliveryModeKey = a.Key;
            if (a.Key.Equals(Define.Type.Search))  
            {
                // Assigning ItemsText rebuilds the option list from this brace-delimited text.
                JwGroupBox_OptimizeTarget.ItemsText = "{Type=1,Name=链路跳转}";
                JwGroupBox_TrackParameters.Visibility = Visibility.Collapsed; 
                FJwButtonSwitch_SkipFirstStage.Visibility = Visibility.Collapsed; 
                FJwTextBoxNumberDecimal_Bid.Visibility = Visibility.Collapsed;
                FModularSwitch.Visibility = Visibility.Visible; 
                FTargetControl_SearTarget.Visibility = Visibility.Visible; 
                FTargetControl_Target.Visibility = Visibility.Collapsed; 
            }
            else
            {
                JwGroupBox_OptimizeTarget.ItemsText = "{Type=1,Name=链路跳转},{Type=5,Name=强制弹窗发送跳转链接}";
                JwGroupBox_TrackParameters.Visibility = Visibility.Visible;
                FJwButtonSwitch_SkipFirstStage.Visibility = Visibility.Visible;
                FJwTextBoxNumberDecimal_Bid.Visibility = Visibility.Visible;

                FModularSwitch.Visibility = Visibility.Collapsed; 
                FTargetControl_SearTarget.Visibility = Visibility.Collapsed; 
                FTargetControl_Target.Visibility = Visibility.Visible; 
            }
        }

        /// <summary>
        /// Re-applies the current optimize-target selection, notifies TargetEvent, then passes the
        /// link type to the conversion control.
        /// </summary>
        private void OnOptimizeTargetSelected(KeyValueItem a)
        {
            OnOptimizeTargetChanged(JwGroupBox_OptimizeTarget.GetSelectedItem());

            TargetEvent.ConditionChanged(_accountId, _optTarget, _objectiveType);  
            // Objectives other than Mobile keep the fixed value 3; Mobile uses the key of the
            // selected object-link option.
            int linkType = 3; 
            if (_objectiveType == EObjectiveType.Mobile)
            {
                linkType = ModuleObjectLink.JwGroupBox_ObjectLink.GetSelectedKey<int>();  
            }

            UpdateConvert_Convert.SetLinkType(linkType);  

        }
        /// <summary>
        /// Must run after _accountId is set, because the account id goes to TargetEvent, the app
        /// editor, the link editor and the conversion binding. It applies the current optimize
        /// target, shows the editor that matches the objective type, and resets that editor to
        /// LinkType 0 with one entry keyed "1" that has an empty value. Then it sets the conversion
        /// control's link type, binds it to the account and selects a default. SetValue runs last,
        /// after the link type and the account data are in place.
        /// </summary>
        private void InitAccountData() 
        {
            OnOptimizeTargetChanged(JwGroupBox_OptimizeTarget.GetSelectedItem());

            TargetEvent.ConditionChanged(_accountId, _optTarget, _objectiveType);  
            // The if/else below covers every objective type, so this initial default is always
            // replaced: by key "4" for Android or iOS and by key "3" otherwise.
            KeyValueItem defaultConvert = new KeyValueItem { Key = "-1", Value = "系统默认" };
            if (_objectiveType == EObjectiveType.Android || _objectiveType == EObjectiveType.Ios)
            {
                JwGroupBox_ObjectLink.Visibility = Visibility.Collapsed;
                ModuleAndroidIOSApp_ObjectSet.Visibility = Visibility.Visible;
                ModuleAndroidIOSApp_ObjectSet.SetAccId(_accountId, _objectiveType);
                ModuleAndroidIOSApp_ObjectSet.ModuleObjectLink.SetValue(new ModuleObjectLinkItem()
                {
                    LinkType = 0,
                    Value = new List<KeyValueItem> { new KeyValueItem { Key = "1", Value = "" } }
                });
                defaultConvert = new KeyValueItem { Key = "4", Value = ModuleConvert.DefTitleConvertInvite };
                
            }
            else
            {
                JwGroupBox_ObjectLink.Visibility = Visibility.Visible;
                ModuleObjectLink.SetAccountId(_accountId);
                ModuleObjectLink.SetValue(new ModuleObjectLinkItem()
                {
                    LinkType = 0,
                    Value = new List<KeyValueItem> { new KeyValueItem { Key = "1", Value = "" } }
                });

                ModuleAndroidIOSApp_ObjectSet.Visibility = Visibility.Collapsed;
                defaultConvert = new KeyValueItem { Key = "3", Value = ModuleConvert.DefTitleConvertLink };
            }

            // The same rule as in OnOptimizeTargetSelected: 3 unless the objective is Mobile.
            int linkType = 3; 
            if (_objectiveType == EObjectiveType.Mobile)
            {
                linkType = ModuleObjectLink.JwGroupBox_ObjectLink.GetSelectedKey<int>();  
            }

            UpdateConvert_Convert.SetLinkType(linkType);  
            UpdateConvert_Convert.DataBinding(_accountId);  
            UpdateConvert_Convert.SetValue(defaultConvert);  

        }
        /// <summary>
        /// 计划价格变更事件【重置目标转化选项】
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        private void OnBudgetLostFocus(object a, RoutedEventArgs b)
        {
            // Rebuilds the two bid-stage labels after the budget box loses focus. Example with a
            // set price of 50: both labels show the 50 figure. Example with 1200 and the Convert
            // target: JwTextBlock_Bid shows "系统推荐" and JwTextBlock_BidFix shows "仅点击". With budget
            // type None, only the optimize target decides: Convert sets BidFix to "仅点击" and leaves
            // Bid as it was.
            ModulePlanEditItem valueItem = new ModulePlanEditItem();
            var bidResult = UpdateBid_Budget.GetValue();
            // When the budget cannot be read, both labels keep their current text.
            if (bidResult.State != ResultType.Success)
            {
                return;
            }

            var bidData = bidResult.Data;
            // Type None is stored as -1, the same mapping GetPlanEditItem uses.
            valueItem.Budget = bidData.Type == ExControl.EEditPriceType.None ? -1 : bidData.Value;
            var price = (double)valueItem.Budget;

            // A missing or non-numeric key becomes 0 before it is cast to EOptTarget.
            valueItem.OptTarget = (EOptTarget)MyConvert.ToInt(JwGroupBox_OptimizeTarget.GetSelectedKey(), 0);
            var optTargetStr = valueItem.OptTarget.ToString();

            if (bidData.Type != ExControl.EEditPriceType.None)
            {
                // Prices below 999.99 show the figure in both labels. At or above it, both labels
                // fall back to fixed text, and the Convert branch below then overrides BidFix.
                if (price < 999.99)
                {
                    JwTextBlock_Bid.Text = "投放阶段（最高出价" + valueItem.Budget.ToString() + "元）";
                    JwTextBlock_BidFix.Text = "投放阶段（最高出价" + valueItem.Budget.ToString() + "元）";
                }
                else
                {
                    JwTextBlock_BidFix.Text = "系统推荐";
                    JwTextBlock_Bid.Text = "系统推荐";
                }
                if (optTargetStr == EOptTarget.Convert.ToString())
                {
                    if (price < 999.99)
                    {
                        JwTextBlock_BidFix.Text = "投放阶段（最高出价" + valueItem.Budget.ToString() + "元）";
                    }
                    else
                    {
                        JwTextBlock_BidFix.Text = "仅点击";
                    }
                }
            }
            else
            {
                if (optTargetStr == EOptTarget.Convert.ToString())
                {
                    JwTextBlock_BidFix.Text = "仅点击";
                }
                else
                {
                    JwTextBlock_BidFix.Text = "系统推荐";
                    JwTextBlock_Bid.Text = "系统推荐";
                }
            }
        }

        /// <summary>
        /// Rebuilds the map from scratch, with one entry per distinct account id. For a repeated id
        /// the first entry wins. GetAccount is still called for every item, because the lookup
        /// comes before the ContainsKey check.
        /// </summary>
        public void SetDeliveryMode(List<AccItem> items)
        {
            _accountDeliveryModes = new Dictionary<long, string>();
            foreach (var item in items)
            {
                var model = BAccount.GetAccount(item.Aid);
                if (!_accountDeliveryModes.ContainsKey(item.Aid))
                {
                    // Only the first account row is read. When Read returns no rows, a null mode
                    // is stored.
                    var deliveryMode = model.Read()?.Select(row => (Prilarix.Data.V3.DataReaderValue?)row[Prilarix.Data.V3.HuiChuan.Account.DeliveryMode]).FirstOrDefault();
                    _accountDeliveryModes.Add(item.Aid, deliveryMode.HasValue ? (string)deliveryMode.Value : null);
                }
            }
        }
        /// <summary>
        /// Shows the negative-feedback and deep-bid groups only when b is positive; zero or a
        /// negative value hides both. Visibility depends on b alone.
        /// </summary>
        private void OnDeepTypeChanged(int a, int b)
        {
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

        /// <summary>
        /// The option key is parsed to an int, with 0 for a missing or non-numeric key, and becomes
        /// the conversion control's link type.
        /// </summary>
        private void OnObjectLinkSelected(KeyValueItem a)
        {
            UpdateConvert_Convert.SetLinkType(MyConvert.ToInt(a.Key, 0));  
        }

        private void OnAppObjectLinkSelected(KeyValueItem a)
        {
            // An Android app with link key 1 gets link type 2; every other case, iOS included,
            // gets 3. The conversion default is then reset to key "-2".
            UpdateConvert_Convert.SetLinkType(ModuleAndroidIOSApp_ObjectSet.objectiveType == EObjectiveType.Android && MyConvert.ToInt(a.Key, 0) == 1 ? 2 : 3);
            KeyValueItem defaultConvert = new KeyValueItem { Key = "-2", Value = ModuleConvert.DefTitleConvertEnterAppStore };
            UpdateConvert_Convert.SetValue(defaultConvert);  
        }
        /// <summary>
        /// 设置账户数据
        /// </summary>
        /// <param name="items"></param>
        public void SetAccountItems(List<AccItem> items)
        {
            if (items == null || items.Count <= 0)
            {
                return;
            }
            List<JwComboBoxItem> comboBoxItems = new List<JwComboBoxItem>();  
            foreach (AccItem item in items) 
            {
                KeyValueItem keyValue = new KeyValueItem {  Key = item.Aid.ToString(), Value = item.AName };
                JwComboBoxItem comboBoxItem = new JwComboBoxItem { Key = item.Aid.ToString(), Value = item.AName, Content = string.Format("ID：{0}　{1}", item.Aid, item.AName), Tag = keyValue };
                comboBoxItems.Add(comboBoxItem);
            }
            _accountItems = items;
            _accountId = items[0].Aid;  
            InitAccountData();  
        }

        /// <summary>
        /// 设置投放方式展示框，结果模式说明
        /// </summary>
        /// <param name="a"></param>
        private void SetDeliveryModeText(long a)
        {
            // a must already be a key in _accountDeliveryModes, because the indexer throws
            // KeyNotFoundException for a missing key. A null entry is replaced by the codes from
            // Account.Info. A stored entry is read as a JSON int array. Only the Convert and Story
            // codes append text, in the order listed, so codes for Convert then Story end with
            // "转化模式，故事模式，". Every other code adds nothing.
            List<int> lists = new List<int>();
            string str="投放方式不同，支持的计划功能不同。";
            if (_accountDeliveryModes[a] == null)
            {
                var getValue = Account.Info(a);  
                lists.AddRange(getValue.Data.deliveryMode);  
            }
            if(_accountDeliveryModes.ContainsKey(a) && _accountDeliveryModes[a] != null)
            {
                lists.AddRange(MyJson.Deserialize<int[]>(_accountDeliveryModes[a].ToString()));
            }
            
            foreach (var item in lists)
            {
                switch (item)
                {
                    case (int)EDeliveryMode.Convert:
                        str +="转化模式，";
                        break;
                    case (int)EDeliveryMode.Story:
                        str += "故事模式，";
                        break;
                    case (int)EDeliveryMode.Xiaolv:
                        break;
                    case (int)EDeliveryMode.Template:
                        break;
                    case (int)EDeliveryMode.Search:
                        break;
                    default:
                        break;
                }
            }
            str.TrimEnd(',');
            JwGroupBox_DeliveryMode.ItemsText = str;
        }

        /// <summary>
        /// 【优化目标】触发事件
        /// </summary>
        /// <param name="a"></param>
        private void OnOptimizeTargetChanged(KeyValueItem a)
        {
            // The key is parsed as an int and cast to EOptTarget. Each case then sets the delivery
            // options, the charge type in both the label text and its Tag (which GetPlanEditItem
            // reads), which price panel is shown, and the conversion default. A value without a
            // case only triggers the notification after the switch.
            _optTarget = (EOptTarget)Convert.ToInt32(a.Key);  
            //设置计划投放价格类型；
            switch (_optTarget)
            {
                case EOptTarget.Click:
                    JwGroupBox_Delivery.ItemsText = "{0,正常投放},{2,平滑预消耗}"; 
                    JwTextBlock_ChargeType.Tag = (int)EChargeType.Cpc;
                    JwTextBlock_ChargeType.Text = "CPC";
                  
                    // Click and Hits clear the conversion selection with key "0". Their fixed bid
                    // box gets its own floor and start value: 0.2 and 0.5 for Click, 2 and 2 for
                    // Hits.
                    UpdateConvert_Convert.SetValue(new KeyValueItem { Key = "0" });  
                    
                    StackPanel_PriceSetConvert.Visibility = Visibility.Collapsed; 
                    StackPanel_PriceSet.Visibility = Visibility.Visible;  
                 
                    JwTextBoxNumberDecimal_BidFix.MinValue = 0.2m; 
                    JwTextBoxNumberDecimal_BidFix.Value = 0.5m;
                    TargetControl_Target.Control_TargetCreate.JwGroupBox_Convert.Visibility = Visibility.Collapsed;
                    break;
                case EOptTarget.Hits:
                    JwGroupBox_Delivery.ItemsText = "{0,正常投放},{2,平滑预消耗}"; 
                    JwTextBlock_ChargeType.Tag = (int)EChargeType.Cpm;
                    JwTextBlock_ChargeType.Text = "CPM";

                    StackPanel_PriceSetConvert.Visibility = Visibility.Collapsed; 
                    StackPanel_PriceSet.Visibility = Visibility.Visible;  
                    JwTextBoxNumberDecimal_BidFix.MinValue = 2;
                    JwTextBoxNumberDecimal_BidFix.Value = 2;
                    UpdateConvert_Convert.SetValue(new KeyValueItem { Key = "0" });  
                    TargetControl_Target.Control_TargetCreate.JwGroupBox_Convert.Visibility = Visibility.Collapsed;
                    break;
                case EOptTarget.Convert:
                    JwGroupBox_Delivery.ItemsText = "{0,正常投放},{1,优先投放},{2,平滑预消耗}"; 
                    JwTextBlock_ChargeType.Tag = (int)EChargeType.Cpc;
                    JwTextBlock_ChargeType.Text = "CPC";

                    StackPanel_PriceSetConvert.Visibility = Visibility.Visible; 
                    StackPanel_PriceSet.Visibility = Visibility.Collapsed;  

                    // The link value is read here but used only for objectives other than Android
                    // and iOS.
                    var link = ModuleObjectLink.GetValue();
                    if (_objectiveType == EObjectiveType.Android || _objectiveType == EObjectiveType.Ios)
                    {
                       
                        UpdateConvert_Convert.SetValue(new KeyValueItem { Key = "4" }); 
                    }
                    else
                    {
                        // LinkType 1 selects key "-2"; any other link type, or a failed read that
                        // leaves Data null, selects key "3".
                        if (link?.Data?.LinkType == 1)
                        {
                           
                            UpdateConvert_Convert.SetValue(new KeyValueItem { Key = "-2" });
                        }
                        else
                        {
                          
                            UpdateConvert_Convert.SetValue(new KeyValueItem { Key = "3" });
                        }
                    }                
                        TargetControl_Target.Control_TargetCreate.JwGroupBox_Convert.Visibility = Visibility.Visible;
                    break;
            }
            // Runs after the switch, so listeners receive the newly assigned _optTarget.
            TargetEvent.ConditionChanged(_accountId, _optTarget, _objectiveType); 
        }

 
        /// <summary>
        /// Turning skip-first-stage on disables the bid box. GetPlanEditItem still reads this box's
        /// value into bidType.Bid whenever the switch is on.
        /// </summary>
        private void OnSkipFirstStageChanged(object a, RoutedEventArgs b)
        {
            if (JwButtonSwitch_SkipFirstStage.IsChecked == true)
            {
                JwTextBoxNumberDecimal_Bid.IsEnabled = false;
            }
            else
            {
                JwTextBoxNumberDecimal_Bid.IsEnabled = true;
            }
        }

        #region 模块共用接口

        /// <summary>
        /// Does nothing; the form is not filled from the given data.
        /// </summary>
        public void SetValue(List<SelectedIndex<PlanEdit>> data){}

        /// <summary>
        /// Reads the material selection, builds the shared template, attaches targeting for the
        /// current delivery mode, then emits one PlanEdit per selected group. Drafts are grouped
        /// into one SelectedIndex per account. The first failing step's messages are returned, and
        /// any exception becomes a generic failure.
        /// </summary>
        public Result<List<SelectedIndex<PlanEdit>>> GetValue()
        {
            // The tracking click is sent on every call, before validation, so it also fires for
            // attempts that fail.
            TrackingManager.ClickAsync(ETrackCode.invocation, 1013001L, "指定广告投放点击", "");
            try
            {
                int pauseTxt = MyConvert.ToInt(JwGroupBox_Pause.GetSelectedKey(), 0);  
                // A key that parses to 2 maps to Story; anything else, including a non-numeric key
                // that parses to 0, maps to Convert.
                EDeliveryMode deliveryModeTxt =
                    (MyConvert.ToInt(_deliveryModeKey, 0) == 2 ? EDeliveryMode.Story : EDeliveryMode.Convert); 
                string directLinkTxt = DirectLink.Text; 
               
                var value = MyTreeMaterial.GetValue();
                // The material result counts as failed whenever Fails is non-null; its State is
                // not checked.
                if (value.Fails != null)
                {
                    return Result.Fail(value.Fails);
                }
                //优化目标栏
                ModulePlanEditItem planEdit_OptimizeTarget;
                var planEditResult = GetPlanEditItem(out planEdit_OptimizeTarget);
                if (planEditResult.State != ResultType.Success)
                {
                    return planEditResult;
                }
                // Every draft is created paused.
                planEdit_OptimizeTarget.Paused = true;
                planEdit_OptimizeTarget.Type = _objectiveType;
                if (_deliveryModeKey == Define.Type.Common)
                {
                    //普通定义
                    var result = TargetControl_Target.GetValue();
                    if (result.State != ResultType.Success)
                    {
                        return Result.Fail(result.Fails);
                    }
                    var targeting = result.Data;
                    targeting.ObjectiveType = _objectiveType;
                    targeting.OptTarget = planEdit_OptimizeTarget.OptTarget;
                    planEdit_OptimizeTarget.Targetings = new List<Targeting> { targeting };
                }
                else if (_deliveryModeKey == Define.Type.Search)
                {
                    //搜索定向
                    var result = TargetControl_SearTarget.GetValue();
                    if (result.State != ResultType.Success)
                    {
                        return Result.Fail(result.Fails);
                    }

                    var targeting = result.Data;
                    targeting.ObjectiveType = _objectiveType;
                    targeting.OptTarget = planEdit_OptimizeTarget.OptTarget;
                    planEdit_OptimizeTarget.Targetings = new List<Targeting> { targeting };
                }

                List<PlanEdit> planEdits = new List<PlanEdit>();
                int index = 0;
                List<SelectedIndex<PlanEdit>> selectedIndices = new List<SelectedIndex<PlanEdit>>();
                SelectedIndex<PlanEdit> sedinx = default(SelectedIndex<PlanEdit>);
                var i = 0;
                // value.Data maps account id to group id to a list. Only the account and group
                // keys are read here; each group's inner list is not used.
                foreach (KeyValuePair<long, Dictionary<long, List<long>>> itemr in value.Data)
                {
                    long id = itemr.Key;
                    planEdits = new List<PlanEdit>();
                    foreach (KeyValuePair<long, List<long>> item in itemr.Value)
                    {
                        long groupId = item.Key;
                        var planNameTxt = JwTextBox_Name.Text; 
                        // i counts drafts over all groups and accounts, so non-app drafts take the
                        // direct links or site pages in turn. App drafts take Objectives[0].
                        bool isMobileApp = _objectiveType == EObjectiveType.Ios || _objectiveType == EObjectiveType.Android;

                        // Non-app drafts rotate through the objectives. For example, with 2 links
                        // and 3 groups, i = 0, 1, 2 picks links 0, 1, 0. An empty objective list
                        // makes the modulo throw DivideByZeroException, which the catch reports as
                        // the generic failure. ComponentFlag is 0 when the modular switch is on
                        // and 1 otherwise. AutoTargeting is 1 only when its switch is on.
                        PlanEdit edit = new PlanEdit()
                        {
                            DeliveryMode = deliveryModeTxt,  //投放方式
                            DirectLink = directLinkTxt,  //直达链接
                            GroupId = groupId,  //计划ID
                            Bids = new BidType[] { planEdit_OptimizeTarget.BidType },
                            Budget = planEdit_OptimizeTarget.Budget,  
                            ChargeType = planEdit_OptimizeTarget.ChargeType,  
                            Delivery = planEdit_OptimizeTarget.Delivery,  
                            EnableAnxt = planEdit_OptimizeTarget.enableAnxt,
                            Objectives = isMobileApp ? new Objective[] { planEdit_OptimizeTarget.Objectives[0] } : new Objective[] { planEdit_OptimizeTarget.Objectives[i % planEdit_OptimizeTarget.Objectives.Count()] },  
                            Index = index++,   
                            OptTarget = planEdit_OptimizeTarget.OptTarget, 
                            Paused = planEdit_OptimizeTarget.Paused,  
                            PlanName = planNameTxt, 
                            Schedule = planEdit_OptimizeTarget.Schedule, 
                            Targetings = planEdit_OptimizeTarget.Targetings?.ToArray(), 
                            TrackArgs = planEdit_OptimizeTarget.TrackArgs,  
                            Type = planEdit_OptimizeTarget.Type, 
                            NegativeWords = TargetControl_SearTarget.mNegativeWord?.NegativeWords.words?.ToArray(), 
                            ExactNegativeWords = TargetControl_SearTarget.mNegativeWord?.ExactNegativeWords.words?.ToArray(),  
                            ComponentFlag = ModularSwitch.IsChecked == true ? 0 : 1,  
                            AutoTargeting = TargetControl_SearTarget.MyJwButtonSwitch.IsChecked == true ? 1 : 0    
                        };
                        i++;
                        planEdits.Add(edit);
                    }
                    // planEdits is renewed for each account, so each account's entry holds only
                    // its own drafts. Index keeps counting across accounts, so indices are unique
                    // over the whole result.
                    sedinx = new SelectedIndex<PlanEdit>(8, id, planEdits);
                    selectedIndices.Add(sedinx);
                }
                return Result.Success(selectedIndices); 
            }
            catch (Exception e)
            {
                // Any exception during assembly is logged and reported as one generic failure
                // message.
                Log.Error((nameof(GetValue)), e);
                return Result.Fail("数据获取错误");
            }
        }

        /// <summary>
        /// Builds the shared plan template from the form, checking in this order: objectives,
        /// conversion, budget, schedule, then bid. It returns at the first failure. valueItem is
        /// assigned at entry, so the out value is always non-null, but it is fully filled only on
        /// success. An exception is logged and turned into a fixed failure message.
        /// </summary>
        private Result<List<SelectedIndex<PlanEdit>>> GetPlanEditItem(out ModulePlanEditItem valueItem)
        {
            valueItem = new ModulePlanEditItem();
            List<Objective> objects = new List<Objective>(); 
            try
            {
                valueItem.OptTarget = (EOptTarget)MyConvert.ToInt(JwGroupBox_OptimizeTarget.GetSelectedKey(), 0);  
                valueItem.Delivery = (EDelivery)MyConvert.ToInt(JwGroupBox_Delivery.GetSelectedKey(), 0);  
                              
                if (_objectiveType == EObjectiveType.Mobile)
                {
                    // This local variable hides the field of the same name, which is why the
                    // right-hand side needs this. to reach the control.
                    var ModuleObjectLink = this.ModuleObjectLink.GetValue();
                    if (ModuleObjectLink.State != ResultType.Success)
                    {
                        return Result.Fail(ModuleObjectLink.Fails);
                    }
                    //直投
                    if (ModuleObjectLink.Data.LinkType == 0)
                    {
                        foreach (var link in ModuleObjectLink.Data.LinkDic)
                        {
                            foreach (var item1 in link.Value)
                            {
                                if (string.IsNullOrEmpty(item1))
                                {
                                    return Result.Fail("链接不能为空");
                                }
                                else if (Encoding.Default.GetByteCount(item1) > 1024)
                                {
                                    return Result.Fail("直投链接长度不得大于1024");
                                }
                                else if (!StringHelper.IsHttpHeader(item1))
                                {
                                    return Result.Fail("链接必须为http开头的链接");
                                }
                                objects.Add(new Objective { TargetUrl = item1 });
                            }
                           
                        }
                    }
                    //站内落地页投放
                    else
                    {
                        foreach (var site in ModuleObjectLink.Data.JfSiteDic)
                        {
                            foreach (var item1 in site.Value)
                            {
                                // Each site-page entry must carry a ModuleSitePageItem in its Tag;
                                // an entry without one fails the call.
                                ModuleSitePageItem valueItem1 = item1.Tag as ModuleSitePageItem;
                                if (valueItem1 == null)
                                {
                                    return Result.Fail("站内落地页链接异常");
                                }
                                objects.Add(new Objective { SiteId = valueItem1.Id, TargetUrl = valueItem1.PublicUrl });
                            }
                            
                        }
                    }
                }
                else if (_objectiveType == EObjectiveType.Android)
                {
                    var ModuleObjectLink = ModuleAndroidIOSApp_ObjectSet.GetValue();
                    if (ModuleObjectLink.State != ResultType.Success)
                    {
                        return Result.Fail(ModuleObjectLink.Fails);
                    }
                    ModuleAndroidIOSAppItem valueItem1 = ModuleObjectLink.Data;
                    Objective objective = new Objective();
                    // Both branches add exactly one objective. A positive packageKey copies AppKey
                    // but no logo; otherwise AppLogo is copied and AppKey is not.
                    if (valueItem1.packageKey > 0)
                    {
                        objective.AppKey = valueItem1.appKey;
                        objective.PackageKey = valueItem1.packageKey;
                        objective.AppName = valueItem1.appName;
                        objective.PackageName = valueItem1.packageName;  
                        objective.TargetUrl = valueItem1.targeturl;  
                        objective.DownloadUrl = valueItem1.downloadUrl; 
                        objective.SiteId = valueItem1.siteId;
                        objective.VersionName = valueItem1.versionName;
                        objective.Developer = valueItem1.developer;
                        objective.Privacy = valueItem1.privacy;
                        objective.UpdateTime = valueItem1.updateTime;
                        objective.Permission = valueItem1.permission;
                        objects.Add(objective);
                    }
                    else
                    {
                        objective.DownloadUrl = valueItem1.downloadUrl;  
                        objective.PackageName = valueItem1.packageName;  
                        objective.AppName = valueItem1.appName;
                        objective.TargetUrl = valueItem1.targeturl; 
                        objective.SiteId = valueItem1.siteId;
                        objective.PackageKey = valueItem1.packageKey;
                        objective.VersionName = valueItem1.versionName;
                        objective.Developer = valueItem1.developer;
                        objective.Permission = valueItem1.permission;
                        objective.Privacy = valueItem1.privacy;
                        objective.UpdateTime = valueItem1.updateTime;
                        objective.AppLogo = valueItem1.appLogo;
                        objects.Add(objective);
                    }             
                    
                }
                else if (_objectiveType == EObjectiveType.Ios)
                {
                    var ModuleObjectLink = ModuleAndroidIOSApp_ObjectSet.GetValue();
                    if (ModuleObjectLink.State != ResultType.Success)
                    {
                        return Result.Fail(ModuleObjectLink.Fails); 
                    }
                    ModuleAndroidIOSAppItem valueItem1 = ModuleObjectLink.Data;
                    Objective objective = new Objective();
                    objective.AppKey = valueItem1.appKey;
                    objective.AppName = valueItem1.appName;
                    objective.TargetUrl = valueItem1.targeturl;  
                    // iOS uses the same target URL for both TargetUrl and SchemeUrl.
                    objective.SchemeUrl = valueItem1.targeturl;  
                    objects.Add(objective);
                }

                // Ends up as the DeepConvertType of the last objective processed, or stays 0 when
                // there are no objectives or no conversion item. The bid section uses it to decide
                // whether to add deep-bid fields.
                int? adConvertId = 0; 
                var convert = UpdateConvert_Convert.GetValue();
                if (convert.State != ResultType.Success)
                {
                    return Result.Fail(convert.Fails); 
                }
                KeyValueItem convertData = convert.Data;
                AdConvertInfo item = null;
                // An empty key, or a Tag that is not an AdConvertInfo, leaves item null. That is
                // accepted unless _optTarget is Convert.
                if (!string.IsNullOrEmpty(convertData.Key))  
                {                
                    item = convertData.Tag as AdConvertInfo;
                    if (item != null)
                    {
                        foreach (var res in objects)
                        {
                            // AdConvertId is attached only when the track mode is neither Optimize
                            // nor LearnAdjust. ConvertType and DeepConvertType are always copied
                            // onto each objective.
                            if (item.TrackMode != ETrackMode.Optimize && item.TrackMode != ETrackMode.LearnAdjust)
                            {
                                res.AdConvertId = item.Id;
                            }
                            res.ConvertType = item.ConvertType;  
                            adConvertId = res.DeepConvertType = item.DeepConvertType; 
                        }
                       
                    }  
                }  
                if (item == null && _optTarget == EOptTarget.Convert)  
                {                        
                    return Result.Fail("转化优化没有选择转化目标");
                }
                valueItem.Objectives = objects; 
                valueItem.TrackArgs = JwGroupBox_TrackParameters.GetBinaryText();  

                //开启高效转化
                if (JwGroupBox_EnableAnxt.Visibility == Visibility.Visible)
                {
                    // A null IsChecked leaves enableAnxt at its default, as does a hidden switch
                    // group.
                    if (JwButtonSwitch_EnableAnxt.IsChecked != null)
                        valueItem.enableAnxt = (bool)JwButtonSwitch_EnableAnxt.IsChecked;
                }
                //出价
                var budget = UpdateBid_Budget.GetValue();
                if (budget.State != ResultType.Success)
                {
                    return Result.Fail(budget.Fails); 
                }
                var budgetData = budget.Data;
                // Type None gives -1 and skips the range check. Otherwise values below 10 fail: 5
                // is rejected and 10 passes.
                valueItem.Budget = budgetData.Type == ExControl.EEditPriceType.None?-1:budgetData.Value;

                if (valueItem.Budget != -1)
                {
                    if (valueItem.Budget < 10)
                    {
                        return Result.Fail("计划价格设置范围为10～1亿元");
                    }
                }
                //投放时段
                var schedule = UpdateSchedules_Schedule.GetValue();
                if (schedule.State != ResultType.Success)
                {
                    return Result.Fail(schedule.Fails); 
                }
                var scheduleData = schedule.Data;
                valueItem.Schedule = new ScheduleType
                {
                    StartDate = scheduleData.BeginDate,
                    EndDate = scheduleData.EndDate,
                    Schedule = scheduleData.Schedules
                };
                //计费方式
                valueItem.ChargeType = (EChargeType)MyConvert.ToInt(JwTextBlock_ChargeType.Tag, 0);

                // For the Convert target, a first-stage bid pair is filled only when
                // skip-first-stage is on, and deep-bid fields only when adConvertId is positive.
                // Every other target takes a single fixed bid from JwTextBoxNumberDecimal_BidFix
                // with BidStage 1.
                BidType bidType = new BidType();
                if (valueItem.OptTarget == EOptTarget.Convert) 
                {
                    if (JwButtonSwitch_SkipFirstStage.IsChecked == true) 
                    {
                        bidType.SkipFirstStage = 1;
                        bidType.Bid = MyConvert.ToDouble(JwTextBoxNumberDecimal_Bid.Value);
                        bidType.OptBid = MyConvert.ToDouble(JwTextBoxNumberDecimal_BidOpt.Value); 
                        bidType.BidStage = 1;//投放
                    }
                    if (adConvertId != null && adConvertId > 0)  
                    {
                        bidType.DeepConvertStrategy =JwGroupBox_LBid.GetSelectedKey<int>();  //负反馈策略
                        bidType.DeepBid = MyConvert.ToDouble(JwTextBoxNumberDecimal_DeepConvBidOpt.Value);
                    }
                }
                else
                {
                    bidType.Bid = MyConvert.ToDouble(JwTextBoxNumberDecimal_BidFix.Value); 
                    bidType.BidStage = 1;//投放    
                }
                valueItem.BidType = bidType;  
                return Result.Success();
            }
            catch (Exception e)
            {
                Log.Error("", e);
                return Result.Fail("价格处理失败");
            }
        }
       
        #endregion

        #region 对象型定义
        /// <summary>
        /// 对象型定义
        /// </summary>
        public class ButtonModel : INotifyPropertyChanged
        {
            /// <summary>
            /// Setting AccID raises PropertyChanged for AccIDName, the combined display text, and
            /// not for AccID.
            /// </summary>
            public long AccID { get { return _accID; } set { _accID = value; RefreshUI("AccIDName"); } }
            public string AccName { get { return _accName; } set { _accName = value; RefreshUI("AccName");  } }
            public string Tip { get { return _tip; } set { _tip = value; RefreshUI("Tip"); } }
            /// <summary>
            /// Computed on every read. For example, name "A" with id 7 gives "A：7", with a
            /// full-width colon.
            /// </summary>
            public string AccIDName { get { return string.Format("{0}：{1}", AccName, AccID); } }
            public bool IsEnable { get { return _isEnanle; } set { _isEnanle = value; RefreshUI("IsEnable"); } }

            public event PropertyChangedEventHandler PropertyChanged;

            private long _accID;
            private string _accName;
            private string _tip;
            /// <summary>
            /// New models start enabled.
            /// </summary>
            private bool _isEnanle = true;

            private void RefreshUI(string property)
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(property));
            }
        }
        #endregion

        #region 初始化

        /// <summary>
        /// Copies the account id and name into a new model and uses b as its tip.
        /// </summary>
        private ButtonModel CreateButtonModel(AccItem a, string b)
        {
            return new ButtonModel { AccID = a.Aid, AccName = a.AName, Tip = b, };
        }


        #endregion
    }
}
