/*
 * Collects a batch-creation rule: the accounts, the objective type and the optimization target.
 * SetAccounts fills the account combo box with accounts whose delivery mode includes 2. It reads
 * that mode from the per-account database first and falls back to a remote account-info call. It
 * then pre-selects the given keys and wires selection events to AccountItemAddEvent and
 * AccountItemRemoveEvent. Changes to the two group boxes need user confirmation and raise change
 * events, unless SetValue has set _disableSelected. GetValue and ResultFilter package the current
 * selections into a ModuleBatchAddRule.
 */
using Account = QuaveNor.Feed.Lanmenia.Account;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using static QuaveNor.Ellanix.Account;
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.HuiChuan.Client;
using Prilarix.HuiChuan.Helper;
using DBTables = Prilarix.Data.V3;

namespace Prilarix.HuiChuan.Client.Controls.BatchAdd
{
    /// <summary>
    /// BatchAddRule.xaml 的交互逻辑
    /// </summary>
    public partial class BatchAddRule : UserControlPopup, IResultFilter<ModuleBatchAddRule>
    {
        /// <summary>
        /// Default objective, returned by GetValue until a group box selection or SetValue changes
        /// it.
        /// </summary>
        private SDK.Feed.Lanmenia.EObjectiveType _objectiveType = SDK.Feed.Lanmenia.EObjectiveType.MarketProducts;
        private SDK.Feed.Lanmenia.EObjectiveType ObjectiveType
        {
            get { return _objectiveType; }
            set { _objectiveType = value; }
        }
        public event Action<SDK.Feed.Lanmenia.EObjectiveType> ObjectiveTypeChangedEvent;

        private SDK.Feed.Lanmenia.EOptTarget _optTarget = SDK.Feed.Lanmenia.EOptTarget.CreateAndOldAd;
        private SDK.Feed.Lanmenia.EOptTarget OptTarget
        {
            get { return _optTarget; }
            set { _optTarget = value; }
        }
        public event Action<EOptTarget> OptTargetChangedEvent;
        public event Action<long, string> AccountItemAddEvent;
        public event Action<long, string> AccountItemRemoveEvent;

        public BatchAddRule()
        {
            InitializeComponent();

            // Returning false cancels the selection. While _disableSelected is true (during
            // SetValue), the change is accepted with no prompt and no event.
            this.JwGroupBox_TargetType.Selecting += (a, b) =>
            {
                try
                {
                    if (this._disableSelected) return true;
                    if (b == null || b.Count <= 0) return false;
                    if (JwMessageBox.Show("转化意向请务必慎重选择，如选错请重新新建草稿", "操作确认", JwMessageBoxButton.OKCancel) != System.Windows.MessageBoxResult.Yes)
                        return false;
                    // The new target is read from the first item of the incoming selection and
                    // cast from its integer key.
                    var key = (SDK.Feed.Lanmenia.EOptTarget)a[0].Key.ToInt();

                    this.OptTargetChangedEvent?.Invoke(key);
                    this.OptTarget = key;
                    return true;
                }
                catch (Exception ex)
                {
                    EntryBox.Xaml.Log.Error("加载转化意向错误", ex);
                    return false;
                }
            };
            // Re-reads the selected key after each completed selection, so OptTarget stays in step
            // with the control whatever set it.
            this.JwGroupBox_TargetType.Selected += (a) =>
            {
                this.OptTarget = (SDK.Feed.Lanmenia.EOptTarget)JwGroupBox_TargetType.GetSelectedKey().ToInt();
            };

            // Same confirm-then-raise pattern as the target box, but for the objective type.
            this.JwGroupBox_ObjectType.Selecting += (a, b) =>
            {
                try
                {
                    if (this._disableSelected) return true;
                    if (b == null || b.Count <= 0) return false;
                    if (JwMessageBox.Show("请确认是否要修改成，建议先保存现有草稿", "操作确认", JwMessageBoxButton.OKCancel) != System.Windows.MessageBoxResult.Yes)
                        return false;
                    var key = (SDK.Feed.Lanmenia.EObjectiveType)a[0].Key.ToInt();

                    this.ObjectiveTypeChangedEvent?.Invoke(key);
                    this.ObjectiveType = key;
                    return true;
                }
                catch (Exception ex)
                {
                    EntryBox.Xaml.Log.Error("加载推广目标错误", ex);
                    return false;
                }
            };
            this.JwGroupBox_ObjectType.Selected += (a) =>
            {
                this.ObjectiveType = (SDK.Feed.Lanmenia.EObjectiveType)JwGroupBox_ObjectType.GetSelectedKey().ToInt();
            };
        }



