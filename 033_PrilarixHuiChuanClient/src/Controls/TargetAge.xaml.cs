/*
 * Wraps the inner MyControl editor behind IEditor, passing GetValue and SetValue straight to it so
 * its Result and input handling apply unchanged.
 */
using System.Windows;
using System.Windows.Controls;
using Result = Prilarix.LanmeNia.Client.Controls.Result;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// TargetAge.xaml 的交互逻辑
    /// </summary>
    public partial class TargetAge : UserControl, IEditor
    {
        public TargetAge()
        {
            InitializeComponent();
        }

        public Result GetValue()
        {
            return this.MyControl.GetValue();
        }

        public void SetValue(object data)
        {
            this.MyControl.SetValue(data);
        }

    }
}
