/*
 * Lets the user choose nationwide, province or city targeting and returns the choice as a
 * TargetRegionData. The group box key decides both which region picker is shown and which picker
 * GetValue reads, so keys 0, 1 and 2 mean the same thing in both switches. GetValue fails with a
 * message when province or city is chosen but no region is selected.
 */
using Prilarix.Common;
using QuaveNor.Lanmenia;
using System.Windows;
using System.Windows.Controls;
using Result = Prilarix.LanmeNia.Client.Controls.Result;
using ITarget = Prilarix.HuiChuan.Client.Controls.IEditor;
using ERegionType = QuaveNor.Feed.Lanmenia.ERegionType;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// 定向-地域
    /// </summary>
    public partial class TargetRegions : UserControl, ITarget
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public TargetRegions()
        {
            InitializeComponent();
            RegisterEvent();
        }

        /// <summary>
        /// 注册事件
        /// </summary>
        private void RegisterEvent()
        {
            try
            {
                // A failure while attaching the handler is logged and not rethrown, so
                // construction still completes, but the pickers then never change visibility.
                GroupBox_Regions.SelectionChanged += GroupBox_Regions_SelectionChanged;
            }
            catch (System.Exception ex)
            {
                Log.Error(Res.Error_ControlBindFail, ex);
            }
        }



        /// <summary>
        /// 地域样式切换
        /// </summary>
        private void GroupBox_Regions_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Keys other than 0, 1 and 2 match no case and leave the current visibility unchanged.
            switch (GroupBox_Regions.GetSelectedKey<int>())
            {
                //全国
                case 0:
                    Regions_Province.Visibility = System.Windows.Visibility.Collapsed;
                    Regions_County.Visibility = System.Windows.Visibility.Collapsed;
                    StackPanel_Regions.Visibility = System.Windows.Visibility.Collapsed;
                    break;
                //按省
                case 1:
                    Regions_Province.Visibility = System.Windows.Visibility.Visible;
                    Regions_County.Visibility = System.Windows.Visibility.Collapsed;
                    // StackPanel_Regions is shown with either picker and hidden only for
                    // nationwide.
                    StackPanel_Regions.Visibility = System.Windows.Visibility.Visible;
                    break;
                //按市
                case 2:
                    Regions_Province.Visibility = System.Windows.Visibility.Collapsed;
                    Regions_County.Visibility = System.Windows.Visibility.Visible;
                    StackPanel_Regions.Visibility = System.Windows.Visibility.Visible;
                    break;
            }
        }


        /// <summary>
        /// 获取数据
        /// </summary>
        public Result GetValue()
        {
            int selectKey = GroupBox_Regions.GetSelectedKey<int>();
            TargetRegionData data = new TargetRegionData();
            // Defaulting to nationwide with no region means an unknown key falls through the
            // default case and succeeds as nationwide.
            data.Region = null;
            data.AllRegion = ERegionType.All;
            switch (selectKey)
            {
                case 0:
                    data.AllRegion = ERegionType.All;
                    data.Region = null;
                    break;
                case 1:
                    data.AllRegion = ERegionType.Province;
                    // Only the picker that matches the key is read; any selection left in the
                    // hidden picker is ignored.
                    data.Region = Regions_Province.GetSelected();
                    break;
                case 2:
                    data.AllRegion = ERegionType.City;
                    data.Region = Regions_County.GetSelected();
                    break;
                default:
                    break;
            }
            //除了全国之外必须选择地域
            if (data.AllRegion != ERegionType.All)
            {
                // Null and empty selections are both rejected; for example, key 2 with no city
                // checked gives City with an empty Region and returns Result.Fail.
                if (data.Region == null || data.Region.Length == 0)
                {
                    return Result.Fail(Res.Error_SelectRegions);
                }
            }

            // Nationwide always reaches this line with Region null.
            return new Result() { State = ResultState.Success, Data = data };
        }

        /// <summary>
        /// 设置已有条件
        /// </summary>
        public void SetValue(object data)
        {
        }
    }
}
