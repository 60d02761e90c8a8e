using QuaveNor.Ellanix.Model;
using static QuaveNor.Ellanix.User;
using QuaveNor.Ellanix.V4;
using static QuaveNor.Ellanix.V4.OAuth.Token;
using System;
using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.Control.IPC;
using static QuaveNor.Ellanix.Account;
using Prilarix.HuiChuan;
using MAccountTokenItem = QuaveNor.Ellanix.Model.MAccountTokenItem;
namespace Prilarix.HuiChuan.Client.Common.ClientShell
{
    using Prilarix.IPC;
    // The busy answer is the IPC client's result form (Prilarix.Control.IPC), the one its AccIsBusy slot takes.
    using EIpcStatus = global::Prilarix.Control.IPC.EIpcStatus;
    /// <summary>
    /// Handlers for account messages sent by the host shell. Every handler catches and logs its own
    /// exceptions, so a bad message never escapes to the IPC layer.
    /// </summary>
    internal class ShellActiveMessage
    {
        /// <summary>
        /// Raised after the removed items are already gone from AppConfig.AccountList; null means
        /// nobody is listening.
        /// </summary>
        static internal Action<List<AccItem>> OnDeleteAccountCallBack;
        static internal Action<List<AccItem>> OnAddAccountCallBack;
        static internal Action OnAddLocalAccountCallBack;

        /// <summary>
        /// Returns silently on any missing input, an empty id list or another platform, so the
        /// callback fires only when the request passed every check.
        /// </summary>
        static internal void OnDeleteAccount(IpcReqHead head, ReqDeleteAcc data)
        {
            try
            {
                if (head == null || data == null) return;
                if (data.AccIDs == null || data.AccIDs.Count == 0) return;
                if (AppConfig.AccountList == null) return;
                if (data.Platform != (int)EPlatform.Xiaolu) return;//目前快团团客户端还不支持微信、抖音，这里没有适配其他平台，后面添加新平台时，记得加一下

                // The matches are collected before removal because removing from AccountList while
                // enumerating it would throw. Ids with no match are ignored, and duplicate ids
                // remove an account only once.
                var aLsit = AppConfig.AccountList.FindAll(a => (int)a.Plat == data.Platform && data.AccIDs.Contains(a.Aid));
                foreach (AccItem a in aLsit)
                {
                    AppConfig.AccountList.Remove(a);
                }

                // Raised even when no account matched, in which case it receives an empty list.
                OnDeleteAccountCallBack?.Invoke(aLsit);
            }
            catch (Exception ex)
            {
                AppLog.Default.Logger.Error(StringTable.Get(461876), ex);
            }
        }

        /// <summary>
        /// The default busy check never inspects the platform, so it always answers Busy = false
        /// with status Ok. It reports Error only when the header or body is missing.
        /// </summary>
        static internal global::Prilarix.Control.IPC.IpcResult<ResAccIsBusy> OnArccIsBusyDefault(IpcReqHead head, ReqAccIsBusy data)
        {
            try
            {
                if (head == null || data == null)
                {
                    return new global::Prilarix.Control.IPC.IpcResult<ResAccIsBusy>() { Status = EIpcStatus.Error, };
                }

                bool isBusy = false;
                switch (data.Platform)
                {
                    default: break;
                }
                ResAccIsBusy result = new ResAccIsBusy();
                result.Busy = isBusy;
                return new global::Prilarix.Control.IPC.IpcResult<ResAccIsBusy>() { Status = EIpcStatus.Ok, Body = result };
            }
            catch (Exception ex)
            {
                AppLog.Default.Logger.Error(StringTable.Get(461898), ex);
                return new global::Prilarix.Control.IPC.IpcResult<ResAccIsBusy>() { Status = EIpcStatus.Error, };
            }
        }

