using System;
using System.Linq;
using Prilarix.Data.V3;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// 024 RegionReportStatis as the region report screens call it (028 RegionReport_AccountCityStatic's search
    /// asks 027 DBKeyHelper.ReportStatis for each account before it reads): the account-by-city statistics table
    /// is rebuilt from the city report and its conversions over the chosen days, one row per city. The statements
    /// it writes are kept by the store of BaiduSemEditorBllTests.
    /// </summary>
    public class SemRegionReportStatisTests
    {
        [Fact]
        public void AccountCityStatis_RebuiltPerCity_FromTheCityReportAndItsConversions_InTheChosenDays()
        {
            var index = new DBIndex { SQLType = SqlType.Sqlite, Name = Sem.db_name };
            DateTime first = new DateTime(2026, 3, 1), last = new DateTime(2026, 3, 2);
            var server = Operation.Server;
            var store = new BaiduSemEditorBllTests.Store(server);
            try
            {
                Operation.Server = store;
                Prilarix.Editor.BaiduSEM.DBKeyHelper.ReportStatis(Sem.AccountReportConvertCityRegionStatis, index, first, last, 0);
            }
            finally
            {
                Operation.Server = server;
            }
            // The old rows out, then the range's sums in: the city report left-joined with its conversions on the day,
            // device, account, province and city, over the chosen days only, grouped per account, province and city.
            // (The SQL words come from the hidden-string lookups, which answer placeholders here, so the text is read, not run.)
            Assert.Equal(2, store.Written.Count);
            string insert = store.Written[1];
            Assert.StartsWith("AccountReportConvertCityRegionStatis", insert);
            Assert.Contains("AccountId,Prov,City,Display,Click,Cost,Conv,", insert);
            Assert.Contains("left join AccountReportConvertCityRegion", insert);
            Assert.Contains(". Prov = ", insert);
            Assert.Contains(". City = ", insert);
            Assert.Contains($"Day BETWEEN {Tools.GetDay(first)} AND {Tools.GetDay(last)}", insert);
            Assert.Contains("group by", insert);
            // Each row carries the device the range was rebuilt for (0: every device), which the screens filter on.
            Assert.Contains(",Device,", insert);
        }

        [Fact]
        public void PlanStatis_NoReportSettingsSaved_RebuiltOverTheLastSevenDaysUpToYesterday()
        {
            // The editors' lists ask DBKeyHelper.ReportStatis(statistics table, index) before they read; with no
            // report settings saved the range runs from seven days ago to yesterday.
            var index = new DBIndex { SQLType = SqlType.Sqlite, Name = Sem.db_name };
            var setting = Config.DefaultSetting;
            var server = Operation.Server;
            var store = new BaiduSemEditorBllTests.Store(server) { Answers = sql => false };
            try
            {
                Config.DefaultSetting = name => new DBSetting(SqlType.Sqlite, System.IO.Path.Combine(System.IO.Path.GetTempPath(), "sem-statis-" + Guid.NewGuid().ToString("N")));
                Operation.Server = store;
                Prilarix.Editor.BaiduSEM.DBKeyHelper.ReportStatis(Sem.PlanReportConvertStatis, index);
            }
            finally
            {
                Operation.Server = server;
                Config.DefaultSetting = setting;
            }
            string insert = store.Written.Last(s => s.StartsWith("PlanReportConvertStatis"));
            Assert.Contains($"Day BETWEEN {Tools.GetDay(DateTime.Now.AddDays(-7))} AND {Tools.GetDay(DateTime.Now.AddDays(-1))}", insert);
        }
    }
}
