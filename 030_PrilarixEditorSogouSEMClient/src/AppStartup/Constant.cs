// The start parameters' keys that AppInitializer reads from the shell's GetStartParam answer; no file of this
// part held them: each key is the name the constant gives it (as the Baidu SEM client's start reads
// "AppUnique"/"HostHandle").
namespace AppStartup
{
    internal static class Constant
    {
        internal const string AppParam_AppUnique = "AppUnique";
        internal const string AppParam_HostHandle = "HostHandle";
        internal const string AppParam_SessionID = "SessionID";
        internal const string AppParam_LoginToken = "LoginToken";
        internal const string AppParam_MUserCache = "MUserCache";
    }
}
