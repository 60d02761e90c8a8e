using System;

using Prilarix.Common;

namespace QuaveNor.Interface
{
    /// <summary>
    /// 报表下载接口
    /// </summary>
    public interface ISyncDownload
    {
        /// <summary>
        /// 报表下载 支持续点下载
        /// </summary>
        /// <typeparam name="T">泛型</typeparam>
        /// <param name="auth">授权信息</param>
        /// <param name="down">下载报表对象</param>
        /// <param name="progressGroup">进度条对象</param>
        /// <param name="funcIn">循环区间 使用括号小括号包括</param>
        void DownloadReport<T>(Auth auth, DownReport down, ProgressGroup progressGroup, Func<Auth, T[], int> funcIn);
    }
}
