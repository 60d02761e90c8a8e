using System.Collections.Generic;
using Prilarix.Editor.BaiduSEM.ImportExport.Import;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// Baidu SEM editor CSV import (part 027): CsvImport hands each selected target account to
    /// its platform's import; an account that the loaded account list does not hold fails the whole run
    /// with the error's message, and a selection without accounts succeeds with nothing done.
    /// </summary>
    public class BaiduSemImportTests
    {
        [Fact]
        public void CsvImport_UnknownTargetAccount_FailsTheRun_NoAccountsSucceeds()
        {
            var failed = new Prilarix.Editor.BaiduSEM.ImportExport.Import.CsvImport(null, new ImportSelectResult { TargetAccs = new List<long> { 987654321L }, PlatformType = Prilarix.Common.EPlatform.Baidu }).Import();
            Assert.False(failed.Result);
            Assert.False(string.IsNullOrEmpty(failed.Message));

            var empty = new Prilarix.Editor.BaiduSEM.ImportExport.Import.CsvImport(null, new ImportSelectResult { TargetAccs = new List<long>() }).Import();
            Assert.True(empty.Result);
        }

        [Fact]
        public void GroupRowCheck_EmptyExactNegativeWord_ReportedUnderItsColumn()
        {
            // The platform imports check each group row with GroupValid.ValidModel(row, account, words):
            // an exact negative word list with an empty entry is reported under ExactNegativeWords.
            var g = Prilarix.Data.V3.Sem.GroupEditor;
            var reader = new Prilarix.Data.V3.DataReader();
            reader.SetHeader(g.GroupName.Name, g.NegativeWords.Name, g.ExactNegativeWords.Name, g.MaxPrice.Name, g.PcFinalUrl.Name, g.MobileFinalUrl.Name);
            reader.Add(new Prilarix.Data.V3.DataReaderValue[] { "鲜花单元", "", "鲜花||花店", (Prilarix.Data.V3.DataReaderValue)1.5, "", "" });
            var results = Prilarix.Editor.BaiduSEM.Valid.GroupValid.ValidModel(System.Linq.Enumerable.First(reader.Read()), 9351);
            Assert.NotNull(results);
            Assert.Contains(results, r => r.ColumnName == g.ExactNegativeWords.Name);
        }

        [Fact]
        public void Check_FileWhoseHeaderNamesThePlanColumnOnly_IsAccepted()
        {
            // A plan file (plan name column, no group column) passes the file check.
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "bsem-check-" + System.Guid.NewGuid().ToString("N") + ".csv");
            try
            {
                System.IO.File.WriteAllText(path, "推广计划名称,Budget\r\nA,100\r\n", new System.Text.UTF8Encoding(true));
                Assert.Equal("", CsvImportHelper.Check(path));
            }
            finally { System.IO.File.Delete(path); }
        }

        [Fact]
        public void TryParsePlanSchedule_DayAndHourRanges_SetsThoseHours()
        {
            // "day|ranges;" entries, ranges end-exclusive: day 2 runs 7-8 and 10-12.
            Assert.True(new CsvImportHelperBaidu().TryParsePlanSchedule("1|;2|7-8,10-12;", out string json));
            var days = Prilarix.Common.MyJson.Deserialize<List<QuaveNor.Model.PlanSchedule>>(json);
            var day2 = days.Find(d => d.Week == 2);
            Assert.Equal(new[] { 7, 10, 11 }, System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Where(System.Linq.Enumerable.Range(0, 24), h => day2.Hour[h] == 1)));
        }

        [Fact]
        public void CheckParameter_LongColumnBeyondIntRange_ReturnsTheLongValue()
        {
            var column = new Prilarix.Data.V3.Column("Budget", Prilarix.Data.V3.DataType.Long);
            Assert.Equal(5000000000L, CsvImportHelper.CheckParameter(column, "5000000000", 0L));
        }
    }
}