        /// <summary>
        /// 设置账户
        /// </summary>
        /// <param name="dicSelectedAccount"></param>
        public void SetAccounts(Dictionary<long, string> dicSelectedAccount)
        {
            try
            {
                var lstCbItems = new List<JwComboBoxItem>();
                // Only accounts whose delivery mode includes 2 become combo box items.
                foreach (AccItem accItem in AppConfig.AccountList)
                {
                    // Reads the stored DeliveryMode value from the database selected by the
                    // account's DB index.
                    object val = DBTables.HuiChuan.Account.Select(DBTables.HuiChuan.Account.DeliveryMode).ExecuteScalar(accItem.Aid.GetDBIndex());
                    // A null or empty stored value means the mode is unknown locally. Otherwise a
                    // plain substring test for "2" decides, so a stored "1,2" qualifies.
                    if (val == null || val.ToString().Equals(""))
                    {
                        // Remote fallback: the account is listed only if the call succeeds and its
                        // deliveryMode list contains 2. A failed call leaves the account out.
                        Return<AccountInfo> info = Account.Info(accItem.Aid);
                        if (info.Status == QuaveNor.EStatus.Success && info.Data.deliveryMode.Contains(2))
                        {
                            lstCbItems.Add(new JwComboBoxItem() { Key = accItem.Aid.ToString(), Value = accItem.AName });
                        }
                    }
                    else if (val.ToString().Contains("2"))
                    {
                        lstCbItems.Add(new JwComboBoxItem() { Key = accItem.Aid.ToString(), Value = accItem.AName });
                    }
                }
                var lstValues = new List<string>();
                this.JwComboBox_Account.ItemsSource = lstCbItems;
                // Pre-selection is attempted only when at least one account was listed. Every key
                // from the dictionary is passed, even one that matches no item.
                if (dicSelectedAccount != null && lstCbItems.Count > 0)
                {
                    foreach (var dicItem in dicSelectedAccount)
                    {
                        lstValues.Add(dicItem.Key.ToString());
                    }
                }

                if (lstValues.Count != 0)
                    this.JwComboBox_Account.SetSelectedByKey(lstValues.ToArray());
            }
            catch (Exception ex)
            {
                EntryBox.Xaml.Log.Error("加载账户错误", ex);
            }
            finally
            {
                // Attached in finally so the add/remove notifications are wired even when loading
                // accounts throws.
                this.JwComboBox_Account.Selected += (a) =>
                {
                    if (a == null) return;
                    var key = a.Key.ToLong();

                    this.AccountItemAddEvent?.Invoke(key, a.Value);
                };
                this.JwComboBox_Account.Unselected += (a) =>
                {
                    if (a == null) return;
                    var key = a.Key.ToLong();

                    this.AccountItemRemoveEvent?.Invoke(key, a.Value);
                };
            }
        }

        public Result<ModuleBatchAddRule> Result { get; private set; } = new Result<ModuleBatchAddRule>();
        public Result<ModuleBatchAddRule> GetValue()
        {

            // An empty selection yields a failed result with a prompt to choose accounts.
            var selectedAccounts = this.JwComboBox_Account.GetSelectedItems();
            if (selectedAccounts == null || selectedAccounts.Count <= 0)
            {
                return this.Result.Fail("请选择需要创建的账户");
            }
            var dicNewAccounts = new Dictionary<long, string>();
            foreach (var selectedAccount in selectedAccounts)
            {
                var key = selectedAccount.Key.ToLong();
                // Indexer assignment, so a repeated key keeps the last name rather than throwing.
                dicNewAccounts[key] = selectedAccount.Value;
            }

            ModuleBatchAddRule rule = new ModuleBatchAddRule()
            {
                DicAccounts = dicNewAccounts,
                ObjectiveType = this.ObjectiveType,
                OptTarget = this.OptTarget
            };
            return this.Result.Success(rule);
        }

        /// <summary>
        /// Set only while SetValue runs, so the Selecting handlers accept programmatic changes
        /// without prompting or raising change events.
        /// </summary>
        private bool _disableSelected = false;
        public void SetValue(ModuleBatchAddRule aData)
        {
            // Null input is passed to Clear and nothing else is changed.
            if (aData == null)
            {
                this.Clear();
                return;
            }
            _disableSelected = true;
            if (aData.DicAccounts != null && aData.DicAccounts.Count > 0)
            {
                // Account ids become string keys to match the combo box item keys built in
                // SetAccounts.
                var queueValue = aData.DicAccounts.Keys.ToList().Select(c => c.ToString());

                this.JwComboBox_Account.SetSelectedByKey(queueValue.ToArray());
            }

            // The enums are matched to group box items by their integer value as a string.
            int objectiveType = (int)aData.ObjectiveType;
            this.JwGroupBox_ObjectType.SetSelectedByKey(objectiveType.ToString());

            int optTarget = (int)aData.OptTarget;
            this.JwGroupBox_TargetType.SetSelectedByKey(optTarget.ToString());
            _disableSelected = false;
        }

        public override IResult ResultFilter()
        {
            return this.GetValue();
        }


        public void Clear()
        {

        }
    }
}
