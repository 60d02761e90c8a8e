/*
 * Popup panel that collects a number and, depending on the chosen type option, a list of campaign
 * plan ids, and returns them as an MEasyCopyValue inside a Result wrapper. The constructor wires
 * the type selector to show or hide the plan group. It also gives the plan box a button whose
 * callback opens a second dialog listing the first account's plans. ResultFilter delegates to
 * GetValue, which reads the current widget state each time it is called.
 */
using Prilarix.Baidu.Feed.Client.Controls.EasyCopy.Models;
using Prilarix.Common;
using Prilarix.Control;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// ModuleCopyNumGroup.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleCopyNumGroup : UserControlPopup, IResultFilter<MEasyCopyValue>
    {
        /// <summary>
        /// Account ids supplied by the caller; only the first is queried for plans, and having more
        /// than one relabels the type group.
        /// </summary>
        private List<long> _aAccIds;
        private int _campaignType;
        /// <summary>
        /// One Result instance is shared by every GetValue call; Fail and Success are invoked on it
        /// rather than on a fresh object.
        /// </summary>
        private Result<MEasyCopyValue> _result = new Result<MEasyCopyValue>();

        public ModuleCopyNumGroup(List<long> aAccIds, int campaignType = 1)
        {
            this._aAccIds = aAccIds;
            this._campaignType = campaignType;
            this.InitializeComponent();
            // The plan group starts hidden and is shown only after the Selected handler sees a key
            // other than Subordinate.
            this.JwGroupBox_Plan.Visibility = Visibility.Collapsed;
            if (this._aAccIds.Count > 1)
            {
                this.JwGroupBox_Type.ItemsText = "账户名称";
            }
            this.JwGroupBox_Type.Selected += (a) =>
            {
                if (a.EqualsKey("Subordinate"))
                {
                    this.JwGroupBox_Plan.Visibility = Visibility.Collapsed;
                }
                else
                {
                    this.JwGroupBox_Plan.Visibility = Visibility.Visible;
                }

            };
            this.JwSelectBox_Plan.SelectBox.SetStyle = JwSelectBoxStyleTag.OnlyMark;
            this.JwSelectBox_Plan.SelectBox.ShowCount = false;
            this.JwSelectBox_Plan.SelectBox.ShowSearch = false;
            this.JwSelectBox_Plan.SelectBox.SelectionMode = System.Windows.Controls.SelectionMode.Multiple;

            // Plans are not loaded up front; the callback runs CreateSelectBox, which opens its
            // own dialog.
            this.JwSelectBox_Plan.SetButton("选择推广计划", () => CreateSelectBox(), false);

        }

        private List<KeyValueItem> CreateSelectBox()
        {
            var data = new List<KeyValueItem>();
            // With no accounts there is no query and no dialog, so the button yields an empty
            // list.
            if (this._aAccIds.Count <= 0)
            {
                return data;
            }
            ModuleSelectBox box = new ModuleSelectBox()
            {
                Width = 360,
                Height = 400
            };
            box.SelectBox.Title = "搜索|筛选";
            box.SelectBox.SetStyle = JwSelectBoxStyleTag.Split;
            box.SelectBox.HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;
            box.SelectBox.ShowCount = true;
            box.SelectBox.ShowSearch = true;
            box.SelectBox.SelectionMode = System.Windows.Controls.SelectionMode.Multiple;
            // Only the first account id is used, so ids [11, 22] list plans of account 11 alone,
            // filtered by the campaign type given to the constructor.
            box.SetItemsSource(FeedHelpers.FeedDataHelper.GetPlans(this._aAccIds[0], null, this._campaignType), true);
            var b = ShellWindow.PopupShowDialog("选择同步计划", box, Window.GetWindow(this));
            // Cancelling the dialog returns an empty list instead of whatever was ticked in the
            // box.
            if (b)
            {
                return box.Result.Data;
            }
            return new List<KeyValueItem>();
        }

        public Result<MEasyCopyValue> Result
        {
            get => _result;
            private set => _result = value;
        }
        public Result<MEasyCopyValue> GetValue()
        {
            MEasyCopyValue item = new MEasyCopyValue();
            // A value outside the Int16 range makes this conversion throw OverflowException.
            item.Num = System.Convert.ToInt16(this.JwTextBox_Num.Value);
            if ("Subordinate".Equals(this.JwGroupBox_Type.GetSelectedKey()))
            {
                // With the Subordinate key selected, an empty plan list fails with a message;
                // otherwise keys are parsed as long, so keys "101" and "205" give Ids [101, 205].
                if (this.JwSelectBox_Plan.ItemsSource.Count <= 0)
                {
                    return this.Result.Fail("请选择计划");
                }
                item.Ids = this.JwSelectBox_Plan.ItemsSource.Select(a => {
                    return System.Convert.ToInt64(a.Key);
                }).ToList();
            }
            else
            {
                // Any other key leaves Ids null rather than an empty list.
                item.Ids = null;
            }
            return this.Result.Success(item);
        }
        public override IResult ResultFilter()
        {
            return GetValue();
        }
        
        public void SetValue(MEasyCopyValue data)
        {
        }

        public void SetShow(int curNum)
        {
            // A curNum of 3 puts the count 3 into the description text.
            SetDesc("当前已配置" + curNum.ToString() + "组(每组规则都必须配置)");
        }

    }
}
