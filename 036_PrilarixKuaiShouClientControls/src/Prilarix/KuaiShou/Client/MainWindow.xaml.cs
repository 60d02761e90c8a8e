/*
 * Builds the main window in a fixed order: start the data module, initialise the two data
 * managers, log in, then show MainControl and subscribe to auth-failure events. A failure at start
 * or at login closes the window before anything else is built. When started as 薯店, login is
 * skipped, the default layout is kept, and on load the window reports completion over IPC.
 * Auth-failure notices go to AuthFailManager, and each count change shows or hides MainControl's
 * auth-fail button.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Control.Shell;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Kuaishou;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
using Prilarix.KuaiShou.Client.Controls;
using Prilarix.Login.V4;
using QuaveNor.Ellanix.V4;

namespace Prilarix.KuaiShou.Client
{
	  public partial class MainWindow : JwWindowMain
	  {
		    [MethodImpl(MethodImplOptions.NoInlining)]
		    public MainWindow()
		    {
			      this.InitializeComponent();
			      base.Loaded += this.MainWindow_Loaded;
			      base.Closing += this.MainWindow_Closing;
			      // The data module must start before the data managers initialise; if it fails,
			      // the window closes here.
			      if (!MainWindow.StartDataModule())
			      {
				        base.Close();
			      }
			      else
			      {
				        MainWindow.InitDataManagers();
				        if (!this.LoginAccount())
				        {
					          base.Close();
				        }
				        else
				        {
					          // MainControl is placed before the subscriptions, because the count
					          // handler casts Content to MainControl.
					          this.ContentControl_Main.Content = new MainControl();
					          this.AdjustWindowLayout();
					          Auth.NoticeAuthFailEvent += this.Auth_NoticeAuthFail;
					          AuthFailManager.AuthFailCountChanged += this.AuthFailManager_AuthFailCountChanged;
				        }
			      }
		    }

		    [MethodImpl(MethodImplOptions.NoInlining)]
		    private void AuthFailManager_AuthFailCountChanged(int count)
		    {
			      // The count event may arrive on another thread, so the button is changed through
			      // InvokeHelper on this window.
			      InvokeHelper.Invoke(this, delegate
			      {
				        // Any positive count shows the button; zero or a negative count collapses
				        // it.
				        if (count > 0)
				        {
					          (this.ContentControl_Main.Content as MainControl).Button_AuthFail.Visibility = Visibility.Visible;
				        }
				        else
				        {
					          (this.ContentControl_Main.Content as MainControl).Button_AuthFail.Visibility = Visibility.Collapsed;
				        }
			      }, "", 0);
		    }

		    [MethodImpl(MethodImplOptions.NoInlining)]
		    private void Auth_NoticeAuthFail(QuaveNor.EPlatform platform, string b, string c, string e)
		    {
			      // The cast between the two EPlatform enums maps by underlying numeric value, not
			      // by name.
			      AuthFailManager.Add((EPlatform)platform, b, c, e);
		    }

		    [MethodImpl(MethodImplOptions.NoInlining)]
		    private void MainWindow_Loaded(object sender, RoutedEventArgs e)
		    {
			      if (AppConfig.StartProductType == EProduct.薯店)
			      {
				        // Only in 薯店 mode does the window report, with its own handle as text,
				        // that loading has completed.
				        ClientIpc.IpcSoft.ReplyLoadComplete(AppConfig.SelfHandle.ToString(), true);
			      }
		    }

		    [MethodImpl(MethodImplOptions.NoInlining)]
		    private void MainWindow_Closing(object sender, CancelEventArgs e)
		    {
			      // Every close, including one made by the user, goes to ShellManager.ToExit with
			      // the WindowClose code.
			      ShellManager.ToExit(ExitCode.WindowClose, "");
		    }

		    [MethodImpl(MethodImplOptions.NoInlining)]
		    private static bool StartDataModule()
		    {
			      bool result;
			      try
			      {
				        Prilarix.Data.V3.Config.ClientStart();
				        result = true;
			      }
			      catch (Exception ex)
			      {
				        Program.logger.Error("启动数据模块出错!", ex);
				        result = false;
			      }
			      return result;
		    }

		    [MethodImpl(MethodImplOptions.NoInlining)]
		    private static DBSetting GetDbSetting(string name)
		    {
			      // The name argument does not affect the result: the setting is always SQLite at
			      // <base dir>\data\data.db.
			      string dbFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "data.db");
			      return new DBSetting(SqlType.Sqlite, dbFilePath);
		    }

		    [MethodImpl(MethodImplOptions.NoInlining)]
		    private void AdjustWindowLayout()
		    {
			      if (AppConfig.StartProductType != EProduct.薯店)
			      {
				        base.WindowStartupLocation = WindowStartupLocation.CenterScreen;
				        // Used only outside 薯店 mode: a fixed 1404×804 window, centred on screen,
				        // with a 32-pixel top margin.
				        base.Width = 1404.0;
				        base.Height = 804.0;
				        this.Grid_Main.Margin = new Thickness(12.0, 32.0, 12.0, 12.0);
			      }
		    }

		    [MethodImpl(MethodImplOptions.NoInlining)]
		    private bool LoginAccount()
		    {
			      bool result;
			      try
			      {
				        if (AppConfig.StartProductType == EProduct.薯店)
				        {
					          result = true;
				        }
				        else
				        {
					          // Only status 成功 counts as a login; any other status, or an
					          // exception, makes the constructor close the window.
					          LoginResult<MUserInfo> loginResult = Prilarix.Login.V4.Login.XiaoLuShow(false, true, null);
					          if (loginResult.Status == ELoginStatus.成功)
					          {
						            result = true;
					          }
					          else
					          {
						            result = false;
					          }
				        }
			      }
			      catch (Exception ex)
			      {
				        Program.logger.Error("登录小鹿账号出错", ex);
				        result = false;
			      }
			      return result;
		    }

		    [MethodImpl(MethodImplOptions.NoInlining)]
		    private static void InitDataManagers()
		    {
			      Prilarix.Data.V3.Kuaishou.DataManager.Init();
			      Prilarix.Data.V3.Ellanix.DataManager.Init();
		    }
	  }
}
