/*
 * Builds trees of progress jobs that download an account's reports for one date range, then run
 * statistics and write the report index for each type. A static table maps each platform's enum
 * value to its downloader. BuildAccountReportProgresses and KI5HEy6HnS take downloader methods
 * from that table and pass them, with one DownReportGroup per report type, to
 * Report.RouDowmReport. They wrap the returned downloads in ProgressGroup nodes whose follow-up
 * step runs the statistics. The basic types' statistics steps are grouped, and the search-term,
 * conversion and feed steps are chained after that group. StatisReportWithDownload runs the first
 * builder for each account of an MStatisBuild, and ReportManager tags each job and raises
 * GenReportEvent for it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Data;
using QuaveNor.Model;

namespace QuaveNor
{
    /// <summary>
    /// Static-only class with no per-call state: each builder call starts from its own new
    /// dictionaries and lists, and only the downloader table is shared.
    /// </summary>
    public class MyDownload
    {
        /// <summary>
        /// Indexed by (int)EPlatform. DownloadAccount tolerates a null slot. The report builders
        /// index this table and call a downloader method directly, so they need the account's
        /// platform to have an assigned slot.
        /// </summary>
        private static readonly IDownload[] PlatDownloads;

        /// <summary>
        /// Runs once, before MyDownload is first used, so the table is filled before any builder
        /// reads it. Baidu.Feed.Download goes into the Feed slot and Feed.Lanmenia.Download into
        /// the Huichuan slot. The Huichuan, Kuaishou and Toutiao branches below cast their slots
        /// back to these concrete types, so changing an assignment here makes those as-casts yield
        /// null.
        /// </summary>
        static MyDownload()
        {
            // The size 12 bounds the enum values the table can serve; a platform whose int value
            // is 12 or more throws IndexOutOfRangeException on lookup. Slots the ten assignments
            // below leave untouched stay null.
            PlatDownloads = new IDownload[12];
            PlatDownloads[(int) EPlatform.Baidu] = new Baidu.Download();
            PlatDownloads[(int) EPlatform.QH360] = new QH360.Download();
            PlatDownloads[(int) EPlatform.Velsalix] = new Velsalix.Download();
            PlatDownloads[(int) EPlatform.Sogou] = new Sogou.Download();
            PlatDownloads[(int) EPlatform.Tencent] = new Tencent.Download();
            PlatDownloads[(int) EPlatform.Huichuan] = new Feed.Lanmenia.Download();
            PlatDownloads[(int) EPlatform.Toutiao] = new Toutiao.Download();
            PlatDownloads[(int) EPlatform.Kuaishou] = new Kuaishou.Download();
            PlatDownloads[(int) EPlatform.Feed] = new Baidu.Feed.Download();
            PlatDownloads[(int) EPlatform.Qianchuan] = new Qianchuan.Download();
        }

        /// <summary>
        /// Whole-account download for one authorisation: the downloader is picked by auth.Plat, and
        /// auth, downInfo and progressGroup are forwarded to its DownloadAccountFull.
        /// </summary>
        public static void DownloadAccount(Auth auth, AccountDown downInfo, ProgressGroup progressGroup)
        {
            // When the platform's slot is null, the ?. operator turns the call into a no-op and no
            // error is raised.
            PlatDownloads[(int)auth.Plat]?.DownloadAccountFull(auth, downInfo, progressGroup);
        }

        /// <summary>
        /// Returns false as soon as one of rTypes is not accepted by a.Compare yet already has
        /// DownReports queued in b. Otherwise, or when rTypes is empty, it returns true. Every type
        /// passed in must already be a key in b, or the indexer throws KeyNotFoundException.
        /// </summary>
        private static bool CheckReportTypes(DownReport a, Dictionary<EReportType, DownReportGroup> b, params EReportType[] rTypes)
        {
            foreach (var r in rTypes)
            {
                // A null DownReports list counts as nothing queued, so it never makes the check
                // fail.
                if (!a.Compare(r) && b[r].DownReports != null && b[r].DownReports.Count > 0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Builds the download jobs for one account and one request b: one top-level node per
        /// report type that b.Compare accepts and that yields downloads, plus derived search-term,
        /// datalink, feed and platform-specific nodes. It first fills d with a DownReportGroup per
        /// type, then creates the nodes in a fixed order. Later steps wait on the statistics steps
        /// of the basic types, collected in g. c is passed unchanged to every BuildDownReportGroup
        /// call. Returns null for an invalid account or when no node is built.
        /// </summary>
        internal static List<IProgress> BuildAccountReportProgresses(Auth a, DownReport b, bool c)
        {
            // An account that AccountInvalidManager rejects gets null, not an empty list;
            // StatisReportWithDownload relies on its null test to skip such accounts.
            if (!AccountInvalidManager.IsAccountValid(a, false))
            {
                return null;
            }
            // The statistics delegates capture d itself and read it when they run, after this
            // method has returned. Every type that a delegate or CheckReportTypes indexes must
            // therefore have a key here, including Bribevik and the two hour types that each
            // platform branch sets.
            Dictionary<EReportType, DownReportGroup> d = new Dictionary<EReportType, DownReportGroup>();
            d[EReportType.Account] = Report.BuildDownReportGroup(a, b.Copy(), EReportType.Account, c);
            d[EReportType.Plan] = Report.BuildDownReportGroup(a, b.Copy(), EReportType.Plan, c);
            d[EReportType.Group] = Report.BuildDownReportGroup(a, b.Copy(), EReportType.Group, c);
            d[EReportType.Keyword] = Report.BuildDownReportGroup(a, b.Copy(), EReportType.Keyword, c);
            // downReport carries the date adjustments that apply from here on. Idea, Searchword
            // and the three region groups are built from copies of it, while Conv, ConvCustom, the
            // OCPC types, AdvProgramIdea and the hour groups go back to b.
            DownReport downReport = b.Copy();
            // On Sogou, when the end date is today, the end moves back one day. downReport keeps
            // this change, so Searchword and the region groups get the shorter range as well as
            // Idea. Example: b covering the last 7 days through today gives these groups a range
            // that ends yesterday; a range that already ends yesterday is left as it is.
            if (a.Plat == EPlatform.Sogou && b.EndDate.Date == DateTime.Now.Date)
            {
                downReport.EndDate = downReport.EndDate.AddDays(-1.0);
            }
            // Idea is built before the QH360 start clamp below, so on QH360 the Idea range keeps
            // b's start date.
            d[EReportType.Idea] = Report.BuildDownReportGroup(a, downReport.Copy(), EReportType.Idea, c);
            // QH360 limits the start to 89 days back for Searchword and the region groups.
            // Example: a start 120 days ago is replaced by DateTime.Now minus 89 days, while a
            // start 30 days ago fails the test and is kept. The replacement keeps the current time
            // of day, although the test compares whole dates.
            if (a.Plat == EPlatform.QH360 && downReport.StartDate.Date < DateTime.Now.AddDays(-89.0).Date)
            {
                downReport.StartDate = DateTime.Now.AddDays(-89.0);
            }
            d[EReportType.Searchword] = Report.BuildDownReportGroup(a, downReport.Copy(), EReportType.Searchword, c);
            d[EReportType.Conv] = Report.BuildDownReportGroup(a, b.Copy(), EReportType.Conv, c);
            d[EReportType.ConvCustom] = Report.BuildDownReportGroup(a, b.Copy(), EReportType.ConvCustom, c);
            // Bribevik only ever gets an empty group here, so this method never schedules Bribevik
            // downloads.
            d[EReportType.Bribevik] = new DownReportGroup();
            d[EReportType.OcpcPaid] = Report.BuildDownReportGroup(a, b.Copy(), EReportType.OcpcPaid, c);
            d[EReportType.OcpcPayCost] = Report.BuildDownReportGroup(a, b.Copy(), EReportType.OcpcPayCost, c);
            d[EReportType.AdvProgramIdea] = Report.BuildDownReportGroup(a, b.Copy(), EReportType.AdvProgramIdea, c);
            d[EReportType.AccountRegion] = Report.BuildDownReportGroup(a, downReport.Copy(), EReportType.AccountRegion, c);
            d[EReportType.PlanRegion] = Report.BuildDownReportGroup(a, downReport.Copy(), EReportType.PlanRegion, c);
            d[EReportType.GroupRegion] = Report.BuildDownReportGroup(a, downReport.Copy(), EReportType.GroupRegion, c);
            // Hour reports get a lookback that depends on the platform. On QH360 the start is
            // clamped to 7 days before today. Example: a start 10 days ago gives TotalDays 10,
            // which is at least 7, so the start becomes today minus 7 days; a start 3 days ago
            // gives 3 and is kept.
            if (a.Plat == EPlatform.QH360)
            {
                DownReport downReport2 = b.Copy();
                DateTime date = DateTime.Now.Date;
                if ((date - downReport2.StartDate.Date).TotalDays >= 7.0)
                {
                    downReport2.StartDate = date.Date.AddDays(-7.0);
                }
                // AccountHour and PlanHour both receive this one downReport2 object rather than a
                // copy each; downReport3 is shared the same way in the Baidu branch.
                d[EReportType.AccountHour] = Report.BuildDownReportGroup(a, downReport2, EReportType.AccountHour, c);
                d[EReportType.PlanHour] = Report.BuildDownReportGroup(a, downReport2, EReportType.PlanHour, c);
            }
            else if (a.Plat == EPlatform.Baidu)
            {
                // Baidu uses the same clamp with a 30-day limit: a start 45 days ago becomes
                // midnight 30 days before today, and a start 20 days ago is kept.
                DownReport downReport3 = b.Copy();
                DateTime date = DateTime.Now.Date;
                if ((date - downReport3.StartDate.Date).TotalDays >= 30.0)
                {
                    downReport3.StartDate = date.Date.AddDays(-30.0);
                }
                d[EReportType.AccountHour] = Report.BuildDownReportGroup(a, downReport3, EReportType.AccountHour, c);
                d[EReportType.PlanHour] = Report.BuildDownReportGroup(a, downReport3, EReportType.PlanHour, c);
            }
            else
            {
                // Other platforms get b's requested range unchanged, with a separate b.Copy() for
                // each hour group.
                d[EReportType.AccountHour] = Report.BuildDownReportGroup(a, b.Copy(), EReportType.AccountHour, c);
                d[EReportType.PlanHour] = Report.BuildDownReportGroup(a, b.Copy(), EReportType.PlanHour, c);
            }
            // p collects the returned top-level nodes in creation order. g collects only the
            // statistics steps of Account, Plan, Group, Idea and Keyword. Region, hour, OCPC and
            // other steps are never added to g, so the search-term, datalink and feed chains wait
            // on those five alone.
            List<IProgress> p = new List<IProgress>();
            List<Progress> g = new List<Progress>();
            // The same shape repeats for each type. RouDowmReport turns the type's group into
            // download progresses through the downloader method. If any come back, a statistics
            // step is registered with SetNext on a group of those downloads. A ProgressGroup node
            // then holds the downloads, starts each one with RunAsync, and takes the statistics
            // step as a child.
            if (b.Compare(EReportType.Account))
            {
                List<IProgress> accounts = Report.RouDowmReport(a, d[EReportType.Account], EReportType.Account,
                    PlatDownloads[(int) a.Plat].DownloadAccountReport);
                if (accounts.Count > 0)
                {
                    // The step runs the account statistics once for each distinct DownReport range
                    // of the group. It then writes the group's MinDate, MaxDate and CreateDate to
                    // the report index once for the type, after every range has been processed.
                    var tAccount = new Progress(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(136432), null);
                    tAccount.StartRunFunction = delegate
                    {
                        // Distinct uses DownReport's own equality, so entries that are equal by it
                        // get a single statistics call.
                        foreach (DownReport item in d[EReportType.Account].Distinct())
                        {
                            DataManager.Methods.AccountReport_Statis(a, item.StartDate, item.EndDate);
                        }
                        Report.UpdateReportIndex(a, EReportType.Account, d[EReportType.Account].MinDate, d[EReportType.Account].MaxDate, d[EReportType.Account].CreateDate);
                        
                        return ProgressState.Finished;
                    };
                    // Adding tAccount to g is what lets the search-term, datalink and feed steps
                    // later wait for the account statistics.
                    g.Add(tAccount);
                    ProgressGroup.Group(accounts.ToArray()).SetNext(tAccount);
                    ProgressGroup accountNode = new ProgressGroup(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(136448), accounts.ToArray());
                    // The node's start function only launches the downloads. tAccount is not
                    // called here; it is reached through its SetNext link and is attached as a
                    // child of the node.
                    accountNode.StartRunFunction = delegate
                    {
                        foreach (var account in accounts)
                        {
                            account.RunAsync();
                        }
                    };
                    accountNode.AddChild(tAccount);
                    // Of the nodes this method builds, only the account, account-region and
                    // account-hour nodes are set to ProgressLevel.UI.
                    accountNode.SetLevel(ProgressLevel.UI);
                    accountNode.Key = SDKTools.GetProgressKey(
                        a.Plat,
                        EProgressKeyFlag.DownReport_Account,
                        a.AccountId);
                    // Every node this method adds to p gets this Tag of the platform as an int
                    // plus the account id. The feed and Toutiao nodes are the only ones that get
                    // no Key.
                    accountNode.Tag = new KeyValuePair<int, long>((int) a.Plat, a.AccountId);
                    p.Add(accountNode);
                }
            }
            // Same shape as the account block, using d[Plan] and the plan statistics; the plan
            // node keeps its default level.
            if (b.Compare(EReportType.Plan))
            {
                List<IProgress> plans = Report.RouDowmReport(a, d[EReportType.Plan], EReportType.Plan,
                    PlatDownloads[(int) a.Plat].DownloadPlanReport);
                if (plans.Count > 0)
                {
                    Progress tPlan = new Progress(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(136464), null);
                    tPlan.StartRunFunction =
                        delegate
                        {
                            foreach (DownReport item in d[EReportType.Plan].Distinct())
                            {
                                DataManager.Methods.PlanReport_Statis(a, item.StartDate, item.EndDate);
                            }
                            Report.UpdateReportIndex(a, EReportType.Plan, d[EReportType.Plan].MinDate,
                                d[EReportType.Plan].MaxDate, d[EReportType.Plan].CreateDate);

                            return ProgressState.Finished;
                        };
                    g.Add(tPlan);
                    // A new group of the plan downloads is formed for the SetNext link, and the
                    // node built next is a separate ProgressGroup over the same download objects.
                    ProgressGroup.Group(plans.ToArray()).SetNext(tPlan);
                    ProgressGroup planNode =
                        new ProgressGroup(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(136480), plans.ToArray());
                    planNode.StartRunFunction = delegate
                    {
                        foreach (var plan in plans)
                        {
                            plan.RunAsync();
                        }
                    };
                    planNode.AddChild(tPlan);
                    planNode.Key = SDKTools.GetProgressKey(
                        a.Plat,
                        EProgressKeyFlag.DownReport_Plan,
                        a.AccountId);
                    planNode.Tag = new KeyValuePair<int, long>((int)a.Plat, a.AccountId);
                    p.Add(planNode);
                }
            }
            // Same shape for ad groups; the group statistics step also joins g.
            if (b.Compare(EReportType.Group))
            {
                List<IProgress> groups = Report.RouDowmReport(a, d[EReportType.Group], EReportType.Group,
                    PlatDownloads[(int) a.Plat].DownloadGroupReport);
                if (groups.Count > 0)
                {
                    var tGroup = new Progress(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(136496), null);
                    tGroup.StartRunFunction =
                        delegate
                        {
                            foreach (DownReport item in d[EReportType.Group].Distinct())
                            {
                                DataManager.Methods.GroupReport_Statis(a, item.StartDate, item.EndDate);
                            }
                            Report.UpdateReportIndex(a, EReportType.Group, d[EReportType.Group].MinDate,
                                d[EReportType.Group].MaxDate, d[EReportType.Group].CreateDate);

                            return ProgressState.Finished;
                        };
                    g.Add(tGroup);
                    ProgressGroup.Group(groups.ToArray()).SetNext(tGroup);
                    ProgressGroup groupNode =
                        new ProgressGroup(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(136514), groups.ToArray());
                    groupNode.StartRunFunction = delegate
                    {
                        foreach (var group in groups)
                        {
                            group.RunAsync();
                        }
                    };
                    groupNode.AddChild(tGroup);
                    groupNode.Key = SDKTools.GetProgressKey(
                        a.Plat,
                        EProgressKeyFlag.DownReport_Group,
                        a.AccountId);
                    groupNode.Tag = new KeyValuePair<int, long>((int)a.Plat, a.AccountId);
                    p.Add(groupNode);
                }
            }
            // Idea downloads use d[Idea], which on Sogou may end a day earlier than b. The Idea
            // statistics step also goes into g, so the Feed node further down waits on it through
            // r.
            if (b.Compare(EReportType.Idea))
            {
                List<IProgress> ideas = Report.RouDowmReport(a, d[EReportType.Idea], EReportType.Idea,
                    PlatDownloads[(int) a.Plat].DownloadIdeaReport);
                if (ideas.Count > 0)
                {
                    var tIdea = new Progress(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(136532), null);
                    tIdea.StartRunFunction =
                        delegate
                        {
                            foreach (DownReport item in d[EReportType.Idea].Distinct())
                            {
                                DataManager.Methods.IdeaReport_Statis(a, item.StartDate, item.EndDate);
                            }
                            Report.UpdateReportIndex(a, EReportType.Idea, d[EReportType.Idea].MinDate,
                                d[EReportType.Idea].MaxDate, d[EReportType.Idea].CreateDate);
                            return ProgressState.Finished;
                        };
                    g.Add(tIdea);
                    ProgressGroup.Group(ideas.ToArray()).SetNext(tIdea);
                    ProgressGroup ideaNode =
                        new ProgressGroup(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(136548), ideas.ToArray());
                    ideaNode.StartRunFunction = delegate
                    {
                        foreach (var idea in ideas)
                        {
                            idea.RunAsync();
                        }
                    };
                    ideaNode.AddChild(tIdea);
                    ideaNode.Key = SDKTools.GetProgressKey(
                        a.Plat,
                        EProgressKeyFlag.DownReport_Idea,
                        a.AccountId);
                    ideaNode.Tag = new KeyValuePair<int, long>((int) a.Plat, a.AccountId);
                    p.Add(ideaNode);
                }
            }
            // Separate account-region and plan-region nodes exist only off QH360; on QH360 both
            // types are served by the group-region block below.
            if (a.Plat != EPlatform.QH360 && b.Compare(EReportType.AccountRegion))
            {
                //如果非360平台
                List<IProgress> accountRegions = Report.RouDowmReport(a, d[EReportType.AccountRegion],
                    EReportType.AccountRegion, PlatDownloads[(int) a.Plat].DownloadAccountRegionReport);
                if (accountRegions.Count > 0)
                {
                    var tAccountRegion = new Progress(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(136564), null);
                    tAccountRegion.StartRunFunction =
                        delegate
                        {
                            foreach (DownReport item in d[EReportType.AccountRegion].Distinct())
                            {
                                DataManager.Methods.AccountRegionReport_Statis(a, item.StartDate, item.EndDate);
                            }
                            Report.UpdateReportIndex(a, EReportType.AccountRegion, d[EReportType.AccountRegion].MinDate,
                                d[EReportType.AccountRegion].MaxDate, d[EReportType.AccountRegion].CreateDate);

                            return ProgressState.Finished;
                        };
                    // Region statistics steps are not added to g, so no later chain waits on them.
                    ProgressGroup.Group(accountRegions.ToArray()).SetNext(tAccountRegion);
                    ProgressGroup accountRegionNode =
                        new ProgressGroup(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(136584),
                            accountRegions.ToArray());
                    accountRegionNode.StartRunFunction = delegate
                    {
                        foreach (var accountRegion in accountRegions)
                        {
                            accountRegion.RunAsync();
                        }
                    };
                    accountRegionNode.AddChild(tAccountRegion);
                    accountRegionNode.SetLevel(ProgressLevel.UI);
                    accountRegionNode.Key = SDKTools.GetProgressKey(
                        a.Plat,
                        EProgressKeyFlag.DownReport_AccountRegion,
                        a.AccountId);
                    accountRegionNode.Tag = new KeyValuePair<int, long>((int) a.Plat, a.AccountId);
                    p.Add(accountRegionNode);
                }
            }
            if (a.Plat != EPlatform.QH360 && b.Compare(EReportType.PlanRegion))
            {
                //如果非360平台
                List<IProgress> planRegions = Report.RouDowmReport(a, d[EReportType.PlanRegion], EReportType.PlanRegion,
                    PlatDownloads[(int) a.Plat].DownloadPlanRegionReport);
                if (planRegions.Count > 0)
                {
                    var tPlanRegion = new Progress(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(136604), null);
                    tPlanRegion.StartRunFunction =
                        delegate
                        {
                            foreach (DownReport item in d[EReportType.PlanRegion].Distinct())
                            {
                                DataManager.Methods.PlanRegionReport_Statis(a, item.StartDate, item.EndDate);
                            }
                            Report.UpdateReportIndex(a, EReportType.PlanRegion, d[EReportType.PlanRegion].MinDate,
                                d[EReportType.PlanRegion].MaxDate, d[EReportType.PlanRegion].CreateDate);

                            return ProgressState.Finished;
                        };
                    ProgressGroup.Group(planRegions.ToArray()).SetNext(tPlanRegion);
                    ProgressGroup planRegionNode =
                        new ProgressGroup(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(136624),
                            planRegions.ToArray());
                    planRegionNode.StartRunFunction = delegate
                    {
                        foreach (var planRegion in planRegions)
                        {
                            planRegion.RunAsync();
                        }
                    };
                    planRegionNode.AddChild(tPlanRegion);
                    planRegionNode.Key = SDKTools.GetProgressKey(
                        a.Plat,
                        EProgressKeyFlag.DownReport_PlanRegion,
                        a.AccountId);
                    planRegionNode.Tag = new KeyValuePair<int, long>((int) a.Plat, a.AccountId);
                    p.Add(planRegionNode);
                }
            }
            // On QH360, selecting any of AccountRegion, PlanRegion or GroupRegion downloads
            // GroupRegion only. Its step runs the group-region statistics, then writes the index
            // for all three region types, each with the dates of its own group in d. All three
            // groups were built from downReport, so they carry the 89-day clamp.
            if (a.Plat == EPlatform.QH360)
            {
                if (b.Compare(EReportType.AccountRegion) || b.Compare(EReportType.PlanRegion) ||
                    b.Compare(EReportType.GroupRegion))
                {
                    List<IProgress> groupRegions = Report.RouDowmReport(a, d[EReportType.GroupRegion],
                        EReportType.GroupRegion, PlatDownloads[(int) a.Plat].DownloadGroupRegionReport);
                    if (groupRegions.Count > 0)
                    {
                        var tGroupRegion = new Progress(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(136644),
                            null);
                        tGroupRegion.StartRunFunction =
                            delegate
                            {
                                foreach (DownReport item in d[EReportType.GroupRegion].Distinct())
                                {
                                    DataManager.Methods.GroupRegionReport_Statis(a, item.StartDate,
                                        item.EndDate);
                                }
                                Report.UpdateReportIndex(a, EReportType.GroupRegion,
                                    d[EReportType.GroupRegion].MinDate,
                                    d[EReportType.GroupRegion].MaxDate, d[EReportType.GroupRegion].CreateDate);
                                if (a.Plat == EPlatform.QH360)
                                {
                                    Report.UpdateReportIndex(a, EReportType.PlanRegion,
                                        d[EReportType.PlanRegion].MinDate,
                                        d[EReportType.PlanRegion].MaxDate, d[EReportType.PlanRegion].CreateDate);
                                    Report.UpdateReportIndex(a, EReportType.AccountRegion,
                                        d[EReportType.AccountRegion].MinDate,
                                        d[EReportType.AccountRegion].MaxDate,
                                        d[EReportType.AccountRegion].CreateDate);
                                }
                                return ProgressState.Finished;
                            };
                        ProgressGroup.Group(groupRegions.ToArray()).SetNext(tGroupRegion);
                        ProgressGroup groupRegionNode =
                            new ProgressGroup(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(136662),
                                groupRegions.ToArray());
                        groupRegionNode.StartRunFunction = delegate
                        {
                            foreach (var groupRegion in groupRegions)
                            {
                                groupRegion.RunAsync();
                            }
                        };
                        groupRegionNode.AddChild(tGroupRegion);
                        groupRegionNode.Key = SDKTools.GetProgressKey(
                            a.Plat,
                            EProgressKeyFlag.DownReport_GroupRegion,
                            a.AccountId);
                        groupRegionNode.Tag = new KeyValuePair<int, long>((int)a.Plat, a.AccountId);
                        p.Add(groupRegionNode);
                    }
                }
            }
            // The hour groups in d already carry the platform lookback chosen above; as with the
            // regions, their statistics steps stay out of g.
            if (b.Compare(EReportType.AccountHour))
            {
                List<IProgress> accountHours = Report.RouDowmReport(a, d[EReportType.AccountHour],
                    EReportType.AccountHour, PlatDownloads[(int) a.Plat].DownloadAccountHourReport);
                if (accountHours.Count > 0)
                {
                    var tAccountHour = new Progress(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(136680),
                        null);
                    tAccountHour.StartRunFunction =
                        delegate
                        {
                            foreach (DownReport item in d[EReportType.AccountHour].Distinct())
                            {
                                DataManager.Methods.AccountHourReport_Statis(a, item.StartDate, item.EndDate);
                            }
                            Report.UpdateReportIndex(a, EReportType.AccountHour, d[EReportType.AccountHour].MinDate,
                                d[EReportType.AccountHour].MaxDate, d[EReportType.AccountHour].CreateDate);
                            
                            return ProgressState.Finished;
                        };
                    ProgressGroup.Group(accountHours.ToArray()).SetNext(tAccountHour);
                    ProgressGroup accountHourNode =
                        new ProgressGroup(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(136700),
                            accountHours.ToArray());
                    accountHourNode.StartRunFunction = delegate
                    {
                        foreach (var accountHour in accountHours)
                        {
                            accountHour.RunAsync();
                        }
                    };
                    accountHourNode.AddChild(tAccountHour);
                    accountHourNode.SetLevel(ProgressLevel.UI);
                    accountHourNode.Key = SDKTools.GetProgressKey(
                        a.Plat,
                        EProgressKeyFlag.DownReport_AccountHour,
                        a.AccountId);
                    accountHourNode.Tag = new KeyValuePair<int, long>((int) a.Plat, a.AccountId);
                    p.Add(accountHourNode);
                }
            }
            if (b.Compare(EReportType.PlanHour))
            {
                List<IProgress> planHours = Report.RouDowmReport(a, d[EReportType.PlanHour], EReportType.PlanHour,
                    PlatDownloads[(int) a.Plat].DownloadPlanHourReport);
                if (planHours.Count > 0)
                {
                    var tPlanHour = new Progress(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(136720), null);
                    tPlanHour.StartRunFunction =
                        delegate
                        {
                            foreach (DownReport item in d[EReportType.PlanHour].Distinct())
                            {
                                DataManager.Methods.PlanHourReport_Statis(a, item.StartDate, item.EndDate);
                            }
                            Report.UpdateReportIndex(a, EReportType.PlanHour, d[EReportType.PlanHour].MinDate,
                                d[EReportType.PlanHour].MaxDate, d[EReportType.PlanHour].CreateDate);

                            return ProgressState.Finished;
                        };
                    ProgressGroup.Group(planHours.ToArray()).SetNext(tPlanHour);
                    ProgressGroup planHourNode =
                        new ProgressGroup(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(136740), planHours.ToArray());
                    planHourNode.StartRunFunction = delegate
                    {
                        foreach (var planHour in planHours)
                        {
                            planHour.RunAsync();
                        }
                    };
                    planHourNode.AddChild(tPlanHour);
                    planHourNode.Key =  SDKTools.GetProgressKey(
                        a.Plat,
                        EProgressKeyFlag.DownReport_PlanHour,
                        a.AccountId);
                    planHourNode.Tag = new KeyValuePair<int, long>((int)a.Plat, a.AccountId);
                    p.Add(planHourNode);
                }
            }

            // tKeyword stays null unless keyword downloads are created; the QH360 search-term node
            // tests it to decide whether to chain after the keywords.
            ProgressGroup tKeyword = null;
            // On QH360, keywords are also downloaded whenever Searchword appears in b.RTypes. This
            // checks the raw list, not Compare, so it holds even when Keyword itself is not
            // selected.
            if (b.Compare(EReportType.Keyword) ||
                (a.Plat == EPlatform.QH360 && b.RTypes.Contains(EReportType.Searchword)))
            {
                List<IProgress> keywords = Report.RouDowmReport(a, d[EReportType.Keyword], EReportType.Keyword,
                    PlatDownloads[(int) a.Plat].DownloadKeywordReport);
                if (keywords.Count > 0)
                {
                    var tKeywordGroup = new Progress(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(136760), null);
                    tKeywordGroup.StartRunFunction =
                        delegate
                        {
                            foreach (DownReport item in d[EReportType.Keyword].Distinct())
                            {
                                DataManager.Methods.KeywordReport_Statis(a, item.StartDate, item.EndDate);
                            }
                            Report.UpdateReportIndex(a, EReportType.Keyword, d[EReportType.Keyword].MinDate,
                                d[EReportType.Keyword].MaxDate, d[EReportType.Keyword].CreateDate);

                            return ProgressState.Finished;
                        };
                    // Keyword statistics join g, so r waits on the keywords as well as on account,
                    // plan, group and idea.
                    g.Add(tKeywordGroup);
                    ProgressGroup.Group(keywords.ToArray()).SetNext(tKeywordGroup);
                    tKeyword = new ProgressGroup(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(136778),
                        keywords.ToArray());
                    tKeyword.StartRunFunction = delegate
                    {
                        foreach (var keyword in keywords)
                        {
                            keyword.RunAsync();
                        }
                    };
                    tKeyword.AddChild(tKeywordGroup);
                    tKeyword.Key = SDKTools.GetProgressKey(
                        a.Plat,
                        EProgressKeyFlag.DownReport_Keyword,
                        a.AccountId);
                    tKeyword.Tag = new KeyValuePair<int, long>((int)a.Plat, a.AccountId);
                    p.Add(tKeyword);
                }
            }
            // ToArray copies g at this point, after the last g.Add, so r holds every basic
            // statistics step. When g is empty r holds nothing, and the code below links to r only
            // when g.Count > 0.
            ProgressGroup r = new ProgressGroup(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(136796),
                g.ToArray());
            // f is false when one of the five basic types is not selected in b yet still has
            // ranges queued in d, and the fallback search-term and datalink nodes are built only
            // when f is true. Example: b selects only Account while d[Plan] has queued ranges, so
            // CheckReportTypes returns false at Plan.
            bool f = CheckReportTypes(b, d, EReportType.Account, EReportType.Plan, EReportType.Group,
                EReportType.Idea, EReportType.Keyword);
            // Created unconditionally, but it takes part only if a branch below links it after r
            // or after the search-term downloads; otherwise nothing starts it.
            var tSearchwordAndDatalink = 
                new Progress(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(136812), null);
                tSearchwordAndDatalink.StartRunFunction = delegate
                {
                    foreach (DownReport item in d[EReportType.Searchword].Distinct())
                    {
                        DataManager.Methods.SearchwordReport_Statis(a, item.StartDate, item.EndDate);
                    }
                    // The Searchword index is written only when neither MinDate nor MaxDate has
                    // the date of default(DateTime). The other index steps in this method write
                    // without such a test.
                    if (d[EReportType.Searchword].MinDate.Date != default(DateTime).Date &&
                        d[EReportType.Searchword].MaxDate.Date != default(DateTime).Date)
                    {
                        Report.UpdateReportIndex(a, EReportType.Searchword, d[EReportType.Searchword].MinDate,
                            d[EReportType.Searchword].MaxDate, d[EReportType.Searchword].CreateDate);
                    }
                    return ProgressState.Finished;
                };
            ProgressGroup tSearchword = null;
            // Three outcomes. With Searchword selected and downloads returned, a node runs them
            // and chains the statistics after them. If no downloads come back, a node holding only
            // the statistics step is built when g is non-empty, f holds and Report.Check(plat,
            // Searchword) is false. With Searchword not selected, that fallback also needs flag2.
            if (b.Compare(EReportType.Searchword))
            {
                List<IProgress> searchwords = Report.RouDowmReport(a, d[EReportType.Searchword],
                    EReportType.Searchword, PlatDownloads[(int) a.Plat].DownloadSearchwordReport);
                if (searchwords != null && searchwords.Count > 0)
                {
                    tSearchword = new ProgressGroup(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(136830),
                        searchwords.ToArray());
                    tSearchword.StartRunFunction = delegate
                    {
                        // On QH360, if no keyword node was built and Keyword is unselected but has
                        // queued ranges, starting this node launches no download.
                        if (a.Plat == EPlatform.QH360 && tKeyword == null && !CheckReportTypes(b, d, EReportType.Keyword))
                        {
                            return;
                        }
                        foreach (var searchword in searchwords)
                        {
                            searchword.RunAsync();
                        }
                    };
                    // On QH360 the search-term node is linked after the keyword node through
                    // SetNext, and its Notice.State is set to Ended while the tree is being built.
                    if (a.Plat == EPlatform.QH360 && tKeyword != null)
                    {
                        tKeyword.SetNext(tSearchword);
                        tSearchword.Notice.State = ProgressState.Ended;
                    }
                    // When basic statistics exist, the search-term statistics step waits on r as
                    // well as on the downloads; without them it is linked after the downloads
                    // alone.
                    if (g.Count > 0)
                    {
                        ProgressGroup.Group(new List<IProgress>(searchwords)
                        {
                            r
                        }.ToArray()).SetNext(tSearchwordAndDatalink);
                    }
                    else
                    {
                        ProgressGroup.Group(searchwords.ToArray()).SetNext(tSearchwordAndDatalink);
                    }
                    
                    tSearchword.AddChild(tSearchwordAndDatalink);
                    tSearchword.Key =SDKTools.GetProgressKey(
                        a.Plat,
                        EProgressKeyFlag.DownReport_Searchword,
                        a.AccountId);
                } else if (g.Count > 0 && f &&
                           !Report.Check(a.Plat, EReportType.Searchword))
                {
                    // Fallback for selected search terms that produced no downloads:
                    // SearchwordReport_Statis still runs over d[Searchword]'s distinct ranges,
                    // chained after r, inside a node that holds only that step.
                    ProgressGroup.Group(new List<IProgress>
                    {
                        r
                    }.ToArray()).SetNext(tSearchwordAndDatalink);
                    tSearchword = new ProgressGroup(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(136830),
                        tSearchwordAndDatalink);
                }
            }
            else
            {
                // flag2 adds the Searchword check, so an unselected Searchword that still has
                // queued ranges blocks the fallback.
                bool flag2 = CheckReportTypes(b, d, EReportType.Searchword);
                if (g.Count > 0 && f && flag2 &&
                    !Report.Check(a.Plat, EReportType.Searchword))
                {
                    ProgressGroup.Group(new List<IProgress>
                    {
                        r
                    }.ToArray()).SetNext(tSearchwordAndDatalink);
                    tSearchword = new ProgressGroup(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(136830),
                        tSearchwordAndDatalink);
                }
                
            }
            // Key and Tag are assigned here for either kind of search-term node, so the download
            // node and the fallback node end up keyed alike.
            if (tSearchword != null)
            {
                tSearchword.Key = SDKTools.GetProgressKey(
                    a.Plat,
                    EProgressKeyFlag.DownReport_Searchword,
                    a.AccountId);
                tSearchword.Tag = new KeyValuePair<int, long>((int)a.Plat, a.AccountId);
                p.Add(tSearchword);
            }
            ProgressGroup tDatalink = null;
            // The loop visits the distinct ranges of d[ConvCustom] and calls ConvReport_Statis for
            // each; it does not loop over d[Conv]'s ranges, but the index is written for both Conv
            // and ConvCustom.
            Progress tDatalinkProgress = new Progress(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(136848), null);
            tDatalinkProgress.StartRunFunction = delegate
            {
                foreach (DownReport item in d[EReportType.ConvCustom].Distinct())
                {
                    DataManager.Methods.ConvReport_Statis(a, item.StartDate, item.EndDate);
                }
                Report.UpdateReportIndex(a, EReportType.Conv, d[EReportType.Conv].MinDate, d[EReportType.Conv].MaxDate, d[EReportType.Conv].CreateDate);
                Report.UpdateReportIndex(a, EReportType.ConvCustom, d[EReportType.ConvCustom].MinDate, d[EReportType.ConvCustom].MaxDate, d[EReportType.ConvCustom].CreateDate);
                return ProgressState.Finished;
            };
            // The full datalink node needs both Conv and ConvCustom selected and both to yield
            // downloads. It holds the two download groups, starts both, and chains the statistics
            // step after them, and after r when g is non-empty. If either list is empty the
            // else-if fallback is tried, and unlike the unselected case below it does not consult
            // CheckReportTypes for Conv and ConvCustom.
            if (b.Compare(EReportType.Conv) && b.Compare(EReportType.ConvCustom))
            {
                List<IProgress> convs = Report.RouDowmReport(a, d[EReportType.Conv], EReportType.Conv,
                    PlatDownloads[(int) a.Plat].DownloadConvReport);
                List<IProgress> convCustoms = Report.RouDowmReport(a, d[EReportType.ConvCustom], EReportType.ConvCustom,
                    PlatDownloads[(int) a.Plat].DownloadConvCustomReport);
                if (convs.Count > 0 && convCustoms.Count > 0)
                {
                    var tConv = new ProgressGroup(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(136864),
                        convs.ToArray());
                    tConv.StartRunFunction = delegate
                    {
                        foreach (var conv in convs)
                        {
                            conv.RunAsync();
                        }
                    };
                    tConv.Key = SDKTools.GetProgressKey(
                        a.Plat,
                        EProgressKeyFlag.DownReport_Conv,
                        a.AccountId);
                    var tConvCustom = new ProgressGroup(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(136880),
                        convCustoms.ToArray());
                    tConvCustom.StartRunFunction = delegate
                    {
                        foreach (var convCustom in convCustoms)
                        {
                            convCustom.RunAsync();
                        }
                    };
                    tConvCustom.Key = SDKTools.GetProgressKey(
                        a.Plat,
                        EProgressKeyFlag.DownReport_ConvCustom,
                        a.AccountId);
                    tDatalink = new ProgressGroup(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(136900),
                        tConv, tConvCustom);
                    tDatalink.StartRunFunction = delegate
                    {
                        tConv.RunAsync();
                        tConvCustom.RunAsync();
                    };
                    if (g.Count > 0)
                    {
                        ProgressGroup.Group(r, tConv, tConvCustom).SetNext(tDatalinkProgress);
                    }
                    else
                    {
                        ProgressGroup.Group(tConv, tConvCustom).SetNext(tDatalinkProgress);
                    }

                    tDatalink.AddChild(tDatalinkProgress);
                    tDatalink.Key = SDKTools.GetProgressKey(
                        a.Plat,
                        EProgressKeyFlag.DownReport_Datalink,
                        a.AccountId);
                } else if (g.Count > 0 && f &&
                           !Report.Check(a.Plat, EReportType.Datalink))
                {
                    ProgressGroup.Group(new List<IProgress>
                    {
                        r
                    }.ToArray()).SetNext(tDatalinkProgress);
                    tDatalink = new ProgressGroup(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(136900),
                        tDatalinkProgress);
                }
            }
            else
            {
                // flag3 blocks the fallback when an unselected Conv or ConvCustom still has queued
                // ranges.
                bool flag3 = CheckReportTypes(b, d, EReportType.Conv, EReportType.ConvCustom);
                if (g.Count > 0 && f && flag3 &&
                    !Report.Check(a.Plat, EReportType.Datalink))
                {
                    ProgressGroup.Group(new List<IProgress>
                    {
                        r
                    }.ToArray()).SetNext(tDatalinkProgress);
                    tDatalink = new ProgressGroup(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(136900),
                        tDatalinkProgress);
                }

            }
            if (tDatalink != null)
            {
                tDatalink.Key = SDKTools.GetProgressKey(
                    a.Plat,
                    EProgressKeyFlag.DownReport_Datalink,
                    a.AccountId);
                tDatalink.Tag = new KeyValuePair<int, long>((int)a.Plat, a.AccountId);
                p.Add(tDatalink);
            }
            // Feed accounts that have basic statistics and have Idea selected get an extra node.
            // Its only step runs IdeaBfReport_Statis over d[Idea]'s distinct ranges after r; it
            // writes no report index and the node has no Key.
            if (a.Plat == EPlatform.Feed && g.Count > 0 && b.Compare(EReportType.Idea))
            {
                var tFeedProgress = new Progress(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(136922), null);
                tFeedProgress.StartRunFunction = delegate
                {
                    foreach (DownReport item in d[EReportType.Idea].Distinct())
                    {
                        DataManager.Methods.IdeaBfReport_Statis(a, item.StartDate, item.EndDate);
                    }
                    return ProgressState.Finished;
                };
                ProgressGroup.Group(new IProgress[] {r}).SetNext(tFeedProgress);
                ProgressGroup progressGroup4 =
                    new ProgressGroup(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(136948), tFeedProgress);
                progressGroup4.SetChild(tFeedProgress);
                progressGroup4.Tag = new KeyValuePair<int, long>((int) a.Plat, a.AccountId);
                p.Add(progressGroup4);
            }
            if (a.Plat == EPlatform.Huichuan)
            {
                // The as-cast relies on the Huichuan slot of PlatDownloads holding a
                // Feed.Lanmenia.Download (the HuiChuan downloader), which the static constructor assigns.
                if (b.Compare(EReportType.OcpcPaid))
                {
                    // The OCPC steps on Huichuan only write the report index for their type;
                    // neither step joins g, so nothing else waits on them.
                    List<IProgress> ocpcPaids = Report.RouDowmReport(a, d[EReportType.OcpcPaid], EReportType.OcpcPaid,
                        (PlatDownloads[(int) a.Plat] as Feed.Lanmenia.Download).DownloadOcpcPaidReport);
                    if (ocpcPaids.Count > 0)
                    {
                        var tOcpcPaid = new Progress(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(136970), null);
                        tOcpcPaid.StartRunFunction =
                            delegate
                            {
                                Report.UpdateReportIndex(a, EReportType.OcpcPaid, d[EReportType.OcpcPaid].MinDate,
                                    d[EReportType.OcpcPaid].MaxDate, d[EReportType.OcpcPaid].CreateDate);

                                return ProgressState.Finished;
                            };
                        var tOcpcPaidGroup = new ProgressGroup(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(136994),
                            ocpcPaids.ToArray());
                        tOcpcPaidGroup.StartRunFunction = delegate
                        {
                            foreach (var ocpcPaid in ocpcPaids)
                            {
                                ocpcPaid.RunAsync();
                            }
                        };
                        ProgressGroup.Group(ocpcPaids.ToArray()).SetNext(tOcpcPaid);
                        tOcpcPaidGroup.AddChild(tOcpcPaid);
                        tOcpcPaidGroup.Key = SDKTools.GetProgressKey(
                            a.Plat,
                            EProgressKeyFlag.DownReport_OcpcPaid,
                            a.AccountId);
                        tOcpcPaidGroup.Tag = new KeyValuePair<int, long>((int)a.Plat, a.AccountId);
                        p.Add(tOcpcPaidGroup);
                    }
                }
                if (b.Compare(EReportType.OcpcPayCost))
                {
                    List<IProgress> ocpcPayCosts = Report.RouDowmReport(a, d[EReportType.OcpcPayCost],
                        EReportType.OcpcPayCost,
                        (PlatDownloads[(int) a.Plat] as Feed.Lanmenia.Download).DownloadOcpcPayAccountReport);
                    if (ocpcPayCosts.Count > 0)
                    {
                        var tOcpcPayCost = new Progress(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(137018),
                            null);
                        tOcpcPayCost.StartRunFunction =
                            delegate
                            {
                                Report.UpdateReportIndex(a, EReportType.OcpcPayCost,
                                    d[EReportType.OcpcPayCost].MinDate,
                                    d[EReportType.OcpcPayCost].MaxDate, d[EReportType.OcpcPayCost].CreateDate);
                                return ProgressState.Finished;
                            };
                        var tOcpcPayCostGroup = new ProgressGroup(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(137042), ocpcPayCosts.ToArray());
                        tOcpcPayCostGroup.StartRunFunction = delegate
                        {
                            foreach (var ocpcPayCost in ocpcPayCosts)
                            {
                                ocpcPayCost.RunAsync();
                            }
                        };
                        ProgressGroup.Group(ocpcPayCosts.ToArray()).SetNext(tOcpcPayCost);
                        tOcpcPayCostGroup.AddChild(tOcpcPayCost);
                        tOcpcPayCostGroup.Key = SDKTools.GetProgressKey(
                            a.Plat,
                            EProgressKeyFlag.DownReport_OcpcPayCost,
                            a.AccountId);
                        tOcpcPayCostGroup.Tag = new KeyValuePair<int, long>((int)a.Plat, a.AccountId);
                        p.Add(tOcpcPayCostGroup);
                    }
                }
            }
            // Kuaishou only: the slot is cast to Kuaishou.Download to reach DownloadAdvIdeaReport,
            // and the step only writes the AdvProgramIdea index.
            if (a.Plat == EPlatform.Kuaishou && b.Compare(EReportType.AdvProgramIdea))
            {
                List<IProgress> advs = Report.RouDowmReport(a, d[EReportType.AdvProgramIdea], EReportType.AdvProgramIdea,
                    (PlatDownloads[(int) a.Plat] as Kuaishou.Download).DownloadAdvIdeaReport);
                if (advs.Count > 0)
                {
                    var tAdvProgramIdea = new Progress(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(137066), null);
                    tAdvProgramIdea.StartRunFunction =
                        delegate
                        {
                            Report.UpdateReportIndex(a, EReportType.AdvProgramIdea, d[EReportType.AdvProgramIdea].MinDate,
                                d[EReportType.AdvProgramIdea].MaxDate, d[EReportType.AdvProgramIdea].CreateDate);
                            return ProgressState.Finished;
                        };
                    var tAdvProgramIdeaGroup = new ProgressGroup(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(137098), advs.ToArray());
                    tAdvProgramIdeaGroup.StartRunFunction = delegate
                    {
                        foreach (var adv in advs)
                        {
                            adv.RunAsync();
                        }
                    };
                    ProgressGroup.Group(advs.ToArray()).SetNext(tAdvProgramIdea);
                    tAdvProgramIdeaGroup.AddChild(tAdvProgramIdea);
                    tAdvProgramIdeaGroup.Key = SDKTools.GetProgressKey(
                        a.Plat,
                        EProgressKeyFlag.DownReport_AdvIdea,
                        a.AccountId);
                    tAdvProgramIdeaGroup.Tag = new KeyValuePair<int, long>((int)a.Plat, a.AccountId);
                    p.Add(tAdvProgramIdeaGroup);
                }
            }

            // Toutiao's province region and live-room reports (the 065 region and live-room screens ask them),
            // joined as the region reports are; their step records the range only, as the OCPC steps do (no
            // statistics call stands for them).
            if (a.Plat == EPlatform.Toutiao)
            {
                // The dictionary of method groups below needs this cast to succeed, that is, the
                // Toutiao slot must hold a Toutiao.Download.
                var tt = PlatDownloads[(int) a.Plat] as Toutiao.Download;
                var ttReports = new Dictionary<EReportType, Action<Auth, DownReport, ProgressGroup>>
                {
                    { EReportType.AccountProvRegion, tt.DownloadAccountProvRegionReport },
                    { EReportType.PlanProvRegion, tt.DownloadPlanProvRegionReport },
                    { EReportType.GroupProvRegion, tt.DownloadGroupProvRegionReport },
                    { EReportType.LiveRoomAnalysis, tt.DownloadLiveRoomReport },
                    { EReportType.LiveRoomFlowCategory, tt.DownloadLiveRoomFlowCategoryReport },
                };
                // These groups are built on demand from b.Copy(), not taken from d or downReport,
                // so none of the Sogou or QH360 date changes apply. rType and dGroup are new
                // locals in each iteration, so each node's index step records its own type and
                // range.
                foreach (var kv in ttReports)
                {
                    var rType = kv.Key;
                    if (!b.Compare(rType)) continue;
                    var dGroup = Report.BuildDownReportGroup(a, b.Copy(), rType, c);
                    List<IProgress> downs = Report.RouDowmReport(a, dGroup, rType, kv.Value);
                    if (downs.Count <= 0) continue;
                    // The step and node names come from rType.ToDesc(); these nodes get a Tag but
                    // no Key.
                    var tIndex = new Progress(rType.ToDesc(), null);
                    tIndex.StartRunFunction = delegate
                    {
                        Report.UpdateReportIndex(a, rType, dGroup.MinDate, dGroup.MaxDate, dGroup.CreateDate);
                        return ProgressState.Finished;
                    };
                    var node = new ProgressGroup(rType.ToDesc(), downs.ToArray());
                    node.StartRunFunction = delegate
                    {
                        foreach (var down in downs)
                        {
                            down.RunAsync();
                        }
                    };
                    ProgressGroup.Group(downs.ToArray()).SetNext(tIndex);
                    node.AddChild(tIndex);
                    node.Tag = new KeyValuePair<int, long>((int) a.Plat, a.AccountId);
                    p.Add(node);
                }
            }

            // Callers get null rather than an empty list when no node was built.
            return p.Count <= 0 ? null : p;
        }
        
        /// <summary>
        /// 下载两端报表
        /// </summary>
        /// <param name="a">账户授权</param>
        /// <param name="b">下载类型集合</param>
        /// <param name="c"></param>
        /// <returns></returns>
        internal static List<IProgress> KI5HEy6HnS(Auth a, DownReport b, bool c)
        {
            // Unlike BuildAccountReportProgresses, this builder never consults b.Compare. It
            // builds groups for the five basic types, search terms, Conv, ConvCustom, Bribevik,
            // the OCPC types and AdvProgramIdea, and RouDowmReport decides whether each yields
            // downloads. It makes no Sogou, QH360 or hour date changes, builds no region or hour
            // nodes, and sets Keys but no Tags. An invalid account gives null.
            if (!AccountInvalidManager.IsAccountValid(a, false))
            {
                return null;
            }
            // Every group here is built from b.Copy() with c passed through, so all types use b's
            // requested range.
            Dictionary<EReportType, DownReportGroup> d = new Dictionary<EReportType, DownReportGroup>();
            d[EReportType.Account] = Report.BuildDownReportGroup(a, b.Copy(), EReportType.Account, c);
            d[EReportType.Plan] = Report.BuildDownReportGroup(a, b.Copy(), EReportType.Plan, c);
            d[EReportType.Group] = Report.BuildDownReportGroup(a, b.Copy(), EReportType.Group, c);
            d[EReportType.Idea] = Report.BuildDownReportGroup(a, b.Copy(), EReportType.Idea, c);
            d[EReportType.Keyword] = Report.BuildDownReportGroup(a, b.Copy(), EReportType.Keyword, c);
            d[EReportType.Searchword] = Report.BuildDownReportGroup(a, b.Copy(), EReportType.Searchword, c);
            d[EReportType.Conv] = Report.BuildDownReportGroup(a, b.Copy(), EReportType.Conv, c);
            d[EReportType.ConvCustom] = Report.BuildDownReportGroup(a, b.Copy(), EReportType.ConvCustom, c);
            d[EReportType.Bribevik] = new DownReportGroup();
            d[EReportType.OcpcPaid] = Report.BuildDownReportGroup(a, b.Copy(), EReportType.OcpcPaid, c);
            d[EReportType.OcpcPayCost] = Report.BuildDownReportGroup(a, b.Copy(), EReportType.OcpcPayCost, c);
            d[EReportType.AdvProgramIdea] = Report.BuildDownReportGroup(a, b.Copy(), EReportType.AdvProgramIdea, c);
            // q holds the returned nodes. list holds the basic statistics steps that search-term,
            // Bribevik, datalink and feed statistics wait on.
            List<IProgress> q = new List<IProgress>();
            List<Progress> list = new List<Progress>();
            // The five basic types follow the same shape as in BuildAccountReportProgresses. Here
            // the statistics delegate is passed to the Progress constructor instead of being set
            // through StartRunFunction, and each step goes into list.
            List<IProgress> tAccounts = Report.RouDowmReport(a, d[EReportType.Account], EReportType.Account,
                PlatDownloads[(int) a.Plat].DownloadAccountReport);
            if (tAccounts.Count > 0)
            {
                var t1 = new Progress(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(136432), delegate
                {
                    foreach (DownReport item in d[EReportType.Account].Distinct())
                    {
                        DataManager.Methods.AccountReport_Statis(a, item.StartDate, item.EndDate);
                    }
                    Report.UpdateReportIndex(a, EReportType.Account, d[EReportType.Account].MinDate, d[EReportType.Account].MaxDate, d[EReportType.Account].CreateDate);

                    return ProgressState.Finished;
                });
                list.Add(t1);
                ProgressGroup.Group(tAccounts.ToArray())
                    .SetNext(t1);
                var accountNode = new ProgressGroup(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(136448), tAccounts.ToArray());
                accountNode.StartRunFunction = delegate
                {
                    foreach (var account in tAccounts)
                    {
                        account.RunAsync();
                    }
                };
                accountNode.AddChild(t1);
                accountNode.SetLevel(ProgressLevel.UI);
                accountNode.Key = SDKTools.GetProgressKey(
                    a.Plat,
                    EProgressKeyFlag.DownReport_Account,
                    a.AccountId);
                q.Add(accountNode);
            }
            List<IProgress> tPlans = Report.RouDowmReport(a, d[EReportType.Plan], EReportType.Plan,
                PlatDownloads[(int) a.Plat].DownloadPlanReport);
            if (tPlans.Count > 0)
            {
                var t1 = new Progress(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(136464), delegate
                {
                    foreach (DownReport item in d[EReportType.Plan].Distinct())
                    {
                        DataManager.Methods.PlanReport_Statis(a, item.StartDate, item.EndDate);
                    }
                    Report.UpdateReportIndex(a, EReportType.Plan, d[EReportType.Plan].MinDate, d[EReportType.Plan].MaxDate, d[EReportType.Plan].CreateDate);

                    return ProgressState.Finished;
                });
                list.Add(t1);
                ProgressGroup.Group(tPlans.ToArray())
                    .SetNext(t1);
                var planNode = new ProgressGroup(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(136480), tPlans.ToArray());
                planNode.StartRunFunction = delegate
                {
                    foreach (var plan in tPlans)
                    {
                        plan.RunAsync();
                    }
                };
                planNode.AddChild(t1);
                planNode.Key = SDKTools.GetProgressKey(
                    a.Plat,
                    EProgressKeyFlag.DownReport_Plan,
                    a.AccountId);
                q.Add(planNode);
            }
            List<IProgress> tGroups = Report.RouDowmReport(a, d[EReportType.Group], EReportType.Group,
                PlatDownloads[(int) a.Plat].DownloadGroupReport);
            if (tGroups.Count > 0)
            {
                var t1 = new Progress(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(136496), delegate
                {
                    foreach (DownReport item in d[EReportType.Group].Distinct())
                    {
                        DataManager.Methods.GroupReport_Statis(a, item.StartDate, item.EndDate);
                    }
                    Report.UpdateReportIndex(a, EReportType.Group, d[EReportType.Group].MinDate, d[EReportType.Group].MaxDate, d[EReportType.Group].CreateDate);

                    return ProgressState.Finished;
                });
                list.Add(t1);
                ProgressGroup.Group(tGroups.ToArray())
                    .SetNext(t1);
                var groupNode = new ProgressGroup(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(136514), tGroups.ToArray());
                groupNode.StartRunFunction = delegate
                {
                    foreach (var group in tGroups)
                    {
                        group.RunAsync();
                    }
                };
                groupNode.AddChild(t1);
                groupNode.Key = SDKTools.GetProgressKey(
                    a.Plat,
                    EProgressKeyFlag.DownReport_Group,
                    a.AccountId);
                q.Add(groupNode);
            }
            List<IProgress> tIdeas = Report.RouDowmReport(a, d[EReportType.Idea], EReportType.Idea,
                PlatDownloads[(int) a.Plat].DownloadIdeaReport);
            if (tIdeas.Count > 0)
            {
                var t1 = new Progress(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(136532), delegate
                {
                    foreach (DownReport item in d[EReportType.Idea].Distinct())
                    {
                        DataManager.Methods.IdeaReport_Statis(a, item.StartDate, item.EndDate);
                    }
                    Report.UpdateReportIndex(a, EReportType.Idea, d[EReportType.Idea].MinDate, d[EReportType.Idea].MaxDate, d[EReportType.Idea].CreateDate);

                    return ProgressState.Finished;
                });
                list.Add(t1);
                ProgressGroup.Group(tIdeas.ToArray())
                    .SetNext(t1);
                var ideaNode = new ProgressGroup(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(136548), tIdeas.ToArray());
                ideaNode.StartRunFunction = delegate
                {
                    foreach (var idea in tIdeas)
                    {
                        idea.RunAsync();
                    }
                };
                ideaNode.AddChild(t1);
                ideaNode.Key = SDKTools.GetProgressKey(
                    a.Plat,
                    EProgressKeyFlag.DownReport_Idea,
                    a.AccountId);
                q.Add(ideaNode);
            }
            List<IProgress> tKeywords = Report.RouDowmReport(a, d[EReportType.Keyword], EReportType.Keyword,
                PlatDownloads[(int) a.Plat].DownloadKeywordReport);
            if (tKeywords.Count > 0)
            {
                var t1 = new Progress(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(136760), delegate
                {
                    foreach (DownReport item in d[EReportType.Keyword].Distinct())
                    {
                        DataManager.Methods.KeywordReport_Statis(a, item.StartDate, item.EndDate);
                    }
                    Report.UpdateReportIndex(a, EReportType.Keyword, d[EReportType.Keyword].MinDate, d[EReportType.Keyword].MaxDate, d[EReportType.Keyword].CreateDate);

                    return ProgressState.Finished;
                });
                list.Add(t1);
                ProgressGroup.Group(tKeywords.ToArray())
                    .SetNext(t1);
                var keywordNode = new ProgressGroup(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(136778), tKeywords.ToArray());
                keywordNode.StartRunFunction = delegate
                {
                    foreach (var keyword in tKeywords)
                    {
                        keyword.RunAsync();
                    }
                };
                keywordNode.AddChild(t1);
                keywordNode.Key = SDKTools.GetProgressKey(
                    a.Plat,
                    EProgressKeyFlag.DownReport_Keyword,
                    a.AccountId);
                q.Add(keywordNode);
            }

            // Built after the last list.Add; ToArray copies list, so the group holds every basic
            // statistics step. When list is non-empty, this one group is added as a child to the
            // search-term, datalink and Bribevik nodes, so it can appear under up to three
            // returned nodes.
            ProgressGroup tAccountAndPlanAndGroupAndIdea = new ProgressGroup(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(136796), list.ToArray());
            ProgressGroup tSearchword;
            List<IProgress> tSearchwords =
                Report.RouDowmReport(a, d[EReportType.Searchword], EReportType.Searchword,
                    PlatDownloads[(int) a.Plat].DownloadSearchwordReport);
            if (tSearchwords != null && tSearchwords.Count > 0)
            {
                // The Searchword index is written unconditionally here, without the default-date
                // test that BuildAccountReportProgresses applies.
                var t1 = new Progress(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(136812), delegate
                {
                    foreach (DownReport item in d[EReportType.Searchword].Distinct())
                    {
                        DataManager.Methods.SearchwordReport_Statis(a, item.StartDate, item.EndDate);
                    }
                    Report.UpdateReportIndex(a, EReportType.Searchword, d[EReportType.Searchword].MinDate, d[EReportType.Searchword].MaxDate, d[EReportType.Searchword].CreateDate);

                    return ProgressState.Finished;
                });
                tSearchword = new ProgressGroup(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(136830), tSearchwords.ToArray());
                tSearchword.StartRunFunction = delegate
                {
                    foreach (var searchword in tSearchwords)
                    {
                        searchword.RunAsync();
                    }
                };
                // With basic statistics present, the search-term statistics wait on them and on
                // the downloads, and the basic group is also placed under this node as a child.
                if (list.Count > 0)
                {
                    ProgressGroup.Group(new List<IProgress>(tSearchwords)
                    {
                        tAccountAndPlanAndGroupAndIdea
                    }.ToArray()).SetNext(t1);
                    tSearchword.AddChild(tAccountAndPlanAndGroupAndIdea);
                    
                }
                else
                {
                    ProgressGroup.Group(tSearchwords.ToArray()).SetNext(t1);
                }
                tSearchword.AddChild(t1);
                tSearchword.Key = SDKTools.GetProgressKey(
                    a.Plat,
                    EProgressKeyFlag.DownReport_Searchword,
                    a.AccountId);

                q.Add(tSearchword);
            }
            // The datalink node requires downloads for both Conv and ConvCustom; if either list is
            // empty, no datalink node is built, since this builder has no fallback.
            List<IProgress> convs = Report.RouDowmReport(a, d[EReportType.Conv],
                EReportType.Conv, PlatDownloads[(int) a.Plat].DownloadConvReport);
            List<IProgress> convCustoms = Report.RouDowmReport(a, d[EReportType.ConvCustom], EReportType.ConvCustom,
                PlatDownloads[(int) a.Plat].DownloadConvCustomReport);
            if (convs.Count > 0 && convCustoms.Count > 0)
            {
                // As in the other builder, statistics run once per distinct ConvCustom range and
                // the index is written for both conversion types.
                var t1 = new Progress(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(136848), delegate
                {
                    foreach (DownReport item in d[EReportType.ConvCustom].Distinct())
                    {
                        DataManager.Methods.ConvReport_Statis(a, item.StartDate, item.EndDate);
                    }
                    Report.UpdateReportIndex(a, EReportType.Conv, d[EReportType.Conv].MinDate, d[EReportType.Conv].MaxDate, d[EReportType.Conv].CreateDate);
                    Report.UpdateReportIndex(a, EReportType.ConvCustom, d[EReportType.ConvCustom].MinDate, d[EReportType.ConvCustom].MaxDate, d[EReportType.ConvCustom].CreateDate);

                    return ProgressState.Finished;
                });
                var tConv = new ProgressGroup(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(136864), convs.ToArray());
                tConv.StartRunFunction = delegate
                {
                    foreach (var conv in convs)
                    {
                        conv.RunAsync();
                    }
                };
                tConv.Key = SDKTools.GetProgressKey(
                    a.Plat,
                    EProgressKeyFlag.DownReport_Conv,
                    a.AccountId);
                var tConvCustom = new ProgressGroup(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(136880), convCustoms.ToArray());
                tConvCustom.StartRunFunction = delegate
                {
                    foreach (var convCustom in convCustoms)
                    {
                        convCustom.RunAsync();
                    }
                };
                tConvCustom.Key = SDKTools.GetProgressKey(
                    a.Plat,
                    EProgressKeyFlag.DownReport_ConvCustom,
                    a.AccountId);
                ProgressGroup tConvAndCustom = new ProgressGroup(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(136900), tConv, tConvCustom);
                tConvAndCustom.StartRunFunction = delegate
                {
                    tConv.RunAsync();
                    tConvCustom.RunAsync();
                };
                if (list.Count > 0)
                {
                    ProgressGroup.Group(tAccountAndPlanAndGroupAndIdea, tConv, tConvCustom).SetNext(t1);
                    tConvAndCustom.AddChild(tAccountAndPlanAndGroupAndIdea);
                }
                else
                {
                    ProgressGroup.Group(tConv, tConvCustom).SetNext(t1);
                }
                

                tConvAndCustom.AddChild(t1);
                tConvAndCustom.Key = SDKTools.GetProgressKey(
                    a.Plat,
                    EProgressKeyFlag.DownReport_Datalink,
                    a.AccountId);
                q.Add(tConvAndCustom);
            }

            // This relies on whatever Report.hF8HkePMWN yields for the empty Bribevik group set up
            // above.
            var tJmysProgress = Report.RouDowmReport(a, d[EReportType.Bribevik],
                EReportType.Bribevik, PlatDownloads[(int) a.Plat].DownloadBribevikReport);
            // A node is built only if RouDowmReport returns progresses for that group; its step
            // then runs the Bribevik statistics per distinct range and writes the Bribevik index.
            if (tJmysProgress.Count > 0)
            {
                var tJmys = new Progress(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(137130), delegate
                {
                    foreach (DownReport item in d[EReportType.Bribevik].Distinct())
                    {
                        DataManager.Methods.BribevikReport_Statis(a, item.StartDate, item.EndDate);
                    }
                    Report.UpdateReportIndex(a, EReportType.Bribevik, d[EReportType.Bribevik].MinDate, d[EReportType.Bribevik].MaxDate, d[EReportType.Bribevik].CreateDate);

                    return ProgressState.Finished;
                });
                // StartRunFunction is set in an object initializer, which assigns it right after
                // construction, the same as the separate assignments elsewhere.
                var tJmysGroup = new ProgressGroup(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(137148), tJmysProgress.ToArray()){StartRunFunction = delegate
                {
                    foreach (var tBribevikProgress in tJmysProgress)
                    {
                        tBribevikProgress.RunAsync();
                    }
                }};
                if (list.Count > 0)
                {
                    ProgressGroup.Group(new List<IProgress>(tJmysProgress)
                    {
                        tAccountAndPlanAndGroupAndIdea
                    }.ToArray()).SetNext(tJmys);
                    tJmysGroup.AddChild(tAccountAndPlanAndGroupAndIdea);
                }
                else
                {
                    ProgressGroup.Group(tJmysProgress.ToArray()).SetNext(tJmys);
                }

                tJmysGroup.AddChild(tJmys);
                tJmysGroup.Key = SDKTools.GetProgressKey(
                    a.Plat,
                    EProgressKeyFlag.DownReport_Bribevik,
                    a.AccountId);
                q.Add(tJmysGroup);
            }

            // The feed step depends only on list being non-empty, not on Idea having downloads; it
            // loops over d[Idea] either way.
            if (a.Plat == EPlatform.Feed && list.Count > 0)
            {
                var tFeedProgress = new Progress(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(136922), delegate
                {
                    foreach (DownReport item in d[EReportType.Idea].Distinct())
                    {
                        DataManager.Methods.IdeaBfReport_Statis(a, item.StartDate, item.EndDate);
                    }
                    return ProgressState.Finished;
                });
                ProgressGroup.Group(
                        tAccountAndPlanAndGroupAndIdea)
                    .SetNext(tFeedProgress);
                var r = new ProgressGroup(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(136948), tFeedProgress);
                r.SetChild(tFeedProgress);
                q.Add(r);
            }

            // tOcpcPay holds the OCPC pay-cost node on Huichuan and the AdvProgramIdea node on
            // Kuaishou; only one of the two platform branches can run, and each node is added to q
            // as soon as it is built.
            ProgressGroup tOcpcPay;
            if (a.Plat == EPlatform.Huichuan)
            {
                List<IProgress> tOcpcPaids = Report.RouDowmReport(a, d[EReportType.OcpcPaid],
                    EReportType.OcpcPaid, (PlatDownloads[(int) a.Plat] as Feed.Lanmenia.Download).DownloadOcpcPaidReport);
                // The OCPC steps only write the report index for their type.
                if (tOcpcPaids.Count > 0)
                {
                    var t1 = new Progress(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(136970), delegate
                    {
                        Report.UpdateReportIndex(a, EReportType.OcpcPaid, d[EReportType.OcpcPaid].MinDate,
                            d[EReportType.OcpcPaid].MaxDate, d[EReportType.OcpcPaid].CreateDate);

                        return ProgressState.Finished;
                    });
                    var tOcpcPaid = new ProgressGroup(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(136994),
                        tOcpcPaids.ToArray());
                    tOcpcPaid.StartRunFunction = delegate
                    {
                        foreach (var ocpcPay in tOcpcPaids)
                        {
                            ocpcPay.RunAsync();
                        }
                    };
                    ProgressGroup.Group(tOcpcPaids.ToArray()).SetNext(t1);
                    tOcpcPaid.AddChild(t1);
                    tOcpcPaid.Key = SDKTools.GetProgressKey(
                        a.Plat,
                        EProgressKeyFlag.DownReport_OcpcPaid,
                        a.AccountId);
                    q.Add(tOcpcPaid);
                }
                
                List<IProgress> tOcpcPayCosts = Report.RouDowmReport(a, d[EReportType.OcpcPayCost],
                    EReportType.OcpcPayCost,
                    (PlatDownloads[(int) a.Plat] as Feed.Lanmenia.Download).DownloadOcpcPayAccountReport);
                if (tOcpcPayCosts.Count > 0)
                {
                    var t1 = new Progress(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(137018), delegate
                    {
                        Report.UpdateReportIndex(a, EReportType.OcpcPayCost,
                            d[EReportType.OcpcPayCost].MinDate,
                            d[EReportType.OcpcPayCost].MaxDate, d[EReportType.OcpcPayCost].CreateDate);
                        
                        return ProgressState.Finished;
                    });
                    tOcpcPay = new ProgressGroup(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(137042),
                        tOcpcPayCosts.ToArray());
                    tOcpcPay.StartRunFunction = delegate
                    {
                        foreach (var ocpcPay in tOcpcPayCosts)
                        {
                            ocpcPay.RunAsync();
                        }
                    };
                    ProgressGroup.Group(tOcpcPayCosts.ToArray()).SetNext(t1);
                    tOcpcPay.AddChild(t1);
                    tOcpcPay.Key = SDKTools.GetProgressKey(
                        a.Plat,
                        EProgressKeyFlag.DownReport_OcpcPayCost,
                        a.AccountId);
                    q.Add(tOcpcPay);
                }
            }

            if (a.Plat == EPlatform.Kuaishou)
            {
                var tAdvs = Report.RouDowmReport(a, d[EReportType.AdvProgramIdea],
                    EReportType.AdvProgramIdea, (PlatDownloads[(int) a.Plat] as Kuaishou.Download).DownloadAdvIdeaReport);
                if (tAdvs.Count > 0)
                {
                    var t1 = new Progress(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(137066), delegate
                    {
                        Report.UpdateReportIndex(a, EReportType.AdvProgramIdea, d[EReportType.AdvProgramIdea].MinDate,
                            d[EReportType.AdvProgramIdea].MaxDate, d[EReportType.AdvProgramIdea].CreateDate);
                        return ProgressState.Finished;
                    });
                    tOcpcPay = new ProgressGroup(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(137098),
                        tAdvs.ToArray());
                    tOcpcPay.StartRunFunction = delegate
                    {
                        foreach (var adv in tAdvs)
                        {
                            adv.RunAsync();
                        }
                    };
                    ProgressGroup.Group(tAdvs.ToArray()).SetNext(t1);
                    tOcpcPay.AddChild(t1);
                    tOcpcPay.Key = SDKTools.GetProgressKey(
                        a.Plat,
                        EProgressKeyFlag.DownReport_AdvIdea,
                        a.AccountId);
                    q.Add(tOcpcPay);
                }
            }
            // Null when no node was built, as in the other builder.
            return q.Count <= 0 ? null : q;
        }
        
        /// <summary>
        /// 统计以及报表下载
        /// </summary>
        /// <param name="sbuilder"></param>
        /// <returns></returns>
        public static List<IProgress> StatisReportWithDownload(MStatisBuild sbuilder)
        {
            // Flattens sbuilder.Accounts. For each platform key and each of its account ids, it
            // gets an Auth with the key cast to EPlatform and builds a DownReport from the
            // builder's device, start time, end time and report types. It passes isMomRatio as the
            // c flag of BuildAccountReportProgresses. Accounts that yield null are skipped, so the
            // result is empty rather than null when nothing is built.
            List<IProgress> progressList = new List<IProgress>();
            foreach (var plat in sbuilder.Accounts)
            {
                foreach (var accountId in plat.Value)
                {
                    // A new DownReport object is created for every account, so the accounts do not
                    // share one request instance.
                    var rProgress = BuildAccountReportProgresses(Auth.GetAuth((EPlatform) plat.Key, accountId, 0),
                        new DownReport() { Device = sbuilder.device, StartDate = sbuilder.startTime, EndDate = sbuilder.endTime, RTypes = sbuilder.rType },
                        sbuilder.isMomRatio);
                    if (rProgress != null)
                    {
                        progressList.AddRange(rProgress);
                    }
                }
            }
            return progressList;
        }
        
        
        /// <summary>
        /// 关键词小时数据下载
        /// </summary>
        /// <param name="auth"></param>
        /// <returns></returns>
        public static IProgress[] DownloadKeywordHourReport(Auth auth)
        {
            //暂时带上一个月
            List<IProgress> tKeywordHours;
            // date is read once, so both device requests cover the same window: from midnight 30
            // days before today to midnight today.
            var date = DateTime.Now;
            tKeywordHours = Report.RouDowmReport(auth, new List<DownReport>()
            {
                new DownReport()
                {
                    // The two requests differ only in Device, with one request for device 1 and
                    // one for device 2.
                    Device = 1, StartDate = date.Date.AddDays(-30), EndDate = date.Date
                },
                new DownReport()
                {
                    Device = 2, StartDate = date.Date.AddDays(-30), EndDate = date.Date
                },
            }, EReportType.KeywordHourReport, PlatDownloads[(int) auth.Plat].DownloadKeywordHourReport);
            // With no downloads the caller gets an empty array, not null, unlike the report
            // builders.
            if (tKeywordHours.Count <= 0)
            {
                return new IProgress[0];
            }

            // The delegate passed to the constructor launches every keyword-hour download with
            // RunAsync; no statistics or index step follows them.
            ProgressGroup r = new ProgressGroup(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(137166),
                delegate(IProgress progress)
                {
                    foreach (IProgress back in tKeywordHours)
                    {
                        back.RunAsync();
                    }
                }, tKeywordHours.ToArray());
            // The Key reuses the DownReport_Keyword flag, the same flag the keyword report nodes
            // use for this platform and account.
            r.Key = SDKTools.GetProgressKey(
                auth.Plat,
                EProgressKeyFlag.DownReport_Keyword,
                auth.AccountId);
            return new IProgress[] {r};
        }
    }
    
    /// <summary>
    /// The report download the report screens start (028, 033, 036, 039, 064, 065, 012, 013, 030, 032);
    /// it stands here beside the MyDownload table it hands on to.
    /// </summary>
    public static partial class ReportManager
    {
        /// <summary>
        /// 统计以及报表下载: builds the report download and statistics jobs of every account in
        /// sbuilder (MyDownload.StatisReportWithDownload), announces each on GenReportEvent, and
        /// returns them; an empty array when nothing needs downloading.
        /// </summary>
        public static IProgress[] StatisReportWithDownload(MStatisBuild sbuilder)
        {
            // MyDownload.StatisReportWithDownload never returns null, so the loop needs no null
            // test.
            List<IProgress> progresses = MyDownload.StatisReportWithDownload(sbuilder);
            // A progress that already has a TaskTag keeps it; only progresses without one get a
            // report tag built from sbuilder's start and end times.
            foreach (IProgress progress in progresses)
            {
                // The history task list (063 HistoryTask) lists a progress by its task tag: a report of this range.
                progress.TaskTag = progress.TaskTag ?? new TaskTag { TaskType = ETaskType.Report, TaskDetail = new ReportTag { StartDate = sbuilder.startTime, EndDate = sbuilder.endTime } };
                // The event fires after the tag is set, so handlers see the TaskTag; with no
                // handler attached, the ?. operator skips the call.
                GenReportEvent?.Invoke(progress);
            }
            // The array holds the same progress objects that were announced, in the same order.
            return progresses.ToArray();
        }
    }
}
