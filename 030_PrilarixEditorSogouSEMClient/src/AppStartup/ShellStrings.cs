// The log texts of the client's shell start and shell requests (AppInitializer, IpcRequests/ClientShell.cs), which
// no file of this part held: plain texts of what each failure is.
namespace Prilarix.Editor.SogouSEM.Client
{
    internal static class ShellStrings
    {
        internal const string ClientShell_Log_Err1 = "ShellManager.Init 失败";
        internal const string ClientShell_Log_Err2 = "IpcClient.Init 失败";
        internal const string ClientShell_Log_Err3 = "请求 获取启动参数 失败:";
        internal const string ClientShell_Log_Err4 = "请求获取启动参数 启动参数返回为空";
        internal const string ClientShell_Err5 = "客户端初始化异常";
        internal const string ClientShell_Err6 = "发送应用加载完成异常";
        internal const string ClientShell_Err7 = "发送应用激活异常";
        internal const string ClientShell_Err8 = "打开账户页异常";
        internal const string ClientShell_Err9 = "打开应用异常";
        internal const string Error_Old = "外壳连接断开处理异常";
    }
}
