/*
 * Shows an error message on the registration control's label, routing the update through a
 * dispatcher helper so callers on any thread can use it.
 */
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Login.V3.Xiaolu.Controls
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

        #region 界面展示相关

        //信息反馈
        internal void ShowError(string c)
        {

            DispatchHelpers.UiThreadInvoker.InvokeOnDispatcher(() => this.Label_Error.Content = c, this.Label_Error, true, System.Windows.Threading.DispatcherPriority.Normal);
        }
        #endregion
    }
}
