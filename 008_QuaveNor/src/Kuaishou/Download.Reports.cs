using ICSharpCode.SharpZipLib.Zip;
using Prilarix.Common;
using static QuaveNor.Kuaishou.API.AsyncTaskService;
using static QuaveNor.Kuaishou.API.ReportService;
using QuaveNor.Model;
using System;
using System.Collections.Generic;

namespace QuaveNor.Kuaishou
{
    public partial class Download : BasicApiKuaishou, IDownload
    {
        /// <summary>
        /// 请求计划报表(API)
        /// </summary>
        PlanKsReport[] PlanReport_API(Auth auth, DownReport down, Progress prog = null)
        {
            //获取记录数量
            int takeSize = 20;
            // retry goes to Common.GetDatas as its second argument. The loader below makes exactly
            // one Results call each time it runs and does not loop, so any repeat of a page with
            // the count of 3 can only come from GetDatas.
            int retry = 3;
            // A new PercentProgress is made on every call and goes only to Common.GetDatas, so
            // this download's progress count never starts from the counter of an earlier report
            // download.
            var percent = new PercentProgress();
            // Page loader for Common.GetDatas. From a page number and a page size it builds a
            // campaignReportRequest for auth.AccountId over down's start and end dates, calls
            // kuaishouApis.campaignReport through Results, and returns the mapped array or null.
            // For example, a call with (3, 20) sends page=3 and page_size=20. With the one-day
            // DownReport the public wrapper builds, start_date and end_date are formatted from the
            // same date, so the query covers a single day.
            Func<int, int, PlanKsReport[]> getDatas = (page, pageSize) =>
            {
                //API传入参数实体
                campaignReportRequest plan = new campaignReportRequest
                {
                    advertiser_id = auth.AccountId,//账户Id
                    page = page,//必需，页码
                    page_size = pageSize,//必需，页大小
                    start_date = down.StartDate.ToString(TextLanguage.GetTxt(167388)),//必需，查询开始日期
                    end_date = down.EndDate.ToString(TextLanguage.GetTxt(167388)),//必需，查询结束日期
                };
                //获取API的数据
                var result = Results(auth, head => kuaishouApis.campaignReport(head, plan), data =>
                {
                    // There are three outcomes. A missing response or a missing details list gives
                    // null. A details list of 3 entries gives an array of 3 models. A details list
                    // that is present but empty skips the loop and gives an empty array, not null,
                    // so "no list" and "empty list" stay distinct in the mapper's result.
                    if (data == null || data.details == null)
                    {
                        // This is the only place the mapper returns null. Once details is present,
                        // the code always reaches the loop and returns an array.
                        return null;
                    }
                    //结果集
                    List<PlanKsReport> datas = new List<PlanKsReport>();
                    //循环数据
                    foreach (campaignReportInfo info in data.details)
                    {
                        //添加Model
                        datas.Add(new AdapterPlanReport(info)
                        {
                            //账户Id
                            AccountId = auth.AccountId
                        }.ToModel());
                    }
                    //返回数据
                    return datas.ToArray();
                });//下载报表
                //返回数据
                if (result.Datas != null)
                {
                    // A non-null Datas is returned unchanged; anything else falls through to null,
                    // so the loader's result is either the mapped array or null. Each PlanKsReport
                    // in it was built from an AdapterPlanReport whose AccountId was set from
                    // auth.AccountId before ToModel was called. Of the five API mappers, only this
                    // one and the account mapper set that field.
                    return result.Datas;
                }
                //出错返回Null
                return null;
            };
            //返回数据
            return Common.GetDatas(takeSize, retry, percent, getDatas);
        }

        /// <summary>
        /// 请求计划报表(API)
        /// </summary>
        public bool PlanReport_API(Auth auth, Progress prog = null)
        {
            //创建报表下载实体
            DownReport down = new DownReport
            {
                //当前账户
                Account = auth.AccountId,
                //平台信息
                Plat = auth.Plat,
                //设备类型(快手不存在设备)
                Device = 0,
                //时间信息
                StartDate = StatisDate.Now.Date,
                EndDate = StatisDate.Now.Date,
                //请求信息
                TypeId = 0,
            };
            //切换进度
            var getReport = prog.Check(1);
            //设置进度方法
            prog.Action = parent => getReport.Run();
            //请求上级计划
            getReport.Function = (progress, parent) =>
            {
                //下载上级计划
                progress.Tag = PlanReport_API(auth, down, progress);
                //返回请求状态
                return ProgressState.Success;
            };
            //保存上级计划
            getReport.Function = (progress, parent) =>
            {
                //保存数据
                bool isSave = DataManager.SaveData(auth, (IEnumerable<PlanKsReport>)parent.Tag, progress, PlanReport_AddArray);
                //返回保存状态
                return isSave ? ProgressState.Success : ProgressState.Error;//返回
            };
            //返回成功
            return true;
        }

