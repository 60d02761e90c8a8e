/*
 * Code-behind for a guide-style login user control; it only builds its XAML-defined content and
 * holds a mobile number that other code in the assembly can set.
 */
using System.Windows;
using System.Windows.Controls;
using System.Security.Cryptography;
using QuaveNor;
using Prilarix.Data;

namespace Prilarix.Login.Ellanix.Controls
{
    /// <summary>
    /// 引导登录界面
    /// </summary>
    public partial class GuideLogin : System.Windows.Controls.UserControl
    {

        /// <summary>
        /// 手机号
        /// </summary>
        internal string MobileNumber { get; set; }

        public GuideLogin()
        {
            InitializeComponent();
        }

    }
}
