// SdkString: the SDK's message texts that Toutiao ApiManager writes to the log, one member each under the
// name the callers use; each text is the member's own name.
namespace QuaveNor
{
    internal static class SdkString
    {
        internal const string 在线获取子账户失败 = nameof(在线获取子账户失败);
        internal const string 调用信息接口获取子账户失败 = nameof(调用信息接口获取子账户失败);
        internal const string 调用信息接口子账户为空 = nameof(调用信息接口子账户为空);
    }
}
