/*
 * Classifies how a web request ended, from success through name resolution, connection, send and
 * receive, protocol, security, cache and proxy failures. The members have no explicit values, so
 * each one's number is its position, from Success at 0 to UnKnownCookies at 21. The first 21 names
 * follow System.Net.WebExceptionStatus in the same order, and UnKnownCookies has no counterpart
 * there.
 */
namespace Prilarix.Common.HttpRequest
{
  /// <summary>
  /// Success is 0, so a default or unset EWebStatus reads as success. Adding a member anywhere but
  /// the end renumbers every member after it.
  /// </summary>
  public enum EWebStatus
  {
    /// <summary>请求成功</summary>
    Success,

    /// <summary>名称解析失败。请求的服务器的域名不存在。</summary>
    NameResolutionFailure,

    /// <summary>连接失败。无法在服务器上建立连接。</summary>
    ConnectFailure,

    /// <summary>收到失败。与服务器的连接已建立，但未收到任何响应。</summary>
    ReceiveFailure,

    /// <summary>发送失败。与服务器的连接已建立，但无法发送请求数据。</summary>
    SendFailure,

    /// <summary>管道失败。正在使用管道连接，但未收到响应。</summary>
    PipelineFailure,

    /// <summary>请求已取消。已调用ABORT方法。</summary>
    RequestCanceled,

    /// <summary>协议错误。收到了属于应用层协议的格式错误的响应。</summary>
    ProtocolError,

    /// <summary>连接已关闭。服务器成功发送了响应，但是在接收到所有响应之前连接被关闭。</summary>
    ConnectionClosed,

    /// <summary>信任失败。无法建立安全套接字层 (SSL) 连接，因为无法验证服务器的认证。</summary>
    TrustFailure,

    /// <summary>不安全的渠道 安全套接字层 (SSL) 连接无法建立。</summary>
    SecureChannelFailure,

    /// <summary>服务器协议冲突。服务器响应失败，因此不符合预期的协议。</summary>
    ServerProtocolViolation,

    /// <summary>保留失败。使用保留连接的请求失败。</summary>
    KeepAliveFailure,

    /// <summary>正在挂起。一个内部异步请求挂起。</summary>
    Pending,

    /// <summary>请求超时。没有资源推送回客户端。</summary>
    Timeout,

    /// <summary>超级代理名的解析失败。由于在解析代理服务器名称时遇到问题，该请求失败了。</summary>
    ProxyNameResolutionFailure,

    /// <summary>未知错误 由于发生异常而返回了未知错误。检查异常并确保正确处理它们</summary>
    UnknownError,

    /// <summary>一条消息的大小上超过了最大接受参数。</summary>
    MessageLengthLimitExceeded,

    /// <summary>缓存条目没有找到，请求这个参数为onlyfromcache。如果OnlyIfCached被规定，所以请求被释放了一个CacheEntry不适合被认可。</summary>
    CacheEntryNotFound,

    /// <summary>一个要求不能完成请求缓存策略。请求的包含OnlyIfCached。</summary>
    RequestProhibitedByCachePolicy,

    /// <summary>一个请求不能完成因为代理被请求。WebProxy报价请求被设置为零空参考。</summary>
    RequestProhibitedByProxy,

    /// <summary>客户端未知Cookies</summary>
    UnKnownCookies,
  }
}
