/*
 * Drives the rule section of the plan-creation form, keeping the chosen account id and the current
 * delivery type in fields and wiring the form's selectors together. Picking a name type switches
 * between the dynamic and custom name panels. Changing the delivery type clears any groups already
 * chosen. The group selector opens a multi-select popup filled from the stored group list.
 * SetAccountItems fills the account list and selects its first entry, so the account field is set
 * without user action.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data;
using Prilarix.HuiChuan.Helper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace Prilarix.HuiChuan.Client.Controls.Plan.Modules
{
    /// <summary>
    /// 创建中的任务规则配置
    /// </summary>
    public partial class PlanCreateRules : UserControl
    {
        /// <summary>
        /// Stored as given by SetAccountItems; the shown code only keeps it.
        /// </summary>
        private List<KeyValueItem> accounts;
        /// <summary>
        /// Id of the account picked in the combo box; stays 0 until a selection whose tag is a
        /// KeyValueItem arrives.
        /// </summary>
        private long account = 0;
        /// <summary>
        /// Last seen delivery type key, which JwGroupBox_Type_Selected uses to ignore a
        /// re-selection of the same type.
        /// </summary>
        private int groupType = 0;
        public PlanCreateRules()
        {
            InitializeComponent();

            this.JwGroupBox_NameType.Selected += (a) =>
            {
                // Key "0" shows the dynamic name panel and any other key shows the custom name
                // field, so exactly one of the two is visible after each selection.
                if (string.Equals(a.Key.ToString(), "0"))
                {
                    this.PlanNameDynamic.Visibility = Visibility.Visible;
                    this.PlanNameCustom.Visibility = Visibility.Collapsed;
                }
                else
                {
                    this.PlanNameDynamic.Visibility = Visibility.Collapsed;
                    this.PlanNameCustom.Visibility = Visibility.Visible;
                }
            };

            // Read before the handler is attached, so the first real change is compared against
            // the initial selection rather than against 0.
            this.groupType = Convert.ToInt32(this.JwGroupBox_Type.GetSelectedKey());
            this.JwGroupBox_Type.Selected += JwGroupBox_Type_Selected;
            //账户下拉选项修改
            this.JwComboBox_AccountItmes.SelectionChanged += (a, b) =>
             {
                 if (b.AddedItems.Count > 0)
                 {
                     //获得选项内容
                     var item = b.AddedItems[0] as JwComboBoxItem;
                     if (item != null)
                     {
                         //更新账户值
                         var keyValue = item.Tag as KeyValueItem;
                         if (keyValue != null)
                         {
                             // The tag key must be convertible to long, otherwise Convert.ToInt64
                             // throws.
                             this.account = Convert.ToInt64(keyValue.Key);
                         }
                     }
                 }
             };


            //选择打包分组
            this.JwSelectBox_Group.SetButton(CButtonLang.SelectBox_Value, () =>
             {
                 SelectBoxData content = new SelectBoxData()
                 {
                     Width = 360,
                     Height = 400,
                 };
                 content.SelectBox.Title = CButtonLang.SelectGroup;
                 content.SelectBox.SetStyle = JwSelectBoxStyleTag.Double;
                 content.SelectBox.ShowCount = true;
                 content.SelectBox.ShowSearch = true;
                 content.SelectBox.SelectionMode = SelectionMode.Multiple;
                 content.SetItemsSource(FeedHuiChuan.Core_Group.GetGroups(), true);

                 object resultData;
                 // Modal popup: on confirm the result is cast to List<KeyValueItem>, and on cancel
                 // an empty list is returned, so the selector always receives a list.
                 var show = ShellWindow.PopupShowDialog(CButtonLang.Select, content, Window.GetWindow(this), out resultData);
                 if (show)
                 {
                     return (List<KeyValueItem>)resultData;
                 }
                 return new List<KeyValueItem>();
             }, false);
        }

        private void JwGroupBox_Type_Selected(KeyValueItem obj)
        {
            int _groupType = Convert.ToInt32(obj.Key);
            // Same type as before, so the chosen groups are kept.
            if (this.groupType == _groupType)
            {
                return;
            }
            this.groupType = _groupType;
            //切换投放方式后清空已选分组
            if (this.JwSelectBox_Group.ItemsSource.Count <= 0)
            {
                return;
            }
            // Groups chosen under one type are dropped when the type changes; for example,
            // switching from key 1 to key 2 with three groups selected leaves the selector empty.
            this.JwSelectBox_Group.SetItemsSource(new List<KeyValueItem>(), true);
        }

        /// <summary>
        /// 初始化账户选项绑定组中心含有的账户UserName
        /// </summary>
        /// <param name="items"></param>
        public void SetAccountItems(List<KeyValueItem> items)
        {
            this.accounts = items;
            //循环初始化
            foreach (var item in items)
            {
                // Each item shows as "key-value" and carries its KeyValueItem in Tag, which the
                // selection handler reads back; items are appended to whatever the combo box
                // already holds.
                this.JwComboBox_AccountItmes.Items.Add(new JwComboBoxItem()
                {
                    //下拉框-内容
                    Content = $"{item.Key}-{item.Value}",
                    Tag = item,
                });
            }
            //默认选项
            this.JwComboBox_AccountItmes.SelectedIndex = 0;
        }
    }
}
