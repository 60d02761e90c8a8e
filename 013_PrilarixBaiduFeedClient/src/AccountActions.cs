/*
 * Handles account add and delete notifications received over IPC by editing the team cache's group
 * account list and then calling the RefreshUI callback. OnAccountDeleted removes the current temp
 * user from each deleted account's user list and drops accounts left with no users, but only when
 * the user has a nonzero GroupId. OnAccountAdded reads a JSON account response, adds or updates
 * the group account entry with the temp user, then writes the account's token both to the User
 * token store and to the V4 auth layer. Both handlers log any exception instead of rethrowing it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Control.IPC;
using Prilarix.Common;
using Prilarix.Baidu.Feed.Client.Common;
using log4net;
using QuaveNor;
using QuaveNor.Ellanix;
using System.Windows;
using IpcReqHead = Prilarix.IPC.IpcReqHead;
using ReqAddAcc = Prilarix.IPC.ReqAddAcc;
using ReqDeleteAcc = Prilarix.IPC.ReqDeleteAcc;
// SDK.Xiaolu is QuaveNor.Ellanix (the account, organisation and V4 auth layer); the received group
// accounts are the team cache's group account list; LogV2.Log is the feed's LogHelper.Log.
using User = QuaveNor.Ellanix.User;
using EPlatform = Prilarix.Common.EPlatform;
using LogV2 = Prilarix.Baidu.Feed.LogHelper;




namespace Prilarix.Baidu.Feed.Client
{
    class AccountActions
    {
        /// <summary>
        /// Invoked after either handler finishes its cache changes; the null-conditional call lets
        /// handlers run when nothing has subscribed.
        /// </summary>
        internal static Action RefreshUI; //账户变化UI回调
        // 账户变化
        internal static void OnAccountDeleted(IpcReqHead ipcHead, ReqDeleteAcc aRequestData)
        {
            try
            {
                // Returns silently on a missing header, a null or empty id list, or when
                // AppConfig.AccountList is null.
                if (ipcHead == null || aRequestData == null || aRequestData.AccIDs == null || aRequestData.AccIDs.Count == 0 || Prilarix.Baidu.Feed.AppConfig.AccountList == null)
                {
                    return;
                }
                // Only requests whose Platform value is 9 go on; any other platform is ignored
                // without a refresh.
                if (aRequestData.Platform != 9) return;

                List<long> accIds = new List<long>(aRequestData.AccIDs);
                // With GroupId 0 the cache is left as is and the method goes straight to the UI
                // refresh.
                if (QuaveNor.Ellanix.User.GroupId != 0)
                {
                    accIds.Clear();
                    foreach (var item in aRequestData.AccIDs)
                    {
                        // Each deleted id is matched on both platform and account id, with the
                        // numeric Platform cast to EPlatform.
                        var info = Teams.TeamDataCache.GroupAccountListResponse().Find(p => p.Plat == (EPlatform)aRequestData.Platform && p.AccId == item);
                        var bu = info.BUsers.Find(p => p.UId == User.TempUserId);
                        if (bu != null)
                        {
                            info.BUsers.Remove(bu);

                        }
                        // Example: an account shared by two users keeps its entry after this user
                        // is removed; removing the last remaining user deletes the entry.
                        if (info.BUsers.Count <= 0)
                        {
                            Teams.TeamDataCache.GroupAccountListResponse().Remove(info);
                        }
                    }
                }                
                RefreshUI?.Invoke();                
            }
            catch (Exception errEx)
            {
                LogV2.Log.Error("处理百度账户删除异常", errEx);
            }
        }
        // 账户授权
        internal static void OnAccountAdded(IpcReqHead ipcHead, ReqAddAcc aRequestData)
        {
            try
            {
                if (ipcHead == null || aRequestData == null || string.IsNullOrEmpty(aRequestData.Acc))
                {
                    return;
                }

                // Acc holds a JSON ResAccListResponse; a payload that deserializes to null or is
                // not Baidu stops here.
                var accRsp = MyJson.Deserialize<QuaveNor.Ellanix.User.ResAccListResponse>(aRequestData.Acc);
                if (accRsp == null || accRsp.Plat != Prilarix.Common.EPlatform.Baidu) return;

                var info = Teams.TeamDataCache.GroupAccountListResponse().Find(p => p.Plat == accRsp.Plat && p.AccId == accRsp.Aid);
                // A newly cached account lists only the temp user as its owner.
                if (info == null)
                {
                    Teams.TeamDataCache.GroupAccountListResponse().Add(new QuaveNor.Ellanix.Organization.GroupTeamUserAccountItemResponse()
                    {
                        Plat = EPlatform.Baidu,
                        AccId = accRsp.Aid,
                        AccName = accRsp.AName,
                        BUsers = new List<QuaveNor.Ellanix.Organization.AccBelongUserItem>()
                        {
                            new QuaveNor.Ellanix.Organization.AccBelongUserItem(){ UId = User.TempUserId}
                        }
                    });
                }
                else
                {
                    // An existing entry whose BUsers is null is left unchanged, so the user is not
                    // recorded for it.
                    if (info.BUsers != null)
                    {
                        // 更新组内账户的人员关系
                        if (!info.BUsers.Exist(p => p.UId == User.TempUserId))
                        {
                            info.BUsers.Add(new QuaveNor.Ellanix.Organization.AccBelongUserItem() { UId = User.TempUserId }); 
                        }
                    }
                }
                // The token item takes AccName from LName, whereas the cache entry above uses
                // AName.
                User.SetAccountToken(new List<QuaveNor.Ellanix.Model.MAccountTokenItem>()
                {
                  new QuaveNor.Ellanix.Model.MAccountTokenItem()
                      {
                            AccId = accRsp.Aid,
                            AccName = accRsp.LName,
                            AppKey = accRsp.AppKey,
                            LoginName = accRsp.LName,
                            AToken = accRsp.AToken,
                            LoginPwd = accRsp.LPwd,
                            ParId = accRsp.ParId,
                            ParName = accRsp.ParName,
                            PlatId = (Int32)accRsp.Plat,
                            Status = accRsp.Status,
                      }
                });

                // 将最新的token写到V4接口里面
                QuaveNor.Ellanix.V4.Auth.SetTokenData(accRsp.Plat, new QuaveNor.Ellanix.V4.OAuth.Token.TokenData()
                {
                    UnionId = accRsp.Aid.ToString( ),
                    Name = accRsp.AName,
                    OpenId = accRsp.TokenOpenId,
                });

                // The refresh runs only after both the cache and the token stores have been
                // updated.
                RefreshUI?.Invoke();
            }
            catch (Exception errEx)
            {
                LogV2.Log.Error("处理百度账户变化异常", errEx);
            }
        }

    }
}
