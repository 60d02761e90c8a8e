using System;

namespace QuaveNor.Baidu
{
    /// <summary>
    /// 百度从网站获取数据
    /// 1、解压文件
    /// 2、写入文件日志
    /// 3、解析文件
    /// 4、包裹data
    /// </summary>
    public class DownloadWebData : DownloadWeb
    {
        /// <summary>
        /// 使用SDK下载报表文件
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="planId"></param>
        /// <param name="planType"></param>
        /// <param name="nextreporttime"></param>
        /// <returns></returns>
        public new bool DownloadingReportWithSdk(int accountId, int planId, CustomReportFile customReportFile, DateTime nextreporttime)
        {
            // The new modifier hides the base method rather than overriding it. A call through a
            // DownloadWeb-typed reference still runs the base version, although both versions
            // currently make the same call.
            return GetPlanAccountInfoPath(accountId, planId, customReportFile, nextreporttime);
        }

    }
}
