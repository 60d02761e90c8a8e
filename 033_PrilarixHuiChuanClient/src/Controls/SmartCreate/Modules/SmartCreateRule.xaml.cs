/*
 * Popup control for choosing which configured accounts a smart-create rule applies to, along with
 * plain data classes used by that flow. On load, SetAccounts fills the multi-select combo with
 * eligible accounts and re-selects those held in DicAccounts, which callers can seed through
 * SetAccs beforehand. Each select or unselect refreshes the "已选：x/total" label and raises
 * AccountItemAddEvent or AccountItemRemoveEvent so a parent can mirror the change, while
 * AccountChangeEvent pushes an outside selection back into the combo. GetValue, reached through
 * ResultFilter, packs the current combo selection into a ModuleSmartCreateRule.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor.Ellanix;
using static QuaveNor.Ellanix.Account;
using Prilarix.HuiChuan.Bll;

namespace Prilarix.HuiChuan.Client.Controls.SmartCreate.Modules
{
    /// <summary>
    /// SmartCreateRule.xaml 的交互逻辑
    /// </summary>
    public partial class SmartCreateRule : UserControlPopup, IResultFilter<ModuleSmartCreateRule>
    {
        /// <summary>
        /// Raised after an account is ticked, carrying its id and its name with the "(id)" suffix
        /// stripped.
        /// </summary>
        public event System.Action<long, string> AccountItemAddEvent;
        /// <summary>
        /// Raised after an account is unticked, carrying its id and the full display text, suffix
        /// included.
        /// </summary>
        public event System.Action<long, string> AccountItemRemoveEvent;

        /// <summary>
        /// Ids and names of the accounts to pre-select when SetAccounts runs; SetAccs fills it, and
        /// combo clicks never change it.
        /// </summary>
        public System.Collections.Generic.Dictionary<long, string> DicAccounts;
        public SmartCreateRule()
        {
            // Created before InitializeComponent and the listeners, so SetAccs and the Loaded
            // handler never meet a null dictionary.
            DicAccounts = new System.Collections.Generic.Dictionary<long, string>();
            InitializeComponent();

            AddListener();
        }

        private void AddListener()
        {
            this.Loaded += SmartCreatePlan_Loaded;
            JwComboBox_AccList.Selected += JwComboBox_AccList_Selected;
            JwComboBox_AccList.Unselected += JwComboBox_AccList_Unselected;
            JwButton_ClearAll.Click += JwButton_ClearAll_Click;
            JwButton_SelAll.Click += JwButton_SelAll_Click;
        }

        private void SmartCreatePlan_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Runs on every Loaded, so the list is rebuilt from AppConfig and DicAccounts each
                // time the popup is shown; errors are logged rather than thrown.
                SetAccounts();
            }
            catch (System.Exception ex)
            {
                LogHelper.Log.Error("SmartCreateRule.Loaded", ex);
            }
        }

        private void JwButton_SelAll_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                JwComboBox_AccList.SelectAll();

                // After SelectAll every item is selected, so the item count serves as both the
                // selected and the total figure.
                int selCount = JwComboBox_AccList.ItemsSource.Count();
                JwTextBlock_Count.Text = string.Format("已选：{0}/{1}", selCount, selCount);
            }
            catch (System.Exception ex)
            {
                LogHelper.Log.Error("SmartCreateRule.SelectAll", ex);
            }
        }

        private void JwButton_ClearAll_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                JwComboBox_AccList.SetSelectedNone();
                // Clearing leaves zero selected out of the full item count.
                JwTextBlock_Count.Text = string.Format("已选：0/{0}", JwComboBox_AccList.ItemsSource.Count());
            }
            catch (System.Exception ex)
            {
                LogHelper.Log.Error("SmartCreateRule.ClearAll", ex);
            }
        }

        /// <summary>
        /// Builds the combo items from AppConfig.AccountList and restores the selection. Key is the
        /// account id as text and Value is "name(id)", so account 1001 named Shop shows as
        /// "Shop(1001)". The Selected handler later splits on "(" to recover "Shop".
        /// </summary>
        public void SetAccounts()
        {
            System.Collections.Generic.List<JwComboBoxItem> accList = new System.Collections.Generic.List<JwComboBoxItem>();

            foreach (AccItem acc in AppConfig.AccountList)
            {
                System.Collections.Generic.List<int> delivery = BAccount.GetDelivery(acc.Aid);
                // Accounts whose delivery list comes back null are skipped, and only accounts
                // whose list contains 2 are offered.
                if (delivery == null) continue;
                if (delivery.Contains(2))
                {
                    accList.Add(new JwComboBoxItem
                    {
                        Key = acc.Aid.ToString(),
                        Value = string.Format("{0}({1})", acc.AName, acc.Aid)
                    });
                }
            }

            this.JwComboBox_AccList.ItemsSource = accList;

            // Keys are turned into strings to match the item Key format; an empty DicAccounts
            // gives an empty array and therefore no selection.
            System.Collections.Generic.List<string> sels = new System.Collections.Generic.List<string>();
            if (this.DicAccounts != null && this.DicAccounts.Count > 0)
            {
                foreach (long key in this.DicAccounts.Keys)
                {
                    sels.Add(key.ToString());
                }
            }

            this.JwComboBox_AccList.SetSelectedByKey(sels.ToArray());
            // The selected figure is the number of ids in DicAccounts, and the total is the number
            // of eligible accounts.
            this.JwTextBlock_Count.Text = string.Format("已选：{0}/{1}", sels.Count, accList.Count);
        }

        /// <summary>
        /// Recounts the selection from the combo's current keys, then notifies listeners with the
        /// id and the full item text.
        /// </summary>
        private void JwComboBox_AccList_Unselected(JwComboBoxItem item)
        {
            try
            {
                long key = MyConvert.ToLong(item.Key, 0L);
                string value = item.Value;

                System.Collections.Generic.List<int> sels = this.JwComboBox_AccList.GetSelectedKeys<int>();
                int count = this.JwComboBox_AccList.ItemsSource.Count();
                this.JwTextBlock_Count.Text = string.Format("已选：{0}/{1}", sels.Count, count);
                this.AccountItemRemoveEvent(key, value);
            }
            catch (System.Exception ex)
            {
                LogHelper.Log.Error("SmartCreateRule.Unselected", ex);
            }
        }
        private void JwComboBox_AccList_Selected(JwComboBoxItem item)
        {
            try
            {
                long key = MyConvert.ToLong(item.Key, 0L);

                // Keeps the text before the first "(", so "Shop(1001)" becomes "Shop"; a name that
                // itself contains "(" is cut at that point.
                string value = MyConvert.ToString(item.Value).Split('(')[0];
                System.Collections.Generic.List<int> sels = this.JwComboBox_AccList.GetSelectedKeys<int>();
                int count = this.JwComboBox_AccList.ItemsSource.Count();
                this.JwTextBlock_Count.Text = string.Format("已选：{0}/{1}", sels.Count, count);
                this.AccountItemAddEvent(key, value);
            }
            catch (System.Exception ex)
            {
                LogHelper.Log.Error("SmartCreateRule.Selected", ex);
            }

        }

        #region IResultFilter

        public Result<ModuleSmartCreateRule> Result { get; private set; } = new Result<ModuleSmartCreateRule>();

        /// <summary>
        /// Reads the combo's live selection rather than DicAccounts, so the result reflects every
        /// click since load. Each entry maps the converted account id to the full "name(id)" text.
        /// </summary>
        public Result<ModuleSmartCreateRule> GetValue()
        {
            ModuleSmartCreateRule value = new ModuleSmartCreateRule();

            var selAccs = this.JwComboBox_AccList.GetSelectedDatas();
            value.DicAccounts = new System.Collections.Generic.Dictionary<long, string>();
            foreach (JwComboBoxItem item in selAccs)
            {
                value.DicAccounts.Add(MyConvert.ToLong(item.Key, 0L), item.Value);
            }


            return Result.Success(value);
        }
        /// <summary>
        /// Replaces DicAccounts with a copy of accs; a null or empty argument leaves the previous
        /// contents untouched. The change reaches the combo only when SetAccounts next runs, for
        /// example on Loaded.
        /// </summary>
        internal void SetAccs(System.Collections.Generic.Dictionary<long, string> accs)
        {
            if (accs != null && accs.Count > 0)
            {
                this.DicAccounts.Clear();
                foreach (System.Collections.Generic.KeyValuePair<long, string> item in accs)
                {
                    this.DicAccounts.Add(item.Key, item.Value);
                }
            }
        }

        public void SetValue(ModuleSmartCreateRule aData)
        {

        }

        /// <summary>
        /// Override that returns GetValue's result as this popup's IResult.
        /// </summary>
        public override IResult ResultFilter() => GetValue();

        #endregion

        #region Public func
        /// <summary>
        /// Re-selects the combo items whose keys match accItems, so {1001: "Shop"} selects
        /// "Shop(1001)". It neither updates DicAccounts nor rewrites the count label itself.
        /// </summary>
        public void AccountChangeEvent(System.Collections.Generic.Dictionary<long, string> accItems)
        {
            System.Collections.Generic.List<string> accs = new System.Collections.Generic.List<string>();
            foreach (long key in accItems.Keys)
            {
                accs.Add(key.ToString());
            }

            JwComboBox_AccList.SetSelectedByKey(accs.ToArray());
        }

        #endregion
    }

    /// <summary>
    /// Serializable bundle of the choices for one objective: operation, distribution level,
    /// objective type, delivery mode, optimisation target, and the plan, targeting, idea and common
    /// idea models.
    /// </summary>
    [System.Serializable]
    public class ModelLevel
    {
        private EOperation operation;
        private EDistributionLevel distributionLevel;
        private QuaveNor.Feed.Lanmenia.EObjectiveType objType;
        private QuaveNor.Feed.Lanmenia.EDeliveryMode deliveryMode;
        private QuaveNor.Feed.Lanmenia.EOptTarget optType;
        private SmartCreatePlanModel planModel;
        private SmartCreateTargetingModel targetingModel;
        private SmartCreateIdeaModel ideaModel;
        private SmartCreateIdeaCommonModel ideaCommonModel;

        public EOperation Operation
        {
            get { return this.operation; }
            set { this.operation = value; }
        }

        public EDistributionLevel DistributionLevel
        {
            get { return this.distributionLevel; }
            set { this.distributionLevel = value; }
        }

        public QuaveNor.Feed.Lanmenia.EObjectiveType ObjType
        {
            get { return this.objType; }
            set { this.objType = value; }
        }

        public QuaveNor.Feed.Lanmenia.EDeliveryMode DeliveryMode
        {
            get { return this.deliveryMode; }
            set { this.deliveryMode = value; }
        }

        public QuaveNor.Feed.Lanmenia.EOptTarget OptType
        {
            get { return this.optType; }
            set { this.optType = value; }
        }

        public SmartCreatePlanModel PlanModel
        {
            get { return this.planModel; }
            set { this.planModel = value; }
        }

        public SmartCreateTargetingModel TargetingModel
        {
            get { return this.targetingModel; }
            set { this.targetingModel = value; }
        }

        public SmartCreateIdeaModel IdeaModel
        {
            get { return this.ideaModel; }
            set { this.ideaModel = value; }
        }

        public SmartCreateIdeaCommonModel IdeaCommonModel
        {
            get { return this.ideaCommonModel; }
            set { this.ideaCommonModel = value; }
        }
    }

    /// <summary>
    /// Payload returned by GetValue, mapping selected account ids to their display text; the
    /// constructor ensures the dictionary is never null on a new instance.
    /// </summary>
    public class ModuleSmartCreateRule
    {
        public System.Collections.Generic.Dictionary<long, string> DicAccounts;
        public ModuleSmartCreateRule()
        {
            DicAccounts = new System.Collections.Generic.Dictionary<long, string>();
        }
    }

    /// <summary>
    /// Plain record holding a time, an account id, a name and a data string.
    /// </summary>
    public class SmartCreatTemp
    {
        private System.DateTime mTime;
        private long mAccountId;
        private string mData;
        private string mTempName;
        public System.DateTime Time
        {
            get { return mTime; }
            set { mTime = value; }
        }

        public long AccountId
        {
            get { return this.mAccountId; }
            set { this.mAccountId = value; }
        }

        public string Data
        {
            get { return this.mData; }
            set { this.mData = value; }
        }

        public string TempName
        {
            get { return this.mTempName; }
            set { this.mTempName = value; }
        }
    }
}
