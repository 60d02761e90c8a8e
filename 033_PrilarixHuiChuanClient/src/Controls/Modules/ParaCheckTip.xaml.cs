/*
 * Notice popup with an acknowledge button and an extra button that opens a web page. The submit
 * handler returns Success(true) for acknowledge and a failure for the extra button; cancel returns
 * Success(false). GetValue always reports a plain success.
 */
using System.Windows;
using System.Windows.Controls;
using Prilarix.HuiChuan.Helper;

namespace Prilarix.HuiChuan.Client.Controls.Modules
{
	/// <summary>
	/// ParaCheckTip.xaml 的交互逻辑
	/// </summary>
	public partial class ParaCheckTip : UserControlPopup, IResultFilter<bool>
    {
        public ParaCheckTip()
        {

            InitializeComponent();

            SetButton(ButtonType.Submit, "我知道了");
            SetButton(ButtonType.Extend1, "去看看");
            this.ClickCancel += ParaCheckTip_ClickCancel;
            this.ClickSubmit += ParaCheckTip_ClickSubmit;
        }

        public Result<bool> Result { get; private set; } = new Result<bool>();

        private IResult ParaCheckTip_ClickSubmit(ButtonType a, UserControlPopup b)
        {
            // Extend1 clicks reach this submit handler too, so the button type is what separates
            // them.
            if (a == ButtonType.Extend1)
            {
                Open();
                return this.Result.Fail();
            }
            return this.Result.Success(true);
        }

        private IResult ParaCheckTip_ClickCancel(ButtonType a, UserControlPopup b)
        {
            return this.Result.Success(false);
        }

        void Open()
        {
            // Passing a URL string to Process.Start opens it through the shell.
            System.Diagnostics.Process.Start("https://flowhost.cloud.huichuan.sogou.start.bdaq.cn/manage.php?c=useradmin&a=keywords");
        }


        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public void SetValue(bool data)
        {
           
        }

        public Result<bool> GetValue()
        {
            return this.Result.Success();
        }
    }
}
