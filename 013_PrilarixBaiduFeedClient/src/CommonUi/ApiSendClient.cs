/*
 * Static wrappers that send requests to the host through IpcClient.Request.Soft: load completion,
 * activation, showing the account page and switching to another app. Each one catches any
 * exception and passes it to sd7UqScDbS.Error, so callers never see a failure and get no result
 * back.
 */
using System;
using Prilarix.Common;
using Prilarix.Control.IPC;
using ReqAppLoadComplete = Prilarix.IPC.ReqAppLoadComplete;
using ReqGotoApp = Prilarix.IPC.ReqGotoApp;
using static lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj;
using static LGefk00oePKIQpS1qI.srB1oQ7aPUEwbBhKCp;

namespace Prilarix.Baidu.Feed.Client.CommonUi
{
	internal class ApiSendClient
	{
		internal static void AppLoadComplete(string aHandle, bool aResult)
		{
			try
			{
				ReqAppLoadComplete reqAppLoadComplete = new ReqAppLoadComplete();
				reqAppLoadComplete.Handle = aHandle;
				reqAppLoadComplete.Result = aResult;
				IpcClient.Request.Soft.AppLoadComplete(reqAppLoadComplete);
			}
			catch (Exception ex)
			{
				sd7UqScDbS.Error(m2PHFy83bwN(152896), ex);
			}
		}

		internal static void Activated()
		{
			try
			{
				IpcClient.Request.Soft.Activated();
			}
			catch (Exception ex)
			{
				sd7UqScDbS.Error(m2PHFy83bwN(152930), ex);
			}
		}

		internal static void ShowAccPage()
		{
			try
			{
				IpcClient.Request.Soft.ShowAccPage();
			}
			catch (Exception ex)
			{
				sd7UqScDbS.Error(m2PHFy83bwN(152966), ex);
			}
		}

		internal static void GotoApp(Prilarix.Common.EProduct aChanelProduct, EPlatform aChanelPlatform, long aChanelAccId)
		{
			try
			{
				ReqGotoApp reqGotoApp = new ReqGotoApp
				{
					ProductID = (int)aChanelProduct
				};
				// Account and platform are sent only for a positive account id. For zero or a
				// negative id only the product id goes out, and AccID and Platform keep their
				// defaults.
				if (aChanelAccId > 0)
				{
					reqGotoApp.AccID = aChanelAccId;
					reqGotoApp.Platform = (int)aChanelPlatform;
				}
				IpcClient.Request.Soft.GotoApp(reqGotoApp);
			}
			catch (Exception ex)
			{
				sd7UqScDbS.Error(m2PHFy83bwN(152992), ex);
			}
		}
	}
}
