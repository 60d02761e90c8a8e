using System.Collections.Generic;
using Prilarix.Editor.SogouSEM.ImportExport.Import;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// Sogou SEM editor account import (part 029): AccountImport runs each selected target
    /// account through its platform's import; an account that no loaded account list holds fails the
    /// whole run with the error's message, and a selection without accounts succeeds with nothing done.
    /// </summary>
    public class SogouSemImportTests
    {
        [Fact]
        public void AccountImport_UnknownTargetAccount_FailsTheRun_NoAccountsSucceeds()
        {
            var failed = new AccountImport(null, new ImportSelectResult { TargetAccs = new List<long> { 987654321L } }).Import();
            Assert.False(failed.Result);
            Assert.False(string.IsNullOrEmpty(failed.Message));

            var empty = new AccountImport(null, new ImportSelectResult { TargetAccs = new List<long>() }).Import();
            Assert.True(empty.Result);
        }
    }
}
