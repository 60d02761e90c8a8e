/*
 * Guide-to-login control that only keeps a mobile number string, which callers store with
 * SetMobile and read with GetMobile; it stays null until set.
 */
namespace Prilarix.Login.Ellanix.Controls
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;

    /// <summary>
    /// GuideLogin.xaml 的交互逻辑
    /// </summary>
    public partial class GuideLogin : UserControl
    {
        private string _phone;

        internal string GetMobile()
        {
            return _phone;
        }

        internal void SetMobile(string value)
        {
            _phone = value;
        }

        public GuideLogin()
        {
            InitializeComponent();
        }
    }
}
