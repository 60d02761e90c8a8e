/*
 * Code-behind for a WPF user control: the constructor loads the XAML layout and then calls an
 * event-wiring method that attaches no handlers.
 */
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.Common;
using Prilarix.TouTiao.Client.Controls.Interface;
using Window = System.Windows.Window;
using System.Windows.Controls;
using Prilarix.Control;
using QuaveNor.Ellanix.V4;
using static QuaveNor.Ellanix.V4.Account;

namespace Prilarix.TouTiao.Client.Controls.SmartAdd.Modules.Policy
{
    /// <summary>
    /// PolicyCreateBudget.xaml 的交互逻辑
    /// </summary>
    public partial class PolicyCreateBudget : UserControl
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public PolicyCreateBudget()
        {
            InitializeComponent();
            InitEvent();
        }

        /// <summary>
        /// Runs once from the constructor after InitializeComponent, so handlers added here can use
        /// named XAML elements.
        /// </summary>
        private void InitEvent()
        {
        }
    }
}
