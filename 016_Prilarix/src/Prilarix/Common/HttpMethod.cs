namespace Prilarix.Common
{
  /// <summary>请求类型</summary>
  public enum HttpMethod
  {
    /// <summary>
    /// Distinct from RequestMethod in HttpRequest, whose members have different numeric values for
    /// the same names.
    /// </summary>
    GET,
    POST,
    PUT,
    PATCH,
    DELETE,
    HEAD,
    OPTIONS,
    TRACE,
    CONNECT,
    // The spellings the Tencent local ad calls (051 Local.cs) use.
    Get = GET,
    Post = POST,
  }
}
