/*
 * Runs a WPF sign-in panel that holds several child views (login, register, SMS-based register,
 * guided login, password recovery, identity selection) and shows one at a time. SwitchTo collapses
 * the current view, shows the next and pushes the previous one on _backList so Return buttons can
 * pop back. Network calls to QuaveNor.User run on thread-pool threads, and their UI updates are
 * marshalled back through DispatcherHelper.InvokeSync. Both login handlers share the _isLogining
 * and _isCancelLogin flags and end in DoLogin, which signs in, picks a role and either closes the
 * window or opens SelectIdentity.
 */
using App.Conditions;
using App.Dispatch;
using App.Logging;
using Prilarix.Common;
using Prilarix.Data;
using Prilarix.Login.Interface;
using QuaveNor;
using StringLookup;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using MLocalItem = Prilarix.Data.MLocalItem; // the stored sign-in that QuaveNor.User lists and saves
using EProduct = QuaveNor.EProduct; // the product enum QuaveNor.User takes
using MLogon = QuaveNor.User.MLogon;
using MRoleItem = QuaveNor.User.MRoleItem;

namespace Prilarix.Login.Ellanix.Controls
{
	public partial class LoginContainer : UserControl
	{
		/// <summary>
		/// True while a login work item is in flight. A second login click during that time sets
		/// _isCancelLogin instead of starting another login. It is cleared in the worker's finally
		/// block.
		/// </summary>
		private bool _isLogining;

		/// <summary>
		/// Read only once, by DoLogin after its 2000 ms pause. A click during that pause makes
		/// DoLogin return 1 without calling the server. A click after the pause does not stop a
		/// logon already under way.
		/// </summary>
		private bool _isCancelLogin;

		/// <summary>
		/// The view that is visible now. It starts as Login and is replaced only by SwitchTo when
		/// the target is not null.
		/// </summary>
		private UserControl _currentControl;

