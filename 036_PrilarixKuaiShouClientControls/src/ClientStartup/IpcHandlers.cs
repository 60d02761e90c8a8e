// Written for ClientInit.Init, which registers these three as the client's IPC handlers (pay complete,
// account deleted, account added) under the names it gives them. Written from their callers in the same
// form as the other clients' handlers: the account handlers keep AppConfig.AccountList (the signed-in
// accounts) in step with the shell; pay complete only checks its input.
using System;
using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.IPC;
using Prilarix.KuaiShou;
using Prilarix.KuaiShou.Bll;
using Prilarix.Login.V3;
using static QuaveNor.Ellanix.V4.Account;

namespace BHBv97aWSwyfWYZ9xo
{
    internal class p2oYTgRRuy9yra5SW3
    {
        internal static void NnPtPWJBuv(IpcReqHead head, ReqPayComplete request)
        {
            try
            {
                if (head != null && request != null)
                {
                    int productID = request.ProductID;
                }
            }
            catch (Exception ex)
            {
                Prilarix.Control.Log.Log.Instance.Error("PayComplete", ex);
            }
        }
    }
}

namespace KA9sX4Y51wV59lSpcI
{
    internal class IMNpb1v1DXi0oOXgKR
    {
        // Account deleted in the shell: the accounts of that platform with the given ids leave the list.
        internal static void BwxthwDBqX(IpcReqHead head, ReqDeleteAcc request)
        {
            try
            {
                if (head != null && request != null && request.AccIDs != null && request.AccIDs.Count != 0 && AppConfig.AccountList != null)
                {
                    AppConfig.AccountList.RemoveAll((AccItem item) => (int)item.Plat == request.Platform && request.AccIDs.Contains(MyConvert.ToLong(item.Aid, 0L)));
                }
            }
            catch (Exception ex)
            {
                Prilarix.Control.Log.Log.Instance.Error("DeleteAcc", ex);
            }
        }

        // Account added in the shell: a KuaiShou account is recorded locally and joins the list once.
        internal static void O3qtBYIuws(IpcReqHead head, ReqAddAcc request)
        {
            try
            {
                if (head != null && request != null && !string.IsNullOrEmpty(request.Acc))
                {
                    ResAccList acc = MyJson.Deserialize<ResAccList>(request.Acc);
                    if (acc != null && acc.Plat == AppConfig.Plat)
                    {
                        BAccount.InsertExists((int)acc.Plat, acc.Aid, acc.AName);
                        if (!AppConfig.AccountList.Exists((AccItem item) => item.Plat == acc.Plat && MyConvert.ToLong(item.Aid, 0L) == acc.Aid))
                        {
                            AppConfig.AccountList.Add(new AccItem { Plat = acc.Plat, Aid = acc.Aid.ToString(), AName = acc.AName, ANote = acc.ANote, CmpId = acc.CmpId });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Prilarix.Control.Log.Log.Instance.Error("AddAcc", ex);
            }
        }
    }
}
