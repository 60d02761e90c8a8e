/*
 * A popup that lists the accounts from AppConfig.AccountList in a multi-select combo box and
 * returns the chosen ones as a Result. Callers configure it before it loads. SetDevlivModellimit
 * narrows the list to accounts whose stored delivery modes include that value, and SetAccList
 * supplies keys to preselect. Both settings are read only in the Loaded handler, so later changes
 * take effect only on the next load. ResultFilter and GetValue build the result from the current
 * selection and fail when nothing is chosen.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

using log4net;

using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using Prilarix.Data.V3;
using QuaveNor.Ellanix;
using static QuaveNor.Ellanix.Account;
using Prilarix.Login.V3;
using Prilarix.HuiChuan.Helper;
using AccountLogin = Prilarix.Login.V3.SLanmenia.Controls.AccountLogin;

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class ModuleSelectAccount : UserControlPopup, IResultFilter<List<AccItem>>
    {
        /// <summary>
        /// -1 turns filtering off; any other value is compared, as text, against each account's
        /// stored delivery mode list.
        /// </summary>
        private Int32 DeliveryModelLimit = -1;
        /// <summary>
        /// Account ids used as combo box keys for preselection; SetAccList replaces this reference
        /// rather than merging into it.
        /// </summary>
        private List<String> FpSelectedIdList = new List<String>();
        /// <summary>
        /// A single Result instance is reused, and every GetValue call sets it to either success or
        /// failure.
        /// </summary>
        Result<List<AccItem>> _Result = new Result<List<AccItem>>();

        /// <summary>
        /// 构造
        /// </summary>
        public ModuleSelectAccount()
        {
            InitializeComponent();

            this.Loaded += (a, b) =>
            {
                try
                {
                    List<JwComboBoxItem> datas = new List<JwComboBoxItem>();
                    foreach (AccItem model in AppConfig.AccountList)
                    {
                        // 传入>=0的值则对账户进行筛选
                        if (DeliveryModelLimit != -1)
                        {
                            // The delivery mode is read as one scalar from the database chosen by
                            // the account's Aid.
                            Object formatObj = Prilarix.Data.V3.HuiChuan.Account
                                .Select(Prilarix.Data.V3.HuiChuan.Account.DeliveryMode)
                                .ExecuteScalar(DBKeyHelper.GetDBIndex(model.Aid));

                            // The account is skipped when the value is null, equals "0", or its
                            // JSON string list lacks the limit. For example, limit 2 keeps an
                            // account storing ["1","2"] and drops one storing ["1"].
                            if (formatObj == null ||
                                formatObj.Equals("0") ||
                                (formatObj != null
                                    && (formatObj.Equals("0")
                                    || (formatObj != null &&
                                        !MyJson.Deserialize<List<String>>(formatObj).Exists(_data => _data.Equals(DeliveryModelLimit.ToString()))))))
                            {
                                continue;
                            }
                        }

                        // The key is the Aid as text so it matches ids passed to SetAccList, and
                        // Tag keeps the AccItem for GetValue to return.
                        JwComboBoxItem item = new JwComboBoxItem()
                        {
                            Key = model.Aid.ToString(),
                            Value = $"{model.AName}({model.Aid})",
                            Tag = model
                        };

                        datas.Add(item);
                    }
                    this.JwComboBox_AccList.ItemsSource = datas;

                    // Preselection runs only after ItemsSource is assigned, because the keys are
                    // matched against the loaded items.
                    if (FpSelectedIdList != null && this.FpSelectedIdList.Count > 0)
                    {
                        this.JwComboBox_AccList.SetSelectedByKey(this.FpSelectedIdList.ToArray());
                    }
                }
                catch (Exception ex)
                {
                    // Any failure while building the list is logged. If it happens before
                    // ItemsSource is assigned, the combo box does not receive the new items.
                    LogManager.GetLogger(typeof(AccountLogin)).Error("", ex);
                }
            };
        }

        /// <summary>
        /// 设置选中的账户
        /// </summary>
        /// <param name="aAccIdList"></param>
        public void SetAccList(List<String> aAccIdList)
        {
            this.FpSelectedIdList.Clear();
            // The caller's list object is kept by reference, not copied.
            this.FpSelectedIdList = aAccIdList;
        }
        /// <summary>
        /// 需要传入对应项目的投放方式
        /// </summary>
        /// <param name="_DeliveryMode"></param>
        public void SetDevlivModellimit(Int32 _DeliveryMode)
        {
            this.DeliveryModelLimit = _DeliveryMode;
        }

        /// <summary>
        /// 标题
        /// </summary>
        /// <param name="aText"></param>
        public void SetTitle(String aText)
        {
            InvokeHelper.Invoke(() =>
            {
                JwLabel_Title.Content = aText;
            }, this);
        }
        /// <summary>
        /// 描述
        /// </summary>
        /// <param name="aText"></param>
        public void SetDesc(String aText)
        {
            InvokeHelper.Invoke(() =>
            {
                JwLabel_Desc.Content = aText;
            }, this);
        }

        /// <summary>
        /// 结果
        /// </summary>
        public Result<List<AccItem>> Result
        {
            get { return _Result; }
            private set
            {
                _Result = value;
            }
        }
        /// <summary>
        /// 结果过滤器
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            return GetValue();
        }
        /// <summary>
        /// 取值
        /// </summary>
        /// <returns></returns>
        public Result<List<AccItem>> GetValue()
        {
            // A null or empty selection yields a failed result with a message; otherwise the
            // AccItems from each Tag are returned in selection order.
            List<JwComboBoxItem> items = this.JwComboBox_AccList.GetSelectedItems();
            if (items == null || items.Count == 0)
            {
                return this.Result.Fail("未选择账户");
            }
            List<AccItem> accs = new List<AccItem>();
            foreach (JwComboBoxItem item in items)
            {
                accs.Add(item.Tag as AccItem);
            }
            return this.Result.Success(accs);
        }
        /// <summary>
        /// 设值
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(List<AccItem> data)
        {

        }
    }
}
