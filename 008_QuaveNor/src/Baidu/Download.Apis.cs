/*
 * Fetches search, keyword and feed report metrics by passing each request straight to a matching
 * report builder, and maps metric keys onto PlanReportIndex columns. The search and keyword
 * wrappers come in pairs, one with a user token and one without. Both wrap the builder call, send
 * an error report through WebApiHelper.Manager when it throws, and then rethrow. The feed wrapper
 * has no such handling. SetPlanIndexValueFoSearch turns a string key and an integer into an
 * assignment to one of 56 SearchColumn properties, and it ignores unknown keys.
 */
using QuaveNor.Model;
using System;
using System.Collections.Generic;

namespace QuaveNor.Baidu
{
    /// <summary>
    /// 第四次修改
    /// 取搜索报表的基础指标 可设置参数查询 返回对象集合 百度SDK专用
    /// 另设置如果推广计划和报表的天数不一致则取报表的天数  2013-11-15
    /// 添加取百度移动指标的通用方法  2014-06-08
    /// </summary>
    public partial class Download : BasicApiBaidu, IBasicApiBaidu
    {
        /// <summary>
        /// 取搜索报表的基础指标 可设置参数查询 返回对象集合 百度SDK专用
        /// </summary>
        public List<PlanReportIndex> DataDemoApi(int accountId, int planId, int topId, CustomReportFile customReportFile, DateTime startTime, DateTime endTime, DateTime nextReportTime, DateTime nextTime, bool useSdkTime, bool isMobile)
        {
            // Only the builder call sits inside the try, so any exception raised while building
            // the report reaches the error notice before it leaves this method.
            try
            {

                // All ten arguments go through unchanged and in the same order, so this wrapper
                // adds no filtering or date adjustment of its own.
                return GetPlanAccountReport(accountId, planId, topId, customReportFile, startTime, endTime, nextReportTime, nextTime, useSdkTime, isMobile);
            }
            catch (Exception ex)
            {
                //给管理员发送邮件
                WebApiHelper.Manager.SendErrorReport(WebApiHelper.CurrentOrgCode, InterfaceService, "", "取百度搜索基础指标报表出现异常", PlanType.TRE, ex.Message);
                // The bare throw keeps the original stack trace, and the caller still sees the
                // failure instead of getting an empty or null list.
                throw;
            }
        }
        /// <summary>
        /// 客户端取搜索报表的基础指标 可设置参数查询 返回对象集合 百度SDK专用
        /// </summary>
        public List<PlanReportIndex> DataDemoApi(int accountId, int planId, int topId, CustomReportFile customReportFile, DateTime startTime, DateTime endTime, DateTime nextReportTime, DateTime nextTime, bool useSdkTime, bool isMobile, string userToken)
        {
            // Same handling as the overload without a token; userToken is the only added input.
            try
            {
                // The token is the last argument, after isMobile, and it goes on to the builder's
                // token overload.
                return GetPlanAccountReport(accountId, planId, topId, customReportFile, startTime, endTime, nextReportTime, nextTime, useSdkTime, isMobile, userToken);
            }
            catch (Exception ex)
            {
                //给管理员发送邮件
                WebApiHelper.Manager.SendErrorReport(WebApiHelper.CurrentOrgCode, InterfaceService, "", "取百度搜索基础指标报表出现异常", PlanType.TRE, ex.Message);
                // Rethrows after the error notice, as the token-free overload does, so neither
                // overload hides a failure.
                throw;
            }
        }
        /// <summary>
        /// 客户端取关键词指标 可设置参数查询 返回对象集合 百度SDK专用  2013-12-20
        /// </summary>
        public List<KeywordIndex> KeywordsApi(int accountId, int planId, int topId, CustomReportFile customReportFile, DateTime startTime, DateTime endTime, DateTime nextReportTime, DateTime nextTime, bool useSdkTime, bool isMobile)
        {
            // Keyword counterpart of the search wrappers, with the same try structure and
            // parameter list, but it returns KeywordIndex rows.
            try
            {

                // Forwards to the keyword report builder with the arguments in the same order the
                // plan builder receives them.
                return GetKeywordAccountReport(accountId, planId, topId, customReportFile, startTime, endTime, nextReportTime, nextTime, useSdkTime, isMobile);
            }
            catch (Exception ex)
            {
                // Uses the same subject text and PlanType.TRE as the plan-report wrappers, with an
                // empty string as the third argument, so ex.Message carries the detail of what
                // failed.
                WebApiHelper.Manager.SendErrorReport(WebApiHelper.CurrentOrgCode, InterfaceService, "", "取百度搜索基础指标报表出现异常", PlanType.TRE, ex.Message);
                // Propagates the exception after reporting, so the caller decides whether to retry
                // or stop.
                throw;
            }
        }
        /// <summary>
        /// 客户端取关键词指标 可设置参数查询 返回对象集合 百度SDK专用  2013-12-20
        /// </summary>
        public List<KeywordIndex> KeywordsApi(int accountId, int planId, int topId, CustomReportFile customReportFile, DateTime startTime, DateTime endTime, DateTime nextReportTime, DateTime nextTime, bool useSdkTime, bool isMobile, string userToken)
        {
            // Token overload of the keyword wrapper; it differs from the previous method only by
            // passing userToken on.
            try
            {
                // The token goes last, matching the builder's token overload.
                return GetKeywordAccountReport(accountId, planId, topId, customReportFile, startTime, endTime, nextReportTime, nextTime, useSdkTime, isMobile, userToken);
            }
            catch (Exception ex)
            {
                // The error notice does not include the token or the account id, only the shared
                // subject text and the exception message.
                WebApiHelper.Manager.SendErrorReport(WebApiHelper.CurrentOrgCode, InterfaceService, "", "取百度搜索基础指标报表出现异常", PlanType.TRE, ex.Message);
                // Rethrows after the notice, as the other three wrappers do.
                throw;
            }
        }
        /// <summary>
        /// 取百度feed的指标
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="planId"></param>
        /// <param name="topId"></param>
        /// <param name="customReportFile"></param>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="nextReportTime"></param>
        /// <param name="nextTime"></param>
        /// <param name="useSdkTime">百度SDK添加</param>
        /// <returns></returns>
        public List<PlanReportIndex> BaiduFeedDataDemoApi(int accountId, int planId, int topId, CustomReportFile customReportFile,
            DateTime startTime, DateTime endTime, DateTime nextReportTime, DateTime nextTime, bool useSdkTime)
        {
            // This call has no try or catch, so a failure here reaches the caller directly with no
            // error report. It also takes no isMobile or token argument.
            return GetPlanAccountFeedReport(accountId, planId, topId, customReportFile, startTime, endTime, nextReportTime, nextTime, useSdkTime);
        }







