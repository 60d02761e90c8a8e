/*
 * Shows a confirm/cancel prompt for one platform. The constructor picks a platform-specific bitmap
 * resource for the image and wires both buttons. Confirm and Cancel close the hosting window with
 * DialogResult true or false, so the caller of ShowDialog can read the choice.
 */
using System.Windows;
using System.Windows.Controls;
using DispatchHelpers;
using Prilarix.Common;

namespace Prilarix.Login.V3.Xiaolu.Controls
{
    /// <summary>
    /// ConfirmSingleAuth.xaml 的交互逻辑
    /// </summary>
    public partial class ConfirmSingleAuth : UserControl
    {
        public ConfirmSingleAuth(EPlatform plat)
        {
            InitializeComponent();

            UiThreadInvoker.InvokeOnDispatcher(
                () =>
                {
                    // The resource key is built from the platform. For example, Steam gives
                    // "ConfirmWT", Youpin gives "ConfirmYoupin898", NetEase gives
                    // "ConfirmNetEase", and any other member gives "Confirm" plus its lowercased
                    // name.
                    var source = FindResource($"Confirm{(plat == EPlatform.Steam ? "WT" : plat == EPlatform.Youpin ? "Youpin898" : plat == EPlatform.NetEase ? "NetEase" : plat.ToString().ToLower())}")
                        as System.Windows.Media.Imaging.BitmapImage;
                    this.Image_ShouQuan.Source = source;
                },
                null,
                true,
                System.Windows.Threading.DispatcherPriority.Normal);
            this.Button_Confirm.Click += Button_Confirm_Click;
            this.Button_Cancel.Click += Button_Cancel_Click;
        }

        private void Button_Cancel_Click(object sender, RoutedEventArgs e)
        {
            var window = Window.GetWindow(this);
            if (window == null) return;
            // WPF throws when DialogResult is set on a window that was not opened with ShowDialog.
            window.DialogResult = false;
            window.Close();
        }

        private void Button_Confirm_Click(object sender, RoutedEventArgs e)
        {
            var window = Window.GetWindow(this);
            if (window == null) return;
            window.DialogResult = true;
            window.Close();
        }
    }
}
