/*
 * Collects the settings for creating plans in a popup: an account, a marketing goal and scene, one
 * or more groups, a plan-name template and a count. It returns them as a PlanRuleItem through the
 * ResultFilter override. Changing the account, goal or scene raises an event to the host and
 * clears the picked groups, because the group picker queries local data by exactly these three
 * values. GetValue checks the inputs and expands the name template into one name per requested
 * plan. SetAccountItems fills the account list, and SetValue(PlanRuleItem) switches to an edit
 * mode: account, goal and scene are locked, and a single group-name box replaces the group picker.
 */
using Prilarix.Common;
using QuaveNor.Feed.Qianchuan;
using static QuaveNor.Ellanix.V4.Account;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Linq;
using Prilarix.Control;
using Prilarix.QianChuan.Client.Common;
using Prilarix.QianChuan.Client.Controls;
using Prilarix.QianChuan.Client.Controls.Models;
using Prilarix.QianChuan.Client.Controls.Modules;
// StringHelper is in this client's Common and in Prilarix.Control: the client's own is meant.
using StringHelper = Prilarix.QianChuan.Client.Common.StringHelper;

namespace Prilarix.QianChuan.Client.Controls
{
    /// <summary>
    /// PlanRule.xaml 的交互逻辑
    /// </summary>
    public partial class PlanRule : UserControlPopup, Interface.IResultFilter<PlanRuleItem>
    {
        /// <summary>
        /// 账户Id（KeyId）
        /// </summary>
        public long AccId { get; set; }
        /// <summary>
        /// 推广组Id
        /// </summary>
        public long GroupId { get; set; }
        /// <summary>
        /// 创建方案数量
        /// </summary>
        int _ExpectedNumber = 1;
        /// <summary>
        /// 旧方案名称
        /// </summary>
        public string OldPlanName { get; set; }
        /// <summary>
        /// 账户
        /// </summary>
        public event Action<long> SelectAccountEvent;
        /// <summary>
        /// 投放目标
        /// </summary>
        public event Action<int> SelectRuleEvent;

        /// <summary>
        /// Raised with the selected scene key whenever the scene selection changes; see Init.
        /// </summary>
        public event Action<int> SelectMarketingSceneEvent;

        public PlanRule()
        {
            InitializeComponent();

            // Init must run after InitializeComponent, because it configures and subscribes to
            // controls that the XAML creates.
            Init();

            // 生成方案数量
            tbn_Number.ValueChanged += (a, b) =>
            {
                try
                {
                    _ExpectedNumber = (int)tbn_Number.Value;
                    // The group-name tip is shown only when more than one plan is requested.
                    if (_ExpectedNumber > 1)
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
                    // Errors here are only logged, so a failure leaves the tip's visibility as it
                    // was.
                    LogLocal.Default.Error($"生成方案数量出错", ex);
                }
            };
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {
            JwSelectBox_Group.SelectBox.SetStyle = Prilarix.Control.JwSelectBoxStyleTag.input_multi_Step;
            JwSelectBox_Group.SelectBox.ShowCount = false;
            JwSelectBox_Group.SelectBox.ShowSearch = false;
            JwSelectBox_Group.SelectBox.SelectionMode = SelectionMode.Multiple;
            // Fake_Groups is the callback that supplies the picked groups; this box only shows
            // them, while searching and counting are offered in the dialog that Fake_Groups opens.
            JwSelectBox_Group.SetButton("选择推广组", Fake_Groups, false);
            JwGroupBox_MarketingGoal.SelectionChanged += JwGroupBox_MarketingGoal_SelectionChanged;
            // A scene change reports the new scene key and empties the picked groups, since the
            // groups Fake_Groups lists are filtered by scene.
            JwGroupBox_MarketingScene.SelectionChanged += (a, b) =>
            {
                SelectMarketingSceneEvent?.Invoke(JwGroupBox_MarketingScene.GetSelectedKey<int>());
                JwSelectBox_Group.SetItemsSource(new List<KeyValueItem>(), true);
            };
        }

        /// <summary>
        /// 投放目标切换
        /// </summary>
        private void JwGroupBox_MarketingGoal_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The parameterless SetValue calls this handler with null arguments to replay a goal
            // change, so it must not read sender or e.
            SelectRuleEvent?.Invoke(JwGroupBox_MarketingGoal.GetSelectedKey<int>());
            JwSelectBox_Group.SetItemsSource(new List<KeyValueItem>(), true);
        }

