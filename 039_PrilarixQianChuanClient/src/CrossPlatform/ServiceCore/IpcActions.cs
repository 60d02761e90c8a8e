/*
 * Handles two inter-process requests that change the saved account list on behalf of the signed-in
 * user, then raise OnAccountsChanged so listeners can refresh. Removing an account only detaches
 * the current user, and the entry is dropped once no user is left on it. Adding parses an account
 * from JSON, links it to the current user and stores its token data. Both handlers log any
 * exception instead of passing it to the caller.
 */
using Prilarix.Common;
using Prilarix.Control.IPC;
using Prilarix.IPC;
using Prilarix.QianChuan.Bll;
using Prilarix.QianChuan.Client.Common.ClientShell.Actions;
using QuaveNor.Ellanix.V4;
using static QuaveNor.Ellanix.V4.Account;
using System;

namespace Prilarix.QianChuan.Client.CrossPlatform.ServiceCore
{
    internal class IpcActions
    {
        /// <summary>
        /// Raised after every request that passes the early checks, even when no account matched or
        /// changed; null when nothing has subscribed.
        /// </summary>
        internal static System.Action OnAccountsChanged;

        /// <summary>
        /// Invalid or empty requests return silently without raising OnAccountsChanged.
        /// </summary>
        internal static void DeleteAcc(IpcReqHead pReqHead, ReqDeleteAcc r)
        {
            try
            {
                if (pReqHead == null || r == null || r.AccIDs == null || r.AccIDs.Count == 0 || Prilarix.QianChuan.AppConfig.AccountList == null)
                {
                    return;
                }
                var plat = (EPlatform)r.Platform;
                foreach (long accId in r.AccIDs)
                {
                    // Stored Aid strings are converted to long with a default of 0 before
                    // comparing, so "12345" matches id 12345 and a non-numeric Aid acts as 0.
                    var accItem = Prilarix.QianChuan.AppConfig.AccountList.Find(t => t.Plat == plat && MyConvert.ToLong(t.Aid, 0L) == accId);
                    if (accItem == null)
                    {
                        continue;
                    }
                    // Only the current user's link is removed, so an account shared with other
                    // users stays in the list for them.
                    var bu = accItem.BelongUsers?.Find(a => a.UserId == QuaveNor.Ellanix.V4.User.UId);
                    if (bu != null)
                    {
                        accItem.BelongUsers.Remove(bu);
                    }
                    // An account is removed from the list only once no user is linked to it; one
                    // with no owner list has none.
                    if (accItem.BelongUsers == null || accItem.BelongUsers.Count <= 0)
                    {
                        Prilarix.QianChuan.AppConfig.AccountList.Remove(accItem);
                    }
                }
                if (OnAccountsChanged != null)
                {
                    OnAccountsChanged();
                }
            }
            catch (System.Exception gEx)
            {
                MyLog.Logger.Error(Resource.WindowContent.AppConfig_WebData_DeleteAccount, gEx);
            }
        }

        /// <summary>
        /// The request must carry a serialized account; a missing one or one that fails to
        /// deserialize ends the call silently.
        /// </summary>
        internal static void AddAcc(IpcReqHead pReqHead, ReqAddAcc r)
        {
            try
            {
                if (pReqHead == null || r == null || string.IsNullOrEmpty(r.Acc))
                {
                    return;
                }
                var accRsp = MyJson.Deserialize<ResAccList>(r.Acc);
                if (accRsp == null)
                {
                    return;
                }
                // Accounts on any platform other than EPlatform.抖音 are ignored without an event.
                if (accRsp.Plat != EPlatform.抖音)
                {
                    return;
                }
                BAccount.InsertExists((int)accRsp.Plat, MyConvert.ToLong(accRsp.Aid, 0L), accRsp.AName);
                var accItem = Prilarix.QianChuan.AppConfig.AccountList.Find(t => t.Plat == accRsp.Plat && MyConvert.ToLong(t.Aid, 0L) == accRsp.Aid);
                if (accItem == null)
                {
                    Prilarix.QianChuan.AppConfig.AccountList.Add(new AccItem
                    {
                        Plat = accRsp.Plat,
                        Aid = accRsp.Aid.ToString(),
                        AName = accRsp.AName,
                        BelongUsers = new System.Collections.Generic.List<BelongUser> { new BelongUser { UserId = QuaveNor.Ellanix.V4.User.UId, UserName = QuaveNor.Ellanix.V4.User.UName } }
                    });
                }
                else if (accItem.BelongUsers != null)
                {
                    var bu = accItem.BelongUsers.Exists(a => a.UserId == QuaveNor.Ellanix.V4.User.UId);
                    // The existence check keeps the current user from being linked twice when the
                    // same account is added again.
                    if (bu != true)
                    {
                        accItem.BelongUsers.Add(new BelongUser { UserId = QuaveNor.Ellanix.V4.User.UId, UserName = QuaveNor.Ellanix.V4.User.UName });
                    }
                }
                // The token is keyed by platform and built from the account id, name and open id,
                // whether the account was new or already listed.
                QuaveNor.Ellanix.V4.Auth.SetTokenData((QuaveNor.EPlatform)accRsp.Plat, new QuaveNor.Ellanix.V4.OAuth.Token.TokenData
                {
                    Name = accRsp.AName,
                    UnionId = accRsp.Aid.ToString(),
                    OpenId = accRsp.TokenOpenId
                });
                if (OnAccountsChanged != null)
                {
                    OnAccountsChanged();
                }
            }
            catch (System.Exception gEx)
            {
                MyLog.Logger.Error(Resource.WindowContent.AppConfig_WebData_AccountAdd, gEx);
            }
        }
    }
}
