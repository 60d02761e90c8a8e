/*
 * Runs an import for each selected target account, at most five at a time, handing each account to
 * the import class for the chosen platform and merging their results into one shared ImportResult
 * under a lock. A cancel flag on the progress window skips accounts not yet started and marks the
 * merged result as failed. Any exception ends the run as a failure carrying its message.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Data.V3;
using QuaveNor.Ellanix.V4;
using static QuaveNor.Ellanix.V4.Account;
using static Prilarix.Data.V3.Sem;
using Prilarix.Common;

namespace Prilarix.Editor.SogouSEM.ImportExport.Import
{
    /// <summary>
    /// 账户导入
    /// </summary>
    public class AccountImport
    {
        private Prilarix.Common.Progress _ProgressWindow;
        private ImportSelectResult _ImportSelectResult;
        /// <summary>
        /// Starts as a success with no message, so an empty account list returns success; SetResult
        /// replaces it with each account's own result object.
        /// </summary>
        private ImportResult _Result;
        /// <summary>
        /// Guards _Result, which up to five worker threads replace concurrently.
        /// </summary>
        private readonly object mResultLock = new object();

        public AccountImport(Prilarix.Common.Progress aProgress, ImportSelectResult aResult)
        {
            _Result = new ImportResult();
            _Result.Result = true;
            _ProgressWindow = aProgress;
            _ImportSelectResult = aResult;
        }
        /// <summary>
        /// 导入
        /// </summary>
        /// <returns></returns>
        public ImportResult Import()
        {
            try
            {
                // Each element is an account id, and the cap of five bounds how many per-account
                // imports run at once.
                Parallel.ForEach(_ImportSelectResult.TargetAccs, new ParallelOptions() { MaxDegreeOfParallelism = 5 }, e =>
                {
                    if (_ProgressWindow != null && _ProgressWindow.IsCancel)
                    {
                        return;
                    }
                    // Matches the id by parsing each configured Aid as a long, with 0 when parsing
                    // fails.
                    AccItem account = AppConfig.AccountList.Find(ae => Prilarix.Common.MyConvert.ToLong(ae.Aid, 0L) == e);
                    EPlatform pType = _ImportSelectResult.PlatformType;
                    // A platform outside these four cases adds no result for the account.
                    switch (pType)
                    {
                        case EPlatform.SOUGOU:
                            SogouAccountImport sImport = new SogouAccountImport(_ProgressWindow, e, account.AName, _ImportSelectResult);
                            // Each account's result is merged into _Result; a failed account's
                            // result is kept over later successes.
                            SetResult(sImport.Import());
                            break;
                        case EPlatform.BAIDU:
                            BaiduAccountImport bImport = new BaiduAccountImport(_ProgressWindow, e, account.AName, _ImportSelectResult);
                            SetResult(bImport.Import());
                            break;
                        case EPlatform.QH360:
                            QH360AccountImport qImport = new QH360AccountImport(_ProgressWindow, e, account.AName, _ImportSelectResult);
                            SetResult(qImport.Import());
                            break;
                        case EPlatform.SNYK:
                            VelsalixAccountImport velsalixImport = new VelsalixAccountImport(_ProgressWindow, e, account.AName, _ImportSelectResult);
                            SetResult(velsalixImport.Import());
                            break;
                    }
                });
                // Cancellation marks the run as failed even when every finished account succeeded,
                // writing onto whichever result object SetResult last kept.
                if (_ProgressWindow != null && _ProgressWindow.IsCancel)
                {
                    _Result.Result = false;
                    _Result.Message = "已退出";
                }
                return _Result;
            }
            catch (Exception ex)
            {
                // Exceptions thrown inside the parallel loop arrive wrapped in an
                // AggregateException, so the message is the wrapper's.
                LogHelper.Error("导入异常", ex);
                _Result.Result = false;
                _Result.Message = ex.Message;
                return _Result;
            }
        }

        // Keeps a failed account's result over later successes.
        private void SetResult(ImportResult aResult)
        {
            lock (mResultLock)
            {
                // Example: success, failure, success yields the failure; failure then failure
                // keeps the second.
                if (_Result.Result || !aResult.Result)
                {
                    _Result = aResult;
                }
            }
        }
    }
}
