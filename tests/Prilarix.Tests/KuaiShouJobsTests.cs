using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Prilarix.Common;
using Prilarix.IPC;
using QuaveNor;
using Xunit;
using static QuaveNor.Ellanix.V4.Account;
using KS = QuaveNor.Feed.Kuaishou;
using SJ = Prilarix.Data.V3.KuaiShou;
using EPlatform = Prilarix.Common.EPlatform;
using EStatus = QuaveNor.EStatus;
using IProgress = Prilarix.Common.IProgress;
using Auth = QuaveNor.Auth;

namespace Prilarix.Tests
{
    /// <summary>
    /// The KuaiShou client's (036) jobs that the other KuaiShou test files leave out, each through the call
    /// its screen makes: the shell's account add (ClientInit's IPC handler), the account download
    /// (DownloadSingle → DownloadManager), the video library (VideoControl → 008 Download), the hosting
    /// project (PlanControl → 003 Hosting), the task list (HistoryTask), the budget filter of the advanced
    /// search (FilterHelper) and the closed permission gates. API calls go to a stand-in server on 127.0.0.1.
    /// </summary>
    public class KuaiShouJobsTests
    {
        static T WithToken<T>(StandIn server, Func<T> call)
        {
            var saved = ConfigEvents.AuthKuaishou;
            var host = QuaveNor.Kuaishou.Config.ApiHost;
            QuaveNor.Kuaishou.Config.ApiHost = server.Url.TrimEnd('/');
            ConfigEvents.AuthKuaishou = (AuthType type, Auth a, out AuthKuaishou header) =>
            {
                header = new AuthKuaishou { AccountId = a.AccountId, AccessToken = "tok" };
                return AuthStatus.Normal;
            };
            try { return call(); }
            finally { ConfigEvents.AuthKuaishou = saved; QuaveNor.Kuaishou.Config.ApiHost = host; }
        }

        [Fact]
        public void AddAccount_ShellAddJoinsTheKuaiShouAccountOnce_OtherPlatformsStayOut()
        {
            List<AccItem> list = Prilarix.KuaiShou.AppConfig.AccountList;
            lock (list)
            {
                list.Clear();
                string ks = MyJson.SerializeObjectIgnoreNull(new Prilarix.Login.V3.ResAccList { Plat = EPlatform.KuaiShou, Aid = 31, AName = "ks" }, "");
                string bd = MyJson.SerializeObjectIgnoreNull(new Prilarix.Login.V3.ResAccList { Plat = EPlatform.Baidu, Aid = 32, AName = "bd" }, "");

                KA9sX4Y51wV59lSpcI.IMNpb1v1DXi0oOXgKR.O3qtBYIuws(new IpcReqHead(), new ReqAddAcc { Acc = ks });
                KA9sX4Y51wV59lSpcI.IMNpb1v1DXi0oOXgKR.O3qtBYIuws(new IpcReqHead(), new ReqAddAcc { Acc = ks });
                KA9sX4Y51wV59lSpcI.IMNpb1v1DXi0oOXgKR.O3qtBYIuws(new IpcReqHead(), new ReqAddAcc { Acc = bd });

                var added = Assert.Single(list);
                Assert.Equal("31", added.Aid);
                Assert.Equal("ks", added.AName);
                Assert.Equal(EPlatform.KuaiShou, added.Plat);
                list.Clear();
            }
        }

        [Fact]
        public void Download_DownloadSingleStartsTheAccountDownload_WhichAsksThePlatform()
        {
            var heard = new List<IProgress>();
            Action<IProgress> subscriber = p => heard.Add(p);
            var host = QuaveNor.Kuaishou.Config.ApiHost;
            using (var server = new StandIn(req => "{\"code\":0,\"data\":{\"total_count\":0,\"details\":[]}}"))
            // 036 App.OnStartup's V4 start; the account handler kept the account's token.
            using (V4Start.Run())
            {
                try
                {
                    QuaveNor.Kuaishou.Config.ApiHost = server.Url.TrimEnd('/');
                    V4Start.SignIn(QuaveNor.EPlatform.KuaiShou, 42L, "tok");
                    DownloadManager.GenDownAccountEvent += subscriber;
                    var group = new ProgressGroup("ks", new IProgress[] { });

                    // DownloadSingle's call: the account's auth, its plans (none chosen), nothing deleted.
                    DownloadManager.DownloadAccount(Auth.GetAuth(EPlatform.KuaiShou, 42L, DataOperation.Download, 0), new AccountDown(), group);
                    Assert.True(Task.Run(() => group.Run()).Wait(60000));

                    Assert.Same(group, Assert.Single(heard));
                    Assert.NotEmpty(server.Requests);
                }
                finally
                {
                    DownloadManager.GenDownAccountEvent -= subscriber;
                    QuaveNor.Kuaishou.Config.ApiHost = host;
                }
            }
        }

