// Written from its callers (Prilarix.Login.V4.Login.XiaoLuShow and XiaoLuSelectIdentityShow): the login
// window's content, the picture carousel on the left and the step views (LoginRightContainer) on the right.
using System.Windows.Controls;

using Prilarix.Login.V4.Xiaolu.Enum;

namespace Prilarix.Login.V4.Xiaolu.Controls
{
    /// <summary>
    /// 登录窗口内容
    /// </summary>
    public partial class LoginContainer : UserControl
    {
        /// <summary>
        /// The signed-in user, set when the window closes with success; null otherwise.
        /// </summary>
        public MUserInfo UserInfo => this.LoginRightContainer_Main.UserInfo;

        /// <summary>
        /// Opens on the password view when an account is remembered, else on the SMS code view.
        /// </summary>
        public LoginContainer()
            : this(Config.HaveLoggedIn ? EXiaoluView.PasswordLogin : EXiaoluView.SmsCodeLogin, false, null)
        {
        }

        public LoginContainer(EXiaoluView view, bool canBack, object data)
        {
            InitializeComponent();
            this.LoginRightContainer_Main.ShowView(view, false, canBack, data);
        }
    }
}
