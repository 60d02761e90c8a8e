/*
 * Registration control whose only behaviour beyond loading its markup is showing an error message,
 * with the label update routed through DispatcherHelper.InvokeSync at normal priority.
 */
using System.Windows;
using System.Windows.Controls;

using System.Windows.Threading;
using System.Windows.Controls.Primitives;
using QuaveNor;
using App.Dispatch;

namespace Prilarix.Login.Ellanix.Controls
{
    /// <summary>
    /// Register.xaml 的交互逻辑
    /// </summary>
    public partial class Register : UserControl
    {
        public Register()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Replaces whatever text the error label showed before.
        /// </summary>
        internal void ShowError(string msg)
        {
            DispatcherHelper.InvokeSync(
            () =>
            {
                Label_Error.Content = msg;
            }
            , Label_Error, true, DispatcherPriority.Normal);
        }
    }
}