        /// <summary>
        /// Returns the groups picked in a modal dialog, or an empty list when no account is chosen
        /// or the dialog is cancelled.
        /// </summary>
        private List<KeyValueItem> Fake_Groups()
        {
            var result = new List<KeyValueItem>();
            // AccId is set by SetAccountItems or by the account selection handler; until one of
            // them runs, no dialog opens.
            if (AccId <= 0)
            {
                return result;
            }

            var gm = new ModuleSelectBox();
            // 设置宽高
            gm.Width = 360;
            gm.Height = 400;
            // 设置Title提示文案
            gm.SelectBox.Title = "推广组名称";
            // 选择样式
            gm.SelectBox.SetStyle = JwSelectBoxStyleTag.table;
            // 是否显示计数
            gm.SelectBox.ShowCount = true;
            // 是否搜索
            gm.SelectBox.ShowSearch = true;
            // 是否多选
            gm.SelectBox.SelectionMode = SelectionMode.Multiple;

            // The current goal and scene keys, together with AccId, filter the groups read from
            // local data.
            int marketingGoal = JwGroupBox_MarketingGoal.GetSelectedKey<int>();
            int marketingScene = JwGroupBox_MarketingScene.GetSelectedKey<int>();

            gm.SetItemsSource(Prilarix.QianChuan.Client.Helpers.LocalDataQuery.GetGroupsByMarketing(AccId, marketingGoal, marketingScene, null), true);
            // 弹出选择框
            if (ShellWindow.PopupShowDialog("推广组", gm, Window.GetWindow(this)))
            {
                // Only a confirmed dialog returns its picked items.
                return gm.Result.Data;
            }

            return new List<KeyValueItem>();
        }

        /// <summary>
        /// Result
        /// </summary>
        public Result<PlanRuleItem> Result { get; private set; } = new Result<PlanRuleItem>();

        /// <summary>
        /// 获取选择结果
        /// </summary>
        public override Interface.IResult ResultFilter()
        {
            // Delegates to GetValue, so the popup receives the same failures that GetValue
            // reports.
            return GetValue();
        }

        /// <summary>
        /// 获取选中项值
        /// </summary>
        public Result<PlanRuleItem> GetValue()
        {
            // Builds the item step by step and returns at the first failed check, so a failure
            // never carries a partly filled item.
            var value = new PlanRuleItem();
            value.GroupIds = new List<long>();
            value.PlanNames = new List<string>();
            //账户
            var accId = JwComboBox_AccList.GetSelectedKey<long>();
            value.AccId = accId;
            //生成数量
            var _num = tbn_Number.Value;
            //投放目标
            var marketingGoal = (EMarketingGoal)JwGroupBox_MarketingGoal.GetSelectedKey<int>();
            value.MarketingGoal = marketingGoal;
            //投放场景
            var marketingScene = MyConvert.ToInt(JwGroupBox_MarketingScene.GetSelectedKey(), 0);
            value.MarketingScene = (EMarketingScene)marketingScene;
            // Fails only when no group is picked and the group-name text is also empty; this check
            // ignores which of the two boxes is visible.
            if (JwSelectBox_Group.ItemsSource.Count == 0 && string.IsNullOrEmpty(JwTextBox_GroupName.Text))
            {
                return Result.Fail("推广组名称不能为空");
            }

            foreach (var item in JwSelectBox_Group.ItemsSource)
            {
                value.GroupIds.Add(MyConvert.ToLong(item.Key, 0));
            }

            // In edit mode the group-name box is visible, and its text is parsed into the id list
            // as well.
            if (JwGroupBox_GroupName.Visibility == Visibility.Visible)
            {
                value.GroupIds.Add(MyConvert.ToLong(JwTextBox_GroupName.Text, 0));
            }

            // A preset GroupId replaces every id gathered above, leaving exactly one.
            if (GroupId > 0)
            {
                value.GroupIds.Clear();
                value.GroupIds.Add(GroupId);
            }

            var groupNames = GroupNameDynamic.GetText();

            // An empty template fails before any name is produced.
            if (string.IsNullOrEmpty(groupNames))
            {
                return Result.Fail("计划名称格式不正确");
            }

            // These placeholders are replaced once, before the loop, so every name in a batch
            // shares the same goal, date and time text.
            var newText = groupNames.Replace("{广告目标}", marketingGoal.ToDesc());
            newText = newText.Replace("{日期}", DateTime.Now.ToString("yy年MM月dd日"));
            newText = newText.Replace("{时间}", DateTime.Now.ToString("HH:mm"));

            // Example: a count of 3 and the template "A{***}" give A1, A2 and A3; a template
            // without {***} gives three identical names.
            for (int i = 0; i < _num; i++)
            {
                var _str = newText.Replace("{***}", (i + 1).ToString());
                // Special characters are replaced before the length check, so the measured text is
                // exactly the name that is stored.
                _str = StringHelper.ReplaceSpecialChar(_str);

                // Length is counted in bytes under Encoding.Default, so one character can count as
                // more than one byte; the first name over 100 bytes fails the whole call.
                if (System.Text.Encoding.Default.GetByteCount(_str) > 100)
                {
                    return Result.Fail("长度超过了限制,当前名称为:" + _str);
                }

                value.PlanNames.Add(_str);
            }

            // OldPlanName is copied only when it is non-empty; otherwise the item keeps its
            // default.
            if (!string.IsNullOrEmpty(this.OldPlanName))
            {
                value.OldPlanName = this.OldPlanName;
            }

            // Success is returned only after every name has passed the length check.
            return Result.Success(value);
        }

