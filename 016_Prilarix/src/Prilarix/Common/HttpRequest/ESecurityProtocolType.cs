namespace Prilarix.Common.HttpRequest
{
  public enum ESecurityProtocolType
  {
    TLS_SSL,
    SSL,
    TLS,
    TLS12,
    NoSecurity,
    // Names the 037 login helper uses for the same states; all (every protocol) is numbered after the last.
    ssl3OrTsl = TLS_SSL,
    ssl3 = SSL,
    tsl = TLS,
    tsl12 = TLS12,
    all = 5,
  }
}
