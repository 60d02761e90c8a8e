/*
 * Number editor that takes a starting price as a double and exposes the edited value as a decimal.
 */
using Prilarix.Control;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Editor.BaiduSEM.Client.Controls.Target
{
    /// <summary>
    /// JwTextBoxNumberDecimalEditor.xaml 的交互逻辑
    /// </summary>
    public partial class JwTextBoxNumberDecimalEditor : UserControl
    {
        public JwTextBoxNumberDecimalEditor(double price)
        {
            InitializeComponent();
            // An explicit cast is used here; a NaN or out-of-range double throws
            // OverflowException.
            JwTextBoxNumberDecimal_Default.Value = (decimal)price;
        }

        public decimal Value
        {
            get { return JwTextBoxNumberDecimal_Default.Value; }
        }
    }
}
