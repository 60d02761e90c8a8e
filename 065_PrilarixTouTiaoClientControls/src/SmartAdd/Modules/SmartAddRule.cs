/*
 * Popup control that lets the user pick accounts and returns them as a ModuleSmartAddRule.
 * SetAccounts fills the combo box from the configured account list, preselects the given accounts,
 * disables accounts whose subject differs from the first selected one, and only then hooks the
 * select and unselect handlers. Each selection change rebuilds an id-to-text dictionary from the
 * combo box, raises AccountItemAddEvent with it and updates the shared preview audiences.
 * GetValue, also reached through ResultFilter, requires at least one chosen account and writes the
 * dictionary to the shared preview data as well.
 */
using Prilarix.Common;
using Prilarix.Control;
using static QuaveNor.Ellanix.V4.Account;
using Prilarix.TouTiao.Client.Common;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.TouTiao.Client.Controls.SmartAdd.Modules
{
    /// <summary>
    /// SmartAddRule.xaml
    /// </summary>
    public partial class SmartAddRule : UserControlPopup, IResultFilter<ModuleSmartAddRule>
    {
        /// <summary>
        /// Backing delegate for AccountItemAddEvent, invoked after every select or unselect with a
        /// new dictionary of the currently selected account ids and their display text.
        /// </summary>
        private Action<Dictionary<long, string>> _AccountItemAddEvent;
        public event Action<Dictionary<long, string>> AccountItemAddEvent { add => _AccountItemAddEvent += value; remove => _AccountItemAddEvent -= value; }

        public ModuleSmartAddRule _ModuleSmartAddRule { get; set; }

        private bool isSetOther;
        private bool IsSetOther { get => isSetOther; set => isSetOther = value; }

        public SmartAddRule()
        {
            // Result and the disabled-key list are created before the XAML loads, so SetAccounts
            // and GetValue never meet them as null.
            Result = new Result<ModuleSmartAddRule>();
            disabledTargetCids = new List<string>();
            InitializeComponent();
            InitBasic();
        }

        private void InitBasic()
        {
            try
            {
                JwButton_SelAll.Click += JwButton_SelAll_Click;
                JwButton_ClearAll.Click += JwButton_ClearAll_Click;
            }
            catch (Exception ex)
            {
                Prilarix.TouTiao.Log.Error("[账户] 初始化账户控件失败", ex);
            }
        }

        private void JwButton_SelAll_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                JwComboBox_AccList.SelectAll();
                var accCount = JwComboBox_AccList.ItemsSource.Count();
                // Shows selected over total, for example 10 listed accounts all selected gives
                // "10/10".
                JwTextBlock_Count.Text = $"{JwComboBox_AccList.GetSelectedKeys().Count}/{accCount}";

            }
            catch (Exception ex)
            {
                Prilarix.TouTiao.Log.Error("SelectAll wrong", ex);
            }
        }
        private void JwButton_ClearAll_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                JwComboBox_AccList.SetSelectedNone();
                var accCount = JwComboBox_AccList.ItemsSource.Count();
                // Unlike the other handlers this shows only the total, for example "10" rather
                // than "0/10".
                JwTextBlock_Count.Text = $"{accCount}";
            }
            catch (Exception ex)
            {
                Prilarix.TouTiao.Log.Error("ClearAll wrong", ex);
            }
        }

        /// <summary>
        /// 设置账户
        /// </summary>
        /// <param name="dicSelectedAccount">已选账户</param>
        public void SetAccounts(Dictionary<long, string> dicSelectedAccount)
        {
            try
            {
                List<JwComboBoxItem> accList = new List<JwComboBoxItem>();
                // Only accounts that pass IsFilterAcc for their platform and id become items; each
                // key is the account id as a string and the text is "name(id)".
                foreach (AccItem item in AppConfig.AccountList)
                {
                    if (AppConfig.IsFilterAcc((int)item.Plat, MyConvert.ToLong(item.Aid)))
                    {
                        accList.Add(new JwComboBoxItem()
                        {
                            Key = item.Aid.ToString(),
                            Value = $"{item.AName}({item.Aid})",
                        });
                    }
                }

                // The disabled list is rebuilt on each call, so locks from an earlier call do not
                // carry over.
                disabledTargetCids.Clear();
                if (dicSelectedAccount != null && dicSelectedAccount.Count > 0)
                {
                    // With isSelect true, every configured account whose subject differs from the
                    // first preselected account is queued for disabling; skipped when nothing is
                    // preselected, so First() never runs on an empty dictionary.
                    GetIsSameSubject(dicSelectedAccount, true);
                }
                List<string> selKeys = new();
                // Items are assigned before keys are selected or disabled, so those keys refer to
                // this list.
                JwComboBox_AccList.ItemsSource = accList;

                if (dicSelectedAccount != null)
                {
                    foreach (var item in dicSelectedAccount)
                    {
                        selKeys.Add(item.Key.ToString());
                    }
                }

                JwComboBox_AccList.SetSelectedByKey(selKeys.ToArray());
                if (disabledTargetCids.Count > 0)
                {
                    JwComboBox_AccList.SetDisabledKeys(disabledTargetCids.ToArray());
                }
                // For example 2 preselected accounts among 8 listed gives "2/8".
                JwTextBlock_Count.Text = $"{selKeys.Count}/{accList.Count}";
            }
            catch (Exception ex)
            {
                Prilarix.TouTiao.Log.Error("[智能创建-复制] 初始化账户控件失败", ex);
            }
            finally
            {
                // Attached in finally so selection handling is wired even if loading failed, and
                // only after the preselection above has been applied.
                JwComboBox_AccList.Selected += JwComboBox_AccList_Selected;
                JwComboBox_AccList.Unselected += JwComboBox_AccList_Unselected;
            }
        }

        private void JwComboBox_AccList_Unselected(JwComboBoxItem obj)
        {
            if (obj == null) { return; }
            // The removed account id is kept so its preview audiences can be dropped after
            // listeners are notified.
            var accId = MyConvert.ToLong(obj.Key);
            var selKeys = JwComboBox_AccList.GetSelectedKeys<long>();
            var accCount = JwComboBox_AccList.ItemsSource.Count();
            JwTextBlock_Count.Text = $"{selKeys.Count}/{accCount}";

            var items = JwComboBox_AccList.GetSelectedItems();
            if (items.Count == 0)
            {
                // 清空了账户选择后，账户不锁定
                JwComboBox_AccList.SetDisabledKeys(new string[] { });
                // The pending list is emptied too, so no stale keys are applied on the next
                // selection.
                disabledTargetCids.Clear();
            }
            Dictionary<long, string> dicSelectedAccounts = new Dictionary<long, string>();

            foreach (var item in items)
            {
                dicSelectedAccounts.Add(MyConvert.ToLong(item.Key), item.Value);
            }

            // Listeners receive the remaining selection, which may be empty.
            _AccountItemAddEvent?.Invoke(dicSelectedAccounts);
            // Removes preview audiences tied to the account that was just unselected.
            SmartAddPreviewItemData.SmartAddPreviewItem.AudiencesDelete(accId);
        }

        private void JwComboBox_AccList_Selected(JwComboBoxItem obj)
        {
            if (obj == null)
            {
                return;
            }
            var items = JwComboBox_AccList.GetSelectedItems();
            Dictionary<long, string> dicSelectedAccounts = new Dictionary<long, string>();
            foreach (var item in items)
            {
                dicSelectedAccounts.Add(MyConvert.ToLong(item.Key), item.Value);
            }

            // Recomputes locks against the first account of the current selection; the list is
            // applied and then cleared at once, so it does not build up across selections.
            GetIsSameSubject(dicSelectedAccounts, true);
            {
                if (disabledTargetCids.Count > 0)
                {
                    JwComboBox_AccList.SetDisabledKeys(disabledTargetCids.ToArray());
                    disabledTargetCids.Clear();
                }

                var selKeys = JwComboBox_AccList.GetSelectedKeys<long>();
                var accCount = JwComboBox_AccList.ItemsSource.Count();
                JwTextBlock_Count.Text = $"{selKeys.Count}/{accCount}";
            }

            _AccountItemAddEvent?.Invoke(dicSelectedAccounts);
            // Called with 0, whereas the unselect path passes the removed account id.
            SmartAddPreviewItemData.SmartAddPreviewItem.AudiencesDelete(0);
        }

        // 结果数据
        public Result<ModuleSmartAddRule> Result { get; private set; }

        /// <summary>
        /// 获取当前值
        /// </summary>
        /// <returns></returns>
        public Result<ModuleSmartAddRule> GetValue()
        {
            ModuleSmartAddRule result = new ModuleSmartAddRule();

            // 账户
            var selItems = JwComboBox_AccList.GetSelectedItems();

            // With nothing selected the call fails with the prompt message and the shared preview
            // data is left unchanged.
            if (selItems == null || selItems.Count == 0)
            {
                return Result.Fail("请选择账户");
            }
            Dictionary<long, string> dicAccounts = new Dictionary<long, string>();
            foreach (var item in selItems)
            {
                var accId = MyConvert.ToLong(item.Key);
                // Indexer assignment, so a repeated key keeps the last text instead of throwing.
                dicAccounts[accId] = item.Value;
            }
            result.DicAccounts = dicAccounts;
            // The same dictionary instance is stored in both the result and the shared preview
            // data, so a change through one is seen through the other.
            SmartAddPreviewItemData.ModuleSmartAddRule.DicAccounts = dicAccounts;
            return Result.Success(result);
        }

        /// <summary>
        /// 设置数值
        /// </summary>
        /// <param name="aData"></param>
        public void SetValue(ModuleSmartAddRule aData)
        {
            if (aData == null)
            {
                return;
            }
            IsSetOther = true;
            if (aData.DicAccounts != null)
            {
                // 账户
                if (aData.DicAccounts != null && aData.DicAccounts.Count > 0)
                {
                    // Ids become strings to match the item keys built in SetAccounts; an empty
                    // dictionary leaves the current selection as it is.
                    var selKeys = aData.DicAccounts.Keys.ToList().Select(c => c.ToString()).ToArray();
                    JwComboBox_AccList.SetSelectedByKey(selKeys);
                }
            }
            IsSetOther = false;

        }
        /// <summary>
        /// Keys of accounts to disable, filled by GetIsSameSubject and consumed by SetAccounts and
        /// the select handler.
        /// </summary>
        List<string> disabledTargetCids;
        /// <summary>
        /// 获取是否同主体账户，禁选
        /// </summary>
        public void GetIsSameSubject(Dictionary<long, string> dicAccItems, bool isSelect = false)
        {
            // With isSelect false only the given accounts are compared with the first of them, and
            // each mismatch is added; with true every configured account is compared, including
            // ones IsFilterAcc kept out of the list.
            if (!isSelect)
            {
                if (dicAccItems != null && dicAccItems.Count > 0)
                {
                    var keyV = dicAccItems.First();

                    foreach (var itemd in dicAccItems)
                    {
                        //同账户主体可批量
                        bool isOk = MaterialStyleHelper.IsSameSubject(keyV.Key, itemd.Key);
                        if (!isOk)
                        {
                            disabledTargetCids.Add(itemd.Key.ToString());
                            continue;
                        }
                    }
                }
            }
            else
            {
                foreach (var item in AppConfig.AccountList)
                {
                    // Requires at least one entry in dicAccItems, because First() throws
                    // InvalidOperationException on an empty dictionary.
                    bool isOk = MaterialStyleHelper.IsSameSubject(dicAccItems.First().Key, MyConvert.ToLong(item.Aid));
                    if (!isOk)
                    {
                        disabledTargetCids.Add(item.Aid.ToString());
                        continue;
                    }
                }
            }
        }

        /// <summary>
        /// 输入内容过滤
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            // Delegates to GetValue, so filtering also writes the selection to the shared preview
            // data.
            return GetValue();
        }

        internal void SetVcids()
        {
            IsSetOther = true;
            IsSetOther = false;
        }
    }
}
