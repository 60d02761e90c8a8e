namespace Prilarix.Baidu.Feed.Client
{
    /// <summary>
    /// Constants of the client's start (App): written from the App's calls, which name no values
    /// anywhere else.
    /// </summary>
    public static class ConstString
    {
        /// <summary>Name of the mutex that marks a running client.</summary>
        public const string APP_MUTEX_NAME_NEW = "Prilarix.Baidu.Feed.Client";
        /// <summary>Start argument prefix (lower case) of a start from the Xiaolu platform.</summary>
        public const string PL_GO_XIAOLU = "-goxiaolu";
        /// <summary>Start argument prefix handed to the launcher, followed by the product id.</summary>
        public const string PL_GO_BAIDU_FEED = "-gobaidufeed:";
        /// <summary>The launcher executable that takes over the start when it sits beside the client.</summary>
        public const string FILE_NAME_SOLNETIX_EXE = "Solnetix.exe";
        public const string LOG_App_UNHANDLED_EXCEPTION = "App: unhandled exception";
        public const string LOG_App_DISPATCH_UNHANDLED_EXCEPTION = "App: unhandled dispatcher exception";
    }
}
