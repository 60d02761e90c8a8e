/*
 * Imports each selected target account in parallel, at most five at once, handing HuiChuan SEM
 * accounts to a per-account importer and folding their results into one shared result. The
 * constructor seeds that result as a success, Import runs the loop, and SetResult merges each
 * account's result under a lock; cancellation marks the final result as failed.
 */
using Prilarix.Common;

namespace Prilarix.HuiChuan.ImportExport.Import
{
    using System;
    using Prilarix.Common;
    using static QuaveNor.Ellanix.Account;
    using System.Threading.Tasks;
    using Diagnostics;

    public class AccountImport
    {
        Prilarix.Common.Progress progress;
        ImportSelectResult result;
        Prilarix.HuiChuan.ImportExport.Import.ImportResult iResult;
        /// <summary>
        /// Guards iResult, which parallel workers replace through SetResult.
        /// </summary>
        private readonly object mResultLock = new object();

        public AccountImport(Prilarix.Common.Progress aProgress, ImportSelectResult aResult)
        {
            try
            {
                iResult = new ImportResult();
                // Starts as success, so an empty target list, or one with no HuiChuan SEM
                // accounts, returns success.
                iResult.Result = true;

                progress = aProgress;
                result = aResult;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("选择目标账户导致的异常！", ex);
            }
        }

        public ImportResult Import()
        {
            try
            {
                Parallel.ForEach(result.TargetAccs, new ParallelOptions { MaxDegreeOfParallelism = 5 }, (acc) =>
                {
                    // Cancellation only skips accounts not yet started; accounts already importing
                    // run to completion.
                    if (progress != null && progress.IsCancel == true)
                    {
                        return;
                    }

                    AccItem mSource = AppConfig.AccountList.Find((a) => a.Aid == acc);

                    if (result.PlatformType == Prilarix.Common.EPlatform.HuichuanSEM)
                    {
                        HuiChuanAccountImport hController = new HuiChuanAccountImport(progress, acc, mSource.AName, result);
                        // Each account's result is merged into the shared result; a failed
                        // account's result is kept over later successes.
                        SetResult(hController.Import());
                    }  
                }

            );
                if (progress != null && progress.IsCancel == true)
                {
                    iResult.Result = false;
                    iResult.Message = "已中断";
                }
                return iResult;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("账户导入的异常！", ex);
                iResult.Result = false;
                iResult.Message = ex.Message;
                return iResult;
            }
        }

        // Keeps a failed account's result over later successes.
        private void SetResult(ImportResult aResult)
        {
            lock (mResultLock)
            {
                // A stored success is replaced by any result, and a stored failure only by another
                // failure; for example, two successes in a row leave the later one.
                if (iResult.Result || !aResult.Result)
                {
                    iResult = aResult;
                }
            }
        }

       
    }
}
