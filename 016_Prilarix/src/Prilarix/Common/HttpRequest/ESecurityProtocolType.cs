namespace Prilarix.Common.HttpRequest
{
  public enum ESecurityProtocolType
  {
    TLS_SSL,
    SSL,
    TLS,
    TLS12,
    NoSecurity,
  }
}
