/*
 * Turns an incoming IPC message package into a call on one of the handler delegates held by three
 * event objects, and into the IpcResponse returned for it. RecvEvent first rejects a package
 * without a head, converts that head once, then compares the message's RT value against a chain of
 * route keys read from the string table. The first match deserializes the body into its request
 * type, if the route has a body, and calls the matching handler. Routes whose handler returns a
 * value have that value converted into the response, while every other route answers with a plain
 * success. A handler left unassigned makes its route do nothing.
 */
using Prilarix.IPC;
using System;
using Prilarix.Control.IPC;

namespace Prilarix.Control.IPC
{
    public class IpcRecv
    {
        /// <summary>
        /// Holds the account handlers for the first group of routes. It is created in the
        /// constructor, and RecvEvent null-checks each of its delegates before calling it.
        /// </summary>
        public AccEvent Acc;
        /// <summary>
        /// Holds the edit handlers: GetCopy answers with a value, and SetCopy takes a ReqSetCopy
        /// body.
        /// </summary>
        public EditEvent Edit;
        /// <summary>
        /// Holds the software and window handlers, which serve most routes in the second group.
        /// </summary>
        public SoftEvent Soft;

        /// <summary>
        /// Creates the three holders up front so that RecvEvent only has to null-check the
        /// delegates inside them. If a holder were later set to null, dispatch on its routes would
        /// throw, and the catch would turn that into a System.Error response.
        /// </summary>
        public IpcRecv()
        {
            //注册回调
            Acc = new IPC.AccEvent();
            Edit = new IPC.EditEvent();
            //注册回调
            Soft = new IPC.SoftEvent();
        }

