/*
 * Selects whether an API key goes in the request headers or the query string.
 */
namespace Prilarix.Common
{
  /// <summary>APIKey添加的位置</summary>
  public enum APIkeyAddTo
  {
    Header,
    QueryParam,
  }
}
