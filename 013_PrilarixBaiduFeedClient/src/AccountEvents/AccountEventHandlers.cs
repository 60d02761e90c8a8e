/*
 * Applies account add and delete requests that arrive over IPC to the shared
 * AppConfig.AccountList, then reports the affected tree items to whoever has set the static
 * AccountRemoved or AccountAdded delegates. Each handler checks its input first and returns
 * quietly when data is missing, and logs any exception instead of rethrowing it. Adding an account
 * also stores its token through Prilarix.Data.User before listeners are told. In both paths,
 * listeners receive items whose Id is built by BAccount.PlatAccId from the platform and the
 * account id.
 */
using Prilarix.Baidu.Feed;
using Prilarix.Baidu.Feed.Bll;
using Prilarix.Common;
using static Prilarix.Control.JwTreeView;
using Prilarix.Data;
using static QuaveNor.Ellanix.Account;
using Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using IpcReqHead = Prilarix.IPC.IpcReqHead;
using ReqAddAcc = Prilarix.IPC.ReqAddAcc;
using ReqDeleteAcc = Prilarix.IPC.ReqDeleteAcc;
// The tree item that listeners receive is the built JwTreeViewItemData (same Id, Plat, Name, Status).
using ItemData = Prilarix.Control.JwTreeViewItemData;
using MAccountTokenItem = QuaveNor.Ellanix.Model.MAccountTokenItem;

namespace AccountEvents
{
    internal class AccountEventHandlers
    {
        /// <summary>
        /// 删除账户
        /// </summary>
        internal static Action<List<ItemData>> AccountRemoved;
        /// <summary>
        /// 删除账户 后端调用方法 提供用户接收事件参数
        /// </summary>
        /// <param name="head"></param>
        /// <param name="request"></param>
        internal static void DeleteAccount(IpcReqHead head, ReqDeleteAcc request)
        {
            try
            {
                // No account is removed and no event fires when the request names no ids or the
                // account list has not been created yet.
                if (head == null || request == null || request.AccIDs == null || request.AccIDs.Count == 0 || AppConfig.AccountList == null)
                {
                    return;
                }
                // A match needs both the same platform number and an id listed in AccIDs; each
                // account is tested once, so a repeated id in AccIDs still removes that account
                // only once.
                var list = AppConfig.AccountList.FindAll(a => (int)(a.Plat) == request.Platform && request.AccIDs.Contains(a.Aid));
                var delIDs = new List<ItemData>();
                // Removal runs over the separate FindAll result, not over AccountList itself, so
                // the list is never changed while it is being enumerated.
                foreach (var j in list)
                { AppConfig.AccountList.Remove(j); delIDs.Add(new ItemData() { Id = BAccount.PlatAccId((int)j.Plat, j.Aid) }); }
                // This fires even when nothing matched, and then the list is empty.
                AccountRemoved?.Invoke(delIDs);
            }
            catch (Exception ex)
            { ExportLog.ErrorLog.Error("删除账户", ex); }
        }

        /// <summary>
        /// 通知增加账户
        /// </summary>
        internal static Action<List<ItemData>> AccountAdded;
        /// <summary>
        /// 增加账户
        /// </summary>
        /// <param name="head"></param>
        /// <param name="request"></param>
        internal static void AddAccount(IpcReqHead head, ReqAddAcc request)
        {
            try
            {
                if (head == null || request == null || string.IsNullOrEmpty(request.Acc))
                {
                    return;
                }
                var acc = MyJson.Deserialize<QuaveNor.Ellanix.User.ResAccListResponse>(request.Acc);
                // A payload that deserializes to null ends the call without any change or event.
                if (acc == null) { return; }
                // The list is created on the first add, so an account can be stored even when no
                // list existed before.
                if (AppConfig.AccountList == null) { AppConfig.AccountList = new List<AccItem>(); }

                AppConfig.AccountList.Add(new AccItem()
                {
                    Aid = acc.Aid,
                    AName = acc.AName,
                    Plat = acc.Plat
                });

                Prilarix.Data.User.SetAccountToken(new List<MAccountTokenItem>() {new MAccountTokenItem()
                {
                    // The token entry uses LName for both AccName and LoginName, while the list
                    // entry and the event use AName.
                    AccId=acc.Aid,
                    AccName=acc.LName,
                    AppKey=acc.AppKey,
                    LoginName=acc.LName,
                    AToken=acc.AToken,
                    LoginPwd=acc.LPwd,
                    ParId=acc.ParId,
                    ParName=acc.ParName,
                    PlatId=(int)acc.Plat,
                    Status=acc.Status
                } });

                AccountAdded?.Invoke(new List<ItemData>() {
                    new ItemData(){ 
                    // Built with the same PlatAccId key that DeleteAccount uses, so a later delete
                    // of this account reports a matching Id.
                    Id= BAccount.PlatAccId((int)acc.Plat,acc.Aid),
                    Plat=(int)acc.Plat,
                    Name=acc.AName,
                    Status=acc.Status
                } });
            }
            catch (Exception ex)
            { ExportLog.ErrorLog.Error("增加账户", ex); }
        }





    }
}
