using System.Collections.Generic;
using Prilarix.Editor.BaiduSEM.ImportExport.Import;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// Baidu SEM editor CSV import (issue 9, part 027): CsvImport hands each selected target account to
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
    }
}
