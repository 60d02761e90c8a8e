/*
 * Stores the campaign report file and rebuilds per-campaign daily totals from rows already stored.
 * Four readers (plain, HrtBt, Ocpc, Ocpi) each hand SaveState a column list, a row mapper and the
 * level label "3", and all read the file whose path p3 carries. AbstractDownCampaignJoinUp does
 * not read that file. It queries DataManager for stored campaign day reports of the accounts
 * DataJoin returns for today, groups them by campaign and date, looks up each campaign's name, and
 * saves the grouped rows back.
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
        /// <summary>
        /// Campaign columns add plan, planid, budget and campaignStatus to the shared metrics. Rows
        /// are mapped to CampaignDayReport and saved with SaveCampaignReportData, and a null save
        /// result counts as 0.
        /// </summary>
        private bool AbstractDownCampaign(IProgress parent, Auth auth, DownReport down, AuthVelsalix authHuichuan, IProgress p3)
        {
            return parent.Now(() => SaveState(parent, p3, auth, CsvManager.ToItem<CampaignReport>(new[] {
                        new []{ "date", "opentype", "cost", "click", "impression", "ctr", "cpc", "conversion", "cpa", "convRate", "plan", "planid", "budget", "campaignStatus", "featureStatus", "adCreativeStatus", "acceptStatus", "ideaStatus", "conversionType", "cost3", "click3", "conversion3", "impression3", "deviceNum" }
                    }), (a, d) => DataManager.SaveCampaignReportData(a, d?.Select(c => c.Map<CampaignDayReport>()).ToArray()) ?? 0, csv =>
                    {
                        var head = new CampaignReport();
                        head.Task.TaskId = (long)csv[new[] { CsvLanguage.Account } ];
                        head.Task.Plat = (int)Plats.Huichuan;
                        return head;
                    }, authHuichuan, "3"));
        }

        /// <summary>
        /// Same as AbstractDownCampaign, with the eight video-play fields appended after deviceNum.
        /// </summary>
        private bool AbstractDownCampaignHrtBt(IProgress parent, Auth auth, DownReport down, AuthVelsalix authHuichuan, IProgress p3)
        {
            return parent.Now(() => SaveState(parent, p3, auth, CsvManager.ToItem<CampaignReport>(new[] {
                        new []{ "date", "opentype", "cost", "click", "impression", "ctr", "cpc", "conversion", "cpa", "convRate", "plan", "planid", "budget", "campaignStatus", "featureStatus", "adCreativeStatus", "acceptStatus", "ideaStatus", "conversionType", "cost3", "click3", "conversion3", "impression3", "deviceNum", "videoType", "videoPlayStart", "videoPlayEnd", "videoPlay25", "videoPlay50", "videoPlay75", "videoPlay100", "videoPlayAvgTime" }
                    }), (a, d) => DataManager.SaveCampaignReportData(a, d?.Select(c => c.Map<CampaignDayReport>()).ToArray()) ?? 0, csv =>
                    {
                        var head = new CampaignReport();
                        head.Task.TaskId = (long)csv[new[] { CsvLanguage.Account } ];
                        head.Task.Plat = (int)Plats.Huichuan;
                        return head;
                    }, authHuichuan, "3"));
        }

        /// <summary>
        /// Ten-column OcpcPay reader, shaped the same at every level; only the label "3" differs.
        /// </summary>
        private bool AbstractDownCampaignOcpc(IProgress parent, Auth auth, DownReport down, AuthVelsalix authHuichuan, IProgress p3)
        {
            return parent.Now(() => SaveState(parent, p3, auth, CsvManager.ToItem<OcpcPayReport>(new[] {
                        new []{ "date", "cost", "click", "impression", "ctr", "cpc", "conversion", "presaleConv", "cpa", "convRate" }
                    }), (a, d) => DataManager.SaveOcpcPayReportData(a, d?.Select(c => c.Map<OcpcPayDayReport>()).ToArray()) ?? 0, csv =>
                    {
                        var head = new OcpcPayReport();
                        head.Task.TaskId = (long)csv[new[] { CsvLanguage.Account } ];
                        head.Task.Plat = (int)Plats.Huichuan;
                        return head;
                    }, authHuichuan, "3"));
        }

        /// <summary>
        /// OcpcPaid reader with the shared paid columns ending at clickArea. It adds no ad-group,
        /// creative or keyword id column, unlike the readers at those levels.
        /// </summary>
        private bool AbstractDownCampaignOcpi(IProgress parent, Auth auth, DownReport down, AuthVelsalix authHuichuan, IProgress p3)
        {
            return parent.Now(() => SaveState(parent, p3, auth, CsvManager.ToItem<OcpcPaidReport>(new[] {
                        new []{ "date", "cost", "click", "impression", "ctr", "cpc", "conversion", "presaleConv", "cpa", "convRate", "planid", "phone", "network", "source", "purchaseRatio", "provider", "connection", "nexta", "informationFlowSource", "location", "conn", "netType", "crowdType", "channel", "conversionType", "queries", "pageKind", "clickArea" }
                    }), (a, d) => DataManager.SaveOcpcPaidReportData(a, d?.Select(c => c.Map<OcpcPaidDayReport>()).ToArray()) ?? 0, csv =>
                    {
                        var head = new OcpcPaidReport();
                        head.Task.TaskId = (long)csv[new[] { CsvLanguage.Account } ];
                        head.Task.Plat = (int)Plats.Huichuan;
                        return head;
                    }, authHuichuan, "3"));
        }

        /// <summary>
        /// Aggregates stored campaign day reports and saves them again with campaign names filled
        /// in. The query limits rows to the account ids DataJoin.Ids gives for AreaType.Today,
        /// groups them by UnitId and Date, and sums cost, clicks, conversions and impressions. The
        /// cost3 to impression3 columns are requested with a 0 argument rather than summed. The
        /// method returns true whenever these steps complete.
        /// </summary>
        private bool AbstractDownCampaignJoinUp(IProgress parent, Auth auth, DownReport down, AuthVelsalix authHuichuan, IProgress p3)
        {
            return parent.Now(() =>
            {
                var data = DataManager.GetCampaignDayReports(auth, p => p.WhereIn(t => t.AccountId, DataJoin.Ids(auth, AreaType.Today)).GroupBy(t => new { t.UnitId, t.Date })
                    .Column(t => t.UnitId)
                    .Column(t => t.Date)
                    .Sum(t => t.Cost)
                    .Sum(t => t.Click)
                    .Sum(t => t.Conversion)
                    .Sum(t => t.Impression)
                    .Column(t => t.Cost3, 0)
                    .Column(t => t.Click3, 0)
                    .Column(t => t.Conversion3, 0)
                    .Column(t => t.Impression3, 0)
                    .Column(t => t.ConversionType),
                    null, false);
                // Fetches only campaigns whose id appears among the grouped rows' UnitId values,
                // keeping id, name and UpdateTsSuper for the name lookup below.
                var campaigns = DataManager.GetCampaigns(auth, p => p.WhereIn(t => t.CampaignId, data.Select(t => t.UnitId))
                .Select(t => new
                {
                    t.CampaignId,
                    t.Name,
                    t.UpdateTsSuper
                }));
                // parent.ForEach hands the grouped rows to the lambda as collections. Each
                // collection is saved through SaveCampaignDayReports after every row's UnitName
                // has been set.
                parent.ForEach<CampaignDayReport>(data, datas => DataManager.SaveCampaignDayReports(auth, datas.Select(t =>
                {
                    // Prefers the last matching campaign record whose UpdateTsSuper plus 30
                    // minutes is no later than the row's Date. Example: records updated at 09:00
                    // and 15:00 and a row dated 12:00 give 09:30 <= 12:00 and 15:30 > 12:00, so
                    // the 09:00 record's name is used.
                    var report = campaigns?.LastOrDefault(a => a.CampaignId == t.UnitId && a.UpdateTsSuper.AddMinutes(30) <= (DateTime?)t.Date);
                    // When no record was updated at least 30 minutes before the row's date, this
                    // falls back to the last record with the same id, in the order the query
                    // returned them. With a null list or no match at all, the row keeps the
                    // UnitName it already had.
                    if (report == null)
                        report = campaigns?.LastOrDefault(a => a.CampaignId == t.UnitId);
                    if (report != null)
                        t.UnitName = report.Name ;
                    return t;
                }).ToArray()), 600);
                return true;
            });
        }

    }
}
