/*
 * Starts the client: it initializes the shell, wires the IPC callbacks, connects the IPC client,
 * then asks the host for start parameters and copies them into the app config and the user session
 * state. Start returns false at the first step that fails and true once the parameters are
 * applied. Any exception is caught, reported through sd7UqScDbS.Error and turned into false. The
 * handlers are assigned before IpcClient.Init, so they are in place when the connection is made.
 * Losing the connection ends the process through DisconnectedFun.
 */
using System;
using System.Collections.Generic;
using Prilarix.Baidu.Feed;
using Prilarix.Baidu.Feed.Client.Common.ClientShell;
using Prilarix.Common;
using Prilarix.Control.IPC;
using Prilarix.Control.Shell;
using Prilarix.Data.V3.Ellanix;
using QuaveNor.Ellanix.Model;
using static lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj;
using static LGefk00oePKIQpS1qI.srB1oQ7aPUEwbBhKCp;
using ResGetStartParam = Prilarix.IPC.ResGetStartParam;
using ResGetLoginInfo = Prilarix.IPC.ResGetLoginInfo;
using ReqAppLoadComplete = Prilarix.IPC.ReqAppLoadComplete;

namespace Prilarix.Baidu.Feed.Client.CommonUi
{
	internal class ApiStart
	{
		internal static bool Start()
		{
			try
			{
				if (!ShellManager.Init(true))
				{
					sd7UqScDbS.Error(m2PHFy83bwN(153024));
					return false;
				}
				IpcClient.ConnectedEvent = ConnectedFun;
				IpcClient.DisconnectedEvent = DisconnectedFun;
				IpcClient.RecvEvent.Soft.PayComplete = RboU5yb5ZjCRo8Y9ux.q2pIWZ93qeoOhu3xOK.eLIH1bJnjyH;
				IpcClient.RecvEvent.Acc.DeleteAcc = TW9eVbNSGwjj75MWYF.JydMxrD1ZJqPyVENhg.HandleDeleteAcc;
				IpcClient.RecvEvent.Acc.AddAcc = TW9eVbNSGwjj75MWYF.JydMxrD1ZJqPyVENhg.HandleAddAcc;
				if (!IpcClient.Init(m2PHFy83bwN(153126), true, true, 300000))
				{
					sd7UqScDbS.Error(m2PHFy83bwN(153172));
					return false;
				}
				IpcResult<ResGetStartParam> startParam = IpcClient.Request.Soft.GetStartParam(0);
				// Only a timeout also tells the host that loading failed, through AppLoadComplete
				// with Result false. Other error statuses fall through to the null-body check.
				if (startParam.Status == EIpcStatus.ErrorOutTime)
				{
					sd7UqScDbS.Error(m2PHFy83bwN(153252) + MyJson.SerializeObject(startParam, ""));
					IpcClient.Request.Soft.AppLoadComplete(new ReqAppLoadComplete
					{
						Result = false
					});
					return false;
				}
				if (startParam.Body == null)
				{
					sd7UqScDbS.Error(m2PHFy83bwN(153328));
					return false;
				}
				if (startParam.Body != null)
				{
					Dictionary<string, string> param = startParam.Body.Param;
					// A missing or empty parameter dictionary makes Start fail, while any single
					// missing key is just skipped.
					if (param != null && param.Count > 0)
					{
						if (param.ContainsKey(m2PHFy83bwN(153394)))
						{
							AppConfig.AppUnique = param[m2PHFy83bwN(153394)];
						}
						if (param.ContainsKey(m2PHFy83bwN(153416)))
						{
							// The handle is parsed as an int, with 0 passed as the default, and
							// then wrapped in an IntPtr.
							AppConfig.HostHandle = new IntPtr(MyConvert.ToInt(param[m2PHFy83bwN(153416)], 0));
						}
						// The session id and access token stay empty strings when their keys are
						// absent, and they are still passed to SetSessionId and SetAccessToken.
						string text = string.Empty;
						if (param.ContainsKey(m2PHFy83bwN(153440)))
						{
							text = param[m2PHFy83bwN(153440)];
						}
						string text2 = string.Empty;
						if (param.ContainsKey(m2PHFy83bwN(153462)))
						{
							text2 = param[m2PHFy83bwN(153462)];
						}
						QuaveNor.Ellanix.User.SetSessionId(text, text2);
						QuaveNor.Ellanix.V4.XiaoluConfig.SetAccessToken(text2);
						QuaveNor.Ellanix.V4.User.GetUser();
						if (param.ContainsKey(m2PHFy83bwN(152124)))
						{
							MUserCache mUserCache = MyJson.Deserialize<MUserCache>(param[m2PHFy83bwN(152124)]);
							// The password comes from a separate GetLoginInfo request, and the
							// other fields come from the cached user JSON. UserType is fixed to 0,
							// and the same item is stored in both DataCache and User.UserCache.
							IpcResult<ResGetLoginInfo> loginInfo = IpcClient.Request.Soft.GetLoginInfo(0);
							MUserSessionItem mUserSessionItem = new MUserSessionItem
							{
								LoginPwd = loginInfo.Body.Pwd,
								Accesstoken = text2,
								LoginName = mUserCache.UName,
								SessionID = text,
								UmainId = mUserCache.UMid,
								UserId = mUserCache.Uid,
								GroupId = mUserCache.Gid,
								UserType = 0
							};
							DataCache.UserCache = mUserSessionItem;
							QuaveNor.Ellanix.User.UserCache = mUserSessionItem;
						}
					}
					else
					{
						return false;
					}
				}
				return true;
			}
			catch (Exception ex)
			{
				sd7UqScDbS.Error(m2PHFy83bwN(153488), ex);
				return false;
			}
		}

		private static void DisconnectedFun()
		{
			try
			{
				// A lost IPC link is treated as the parent having died, so the process exits with
				// that code.
				ShellManager.ToExit(ExitCode.ParentDied, "");
			}
			catch (Exception ex)
			{
				sd7UqScDbS.Error(m2PHFy83bwN(153520), ex);
			}
		}

		/// <summary>
		/// Nothing is done on connect.
		/// </summary>
		private static void ConnectedFun()
		{
		}
	}
}
