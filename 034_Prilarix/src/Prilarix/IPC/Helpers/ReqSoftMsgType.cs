namespace Prilarix.IPC.Helpers
{
    /// <summary>
    /// Routes of the app-to-shell soft requests. IpcRecv dispatches on the request type's name, so
    /// each route is that name.
    /// </summary>
    public static class ReqSoftMsgType
    {
        public const string Activated = "ReqActivated";
        public const string AddAutoRun = nameof(ReqAddAutoRun);
        public const string AddStartup = nameof(ReqAddStartup);
        public const string AppLoadComplete = nameof(ReqAppLoadComplete);
        public const string BindingGuest = nameof(ReqBindingGuest);
        public const string ChangeAppAcc = nameof(ReqChangeAppAcc);
        public const string CheckIsAutoRun = nameof(ReqCheckIsAutoRun);
        public const string CheckIsStartup = nameof(ReqCheckIsStartup);
        public const string DeleteAutoRun = nameof(ReqDeleteAutoRun);
        public const string DeleteStartup = nameof(ReqDeleteStartup);
        public const string ExistOpenApp = nameof(ReqExistOpenApp);
        public const string Exit = nameof(ReqExit);
        public const string GetLoginInfo = nameof(ReqGetLoginInfo);
        public const string GetStartParam = nameof(ReqGetStartParam);
        public const string GotoApp = nameof(ReqGotoApp);
        public const string GotoWindow = nameof(ReqGotoWindow);
        public const string PayComplete = nameof(ReqPayComplete);
        public const string ShowAccPage = nameof(ReqShowAccPage);
        public const string ShowHomePage = nameof(ReqShowHomePage);
        public const string ShowPaymentWindow = nameof(ReqShowPaymentWindow);
        public const string UpdateAppAcc = nameof(ReqUpdateAppAcc);
    }
}
