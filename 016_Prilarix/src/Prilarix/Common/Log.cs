using log4net;

namespace Prilarix.Common
{
    /// <summary>
    /// The shared logs the editors name as Prilarix.Common.Log.X, written from their callers: each
    /// one on an appender named like its member, as MyLogBase's SqlLog and HttpLog are.
    /// publicLog: 027 NegativeFactory; TransLog: 027 BPlan.2.
    /// </summary>
    public static class Log
    {
        public static readonly ILog publicLog = MyLogBase.GetILog(nameof(publicLog));
        public static readonly ILog TransLog = MyLogBase.GetILog(nameof(TransLog));
    }
}
