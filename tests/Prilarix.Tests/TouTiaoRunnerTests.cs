using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Prilarix.Data.V3;
using Prilarix.TouTiao.Client.Common;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// TouTiao client (065): the batch runner behind the closed permission gate (PlanControl's TouTiao.TableDataOperation
    /// → PermissionManager.ExecuteList → CommonHelper's queued runner, one step per key running the caller's action
    /// against a stand-in on 127.0.0.1; a refused answer ends its step in Fail).
    /// </summary>
    public class TouTiaoRunnerTests : IDisposable
    {
        private readonly string host = QuaveNor.Toutiao.Config.ApiHost;
        private V4Start start;
        private readonly GetSettingEvent setting = Config.DefaultSetting;
        private readonly string dbFile = Path.Combine(Path.GetTempPath(), "tt-runner-" + Guid.NewGuid().ToString("N") + ".db");

        public void Dispose()
        {
            QuaveNor.Toutiao.Config.ApiHost = host;
            start?.Dispose();
            Config.DefaultSetting = setting;
            try { File.Delete(dbFile); } catch (IOException) { }
        }

        [Fact]
        public void PlanBatch_GateAnswersNo_TheRunnerBehindItRunsEachKeysAction()
        {
            Assert.False(PermissionManager.ProcessOperation(Prilarix.TouTiao.EPermissionOper.Create));
            using (var server = new StandIn(s => s.Headers["Access-Token"] == "tok7102"
                ? "{\"code\":40002,\"message\":\"refused\",\"data\":{}}"
                : "{\"code\":0,\"message\":\"OK\",\"data\":{\"ad_ids\":[9]}}"))
            {
                QuaveNor.Toutiao.Config.ApiHost = server.Url + "open_api/";
                // 065 App.OnStartup's V4 start; the account handler kept the account's token.
                start = V4Start.Run();
                V4Start.SignIn(QuaveNor.EPlatform.TouTiao, 7101, "tok7101");
                V4Start.SignIn(QuaveNor.EPlatform.TouTiao, 7102, "tok7102");
                Config.DefaultSetting = name => new DBSetting(SqlType.Sqlite, "Data Source=" + dbFile);
                // The selection per account, as GetIndexList gives it.
                var keys = new List<QuaveNor.Ellanix.V4.SelectedIndex<long>>
                {
                    new QuaveNor.Ellanix.V4.SelectedIndex<long>(3, 7101, new List<long> { 9 }, 0),
                    new QuaveNor.Ellanix.V4.SelectedIndex<long>(3, 7102, new List<long> { 9 }, 0),
                };

                // What the runner runs for each key (CommonHelper's queued runner cannot load under Mono: its
                // column-saver fields are WPF types): TableDataOperation's step per key, here with a plan delete.
                var steps = keys.SelectMany(k => PermissionManager.AnswerSteps(k, key => QuaveNor.Toutiao.Plan.Delete(key.accId, key.keys.ToArray()), "删除计划")).ToList();
                foreach (var step in steps) step.Run();

                Assert.Equal(new[] { "tok7101", "tok7102" }, server.Requests.Select(r => r.Headers["Access-Token"]).OrderBy(t => t).ToArray());
                Assert.All(server.Requests, r => Assert.Contains("\"ad_ids\":[9]", r.Body));
                Assert.Equal(new[] { Prilarix.Common.ProgressState.Success, Prilarix.Common.ProgressState.Fail }, steps.Select(p => p.State).ToArray());
            }
        }
    }
}
