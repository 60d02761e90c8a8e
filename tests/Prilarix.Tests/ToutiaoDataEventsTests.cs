using System;
using System.Collections.Generic;
using QuaveNor;
using Xunit;
using TtData = Prilarix.Data.V3.TouTiao;

namespace Prilarix.Tests
{
    /// <summary>
    /// The Toutiao SDK's data events (008 QuaveNor.Toutiao), which 025 Prilarix.Data.V3.Toutiao.DataManager
    /// hooks: once the store is started, a report time-stamp reset raised through the shared hooks
    /// (ConfigEvents) reaches its tables, the two of the report level named and no other.
    /// </summary>
    public class ToutiaoDataEventsTests : IDisposable
    {
        private readonly Prilarix.Data.V3.GetSettingEvent setting = Prilarix.Data.V3.Config.DefaultSetting;
        private readonly string dbFile = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "tt-events-" + Guid.NewGuid().ToString("N") + ".db");

        public void Dispose()
        {
            Prilarix.Data.V3.Config.DefaultSetting = setting;
            try { System.IO.File.Delete(dbFile); } catch (System.IO.IOException) { }
        }

        [Fact]
        public void ReportTimeStampReset_ReachesTheToutiaoTablesOfThatLevel_OnceTheStoreIsStarted()
        {
            // The account's local database is a file of the test's own.
            Prilarix.Data.V3.Config.DefaultSetting = name => new Prilarix.Data.V3.DBSetting(Prilarix.Data.V3.SqlType.Sqlite, "Data Source=" + dbFile);
            Prilarix.Data.V3.Toutiao.DataManager.Init();
            var auth = new Auth { Plat = QuaveNor.EPlatform.TouTiao, UserId = 9140, GroupId = 3, AccountId = 771 };
            var index = TtData.GetDBIndex(9140, 3, 771);
            Assert.Equal(0L, TtData.PlanReport.GetUpdatedTimeStamp(index));

            ConfigEvents.ResetUpdateTimeStampEvent(auth, EReportType.PlanPresent);

            Assert.NotEqual(0L, TtData.PlanReport.GetUpdatedTimeStamp(index));
            Assert.NotEqual(0L, TtData.PlanReportStatis.GetUpdatedTimeStamp(index));
            Assert.Equal(0L, TtData.AccountReport.GetUpdatedTimeStamp(index));
        }
    }

    /// <summary>
    /// 025 Prilarix.Data.V3.Toutiao.DataManager.Methods, the handlers Init hooks to the SDK's events
    /// (and 064 BMaterialReport's index reset), on the accounts' store of BaiduSemEditorBllTests.
    /// </summary>
    public class ToutiaoDataMethodsTests : StoreTests
    {
        private static readonly Auth Account = new Auth { Plat = QuaveNor.EPlatform.TouTiao, UserId = 9140, GroupId = 3, AccountId = 771 };

        [Fact]
        public void GroupReport_LiveComponentClickRate_IsTheComponentClicksOverClicks()
        {
            var report = new QuaveNor.Model.GroupTtReport { GroupId = 5501, AccountId = 771, GroupName = "spring", Date = new DateTime(2024, 3, 5), Click = 40, LiveComponentClickCount = 7 };

            Prilarix.Data.V3.Toutiao.DataManager.Methods.GroupReportEvent(Account, new[] { report });

            Assert.Contains(store.Written, sql => sql.Contains(TtData.GroupReport.GetTableName()) && sql.Contains("17.5"));
        }

        [Fact]
        public void PlanList_PlanGeolocationShorterThanTheAudiences_StoresEveryAudienceLocation()
        {
            var plan = new QuaveNor.Model.PlanTtInfo
            {
                PlanId = 8801,
                Geolocation = new List<QuaveNor.Model.GeoLocationItem> { new QuaveNor.Model.GeoLocationItem { Name = "Bund" } },
                Audience = new QuaveNor.Model.AudienceItem
                {
                    Geolocation = new List<QuaveNor.Model.GeoLocationItem> { new QuaveNor.Model.GeoLocationItem { Name = "Old Town" }, new QuaveNor.Model.GeoLocationItem { Name = "West Lake" } }
                }
            };

            Prilarix.Data.V3.Toutiao.DataManager.Methods.ListEvent(Account, new[] { plan });

            Assert.Contains(store.Written, sql => sql.Contains(TtData.PlanGeolocation.GetTableName()) && sql.Contains("Bund") && sql.Contains("West Lake"));
        }

        [Fact]
        public void ReportIndexReset_ReloadBeforeTheStoredRange_LeavesTheStoredRange()
        {
            var ix = TtData.UserAccountReportIndex;
            store.Header = new[] { ix.ReportStart.Name, ix.ReportEnd.Name, ix.CreateTime.Name, ix.UpdateTime.Name, ix.Rtype.Name };
            store.Rows.Add(new Prilarix.Data.V3.DataReaderValue[] { "2024-03-01", "2024-03-31", "2024-03-01", "2024-04-01", (int)EReportType.PlanPresent });
            Assert.Equal(new DateTime(2024, 3, 1), Prilarix.Data.V3.Toutiao.DataManager.Methods.GetReportIndexEvent(Account, EReportType.PlanPresent).ReportStart);
            store.Written.Clear();

            Prilarix.Data.V3.Toutiao.DataManager.Methods.ResetReportIndexEvent(Account, new DateTime(2024, 2, 1), new DateTime(2024, 2, 10), new[] { EReportType.PlanPresent });

            Assert.Empty(store.Written);
        }
    }
}
