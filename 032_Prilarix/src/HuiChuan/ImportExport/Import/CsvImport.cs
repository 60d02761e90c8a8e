/*
 * Imports one CSV file for several accounts in parallel and merges their results into one. Import
 * first runs Init, which reads the file's first line to pick the encoding and the delimiter. It
 * then runs one HuiChuanCsvImport per target account, at most five at a time, and merges each
 * result through SetResult under a lock. A cancel request, or any exception, turns the returned
 * result into a failure.
 */
using System;
using System.IO;
using System.Text;
using System.Linq;
using System.Threading.Tasks;
using Diagnostics;
using StringResources;
using Prilarix.Common;
using static QuaveNor.Ellanix.Account;

namespace Prilarix.HuiChuan.ImportExport.Import
{
    /// <summary>
    /// 回传Csv导入总类
    /// </summary>
    public class CsvImport
    {
        //进度类指针
        private Progress _mProgress;
        //选择结果
        private ImportSelectResult _mSelectResult;
        //导入结果
        private ImportResult _mResult;
        /// <summary>
        /// Guards every swap of _mResult, because the parallel workers call SetResult at the same
        /// time.
        /// </summary>
        private readonly object mResultLock = new object();
        //文件类型
        private Encoding _mFileType = Encoding.Default;
        //默认分割符
        private char _mPartition = ',';

        /// <summary>
        /// 默认构造
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="aResult"></param>
        public CsvImport(Progress aProgress, ImportSelectResult aResult)
        {
            // The starting result is a success, so the first account's result always replaces it;
            // with no target accounts this success is returned.
            _mResult = new ImportResult() { Result = true };
            _mProgress = aProgress;
            _mSelectResult = aResult;
        }

        /// <summary>
        /// 开始导入
        /// </summary>
        public ImportResult Import()
        {
            try
            {
                Init();//初始化设置

                //使用线程
                Parallel.ForEach(_mSelectResult.TargetAccs, new ParallelOptions { MaxDegreeOfParallelism = 5 },(acc) =>
                {
                    // Cancellation is checked only before an account starts; returning here skips
                    // that account and does not stop the loop.
                    if (_mProgress != null && _mProgress.IsCancel)
                        return;

                    var accItem = AppConfig.AccountList.Find(x => x.Aid == acc);
                    var wdj = new HuiChuanCsvImport(_mProgress, acc, accItem.AName, _mSelectResult);
                    // Each account's result is merged into _mResult; a failed account's result
                    // is kept over later successes.
                    SetResult(wdj.Import());
                });

                // After the loop, a cancel overrides whatever result the accounts merged.
                if (_mProgress != null && _mProgress.IsCancel)
                {
                    _mResult.Result = false;
                    _mResult.Message = "用户中止";
                }

                return _mResult;
            }
            catch (Exception ex)
            {
                // An exception thrown inside a worker, such as no account matching the id, reaches
                // here wrapped by Parallel.ForEach.
                AppLogger.Logger.Error("回传Csv导入总类中批量导入时异常", ex);
                _mResult.Result = false;
                _mResult.Message = ex.Message;

                return _mResult;
            }
        }

        // Keeps a failed account's result over later successes.
        private void SetResult(ImportResult aResult)
        {
            lock (mResultLock)
            {
                // Current success with an incoming failure gives the failure; current failure with
                // an incoming success keeps the failure; a second failure replaces the first.
                if (_mResult.Result || !aResult.Result)
                {
                    _mResult = aResult;
                }
            }
        }

        /// <summary>
        /// 初始化相关设置
        /// </summary>
        private void Init()
        {
            try
            {
                var path = _mSelectResult.CsvPath;
                _mFileType = Prilarix.Common.FileHelper.GetFileType(path);

                string data = "";
                using (StreamReader sr = new StreamReader(path, _mFileType))
                {
                    data = sr.ReadLine();
                }

                // Only the first line is checked, and a single tab anywhere in it selects tab. If
                // the file is empty, data is null and the exception is logged, leaving the comma.
                if (data.Contains("\t"))
                {
                    _mPartition = '\t';
                }
                else
                {
                    _mPartition = ',';
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(ex);
            }
        }
    }

}
