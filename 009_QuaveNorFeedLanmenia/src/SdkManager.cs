/*
 * Plugs this feed's download factory, report-index getter and setter, statistics handler,
 * timestamp reset and region factory into the shared ConfigEvents hooks. Other code then reaches
 * this feed only through those hooks, once Init has run.
 */
#region

using QuaveNor;
using QuaveNor.Interface;

#endregion

namespace QuaveNor.Feed.Lanmenia
{
    public class SdkManager
    {
        #region 变量

        private static IDownload Download;
        private static IRegion Region;

        #endregion

        #region 初始化

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Init()
        {
            // The first call creates a Download and caches it in the static field; later calls
            // return that same instance.
            ConfigEvents.GetDownloadHuichuan = () => Download ?? (Download = new QuaveNor.Feed.Lanmenia.Download());
            ConfigEvents.GetHuichuanReportIndex = Report.GetReportIndex;
            ConfigEvents.SetHuichuanReportIndex = Report.SetReportIndex;
            ConfigEvents.StatibelnoDexReport = Report.StatisReport;
            // This hook is added with += while the others are assigned, so calling Init twice
            // subscribes ResetUpdateTimeStamp twice.
            ConfigEvents.ResetUpdateTimeStampEvent += Report.ResetUpdateTimeStamp;
            ConfigEvents.GetRegionVelsalix = () => Region ?? (Region = new QuaveNor.Feed.Lanmenia.Region());
        }

        #endregion
    }
}
