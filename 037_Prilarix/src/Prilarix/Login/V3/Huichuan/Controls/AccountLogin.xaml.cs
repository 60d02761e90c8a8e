/*
 * A WPF login panel that collects an account name, password and access token, checks them on the
 * UI thread, then runs the account-info request on a background thread. Results come back through
 * the dispatcher. ErrorMessageUpdater writes any message to Label_Error, and on success
 * LoginCompletion closes the hosting DefaultLoginWindow. The UI and the worker share m_loginInfo.
 * m_isOnClickLogin and the disabled button keep one request in flight, and the worker's finally
 * block resets both. A request must be supplied, through the constructor or SetLoginInf, before a
 * click, or login reports a parameter error.
 */
using Prilarix.Login.V3.Ali.Api;
using Prilarix.Login.V3.Common;
using System;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using Prilarix.Login.V3.Windows;
using DispatchHelpers;
using Logging;

namespace Prilarix.Login.V3.Huichuan.Controls
{
	public partial class AccountLogin : System.Windows.Controls.UserControl
	{
		/// <summary>
		/// Each accepted click overwrites this object's fields with the typed values, then hands
		/// the same object to the worker thread.
		/// </summary>
		private MLoginAccountRequest m_loginInfo;
		/// <summary>
		/// Set on the UI thread when a request starts and cleared by the worker; while true,
		/// further clicks and Enter presses start nothing.
		/// </summary>
		private bool m_isOnClickLogin;

		public AccountLogin(MLoginAccountRequest loginInfo)
		{
			this.InitializeComponent();
			this.TextBox_Password.KeyDown += this.TextBox_Password_KeyDown;
			this.TextBox_Password.PasswordChanged += this.TextBox_Password_PasswordChanged;
			this.Button_Login.Click += this.Button_Login_Click;
			this.TextBox_AccountName.TextChanged += this.TextBox_AccountName_TextChanged;
			this.SetLoginInf(loginInfo);
		}

		/// <summary>
		/// Leaves m_loginInfo null, so clicking Login shows the parameter error until SetLoginInf
		/// is called.
		/// </summary>
		public AccountLogin()
		{
			this.InitializeComponent();
			this.TextBox_Password.KeyDown += this.TextBox_Password_KeyDown;
			this.TextBox_Password.PasswordChanged += this.TextBox_Password_PasswordChanged;
			this.Button_Login.Click += this.Button_Login_Click;
			this.TextBox_AccountName.TextChanged += this.TextBox_AccountName_TextChanged;
		}

		private void TextBox_AccountName_TextChanged(object c, TextChangedEventArgs o)
		{
			// Any edit to the name clears the current error.
			this.ErrorMsg("");
		}
		
		/// <summary>
		/// 设置登录参数
		/// </summary>
		public void SetLoginInf(MLoginAccountRequest req)
		{
			// Null is stored too, so a later click stops at the null check instead of using an
			// older request.
			this.m_loginInfo = req;
			if (req == null)
			{
				this.ErrorMsg("登录参数错误,请联系开发");
				return;
			}
			this.TextBox_AccountName.Text = this.m_loginInfo.LoginName;
			this.TextBox_Password.Password = this.m_loginInfo.LoginPassword;
			this.TextBox_AccountToken.Text = this.m_loginInfo.AccessToken;
			// This only ever disables the box; a later call with CanChangeAccount true leaves it
			// disabled.
			if(!this.m_loginInfo.CanChangeAccount)
			{
				this.TextBox_AccountName.IsEnabled = this.m_loginInfo.CanChangeAccount;
			}
		}

		private void TextBox_Password_KeyDown(object c, KeyEventArgs o)
		{
			// Held-key repeats are ignored, so one Enter press makes at most one attempt.
			if (o.IsRepeat)
			{
				return;
			}
			if (o.Key == Key.Return)
			{
				// Passes null event args; the click handler never reads them.
				this.Button_Login_Click(c, null);
			}
		}

