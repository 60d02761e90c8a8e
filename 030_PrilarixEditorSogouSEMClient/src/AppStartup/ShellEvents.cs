// The shell's notices that AppInitializer hands to the IPC client (WorkPanel: payment done; Sogou: an account
// added to or taken from the user), which no file of this part held: written from that caller, as the other
// clients' own handlers do it, over the editor's account lists (Prilarix.Editor.SogouSEM.AppConfig).
using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.IPC;
using Prilarix.Login.V3;
using static QuaveNor.Ellanix.V4.Account;

namespace Prilarix.Editor.SogouSEM.Client
{
    internal static class WorkPanel
    {
        /// <summary>
        /// A payment finished in the shell: 029 PermissionHelper.PayComplete asks the server again for the editor's right.
        /// </summary>
        internal static void _IpcClient_PayComplete(IpcReqHead aHead, ReqPayComplete aReq)
        {
            Prilarix.Editor.SogouSEM.Helper.PermissionHelper.PayComplete(aHead, aReq);
        }
    }

    internal static class Sogou
    {
        /// <summary>
        /// Accounts the shell took from the current user: the user's link is dropped, and an account no user
        /// holds any more leaves the lists.
        /// </summary>
        internal static void DeleteAcc(IpcReqHead aHead, ReqDeleteAcc aReq)
        {
            try
            {
                if (aHead == null || aReq == null || aReq.AccIDs == null)
                {
                    return;
                }
                EPlatform plat = (EPlatform)aReq.Platform;
                foreach (long accId in aReq.AccIDs)
                {
                    AccItem item = Prilarix.Editor.SogouSEM.AppConfig.AllAccountList.Find(t => t.Plat == plat && MyConvert.ToLong(t.Aid, 0L) == accId);
                    if (item == null)
                    {
                        continue;
                    }
                    item.BelongUsers?.RemoveAll(a => a.UserId == QuaveNor.Ellanix.V4.User.UId);
                    if (item.BelongUsers == null || item.BelongUsers.Count <= 0)
                    {
                        Prilarix.Editor.SogouSEM.AppConfig.AllAccountList.Remove(item);
                        Prilarix.Editor.SogouSEM.AppConfig.AccountList.RemoveAll(t => t.Plat == plat && MyConvert.ToLong(t.Aid, 0L) == accId);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Logger.Error("删除账户出错", ex);
            }
        }

        /// <summary>
        /// An account the shell gave the current user: a Sogou account is recorded (BAccount.InsertExists) and
        /// joins the lists, or gains the user's link when it is there already.
        /// </summary>
        internal static void AddAcc(IpcReqHead aHead, ReqAddAcc aReq)
        {
            try
            {
                if (aHead == null || aReq == null || string.IsNullOrEmpty(aReq.Acc))
                {
                    return;
                }
                ResAccList acc = MyJson.Deserialize<ResAccList>(aReq.Acc);
                if (acc == null || acc.Plat != EPlatform.Sogou)
                {
                    return;
                }
                Prilarix.Editor.SogouSEM.Bll.BAccount.InsertExists((int)acc.Plat, acc.Aid, acc.AName, acc.ANote, acc.CmpId);
                BelongUser user = new BelongUser { UserId = QuaveNor.Ellanix.V4.User.UId, UserName = QuaveNor.Ellanix.V4.User.UName };
                AccItem item = Prilarix.Editor.SogouSEM.AppConfig.AllAccountList.Find(t => t.Plat == acc.Plat && MyConvert.ToLong(t.Aid, 0L) == acc.Aid);
                if (item == null)
                {
                    item = new AccItem { Aid = acc.Aid.ToString(), AInnerId = acc.Id, AName = acc.AName, ANote = acc.ANote, Plat = acc.Plat, CmpId = acc.CmpId, BelongUsers = new List<BelongUser> { user } };
                    Prilarix.Editor.SogouSEM.AppConfig.AllAccountList.Add(item);
                    Prilarix.Editor.SogouSEM.AppConfig.AccountList.Add(item);
                }
                else if (item.BelongUsers != null && !item.BelongUsers.Exists(a => a.UserId == user.UserId))
                {
                    item.BelongUsers.Add(user);
                }
            }
            catch (System.Exception ex)
            {
                Logger.Error("添加账户出错", ex);
            }
        }
    }
}
