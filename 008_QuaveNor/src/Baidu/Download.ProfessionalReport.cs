/*
 * Sets up Baidu professional report downloads in two ways. The first overload validates the
 * requested report types and groups them. For each group's level of detail it builds area filters
 * and a list of time units, then passes the work to SplitDatasByTypes, plus
 * GroupingCreativeTypeReport for type 14, all sharing one result object and one nested dictionary.
 * The generic overload builds a five-stage DownloadProgress chain: request a report id, poll until
 * the report is generated, fetch the file URL, download the file, then parse and save its rows.
 * Each stage reads its parent's Tag and fails unless the parent succeeded. Three wrappers bind
 * that chain to report types 2, 3 and 6 with their own row adapters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using static QuaveNor.Baidu.Api.ReportService;
using System.Data;
using System.IO;
using System.Threading;
using Newtonsoft.Json;
using QuaveNor;
using QuaveNor.Model;

namespace QuaveNor.Baidu
{
    public partial class Download : BasicApiBaidu, IDownload
    {
        /// <summary>
        /// Collects output through cresult and the dic dictionary, both passed into the helper
        /// calls, so every group adds to the same structures.
        /// </summary>
        public CommonResult<List<Api.ReportService.data>> professionalReport(Auth auth, DownReport down, params int[] reportTypes)
        {
            CommonResult<List<Api.ReportService.data>> cresult = new CommonResult<List<Api.ReportService.data>>();
            // A null or empty reportTypes returns error code 1 before any request is made.
            if (reportTypes == null)
            {
                cresult.Status = ReturnExJW.SetError(1, new Dictionary<object, Return>(), "reportTypes类型必须");
                return cresult;
            }
            else
            {
                if (reportTypes.Length == 0)
                {
                    cresult.Status = ReturnExJW.SetError(1, new Dictionary<object, Return>(), "reportTypes.length必须大于0");
                    return cresult;
                }
            }
            // dic is created once outside the loops, so entries from every group and level of
            // detail build up in the same three-level map.
            IEnumerable<IGrouping<int, int>> gs = GetListTypeGroup(reportTypes);
            Dictionary<int, Dictionary<int, Dictionary<int, List<string[]>>>> dic = new Dictionary<int, Dictionary<int, Dictionary<int, List<string[]>>>>();
            foreach (var gsi in gs)
            {
                // Each type in the group is mapped to a level of detail, using the account mapping
                // when IsAccountBool is set and the plan mapping otherwise.
                var levelOfDetailsList = gsi.Select(t => down.IsAccountBool ? GetAccountLevelOfDetails(t) : GetPlanLevelOfDetails(t));
                foreach (int levelOfDetails in levelOfDetailsList)
                {
                    // The area filter depends on whether this level is 2 and on whether type 14
                    // appears anywhere in reportTypes, not only in this group.
                    ACityFilter fil = GetAreaFilterItem(down.IsPriceInc, levelOfDetails == 2, reportTypes.Any(t => t == 14));
                    ACityFilter eleven = GetEleven(down.IsPriceInc, reportTypes.Any(t => t == 10 || t == 11 || t == 14));
                    // GetEleven may return null, and then no extra filter is added.
                    if (eleven != null)
                    {
                        fil.add(eleven);
                    }
                    // Builds one time unit per type at this level; the list is mutable so a unit
                    // can be appended below.
                    var unitOfTimeList = gsi.Select(t => GetUnitOfTimeByLevelOfDetails(levelOfDetails, t)).ToList();
                    // Unit 3 is added when the group has type 6 or a search report is requested,
                    // and only if it is missing. For example, [5, 5] with type 6 becomes [5, 5,
                    // 3], while [3] stays unchanged.
                    if ((gsi.Any(t => t == 6) || down.SrchReport) && !unitOfTimeList.Any(t => t == 3))
                    {
                        unitOfTimeList.Add(3);
                    }
                    // Groups holding type 14 are split with type 20 removed and then go through
                    // the creative grouping; continue skips the general split so the group is not
                    // fetched a second time.
                    if (gsi.Any(t => t == 14))
                    {
                        SplitDatasByTypes(auth, down, cresult, unitOfTimeList, dic, gsi.Where(t => t != 20));
                        GroupingCreativeTypeReport(auth, down, cresult, unitOfTimeList, dic);
                        continue;
                    }
                    SplitDatasByTypes(auth, down, cresult, unitOfTimeList, dic, gsi);
                }
            }
            return cresult;
        }
        /// <summary>
        /// Stages run in the order they are added, and each one hands data to the next through
        /// progress.Tag. func turns a row index, its fields and the index object into T; action and
        /// funcIn go to the file reader and to SaveData.
        /// </summary>
        public CommonResult<DownloadProgress<T>> professionalReport<T, Index>(Auth auth, DownReport down, Func<int, string[], Index, T> func, Action<string, int, Index> action, int reportType, Func<Auth, T[], int> funcIn = null) where T : new() where Index : new()
        {
            CommonResult<DownloadProgress<T>> cresult = new CommonResult<DownloadProgress<T>>();
            // The level of detail and time unit are worked out once and captured by the stage
            // lambdas.
            int levelOfDetails = down.IsAccountBool ? GetAccountLevelOfDetails(reportType) : GetPlanLevelOfDetails(reportType);
            int unitOfTime = GetUnitOfTimeByLevelOfDetails(levelOfDetails, reportType);
            Progress getFile = new Progress();
            Progress fileStatus = new Progress();
            Progress downFileUrl = new Progress();
            Progress downReport = new Progress();
            DownloadProgress<T> downloadProgress = new DownloadProgress<T>();
            downloadProgress.Add(getFile, (progress, parent) =>
            {
                // The list starts with three entries; types 2, 10, 11 and 14 at unit 5 add fifty
                // more, and types 14 and 6 each add one. Type 14 at unit 5 gives 3 + 50 + 1 = 54
                // entries, and type 6 gives 4.
                List<string> performanceData = new List<string>() { "", "", "" };
                if (reportType == 2 || reportType == 10 || reportType == 11 || reportType == 14)
                {
                    if (unitOfTime == 5)
                    {
                        performanceData.AddRange(new string[]
                        {
                            "", "", "", "", "", "", "", "", "", "",
                            "", "", "", "", "", "", "", "", "", "",
                            "", "", "", "", "", "", "", "", "", "",
                            "", "", "", "", "", "", "", "", "", "",
                            "", "", "", "", "", "", "", "", "", ""
                        });
                    }
                    if (reportType == 14)
                    {
                        performanceData.Add("");
                    }
                }
                if (reportType == 6)
                {
                    performanceData.Add("");
                }
                ReportRequestType reportReq = new ReportRequestType()
                {
                    startDate = down.StartDate.ToString(""),
                    endDate = down.EndDate.ToString(""),
                    device = down.Device,
                    idOnly = false,
                    reportType = reportType,
                    levelOfDetails = levelOfDetails,
                    statRange = 2,
                    unitOfTime = unitOfTime,
                    performanceData = performanceData.ToArray()
                };
                // On success the report id is stored in this stage's Tag, where the polling stage
                // reads it.
                Return ret = Result<getProfessionalReportIdResponse>(auth, head => reportService.getProfessionalReportId(head, reportReq), data => { progress.Tag = data.reportId; });
                if (ret.Status != StatusType.OK)
                {
                    getFile.SetText("");
                    return ProgressState.Fail;
                }
                getFile.SetText("");
                return ProgressState.Success;
            });
            downloadProgress.Add(fileStatus, (progress, parent) =>
            {
                // Every later stage first checks that its parent exists and succeeded, so one
                // failure stops the rest of the chain.
                if (parent == null || parent.State != ProgressState.Success)
                {
                    return ProgressState.Fail;
                }
                string fileId = parent.Tag.ToString();
                progress.Tag = fileId;
                int isGenerated = 0;
                int count = 0;
                // The loop waits one second before each state query and exits only when
                // isGenerated reaches 3. A failed query returns Fail, and the loop has no
                // iteration limit.
                while (isGenerated != 3)
                {
                    fileStatus.SetValue(0d);
                    Thread.Sleep(1000);
                    Return ret = Result<getReportStateResponse>(auth, head => reportService.getReportState(head, fileId), data => { isGenerated = data.isGenerated; });
                    count++;
                    if (ret.Status != StatusType.OK)
                    {
                        fileStatus.SetText("");
                        return ProgressState.Fail;
                    }
                    string dots = "";
                    // count % 4 makes the suffix grow from zero to three pieces and then start
                    // over; count 5 gives one piece.
                    for (int i = 0; i < count % 4; i++)
                    {
                        dots += "";
                    }
                    fileStatus.SetText("" + dots);
                }
                fileStatus.SetText("");
                return ProgressState.Success;
            });
            downloadProgress.Add(downFileUrl, (progress, parent) =>
            {
                if (parent == null || parent.State != ProgressState.Success)
                {
                    return ProgressState.Fail;
                }
                string fileId = parent.Tag.ToString();
                // Tag becomes a two-element array of the file id and the file path, which the
                // download stage reads by position.
                Return ret = Result<getReportFileUrlResponse>(auth, head => reportService.getReportFileUrl(head, fileId), data => { progress.Tag = new string[] { fileId, data.reportFilePath }; });
                if (ret.Status != StatusType.OK)
                {
                    downFileUrl.SetText("");
                    return ProgressState.Fail;
                }
                downFileUrl.SetText("");
                return ProgressState.Success;
            });
            downloadProgress.Add(downReport, (progress, parent) =>
            {
                if (parent == null || parent.State != ProgressState.Success)
                {
                    return ProgressState.Fail;
                }
                string[] fileInfo = (string[])parent.Tag;
                string fileId = fileInfo[0];
                string url = fileInfo[1];
                // The local path combines a configured base folder, a subfolder named by file id
                // and a file name built from reportType.
                string filePath = Path.Combine(Config.GetConfigValue(""), fileId, "" + reportType.ToString() + "");
                progress.Tag = filePath;
                // The file is downloaded in overwrite mode, and the resulting state is recorded on
                // the progress before it is returned.
                ProgressState state = FileDownloader.Download(downReport, url, filePath, DownloadMode.Overwrite, 3);
                downReport.SetComplete(state);
                return state;
            });
            downloadProgress.Add(new Progress(), (progress, parent) =>
            {
                if (parent == null || parent.State != ProgressState.Success)
                {
                    return ProgressState.Fail;
                }
                string filePath = parent.Tag.ToString();
                progress.Tag = filePath;
                // The downloaded file is parsed into T rows and saved. Deletion is requested
                // asynchronously before the save result is checked, so the file is removed whether
                // or not the save succeeded.
                bool saved = DataManager.SaveData<T>(auth, ReportFileReader.Read<T, Index>(filePath, action, func, ""), progress, funcIn);
                FileManager.AsynDeleteFile(new string[] { filePath });
                if (!saved)
                {
                    return ProgressState.Fail;
                }
                return ProgressState.Success;
            });
            cresult.Data = downloadProgress;
            return cresult;
        }
        public CommonResult<DownloadProgress<AccountHourReport>> professionalReportAccountHourReport(Auth auth, DownReport down)
        {
            // Type 2 account hour rows are tagged with the platform, account id and device.
            CommonResult<DownloadProgress<AccountHourReport>> cresultItems = professionalReport<AccountHourReport, HourReportIndex>(auth, down, (row, arry, ind) =>
            {
                return new AdapterAccountHourReportFile(arry, ind) { Plat = (int)auth.Plat, AccountId = auth.AccountId, Device = down.Device }.ToModel();
            }, down.SaveAccountHourReport, 2);
            return cresultItems;
        }
        public CommonResult<DownloadProgress<PlanHourReport>> professionalReportPlanHourReport(Auth auth, DownReport down)
        {
            // Type 3 plan hour rows carry the device and account id.
            CommonResult<DownloadProgress<PlanHourReport>> cresultItems = professionalReport<PlanHourReport, HourReportIndex>(auth, down, (row, arry, ind) =>
            {
                return new AdapterPlanHourReportFile(arry, ind) { Device = down.Device, AccountId = auth.AccountId }.ToModel();
            }, down.SavePlanHourReport, 3);
            return cresultItems;
        }
        public CommonResult<DownloadProgress<KeywordHourReport>> professionalReportKeywordHourReport(Auth auth, DownReport down)
        {
            // Type 6 keyword hour rows carry only the device, and type 6 also gets the extra
            // performanceData entry.
            CommonResult<DownloadProgress<KeywordHourReport>> cresultItems = professionalReport<KeywordHourReport, KeywordReportIndex>(auth, down, (row, arry, ind) =>
            {
                return new AdapterKeywordHourReportFile(arry, ind) { Device = down.Device }.ToModel();
            }, down.SaveKeywordHourReport, 6);
            return cresultItems;
        }
    }
}
