// ModuleSelectAccount: the account picker VideoControl's download opens (SetAccList, SetTitle, SetDesc, Result),
// which no part of the TouTiao client holds; written in the form of 039's on this client's account list and
// filter. It offers the accounts the filter lets through, preselects the given ids and answers the picked ones.
using System;
using System.Collections.Generic;
using Prilarix.Control;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using static QuaveNor.Ellanix.V4.Account;

namespace Prilarix.TouTiao.Client.Controls.Modules
{
    public partial class ModuleSelectAccount : UserControlPopup, IResultFilter<List<AccItem>>
    {
        public ModuleSelectAccount()
        {
            Result = new Result<List<AccItem>>();
            InitializeComponent();
            InitData();
        }

        private void InitData()
        {
            try
            {
                List<JwComboBoxItem> list = new List<JwComboBoxItem>();
                foreach (var item in Prilarix.TouTiao.AppConfig.AccountList)
                {
                    if (Prilarix.TouTiao.AppConfig.IsFilterAcc((int)item.Plat, Prilarix.Common.MyConvert.ToLong(item.Aid, 0)))
                    {
                        list.Add(new JwComboBoxItem { Key = item.Aid.ToString(), Value = item.AName + "(" + item.Aid + ")", Tag = item });
                    }
                }
                JwComboBox_AccList.ItemsSource = list;
            }
            catch (Exception ex)
            {
                Prilarix.TouTiao.Log.Error("查询所有账户出错", ex);
            }
        }

        public void SetAccList(List<string> aAccIdList)
        {
            JwComboBox_AccList.SetSelectedByKey(aAccIdList != null && aAccIdList.Count > 0 ? aAccIdList.ToArray() : null);
        }

        public void SetTitle(string aText)
        {
            JwLabel_Title.Content = aText;
        }

        public void SetDesc(string aText)
        {
            JwLabel_Desc.Content = aText;
        }

        public Result<List<AccItem>> Result { get; private set; }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public Result<List<AccItem>> GetValue()
        {
            List<JwComboBoxItem> items = JwComboBox_AccList.GetSelectedItems();
            if (items == null || items.Count == 0)
            {
                return Result.Fail("请选择账户");
            }
            List<AccItem> accItems = new List<AccItem>();
            foreach (JwComboBoxItem item in items)
            {
                accItems.Add(item.Tag as AccItem);
            }
            return Result.Success(accItems);
        }

        public void SetValue(List<AccItem> data)
        {
        }
    }
}
