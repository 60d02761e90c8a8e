/*
 * Backs a popup form for batch-adding rules: it collects the selected accounts, objective type,
 * optimisation target, delivery scope and flow types, and assembles them into a
 * ModuleBatchAddRule. Selection groups can veto a change through Selecting handlers that ask the
 * user to confirm, then update private fields and raise the public change events so subscribers
 * can react. SetValue restores a saved module with IsInit raised so those confirmations are
 * skipped, while GetValue and ResultFilter read the controls back and fail when no account is
 * chosen. SetAccounts must be called to bind the account list before any account add or remove
 * event can be raised.
 */
using Prilarix.Common;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Prilarix.Control;
using QuaveNor.Feed.Baidu;

namespace Prilarix.Baidu.Feed.Client.Controls.BatchAdd
{
    /// <summary>
    /// BatchAddRule.xaml 的交互逻辑
    /// </summary>
    public partial class BatchAddRule : UserControlPopup, IResultFilter<ModuleBatchAddRule>
    {
        /// <summary>
        /// Raised from the objective-type Selecting handler with the chosen key, before
        /// _objectiveType is updated.
        /// </summary>
        public event Action<int> ObjectiveTypeChangedEvent;
        /// <summary>
        /// Raised from the target-type Selecting handler with the parsed target, before _optTarget
        /// is updated.
        /// </summary>
        public event Action<EOptTarget> OptTargetChangedEvent;

        /// <summary>
        /// Raised with the scope key as an int after each scope selection; LaunchScopeFtypesEvent
        /// carries flow types both from scope selection and from custom flow type changes.
        /// </summary>
        public event Action<int> DeliveryChangedEvent;
        public event Action<int[]> LaunchScopeFtypesEvent;

        /// <summary>
        /// Raised by the account combo handlers attached in SetAccounts, with the key parsed as a
        /// long (0 if it cannot be parsed) and the item's display value.
        /// </summary>
        public event Action<long, string> AccountItemAddEvent;
        public event Action<long, string> AccountItemRemoveEvent;

        /// <summary>
        /// Defaults 1 and ViewCount are what GetValue reports if the user never changes these
        /// groups and SetValue is never called.
        /// </summary>
        private int _objectiveType = 1;
        private EOptTarget _optTarget = EOptTarget.ViewCount;
        private int _selectedObjectiveKey = 1;

        /// <summary>
        /// Flow types for the current scope; the default {0} matches what scope key 0 sets.
        /// </summary>
        public int[] types = new int[] { 0 };
        /// <summary>
        /// Cleared by the objective-type handler while it empties the target-type items, so the
        /// target-type handler's confirmation is skipped if that reset runs it.
        /// </summary>
        private bool bAutoReset = true;
        /// <summary>
        /// Makes SetAccounts attach its combo handlers once, so repeated calls do not raise each
        /// account event more than once per change.
        /// </summary>
        private bool _accountHandlersAttached = false;

