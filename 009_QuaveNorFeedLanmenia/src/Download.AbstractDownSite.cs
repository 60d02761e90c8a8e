/*
 * Stores the site report, which Site downloads as ReportType.Region, as SiteReport rows. The
 * reader hands SaveState the date, domain and the base metrics including presaleConv. It maps each
 * row to SiteDayReport and saves it through SaveSiteReportData, where a null save result counts as
 * 0. The level label "8" names this level in SaveState's failure log. The path is read from p3, so
 * the download step must have reached End.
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
        private bool AbstractDownSite(IProgress parent, Auth auth, DownReport down, AuthVelsalix authHuichuan, IProgress p3)
        {
            return parent.Now(() => SaveState(parent, p3, auth, CsvManager.ToItem<SiteReport>(new[] {
                        new []{ "date", "domain", "cost", "click", "impression", "ctr", "cpc", "conversion", "presaleConv", "cpa", "convRate" }
                    }), (a, d) => DataManager.SaveSiteReportData(a, d?.Select(c => c.Map<SiteDayReport>()).ToArray()) ?? 0, csv =>
                    {
                        // The task id comes from the CSV's account column, and the platform is
                        // fixed to Plats.Huichuan.
                        var head = new SiteReport();
                        head.Task.TaskId = (long)csv[new[] { CsvLanguage.Account } ];
                        head.Task.Plat = (int)Plats.Huichuan;
                        return head;
                    }, authHuichuan, "8"));
        }

    }
}
