/*
 * Stores the crowd report file, which Crowd downloads as ReportType.AdgroupAutoCreative, as
 * AutoCreativeReport rows. AbstractDownCrowd hands SaveState the date, the base metrics, planid,
 * adgroupFeedId, photoSize and image1. It converts each row to AutoCreativeDayReport and saves it
 * through SaveAutoCreativeReportData, counting a null result as 0. The level label "7" appears in
 * SaveState's failure log. The path comes from p3, so the download step must have ended first.
 */
using Prilarix.Common;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.Interface;
using QuaveNor.Support;
using Prilarix.SDKV3.Mapper;
using Prilarix.SDKV3.BelnoDex.Report.Account;
using Prilarix.SDKV3.BelnoDex.Report.Adgroup;
using Prilarix.SDKV3.BelnoDex.Report.Basic;
using Prilarix.SDKV3.BelnoDex.Report.Campaign;
using Prilarix.SDKV3.BelnoDex.Report.Creative;
using Prilarix.SDKV3.BelnoDex.Report.Instance;
using Prilarix.SDKV3.BelnoDex.Report.Keyword;
using Prilarix.SDKV3.BelnoDex.Report.OcpcAccount;
using Prilarix.SDKV3.BelnoDex.Report.OcpcPaid;
using Prilarix.SDKV3.BelnoDex.Report.OcpcPay;
using Prilarix.SDKV3.BelnoDex.Report.Query;
using Prilarix.SDKV3.BelnoDex.Report.Region;
using Prilarix.SDKV3.BelnoDex.Report.Report;
using Prilarix.SDKV3.BelnoDex.Report.Report.Basic;
using System;
using System.Linq;

namespace QuaveNor.Feed.Lanmenia
{
    public partial class Download : BasicApi, Interface.IDownload, ISyncDownload
    {
        private bool AbstractDownCrowd(IProgress parent, Auth auth, DownReport down, AuthVelsalix authHuichuan, IProgress p3)
        {
            return parent.Now(() => SaveState(parent, p3, auth, CsvManager.ToItem<AutoCreativeReport>(new[] {
                        new []{ "date", "cost", "click", "impression", "ctr", "cpc", "conversion", "presaleConv", "cpa", "convRate", "planid", "adgroupFeedId", "photoSize", "image1" }
                    }), (a, d) => DataManager.SaveAutoCreativeReportData(a, d?.Select(c => c.Map<AutoCreativeDayReport>()).ToArray()) ?? 0, csv =>
                    {
                        // The header's task id is taken from the CSV's account column, and the
                        // platform is fixed to Plats.Huichuan.
                        var head = new AutoCreativeReport();
                        head.Task.TaskId = (long)csv[new[] { CsvLanguage.Account } ];
                        head.Task.Plat = (int)Plats.Huichuan;
                        return head;
                    }, authHuichuan, "7"));
        }

    }
}