        public BatchAddRule()
        {
            InitializeComponent();
            // Selecting handlers return true to accept and false to cancel; a holds the items
            // being selected and only the first is used.
            JwGroupBox_TargetType.Selecting += (a, b) =>
            {
                try
                {
                    // 无较验纯用户操作时，取消选择
                    if (IsInitFormData())
                        return true;
                    if (a == null || a.Count <= 0)
                        return false;
                    // Declining the prompt cancels the change, leaving the previous target in
                    // place and firing no event.
                    if (bAutoReset && JwMessageBox.Show("当前操作将清空开发者选择的活动组类型，是否要继续？", "提示", JwMessageBoxButton.YesNo) != System.Windows.MessageBoxResult.Yes)
                        return false;
                    // Keys that do not parse fall back to 0 before the cast.
                    var optTarget = (EOptTarget)MyConvert.ToInt(a[0].Key, 0);
                    OptTargetChangedEvent?.Invoke(optTarget);
                    this._optTarget = optTarget;
                    return true;
                }
                catch (Exception e)
                {
                    LogHelper.Log.Error(" 目标转化类型选择异常 ", e);
                    return false;
                }
            };
            // Re-reads the key after an accepted selection so the field follows the control.
            JwGroupBox_TargetType.Selected += (a) =>
            {
                this._optTarget = (EOptTarget)MyConvert.ToInt(JwGroupBox_TargetType.GetSelectedKey(), 0);
            };

            JwGroupBox_ObjectType.Selecting += (a, b) =>
            {
                try
                {
                    // 无较验纯用户操作时，取消选择
                    if (IsInitFormData())
                        return true;

                    if (a == null || a.Count <= 0)
                        return false;
                    if (JwMessageBox.Show("当前操作将清空开发者选择的活动组类型，是否要继续？", "提示", JwMessageBoxButton.YesNo) != System.Windows.MessageBoxResult.Yes)
                        return false;
                    var item = a[0];
                    _selectedObjectiveKey = MyConvert.ToInt(a[0].Key, 0);
                    int objectiveType = MyConvert.ToInt(item.Key, 0);
                    ObjectiveTypeChangedEvent?.Invoke(objectiveType);
                    this._objectiveType = objectiveType;
                    // Key 7 is the only objective that shows the eshop type group.
                    JwGroupBox_eshopType.Visibility = _objectiveType == 7 ? Visibility.Visible : Visibility.Collapsed;
                    if (_objectiveType == 2 || _objectiveType == 3 || _objectiveType == 7)
                    {
                        bAutoReset = false;
                        // Emptying ItemsText discards the target-type options, so a target has to
                        // be chosen again.
                        JwGroupBox_TargetType.ItemsText = "";
                    }
                    else
                    {
                        bAutoReset = false;
                        JwGroupBox_TargetType.ItemsText = "";
                    }
                    // Restored before returning so later direct target-type changes prompt again.
                    bAutoReset = true;
                    return true;
                }
                catch (Exception e)
                {
                    LogHelper.Log.Error(" 投放目标类型选择异常 ", e);
                    return false;
                }

            };

            JwGroupBox_ObjectType.Selected += (a) =>
            {
                // The generic overload parses the selected key to int directly.
                this._objectiveType = JwGroupBox_ObjectType.GetSelectedKey<int>();
            };

            #region 投放范围;启动推广目的;自定义类型;单选组;多选组4个元素
            preValue = 0;
            JwGroupBox_Delivery.Selected += Div_DeliverySelect_Selected;
            // This handler only confirms; Div_DeliverySelect_Selected does the work once the
            // selection is accepted.
            JwGroupBox_Delivery.Selecting += (a, b) =>
            {
                try
                {
                    // 无较验纯用户操作时，取消选择

                    if (IsInitFormData())
                        return true;

                    if (a == null || a.Count <= 0)
                        return false;
                    if (JwMessageBox.Show("当前操作将清空开发者选择的活动组类型，是否要继续？", "提示", JwMessageBoxButton.YesNo) != System.Windows.MessageBoxResult.Yes)
                        return false;
                    return true;
                }
                catch (Exception e)
                {
                    LogHelper.Log.Error(" 投放范围元素选择异常 ", e);
                    return false;
                }
            };


            // 单选元素
            JwGroupBox_DeliveryType.Selected += (a) =>
            {
            };
            #endregion

            // Accepts every change without prompting.
            JwGroupBox_DeliveryType.Selecting += (a, b) =>
            {
                return true;
            };


            // Recomputes types from the whole scope state but passes the raw custom keys to
            // LaunchScopeFtypesEvent, so with scope key 1 types becomes {4} while subscribers
            // still get the custom selection.
            JwGroupBox_CustomFlowType.SelectionChanged += (a, b) =>
            {
                this.types = GetLaunchScopeFTypes().ToArray();
                LaunchScopeFtypesEvent?.Invoke(JwGroupBox_CustomFlowType.GetSelectedKeys<int>().ToArray());
            };

        }

