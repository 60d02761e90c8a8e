/*
 * Runs a CSV import for each selected target account, with at most five accounts in progress at
 * once, and combines the per-account results into one ImportResult. Import first detects the
 * file's encoding and field separator. For each account it then looks up the account name in the
 * configured account list and passes the work to the importer class for the selected platform.
 * Every worker writes through SetResult under one lock. Cancellation is checked before each
 * account starts, and checked again after the loop, where it overrides the outcome.
 */
using CsvHelper;
using CsvHelper.Configuration;
using Prilarix.Common;
using QuaveNor;
using QuaveNor.Model;
using QuaveNor.SEM;
using QuaveNor.Ellanix.V4;
using static QuaveNor.Ellanix.V4.Account;
using Prilarix.Editor.SogouSEM.Common;
using log4net;
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using System.Windows;
using System.Windows.Forms;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.Editor.SogouSEM.ImportExport.Import
{
    public class CsvImport
    {
        /// <summary>
        /// May be null, in which case no cancellation checks are made. The same object is passed to
        /// each per-account importer.
        /// </summary>
        private Progress mProgress;

        /// <summary>
        /// Supplies the target account ids, the platform type and the CSV path, and is shared by
        /// all parallel workers.
        /// </summary>
        private ImportSelectResult mSelectResult;

        /// <summary>
        /// Starts as a success. SetResult replaces this reference rather than editing it, and
        /// mResultLock guards that swap.
        /// </summary>
        private ImportResult mResult;
        private readonly object mResultLock = new object();

        /// <summary>
        /// Set by GetCsvEncoding before the parallel loop, and left at this default if detection
        /// throws.
        /// </summary>
        private Encoding mFileEncoding = Encoding.Default;

        /// <summary>
        /// Chosen by GetCsvEncoding from the first line of the file; comma stays if detection
        /// fails.
        /// </summary>
        private char mSplitChar = ',';

        /// <summary>
        /// Only stores its arguments; the file is first opened when Import runs.
        /// </summary>
        public CsvImport(Progress aProgress, ImportSelectResult aResult)
        {
            mResult = new ImportResult
            {
                Result = true
            };
            mProgress = aProgress;
            mSelectResult = aResult;
        }

        public ImportResult Import()
        {
            try
            {
                // Runs once, before any worker starts, so the detected values are settled before
                // accounts are processed.
                GetCsvEncoding();
                // Accounts finish in no fixed order, so the order of SetResult calls, and which
                // success or failure is stored last, can differ between runs.
                Parallel.ForEach(mSelectResult.TargetAccs, new ParallelOptions
                {
                    MaxDegreeOfParallelism = 5
                }, delegate (long acc)
                {
                    // Cancellation is only checked when an account starts; an account whose import
                    // has already begun is not interrupted here.
                    if (mProgress == null || !mProgress.IsCancel)
                    {
                        // Matches each configured Aid, converted to long with 0 as the fallback,
                        // against the numeric target id.
                        AccItem account = AppConfig.AccountList.Find((AccItem e) => MyConvert.ToLong(e.Aid, 0L) == acc);
                        // A platform type with no case below imports nothing for the account and
                        // leaves the shared result unchanged.
                        switch (mSelectResult.PlatformType)
                        {
                            case EPlatform.SogouPc:
                                {
                                    SogouCsvImport sogouCsvImport = new SogouCsvImport(mProgress, acc, account.AName, mSelectResult);
                                    // Each account's result is merged into the shared result; a
                                    // failed account's result is kept over later successes.
                                    SetResult(sogouCsvImport.Import());
                                    break;
                                }
                            case EPlatform.Baidu:
                                {
                                    BaiduCsvImport baiduCsvImport = new BaiduCsvImport(mProgress, acc, account.AName, mSelectResult);
                                    SetResult(baiduCsvImport.Import());
                                    break;
                                }
                            case EPlatform.Qh:
                                {
                                    QH360CsvImport qH360CsvImport = new QH360CsvImport(mProgress, acc, account.AName, mSelectResult);
                                    SetResult(qH360CsvImport.Import());
                                    break;
                                }
                            case EPlatform.SM:
                                {
                                    VelsalixCsvImport velsalixCsvImport = new VelsalixCsvImport(mProgress, acc, account.AName, mSelectResult);
                                    SetResult(velsalixCsvImport.Import());
                                    break;
                                }
                            case EPlatform.HuiChuan:
                                {
                                    HuiChuanCsvImport huiChuanCsvImport = new HuiChuanCsvImport(mProgress, acc, account.AName, mSelectResult);
                                    SetResult(huiChuanCsvImport.Import());
                                    break;
                                }
                        }
                    }
                });
                // Checked after every worker has returned, so a cancel replaces whatever result
                // the accounts left.
                if (mProgress != null && mProgress.IsCancel)
                {
                    mResult.Result = false;
                    mResult.Message = "您已取消操作";
                }
                return mResult;
            }
            catch (Exception ex)
            {
                // Parallel.ForEach wraps worker exceptions in an AggregateException, which ends up
                // here; the shared result is marked failed with that exception's message.
                LogHelper.Log.Error("csv上传出现异常", ex);
                mResult.Result = false;
                mResult.Message = ex.Message;
                return mResult;
            }
        }

        // Keeps a failed account's result over later successes.
        private void SetResult(ImportResult aResult)
        {
            // The check and the swap must happen together. Otherwise two workers could both see a
            // success, and a later success could overwrite an earlier failure. For example,
            // results success, failure, success leave the failure, and failure, failure keeps the
            // second one.
            lock (mResultLock)
            {
                if (mResult.Result || !aResult.Result)
                {
                    mResult = aResult;
                }
            }
        }

        /// <summary>
        /// Detects the encoding with FileHelper.GetFileType and reads the first line using it. If
        /// that line holds a tab, the separator is a tab; otherwise it is a comma. An empty file
        /// gives a null first line, so Contains throws; that error is logged like a missing file,
        /// and the previous values stay.
        /// </summary>
        private void GetCsvEncoding()
        {
            try
            {
                string csvPath = mSelectResult.CsvPath;
                mFileEncoding = FileHelper.GetFileType(csvPath);
                string text = "";
                using (StreamReader streamReader = new StreamReader(csvPath, mFileEncoding))
                {
                    text = streamReader.ReadLine();
                }
                if (text.Contains("\t"))
                {
                    mSplitChar = '\t';
                }
                else
                {
                    mSplitChar = ',';
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(ex);
            }
        }
    }
}
