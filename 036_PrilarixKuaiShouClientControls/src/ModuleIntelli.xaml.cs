/*
 * Builds the intelligent-expansion value: one main switch plus age, gender and region checkboxes,
 * turned into an IntelliExtend with 0/1 flags. The host assigns three delegates that report the
 * current age, gender and region targeting. NoData calls each delegate and unchecks and disables
 * any checkbox whose targeting is failed or unrestricted. NoData runs when the switch is checked
 * and again inside GetValue, so the flags reflect the targeting at the moment of collection.
 */
using Prilarix.Data.V3;
using Prilarix.ExControl;
using System;
using System.Windows;
using System.Windows.Controls;
using EResultState = Prilarix.KuaiShou.Client.Controls.ResultState;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// 智能拓展
    /// </summary>
    public partial class ModuleIntelli : UserControlPopup, IResultFilter<SDK.Feed.Kuaishou.Model.IntelliExtend>
    {
        /// <summary>
        /// Results of the last NoData pass. If a delegate is null, its flag keeps its previous
        /// value (false at start), so that checkbox ends up disabled when NoData runs.
        /// </summary>
        private bool HasAgeDate;
        private bool HasGenderData;
        private bool HasAreaData;

        /// <summary>
        /// These three delegates are the only storage. The properties below are aliases over them,
        /// so hosts can assign under their own names; the last assignment wins.
        /// </summary>
        internal Func<Result<MAge>> IsAgeData;
        internal Func<Result<long[]>> IsAreaData;
        internal Func<Result<int>> IsGenderData;
        // TargetCreateControl's names of the three.
        internal Func<Result<MAge>> GetAge { get => IsAgeData; set => IsAgeData = value; }
        internal Func<Result<long[]>> GetAreaCount { get => IsAreaData; set => IsAreaData = value; }
        internal Func<Result<int>> GetGender { get => IsGenderData; set => IsGenderData = value; }
        // The batch-add targeting popups' names of the three.
        internal Func<Result<long[]>> GetRegion { get => IsAreaData; set => IsAreaData = value; }
        internal Func<Result<MAge>> AgeGetValue { get => IsAgeData; set => IsAgeData = value; }
        internal Func<Result<long[]>> RegionGetValue { get => IsAreaData; set => IsAreaData = value; }
        internal Func<Result<int>> GenderGetValue { get => IsGenderData; set => IsGenderData = value; }

        public ModuleIntelli()
        {
            InitializeComponent();

            // Only the Checked event is handled. Unchecking the switch leaves disabled boxes
            // disabled until the next check or GetValue.
            MyJwButtonSwitch.Checked += this.JwButtonSwitch_Checked;
        }

        /// <summary>
        /// 开关打开后，检测之前的那些选择是否要禁用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButtonSwitch_Checked(object sender, RoutedEventArgs e)
        {
            if (MyJwButtonSwitch.IsChecked == true)
            {
                this.NoData();
            }
        }

        /// <summary>
        /// 是否要禁用
        /// </summary>
        private void NoData()
        {
            if (IsAgeData != null)
            {
                Result<MAge> result = IsAgeData();
                // Age counts only on a successful result whose AgeType is not UnLimit. A failed
                // lookup unchecks the box just as an unlimited age does.
                if (result.State == EResultState.Success && result.Data.AgeType != EOcpxAge.UnLimit)
                {
                    HasAgeDate = true;
                }
                else
                {
                    JwCheckBox_Age.IsChecked = false;
                    HasAgeDate = false;
                }
            }

            if (IsGenderData != null)
            {
                Result<int> result = IsGenderData();
                // A gender value of 0, or a failed result, unchecks and disables the gender box.
                // Any other value keeps it enabled.
                if (result.State == EResultState.Success && result.Data != 0)
                {
                    HasGenderData = true;
                }
                else
                {
                    JwCheckBox_Gender.IsChecked = false;
                    HasGenderData = false;
                }
            }

            if (IsAreaData != null)
            {
                Result<long[]> result = IsAreaData();
                // Region stays enabled only when the result succeeds with one or more ids. A null
                // or empty array disables it.
                if (result.State == EResultState.Success && result.Data != null && result.Data.Length > 0)
                {
                    HasAreaData = true;
                }
                else
                {
                    JwCheckBox_Region.IsChecked = false;
                    HasAreaData = false;
                }
            }

            // Enabled state comes from the flags, including stale flags left by a null delegate.
            JwCheckBox_Age.IsEnabled = HasAgeDate;
            JwCheckBox_Gender.IsEnabled = HasGenderData;
            JwCheckBox_Region.IsEnabled = HasAreaData;
        }

        public Result<SDK.Feed.Kuaishou.Model.IntelliExtend> Result { get; private set; } = new Result<SDK.Feed.Kuaishou.Model.IntelliExtend>();

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public Result<SDK.Feed.Kuaishou.Model.IntelliExtend> GetValue()
        {
            SDK.Feed.Kuaishou.Model.IntelliExtend result = new SDK.Feed.Kuaishou.Model.IntelliExtend();

            // Every flag starts at 0 and becomes 1 only when its box is both enabled and checked.
            // The switch test is "== false", so a null IsChecked falls into the open branch.
            result.NoAgeBreak = 0;
            result.NoGenderBreak = 0;
            result.NoAreaBreak = 0;

            // 没打开
            if (MyJwButtonSwitch.IsChecked == false)
            {
                result.IsOpen = 0;
            }
            else
            {
                // 再次检索是否禁用
                this.NoData();

                // IsOpen is 1 even when all three boxes end up disabled. In that case the flags
                // all stay 0.
                result.IsOpen = 1;
                // 智能年龄开关
                if (JwCheckBox_Age.IsEnabled && JwCheckBox_Age.IsChecked == true)
                {
                    result.NoAgeBreak = 1;
                }

                // 智能性别开关
                if (JwCheckBox_Gender.IsEnabled && JwCheckBox_Gender.IsChecked == true)
                {
                    result.NoGenderBreak = 1;
                }

                // 智能地域开关
                if (JwCheckBox_Region.IsEnabled && JwCheckBox_Region.IsChecked == true)
                {
                    result.NoAreaBreak = 1;
                }
            }

            return Result.Success(result);
        }

        public void SetValue(SDK.Feed.Kuaishou.Model.IntelliExtend data)
        {
            // Everything is cleared first, so null data leaves the switch and all boxes off. Only
            // a value of exactly 1 turns a control back on.
            MyJwButtonSwitch.IsChecked = false;
            JwCheckBox_Region.IsChecked = false;
            JwCheckBox_Gender.IsChecked = false;
            JwCheckBox_Age.IsChecked = false;

            if (data != null)
            {
                // 打开
                if (data.IsOpen == 1)
                {
                    MyJwButtonSwitch.IsChecked = true;
                }

                if (data.NoAgeBreak == 1)
                {
                    JwCheckBox_Age.IsChecked = true;
                }

                if (data.NoGenderBreak == 1)
                {
                    JwCheckBox_Gender.IsChecked = true;
                }

                if (data.NoAreaBreak == 1)
                {
                    JwCheckBox_Region.IsChecked = true;
                }
            }
        }
    }
}
