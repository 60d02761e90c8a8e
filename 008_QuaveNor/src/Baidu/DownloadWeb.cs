using QuaveNor.Model;
using System;
using System.Collections.Generic;

namespace QuaveNor.Baidu
{
    /// <summary>
    /// 从百度官方下载；针对不同项目的基于web端 不能做处理方法；tel、站长、客户端应该调用这个类中的方法  2013-7-21
    /// 取得下载文件的地址
    /// 解压下载文件
    /// 插入报表文件的路径
    /// 从数据库中取出路径由适合调用的其他程序来做；
    /// 更新报表的状态，包括等待下载、下载中、下载完成三种状态。
    /// 将下载地址插入数据库，楦新下载的状态，标识为下载完成；可以另外写方法来执行
    /// 移动推广下载一期
    /// 添加查询日期方法  2014-06-19
    /// </summary>
    public class DownloadWeb : BasicApiBaidu
    {

        /// <summary>
        /// 使用SDK下载报表文件
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="planId"></param>
        /// <param name="planType"></param>
        /// <param name="nextreporttime"></param>
        /// <returns></returns>
        public bool DownloadingReportWithSdk(int accountId, int planId, CustomReportFile customReportFile, DateTime nextreporttime)
        {
            // The boolean result reports whether the report path was obtained for this account,
            // plan and next report time.
            return GetPlanAccountInfoPath(accountId, planId, customReportFile, nextreporttime);
        }


        /// <summary>
        /// 使用SDK下载移动报表文件
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="planId"></param>
        /// <param name="planType"></param>
        /// <param name="nextreporttime"></param>
        /// <returns></returns>
        public bool DownloadMobileReportWithSdk(int accountId, int planId, CustomReportFile customReportFile, DateTime nextreporttime)
        {
            // This always returns false without downloading anything. Callers get the same result
            // they would get for a failed download.
            return false;
        }

        /// <summary>
        /// 解压文件
        /// </summary>
        /// <param name="customReportFile"></param>
        /// <param name="planType"></param>
        /// <returns></returns>
        public bool UncompressDownLoadReportWithSdk(CustomReportFile customReportFile, PlanType planType, int accountId, out string directory)
        {
            // The unpacked location comes back through the out parameter directory. Read it only
            // when the method returns true.
            return UncompressDownLoadReport(customReportFile, planType, accountId, out directory);
        }


        /// <summary>
        /// 取得报表的路径
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="planId"></param>
        /// <param name="customReportFile"></param>
        /// <returns></returns>
        public List<CustomReportFile> GetAccountFile(int accountId, int planId)
        {
            // This version carries no user token. The overload below is the client path and passes
            // userToken through.
            return GetPlanAccountCustomReportFile(accountId, planId);
        }
        /// <summary>
        /// 客户端取得报表的路径
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="planId"></param>
        /// <param name="customReportFile"></param>
        /// <returns></returns>
        public List<CustomReportFile> GetAccountFile(int accountId, int planId, string userToken)
        {
            return GetPlanAccountCustomReportFile(accountId, planId, userToken);
        }

        /// <summary>
        /// 更新报表每个推广计划每个客户对应唯一的报表地址(首次)
        /// 修改更新报表类型，关键词报表更新的时候key一样。导致地址对应的报表类型绑定错误  2013-09-20
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="planId"></param>
        /// <param name="customReportFile"></param>
        /// <param name="planType">更新类型</param>
        /// <returns></returns>
        public bool UpdateAccountFileFirst(int accountId, int planId, CustomReportFile customReportFile, PlanType planType)
        {
            // The first-time update passes planType so each stored address stays bound to its own
            // report type. Keyword reports share the same key, so dropping the type would attach
            // an address to the wrong report.
            return UpdatePlanAccountReportFileFirst(accountId, planId, customReportFile, planType);
        }

        /// <summary>
        /// 客户端更新报表每个推广计划每个客户对应唯一的报表地址(首次)
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="planId"></param>
        /// <param name="customReportFile"></param>
        /// <param name="planType"></param>
        /// <returns></returns>
        public bool UpdateAccountFileFirst(int accountId, int planId, CustomReportFile customReportFile, PlanType planType, string userToken)
        {
            return UpdatePlanAccountReportFileFirst(accountId, planId, customReportFile, planType, userToken);
        }

        /// <summary>
        /// 现在的所有SDK下载方法统一归类到这里进行换行
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="planId"></param>
        /// <param name="customReportFile"></param>
        /// <param name="planType"></param>
        /// <returns></returns>

        public bool UpdateAccountFile(int accountId, int planId, CustomReportFile customReportFile, PlanType planType)
        {
            // The planType argument is accepted but not passed on. Unlike UpdateAccountFileFirst,
            // this update is not split by report type.
            return UpdatePlanAccountFile(accountId, planId, customReportFile);
        }
    }
}
