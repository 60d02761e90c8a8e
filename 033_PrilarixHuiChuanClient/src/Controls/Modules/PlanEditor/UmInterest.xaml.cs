/*
 * Shows a levelled tree of audience interests in MyJwUnionBox and converts its selection to and
 * from UminterestModel lists. Init loads the items from the interest configuration JSON and wires
 * two buttons that toggle select-all, one for level 0 and one for the level-1 items currently
 * listed. SetValue selects items by interest id, and GetValue, which ResultFilter returns, reads
 * every selected item back into models. Item keys are interest ids as text and parents are parent
 * ids as text, which is what lets both directions line up.
 */
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.HuiChuan.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;

namespace Prilarix.HuiChuan.Client.Controls.Modules.PlanEditor
{
    /// <summary>
    /// UmInterest.xaml 的交互逻辑
    /// </summary>
    public partial class UmInterest : UserControlPopup, IResultFilter<List<UminterestModel>>
    {
        public Result<List<UminterestModel>> Result { get; private set; } = new Result<List<UminterestModel>>();
        public UmInterest()
        {
            InitializeComponent();
            // Init must follow InitializeComponent, since it uses the named controls that call
            // creates.
            Init();
        }

        private void Init()
        {
            MyJwUnionBox.SetDataSource(GetUnionItemByInterestList());
            JwButton_All_0.Click += JwButton_All_0_Click;
            JwButton_All_1.Click += JwButton_All_1_Click;
        }

        private void JwButton_All_1_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var mRuleItems = new List<string>();
                var parentId = string.Empty;
                // parentId ends as the Parent of the last listed item, and the check below counts
                // selected items under that one parent only.
                foreach (JwUnionBoxItem item in JwUnionBoxItem_1.Items)
                {
                    mRuleItems.Add(item.Key);
                    parentId = item.Parent;
                }
                // Toggle rule, e.g. with 4 children of parent 12 listed: if 4 selected items have
                // parent 12 they are all deselected, otherwise the whole level is selected through
                // SetLevelSelected(1).
                if (mRuleItems.Count == this.MyJwUnionBox.GetSelectedItems(1).FindAll(s => s.Parent.Equals(parentId)).Count)
                {
                    // 取消全部选中
                    this.MyJwUnionBox.RemoveSelectedKeys(mRuleItems.ToArray());
                    return;
                }
                this.MyJwUnionBox.SetLevelSelected(1);
            }
            catch (Exception ex)
            {
                // Any failure is reported to the user instead of leaving the click handler as an
                // exception.
                this.Error("设置失败", ex);
            }
        }

        private void JwButton_All_0_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var mRuleItems = new List<string>();
                foreach (JwUnionBoxItem item in JwUnionBoxItem_0.Items)
                {
                    mRuleItems.Add(item.Key);
                }
                // Level 0 compares the number of listed level-0 keys with all selected level-0
                // items, with no parent filter.
                if (mRuleItems.Count == this.MyJwUnionBox.GetSelectedItems(0).Count)
                {
                    // 取消全部选中
                    this.MyJwUnionBox.RemoveSelectedKeys(mRuleItems.ToArray());
                    return;
                }
                this.MyJwUnionBox.SetLevelSelected(0);
            }
            catch (Exception ex)
            {
                this.Error("设置失败", ex);
            }
        }

        /// <summary>
        /// 转成数据源
        /// </summary>
        /// <returns></returns>
        private List<KeyValueUnionItem> GetUnionItemByInterestList()
        {
            var result = new List<KeyValueUnionItem>();

            // InterestConfig is read as a JSON array of UminterestModel; each entry becomes one
            // item keyed by Id, parented by ParentId and labelled by Name.
            var topLevel = MyJson.Deserialize<List<UminterestModel>>(MyResource.Instance.InterestConfig);
            foreach (var item in topLevel)
            {
                result.Add(new KeyValueUnionItem { Value = item.Name, Key = item.Id.ToString(), Parent = item.ParentId.ToString() });
            }

            return result;
        }

        /// <summary>
        /// UmInterest
        /// </summary>
        /// <returns></returns>
        public Result<List<UminterestModel>> GetValue()
        {
            try
            {
                var result = new List<UminterestModel>();
                var mselectrows = MyJwUnionBox.GetSelectedItems(-1);
                foreach (var row in mselectrows)
                {
                    // Key and Parent are turned back into longs through MyConvert.ToLong with 0 as
                    // the default argument.
                    result.Add(new UminterestModel() { Id = MyConvert.ToLong(row.Key, 0), Name = row.Value, ParentId = MyConvert.ToLong(row.Parent, 0) });
                }
                return Result.Success(result);
            }
            catch (Exception ex)
            {
                // On error the message is shown and null is returned rather than a failed Result,
                // so callers of ResultFilter can receive null.
                this.Error("获取受众数据失败", ex);
            }

            return null;
        }

        /// <summary>
        /// 设置受众
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(List<UminterestModel> data)
        {
            try
            {
                // A null or empty list calls SetSelectedKeys with no keys at all.
                if (data == null || data.Count == 0)
                {
                    this.MyJwUnionBox.SetSelectedKeys();
                    return;
                }
                var mdata = new List<string>();
                foreach (var item in data)
                {
                    // Ids become strings in the same form as the keys built from the
                    // configuration, so matching interests are selected.
                    mdata.Add(item.Id.ToString());
                }
                this.MyJwUnionBox.SetSelectedKeys(mdata.ToArray());
            }
            catch (Exception ex)
            {
                this.Error("设置受众数据失败", ex);
            }

        }
        /// <summary>
        /// 设置受众
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(long[] data)
        {
            try
            {
                // Same as the list overload, but it takes raw interest ids.
                if (data == null || data.Length == 0)
                {
                    this.MyJwUnionBox.SetSelectedKeys();
                    return;
                }
                var mdata = new List<string>();
                foreach (var item in data)
                {
                    mdata.Add(item.ToString());
                }
                this.MyJwUnionBox.SetSelectedKeys(mdata.ToArray());
            }
            catch (Exception ex)
            {
                this.Error("设置受众数据失败", ex);
            }
        }
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// 启用/禁用全部
        /// </summary>
        /// <param name="isShow"></param>
        public void ShowAllSet(bool isShow = false)
        {
            // The default of false collapses the select-all check box.
            if (isShow)
            {
                JwCheckBox_AllSet.Visibility = Visibility.Visible;
            }
            else
            {
                JwCheckBox_AllSet.Visibility = Visibility.Collapsed;
            }
        }
    }
}