		/// <summary>
		/// History for the Return buttons. SwitchTo pushes the view it leaves unless isBack is
		/// true, and OnReturnClick pops it.
		/// </summary>
		private Stack<UserControl> _backList;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public LoginContainer()
		{
			// The stack is created before InitializeEvents, because an auto-login started there
			// can reach SwitchTo, which pushes onto it.
			_backList = new Stack<UserControl>();
			InitializeComponent();
			InitializeEvents();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeEvents()
		{
			_currentControl = Login;
			// If auto-login is already checked when the control is built, the login starts at once
			// by calling the handler directly with a null event argument. This happens before the
			// Click handlers below are attached.
			if (Login.CheckBox_AutoLogin.IsChecked.GetValueOrDefault() == true && Login.CheckBox_AutoLogin.IsChecked.HasValue)
			{
				OnLoginClick(Login, null);
			}
			Login.Button_Login.Click += OnLoginClick;
			Login.Button_Register.Click += OnRegisterClick;
			Login.Button_FindPassword.Click += OnFindPasswordClick;
			FindPwd.Button_Return.Click += OnReturnClick;
			FindPwd.Button_Submit.Click += OnFindPwdSubmitClick;
			FindPwd.Button_Register.Click += OnFindPwdRegisterClick;
			Register.Button_Submit.Click += OnRegisterSubmitClick;
			Register.Button_ToLogin.Click += OnRegisterToLoginClick;
			GuideLogin.Button_Return.Click += OnReturnClick;
			GuideLogin.Button_FindPwd.Click += OnGuideFindPwdClick;
			GuideLogin.Button_Submit.Click += OnGuideLoginSubmitClick;
			RegisterGeneral.Button_Return.Click += OnReturnClick;
			RegisterGeneral.Button_Submit.Click += OnRegisterGeneralSubmitClick;
			FindPwdSetPwd.Button_Register.Click += OnFindPwdSetPwdRegisterClick;
			FindPwdSetPwd.Button_Return.Click += OnReturnClick;
			FindPwdSetPwd.Button_Submit.Click += OnFindPwdSetPwdSubmitClick;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnRegisterClick(object sender, RoutedEventArgs e)
		{
			// Carries the typed user name into the register form as its mobile number. The same
			// hand-off happens for find-password below.
			Register.TextBox_Mobile.Text = Login.ComboBox_UserName.Text;
			SwitchTo(Register);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnFindPasswordClick(object sender, RoutedEventArgs e)
		{
			FindPwd.TextBox_Mobile.Text = Login.ComboBox_UserName.Text;
			SwitchTo(FindPwd);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnLoginClick(object sender, RoutedEventArgs e)
		{
			if (_isLogining)
			{
				_isCancelLogin = true;
				return;
			}
			Login.Label_Error.Content = string.Empty;
			// A stored entry chosen in the combo box keeps its UserType, DefaultUid and UnionId.
			// Free text gives a new MLocalItem with default values.
			MLocalItem selUser = Login.ComboBox_UserName.SelectedItem as MLocalItem;
			bool flag = false;
			if (selUser == null)
			{
				selUser = new MLocalItem();
			}
			// When UserType is 1, the empty name and password checks are skipped, and DoLogin
			// takes the LogonGuest path instead of Logon.
			flag = (selUser.UserType == 1);
			selUser.UserName = Login.ComboBox_UserName.Text.Trim();
			if (!flag && string.IsNullOrEmpty(selUser.UserName))
			{
				Login.Label_Error.Content = StringLookup.StringTable.GetString(946);
				Login.ComboBox_UserName.Focus();
				return;
			}
			selUser.Pwd = Login.PasswordBox_Password.Password;
			if (!flag && string.IsNullOrEmpty(selUser.Pwd))
			{
				Login.Label_Error.Content = StringLookup.StringTable.GetString(966);
				Login.PasswordBox_Password.Focus();
				return;
			}
			selUser.IsAutoLogin = (Login.CheckBox_AutoLogin.IsChecked.GetValueOrDefault() == true && Login.CheckBox_AutoLogin.IsChecked.HasValue);
			selUser.IsRemeberPwd = (Login.CheckBox_RememberPwd.IsChecked.GetValueOrDefault() == true && Login.CheckBox_RememberPwd.IsChecked.HasValue);
			// From here until the worker's finally block runs, the form inputs are locked. The
			// login button keeps its click handler, so a second click becomes a cancel request.
			_isLogining = true;
			_isCancelLogin = false;
			Login.ComboBox_UserName.IsEnabled = false;
			Login.PasswordBox_Password.IsEnabled = false;
			Login.CheckBox_RememberPwd.IsEnabled = false;
			Login.CheckBox_AutoLogin.IsEnabled = false;
			Login.Button_Register.IsEnabled = false;
			Login.Button_FindPassword.IsEnabled = false;
			Login.Button_Login.Content = StringLookup.StringTable.GetString(984);
			ThreadPool.QueueUserWorkItem(delegate(object state)
			{
				try
				{
					// DoLogin returns 1 when cancelled or successful, 2 on a logon failure or an
					// empty role list, 3 when the default role cannot be set, 4 when the condition
					// check fails, and 5 when SelectIdentity is shown. Only status 2 moves the
					// focus back to the password box.
					int status = DoLogin(selUser, out string error);
					DispatcherHelper.InvokeSync(delegate
					{
						if (status == 2)
						{
							Login.PasswordBox_Password.Focus();
						}
						// The error is written on every status. After a success or a cancel it is
						// the empty string that DoLogin sets first, which clears the label.
						Login.Label_Error.Content = error;
					}, null, true, DispatcherPriority.Normal);
				}
				catch (Exception ex)
				{
					LogRegistry.TertiaryLog.Error(StringLookup.StringTable.GetString(9682), ex);
				}
				finally
				{
					// The flag is reset on the worker thread before the inputs are unlocked on the
					// dispatcher, even when DoLogin throws.
					_isLogining = false;
					DispatcherHelper.InvokeSync(delegate
					{
						Login.ComboBox_UserName.IsEnabled = true;
						Login.PasswordBox_Password.IsEnabled = true;
						Login.CheckBox_RememberPwd.IsEnabled = true;
						Login.CheckBox_AutoLogin.IsEnabled = true;
						Login.Button_Register.IsEnabled = true;
						Login.Button_FindPassword.IsEnabled = true;
						Login.Button_Login.Content = StringLookup.StringTable.GetString(9762);
					}, null, true, DispatcherPriority.Normal);
				}
			});
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnGuideLoginSubmitClick(object sender, RoutedEventArgs e)
		{
			// Shares the login-in-progress flags with OnLoginClick, so a click here during any
			// login also requests a cancel.
			if (_isLogining)
			{
				_isCancelLogin = true;
				return;
			}
			GuideLogin.Label_Error.Content = string.Empty;
			string userPwd = GuideLogin.TextBox_Pwd.Password;
			if (string.IsNullOrEmpty(userPwd))
			{
				GuideLogin.Label_Error.Content = StringLookup.StringTable.GetString(966);
				GuideLogin.TextBox_Pwd.Focus();
				return;
			}
			_isLogining = true;
			_isCancelLogin = false;
			GuideLogin.TextBox_Pwd.IsEnabled = false;
			GuideLogin.Button_Submit.Content = StringLookup.StringTable.GetString(984);
			ThreadPool.QueueUserWorkItem(delegate
			{
				try
				{
					// The guided login always sends the mobile number from GuideLogin with
					// UserType 0. Auto-login and remember-password are forced on.
					int status = DoLogin(new MLocalItem
					{
						UserName = GuideLogin.GetMobile(),
						Pwd = userPwd,
						IsRemeberPwd = true,
						IsAutoLogin = true,
						UserType = 0
					}, out string error);
					DispatcherHelper.InvokeSync(delegate
					{
						if (status == 2)
						{
							GuideLogin.TextBox_Pwd.Focus();
						}
						GuideLogin.Label_Error.Content = error;
					}, null, true, DispatcherPriority.Normal);
				}
				catch (Exception ex)
				{
					LogRegistry.TertiaryLog.Error(StringLookup.StringTable.GetString(9770), ex);
				}
				finally
				{
					_isLogining = false;
					DispatcherHelper.InvokeSync(delegate
					{
						GuideLogin.TextBox_Pwd.IsEnabled = true;
						GuideLogin.Button_Submit.Content = StringLookup.StringTable.GetString(9762);
					}, null, true, DispatcherPriority.Normal);
				}
			});
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnGuideFindPwdClick(object sender, RoutedEventArgs e)
		{
			FindPwd.TextBox_Mobile.Text = GuideLogin.GetMobile();
			SwitchTo(FindPwd);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnRegisterToLoginClick(object sender, RoutedEventArgs e)
		{
			SwitchTo(Login);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnRegisterSubmitClick(object sender, RoutedEventArgs e)
		{
			string mobile = Register.TextBox_Mobile.Text.Trim();
			// The trimmed text must pass ConditionHelper.IsNumericStartingWithOne before any
			// server lookup. Otherwise an error is shown and the buttons stay enabled.
			if (!ConditionHelper.IsNumericStartingWithOne(mobile))
			{
				Register.ShowError(StringLookup.StringTable.GetString(1012));
				return;
			}
			Register.Button_ToLogin.IsEnabled = false;
			Register.Button_Submit.IsEnabled = false;
			Register.ShowError("");
			ThreadPool.QueueUserWorkItem(delegate(object state)
			{
				try
				{
					// state is the trimmed mobile string passed as the second argument to
					// QueueUserWorkItem.
					string key = state.ToString();
					UserControl waitSwitch = null;
					// The result of IsMobile picks the next view. A result of 0 or 1 goes to
					// RegisterGeneral and 2 goes to GuideLogin. A result of 3 or 4 shows text
					// 1042, and any other value shows text 1028. The error cases return early, but
					// the finally block still re-enables the register buttons.
					switch (QuaveNor.User.IsMobile(key))
					{
					case 0:
					case 1:
						RegisterGeneral.SetMobile(key);
						waitSwitch = RegisterGeneral;
						break;
					case 2:
						GuideLogin.SetMobile(key);
						waitSwitch = GuideLogin;
						break;
					case 4:
					{
						string str = StringLookup.StringTable.GetString(1042);
						Register.ShowError(str);
						return;
					}
					case 3:
					{
						string str = StringLookup.StringTable.GetString(1042);
						Register.ShowError(str);
						return;
					}
					default:
					{
						string str = StringLookup.StringTable.GetString(1028);
						Register.ShowError(str);
						return;
					}
					}
					DispatcherHelper.InvokeSync(delegate
					{
						SwitchTo(waitSwitch);
					}, null, true, DispatcherPriority.Normal);
				}
				catch (Exception ex)
				{
					LogRegistry.PrimaryLog.Error(StringLookup.StringTable.GetString(1068), ex);
				}
				finally
				{
					DispatcherHelper.InvokeSync(EnableRegisterButtons, this, true, DispatcherPriority.Normal);
				}
			}, mobile);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnRegisterGeneralSubmitClick(object sender, RoutedEventArgs e)
		{
			// An empty token means no SMS code has been issued yet. The typed code is then
			// compared with the token on the client before any server call.
			if (string.IsNullOrEmpty(RegisterGeneral.GetSmsToken()))
			{
				RegisterGeneral.Label_Error.Content = StringLookup.StringTable.GetString(1106);
				return;
			}
			string code = RegisterGeneral.TextBox_SMS.Text.Trim();
			if (string.IsNullOrEmpty(code))
			{
				RegisterGeneral.Label_Error.Content = StringLookup.StringTable.GetString(466);
				return;
			}
			if (!code.Equals(RegisterGeneral.GetSmsToken()))
			{
				RegisterGeneral.Label_Error.Content = StringLookup.StringTable.GetString(482);
				return;
			}
			string uPwd = RegisterGeneral.TextBox_Password.Password;
			if (string.IsNullOrEmpty(uPwd))
			{
				RegisterGeneral.Label_Error.Content = StringLookup.StringTable.GetString(1132);
				return;
			}
			ThreadPool.QueueUserWorkItem(delegate
			{
				try
				{
					// When registration succeeds, the login view is filled with the mobile number
					// and the new password, both check boxes are ticked and the view switches to
					// login. The user still has to press the login button.
					if (QuaveNor.User.Register(RegisterGeneral.GetMobile(), uPwd, Prilarix.Data.User.DefaultProduct, out _))
					{
						DispatcherHelper.InvokeSync(delegate
						{
							Login.ComboBox_UserName.Text = RegisterGeneral.GetMobile();
							Login.CheckBox_AutoLogin.IsChecked = true;
							Login.CheckBox_RememberPwd.IsChecked = true;
							Login.PasswordBox_Password.Password = RegisterGeneral.TextBox_Password.Password;
							SwitchTo(Login);
						}, null, true, DispatcherPriority.Normal);
					}
					else
					{
						DispatcherHelper.InvokeSync(delegate
						{
							RegisterGeneral.Label_Error.Content = StringLookup.StringTable.GetString(9964);
						}, RegisterGeneral.Label_Error, true, DispatcherPriority.Normal);
					}
				}
				catch (Exception ex)
				{
					LogRegistry.PrimaryLog.Error(StringLookup.StringTable.GetString(9862), ex);
				}
			});
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnFindPwdRegisterClick(object sender, RoutedEventArgs e)
		{
			Register.TextBox_Mobile.Text = FindPwd.TextBox_Mobile.Text;
			SwitchTo(Register);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnFindPwdSubmitClick(object sender, RoutedEventArgs e)
		{
			// Nothing happens until FindPwd reports the number as verified. SetPassword1 is then
			// given the trimmed mobile text and SetPassword2 the trimmed SMS text. The
			// set-password view reads them back through GetPassword1 and GetPassword2.
			if (FindPwd.GetIsVerified())
			{
				FindPwdSetPwd.SetPassword1(FindPwd.TextBox_Mobile.Text.Trim());
				FindPwdSetPwd.SetPassword2(FindPwd.TextBox_SMS.Text.Trim());
				SwitchTo(FindPwdSetPwd);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnFindPwdSetPwdRegisterClick(object sender, RoutedEventArgs e)
		{
			// GetPassword1 returns the value stored by OnFindPwdSubmitClick, which is copied into
			// the register form.
			Register.TextBox_Mobile.Text = FindPwdSetPwd.GetPassword1();
			SwitchTo(Register);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnFindPwdSetPwdSubmitClick(object sender, RoutedEventArgs e)
		{
			string pwd = FindPwdSetPwd.Textbox_Password1.Password;
			string confirm = FindPwdSetPwd.Textbox_Password2.Password;
			// The checks run in order: new password not empty, confirmation not empty, then an
			// exact case-sensitive match. Only the first failure is shown.
			if (string.IsNullOrEmpty(pwd))
			{
				FindPwdSetPwd.Label_Error.Content = StringLookup.StringTable.GetString(1132);
			}
			else if (string.IsNullOrEmpty(confirm))
			{
				FindPwdSetPwd.Label_Error.Content = StringLookup.StringTable.GetString(1146);
			}
			else if (!pwd.Equals(confirm))
			{
				FindPwdSetPwd.Label_Error.Content = StringLookup.StringTable.GetString(1164);
			}
			else
			{
				ThreadPool.QueueUserWorkItem(delegate
				{
					try
					{
						// Success is judged only by an empty error string. The return value is not
						// checked.
						QuaveNor.User.EditPwdByMobile((EProduct)Prilarix.Data.User.DefaultProduct, FindPwdSetPwd.GetPassword1(), FindPwdSetPwd.GetPassword2(), pwd, out string error);
						if (string.IsNullOrEmpty(error))
						{
							DispatcherHelper.InvokeSync(delegate
							{
								// Login.SetUserPassword receives the value held by GetPassword1
								// together with the new password, and then the login view is
								// shown.
								Login.SetUserPassword(FindPwdSetPwd.GetPassword1(), FindPwdSetPwd.Textbox_Password1.Password);
								SwitchTo(Login);
							}, null, true, DispatcherPriority.Normal);
						}
						else
						{
							DispatcherHelper.InvokeSync(delegate
							{
								FindPwdSetPwd.Label_Error.Content = error;
							}, null, true, DispatcherPriority.Normal);
						}
					}
					catch (Exception ex)
					{
						LogRegistry.PrimaryLog.Error(StringLookup.StringTable.GetString(9988), ex);
					}
				});
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnReturnClick(object sender, RoutedEventArgs e)
		{
			// Each SwitchTo call made without isBack pushes an entry. A null entry sends the user
			// to the Login view.
			UserControl back = _backList.Pop();
			if (back == null)
			{
				SwitchTo(Login);
			}
			else
			{
				SwitchTo(back, isBack: true);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private int DoLogin(MLocalItem selUser, out string error)
		{
			error = string.Empty;
			// The 2000 ms pause is the only window in which a cancel request from a login button
			// can take effect.
			Thread.Sleep(2000);
			if (_isCancelLogin)
			{
				return 1;
			}
			// A registered condition that returns false blocks the logon with status 4. If no
			// condition is registered, the logon goes ahead.
			if (ConditionHelper.GetCondition() != null && !ConditionHelper.GetCondition().Invoke())
			{
				error = StringLookup.StringTable.GetString(1188);
				return 4;
			}
			bool flag = false;
			// If the UserType is not 1, Logon is called with the name, password and DefaultUid. If
			// it is 1, LogonGuest is called with the UnionId and no password.
			flag = ((selUser.UserType != 1) ? QuaveNor.User.Logon(new MLogon
			{
				UserName = selUser.UserName,
				Pwd = selUser.Pwd,
				IsAutoLogin = selUser.IsAutoLogin,
				IsRemeberPwd = selUser.IsRemeberPwd,
				UserType = selUser.UserType,
				DefaultUid = selUser.DefaultUid
			}, out error) : QuaveNor.User.LogonGuest(new MLogon
			{
				UserType = selUser.UserType,
				UserName = selUser.UserName,
				IsAutoLogin = selUser.IsAutoLogin,
				IsRemeberPwd = selUser.IsRemeberPwd,
				UnionId = selUser.UnionId
			}));
			if (!flag)
			{
				// Falls back to text 1204 when the failed logon did not give a message.
				if (string.IsNullOrEmpty(error))
				{
					error = StringLookup.StringTable.GetString(1204);
				}
				return 2;
			}
			// A successful logon with no roles is logged and reported as status 2, the same as a
			// failed logon.
			List<MRoleItem> roles = QuaveNor.User.GetRoleList();
			if (roles == null || roles.Count == 0)
			{
				LogRegistry.PrimaryLog.Error(StringLookup.StringTable.GetString(1224));
				error = StringLookup.StringTable.GetString(1260);
				return 2;
			}
			MRoleItem selItem = null;
			bool isAuto = false;
			// When GetShowUserLogin is true, the role whose Uid equals the stored DefaultUid is
			// preferred. isAuto also tells SelectIdentity how to behave if the user still has to
			// choose.
			if (isAuto = QuaveNor.User.GetShowUserLogin())
			{
				selItem = roles.Find((MRoleItem item) => item.Uid == selUser.DefaultUid);
			}
			// A single role always wins, even over a DefaultUid match.
			if (roles.Count == 1)
			{
				selItem = roles[0];
			}
			// If there is still no choice, a role type that appears exactly once is picked, Role 2
			// first and then Role 1. For example, roles of types [2, 2, 1] with no DefaultUid
			// match skip Role 2, which appears twice, and pick the one Role 1 item.
			if (selItem == null)
			{
				List<MRoleItem> roleDsfs = roles.FindAll((MRoleItem c) => c.Role == 2);
				if (roleDsfs != null && roleDsfs.Count == 1)
				{
					selItem = roleDsfs[0];
				}
			}
			if (selItem == null)
			{
				List<MRoleItem> roleJs = roles.FindAll((MRoleItem c) => c.Role == 1);
				if (roleJs != null && roleJs.Count == 1)
				{
					selItem = roleJs[0];
				}
			}
			// If no rule chose a role, the user picks one in SelectIdentity and the method returns
			// 5 with an empty error.
			if (selItem == null)
			{
				DispatcherHelper.InvokeSync(delegate
				{
					SelectIdentity.LoadUsers(roles, selUser, isAuto);
					SwitchTo(SelectIdentity);
				}, null, true, DispatcherPriority.Normal);
				return 5;
			}
			// The chosen Uid must be accepted as the default before the host window, which must
			// implement IWindow, is closed with status 1.
			if (!QuaveNor.User.SetRoleDefault(selItem.Uid))
			{
				error = StringLookup.StringTable.GetString(1276);
				return 3;
			}
			DispatcherHelper.InvokeSync(delegate
			{
				((IWindow)Window.GetWindow(this)).ToClose(true);
			}, null, true, DispatcherPriority.Normal);
			return 1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SwitchTo(UserControl control, bool isBack = false)
		{
			// The view being left is pushed even when control is null, but the visible view
			// changes only for a non-null target.
			if (!isBack)
			{
				_backList.Push(_currentControl);
			}
			if (control != null)
			{
				_currentControl.Visibility = Visibility.Collapsed;
				control.Visibility = Visibility.Visible;
				_currentControl = control;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void EnableRegisterButtons()
		{
			Register.Button_ToLogin.IsEnabled = true;
			Register.Button_Submit.IsEnabled = true;
		}
	}
}
