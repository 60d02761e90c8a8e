/*
 * Connects the client to its host. The order is: set up the shell, register IPC event handlers,
 * start the IPC client, then request start parameters and apply them to the app configuration and
 * the user session. Init returns false at the first failed step and logs most failures. A later
 * disconnect from the host exits the shell.
 */
using System;
using Prilarix.Common;
using Prilarix.Control.IPC;
using ResGetStartParam = Prilarix.IPC.ResGetStartParam;
using ReqAppLoadComplete = Prilarix.IPC.ReqAppLoadComplete;
using Prilarix.Control.Shell;
using Prilarix.QianChuan;
using Prilarix.QianChuan.Client.Common;
using Prilarix.QianChuan.Client.Common.ClientShell;
using Prilarix.QianChuan.Client.CrossPlatform.ServiceCore;
using QuaveNor.Ellanix.V4;

namespace Prilarix.QianChuan.Client.Startup
{
	internal class IpcBootstrapper
	{
		internal static bool Init()
		{
			try
			{
				if (!ShellManager.Init(true))
				{
					MyLog.Logger.Error(StringEncrypt.DecryptSuperSimple(50132));
					return false;
				}
				IpcClient.ConnectedEvent = OnConnected;
				IpcClient.DisconnectedEvent = OnDisconnected;
				IpcClient.RecvEvent.Soft.PayComplete = IpcHandlers.HandlePayComplete;
				IpcClient.RecvEvent.Acc.DeleteAcc = IpcActions.DeleteAcc;
				IpcClient.RecvEvent.Acc.AddAcc = IpcActions.AddAcc;
				if (!IpcClient.Init(StringEncrypt.DecryptSuperSimple(50234), true, true, 300000))
				{
					MyLog.Logger.Error(StringEncrypt.DecryptSuperSimple(50280));
					return false;
				}
				IpcResult<ResGetStartParam> result = IpcClient.Request.Soft.GetStartParam(0);
				// Status value 1 is treated as failure: the whole result is logged as JSON, and
				// the host is told loading failed before returning.
				if (result.Status == (EIpcStatus)1)
				{
					MyLog.Logger.Error(StringEncrypt.DecryptSuperSimple(50360) + MyJson.SerializeObject(result, ""));
					IpcClient.Request.Soft.AppLoadComplete(new ReqAppLoadComplete
					{
						Result = false
					});
					return false;
				}
				// A missing body fails with a log entry; a missing or empty parameter map fails
				// without one in the else branch below.
				if (result.Body == null)
				{
					MyLog.Logger.Error(StringEncrypt.DecryptSuperSimple(50436));
					return false;
				}
				if (result.Body != null && result.Body.Param != null && result.Body.Param.Count > 0)
				{
					if (result.Body.Param.ContainsKey(StringEncrypt.DecryptSuperSimple(50502)))
					{
						AppConfig.AppUnique = result.Body.Param[StringEncrypt.DecryptSuperSimple(50502)];
					}
					if (result.Body.Param.ContainsKey(StringEncrypt.DecryptSuperSimple(50524)))
					{
						// The handle text goes through MyConvert.ToInt with 0 as the second
						// argument before being wrapped in an IntPtr.
						AppConfig.HostHandle = new IntPtr(MyConvert.ToInt(result.Body.Param[StringEncrypt.DecryptSuperSimple(50524)], 0));
					}
					// The token starts empty and is always set before User.GetUser runs, so
					// GetUser sees either the token from these parameters or an empty one.
					string token = string.Empty;
					if (result.Body.Param.ContainsKey(StringEncrypt.DecryptSuperSimple(50548)))
					{
						token = result.Body.Param[StringEncrypt.DecryptSuperSimple(50548)];
					}
					XiaoluConfig.SetAccessToken(token);
					User.GetUser();
					// When a user cache entry is present, it is deserialized as MUserCache and
					// login info is then requested from the host.
					if (result.Body.Param.ContainsKey(StringEncrypt.DecryptSuperSimple(50574)))
					{
						MyJson.Deserialize<MUserCache>(result.Body.Param[StringEncrypt.DecryptSuperSimple(50574)]);
						IpcClient.Request.Soft.GetLoginInfo(0);
					}
				}
				else
				{
					return false;
				}
				return true;
			}
			catch (Exception ex)
			{
				MyLog.Logger.Error(StringEncrypt.DecryptSuperSimple(50586), ex);
				return false;
			}
		}

		private static void OnDisconnected()
		{
			try
			{
				// Losing the host connection ends the client with exit code 3.
				ShellManager.ToExit((ExitCode)3, "");
			}
			catch (Exception ex)
			{
				MyLog.Logger.Error(StringEncrypt.DecryptSuperSimple(50618), ex);
			}
		}

		private static void OnConnected()
		{
		}
	}
}
