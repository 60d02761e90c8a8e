/*
 * A popup control for picking accounts from a combo box, which reports each change in the
 * selection to its host through AccountItemRemoveEvent. SetAccounts fills the list from
 * AppConfig.AccountList and leaves out accounts whose BAccount.SelectAccStatus is 0. It then
 * restores a given selection and writes a "selected/total" counter. The selection handler builds
 * an id-to-user-name dictionary and raises the event. SetAccounts detaches that handler while it
 * reloads, so reloading raises no event. GetAccounts reads the selected ids back, and ResultFilter
 * returns GetValue.
 */
using Prilarix.Baidu.Feed.Bll;
using Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Enum;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using QuaveNor;
using QuaveNor.Ellanix;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using ESubjectType = Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Enum.EType.ESubjectType;
using Auth = QuaveNor.Auth;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Modules
{
    /// <summary>
    /// SmartCreateRule.xaml 的交互逻辑
    /// </summary>
    public partial class SmartCreateRule : UserControlPopup, IResultFilter<ModuleSmartCreateRule>
    {
        public List<JwComboBoxItem> jwComboBoxItems = new List<JwComboBoxItem>();

        #region 用户账号变更
        /// <summary>
        /// Carries the whole current selection, mapping each account id to its user name, and not
        /// only the accounts that were removed.
        /// </summary>
        public event Action<Dictionary<long, string>> AccountItemRemoveEvent;
        #endregion

        private bool IsUpdating { get; set; }

        #region 泛型返回处理
        /// <summary>
        /// 泛型返回值
        /// </summary>
        public Result<ModuleSmartCreateRule> Result { get; private set; } = new Result<ModuleSmartCreateRule>();
        #endregion
        /// <summary>
        /// 构造函数
        /// </summary>
        public SmartCreateRule()
        {
            InitializeComponent();
            InitEvent();
        }
        #region 初始化事件
        /// <summary>
        /// 初始化事件
        /// </summary>
        private void InitEvent()
        {
            JwButton_SelAll.Click += JwButton_SelAll_Click;
            JwButton_ClearAll.Click += JwButton_ClearAll_Click;
        }
        #endregion
        #region 取消选择

        /// <summary>
        /// 取消选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_ClearAll_Click(object sender, RoutedEventArgs e)
        {
            JwComboBox_AccList.SetSelectedNone();
            int count = JwComboBox_AccList.ItemsSource.Count();
            // The numerator is the literal 0, so with five accounts listed the counter reads
            // "0/5".
            JwTextBlock_Count.Text = $"{0}/{count}";
        }
        #endregion
        #region 全选
        /// <summary>
        /// 全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_SelAll_Click(object sender, RoutedEventArgs e)
        {
            JwComboBox_AccList.SelectAll();
            int count = JwComboBox_AccList.ItemsSource.Count();
            // Every item is selected, so both sides show the item count, for example "5/5".
            JwTextBlock_Count.Text = $"{count}/{count}";
        }
        #endregion

        #region 加载渠道
        /// <summary>
        /// 加载渠道数据
        /// </summary>
        private void LoadChannelData(Prilarix.Common.KeyValueItem item)
        {

        }

        #endregion
        #region 获取账户列表
        /// <summary>
        /// 获取账户列表
        /// </summary>
        /// <param name="dicSelectedAccount"></param>
        public void SetAccounts(Dictionary<long, string> dicSelectedAccount)
        {
            try
            {
                // The handler is detached so that setting ItemsSource and reselecting do not raise
                // AccountItemRemoveEvent. Because it is removed first, the attach in finally never
                // registers it twice.
                JwComboBox_AccList.SelectionChanged -= JwComboBox_AccList_SelectionChanged;

                List<JwComboBoxItem> accList = new List<JwComboBoxItem>();
                foreach (QuaveNor.Ellanix.Account.AccItem acc in AppConfig.AccountList)
                {
                    //链接状态
                    var accStatus = BAccount.SelectAccStatus(acc.Aid);
                    // Accounts with status 0 are left out, so they cannot be selected.
                    if (accStatus == 0) continue;
                    accList.Add(
                        new JwComboBoxItem
                        {
                            Key = acc.Aid.ToString(),
                            Value = $"{acc.AName}({acc.Aid})"
                        });
                }
                JwComboBox_AccList.ItemsSource = accList;

                //重新选中
                JwComboBox_AccList.SetSelectedByKey(dicSelectedAccount.Select(account => account.Key.ToString()).ToArray());
                // The numerator counts the ids passed in, not the ids found in the list. For
                // example, three ids and eight listed accounts give "3/8".
                JwTextBlock_Count.Text = $"{dicSelectedAccount.Count}/{JwComboBox_AccList.ItemsSource.Count()}";

            }
            catch (Exception ex)
            {
                // Errors are only logged, and the list keeps whatever state it had reached.
                log4net.LogManager.GetLogger("baidufeedv3").Error("channelcustom.getrule", ex);
            }
            finally
            {
                // Runs even after an exception, so the selection handler is always attached again.
                JwComboBox_AccList.SelectionChanged += JwComboBox_AccList_SelectionChanged;
            }
        }
        #endregion
        #region 账号变化，将结果回传主窗口

        private void JwComboBox_AccList_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            try
            {
                List<long> aids = JwComboBox_AccList.GetSelectedKeys<long>();
                Dictionary<long, string> accItems = new Dictionary<long, string>();
                foreach (long key in aids)
                {
                    // The user name comes from Auth.GetAuth for baidu_feed per id. If any lookup
                    // throws, control jumps to catch, and neither the counter nor the event is
                    // updated for this change.
                    accItems.Add(key, Auth.GetAuth(EPlatform.baidu_feed, key, DataOperation.Add).GetUserName());
                }
                JwTextBlock_Count.Text = $"{aids.Count}/{JwComboBox_AccList.ItemsSource.Count()}";
                // The null-conditional call means a missing subscriber is not an error.
                AccountItemRemoveEvent?.Invoke(accItems);
                return;
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger("baidufeedv3").Error("JwComboBox_AccList_SelectionChanged", ex);
            }
        }
        #endregion
        #region 子模块数据接口实现
        #region 获取模块数据

        /// <summary>
        /// 获取模块数据
        /// </summary>
        /// <returns></returns>
        public Result<ModuleSmartCreateRule> GetValue()
        {
            // Wraps a new ModuleSmartCreateRule in a success result. The account selection is not
            // carried in it, so callers read that with GetAccounts.
            return this.Result.Success(new ModuleSmartCreateRule());
        }
        #endregion
        #region 设置模块数据
        /// <summary>
        /// 设置模块数据
        /// </summary>
        public void SetValue(ModuleSmartCreateRule aData)
        {
        }
        #endregion
        #region 数据结果处理

        /// <summary>
        /// 数据结果处理
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            // Delegates to GetValue, so the filter result is the same success result.
            return GetValue();
        }
        #endregion
        #endregion
        #region 其它业务
        internal void UpdateState()
        {
            IsUpdating = true;
            IsUpdating = false;
        }

        /// <summary>
        /// 获取选中的账户
        /// </summary>
        /// <returns></returns>
        public List<long> GetAccounts()
        {
            try
            {
                // FindAll requires ItemsSource to be a List. Selected keys are converted with
                // MyConvert.ToLong, with 0 passed as the default.
                return JwComboBox_AccList.ItemsSource.FindAll(acc => { return acc.IsSelected; }).Select(item =>
                {
                    return Prilarix.Common.MyConvert.ToLong(item.Key, 0);
                }).ToList();

            }
            catch (Exception ex)
            {
                LogManager.GetLogger("baidufeedv3").Error("channelcustom.getrule", ex);
            }
            // Reached only after an exception, so callers get an empty list instead of an error.
            return new List<long>();
        }

        /// <summary>
        /// 设置推广主体提示
        /// </summary>
        public void SetSubject(ESubjectType eSubject)
        {

            // Web and Android show one hint, while IOS and Shop show the other. Any other value
            // leaves the current text unchanged.
            switch (eSubject)
            {
                case ESubjectType.Web:
                    JwGroupBox_Subject.ItemsText = "请先选择账户";
                    break;
                case ESubjectType.IOS:
                    JwGroupBox_Subject.ItemsText = "跟随账户类型";
                    break;
                case ESubjectType.Android:
                    JwGroupBox_Subject.ItemsText = "请先选择账户";
                    break;
                case ESubjectType.Shop:
                    JwGroupBox_Subject.ItemsText = "跟随账户类型";
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// Selects the accounts whose ids are the dictionary keys, and the user-name values are
        /// ignored.
        /// </summary>
        public void AccountChangeEvent(Dictionary<long, string> _accItems)
        {
            List<string> keys = new List<string>();
            foreach (long _key in _accItems.Keys)
            {
                keys.Add(_key.ToString());
            }
            // Unlike SetAccounts, this does not detach the selection handler, and the counter text
            // is not updated here.
            JwComboBox_AccList.SetSelectedByKey(keys.ToArray());
        }
        #endregion
    }
}
