/*
 * Copies advertising-account data from a remote API into local tables and imports CSV report
 * files. The account methods fetch or update account info through the shared AccountService, write
 * it with SEM.Account.Insert and convert it to MAccInfo. DownloadAccountData asks
 * AccountSplitDownloadService for an account file, polls until the file is generated, can clear
 * local rows, then queues one thread-pool worker for each recognised material entry. Each worker
 * downloads and unzips its files through DownloadFiles, maps CSV headers to a column-index object
 * and bulk-inserts rows in batches, then sets a ManualResetEvent that DownloadAccountData waits
 * on. Progress and cancellation run through DownloadProgressReporter, and several steps check its
 * return value to stop early.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using ICSharpCode.SharpZipLib.Zip;
using Prilarix.Common;
using Prilarix.Data;
using QuaveNor;
using static QuaveNor.Account;
using QuaveNor.Common;
using QuaveNor.Sogou;
using QuaveNor.Sogou.Api;
using LumenWorks.Framework.IO.Csv;

namespace AccountDownloader
{
    /// <summary>
    /// Holds only static members, so the service clients, the encoding and the schedule JSON are
    /// shared by every caller and by the worker threads the download starts.
    /// </summary>
    internal class AccountDownloadService : Base
    {
        /// <summary>
        /// One client serves every account call in the class, including calls made during
        /// DownloadAccountData; no method here takes a lock around it.
        /// </summary>
        private static AccountService accountService = new AccountService();

        /// <summary>
        /// Shared client for the file-id request, the status polling and cancelTask in
        /// DownloadAccountData.
        /// </summary>
        private static AccountSplitDownloadService splitDownloadService = new AccountSplitDownloadService();

        /// <summary>
        /// Encoding named by a resource string; every CSV reader in this class decodes with it, so
        /// report and material files must be written in that encoding.
        /// </summary>
        private static Encoding fileEncoding = Encoding.GetEncoding(ResourceAccessor.LocalizedStrings.GetString(19300));

        /// <summary>
        /// JSON text for the default weekly schedule; ParseSchedule deserializes it again on every
        /// call, so the changes it makes to those models while parsing one cell never carry over to
        /// the next cell.
        /// </summary>
        private static string defaultScheduleJson = ResourceAccessor.LocalizedStrings.GetString(25768);

        /// <summary>
        /// Fetches account info with the credentials a and b passed in, instead of a stored header
        /// looked up by account id, stores the row locally and returns the converted account in c
        /// and region data in d. Status becomes Success only on ResultStatus.请求成功; otherwise the
        /// status from Result's constructor stays and data holds one entry: the first failure code
        /// when the response lists any, an empty entry when it lists none, or -5 for
        /// ResultStatus.参数非法. Nothing is caught, so API and database errors reach the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Result SyncAccount(string a, string b, out MAccInfo c, out MConvertRegion d)
        {
            // Both outputs start null, so every failure path leaves them null for the caller.
            c = null;
            d = null;
            Result result = new Result();
            // The first argument is null here, while the other methods get their header from
            // Base.caR73cBfEnP by account id.
            AuthHeader authHeader = new AuthHeader(null, a, b, ETokenType.OpenApi);
            QuaveNor.Sogou.Result<AccountService.infoResponse> accountInfo = accountService.getAccountInfo(authHeader);
            if (accountInfo.status == ResultStatus.请求成功)
            {
                result.status = Status.Success;
                var accountInfoType = accountInfo.data.accountInfoType;
                // accountid.Value is read without a check, so a response without an account id
                // throws before anything is stored; d is assigned while the insert arguments are
                // built, so it can be set even if the insert then fails.
                SEM.Account.Insert(getIndex(accountInfoType.accountid.Value), BuildAccountParameters(authHeader.UserName, accountInfoType, out d)).ExecuteNonQuery();
                c = ConvertToAccountInfo(authHeader.UserName, accountInfoType);
            }
            else if (accountInfo.status != ResultStatus.参数非法)
            {
                // A default entry is put in first so data[0] exists even when the response lists
                // no failures.
                result.data = new Result.Data[1]
                {
                    new Result.Data()
                };
                if (accountInfo.failures != null && accountInfo.failures.Length >= 1)
                {
                    result.data[0] = new Result.Data
                    {
                        code = accountInfo.failures[0].code
                    };
                }
            }
            else
            {
                // The same -5 code is what LoadAccountInfo and UpdateAccountInfo return when a
                // failed response lists no failures.
                result.data = new Result.Data[1]
                {
                    new Result.Data
                    {
                        code = -5L
                    }
                };
            }
            return result;
        }

        /// <summary>
        /// Same fetch as SyncAccount, but for the stored OpenApi header of account a; returns Fail
        /// with no data when no header exists. Status turns to Success only after the insert and
        /// the conversion have both finished. Every exception is logged and swallowed, so callers
        /// only see the Fail status. DownloadAccountData calls this to refresh the account row and
        /// to get the region data it hands to the plan worker.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Result LoadAccountInfo(long a, out MAccInfo b, out MConvertRegion c)
        {
            b = null;
            c = null;
            var result = new Result
            {
                status = Status.Fail
            };
            try
            {
                // A null header means the account has no stored credentials; the result is
                // returned as Fail with data still null.
                var authHeader = Base.caR73cBfEnP(a, ETokenType.OpenApi);
                if (authHeader == null)
                {
                    return result;
                }
                var accountInfo = accountService.getAccountInfo(authHeader);
                if (accountInfo.status == ResultStatus.请求成功)
                {
                    // data is filled before the database write, so an exception from the write
                    // returns Fail with this id entry still present.
                    result.data = new Result.Data[1]
                    {
                        new Result.Data
                        {
                            id = a
                        }
                    };
                    var accountInfoType = accountInfo.data.accountInfoType;
                    // c is assigned while BuildAccountParameters runs, before ExecuteNonQuery, so
                    // a failing insert can leave c set and b null in the returned Fail result.
                    SEM.Account.Insert(getIndex(accountInfoType.accountid.Value), BuildAccountParameters(authHeader.UserName, accountInfoType, out c)).ExecuteNonQuery();
                    b = ConvertToAccountInfo(authHeader.UserName, accountInfoType);
                    result.status = Status.Success;
                }
                else if (accountInfo.failures != null && accountInfo.failures.Length != 0)
                {
                    result.data = new Result.Data[1]
                    {
                        new Result.Data
                        {
                            code = accountInfo.failures[0].code
                        }
                    };
                }
                else
                {
                    result.data = new Result.Data[1]
                    {
                        new Result.Data
                        {
                            code = -5L
                        }
                    };
                }
                return result;
            }
            catch (Exception ex)
            {
                // Catches errors from the header lookup, the API call, the insert and the
                // conversion alike; the outputs keep whatever was assigned before the throw.
                Logging.LogManager.ErrorLogger.Error(ResourceAccessor.LocalizedStrings.GetString(19316), ex);
                return result;
            }
        }

        /// <summary>
        /// Callback form of the refresh: b receives the converted account on success, and null when
        /// no header exists or the API call fails; b itself may be null and is then skipped. The
        /// region data from the insert is computed but not passed on. There is no catch, so an
        /// exception propagates and b is not called at all.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RefreshAccountInfo(long a, Action<MAccInfo> b)
        {
            var authHeader = Base.caR73cBfEnP(a, ETokenType.OpenApi);
            if (authHeader == null)
            {
                if (b != null)
                {
                    b(null);
                }
                return;
            }
            var accountInfo = accountService.getAccountInfo(authHeader);
            if (accountInfo.status == ResultStatus.请求成功)
            {
                var accountInfoType = accountInfo.data.accountInfoType;
                MConvertRegion mconvertRegion;
                // The row is written before the callback runs, so the callback can read the
                // refreshed local row.
                SEM.Account.Insert(getIndex(accountInfoType.accountid.Value), BuildAccountParameters(authHeader.UserName, accountInfoType, out mconvertRegion)).ExecuteNonQuery();
                if (b != null)
                {
                    b(ConvertToAccountInfo(authHeader.UserName, accountInfoType));
                }
                return;
            }
            if (b != null)
            {
                b(null);
            }
        }

        /// <summary>
        /// Sends an editor's budget, budget type, regions and excluded IPs to the API for
        /// a.accountId. Returns Fail with no data when the id is missing or no stored header
        /// exists. Every data entry echoes a.position in postion so callers can match results to
        /// editor rows; success adds the account id, failure the first failure code or -5. Local
        /// tables are not written here, and nothing is caught.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Result UpdateAccountInfo(MEditor a)
        {
            var result = new Result
            {
                status = Status.Fail
            };
            // Checked before the header lookup because accountId.Value would throw on a null id.
            if (!a.accountId.HasValue)
            {
                return result;
            }
            var authHeader = Base.caR73cBfEnP(a.accountId.Value, ETokenType.OpenApi);
            if (authHeader == null)
            {
                return result;
            }
            // BuildAccountInfoType converts local region codes to API codes through
            // ConvertRegionTargets before sending.
            var accountInfo = accountService.updateAccountInfo(authHeader, new AccountService.updateInfoRequest
            {
                accountInfoType = BuildAccountInfoType(a)
            });
            if (accountInfo.status == ResultStatus.请求成功)
            {
                result.status = Status.Success;
                // Success is judged only by the response status; the account row stored locally is
                // not refreshed here.
                result.data = new Result.Data[1]
                {
                    new Result.Data
                    {
                        id = a.accountId,
                        postion = a.position
                    }
                };
            }
            else if (accountInfo.failures != null && accountInfo.failures.Length != 0)
            {
                result.data = new Result.Data[1]
                {
                    new Result.Data
                    {
                        code = accountInfo.failures[0].code,
                        postion = a.position
                    }
                };
            }
            else
            {
                result.data = new Result.Data[1]
                {
                    new Result.Data
                    {
                        code = -5L,
                        postion = a.position
                    }
                };
            }
            return result;
        }

        /// <summary>
        /// Full material download for account a, driven by the options in b and reported through
        /// callback c. The steps run in a fixed order: request a file id, poll until the file is
        /// generated, fetch the file paths, optionally delete local rows, reload account info, then
        /// import each material type in parallel and wait for all of them. The finally block always
        /// sends one final download report: success only when the whole sequence finished and every
        /// worker's gLDhiJc2X0m() returned true, fail after any early return, cancel or caught
        /// exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DownloadAccountData(long a, DownLoadItem b, DownloadCallbackEvent c)
        {
            bool flag = false;
            try
            {
                // Folder for the downloaded zip files and their extract folders; every worker
                // receives it.
                var text = Prilarix.Data.Config.GetUserDownLoadPath();
                // The Inner token type is used for every call in the download, while the
                // account-info calls use OpenApi.
                var authHeader = Base.caR73cBfEnP(a, ETokenType.Inner);
                if (authHeader == null)
                {
                    // Each early exit reports its own step state, and the finally block still adds
                    // a failed download report.
                    DownloadProgressReporter.ReportProgress(DownProgressType.getAllObjects, DownState.accountNotExists, c, new object[0]);
                    return;
                }
                DownloadProgressReporter.ReportStart(DownProgressType.getAllObjects, DownState.progress, c, EPlatform.Sogou);
                // Only the plans listed in b.planIds are requested, with quality and temporary
                // data included and one option pair whose key and value come from resource
                // strings.
                var request = new AccountSplitDownloadService.getAccountFileIdRequest
                {
                    cpcPlanIds = b.planIds,
                    includeQuality = new bool?(true),
                    includeTemp = new bool?(true),
                    opt = new QuaveNor.Sogou.OptType
                    {
                        optString = new QuaveNor.Sogou.StringMapItem[1]
                        {
                            new QuaveNor.Sogou.StringMapItem
                            {
                                key = ResourceAccessor.LocalizedStrings.GetString(23890),
                                value = ResourceAccessor.LocalizedStrings.GetString(23918)
                            }
                        }
                    }
                };
                var accountFileId = splitDownloadService.getAccountFileId(authHeader, request);
                if (accountFileId.status != ResultStatus.请求成功)
                {
                    // The failure report carries the first failure code, or 0 when the response
                    // lists none.
                    DownloadProgressReporter.ReportFailure(DownProgressType.getAllObjects, DownState.fail, c, EPlatform.Sogou, (accountFileId.failures == null || accountFileId.failures.Length == 0) ? 0L : accountFileId.failures[0].code);
                    return;
                }
                // The file id is sent with the success report so the caller sees it before polling
                // starts.
                var accountFileId2 = accountFileId.data.accountFileId;
                DownloadProgressReporter.ReportProgress(DownProgressType.getAllObjects, DownState.success, c, new object[]
                {
                    accountFileId2
                });
                // num holds the latest isGenerated value; the loop ends only when the server
                // reports 1.
                var num = 0;
                QuaveNor.Sogou.Result<AccountSplitDownloadService.getAccountSplitFileStatusResponse> result = null;
                int? num2;
                // Start time for the elapsed seconds sent with each polling report.
                DateTime now1 = DateTime.Now;
                while (num != 1)
                {
                    // The header is looked up again on every poll, so an account removed while
                    // waiting ends the download with accountNotExists.
                    authHeader = Base.caR73cBfEnP(a, ETokenType.Inner);
                    if (authHeader == null)
                    {
                        DownloadProgressReporter.ReportProgress(DownProgressType.getFileStatus, DownState.accountNotExists, c, new object[0]);
                        return;
                    }
                    result = splitDownloadService.getAccountSplitFileStatus(authHeader, accountFileId2);
                    if (result.status != ResultStatus.请求成功)
                    {
                        // A failed status call stops polling at once; the task is not cancelled on
                        // the server here.
                        DownloadProgressReporter.ReportProgress(DownProgressType.getFileStatus, DownState.fail, c, new object[0]);
                        return;
                    }
                    // Any value other than 1 means not yet generated; polling has no time limit of
                    // its own and ends only through the callback or a failed call.
                    num = result.data.isGenerated;
                    if (num == 1)
                    {
                        break;
                    }

                    // The callback reply steers polling: 1 cancels the server task and stops, 2
                    // stops without cancelling, and any other value, null included, waits 500 ms
                    // and polls again. Example: a report sent 3.5 seconds after the start carries
                    // 3.5.
                    num2 = DownloadProgressReporter.ReportProgress(DownProgressType.getFileStatus, DownState.success, c, new object[]
                    {
                        (DateTime.Now - now1).TotalSeconds
                    });
                    if (num2 == 1)
                    {
                        splitDownloadService.cancelTask(authHeader, accountFileId2);
                        return;
                    }
                    if (num2 == 2)
                    {
                        return;
                    }
                    Thread.Sleep(500);
                }

                // From here a reply other than 0 stops the download, and a null reply also stops
                // it because a null int? never equals 0.
                num2 = DownloadProgressReporter.ReportProgress(DownProgressType.getFileStatus, DownState.success, c, new object[0]);
                if (num2 != 0)
                {
                    return;
                }
                // A fresh header is needed again since generation may have taken long; its
                // UserName is also used for the worker objects.
                authHeader = Base.caR73cBfEnP(a, ETokenType.Inner);
                if (authHeader == null)
                {
                    DownloadProgressReporter.ReportProgress(DownProgressType.getFilePath, DownState.accountNotExists, c, new object[0]);
                    return;
                }
                DownloadProgressReporter.ReportProgress(DownProgressType.getFilePath, DownState.progress, c, new object[0]);
                // The file paths come from the last status response, the one that reported
                // isGenerated 1.
                var materialList = result.data.GetAccountFilePath().materialList;
                if (materialList == null)
                {
                    DownloadProgressReporter.ReportProgress(DownProgressType.getFilePath, DownState.fail, c, new object[0]);
                    return;
                }
                // Same rule as above: only a reply of exactly 0 lets the download continue.
                num2 = DownloadProgressReporter.ReportProgress(DownProgressType.getFilePath, DownState.success, c, new object[0]);
                if (num2 != 0)
                {
                    return;
                }
                // When requested, Delete runs on the account, plan, group, idea and keyword tables
                // of this account's store with a null parameter builder, before any new rows are
                // imported.
                if (b.delLocalData)
                {
                    DownloadProgressReporter.ReportProgress(DownProgressType.deleteAccountData, DownState.progress, c, new object[0]);
                    var index = getIndex(a);
                    SEM.Account.Delete(index, (ParameterBuilder)null).ExecuteNonQuery();
                    SEM.Plan.Delete(index, (ParameterBuilder)null).ExecuteNonQuery();
                    SEM.Group.Delete(index, (ParameterBuilder)null).ExecuteNonQuery();
                    SEM.Idea.Delete(index, (ParameterBuilder)null).ExecuteNonQuery();
                    SEM.Keyword.Delete(index, (ParameterBuilder)null).ExecuteNonQuery();
                    DownloadProgressReporter.ReportProgress(DownProgressType.deleteAccountData, DownState.success, c, new object[0]);
                }
                // The progress reports for the account step mark its start and end; the result of
                // LoadAccountInfo itself is not checked.
                DownloadProgressReporter.ReportStart(DownProgressType.accountAnalysis, DownState.progress, c, EPlatform.Baidu);
                MAccInfo accInfo;
                MConvertRegion mConvertRegion;
                // Reloads account info so mConvertRegion holds the account's region data for the
                // plan worker; if the load fails it stays null and BuildPlanParameters uses an
                // empty region name instead.
                LoadAccountInfo(a, out accInfo, out mConvertRegion);
                DownloadProgressReporter.ReportProgress(DownProgressType.accountAnalysis, DownState.success, c, new object[]
                {
                    1
                });
                // list holds one wait handle per material entry with a non-zero type; list2 holds
                // the matching download objects for the final success check.
                var list = new List<ManualResetEvent>();
                var list2 = new List<FileDownloadObject>();
                for (int i = 0; i < materialList.Length; i++)
                {
                    // Entries of type 0 get neither an event nor a download object, so they are
                    // neither waited on nor checked.
                    if (materialList[i].type != 0)
                    {
                        var manualResetEvent = new ManualResetEvent(false);
                        list.Add(manualResetEvent);
                        // Each worker gets its own object holding the account, folder, file ids,
                        // its event and the shared progress callback; uVYhbqc1npq is set only for
                        // plan files.
                        var fileDownloadObject = new FileDownloadObject
                        {
                            accountId = a,
                            accountName = authHeader.UserName,
                            dir = text,
                            url = materialList[i].fid,
                            mrEvent = manualResetEvent,
                            callEvent = c
                        };
                        list2.Add(fileDownloadObject);
                        // An entry of any other non-zero type still gets an event but no worker.
                        // Its event is set at once so WaitAll can return.
                        switch (materialList[i].type)
                        {
                            // Types 1, 2, 3 and 10 pick the plan, group, idea and keyword workers;
                            // the name set here is the progress type used while the worker
                            // downloads.
                            case 1:
                                fileDownloadObject.name = DownProgressType.campaignFile;
                                fileDownloadObject.uVYhbqc1npq = mConvertRegion;
                                ThreadPool.QueueUserWorkItem(ImportPlanFile, fileDownloadObject);
                                break;
                            case 2:
                                fileDownloadObject.name = DownProgressType.adgroupFile;
                                ThreadPool.QueueUserWorkItem(ImportGroupFile, fileDownloadObject);
                                break;
                            case 3:
                                fileDownloadObject.name = DownProgressType.creativeFile;
                                ThreadPool.QueueUserWorkItem(ImportIdeaFile, fileDownloadObject);
                                break;
                            case 10:
                                fileDownloadObject.name = DownProgressType.keywordFile;
                                ThreadPool.QueueUserWorkItem(ImportKeywordFile, fileDownloadObject);
                                break;
                            default:
                                manualResetEvent.Set();
                                break;
                        }
                    }
                }
                // WaitAll blocks this thread until every worker's finally block has set its event,
                // whether the worker succeeded, failed or stopped on a cancel reply.
                WaitHandle[] waitHandles = list.ToArray();
                WaitHandle.WaitAll(waitHandles);
                // A statement taken from a resource string runs on the account's store after all
                // imports and before success is judged.
                Operation.ExecuteNonQuery(getIndex(a), ResourceAccessor.LocalizedStrings.GetString(23936));
                // flag becomes true only here and is cleared again when any worker did not
                // complete; workers that stopped early never call W0FhiUZI0cJ(true).
                flag = true;
                foreach (FileDownloadObject fileDownloadObject2 in list2)
                {
                    if (!fileDownloadObject2.gLDhiJc2X0m())
                    {
                        flag = false;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged only; flag is normally still false here, so the finally block reports
                // fail.
                Logging.LogManager.ErrorLogger.Error(ResourceAccessor.LocalizedStrings.GetString(16286), ex);
            }
            finally
            {
                // Runs after every return above as well, so the caller always gets exactly one
                // download-level report.
                DownloadProgressReporter.ReportProgress(DownProgressType.download, flag ? DownState.success : DownState.fail, c, new object[0]);
            }
        }

        /// <summary>
        /// Prepares a report item for the account report: calls gvhhE2wJu8j(1), kqAhE6cEQr1(1) and
        /// Wj0hEtGZw3s with three column names from resources, in that order, then validates it.
        /// Because of the short-circuit &amp;&amp;, ImportAccountReport runs only when
        /// ReportItemValidator.IsValid returns true; an invalid item returns false without opening
        /// any file.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ProcessAccountReport(QuaveNor.Report.DownLoadReportItem a)
        {
            a.gvhhE2wJu8j(1);
            a.kqAhE6cEQr1(1);
            a.Wj0hEtGZw3s(new string[]
            {
                ResourceAccessor.LocalizedStrings.GetString(17162),
                ResourceAccessor.LocalizedStrings.GetString(16334),
                ResourceAccessor.LocalizedStrings.GetString(24390)
            });
            return ReportItemValidator.IsValid(a) && ImportAccountReport(a);
        }

        /// <summary>
        /// Same preparation as ProcessAccountReport but with 13 as the first value. An invalid item
        /// returns silently, and since nothing is returned the import outcome reaches the caller
        /// only through the item's callEvent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ProcessRegionReport(QuaveNor.Report.DownLoadReportItem a)
        {
            a.gvhhE2wJu8j(13);
            a.kqAhE6cEQr1(1);
            a.Wj0hEtGZw3s(new string[]
            {
                ResourceAccessor.LocalizedStrings.GetString(17162),
                ResourceAccessor.LocalizedStrings.GetString(16334),
                ResourceAccessor.LocalizedStrings.GetString(24390)
            });
            if (!ReportItemValidator.IsValid(a))
            {
                return;
            }
            ImportRegionReport(a);
        }

        /// <summary>
        /// Reads the CSV at a.qg7hExl5PQ0() and bulk-inserts one account report row per record. A
        /// null or empty path counts as success without any callback. It returns false and reports
        /// fail when the date column is missing or any exception occurs; the state is partfail when
        /// some batches were already inserted, since those inserts stay in the table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ImportAccountReport(QuaveNor.Report.DownLoadReportItem a)
        {
            // Running total of inserted rows, declared outside the try so the catch can tell
            // partfail from fail.
            long num = 0L;
            try
            {
                if (string.IsNullOrEmpty(a.qg7hExl5PQ0()))
                {
                    return true;
                }
                string[] array = null;
                var indexes = new AccountReportColumnIndexes();
                // The reader treats the first line as headers and splits on commas; the using
                // block closes it together with the file.
                using (var csvReader = new CsvReader(new StreamReader(a.qg7hExl5PQ0(), fileEncoding), true, ','))
                {
                    array = csvReader.GetFieldHeaders();
                    if (array != null)
                    {
                        // Headers are matched exactly against resource strings; a header that
                        // appears twice keeps the index of its last occurrence, and unknown
                        // headers are ignored.
                        for (int i = 0; i < array.Length; i++)
                        {
                            string header = array[i];
                            if (header == ResourceAccessor.LocalizedStrings.GetString(24414))
                            {
                                indexes.Date = i;
                            }
                            else if (header == ResourceAccessor.LocalizedStrings.GetString(24422))
                            {
                                indexes.AccountId = i;
                            }
                            else if (header == ResourceAccessor.LocalizedStrings.GetString(24430))
                            {
                                indexes.Display = i;
                            }
                            else if (header == ResourceAccessor.LocalizedStrings.GetString(24440))
                            {
                                indexes.Click = i;
                            }
                            else if (header == ResourceAccessor.LocalizedStrings.GetString(24450))
                            {
                                indexes.Cost = i;
                            }
                        }
                    }
                    // Only the date column is required; absent display, click and cost columns
                    // read as empty text and fall back to 0.
                    if (indexes.Date == -1)
                    {
                        a.callEvent(QuaveNor.Report.DownProgressType.analysis, QuaveNor.Report.DownState.fail, ResourceAccessor.LocalizedStrings.GetString(19266));
                        return false;
                    }
                    var list = new List<Parameter[]>();
                    // Every batch of this file goes to the store of the report item's account.
                    var index = getIndex(a.accountId);
                    // This read consumes the first record after the header row, so that record is
                    // never inserted.
                    csvReader.ReadNextRecord();
                    while (csvReader.ReadNextRecord())
                    {
                        // Records without fields are skipped.
                        if (csvReader.FieldCount != 0)
                        {
                            var array2 = new string[csvReader.FieldCount];
                            csvReader.CopyCurrentRecordTo(array2);
                            list.Add(BuildAccountReportParameters(indexes, array2, a.device, a.accountId));
                            // A batch is flushed once it passes 5000 rows, so each full batch
                            // holds 5001. Example: 12,000 records insert as 5001, 5001 and a final
                            // 1998.
                            if (list.Count > 5000)
                            {
                                num += SEM.AccountReport.Insert(index, list).ExecuteNonQuery();
                                list.Clear();
                            }
                        }
                    }
                    // Inserts whatever is left after the last full batch.
                    if (list.Count > 0)
                    {
                        num += SEM.AccountReport.Insert(index, list).ExecuteNonQuery();
                    }
                }
                // The success report carries the total row count returned by the inserts.
                a.callEvent(QuaveNor.Report.DownProgressType.analysis, QuaveNor.Report.DownState.success, num);
                return true;
            }
            catch (Exception ex)
            {
                Logging.LogManager.ErrorLogger.Error(ResourceAccessor.LocalizedStrings.GetString(476), ex);
                // A count above 0 means at least one batch is already stored, hence partfail.
                if (num > 0)
                {
                    a.callEvent(QuaveNor.Report.DownProgressType.analysis, QuaveNor.Report.DownState.partfail, num);
                }
                else
                {
                    a.callEvent(QuaveNor.Report.DownProgressType.analysis, QuaveNor.Report.DownState.fail, num);
                }
                return false;
            }
        }

        /// <summary>
        /// Builds the insert parameters for one account report row. The date is split into year,
        /// month, day and week through Tools.GetDate, and display, click and cost fall back to 0
        /// when empty or unparsable. Derived ratios go through RatioCalculator.SafeRatio with a
        /// final argument of 4: with 5 clicks, 200 displays and cost 12.0 it gets 500 and 200 for
        /// CTR, 12.0 and 5 for CPC, and 12000.0 and 200 for CPM. PlatId is 2, as for the account
        /// rows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Parameter[] BuildAccountReportParameters(AccountReportColumnIndexes indexes, string[] fields, int device, long 账户Id)
        {
            // The date cell is indexed directly because the caller has already rejected files
            // without a date column.
            var date = Tools.GetDate(Prilarix.Common.MyConvert.ToDateTime(fields[indexes.Date]));
            long @long = Prilarix.Common.MyConvert.ToLong(GetFieldValue(fields, indexes.Display), 0L);
            long long2 = Prilarix.Common.MyConvert.ToLong(GetFieldValue(fields, indexes.Click), 0L);
            double num = Prilarix.Common.MyConvert.ToDouble(GetFieldValue(fields, indexes.Cost), 0.0);
            return new Parameter[]
            {
                (SEM.AccountReport.PlatId == 2),
                (SEM.AccountReport.Device == device),
                (SEM.AccountReport.AccountId == 账户Id),
                (SEM.AccountReport.Year == date.Year),
                (SEM.AccountReport.Month == date.Month),
                (SEM.AccountReport.Day == date.Day),
                (SEM.AccountReport.Week == date.Week),
                (SEM.AccountReport.AccountId == 账户Id),
                (SEM.AccountReport.Display == @long),
                (SEM.AccountReport.Click == long2),
                (SEM.AccountReport.Cost == num),
                (SEM.AccountReport.CTR == RatioCalculator.SafeRatio(long2 * 100L, @long, 4)),
                (SEM.AccountReport.CPC == RatioCalculator.SafeRatio(num, long2, 4)),
                (SEM.AccountReport.CPM == RatioCalculator.SafeRatio(num * 1000.0, @long, 4))
            };
        }

        /// <summary>
        /// Reads the region report CSV at a.qg7hExl5PQ0(), parses each record into
        /// MRegionReportInfo tagged with a.device, and groups the rows in a dictionary keyed by
        /// QuaveNor.Report.DjR7IBROBjn of the report date. An empty path returns without any
        /// callback; a missing date column reports fail with a message; exceptions are logged and
        /// reported as fail or partfail.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ImportRegionReport(QuaveNor.Report.DownLoadReportItem a)
        {
            int num = 0;
            try
            {
                if (string.IsNullOrEmpty(a.qg7hExl5PQ0()))
                {
                    return;
                }
                string[] array = null;
                var indexes = new RegionReportColumnIndexes();
                // Same reader setup and encoding as the account report import.
                using (var csvReader = new CsvReader(new StreamReader(a.qg7hExl5PQ0(), fileEncoding), true, ','))
                {
                    array = csvReader.GetFieldHeaders();
                    if (array != null)
                    {
                        // Header mapping matches the account report with an extra region column;
                        // the last occurrence of a repeated header wins.
                        for (int i = 0; i < array.Length; i++)
                        {
                            string header = array[i];
                            if (header == ResourceAccessor.LocalizedStrings.GetString(24414))
                            {
                                indexes.Date = i;
                            }
                            else if (header == ResourceAccessor.LocalizedStrings.GetString(24422))
                            {
                                indexes.AccountId = i;
                            }
                            else if (header == ResourceAccessor.LocalizedStrings.GetString(24458))
                            {
                                indexes.Region = i;
                            }
                            else if (header == ResourceAccessor.LocalizedStrings.GetString(24430))
                            {
                                indexes.Display = i;
                            }
                            else if (header == ResourceAccessor.LocalizedStrings.GetString(24440))
                            {
                                indexes.Click = i;
                            }
                            else if (header == ResourceAccessor.LocalizedStrings.GetString(24450))
                            {
                                indexes.Cost = i;
                            }
                        }
                    }
                    // Date is the only required column, as in ImportAccountReport.
                    if (indexes.Date == -1)
                    {
                        a.callEvent(QuaveNor.Report.DownProgressType.analysis, QuaveNor.Report.DownState.fail, ResourceAccessor.LocalizedStrings.GetString(19266));
                        return;
                    }
                    var dictionary = new Dictionary<int, List<MRegionReportInfo>>();
                    // As in the account import, this read discards the first record after the
                    // header.
                    csvReader.ReadNextRecord();
                    while (csvReader.ReadNextRecord())
                    {
                        if (csvReader.FieldCount != 0)
                        {
                            var array2 = new string[csvReader.FieldCount];
                            csvReader.CopyCurrentRecordTo(array2);
                            // Device is not in the CSV; it is copied from the report item onto
                            // every row.
                            var mregionReportInfo = ParseRegionReportRow(indexes, array2);
                            mregionReportInfo.device = a.device;
                            // Rows are grouped by a key computed from their report date; the first
                            // row with a new key creates its list.
                            int key = QuaveNor.Report.DjR7IBROBjn(mregionReportInfo.reportDate);
                            List<MRegionReportInfo> list;
                            if (dictionary.TryGetValue(key, out list))
                            {
                                list.Add(mregionReportInfo);
                                if (list.Count > 1000)
                                {
                                    list.Clear();
                                }
                            }
                            else
                            {
                                dictionary.Add(key, new List<MRegionReportInfo>
                                {
                                    mregionReportInfo
                                });
                            }
                        }
                    }
                }
                a.callEvent(QuaveNor.Report.DownProgressType.analysis, QuaveNor.Report.DownState.success, num);
            }
            catch (Exception ex)
            {
                // The catch uses the same partfail rule as the account report import.
                Logging.LogManager.ErrorLogger.Error(ResourceAccessor.LocalizedStrings.GetString(476), ex);
                if (num > 0)
                {
                    a.callEvent(QuaveNor.Report.DownProgressType.analysis, QuaveNor.Report.DownState.partfail, num);
                }
                else
                {
                    a.callEvent(QuaveNor.Report.DownProgressType.analysis, QuaveNor.Report.DownState.fail, num);
                }
            }
        }

        /// <summary>
        /// Converts one region record. Only the date cell is indexed directly; every other field
        /// goes through GetFieldValue, so absent columns give 0 or an empty region text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static MRegionReportInfo ParseRegionReportRow(RegionReportColumnIndexes indexes, string[] fields)
        {
            return new MRegionReportInfo
            {
                reportDate = Prilarix.Common.MyConvert.ToDateTime(fields[indexes.Date]),
                accountId = Prilarix.Common.MyConvert.ToLong(GetFieldValue(fields, indexes.AccountId), 0L),
                region = GetFieldValue(fields, indexes.Region),
                display = Prilarix.Common.MyConvert.ToLong(GetFieldValue(fields, indexes.Display), 0L),
                click = Prilarix.Common.MyConvert.ToLong(GetFieldValue(fields, indexes.Click), 0L),
                cost = Prilarix.Common.MyConvert.ToDouble(GetFieldValue(fields, indexes.Cost), 0.0)
            };
        }

        /// <summary>
        /// Maps an API account record to MAccInfo. A missing account id becomes -1, and region
        /// codes pass through ToRegionCodes, so an empty list becomes [1] and [1] becomes empty.
        /// Status is 2 when the balance is missing or negative and 1 otherwise, the same rule
        /// BuildAccountParameters writes to the table; a balance of exactly 0.0 gives 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static MAccInfo ConvertToAccountInfo(string accName, AccountService.AccountInfoType accinfo)
        {
            var maccInfo = new MAccInfo
            {
                platId = new int?(2),
                accountId = ((accinfo.accountid == null) ? -1L : accinfo.accountid.Value),
                accountName = accName,
                balance = accinfo.balance,
                cost = accinfo.totalCost,
                payment = accinfo.totalPay,
                budget = accinfo.budget,
                type = accinfo.type,
                regionTarget = ToRegionCodes(accinfo.regions),
                excludeIp = accinfo.excludeIps,
                openDomains = accinfo.domains,
                budgetOfflineTime = ConvertOfflineTimes(accinfo.budgetOfflineTime),
                accountLevel = accinfo.accountLevel,
                opt = ConvertOptToModel(accinfo.opt)
            };
            maccInfo.status = (accinfo.balance == null || accinfo.balance < 0.0) ? 2 : 1;
            return maccInfo;
        }

        /// <summary>
        /// Builds the update payload from an editor; only id, budget, budget type, regions and
        /// excluded IPs are set, so every other field is sent with its default. Regions go through
        /// ConvertRegionTargets using the editor's region type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static AccountService.AccountInfoType BuildAccountInfoType(MEditor a)
        {
            return new AccountService.AccountInfoType
            {
                accountid = a.accountId,
                budget = a.budget,
                type = a.budgetType,
                regions = ConvertRegionTargets(a.regionType, a.regionTarget),
                excludeIps = a.excludeIp
            };
        }

        /// <summary>
        /// Builds the 13 account-table parameters and returns through regiondata the region form
        /// computed from the API regions with an empty name. Region type and region text come from
        /// that MConvertRegion rather than from the raw codes, and the offline times are stored as
        /// converted model objects wrapped in Value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Parameter[] BuildAccountParameters(string name, AccountService.AccountInfoType accinfo, out MConvertRegion regiondata)
        {
            // Computed first because the region parameters below and the caller both use it.
            regiondata = BuildConvertRegion(accinfo.regions, "");
            Parameter[] array = new Parameter[13];
            array[0] = (SEM.Account.PlatId == 2);
            array[1] = (SEM.Account.AccountId == accinfo.accountid);
            array[2] = (SEM.Account.AccountName == name);
            array[3] = (SEM.Account.Balance == accinfo.balance);
            array[4] = (SEM.Account.TotalCost == accinfo.totalCost);
            array[5] = (SEM.Account.Payment == accinfo.totalPay);
            array[6] = (SEM.Account.Budget == accinfo.budget);
            array[7] = (SEM.Account.RegionType == (int)regiondata.regionType);
            array[8] = (SEM.Account.RegionTarget == regiondata.regions);
            array[9] = (SEM.Account.ExcludeIp == accinfo.excludeIps);
            array[10] = (SEM.Account.OpenDomains == accinfo.domains);
            array[11] = (SEM.Account.BudgetOfflineTime == new Value(ConvertOfflineTimes(accinfo.budgetOfflineTime)));
            // Same status rule as ConvertToAccountInfo: 2 for a missing or negative balance, 1
            // otherwise.
            array[12] = (SEM.Account.Status == ((accinfo.balance == null || accinfo.balance < 0.0) ? 2 : 1));
            return array;
        }

        /// <summary>
        /// Copies flag and time of each entry into model objects in the same order; null stays null
        /// and an empty array gives an empty array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static QuaveNor.Models.OfflineTimeType[] ConvertOfflineTimes(AccountService.BudgetOfflineTimeType[] a)
        {
            if (a == null)
            {
                return null;
            }
            QuaveNor.Models.OfflineTimeType[] array = new QuaveNor.Models.OfflineTimeType[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                array[i] = new QuaveNor.Models.OfflineTimeType
                {
                    flag = a[i].flag,
                    time = a[i].time
                };
            }
            return array;
        }

        /// <summary>
        /// Converts each of the five typed option maps from the API type to the model type. A null
        /// option object stays null, and each map is converted on its own, so a null map stays null
        /// inside a non-null result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static QuaveNor.Models.OptType ConvertOptToModel(QuaveNor.Sogou.OptType a)
        {
            if (a == null)
            {
                return null;
            }
            return new QuaveNor.Models.OptType
            {
                optDouble = ConvertDoubleMapToModel(a.optDouble),
                optFloat = ConvertFloatMapToModel(a.optFloat),
                optInt = ConvertIntMapToModel(a.optInt),
                optLong = ConvertLongMapToModel(a.optLong),
                optString = ConvertStringMapToModel(a.optString)
            };
        }

        /// <summary>
        /// Reverse of ConvertOptToModel with the same null rules, used when option data has to go
        /// back to the API types.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static QuaveNor.Sogou.OptType ConvertOptToSogou(QuaveNor.Models.OptType a)
        {
            if (a == null)
            {
                return null;
            }
            return new QuaveNor.Sogou.OptType
            {
                optDouble = ConvertDoubleMapToSogou(a.optDouble),
                optFloat = ConvertFloatMapToSogou(a.optFloat),
                optInt = ConvertIntMapToSogou(a.optInt),
                optLong = ConvertLongMapToSogou(a.optLong),
                optString = ConvertStringMapToSogou(a.optString)
            };
        }

        /// <summary>
        /// Copies key and value pairs into new model items in the same order; the result has the
        /// input's length and null input returns null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static QuaveNor.Models.DoubleMapItem[] ConvertDoubleMapToModel(QuaveNor.Sogou.DoubleMapItem[] a)
        {
            if (a == null)
            {
                return null;
            }
            QuaveNor.Models.DoubleMapItem[] array = new QuaveNor.Models.DoubleMapItem[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                array[i] = new QuaveNor.Models.DoubleMapItem
                {
                    key = a[i].key,
                    value = a[i].value
                };
            }
            return array;
        }

        /// <summary>
        /// API-side counterpart of ConvertDoubleMapToModel; new items are created, so changing an
        /// item in the result leaves the input items as they were.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static QuaveNor.Sogou.DoubleMapItem[] ConvertDoubleMapToSogou(QuaveNor.Models.DoubleMapItem[] a)
        {
            if (a == null)
            {
                return null;
            }
            QuaveNor.Sogou.DoubleMapItem[] array = new QuaveNor.Sogou.DoubleMapItem[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                array[i] = new QuaveNor.Sogou.DoubleMapItem
                {
                    key = a[i].key,
                    value = a[i].value
                };
            }
            return array;
        }

        /// <summary>
        /// Float pairs keep their float type; order, length and the null rule match the other map
        /// converters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static QuaveNor.Models.FloatMapItem[] ConvertFloatMapToModel(QuaveNor.Sogou.FloatMapItem[] a)
        {
            if (a == null)
            {
                return null;
            }
            QuaveNor.Models.FloatMapItem[] array = new QuaveNor.Models.FloatMapItem[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                array[i] = new QuaveNor.Models.FloatMapItem
                {
                    key = a[i].key,
                    value = a[i].value
                };
            }
            return array;
        }

        /// <summary>
        /// Float pairs back to the API type, with the same order and null rules.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static QuaveNor.Sogou.FloatMapItem[] ConvertFloatMapToSogou(QuaveNor.Models.FloatMapItem[] a)
        {
            if (a == null)
            {
                return null;
            }
            QuaveNor.Sogou.FloatMapItem[] array = new QuaveNor.Sogou.FloatMapItem[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                array[i] = new QuaveNor.Sogou.FloatMapItem
                {
                    key = a[i].key,
                    value = a[i].value
                };
            }
            return array;
        }

        /// <summary>
        /// Integer pairs to model items, one new item per input item.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static QuaveNor.Models.IntMapItem[] ConvertIntMapToModel(QuaveNor.Sogou.IntMapItem[] a)
        {
            if (a == null)
            {
                return null;
            }
            QuaveNor.Models.IntMapItem[] array = new QuaveNor.Models.IntMapItem[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                array[i] = new QuaveNor.Models.IntMapItem
                {
                    key = a[i].key,
                    value = a[i].value
                };
            }
            return array;
        }

        /// <summary>
        /// Integer pairs back to API items, one new item per input item.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static QuaveNor.Sogou.IntMapItem[] ConvertIntMapToSogou(QuaveNor.Models.IntMapItem[] a)
        {
            if (a == null)
            {
                return null;
            }
            QuaveNor.Sogou.IntMapItem[] array = new QuaveNor.Sogou.IntMapItem[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                array[i] = new QuaveNor.Sogou.IntMapItem
                {
                    key = a[i].key,
                    value = a[i].value
                };
            }
            return array;
        }

        /// <summary>
        /// String pairs to model items; the key and value strings are carried over as they are.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static QuaveNor.Models.StringMapItem[] ConvertStringMapToModel(QuaveNor.Sogou.StringMapItem[] a)
        {
            if (a == null)
            {
                return null;
            }
            QuaveNor.Models.StringMapItem[] array = new QuaveNor.Models.StringMapItem[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                array[i] = new QuaveNor.Models.StringMapItem
                {
                    key = a[i].key,
                    value = a[i].value
                };
            }
            return array;
        }

        /// <summary>
        /// String pairs to API items; DownloadAccountData builds such an item directly for its
        /// request option.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static QuaveNor.Sogou.StringMapItem[] ConvertStringMapToSogou(QuaveNor.Models.StringMapItem[] a)
        {
            if (a == null)
            {
                return null;
            }
            QuaveNor.Sogou.StringMapItem[] array = new QuaveNor.Sogou.StringMapItem[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                array[i] = new QuaveNor.Sogou.StringMapItem
                {
                    key = a[i].key,
                    value = a[i].value
                };
            }
            return array;
        }

        /// <summary>
        /// Long pairs to model items, one new item per input item in the same order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static QuaveNor.Models.LongMapItem[] ConvertLongMapToModel(QuaveNor.Sogou.LongMapItem[] a)
        {
            if (a == null)
            {
                return null;
            }
            var longMapItemArray = new QuaveNor.Models.LongMapItem[a.Length];
            for (int i = 0; i < a.Length; ++i)
            {
                longMapItemArray[i] = new QuaveNor.Models.LongMapItem
                {
                    key = a[i].key,
                    value = a[i].value
                };
            }
            return longMapItemArray;
        }

        /// <summary>
        /// Long pairs back to API items, one new item per input item in the same order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static QuaveNor.Sogou.LongMapItem[] ConvertLongMapToSogou(QuaveNor.Models.LongMapItem[] a)
        {
            if (a == null)
            {
                return null;
            }
            QuaveNor.Sogou.LongMapItem[] array = new QuaveNor.Sogou.LongMapItem[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                array[i] = new QuaveNor.Sogou.LongMapItem
                {
                    key = a[i].key,
                    value = a[i].value
                };
            }
            return array;
        }

        /// <summary>
        /// Searches RegionManager.AllRegions for the region whose sgCode equals a and returns that
        /// region's code in b. When nothing matches, b is 0 and the result false; if several
        /// regions share the sgCode, List.Find returns the first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool TryFindRegionByCode(int a, out int b)
        {
            b = 0;
            MRegion mregion = RegionManager.AllRegions.Find(p => p.sgCode == a);
            if (mregion == null)
            {
                return false;
            }
            b = mregion.code;
            return true;
        }

        /// <summary>
        /// Turns API region codes into local codes for MAccInfo. Null or empty input gives [1], the
        /// single value [1] gives an empty array, and otherwise each code is mapped through
        /// TryFindRegionByCode and codes without a match are dropped. Example: two API codes of
        /// which only one is known give a one-element array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int[] ToRegionCodes(int[] a)
        {
            if (a == null || a.Length == 0)
            {
                return new int[] { 1 };
            }
            // [1] is handled before the lookup loop, so it never goes through TryFindRegionByCode.
            if (a.Length == 1 && a[0] == 1)
            {
                return new int[0];
            }
            var list = new List<int>();
            foreach (int num in a)
            {
                int item;
                if (TryFindRegionByCode(num, out item))
                {
                    list.Add(item);
                }
            }
            return list.ToArray();
        }

        /// <summary>
        /// Searches by local code a and returns that region's sgCode; a region whose sgCode is 0
        /// counts as not found, so it is never sent to the API.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool TryFindRegionBySgCode(int a, out int b)
        {
            b = 0;
            MRegion mregion = RegionManager.AllRegions.Find(p => p.code == a);
            if (mregion == null || mregion.sgCode == 0)
            {
                return false;
            }
            b = mregion.sgCode;
            return true;
        }

        /// <summary>
        /// Converts an editor's region choice to the API region list. AccountRegion sends [0],
        /// since new int[1] holds one zero, and AllRegion sends [1], both ignoring regiondata; any
        /// other or missing type maps each local code through TryFindRegionBySgCode and drops
        /// unmatched ones, and null regiondata then returns null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int[] ConvertRegionTargets(int? type, int[] regiondata)
        {
            if (type.HasValue)
            {
                switch ((ERegionType)type.Value)
                {
                    case ERegionType.AccountRegion:
                        return new int[1];
                    case ERegionType.AllRegion:
                        return new int[] { 1 };
                }
            }
            if (regiondata == null)
            {
                return null;
            }
            var list = new List<int>();
            foreach (int a in regiondata)
            {
                int item;
                if (TryFindRegionBySgCode(a, out item))
                {
                    list.Add(item);
                }
            }
            return list.ToArray();
        }

        /// <summary>
        /// Classifies an API region list: null or empty means AccountRegion carrying regionName,
        /// the single value [1] means AllRegion with RegionManager.SgAllRegions, and anything else
        /// AppointRegion built by RegionManager.GetMediaRegions with 2 as first argument. These are
        /// the same two special cases ToRegionCodes handles.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static MConvertRegion BuildConvertRegion(int[] a, string regionName = "")
        {
            if (a == null || a.Length == 0)
            {
                return new MConvertRegion(ERegionType.AccountRegion, regionName);
            }
            if (a.Length == 1 && a[0] == 1)
            {
                return new MConvertRegion(ERegionType.AllRegion, RegionManager.SgAllRegions);
            }
            return new MConvertRegion(ERegionType.AppointRegion, RegionManager.GetMediaRegions(2, a));
        }

        /// <summary>
        /// Thread-pool worker for plan files. It first downloads and unzips, then switches the
        /// progress type to campaignAnalysis; this order matters because DownloadFiles uses the
        /// download-phase name in its reports and in the zip file name. Each extracted CSV is
        /// mapped by header, and each row yields one PlanList and one Plan parameter set; both
        /// lists are inserted together, PlanList first, and only the Plan insert counts. The
        /// finally block always sets the event DownloadAccountData waits on, while
        /// W0FhiUZI0cJ(true) is called only after the success report.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ImportPlanFile(object a)
        {
            // Inserted Plan rows across all files, declared before the try so the catch can choose
            // partfail.
            long num = 0L;
            var targetObject = (FileDownloadObject)a;
            // DownloadFiles catches its own exceptions and returns an empty list on failure or
            // cancel.
            var list = DownloadFiles(targetObject);
            targetObject.name = DownProgressType.campaignAnalysis;
            try
            {
                foreach (string text in list)
                {
                    // An empty path stops the whole worker, so later files are not imported, and
                    // only filePathIsNull is reported.
                    if (string.IsNullOrEmpty(text))
                    {
                        DownloadProgressReporter.ReportProgress(targetObject.name, DownState.filePathIsNull, targetObject.callEvent, new object[0]);
                        return;
                    }
                    string[] array = null;
                    var indexes = new PlanColumnIndexes();
                    // list2 holds Plan parameters and list3 the matching PlanList parameters; both
                    // are new for each file.
                    var list2 = new List<Parameter[]>();
                    var list3 = new List<Parameter[]>();
                    using (var csvReader = new CsvReader(new StreamReader(text, fileEncoding), true, ','))
                    {
                        array = csvReader.GetFieldHeaders();
                        if (array != null)
                        {
                            for (int i = 0; i < array.Length; i++)
                            {
                                string header = array[i];
                                // Headers are matched exactly against resource strings, and the
                                // last occurrence of a repeated header wins.
                                if (header == ResourceAccessor.LocalizedStrings.GetString(24470))
                                {
                                    indexes.PlanId = i;
                                }
                                else if (header == ResourceAccessor.LocalizedStrings.GetString(24486))
                                {
                                    indexes.PlanName = i;
                                }
                                else if (header == ResourceAccessor.LocalizedStrings.GetString(24502))
                                {
                                    indexes.Budget = i;
                                }
                                else if (header == ResourceAccessor.LocalizedStrings.GetString(24522))
                                {
                                    indexes.Regions = i;
                                }
                                else if (header == ResourceAccessor.LocalizedStrings.GetString(24538))
                                {
                                    indexes.ExtraColumn1 = i;
                                }
                                else if (header == ResourceAccessor.LocalizedStrings.GetString(24554))
                                {
                                    indexes.ExcludeIp = i;
                                }
                                else if (header == ResourceAccessor.LocalizedStrings.GetString(24570))
                                {
                                    indexes.NegativeWords = i;
                                }
                                else if (header == ResourceAccessor.LocalizedStrings.GetString(24588))
                                {
                                    indexes.ExactNegativeWords = i;
                                }
                                else if (header == ResourceAccessor.LocalizedStrings.GetString(24610))
                                {
                                    indexes.Schedule = i;
                                }
                                else if (header == ResourceAccessor.LocalizedStrings.GetString(24626))
                                {
                                    indexes.ExtraColumn2 = i;
                                }
                                else if (header == ResourceAccessor.LocalizedStrings.GetString(24646))
                                {
                                    indexes.ShowProb = i;
                                }
                                else if (header == ResourceAccessor.LocalizedStrings.GetString(24662))
                                {
                                    indexes.Pause = i;
                                }
                                else if (header == ResourceAccessor.LocalizedStrings.GetString(24684))
                                {
                                    indexes.ExtraColumn3 = i;
                                }
                                else if (header == ResourceAccessor.LocalizedStrings.GetString(24700))
                                {
                                    indexes.ExtraColumn4 = i;
                                }
                                else if (header == ResourceAccessor.LocalizedStrings.GetString(24716))
                                {
                                    indexes.Status = i;
                                }
                                else if (header == ResourceAccessor.LocalizedStrings.GetString(24732))
                                {
                                    indexes.PriceRatio = i;
                                }
                            }
                        }
                        // Plan id is the one required column; without it the worker reports fail
                        // and stops, skipping any remaining files.
                        if (indexes.PlanId == -1)
                        {
                            DownloadProgressReporter.ReportProgress(targetObject.name, DownState.fail, targetObject.callEvent, new object[0]);
                            return;
                        }
                        while (csvReader.ReadNextRecord())
                        {
                            if (csvReader.FieldCount != 0)
                            {
                                var array2 = new string[csvReader.FieldCount];
                                csvReader.CopyCurrentRecordTo(array2);
                                long num2;
                                Parameter[] item;
                                // BuildPlanParameters returns the Plan row and hands back the
                                // PlanList row through item, so the two lists stay aligned row for
                                // row.
                                list2.Add(BuildPlanParameters(indexes, array2, targetObject.accountId, targetObject.uVYhbqc1npq, out num2, out item));
                                list3.Add(item);
                                // Same batch rule as the report import: a flush happens once the
                                // list passes 5000 rows.
                                if (list2.Count > 5000)
                                {
                                    SEM.PlanList.Insert(getIndex(targetObject.accountId), list3).ExecuteNonQuery();
                                    num += SEM.Plan.Insert(getIndex(targetObject.accountId), list2.ToArray()).ExecuteNonQuery();
                                    list2.Clear();
                                    list3.Clear();
                                    // After each batch the callback may stop the worker; any reply
                                    // other than 0, null included, returns, and the rows already
                                    // inserted stay.
                                    int? num3 = DownloadProgressReporter.ReportProgress(targetObject.name, DownState.progress, targetObject.callEvent, new object[]
                                    {
                                        num
                                    });
                                    if (num3 != 0)
                                    {
                                        return;
                                    }
                                }
                            }
                        }
                        // Flushes the rest of this file before the next file is opened.
                        if (list2.Count > 0)
                        {
                            SEM.PlanList.Insert(getIndex(targetObject.accountId), list3).ExecuteNonQuery();
                            num += SEM.Plan.Insert(getIndex(targetObject.accountId), list2.ToArray()).ExecuteNonQuery();
                        }
                    }
                }
                // Reached only when every file was read; reports the total Plan rows inserted.
                DownloadProgressReporter.ReportProgress(targetObject.name, DownState.success, targetObject.callEvent, new object[]
                {
                    num
                });
                targetObject.W0FhiUZI0cJ(true);
            }
            catch (Exception ex)
            {
                // The failure report is partfail when some Plan rows were inserted before the
                // exception, fail otherwise.
                Logging.LogManager.ErrorLogger.Error(ResourceAccessor.LocalizedStrings.GetString(24748), ex);
                DownState downState = DownState.fail;
                if (num > 0L)
                {
                    downState = DownState.partfail;
                }
                DownloadProgressReporter.ReportProgress(targetObject.name, downState, targetObject.callEvent, new object[0]);
            }
            finally
            {
                // Always set, so WaitAll in DownloadAccountData returns even after an early return
                // or an exception.
                targetObject.mrEvent.Set();
            }
        }

        /// <summary>
        /// Group counterpart of ImportPlanFile with the same download, rename, batching, cancel and
        /// event rules, writing GroupList and Group rows. Unlike the plan worker no column is
        /// checked before reading, so a file without a group id column still imports, its ids
        /// falling back to the default 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ImportGroupFile(object a)
        {
            long num = 0L;
            var targetObject = (FileDownloadObject)a;
            var list = DownloadFiles(targetObject);
            // The rename follows the download, as in the plan worker, so the zip file name uses
            // adgroupFile.
            targetObject.name = DownProgressType.adgroupAnalysis;
            try
            {
                foreach (string text in list)
                {
                    if (string.IsNullOrEmpty(text))
                    {
                        DownloadProgressReporter.ReportProgress(targetObject.name, DownState.filePathIsNull, targetObject.callEvent, new object[0]);
                        return;
                    }
                    string[] array = null;
                    var indexes = new GroupColumnIndexes();
                    var list2 = new List<Parameter[]>();
                    var list3 = new List<Parameter[]>();
                    // A new reader per extracted file; the column map and batch lists are per file
                    // too.
                    using (var csvReader = new CsvReader(new StreamReader(text, fileEncoding), true, ','))
                    {
                        array = csvReader.GetFieldHeaders();
                        if (array != null)
                        {
                            for (int i = 0; i < array.Length; i++)
                            {
                                string header = array[i];
                                if (header == ResourceAccessor.LocalizedStrings.GetString(24470))
                                {
                                    indexes.PlanId = i;
                                }
                                else if (header == ResourceAccessor.LocalizedStrings.GetString(24780))
                                {
                                    indexes.GroupId = i;
                                }
                                else if (header == ResourceAccessor.LocalizedStrings.GetString(24794))
                                {
                                    indexes.GroupName = i;
                                }
                                else if (header == ResourceAccessor.LocalizedStrings.GetString(24808))
                                {
                                    indexes.MaxPrice = i;
                                }
                                else if (header == ResourceAccessor.LocalizedStrings.GetString(24822))
                                {
                                    indexes.NegativeWords = i;
                                }
                                else if (header == ResourceAccessor.LocalizedStrings.GetString(24842))
                                {
                                    indexes.ExactNegativeWords = i;
                                }
                                else if (header == ResourceAccessor.LocalizedStrings.GetString(24866))
                                {
                                    indexes.Pause = i;
                                }
                                else if (header == ResourceAccessor.LocalizedStrings.GetString(24890))
                                {
                                    indexes.Status = i;
                                }
                            }
                        }
                        while (csvReader.ReadNextRecord())
                        {
                            if (csvReader.FieldCount != 0)
                            {
                                var array2 = new string[csvReader.FieldCount];
                                csvReader.CopyCurrentRecordTo(array2);
                                long num2;
                                Parameter[] item;
                                list2.Add(BuildGroupParameters(indexes, array2, out num2, out item));
                                list3.Add(item);
                                // Flushes on passing 5000 rows; in each flush GroupList is written
                                // before Group, and only Group's count is added.
                                if (list2.Count > 5000)
                                {
                                    SEM.GroupList.Insert(getIndex(targetObject.accountId), list3).ExecuteNonQuery();
                                    num += SEM.Group.Insert(getIndex(targetObject.accountId), list2.ToArray()).ExecuteNonQuery();
                                    list2.Clear();
                                    list3.Clear();
                                    int? num3 = DownloadProgressReporter.ReportProgress(targetObject.name, DownState.progress, targetObject.callEvent, new object[]
                                    {
                                        num
                                    });
                                    // Any reply other than 0, null included, stops this worker;
                                    // rows already inserted stay.
                                    if (num3 != 0)
                                    {
                                        return;
                                    }
                                }
                            }
                        }
                        if (list2.Count > 0)
                        {
                            SEM.GroupList.Insert(getIndex(targetObject.accountId), list3).ExecuteNonQuery();
                            num += SEM.Group.Insert(getIndex(targetObject.accountId), list2.ToArray()).ExecuteNonQuery();
                        }
                    }
                }
                DownloadProgressReporter.ReportProgress(targetObject.name, DownState.success, targetObject.callEvent, new object[]
                {
                    num
                });
                // Marks this worker complete for the final check in DownloadAccountData; skipped
                // on every early return and exception.
                targetObject.W0FhiUZI0cJ(true);
            }
            catch (Exception ex)
            {
                Logging.LogManager.ErrorLogger.Error(ResourceAccessor.LocalizedStrings.GetString(24904), ex);
                DownState downState = DownState.fail;
                if (num > 0L)
                {
                    downState = DownState.partfail;
                }
                DownloadProgressReporter.ReportProgress(targetObject.name, downState, targetObject.callEvent, new object[0]);
            }
            finally
            {
                // Always releases the waiting download thread.
                targetObject.mrEvent.Set();
            }
        }

        /// <summary>
        /// Idea counterpart of ImportPlanFile writing IdeaList and Idea rows, with the same
        /// download, batching, cancel and event rules; as in the group worker no column is
        /// required.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ImportIdeaFile(object a)
        {
            long num = 0L;
            var targetObject = (FileDownloadObject)a;
            var list = DownloadFiles(targetObject);
            // Progress reports from here on use creativeAnalysis instead of the download-phase
            // name.
            targetObject.name = DownProgressType.creativeAnalysis;
            try
            {
                foreach (string text in list)
                {
                    if (string.IsNullOrEmpty(text))
                    {
                        DownloadProgressReporter.ReportProgress(targetObject.name, DownState.filePathIsNull, targetObject.callEvent, new object[0]);
                        return;
                    }
                    string[] array = null;
                    var indexes = new IdeaColumnIndexes();
                    var list2 = new List<Parameter[]>();
                    var list3 = new List<Parameter[]>();
                    using (var csvReader = new CsvReader(new StreamReader(text, fileEncoding), true, ','))
                    {
                        array = csvReader.GetFieldHeaders();
                        if (array != null)
                        {
                            for (int i = 0; i < array.Length; i++)
                            {
                                string header = array[i];
                                // The plan and group id headers share their resource strings with
                                // the group and keyword imports.
                                if (header == ResourceAccessor.LocalizedStrings.GetString(24470))
                                {
                                    indexes.PlanId = i;
                                }
                                else if (header == ResourceAccessor.LocalizedStrings.GetString(24780))
                                {
                                    indexes.GroupId = i;
                                }
                                else if (header == ResourceAccessor.LocalizedStrings.GetString(24938))
                                {
                                    indexes.IdeaId = i;
                                }
                                else if (header == ResourceAccessor.LocalizedStrings.GetString(24950))
                                {
                                    indexes.ExtraColumn1 = i;
                                }
                                else if (header == ResourceAccessor.LocalizedStrings.GetString(24966))
                                {
                                    indexes.Title = i;
                                }
                                else if (header == ResourceAccessor.LocalizedStrings.GetString(24978))
                                {
                                    indexes.Description1 = i;
                                }
                                else if (header == ResourceAccessor.LocalizedStrings.GetString(24996))
                                {
                                    indexes.Description2 = i;
                                }
                                else if (header == ResourceAccessor.LocalizedStrings.GetString(25014))
                                {
                                    indexes.PcDestinationUrl = i;
                                }
                                else if (header == ResourceAccessor.LocalizedStrings.GetString(25028))
                                {
                                    indexes.PcDisplayUrl = i;
                                }
                                else if (header == ResourceAccessor.LocalizedStrings.GetString(25042))
                                {
                                    indexes.Pause = i;
                                }
                                else if (header == ResourceAccessor.LocalizedStrings.GetString(25064))
                                {
                                    indexes.Status = i;
                                }
                                else if (header == ResourceAccessor.LocalizedStrings.GetString(25076))
                                {
                                    indexes.ExtraColumn2 = i;
                                }
                                else if (header == ResourceAccessor.LocalizedStrings.GetString(25100))
                                {
                                    indexes.MobileDestinationUrl = i;
                                }
                                else if (header == ResourceAccessor.LocalizedStrings.GetString(25122))
                                {
                                    indexes.MobileDisplayUrl = i;
                                }
                            }
                        }
                        while (csvReader.ReadNextRecord())
                        {
                            if (csvReader.FieldCount != 0)
                            {
                                var array2 = new string[csvReader.FieldCount];
                                csvReader.CopyCurrentRecordTo(array2);
                                long num2;
                                Parameter[] item;
                                list2.Add(BuildIdeaParameters(indexes, array2, out num2, out item));
                                list3.Add(item);
                                // Same flush rule: IdeaList first, then Idea, whose row count
                                // feeds the progress report.
                                if (list2.Count > 5000)
                                {
                                    SEM.IdeaList.Insert(getIndex(targetObject.accountId), list3).ExecuteNonQuery();
                                    num += SEM.Idea.Insert(getIndex(targetObject.accountId), list2.ToArray()).ExecuteNonQuery();
                                    list2.Clear();
                                    list3.Clear();
                                    int? num3 = DownloadProgressReporter.ReportProgress(targetObject.name, DownState.progress, targetObject.callEvent, new object[]
                                    {
                                        num
                                    });
                                    if (num3 != 0)
                                    {
                                        return;
                                    }
                                }
                            }
                        }
                        if (list2.Count > 0)
                        {
                            SEM.IdeaList.Insert(getIndex(targetObject.accountId), list3).ExecuteNonQuery();
                            num += SEM.Idea.Insert(getIndex(targetObject.accountId), list2.ToArray()).ExecuteNonQuery();
                        }
                    }
                }
                DownloadProgressReporter.ReportProgress(targetObject.name, DownState.success, targetObject.callEvent, new object[]
                {
                    num
                });
                targetObject.W0FhiUZI0cJ(true);
            }
            catch (Exception ex)
            {
                // The catch reports partfail when some Idea rows were already stored.
                Logging.LogManager.ErrorLogger.Error(ResourceAccessor.LocalizedStrings.GetString(25144), ex);
                DownState downState = DownState.fail;
                if (num > 0L)
                {
                    downState = DownState.partfail;
                }
                DownloadProgressReporter.ReportProgress(targetObject.name, downState, targetObject.callEvent, new object[0]);
            }
            finally
            {
                targetObject.mrEvent.Set();
            }
        }

        /// <summary>
        /// Keyword counterpart of ImportPlanFile writing KeywordList and Keyword rows, with the
        /// same download, batching, cancel and event rules. No column is required; absent ids fall
        /// back to 0 and absent texts to empty strings.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ImportKeywordFile(object a)
        {
            long num = 0L;
            var targetObject = (FileDownloadObject)a;
            var list = DownloadFiles(targetObject);
            // Progress reports from here on use keywordAnalysis; the zip name already used
            // keywordFile.
            targetObject.name = DownProgressType.keywordAnalysis;
            try
            {
                foreach (string text in list)
                {
                    if (string.IsNullOrEmpty(text))
                    {
                        DownloadProgressReporter.ReportProgress(targetObject.name, DownState.filePathIsNull, targetObject.callEvent, new object[0]);
                        return;
                    }
                    string[] array = null;
                    var indexes = new KeywordColumnIndexes();
                    var list2 = new List<Parameter[]>();
                    var list3 = new List<Parameter[]>();
                    using (var csvReader = new CsvReader(new StreamReader(text, fileEncoding), true, ','))
                    {
                        array = csvReader.GetFieldHeaders();
                        if (array != null)
                        {
                            for (int i = 0; i < array.Length; i++)
                            {
                                string header = array[i];
                                // Plan and group id headers use the same resource strings as in
                                // the other workers, and the PC destination URL header is shared
                                // with the idea import.
                                if (header == ResourceAccessor.LocalizedStrings.GetString(24470))
                                {
                                    indexes.PlanId = i;
                                }
                                else if (header == ResourceAccessor.LocalizedStrings.GetString(24780))
                                {
                                    indexes.GroupId = i;
                                }
                                else if (header == ResourceAccessor.LocalizedStrings.GetString(25176))
                                {
                                    indexes.KeywordId = i;
                                }
                                else if (header == ResourceAccessor.LocalizedStrings.GetString(25190))
                                {
                                    indexes.KeywordText = i;
                                }
                                else if (header == ResourceAccessor.LocalizedStrings.GetString(25200))
                                {
                                    indexes.Price = i;
                                }
                                else if (header == ResourceAccessor.LocalizedStrings.GetString(25014))
                                {
                                    indexes.PcDestinationUrl = i;
                                }
                                else if (header == ResourceAccessor.LocalizedStrings.GetString(25214))
                                {
                                    indexes.MatchType = i;
                                }
                                else if (header == ResourceAccessor.LocalizedStrings.GetString(25226))
                                {
                                    indexes.Pause = i;
                                }
                                else if (header == ResourceAccessor.LocalizedStrings.GetString(25250))
                                {
                                    indexes.Status = i;
                                }
                                else if (header == ResourceAccessor.LocalizedStrings.GetString(25264))
                                {
                                    indexes.PcQuality = i;
                                }
                                else if (header == ResourceAccessor.LocalizedStrings.GetString(25076))
                                {
                                    indexes.ExtraColumn1 = i;
                                }
                                else if (header == ResourceAccessor.LocalizedStrings.GetString(25280))
                                {
                                    indexes.ExtraColumn2 = i;
                                }
                                else if (header == ResourceAccessor.LocalizedStrings.GetString(25292))
                                {
                                    indexes.ExtraColumn3 = i;
                                }
                                else if (header == ResourceAccessor.LocalizedStrings.GetString(25310))
                                {
                                    indexes.MobileDestinationUrl = i;
                                }
                                else if (header == ResourceAccessor.LocalizedStrings.GetString(25334))
                                {
                                    indexes.ExtraColumn4 = i;
                                }
                                else if (header == ResourceAccessor.LocalizedStrings.GetString(25354))
                                {
                                    indexes.Tabs = i;
                                }
                            }
                        }
                        while (csvReader.ReadNextRecord())
                        {
                            if (csvReader.FieldCount != 0)
                            {
                                var array2 = new string[csvReader.FieldCount];
                                csvReader.CopyCurrentRecordTo(array2);
                                long num2;
                                Parameter[] item;
                                list2.Add(BuildKeywordParameters(indexes, array2, out num2, out item));
                                list3.Add(item);
                                // Flushes on passing 5000 rows; KeywordList first, then Keyword.
                                if (list2.Count > 5000)
                                {
                                    SEM.KeywordList.Insert(getIndex(targetObject.accountId), list3).ExecuteNonQuery();
                                    num += SEM.Keyword.Insert(getIndex(targetObject.accountId), list2.ToArray()).ExecuteNonQuery();
                                    list2.Clear();
                                    list3.Clear();
                                    int? num3 = DownloadProgressReporter.ReportProgress(targetObject.name, DownState.progress, targetObject.callEvent, new object[]
                                    {
                                        num
                                    });
                                    if (num3 != 0)
                                    {
                                        return;
                                    }
                                }
                            }
                        }
                        if (list2.Count > 0)
                        {
                            SEM.KeywordList.Insert(getIndex(targetObject.accountId), list3).ExecuteNonQuery();
                            num += SEM.Keyword.Insert(getIndex(targetObject.accountId), list2.ToArray()).ExecuteNonQuery();
                        }
                    }
                }
                DownloadProgressReporter.ReportProgress(targetObject.name, DownState.success, targetObject.callEvent, new object[]
                {
                    num
                });
                // Completion mark read by DownloadAccountData after WaitAll.
                targetObject.W0FhiUZI0cJ(true);
            }
            catch (Exception ex)
            {
                Logging.LogManager.ErrorLogger.Error(ResourceAccessor.LocalizedStrings.GetString(25362), ex);
                DownState downState = DownState.fail;
                if (num > 0L)
                {
                    downState = DownState.partfail;
                }
                DownloadProgressReporter.ReportProgress(targetObject.name, downState, targetObject.callEvent, new object[0]);
            }
            finally
            {
                targetObject.mrEvent.Set();
            }
        }

        /// <summary>
        /// Builds one plan row: three PlanList parameters in insertUnset and sixteen Plan
        /// parameters returned. The row's region codes go through BuildConvertRegion with the
        /// account's region text as fallback name, so a plan with an empty region cell is stored as
        /// AccountRegion carrying that text, or an empty name when the account load failed. The
        /// plan id cell is read directly and falls back to 0 when unparsable, and the budget
        /// offline time is always stored as an empty array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Parameter[] BuildPlanParameters(PlanColumnIndexes indexes, string[] fields, long accountId, MConvertRegion regiondata, out long planId, out Parameter[] insertUnset)
        {
            var mconvertRegion = BuildConvertRegion(ParseIntArray(fields, indexes.Regions), regiondata == null ? "" : regiondata.regions);
            string text = GetField(fields, indexes.PlanName);
            planId = Prilarix.Common.MyConvert.ToLong(fields[indexes.PlanId], 0L);
            insertUnset = new Parameter[]
            {
                (SEM.PlanList.AccountId == accountId),
                (SEM.PlanList.PlanId == planId),
                (SEM.PlanList.PlanName == text)
            };
            var array = new Parameter[16];
            array[0] = (SEM.Plan.PlanId == planId);
            // The repeat tag is built from the plan name alone.
            array[1] = (SEM.Plan.RepeatTag == RepeatTagBuilder.BuildRepeatTag(new string[]
            {
                text
            }));
            array[2] = (SEM.Plan.Budget == Prilarix.Common.MyConvert.ToDouble(GetFieldValue(fields, indexes.Budget), 0.0));
            array[3] = (SEM.Plan.RegionType == (int)mconvertRegion.regionType);
            array[4] = (SEM.Plan.RegionTarget == mconvertRegion.regions);
            array[5] = (SEM.Plan.ExcludeIp == SplitField(fields, indexes.ExcludeIp));
            int num2;
            // Negative word lists are split on the resource separator and their counts stored
            // beside them; an absent column gives an empty list and a count of 0.
            array[6] = (SEM.Plan.NegativeWords == SplitFieldWithCount(fields, indexes.NegativeWords, out num2));
            int num3;
            array[7] = (SEM.Plan.ExactNegativeWords == SplitFieldWithCount(fields, indexes.ExactNegativeWords, out num3));
            array[8] = (SEM.Plan.NegativeWordsCount == num2);
            array[9] = (SEM.Plan.ExactNegativeWordsCount == num3);
            array[10] = (SEM.Plan.Schedule == new Value(ParseSchedule(fields[indexes.Schedule])));
            array[11] = (SEM.Plan.BudgetOfflineTime == new Value(new QuaveNor.Models.OfflineTimeType[0]));
            array[12] = (SEM.Plan.ShowProb == Prilarix.Common.MyConvert.ToInt(GetFieldValue(fields, indexes.ShowProb), 0));
            // Pause is true only for the text ParsePause accepts.
            array[13] = (SEM.Plan.Pause == ParsePause(GetFieldValue(fields, indexes.Pause)));
            array[14] = (SEM.Plan.Status == Prilarix.Common.MyConvert.ToInt(GetFieldValue(fields, indexes.Status), 0));
            array[15] = (SEM.Plan.PriceRatio == Prilarix.Common.MyConvert.ToInt(GetFieldValue(fields, indexes.PriceRatio), 0));
            return array;
        }

        /// <summary>
        /// One group row: GroupList gets plan id, group id and name; Group gets nine parameters,
        /// including both negative word lists with their counts and a repeat tag of the group name.
        /// Every field goes through GetField or GetFieldValue, so missing columns give empty text
        /// or the numeric default.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Parameter[] BuildGroupParameters(GroupColumnIndexes indexes, string[] fields, out long groupId, out Parameter[] insertUnset)
        {
            string text = GetField(fields, indexes.GroupName);
            // The group id goes into both the list row and the main row, keeping them linked.
            groupId = Prilarix.Common.MyConvert.ToLong(GetFieldValue(fields, indexes.GroupId), 0L);
            insertUnset = new Parameter[]
            {
                (SEM.GroupList.PlanId == Prilarix.Common.MyConvert.ToLong(GetFieldValue(fields, indexes.PlanId), 0L)),
                (SEM.GroupList.GroupId == groupId),
                (SEM.GroupList.GroupName == text)
            };
            var array = new Parameter[9];
            array[0] = (SEM.Group.GroupId == groupId);
            array[1] = (SEM.Group.RepeatTag == RepeatTagBuilder.BuildRepeatTag(new string[]
            {
                text
            }));
            array[2] = (SEM.Group.MaxPrice == Prilarix.Common.MyConvert.ToDouble(GetFieldValue(fields, indexes.MaxPrice), 0.0));
            int num;
            array[3] = (SEM.Group.NegativeWords == SplitFieldWithCount(fields, indexes.NegativeWords, out num));
            int num2;
            array[4] = (SEM.Group.ExactNegativeWords == SplitFieldWithCount(fields, indexes.ExactNegativeWords, out num2));
            array[5] = (SEM.Group.NegativeWordsCount == num);
            array[6] = (SEM.Group.ExactNegativeWordsCount == num2);
            array[7] = (SEM.Group.Pause == ParsePause(GetFieldValue(fields, indexes.Pause)));
            array[8] = (SEM.Group.Status == Prilarix.Common.MyConvert.ToInt(GetFieldValue(fields, indexes.Status), 0));
            return array;
        }

        /// <summary>
        /// IdeaList keeps plan, group and idea ids, the title and both descriptions; Idea keeps the
        /// URLs, pause, status and tabs plus a repeat tag from title and first description, in that
        /// order. Title and first description use GetField, so a cell equal to the placeholder
        /// resource value is kept as written, while the second description goes through
        /// GetFieldValue and becomes empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Parameter[] BuildIdeaParameters(IdeaColumnIndexes indexes, string[] fields, out long ideaId, out Parameter[] insertUnset)
        {
            string text = GetField(fields, indexes.Title);
            string text2 = GetField(fields, indexes.Description1);
            ideaId = Prilarix.Common.MyConvert.ToLong(GetFieldValue(fields, indexes.IdeaId), 0L);
            insertUnset = new Parameter[]
            {
                (SEM.IdeaList.PlanId == Prilarix.Common.MyConvert.ToLong(GetFieldValue(fields, indexes.PlanId), 0L)),
                (SEM.IdeaList.GroupId == Prilarix.Common.MyConvert.ToLong(GetFieldValue(fields, indexes.GroupId), 0L)),
                (SEM.IdeaList.IdeaId == ideaId),
                (SEM.IdeaList.Title == text),
                (SEM.IdeaList.Description1 == text2),
                (SEM.IdeaList.Description2 == GetFieldValue(fields, indexes.Description2))
            };
            return new Parameter[]
            {
                (SEM.Idea.IdeaId == ideaId),
                (SEM.Idea.RepeatTag == RepeatTagBuilder.BuildRepeatTag(new string[]
                {
                    text,
                    text2
                })),
                (SEM.Idea.PcDestinationUrl == GetFieldValue(fields, indexes.PcDestinationUrl)),
                (SEM.Idea.PcDisplayUrl == GetFieldValue(fields, indexes.PcDisplayUrl)),
                (SEM.Idea.MobileDestinationUrl == GetFieldValue(fields, indexes.MobileDestinationUrl)),
                (SEM.Idea.MobileDisplayUrl == GetFieldValue(fields, indexes.MobileDisplayUrl)),
                (SEM.Idea.Pause == ParsePause(GetFieldValue(fields, indexes.Pause))),
                (SEM.Idea.Status == Prilarix.Common.MyConvert.ToInt(GetFieldValue(fields, indexes.Status), 0)),
                (SEM.Idea.Tabs == ParseIntArray(fields, indexes.Tabs))
            };
        }

        /// <summary>
        /// KeywordList keeps plan, group and keyword ids with the keyword text; Keyword adds price,
        /// both destination URLs, the match type converted by MatchTypeConverter.ToMatchType from
        /// the integer cell with fallback 0, pause, status, PC quality and tabs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Parameter[] BuildKeywordParameters(KeywordColumnIndexes indexes, string[] fields, out long keywordId, out Parameter[] insertUnset)
        {
            string text = GetField(fields, indexes.KeywordText);
            keywordId = Prilarix.Common.MyConvert.ToLong(GetFieldValue(fields, indexes.KeywordId), 0L);
            insertUnset = new Parameter[]
            {
                (SEM.KeywordList.PlanId == Prilarix.Common.MyConvert.ToLong(GetFieldValue(fields, indexes.PlanId), 0L)),
                (SEM.KeywordList.GroupId == Prilarix.Common.MyConvert.ToLong(GetFieldValue(fields, indexes.GroupId), 0L)),
                (SEM.KeywordList.KeywordId == keywordId),
                (SEM.KeywordList.Keyword == text)
            };
            // The repeat tag is built from the keyword text alone, read with GetField so the
            // placeholder value is kept.
            return new Parameter[]
            {
                (SEM.Keyword.KeywordId == keywordId),
                (SEM.Keyword.RepeatTag == RepeatTagBuilder.BuildRepeatTag(new string[]
                {
                    text
                })),
                (SEM.Keyword.Price == Prilarix.Common.MyConvert.ToDouble(GetFieldValue(fields, indexes.Price), 0.0)),
                (SEM.Keyword.PcDestinationUrl == GetFieldValue(fields, indexes.PcDestinationUrl)),
                (SEM.Keyword.MobileDestinationUrl == GetFieldValue(fields, indexes.MobileDestinationUrl)),
                (SEM.Keyword.MatchType == MatchTypeConverter.ToMatchType(Prilarix.Common.MyConvert.ToInt(GetFieldValue(fields, indexes.MatchType), 0))),
                (SEM.Keyword.Pause == ParsePause(GetFieldValue(fields, indexes.Pause))),
                (SEM.Keyword.Status == Prilarix.Common.MyConvert.ToInt(GetFieldValue(fields, indexes.Status), 0)),
                (SEM.Keyword.PcQuality == Prilarix.Common.MyConvert.ToLong(GetFieldValue(fields, indexes.PcQuality), 0L)),
                (SEM.Keyword.Tabs == ParseIntArray(fields, indexes.Tabs))
            };
        }

        /// <summary>
        /// Raw cell text for a column index, or empty text when the column was not found (-1);
        /// unlike GetFieldValue it keeps the placeholder value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetField(string[] fields, int index)
        {
            if (index > -1)
            {
                return fields[index];
            }
            return string.Empty;
        }

        /// <summary>
        /// Like GetField, but a cell equal to resource string 5392 is also turned into empty text,
        /// so numeric parsers use their fallbacks and split lists come out empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetFieldValue(string[] fields, int index)
        {
            if (index > -1)
            {
                if (fields[index].Equals(ResourceAccessor.LocalizedStrings.GetString(5392)))
                {
                    return string.Empty;
                }
                return fields[index];
            }
            return string.Empty;
        }

        /// <summary>
        /// Splits the cell on the separator from resource string 25400 and drops empty pieces; an
        /// absent or placeholder cell gives an empty array rather than null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string[] SplitField(string[] fields, int index)
        {
            return GetFieldValue(fields, index).Split(new string[]
            {
                ResourceAccessor.LocalizedStrings.GetString(25400)
            }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// Example: three words between separators plus a trailing separator give three pieces and
        /// a count of 3, because empty pieces are removed. SplitField always returns an array, so
        /// the null branch is not reached from these callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string[] SplitFieldWithCount(string[] fields, int index, out int count)
        {
            string[] array = SplitField(fields, index);
            count = ((array != null) ? array.Length : 0);
            return array;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double[] ParseDoubleArray(string[] fields, int index)
        {
            string[] array = SplitField(fields, index);
            double[] array2 = new double[array.Length];
            for (int i = 0; i < array.Length; i++)
            {
                array2[i] = Prilarix.Common.MyConvert.ToDouble(array[i], 0.0);
            }
            return array2;
        }

        /// <summary>
        /// Splits the cell and converts each piece with MyConvert.ToInt and fallback 0; the output
        /// length equals the number of non-empty pieces. Used for plan regions and for idea and
        /// keyword tabs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int[] ParseIntArray(string[] fields, int index)
        {
            string[] array = SplitField(fields, index);
            int[] array2 = new int[array.Length];
            for (int i = 0; i < array.Length; i++)
            {
                array2[i] = Prilarix.Common.MyConvert.ToInt(array[i], 0);
            }
            return array2;
        }

        /// <summary>
        /// Long version of ParseIntArray, with fallback 0 for each piece.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static long[] ParseLongArray(string[] fields, int index)
        {
            string[] array = SplitField(fields, index);
            long[] array2 = new long[array.Length];
            for (int i = 0; i < array.Length; i++)
            {
                array2[i] = Prilarix.Common.MyConvert.ToLong(array[i], 0L);
            }
            return array2;
        }

        /// <summary>
        /// True only when the trimmed text is longer than one character and, lowercased, equals
        /// resource string 25408, so one-character text is never read as paused. Callers pass
        /// GetFieldValue results, which are never null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ParsePause(string value)
        {
            return value.Trim().Length > 1 && value.Trim().ToLower() == ResourceAccessor.LocalizedStrings.GetString(25408);
        }

        /// <summary>
        /// Turns a schedule cell into per-week hour models. An empty or placeholder cell gives an
        /// empty array. Otherwise the defaults from defaultScheduleJson are keyed by week, the cell
        /// is split by a regex from resources, and each segment with exactly three integer parts
        /// week, start and end sets hours start through end-1 of that week to 0. Example: parts 3,
        /// 8 and 12 clear hours 8 to 11 of week 3. Weeks in the defaults are edited in place, new
        /// weeks start with every hour at 1, and the result is sorted by week.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static QuaveNor.Models.PlanScheduleModel[] ParseSchedule(string value)
        {
            if (string.IsNullOrEmpty(value) || value.Equals(ResourceAccessor.LocalizedStrings.GetString(5392)))
            {
                return new QuaveNor.Models.PlanScheduleModel[0];
            }
            List<QuaveNor.Models.PlanScheduleModel> list = Prilarix.Common.MyJson.Deserialize<List<QuaveNor.Models.PlanScheduleModel>>(defaultScheduleJson);
            Dictionary<int, QuaveNor.Models.PlanScheduleModel> dictionary = new Dictionary<int, QuaveNor.Models.PlanScheduleModel>();
            foreach (QuaveNor.Models.PlanScheduleModel schedule in list)
            {
                // A later default with the same week replaces an earlier one.
                dictionary[schedule.week] = schedule;
            }
            string[] array = Regex.Split(value, ResourceAccessor.LocalizedStrings.GetString(25420));
            if (array.Length != 0)
            {
                foreach (string text in array)
                {
                    if (!string.IsNullOrEmpty(text))
                    {
                        // Each segment is split again on a second resource separator, with empty
                        // pieces removed.
                        string[] array2 = text.Split(new string[]
                        {
                            ResourceAccessor.LocalizedStrings.GetString(25432)
                        }, StringSplitOptions.RemoveEmptyEntries);
                        // Segments with any other number of parts are ignored; int.Parse throws on
                        // non-numeric parts, and the exception reaches the calling worker's catch.
                        if (array2.Length == 3)
                        {
                            int num = int.Parse(array2[0].ToString());
                            int num2 = int.Parse(array2[1].ToString());
                            int num3 = int.Parse(array2[2].ToString());
                            QuaveNor.Models.PlanScheduleModel scheduleModel = new QuaveNor.Models.PlanScheduleModel();
                            // A new week starts fully on; only the range given in the cell is
                            // switched off.
                            for (int j = 0; j < scheduleModel.hour.Length; j++)
                            {
                                scheduleModel.hour[j] = 1;
                            }
                            scheduleModel.week = num;
                            // When the week already exists the fresh model is dropped and the
                            // stored default is changed instead.
                            if (dictionary.ContainsKey(num))
                            {
                                scheduleModel = dictionary[num];
                            }
                            else
                            {
                                dictionary[num] = scheduleModel;
                            }
                            // k runs from start up to but not including end; an end beyond the
                            // hour array's length throws IndexOutOfRangeException.
                            for (int k = num2; k < num3; k++)
                            {
                                scheduleModel.hour[k] = 0;
                            }
                        }
                    }
                }
                // Rebuilt from the dictionary so that weeks added from the cell are included.
                list = dictionary.Values.ToList<QuaveNor.Models.PlanScheduleModel>();
            }
            if (list.Count > 0)
            {
                // Sorting by week gives a stable output order, since dictionary value order is not
                // guaranteed.
                list.Sort((x, y) => x.week.CompareTo(y.week));
                return list.ToArray();
            }
            return new QuaveNor.Models.PlanScheduleModel[0];
        }

        /// <summary>
        /// Downloads each non-empty URL in targetObject.url to a zip under targetObject.dir,
        /// extracts it, and returns the paths of the files in each extract folder. Both the zip and
        /// the folder names derive from the MD5 text of the URL, so the same URL reuses the same
        /// paths; the zip name also holds the progress type and account id. Success is reported
        /// once at the end, while a cancel reply of 1 or any exception returns an empty list,
        /// exceptions being reported as fail and logged with the serialized object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static List<string> DownloadFiles(FileDownloadObject targetObject)
        {
            List<string> files = new List<string>();
            // Declared outside the try so the finally block can abort whichever request was
            // created last.
            WebRequest webRequest = null;
            try
            {
                foreach (string text in targetObject.url)
                {
                    if (!string.IsNullOrEmpty(text))
                    {
                        // MyMD5.Encrypt of the URL names both the extract folder and the zip file.
                        string text2 = Prilarix.Common.MyMD5.Encrypt(text);
                        string text3 = targetObject.dir + ResourceAccessor.LocalizedStrings.GetString(25440) + text2;
                        // Zip path: progress type, account id and hash joined by a resource
                        // separator under the download folder, plus a resource extension.
                        string text4 = Path.Combine(targetObject.dir, targetObject.name.ToString() + ResourceAccessor.LocalizedStrings.GetString(780) + targetObject.accountId.ToString() + ResourceAccessor.LocalizedStrings.GetString(780) + text2) + ResourceAccessor.LocalizedStrings.GetString(25446);
                        webRequest = WebRequest.Create(text);
                        // One request header whose name and value come from resource strings is
                        // set on every request.
                        webRequest.Headers.Set(ResourceAccessor.LocalizedStrings.GetString(860), ResourceAccessor.LocalizedStrings.GetString(894));
                        // The configured proxy is applied only when the system proxy setting is
                        // off; otherwise the request keeps its default proxy.
                        if (!QuaveNor.Sogou.Config.IsSysProxy)
                        {
                            webRequest.Proxy = QuaveNor.Sogou.Config.Proxy;
                        }
                        long num = 0L;
                        using (var webResponse = webRequest.GetResponse())
                        {
                            using (var responseStream = webResponse.GetResponseStream())
                            {
                                // FileMode.Create overwrites an earlier zip of the same URL.
                                using (FileStream fileStream = new FileStream(text4, FileMode.Create, FileAccess.Write))
                                {
                                    // 100 KB buffer (102400 bytes); progress goes out after every
                                    // chunk in whole kilobytes, so 150,000 bytes read so far
                                    // report 146.
                                    var buffer = new byte[102400];
                                    while (true)
                                    {
                                        var num2 = responseStream.Read(buffer, 0, buffer.Length);
                                        if (num2 <= 0)
                                        {
                                            break;
                                        }
                                        num += (long)num2;
                                        fileStream.Write(buffer, 0, num2);
                                        int? num3 = DownloadProgressReporter.ReportProgress(targetObject.name, DownState.progress, targetObject.callEvent, new object[]
                                        {
                                            num / 1024L
                                        });
                                        // Only a reply of exactly 1 cancels; the partial zip stays
                                        // on disk, and files already extracted for earlier URLs
                                        // are left out of the returned list.
                                        if (num3 == 1)
                                        {
                                            return new List<string>();
                                        }
                                    }
                                }
                            }
                        }
                        // UnzipFile returns false only when the zip is missing; Directory.GetFiles
                        // lists only top-level files, including any left there by earlier runs
                        // with the same URL.
                        if (UnzipFile(text4, text3))
                        {
                            files.AddRange(Directory.GetFiles(text3));
                        }
                    }
                }
                // Sent once after all URLs, even when none was non-empty.
                DownloadProgressReporter.ReportProgress(targetObject.name, DownState.success, targetObject.callEvent, new object[0]);
                return files;
            }
            catch (WebException ex)
            {
                // Network and HTTP errors are logged with one resource message, other exceptions
                // with another; both report fail and return an empty list.
                DownloadProgressReporter.ReportProgress(targetObject.name, DownState.fail, targetObject.callEvent, new object[0]);
                Logging.LogManager.ErrorLogger.Error(ResourceAccessor.LocalizedStrings.GetString(25458) + Prilarix.Common.MyJson.SerializeObject(targetObject, ""), ex);
                return new List<string>();
            }
            catch (Exception ex2)
            {
                DownloadProgressReporter.ReportProgress(targetObject.name, DownState.fail, targetObject.callEvent, new object[0]);
                Logging.LogManager.ErrorLogger.Error(ResourceAccessor.LocalizedStrings.GetString(25616) + Prilarix.Common.MyJson.SerializeObject(targetObject, ""), ex2);
                return new List<string>();
            }
            finally
            {
                try
                {
                    // Abort releases the last request on every exit path; its own errors are
                    // logged so they cannot replace the method's return value.
                    if (webRequest != null)
                    {
                        webRequest.Abort();
                        webRequest = null;
                    }
                }
                catch (Exception ex3)
                {
                    Logging.LogManager.ErrorLogger.Error(ResourceAccessor.LocalizedStrings.GetString(1152), ex3);
                }
            }
        }

        /// <summary>
        /// Extracts every file entry of zipFile into Directoryfile, creating folders as needed and
        /// replacing existing files. Returns false only when the zip does not exist; other errors
        /// throw to DownloadFiles. Directory entries and entries without a name are skipped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool UnzipFile(string zipFile, string Directoryfile)
        {
            if (!File.Exists(zipFile))
            {
                return false;
            }
            using (ZipInputStream zipInputStream = new ZipInputStream(File.OpenRead(zipFile)))
            {
                if (!Directory.Exists(Directoryfile))
                {
                    Directory.CreateDirectory(Directoryfile);
                }
                // Full target path with exactly one trailing separator, so the prefix test below
                // cannot accept a sibling folder whose name merely begins with the same text, such
                // as out2 beside out.
                string baseDir = Path.GetFullPath(Directoryfile).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                ZipEntry nextEntry;
                while ((nextEntry = zipInputStream.GetNextEntry()) != null)
                {
                    if (!string.IsNullOrEmpty(nextEntry.Name) && nextEntry.IsFile)
                    {
                        string text = Path.GetFullPath(Path.Combine(Directoryfile, nextEntry.Name));
                        // Entries whose combined path resolves outside the target folder, for
                        // example through parent-folder segments or an absolute name, are skipped;
                        // the comparison ignores case.
                        if (!text.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
                        {
                            continue;
                        }
                        FileInfo fileInfo = new FileInfo(text);
                        // Entries may sit in subfolders, which are created before the file is
                        // written.
                        if (!Directory.Exists(fileInfo.DirectoryName))
                        {
                            Directory.CreateDirectory(fileInfo.DirectoryName);
                        }
                        // An existing file of the same name is deleted before it is recreated.
                        if (File.Exists(text))
                        {
                            File.Delete(text);
                        }
                        using (FileStream fileStream = File.Create(text))
                        {
                            // 1 KB copy buffer; num is reused for the number of bytes read.
                            int num = 1024;
                            byte[] buffer = new byte[num];
                            for (;;)
                            {
                                num = zipInputStream.Read(buffer, 0, buffer.Length);
                                if (num <= 0)
                                {
                                    break;
                                }
                                fileStream.Write(buffer, 0, num);
                            }
                            fileStream.Close();
                        }
                    }
                }
                zipInputStream.Close();
            }
            return true;
        }

        /// <summary>
        /// Eight column slots initialised to -1, the value every index class uses for a header that
        /// was not found.
        /// </summary>
        internal class ReservedColumnIndexes
        {
            internal volatile int Column1;
            internal volatile int Column2;
            internal volatile int Column3;
            internal volatile int Column4;
            internal volatile int Column5;
            internal volatile int Column6;
            internal volatile int Column7;
            internal volatile int Column8;

            public ReservedColumnIndexes()
            {
                Column1 = -1;
                Column2 = -1;
                Column3 = -1;
                Column4 = -1;
                Column5 = -1;
                Column6 = -1;
                Column7 = -1;
                Column8 = -1;
            }
        }

        /// <summary>
        /// Column positions for plan files, filled from the header row; -1 means the header was
        /// absent and makes GetField and GetFieldValue return empty text. Only PlanId is checked
        /// before rows are read.
        /// </summary>
        internal class PlanColumnIndexes
        {
            internal volatile int PlanId;
            internal volatile int PlanName;
            internal volatile int Budget;
            internal volatile int Regions;
            internal volatile int ExtraColumn1;
            internal volatile int ExcludeIp;
            internal volatile int NegativeWords;
            internal volatile int ExactNegativeWords;
            internal volatile int Schedule;
            internal volatile int ExtraColumn2;
            internal volatile int ShowProb;
            internal volatile int ExtraColumn3;
            internal volatile int ExtraColumn4;
            internal volatile int Pause;
            internal volatile int Status;
            internal volatile int PriceRatio;

            public PlanColumnIndexes()
            {
                PlanId = -1;
                PlanName = -1;
                Budget = -1;
                Regions = -1;
                ExtraColumn1 = -1;
                ExcludeIp = -1;
                NegativeWords = -1;
                ExactNegativeWords = -1;
                Schedule = -1;
                ExtraColumn2 = -1;
                ShowProb = -1;
                ExtraColumn3 = -1;
                ExtraColumn4 = -1;
                Pause = -1;
                Status = -1;
                PriceRatio = -1;
            }
        }

        /// <summary>
        /// Column positions for group files; none is checked before reading, so a missing column
        /// yields empty text or the numeric default.
        /// </summary>
        internal class GroupColumnIndexes
        {
            internal volatile int PlanId;
            internal volatile int GroupId;
            internal volatile int GroupName;
            internal volatile int MaxPrice;
            internal volatile int NegativeWords;
            internal volatile int ExactNegativeWords;
            internal volatile int Pause;
            internal volatile int Status;

            public GroupColumnIndexes()
            {
                PlanId = -1;
                GroupId = -1;
                GroupName = -1;
                MaxPrice = -1;
                NegativeWords = -1;
                ExactNegativeWords = -1;
                Pause = -1;
                Status = -1;
            }
        }

        /// <summary>
        /// Column positions for keyword files, each -1 until a matching header is seen; each file
        /// gets a new instance.
        /// </summary>
        internal class KeywordColumnIndexes
        {
            internal volatile int PlanId;
            internal volatile int GroupId;
            internal volatile int KeywordId;
            internal volatile int KeywordText;
            internal volatile int Price;
            internal volatile int PcDestinationUrl;
            internal volatile int MobileDestinationUrl;
            internal volatile int MatchType;
            internal volatile int Pause;
            internal volatile int Status;
            internal volatile int PcQuality;
            internal volatile int ExtraColumn1;
            internal volatile int ExtraColumn2;
            internal volatile int ExtraColumn3;
            internal volatile int ExtraColumn4;
            internal volatile int Tabs;

            public KeywordColumnIndexes()
            {
                PlanId = -1;
                GroupId = -1;
                KeywordId = -1;
                KeywordText = -1;
                Price = -1;
                PcDestinationUrl = -1;
                MobileDestinationUrl = -1;
                MatchType = -1;
                Pause = -1;
                Status = -1;
                PcQuality = -1;
                ExtraColumn1 = -1;
                ExtraColumn2 = -1;
                ExtraColumn3 = -1;
                ExtraColumn4 = -1;
                Tabs = -1;
            }
        }

        /// <summary>
        /// Column positions for idea files; every new instance starts with all slots at -1, and
        /// ImportIdeaFile creates one per file.
        /// </summary>
        internal class IdeaColumnIndexes
        {
            internal volatile int PlanId;
            internal volatile int GroupId;
            internal volatile int IdeaId;
            internal volatile int ExtraColumn1;
            internal volatile int Title;
            internal volatile int Description1;
            internal volatile int Description2;
            internal volatile int PcDestinationUrl;
            internal volatile int PcDisplayUrl;
            internal volatile int MobileDestinationUrl;
            internal volatile int MobileDisplayUrl;
            internal volatile int Pause;
            internal volatile int Status;
            internal volatile int ExtraColumn2;
            internal volatile int Tabs;

            public IdeaColumnIndexes()
            {
                PlanId = -1;
                GroupId = -1;
                IdeaId = -1;
                ExtraColumn1 = -1;
                Title = -1;
                Description1 = -1;
                Description2 = -1;
                PcDestinationUrl = -1;
                PcDisplayUrl = -1;
                MobileDestinationUrl = -1;
                MobileDisplayUrl = -1;
                Pause = -1;
                Status = -1;
                ExtraColumn2 = -1;
                Tabs = -1;
            }
        }

        /// <summary>
        /// Positions for the account report; Date must be found, while AccountId is recorded from
        /// the header but each row's account id is taken from the report item.
        /// </summary>
        private class AccountReportColumnIndexes
        {
            internal volatile int Date;
            internal volatile int AccountId;
            internal volatile int Display;
            internal volatile int Click;
            internal volatile int Cost;

            public AccountReportColumnIndexes()
            {
                Date = -1;
                AccountId = -1;
                Display = -1;
                Click = -1;
                Cost = -1;
            }
        }

        /// <summary>
        /// Positions for the region report; unlike the account report, AccountId here is read from
        /// every row by ParseRegionReportRow.
        /// </summary>
        private class RegionReportColumnIndexes
        {
            internal volatile int Date;
            internal volatile int AccountId;
            internal volatile int Region;
            internal volatile int Display;
            internal volatile int Click;
            internal volatile int Cost;

            public RegionReportColumnIndexes()
            {
                Date = -1;
                AccountId = -1;
                Region = -1;
                Display = -1;
                Click = -1;
                Cost = -1;
            }
        }
    }
}
