/*
 * Keeps the in-memory AppConfig.AccountList in step with account add and delete requests that
 * arrive over IPC, tying each account to the current user through its BelongUsers list. Adding
 * registers the account through BAccount, creates or extends the list entry and sets token data
 * for the platform. Deleting detaches the current user and drops an entry once no owners remain.
 * Both raise AccountChanged after a pass and catch every exception.
 */
using System;
using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.Control.IPC;
using Prilarix.IPC;
using QuaveNor.Ellanix.V4;
using static QuaveNor.Ellanix.V4.Account;
using static QuaveNor.Ellanix.V4.OAuth.Token;
using Prilarix.TouTiao;
using Prilarix.TouTiao.Bll;
using Prilarix.TouTiao.Client.Common.ClientShell.Actions;
using log4net;

namespace Prilarix.TouTiao.Client.Common.ClientShell.Handlers
{
	internal class AccountIpcHandler
	{
		internal static void OnDeleteAccount(IpcReqHead head, ReqDeleteAcc request)
		{
			try
			{
				// Does nothing on a null head or request, an empty ID list or a missing account
				// list.
				if (head != null && request != null && request.AccIDs != null && request.AccIDs.Count != 0 && AppConfig.AccountList != null)
				{
					foreach (long accId in request.AccIDs)
					{
						// The request's Platform is an int, so the item's enum is cast before
						// comparing. The item's Aid is a string and is converted to long to match
						// accId.
						AccItem accItem = AppConfig.AccountList.Find((AccItem item) => (int)item.Plat == request.Platform && MyConvert.ToLong(item.Aid, 0L) == accId);
						if (accItem == null || accItem.BelongUsers == null)
						{
							continue;
						}
						BelongUser belongUser = accItem.BelongUsers.Find((BelongUser user) => user.UserId == User.UId);
						if (belongUser != null)
						{
							accItem.BelongUsers.Remove(belongUser);
						}
						// An entry is removed only when its last owner is gone. For example, two
						// owners and one delete leave the entry with one owner, so other users
						// keep the shared account.
						if (accItem.BelongUsers.Count <= 0)
						{
							AppConfig.AccountList.Remove(accItem);
						}
					}
					// Copied into a local so that the null check and the call use the same
					// delegate.
					Action accountChanged = AccountIpcHandler.AccountChanged;
					if (accountChanged != null)
					{
						accountChanged();
					}
				}
			}
			catch (Exception ex)
			{
				SVitW2o8gjWqS8IfJx.d1iYVQmcmEWBJ7eDhN.AyxLMgijV.Error(t6e5ywWKXeEM19hsxc.X5eoojyO50OBJMJRy4.dHAPkMCuhwp(872840), ex);
			}
		}

		internal static void OnAddAccount(IpcReqHead head, ReqAddAcc request)
		{
			try
			{
				if (head != null && request != null && !string.IsNullOrEmpty(request.Acc))
				{
					ResAccList resAccList = MyJson.Deserialize<ResAccList>(request.Acc);
					if (resAccList != null)
					{
						EPlatform plat = resAccList.Plat;
						// Records for any other platform are ignored without notice.
						if (plat == EPlatform.toutiao)
						{
							BAccount.InsertExists((int)plat, resAccList.Aid, resAccList.AName, resAccList.ANote);
							AccItem accItem = AppConfig.AccountList.Find((AccItem item) => item.Plat == plat && MyConvert.ToLong(item.Aid, 0L) == resAccList.Aid);
							// A new entry starts with the current user as its sole owner. An
							// existing entry gains that user only if absent, so repeated adds
							// never duplicate an owner. Entries whose BelongUsers is null are left
							// as they are.
							if (accItem == null)
							{
								AppConfig.AccountList.Add(new AccItem
								{
									Plat = plat,
									Aid = resAccList.Aid.ToString(),
									AName = resAccList.AName,
									BelongUsers = new List<BelongUser>
									{
										new BelongUser
										{
											UserId = User.UId,
											UserName = User.UName
										}
									}
								});
							}
							else if (accItem.BelongUsers != null && !accItem.BelongUsers.Exists((BelongUser user) => user.UserId == User.UId))
							{
								accItem.BelongUsers.Add(new BelongUser
								{
									UserId = User.UId,
									UserName = User.UName
								});
							}
							// Runs whether the entry was new or already present. The platform enum
							// is cast to the QuaveNor EPlatform type.
							Auth.SetTokenData((QuaveNor.EPlatform)plat, new TokenData
							{
								Name = resAccList.AName,
								UnionId = resAccList.Aid.ToString(),
								OpenId = resAccList.TokenOpenId
							});
							Action accountChanged = AccountIpcHandler.AccountChanged;
							if (accountChanged != null)
							{
								accountChanged();
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				SVitW2o8gjWqS8IfJx.d1iYVQmcmEWBJ7eDhN.AyxLMgijV.Error(t6e5ywWKXeEM19hsxc.X5eoojyO50OBJMJRy4.dHAPkMCuhwp(872862), ex);
			}
		}

		/// <summary>
		/// Invoked with no arguments, so subscribers must re-read AppConfig.AccountList to see what
		/// changed.
		/// </summary>
		internal static Action AccountChanged;
	}
}
