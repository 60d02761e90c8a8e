/*
 * Exposes ShowError so code outside the control can put a message in the error label, passing the
 * update through the dispatcher helper rather than setting it directly.
 */
using System.Windows.Controls;
using DispatchHelpers;
using log4net;

namespace Prilarix.Login.V3.Xiaolu.Controls
{
    /// <summary>
    /// GuestBind.xaml 的交互逻辑
    /// </summary>
    public partial class GuestBind : UserControl
    {
        public GuestBind()
        {
            InitializeComponent();
        }

        internal void ShowError(string msg)
        {
            UiThreadInvoker.InvokeOnDispatcher(
              () =>
              {
                  Label_Error.Content = msg;
              }, Label_Error, true, System.Windows.Threading.DispatcherPriority.Normal);
        }
    }
}
