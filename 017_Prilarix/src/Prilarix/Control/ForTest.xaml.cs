using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Control
{
    /// <summary>
    /// ForTest.xaml 的交互逻辑
    /// </summary>
    public partial class ForTest : UserControl
    {
        /// <summary>
        /// 构造函数 <br/>
        /// </summary>
        public ForTest()
        {
            // Loads the layout declared in ForTest.xaml.
            InitializeComponent();
        }
    }
}
