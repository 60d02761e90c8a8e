/*
 * Stores the keyword report file through four SaveState readers that all take their file path from
 * p3 and carry the level label "5". The plain and HrtBt readers save KeywordReport rows as
 * KeywordDayReport. The Ocpc and Ocpi readers save into the OCPC pay and paid stores shared with
 * the other levels. Every reader maps the parsed rows with Map before its DataManager save call,
 * and turns a null save result into 0 before SaveState sees it.
 */
using Prilarix.Common;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.Interface;
using QuaveNor.Support;
using Prilarix.SDKV3.Mapper;
using Prilarix.SDKV3.BelnoDex.Report.Account;
using Prilarix.SDKV3.BelnoDex.Report.Adgroup;
using Prilarix.SDKV3.BelnoDex.Report.Autocreative;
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
        /// Keyword columns add the keyword text and keywordid, PC and mobile prices, show and
        /// destination URLs, bid and keyword states, and the PC and mobile review states. They also
        /// add the match scope in two forms and three industry price tiers for each device,
        /// followed by visitPage and enterpriseWebsite. Rows are saved through
        /// SaveKeywordReportData as KeywordDayReport.
        /// </summary>
        private bool AbstractDownKeyword(IProgress parent, Auth auth, DownReport down, AuthVelsalix authHuichuan, IProgress p3)
        {
            return parent.Now(() => SaveState(parent, p3, auth, CsvManager.ToItem<KeywordReport>(new[] {
                        new []{ "date", "opentype", "cost", "click", "impression", "ctr", "cpc", "conversion", "cpa", "convRate", "keyword", "keywordid", "planid", "pcPrice", "pcShowUrl", "pcDestinationUrl", "mobilePrice", "bidState", "keywordState", "pcReviewStatus", "mobileReviewStatus", "matchScope", "matchScopeTrans", "pcFirstIndustryPrice", "pcSecondIndustryPrice", "pcThirdIndustryPrice", "mobileFirstIndustryPrice", "mobileSecondIndustryPrice", "mobileThirdIndustryPrice", "visitPage", "enterpriseWebsite" }
                    }), (a, d) => DataManager.SaveKeywordReportData(a, d?.Select(c => c.Map<KeywordDayReport>()).ToArray()) ?? 0, csv =>
                    {
                        // As in the other readers, the task id is read from the CSV's account
                        // column rather than from keywordid, and the platform is fixed to
                        // Plats.Huichuan.
                        var head = new KeywordReport();
                        head.Task.TaskId = (long)csv[new[] { CsvLanguage.Account } ];
                        head.Task.Plat = (int)Plats.Huichuan;
                        return head;
                    }, authHuichuan, "5"));
        }

        /// <summary>
        /// Uses the base keyword column list with the eight video-play fields appended after
        /// enterpriseWebsite. Rows go to the same KeywordDayReport store, so the two readers fill
        /// different columns from one file.
        /// </summary>
        private bool AbstractDownKeywordHrtBt(IProgress parent, Auth auth, DownReport down, AuthVelsalix authHuichuan, IProgress p3)
        {
            return parent.Now(() => SaveState(parent, p3, auth, CsvManager.ToItem<KeywordReport>(new[] {
                        new []{ "date", "opentype", "cost", "click", "impression", "ctr", "cpc", "conversion", "cpa", "convRate", "keyword", "keywordid", "planid", "pcPrice", "pcShowUrl", "pcDestinationUrl", "mobilePrice", "bidState", "keywordState", "pcReviewStatus", "mobileReviewStatus", "matchScope", "matchScopeTrans", "pcFirstIndustryPrice", "pcSecondIndustryPrice", "pcThirdIndustryPrice", "mobileFirstIndustryPrice", "mobileSecondIndustryPrice", "mobileThirdIndustryPrice", "visitPage", "enterpriseWebsite", "videoType", "videoPlayStart", "videoPlayEnd", "videoPlay25", "videoPlay50", "videoPlay75", "videoPlay100", "videoPlayAvgTime" }
                    }), (a, d) => DataManager.SaveKeywordReportData(a, d?.Select(c => c.Map<KeywordDayReport>()).ToArray()) ?? 0, csv =>
                    {
                        var head = new KeywordReport();
                        head.Task.TaskId = (long)csv[new[] { CsvLanguage.Account } ];
                        head.Task.Plat = (int)Plats.Huichuan;
                        return head;
                    }, authHuichuan, "5"));
        }

        /// <summary>
        /// Ten-column OcpcPay reader, identical in shape at every level. The "5" label tells the
        /// failure log that this is the keyword level.
        /// </summary>
        private bool AbstractDownKeywordOcpc(IProgress parent, Auth auth, DownReport down, AuthVelsalix authHuichuan, IProgress p3)
        {
            return parent.Now(() => SaveState(parent, p3, auth, CsvManager.ToItem<OcpcPayReport>(new[] {
                        new []{ "date", "cost", "click", "impression", "ctr", "cpc", "conversion", "presaleConv", "cpa", "convRate" }
                    }), (a, d) => DataManager.SaveOcpcPayReportData(a, d?.Select(c => c.Map<OcpcPayDayReport>()).ToArray()) ?? 0, csv =>
                    {
                        var head = new OcpcPayReport();
                        head.Task.TaskId = (long)csv[new[] { CsvLanguage.Account } ];
                        head.Task.Plat = (int)Plats.Huichuan;
                        return head;
                    }, authHuichuan, "5"));
        }

        /// <summary>
        /// Paid reader whose list ends with keyword and keywordid after the shared paid columns, so
        /// each paid row carries the keyword text and id.
        /// </summary>
        private bool AbstractDownKeywordOcpi(IProgress parent, Auth auth, DownReport down, AuthVelsalix authHuichuan, IProgress p3)
        {
            return parent.Now(() => SaveState(parent, p3, auth, CsvManager.ToItem<OcpcPaidReport>(new[] {
                        new []{ "date", "cost", "click", "impression", "ctr", "cpc", "conversion", "presaleConv", "cpa", "convRate", "planid", "phone", "network", "source", "purchaseRatio", "provider", "connection", "nexta", "informationFlowSource", "location", "conn", "netType", "crowdType", "channel", "conversionType", "queries", "pageKind", "clickArea", "keyword", "keywordid" }
                    }), (a, d) => DataManager.SaveOcpcPaidReportData(a, d?.Select(c => c.Map<OcpcPaidDayReport>()).ToArray()) ?? 0, csv =>
                    {
                        var head = new OcpcPaidReport();
                        head.Task.TaskId = (long)csv[new[] { CsvLanguage.Account } ];
                        head.Task.Plat = (int)Plats.Huichuan;
                        return head;
                    }, authHuichuan, "5"));
        }

    }
}
