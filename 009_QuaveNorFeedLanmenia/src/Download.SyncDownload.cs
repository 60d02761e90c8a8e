/*
 * Runs the per-level report syncs, from Account through HourSearch. Each public method first looks
 * up the name of down.Task's InterfaceType in note.list; if it is absent, the method logs
 * note.empty and returns true without doing anything. Otherwise base.Sync runs a body that adds a
 * named Progress under parent and chains its steps. p0 picks a user name, p1 runs DataApply, p2
 * runs ReadyState on p1, p3 runs DownState on p2, and one or more readers then run on p3.
 * DataManager.SaveState is called with the level's DataType and progress.Root before the readers.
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
using Prilarix.SDKV3.BelnoDex.Report.Keyword;
using Prilarix.SDKV3.BelnoDex.Report.OcpcAccount;
using Prilarix.SDKV3.BelnoDex.Report.OcpcPaid;
using Prilarix.SDKV3.BelnoDex.Report.OcpcPay;
using Prilarix.SDKV3.BelnoDex.Report.Report;
using Prilarix.SDKV3.BelnoDex.Report.Report.Basic;
using System;

namespace QuaveNor.Feed.Lanmenia
{
    public partial class Download : BasicApi, Interface.IDownload, ISyncDownload
    {
        /// <summary>
        /// Account sync. It passes report type 10 as a plain number to all three file stages, so
        /// the file is requested, polled and named with that value. Four readers then load the same
        /// downloaded file into the account, account-video, OCPC pay and OCPC paid stores. The
        /// method returns base.Sync's bool, which the ?: only restates.
        /// </summary>
        public bool Account(Auth auth, DownReport down, IProgress parent)
        {
            // Task types missing from note.list are skipped but still return true, so the return
            // value alone does not separate a skipped level from a finished one.
            if (!note.list.Contains(((InterfaceType)down.Task).ToString()))
            {
                parent.WriteLog(note.empty);
                return true;
            }
            // base.Sync(down, parent, body) decides the result; the body itself returns nothing.
            return base.Sync(down, parent, () => {
                // The progress Id is the numeric value of down.Task, and the Name joins the
                // channel, level and download labels.
                var progress = new Progress() {
                    Name = ChannelName.Huichuan + Lang.Cost + Lang.Download,
                    Id = (long)down.Task };
                parent.Add(progress);
                // authHuichuan is built from auth.AdAccount and passed to every stage, so that
                // ReadyState and SaveState can put its UserName into their failure logs.
                var authHuichuan = new AuthVelsalix(auth.AdAccount);
                var p0 = progress.Add();
                // p0's result is the user name only when bChanged is set and the level is not
                // Query; otherwise it is "0". For example, an Account run with bChanged false
                // gives "0".
                base.Sync(progress, p0, () => {
                    return authHuichuan.bChanged && down.Level != (int)ReportType.Query ? authHuichuan.UserName : "0";
                });
                var p1 = progress.Add();
                // p1, p2 and p3 form a chain in which each stage reads the previous step's Tag and
                // state. Their order must stay p1, p2, p3, with each one passed the step before it
                // as parent.
                base.Sync(progress, p1, () => DataApply(auth, down, 0, 10, authHuichuan));
                var p2 = progress.Add();
                // ReadyState reports on p2 and takes p1 as parent, reading the task id from p1's
                // Tag.
                base.Sync(progress, p2, () => ReadyState(p2, p1, auth, 0, 10, authHuichuan));
                var p3 = progress.Add();
                // DownState takes p2 as parent, so the id that ReadyState copied to p2's Tag names
                // the download folder.
                base.Sync(progress, p3, () => DownState(p3, p2, auth, 10));

                // The level's DataType is passed here with progress.Root before the readers, and
                // again without it after them, bracketing the saves.
                DataManager.SaveState(auth, DataType.AccountData, progress.Root);

                var p10 = progress.Add();
                // All four readers take p3 as their parent, so each one reads the same downloaded
                // file path from p3's Tag.
                base.Sync(p10, ()=> AbstractDownAccount(p10, auth, down, authHuichuan, p3));

                var p11 = progress.Add();
                base.Sync(p11, () => AbstractDownAccountHrtBt(p11, auth, down, authHuichuan, p3));

                var p12 = progress.Add();
                base.Sync(p12, ()=> AbstractDownAccountOcpc(p12, auth, down, authHuichuan, p3));
                var p13 = progress.Add();
                base.Sync(p13, ()=> AbstractDownAccountOcpi(p13, auth, down, authHuichuan, p3));

                DataManager.SaveState(auth, DataType.AccountData);
                // Reached only when the body runs to its end; it deletes this level's progress
                // node.
                progress.Delete();
            }) ? true : false;
        }

        /// <summary>
        /// Ad-group sync: requests ReportType.Adgroup, whose request also asks for adgroupFeedId.
        /// It then loads the file with the four ad-group readers between the two DataType.AdGroup
        /// state calls.
        /// </summary>
        public bool Group(Auth auth, DownReport down, IProgress parent)
        {

            if (!note.list.Contains(((InterfaceType)down.Task).ToString()))
            {
                parent.WriteLog(note.empty);
                return true;
            }
            return base.Sync(down, parent, () =>
            {
                var progress = new Progress()
                {
                    Name = ChannelName.Huichuan + Lang.Group + Lang.Download,
                    Id = (long)down.Task
                };
                parent.Add(progress);
                var authHuichuan = new AuthVelsalix(auth.AdAccount);

              

                var p0 = progress.Add();
                base.Sync(progress, p0, () =>
                {
                    return authHuichuan.bChanged && down.Level != (int)ReportType.Query ? authHuichuan.UserName : "0";
                });

                var p1 = progress.Add();
                base.Sync(progress, p1, () => DataApply(auth, down, 0, (int)ReportType.Adgroup, authHuichuan));
                var p2 = progress.Add();
                base.Sync(progress, p2, () => ReadyState(p2, p1, auth, 0, (int)ReportType.Adgroup, authHuichuan));
                var p3 = progress.Add();
                base.Sync(progress, p3, () => DownState(p3, p2, auth, (int)ReportType.Adgroup));

                DataManager.SaveState(auth, DataType.AdGroup, progress.Root);
               
                var p10 = progress.Add();
                base.Sync(p10, () => AbstractDownAdGroup(p10, auth, down, authHuichuan, p3));
                var p11 = progress.Add();
                base.Sync(p11, () => AbstractDownAdGroupHrtBt(p11, auth, down, authHuichuan, p3));
                var p12 = progress.Add();
                base.Sync(p12, () => AbstractDownAdGroupOcpc(p12, auth, down, authHuichuan, p3));
                var p13 = progress.Add();
                base.Sync(p13, () => AbstractDownAdGroupOcpi(p13, auth, down, authHuichuan, p3));
               
                DataManager.SaveState(auth, DataType.AdGroup);
                progress.Delete();
            }) ? true : false;
        }

        /// <summary>
        /// Campaign sync. After the download it runs AbstractDownCampaignJoinUp before the four
        /// file readers. The join step regroups campaign day reports already in storage rather than
        /// reading p3's file.
        /// </summary>
        public bool Plan(Auth auth, DownReport down, IProgress parent)
        {

            if (!note.list.Contains(((InterfaceType)down.Task).ToString()))
            {
                parent.WriteLog(note.empty);
                return true;
            }
            return base.Sync(down, parent, () =>
            {
                var progress = new Progress()
                {
                    Name = ChannelName.Huichuan + Lang.Plan + Lang.Download,
                    Id = (long)down.Task
                };
                parent.Add(progress);
                var authHuichuan = new AuthVelsalix(auth.AdAccount);
                var p0 = progress.Add();
                base.Sync(progress, p0, () =>
                {
                    return authHuichuan.bChanged && down.Level != (int)ReportType.Query ? authHuichuan.UserName : "0";
                });

                var p1 = progress.Add();
                base.Sync(progress, p1, () => DataApply(auth, down, 0, (int)ReportType.Campaign, authHuichuan));
                var p2 = progress.Add();
                base.Sync(progress, p2, () => ReadyState(p2, p1, auth, 0, (int)ReportType.Campaign, authHuichuan));
                var p3 = progress.Add();
                base.Sync(progress, p3, () => DownState(p3, p2, auth, (int)ReportType.Campaign));

                DataManager.SaveState(auth, DataType.Campaign, progress.Root);

                var p8 = progress.Add();
                base.Sync(p8, () => AbstractDownCampaignJoinUp(p8, auth, down, authHuichuan, p3));
             
                var p10 = progress.Add();
                base.Sync(p10, () => AbstractDownCampaign(p10, auth, down, authHuichuan, p3));
                var p11 = progress.Add();
                base.Sync(p11, () => AbstractDownCampaignHrtBt(p11, auth, down, authHuichuan, p3));
                var p12 = progress.Add();
                base.Sync(p12, () => AbstractDownCampaignOcpc(p12, auth, down, authHuichuan, p3));
                var p13 = progress.Add();
                base.Sync(p13, () => AbstractDownCampaignOcpi(p13, auth, down, authHuichuan, p3));
                DataManager.SaveState(auth, DataType.Campaign);
                progress.Delete();
            }) ? true : false;
        }

        /// <summary>
        /// Keyword sync on ReportType.KeywordListTab. DataApply sends null performanceData for this
        /// type because it matches neither column rule; the four keyword readers then load the
        /// file.
        /// </summary>
        public bool Words(Auth auth, DownReport down, IProgress parent)
        {

            if (!note.list.Contains(((InterfaceType)down.Task).ToString()))
            {
                parent.WriteLog(note.empty);
                return true;
            }
            return base.Sync(down, parent, () =>
            {
                var progress = new Progress()
                {
                    Name = ChannelName.Huichuan + Lang.Words + Lang.Download,
                    Id = (long)down.Task
                };
                parent.Add(progress);
                var authHuichuan = new AuthVelsalix(auth.AdAccount);

              

                var p0 = progress.Add();
                base.Sync(progress, p0, () =>
                {
                    return authHuichuan.bChanged && down.Level != (int)ReportType.Query ? authHuichuan.UserName : "0";
                });

                var p1 = progress.Add();
                base.Sync(progress, p1, () => DataApply(auth, down, 0, (int)ReportType.KeywordListTab, authHuichuan));
                var p2 = progress.Add();
                base.Sync(progress, p2, () => ReadyState(p2, p1, auth, 0, (int)ReportType.KeywordListTab, authHuichuan));
                var p3 = progress.Add();
                base.Sync(progress, p3, () => DownState(p3, p2, auth, (int)ReportType.KeywordListTab));

                DataManager.SaveState(auth, DataType.Keyword, progress.Root);

                var p10 = progress.Add();
                base.Sync(p10, () => AbstractDownKeyword(p10, auth, down, authHuichuan, p3));
                var p11 = progress.Add();
                base.Sync(p11, () => AbstractDownKeywordHrtBt(p11, auth, down, authHuichuan, p3));
                var p12 = progress.Add();
                base.Sync(p12, () => AbstractDownKeywordOcpc(p12, auth, down, authHuichuan, p3));
                var p13 = progress.Add();
                base.Sync(p13, () => AbstractDownKeywordOcpi(p13, auth, down, authHuichuan, p3));

                DataManager.SaveState(auth, DataType.Keyword);

                progress.Delete();
            }) ? true : false;
        }

        /// <summary>
        /// Creative sync on ReportType.Creative, with the four creative readers between the two
        /// DataType.Creative state calls.
        /// </summary>
        public bool Center(Auth auth, DownReport down, IProgress parent)
        {
            if (!note.list.Contains(((InterfaceType)down.Task).ToString()))
            {
                parent.WriteLog(note.empty);
                return true;
            }
            return base.Sync(down, parent, () =>
            {
                var progress = new Progress()
                {
                    Name = ChannelName.Huichuan + Lang.Center + Lang.Download,
                    Id = (long)down.Task
                };
                parent.Add(progress);
                var authHuichuan = new AuthVelsalix(auth.AdAccount);

             
                var p0 = progress.Add();
                base.Sync(progress, p0, () =>
                {
                    return authHuichuan.bChanged && down.Level != (int)ReportType.Query ? authHuichuan.UserName : "0";
                });

                var p1 = progress.Add();
                base.Sync(progress, p1, () => DataApply(auth, down, 0, (int)ReportType.Creative, authHuichuan));
                var p2 = progress.Add();
                base.Sync(progress, p2, () => ReadyState(p2, p1, auth, 0, (int)ReportType.Creative, authHuichuan));
                var p3 = progress.Add();
                base.Sync(progress, p3, () => DownState(p3, p2, auth, (int)ReportType.Creative));
                DataManager.SaveState(auth, DataType.Creative, progress.Root);

                var p10 = progress.Add();
                base.Sync(p10, () => AbstractDownCreative(p10, auth, down, authHuichuan, p3));
                var p11 = progress.Add();
                base.Sync(p11, () => AbstractDownCreativeHrtBt(p11, auth, down, authHuichuan, p3));
                var p12 = progress.Add();
                base.Sync(p12, () => AbstractDownCreativeOcpc(p12, auth, down, authHuichuan, p3));
                var p13 = progress.Add();
                base.Sync(p13, () => AbstractDownCreativeOcpi(p13, auth, down, authHuichuan, p3));
                DataManager.SaveState(auth, DataType.Creative);

                progress.Delete();
            }) ? true : false;
        }

        /// <summary>
        /// Crowd sync on the ad-group auto-creative report, for which DataApply sets subType 2. One
        /// reader stores it under DataType.CrowdData.
        /// </summary>
        public bool Crowd(Auth auth, DownReport down, IProgress parent)
        {
            if (!note.list.Contains(((InterfaceType)down.Task).ToString()))
            {
                parent.WriteLog(note.empty);
                return true;
            }
            return base.Sync(down, parent, () =>
            {
                var progress = new Progress()
                {
                    Name = ChannelName.Huichuan + Lang.Crowd + Lang.Download,
                    Id = (long)down.Task
                };
                parent.Add(progress);
                var authHuichuan = new AuthVelsalix(auth.AdAccount);

                var p0 = progress.Add();
                base.Sync(progress, p0, () =>
                {
                    return authHuichuan.bChanged && down.Level != (int)ReportType.Query ? authHuichuan.UserName : "0";
                });

                // When ApiSetting.Cost_Crowd is off, the body logs error -56 and returns after p0.
                // No report is requested, and progress.Delete at the end is not reached.
                if (!ApiSetting.Cost_Crowd)
                {
                    progress.WriteLog(ErrorManager.GetErrorMessage(auth.Plat, -56));
                    return;
                }
                // Logs a fixed start and end date under last.se. These dates do not come from down
                // and do not limit the request, which uses down.StartDate and down.EndDate.
                progress.WriteLog(last.se, new DateTime(2020, 7, 7).ToString("yyyy-MM-dd"), new DateTime(2020, 7, 29).ToString("yyyy-MM-dd"));

                var p1 = progress.Add();
                base.Sync(progress, p1, () => DataApply(auth, down, 0, (int)ReportType.AdgroupAutoCreative, authHuichuan));
                var p2 = progress.Add();
                base.Sync(progress, p2, () => ReadyState(p2, p1, auth, 0, (int)ReportType.AdgroupAutoCreative, authHuichuan));
                var p3 = progress.Add();
                base.Sync(progress, p3, () => DownState(p3, p2, auth, (int)ReportType.AdgroupAutoCreative));
                DataManager.SaveState(auth, DataType.CrowdData, progress.Root);

                var p10 = progress.Add();
                base.Sync(p10, () => AbstractDownCrowd(p10, auth, down, authHuichuan, p3));

                progress.Delete();
            }) ? true : false;
        }
        /// <summary>
        /// Site sync on ReportType.Region, sent with adReportType 1 and regionLevel 1, and stored
        /// by AbstractDownSite under DataType.Site.
        /// </summary>
        public bool Site(Auth auth, DownReport down, IProgress parent)
        {
            if (!note.list.Contains(((InterfaceType)down.Task).ToString()))
            {
                parent.WriteLog(note.empty);
                return true;
            }
            return base.Sync(down, parent, () =>
            {
                var progress = new Progress()
                {
                    Name = ChannelName.Huichuan + Lang.Site + Lang.Download,
                    Id = (long)down.Task
                };
                parent.Add(progress);
                var authHuichuan = new AuthVelsalix(auth.AdAccount);

               

                var p0 = progress.Add();
                base.Sync(progress, p0, () =>
                {
                    return authHuichuan.bChanged && down.Level != (int)ReportType.Query ? authHuichuan.UserName : "0";
                });

                // Site is gated by ApiSetting.Cost_Crowd. When that flag is off, error -56 is
                // logged and the rest of the body, including progress.Delete, is skipped.
                if (!ApiSetting.Cost_Crowd)
                {
                    progress.WriteLog(ErrorManager.GetErrorMessage(auth.Plat, -56));
                    return;
                }
                progress.WriteLog(last.se, new DateTime(2020, 7, 7).ToString("yyyy-MM-dd"), new DateTime(2020, 7, 29).ToString("yyyy-MM-dd"));

                var p1 = progress.Add();
                base.Sync(progress, p1, () => DataApply(auth, down, 0, (int)ReportType.Region, authHuichuan));
                var p2 = progress.Add();
                base.Sync(progress, p2, () => ReadyState(p2, p1, auth, 0, (int)ReportType.Region, authHuichuan));
                var p3 = progress.Add();
                base.Sync(progress, p3, () => DownState(p3, p2, auth, (int)ReportType.Region));
                DataManager.SaveState(auth, DataType.Site, progress.Root);

                var p10 = progress.Add();
                base.Sync(p10, () => AbstractDownSite(p10, auth, down, authHuichuan, p3));

                progress.Delete();
            }) ? true : false;
        }
        /// <summary>
        /// Designer sync on ReportType.AutoCreative, sent with the seven style ids and no subType,
        /// and stored by AbstractDownDesigner under DataType.Designer.
        /// </summary>
        public bool Designer(Auth auth, DownReport down, IProgress parent)
        {
            if (!note.list.Contains(((InterfaceType)down.Task).ToString()))
            {
                parent.WriteLog(note.empty);
                return true;
            }
            return base.Sync(down, parent, () =>
            {
                var progress = new Progress()
                {
                    Name = ChannelName.Huichuan + Lang.Designer + Lang.Download,
                    Id = (long)down.Task
                };
                parent.Add(progress);
                var authHuichuan = new AuthVelsalix(auth.AdAccount);

            

                var p0 = progress.Add();
                base.Sync(progress, p0, () =>
                {
                    return authHuichuan.bChanged && down.Level != (int)ReportType.Query ? authHuichuan.UserName : "0";
                });

                // Same early exit as Crowd, but on ApiSetting.Cost_Designer: error -56 is logged
                // and no report is requested.
                if (!ApiSetting.Cost_Designer)
                {
                    progress.WriteLog(ErrorManager.GetErrorMessage(auth.Plat, -56));
                    return;
                }
                progress.WriteLog(last.se, new DateTime(2020, 7, 7).ToString("yyyy-MM-dd"), new DateTime(2020, 7, 29).ToString("yyyy-MM-dd"));

                var p1 = progress.Add();
                base.Sync(progress, p1, () => DataApply(auth, down, 0, (int)ReportType.AutoCreative, authHuichuan));
                var p2 = progress.Add();
                base.Sync(progress, p2, () => ReadyState(p2, p1, auth, 0, (int)ReportType.AutoCreative, authHuichuan));
                var p3 = progress.Add();
                base.Sync(progress, p3, () => DownState(p3, p2, auth, (int)ReportType.AutoCreative));
                DataManager.SaveState(auth, DataType.Designer, progress.Root);

                var p10 = progress.Add();
                base.Sync(p10, () => AbstractDownDesigner(p10, auth, down, authHuichuan, p3));

                progress.Delete();
            }) ? true : false;
        }
        /// <summary>
        /// Search-query sync on ReportType.Query, stored by AbstractDownQuery under DataType.Query.
        /// </summary>
        public bool HourSearch(Auth auth, DownReport down, IProgress parent)
        {
            if (!note.list.Contains(((InterfaceType)down.Task).ToString()))
            {
                parent.WriteLog(note.empty);
                return true;
            }
            return base.Sync(down, parent, () =>
            {
                var progress = new Progress()
                {
                    Name = ChannelName.Huichuan + Lang.HourSearch + Lang.Download,
                    Id = (long)down.Task
                };
                parent.Add(progress);
                var authHuichuan = new AuthVelsalix(auth.AdAccount);

                

                var p0 = progress.Add();
                // This p0 differs from the other syncs. For the Query level it returns "0". For
                // other levels it returns the user name when bChanged is set and null otherwise,
                // where the other syncs return "0". For example, a non-Query level with bChanged
                // false yields null.
                base.Sync(progress, p0, () =>
                {
                    if (down.Level != (int)ReportType.Query)
                    {
                        if (authHuichuan.bChanged)
                            return authHuichuan.UserName;
                    } else if (down.Level== (int)ReportType.Query)
                        return "0";
                    return null;
                });

                var p1 = progress.Add();
                // Query requests use the three IsSM columns or the long column list, as account
                // and campaign requests do, plus searchQuerySource 0 and aggType "word".
                base.Sync(progress, p1, () => DataApply(auth, down, 0, (int)ReportType.Query, authHuichuan));
                var p2 = progress.Add();
                base.Sync(progress, p2, () => ReadyState(p2, p1, auth, 0, (int)ReportType.Query, authHuichuan));
                var p3 = progress.Add();
                base.Sync(progress, p3, () => DownState(p3, p2, auth, (int)ReportType.Query));
                DataManager.SaveState(auth, DataType.Query, progress.Root);

                var p10 = progress.Add();
                base.Sync(p10, () => AbstractDownQuery(p10, auth, down, authHuichuan, p3));

                progress.Delete();
            }) ? true : false;
        }
    }
}
