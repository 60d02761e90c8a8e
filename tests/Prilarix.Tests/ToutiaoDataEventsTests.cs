using System;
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
}
