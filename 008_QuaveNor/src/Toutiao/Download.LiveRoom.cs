using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using Prilarix.Common;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using LiveRoomReport = QuaveNor.Toutiao.Model.LiveRoomReport;

namespace QuaveNor.Toutiao
{
    public partial class Download
    {
        // The API's rows carry the model's fields in snake_case.
        private static readonly JsonSerializer s_liveRoomJson = JsonSerializer.Create(new JsonSerializerSettings
        {
            ContractResolver = new DefaultContractResolver { NamingStrategy = new SnakeCaseNamingStrategy() }
        });

        // The live-room reports (the 065 live-room screen's LiveRoom_AnalysisTime and LiveRoom_FlowCategory);
        // MyDownload's Toutiao branch starts them.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadLiveRoomReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            DownloadTtLiveRoomReport(auth, down, progressGroup, EReportType.LiveRoomAnalysis);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadLiveRoomFlowCategoryReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            DownloadTtLiveRoomReport(auth, down, progressGroup, EReportType.LiveRoomFlowCategory);
        }

        /// <summary>In the form of the region reports (SetTtReportSteps), handing the rows to Report.OnLiveRoomReport.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DownloadTtLiveRoomReport(Auth auth, DownReport down, ProgressGroup progressGroup, EReportType rType)
        {
            SetTtReportSteps(progressGroup, rType, prg => GetLiveRoomReports(auth, down, rType == EReportType.LiveRoomFlowCategory), rows => Report.OnLiveRoomReport(rType, auth, rows));
        }

        /// <summary>Every page of each day's live-room report, as the local rows of that day.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IEnumerable<LiveRoomReport> GetLiveRoomReports(Auth auth, DownReport down, bool flowCategory)
        {
            foreach (var day in down.Days)
            {
                int page = 1, totalPage = 1;
                while (page <= totalPage)
                {
                    var result = s_report.GetLiveRoom(auth, flowCategory, day.Date, page);
                    if (result == null || result.Status != EErrorMessage.E0.ToString()) break;

                    foreach (var r in result.Report)
                    {
                        var m = ((JObject)r.Item).ToObject<LiveRoomReport>(s_liveRoomJson);
                        m.AccountId = auth.AccountID;
                        m.Date = day.Date;
                        m.Device = down.Device;
                        yield return m;
                    }

                    totalPage = result.PageInfo.TotalPage;
                    page++;
                }
            }
        }
    }
}
