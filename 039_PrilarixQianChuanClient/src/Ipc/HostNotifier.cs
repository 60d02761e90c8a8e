/*
 * Sends notifications to the host process through the IPC client: load completion, activation,
 * showing the account page and switching to another app. Each method catches and logs any
 * exception, so IPC failures never reach the caller.
 */
using System;
using Prilarix.Common;
using Prilarix.Control.IPC;
using ReqAppLoadComplete = Prilarix.IPC.ReqAppLoadComplete;
using ReqGotoApp = Prilarix.IPC.ReqGotoApp;
using Prilarix.QianChuan.Client.Common;

namespace Prilarix.QianChuan.Client.Ipc
{
	internal class HostNotifier
	{
		internal static void NotifyAppLoadComplete(string handle, bool result)
		{
			try
			{
				ReqAppLoadComplete request = new ReqAppLoadComplete();
				request.Handle = handle;
				request.Result = result;
				IpcClient.Request.Soft.AppLoadComplete(request);
			}
			catch (Exception ex)
			{
				MyLog.Logger.Error(StringEncrypt.DecryptSuperSimple(50004), ex);
			}
		}

		internal static void NotifyActivated()
		{
			try
			{
				IpcClient.Request.Soft.Activated();
			}
			catch (Exception ex)
			{
				MyLog.Logger.Error(StringEncrypt.DecryptSuperSimple(50038), ex);
			}
		}

		internal static void ShowAccountPage()
		{
			try
			{
				IpcClient.Request.Soft.ShowAccPage();
			}
			catch (Exception ex)
			{
				MyLog.Logger.Error(StringEncrypt.DecryptSuperSimple(50074), ex);
			}
		}

		internal static void GotoApp(EProduct product, EPlatform platform, long accID)
		{
			try
			{
				ReqGotoApp request = new ReqGotoApp
				{
					ProductID = (int)product
				};
				// Account and platform are sent only for a positive account ID; otherwise the
				// request carries only the product ID.
				if (accID > 0)
				{
					request.AccID = accID;
					request.Platform = (int)platform;
				}
				IpcClient.Request.Soft.GotoApp(request);
			}
			catch (Exception ex)
			{
				MyLog.Logger.Error(StringEncrypt.DecryptSuperSimple(50100), ex);
			}
		}
	}
}