        /// <summary>
        /// 设置与搜索相关的值
        /// </summary>
        /// <param name="index"></param>
        /// <param name="key"></param>
        /// <param name="i"></param>
        private void SetPlanIndexValueFoSearch(PlanReportIndex index, string key, int i)
        {
            // C# matches string switch cases exactly and case-sensitively, and it rejects
            // duplicate labels at compile time, so each key can set at most one column. For
            // example, passing the first case's key with i = 5 sets SearchColumn01 to 5 and leaves
            // every other column unchanged.
            switch (key)
            {
                #region 搜索指标和通用指标

                // Columns are numbered in case order from 01 to 56. A new metric needs both a new
                // case here and a matching SearchColumn property on PlanReportIndex.
                case "axAxt39Q5ETB8HGw": index.SearchColumn01 = i; break;
                case "EUePZY0QTIj76QCp": index.SearchColumn02 = i; break;
                case "ckczvYs8WgsfukbR": index.SearchColumn03 = i; break;
                case "4GEtoYL1pvnSQ8T1": index.SearchColumn04 = i; break;
                case "7z8zkffyH7JlqJz5": index.SearchColumn05 = i; break;
                case "fhuWCSPnQtXLAMQ4": index.SearchColumn06 = i; break;
                case "FPyxjNwbuex47lqO": index.SearchColumn07 = i; break;
                case "mGKt7kOFuysoIT63": index.SearchColumn08 = i; break;
                case "3OzQdmdwRXZcmIxR": index.SearchColumn09 = i; break;
                case "LY6olGEM1rkTLDBs": index.SearchColumn10 = i; break;
                case "JP9Y3ZJLzozc8POo": index.SearchColumn11 = i; break;
                case "Tpzu9cgcIOsKydEq": index.SearchColumn12 = i; break;
                case "gdaYe2a6knB6vGM8": index.SearchColumn13 = i; break;
                case "SpwV5G8t2PClN0Sn": index.SearchColumn14 = i; break;
                case "LTe2eGJ1Jm5Cj37x": index.SearchColumn15 = i; break;
                case "XtB7cZEvmvxkREXW": index.SearchColumn16 = i; break;
                case "bwAgiMh2OUYL2YN5": index.SearchColumn17 = i; break;
                case "QfcpJF6b076SnqO1": index.SearchColumn18 = i; break;
                case "WKplWsYw2aV3o0jJ": index.SearchColumn19 = i; break;
                case "bi2EY46Yd2xATMwh": index.SearchColumn20 = i; break;
                case "aZtswiqOW5lgmLtY": index.SearchColumn21 = i; break;
                case "lqowCZxvvFZegz5S": index.SearchColumn22 = i; break;
                case "fGjkp9vVDTKb5mYC": index.SearchColumn23 = i; break;
                case "tZRg20Hm7BAAvcgl": index.SearchColumn24 = i; break;
                case "PcvpI39qsZ5QoNfx": index.SearchColumn25 = i; break;
                case "Z4AQGlon5zB2HCUx": index.SearchColumn26 = i; break;
                case "HHDrmwNeRz8Ye0HA": index.SearchColumn27 = i; break;
                case "XvKjRzjqyYaPg6dw": index.SearchColumn28 = i; break;
                // Each case assigns i directly, replacing any earlier value in that column, so
                // when the same key arrives twice only the later value stays.
                case "gkZ6p9dPDrgz0fPU": index.SearchColumn29 = i; break;
                case "KFNDZ6MRGW7n8xB7": index.SearchColumn30 = i; break;
                case "klCKYKIoxsrNbizh": index.SearchColumn31 = i; break;
                case "cpFmwzfKgsv3lHfe": index.SearchColumn32 = i; break;
                case "N15HmsXffcHL5jVW": index.SearchColumn33 = i; break;
                case "qThHdFwkcFTv6xJ4": index.SearchColumn34 = i; break;
                case "TRBKpd5u2AcHhCEp": index.SearchColumn35 = i; break;
                case "8rz25yJQikm7gn2H": index.SearchColumn36 = i; break;
                case "RbMvRdvsNu9PoFeU": index.SearchColumn37 = i; break;
                case "NBYp2tNgFMuzKFhg": index.SearchColumn38 = i; break;
                case "SDE5noKa5LWX8VGe": index.SearchColumn39 = i; break;
                case "5DfxfMAXbpw51Par": index.SearchColumn40 = i; break;
                case "KoRRupRxm0QcO2O4": index.SearchColumn41 = i; break;
                case "MRRDvJvpeBXrTZQ4": index.SearchColumn42 = i; break;
                case "ovwHxxPU7F9c8IP6": index.SearchColumn43 = i; break;
                case "ijPn0lXEmP5GKHvR": index.SearchColumn44 = i; break;
                case "UJMRzmpVZSv9jZYk": index.SearchColumn45 = i; break;
                case "e0gqtYqU54J0Zuik": index.SearchColumn46 = i; break;
                case "jxAoS6zqqy8eDQfK": index.SearchColumn47 = i; break;
                case "r3pOcwV4qamZHmEZ": index.SearchColumn48 = i; break;
                case "LhQr2HC2n73oh8Ws": index.SearchColumn49 = i; break;
                case "yUCknxM6ZDw9p0JV": index.SearchColumn50 = i; break;
                case "czs4MRKnlAngicyB": index.SearchColumn51 = i; break;
                case "kGRFTicPU4xcjHcf": index.SearchColumn52 = i; break;
                case "bGMNhuM8tKMNWlso": index.SearchColumn53 = i; break;
                case "8JQ7EKgdMx3L3jBF": index.SearchColumn54 = i; break;
                case "fVarnzE4AYodp7kq": index.SearchColumn55 = i; break;
                // SearchColumn56 is the highest column mapped here, and nothing in this method
                // writes past it.
                case "ZQq5VilX9bIBO8dg": index.SearchColumn56 = i; break;

                #endregion
                #region 对未知的指标进行对应操作
                // An unmatched key, including one that differs only in letter case, is silently
                // skipped, so its value is lost and no error is raised.
                default: break;
                    #endregion
            }
        }

    }
}
