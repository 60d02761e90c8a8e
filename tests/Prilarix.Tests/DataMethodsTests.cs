using System.Linq;
using Prilarix.Data.V3;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// The older data API that QuaveNor.DataMethods writes through (008): the platform databases under
    /// their older names with their underscore table names, and the index-first call shape of the
    /// Data.V3 tables (Table.Insert(dbIndex, rows).ExecuteNonQuery()).
    /// </summary>
    public class DataMethodsTests
    {
        [Fact]
        public void OldCallShape_BindsTheIndexAndOneParameterSetPerRow_AndRunsNothingWithoutCommands()
        {
            Assert.Same(Prilarix.Data.V3.TouTiao.MaterialTargeting, Prilarix.Data.FeedToutiao.Material_Targeting);
            Assert.Same(Prilarix.Data.V3.HuiChuan.PlanTargeting, Prilarix.Data.FeedHuiChuan.Plan_Targeting);

            var plan = Prilarix.Data.FeedToutiao.Plan;
            var index = new DBIndex { SQLType = SqlType.Sqlite, Name = Prilarix.Data.V3.TouTiao.DataBase.Name, Plat = 6 };
            Command insert = plan.Insert(index, new Parameter[] { plan.PlanId == 1L, plan.Budget == 300.0 }, new Parameter[] { plan.PlanId == 2L, plan.Budget == 50.0 });
            Assert.Same(index, insert.BoundIndex);
            Assert.Equal(2, insert.Parameters.Length);

            var where = new QuaveNor.ParameterBuilder();
            where.And(plan.PlanId == 2L);
            Command update = plan.Update(index, new Parameter[] { plan.Pause == 1 }, where);
            Assert.Same(index, update.BoundIndex);
            Assert.Same(where, update.WhereBuilder);

            // No command given: nothing runs (-1), as with an index given.
            Assert.Equal(-1, Operation.ExecuteNonQuery(new Command[0]));
        }

        [Fact]
        public void DeviceRollup_ColumnSelectList_SumsTheFiguresUnderDeviceZero_AndInsertsThemColumnForColumn()
        {
            // The device rollup of DataMethods (SEM plan report): a select list written as Column[] with the
            // device as the constant 0, the figures summed and the ratio as it stands, grouped by day and
            // plan, then inserted into the same table's columns. (The statement's keywords come from the
            // hidden string table, so the command is checked, not its text.)
            var report = Prilarix.Data.SEM.PlanReport;
            var index = new DBIndex { SQLType = SqlType.Sqlite, Name = Sem.db_name };
            var where = new QuaveNor.ParameterBuilder();
            where.And(report.Device == new Value[] { 1, 2 });
            Command select = report.Select(index, new Column[] { report.Device.Value(0), report.PlanId, report.Click.Sum(), report.CPC.CustomFormat() }, where);
            select.Group = new GroupBy(report.Day, report.PlanId);

            Assert.Equal(new[] { SqlFunction.Value, SqlFunction.NONE, SqlFunction.SUM, SqlFunction.NONE }, select.Columns.Select(c => c.Function).ToArray());
            Assert.Equal("0", select.Columns[0].GetText(index, ColumnNameStyle.Name, false));
            Assert.Same(report.Click, select.Columns[2].Column);
            Assert.Same(report.CPC, select.Columns[3].Column);
            Assert.Same(where, select.WhereBuilder);
            Assert.Same(index, select.BoundIndex);
            // A column that is not one of these forms stays itself.
            Assert.Equal(SqlFunction.NONE, ((SqlColumn)report.Click).Function);

            Command insert = report.InsertSelect(index, new Column[] { report.Device, report.PlanId, report.Click, report.CPC }, select);
            Assert.Same(index, insert.BoundIndex);
            Assert.Equal(new Column[] { report.Device, report.PlanId, report.Click, report.CPC }, insert.Columns.Select(c => c.Column).ToArray());
        }

        [Fact]
        public void DetailLists_TakeTheStringIdsTheirCallersPass_AndListNothingForAnEmptyAccount()
        {
            // Toutiao's Material.VideoList (by md5), HuiChuan's video list and Kuaishou's Image (by image token)
            // pass string ids boxed as objects; the account's store is a file of the test's own, still empty.
            var setting = Config.DefaultSetting;
            string dbFile = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "dm-detail-" + System.Guid.NewGuid().ToString("N") + ".db");
            Config.DefaultSetting = name => new DBSetting(SqlType.Sqlite, "Data Source=" + dbFile);
            try
            {
                var methods = new QuaveNor.DataMethods();
                var tt = new QuaveNor.Auth { Plat = QuaveNor.EPlatform.TouTiao, UserId = 9150, GroupId = 3, AccountId = 773 };
                var hc = new QuaveNor.Auth { Plat = QuaveNor.EPlatform.HuiChuan, UserId = 9150, GroupId = 3, AccountId = 774 };
                var ks = new QuaveNor.Auth { Plat = QuaveNor.EPlatform.KuaiShou, UserId = 9150, GroupId = 3, AccountId = 775 };
                Assert.Empty(methods.VideoTtMd5_DetailListArrayEvent(tt, QuaveNor.Toutiao.BrilaViaKeyType.Md5, "0cc175b9c0f1b6a831c399e269772661"));
                Assert.Empty(methods.VideoMd5_DetailListArrayEvent(hc, "0cc175b9c0f1b6a831c399e269772661"));
                Assert.Empty(methods.ImageKsMd5_DetailListArrayEvent(ks, false, "token-1"));
            }
            finally
            {
                Config.DefaultSetting = setting;
                try { System.IO.File.Delete(dbFile); } catch (System.IO.IOException) { }
            }
        }
    }

    /// <summary>
    /// What QuaveNor.DataMethods (008) writes for one call, its statements going to the store of StoreTests.
    /// </summary>
    public class DataMethodsStoreTests : StoreTests
    {
        /// <summary>
        /// Runs one call of DataMethods for an account of the given platform against the store and hands back the
        /// statements it wrote (after the account's store is set up through index, where one is given).
        /// </summary>
        private System.Collections.Generic.List<string> Writes(QuaveNor.EPlatform plat, System.Action<QuaveNor.DataMethods, QuaveNor.Auth> call, System.Func<QuaveNor.Auth, DBIndex> index = null)
        {
            var auth = new QuaveNor.Auth { Plat = plat, UserId = 9150, GroupId = 3, AccountId = 776 };
            index?.Invoke(auth);
            store.Written.Clear();
            call(new QuaveNor.DataMethods(), auth);
            return store.Written.Where(t => t.Length > 0).ToList();
        }

        [Fact]
        public void KeywordHourReport_APlanNotYetListed_IsListedUnderItsPlanName()
        {
            // KeywordHourReport_AddArrayEventDefault (Baidu): the keyword, group and plan lists are filled before
            // the hour rows; plan 41 comes with its name, in group 4101.
            var plans = Prilarix.Data.SEM.PlanList;
            var written = Writes(QuaveNor.EPlatform.Baidu, (m, auth) => m.KeywordHourReport_AddArrayEventDefault(auth, new[] { new QuaveNor.Model.KeywordHourReport
            {
                AccountId = 776, PlanId = 41, PlanName = "plan-41", GroupId = 4101, GroupName = "group-4101", KeywordId = 410101, Keyword = "kw", Date = new System.DateTime(2026, 12, 1), Hour = 9,
            } }));

            var row = HuiChuanDataMethodsTests.InsertedRow(written, plans.PlanId, plans.PlanName);
            Assert.Equal("'plan-41'", row[plans.PlanName.Name]);
        }

        [Fact]
        public void HuiChuanAccountReport_DownloadClicksAndFinishedDownloads_AreStoredInTheirOwnColumns()
        {
            // AccountReport_AddArrayEvent (HuiChuan account day row): 9 download clicks and 4 finished downloads.
            var report = Prilarix.Data.FeedHuiChuan.AccountReport;
            var written = Writes(QuaveNor.EPlatform.HuiChuan, (m, auth) => m.AccountReport_AddArrayEvent(auth, new[] { new QuaveNor.Model.AccountHcReport
            {
                AccountId = 776, Date = new System.DateTime(2026, 12, 1), Click = 50, DownloadFinish = 4, DownloadClick = 9,
            } }));

            var row = HuiChuanDataMethodsTests.InsertedRow(written, report.Downloaded_conversion);
            Assert.Equal("4", row[report.Downloaded_conversion.Name]);
            Assert.True(row.ContainsKey(report.Download_conversion.Name), "no download-click column in the insert");
            Assert.Equal("9", row[report.Download_conversion.Name]);
        }

        [Fact]
        public void HuiChuanGroupReport_DownloadClicksAndFinishedDownloads_AreStoredInTheirOwnColumns()
        {
            // GroupReport_AddArrayEvent (HuiChuan group day row): 9 download clicks and 4 finished downloads.
            var report = Prilarix.Data.FeedHuiChuan.GroupReport;
            var written = Writes(QuaveNor.EPlatform.HuiChuan, (m, auth) => m.GroupReport_AddArrayEvent(auth, new[] { new QuaveNor.Model.GroupHcReport
            {
                AccountId = 776, GroupId = 4301, GroupName = "group-4301", Date = new System.DateTime(2026, 12, 1), Click = 50, DownloadFinish = 4, DownloadClick = 9,
            } }));

            var row = HuiChuanDataMethodsTests.InsertedRow(written, report.Downloaded_conversion);
            Assert.Equal("4", row[report.Downloaded_conversion.Name]);
            Assert.True(row.ContainsKey(report.Download_conversion.Name), "no download-click column in the insert");
            Assert.Equal("9", row[report.Download_conversion.Name]);
        }

        [Fact]
        public void HuiChuanIdeaReport_DownloadClicksAndPhoneCalls_AreStoredInTheirOwnColumns()
        {
            // IdeaReport_AddArrayEvent (HuiChuan creative day row): 9 download clicks, 4 finished downloads and
            // 5 phone calls over 50 clicks, with no app calls.
            var report = Prilarix.Data.FeedHuiChuan.IdeaReport;
            var written = Writes(QuaveNor.EPlatform.HuiChuan, (m, auth) => m.IdeaReport_AddArrayEvent(auth, new[] { new QuaveNor.Model.IdeaHcReport
            {
                PlanId = 43, GroupId = 4301, IdeaId = 430101, Date = new System.DateTime(2026, 12, 1), Click = 50, DownloadFinish = 4, DownloadClick = 9, PhoneCallCount = 5,
            } }));

            var row = HuiChuanDataMethodsTests.InsertedRow(written, report.Downloaded_conversion);
            Assert.Equal("4", row[report.Downloaded_conversion.Name]);
            Assert.True(row.ContainsKey(report.Download_conversion.Name), "no download-click column in the insert");
            Assert.Equal("9", row[report.Download_conversion.Name]);
            Assert.Equal("10", row[report.AttachCreative_phoneCtr.Name]);
        }

        [Fact]
        public void AtpFeedAdd_StoresAPackageWithoutAudience_BesideOneWithIt()
        {
            int added = 0;
            var written = Writes(QuaveNor.EPlatform.BaiduFeed,
                (m, bf) => added = m.AtpFeedInfo_AddArrayEvent(bf, new[] {
                    new QuaveNor.Baidu.Feed.Model.AtpFeedInfo { AtpFeedId = 51, AtpFeedName = "通投一", Audience = new QuaveNor.Baidu.Feed.Model.AudienceType { Sex = 1 } },
                    new QuaveNor.Baidu.Feed.Model.AtpFeedInfo { AtpFeedId = 52, AtpFeedName = "通投二" } }),
                bf => Prilarix.Data.FeedBaiduFeed.GetIndex(bf.UMainid, bf.Userid, (int)bf.Plat, bf.AccountId));
            // The one audience row, then both packages in one insert: the second one's TargetMd5 is NULL.
            Assert.Equal(1, added);
            Assert.Equal(2, written.Count);
            Assert.DoesNotContain("),(", written[0]);
            Assert.EndsWith(",51,'通投一',NULL,0,NULL,NULL,NULL,0,0),(NULL,52,'通投二',NULL,0,NULL,NULL,NULL,0,0)", written[1]);
        }

        [Fact]
        public void KuaishouTargetingDelete_GivenGroupIds_DeletesOnlyTheirRows_GivenNone_ClearsTheAccount()
        {
            var written = Writes(QuaveNor.EPlatform.KuaiShou,
                (m, ks) => { m.TargetingKsInfo_DeleteArrayEvent(ks, 61L, 63L); m.TargetingKsInfo_DeleteArrayEvent(ks); },
                ks => Prilarix.Data.FeedKuaiShou.GetIndex(ks.UMainid, ks.Userid, (int)ks.Plat, ks.AccountId));
            // Given ids, only those groups' targeting rows go (the shared profiles stay); given none, both tables are cleared.
            Assert.Equal(new[] { "GroupTargeting where GroupId IN (61,63)", "GroupTarget", "GroupTargeting" }, written);
        }

        [Fact]
        public void BaiduFeedConversionRollups_StoreConversionsPerHundredClicksAsTheRatio()
        {
            // 020 Prilarix.Data.V3.Baidufeed.DataMethods.StatisReportEvent: the account, plan and group rollups insert
            // ConvRatio right after ConvCost as conversions * 100 / clicks (a percentage, as the creative rows hold it),
            // e.g. 8 conversions over 40 clicks give 20. The statement's keywords are hidden texts, so the inserted
            // expression is matched by the text the library gives it.
            var auth = new QuaveNor.Auth { Plat = QuaveNor.EPlatform.BaiduFeed, UserId = 9150, GroupId = 3, AccountId = 776 };
            var index = Prilarix.Data.V3.BaiduFeed.GetDBIndex(auth.UserId, auth.GroupId, auth.AccountId);
            var conv = Prilarix.Data.V3.BaiduFeed.IdeaReportConvert;
            var report = Prilarix.Data.V3.BaiduFeed.IdeaReport;
            string cost = (report.Cost.SUM() / conv.Conv.SUM()).GetText(index, ColumnNameStyle.AsTableName, false);
            string ratio = (Column.ToRound(conv.Conv.SUM()) * Column.ToValue(100) / report.Click.SUM()).GetText(index, ColumnNameStyle.AsTableName, false);
            var methods = new Prilarix.Data.V3.Baidufeed.DataMethods();
            foreach (var level in new[] { QuaveNor.EReportType.Account, QuaveNor.EReportType.Plan, QuaveNor.EReportType.Group })
            {
                store.Written.Clear();
                methods.StatisReportEvent(auth, level, new System.DateTime(2026, 12, 1), new System.DateTime(2026, 12, 3));
                Assert.Contains(store.Written, s => s.Contains("," + cost + "," + ratio + conv.GetTableName()));
            }
        }
    }
}
