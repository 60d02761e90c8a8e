/*
 * Stores the search-query report as QueryReport rows. Its column list differs from every other
 * reader's: it starts with queryTop30 and queryDate instead of date, and ends with word. DataApply
 * requests this report with aggType "word". Rows are mapped to QueryDayReport and saved with
 * SaveQueryReportData, with a null result counting as 0. The level label "11" names the query
 * level in SaveState's failure log.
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
        private bool AbstractDownQuery(IProgress parent, Auth auth, DownReport down, AuthVelsalix authHuichuan, IProgress p3)
        {
            return parent.Now(() => SaveState(parent, p3, auth, CsvManager.ToItem<QueryReport>(new[] {
                        new []{ "queryTop30", "queryDate", "planId", "matchType", "keywordId", "cost", "click", "impression", "ctr", "cpc", "conversion", "cpa", "convRate", "word" }
                    }), (a, d) => DataManager.SaveQueryReportData(a, d?.Select(c => c.Map<QueryDayReport>()).ToArray()) ?? 0, csv =>
                    {
                        // The task id comes from the CSV's account column, and the platform is
                        // fixed to Plats.Huichuan.
                        var head = new QueryReport();
                        head.Task.TaskId = (long)csv[new[] { CsvLanguage.Account } ];
                        head.Task.Plat = (int)Plats.Huichuan;
                        return head;
                    }, authHuichuan, "11"));
        }

    }
}
