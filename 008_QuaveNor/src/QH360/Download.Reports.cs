/*
 * Downloads 360 report data through JSON posts, stores it through DataManager, and turns Ram file
 * rows into models. Each download method returns null for a null auth. Otherwise it stores the
 * auth in the shared _auth field and posts a request built from the DownReport time range to one
 * ApiMaxUrl endpoint; most requests also carry a device value from QueryDevice. It returns the
 * response list as an array, or null. The Get*Report methods chain two Progress steps: a download
 * step that leaves one of those arrays in its Tag, and a save step, built with the download step
 * as its parent, that passes parent.Tag to DataManager.SaveData. getModel maps one Ram file row to
 * a model, picked by the row's promotion type cell and the requested file type.
 */
using Prilarix.Common;
using QuaveNor.Model;
using static QuaveNor.QH360.Api.ReportService;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaveNor.QH360
{
    /// <summary>
    /// 360数据下载
    /// </summary>
    public partial class Download : BasicApiQH360, IThreadJob
    {
        #region 实时数据接口

        #region 查询接口

        /// <summary>
        /// 获取关键词实时数据
        /// </summary>
        /// <param name="auth">授权信息</param>
        /// <param name="down">下载筛选条件</param>
        /// <param name="parent">传递进度进行信息</param>
        /// <returns></returns>
        internal reportKeywordInfo[] downloadKeywordReport(Auth auth, DownReport down, IProgress parent)
        {

            // A null auth returns null before anything is posted, so callers get the same null for
            // a missing auth as for a null response.
            if (auth == null)
                return null;

            // The auth is written to the _auth field before PostJson runs and is not reset
            // afterwards, so it remains this instance's current auth after the method returns.
            _auth = auth;
            Logger.Debug("使用授权信息");

            // This real-time request fills startTime/endTime, while the offline keyword report
            // below fills startDate/endDate on the same reportKeywordRequest type; the device
            // filter is QueryDevice applied to down.Device.
            var data = PostJson<reportKeywordRequest, reportKeywordResponse>(ApiMaxUrl.report_keyword, new reportKeywordRequest()
            {
                startTime = down.startTime,
                endTime = down.endTime,
                device = QueryDevice(down.Device)
            }, parent);
            // A null response is passed on as null, not as an empty array.
            if (data == null)
                return null;

            // keywordList is copied into a new array with LINQ ToArray.
            return data.keywordList.ToArray();




        }

        #endregion

        #endregion
        #region 离线报表接口

        #region 查询接口

        /// <summary>
        /// 关键词报表
        /// </summary>
        /// <param name="auth">授权信息</param>
        /// <param name="down">下载筛选条件</param>
        /// <param name="parent">传递进度进行信息</param>
        internal reportKeywordInfo[] downloadReportKeyword(Auth auth, DownReport down, IProgress parent)
        {

            // Same null-auth guard as the real-time method: no request is made and null is
            // returned.
            if (auth == null)
                return null;

            _auth = auth;
            Logger.Debug("使用授权信息");

            // Posts to report_reportKeyword with startDate/endDate and returns the same
            // reportKeywordInfo rows as downloadKeywordReport.
            var data = PostJson<reportKeywordRequest, reportKeywordResponse>(ApiMaxUrl.report_reportKeyword, new reportKeywordRequest()
            {
                startDate = down.startTime,
                endDate = down.endTime,
                device = QueryDevice(down.Device)
            }, parent);
            // A null response gives null.
            if (data == null)
                return null;

            return data.keywordList.ToArray();


        }
        /// <summary>
        /// 获取搜索词报表
        /// </summary>
        /// <param name="auth">授权信息</param>
        /// <param name="down">下载筛选条件</param>
        /// <param name="parent">传递进度进行信息</param>
        internal reportQuerywordInfo[] downloadQuerywordKeyword(Auth auth, DownReport down, IProgress parent)
        {

            if (auth == null)
                return null;

            _auth = auth;
            Logger.Debug("使用授权信息");

            // Keyword-level search term report; downloadQuerywordPlan builds an identical request
            // and only the endpoint differs.
            var data = PostJson<reportQuerywordRequest, reportQuerywordResponse>(ApiMaxUrl.report_querywordKeyword, new reportQuerywordRequest()
            {
                startDate = down.startTime,
                endDate = down.endTime,
                device = QueryDevice(down.Device)
            }, parent);
            if (data == null)
                return null;

            // Rows come from querywordList and are copied with ToArray.
            return data.querywordList.ToArray();




        }
        /// <summary>
        /// 获取搜索词报表
        /// </summary>
        /// <param name="auth">授权信息</param>
        /// <param name="down">下载筛选条件</param>
        /// <param name="parent">传递进度进行信息</param>
        internal reportQuerywordInfo[] downloadQuerywordPlan(Auth auth, DownReport down, IProgress parent)
        {

            if (auth == null)
                return null;

            _auth = auth;
            Logger.Debug("使用授权信息");

            // Plan-level search term report: the same reportQuerywordRequest fields, posted to
            // report_querywordPlan.
            var data = PostJson<reportQuerywordRequest, reportQuerywordResponse>(ApiMaxUrl.report_querywordPlan, new reportQuerywordRequest()
            {
                startDate = down.startTime,
                endDate = down.endTime,
                device = QueryDevice(down.Device)
            }, parent);
            if (data == null)
                return null;

            return data.querywordList.ToArray();




        }
        /// <summary>
        /// 获取城市实时数据
        /// </summary>
        /// <param name="auth">授权信息</param>
        /// <param name="down">下载筛选条件</param>
        /// <param name="parent">传递进度进行信息</param>
        internal reportCityInfo[] downloadCityNowReport(Auth auth, DownReport down, IProgress parent)
        {

            if (auth == null)
                return null;

            _auth = auth;
            Logger.Debug("使用授权信息");

            // Uses its own reportCityNowRequest/Response pair and reads cityNowList, yet returns
            // the same reportCityInfo element type as downloadCityReport.
            var data = PostJson<reportCityNowRequest, reportCityNowResponse>(ApiMaxUrl.report_cityNow, new reportCityNowRequest()
            {
                startDate = down.startTime,
                endDate = down.endTime,
                device = QueryDevice(down.Device)
            }, parent);
            if (data == null)
                return null;

            return data.cityNowList.ToArray();




        }
        /// <summary>
        /// 获取城市报表
        /// </summary>
        /// <param name="auth">授权信息</param>
        /// <param name="down">下载筛选条件</param>
        /// <param name="parent">传递进度进行信息</param>
        internal reportCityInfo[] downloadCityReport(Auth auth, DownReport down, IProgress parent)
        {

            if (auth == null)
                return null;

            _auth = auth;
            Logger.Debug("使用授权信息");

            // Posts to report_city and reads cityList; the request fields match the other offline
            // reports.
            var data = PostJson<reportCityRequest, reportCityResponse>(ApiMaxUrl.report_city, new reportCityRequest()
            {
                startDate = down.startTime,
                endDate = down.endTime,
                device = QueryDevice(down.Device)
            }, parent);
            if (data == null)
                return null;

            return data.cityList.ToArray();




        }
        /// <summary>
        /// 获取账户数据
        /// </summary>
        /// <param name="auth">授权信息</param>
        /// <param name="down">下载筛选条件</param>
        /// <param name="parent">传递进度进行信息</param>
        internal reportHourListInfo[] downloadHourReport(Auth auth, DownReport down, IProgress parent)
        {

            if (auth == null)
                return null;

            _auth = auth;
            Logger.Debug("使用授权信息");

            // No device is set, so this request carries only the time range taken from down.
            var data = PostJson<reportHourListRequest, reportHourListResponse>(ApiMaxUrl.report_hour, new reportHourListRequest()
            {
                startTime = down.startTime,
                endTime = down.endTime,
            }, parent);
            if (data == null)
                return null;

            // A response whose hourList is null becomes an empty array. A successful call with no
            // rows therefore returns an empty array, and null means a null auth or a null
            // response.
            return data.hourList == null ? new reportHourListInfo[] { } : data.hourList.ToArray();




        }
        /// <summary>
        /// 获取账户数据
        /// </summary>
        /// <param name="auth">授权信息</param>
        /// <param name="down">下载筛选条件</param>
        /// <param name="parent">传递进度进行信息</param>
        internal reportHourListInfo[] downloadDayReport(Auth auth, DownReport down, IProgress parent)
        {

            if (auth == null)
                return null;

            _auth = auth;
            Logger.Debug("使用授权信息");

            // Uses the same request and response types as downloadHourReport, posted to
            // report_pcAndMobile; the rows still arrive in hourList.
            var data = PostJson<reportHourListRequest, reportHourListResponse>(ApiMaxUrl.report_pcAndMobile, new reportHourListRequest()
            {
                startTime = down.startTime,
                endTime = down.endTime,
            }, parent);
            if (data == null)
                return null;

            // Same null-list-to-empty-array rule as the hour report.
            return data.hourList == null ? new reportHourListInfo[] { } : data.hourList.ToArray();



        }
        /// <summary>
        /// 获取账户数据
        /// </summary>
        /// <param name="auth">授权信息</param>
        /// <param name="down">下载筛选条件</param>
        /// <param name="parent">传递进度进行信息</param>
        internal reportHourListInfo[] downloadAccountReport(Auth auth, DownReport down, IProgress parent)
        {

            if (auth == null)
                return null;

            _auth = auth;
            Logger.Debug("使用授权信息");

            // Account data also comes back as reportHourListInfo rows in hourList, here from
            // report_account.
            var data = PostJson<reportHourListRequest, reportHourListResponse>(ApiMaxUrl.report_account, new reportHourListRequest()
            {
                startTime = down.startTime,
                endTime = down.endTime,
            }, parent);
            if (data == null)
                return null;

            // Returns an empty array when hourList is null, so null again signals only a null auth
            // or a null response.
            return data.hourList == null ? new reportHourListInfo[] { } : data.hourList.ToArray();



        }
        #endregion
        #endregion

       

        #region Ram管理接口


        #region 转换辅助方法


        #region Ram管理转换方法
        /// <summary>
        /// 投放计划
        /// </summary>
        /// <param name="arry">数据行</param>
        /// <param name="dType">下载类型</param>
        /// <param name="ind">索引</param>
        /// <param name="task">传递进度</param>
        /// <returns></returns>
        private T getModel<T>(int aline, string[] arry, RamFileType dType, QH360AllIndex ind, Progress task) where T : class
        {
            // A row whose first cell equals this exact text is treated as a marker row and yields
            // null. SetValue is not called for it, because the return comes before the progress
            // update.
            if (arry != null && arry.Length > 0 && arry[0] == ("取-(每日预算 ,推广地域 ,最低资质分)是否是无操作项"))
            {
                return default;
            }
            //取推广属性
            object model = default(T);
            // The trimmed cell at ind.PromotionType picks the adapter, and an adapter is built
            // only when dType is the matching RamFileType. For example, a 关键词 row read while dType
            // is Ram管理_推广计划 leaves model null; any promotion type not listed also leaves model
            // null.
            switch (arry[ind.PromotionType].Trim())
            {
                case ("推广计划"):
                    {
                        if (dType == RamFileType.Ram管理_推广计划)
                        {
                            // AdapterPlanFile receives the whole row and the column index map;
                            // ToModel does the field mapping.
                            AdapterPlanFile adapter = new AdapterPlanFile(arry, ind);
                            model = adapter.ToModel();
                        }
                    }
                    break;
                case ("单元"):
                    {
                        if (dType == RamFileType.Ram管理_推广单元)
                        {
                            // 单元 rows use AdapterGroupFile, and 智能优化单元 rows below reuse it; dType
                            // alone decides which of the two is accepted.
                            AdapterGroupFile adapter = new AdapterGroupFile(arry, ind);
                            model = adapter.ToModel();
                        }
                    }
                    break;
                case ("创意"):
                    {
                        if (dType == RamFileType.Ram管理_创意)
                        {
                            // Idea rows are mapped by AdapterIdeaFile only when the file type is
                            // Ram管理_创意.
                            AdapterIdeaFile adapter = new AdapterIdeaFile(arry, ind);
                            model = adapter.ToModel();
                        }
                    }
                    break;
                case ("关键词"):
                    {
                        if (dType == RamFileType.Ram管理_关键词)
                        {
                            // Keyword rows are mapped by AdapterKeywordFile only for Ram管理_关键词
                            // files.
                            AdapterKeywordFile adapter = new AdapterKeywordFile(arry, ind);
                            model = adapter.ToModel();
                        }
                    }
                    break;
                case ("智能优化单元"):
                    {
                        if (dType == RamFileType.Ram管理_智能优化单元)
                        {
                            // Smart-optimised units share the ordinary unit adapter.
                            AdapterGroupFile adapter = new AdapterGroupFile(arry, ind);
                            model = adapter.ToModel();
                        }
                    }
                    break;
                case ("智能优化计划"):
                    {
                        if (dType == RamFileType.Ram管理_智能优化计划)
                        {
                            // Smart-optimised plans share the ordinary plan adapter, gated on
                            // Ram管理_智能优化计划.
                            AdapterPlanFile adapter = new AdapterPlanFile(arry, ind);
                            model = adapter.ToModel();
                        }
                    }
                    break;
            }

            // Progress is set to aline, the row number supplied by the caller, for every row past
            // the marker check, including rows that produce null.
            task.SetValue(aline);
            // The runtime cast throws InvalidCastException if the adapter's model is not a T; a
            // null model casts to null.
            return (T)model;
        }


        #endregion


        #endregion

        #endregion

        #region 报表 异步
        /// <summary>
        /// 下载账户报表
        /// </summary>
        /// <param name="auth">授权信息</param>
        /// <param name="down">下载选项</param>
        /// <returns></returns>
        internal override Progress GetReport(Auth auth, DownReport down)
        {

            // The download step leaves the offline keyword array in its Tag and reports 成功
            // whatever downloadReportKeyword returned, including null.
            Progress getReport = new Progress("新建下载任务 360", (progress, parent) =>
            {

                progress.Tag = this.downloadReportKeyword(auth, down, progress);
                return ProgressState.成功;

            });

            Progress task = new Progress("关键词报表", (progress, parent) =>
            {
                // getReport is passed as the third argument, and this lambda reads the rows from
                // parent.Tag. The cast needs the downloaded elements to be usable as Keyword, and
                // a false result from SaveData maps to 拷贝失败.
                return DataManager.SaveData(auth, (IEnumerable<Keyword>)parent.Tag, progress, DataManager.Methods.Keyword_AddArray) ? ProgressState.成功 : ProgressState.拷贝失败;
            }, getReport);


            // Only the download step is started here; the caller receives the save step, not the
            // download step.
            getReport.Run();

            return task;
        }

        #endregion

        #region 报表 异步
        /// <summary>
        /// 下载账户报表
        /// </summary>
        /// <param name="auth">授权信息</param>
        /// <param name="down">下载选项</param>
        /// <returns></returns>
        internal override Progress GetIdeaReport(Auth auth, DownReport down)
        {

            Progress getReport = new Progress("新建下载任务 360", (progress, parent) =>
            {

                // downloadIdeaReport belongs to another part of this class.
                progress.Tag = this.downloadIdeaReport(auth, down, progress);
                // The download step reports 成功 regardless of what the idea download returned.
                return ProgressState.成功;

            });

            Progress task = new Progress("创意报表", (progress, parent) =>
            {
                // The rows are cast to IEnumerable<IdeaReport> and saved with IdeaReport_AddArray;
                // SaveData returning false gives 拷贝失败.
                return DataManager.SaveData(auth, (IEnumerable<IdeaReport>)parent.Tag, progress, DataManager.Methods.IdeaReport_AddArray) ? ProgressState.成功 : ProgressState.拷贝失败;
            }, getReport);


            // Starts the download step; the returned object is the idea save step.
            getReport.Run();

            return task;
        }

        #endregion
        #region 报表 异步
        /// <summary>
        /// 下载账户报表
        /// </summary>
        /// <param name="auth">授权信息</param>
        /// <param name="down">下载选项</param>
        /// <returns></returns>
        internal override Progress GetAccountReport(Auth auth, DownReport down)
        {

            Progress getReport = new Progress("新建下载任务 360", (progress, parent) =>
            {

                // downloadAccountReport's reportHourListInfo array, possibly null or empty,
                // becomes the Tag.
                progress.Tag = this.downloadAccountReport(auth, down, progress);
                return ProgressState.成功;

            });

            Progress task = new Progress("账户报表", (progress, parent) =>
            {
                // parent.Tag is cast to IEnumerable<AccountReport> and saved with
                // AccountReport_AddArray.
                return DataManager.SaveData(auth, (IEnumerable<AccountReport>)parent.Tag, progress, DataManager.Methods.AccountReport_AddArray) ? ProgressState.成功 : ProgressState.拷贝失败;
            }, getReport);


            // Starts the download step and returns the account save step.
            getReport.Run();

            return task;
        }

        #endregion
        #region 报表 异步
        /// <summary>
        /// 下载账户报表
        /// </summary>
        /// <param name="auth">授权信息</param>
        /// <param name="down">下载选项</param>
        /// <returns></returns>
        internal override Progress GetPlanReport(Auth auth, DownReport down)
        {

            Progress getReport = new Progress("新建下载任务 360", (progress, parent) =>
            {

                progress.Tag = this.downloadPlanReport(auth, down, progress);
                // The plan report download step also reports 成功 unconditionally after storing its
                // result in Tag.
                return ProgressState.成功;

            });

            Progress task = new Progress("推广计划报表", (progress, parent) =>
            {
                // Plan rows are cast to IEnumerable<PlanReport> and saved with
                // PlanReport_AddArray.
                return DataManager.SaveData(auth, (IEnumerable<PlanReport>)parent.Tag, progress, DataManager.Methods.PlanReport_AddArray) ? ProgressState.成功 : ProgressState.拷贝失败;
            }, getReport);


            // Starts the download step and returns the plan save step.
            getReport.Run();

            return task;
        }

        #endregion
        #region 报表 异步
        /// <summary>
        /// 下载账户报表
        /// </summary>
        /// <param name="auth">授权信息</param>
        /// <param name="down">下载选项</param>
        /// <returns></returns>
        internal override Progress GetGroupReport(Auth auth, DownReport down)
        {

            Progress getReport = new Progress("新建下载任务 360", (progress, parent) =>
            {

                progress.Tag = this.downloadGroupReport(auth, down, progress);
                // The unit report result is stored in Tag for the save step to read.
                return ProgressState.成功;

            });

            Progress task = new Progress("推广单元报表", (progress, parent) =>
            {
                // Unit rows are cast to IEnumerable<GroupReport> and saved with
                // GroupReport_AddArray; a false result becomes 拷贝失败.
                return DataManager.SaveData(auth, (IEnumerable<GroupReport>)parent.Tag, progress, DataManager.Methods.GroupReport_AddArray) ? ProgressState.成功 : ProgressState.拷贝失败;
            }, getReport);


            // As in the other Get*Report methods, only the download step is started here, and the
            // save step is returned.
            getReport.Run();

            return task;
        }

        #endregion

    }

}
