/*
 * Lists request authentication schemes; NoAuth is 0, so an unset value means no authentication.
 */
namespace Prilarix.Common
{
  /// <summary>HTTP认证类型</summary>
  public enum HttpAuthType
  {
    NoAuth,
    APIkey,
    BearerToken,
    BasicAuth,
    OAuth20,
  }
}