        /// <summary>
        /// 请求计划报表(文件)
        /// </summary>
        PlanKsReport[] PlanReport_File(Auth auth, DownReport down, Progress prog = null)
        {
            // Report code 1 identifies the plan level to DownReport. The same number is the view
            // type PlanReport_Download passes to KuaishouCreateAsyncTask. The row factory ignores
            // row and builds an AdapterPlanReportFile from arry and ind. Before ToModel it sets
            // Plat to the integer value of auth.Plat, Device from down (0 in the wrapper, which
            // has no device split), and AccountId from auth. PlanReport_AddArray is passed on with
            // prog.
            return DownReport(auth, down, 1, (row, arry, ind) =>
            {
                //返回实体
                return new AdapterPlanReportFile(arry, ind)
                {
                    Plat = (int)auth.Plat,
                    Device = down.Device,
                    //账户Id
                    AccountId = auth.AccountId
                }.ToModel();
            }, PlanReport_AddArray, prog);
        }

        /// <summary>
        /// 请求计划报表(文件)
        /// </summary>
        public bool PlanReport_File(Auth auth, Progress prog = null)
        {
            //创建报表下载实体
            DownReport down = new DownReport
            {
                //当前账户
                Account = auth.AccountId,
                //平台信息
                Plat = auth.Plat,
                //设备类型(快手不存在设备)
                Device = 0,
                //时间信息
                StartDate = StatisDate.Now.Date,
                EndDate = StatisDate.Now.Date,
                //请求信息
                TypeId = 0,
            };
            //切换进度
            var getReport = prog.Check(1);
            //设置进度方法
            prog.Action = parent => getReport.Run();
            //请求上级计划
            getReport.Function = (progress, parent) =>
            {
                //下载上级计划
                progress.Tag = PlanReport_File(auth, down, progress);
                //返回请求状态
                return ProgressState.Success;
            };
            //保存上级计划
            getReport.Function = (progress, parent) =>
            {
                //保存数据
                bool isSave = DataManager.SaveData(auth, (IEnumerable<PlanKsReport>)parent.Tag, progress, PlanReport_AddArray);
                //返回保存状态
                return isSave ? ProgressState.Success : ProgressState.Error;//返回
            };
            //返回成功
            return true;
        }

        /// <summary>
        /// 请求单元报表(API)
        /// </summary>
        GroupKsReport[] GroupReport_API(Auth auth, DownReport down, Progress prog = null)
        {
            //获取记录数量
            int takeSize = 20;
            // Same retry count as the other API loaders in this class: 3, passed straight to
            // Common.GetDatas. The loader itself makes a single Results call per page.
            int retry = 3;
            // A separate PercentProgress for the unit report, so its count is independent of any
            // plan or creative download running before it.
            var percent = new PercentProgress();
            // Unit-level page loader. It mirrors the plan loader but builds a unitReportRequest
            // and calls kuaishouApis.unitReport. For example, a call with (1, 20) sends page=1 and
            // page_size=20 for the same one-day window from down. Unlike the plan and account
            // mappers, its mapper turns each unitReportInfo into a model with AdapterGroupReport
            // and does not set AccountId on the adapter.
            Func<int, int, GroupKsReport[]> getDatas = (page, pageSize) =>
            {
                //API传入参数实体
                unitReportRequest group = new unitReportRequest
                {
                    advertiser_id = auth.AccountId,//账户Id
                    page = page,//必需，页码
                    page_size = pageSize,//必需，页大小
                    start_date = down.StartDate.ToString(TextLanguage.GetTxt(167388)),//必需，查询开始日期
                    end_date = down.EndDate.ToString(TextLanguage.GetTxt(167388)),//必需，查询结束日期
                };
                //获取API的数据
                var result = Results(auth, head => kuaishouApis.unitReport(head, group), data =>
                {
                    //判断数据是否存在
                    if (data == null || data.details == null)
                    {
                        // A missing response or a null details list ends the mapper with null. A
                        // present but empty list instead gives a zero-length GroupKsReport array.
                        return null;
                    }
                    //结果集
                    List<GroupKsReport> datas = new List<GroupKsReport>();
                    //循环数据
                    foreach (unitReportInfo info in data.details)
                    {
                        //添加Model
                        datas.Add(new AdapterGroupReport(info).ToModel());
                    }
                    //返回数据
                    return datas.ToArray();
                });//下载报表
                //返回数据
                if (result.Datas != null)
                {
                    // A non-null mapped array passes through unchanged; in every other case the
                    // loader gives null to Common.GetDatas for this page.
                    return result.Datas;
                }
                //出错返回Null
                return null;
            };
            //返回数据
            return Common.GetDatas(takeSize, retry, percent, getDatas);
        }

