/*
 * Builds the intelligent-targeting settings from a switch and three check boxes. When the switch
 * is off, targeting is DoNotUse and there is no auto-expand. When it is on, the checked boxes are
 * packed into bit flags that become the EAutoExpand value.
 */
using QuaveNor.Feed.Lanmenia;
using System.Windows;
using System.Windows.Controls;
using Result = Prilarix.LanmeNia.Client.Controls.Result;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary gea-id = '050856904bee037e4996b9ae48047e78' time = "2018-11-14 00:00:00">
    /// Interaction logic for TargetIntelli.xaml
    /// </summary>
    public partial class TargetIntelli : UserControl, IEditor
    {
        /// <summary gea-id = '1e401ba3f163991c3a376a74a812ed2a' time = '2019-03-23 08:44:00'>
        /// 编辑定向广告
        /// </summary>
        public TargetIntelli()
        {
            InitializeComponent();
        }

        /// <summary gea-id = '24e06ded8d7864a62f63414f0c7a7523' time = "2019-12-23 08:44:00">
        /// 获取值
        /// </summary>
        /// <returns></returns>
        public Result GetValue()
        {
            var data = new TargetIntelliData();

            // Auto-expand is forced to null when the switch is off, so the check boxes are ignored
            // even if they are ticked.
            if (this.MyJwButtonSwitch.IsChecked == false)
            {
                data.IntelliTargeting = EIntelliTargeting.DoNotUse;
                data.AutoExpand = null;

            }
            else
            {
                data.IntelliTargeting = EIntelliTargeting.Enable;

                // Each box adds its own bit: region 1, gender 2, age 4. For example, region plus
                // age gives 5, which is cast to (EAutoExpand)5.
                int checkCount = 0;

                if (this.JwCheckBox_Region.IsChecked == true)
                {
                    checkCount += 1;
                }

                if (this.JwCheckBox_Gender.IsChecked == true)
                {
                    checkCount += 2;
                }

                if (this.JwCheckBox_Age.IsChecked == true)
                {
                    checkCount += 4;
                }

                // With no box ticked the sum is 0, and null is stored instead of casting 0.
                if (checkCount == 0)
                {
                    data.AutoExpand = null;
                }
                else
                {
                    data.AutoExpand = (EAutoExpand)checkCount;
                }
            }

            return new Result() { State = ResultState.Success, Data = data };
        }

        /// <summary gea-id = '7ae37e0e09f9eb55390842b856c7128c' time = "2019-12-26 08:44:00">
        /// 设置值
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(object data)
        {

        }
    }
}
