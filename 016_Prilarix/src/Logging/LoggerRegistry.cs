/*
 * Holds four shared log4net loggers that are all fetched when the class is first used. Each logger
 * comes from MyLogBase.GetILog with the same first argument and a different second argument.
 */
namespace Logging {
  internal class LoggerRegistry {
    private static log4net.ILog defaultLogCache;

    internal static log4net.ILog DefaultLog;

    private static log4net.ILog errorLogCache;

    internal static log4net.ILog ErrorLog;

    private static log4net.ILog auditLogCache;

    internal static log4net.ILog AuditLog;

    private static log4net.ILog traceLogCache;

    internal static log4net.ILog TraceLog;

    static LoggerRegistry() {
      // Each line reuses its cache field if it is already set. Otherwise it calls GetILog and
      // stores the result in both the cache and the public field. DefaultLog passes an empty
      // second argument.
      DefaultLog = defaultLogCache ?? (defaultLogCache = Prilarix.Common.MyLogBase.GetILog(c1qkCyBpLERP6lRUI4.x1oRMPNs2yuFAf2Ein.a8VnKiptpm(4618), ""));
      ErrorLog = errorLogCache ?? (errorLogCache = Prilarix.Common.MyLogBase.GetILog(c1qkCyBpLERP6lRUI4.x1oRMPNs2yuFAf2Ein.a8VnKiptpm(4618), c1qkCyBpLERP6lRUI4.x1oRMPNs2yuFAf2Ein.a8VnKiptpm(4640)));
      AuditLog = auditLogCache ?? (auditLogCache = Prilarix.Common.MyLogBase.GetILog(c1qkCyBpLERP6lRUI4.x1oRMPNs2yuFAf2Ein.a8VnKiptpm(4618), c1qkCyBpLERP6lRUI4.x1oRMPNs2yuFAf2Ein.a8VnKiptpm(4652)));
      TraceLog = traceLogCache ?? (traceLogCache = Prilarix.Common.MyLogBase.GetILog(c1qkCyBpLERP6lRUI4.x1oRMPNs2yuFAf2Ein.a8VnKiptpm(4618), c1qkCyBpLERP6lRUI4.x1oRMPNs2yuFAf2Ein.a8VnKiptpm(4664)));
    }
  }
}