        /// <summary>
        /// 请求单元报表(API)
        /// </summary>
        public bool GroupReport_API(Auth auth, Progress prog = null)
        {
            //创建报表下载实体
            DownReport down = new DownReport
            {
                //当前账户
                Account = auth.AccountId,
                //平台信息
                Plat = auth.Plat,
                //设备类型(快手不存在设备)
                Device = 0,
                //时间信息
                StartDate = StatisDate.Now.Date,
                EndDate = StatisDate.Now.Date,
                //请求信息
                TypeId = 0,
            };
            //切换进度
            var getReport = prog.Check(1);
            //设置进度方法
            prog.Action = parent => getReport.Run();
            //请求上级计划
            getReport.Function = (progress, parent) =>
            {
                //下载上级计划
                progress.Tag = GroupReport_API(auth, down, progress);
                //返回请求状态
                return ProgressState.Success;
            };
            //保存上级计划
            getReport.Function = (progress, parent) =>
            {
                //保存数据
                bool isSave = DataManager.SaveData(auth, (IEnumerable<GroupKsReport>)parent.Tag, progress, GroupReport_AddArray);
                //返回保存状态
                return isSave ? ProgressState.Success : ProgressState.Error;//返回
            };
            //返回成功
            return true;
        }

        /// <summary>
        /// 请求单元报表(文件)
        /// </summary>
        GroupKsReport[] GroupReport_File(Auth auth, DownReport down, Progress prog = null)
        {
            // Report code 2 selects the unit level in DownReport, matching the view type 2
            // GroupReport_Download sends to KuaishouCreateAsyncTask. Each row becomes an
            // AdapterGroupReportFile built from arry and ind, with Plat as the integer form of
            // auth.Plat, Device copied from down and AccountId from auth. Unlike the API mapper
            // for this level, the file path does set the account on every row.
            // GroupReport_AddArray is passed on with prog.
            return DownReport(auth, down, 2, (row, arry, ind) =>
            {
                //返回实体
                return new AdapterGroupReportFile(arry, ind)
                {
                    Plat = (int)auth.Plat,
                    Device = down.Device,
                    //账户Id
                    AccountId = auth.AccountId
                }.ToModel();
            }, GroupReport_AddArray, prog);
        }

        /// <summary>
        /// 请求单元报表(文件)
        /// </summary>
        public bool GroupReport_File(Auth auth, Progress prog = null)
        {
            //创建报表下载实体
            DownReport down = new DownReport
            {
                //当前账户
                Account = auth.AccountId,
                //平台信息
                Plat = auth.Plat,
                //设备类型(快手不存在设备)
                Device = 0,
                //时间信息
                StartDate = StatisDate.Now.Date,
                EndDate = StatisDate.Now.Date,
                //请求信息
                TypeId = 0,
            };
            //切换进度
            var getReport = prog.Check(1);
            //设置进度方法
            prog.Action = parent => getReport.Run();
            //请求上级计划
            getReport.Function = (progress, parent) =>
            {
                //下载上级计划
                progress.Tag = GroupReport_File(auth, down, progress);
                //返回请求状态
                return ProgressState.Success;
            };
            //保存上级计划
            getReport.Function = (progress, parent) =>
            {
                //保存数据
                bool isSave = DataManager.SaveData(auth, (IEnumerable<GroupKsReport>)parent.Tag, progress, GroupReport_AddArray);
                //返回保存状态
                return isSave ? ProgressState.Success : ProgressState.Error;//返回
            };
            //返回成功
            return true;
        }