        //获取IPC推送过来得消息
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public IpcResponse RecvEvent(IpcMsgPackage aMsg)
        {
            // Assigned only after the null check. Every return before that point hands back a
            // ready-made response instead.
            IpcResponse res;
            // The try covers head conversion, deserialization and every handler call. An exception
            // raised inside a handler therefore ends in the catch below rather than leaving this
            // method.
            try
            {

                //消息为空
                if (aMsg == null || aMsg.Head == null)
                {
                    // A missing package, or a package whose Head is null, is answered before
                    // anything else reads it. The caller gets a client-side "data is null"
                    // response rather than an error.
                    return IpcResponseLib.Client.RecvDataIsNull;
                }

                //默认结果
                res = new IpcResponse() { Status = EIpcStatus.Success };

                // The request head is converted once, and the same object is passed to whichever
                // handler the route selects.
                var head = IpcMessaging.IpcMessageConverter.GetRequestHead(aMsg);

                // RT selects the route. Keys are compared with string equality, so a match must be
                // exact, including case. An RT that matches no key falls through the whole chain,
                // and the caller gets the default success response with no handler called.
                var rt = aMsg.Head.RT;

                #region ACC相关

                // This is a query route. The body is deserialized into ReqAccIsBusy, and if a
                // handler is attached, its return value becomes the response.
                if (rt == Strings.StringTable.oAjdP294dhP(263730))
                {
                    if (!IpcMessaging.IpcMessageConverter.TryDeserialize<ReqAccIsBusy>(aMsg, out var tag0))
                    {
                        // When TryDeserialize fails for the route's request type, dispatch stops
                        // here with an "illegal data" response and no handler runs. The same rule
                        // holds for every route that has a body.
                        return IpcResponseLib.Client.RecvDataIllegal;
                    }
                    // With no AccIsBusy handler attached, the query still returns the default
                    // success, which carries no handler result.
                    if (Acc.AccIsBusy != null)
                    {
                        // ToIpcResponse wraps whatever the handler returns and replaces the
                        // default success. The response status then comes from that conversion,
                        // not from the default.
                        res = IpcMessaging.IpcMessageConverter.ToIpcResponse(Acc.AccIsBusy(head, tag0));
                    }
                }
                else if (rt == Strings.StringTable.oAjdP294dhP(263766))
                {
                    if (!IpcMessaging.IpcMessageConverter.TryDeserialize<ReqAccIsUsing>(aMsg, out var tag1))
                    {
                        return IpcResponseLib.Client.RecvDataIllegal;
                    }
                    if (Acc.AccIsUsing != null)
                    {
                        res = IpcMessaging.IpcMessageConverter.ToIpcResponse(Acc.AccIsUsing(head, tag1));
                    }
                }
                else if (rt == Strings.StringTable.oAjdP294dhP(263804))
                {
                    if (!IpcMessaging.IpcMessageConverter.TryDeserialize<ReqAddAcc>(aMsg, out var added))
                    {
                        return IpcResponseLib.Client.RecvDataIllegal;
                    }
                    // Notification routes like this one call the handler with ?.Invoke and ignore
                    // any return value. The response stays the default success, whether or not a
                    // handler is attached.
                    Acc.AddAcc?.Invoke(head, added);
                }
                else if (rt == Strings.StringTable.oAjdP294dhP(263834))
                {
                    if (!IpcMessaging.IpcMessageConverter.TryDeserialize<ReqAddAcc>(aMsg, out var added1))
                    {
                        return IpcResponseLib.Client.RecvDataIllegal;
                    }
                    // AddAccs takes the same ReqAddAcc body type as AddAcc; only the route key and
                    // the handler differ.
                    Acc.AddAccs?.Invoke(head, added1);
                }
                else if (rt == Strings.StringTable.oAjdP294dhP(263866))
                {
                    if (!IpcMessaging.IpcMessageConverter.TryDeserialize<ReqAddAgent>(aMsg, out var added2))
                    {
                        return IpcResponseLib.Client.RecvDataIllegal;
                    }
                    Acc.AddAgent?.Invoke(head, added2);
                }
                else if (rt == Strings.StringTable.oAjdP294dhP(263900))
                {
                    if (!IpcMessaging.IpcMessageConverter.TryDeserialize<ReqDeleteAcc>(aMsg, out var deleted))
                    {
                        return IpcResponseLib.Client.RecvDataIllegal;
                    }
                    Acc.DeleteAcc?.Invoke(head, deleted);
                }
                else if (rt == Strings.StringTable.oAjdP294dhP(263936))
                {
                    if (!IpcMessaging.IpcMessageConverter.TryDeserialize<ReqGetAccList>(aMsg, out var list))
                    {
                        return IpcResponseLib.Client.RecvDataIllegal;
                    }
                    if (Acc.GetAccList != null)
                    {
                        // GetAccList is a query, so the converted return of its handler is the
                        // whole response.
                        res = IpcMessaging.IpcMessageConverter.ToIpcResponse(Acc.GetAccList(head, list));
                    }
                }

                else if (rt == Strings.StringTable.oAjdP294dhP(263974))
                {
                    if (!IpcMessaging.IpcMessageConverter.TryDeserialize<ReqUpdateTokenStatus>(aMsg, out var status))
                    {
                        return IpcResponseLib.Client.RecvDataIllegal;
                    }
                    Acc.UpdateTokenStatus?.Invoke(head, status);
                }

                else if (rt == Strings.StringTable.oAjdP294dhP(264026))
                {
                    if (!IpcMessaging.IpcMessageConverter.TryDeserialize<ReqAccWrite>(aMsg, out var write))
                    {
                        return IpcResponseLib.Client.RecvDataIllegal;
                    }
                    Acc.AccWrite?.Invoke(head, write);
                }

                #endregion

                #region 软件与编辑操作

                else if (rt == Strings.StringTable.oAjdP294dhP(264060))
                {
                    // The second group, software, window and edit routes, follows the same two
                    // patterns as the account routes: query handlers feed the response, and
                    // notification handlers leave it at success.
                    if (!IpcMessaging.IpcMessageConverter.TryDeserialize<ReqPayComplete>(aMsg, out var pay))
                    {
                        return IpcResponseLib.Client.RecvDataIllegal;
                    }
                    Soft.PayComplete?.Invoke(head, pay);
                }

                else if (rt == Strings.StringTable.oAjdP294dhP(264102))
                {
                    if (!IpcMessaging.IpcMessageConverter.TryDeserialize<ReqShowPaymentWindow>(aMsg, out var resume))
                    {
                        return IpcResponseLib.Client.RecvDataIllegal;
                    }
                    Soft.ShowPaymentWindow?.Invoke(head, resume);
                }
                else if (rt == Strings.StringTable.oAjdP294dhP(264156))
                {
                    if (!IpcMessaging.IpcMessageConverter.TryDeserialize<ReqUpdateSession>(aMsg, out var top))
                    {
                        return IpcResponseLib.Client.RecvDataIllegal;
                    }
                    Soft.UpdateSession?.Invoke(head, top);
                }

                else if (rt == Strings.StringTable.oAjdP294dhP(264202))
                {
                    if (!IpcMessaging.IpcMessageConverter.TryDeserialize<ReqAddAutoRun>(aMsg, out var run))
                    {
                        return IpcResponseLib.Client.RecvDataIllegal;
                    }
                    Soft.AddAutoRun?.Invoke(head, run);
                }
                else if (rt == Strings.StringTable.oAjdP294dhP(264242))
                {
                    if (!IpcMessaging.IpcMessageConverter.TryDeserialize<ReqAddStartup>(aMsg, out var startup))
                    {
                        return IpcResponseLib.Client.RecvDataIllegal;
                    }
                    Soft.AddStartup?.Invoke(head, startup);
                }
                else if (rt == Strings.StringTable.oAjdP294dhP(264282))
                {
                    // BindingGuest has no body. The message content is neither deserialized nor
                    // checked, and the handler receives only the head.
                    Soft.BindingGuest?.Invoke(head);
                }
                else if (rt == Strings.StringTable.oAjdP294dhP(264326))
                {
                    if (!IpcMessaging.IpcMessageConverter.TryDeserialize<ReqChangeAppAcc>(aMsg, out var change))
                    {
                        return IpcResponseLib.Client.RecvDataIllegal;
                    }
                    Soft.ChangeAppAcc?.Invoke(head, change);
                }
                else if (rt == Strings.StringTable.oAjdP294dhP(264370))
                {
                    if (!IpcMessaging.IpcMessageConverter.TryDeserialize<ReqCheckIsAutoRun>(aMsg, out var isrun))
                    {
                        return IpcResponseLib.Client.RecvDataIllegal;
                    }
                    if (Soft.CheckIsAutoRun != null)
                    {
                        res = IpcMessaging.IpcMessageConverter.ToIpcResponse(Soft.CheckIsAutoRun(head, isrun));
                    }
                }
                else if (rt == Strings.StringTable.oAjdP294dhP(264418))
                {
                    if (!IpcMessaging.IpcMessageConverter.TryDeserialize<ReqCheckIsStartup>(aMsg, out var isupstart))
                    {
                        return IpcResponseLib.Client.RecvDataIllegal;
                    }
                    if (Soft.CheckIsStartup != null)
                    {
                        res = IpcMessaging.IpcMessageConverter.ToIpcResponse(Soft.CheckIsStartup(head, isupstart));
                    }
                }
                else if (rt == Strings.StringTable.oAjdP294dhP(264466))
                {
                    if (!IpcMessaging.IpcMessageConverter.TryDeserialize<ReqDeleteAutoRun>(aMsg, out var Autodeleted))
                    {
                        return IpcResponseLib.Client.RecvDataIllegal;
                    }
                    Soft.DeleteAutoRun?.Invoke(head, Autodeleted);
                }
                else if (rt == Strings.StringTable.oAjdP294dhP(264512))
                {
                    if (!IpcMessaging.IpcMessageConverter.TryDeserialize<ReqDeleteStartup>(aMsg, out var StartupDelete))
                    {
                        return IpcResponseLib.Client.RecvDataIllegal;
                    }
                    Soft.DeleteStartup?.Invoke(head, StartupDelete);
                }
                else if (rt == Strings.StringTable.oAjdP294dhP(264558))
                {
                    if (!IpcMessaging.IpcMessageConverter.TryDeserialize<ReqExistOpenApp>(aMsg, out var exis))
                    {
                        return IpcResponseLib.Client.RecvDataIllegal;
                    }
                    if (Soft.ExistOpenApp != null)
                    {
                        res = IpcMessaging.IpcMessageConverter.ToIpcResponse(Soft.ExistOpenApp(head, exis));
                    }
                }
                else if (rt == Strings.StringTable.oAjdP294dhP(264602))
                {
                    // GetLoginInfo is a query without a body. With no handler attached, it answers
                    // the default success.
                    if (Soft.GetLoginInfo != null)
                    {
                        res = IpcMessaging.IpcMessageConverter.ToIpcResponse(Soft.GetLoginInfo(head));
                    }
                }
                else if (rt == Strings.StringTable.oAjdP294dhP(264646))
                {
                    if (!IpcMessaging.IpcMessageConverter.TryDeserialize<ReqGotoApp>(aMsg, out var goto_))
                    {
                        return IpcResponseLib.Client.RecvDataIllegal;
                    }
                    Soft.GotoApp?.Invoke(head, goto_);
                }
                else if (rt == Strings.StringTable.oAjdP294dhP(263402))
                {
                    // The window and page routes here carry no body and pass only the head on to
                    // their handlers.
                    Soft.GotoWindow?.Invoke(head);
                }
                else if (rt == Strings.StringTable.oAjdP294dhP(264680))
                {
                    Soft.ShowAccPage?.Invoke(head);
                }
                else if (rt == Strings.StringTable.oAjdP294dhP(264722))
                {
                    Soft.ShowHomePage?.Invoke(head);
                }
                else if (rt == Strings.StringTable.oAjdP294dhP(264766))
                {
                    if (!IpcMessaging.IpcMessageConverter.TryDeserialize<ReqUpdateAppAcc>(aMsg, out var update))
                    {
                        return IpcResponseLib.Client.RecvDataIllegal;
                    }
                    Soft.UpdateAppAcc?.Invoke(head, update);
                }
                else if (rt == Strings.StringTable.oAjdP294dhP(264810))
                {
                    if (!IpcMessaging.IpcMessageConverter.TryDeserialize<ReqAppLoadComplete>(aMsg, out var comp))
                    {
                        return IpcResponseLib.Client.RecvDataIllegal;
                    }
                    Soft.AppLoadComplete?.Invoke(head, comp);
                }
                else if (rt == Strings.StringTable.oAjdP294dhP(264860))
                {
                    if (Soft.GetStartParam != null)
                    {
                        // GetStartParam, like GetHandle below, is a head-only query whose
                        // converted return becomes the response.
                        res = IpcMessaging.IpcMessageConverter.ToIpcResponse(Soft.GetStartParam(head));
                    }
                }
                else if (rt == Strings.StringTable.oAjdP294dhP(263466))
                {
                    Soft.Deactivated?.Invoke(head);
                }

                else if (rt == Strings.StringTable.oAjdP294dhP(263508))
                {
                    if (Soft.GetHandle != null)
                    {
                        res = IpcMessaging.IpcMessageConverter.ToIpcResponse(Soft.GetHandle(head));
                    }
                }

                else if (rt == Strings.StringTable.oAjdP294dhP(263580))
                {
                    if (!IpcMessaging.IpcMessageConverter.TryDeserialize<ReqShowApp>(aMsg, out var show))
                    {
                        return IpcResponseLib.Client.RecvDataIllegal;
                    }
                    Soft.ShowApp?.Invoke(head, show);
                }
                else if (rt == Strings.StringTable.oAjdP294dhP(263546))
                {
                    if (!IpcMessaging.IpcMessageConverter.TryDeserialize<ReqHideApp>(aMsg, out var hide))
                    {
                        return IpcResponseLib.Client.RecvDataIllegal;
                    }
                    Soft.HideApp?.Invoke(head, hide);
                }

                else if (rt == Strings.StringTable.oAjdP294dhP(263686))
                {
                    if (!IpcMessaging.IpcMessageConverter.TryDeserialize<ReqStateChanged>(aMsg, out var changed))
                    {
                        return IpcResponseLib.Client.RecvDataIllegal;
                    }
                    Soft.StateChanged?.Invoke(head, changed);
                }

                else if (rt == Strings.StringTable.oAjdP294dhP(263614))
                {
                    if (!IpcMessaging.IpcMessageConverter.TryDeserialize<ReqSetWindowPos>(aMsg, out var SetWindowPos))
                    {
                        return IpcResponseLib.Client.RecvDataIllegal;
                    }
                    Soft.SetWindowPos?.Invoke(head, SetWindowPos);
                }

                else if (rt == Strings.StringTable.oAjdP294dhP(264906))
                {
                    // Exit is a head-only notification. Its success response is returned only
                    // after the handler call has returned.
                    Soft.Exit?.Invoke(head);
                }

                else if (rt == Strings.StringTable.oAjdP294dhP(264934))
                {
                    // GetCopy is a head-only query on the Edit holder, answered by converting the
                    // handler's return.
                    if (Edit.GetCopy != null)
                    {
                        res = IpcMessaging.IpcMessageConverter.ToIpcResponse(Edit.GetCopy(head));
                    }
                }
                else if (rt == Strings.StringTable.oAjdP294dhP(264968))
                {
                    if (!IpcMessaging.IpcMessageConverter.TryDeserialize<ReqSetCopy>(aMsg, out var copy))
                    {
                        return IpcResponseLib.Client.RecvDataIllegal;
                    }
                    Edit.SetCopy?.Invoke(head, copy);
                }

                #endregion

            }
            catch (Exception err)
            {
                // Any exception from conversion, deserialization or a handler is logged with the
                // secondary logger under a string-table message. The caller then gets a system
                // error response instead of the exception.
                Logging.LogRegistry.SecondaryLog.Error(Strings.StringTable.oAjdP294dhP(265002), err);
                return IpcResponseLib.System.Error;
            }
            // Reached after a matched route, or after no match at all. It holds either the default
            // success or a handler result converted by ToIpcResponse.
            return res;
        }



    }
}