		private void TextBox_Password_PasswordChanged(object c, RoutedEventArgs o)
		{
			// Tag gets the prompt text while the password is empty and an empty string otherwise.
			this.TextBox_Password.Tag = (this.TextBox_Password.SecurePassword.Length == 0) ? "输入账户密码" : string.Empty;
			this.ErrorMsg("");
		}

		private void Button_Login_Click(object c, RoutedEventArgs o)
		{
			this.ErrorMsg("");
			if (this.m_loginInfo == null)
			{
				this.ErrorMsg("登录参数错误,请联系开发");
				return;
			}
			// Name and token are trimmed, but the password is used as typed. The checks run in the
			// order name, password, token, token length, so the first failing field gets focus.
			string text = this.TextBox_AccountName.Text.Trim();
			if (string.IsNullOrEmpty(text))
			{
				this.TextBox_AccountName.Focus();
				this.ErrorMsg("请输入登录账户");
				return;
			}
			if (string.IsNullOrEmpty(this.TextBox_Password.Password))
			{
				this.TextBox_Password.Focus();
				this.ErrorMsg("请输入账户密码");
				return;
			}
            string text2 = this.TextBox_AccountToken.Text.Trim();
            if (string.IsNullOrEmpty(text2))
            {
                this.TextBox_AccountToken.Focus();
                this.ErrorMsg("请输入AccessToken");
                return;
            }
			// The limit applies after trimming; a 39-character token is rejected.
			if (text2.Length > 38)
			{
				this.TextBox_AccountToken.Focus();
				this.ErrorMsg("AccessToken超出最大长度!");
				return;
			}
			// This check comes after validation, so a click during a request can still show a
			// validation message but never starts a second thread.
			if (this.m_isOnClickLogin)
			{
				//表示现在正在请求登陆
				return;
			}
			this.m_loginInfo.LoginName = text;
			this.m_loginInfo.LoginPassword = this.TextBox_Password.Password;
			this.m_loginInfo.AccessToken = text2;

			this.m_isOnClickLogin = true;
			this.Button_Login.IsEnabled = false;
			// IsBackground keeps the thread from holding the process open; m_loginInfo is passed
			// as the thread argument.
			new Thread(this.StartLogin) { IsBackground = true }.Start(this.m_loginInfo);
		}