        /// <summary>
        /// 请求创意报表(API)
        /// </summary>
        IdeaKsReport[] IdeaReport_API(Auth auth, DownReport down, Progress prog = null)
        {
            //获取记录数量
            int takeSize = 20;
            // Three retries for the creative report, the same count as every other API loader
            // here; the value only reaches Common.GetDatas.
            int retry = 3;
            // A new counter for each creative download, so repeated calls do not share progress
            // state.
            var percent = new PercentProgress();
            // Creative-level page loader. It builds a creativeReportRequest over down's dates and
            // calls kuaishouApis.creativeReport through Results. For example, page 2 with page
            // size 20 sends page=2 and page_size=20. Each creativeReportInfo is mapped by
            // AdapterIdeaReport without setting AccountId.
            Func<int, int, IdeaKsReport[]> getDatas = (page, pageSize) =>
            {
                //API传入参数实体
                creativeReportRequest idea = new creativeReportRequest
                {
                    advertiser_id = auth.AccountId,//账户Id
                    page = page,//必需，页码
                    page_size = pageSize,//必需，页大小
                    start_date = down.StartDate.ToString(TextLanguage.GetTxt(167388)),//必需，查询开始日期
                    end_date = down.EndDate.ToString(TextLanguage.GetTxt(167388)),//必需，查询结束日期
                };
                //获取API的数据
                var result = Results(auth, head => kuaishouApis.creativeReport(head, idea), data =>
                {
                    // The guard covers both a null response and a response whose details list is
                    // null. In either case no adapter is built, and the mapper result is null
                    // rather than an empty array.
                    if (data == null || data.details == null)
                    {
                        // Returning here keeps the loop from running over a null details list,
                        // since a foreach over null would throw.
                        return null;
                    }

                    //结果集
                    List<IdeaKsReport> datas = new List<IdeaKsReport>();
                    //循环数据
                    foreach (creativeReportInfo info in data.details)
                    {
                        //添加Model
                        datas.Add(new AdapterIdeaReport(info).ToModel());
                    }
                    //返回数据
                    return datas.ToArray();
                });//下载报表
                //返回数据
                if (result.Datas != null)
                {
                    // The loader's output is tied to Datas: a mapped array, possibly of length 0,
                    // when Datas is set, and null otherwise.
                    return result.Datas;
                }
                //出错返回Null
                return null;
            };
            //返回数据
            return Common.GetDatas(takeSize, retry, percent, getDatas);
        }

        /// <summary>
        /// 请求创意报表(API)
        /// </summary>
        public bool IdeaReport_API(Auth auth, Progress prog = null)
        {
            //创建报表下载实体
            DownReport down = new DownReport
            {
                //当前账户
                Account = auth.AccountId,
                //平台信息
                Plat = auth.Plat,
                //设备类型(快手不存在设备)
                Device = 0,
                //时间信息
                StartDate = StatisDate.Now.Date,
                EndDate = StatisDate.Now.Date,
                //请求信息
                TypeId = 0,
            };
            //切换进度
            var getReport = prog.Check(1);
            //设置进度方法
            prog.Action = parent => getReport.Run();
            //请求上级计划
            getReport.Function = (progress, parent) =>
            {
                //下载上级计划
                progress.Tag = IdeaReport_API(auth, down, progress);
                //返回请求状态
                return ProgressState.Success;
            };
            //保存上级计划
            getReport.Function = (progress, parent) =>
            {
                //保存数据
                bool isSave = DataManager.SaveData(auth, (IEnumerable<IdeaKsReport>)parent.Tag, progress, IdeaReport_AddArray);
                //返回保存状态
                return isSave ? ProgressState.Success : ProgressState.Error;//返回
            };
            //返回成功
            return true;
        }

        /// <summary>
        /// 请求创意报表(文件)
        /// </summary>
        IdeaKsReport[] IdeaReport_File(Auth auth, DownReport down, Progress prog = null)
        {
            // Report code 3 selects the creative level, matching view type 3 in
            // IdeaReport_Download. The row factory builds an AdapterIdeaReportFile from arry and
            // ind and sets Plat, Device and AccountId on it before ToModel. IdeaReport_AddArray is
            // passed on with prog.
            return DownReport(auth, down, 3, (row, arry, ind) =>
            {
                //返回实体
                return new AdapterIdeaReportFile(arry, ind)
                {
                    Plat = (int)auth.Plat,
                    Device = down.Device,
                    //账户Id
                    AccountId = auth.AccountId
                }.ToModel();
            }, IdeaReport_AddArray, prog);
        }

        /// <summary>
        /// 请求创意报表(文件)
        /// </summary>
        public bool IdeaReport_File(Auth auth, Progress prog = null)
        {
            //创建报表下载实体
            DownReport down = new DownReport
            {
                //当前账户
                Account = auth.AccountId,
                //平台信息
                Plat = auth.Plat,
                //设备类型(快手不存在设备)
                Device = 0,
                //时间信息
                StartDate = StatisDate.Now.Date,
                EndDate = StatisDate.Now.Date,
                //请求信息
                TypeId = 0,
            };
            //切换进度
            var getReport = prog.Check(1);
            //设置进度方法
            prog.Action = parent => getReport.Run();
            //请求上级计划
            getReport.Function = (progress, parent) =>
            {
                //下载上级计划
                progress.Tag = IdeaReport_File(auth, down, progress);
                //返回请求状态
                return ProgressState.Success;
            };
            //保存上级计划
            getReport.Function = (progress, parent) =>
            {
                //保存数据
                bool isSave = DataManager.SaveData(auth, (IEnumerable<IdeaKsReport>)parent.Tag, progress, IdeaReport_AddArray);
                //返回保存状态
                return isSave ? ProgressState.Success : ProgressState.Error;//返回
            };
            //返回成功
            return true;
        }

