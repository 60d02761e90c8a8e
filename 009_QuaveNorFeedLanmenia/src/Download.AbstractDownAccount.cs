/*
 * Turns the downloaded account-level report file into stored rows, using four readers that differ
 * only in the columns they pick and the record type they save. Each method wraps one SaveState
 * call in parent.Now. It hands over a column list for CsvManager.ToItem, a save function that maps
 * every parsed row to a day-report type and passes the array to a DataManager save method, a
 * header factory, and the level label "1". The file path comes from p3, the progress step that
 * finished the download, so these readers only make sense after that step has ended.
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
        /// Reads the account columns without video metrics into AccountReport rows and saves them
        /// as AccountDayReport records. If SaveAccountReportData returns null, the ?? turns the
        /// count into 0. If the parsed sequence is null, d?. passes null on to the save call
        /// instead of throwing at Select.
        /// </summary>
        private bool AbstractDownAccount(IProgress parent, Auth auth, DownReport down, AuthVelsalix authHuichuan, IProgress p3)
        {
            return parent.Now(() => SaveState(parent, p3, auth, CsvManager.ToItem<AccountReport>(new[] {
                        new []{ "date", "cost", "click", "impression", "ctr", "cpc", "conversion", "presaleConv", "cpa", "convRate",  "weight", "visitPage", "enterpriseWebsite", "mediaPlatform", "consultPhone", "purchaseRateDesc", "weixin", "sms", "phone", "callPhone", "tel" }
                    }), (a, d) => DataManager.SaveAccountReportData(a, d?.Select(c => c.Map<AccountDayReport>()).ToArray()) ?? 0, csv =>
                    {
                        // Header record for the batch: its task id comes from the CSV's account
                        // column and its platform is fixed to Plats.Huichuan. All four readers in
                        // this file build it the same way.
                        var head = new AccountReport();
                        head.Task.TaskId = (long)csv[new[] { CsvLanguage.Account } ];
                        head.Task.Plat = (int)Plats.Huichuan;
                        return head;
                    }, authHuichuan, "1"));
        }

        /// <summary>
        /// Same as AbstractDownAccount, except that the column list places the video-play fields,
        /// videoType through videoPlayAvgTime, between convRate and weight. Rows therefore keep
        /// their playback counters, and they still go through SaveAccountReportData into the
        /// AccountDayReport store.
        /// </summary>
        private bool AbstractDownAccountHrtBt(IProgress parent, Auth auth, DownReport down, AuthVelsalix authHuichuan, IProgress p3)
        {
            return parent.Now(() => SaveState(parent, p3, auth, CsvManager.ToItem<AccountReport>(new[] {
                        new []{ "date", "cost", "click", "impression", "ctr", "cpc", "conversion", "presaleConv", "cpa", "convRate", "videoType", "videoPlayStart", "videoPlayEnd", "videoPlay25", "videoPlay50", "videoPlay75", "videoPlay100", "videoPlayAvgTime", "weight", "visitPage", "enterpriseWebsite", "mediaPlatform", "consultPhone", "purchaseRateDesc", "weixin", "sms", "phone", "callPhone", "tel" }
                    }), (a, d) => DataManager.SaveAccountReportData(a, d?.Select(c => c.Map<AccountDayReport>()).ToArray()) ?? 0, csv =>
                    {
                        var head = new AccountReport();
                        head.Task.TaskId = (long)csv[new[] { CsvLanguage.Account } ];
                        head.Task.Plat = (int)Plats.Huichuan;
                        return head;
                    }, authHuichuan, "1"));
        }

        /// <summary>
        /// Reads only the ten base metrics, date through convRate, as OcpcPayReport rows and saves
        /// them through SaveOcpcPayReportData. The "1" label marks a failure from this reader as
        /// account level in SaveState's error log.
        /// </summary>
        private bool AbstractDownAccountOcpc(IProgress parent, Auth auth, DownReport down, AuthVelsalix authHuichuan, IProgress p3)
        {
            return parent.Now(() => SaveState(parent, p3, auth, CsvManager.ToItem<OcpcPayReport>(new[] {
                        new []{ "date", "cost", "click", "impression", "ctr", "cpc", "conversion", "presaleConv", "cpa", "convRate" }
                    }), (a, d) => DataManager.SaveOcpcPayReportData(a, d?.Select(c => c.Map<OcpcPayDayReport>()).ToArray()) ?? 0, csv =>
                    {
                        var head = new OcpcPayReport();
                        head.Task.TaskId = (long)csv[new[] { CsvLanguage.Account } ];
                        head.Task.Plat = (int)Plats.Huichuan;
                        return head;
                    }, authHuichuan, "1"));
        }

        /// <summary>
        /// Reads the base metrics plus plan, device, network, channel and click-area fields as
        /// OcpcPaidReport rows, saved as OcpcPaidDayReport. Of the Ocpi readers, this list alone
        /// ends with thirdClick and secondClick.
        /// </summary>
        private bool AbstractDownAccountOcpi(IProgress parent, Auth auth, DownReport down, AuthVelsalix authHuichuan, IProgress p3)
        {
            return parent.Now(() => SaveState(parent, p3, auth, CsvManager.ToItem<OcpcPaidReport>(new[] {
                        new []{ "date", "cost", "click", "impression", "ctr", "cpc", "conversion", "presaleConv", "cpa", "convRate", "planid", "phone", "network", "source", "purchaseRatio", "provider", "connection", "nexta", "informationFlowSource", "location", "conn", "netType", "crowdType", "channel", "conversionType", "queries", "pageKind", "clickArea", "thirdClick", "secondClick" }
                    }), (a, d) => DataManager.SaveOcpcPaidReportData(a, d?.Select(c => c.Map<OcpcPaidDayReport>()).ToArray()) ?? 0, csv =>
                    {
                        var head = new OcpcPaidReport();
                        head.Task.TaskId = (long)csv[new[] { CsvLanguage.Account } ];
                        head.Task.Plat = (int)Plats.Huichuan;
                        return head;
                    }, authHuichuan, "1"));
        }

    }
}