        [Fact]
        public void Videos_VideoControlsDownload_ListsEachAccountsLibrary_AndSavesIt()
        {
            var saved = new System.Threading.ManualResetEventSlim();
            QuaveNor.Kuaishou.Model.VideoInfo[] rows = null;
            var host = QuaveNor.Kuaishou.Config.ApiHost;
            using (var server = new StandIn(req => "{\"code\":0,\"data\":{\"total_count\":1,\"details\":[{\"photo_id\":\"v9\",\"width\":720,\"height\":1280}]}}"))
            // 036 App.OnStartup's V4 start; the account handler kept the account's token.
            using (V4Start.Run())
            {
                try
                {
                    QuaveNor.Kuaishou.Config.ApiHost = server.Url.TrimEnd('/');
                    V4Start.SignIn(QuaveNor.EPlatform.KuaiShou, 42L, "tok");
                    QuaveNor.DataManager.Methods.VideoInfo_AddArrayEvent = (a, d) => { rows = d; saved.Set(); return d.Length; };

                    // VideoControl.Down_Current_Videos: one group for the chosen accounts, run at once.
                    var group = new ProgressGroup("视频", new IProgress[] { });
                    QuaveNor.Kuaishou.Download.DownloadVideo(new[] { 42L }, group);
                    group.Run();

                    Assert.True(saved.Wait(10000));
                    Assert.Contains("\"advertiser_id\":42", server.Requests[0].Body);
                    Assert.Equal("v9", rows[0].PhotoId);
                    Assert.Equal(1280, rows[0].Height);
                }
                finally
                {
                    QuaveNor.DataManager.Methods.VideoInfo_AddArrayEvent = null;
                    QuaveNor.Kuaishou.Config.ApiHost = host;
                }
            }
        }

        [Fact]
        public void TargetList_TokenExpiredAnswer_IsAnAuthFailure_ThatAsksToRenewTheToken()
        {
            var asked = new List<long>();
            var host = QuaveNor.Kuaishou.Config.ApiHost;
            using (var server = new StandIn(req => "{\"code\":402004,\"message\":\"token expired\"}"))
            using (V4Start.Run())
            {
                try
                {
                    QuaveNor.Kuaishou.Config.ApiHost = server.Url.TrimEnd('/');
                    V4Start.SignIn(QuaveNor.EPlatform.KuaiShou, 42L, "tok");
                    // The account handler is asked to renew the token; here it cannot.
                    Auth.ResetAuthKuaishou = (a, code) => { asked.Add(code); return QuaveNor.EAuthStatus.Error; };

                    var r = QuaveNor.Kuaishou.Target.List(42L, 1);

                    Assert.Equal(EStatus.AuthFail, r.Status);
                    Assert.Equal(new[] { 402004L }, asked);
                }
                finally
                {
                    QuaveNor.Kuaishou.Config.ApiHost = host;
                }
            }
        }

        [Fact]
        public void HostingProject_PostsTheProject_AndReadsItsNewId()
        {
            using (var server = new StandIn(req => "{\"code\":0,\"data\":{\"project_id\":77}}"))
            {
                // PlanControl's hosting create: Hosting.Add per project of HostingProjectCreateControl's result.
                var r = WithToken(server, () => KS.Hosting.Add(42L, new KS.Model.HostingProjectInfo { AccountId = 42, ProjectName = "auto" }));

                Assert.Contains("\"name\":\"auto\"", server.Requests[0].Body);
                Assert.Contains("\"advertiser_id\":42", server.Requests[0].Body);
                Assert.Equal(77L, r.Data.ProjectId);
            }
        }

