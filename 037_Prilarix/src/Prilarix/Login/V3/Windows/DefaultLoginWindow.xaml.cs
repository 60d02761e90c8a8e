/*
 * Popup login window that hosts either its XAML content alone or a caller-supplied control. Each
 * constructor sets a None result and then builds the XAML. It then wires the close button. ToClose
 * stores whatever result it receives and closes the window, and callers read the public
 * LoginResult field afterwards.
 */
using System.Windows;
using System.Windows.Controls;
using Prilarix.Control;

namespace Prilarix.Login.V3.Windows
{
    /// <summary>
    /// 默认方式登录
    /// </summary>
    public partial class DefaultLoginWindow : JwWindowPopup
    {
        /// <summary>
        /// 对外返回值
        /// </summary>
        public LoginResult LoginResult;

        /// <summary>
        /// 关闭回调
        /// </summary>
        /// <param name="c"></param>
        /// <param name="o"></param>
        private void Button_Close_Click(object c, RoutedEventArgs o)
        {
            // Passes no data, so the default null replaces the None result set in the constructor.
            this.ToClose<object>();
        }

        /// <summary>
        /// 构造
        /// </summary>
        public DefaultLoginWindow()
            :base()
		{
			// Set before the window is shown so a caller reading the field always gets a status.
			this.LoginResult = new LoginResult { status = ELoginStatus.None }; ;

            InitializeComponent();

            // Must follow InitializeComponent, which creates the named button.
            this.Button_Close.Click += Button_Close_Click;
		}

		/// <summary>
		/// 构造
		/// </summary>
		/// <param name="defaultControl"></param>
		public DefaultLoginWindow(UserControl defaultControl)
            : base()
		{
			this.LoginResult = new LoginResult { status = ELoginStatus.None }; ;

			InitializeComponent();
			// The caller's control becomes the single child of the border, replacing anything the
			// XAML put there.
			this.Border_LoginContent.Child = defaultControl;
			this.Button_Close.Click += Button_Close_Click;
		}
        /// <summary>
        /// 对外关闭方法
        /// </summary>
        /// <param name="data"></param>
        public void ToClose<T>(LoginResult<T> data = null) where T : class, new()
        {
            // Stored as given, null included, before Close runs so the result is in place when the
            // window shuts.
            this.LoginResult = data;
            this.Close();
        }
    }

}
