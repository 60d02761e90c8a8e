using Prilarix.Common;
using QuaveNor.Ali.Feed.Report;
using QuaveNor.Feed.Lanmenia.Exception;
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
    }
}
