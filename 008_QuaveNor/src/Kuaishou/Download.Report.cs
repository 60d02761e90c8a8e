/*
 * Builds a five-stage progress chain for downloading one statistics report and registers a start
 * function on the supplied group that performs the download. When the group starts, a task record
 * is created and the asynchronous report request is submitted. The returned task ID is written
 * back onto the record, and the task is then downloaded until a file link arrives. The linked file
 * is parsed into report objects through action and func, then passed to funcIn. Each stage is run
 * at its matching point in this flow and finishes at once with a fixed message.
 */
using System;
using System.Collections.Generic;
using Prilarix.Common;
using QuaveNor.Kuaishou.API;
using QuaveNor.Kuaishou.Model;
using QuaveNor.Model;

namespace QuaveNor.Kuaishou
{
    public partial class Download : BasicApiKuaishou, IDownload
    {
        #region 下载封装函数

        /// <summary>
        /// 下载统计报告
        /// </summary>
        /// <typeparam name="TReport">统计报告</typeparam>
        /// <typeparam name="TDownlaod">下载请求</typeparam>
        /// <param name="auth">授权，可以为null</param>
        /// <param name="reportType">统计报告类型</param>
        /// <param name="viewType">视图类型 1表示视图，2表示报表</param>
        /// <param name="down">下载请求报告参数，AccountIds, ReportType, BeginDate与EndDate为必须</param>
        /// <param name="progressGroup">进度回调函数</param>
        /// <param name="action">指定返回的属性</param>
        /// <param name="func">转换函数</param>
        /// <param name="funcIn">第三方下载函数</param>
        private void DownloadReport<TReport, TDownlaod>(Auth auth, int reportType, int viewType, DownReport down, ProgressGroup progressGroup, Action<string, int, TDownlaod> action, Func<int, string[], TDownlaod, TReport> func, Func<Auth, TReport[], int> funcIn) where TReport : new() where TDownlaod : new()
        {
            // The start function runs later and reads down, so it works on the object returned by
            // Copy rather than on the caller's instance.
            down = down.Copy();

            var sReportName = string.Empty;
            // Chooses the label used in stage and task names. Any report type not listed leaves it
            // empty, so type 5 would give a task named "下载报告".
            switch (reportType)
            {
                case 2:
                    sReportName = "账户";
                    break;
                case 10:
                    sReportName = "单元";
                    break;
                case 11:
                    sReportName = "账户地域";
                    break;
                case 12:
                    sReportName = "单元地域";
                    break;
                case 13:
                    sReportName = "关键词";
                    break;
            }

            var getFile = new Progress("获取下载请求", null);
            var progress = new Progress("执行状态", null);
            var downFileUrl = new Progress("下载报表文件链接", null);
            var downReport = new Progress("下载" + sReportName + "报告", null) { ValueType = ProgressValueType.Messages };
            var setReport = new Progress($"填充{sReportName}报告数据", null);

            // Links the stages in the order they are run below, ending with filling the data.
            getFile.SetNext(progress);
            progress.SetNext(downFileUrl);
            downFileUrl.SetNext(downReport);
            downReport.SetNext(setReport);

            progressGroup.SetChild(getFile, progress, downFileUrl, downReport, setReport);
            progressGroup.SetStartRunFunction(delegate(IProgress _)
            {
                Task task = new Task { Auth = auth, DataType = EDataType.Report, Method = "AccountReport.Download", Name = "下载" + sReportName + "报告" };
                // BeginDate and EndDate are read with .Value, so a null date throws
                // InvalidOperationException when the group starts, not when this method is called.
                AsyncReportDownRequest item = new AsyncReportDownRequest { AccountIds = down.AccountIds, ReportType = reportType, ViewType = viewType, BeginDate = down.BeginDate.Value, EndDate = down.EndDate.Value, TimeGranularity = down.TimeGranularity };
                // Columns and LevelType change the request only when the caller supplied them.
                if (down.Columns != null)
                {
                    item.Columns = down.Columns;
                }
                if (down.LevelType != null)
                {
                    item.LevelType = down.LevelType.Value;
                }
                // 先创建Task
                TaskAddResponse response = TaskMethod.Task_Create(task);
                // The remote request is sent only if creating the task returned status 0.
                // Otherwise no stage runs and funcIn is never called.
                if ((int)response.Status == 0)
                {
                    yk85u2X2GAy.Download(item, delegate(ReturnObject<AsyncReportDownResponse> a, ApiReturnType b)
                    {
                        // The remote task ID replaces the record's ID and is saved through
                        // Task_UpdateId before the first stage is marked and the pause of
                        // Pee5uyfocaC.
                        AsyncReportDownResponse downloadResponse = a.Data;
                        // 再更新Task任务ID
                        task.TaskId = downloadResponse.TaskId.ToString();
                        TaskMethod.Task_UpdateId(task);

                        getFile.Run();
                        Sleep(Pee5uyfocaC);
                    });
                    // Sets the record's ID from the creation response before the task download.
                    task.TaskId = response.TaskId;
                    Api.Task.Download(task, delegate(AsyncTask a, ApiReturnType b)
                    {
                        progress.Run();
                        downFileUrl.Run();
                        // Without a download URL, the last two stages are never run and no report
                        // data reaches funcIn.
                        if (a.DownloadUrl != null)
                        {
                            downReport.ValueString = a.DownloadUrl.OriUrl;
                            // action and func convert each parsed line into a TReport. The
                            // resulting list is passed to funcIn as an array, along with the
                            // task's auth.
                            List<TReport> report = Tool.GetReportArray(action, a.DownloadUrl, func);
                            downReport.Run();
                            funcIn(task.Auth, report.ToArray());
                            setReport.Run();
                        }
                    });
                }
            });
            // Every stage function finishes immediately with fixed text, so a stage's status shows
            // only whether its Run call was reached.
            getFile.StartRunFunction = delegate (Progress _, IProgress __)
            {
                getFile.SetText("XXX获取下载请求成功");
                return ProgressState.Finish;
            };
            progress.StartRunFunction = delegate (Progress _, IProgress __)
            {
                progress.SetText("XXX下载文件成功");
                return ProgressState.Finish;
            };
            downFileUrl.StartRunFunction = delegate (Progress _, IProgress __)
            {
                downFileUrl.SetText("XXX获取报表下载链接成功");
                return ProgressState.Finish;
            };
            downReport.StartRunFunction = delegate (Progress _, IProgress __)
            {
                downReport.SetText("XXX下载" + sReportName + "报告成功");
                return ProgressState.Finish;
            };
            setReport.StartRunFunction = delegate (Progress _, IProgress __)
            {
                setReport.SetText("XXX填充" + sReportName + "报告数据成功");
                return ProgressState.Finish;
            };
        }

        #endregion
    }
}
