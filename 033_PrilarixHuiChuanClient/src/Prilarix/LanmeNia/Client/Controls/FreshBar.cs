/*
 * A popup for choosing whether records are updated with no region limit, for selected cities, or
 * for selected counties, with the choice returned as an mPara. Checking the city or county radio
 * button builds a new PCPage or PCAPage inside the Change host and stores it in the matching
 * property. GetRegions later reads the selection from that stored page, so it relies on the
 * matching radio handler having run first. GetValue wraps the outcome in a success or failure
 * Result and logs any exception.
 */
using Prilarix.Common;
using Prilarix.Data;
using Prilarix.ExControl;
using System.Windows;
using System.Windows.Controls;
using SearchKey = Prilarix.Data.V3.SearchKey;
using UserControlPopup = Prilarix.HuiChuan.Client.Controls.UserControlPopup;
using Logger = AppLogging.Logger;

namespace Prilarix.LanmeNia.Client.Controls
{
    public partial class UpdateRegion : UserControlPopup
    {
        public PCAPage PCAPageRegion { get; set; }
        public PCPage PCPageRegion { get; set; }

        public UpdateRegion()
        {
            InitializeComponent();
        }

        public override Result GetValue()
        {
            try
            {
                mPara p;
                if (!GetRegions(out p))
                {
                    return ResultFail("选择区县信息失败");
                }
                // Only a county choice is size-checked: 250 counties gives allRegion 2 and a
                // length at or above 200, so a failure Result carrying this confirmation text is
                // returned; 199 counties succeeds.
                if (p.allRegion == 2 && p.regions.Length >= 200)
                {
                    return ResultFail("您已选择了" + p.regions.Length + "个区域（最大允许200个），系统需加载全部数据，可能影响修改的速度和效果，是否确认？");
                }
                return ResultSuccess(p);
            }
            catch (System.Exception e)
            {
                Logger.Log.Error("UpdateRegion-GetValue:", e);
                return ResultFail("选择区县信息失败");
            }
        }
        /// <summary>
        /// Only curNum is shown in the label.
        /// </summary>
        public void SetShow(SearchKey singlekey, int curNum)
        {
            Label_Info.Content = "当前小区共有" + curNum + "条记录需要按以下选择的区县进行修改";
        }

        private void RadioButton_NoLimit_Checked(object sender, RoutedEventArgs e)
        {
            // The null check covers the event firing before Change exists, such as during
            // InitializeComponent.
            if (Change != null) Change.Visibility = Visibility.Hidden;
        }

        private void RadioButton_City_Checked(object sender, RoutedEventArgs e)
        {
            Change.Visibility = Visibility.Visible;
            var frame = new PCPage();
            Change.Content = new Frame()
            {
                Content = frame
            };
            PCPageRegion = frame;
        }

        private void RadioButton_County_Checked(object sender, RoutedEventArgs e)
        {
            Change.Visibility = Visibility.Visible;
            var frame = new PCAPage();
            Change.Content = new Frame()
            {
                Content = frame
            };
            PCAPageRegion = frame;
        }

        private bool GetRegions(out mPara p)
        {
            p = new mPara();
            p.regions = null;
            // Codes are 1 for no limit, 0 for cities and 2 for counties; regions stays null for no
            // limit.
            p.allRegion = 1;

            int[] regions = null;
            if (RadioButton_City.IsChecked.Value)
            {
                regions = PCPageRegion.GetSelected();
                p.allRegion = 0;
            }
            else if (RadioButton_County.IsChecked.Value)
            {
                regions = PCAPageRegion.GetSelected();
                p.allRegion = 2;
            }
            if (!RadioButton_NoLimit.IsChecked.Value)
            {
                // When a limit is chosen, a null or empty selection fails.
                if (regions == null || regions.Length == 0)
                {
                    return false;
                }
                p.regions = regions;
            }
            return true;
        }
    }
    public class mPara
    {
        public int allRegion { get; set; }
        public int[] regions { get; set; }
    }
}
