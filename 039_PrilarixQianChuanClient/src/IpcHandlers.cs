/*
 * Static handlers for two IPC requests, payment complete and session update, each taking the
 * request header and a typed body. Each returns early when either argument is null and logs any
 * exception instead of passing it to the caller.
 */
using System;
using Prilarix.Common;
using Prilarix.Control.IPC;
using Prilarix.IPC;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Qianchuan;
using Prilarix.Data.V3.Ellanix;
using Prilarix.QianChuan.Log;
using SDKV4 = QuaveNor.Ellanix.V4;

// In a namespace: a global class IpcHandlers clashes with the namespace IpcHandlers (013, 015).
namespace Prilarix.QianChuan.Client
{
/// <summary>
/// Client Ipc Method Implement.
/// </summary>
class IpcHandlers
{
    internal static void HandlePayComplete(IpcReqHead iReqHead, ReqPayComplete r)
    {
        try
        {
            if (iReqHead == null || r == null) return;
        }
        catch (Exception ex)
        {
            // Each handler logs under its own tag so entries show which request failed.
            LoggerHelper.Error("ShellIpcHead_Define_Payment_Complete", ex);
        }
    }

    internal static void HandleUpdateSession(IpcReqHead iReqHead, ReqUpdateSession r)
    {
        try
        {
            if (iReqHead == null || r == null) return;
        }
        catch (Exception ex)
        {
            LoggerHelper.Error("IpcHead_Define_UpdateSession", ex);
        }
    }
}
}
