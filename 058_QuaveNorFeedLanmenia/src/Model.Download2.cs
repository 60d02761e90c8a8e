using Prilarix.Common;
using static QuaveNor.Ali.Feed.Report;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.Interface;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using File = System.IO.File;
namespace QuaveNor.Feed.Lanmenia
{
    public partial class Download
    {
        /// <summary>
        /// 下载账户数据-区域
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadAccountRegionReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }
        /// <summary>
        /// 下载账户数据-区域
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadPlanRegionReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }

        /// <summary>
        /// 钻展账户报告
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadBribevikReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }

        /// <summary>
        /// 下载账户数据-关键词
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadKeywordReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }
        /// <summary>
        /// 下载账户数据-直通车优质推广
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadOcpcReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }


        /// <summary>
        /// 下载账户数据-搜索词
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="down"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadSearchwordReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }

        /// <summary>
        /// 下载账户数据-创意(加强版创意)
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadAdvIdeaReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }

        // IDownload asks for these too; this version of the download serves them as it serves the
        // region and keyword reports above: it adds nothing to the progress group.

        /// <summary>
        /// 下载账户数据-账户小时
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadAccountHourReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }

        /// <summary>
        /// 下载账户数据-计划小时
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadPlanHourReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }

        /// <summary>
        /// 下载账户数据-关键词小时
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadKeywordHourReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }

        /// <summary>
        /// 下载账户数据-推广组区域
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadGroupRegionReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }

        /// <summary>
        /// 下载转化数据
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadConvReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }

        /// <summary>
        /// 下载自定义转化数据
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadConvCustomReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }
    }
}
