/*
 * Popup for picking one or more accounts. The list is filled at construction from DataHelper using
 * the smart flag, and callers can then preselect accounts, rebuild the list with every configured
 * account except one, or set the title and description. GetValue turns the selection into AccItem
 * objects and fails when nothing is chosen; ResultFilter passes that on to the popup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Documents;
using System.Windows.Threading;
using Prilarix.Baidu.Feed.Client.Common;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
using static QuaveNor.Ellanix.Account;
using Prilarix.SDKV3.Feed.Baidu;
using Prilarix.SDKV3.Ellanix;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    ///     账户选择框,selectAccount
    /// </summary>
    public partial class ModuleSelectAccount : UserControlPopup, IResultFilter<List<AccItem>>
    {
        #region Constructors and Destructors

        /// <summary>
        /// mSmart is set before InitData so the account query uses the caller's flag; the
        /// parameterless constructor keeps the field's default of true.
        /// </summary>
        public ModuleSelectAccount(bool smart = true)
        {
            mSmart = smart;


            InitializeComponent();
            InitData();
        }

        public ModuleSelectAccount()
        {
            InitializeComponent();
            InitData();
        }

        private void InitData()
        {
            // A loading failure is only logged and the list source is not set, so construction
            // still completes.
            try
            {
                JwComboBox_AccList.ItemsSource =
                    DataHelper.GetAccListByMC(mSmart)?.Select(a => new JwComboBoxItem(a, null));
            }
            catch (Exception exp)
            {
                LogHelper.Error("", exp);
            }
        }

        public void SetAccList(List<string> aAccIdList)
        {
            // A null or empty list clears any selection instead of selecting by keys.
            if (aAccIdList != null && aAccIdList.Count > 0)
                JwComboBox_AccList.SetSelectedByKey(aAccIdList.ToArray());
            else
                JwComboBox_AccList.SetSelectedByKey(null);
        }

        public void ScreenAcc(long aAccId)
        {
            // For accounts 1, 2, 3 and aAccId 2, the list is rebuilt with keys "1" and "3", each
            // shown as "Name(ID:n)" with the account as Tag; an id of 0 only clears the selection
            // and keeps the current items.
            if (aAccId != 0)
            {
                List<JwComboBoxItem> aComboBoxItemList = new List<JwComboBoxItem>();
                foreach (var item in AppConfig.AccountList)
                {
                    if (item.Aid != aAccId)
                    {
                        var aComboBoxItem = new JwComboBoxItem()
                        {
                            Key = item.Aid.ToString(),
                            Value = string.Format("{0}(ID:{1})", item.AName, item.Aid),
                            Tag = item
                        };
                        aComboBoxItemList.Add(aComboBoxItem);
                    }
                }
                JwComboBox_AccList.ItemsSource = aComboBoxItemList;
            }
            else
            {
                JwComboBox_AccList.SetSelectedByKey(null);
            }
        }

        public void FilterAccId(long aAccId)
        {
            // Same rebuild as ScreenAcc, but only positive ids filter; zero or negative ids just
            // clear the selection.
            if (aAccId != 0 && aAccId > 0)
            {
                List<JwComboBoxItem> aComboBoxItemList = new List<JwComboBoxItem>();
                foreach (var item in AppConfig.AccountList)
                {
                    if (item.Aid != aAccId)
                    {
                        var aComboBoxItem = new JwComboBoxItem()
                        {
                            Key = item.Aid.ToString(),
                            Value = string.Format("{0}(ID:{1})", item.AName, item.Aid),
                            Tag = item
                        };
                        aComboBoxItemList.Add(aComboBoxItem);
                        JwComboBox_AccList.ItemsSource = aComboBoxItemList;
                    }
                }
            }
            else
            {
                JwComboBox_AccList.SetSelectedByKey(null);
            }
        }

        public void SetTitle(string aText)
        {
            InvokeHelper.Invoke(() => JwLabel_Title.Content = aText, this);
        }

        public void SetDesc(string aText)
        {
            InvokeHelper.Invoke(() => JwLabel_Desc.Content = aText, this);
        }

        #endregion

        #region Members

        /// <summary>
        /// Passed to DataHelper.GetAccListByMC when the account list is loaded.
        /// </summary>
        private bool mSmart = true;

        private Result<List<AccItem>> mResult = new Result<List<AccItem>>();
        #endregion

        #region Public Properties

        public Result<List<AccItem>> Result
        {
            get { return mResult; }
            private set { mResult = value; }
        }

        #endregion

        #region Public Methods and Operators

        public Result<List<AccItem>> GetValue()
        {
            var data = JwComboBox_AccList.GetSelectedItems();

            if (data == null || data.Count == 0)
            {
                return this.Result.Fail("请选择账户");
            }

            var ret = new List<AccItem>();
            foreach (var selected in data)
            {
                // The as cast gives null for a Tag that is not an AccItem, and that null is still
                // added to the list.
                ret.Add(selected.Tag as AccItem);
            }

            return this.Result.Success(ret);
        }

        /// <summary>
        /// Hands the popup the same result as GetValue.
        /// </summary>
        public override IResult ResultFilter()
        {
            var result = this.GetValue();

            return result;
        }

        #endregion

        public void SetValue(List<AccItem> data)
        {
        }
    }
}
