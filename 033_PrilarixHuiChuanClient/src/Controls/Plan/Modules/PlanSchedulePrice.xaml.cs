/*
 * Code-behind for the schedule and bid part of plan creation; it only loads its XAML layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.HuiChuan.Client.Controls.Plan.Modules
{
    /// <summary>
    /// 创建中的排期与出价UI
    /// </summary>
    public partial class PlanSchedulePrice : UserControl
    {
        public PlanSchedulePrice()
        {
            InitializeComponent();
        }
    }
}
