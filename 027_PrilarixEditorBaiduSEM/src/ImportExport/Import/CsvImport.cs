/*
 * Imports a CSV file into every selected target account by running one platform-specific importer
 * per account and merging their outcomes into a single result. Import first reads the file's first
 * line to choose a tab or comma delimiter, then processes up to five accounts at a time. Each
 * account is matched in the configured account list and handed to the Sogou, Baidu, 360 or
 * Huichuan importer chosen by the platform type. SetResult merges each outcome under a lock. A
 * cancel flag is checked before each account and again once all accounts finish.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using QuaveNor;
using QuaveNor.Ellanix;
using Prilarix.Common;
using QuaveNor.Model;
using QuaveNor.Ellanix.V4;
using Prilarix.Data.V3.SEM;
using Prilarix.Data.V3.Ellanix;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.ImportExport.Export;
using Prilarix.Editor.BaiduSEM.ImportExport.Import;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.Editor.BaiduSEM.ImportExport.Import
{
    public class CsvImport
    {
        private Progress mProgress;
        private ImportSelectResult mSelectResult;
        private ImportResult mResult;
        /// <summary>
        /// Set from FileHelper.GetFileType on the CSV path and used as the reader encoding for the
        /// first line.
        /// </summary>
        private Encoding mExcelType = Encoding.Default;
        private char SplitChar = ',';
        /// <summary>
        /// Guards mResult, because SetResult is called from the parallel account loop.
        /// </summary>
        private readonly object mResultLock = new object();
        public CsvImport(Progress aProgress, ImportSelectResult aResult)
        {
            // Starts as a success so the first account result to arrive replaces it.
            mResult = new ImportResult() { Result = true };
            mProgress = aProgress;
            mSelectResult = aResult;
        }
        public ImportResult Import()
        {
            try
            {
                GetSplitChar();
                var parOption = new System.Threading.Tasks.ParallelOptions() { MaxDegreeOfParallelism = 5 };
                Parallel.ForEach(mSelectResult.TargetAccs, parOption, acc =>
               {
                   // This return only skips the current account; other iterations still run and
                   // check the flag themselves.
                   if (mProgress != null && mProgress.IsCancel)
                   {
                       return;
                   }
                   // Accounts are matched by parsing Aid as a long, with 0 when it does not parse.
                   var account = AppConfig.AccountList.Find(x => MyConvert.ToLong(x.Aid, 0) == acc);
                   var pt = mSelectResult.PlatformType;
                   // A platform type other than these four leaves mResult untouched for that
                   // account.
                   switch (pt)
                   {
                       case EPlatform.Sogou:
                           var sogoi = new SogouCsvImport(mProgress, acc, account.AName, mSelectResult);
                           // Each account's result is merged into mResult; a failed account's
                           // result is kept over later successes.
                           SetResult(sogoi.Import());
                           break;
                       case EPlatform.Baidu:
                           var bdi = new BaiduCsvImport(mProgress, acc, account.AName, mSelectResult);
                           SetResult(bdi.Import());
                           break;
                       case EPlatform.Qh360:
                           var qhi = new QH360CsvImport(mProgress, acc, account.AName, mSelectResult);
                           SetResult(qhi.Import());
                           break;
                       case EPlatform.HuiChuan:
                           var htc = new HuichuanCsvImport(mProgress, acc, account.AName, mSelectResult);
                           SetResult(htc.Import());
                           break;
                   }
               });

                // Cancellation overrides whatever the accounts returned, including accounts that
                // completed.
                if (mProgress != null && mProgress.IsCancel)
                {
                    mResult.Result = false;
                    mResult.Message = "用户取消操作!";
                }
                return mResult;
            }
            catch (Exception ex)
            {
                // An exception thrown inside an account importer reaches here wrapped by
                // Parallel.ForEach in an AggregateException, so Message is that wrapper's text.
                ImportExportCommon.SOHUOG_FileLogger.Error("导入消耗数据错误：", ex);
                mResult.Result = false;
                mResult.Message = ex.Message;
                return mResult;
            }
        }
        private void SetResult(ImportResult aResult)
        {
            lock (mResultLock)
            {
                // Example: if two accounts fail, whichever calls SetResult last wins, so the
                // reported failure depends on thread timing.
                if (mResult.Result || !aResult.Result)
                {
                    mResult = aResult;
                }
            }
        }
        private void GetSplitChar()
        {
            //读取文件编码及首行，判断分隔符
            try
            {
                var path = mSelectResult.CsvPath;
                mExcelType = FileHelper.GetFileType(path);
                var sr = "";
                using (var fs = new System.IO.StreamReader(path, mExcelType))
                {
                    sr = fs.ReadLine();
                }
                // An empty file makes ReadLine return null, so Contains throws; the catch logs it
                // and SplitChar stays ','.
                if (sr.Contains("\t"))
                {
                    SplitChar = '\t';
                }
                else
                {
                    SplitChar = ',';
                }
            }
            catch (Exception ex)
            {
                ImportExportCommon.SOHUOG_FileLogger.Error(ex);
            }
        }
    }
}
