/*
 * Password-setting step of recovery; it holds two password strings that callers set and read
 * through the internal accessors, and the class itself neither compares nor validates them.
 */
namespace Prilarix.Login.Ellanix.Controls
{
    using QuaveNor;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Threading;

    /// <summary>
    /// FindPwdSetPwd.xaml 的交互逻辑
    /// </summary>
    public partial class FindPwdSetPwd : UserControl
    {
        /// <summary>
        /// First and second password entries, stored as given and null until set.
        /// </summary>
        private string _passwrord1;
        private string _passwrord2;

        internal string GetPassword1()
        {
            return _passwrord1;
        }

        internal void SetPassword1(string value)
        {
            _passwrord1 = value;
        }

        internal string GetPassword2()
        {
            return _passwrord2;
        }

        internal void SetPassword2(string value)
        {
            _passwrord2 = value;
        }

        public FindPwdSetPwd()
        {
            InitializeComponent();
        }
    }
}
