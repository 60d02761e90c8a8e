// Stands in for the three IPC handlers that CommonUi.ApiStart registers under hidden names (pay
// complete, account deleted, account added), which no file held. They hand on to the part's own
// handlers of the same messages: PaymentSessionHandlers and AccountEventHandlers.
using AccountEvents;
using PaymentSessionEvents;
using IpcReqHead = Prilarix.IPC.IpcReqHead;
using ReqAddAcc = Prilarix.IPC.ReqAddAcc;
using ReqDeleteAcc = Prilarix.IPC.ReqDeleteAcc;
using ReqPayComplete = Prilarix.IPC.ReqPayComplete;

namespace RboU5yb5ZjCRo8Y9ux
{
    internal class q2pIWZ93qeoOhu3xOK
    {
        internal static void eLIH1bJnjyH(IpcReqHead head, ReqPayComplete request) => PaymentSessionHandlers.HandlePayComplete(head, request);
    }
}

namespace TW9eVbNSGwjj75MWYF
{
    internal class JydMxrD1ZJqPyVENhg
    {
        internal static void HandleDeleteAcc(IpcReqHead head, ReqDeleteAcc request) => AccountEventHandlers.DeleteAccount(head, request);

        internal static void HandleAddAcc(IpcReqHead head, ReqAddAcc request) => AccountEventHandlers.AddAccount(head, request);
    }
}