        [Fact]
        public void DeleteGroupsAndIdeas_RemoveLocallyOnlyWhatThePlatformDeleted()
        {
            var groups = new List<long[]>();
            var ideas = new List<long[]>();
            DataRoutedEventHandler<long> onGroups = (a, ids) => { groups.Add(ids); return ids.Length; };
            DataRoutedEventHandler<long> onIdeas = (a, ids) => { ideas.Add(ids); return ids.Length; };
            KS.Group.DeleteEvent += onGroups;
            KS.Idea.DeleteIdeaEvent += onIdeas;
            try
            {
                // GroupControl's delete (Remove) and IdeaControl's (Delete) on 5 and 6; the platform deletes only 5.
                using (var server = new StandIn(req => "{\"code\":0,\"data\":{\"unit_ids\":[5],\"creative_ids\":[5]}}"))
                {
                    WithToken(server, () => KS.Group.EditPutStatus(42L, new long[] { 5, 6 }, KS.EPutStatus.Remove));
                    WithToken(server, () => KS.Idea.EditPutStatus(42L, new long[] { 5, 6 }, KS.EPutStatus.Delete));
                }
                // An answer without ids removes nothing (an empty list would remove them all).
                using (var server = new StandIn(req => "{\"code\":0,\"data\":{}}"))
                {
                    WithToken(server, () => KS.Group.EditPutStatus(42L, new long[] { 7 }, KS.EPutStatus.Remove));
                    WithToken(server, () => KS.Idea.EditPutStatus(42L, new long[] { 7 }, KS.EPutStatus.Delete));
                }

                Assert.Equal(new long[] { 5 }, Assert.Single(groups));
                Assert.Equal(new long[] { 5 }, Assert.Single(ideas));
            }
            finally
            {
                KS.Group.DeleteEvent -= onGroups;
                KS.Idea.DeleteIdeaEvent -= onIdeas;
            }
        }

        [Fact]
        public void TaskList_ADownloadJoinsTheList_AndTheSameAccountCannotBeQueuedTwice()
        {
            var heard = new List<QuaveNor.Ellanix.V4.HistoryTask.HistoryTaskItem>();
            Action<QuaveNor.Ellanix.V4.HistoryTask.HistoryTaskItem> subscriber = t => heard.Add(t);
            QuaveNor.Ellanix.V4.HistoryTask.AddTaskEvent += subscriber;
            try
            {
                // DownloadSingle's group: keyed by platform, download flag and account.
                string key = SDKTools.GetProgressKey(EPlatform.KuaiShou, EProgressKeyFlag.Download, 4242L);
                var first = new ProgressGroup("ks", new IProgress[] { }) { Key = key };
                var again = new ProgressGroup("ks", new IProgress[] { }) { Key = key };

                var item = QuaveNor.Ellanix.V4.HistoryTask.AddTask(first);

                Assert.Same(item, Assert.Single(heard));
                Assert.Contains(item, QuaveNor.Ellanix.V4.HistoryTask.HistoryTaskCache);
                Assert.Null(QuaveNor.Ellanix.V4.HistoryTask.AddTask(again));
                QuaveNor.Ellanix.V4.HistoryTask.RemoveTaskCache(item.TaskId);
            }
            finally { QuaveNor.Ellanix.V4.HistoryTask.AddTaskEvent -= subscriber; }
        }

        [Fact]
        public void AdvancedSearch_BudgetIsEmpty_AsksBothBudgetColumns_AndAValuelessSignGivesNoCondition()
        {
            // PlanControl.GetAdvSearchWhere: the day-budget column goes through FilterHelper.GetBudgetWhere.
            var empty = new Prilarix.Control.MSearchFilterItem { FilterSign = Prilarix.Control.EFilterSign.IsNull };
            var where = Prilarix.KuaiShou.Client.FilterHelper.GetBudgetWhere(SJ.Plan.DayBudget, SJ.Plan.DayBudgetSchedule, new Prilarix.Control.MSearchFilter { FilterItem = empty });

            var text = where.GetText(new Prilarix.Data.V3.DBIndex { SQLType = Prilarix.Data.V3.SqlType.Sqlite, Name = "kuaishou", Plat = 7 }, Prilarix.Data.V3.ColumnNameStyle.Name);
            Assert.Equal(2, where.WhereCount);
            Assert.Contains(" AND ", text.ToUpperInvariant());

            var equal = new Prilarix.Control.MSearchFilterItem { FilterSign = Prilarix.Control.EFilterSign.Equal };
            Assert.Null(Prilarix.KuaiShou.Client.FilterHelper.GetBudgetWhere(SJ.Plan.DayBudget, SJ.Plan.DayBudgetSchedule, new Prilarix.Control.MSearchFilter { FilterItem = equal }));
        }

        [Fact]
        public void TrialGate_StaysClosed()
        {
            // MainControl.CheckPerm opens the trial request unless one of these rights is granted; none is.
            var rights = Prilarix.KuaiShou.AppConfig.PerDetail;
            Assert.False(rights.iseditor || rights.isadds || rights.iscopy);
            // MainControl's batch drawer asks the module permission first; it stays refused.
            Assert.False(Prilarix.KuaiShou.Client.Controls.PermissionManager.Module(Prilarix.KuaiShou.EPermissionOper.插入物料));
        }
    }
}
