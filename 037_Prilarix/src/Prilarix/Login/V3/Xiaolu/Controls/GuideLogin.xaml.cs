/*
 * Shows a login guide whose labels follow its properties. Setting Mobile copies the number into
 * the mobile label, and setting IsRegistered stores the flag and rewrites the closing notice.
 */
using System.Windows.Controls;

namespace Prilarix.Login.V3.Xiaolu.Controls
{
    /// <summary>
    /// Interaction logic for GuideLogin.xaml
    /// </summary>
    public partial class GuideLogin : UserControl
    {
        private bool _isRegistered;
        private string _mobile;

        public GuideLogin()
        {
            InitializeComponent();
        }

        internal bool IsRegistered
        {
            get
            {
                return _isRegistered;
            }
            set
            {
                _isRegistered = value;
               // The text is chosen from IsRegistered on every assignment, so the label is
               // rewritten each time the flag is set.
               this.Label_End.Content = _isRegistered ? "windows和安卓客户端再次登陆的同时，您的其他设备的登录状态将被统一更新为已失效" : "windows和安卓客户端再次登陆的同时，您的其他设备的登录状态将被统一更新为已失效";
            }
        }
        internal string Mobile
        {
            get
            {
                return _mobile;
            }
            set
            {
                _mobile = value;
                this.Label_Mobile.Content = _mobile;
            }
        }
    }
}
