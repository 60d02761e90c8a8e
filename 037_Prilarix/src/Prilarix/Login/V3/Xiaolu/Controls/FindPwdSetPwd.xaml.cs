using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Login.V3.Xiaolu.Controls
{
    /// <summary>
    /// FindPwdSetPwd.xaml 的交互逻辑
    /// </summary>
    public partial class FindPwdSetPwd : UserControl
    {
      
        public FindPwdSetPwd()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 手机号
        /// </summary>
        internal string Mobile { get; set; }
        /// <summary>
        /// 凭证
        /// </summary>
        internal string Ticket { get; set; }

       
    }
}
