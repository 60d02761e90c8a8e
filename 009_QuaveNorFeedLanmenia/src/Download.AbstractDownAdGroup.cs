/*
 * Loads the ad-group report file from the download step into several stores, with each reader
 * picking its own column list out of the same CSV. Every method returns what parent.Now returns
 * for a SaveState call with the level label "2", which SaveState writes into its error log when a
 * save fails. The plain and HrtBt readers both end in SaveAdGroupReportData. The Ocpc and Ocpi
 * readers save into the OCPC pay and paid stores that the other report levels also fill.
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
        /// Maps the ad-group columns into AdGroupReport rows, including bid, the status fields and
        /// the cost3, click3, conversion3 and impression3 metrics, then converts each row to
        /// AdGroupDayReport before saving. A null result from the save method becomes 0 through ??.
        /// </summary>
        private bool AbstractDownAdGroup(IProgress parent, Auth auth, DownReport down, AuthVelsalix authHuichuan, IProgress p3)
        {
            return parent.Now(() => SaveState(parent, p3, auth, CsvManager.ToItem<AdGroupReport>(new[] {
                        new []{ "date", "opentype", "cost", "click", "impression", "ctr", "cpc", "conversion", "cpa", "convRate", "planid", "bid", "adgroupStatus", "featureStatus", "adCreativeStatus", "acceptStatus", "ideaStatus", "conversionType", "cost3", "click3", "conversion3", "impression3", "deviceNum" }
                    }), (a, d) => DataManager.SaveAdGroupReportData(a, d?.Select(c => c.Map<AdGroupDayReport>()).ToArray()) ?? 0, csv =>
                    {
                        // As in every reader here, the header's task id is read from the CSV's
                        // account column, not from an ad-group column. The platform is fixed to
                        // Plats.Huichuan.
                        var head = new AdGroupReport();
                        head.Task.TaskId = (long)csv[new[] { CsvLanguage.Account } ];
                        head.Task.Plat = (int)Plats.Huichuan;
                        return head;
                    }, authHuichuan, "2"));
        }

        /// <summary>
        /// Uses the column list of AbstractDownAdGroup with the eight video-play fields appended
        /// after deviceNum. The rows go to the same AdGroupDayReport store.
        /// </summary>
        private bool AbstractDownAdGroupHrtBt(IProgress parent, Auth auth, DownReport down, AuthVelsalix authHuichuan, IProgress p3)
        {
            return parent.Now(() => SaveState(parent, p3, auth, CsvManager.ToItem<AdGroupReport>(new[] {
                        new []{ "date", "opentype", "cost", "click", "impression", "ctr", "cpc", "conversion", "cpa", "convRate", "planid", "bid", "adgroupStatus", "featureStatus", "adCreativeStatus", "acceptStatus", "ideaStatus", "conversionType", "cost3", "click3", "conversion3", "impression3", "deviceNum", "videoType", "videoPlayStart", "videoPlayEnd", "videoPlay25", "videoPlay50", "videoPlay75", "videoPlay100", "videoPlayAvgTime" }
                    }), (a, d) => DataManager.SaveAdGroupReportData(a, d?.Select(c => c.Map<AdGroupDayReport>()).ToArray()) ?? 0, csv =>
                    {
                        var head = new AdGroupReport();
                        head.Task.TaskId = (long)csv[new[] { CsvLanguage.Account } ];
                        head.Task.Plat = (int)Plats.Huichuan;
                        return head;
                    }, authHuichuan, "2"));
        }

        /// <summary>
        /// Same ten-column OcpcPay reader as at the account level. Only the level label "2"
        /// differs, and it tells SaveState's failure log which level failed.
        /// </summary>
        private bool AbstractDownAdGroupOcpc(IProgress parent, Auth auth, DownReport down, AuthVelsalix authHuichuan, IProgress p3)
        {
            return parent.Now(() => SaveState(parent, p3, auth, CsvManager.ToItem<OcpcPayReport>(new[] {
                        new []{ "date", "cost", "click", "impression", "ctr", "cpc", "conversion", "presaleConv", "cpa", "convRate" }
                    }), (a, d) => DataManager.SaveOcpcPayReportData(a, d?.Select(c => c.Map<OcpcPayDayReport>()).ToArray()) ?? 0, csv =>
                    {
                        var head = new OcpcPayReport();
                        head.Task.TaskId = (long)csv[new[] { CsvLanguage.Account } ];
                        head.Task.Plat = (int)Plats.Huichuan;
                        return head;
                    }, authHuichuan, "2"));
        }

        /// <summary>
        /// OcpcPaid reader whose column list ends with adgroupId after the shared paid columns, so
        /// each paid row carries an ad-group id.
        /// </summary>
        private bool AbstractDownAdGroupOcpi(IProgress parent, Auth auth, DownReport down, AuthVelsalix authHuichuan, IProgress p3)
        {
            return parent.Now(() => SaveState(parent, p3, auth, CsvManager.ToItem<OcpcPaidReport>(new[] {
                        new []{ "date", "cost", "click", "impression", "ctr", "cpc", "conversion", "presaleConv", "cpa", "convRate", "planid", "phone", "network", "source", "purchaseRatio", "provider", "connection", "nexta", "informationFlowSource", "location", "conn", "netType", "crowdType", "channel", "conversionType", "queries", "pageKind", "clickArea", "adgroupId" }
                    }), (a, d) => DataManager.SaveOcpcPaidReportData(a, d?.Select(c => c.Map<OcpcPaidDayReport>()).ToArray()) ?? 0, csv =>
                    {
                        var head = new OcpcPaidReport();
                        head.Task.TaskId = (long)csv[new[] { CsvLanguage.Account } ];
                        head.Task.Plat = (int)Plats.Huichuan;
                        return head;
                    }, authHuichuan, "2"));
        }

    }
}