        /// <summary>
        /// Takes a single account as a JSON string. The account is added to the list and its token
        /// is stored; anything empty, unparsable to null or not on Xiaolu is ignored.
        /// </summary>
        static internal void OnAddAccount(IpcReqHead head, ReqAddAcc data)
        {
            try
            {
                if (head == null || data == null) return;
                if (string.IsNullOrEmpty(data.Acc)) return;

                var item = MyJson.Deserialize<ResAccListResponse>(data.Acc);
                if (item == null) return;
                if (item.Plat != EPlatform.Xiaolu) return;

                // The list is created lazily, which makes this handler usable before any account
                // list has been loaded.
                if (AppConfig.AccountList == null) AppConfig.AccountList = new List<AccItem>();

                var am = new AccItem()
                {
                    Aid = item.Aid,
                    AName = item.AName,
                    ANote = item.ANote,
                    CmpId = item.CmpId,
                    IsTop = item.IsTop,
                    Plat = item.Plat,
                    TokenOpenId = item.TokenOpenId,
                    UDate = item.UDate,
                };

                // No duplicate check is made, so the same Aid sent twice appears twice in the
                // list.
                AppConfig.AccountList.Add(am);

                List<MAccountTokenItem> tokenData = new List<MAccountTokenItem>()
                {
                    new MAccountTokenItem()
                    {
                        // AccName is filled from the login name here, while OnAddAgent uses the
                        // display name.
                        AccId = item.Aid,
                        AccName = item.LName,
                        AppKey = item.AppKey,
                        LoginName = item.LName,
                        AToken = item.AToken,
                        LoginPwd = item.LPwd,
                        ParId = item.ParId,
                        ParName = item.ParName,
                        PlatId = (int)item.Plat,
                        Status = item.Status,
                    }
                };
                // The token must be stored before the callback runs, so listeners can use the
                // account right away.
                QuaveNor.Ellanix.User.SetAccountToken(tokenData);

                //非常重要，一定要设置
                Auth.SetTokenData(EPlatform.Xiaolu, new TokenData() { UnionId = item.Aid.ToString(), Name = item.AName, OpenId = item.TokenOpenId });

                // Listeners get the same AccItem instance that was added to AccountList.
                OnAddAccountCallBack?.Invoke(new List<AccItem>() { am });
            }
            catch (Exception ex)
            {
                AppLog.Default.Logger.Error(StringTable.Get(461922), ex);
            }
        }

        /// <summary>
        /// Batch form of OnAddAccount. Entries on other platforms are skipped, and SetAccountToken
        /// and the callback each run once for the whole batch, even if the batch is empty.
        /// </summary>
        static internal void OnAddAgent(IpcReqHead head, ReqAddAgent data)
        {
            try
            {
                if (head == null || data == null) return;
                if (string.IsNullOrEmpty(data.AccountList)) return;

                var list = MyJson.Deserialize<List<ResAccListResponse>>(data.AccountList);
                if (list == null) return;

                List<MAccountTokenItem> tokenData = new List<MAccountTokenItem>();
                List<AccItem> accountItems = new List<AccItem>();

                foreach (var item in list)
                {
                    EPlatform plat = item.Plat;
                    switch (plat)
                    {
                        case EPlatform.Xiaolu:
                            if (AppConfig.AccountList == null) AppConfig.AccountList = new List<AccItem>();

                            //项目中，降价监控任务，需要这个
                            Bll.BAccount.InsertExists((int)plat, item.Aid, item.AName);

                            //非常重要，一定要设置
                            Auth.SetTokenData(EPlatform.Xiaolu, new TokenData() { UnionId = item.Aid.ToString(), Name = item.AName, OpenId = item.TokenOpenId });
                            // A separate but equal AccItem goes to the callback on line 246, so
                            // listeners do not hold references to list entries.
                            AppConfig.AccountList.Add(new AccItem() { Aid = item.Aid, AName = item.AName, Plat = plat });
                            tokenData.Add(new MAccountTokenItem()
                            {
                                AccId = item.Aid,
                                AccName = item.AName,
                                AppKey = item.AppKey,
                                LoginName = item.LName,
                                AToken = item.AToken,
                                LoginPwd = item.LPwd,
                                ParId = item.ParId,
                                ParName = item.ParName,
                                PlatId = (int)item.Plat,
                                Status = item.Status,
                            });

                            accountItems.Add(new AccItem() { Aid = item.Aid, AName = item.AName, Plat = plat });
                            break;
                        default:
                            break;
                    }
                }

                QuaveNor.Ellanix.User.SetAccountToken(tokenData);

                OnAddAccountCallBack?.Invoke(accountItems);
            }
            catch (Exception ex)
            {
                AppLog.Default.Logger.Error(StringTable.Get(461922), ex);
            }
        }

        /// <summary>
        /// Unlike the default check, this one asks MainManager for Xiaolu accounts; every other
        /// platform reports not busy.
        /// </summary>
        public static global::Prilarix.Control.IPC.IpcResult<ResAccIsBusy> OnArccIsBusy(IpcReqHead head, ReqAccIsBusy data)
        {
            try
            {
                if (head == null || data == null)
                {
                    return new global::Prilarix.Control.IPC.IpcResult<ResAccIsBusy>() { Status = EIpcStatus.Error, };
                }

                bool isBusy = false;
                switch (data.Platform)
                {
                    case (int)EPlatform.Xiaolu:
                        //用户账户切换功能才会用到
                        isBusy = MainManager.AccountIsBusy(data.AccID);
                        break;
                    default: break;
                }
                ResAccIsBusy result = new ResAccIsBusy();
                result.Busy = isBusy;//有获客和接待任务在跑则认为账户是忙碌状态
                return new global::Prilarix.Control.IPC.IpcResult<ResAccIsBusy>() { Status = EIpcStatus.Ok, Body = result };
            }
            catch (Exception ex)
            {
                AppLog.Default.Logger.Error(StringTable.Get(461938), ex);
                return new global::Prilarix.Control.IPC.IpcResult<ResAccIsBusy>() { Status = EIpcStatus.Error, };
            }
        }
    }
}
