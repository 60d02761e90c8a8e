/*
 * Tracks accounts whose client authorization failed and shows them in a single modal popup. Add
 * records a failed account in a shared set, reports the new count and opens the popup unless one
 * is already showing. Remove moves an account from that set into a pending list once it is
 * re-authorized. When the popup closes, the pending accounts are sent to the service as one
 * add-account request and the list is emptied. All state is static, so every caller shares one set
 * and one popup.
 */
using Prilarix.Common;
using static QuaveNor.Ellanix.User;
using Prilarix.Control;
using Prilarix.Control.IPC;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Threading;
using System.Runtime.CompilerServices;

namespace Prilarix.ExControl
{
    public class AuthFailManager
    {

        /// <summary>
        /// Guards AuthFailCache and RemoveAuthFailCache together, so Remove moves an item between
        /// them in one step.
        /// </summary>
        private static object lockcache = new object();
        /// <summary>
        /// Serializes calls to ShowAuthFail.
        /// </summary>
        private static object lockLoginWin = new object();

        /// <summary>
        /// 客户端授权异常缓存
        /// </summary>
        private static AuthFailList AuthFailLst { get; set; }

        /// <summary>
        /// True while the popup is up. Add checks it so that a later failure only refreshes the
        /// open list instead of opening a second window.
        /// </summary>
        private static bool AuthFailOpend = false;

        /// <summary>
        /// 客户端授权异常缓存
        /// </summary>
        public static readonly HashSet<AuthFailItem> AuthFailCache = new HashSet<AuthFailItem>();

        public static event Action<int> AuthFailCountChanged;

        /// <summary>
        /// 重新登录后: set by 036 MainControl (one handler); called once re-authorized accounts are sent.
        /// </summary>
        public static Action ClickLoginAgaingEvent;

        public static void Add(EPlatform plat, string accountId, string name, string webLoginSkipUrl)
        {
            int count;
            lock (AuthFailManager.lockcache)
            {
                // HashSet.Add ignores an item equal to one already held, so a repeated failure may
                // leave the count unchanged.
                AuthFailCache.Add(new AuthFailItem(plat, accountId, name, webLoginSkipUrl));
                count = AuthFailCache.Count;
            }
            // Raised outside the lock: the handlers wait on the UI thread, which takes the lock in Remove.
            AuthFailManager.AuthFailCountChanged?.Invoke(count);
            if (!AuthFailManager.AuthFailOpend)
            {
                AuthFailManager.ShowAuthFail();
            }
            InvokeHelper.Invoke(null, () =>
            {
                AuthFailManager.Refresh();
            });
        }
        public static void ShowAuthFail()
        {
            lock (AuthFailManager.lockLoginWin)
            {
                InvokeHelper.Invoke(null, () =>
                {
                    AuthFailManager.Refresh();
                    //弹窗
                    AuthFailOpend = true;
                    var win = new JwWindowPopup()
                    {
                        Title = Localization.GetString("AuthenticationFail"),
                        Owner = Application.Current.MainWindow,
                        WindowStartupLocation = WindowStartupLocation.CenterOwner,
                        ShowButtonBar = false,
                        SizeToContent = SizeToContent.WidthAndHeight,
                        Content = AuthFailManager.AuthFailLst
                    };
                    // ShowDialog blocks until the popup closes, so the steps below run only after
                    // the user is done with it.
                    win.ShowDialog();
                    // Dropping the list makes the next Refresh build a fresh one for the next
                    // popup.
                    AuthFailLst = null;
                    // Each pending item becomes a ResAccListResponse holding its platform and its
                    // account id parsed to long. For example, two accounts re-authorized while the
                    // popup was open yield a two-element array in one request.
                    if (RemoveAuthFailCache.Count > 0)
                    {
                        // 通知服务端
                        var cmd = new Prilarix.IPC.ReqAddAcc()
                        {
                            Acc = MyJson.SerializeObject(RemoveAuthFailCache.
                            Select(d => new ResAccListResponse
                            {
                                Plat = d.Plat,
                                Aid = d.AccountId.ToLong(),
                            }).ToArray())
                        };
                        IpcClient.Request.Acc.AddAccs(cmd);
                        RemoveAuthFailCache.Clear();
                        ClickLoginAgaingEvent?.Invoke();
                    }
                    AuthFailOpend = false;
                });
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void Refresh() {
            if (AuthFailLst == null)
            {
                AuthFailLst = new AuthFailList();
            }
            AuthFailLst.ToRefreshData();
        } 
        
        /// <summary>
        /// 重新授权处理
        /// </summary>
        /// <param name="afItem"></param>
        public static void Remove(AuthFailItem afItem)
        {
            lock (AuthFailManager.lockcache)
            {
                AuthFailCache.Remove(afItem);
                RemoveAuthFailCache.Add(afItem);
            }
            Refresh();
            // The count is read after the lock is released.
            AuthFailCountChanged?.Invoke(AuthFailCache.Count);
        }

        /// <summary>
        /// 授权成功后的处理
        /// </summary>
        private static readonly List<AuthFailItem> RemoveAuthFailCache = new List<AuthFailItem>();

    }
}