        /// <summary>
        /// 设置选择的账号
        /// </summary>
        /// <param name="dicSelectedAccount"></param>
        public void SetAccounts(Dictionary<long, string> dicSelectedAccount)
        {
            try
            {
                // Dictionary keys are turned into strings to match the combo's keys; a null
                // dictionary selects nothing.
                List<string> accountids = new List<string>();
                // Rebinds the full account list on each call, which is why the selection is
                // reapplied afterwards.
                JwComboBox_Account.ItemsSource = UserGroupCommonOper.GetAccounts(true)?.Select(a => new JwComboBoxItem(a, null));
                if (dicSelectedAccount != null)
                {
                    foreach (var x in dicSelectedAccount)
                    {
                        accountids.Add(x.Key.ToString());
                    }
                }
                JwComboBox_Account.SetSelectedByKey(accountids.ToArray());
            }
            catch (Exception e)
            {
                LogHelper.Log.Error(" 绑定账号集合异常 ", e);
            }
            finally
            {
                // These handlers are attached in finally, so they are added even when binding
                // fails; they are attached only on the first call to SetAccounts.
                if (!_accountHandlersAttached)
                {
                    _accountHandlersAttached = true;
                    JwComboBox_Account.Selected += (a) =>
                    {
                        if (a == null)
                            return;
                        var id = MyConvert.ToLong(a.Key, 0L);
                        AccountItemAddEvent?.Invoke(id, a.Value);
                    };
                    JwComboBox_Account.Unselected += (a) =>
                    {
                        if (a == null)
                            return;
                        var id = MyConvert.ToLong(a.Key, 0L);
                        AccountItemRemoveEvent?.Invoke(id, a.Value);
                    };
                }
            }
        }

        #region 启动推广目的、自定义类型、单选组、多选组、功能类型

        int preValue;
        /// <summary>
        /// 投放范围
        /// </summary>
        private void Div_DeliverySelect_Selected(KeyValueItem obj)
        {
            if (obj == null)
                return;
            // Keys are compared as strings; an unknown key changes nothing here, but both events
            // below still fire with the current types.
            switch (obj.Key)
            {
                case "0":
                    JwGroupBox_FlowType.Visibility = Visibility.Collapsed;
                    JwGroupBox_CustomFlowType.Visibility = Visibility.Collapsed;
                    this.types = new int[] { 0 };
                    JwGroupBox_DeliveryType.ItemsText = "视频播放页;应用详情页;文章页;搜索结果页;贴片广告;贴片推荐广告";
                    JwGroupBox_DeliveryType.SetSelectedByKey(new int[] { 0 });
                    break;
                case "1":
                    JwGroupBox_FlowType.Visibility = Visibility.Collapsed;
                    JwGroupBox_CustomFlowType.Visibility = Visibility.Collapsed;
                    // Scope 1 maps to flow type 4 and offers only the 不限 delivery option.
                    this.types = new int[] { 4 };
                    JwGroupBox_DeliveryType.ItemsText = "不限";
                    JwGroupBox_DeliveryType.SetSelectedByKey(new int[] { 0 });
                    break;
                case "2":
                    JwGroupBox_FlowType.Visibility = Visibility.Collapsed;
                    JwGroupBox_CustomFlowType.Visibility = Visibility.Visible;
                    // The custom scope takes whatever custom flow types are already ticked,
                    // possibly none.
                    this.types = JwGroupBox_CustomFlowType.GetSelectedKeys<int>().ToArray();
                    JwGroupBox_DeliveryType.ItemsText = "视频播放页;应用详情页;文章页;搜索结果页;贴片广告;贴片推荐广告";
                    JwGroupBox_DeliveryType.SetSelectedByKey(new int[] { 0 });
                    break;
                default:
                    break;
            }
            if (LaunchScopeFtypesEvent != null)
                LaunchScopeFtypesEvent(types);
            if (DeliveryChangedEvent != null)
                DeliveryChangedEvent(MyConvert.ToInt(obj.Key, 0));
        }

        /// <summary>
        /// 获取启动范围类型
        /// </summary>
        /// <returns></returns>
        private List<int> GetLaunchScopeFTypes()
        {
            // Key 2 here means the custom branch, as in Div_DeliverySelect_Selected and GetValue;
            // any other key yields a single value (1 gives 4, anything else gives 0).
            if (JwGroupBox_Delivery.GetSelectedKey<int>() != 2)
                return new List<int> { JwGroupBox_Delivery.GetSelectedKey<int>() == 1 ? 4 : 0 };
            return JwGroupBox_CustomFlowType.GetSelectedKeys<int>();
        }
        #endregion

        /// <summary>
        /// Shared Result instance through which GetValue builds its Fail and Success values.
        /// </summary>
        Result<ModuleBatchAddRule> _Result = new Result<ModuleBatchAddRule>();
        public Result<ModuleBatchAddRule> Result { get => _Result; private set => _Result = value; }