        /// <summary>
        /// 设置选中项
        /// </summary>
        public void SetValue(PlanRuleItem data)
        {
            //账户
            JwComboBox_AccList.IsEnabled = false;
            //投放目标
            JwGroupBox_MarketingGoal.IsEnabled = false;
            //投放场景
            JwGroupBox_MarketingScene.IsEnabled = false;
            //生成数量
            JwGroupBox_Number.Visibility = Visibility.Collapsed;
            //推广组
            JwGroupBox_Group.Visibility = Visibility.Collapsed;
            //推广组名称
            JwGroupBox_GroupName.Visibility = Visibility.Visible;
            //投放目标
            JwGroupBox_MarketingGoal.SetSelectedByKey<int>((int)data.MarketingGoal);
            //投放场景
            JwGroupBox_MarketingScene.SetSelectedByKey<int>((int)data.MarketingScene);
            //推广组名称
            JwTextBox_GroupName.Text = data.GroupName;
            //计划名称
            GroupNameDynamic.TextBox_Name.Text = data.PlanNames.First();
        }

        /// <summary>
        /// 设置参数
        /// </summary>
        public void SetValue()
        {
            // Replays a goal change so the host receives the current goal key and the picked
            // groups are cleared.
            JwGroupBox_MarketingGoal_SelectionChanged(null, null);
        }

        /// <summary>
        /// 刷新账户
        /// </summary>
        public void SetAccountItems(List<AccItem> items)
        {
            // The choices come from AppConfig.AccountList filtered by IsFilterAcc; the items
            // argument is used only to preselect an account.
            var list = new List<JwComboBoxItem>();
            foreach (var item in AppConfig.AccountList)
            {
                if (AppConfig.IsFilterAcc((int)item.Plat, MyConvert.ToLong(item.Aid, 0)))
                {
                    list.Add(new JwComboBoxItem()
                    {
                        Key = item.Aid.ToString(),
                        Value = item.AName
                    });
                }
            }

            var ids = new List<string>();
            JwComboBox_AccList.ItemsSource = list;
            // A null items argument leaves no account preselected.
            if (items != null)
            {
                foreach (var item in items)
                {
                    ids.Add(item.Aid.ToString());
                }
            }

            // The same handler serves Selected and Unselected, so deselecting also re-reads the
            // key and clears the groups.
            JwComboBox_AccList.Selected += JwComboBox_AccList_Selected;
            JwComboBox_AccList.Unselected += JwComboBox_AccList_Selected;

            if (ids.Count > 0)
            {
                // Only the first entry of items is preselected, and the rest are ignored; AccId is
                // set directly from that id so that Fake_Groups can use it.
                JwComboBox_AccList.SetSelectedByKey(ids.First());

                AccId = MyConvert.ToLong(ids.First(), 0);
            }
        }

        private void JwComboBox_AccList_Selected(JwComboBoxItem a)
        {
            AccId = JwComboBox_AccList.GetSelectedKey<long>();
            // Picked groups belong to the previous account, so they are cleared before the host is
            // told of the change.
            JwSelectBox_Group.SetItemsSource(new List<KeyValueItem>(), true);
            // The event fires after AccId is updated, so handlers that read it see the new
            // account.
            SelectAccountEvent?.Invoke(AccId);
        }
    }

    /// <summary>
    /// 方案规则
    /// </summary>
    public class PlanRuleItem
    {
        /// <summary>
        /// 账户Id（KeyId）
        /// </summary>
        public long AccId { get; set; }
        /// <summary>
        /// 推广组ID
        /// </summary>
        public List<long> GroupIds { get; set; }
        /// <summary>
        /// 推广组名称
        /// </summary>
        public string GroupName { get; set; }
        /// <summary>
        /// 方案名称
        /// </summary>
        public List<string> PlanNames { get; set; }
        /// <summary>
        /// 旧方案名称
        /// </summary>
        public string OldPlanName { get; set; }
        /// <summary>
        /// 投放目标
        /// </summary>
        public EMarketingGoal MarketingGoal { get; set; }
        /// <summary>
        /// 投放场景
        /// </summary>
        public EMarketingScene MarketingScene { get; set; }
        /// <summary>
        /// 推广方式
        /// </summary>
        public EPromotionWay PromotionWay { get; set; }
    }
}
