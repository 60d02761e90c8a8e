/*
 * Edits a TargetIntelliData with a switch and three check boxes. With the switch off the result is
 * 离线智投 with no AutoExpand. With it on the result is 实时智投, and the checked boxes are added together
 * into an EAutoExpand value. SetValue clears all four controls and then re-checks them from the
 * data, reversing GetValue's mapping, and ResultFilter hands GetValue's result to the popup base.
 */
using QuaveNor.Feed.Lanmenia;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// ModuleIntelli.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleIntelli : UserControlPopup, IResultFilter<TargetIntelliData>
    {
        public ModuleIntelli()
        {
            InitializeComponent();

            InitUI();
        }

        private void InitUI()
        { 
        
        }



        public Result<TargetIntelliData> Result { get; private set; } = new Result<TargetIntelliData>();

        public override IResult ResultFilter()
        {
            return this.GetValue();
        }

        public Result<TargetIntelliData> GetValue()
        {
            TargetIntelliData value = new TargetIntelliData();
            // IsChecked is a nullable bool, and only an explicit false takes this branch, so an
            // indeterminate (null) switch is treated as on.
            if (MyJwButtonSwitch.IsChecked == false)
            {
                value.IntelliTargeting = EIntelliTargeting.离线智投;
                value.AutoExpand = null;
            }
            else
            {
                value.IntelliTargeting = EIntelliTargeting.实时智投;
                // Each box adds its own bit (region 1, gender 2, age 4), so every combination
                // gives a distinct sum from 1 to 7; for example, region plus age gives 5.
                int count = 0;
                if (JwCheckBox_Region.IsChecked == true)
                {
                    count += 1;
                }
                if (JwCheckBox_Gender.IsChecked == true)
                {
                    count += 2;
                }
                if (JwCheckBox_Age.IsChecked == true)
                {
                    count += 4;
                }
                // When no box is checked, the result is null rather than a zero enum value.
                if (count == 0)
                {
                    value.AutoExpand = null;
                }
                else
                {
                    // The sum is cast directly, so EAutoExpand's numeric values must match these
                    // bit sums.
                    value.AutoExpand = (EAutoExpand)count;
                }
            }

            return Result.Success(value);
        }


        public void SetValue(TargetIntelliData data)
        {
            // Every control is reset first so that nothing from an earlier value survives, and
            // data whose mode is not 实时智投 ends with everything unchecked.
            MyJwButtonSwitch.IsChecked = false;
            JwCheckBox_Region.IsChecked = false;
            JwCheckBox_Gender.IsChecked = false;
            JwCheckBox_Age.IsChecked = false;
            if (data.IntelliTargeting == EIntelliTargeting.实时智投)
            {
                MyJwButtonSwitch.IsChecked = true;

                // A null AutoExpand becomes the enum's zero value, and any value without a case
                // below leaves the three boxes unchecked.
                switch (data.AutoExpand.GetValueOrDefault())
                {
                    case EAutoExpand.地域:
                        JwCheckBox_Region.IsChecked = true;
                        break;
                    case EAutoExpand.性别:
                        JwCheckBox_Gender.IsChecked = true;
                        break;
                    case EAutoExpand.地域性别:
                        JwCheckBox_Region.IsChecked = true;
                        JwCheckBox_Gender.IsChecked = true;
                        break;
                    case EAutoExpand.年龄:
                        JwCheckBox_Age.IsChecked = true;
                        break;
                    case EAutoExpand.地域年龄:
                        JwCheckBox_Region.IsChecked = true;
                        JwCheckBox_Age.IsChecked = true;
                        break;
                    case EAutoExpand.性别年龄:
                        JwCheckBox_Gender.IsChecked = true;
                        JwCheckBox_Age.IsChecked = true;
                        break;
                    case EAutoExpand.地域性别年龄:
                        JwCheckBox_Region.IsChecked = true;
                        JwCheckBox_Gender.IsChecked = true;
                        JwCheckBox_Age.IsChecked = true;
                        break;
                }


            }
        }
    }
}
