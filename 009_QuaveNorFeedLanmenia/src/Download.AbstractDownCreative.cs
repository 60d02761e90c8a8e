/*
 * Stores the creative-level report file through four SaveState readers that share the file path p3
 * holds and the level label "4". The readers differ in record type and columns: CreativeReport
 * with or without video-play fields, plus the OCPC pay and paid types. The paid list ends with
 * adgroupFeedId and ideaId. Each reader converts parsed rows with Map before calling its
 * DataManager save method, and counts a null save result as 0.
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
        /// Creative columns carry planid, adgroupFeedId and ideaId, the contact counters from
        /// visitPage to callPhone, adgroupCreativeStatus, materialDepict, and the cost3 to
        /// impression3 metrics. Rows are saved as CreativeDayReport records.
        /// </summary>
        private bool AbstractDownCreative(IProgress parent, Auth auth, DownReport down, AuthVelsalix authHuichuan, IProgress p3)
        {
            return parent.Now(() => SaveState(parent, p3, auth, CsvManager.ToItem<CreativeReport>(new[] {
                        new []{ "date", "opentype", "cost", "click", "impression", "ctr", "cpc", "conversion", "cpa", "convRate", "planid", "adgroupFeedId", "ideaId", "visitPage", "enterpriseWebsite", "mediaPlatform", "consultPhone", "purchaseRateDesc", "weixin", "sms", "phone", "callPhone", "adgroupCreativeStatus", "materialDepict", "conversionType", "cost3", "click3", "conversion3", "impression3", "deviceNum" }
                    }), (a, d) => DataManager.SaveCreativeReportData(a, d?.Select(c => c.Map<CreativeDayReport>()).ToArray()) ?? 0, csv =>
                    {
                        // The task id comes from the CSV's account column and the platform is
                        // fixed to Plats.Huichuan, the same as in the other readers of this file.
                        var head = new CreativeReport();
                        head.Task.TaskId = (long)csv[new[] { CsvLanguage.Account } ];
                        head.Task.Plat = (int)Plats.Huichuan;
                        return head;
                    }, authHuichuan, "4"));
        }

        /// <summary>
        /// Compared with AbstractDownCreative, this list drops conversionType, the cost3 to
        /// impression3 metrics and deviceNum, and adds the video-play fields. The two readers
        /// therefore fill different columns of the same CreativeDayReport store from one file.
        /// </summary>
        private bool AbstractDownCreativeHrtBt(IProgress parent, Auth auth, DownReport down, AuthVelsalix authHuichuan, IProgress p3)
        {
            return parent.Now(() => SaveState(parent, p3, auth, CsvManager.ToItem<CreativeReport>(new[] {
                        new []{ "date", "opentype", "cost", "click", "impression", "ctr", "cpc", "conversion", "cpa", "convRate", "planid", "adgroupFeedId", "ideaId", "visitPage", "enterpriseWebsite", "mediaPlatform", "consultPhone", "purchaseRateDesc", "weixin", "sms", "phone", "callPhone", "adgroupCreativeStatus", "materialDepict", "videoType", "videoPlayStart", "videoPlayEnd", "videoPlay25", "videoPlay50", "videoPlay75", "videoPlay100", "videoPlayAvgTime" }
                    }), (a, d) => DataManager.SaveCreativeReportData(a, d?.Select(c => c.Map<CreativeDayReport>()).ToArray()) ?? 0, csv =>
                    {
                        var head = new CreativeReport();
                        head.Task.TaskId = (long)csv[new[] { CsvLanguage.Account }];
                        head.Task.Plat = (int)Plats.Huichuan;
                        return head;
                    }, authHuichuan, "4"));
        }

        /// <summary>
        /// OcpcPay reader for the creative level, with the same ten columns as every other level;
        /// the "4" label is its only difference.
        /// </summary>
        private bool AbstractDownCreativeOcpc(IProgress parent, Auth auth, DownReport down, AuthVelsalix authHuichuan, IProgress p3)
        {
            return parent.Now(() => SaveState(parent, p3, auth, CsvManager.ToItem<OcpcPayReport>(new[] {
                        new []{ "date", "cost", "click", "impression", "ctr", "cpc", "conversion", "presaleConv", "cpa", "convRate" }
                    }), (a, d) => DataManager.SaveOcpcPayReportData(a, d?.Select(c => c.Map<OcpcPayDayReport>()).ToArray()) ?? 0, csv =>
                    {
                        var head = new OcpcPayReport();
                        head.Task.TaskId = (long)csv[new[] { CsvLanguage.Account } ];
                        head.Task.Plat = (int)Plats.Huichuan;
                        return head;
                    }, authHuichuan, "4"));
        }

        /// <summary>
        /// Paid reader that appends adgroupFeedId and ideaId to the shared paid columns, so each
        /// OcpcPaidDayReport row keeps both ids.
        /// </summary>
        private bool AbstractDownCreativeOcpi(IProgress parent, Auth auth, DownReport down, AuthVelsalix authHuichuan, IProgress p3)
        {
            return parent.Now(() => SaveState(parent, p3, auth, CsvManager.ToItem<OcpcPaidReport>(new[] {
                        new []{ "date", "cost", "click", "impression", "ctr", "cpc", "conversion", "presaleConv", "cpa", "convRate", "planid", "phone", "network", "source", "purchaseRatio", "provider", "connection", "nexta", "informationFlowSource", "location", "conn", "netType", "crowdType", "channel", "conversionType", "queries", "pageKind", "clickArea", "adgroupFeedId", "ideaId" }
                    }), (a, d) => DataManager.SaveOcpcPaidReportData(a, d?.Select(c => c.Map<OcpcPaidDayReport>()).ToArray()) ?? 0, csv =>
                    {
                        var head = new OcpcPaidReport();
                        head.Task.TaskId = (long)csv[new[] { CsvLanguage.Account } ];
                        head.Task.Plat = (int)Plats.Huichuan;
                        return head;
                    }, authHuichuan, "4"));
        }

    }
}
