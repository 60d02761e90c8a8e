/*
 * A popup editor for one group's name. SetValue takes the first entry of the supplied list, keeps
 * its account id and first GroupEdit, and shows that name in the text box. GetValue writes the
 * trimmed text back into that same GroupEdit object and wraps it in a one-entry success result.
 * SetValue must run with non-empty data before GetValue, which uses the stored GroupEdit.
 */
using Prilarix.Control;
using Prilarix.QianChuan.Client.Controls.Interface;
using Prilarix.QianChuan.Client.Controls.Models;
using QuaveNor.Feed.Qianchuan;
using QuaveNor.Ellanix.V4;
using System;
using System.Collections.Generic;
using System.Windows;

namespace Prilarix.QianChuan.Client.Controls
{
    using Prilarix.QianChuan.Client.Controls.Models;
    /// <summary>
    /// GroupEditControl.xaml 的交互逻辑
    /// </summary>
    public partial class GroupEditControl : UserControlPopup, IResultFilter<List<SelectedIndex<GroupEdit>>>
    {
        long AccId;
        GroupEdit GroupEdit;
        public GroupEditControl()
        {
            Result = new Result<List<SelectedIndex<GroupEdit>>>();
            InitializeComponent();

        }

        private void JwButton_OK_Click(object sender, RoutedEventArgs e)
        {
           
        }

        private void JwButton_Cancel_Click(object sender, RoutedEventArgs e)
        {
            
        }

        public Result<List<SelectedIndex<GroupEdit>>> Result
        {
            get;
            private set;
        }
        public override IResult ResultFilter()
        {
            // The popup base receives the same result that GetValue builds.
            return GetValue();
        }
        public Result<List<SelectedIndex<GroupEdit>>> GetValue()
        {
            GroupEdit.AccountId = AccId;
            GroupEdit.GroupName = JwTextBox_GroupName.Text.Trim();
            // Budget mode and budget are reset to null on every call rather than kept from
            // SetValue.
            GroupEdit.BudgetMode = null;
            GroupEdit.Budget = null;
            var selectedIndex = new SelectedIndex<GroupEdit>(11, AccId, new List<GroupEdit> { GroupEdit }, 0);
            return Result.Success(new List<SelectedIndex<GroupEdit>> { selectedIndex });
        }

        public void SetValue(List<SelectedIndex<GroupEdit>> data)
        {
            try
            {
                // On null or empty input the fields stay as they were.
                if (data == null || data.Count == 0)
                {
                    return;
                }
                AccId = data[0].accId;
                // Only the first key of the first entry is used; an empty keys list throws, and
                // the catch below logs it instead of rethrowing.
                GroupEdit = data[0].keys[0];


                JwTextBox_GroupName.Text = GroupEdit.GroupName;

            }
            catch (Exception ex)
            {
                XLogSys.Print.Error("设置广告计划编辑窗口时报错。", ex);
            }
        }
    }
}
