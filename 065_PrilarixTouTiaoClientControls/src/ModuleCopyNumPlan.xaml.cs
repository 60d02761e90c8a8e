/*
 * Popup that collects how many copies to make of a set of plans and, optionally, which plans to
 * copy. The constructor loads the given plans for the first account and records the distinct
 * campaign, marketing and landing types among them. Those counts and the account count pick the
 * type selector's text. Choosing key 0 hides the plan picker and any other key shows it. The
 * picker's + button opens a dialog whose list is narrowed to the shared types when there is
 * exactly one of each. GetValue returns the copy count plus either the picked plan ids or null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;

namespace Prilarix.TouTiao.Client.Controls
{
    /// <summary>
    /// ModuleCopyNumPlan.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleCopyNumPlan : UserControlPopup, Interface.IResultFilter<Prilarix.TouTiao.Client.Controls.EasyCopy.Models.MEasyCopyValue>
    {
        /// <summary>
        /// Plans are queried only for the first id. The count decides only the selector's text.
        /// </summary>
        List<long> _AAccIds { get; set; }

        List<Prilarix.Common.KeyValueItem> _Plans;

        /// <summary>
        /// Distinct values gathered from the loaded plans' Key, Value and Tag, converted with 0 as
        /// the fallback. Their sizes decide both the selector text and how ChooseData filters the
        /// dialog.
        /// </summary>
        List<int> _CampaignTypes;
        List<int> _MarketingPurposes;
        List<int> _LandingTypes;

        public ModuleCopyNumPlan(List<long> aAccIds, List<long> planIds)
        {
            _Plans = new List<Prilarix.Common.KeyValueItem>();
            _CampaignTypes = new List<int>();
            _MarketingPurposes = new List<int>();
            _LandingTypes =  new List<int>();
            Result = new Models.Result<EasyCopy.Models.MEasyCopyValue>();
            _AAccIds = aAccIds;
            InitializeComponent();
            // The plan picker starts hidden until a key other than 0 is selected.
            JwGroupBox_Plan.Visibility = System.Windows.Visibility.Collapsed;

            if (_AAccIds.Count > 1)
            {
                JwGroupBox_Type.ItemsText = "按广告类型";
            }

            _Plans = Ellanix_Toutiao_DbHelper.CampaignHelper.GetPlans(_AAccIds[0], planIds);
            if (_Plans.Count > 0)
            {
                foreach (var item in _Plans)
                {
                    // Duplicates are skipped, so each list holds one entry per distinct value. For
                    // example, plans with Keys 1 and 1 and Values 2 and 3 give one campaign type
                    // but two marketing purposes.
                    if (!_CampaignTypes.Contains(MyConvert.ToInt(item.Key, 0)))
                    {
                        _CampaignTypes.Add(MyConvert.ToInt(item.Key, 0));
                    }
                    if (!_MarketingPurposes.Contains(MyConvert.ToInt(item.Value, 0)))
                    {
                        _MarketingPurposes.Add(MyConvert.ToInt(item.Value, 0));
                    }
                    if (!_LandingTypes.Contains(MyConvert.ToInt(item.Tag, 0)))
                    {
                        _LandingTypes.Add(MyConvert.ToInt(item.Tag, 0));
                    }
                }

            }
            // Mixed types among the plans override the multi-account text set above, because this
            // assignment runs later.
            if (_CampaignTypes.Count > 1 || _MarketingPurposes.Count > 1 || _LandingTypes.Count > 1)
            {
                JwGroupBox_Type.ItemsText = "按计划号数";
            }

            JwGroupBox_Type.Selected += JwGroupBox_Type_Selected;

            JwSelectBox_Plan.SelectBox.SetStyle = Control.JwSelectBoxStyleTag.SearchButton;
            JwSelectBox_Plan.SelectBox.ShowCount = false;
            JwSelectBox_Plan.SelectBox.ShowSearch = false;
            JwSelectBox_Plan.SelectBox.SelectionMode = System.Windows.Controls.SelectionMode.Multiple;
            // The + button calls ChooseData to supply items for the multi-select list.
            JwSelectBox_Plan.SetButton("+", ChooseData , false);
        }

        private void JwGroupBox_Type_Selected(Prilarix.Common.KeyValueItem a)
        {
            if (a.EqualsKey("0"))
            {
                JwGroupBox_Plan.Visibility = System.Windows.Visibility.Collapsed;
                return;
            }
            JwGroupBox_Plan.Visibility = System.Windows.Visibility.Visible;
        }
        /// <summary>
        /// Returns the plans picked in a modal dialog. It returns an empty list when there are no
        /// accounts or the dialog is not confirmed.
        /// </summary>
        private List<Prilarix.Common.KeyValueItem> ChooseData()
        {
            List<Prilarix.Common.KeyValueItem> result = new List<Prilarix.Common.KeyValueItem>();
            if (_AAccIds.Count <= 0)
            {
                return result;
            }
            var dialog = new Modules.ModuleSelectBox() {Width = 360,Height=400 };
            dialog.SelectBox.Title = "计划列表";
            dialog.SelectBox.SetStyle = Control.JwSelectBoxStyleTag.None;
            dialog.SelectBox.HorizontalScrollBarVisibility = System.Windows.Controls.ScrollBarVisibility.Auto;
            dialog.SelectBox.ShowCount = true;
            dialog.SelectBox.ShowSearch = true;
            dialog.SelectBox.SelectionMode = System.Windows.Controls.SelectionMode.Multiple;
            // With exactly one value in each type list, the dialog shows only the first account's
            // plans matching those types. Otherwise all three filters are passed as -1, as in the
            // mixed example above where two marketing purposes exist.
            if (_CampaignTypes.Count == 1 && _MarketingPurposes.Count == 1 && _LandingTypes.Count == 1)
            {
                //获取所有计划
                dialog.SetItemsSource(Ellanix_Toutiao_DbHelper.CampaignHelper.GetPlans(_AAccIds[0], _CampaignTypes[0], _MarketingPurposes[0], _LandingTypes[0]), false);
            }
            else
            {
                dialog.SetItemsSource(Ellanix_Toutiao_DbHelper.CampaignHelper.GetPlans(_AAccIds[0], -1, -1, -1), false);
            }

            if (ShellWindow.PopupShowDialog("选择计划", dialog, Window.GetWindow(this)))
            {
                return dialog.Result.Data;
            }
            return new List<Prilarix.Common.KeyValueItem>();
        }


        #region Filter


        public Models.Result<EasyCopy.Models.MEasyCopyValue> Result { get; private set; }

        public Models.Result<EasyCopy.Models.MEasyCopyValue> GetValue()
        {
            var result = new EasyCopy.Models.MEasyCopyValue();
            // Convert.ToInt16 throws for numbers outside the Int16 range. Nothing here catches it,
            // so the exception reaches the caller.
            result.Num = Convert.ToInt16(JwTextBox_Num.Value);

            // Only key 2 sends explicit plan ids, parsed from each picked item's Key. Any other
            // key, including one that shows the picker, sends null Ids and ignores the picked
            // plans.
            if ("2".Equals(JwGroupBox_Type.GetSelectedKey()))
            {
                if (JwSelectBox_Plan.ItemsSource.Count <= 0) {
                    return Result.Fail("请选择至少一个计划");
                }
                result.Ids = JwSelectBox_Plan.ItemsSource.Select(a => Convert.ToInt64(a.Key)).ToList();
            }
            else
            {
                result.Ids = null;
            }



            return Result.Success(result);
        }

        public override Interface.IResult ResultFilter()
        {
            return GetValue();
        }

        public void SetValue(EasyCopy.Models.MEasyCopyValue data)
        {

        }

        /// <summary>
        /// Puts the current operation count into the popup description after a fixed prefix.
        /// </summary>
        public void SetShow(int curNum)
        {
            SetDesc("当前账户操作数" + curNum.ToString()+ "(不同计划号必须复制相对应计划)");

        }
        #endregion
    }
}
