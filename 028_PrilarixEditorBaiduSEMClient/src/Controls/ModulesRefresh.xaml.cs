/*
 * Shows the accounts in a multi-select combo box, pre-selects the ones already chosen, and returns
 * the selected account IDs as an AcountItem. SetAccountItems has to fill the list before GetValue
 * can return any IDs, and ResultFilter delegates to GetValue when the popup is confirmed.
 */
using Prilarix.Control;
using System.Collections.Generic;
using System;
using static QuaveNor.Ellanix.V4.Account;
using Prilarix.Editor.BaiduSEM.Model;
using System.Linq;
using Prilarix.Common;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{

    /// <summary>
    /// ModulesRefresh.xaml 的交互逻辑
    /// </summary>
    public partial class ModulesRefresh : UserControlPopup, IResultFilter<ModulesRefresh.AcountItem>
    {

        /// <summary>
        /// 规定输出格式
        /// </summary>
        private readonly Result<AcountItem> m_Result = new Result<AcountItem>();
        public ModulesRefresh()
        {
            InitializeComponent();



        }
        /// <summary>
        /// 账户选择列表
        /// </summary>
        /// <param name="selectItem">已经选择的数据列表</param>
        public void SetAccountItems(List<AccItem> items, List<MLeftTreeFilter> selectItem)
        {
            //已经选择的数据列表
            List<string> selectItems = new List<string>();

            // A null or empty account list returns early and leaves the combo box's existing items
            // untouched.
            if (items == null || items.Count <= 0)
            {
                return;
            }

            List<JwComboBoxItem> comboboxitem = new List<JwComboBoxItem>();

            // Each account becomes one item keyed by its Aid as a string and shown as "Aid -
            // AName", carrying the same key and name in a KeyValueItem tag.
            foreach (var item in items)
            {
                //创建打开平台权限的list列表数据
                var kv = new KeyValueItem()
                {
                    Key = item.Aid.ToString(),
                    Value = item.AName
                };

                //生成选择框数据
                JwComboBoxItem accitem = new JwComboBoxItem()
                {
                    Key = item.Aid.ToString(),
                    Value = item.AName,
                    Content = item.Aid + " - " + item.AName,
                    Tag = kv
                };


                comboboxitem.Add(accitem);
            }


            JwComboBox_Account.ItemsSource = comboboxitem;

            //设置已经选择的数据列表
            if (selectItem.Count > 0)
            {
                foreach (var item in selectItem)
                {

                    // Keys accumulate and the selection is set again with the growing array on
                    // each pass, so the last call passes the account IDs of all entries in
                    // selectItem.
                    selectItems.Add(item.accId.ToString());
                    JwComboBox_Account.SetSelectedByKey(selectItems.ToArray());

                }
            }



        }

        public Result<ModulesRefresh.AcountItem> Result
        {
            get { return m_Result; }
        }


        /// <summary>
        /// 实现IResultFilter<T1> 接口中的方法
        /// </summary>
        /// <returns>IResult</returns>
        public override IResult ResultFilter()
        {
            return this.GetValue();
        }

        /// <summary>
        /// 实现IResultFilter<TItem> 接口中的方法
        /// </summary>
        /// <returns>Result<TItem></returns>
        public Result<AcountItem> GetValue()
        {
            AcountItem rv = new AcountItem();
            List<long> aids = new List<long>();

            var selectCombobox = JwComboBox_Account.GetItemsKeys();

            // Only a null key list counts as no selection; an empty list carries on and succeeds.
            if (selectCombobox == null)
            {
                return this.Result.Fail("未选择账户");
            }


            foreach (var item in selectCombobox)
            {
                // Keys are converted back to long with 0L as the default; keys "100" and "200"
                // give accid [100, 200].
                aids.Add(MyConvert.ToLong(item.ToString(), 0L));
            }

            // With no keys accid is left unassigned, so a successful result can carry a null list.
            if (aids.Count > 0)
            {
                rv.accid = aids;
            }

            return this.Result.Success(rv);
        }


        /// <summary>
        /// 实现IResultFilter<T1> 接口中的方法
        /// </summary>
        public void SetValue(AcountItem data)
        {

        }

        /// <summary>
        /// 模块传递
        /// </summary>
        public class AcountItem
        {

            /// <summary>
            /// 账户列表
            /// </summary>
            public List<long> accid { get; set; }

        }
    }
}
