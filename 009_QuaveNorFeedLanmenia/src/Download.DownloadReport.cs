/*
 * Builds and runs progress-tracked downloads of offline ad reports. Each public method hands a
 * report type, a time unit and storage callbacks to the private generic DownloadReport, which
 * attaches a four-stage Progress chain to a ProgressGroup. The first stage's run function does all
 * the work: it requests the report, polls for its files, downloads and parses the CSV, deletes the
 * stored rows for the date range, inserts the new rows and publishes counts. Later stages only
 * show progress text. The region methods only wire up the group, while the public
 * DownloadReport<T> also calls Run on it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.Interface;

namespace QuaveNor.Feed.Lanmenia
{
    /// <inheritdoc />
    /// <summary>
    /// 数据下载类（异步）
    /// </summary>
    public partial class Download : BasicApi, Interface.IDownload, ISyncDownload
    {
        /// <summary>
        /// Wires report type 20 with time unit 1; rows are built with useUseData set, so their
        /// dates come from the UseDate column, and they are stored through
        /// Report.AccountProvRegion. It does not run the group.
        /// </summary>
        public void DownloadAccountProvRegionReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            DownloadReport(auth, 20, 1, down, progressGroup, x => ToReport<AccountRegionReport>(x, null, true), Report.AccountProvRegion, x => x);
        }
        public void DownloadGroupRegionReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            // Same pipeline for report type 19, parsing GroupRegionReport rows and storing them
            // through Report.GroupRegion.
            DownloadReport(auth, 19, 1, down, progressGroup, x =>
            {
                var m = ToReport<GroupRegionReport>(x, null, true);
                return m;
            }, Report.GroupRegion, x => x);
        }
        public void DownloadGroupProvRegionReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            // Report type 21 reuses the GroupRegionReport row shape but stores through
            // Report.GroupProvRegion.
            DownloadReport(auth, 21, 1, down, progressGroup, x => ToReport<GroupRegionReport>(x, null, true), Report.GroupProvRegion, x => x);
        }

        /// <summary>
        /// Shared pipeline for one report type: request the report, poll until its file list is
        /// ready, download and parse the CSV, delete the range, then store the rows through funcIn.
        /// It only wires up the progress chain and its run function; the caller starts the group.
        /// </summary>
        private void DownloadReport<T>(Auth auth, int reportType, int UnitOfTime, DownReport m,
            ProgressGroup o,
            Func<CsvItems, T> funcItem,
            Func<Auth, T[], int> funcIn,
            Func<IEnumerable<T>, IEnumerable<T>> convert) where T : new()
        {
            // authHuichuan is used for every Offline API call below, while the original auth goes
            // to DeleteReport and funcIn.
            auth.TryAuthBelnoDex(out var authHuichuan);
            // The run closure captures the instance returned by Copy, not the caller's object, so
            // it reads the device and dates held by that copy when it runs.
            m = m.Copy();
            string level = string.Empty;
            // Only types 2, 10 and 13 get a level label; any other type, including those the
            // region methods pass, leaves it empty, so the stage titles carry no prefix.
            switch (reportType)
            {
                case 2:
                    level = ("创意");
                    break;
                case 10:
                    level = ("账户");
                    break;
                case 13:
                    level = ("关键词");
                    break;
                default:
                    break;
            }
            var getFile = new Progress("查询下载接口", null);

            var p2 = new Progress("解析" + level + "报告", null);
            var p3 = new Progress("保存" + level + "报告到数据当", null) { ValueType = ProgressValueType.Count };
            var p4 = new Progress("确认" + level + "报告保存完成", null) { };

            // The stages must be chained in this order, because the run function reaches later
            // stages only through q.Next, q.Next.Next and q.Next.Next.Next.
            getFile.SetNext(p2);
            p2.SetNext(p3);
            p3.SetNext(p4);

            o.SetChild(getFile, p2, p3, p4);
            // The group's own start function does nothing; the work is in
            // getFile.StartRunFunction.
            o.SetStartRunFunction((q) => { });

            getFile.StartRunFunction = (q) =>
            {
                // The call fills guid. A null or whitespace guid throws before the try block is
                // entered, so the catch-block cleanup does not run for that failure.
                Prilarix.Api.Offline.Download(authHuichuan, reportType, UnitOfTime, m.Device, m.StartDate, m.EndDate,
                   out var guid);
                if (string.IsNullOrWhiteSpace(guid))
                    throw new Exception("下载报告失败");
                try
                {
                    // FileList is called again every 5 seconds until it returns true; the loop has
                    // no attempt count.
                    var listed = Prilarix.Api.Offline.FileList(authHuichuan, guid, out var reportList);
                    while (!listed)
                    {
                        System.Threading.Thread.Sleep(5000);
                        listed = Prilarix.Api.Offline.FileList(authHuichuan, guid, out reportList);
                    }
                    // Setting the parse stage's Current to 1 marks the file list as found.
                    q.Next.Current = 1;
                    System.Threading.Thread.Sleep(1000);
                    // Only the first entry's ZipUrl is downloaded, and a failed download is
                    // retried every 5 seconds until it succeeds.
                    var downloaded = Prilarix.Common.Http.Download(reportList[0]["ZipUrl"], out var reportCsvByte);
                    while (!downloaded)
                    {
                        System.Threading.Thread.Sleep(5000);
                        downloaded = Prilarix.Common.Http.Download(reportList[0]["ZipUrl"], out reportCsvByte);
                    }

                    var csvs = CsvItems.Load(reportCsvByte);
                    // The save stage's Max becomes the row count, and the loop below advances its
                    // Current once per row. For example, 250 rows end at 250 of 250.
                    q.Next.Next.Max = csvs.Length;

                    List<T> l = new List<T>();
                    foreach (var c in csvs)
                    {
                        q.Next.Next.Current++;
                        var a = funcItem(c);
                        l.Add(a);
                    }
                    // The range delete runs first and the rows are stored afterwards. The insert count
                    // comes from funcIn, and the delete count comes from DeleteReport for the same
                    // report type and date range.
                    var delete = DeleteReport(auth, reportType, m.StartDate.Date, m.EndDate.Date,
                        q.Next.Next.Next);
                    // When convert is null, the rows are stored unchanged. Every caller in this
                    // class passes the identity lambda.
                    var add_count = funcIn(auth, (convert == null ? l : convert(l)).ToArray());

                    // The confirm stage's Max is set only after the insert, so its description
                    // divides by whatever Max held before that point.
                    q.Next.Next.Next.Max = csvs.Length;

                    // The keys "add" and "delete" are the ones the save stage's description reads
                    // back through GetUsing.
                    q.Use("add", add_count);
                    q.Use("delete", delete);
                    q.Use("plan", csvs.Length);
                }
                catch (Exception ex)
                {
                    // On any failure after the guid exists, the file list is queried once more. If
                    // it is available, the generated report files are deleted before the exception
                    // is rethrown.
                    if (Prilarix.Api.Offline.FileList(authHuichuan, guid, out var reportList))
                        Prilarix.Api.Offline.Delete(authHuichuan, reportList);
                    throw ex;
                }

            };
            // Shows the first stage's title without a percent, then its Percent formatted to two
            // decimals.
            getFile.SetProgressDescFunc((x) => $"{getFile.DescNoPercent} | {getFile.Percent.ToString(" 0.00")}");

            p2.SetProgressDescFunc((x) =>
            {
                // ss is the parse stage's Current as a percentage of its Max. It is combined with
                // that stage's own Percent through Maths.Percent and shown both as a formatted
                // string and rounded to two places.
                var ss = getFile.Next.Current * 100.0 / getFile.Next.Max;
                var m1 = Maths.Percent(ss, getFile.Next.Percent);
                return $"{getFile.DescNoPercent} | {getFile.Next.GetDescNoPercent()} | {getFile.Next.Next.GetDescNoPercent()} | {m1.ToString("0.00") + "%"}({Math.Round(m1, 2)})";
            });
            p3.SetProgressDescFunc((x) =>
            {
                // Shows the insert and delete counts stored by the run function; until they are
                // set, the text shows whatever GetUsing returns.
                var add = p3.GetUsing("add").ToString();
                var delete = p3.GetUsing("delete").ToString();
                return $"{getFile.DescNoPercent} | {getFile.Next.GetDescNoPercent()} | {getFile.Next.Next.GetDescNoPercent()} | {p3.DescNoPercent} | 统计 插入{add}条，删除{delete}条";
            });

            p4.SetProgressDescFunc((x) =>
            {
                // Shows the confirm stage's Current/Max ratio as a percentage, passed through
                // Maths.Percent with 0.01.
                var percent = Maths.Percent((p4.Current * 100.0 / p4.Max), 0.01);
                return $"{getFile.DescNoPercent} | {getFile.Next.GetDescNoPercent()} | {p4.DescNoPercent} | {percent.ToString(" 0.00")}";
            });
        }


        /// <summary>
        /// Chooses report type 2, 10 or 13 from down.CRType and splits off today. If EndDate is
        /// today, today gets its own group with time unit 0, and the rest of the range is fetched
        /// with unit 1. For example, a range from day 3 to today (day 5) becomes a today group plus
        /// a range group for days 3 to 4. The funcIn argument is not passed on; each branch stores
        /// through its own Report method.
        /// </summary>
        public void DownloadReport<T>(Auth auth, DownReport down, ProgressGroup progressGroup
            , Func<Auth, T[], int> funcIn)
        {
            if (down.CRType == EReportType.账户数据)
            {
                var funcItem = new Func<CsvItems, AccountReport>(x => ToReport<AccountReport>(x));

                ProgressGroup tCurrDayGroup = null;
                var now = DateTime.Now;
                if (down.EndDate.Date == now.Date)
                {
                    tCurrDayGroup = new ProgressGroup("当天账户数据", Array.Empty<IProgress>());
                    DownloadReport(auth, 2, 0, new DownReport() { Device = down.Device, StartDate = now.Date, EndDate = now.Date },
                        tCurrDayGroup, funcItem,
                        (x, y) => Report.Account(x, y),
                        x => x);
                    // This changes the caller's DownReport, so the caller sees EndDate moved back
                    // by one day afterwards.
                    down.EndDate = down.EndDate.AddDays(-1);
                }
                // The range is now empty, for example when StartDate was today. Only the today
                // group is attached, and if it is null as well the parent gets no children here.
                if (down.StartDate.Date > down.EndDate.Date)
                {
                    if (tCurrDayGroup != null)
                    {
                        progressGroup.SetChild(tCurrDayGroup);
                        progressGroup.StartRunFunction = (x =>
                        {
                        });
                    }
                }
                else
                {
                    var tGroup = new ProgressGroup("账户数据", Array.Empty<IProgress>());
                    if (tCurrDayGroup != null)
                    {
                        progressGroup.SetChild(tCurrDayGroup, tGroup);
                        // When both groups exist, the parent's start function runs the today group
                        // explicitly.
                        progressGroup.StartRunFunction = (x =>
                        {
                            tCurrDayGroup.Run();
                        });
                    }
                    else
                    {
                        progressGroup.SetChild(tGroup);
                        progressGroup.StartRunFunction = (x =>
                        {
                        });
                    }
                    // Wires the remaining range into tGroup. Run is not called on tGroup here.
                    DownloadReport(auth, 2, 1, down,
                        tGroup, funcItem,
                        (x, y) => Report.Account(x, y),
                        x => x);
                }
            }
            else if (down.CRType == EReportType.分流定向数据)
            {
                // Same split as the account branch, with report type 10 and GroupReport rows
                // stored through Report.Group.
                var funcItem = new Func<CsvItems, GroupReport>(x => ToReport<GroupReport>(x));
                ProgressGroup tCurrDayGroup = null;
                DateTime now = DateTime.Now;
                if (down.EndDate.Date == DateTime.Now.Date)
                {
                    tCurrDayGroup = new ProgressGroup("当天账户数据", Array.Empty<IProgress>());
                    DownloadReport(auth, 10, 0, new DownReport() { Device = down.Device, StartDate = now.Date, EndDate = now.Date },
                        tCurrDayGroup, funcItem,
                        (x, y) => Report.Group(x, y),
                        (x) => { return x; });
                    down.EndDate = down.EndDate.AddDays(-1);
                }
                if (down.StartDate.Date > down.EndDate.Date)
                {
                    if (tCurrDayGroup != null)
                    {
                        progressGroup.SetChild(tCurrDayGroup);
                        progressGroup.StartRunFunction = (x =>
                        {
                        });
                    }
                }
                else
                {
                    var tGroup = new ProgressGroup("账户数据", Array.Empty<IProgress>());
                    if (tCurrDayGroup != null)
                    {
                        progressGroup.SetChild(tCurrDayGroup, tGroup);
                        progressGroup.SetStartRunFunction((x =>
                        {
                            tCurrDayGroup.Run();
                        }));
                    }
                    else
                    {
                        progressGroup.SetChild(tGroup);
                        progressGroup.SetStartRunFunction((x =>
                        {
                        }));
                    }
                    DownloadReport(auth, 10, 1, down,
                        tGroup, funcItem,
                        (x, y) => Report.Group(x, y),
                        x => x);
                }
            }
            else if (down.CRType == EReportType.关键词数据)
            {
                // Same split again, with report type 13 and KeywordReport rows stored through
                // Report.Keyword.
                var funcItem = new Func<CsvItems, KeywordReport>(x => ToReport<KeywordReport>(x));
                ProgressGroup tCurrDayGroup = null;
                var now = DateTime.Now;
                if (down.EndDate.Date == DateTime.Now.Date)
                {
                    tCurrDayGroup = new ProgressGroup("当天账户数据", Array.Empty<IProgress>());
                    DownloadReport(auth, 13, 0, new DownReport() { Device = down.Device, StartDate = now.Date, EndDate = now.Date },
                        tCurrDayGroup, funcItem,
                        (x, y) => Report.Keyword(x, y),
                        x => x);
                    down.EndDate = down.EndDate.AddDays(-1);
                }
                if (down.StartDate.Date > down.EndDate.Date)
                {
                    if (tCurrDayGroup != null)
                    {
                        progressGroup.SetChild(tCurrDayGroup);
                        progressGroup.SetStartRunFunction((x =>
                        {
                        }));
                    }
                }
                else
                {
                    var tGroup = new ProgressGroup("账户数据", Array.Empty<IProgress>());
                    if (tCurrDayGroup != null)
                    {
                        progressGroup.SetChild(tCurrDayGroup, tGroup);
                        progressGroup.SetStartRunFunction((x =>
                        {
                            tCurrDayGroup.Run();
                        }));
                    }
                    else
                    {
                        progressGroup.SetChild(tGroup);
                        progressGroup.SetStartRunFunction((x =>
                        {
                        }));
                    }
                    DownloadReport(auth, 13, 1, down,
                        tGroup, funcItem,
                        (x, y) => Report.Keyword(x, y),
                        x => x);
                }
            }

            // Runs the parent group. If CRType matches none of the three branches, it runs with
            // whatever children and start function it already had.
            progressGroup.Run();
        }

        /// <summary>
        /// 报告数据行转成程序报告数据
        /// </summary>
        private T ToReport<T>(CsvItems s, Action<T> func = null, bool useUseData = false) where T : BaseReport, new()
        {
            // Builds one row from a CSV item. Some counters are read with a two-part key under
            // "Stat" and others with a single key. Each value is cast directly to int, long,
            // double or string.
            var m = new T();
            // useUseData picks the UseDate column parsed by dt2; otherwise the Date column is
            // parsed by Dt.
            m.Date = useUseData ? dt2((string)s["UseDate"]) : Dt((string)s["Date"]);
            m.Display = (int)s["Stat", "Show"];
            m.Click = (int)s["Stat", "Click"];
            m.Cost = (double)s["Cost"];
            m.ConvType = (string)s["ConvType"];
            m.Conv = (int)s["Stat", "Conv"];
            m.DeepConvType = (string)s["DeepConvType"];
            m.DeepConv = (int)s["Stat", "DeepConv"];
            m.DownloadStarted = (int)s["DownloadStarted"];
            m.DownloadFinish = (int)s["Stat", "DownloadFinish"];
            m.Active = (int)s["Stat", "Active"];
            m.Register = (int)s["Stat", "Register"];
            m.EventCreditGrantApp = (int)s["EventCreditGrantApp"];
            m.AppBuy = (int)s["AppBuy"];
            m.EventNextDayStay = (int)s["EventNextDayStay"];
            m.View = (int)s["Stat", "View"];
            m.Search = (int)s["Search"];
            m.Form = (int)s["Stat", "Form"];
            m.PhoneCallCount = (int)s["Stat", "PhoneCallCount"];
            m.DownloadClick = (int)s["DownloadClick"];
            m.WebAddToCartCount = (int)s["WebAddToCartCount"];
            m.AddToWishListCount = (int)s["AddToWishListCount"];
            m.GoToCheckCount = (int)s["GoToCheckCount"];
            m.WebBuy = (int)s["Stat", "WebBuy"];
            m.WebRegisterCount = (int)s["Stat", "WebRegisterCount"];
            m.Consult = (int)s["Stat", "Consult"];
            m.OtherConv = (int)s["OtherConv"];
            m.AppCallSuccess = (int)s["AppCallSuccess"];
            m.PhoneClick = (int)s["PhoneClick"];
            m.FormClick = (int)s["FormClick"];
            m.TotalPlay = (int)s["TotalPlay"];
            m.ValidPlay = (int)s["ValidPlay"];
            m.Play25FeedBreak = (int)s["Play25FeedBreak"];
            m.Play50FeedBreak = (int)s["Play50FeedBreak"];
            m.Play75FeedBreak = (int)s["Play75FeedBreak"];
            m.Play90FeedBreak = (int)s["Play90FeedBreak"];
            m.Play100FeedBreak = (int)s["Play100FeedBreak"];
            m.TotalPlayTime = (long)s["TotalPlayTime"];
            m.AveragePlayTime = (int)s["AveragePlayTime"];
            // The optional callback may adjust the populated row before it is returned.
            func?.Invoke(m);
            return m;
        }

        /// <summary>
        /// 解析日期
        /// </summary>
        private DateTime Dt(string s)
        {
            // Strings of eight or fewer characters must match yyyyMMdd exactly, or ParseExact
            // throws FormatException. For example, seven digits throw. Anything longer than eight
            // characters returns default(DateTime) instead.
            return s.Length <= 8 ? DateTime.ParseExact(s, "yyyyMMdd", null) : default(DateTime);
        }

        private DateTime dt2(string s)
        {
            // Converts the UseDate text through MyConvert.ToDateTime.
            return MyConvert.ToDateTime(s);
        }
    }
}