		private void StartLogin(object c)
		{
			try
			{
				MLoginAccountRequest mLoginAccountRequest = c as MLoginAccountRequest;
				Result<GetAccountInfo.Data> rsp = GetAccountInfo.Post(mLoginAccountRequest.LoginName, mLoginAccountRequest.LoginPassword, mLoginAccountRequest.AccessToken);
				if (rsp.header == null)
				{
                    this.ErrorMsg("登录失败-返回数据异常");
					return;
				}
				if (rsp.header.failures != null && rsp.header.failures.Length != 0)
				{
					// If the first failure code is 8603 or 9024, the Ali initialized flag is
					// flipped and the request is posted once more. The new response replaces the
					// old one and goes through the status check below.
					if (rsp.header.failures[0].code == 8603L || rsp.header.failures[0].code == 9024L)
					{
						Prilarix.Login.V3.Ali.Config.SetInitialized(!Prilarix.Login.V3.Ali.Config.GetInitialized());
						rsp = GetAccountInfo.Post(mLoginAccountRequest.LoginName, mLoginAccountRequest.LoginPassword, mLoginAccountRequest.AccessToken);
						if (rsp.header == null)
						{
							this.ErrorMsg("登录失败-返回数据异常");
							return;
						}
					}
				}
				if (rsp.header.status != 0 || rsp.body == null)
				{
					// Uses the first failure code, or 0 when there is none; IsError(8, num)
					// chooses the frozen-account message over the generic one.
					long num = (rsp.header.failures == null || rsp.header.failures.Length == 0) ? 0L : rsp.header.failures[0].code;
					if (AccountInvalidManager.IsError(8, num))
					{
						this.ErrorMsg("您的账户存在异常,已被冻结该功能,错误码：" + num.ToString() + "。如有疑问请联系客服");
					}
					else
					{
						this.ErrorMsg("登录失败,错误码：" + num.ToString() + "。如有疑问请联系客服");
					}
					return;
				}
				LoginCompletion completion = new LoginCompletion();
				completion.owner = this;
				// AccountId falls back to 0 when the body lacks account info; AccountName and
				// LoginName both take the login name.
				completion.resAcc = new MLoginAccountResponse
				{
					AccountId = rsp.body?.accountInfoType?.accountId ?? 0L,
					AccountName = mLoginAccountRequest.LoginName,
					LoginName = mLoginAccountRequest.LoginName,
					LoginPassword = mLoginAccountRequest.LoginPassword,
					AccessToken = mLoginAccountRequest.AccessToken
				};
				// The callback runs on the worker thread. A missing callback or a null result
				// counts as success.
				completion.cbResult = mLoginAccountRequest.LoginedCallback?.Invoke(completion.resAcc);
				if (completion.cbResult != null && completion.cbResult.status != ELoginStatus.Sucessed)
				{
					this.ErrorMsg(string.Format("登录失败,错误代码:{0},消息:{1}", completion.cbResult.code, completion.cbResult.Description));
					return;
				}
				UiThreadInvoker.InvokeOnDispatcher(completion.CloseWithResult, null, true, DispatcherPriority.Normal);
			}
			catch (Exception ex)
			{
				// Any exception from the request or the callback is logged and shown as a network
				// error.
				Loggers.PrimaryLog.Error("账户密码登录异常", ex);
				this.ErrorMsg("网络异常,无法连接服务器,请检查您的网络或稍后尝试.");
			}
			finally
			{
                // Runs on every path, early returns included: the flag is cleared here and the
                // button is re-enabled through the dispatcher.
                this.m_isOnClickLogin = false;
				UiThreadInvoker.InvokeOnDispatcher(this.EnableLoginButton, null, true, DispatcherPriority.Normal);
			}
		}

		/// <summary>
		/// Safe to call from either thread because the label update is queued on the dispatcher; an
		/// empty string clears the label.
		/// </summary>
		private void ErrorMsg(string c)
		{
			ErrorMessageUpdater updater = new ErrorMessageUpdater();
			updater.owner = this;
			updater.msg = c;
			UiThreadInvoker.InvokeOnDispatcher(updater.SetErrorText, null, true, DispatcherPriority.Normal);
		}

		private void EnableLoginButton()
		{
			this.Button_Login.IsEnabled = true;
		}

		private sealed class ErrorMessageUpdater
		{
			public AccountLogin owner;
			public string msg;

			internal void SetErrorText()
			{
				this.owner.Label_Error.Content = this.msg;
			}
		}

		/// <summary>
		/// Carries the callback result and the built response onto the UI thread.
		/// </summary>
		private sealed class LoginCompletion
		{
			public LoginResult cbResult;
			public MLoginAccountResponse resAcc;
			public AccountLogin owner;

			internal void CloseWithResult()
			{
				DefaultLoginWindow window = Window.GetWindow(this.owner) as DefaultLoginWindow;
				// Does nothing if the control is not hosted in a DefaultLoginWindow.
				if (window == null)
				{
					return;
				}
				LoginResult<MLoginAccountResponse> result;
				// Copies the callback's code, description and status; without a callback result it
				// reports success with the response body.
				if (this.cbResult != null)
				{
					result = new LoginResult<MLoginAccountResponse>();
					result.code = this.cbResult.code;
					result.Description = this.cbResult.Description;
					result.body = this.resAcc;
					result.status = this.cbResult.status;
				}
				else
				{
					result = new LoginResult<MLoginAccountResponse>();
					result.status = ELoginStatus.Sucessed;
					result.body = this.resAcc;
				}
				window.ToClose<MLoginAccountResponse>(result);
			}
		}
	}
}
