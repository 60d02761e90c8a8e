namespace Prilarix.Control.IPC
{
    /// <summary>
    /// Routes of the inner pipe (between the windows of one application): the same route names
    /// the Prilarix.IPC stack sends these requests on (its CommandStr).
    /// </summary>
    internal static class StaMethods
    {
        internal const string Activated = "ReqActivated";
        internal const string GotoWindow = "ReqGotoWindow";
        internal const string Deactivated = "ReqDeactivated";
        internal const string GetHandle = "ReqGetHandle";
        internal const string HideApp = "ReqHideApp";
        internal const string ShowApp = "ReqShowApp";
        internal const string StateChanged = "ReqStateChanged";
        internal const string SetWindowPos = "ReqSetWindowPos";
    }
}
