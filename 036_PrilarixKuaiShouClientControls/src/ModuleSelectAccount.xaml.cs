/*
 * Shows a popup where the user selects accounts from AppConfig.AccountList in a combo box and
 * returns the matching AccItem objects. The constructor fills the box once, keying each entry by
 * account id and keeping the AccItem in its Tag. SetAccList preselects entries by id, and SetTitle
 * and SetDesc set the two labels. ResultFilter calls GetValue, which fails when nothing is
 * selected and otherwise maps the selected entries back to their AccItem objects.
 */
using Prilarix.Control;
using static QuaveNor.Ellanix.V4.Account;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// ModuleSelectAccount.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleSelectAccount : UserControlPopup, IResultFilter<List<AccItem>>
    {
        /// <summary>
        /// 实现接口：结果筛选器
        /// </summary>
        public Result<List<AccItem>> Result { get; private set; } = new Result<List<AccItem>>();
        /// <summary>
        /// constructor
        /// </summary>
        public ModuleSelectAccount()
        {
            InitializeComponent();
            // Init runs only here, so the combo box shows AppConfig.AccountList as it was when the
            // control was built.
            Init();
        }
        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {
            try
            {

                List<JwComboBoxItem> lstAccount = new List<JwComboBoxItem>();
                // For an account with AName "Shop" and Aid 123, the entry gets Key "123" and the
                // display text "Shop - 123".
                foreach (AccItem item in AppConfig.AccountList)
                {
                    JwComboBoxItem temp = new JwComboBoxItem();
                    temp.Key = item.Aid.ToString();
                    temp.Value = $"{item.AName} - {item.Aid}";
                    // Keeping the AccItem in Tag lets GetValue return the original objects without
                    // looking them up again by key.
                    temp.Tag = item;

                    lstAccount.Add(temp);
                }
                this.JwComboBox_AccList.ItemsSource = lstAccount;
            }
            catch (Exception ex)
            {
                // If anything throws while the list is built, the error is logged and ItemsSource
                // is not assigned, so the box keeps whatever items it had before.
                Logger.Error("", ex);
            }

        }
        /// <summary>
        /// setAccList
        /// </summary>
        /// <param name="aAccIdList"></param>
        public void SetAccList(List<string> aAccIdList)
        {
            // Both branches go through SetSelectedByKey; a null or empty id list is passed on as
            // null rather than as an empty array.
            if (aAccIdList != null && aAccIdList.Count > 0)
            {
                JwComboBox_AccList.SetSelectedByKey(aAccIdList.ToArray());
            }
            else
            {
                JwComboBox_AccList.SetSelectedByKey(null);
            }
        }
        /// <summary>
        /// 设置Title
        /// </summary>
        /// <param name="aText"></param>
        public void SetTitle(string aText)
        {
            // The assignment is passed as a lambda to InvokeHelper.Invoke along with this control
            // instead of being set directly, and SetDesc does the same.
            InvokeHelper.Invoke(this, () => { this.JwLabel_Title.Content = aText; });
        }
        /// <summary>
        /// 设置
        /// </summary>
        /// <param name="aText"></param>
        public void SetDesc(string aText)
        {
            InvokeHelper.Invoke(this, () => { this.JwLabel_Desc.Content = aText; });

        }
        /// <summary>
        /// 结果规格
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            return this.GetValue();
        }
        /// <summary>
        /// 取数据
        /// </summary>
        /// <returns></returns>
        public Result<List<AccItem>> GetValue()
        {
            List<JwComboBoxItem> lst = JwComboBox_AccList.GetSelectedItems();
            // Selecting nothing gives a failure with a prompt message instead of an empty success
            // list.
            if (lst == null || lst.Count == 0)
            {
                return this.Result.Fail("请选择账户。");
            }

            List<AccItem> lstAccItem = new List<AccItem>();
            foreach (var v in lst)
            {
                // Because of the as cast, an entry whose Tag is not an AccItem adds null, and the
                // result still counts as a success.
                lstAccItem.Add(v.Tag as AccItem);
            }

            return this.Result.Success(lstAccItem);
        }
        /// <summary>
        /// 赋值
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(List<AccItem> data)
        {
        }
    }
}
