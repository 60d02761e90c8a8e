using Prilarix.Login.V3.Kuaishou.Model;
using Prilarix.Login.V3.Windows;
using Logging;
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace Prilarix.Login.V3.Kuaishou.Controls
{
	public partial class AccountLogin : UserControl
	{
		/// <summary>
		/// Request supplied by the host; its OauthUrl decides whether login can start, and its
		/// callback receives the account built from the token.
		/// </summary>
		private MLoginAccountRequest _loginInfo;

		/// <summary>
		/// Volatile because the UI thread writes it (unload, cancel, new click) while the
		/// background worker reads it in the polling loop.
		/// </summary>
		private volatile bool _stopPolling;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public AccountLogin(MLoginAccountRequest loginInfo)
		{
			InitializeComponent();
			Button_Login.Click += Button_Login_Click;
			Button_Cancel_Login.Click += Button_Cancel_Login_Click;
			// Unloading the control stops the polling loop, so the worker ends within about one
			// sleep interval instead of polling forever.
			Unloaded += delegate
			{
				_stopPolling = true;
			};
			_loginInfo = loginInfo;
			// Without an OauthUrl the control shows an error and changes the button text up front.
			// The click handler then repeats the same check and opens the support page instead of
			// starting a login.
			if (_loginInfo == null || string.IsNullOrEmpty(_loginInfo.OauthUrl))
			{
				ShowError("快手登录接口获取异常,请联系小路客服员");
				ShowAuthTip("请联系客服员或重启软件后重试.");
				Button_Login.Content = "客服维护中.";
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Button_Login_Click(object sender, RoutedEventArgs e)
		{
			if (_loginInfo == null || string.IsNullOrEmpty(_loginInfo.OauthUrl))
			{
				OpenSupportPage();
				return;
			}
			ShowError("");
			ShowAuthTip("请在浏览器中登录,然后等待进入程序页.");
			Button_Login.IsEnabled = false;
			Button_Login.Content = "登录中...";
			// Cleared before the thread starts, so a flag left set by an earlier cancel or unload
			// does not end the new poll at once.
			_stopPolling = false;
			// A background thread keeps the blocking browser launch and the one-second polling off
			// the UI thread, and does not keep the process alive on exit.
			new Thread(LoginWorker)
			{
				IsBackground = true
			}.Start(_loginInfo);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void LoginWorker(object state)
		{
			try
			{
				MLoginAccountRequest mLoginAccountRequest = state as MLoginAccountRequest;
				string text = "认证失败,请重试.若无效,请联系客服员";
				// Blocks this worker until the poll returns: it opens the browser, then waits for
				// the token reply.
				MOauthTokenRsp mOauthTokenRsp = RequestOauthToken(mLoginAccountRequest);
				if (mOauthTokenRsp.status == 1)
				{
					// The login, account and password fields are all filled from advertiser_name.
					MLoginAccountResponse mLoginAccountResponse = new MLoginAccountResponse
					{
						AccountId = mOauthTokenRsp.advertiser_id,
						AccountName = mOauthTokenRsp.advertiser_name,
						LoginName = mOauthTokenRsp.advertiser_name,
						LoginPassword = mOauthTokenRsp.advertiser_name
					};
					// A missing callback gives a null result, which counts as success below. Only
					// a non-null result with a status other than Sucessed is shown as a failure.
					LoginResult cbResult = mLoginAccountRequest.LoginedCallback?.Invoke(mLoginAccountResponse);
					if (cbResult != null && cbResult.status != ELoginStatus.Sucessed)
					{
						ShowError($"登录失败({cbResult.code}):{cbResult.Description}");
					}
					else
					{
						DispatchHelpers.UiThreadInvoker.InvokeOnDispatcher(delegate
						{
							DefaultLoginWindow defaultLoginWindow = (DefaultLoginWindow)Window.GetWindow(this);
							if (defaultLoginWindow != null)
							{
								// With no callback result the window gets a plain success.
								// Otherwise it gets the callback's code, description and status
								// around the same response body.
								LoginResult<MLoginAccountResponse> loginResult = ((cbResult == null) ? new LoginResult<MLoginAccountResponse>
								{
									status = ELoginStatus.Sucessed,
									body = mLoginAccountResponse
								} : new LoginResult<MLoginAccountResponse>
								{
									code = cbResult.code,
									Description = cbResult.Description,
									body = mLoginAccountResponse,
									status = cbResult.status
								});
								defaultLoginWindow.ToClose(loginResult);
							}
						}, null, true, DispatcherPriority.Normal);
					}
				}
				else if (mOauthTokenRsp.status == 2)
				{
					ShowError(text);
					Loggers.SeptenaryLog.Error("账号验证失败:" + text);
				}
			}
			catch (Exception x)
			{
				Loggers.SeptenaryLog.Error("登录验证失败", x);
				ShowError("登录验证失败,请检查网络连接后重试");
			}
			finally
			{
				// Runs on every path, including success, and blocks the worker until the button is
				// re-enabled on the UI thread.
				base.Dispatcher.Invoke(ResetLoginButton);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Button_Cancel_Login_Click(object sender, RoutedEventArgs e)
		{
			// Setting the flag first lets the worker leave its loop. It then gets status 2 and
			// shows the failure text.
			_stopPolling = true;
			DispatchHelpers.UiThreadInvoker.InvokeOnDispatcher(CloseWindow, null, true, DispatcherPriority.Normal);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private MOauthTokenRsp RequestOauthToken(MLoginAccountRequest request)
		{
			string text = string.Empty;
			string url = request.OauthUrl;
			// Agent accounts get an "st=" state and an extra response_type=code parameter; other
			// roles get "rt=". Both use a 32-character lowercase GUID without dashes. Parameters
			// are appended with "&", so OauthUrl is expected to already carry a query part.
			if (request.AccRole == ELogonAccountRole.Agent)
			{
				text = "st=" + Guid.NewGuid().ToString().Replace("-", "")
					.ToLower();
				url += "&response_type=code";
				url = url + "&state=" + text;
			}
			else
			{
				text = "rt=" + Guid.NewGuid().ToString().Replace("-", "")
					.ToLower();
				url = url + "&state=" + text;
			}
			Process.Start(url);
			// The state string is kept in Tag because polling looks up the reply by this value.
			request.Tag = text;
			return WaitForOauthToken(request);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ShowError(string message)
		{
			// Goes through the dispatcher so the worker thread can update the label.
			DispatchHelpers.UiThreadInvoker.InvokeOnDispatcher(delegate
			{
				Label_Error.Content = message;
			}, this, true, DispatcherPriority.Normal);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ShowAuthTip(string tip)
		{
			DispatchHelpers.UiThreadInvoker.InvokeOnDispatcher(delegate
			{
				Label_Auth_Tip.Content = tip;
			}, null, true, DispatcherPriority.Normal);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OpenSupportPage()
		{
			Process.Start("https://link.bribenex.cn/448447.html");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private MOauthTokenRsp WaitForOauthToken(MLoginAccountRequest request)
		{
			// A null request returns null rather than a status object.
			if (request == null)
			{
				return null;
			}
			try
			{
				// Polls once a second until a reply arrives, login is cancelled or the control is
				// unloaded. An empty reply means keep
				// waiting. A non-empty reply without a token returns null instead of status 2.
				while (!_stopPolling)
				{
					Thread.Sleep(1000);
					// Each poll queries by the state string stored in Tag.
					string text = KuaishouLogin.KuaishouLoginApi.FetchFormattedGet(request.Tag.ToString());
					if (!string.IsNullOrEmpty(text))
					{
						MOauthTokenRsp mOauthTokenRsp = Prilarix.Common.MyJson.Deserialize<MOauthTokenRsp>(text);
						if (mOauthTokenRsp != null && !string.IsNullOrEmpty(mOauthTokenRsp.access_token))
						{
							// The reply's status is set locally. LoginWorker treats 1 as a
							// successful login.
							mOauthTokenRsp.status = 1;
							return mOauthTokenRsp;
						}
						Loggers.SeptenaryLog.Error("读取认证返回出错:" + text);
						return null;
					}
				}
			}
			catch (Exception x)
			{
				Loggers.SeptenaryLog.Error("快手认证异常", x);
			}
			// Reached when polling is stopped or an exception was logged. Status 2 makes the
			// worker show the generic authentication failure.
			return new MOauthTokenRsp
			{
				status = 2
			};
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ResetLoginButton()
		{
			Button_Login.IsEnabled = true;
			// Restores the idle label from the string table.
			Button_Login.Content = Strings.StringLookup.GetString(1830);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CloseWindow()
		{
			((DefaultLoginWindow)Window.GetWindow(this))?.ToClose<object>(null);
		}
	}
}
