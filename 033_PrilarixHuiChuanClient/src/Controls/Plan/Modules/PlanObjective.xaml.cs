/*
 * Code-behind for the promotion-objective part of plan creation; it only loads its XAML layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.HuiChuan.Client.Controls.Plan.Modules
{
    /// <summary>
    /// 创建中的推广目标UI
    /// </summary>
    public partial class PlanObjective : UserControl
    {
        public PlanObjective()
        {
            InitializeComponent();
        }
    }
}
