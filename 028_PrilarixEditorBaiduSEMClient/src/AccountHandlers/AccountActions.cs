/*
 * Handles account-related IPC requests: it reports whether an account is busy, removes accounts
 * from the in-memory lists in AppConfig, and adds or merges an account received as JSON. The
 * delete and add handlers change AppConfig.AllAccountList and AppConfig.AccountList together, then
 * raise AccountsRemoved or AccountsAdded so subscribers can refresh. Each handler catches and logs
 * every exception, so no failure reaches the IPC caller; the busy query reports one as a Fail
 * status.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using Prilarix.Control.IPC;
using Prilarix.Editor.BaiduSEM;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Client.Common.ClientShell.Actions;
using Prilarix.Editor.BaiduSEM.Client.Manager;
using QuaveNor.Ellanix.V4;
using static QuaveNor.Ellanix.V4.Account;
using IpcReqHead = Prilarix.IPC.IpcReqHead;
using ReqAccIsBusy = Prilarix.IPC.ReqAccIsBusy;
using ResAccIsBusy = Prilarix.IPC.ResAccIsBusy;
using ReqAddAcc = Prilarix.IPC.ReqAddAcc;
using ReqDeleteAcc = Prilarix.IPC.ReqDeleteAcc;

namespace AccountHandlers;

internal class AccountActions
{
	/// <summary>
	/// Receives a one-item list holding a fresh copy of the added account, not the instance stored
	/// in AppConfig.
	/// </summary>
	internal static Action<List<AccItem>> AccountsAdded;

	/// <summary>
	/// Invoked with null, so subscribers must reread AppConfig instead of using the argument.
	/// </summary>
	internal static Action<List<AccItem>> AccountsRemoved;

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static IpcResult<ResAccIsBusy> OnAccIsBusy(IpcReqHead head, ReqAccIsBusy body)
	{
		try
		{
			if (head == null || body == null)
			{
				return new IpcResult<ResAccIsBusy>
				{
					Status = EIpcStatus.Fail
				};
			}
			bool busy = false;
			// Only platform 0 is checked with MainManager; any other platform always reports not
			// busy.
			if (body.Platform == 0)
			{
				busy = MainManager.AccountIsBusy(body.AccID);
			}
			ResAccIsBusy data = new ResAccIsBusy();
			data.Busy = busy;
			return new IpcResult<ResAccIsBusy>
			{
				Status = EIpcStatus.Success,
				Body = data
			};
		}
		catch (Exception ex)
		{
			rbfIxrGmYStpA1KjPD.K51w97jcflVhllat8D.Ic16V1Bxx.Error(PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(93556), ex);
			return new IpcResult<ResAccIsBusy>
			{
				Status = EIpcStatus.Fail
			};
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void OnDeleteAcc(IpcReqHead head, ReqDeleteAcc body)
	{
		try
		{
			// Missing input or an empty ID list returns silently, without raising AccountsRemoved.
			if (head == null || body == null || body.AccIDs == null || body.AccIDs.Count == 0 || AppConfig.AccountList == null)
			{
				return;
			}
			// Requests for platform 9 are handled as platform 0.
			if (body.Platform == 9)
			{
				body.Platform = 0;
			}
			List<long> myDeptIds = Prilarix.Editor.BaiduSEM.Client.Common.XiaoluHelper.GetDepartmentUserIds(null);
			// FindAll returns a separate list, so removing from AllAccountList inside the loop
			// does not disturb the enumeration.
			foreach (AccItem acc in AppConfig.AllAccountList.FindAll((AccItem a) => (int)a.Plat == body.Platform && body.AccIDs.Contains(MyConvert.ToLong(a.Aid))))
			{
				if (acc.BelongUsers != null && acc.BelongUsers.Count != 0)
				{
					// For a shared account, only the current user's ownership is dropped. The
					// account is removed only if none of its remaining owners is in the department
					// ID list. For example, owners {current user, 5} with department {5} leaves
					// owner 5, so the account stays.
					BelongUser belongUserItem = acc.BelongUsers.Find((BelongUser a) => a.UserId == User.UId);
					if (belongUserItem != null)
					{
						acc.BelongUsers.Remove(belongUserItem);
					}
					IEnumerable<long> myBelongUsers = acc.BelongUsers.Select((BelongUser a) => a.UserId).ToList().Intersect(myDeptIds);
					if (myBelongUsers == null || myBelongUsers.Count() == 0)
					{
						AppConfig.AllAccountList.Remove(acc);
						// Matching on platform and numeric Aid removes every entry for the account
						// in AccountList, even one that is a different instance.
						AppConfig.AccountList.RemoveAll((AccItem a) => a.Plat == acc.Plat && MyConvert.ToLong(a.Aid) == MyConvert.ToLong(acc.Aid));
					}
				}
				else
				{
					AppConfig.AllAccountList.Remove(acc);
					AppConfig.AccountList.RemoveAll((AccItem a) => a.Plat == acc.Plat && MyConvert.ToLong(a.Aid) == MyConvert.ToLong(acc.Aid));
				}
			}
			// Raised even when no account matched.
			AccountsRemoved?.Invoke(null);
		}
		catch (Exception ex)
		{
			rbfIxrGmYStpA1KjPD.K51w97jcflVhllat8D.Ic16V1Bxx.Error(PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(93578), ex);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void OnAddAcc(IpcReqHead head, ReqAddAcc body)
	{
		try
		{
			if (head == null || body == null || string.IsNullOrEmpty(body.Acc))
			{
				return;
			}
			ResAccList accRsp = MyJson.Deserialize<ResAccList>(body.Acc);
			// BaiduSemXrt is folded into BaiduSem before the check below, which accepts only a
			// platform value of 0.
			if (accRsp != null && accRsp.Plat == EPlatform.BaiduSemXrt)
			{
				accRsp.Plat = EPlatform.BaiduSem;
			}
			if (accRsp == null || accRsp.Plat != 0)
			{
				return;
			}
			if (AppConfig.AccountList == null)
			{
				AppConfig.AccountList = new List<AccItem>();
			}
			AccItem accItem = new AccItem
			{
				Plat = accRsp.Plat,
				Aid = accRsp.Aid.ToString(),
				AInnerId = accRsp.Id,
				AName = accRsp.AName,
				ANote = accRsp.ANote,
				BelongUsers = new List<BelongUser>
				{
					new BelongUser
					{
						UserId = User.UId,
						UserName = User.UName
					}
				}
			};
			// The token and the BAccount record are written before the lists change, whether the
			// account is new or already known.
			QuaveNor.Ellanix.V4.Auth.SetTokenData(EPlatform.BaiduSem, new QuaveNor.Ellanix.V4.OAuth.Token.TokenData
			{
				UnionId = accRsp.Aid.ToString(),
				Name = accRsp.AName,
				OpenId = accRsp.TokenOpenId
			});
			BAccount.InsertExists((int)accRsp.Plat, accRsp.Aid, accRsp.AName, accRsp.ANote, accRsp.CmpId);
			AccItem oldAcc = AppConfig.AllAccountList.Find((AccItem a) => a.Plat == accRsp.Plat && MyConvert.ToLong(a.Aid) == accRsp.Aid);
			if (oldAcc == null)
			{
				AppConfig.AllAccountList.Add(accItem);
				AppConfig.AccountList.Add(accItem);
			}
			else
			{
				// For a known account, only the note is refreshed. It is re-added to AccountList
				// if it is absent, and the current user is added as an owner unless already listed
				// or BelongUsers is null.
				oldAcc.ANote = accRsp.ANote;
				if (AppConfig.AccountList.Find((AccItem a) => a.Plat == 0 && MyConvert.ToLong(a.Aid) == accRsp.Aid) == null)
				{
					AppConfig.AccountList.Add(oldAcc);
				}
				if (oldAcc.BelongUsers != null && !oldAcc.BelongUsers.Exists((BelongUser a) => a.UserId == User.UId))
				{
					oldAcc.BelongUsers.Add(new BelongUser
					{
						UserId = User.UId,
						UserName = User.UName
					});
				}
			}
			AccountsAdded?.Invoke(new List<AccItem>
			{
				new AccItem
				{
					Aid = accRsp.Aid.ToString(),
					AInnerId = accRsp.Id,
					AName = accRsp.AName,
					ANote = accRsp.ANote,
					Plat = accRsp.Plat,
					BelongUsers = new List<BelongUser>
					{
						new BelongUser
						{
							UserId = User.UId,
							UserName = User.UName
						}
					}
				}
			});
		}
		catch (Exception ex)
		{
			rbfIxrGmYStpA1KjPD.K51w97jcflVhllat8D.Ic16V1Bxx.Error(PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(93600), ex);
		}
	}
}