        public Result<ModuleBatchAddRule> GetValue()
        {
            var accountList = JwComboBox_Account.GetSelectedItems();
            // Fails with a message when no account is ticked, before any other control is read.
            if (accountList == null || accountList.Count <= 0)
                return Result.Fail("请选择至少一个需要创建的账户");
            var dicAccount = new Dictionary<long, string>();
            foreach (var a in accountList)
            {
                var id = MyConvert.ToLong(a.Key, 0L);
                // Indexer assignment means a repeated id keeps the last name, and keys that fail
                // to parse all collapse to id 0.
                dicAccount[id] = a.Value;
            }
            List<int> ftypes = new List<int> { };
            int deliveryId = JwGroupBox_Delivery.GetSelectedKey<int>();
            // Only one delivery type is read, wrapped as a one-element array.
            int[] deliveryType = new int[] { JwGroupBox_DeliveryType.GetSelectedKey<int>() };
            // FTypes by scope: key 1 gives {4}, key 2 gives the ticked custom keys, key 0 or
            // anything else gives an empty array; SetValue maps these back, empty to scope 0 and 4
            // to scope 1.
            switch (deliveryId)
            {
                case 1:
                    // For scope key 1 GetLaunchScopeFTypes returns the single element 4.
                    var ftypeId = GetLaunchScopeFTypes()[0];
                    ftypes.Add(ftypeId);
                    break;
                case 2:
                    var customFtypes = JwGroupBox_CustomFlowType.GetSelectedKeys<int>();
                    if (customFtypes != null)
                        ftypes.AddRange(customFtypes);
                    break;
                default:
                    break;
            }
            ModuleBatchAddRule module = new ModuleBatchAddRule()
            {
                DicAccounts = dicAccount,
                ObjectiveType = _objectiveType,
                OptTarget = this._optTarget,
                FTypes = ftypes.ToArray(),
                DeliveryType = deliveryType
            };
            return Result.Success(module);
        }

        bool IsInit = false;
        /// <summary>
        /// Read by each Selecting handler that prompts, so that selections made from code are
        /// accepted silently.
        /// </summary>
        private bool IsInitFormData()
        {
            return IsInit;
        }

        public void SetValue(ModuleBatchAddRule data)
        {
            // A null module is passed to Clear and nothing is restored.
            if (data == null)
            {
                Clear();
                return;
            }
            // While IsInit is true the Selecting handlers return true at once, so restoring saved
            // values neither asks the user nor raises change events; it is reset only after the
            // scope is restored, so that step does not ask either.
            IsInit = true;
            // A null or empty account set leaves the current account selection as it is.
            if (data.DicAccounts != null && data.DicAccounts.Count > 0)
            {
                var ids = data.DicAccounts.Keys.Select(a => a.ToString()).ToArray();
                JwComboBox_Account.SetSelectedByKey(ids);
            }

            _objectiveType = data.ObjectiveType;
            JwGroupBox_ObjectType.SetSelectedByKey(new string[] { _objectiveType.ToString() });

            // The enum is sent as its numeric string, matching the numeric keys the target-type
            // Selecting handler parses.
            var _optTarget_string = (int)data.OptTarget;//数据源
            JwGroupBox_TargetType.SetSelectedByKey(new string[] { _optTarget_string.ToString() });
            // Scope is inferred from FTypes: null or empty selects key 0 (new int[1] holds a
            // single 0), a 4 or 128 selects key 1, anything else selects key 2 and ticks those
            // custom keys; for example {1,2} gives scope 2 with 1 and 2 ticked.
            if (data.FTypes == null || data.FTypes.Length == 0)
            {
                JwGroupBox_Delivery.SetSelectedByKey(new int[1]);
            }
            else if (data.FTypes.Contains(4) || data.FTypes.Contains(128))
            {
                JwGroupBox_Delivery.SetSelectedByKey(new int[] { 1 });
            }
            else
            {
                JwGroupBox_Delivery.SetSelectedByKey(new int[] { 2 });
                JwGroupBox_CustomFlowType.SetSelectedByKey(data.FTypes);
            }
            IsInit = false;

        }

        /// <summary>
        /// Entry point for the popup base: returns GetValue's result as an IResult.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }
        public void Clear()
        {

        }

        public void DrawerClosed()
        {
            foreach (var item in this.StackPanel_Default.Children)
            {
                var groupBox = item as JwGroupBox;
            }
        }
    }
}