        /// <summary>
        /// 请求工作台报表(API)
        /// </summary>
        AccountKsReport[] AccountReport_API(Auth auth, DownReport down, Progress prog = null)
        {
            //获取记录数量
            int takeSize = 20;
            // Three retries, given only to Common.GetDatas, the same as the plan, unit, creative
            // and programmatic creative loaders.
            int retry = 3;
            // A per-call PercentProgress for the account report, separate from the counters of the
            // other levels.
            var percent = new PercentProgress();
            // Account-level page loader. Its request local is named Account, so within the lambda
            // that name means the accountReportRequest, not DownReport.Account. It calls
            // kuaishouApis.accountReport through Results. For example, (1, 20) sends page=1 and
            // page_size=20 for the one-day window in down.
            Func<int, int, AccountKsReport[]> getDatas = (page, pageSize) =>
            {
                //API传入参数实体
                accountReportRequest Account = new accountReportRequest
                {
                    advertiser_id = auth.AccountId,//账户Id
                    page = page,//必需，页码
                    page_size = pageSize,//必需，页大小
                    start_date = down.StartDate.ToString(TextLanguage.GetTxt(167388)),//必需，查询开始日期
                    end_date = down.EndDate.ToString(TextLanguage.GetTxt(167388)),//必需，查询结束日期
                };
                //获取API的数据
                var result = Results(auth, head => kuaishouApis.accountReport(head, Account), data =>
                {
                    // Missing data or a null details list gives null. Any present list, even one
                    // with no entries, goes through the loop and gives an array.
                    if (data == null || data.details == null)
                    {
                        // Null is returned before any AdapterAccountReport is built, so no partial
                        // result comes out of a response without details.
                        return null;
                    }
                    //结果集
                    List<AccountKsReport> datas = new List<AccountKsReport>();
                    //循环数据
                    foreach (accountReportInfo info in data.details)
                    {
                        //添加Model
                        datas.Add(new AdapterAccountReport(info)
                        {
                            //账户Id
                            AccountId = auth.AccountId
                        }.ToModel());
                    }
                    //返回数据
                    return datas.ToArray();
                });//下载报表
                //返回数据
                if (result.Datas != null)
                {
                    // The mapped array comes back only when Datas is non-null. As with the plan
                    // mapper, each AccountKsReport was built from an adapter whose AccountId was
                    // set from auth.AccountId before ToModel.
                    return result.Datas;
                }
                //出错返回Null
                return null;
            };
            //返回数据
            return Common.GetDatas(takeSize, retry, percent, getDatas);
        }

        /// <summary>
        /// 请求工作台报表(API)
        /// </summary>
        public bool AccountReport_API(Auth auth, Progress prog = null)
        {
            //创建报表下载实体
            DownReport down = new DownReport
            {
                //当前账户
                Account = auth.AccountId,
                //平台信息
                Plat = auth.Plat,
                //设备类型(快手不存在设备)
                Device = 0,
                //时间信息
                StartDate = StatisDate.Now.Date,
                EndDate = StatisDate.Now.Date,
                //请求信息
                TypeId = 0,
            };
            //切换进度
            var getReport = prog.Check(1);
            //设置进度方法
            prog.Action = parent => getReport.Run();
            //请求上级计划
            getReport.Function = (progress, parent) =>
            {
                //下载上级计划
                progress.Tag = AccountReport_API(auth, down, progress);
                //返回请求状态
                return ProgressState.Success;
            };
            //保存上级计划
            getReport.Function = (progress, parent) =>
            {
                //保存数据
                bool isSave = DataManager.SaveData(auth, (IEnumerable<AccountKsReport>)parent.Tag, progress, AccountReport_AddArray);
                //返回保存状态
                return isSave ? ProgressState.Success : ProgressState.Error;//返回
            };
            //返回成功
            return true;
        }

        /// <summary>
        /// 请求工作台报表(文件)
        /// </summary>
        AccountKsReport[] AccountReport_File(Auth auth, DownReport down, Progress prog = null)
        {
            // Report code 4 selects the account level, the same number AccountReport_Download
            // passes as view type. Each row becomes an AdapterAccountReportFile from arry and ind,
            // with the integer Plat, down.Device and auth.AccountId set before ToModel.
            // AccountReport_AddArray is passed on with prog.
            return DownReport(auth, down, 4, (row, arry, ind) =>
            {
                //返回实体
                return new AdapterAccountReportFile(arry, ind)
                {
                    Plat = (int)auth.Plat,
                    Device = down.Device,
                    //账户Id
                    AccountId = auth.AccountId
                }.ToModel();
            }, AccountReport_AddArray, prog);
        }

