/*
 * Builds a popup form that turns chosen accounts, a count, a marketing goal and scene, a budget
 * choice and a naming scheme into new GroupEdit entries, with one SelectedIndex per account. The
 * constructor wires the account selector, the count box, the name-type group and the budget
 * checkbox, so their events keep the two naming panels and the tip label in step. Account lists
 * come in through SetAccountItems or through selector changes, and each time they are copied into
 * the custom-name panel. GetValue, which ResultFilter also calls, checks every input and returns
 * either a failure message or the finished list.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Prilarix.Control;
using Prilarix.QianChuan.Client.Common;
using Prilarix.QianChuan.Client.Controls.Common.AddName;
using Prilarix.QianChuan.Client.Controls.Interface;
using Prilarix.QianChuan.Client.Controls.Models;
using Prilarix.QianChuan.Client.Controls.Modules;
using QuaveNor.Feed.Qianchuan;
using QuaveNor.Ellanix.V4;
using static QuaveNor.Ellanix.V4.Account;
using Prilarix.Common;
// StringHelper is in this client's Common and in Prilarix.Control: the client's own is meant.
using StringHelper = Prilarix.QianChuan.Client.Common.StringHelper;
// ModuleSelectBox's result state, under the name this screen uses.
using ResultEnum = Prilarix.QianChuan.Client.Controls.Models.ResultState;

namespace Prilarix.QianChuan.Client.Controls
{
    using Prilarix.QianChuan.Client.Controls.Models;
    /// <summary>
    /// GroupCreateControl.xaml 的交互逻辑
    /// </summary>
    public partial class GroupCreateControl : UserControlPopup, IResultFilter<List<SelectedIndex<GroupEdit>>>
    {
        /// <summary>
        /// Last count read from tbn_Number; it starts at 1 and only the count handler changes it,
        /// while GetValue reads tbn_Number.Value directly.
        /// </summary>
        int num;
        public GroupCreateControl()
        {
            num = 1;
            Result = new Result<List<SelectedIndex<GroupEdit>>>();
            InitializeComponent();
            //绑定选择器
            JwSelectBox_Account.ItemsChangedEvent += JwSelectBox_Account_ItemsChangedEvent;
            // The inline selector shows items only, with no count and no search; the fuller
            // searchable list opens from its button through GetSelectedItems.
            JwSelectBox_Account.SelectBox.SetStyle = JwSelectBoxStyleTag.OnlyItems;
            JwSelectBox_Account.SelectBox.ShowCount = false;
            JwSelectBox_Account.SelectBox.ShowSearch = false;
            JwSelectBox_Account.SelectBox.SelectionMode = System.Windows.Controls.SelectionMode.Multiple;
            // GetSelectedItems is passed as the button's callback, so the modal picker runs each
            // time the button is used.
            JwSelectBox_Account.SetButton("账户选择器", GetSelectedItems, false);

            //数量
            tbn_Number.ValueChanged += Tbn_Number_ValueChanged;
            //命名
            JwGroupBox_NameType.SelectionChanged += JwGroupBox_NameType_SelectionChanged;
            JwCheckBox_Budget.Checked += JwCheckBox_Budget_Checked;
            JwCheckBox_Budget.Unchecked += JwCheckBox_Budget_Unchecked;
        }

        /// <summary>
        /// Unchecking the no-limit box gives the budget text box back to the user.
        /// </summary>
        private void JwCheckBox_Budget_Unchecked(object sender, RoutedEventArgs e)
        {
            JwTextBox_Budget.IsEnabled = true;
        }

        /// <summary>
        /// Checking the no-limit box clears and locks the budget text, so GetValue takes the
        /// NOLIMIT branch and never reads a stale number.
        /// </summary>
        private void JwCheckBox_Budget_Checked(object sender, RoutedEventArgs e)
        {
            JwTextBox_Budget.Text = null;
            JwTextBox_Budget.IsEnabled = false;
        }

        /// <summary>
        /// Opens a modal, searchable, multi-select picker over the selector's current items and
        /// returns what the user picked there.
        /// </summary>
        List<KeyValueItem> GetSelectedItems()
        {
            var pickData = new ModuleSelectBox
            {
                Width = 360,
                Height = 400,
            };
            pickData.SelectBox.Title = "账户选择器";
            pickData.SelectBox.SetStyle = JwSelectBoxStyleTag.InputAndItems;
            pickData.SelectBox.ShowCount = true;
            pickData.SelectBox.ShowSearch = true;
            pickData.SelectBox.SelectionMode = System.Windows.Controls.SelectionMode.Multiple;
            pickData.SetItemsSource(JwSelectBox_Account.ItemsSource, true);
            // The dialog's boolean result decides whether the picker's selection is used at all.
            bool started = ShellWindow.PopupShowDialog("账户列表", pickData, Window.GetWindow(this));
            if (started)
            {
                return pickData.Result.Data;
            }
            else
            {
                // On cancel an empty list is returned instead of null, so the caller can always
                // enumerate the result.
                return new List<KeyValueItem>();
            }
        }

        private void JwGroupBox_NameType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Key 1 means dynamic naming, which uses one template for every account; any other key
            // shows the per-account custom panel.
            if (JwGroupBox_NameType.GetSelectedKey<int>() == 1)
            {
                GroupNameDynamic.Visibility = Visibility.Visible;
                GroupNameCustom.Visibility = Visibility.Collapsed;
                // The tip is shown only when a template must yield several names, for example a
                // count of 3 yields names numbered 1, 2 and 3.
                if ((int)tbn_Number.Value > 1)
                {
                    JwLabel_GroupNameTips.Visibility = Visibility.Visible;
                }
                else
                {
                    JwLabel_GroupNameTips.Visibility = Visibility.Collapsed;
                }
            }
            else
            {
                GroupNameDynamic.Visibility = Visibility.Collapsed;
                GroupNameCustom.Visibility = Visibility.Visible;
                JwLabel_GroupNameTips.Visibility = Visibility.Collapsed;
            }
        }

        private void Tbn_Number_ValueChanged(object sender, RoutedPropertyChangedEventArgs<string> e)
        {
            try
            {
                num = (int)tbn_Number.Value;
                // The custom-name panel is resized to the new count so it offers one name slot per
                // group.
                GroupNameCustom.UpdateCount(num);
                if (num > 1)
                {
                    JwLabel_GroupNameTips.Visibility = Visibility.Visible;
                }
                else
                {
                    JwLabel_GroupNameTips.Visibility = Visibility.Collapsed;
                }
            }
            catch (Exception ex)
            {
                // Failures while reading or applying the count are logged rather than thrown out
                // of the event handler.
                XLogSys.Print.Error("广告组名过滤器", ex);
            }
        }


        /// <summary>
        /// 选择列表改变时的触发事件
        /// </summary>
        private void JwSelectBox_Account_ItemsChangedEvent()
        {
            ChangeNameItems();
        }

        /// <summary>
        /// Copies the selector's items into a new list and hands that list to the custom-name
        /// panel, so the panel follows the account selection.
        /// </summary>
        private void ChangeNameItems()
        {
            var list = new List<KeyValueItem>();
            foreach (var item in JwSelectBox_Account.ItemsSource)
            {
                list.Add(item);
            }
            GroupNameCustom.UpdateItems(list);
        }

        public Result<List<SelectedIndex<GroupEdit>>> Result
        {
            get;
            private set;
        }
        public Result<List<SelectedIndex<GroupEdit>>> GetValue()
        {
            // The account selector is checked first, and no other field is read unless it reports
            // Ok.
            var itemsResult = JwSelectBox_Account.GetValue();
            if (itemsResult.State != ResultEnum.Ok)
            {
                //账号
                if (itemsResult.Data == null || itemsResult.Data.Count == 0)
                {
                    // A non-Ok result with no data means nothing was chosen; with data present,
                    // the selector's own failure messages are passed on unchanged.
                    return Result.Fail("请选择账户");
                }
                else
                {
                    return Result.Fail(itemsResult.Fails);
                }
            }
            var number = tbn_Number.Value;
            var goal = (EMarketingGoal)JwGroupBox_MarketingGoal.GetSelectedKey<int>();
            var scene = (EMarketingScene)(JwGroupBox_MarketingScene.GetSelectedKey().ToInt(0));
            // NOLIMIT with a null budget is the default; only the unchecked path with a valid
            // amount switches to DAY.
            var tag = EBudgetType.NOLIMIT;
            double? budget = null;
            if (JwCheckBox_Budget.IsChecked == true)
            {
                tag = EBudgetType.NOLIMIT;
            }
            else
            {
                // The typed budget must reach 300: "250" fails, while "500" gives DAY with a
                // budget of 500.
                double maxBudget = JwTextBox_Budget.Text.ToDouble(0);
                if (maxBudget < 300)
                {
                    return Result.Fail("预算不小于300。");
                }
                else
                {
                    tag = EBudgetType.DAY;
                    budget = JwTextBox_Budget.Text.ToDouble(0);
                }
            }
            //项目中的计划
            var selectedIndexeds = new List<SelectedIndex<GroupEdit>>();
            //选项下的计划
            if (JwGroupBox_NameType.GetSelectedKey().ToString().Equals("1"))
            {
                //动态命名
                var text = GroupNameDynamic.GetText();
                if (string.IsNullOrEmpty(text))
                {
                    return Result.Fail("计划名称不能为空");
                }
                // The goal, date and time placeholders are filled once, so every account and index
                // shares the same timestamp, in yyyyMMdd and HHmmss form.
                var name = text.Replace("{推广类型}", goal.ToDesc());
                name = name.Replace("{当前日期}", DateTime.Now.ToString("yyyyMMdd"));
                name = name.Replace("{当前时间}", DateTime.Now.ToString("HHmmss"));
                // Dynamic naming walks the selector's whole ItemsSource and builds one entry per
                // account key.
                foreach (var item in JwSelectBox_Account.ItemsSource)
                {
                    long aid = item.Key.ToLong(0);
                    var groupList = new List<GroupEdit>();
                    // For a count of 3 and a template ending in {序号}, the loop produces names
                    // ending in 1, 2 and 3.
                    for (int i = 0; i < number; i++)
                    {
                        var costName = name.Replace("{序号}", (i + 1) + "");
                        costName = StringHelper.ReplaceSpecialChar(costName);
                        // The limit counts bytes under Encoding.Default, not characters, and it is
                        // checked after special characters are replaced.
                        if (Encoding.Default.GetByteCount(costName) > 100)
                        {
                            // The first name that is too long aborts the whole result, so no
                            // partial list is ever returned.
                            return Result.Fail("计划名称不能长于50个字:" + costName);
                        }
                        groupList.Add(new GroupEdit
                        {
                            AccountId = aid,
                            GroupName = costName,
                            Budget = budget,
                            BudgetMode = tag,
                            MarketingGoal = goal,
                            MarketingScene = scene
                        });
                    }
                    // Each account's groups are wrapped with the same constant arguments 11 and 0,
                    // which both naming modes use.
                    var costSd = new SelectedIndex<GroupEdit>(11, aid, groupList, 0);
                    selectedIndexeds.Add(costSd);
                }
            }
            else
            {
                //自定义命名
                foreach (var item in GroupNameCustom.GetText())
                {
                    // Custom naming takes its accounts and name lists from the panel, keyed by
                    // account id.
                    long aid = item.Key.ToLong(0);
                    var groupList = new List<GroupEdit>();
                    foreach (var name in item.Value)
                    {
                        // Any empty slot fails the whole form.
                        if (string.IsNullOrEmpty(name))
                        {
                            return Result.Fail("计划名称不能为空");
                        }
                        var costName = StringHelper.ReplaceSpecialChar(name);
                        if (Encoding.Default.GetByteCount(costName) > 100)
                        {
                            return Result.Fail("计划名称不能长于50个字:" + costName);
                        }
                        groupList.Add(new GroupEdit
                        {
                            AccountId = aid,
                            GroupName = costName,
                            Budget = budget,
                            BudgetMode = tag,
                            MarketingGoal = goal,
                            MarketingScene = scene
                        });
                    }
                    var costSd = new SelectedIndex<GroupEdit>(11, aid, groupList, 0);
                    selectedIndexeds.Add(costSd);
                }
            }
            return Result.Success(selectedIndexeds);
        }
        /// <summary>
        /// The popup's result check runs the same validation and build steps as GetValue.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public void SetValue(List<SelectedIndex<GroupEdit>> data)
        {

        }
        /// <summary>
        /// Account ids become string keys and names become display values; the same list feeds the
        /// selector and the custom-name panel.
        /// </summary>
        public void SetAccountItems(List<AccItem> items)
        {
            List<KeyValueItem> list = new List<KeyValueItem>();
            foreach (var item in items)
            {
                list.Add(new KeyValueItem
                {
                    Key = item.Aid + "",
                    Value = item.AName
                });
            }
            JwSelectBox_Account.SetItemsSource(list, false);
            GroupNameCustom.UpdateItems(list);
        }
    }
}
