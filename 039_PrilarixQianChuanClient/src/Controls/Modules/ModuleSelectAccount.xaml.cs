/*
 * Lists the configured accounts that pass AppConfig.IsFilterAcc in a multi-select combo box inside
 * a popup, and reports the chosen ones as a list of AccItem. Each combo entry carries its account
 * id as Key, a display text, and the AccItem itself as Tag. SetAccList preselects entries by
 * matching Key against account ids, and GetValue turns the selected entries back into AccItem
 * objects through their Tag. ResultFilter is the popup's entry point and simply returns GetValue's
 * result.
 */
using Prilarix.QianChuan.Client.Controls.Interface;
using Prilarix.QianChuan.Client.Controls.Models;
using System.Collections.Generic;
using static QuaveNor.Ellanix.V4.Account;
using System;
using System.Runtime.CompilerServices;
using Prilarix.QianChuan.Client.Controls.Modules;
using Prilarix.Control;
namespace Prilarix.QianChuan.Client.Controls.Modules
{
    /// <summary>
    /// ModuleSelectAccount.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleSelectAccount : UserControlPopup, IResultFilter<List<AccItem>>
    {
        public ModuleSelectAccount()
        {
            // The same Result instance is reused, so every GetValue call goes through this one
            // object.
            this.Result = new Result<List<AccItem>>();
            // InitializeComponent must run before InitData, which fills JwComboBox_AccList created
            // here.
            this.InitializeComponent();
            this.InitData();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitData()
        {
            try
            {
                List<JwComboBoxItem> list = new List<JwComboBoxItem>();
                foreach (var item in AppConfig.AccountList)
                {
                    // An account is listed only when IsFilterAcc returns true for its platform as
                    // int and its Aid as long, with 0 used when Aid does not convert.
                    if (AppConfig.IsFilterAcc((int)item.Plat, Prilarix.Common.MyConvert.ToLong(item.Aid, 0)))
                    {
                        // For example, AName "Shop" with Aid 123 gives Key "123" and Value
                        // "Shop(123)"; Key is what SetAccList matches on.
                        JwComboBoxItem jwComboBoxItem = new JwComboBoxItem
                        {
                            Key = item.Aid.ToString(),
                            Value = item.AName + "(" + item.Aid + ")",
                            Tag = item
                        };
                        list.Add(jwComboBoxItem);
                    }
                }
                // On an exception the error is logged and the combo box gets no item source,
                // leaving the popup with nothing to pick.
                this.JwComboBox_AccList.ItemsSource = list;
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("查询所有账户出错", ex);
            }
        }

        /// <summary>
        /// 设置可选账户
        /// </summary>
        /// <param name="aAccIdList"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetAccList(List<string> aAccIdList)
        {
            // A null or empty list passes null to SetSelectedByKey instead of an empty array.
            if (aAccIdList != null && aAccIdList.Count > 0)
            {
                this.JwComboBox_AccList.SetSelectedByKey(aAccIdList.ToArray());
            }
            else
            {
                this.JwComboBox_AccList.SetSelectedByKey(null);
            }
        }

        /// <summary>
        /// 标题
        /// </summary>
        /// <param name="aText"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetTitle(String aText)
        {
            InvokeHelper.Invoke(new Action(()=> {
                this.JwLabel_Title.Content = aText;
            }),this);
        }

        /// <summary>
        /// 标题描述
        /// </summary>
        /// <param name="aText"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetDesc(String aText)
        {
            InvokeHelper.Invoke(new Action(() => {
                this.JwLabel_Desc.Content = aText;
            }), this);
        }
        /// <summary>
        /// 数据源
        /// </summary>
        public Result<List<AccItem>> Result { get; private set; }

        /// <summary>
        /// 数据源
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IResult ResultFilter()
        {
            return this.GetValue();
        }

        /// <summary>
        /// 数据源
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<List<AccItem>> GetValue()
        {
            List<JwComboBoxItem> items = this.JwComboBox_AccList.GetSelectedItems();
            if (items == null || items.Count == 0)
            {
                // With nothing selected the result is a failure carrying the message, not an empty
                // list.
                return this.Result.Fail("请选择账户");
            }

            List<AccItem> accItems = new List<AccItem>();
            foreach (JwComboBoxItem item in items)
            {
                // Tags are always AccItem objects set in InitData, so the cast yields the original
                // account records.
                accItems.Add(item.Tag as AccItem);
            }
            return this.Result.Success(accItems);
        }

        /// <summary>
        /// 自定义设置值
        /// </summary>
        /// <param name="data"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetValue(List<AccItem> data)
        {
        }
    }
}