        /// <summary>
        /// 请求工作台报表(文件)
        /// </summary>
        public bool AccountReport_File(Auth auth, Progress prog = null)
        {
            //创建报表下载实体
            DownReport down = new DownReport
            {
                //当前账户
                Account = auth.AccountId,
                //平台信息
                Plat = auth.Plat,
                //设备类型(快手不存在设备)
                Device = 0,
                //时间信息
                StartDate = StatisDate.Now.Date,
                EndDate = StatisDate.Now.Date,
                //请求信息
                TypeId = 0,
            };
            //切换进度
            var getReport = prog.Check(1);
            //设置进度方法
            prog.Action = parent => getReport.Run();
            //请求上级计划
            getReport.Function = (progress, parent) =>
            {
                //下载上级计划
                progress.Tag = AccountReport_File(auth, down, progress);
                //返回请求状态
                return ProgressState.Success;
            };
            //保存上级计划
            getReport.Function = (progress, parent) =>
            {
                //保存数据
                bool isSave = DataManager.SaveData(auth, (IEnumerable<AccountKsReport>)parent.Tag, progress, AccountReport_AddArray);
                //返回保存状态
                return isSave ? ProgressState.Success : ProgressState.Error;//返回
            };
            //返回成功
            return true;
        }

        /// <summary>
        /// 请求程序化创意报表(API)
        /// </summary>
        AdvIdeaKsReport[] AdvIdeaReport_API(Auth auth, DownReport down, Progress prog = null)
        {
            //获取记录数量
            int takeSize = 20;
            // The programmatic creative loader uses the same retry count of 3 as the other four
            // API loaders.
            int retry = 3;
            // A fresh counter for this download, handed to Common.GetDatas with the loader.
            var percent = new PercentProgress();
            // Programmatic creative page loader. It builds its request with the
            // creativeReportRequest type, the same type the creative loader uses, and sends it to
            // kuaishouApis.programCreativeReport instead. Page and page size are copied as given;
            // for example, (4, 20) sends page=4 and page_size=20. Rows come back as
            // programCreativeReportInfo and are mapped by AdapterAdvIdeaReport without setting
            // AccountId.
            Func<int, int, AdvIdeaKsReport[]> getDatas = (page, pageSize) =>
            {
                //API传入参数实体
                creativeReportRequest idea = new creativeReportRequest
                {
                    advertiser_id = auth.AccountId,//账户Id
                    page = page,//必需，页码
                    page_size = pageSize,//必需，页大小
                    start_date = down.StartDate.ToString(TextLanguage.GetTxt(167388)),//必需，查询开始日期
                    end_date = down.EndDate.ToString(TextLanguage.GetTxt(167388)),//必需，查询结束日期
                };
                //获取API的数据
                var result = Results(auth, head => kuaishouApis.programCreativeReport(head, idea), data =>
                {
                    // A null response or a null details list gives null. An empty list gives an
                    // empty AdvIdeaKsReport array.
                    if (data == null || data.details == null)
                    {
                        // This early return is the only null result from this mapper; once past it
                        // the loop always runs and an array is returned.
                        return null;
                    }
                    //结果集
                    List<AdvIdeaKsReport> datas = new List<AdvIdeaKsReport>();
                    //循环数据
                    foreach (programCreativeReportInfo info in data.details)
                    {
                        //添加Model
                        datas.Add(new AdapterAdvIdeaReport(info).ToModel());
                    }
                    //返回数据
                    return datas.ToArray();
                });//下载报表
                //返回数据
                if (result.Datas != null)
                {
                    // The loader passes the mapped array through when Datas is set, and null
                    // otherwise.
                    return result.Datas;
                }
                //出错返回Null
                return null;
            };
            //返回数据
            return Common.GetDatas(takeSize, retry, percent, getDatas);
        }

        /// <summary>
        /// 请求程序化创意报表(API)
        /// </summary>
        public bool AdvIdeaReport_API(Auth auth, Progress prog = null)
        {
            //创建报表下载实体
            DownReport down = new DownReport
            {
                //当前账户
                Account = auth.AccountId,
                //平台信息
                Plat = auth.Plat,
                //设备类型(快手不存在设备)
                Device = 0,
                //时间信息
                StartDate = StatisDate.Now.Date,
                EndDate = StatisDate.Now.Date,
                //请求信息
                TypeId = 0,
            };
            //切换进度
            var getReport = prog.Check(1);
            //设置进度方法
            prog.Action = parent => getReport.Run();
            //请求上级计划
            getReport.Function = (progress, parent) =>
            {
                //下载上级计划
                progress.Tag = AdvIdeaReport_API(auth, down, progress);
                //返回请求状态
                return ProgressState.Success;
            };
            //保存上级计划
            getReport.Function = (progress, parent) =>
            {
                //保存数据
                bool isSave = DataManager.SaveData(auth, (IEnumerable<AdvIdeaKsReport>)parent.Tag, progress, AdvIdeaReport_AddArray);
                //返回保存状态
                return isSave ? ProgressState.Success : ProgressState.Error;//返回
            };
            //返回成功
            return true;
        }

