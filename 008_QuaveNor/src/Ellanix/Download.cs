/*
 * Downloads a conversion report for an account and a date range, then stores its rows. The two
 * public methods choose report type 0 or 1. Each supplies a header-to-column mapper, a
 * row-to-model builder and a save method to DownloadReport. DownloadReport wires five Progress
 * steps into a chain: request the report id, poll until the file is generated, check the file
 * path, download the file, then read and save its rows. The steps share state through the captured
 * locals reportId and reportPath and through the Tag of the preceding step. Each step returns
 * Success without doing any work when the data link is inactive.
 */
using System;
using System.IO;
using Prilarix.Common;
using QuaveNor.Common;
using QuaveNor.Model;

namespace QuaveNor.Ellanix
{
    /// <summary>
    /// 报告下载
    /// </summary>
    public partial class Download
    {
        /// <summary>
        /// A static client, so one service instance serves every Download object.
        /// </summary>
        static readonly global::ReportService.ReportService2 reportApi = new global::ReportService.ReportService2();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DownloadConvReport(QuaveNor.Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            // Report type 0 matches each header text to one of eight column slots. Each row
            // becomes a model stamped with the request's Device and the account id, and the rows
            // are saved through ConvReport_AddArray.
            this.DownloadReport<ConvReport, ConvReportIndex>(auth, 0, down, progressGroup, delegate (string key, int i, ConvReportIndex index)
            {
                // A null header is ignored. A header that matches nothing leaves every column slot
                // at its default.
                if (key != null)
                {
                    // Headers are compared by exact string equality, and the first matching branch
                    // wins.
                    if (key == TextResource.Get(238))
                    {
                        index.Column1 = i;
                    }
                    else if (key == TextResource.Get(252))
                    {
                        index.Column2 = i;
                    }
                    else if (key == TextResource.Get(248))
                    {
                        index.Column3 = i;
                    }
                    else if (key == TextResource.Get(250))
                    {
                        index.Column4 = i;
                    }
                    else if (key == TextResource.Get(614))
                    {
                        index.Column5 = i;
                    }
                    else if (key == TextResource.Get(246))
                    {
                        index.Column6 = i;
                    }
                    else if (key == TextResource.Get(258))
                    {
                        index.Column7 = i;
                    }
                    else if (key == TextResource.Get(275))
                    {
                        index.Column8 = i;
                    }
                }
            }, (int row, string[] arry, ConvReportIndex ind) => new AdapterConvReportFile(arry, ind)
            {
                Device = down.Device,
                AccountId = auth.AccountId
            }.ToModel(), new Func<QuaveNor.Auth, ConvReport[], int>(DataManager.Methods.ConvReport_AddArray));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DownloadConvCustomReport(QuaveNor.Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            // Report type 1 uses the same first seven header keys as the type 0 report. The eighth
            // key differs, and five more headers map to Column9 through Column13.
            this.DownloadReport<ConvCustomReport, CustomReportIndex>(auth, 1, down, progressGroup, delegate (string key, int i, CustomReportIndex index)
            {
                if (key != null)
                {
                    if (key == TextResource.Get(238))
                    {
                        index.Column1 = i;
                    }
                    else if (key == TextResource.Get(252))
                    {
                        index.Column2 = i;
                    }
                    else if (key == TextResource.Get(248))
                    {
                        index.Column3 = i;
                    }
                    else if (key == TextResource.Get(250))
                    {
                        index.Column4 = i;
                    }
                    else if (key == TextResource.Get(614))
                    {
                        index.Column5 = i;
                    }
                    else if (key == TextResource.Get(246))
                    {
                        index.Column6 = i;
                    }
                    else if (key == TextResource.Get(258))
                    {
                        index.Column7 = i;
                    }
                    else if (key == TextResource.Get(272))
                    {
                        // This key differs from the one mapped to Column8 in the type 0 report.
                        index.Column8 = i;
                    }
                    else if (key == TextResource.Get(274))
                    {
                        index.Column9 = i;
                    }
                    else if (key == TextResource.Get(276))
                    {
                        index.Column10 = i;
                    }
                    else if (key == TextResource.Get(268))
                    {
                        index.Column11 = i;
                    }
                    else if (key == TextResource.Get(270))
                    {
                        index.Column12 = i;
                    }
                    else if (key == TextResource.Get(278))
                    {
                        index.Column13 = i;
                    }
                }
            }, (int row, string[] arry, CustomReportIndex ind) => new AdapterConvCustomReportFile(arry, ind)
            {
                Device = down.Device,
                AccountId = auth.AccountId
            }.ToModel(), new Func<QuaveNor.Auth, ConvCustomReport[], int>(DataManager.Methods.ConvCustomReport_AddArray));
        }

        /// <summary>
        /// Builds the step chain and registers how it starts, but sends nothing itself; the work
        /// begins when progressGroup starts. Index records the column position of each header
        /// through action, func turns each data row into a T, and funcIn saves the resulting array.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DownloadReport<T, Index>(QuaveNor.Auth auth, int reportType, DownReport down, ProgressGroup progressGroup, Action<string, int, Index> action, Func<int, string[], Index, T> func, Func<QuaveNor.Auth, T[], int> funcIn) where T : new() where Index : new()
        {
            Progress getFile = new Progress(TextResource.Get(280), null);
            Progress fileStatus = new Progress(TextResource.Get(282), null);
            Progress downFileUrl = new Progress(TextResource.Get(284), null);
            string str = string.Empty;
            // Any reportType other than 0 or 1 leaves str empty, so the step labels carry no
            // report name.
            switch (reportType)
            {
                case 0:
                    {
                        str = TextResource.Get(94);
                        break;
                    }
                case 1:
                    {
                        str = TextResource.Get(96);
                        break;
                    }
            }
            // Only the download step reports its value as a percentage.
            Progress downReport = new Progress(TextResource.Get(286) + str + TextResource.Get(24), null)
            {
                ValueType = ProgressValueType.Percent,
            };
            Progress saveData = new Progress(TextResource.Get(288) + str + TextResource.Get(24), null);
            // The links run in order: getFile, fileStatus, downFileUrl, downReport, saveData.
            getFile.SetNext(fileStatus);
            fileStatus.SetNext(downFileUrl);
            downFileUrl.SetNext(downReport);
            downReport.SetNext(saveData);
            progressGroup.SetChild(getFile, fileStatus, downFileUrl, downReport, saveData);
            // Starting the group runs only getFile; the later steps are linked to it through
            // SetNext.
            progressGroup.SetStartRunFunction(delegate (IProgress parent)
            {
                getFile.Run();
            });
            // Set by getFile, then read by the polling step and by the local path in downReport.
            string reportId = string.Empty;
            getFile.StartRunFunction = delegate (Progress progress, IProgress parent)
            {
                if (!DataLinkManager.IsActive(auth, false))
                {
                    return ProgressState.Success;
                }
                // Both dates keep only their date part and are sent as yyyy-MM-dd; rtype carries
                // the report type.
                Report.BuildReportRequest buildReportRequest = new Report.BuildReportRequest
                {
                    accountId = auth.AccountId,
                    dtype = down.Device,
                    bdate = down.StartDate.Date.ToString("yyyy-MM-dd"),
                    edate = down.EndDate.Date.ToString("yyyy-MM-dd"),
                    plat = (int)auth.Plat,
                    ltype = 12,
                    rtype = reportType
                };
                Report.BuildReportRequest @object = buildReportRequest;
                Result<Report.BuildReportResponse> result = Download.reportApi.BuildReport(@object);
                // The step succeeds only with a successful response, a non-empty reportId and a
                // body status other than 1 or -1. The polling step also treats those two values as
                // failure.
                if (result != null && result.status == ResutStatus.Success && result.body != null && !string.IsNullOrEmpty(result.body.reportId) && result.body.status != 1 && result.body.status != -1)
                {
                    reportId = result.body.reportId;
                    getFile.SetText(TextResource.Get(290));
                    getFile.SetComplete(ProgressState.Success);
                    return ProgressState.Success;
                }
                getFile.SetText(TextResource.Get(292));
                getFile.SetComplete(ProgressState.Fail);
                return ProgressState.Fail;
            };
            // Set by the polling step and checked by downFileUrl before it is used as the download
            // URL.
            string reportPath = string.Empty;
            fileStatus.StartRunFunction = delegate (Progress progress, IProgress parent)
            {
                if (!DataLinkManager.IsActive(auth, false))
                {
                    return ProgressState.Success;
                }
                int num = 0;
                Report.GenerateReportRequest @object = new Report.GenerateReportRequest
                {
                    reportId = reportId
                };
                // Starts at a non-zero value so the loop polls at least once.
                int status = 3;
                // Polls until the service reports status 0 or a failure ends the step. Each round
                // waits one second before it calls.
                while (status != 0)
                {
                    fileStatus.SetValue(0.0);
                    System.Threading.Thread.Sleep(1000);
                    Result<Report.GenerateReportResponse> result = Download.reportApi.GenerateReport(@object);
                    // A null or failed response, a missing body or a status of 1 or -1 fails the
                    // step and logs the serialized response.
                    if (result == null || result.status != ResutStatus.Success || result.body == null || result.body.status == 1 || result.body.status == -1)
                    {
                        fileStatus.SetText(TextResource.Get(294));
                        fileStatus.SetComplete(ProgressState.Fail);
                        LogHandle.Error(TextResource.Get(296) + MyJson.SerializeObject(result, ""));
                        return ProgressState.Fail;
                    }
                    status = result.body.status;
                    // Overwritten on every poll, so it holds the path from the last response.
                    reportPath = result.body.reportFilePath;
                    string text = "";
                    for (int j = 0; j < num % 4; j++)
                    {
                        text += TextResource.Get(98);
                    }
                    fileStatus.SetText(TextResource.Get(302) + text);
                }
                fileStatus.SetText(TextResource.Get(304));
                fileStatus.SetComplete(ProgressState.Success);
                return ProgressState.Success;
            };
            downFileUrl.StartRunFunction = delegate (Progress progress, IProgress parent)
            {
                if (!DataLinkManager.IsActive(auth, false))
                {
                    return ProgressState.Success;
                }
                // Completed generation with no file path is treated as a failure.
                if (string.IsNullOrEmpty(reportPath))
                {
                    downFileUrl.SetText(TextResource.Get(306));
                    downFileUrl.SetComplete(ProgressState.Fail);
                    return ProgressState.Fail;
                }
                downFileUrl.SetText(TextResource.Get(308));
                downFileUrl.SetComplete(ProgressState.Success);
                return ProgressState.Success;
            };
            downReport.StartRunFunction = delegate (Progress progress, IProgress parent)
            {
                if (!DataLinkManager.IsActive(auth, false))
                {
                    return ProgressState.Success;
                }
                // The local file sits under the configured folder, in a subfolder named by
                // reportId. Its file name joins two resource strings around the report type, so
                // the two report types do not share a name.
                string text = Path.Combine(Config.GetPath(TextResource.Get(98)), reportId, TextResource.Get(300) + reportType.ToString() + TextResource.Get(66));
                // saveData reads this path back through its parent's Tag.
                progress.Tag = text;
                // The step's own state is set from the download result, so a failed download stops
                // the chain here.
                ProgressState progressState = ProgressHelper.DownLoadFile(downReport, reportPath, text, DownLoadType.Url, 3);
                downReport.SetComplete(progressState);
                return progressState;
            };
            saveData.StartRunFunction = delegate (Progress progress, IProgress parent)
            {
                if (!DataLinkManager.IsActive(auth, false))
                {
                    return ProgressState.Success;
                }
                // The parent is the download step; its data is read only if that step succeeded.
                if (parent == null || parent.State != ProgressState.Success)
                {
                    return ProgressState.Fail;
                }
                string text = parent.Tag.ToString();
                progress.Tag = text;
                bool flag = true;
                // If the file is missing, flag stays true, and the step reports Success with
                // nothing saved.
                if (File.Exists(text))
                {
                    // Rows are read from the file with the header mapper and the row builder, then
                    // passed to funcIn through DataManager.SaveData, which reports on this step.
                    flag = DataManager.SaveData<T>(auth, ExcelManager.ZipReadFileArrayStringArray<T, Index>(text, action, func, TextResource.Get(310)), progress, funcIn);
                }
                // The file is deleted, asynchronously, whether saving succeeded or not.
                FileManager.AsynDeleteFile(new string[]
                {
                    text
                });
                // The step fails only when SaveData returns false.
                if (!flag)
                {
                    return ProgressState.Fail;
                }
                return ProgressState.Success;
            };
        }
    }
}
