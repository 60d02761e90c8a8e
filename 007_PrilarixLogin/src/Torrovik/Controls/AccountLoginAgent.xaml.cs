using App.Dispatch;
using App.Logging;
using Prilarix.Data;
using Prilarix.Login.Interface;
using Prilarix.Login.Torrovik.Model;
using QuaveNor;
using QuaveNor.Model;
using Qh360Login;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace Prilarix.Login.Torrovik.Controls
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Windows.Markup;
    using User = Prilarix.Data.User;
    using MAccountTokenItem = QuaveNor.Ellanix.Model.MAccountTokenItem;
    /// <summary>
    /// Interaction logic for AccountLoginAgent.xaml
    /// </summary>
    public class AccountLoginAgent : UserControl, IComponentConnector
    {
        private bool _isLogoning = false;
        private MAccountLoginInfo _Info;

        [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        internal Label Label_Error;

        [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        internal TextBox TextBox_AccountName;

        [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        internal PasswordBox TextBox_Password;

        [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        internal Button Button_Login;
	    private bool _contentLoaded;

        public AccountLoginAgent(MAccountLoginInfo loginInfo)
        {
            InitializeComponent();
            initc(loginInfo);
        }

        private void initc(MAccountLoginInfo c)
        {
            this._Info = c;
            if (this._Info == null)
            {
                this._Info = new MAccountLoginInfo();
            }
            this.TextBox_AccountName.Text = this._Info.AccountName;
            this.TextBox_Password.Password = this._Info.AccountPassword;
            if (!this._Info.CanChangeAccount)
            {
                this.TextBox_AccountName.IsEnabled = this._Info.CanChangeAccount;
            }
            this.TextBox_AccountName.TextChanged += new TextChangedEventHandler(this.TextBox_AccountName_TextChanged);
            this.TextBox_Password.PasswordChanged += new RoutedEventHandler(this.TextBox_Password_PasswordChanged);
            this.TextBox_Password.KeyDown += new KeyEventHandler(this.TextBox_Password_KeyDown);
            this.Button_Login.Click += new RoutedEventHandler(this.Button_Login_Click);
        }

        private void Button_Login_Click(object sender, RoutedEventArgs e)
        {
            this.showMsg("");
            this._Info.AccountName = this.TextBox_AccountName.Text.Trim();
            if (string.IsNullOrEmpty(this._Info.AccountName))
            {
                this.TextBox_AccountName.Focus();
                this.showMsg("请填写账号");
                return;
            }
            this._Info.AccountPassword = this.TextBox_Password.Password;
            if (string.IsNullOrEmpty(this.TextBox_Password.Password))
            {
                this.TextBox_Password.Focus();
                this.showMsg("请填写密码");
                return;
            }
            if (this._isLogoning)
            {
                return;
            }
            this._isLogoning = true;
            this.LogoningWait(true);
            System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(this.Login), this._Info);
        }

        private void Login(object state)
        {
            try
            {
                ReturnArray<CustomerItem> array = LoginClient.ManagerLogin(_Info.AccountName, _Info.AccountPassword);
                if (array.Status != 0)
                {
                    if (array.Datas == null)
                    {
                        this.showMsg("授权认证失败");
                    }
                    else if (array.Code == 70002L)
                    {
                        this.showMsg("账号密码不正确,请检查是否输入错误");
                    }
                    else if (array.Code == 70004L)
                    {
                        this.showMsg("服务异常,请重新操作或选择朱雀2号");
                    }
                    else
                    {
                        this.showMsg("联系客服, 错误代码：" + array.Code.ToString() + ",如果反复出现，请刷下新页面，重新尝试");
                    }
                }
                else
                {
                    List<MAccountTokenItem> list = new List<MAccountTokenItem>();
                    foreach (CustomerItem data in array.Datas)
                    {
                        list.Add(new MAccountTokenItem{ AccId = data.uid, AccName= data.userName, AToken= data.accessToken, ParName= _Info.AccountName, PlatId=1});
                    }
                    Prilarix.Data.User.SetAccountToken(list);
                    DispatcherHelper.InvokeSync(new Action(this.CloseOwnerWindow), this, true, DispatcherPriority.Normal);
                }
            }
            catch (Exception ex)
            {
                LogRegistry.QuinaryLog.Error("线报虫, Login", ex);
                this.showMsg("网络异常,请检查代理网络或请重新操作");
            }
            finally
            {
                this._isLogoning = false;
                this.LogoningWait(false);
            }
        }

        private void TextBox_AccountName_TextChanged(object sender, TextChangedEventArgs e)
        {
            this.showMsg("");
        }

        private void TextBox_Password_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.IsRepeat)
            {
                return;
            }
            if (e.Key == Key.Return)
            {
                this.Button_Login_Click(sender, null);
            }
        }

        private void TextBox_Password_PasswordChanged(object sender, RoutedEventArgs e)
        {
            this.TextBox_Password.Tag = (this.TextBox_Password.SecurePassword.Length == 0) ? "用户密码" : string.Empty;
            this.showMsg("");
        }

        public void LogoningWait(bool islogon)
        {
            this.Button_Login.Dispatcher.BeginInvoke(new Action(delegate ()
            {
                if (islogon)
                {
                    this.Button_Login.Content = "正在登录...";
                    this.Button_Login.IsEnabled = false;
                }
                else
                {
                    this.Button_Login.Content = "登录";
                    this.Button_Login.IsEnabled = true;
                }
            }), new object[0]);
        }

        private void showMsg(string msg)
        {
            DispatcherHelper.InvokeSync(new Action(() => this.Label_Error.Content = msg), this, true, DispatcherPriority.Normal);
        }

        [DebuggerNonUserCode]
        [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent()
        {
            if (this._contentLoaded)
            {
                return;
            }
            this._contentLoaded = true;
            Uri resourceLocator = new Uri("/Prilarix.Login.LoginKuaishou;component/controls/accountloginagent.xaml", UriKind.Relative);
            Application.LoadComponent(this, resourceLocator);
        }

        [DebuggerNonUserCode]
        [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        internal Delegate CreateEventDelegate(Type delegateType, string handler)
        {
            return System.Delegate.CreateDelegate(delegateType, this, handler);
        }

        [DebuggerNonUserCode]
        [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void IComponentConnector.Connect(int connectionId, object target)
        {
            switch (connectionId)
            {
                case 1:
                    this.Label_Error = (Label)target;
                    return;
                case 2:
                    this.TextBox_AccountName = (TextBox)target;
                    return;
                case 3:
                    this.TextBox_Password = (PasswordBox)target;
                    return;
                case 4:
                    this.Button_Login = (Button)target;
                    return;
                default:
                    this._contentLoaded = true;
                    return;
            }
        }

        private void CloseOwnerWindow()
        {
            ((IWindow)Window.GetWindow(this)).ToClose(true);
        }

    }
}