        /// <summary>
        /// 请求程序化创意报表(文件)
        /// </summary>
        AdvIdeaKsReport[] AdvIdeaReport_File(Auth auth, DownReport down, Progress prog = null)
        {
            // Report code 5 selects the programmatic creative level, matching view type 5 in
            // AdvIdeaReport_Download. The factory builds an AdapterAdvIdeaReportFile from arry and
            // ind and sets Plat as an integer, Device from down and AccountId from auth before
            // ToModel. AdvIdeaReport_AddArray is passed on with prog.
            return DownReport(auth, down, 5, (row, arry, ind) =>
            {
                //返回实体
                return new AdapterAdvIdeaReportFile(arry, ind)
                {
                    Plat = (int)auth.Plat,
                    Device = down.Device,
                    //账户Id
                    AccountId = auth.AccountId
                }.ToModel();
            }, AdvIdeaReport_AddArray, prog);
        }

        /// <summary>
        /// 请求程序化创意报表(文件)
        /// </summary>
        public bool AdvIdeaReport_File(Auth auth, Progress prog = null)
        {
            //创建报表下载实体
            DownReport down = new DownReport
            {
                //当前账户
                Account = auth.AccountId,
                //平台信息
                Plat = auth.Plat,
                //设备类型(快手不存在设备)
                Device = 0,
                //时间信息
                StartDate = StatisDate.Now.Date,
                EndDate = StatisDate.Now.Date,
                //请求信息
                TypeId = 0,
            };
            //切换进度
            var getReport = prog.Check(1);
            //设置进度方法
            prog.Action = parent => getReport.Run();
            //请求上级计划
            getReport.Function = (progress, parent) =>
            {
                //下载上级计划
                progress.Tag = AdvIdeaReport_File(auth, down, progress);
                //返回请求状态
                return ProgressState.Success;
            };
            //保存上级计划
            getReport.Function = (progress, parent) =>
            {
                //保存数据
                bool isSave = DataManager.SaveData(auth, (IEnumerable<AdvIdeaKsReport>)parent.Tag, progress, AdvIdeaReport_AddArray);
                //返回保存状态
                return isSave ? ProgressState.Success : ProgressState.Error;//返回
            };
            //返回成功
            return true;
        }

        /// <summary>
        /// 快手创建报表任务
        /// </summary>
        void KuaishouCreateAsyncTask<TResult, Index>(Auth auth, DownReport down, int viewType, Progress downFileUrl, int reportType, Progress downReport, Action<string, int, Index> action, Func<int, string[], Index, TResult> func, Func<Auth, TResult[], int> funcIn, Progress prog) where TResult : new() where Index : new()
        {
            //切换进度
            var getFile = prog.Check(1);
            //设置进度方法
            prog.Action = parent => getFile.Run();
            //请求API接口，创建异步任务
            getFile.Function = (progress, parent) =>
            {
                //创建API请求实体
                createAsyncTaskRequest request = new createAsyncTaskRequest
                {
                    //账户号
                    advertiser_id = auth.AccountId,
                    //任务名称				
                    task_name = MyGuid.NewGuid(),
                    //任务参数
                    task_params = new taskParams
                    {
                        //量子的查询开始时间
                        start_date = down.StartDate.ToString(TextLanguage.GetTxt(167388)),
                        //量子的查询结束时间                
                        end_date = down.EndDate.ToString(TextLanguage.GetTxt(167388)),
                        //视图类型
                        view_type = viewType
                    }
                };
                //API创建异步任务
                if (Result(auth, head => kuaishouApis.createAsyncTask(head, request)).Status != 0)
                {
                    //提示创建异步任务失败
                    getFile.SetText(TextLanguage.GetTxt(311736));
                    //返回错误
                    return ProgressState.Error;
                }
                //提示创建异步任务成功
                getFile.SetText(TextLanguage.GetTxt(311748));
                //返回请求状态
                return ProgressState.Success;
            };
        }

