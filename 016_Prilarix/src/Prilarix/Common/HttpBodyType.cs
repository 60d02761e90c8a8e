/*
 * Lists request body formats; None is 0, so an unset value means no body.
 */
namespace Prilarix.Common
{
  /// <summary>正文内容类型</summary>
  public enum HttpBodyType
  {
    None,
    FormData,
    FormUrlEncoded,
    Json,
    Text,
    JavaScript,
    Html,
    Xml,
  }
}
