/*
 * Implements the file stages each sync method chains: DataApply asks the platform to build a
 * report file, ReadyState polls until it is ready, DownState downloads it, and SaveState parses
 * and stores it. Progress steps carry state between stages through Tag. ReadyState reads the task
 * id from its parent's Tag and copies it onto its own. DownState turns that id into a local path
 * stored on its Tag, and SaveState reads that path from its parent. ReadyState, DownState and
 * SaveState each return Error at once unless their parent step has reached ProgressState.End.
 */
using Prilarix.Common;
using QuaveNor;
using QuaveNor.Interface;
using QuaveNor.BelnoDex.Report;
using QuaveNor.Support;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System;
using QuaveNor.Feed.Lanmenia.Model;

namespace QuaveNor.Feed.Lanmenia
{
    public partial class Download : BasicApi, Interface.IDownload, ISyncDownload
    {
        /// <summary>
        /// Builds the request model and dispatches to the matching report endpoint. Dates are
        /// written as yyyy-MM-dd, so any time of day in down is dropped. Account, ad group,
        /// campaign, creative and query get three performanceData columns when down.IsSM is set and
        /// the long list otherwise. The auto-creative types get the twelve-column list, and every
        /// other type sends null. An unmatched type returns HandlingBiz without calling any
        /// endpoint.
        /// </summary>
        protected Return<ReportFileType> DataApply(Auth auth, DownReport down, int unitOfTime, int reportType, AuthVelsalix authHuichuan)
        {
            var model = new GetReportModel
            {
                startDate = down.StartDate.ToString("yyyy-MM-dd"),
                endDate = down.EndDate.ToString("yyyy-MM-dd"),
                unitOfTime = unitOfTime,
                performanceData = (reportType == (int)ReportType.Account || reportType == (int)ReportType.Adgroup || reportType == (int)ReportType.Campaign || reportType == (int)ReportType.Creative || reportType == (int)ReportType.Query)
                                        ? (down.IsSM
                                            ? new string[] { "date", "planid", "opentype" }
                                            : new string[] { "date", "planid", "opentype", "consumption", "click",
                    "impression", "cpc", "ctr", "conversion", "presaleConv", "cpa",
                    "convRate", "weight", "visitPage", "enterpriseWebsite", "mediaPlatform", "purchaseRateDesc",
                    "weixin", "sms", "phone", "callPhone", "tel", "videoType", "videoPlayStart", "videoPlayEnd",
                    "videoPlay25", "videoPlay50", "videoPlay75", "videoPlay100", "videoPlayAvgTime", "visitTime1","clickQQNum" })
                                            : null
            };
            // The three auto-creative types are not in the first rule, so their performanceData
            // was null until this assignment.
            if ((reportType == (int)ReportType.AutoCreative || reportType == (int)ReportType.AutoCreativeCompose) || reportType == (int)ReportType.AdgroupAutoCreative)
                model.performanceData = new string[] { "date", "planid", "opentype", "consumption", "click",
                    "impression", "cpc", "ctr", "conversion", "presaleConv", "cpa", "convRate" };
            // Ad-group requests always get adgroupFeedId appended; for example, the three IsSM
            // columns become four. performanceData is non-null here because Adgroup is covered by
            // the first rule.
            if (reportType == (int)ReportType.Adgroup)
            {
                List<string> list = model.performanceData.ToList();
                list.Add("adgroupFeedId");
                model.performanceData = list.ToArray();
            }
            Return<ReportFileType> ret;
            switch (reportType)
            {
                case (int)ReportType.Account:
                    ret = QuaveNor.BelnoDex.Report.Account.Post(auth, model);
                    break;
                case (int)ReportType.Adgroup:
                    ret = QuaveNor.BelnoDex.Report.AdGroup.Post(auth, model);
                    break;
                case (int)ReportType.Campaign:
                    ret = QuaveNor.BelnoDex.Report.Campaign.Post(auth, model);
                    break;
                case (int)ReportType.Creative:
                    ret = QuaveNor.BelnoDex.Report.Creative.Post(auth, model);
                    break;
                case (int)ReportType.KeywordListTab:
                    ret = QuaveNor.BelnoDex.Report.Keyword.Post(auth, model);
                    break;
                case (int)ReportType.OcpcPay:
                    ret = QuaveNor.BelnoDex.Report.OcpcPay.Post(auth, model);
                    break;
                case (int)ReportType.OcpcPaid:
                    ret = QuaveNor.BelnoDex.Report.OcpcPaid.Post(auth, model);
                    break;
                case (int)ReportType.OcpcAccount:
                    ret = QuaveNor.BelnoDex.Report.OcpcPayAccount.Post(auth, model);
                    break;
                case (int)ReportType.Query:
                    // Query requests wrap the shared model and add searchQuerySource 0 and aggType
                    // "word".
                    ret = QuaveNor.BelnoDex.Report.Query.Post(auth, new QuaveNor.BelnoDex.Report.Query.Model(model) { searchQuerySource = 0, aggType = "word" });
                    break;
                case (int)ReportType.NetworkRegion:
                    // The four region types share one endpoint and differ only in adReportType and
                    // regionLevel: NetworkRegion 1 and 2, CityRegion 2 and 2, Region 1 and 1,
                    // RegionCity 2 and 1.
                    ret = QuaveNor.BelnoDex.Report.Region.Post(auth, new QuaveNor.BelnoDex.Report.Region.Model(model) { adReportType = 1, regionLevel = 2 });
                    break;
                case (int)ReportType.CityRegion:
                    ret = QuaveNor.BelnoDex.Report.Region.Post(auth, new QuaveNor.BelnoDex.Report.Region.Model(model) { adReportType = 2, regionLevel = 2 });
                    break;
                case (int)ReportType.Region:
                    ret = QuaveNor.BelnoDex.Report.Region.Post(auth, new QuaveNor.BelnoDex.Report.Region.Model(model) { adReportType = 1, regionLevel = 1 });
                    break;
                case (int)ReportType.RegionCity:
                    ret = QuaveNor.BelnoDex.Report.Region.Post(auth, new QuaveNor.BelnoDex.Report.Region.Model(model) { adReportType = 2, regionLevel = 1 });
                    break;
                case (int)ReportType.AutoCreative:
                    // AutoCreative and AdgroupAutoCreative send the same seven style ids; the
                    // ad-group variant also sets subType 2 in its component condition.
                    ret = QuaveNor.BelnoDex.Report.AutoCreative.Post(auth, new QuaveNor.BelnoDex.Report.AutoCreative.Model(model)
                    {
                        componentCondition = new QuaveNor.BelnoDex.Report.AutoCreative.ComponentCondition
                        {
                            styleIds = new List<long>()
                                {
                                    100080,
                                    101080,
                                    105080,
                                    101081,
                                    101082,
                                    105082,
                                    105081
                                }
                            
                        }
                    });
                    break;
                case (int)ReportType.AutoCreativeCompose:
                    ret = QuaveNor.BelnoDex.Report.AutoCreativeCompose.Post(auth, new QuaveNor.BelnoDex.Report.AutoCreativeCompose.Model(model));
                    break;
                case (int)ReportType.AdgroupAutoCreative:
                    ret = QuaveNor.BelnoDex.Report.AutoCreative.Post(auth, new QuaveNor.BelnoDex.Report.AutoCreative.Model(model)
                    {
                        componentCondition = new QuaveNor.BelnoDex.Report.AutoCreative.ComponentCondition
                        {
                            styleIds = new List<long>()
                                {
                                    100080,
                                    101080,
                                    105080,
                                    101081,
                                    101082,
                                    105082,
                                    105081
                                },
                            subType = 2
                        }
                    });
                    break;
                default:
                    ret = new Return<ReportFileType> { Status = EStatus.HandlingBiz };
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Polls the file task that the previous step created. Each round resets the progress
        /// value, waits one second and asks GetFile whether the file is ready. r becomes true only
        /// when the response carries reportFileType.ready set to true, so a missing field counts as
        /// not ready. No round limit exists: the loop ends when the file is ready or when a call
        /// fails, and a failure logs the platform error and returns Error. adReport is false only
        /// for OcpcAccount.
        /// </summary>
        protected ProgressState ReadyState(Progress progress, IProgress parent, Auth auth, int unitOfTime, int reportType, AuthVelsalix authHuichuan)
        {
            if (parent == null || parent.State != ProgressState.End)
                return ProgressState.Error;
            // The cast accepts a boxed long or null. A null Tag gives an id without a value, and
            // the step ends as Error.
            long? fileId = (long?)parent.Tag;
            if (!fileId.HasValue)
                return ProgressState.Error;
            // Copying the id to this step's Tag lets DownState, whose parent is this step, find
            // the task.
            progress.Tag = fileId;
            var r = false;
            var count = 0;
            while (!r)
            {
                progress.SetValue(0);
                System.Threading.Thread.Sleep(1000);
                var ret = Result(auth, () => GetFile.Post(auth, new FileRequest
                {
                    taskId = fileId.Value,
                    adReport = reportType != (int)ReportType.OcpcAccount
                }), data => r = data != null && data.reportFileType != null && data.reportFileType.ready.HasValue ? data.reportFileType.ready.Value : false);
                count++;
                if (ret.Status != EStatus.Success)
                {
                    progress.SetText("任务创建失败");
                    progress.WriteLog(net.err, auth.AccountId.ToString(), authHuichuan?.UserName, ret.Code.ToString(), ErrorManager.GetErrorMessage(auth.Plat, ret.Code, ret.Message));
                    return ProgressState.Error;
                }
                // Animates the status text with count % 4 dots: rounds 1, 2, 3 and 4 show one,
                // two, three and no dots, and the cycle then repeats.
                var str = "";
                for (int j = 0; j < count % 4; j++)
                    str += ".";
                progress.SetText("创建任务中" + str);
            }
            progress.SetText("任务创建完成");
            return ProgressState.End;
        }

        /// <summary>
        /// Downloads the ready file into Config's download folder for ChannelSetting.Huichuan, in a
        /// subfolder named after the task id. The file name joins the channel setting, a dash, the
        /// report type number and ".txt"; task 123 with report type 5 gives
        /// folder/123/channel-5.txt. The path is set on this step's Tag before the download starts,
        /// so that SaveState, whose parent is this step, can read it. DownFile's result becomes
        /// this step's state.
        /// </summary>
        protected ProgressState DownState(Progress progress, IProgress parent, Auth auth, int reportType)
        {
            if (parent == null || parent.State != ProgressState.End)
                return ProgressState.Error;
            long? fileId = (long?)parent.Tag;
            if (!fileId.HasValue)
                return ProgressState.Error;
            var filePath = System.IO.Path.Combine(Config.GetDownFilePath(ChannelSetting.Huichuan),
                fileId.ToString(),
                ChannelSetting.Huichuan + "-" + reportType.ToString() + ".txt");
            progress.Tag = filePath;
            return DownloadFile.DownFile(progress, auth, new FileRequest
            {
                taskId = fileId.Value,
                adReport = reportType != (int)ReportType.OcpcAccount
            }, filePath, true);
        }

        /// <summary>
        /// Parses the file named by the parent's Tag and stores the rows. CsvManager.Read builds
        /// one record per row with funcItem and comma as separator, convert transforms the
        /// sequence, and DataManager.SaveData passes it on to funcIn. A failed save logs error -13
        /// with the level label placed between the GetVelsalixMessage text and the platform error
        /// message. The file is queued for asynchronous deletion whatever the result, and the step
        /// ends as End or Error to match the save.
        /// </summary>
        protected ProgressState SaveState<T>(Progress progress, IProgress parent, Auth auth, Func<CsvItems, T> funcItem, Func<Auth, T[], int> funcIn, Func<IEnumerable<T>, IEnumerable<T>> convert, AuthVelsalix authHuichuan, string level) where T : new()
        {
            if (parent == null || parent.State != ProgressState.End)
                return ProgressState.Error;
            // Unlike ReadyState and DownState, a null Tag here throws on ToString instead of
            // returning Error.
            var path = parent.Tag.ToString();
            progress.Tag = path;
            var ret = DataManager.SaveData(auth,
                convert(CsvManager.Read(path, funcItem, ',', 0, false)),
                progress, funcIn, 5000);
            if (!ret)
                progress.WriteLog(net.err, auth.AccountId.ToString(), authHuichuan?.UserName, (-13).ToString(), ReportApi.GetVelsalixMessage(0, -1, 0) + level + ErrorManager.GetErrorMessage(auth.Plat, -13));
            FileManager.AsynDeleteFile(path);
            return ret ? ProgressState.End : ProgressState.Error;
        }

    }
}