        /// <summary>
        /// 请求计划报表(文件)
        /// </summary>
        bool PlanReport_Download(Auth auth, Progress prog = null)
        {
            //创建报表下载实体
            DownReport down = new DownReport
            {
                //当前账户
                Account = auth.AccountId,
                //平台信息
                Plat = auth.Plat,
                //设备类型(快手不存在设备)
                Device = 0,
                //时间信息
                StartDate = StatisDate.Now.Date,
                EndDate = StatisDate.Now.Date,
                //请求信息
                TypeId = 0,
            };
            //请求API接口，创建异步任务
            KuaishouCreateAsyncTask<PlanKsReport, PlanKsReportIndex>(auth, down, 1, null, 1, null, null, (type, report, ind) => null as PlanKsReport, (account, reports) => 0, prog);
            //返回成功
            return true;
        }

        /// <summary>
        ///  请求单元报表(文件)
        /// </summary>
        GroupKsReport[] GroupReport_Download(Auth auth, DownReport down, Progress prog = null)
        {
            return default;
        }

        /// <summary>
        /// 请求单元报表(文件)
        /// </summary>
        bool GroupReport_Download(Auth auth, Progress prog = null)
        {
            //创建报表下载实体
            DownReport down = new DownReport
            {
                //当前账户
                Account = auth.AccountId,
                //平台信息
                Plat = auth.Plat,
                //设备类型(快手不存在设备)
                Device = 0,
                //时间信息
                StartDate = StatisDate.Now.Date,
                EndDate = StatisDate.Now.Date,
                //请求信息
                TypeId = 0,
            };
            //请求API接口，创建异步任务
            KuaishouCreateAsyncTask<GroupKsReport, GroupKsReportIndex>(auth, down, 2, null, 2, null, null, (type, report, ind) => null as GroupKsReport, (account, reports) => 0, prog);
            //返回成功
            return true;
        }

        /// <summary>
        /// 请求创意报表(文件)
        /// </summary>
        IdeaKsReport[] IdeaReport_Download(Auth auth, DownReport down, Progress prog = null)
        {
            return default;
        }

        /// <summary>
        /// 请求创意报表(文件)
        /// </summary>
        bool IdeaReport_Download(Auth auth, Progress prog = null)
        {
            //创建报表下载实体
            DownReport down = new DownReport
            {
                //当前账户
                Account = auth.AccountId,
                //平台信息
                Plat = auth.Plat,
                //设备类型(快手不存在设备)
                Device = 0,
                //时间信息
                StartDate = StatisDate.Now.Date,
                EndDate = StatisDate.Now.Date,
                //请求信息
                TypeId = 0,
            };
            //请求API接口，创建异步任务
            KuaishouCreateAsyncTask<IdeaKsReport, IdeaKsReportIndex>(auth, down, 3, null, 3, null, null, (type, report, ind) => null as IdeaKsReport, (account, reports) => 0, prog);
            //返回成功
            return true;
        }

        /// <summary>
        /// 请求工作台报表(文件)
        /// </summary>
        AccountKsReport[] AccountReport_Download(Auth auth, DownReport down, Progress prog = null)
        {
            return default;
        }

        /// <summary>
        /// 请求工作台报表(文件)
        /// </summary>
        bool AccountReport_Download(Auth auth, Progress prog = null)
        {
            //创建报表下载实体
            DownReport down = new DownReport
            {
                //当前账户
                Account = auth.AccountId,
                //平台信息
                Plat = auth.Plat,
                //设备类型(快手不存在设备)
                Device = 0,
                //时间信息
                StartDate = StatisDate.Now.Date,
                EndDate = StatisDate.Now.Date,
                //请求信息
                TypeId = 0,
            };
            //请求API接口，创建异步任务
            KuaishouCreateAsyncTask<AccountKsReport, AccountKsReportIndex>(auth, down, 4, null, 4, null, null, (type, report, ind) => null as AccountKsReport, (account, reports) => 0, prog);
            //返回成功
            return true;
        }

        /// <summary>
        /// 请求程序化创意报表(文件)
        /// </summary>
        AdvIdeaKsReport[] AdvIdeaReport_Download(Auth auth, DownReport down, Progress prog = null)
        {
            return default;
        }

        /// <summary>
        /// 请求程序化创意报表(文件)
        /// </summary>
        bool AdvIdeaReport_Download(Auth auth, Progress prog = null)
        {
            //创建报表下载实体
            DownReport down = new DownReport
            {
                //当前账户
                Account = auth.AccountId,
                //平台信息
                Plat = auth.Plat,
                //设备类型(快手不存在设备)
                Device = 0,
                //时间信息
                StartDate = StatisDate.Now.Date,
                EndDate = StatisDate.Now.Date,
                //请求信息
                TypeId = 0,
            };
            //请求API接口，创建异步任务
            KuaishouCreateAsyncTask<AdvIdeaKsReport, AdvIdeaKsReportIndex>(auth, down, 5, null, 5, null, null, (type, report, ind) => null as AdvIdeaKsReport, (account, reports) => 0, prog);
            //返回成功
            return true;
        }
    }
}
