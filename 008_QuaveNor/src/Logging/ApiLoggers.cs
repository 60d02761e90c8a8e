/*
 * Provides one shared log4net logger per platform API or operation category, each fetched through
 * MyLogBase.GetILog with the same first argument and its own name string. As static fields they
 * are created once, when the class is first used, and every caller in the assembly shares the same
 * instances.
 */
using log4net;
using Prilarix.Common;
namespace QuaveNor.Logging
{
    internal class ApiLoggers
    {   
        internal static ILog BaiduAccountLog = MyLogBase.GetILog("logger", "BdidAccount API Operation");
        internal static ILog HuichuanLog = MyLogBase.GetILog("logger", "Huichuan API Operation");
        internal static ILog SogouLog = MyLogBase.GetILog("logger", "Sogou API Operation");
        internal static ILog Qh360Log = MyLogBase.GetILog("logger", "360 API Operation");
        internal static ILog BaiduFeedLog = MyLogBase.GetILog("logger", "BdFeedsAccount API Operation");
        internal static ILog KuaishouLog = MyLogBase.GetILog("logger", "Kuaishou API Operation");
        internal static ILog TencentLog = MyLogBase.GetILog("logger", "Tencent API Operation");
        internal static ILog ToutiaoLog = MyLogBase.GetILog("logger", "Toutiao API Operation");
        internal static ILog VelsalixLog = MyLogBase.GetILog("logger", "Velsalix API Operation");
        /// <summary>
        /// From here on the name strings no longer follow the "&lt;platform&gt; API Operation"
        /// pattern used above.
        /// </summary>
        internal static ILog InsightLog = MyLogBase.GetILog("logger", "ABIInsight Operation");
        internal static ILog ToutiaoSohuLog = MyLogBase.GetILog("logger", "Toutiao SOHU");
        internal static ILog AnalyzerDataWriteLog = MyLogBase.GetILog("logger", "AnalyzerDataWrite");
    }
}
