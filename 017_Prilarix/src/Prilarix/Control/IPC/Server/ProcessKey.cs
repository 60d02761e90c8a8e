namespace Prilarix.Control.IPC.Server
{
    /// <summary>
    /// Routes of the payment and session requests the host sends to an application, in the form
    /// of the host's other routes (AccRequest's "/api/soft/acc/...").
    /// </summary>
    internal static class ProcessKey
    {
        internal const string PayComplete = "/api/soft/PayComplete";
        internal const string ShowPaymentWindow = "/api/soft/ShowPaymentWindow";
        internal const string UpdateSession = "/api/soft/UpdateSession";
    }
}
