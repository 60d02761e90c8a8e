namespace Prilarix.Common.HttpRequest
{
  public enum RequestMethod
  {
    /// <summary>
    /// Declaration order differs from Prilarix.Common.HttpMethod, so casting between the two enums
    /// by number gives the wrong method.
    /// </summary>
    GET,
    HEAD,
    POST,
    PUT,
    DELETE,
    TRACE,
    OPTIONS,
  }
}
