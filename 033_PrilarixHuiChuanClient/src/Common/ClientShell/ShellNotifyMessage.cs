using System;
using Prilarix.Control.IPC;
using Prilarix.IPC;
namespace Prilarix.HuiChuan.Client.Common.ClientShell
{
    /// <summary>
    /// Handlers for notices sent by the host shell. Neither handler returns a result to the sender.
    /// </summary>
    internal class ShellNotifyMessage
    {
        /// <summary>
        /// No product id has a case yet, so after the null check a payment notice has no effect.
        /// </summary>
        static internal void OnPayComplete(IpcReqHead head, ReqPayComplete data)
        {
            try
            {
                if (head == null || data == null) return;

                var proId = data.ProductID;
                switch (proId)
                {
                    default: break;
                }
            }
            catch (Exception ex)
            {
                AppLog.Default.Logger.Error(StringTable.Get(461960), ex);
            }
        }


        /// <summary>
        /// A non-empty session id is read but not stored, and exceptions are only logged.
        /// </summary>
        static internal void OnUpdateSession(IpcReqHead head, ReqUpdateSession data)
        {
            try
            {
                if (head != null && data != null)
                {
                    var sid = data.Session;
                    if (!string.IsNullOrEmpty(sid))
                    {
                    }
                }

            }
            catch (Exception ex)
            {
                AppLog.Default.Logger.Error(StringTable.Get(461994), ex);
            }
        }
    }
}
