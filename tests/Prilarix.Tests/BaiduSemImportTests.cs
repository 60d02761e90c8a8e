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
    }
}
