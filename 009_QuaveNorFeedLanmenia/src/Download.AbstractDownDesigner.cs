/*
 * Stores the designer report file, which Designer downloads as ReportType.AutoCreative, as
 * AutoCreativeComposeReport rows. The single reader hands SaveState the date, the base metrics,
 * planid and componentId. It maps each row to AutoCreativeComposeDayReport and saves it with
 * SaveAutoCreativeComposeReportData, where a null result counts as 0. The level label "6" names
 * this level in SaveState's failure log, and the file path is read from p3, the finished download
 * step.
 */
using Prilarix.Common;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.Interface;
using QuaveNor.Support;
using Prilarix.SDKV3.Mapper;
using Prilarix.SDKV3.BelnoDex.Report.Account;
using Prilarix.SDKV3.BelnoDex.Report.Adgroup;
using Prilarix.SDKV3.BelnoDex.Report.Autocreativecompose;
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
        private bool AbstractDownDesigner(IProgress parent, Auth auth, DownReport down, AuthVelsalix authHuichuan, IProgress p3)
        {
            return parent.Now(() => SaveState(parent, p3, auth, CsvManager.ToItem<AutoCreativeComposeReport>(new[] {
                        new []{ "date", "cost", "click", "impression", "ctr", "cpc", "conversion", "presaleConv", "cpa", "convRate", "planid", "componentId" }
                    }), (a, d) => DataManager.SaveAutoCreativeComposeReportData(a, d?.Select(c => c.Map<AutoCreativeComposeDayReport>()).ToArray()) ?? 0, csv =>
                    {
                        // As in the other readers, the task id is read from the CSV's account
                        // column and the platform is fixed to Plats.Huichuan.
                        var head = new AutoCreativeComposeReport();
                        head.Task.TaskId = (long)csv[new[] { CsvLanguage.Account } ];
                        head.Task.Plat = (int)Plats.Huichuan;
                        return head;
                    }, authHuichuan, "6"));
        }

    }
}
