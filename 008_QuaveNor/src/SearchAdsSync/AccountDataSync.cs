/*
 * Downloads a search-advertising account from a remote API and stores it in per-account local
 * tables. Account details come from AccountService and are written through Data.Account.Insert,
 * while UpdateAccount sends edited values back. DownloadReportData runs a bulk job: it requests
 * all objects, polls the task state, downloads and unzips the result, maps the extracted CSV files
 * by name prefix, optionally clears local rows, refreshes the account row, then imports the plan,
 * group, idea and keyword CSVs in parallel on the thread pool. Each importer maps header names to
 * column positions, batches rows into a main and a list table, and signals a ManualResetEvent that
 * the caller waits on. Progress and cancellation pass through DownloadProgressReporter, whose
 * nonzero callback answers stop the current stage.
 */
using LumenWorks.Framework.IO.Csv;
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
using isq5Fopfq8JE0wDFSHV;
using Prilarix.Common;
using Prilarix.Data;
using QuaveNor;
using static QuaveNor.Account;
using QuaveNor.Common;
using QuaveNor.Models;
using QuaveNor.Velsalix;
using QuaveNor.Velsalix.Api;
using K3ZEkHp7IJoRqPkQ5u0;
using Logging;
using ResourceAccessor;
using vdvbwAp4UOQbYFI57B7;

using Data = Prilarix.Data.SEM;

namespace SearchAdsSync
{
	internal class AccountDataSync : Base
	{
		/// <summary>
		/// Holds the zero-based CSV column position of each plan field, filled while ImportPlans
		/// scans the header row. A value of -1 means the header was not found, and GetValue and
		/// GetField turn -1 into an empty string instead of indexing the record.
		/// </summary>
		internal class PlanColumnIndexes
		{
			/// <summary>
			/// ImportPlans requires this column: if it stays -1 the import is reported as fail.
			/// BuildPlanParameters reads record[PlanIdIndex] directly, without the -1 guard.
			/// </summary>
			internal volatile int PlanIdIndex;
		
			internal volatile int PlanNameIndex;
		
			internal volatile int BudgetIndex;
		
			/// <summary>
			/// The cell at this position is handed to ParseRegionString together with the account's
			/// own region text.
			/// </summary>
			internal volatile int RegionIndex;
		
			internal volatile int ExcludeIpIndex;
		
			internal volatile int NegativeWordsIndex;
		
			internal volatile int ExactNegativeWordsIndex;
		
			/// <summary>
			/// The cell at this position is parsed by ParseSchedule into one hour mask per week
			/// value.
			/// </summary>
			internal volatile int ScheduleIndex;
		
			internal volatile int ShowProbIndex;
		
			internal volatile int PauseIndex;
		
			internal volatile int StatusIndex;

			/// <summary>
			/// Every index starts at -1, so a header missing from the file reads as empty rather
			/// than as column 0.
			/// </summary>
			public PlanColumnIndexes()
			{
				PlanIdIndex = -1;
				PlanNameIndex = -1;
				BudgetIndex = -1;
				RegionIndex = -1;
				ExcludeIpIndex = -1;
				NegativeWordsIndex = -1;
				ExactNegativeWordsIndex = -1;
				ScheduleIndex = -1;
				ShowProbIndex = -1;
				PauseIndex = -1;
				StatusIndex = -1;
			}
		}

		/// <summary>
		/// Column positions for the account report CSV read by ImportAccountReport, with the same
		/// -1 meaning "header absent".
		/// </summary>
		private class AccountReportColumns
		{
			/// <summary>
			/// ImportAccountReport fails when this stays -1, because BuildAccountReportParameters
			/// parses record[DateIndex] without the -1 guard.
			/// </summary>
			internal volatile int DateIndex;
		
			internal volatile int SecondaryAccountIdIndex;
		
			internal volatile int DisplayIndex;
		
			internal volatile int ClickIndex;
		
			internal volatile int CostIndex;

			public AccountReportColumns()
			{
				DateIndex = -1;
				SecondaryAccountIdIndex = -1;
				DisplayIndex = -1;
				ClickIndex = -1;
				CostIndex = -1;
			}
		}

		/// <summary>
		/// Column positions for the group CSV read by ImportGroups. No column is required here:
		/// every read goes through GetValue or GetField, so a missing header gives an empty string
		/// and the conversion defaults.
		/// </summary>
		internal class GroupColumnIndexes
		{
			internal volatile int PlanIdIndex;
		
			internal volatile int GroupLabelIndex;
		
			internal volatile int GroupIdIndex;
		
			internal volatile int GroupNameIndex;
		
			internal volatile int MaxPriceIndex;
		
			internal volatile int AdPlatformIndex;
		
			internal volatile int NegativeWordsIndex;
		
			internal volatile int ExactNegativeWordsIndex;
		
			internal volatile int PauseIndex;
		
			internal volatile int StatusIndex;
		
			/// <summary>
			/// The three ratio positions are parsed as doubles, with 0.0 as the default, into the
			/// group's ratio columns.
			/// </summary>
			internal volatile int ExactRatioIndex;
		
			internal volatile int PhraseRatioIndex;
		
			internal volatile int AbroadRatioIndex;

			public GroupColumnIndexes()
			{
				PlanIdIndex = -1;
				GroupLabelIndex = -1;
				GroupIdIndex = -1;
				GroupNameIndex = -1;
				MaxPriceIndex = -1;
				AdPlatformIndex = -1;
				NegativeWordsIndex = -1;
				ExactNegativeWordsIndex = -1;
				PauseIndex = -1;
				StatusIndex = -1;
				ExactRatioIndex = -1;
				PhraseRatioIndex = -1;
				AbroadRatioIndex = -1;
			}
		}

		/// <summary>
		/// Column positions for the creative CSV read by ImportIdeas. As with groups, no header is
		/// required, and absent ones leave -1.
		/// </summary>
		internal class IdeaColumnIndexes
		{
			internal volatile int PlanIdIndex;
		
			internal volatile int ReservedPlanIndex;
		
			internal volatile int GroupIdIndex;
		
			internal volatile int ReservedIdeaIndex;
		
			internal volatile int IdeaIdIndex;
		
			internal volatile int TitleIndex;
		
			internal volatile int DescriptionIndex;
		
			internal volatile int MobileDestinationUrlIndex;
		
			internal volatile int MobileDisplayUrlIndex;
		
			internal volatile int PauseIndex;
		
			internal volatile int StatusIndex;
		
			internal volatile int NegativeReasonIndex;

			public IdeaColumnIndexes()
			{
				PlanIdIndex = -1;
				ReservedPlanIndex = -1;
				GroupIdIndex = -1;
				ReservedIdeaIndex = -1;
				IdeaIdIndex = -1;
				TitleIndex = -1;
				DescriptionIndex = -1;
				MobileDestinationUrlIndex = -1;
				MobileDisplayUrlIndex = -1;
				PauseIndex = -1;
				StatusIndex = -1;
				NegativeReasonIndex = -1;
			}
		}

		/// <summary>
		/// Column positions for the keyword CSV read by ImportKeywords. Every field read goes
		/// through GetValue or GetField, so any of them may be -1.
		/// </summary>
		internal class KeywordColumnIndexes
		{
			internal volatile int PlanIdIndex;
		
			internal volatile int KeywordPlanNameIndex;
		
			internal volatile int GroupIdIndex;
		
			internal volatile int ReservedGroupIndex;
		
			internal volatile int KeywordIdIndex;
		
			internal volatile int KeywordIndex;
		
			internal volatile int PriceIndex;
		
			internal volatile int MobileDestinationUrlIndex;
		
			internal volatile int MatchTypeIndex;
		
			internal volatile int PauseIndex;
		
			internal volatile int StatusIndex;
		
			internal volatile int MobileQualityIndex;
		
			internal volatile int NegativeReasonIndex;

			public KeywordColumnIndexes()
			{
				PlanIdIndex = -1;
				KeywordPlanNameIndex = -1;
				GroupIdIndex = -1;
				ReservedGroupIndex = -1;
				KeywordIdIndex = -1;
				KeywordIndex = -1;
				PriceIndex = -1;
				MobileDestinationUrlIndex = -1;
				MatchTypeIndex = -1;
				PauseIndex = -1;
				StatusIndex = -1;
				MobileQualityIndex = -1;
				NegativeReasonIndex = -1;
			}
		}

		/// <summary>
		/// Column positions for the region report CSV. ReportDateIndex is the one column
		/// ImportRegionReport requires, and ToRegionReportInfo reads it without the -1 guard.
		/// </summary>
		private class RegionReportColumns
		{
			internal volatile int ReportDateIndex;
		
			internal volatile int AccountIdIndex;
		
			internal volatile int RegionCodeIndex;
		
			internal volatile int RegionNameIndex;
		
			internal volatile int DisplayIndex;
		
			internal volatile int ClickIndex;
		
			internal volatile int CostIndex;

			public RegionReportColumns()
			{
				ReportDateIndex = -1;
				AccountIdIndex = -1;
				RegionCodeIndex = -1;
				RegionNameIndex = -1;
				DisplayIndex = -1;
				ClickIndex = -1;
				CostIndex = -1;
			}
		}

		internal class SpareColumnIndexes
		{
			internal volatile int SpareIndex1;
		
			internal volatile int SpareIndex2;
		
			internal volatile int SpareIndex3;
		
			internal volatile int SpareIndex4;
		
			internal volatile int SpareIndex5;
		
			internal volatile int SpareIndex6;
		
			internal volatile int SpareIndex7;
		
			internal volatile int SpareIndex8;
		
			internal volatile int SpareIndex9;
		
			internal volatile int SpareIndex10;
		
			internal volatile int SpareIndex11;
		
			internal volatile int SpareIndex12;
		
			internal volatile int SpareIndex13;

			public SpareColumnIndexes()
			{
				SpareIndex1 = -1;
				SpareIndex2 = -1;
				SpareIndex3 = -1;
				SpareIndex4 = -1;
				SpareIndex5 = -1;
				SpareIndex6 = -1;
				SpareIndex7 = -1;
				SpareIndex8 = -1;
				SpareIndex9 = -1;
				SpareIndex10 = -1;
				SpareIndex11 = -1;
				SpareIndex12 = -1;
				SpareIndex13 = -1;
			}
		}
		

		/// <summary>
		/// The three service objects and the encoding are static, so every call shares them,
		/// including the import workers that run at the same time on the thread pool.
		/// </summary>
		private static AccountService accountService = new AccountService();

		private static BulkJobService bulkJobService = new BulkJobService();

		private static TaskService taskService = new TaskService();

		/// <summary>
		/// The encoding name is resolved once, when the type is initialized, and every CsvReader
		/// here uses it. If GetEncoding throws, the type initializer fails and no member of this
		/// class can be used.
		/// </summary>
		private static Encoding fileEncoding = Encoding.GetEncoding(LocalizedStrings.GetString(19300));

		/// <summary>
		/// Fetches the account from the API, stores it, and hands the converted MAccInfo to the
		/// callback. The callback gets null when no AuthHeader is available or the API status is
		/// not success. If an exception is thrown, only a log entry is written and the callback is
		/// never invoked.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SyncAccountInfo(long accountId, Action<MAccInfo> callback)
		{
			try
			{
				AuthHeader header = Base.jQU7b6vTlxH(accountId);
				if (header == null)
				{
					if (callback != null)
					{
						callback(null);
					}
					return;
				}

				Result<AccountService.accountInfo> response = accountService.getAccountInfo(header);
				if (response.status == ResultStatus.success)
				{
					AccountService.AccountInfoType accountInfo = response.body.accountInfoType;
					// The region out value is not used here, but BuildAccountParameters must still
					// compute it, because the stored RegionType and RegionTarget come from it.
					MConvertRegion region;
					Data.Account.Insert(Base.getIndex(accountId), BuildAccountParameters(accountInfo, out region)).ExecuteNonQuery();
					if (callback != null)
					{
						callback(ToAccInfo(accountInfo));
					}
					return;
				}

				if (callback != null)
				{
					callback(null);
				}
			}
			catch (Exception ex)
			{
				LogManager.TU67KhYRj4B.Error(LocalizedStrings.GetString(27564), ex);
			}
		}

		/// <summary>
		/// Same fetch-and-store as SyncAccountInfo, but it returns a Result instead of calling
		/// back. The status is success only after the database insert has run. Otherwise data holds
		/// the API's first failure code, or -5 when the API gave no failure details. Data is left
		/// empty when no AuthHeader is available or an exception occurs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Prilarix.Data.Result FetchAndStoreAccount(long accountId, out MAccInfo accInfo, out MConvertRegion region)
		{
			// The out values start as null so that every early return leaves them defined. region
			// can still be set without accInfo if the insert throws after BuildAccountParameters
			// has run.
			accInfo = null;
			region = null;
			Prilarix.Data.Result result = new Prilarix.Data.Result();
			result.status = Prilarix.Data.Status.fail;
			try
			{
				AuthHeader header = Base.jQU7b6vTlxH(accountId);
				if (header == null)
				{
					return result;
				}

				Result<AccountService.accountInfo> response = accountService.getAccountInfo(header);
				if (response.status == ResultStatus.success)
				{
					// On success the single data entry carries the account id, so the caller can
					// tell which account the result belongs to.
					result.data = new Prilarix.Data.Result.Data[1];
					result.data[0] = new Prilarix.Data.Result.Data
					{
						id = accountId
					};

					AccountService.AccountInfoType accountInfo = response.body.accountInfoType;
					Data.Account.Insert(Base.getIndex(accountId), BuildAccountParameters(accountInfo, out region)).ExecuteNonQuery();

					accInfo = ToAccInfo(accountInfo);
					result.status = Prilarix.Data.Status.success;
				}
				else if (response.header != null && response.header.failures != null && response.header.failures.Length != 0)
				{
					result.data = new Prilarix.Data.Result.Data[1];
					result.data[0] = new Prilarix.Data.Result.Data
					{
						code = response.header.failures[0].code
					};
				}
				else
				{
					result.data = new Prilarix.Data.Result.Data[1];
					result.data[0] = new Prilarix.Data.Result.Data
					{
						code = -5L
					};
				}

				return result;
			}
			catch (Exception ex)
			{
				LogManager.TU67KhYRj4B.Error(LocalizedStrings.GetString(19316), ex);
				return result;
			}
		}

		/// <summary>
		/// Sends the edited fields of editor to the API. Unlike the fetch methods it has no
		/// try/catch, so exceptions from ToAccountInfoType or updateAccount reach the caller. Every
		/// data entry echoes editor.position so the caller can match each result to the row that
		/// was edited.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Prilarix.Data.Result UpdateAccount(MEditor editor)
		{

			Prilarix.Data.Result result = new Prilarix.Data.Result();
			result.status = Prilarix.Data.Status.fail;
			// Without an account id no AuthHeader can be looked up, so fail is returned with no
			// data entry.
			if (!editor.accountId.HasValue)
			{
				return result;
			}
			AuthHeader header = Base.jQU7b6vTlxH(editor.accountId.Value);
			if (header == null)
			{
				return result;
			}
			AccountService.AccountInfoType body = ToAccountInfoType(editor);
			Result<AccountService.accountInfo> result2 = accountService.updateAccount(header, body);
			if (result2.status == ResultStatus.success)
			{
				result.status = Prilarix.Data.Status.success;
				result.data = new Prilarix.Data.Result.Data[]
				{
					new Prilarix.Data.Result.Data
					{
						id = editor.accountId,
						postion = editor.position
					}
				};
				return result;
			}
			if (result2.header.failures != null && result2.header.failures.Length != 0)
			{
				result.data = new Prilarix.Data.Result.Data[]
				{
					new Prilarix.Data.Result.Data
					{
						code = result2.header.failures[0].code,
						postion = editor.position
					}
				};
				return result;
			}
			// When the call failed without failure details, -5 is returned as the code, the same
			// fallback FetchAndStoreAccount uses.
			result.data = new Prilarix.Data.Result.Data[]
			{
				new Prilarix.Data.Result.Data
				{
					code = -5L,
					postion = editor.position
				}
			};
			return result;
		}

		/// <summary>
		/// Lists the child accounts reachable with a raw token. The AuthHeader is built from the
		/// token and a fixed ClientTarget instead of from a stored account id. An invalid status
		/// leaves both data and customers null. Any other failure gives one data entry whose code
		/// comes from the first API failure, when one exists.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Prilarix.Data.Result GetChildAccounts(string token, out CustomerItem[] customers)
		{
			customers = null;
			Prilarix.Data.Result result = new Prilarix.Data.Result();
			result.status = Prilarix.Data.Status.fail;
			AuthHeader header = new AuthHeader();
			header.ClientTarget = LocalizedStrings.GetString(27584);
			header.Token = token;
			Result<AccountService.ChildrenAccountInfo> response = accountService.getChildrenAccountbyAccountId(header);

			if (response.status == ResultStatus.success)
			{
				result.status = Prilarix.Data.Status.success;
				// The same token is copied into every CustomerItem, so each child account can
				// later be accessed with its parent's token.
				customers = ToCustomerItems(response.body.childrenAccounts, header.Token);
			}
			else if (response.status != ResultStatus.invalid)
			{
				result.data = new Prilarix.Data.Result.Data[1]
				{
					new Prilarix.Data.Result.Data()
				};

				if (response.header.failures != null && response.header.failures.Length >= 1)
				{
					result.data[0] = new Prilarix.Data.Result.Data
					{
						code = response.header.failures[0].code
					};
				}
			}
			return result;
		}

		/// <summary>
		/// Runs the full download pipeline for one account. Each stage is reported through
		/// callback, and the finally block always reports download success last, whether the method
		/// ends by an early return, an exception or a normal finish. Stage order matters: the local
		/// delete depends on the download result, the account row must exist before the imports use
		/// its region, and the final SQL statement runs only after every import has signalled.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DownloadReportData(long accountId, DownLoadItem item, DownloadCallbackEvent callback)
		{
			// Declared before the try because getDownloadHeaderInfo fills it through a ref
			// argument.
			string downloadUrl = null;
			try
			{
				string downloadDir = Prilarix.Data.Config.GetUserDownLoadPath();
				AuthHeader header = Base.jQU7b6vTlxH(accountId);
				if (header == null)
				{
					DownloadProgressReporter.ReportProgress(DownProgressType.getAllObjects, DownState.accountNotExists, callback, new object[0]);
					return;
				}

				DownloadProgressReporter.ReportStart(DownProgressType.getAllObjects, DownState.progress, callback, EPlatform.Velsalix);

				// The returned taskId is used as the file id for polling, for the name of the zip
				// file and for the name of the extract folder.
				Result<TaskService.getAllObjectsResponse> result = bulkJobService.getAllObjects(header, new BulkJobService.BulkJobRequestType
				{
					campaignIds = item.planIds,
					templateCreative = false
				});
				if (result.status != ResultStatus.success)
				{
					// The failure code is 0 when the API returned no failure details.
					DownloadProgressReporter.ReportFailure(DownProgressType.getAllObjects, DownState.fail, callback, EPlatform.Velsalix, (result.header != null && result.header.failures != null && result.header.failures.Length != 0) ? result.header.failures[0].code : 0L);
					return;
				}

				long fileId = result.body.taskId;
				DownloadProgressReporter.ReportProgress(DownProgressType.getAllObjects, DownState.success, callback, fileId);

				// status starts with a value different from the completion value, so the loop
				// polls at least once. It exits only when the polled state equals the completion
				// string.
				string status = LocalizedStrings.GetString(27606);
				DateTime startTime = DateTime.Now;
				Result<TaskService.getTaskStateResponse> stateResult = null;
				while (!(status == LocalizedStrings.GetString(27640)))
				{
					// The AuthHeader is looked up again on every poll, so an account removed while
					// the job runs is reported as accountNotExists for this stage.
					header = Base.jQU7b6vTlxH(accountId);
					if (header == null)
					{
						DownloadProgressReporter.ReportProgress(DownProgressType.getFileStatus, DownState.accountNotExists, callback, new object[0]);
						return;
					}

					stateResult = taskService.getTaskState(header, fileId);
					// The second test checks the status read on the previous poll: a failing state
					// seen in one round aborts at the start of the next round, before any further
					// sleep.
					if (stateResult.status != ResultStatus.success || status == LocalizedStrings.GetString(27624))
					{
						DownloadProgressReporter.ReportProgress(DownProgressType.getFileStatus, DownState.fail, callback, new object[0]);
						return;
					}

					status = stateResult.body.status;
					if (status == LocalizedStrings.GetString(27640))
					{
						break;
					}
					// The callback receives the seconds elapsed since polling began. An answer of
					// 1 or 2 ends the method, and the finally block still reports download
					// success. Any other answer, null included, lets polling continue every 500
					// ms.
					int? answer = DownloadProgressReporter.ReportProgress(DownProgressType.getFileStatus, DownState.progress, callback, (DateTime.Now - startTime).TotalSeconds);
					if (answer == 1 || answer == 2)
					{
						return;
					}
					Thread.Sleep(500);
				}

				// With int? the comparison treats a null answer as different from 0, so only an
				// explicit 0 lets the method go on to fetch the download path.
				if (DownloadProgressReporter.ReportProgress(DownProgressType.getFileStatus, DownState.success, callback, new object[0]) != 0)
				{
					return;
				}

				header = Base.jQU7b6vTlxH(accountId);
				if (header == null)
				{
					DownloadProgressReporter.ReportProgress(DownProgressType.getFilePath, DownState.accountNotExists, callback, new object[0]);
					return;
				}

				DownloadProgressReporter.ReportProgress(DownProgressType.getFilePath, DownState.progress, callback, new object[0]);

				// Returns the request body for the download POST and sets downloadUrl. An empty
				// URL means the file location could not be obtained.
				byte[] postData = taskService.getDownloadHeaderInfo(header, fileId, ref downloadUrl);
				if (string.IsNullOrEmpty(downloadUrl))
				{
					DownloadProgressReporter.ReportProgress(DownProgressType.getFilePath, DownState.fail, callback, new object[0]);
					return;
				}

				if (DownloadProgressReporter.ReportProgress(DownProgressType.getFilePath, DownState.success, callback, new object[0]) != 0)
				{
					return;
				}

				// This object drives DownloadFile. Its name, accountId and fileId make up the zip
				// file name, and dir is where the zip and the extract folder are placed.
				FileDownloadObject fileDownloadObject = new FileDownloadObject();
				fileDownloadObject.name = DownProgressType.downFile;
				fileDownloadObject.accountId = accountId;
				fileDownloadObject.dir = downloadDir;
				fileDownloadObject.url = new string[1]
				{
					downloadUrl
				};

				fileDownloadObject.callEvent = callback;
				fileDownloadObject.fileId = fileId;
				fileDownloadObject.postData = postData;

				Dictionary<string, string> dictionary = DownloadFile(fileDownloadObject);
				// Local rows are deleted only after the download has finished. A failed or
				// cancelled download returns an empty dictionary, and the delete is then
				// skipped so the existing rows stay when nothing can be imported.
				if (item.delLocalData && dictionary.Count > 0)
				{
					DownloadProgressReporter.ReportProgress(DownProgressType.deleteAccountData, DownState.progress, callback, new object[0]);
					DBIndex index = Base.getIndex(accountId);
					Data.Account.Delete(index).ExecuteNonQuery();
					Data.Plan.Delete(index).ExecuteNonQuery();
					Data.Group.Delete(index).ExecuteNonQuery();
					Data.Idea.Delete(index).ExecuteNonQuery();
					Data.Keyword.Delete(index).ExecuteNonQuery();
					DownloadProgressReporter.ReportProgress(DownProgressType.deleteAccountData, DownState.success, callback, new object[0]);
				}
				// The account row is written again after the optional delete, and its parsed
				// region is passed to the plan import. Plans whose region text maps to
				// AccountRegion then take the account's region list.
				if (FetchAndStoreAccount(accountId, out MAccInfo accInfo, out MConvertRegion accountRegion).status != Prilarix.Data.Status.success)
				{
					DownloadProgressReporter.ReportProgress(DownProgressType.accountAnalysis, DownState.fail, callback, new object[0]);
					return;
				}

				// The four slots hold the events for plan, group, creative and keyword imports, in
				// that order. A slot stays null when its CSV was not extracted, and those slots
				// are dropped before waiting.
				ManualResetEvent[] array = new ManualResetEvent[4];
				List<FileDownloadObject> list = new List<FileDownloadObject>();
				if (dictionary.TryGetValue(LocalizedStrings.GetString(27660), out string planFile))
				{
					FileDownloadObject fileDownloadObject2 = new FileDownloadObject();
					fileDownloadObject2.accountId = accountId;
					fileDownloadObject2.filePath = planFile;
					fileDownloadObject2.name = DownProgressType.campaignAnalysis;
					fileDownloadObject2.mrEvent = (array[0] = new ManualResetEvent(false));
					fileDownloadObject2.callEvent = callback;
					fileDownloadObject2.uVYhbqc1npq = accountRegion;
					list.Add(fileDownloadObject2);
					// Each import runs on the thread pool at the same time as the others. Every
					// importer sets its event in a finally block, so WaitAll also returns when an
					// import fails or is cancelled.
					ThreadPool.QueueUserWorkItem(ImportPlans, fileDownloadObject2);
				}
				if (dictionary.TryGetValue(LocalizedStrings.GetString(27672), out string groupFile))
				{
					FileDownloadObject fileDownloadObject3 = new FileDownloadObject();
					fileDownloadObject3.accountId = accountId;
					fileDownloadObject3.filePath = groupFile;
					fileDownloadObject3.name = DownProgressType.adgroupAnalysis;
					fileDownloadObject3.mrEvent = (array[1] = new ManualResetEvent(false));
					fileDownloadObject3.callEvent = callback;
					list.Add(fileDownloadObject3);
					ThreadPool.QueueUserWorkItem(ImportGroups, fileDownloadObject3);
				}
				if (dictionary.TryGetValue(LocalizedStrings.GetString(27686), out string ideaFile))
				{
					FileDownloadObject fileDownloadObject4 = new FileDownloadObject();
					fileDownloadObject4.accountId = accountId;
					fileDownloadObject4.filePath = ideaFile;
					fileDownloadObject4.name = DownProgressType.creativeAnalysis;
					fileDownloadObject4.mrEvent = (array[2] = new ManualResetEvent(false));
					fileDownloadObject4.callEvent = callback;
					list.Add(fileDownloadObject4);
					ThreadPool.QueueUserWorkItem(ImportIdeas, fileDownloadObject4);
				}
				if (dictionary.TryGetValue(LocalizedStrings.GetString(27698), out string keywordFile))
				{
					FileDownloadObject fileDownloadObject5 = new FileDownloadObject();
					fileDownloadObject5.accountId = accountId;
					fileDownloadObject5.filePath = keywordFile;
					fileDownloadObject5.name = DownProgressType.keywordAnalysis;
					fileDownloadObject5.mrEvent = (array[3] = new ManualResetEvent(false));
					fileDownloadObject5.callEvent = callback;
					list.Add(fileDownloadObject5);
					ThreadPool.QueueUserWorkItem(ImportKeywords, fileDownloadObject5);
				}
				WaitHandle[] waitHandles = array.Where(e => e != null).ToArray();
				if (waitHandles.Length > 0)
				{
					WaitHandle.WaitAll(waitHandles);
				}
				// This statement runs against the account's database only after all queued imports
				// have finished writing their rows.
				Operation.ExecuteNonQuery(Base.getIndex(accountId), LocalizedStrings.GetString(23936));
				// Calls gLDhiJc2X0m on each import object in queue order and stops at the first
				// one that returns false.
				foreach (FileDownloadObject download in list)
				{
					if (!download.gLDhiJc2X0m())
					{
						break;
					}
				}
				return;
			}
			catch (Exception ex)
			{
				LogManager.TU67KhYRj4B.Error(LocalizedStrings.GetString(16286), ex);
				return;
			}
			finally
			{
				DownloadProgressReporter.ReportProgress(DownProgressType.download, DownState.success, callback, new object[0]);
			}
		}

		/// <summary>
		/// Sets up the report item with gvhhE2wJu8j(2), kqAhE6cEQr1(2) and three header strings,
		/// then hands it to Ku67ea5J6Nn. Only when that call returns true is the resulting file
		/// parsed by ImportAccountReport, whose result is returned.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AnalyzeAccountReport(QuaveNor.Report.DownLoadReportItem item)
		{
			item.gvhhE2wJu8j(2);
			item.kqAhE6cEQr1(2);
			item.Wj0hEtGZw3s(new string[]
			{
				LocalizedStrings.GetString(17162),
				LocalizedStrings.GetString(16334),
				LocalizedStrings.GetString(24390)
			});
			if (!i1le7RpbcEYkj6X7NX3.LAMn7LpveWEONHcC1mm.Ku67ea5J6Nn(item))
			{
				return false;
			}
			return ImportAccountReport(item);
		}

		/// <summary>
		/// Same setup as AnalyzeAccountReport except that gvhhE2wJu8j receives 3, and the file is
		/// then parsed by ImportRegionReport. Nothing is returned, so failures are only visible
		/// through item.callEvent.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ProcessRegionReport(QuaveNor.Report.DownLoadReportItem item)
		{
			item.gvhhE2wJu8j(3);
			item.kqAhE6cEQr1(2);
			item.Wj0hEtGZw3s(new string[]
			{
				LocalizedStrings.GetString(17162),
				LocalizedStrings.GetString(16334),
				LocalizedStrings.GetString(24390)
			});
			if (!i1le7RpbcEYkj6X7NX3.LAMn7LpveWEONHcC1mm.Ku67ea5J6Nn(item))
			{
				return;
			}
			ImportRegionReport(item);
		}

		/// <summary>
		/// Parses the account report CSV into AccountReport rows and reports the number inserted.
		/// It returns false without any callback when the item has no file path. CsvReader is
		/// opened with hasHeaders true, so the first line supplies the column names. If an
		/// exception occurs after some batches were written, those rows stay and partfail is
		/// reported with their count.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool ImportAccountReport(QuaveNor.Report.DownLoadReportItem item)
		{
			long num = 0L;
			try
			{
				if (!string.IsNullOrEmpty(item.qg7hExl5PQ0()))
				{
					string[] array = null;
					AccountReportColumns columns = new AccountReportColumns();
					using (CsvReader csvReader = new CsvReader(new StreamReader(item.qg7hExl5PQ0(), fileEncoding), true))
					{
						array = csvReader.GetFieldHeaders(); 
						if (array != null)
						{
							for (int i = 0; i < array.Length; i++)
							{
								string text = array[i];
								if (text != null)
								{
									// These nested ifs work as an if/else chain: each header is
									// compared with the five known names, and the last match for a
									// name wins.
									if (!(text == LocalizedStrings.GetString(27716)))
									{
										if (!(text == LocalizedStrings.GetString(26846)))
										{
											if (!(text == LocalizedStrings.GetString(27724)))
											{
												if (!(text == LocalizedStrings.GetString(27734)))
												{
													if (text == LocalizedStrings.GetString(27744))
													{
														columns.CostIndex = i;
													}
												}
												else
												{
													columns.ClickIndex = i;
												}
											}
											else
											{
												columns.DisplayIndex = i;
											}
										}
										else
										{
											columns.SecondaryAccountIdIndex = i;
										}
									}
									else
									{
										columns.DateIndex = i;
									}
								}
							}
						}
						// Without a date column no row can be dated, so the import stops before
						// reading any record.
						if (columns.DateIndex == -1)
						{
							item.callEvent(QuaveNor.Report.DownProgressType.analysis, QuaveNor.Report.DownState.fail, LocalizedStrings.GetString(19266));
							return false;
						}

						List<global::Prilarix.Data.Parameter[]> list = new List<global::Prilarix.Data.Parameter[]>();
						DBIndex index = Base.getIndex(item.accountId);
						while (csvReader.ReadNextRecord())
						{
							if (csvReader.FieldCount != 0)
							{
								string[] array2 = new string[csvReader.FieldCount];
								csvReader.CopyCurrentRecordTo(array2);
								list.Add(BuildAccountReportParameters(columns, array2, item.device, item.platId, item.accountId));
								// A batch is flushed once it holds more than 5000 rows. For
								// example, 12,000 records are written as 5001, 5001 and a final
								// 1998, and num becomes 12,000 if each insert reports its row
								// count.
								if (list.Count > 5000)
								{
									num += Data.AccountReport.Insert(index, list).ExecuteNonQuery();
									list.Clear();
								}
							}
						}
						if (list.Count > 0)
						{
							num += Data.AccountReport.Insert(index, list).ExecuteNonQuery();
						}
					}
					item.callEvent(QuaveNor.Report.DownProgressType.analysis, QuaveNor.Report.DownState.success, num);
					return true;
				}
				return false;
			}
			catch (Exception ex)
			{
				LogManager.TU67KhYRj4B.Error(LocalizedStrings.GetString(476), ex);
				if (num > 0)
				{
					item.callEvent(QuaveNor.Report.DownProgressType.analysis, QuaveNor.Report.DownState.partfail, num);
				}
				else
				{
					item.callEvent(QuaveNor.Report.DownProgressType.analysis, QuaveNor.Report.DownState.fail, num);
				}
				return false;
			}
		}

		/// <summary>
		/// Builds the 14 AccountReport values for one record, with the literal 3 as PlatId and the
		/// device, platform id and account id taken from the caller. Missing counts default to 0.
		/// CTR, CPC and CPM are derived to 4 places: with display 2000, click 50 and cost 75.0, CTR
		/// = 50*100/2000 = 2.5, CPC = 75/50 = 1.5 and CPM = 75*1000/2000 = 37.5.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static global::Prilarix.Data.Parameter[] BuildAccountReportParameters(AccountReportColumns columns, string[] record, int device, int platId, long accountId)
		{
			MDate date = global::Prilarix.Data.Tools.GetDate(MyConvert.ToDateTime(record[columns.DateIndex]));
			long display = MyConvert.ToLong(GetValue(record, columns.DisplayIndex), 0L);
			long click = MyConvert.ToLong(GetValue(record, columns.ClickIndex), 0L);
			double cost = MyConvert.ToDouble(GetValue(record, columns.CostIndex), 0.0);
			
			global::Prilarix.Data.Parameter[] parameters = new global::Prilarix.Data.Parameter[14]
			{
				Data.AccountReport.PlatId == 3,
				Data.AccountReport.Device == device,
				Data.AccountReport.AccountId == accountId,
				Data.AccountReport.Year == date.Year,
				Data.AccountReport.Month == date.Month,
				Data.AccountReport.Day == date.Day,
				Data.AccountReport.Week == date.Week,
				Data.AccountReport.AccountId == MyConvert.ToLong(GetValue(record, columns.SecondaryAccountIdIndex), 0L),
				Data.AccountReport.Display == display,
				Data.AccountReport.Click == click,
				Data.AccountReport.Cost == cost,
				Data.AccountReport.CTR == RatioCalculator.SafeRatio(click * 100L, display, 4),
				Data.AccountReport.CPC == RatioCalculator.SafeRatio(cost, click, 4),
				Data.AccountReport.CPM == RatioCalculator.SafeRatio(cost * 1000.0, display, 4)
			};

			return parameters;
		}

		/// <summary>
		/// Scans the region report headers with the same conventions as ImportAccountReport: the
		/// date column is required, the failure message is the same, and partfail or fail is chosen
		/// from num when an exception occurs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void ImportRegionReport(QuaveNor.Report.DownLoadReportItem item)
		{
			int num = 0;
			try
			{
				if (!string.IsNullOrEmpty(item.qg7hExl5PQ0()))
				{
					string[] array = null;
					RegionReportColumns columns = new RegionReportColumns();
					Base.getIndex(item.accountId);
					using (CsvReader csvReader = new CsvReader(new StreamReader(item.qg7hExl5PQ0(), fileEncoding), true))
					{
						array = csvReader.GetFieldHeaders();
						if (array != null)
						{
							for (int i = 0; i < array.Length; i++)
							{
								string text = array[i];
								if (text == LocalizedStrings.GetString(27716))
								{
									columns.ReportDateIndex = i;
								}
								else if (text == LocalizedStrings.GetString(26846))
								{
									columns.AccountIdIndex = i;
								}
								else if (text == LocalizedStrings.GetString(27752))
								{
									columns.RegionCodeIndex = i;
								}
								else if (text == LocalizedStrings.GetString(24458))
								{
									columns.RegionNameIndex = i;
								}
								else if (text == LocalizedStrings.GetString(27724))
								{
									columns.DisplayIndex = i;
								}
								else if (text == LocalizedStrings.GetString(27734))
								{
									columns.ClickIndex = i;
								}
								else if (text == LocalizedStrings.GetString(27744))
								{
									columns.CostIndex = i;
								}
							}
						}
						if (columns.ReportDateIndex == -1)
						{
							item.callEvent(QuaveNor.Report.DownProgressType.analysis, QuaveNor.Report.DownState.fail, LocalizedStrings.GetString(19266));
							return;
						}

						while (csvReader.ReadNextRecord())
						{
							if (csvReader.FieldCount != 0)
							{
								string[] array2 = new string[csvReader.FieldCount];
								csvReader.CopyCurrentRecordTo(array2);
							}
						}
					}
					item.callEvent(QuaveNor.Report.DownProgressType.analysis, QuaveNor.Report.DownState.success, num);
					return;
				}
				return;
			}
			catch (Exception ex)
			{
				LogManager.TU67KhYRj4B.Error(LocalizedStrings.GetString(476), ex);
				if (num > 0)
				{
					item.callEvent(QuaveNor.Report.DownProgressType.analysis, QuaveNor.Report.DownState.partfail, num);
				}
				else
				{
					item.callEvent(QuaveNor.Report.DownProgressType.analysis, QuaveNor.Report.DownState.fail, num);
				}
				return;
			}
		}

		/// <summary>
		/// Converts one region report record into an MRegionReportInfo. Numeric cells that are
		/// missing or marked empty fall back to 0. The date is read without the -1 guard, so
		/// ReportDateIndex must be set.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static MRegionReportInfo ToRegionReportInfo(RegionReportColumns columns, string[] record)
		{
			MRegionReportInfo reportInfo = new MRegionReportInfo();
			reportInfo.reportDate = MyConvert.ToDateTime(record[columns.ReportDateIndex]);
			reportInfo.accountId = MyConvert.ToLong(GetValue(record, columns.AccountIdIndex), 0L);
			reportInfo.regionCode = MyConvert.ToInt(GetValue(record, columns.RegionCodeIndex), 0);
			reportInfo.region = GetValue(record, columns.RegionNameIndex);
			reportInfo.display = MyConvert.ToLong(GetValue(record, columns.DisplayIndex), 0L);
			reportInfo.click = MyConvert.ToLong(GetValue(record, columns.ClickIndex), 0L);
			reportInfo.cost = MyConvert.ToDouble(GetValue(record, columns.CostIndex), 0.0);

			return reportInfo;
		}

		/// <summary>
		/// Copies the API account into the MAccInfo model. A budgetType of 0 forces the budget to
		/// 0.0 whatever info.budget holds; a null or other budgetType keeps info.budget. Region
		/// names are turned into region codes by ParseRegionIds, and names that cannot be resolved
		/// are dropped.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static MAccInfo ToAccInfo(AccountService.AccountInfoType info)
		{
			MAccInfo accInfo = new MAccInfo();
			accInfo.accountId = info.userId;
			accInfo.balance = info.balance;
			accInfo.cost = info.cost;
			accInfo.payment = info.payment;
			accInfo.budget = (!info.budgetType.HasValue || info.budgetType.Value != 0) ? info.budget : new double?(0.0);
			accInfo.regionTarget = ParseRegionIds(info.regionTarget);
			accInfo.excludeIp = info.excludeIp;
			accInfo.openDomains = info.openDomains;
			accInfo.regDomain = info.regDomain;
			accInfo.weeklyBudget = info.weeklyBudget;
			accInfo.accountName = info.userName;
			accInfo.status = info.userStat;

			return accInfo;
		}

		/// <summary>
		/// Builds the API update body from editor, the inverse of the budget rule in ToAccInfo: a
		/// null budget gives a null budgetType, exactly 0.0 gives 0, and any other value gives 1.
		/// Region ids are turned back into names by ToRegionNames.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static AccountService.AccountInfoType ToAccountInfoType(MEditor editor)
		{
			AccountService.AccountInfoType accountInfo = new AccountService.AccountInfoType();
			accountInfo.userId = editor.accountId;
			accountInfo.budget = editor.budget;
			accountInfo.budgetType = editor.budget.HasValue ? new int?(editor.budget.Value == 0.0 ? 0 : 1) : null;
			accountInfo.regionTarget = ToRegionNames(editor.regionType, editor.regionTarget);
			// A null excludeIp passes through as null, while an empty array is replaced by a
			// one-entry array holding a fixed localized value.
			accountInfo.excludeIp = ((editor.excludeIp != null && editor.excludeIp.Length == 0) ? new string[1]
			{
				LocalizedStrings.GetString(26820)
			} : editor.excludeIp);

			return accountInfo;
		}

		/// <summary>
		/// Builds the 14 Account columns for Data.Account.Insert and returns the parsed region
		/// through region. The budget follows the same budgetType rule as ToAccInfo.
		/// ParseRegionTarget is called with the default empty accountRegions, so an account whose
		/// region resolves to AccountRegion stores empty region text.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static global::Prilarix.Data.Parameter[] BuildAccountParameters(AccountService.AccountInfoType info, out MConvertRegion region)
		{
			region = ParseRegionTarget(info.regionTarget);
			
			global::Prilarix.Data.Parameter[] parameters = new global::Prilarix.Data.Parameter[14]
			{
				(global::Prilarix.Data.Column)Data.Account.PlatId == 3,
			    (global::Prilarix.Data.Column)Data.Account.AccountId == info.userId,
			    (global::Prilarix.Data.Column)Data.Account.Balance == info.balance,
				(global::Prilarix.Data.Column)Data.Account.TotalCost == info.cost,
				(global::Prilarix.Data.Column)Data.Account.Payment == info.payment,
				(global::Prilarix.Data.Column)Data.Account.Budget == ((!info.budgetType.HasValue || info.budgetType.Value != 0) ? info.budget : new double?(0.0)),
				(global::Prilarix.Data.Column)Data.Account.RegionType == (int)region.regionType,
				(global::Prilarix.Data.Column)Data.Account.RegionTarget == region.regions,
				(global::Prilarix.Data.Column)Data.Account.ExcludeIp == info.excludeIp,
				(global::Prilarix.Data.Column)Data.Account.OpenDomains == info.openDomains,
				(global::Prilarix.Data.Column)Data.Account.RegDomain == info.regDomain,
				(global::Prilarix.Data.Column)Data.Account.WeeklyBudget == info.weeklyBudget,
				(global::Prilarix.Data.Column)Data.Account.AccountName == info.userName,
				(global::Prilarix.Data.Column)Data.Account.Status == info.userStat
			};

			return parameters;
		}

		/// <summary>
		/// Turns region name entries into region codes. Each entry is split on '-' with empty parts
		/// dropped. With two or more parts, only the second is looked up, using 1 as the second
		/// argument; a single part is looked up with 0. Parts after the second are ignored. For
		/// example, "A-B" looks up "B" and "-B" looks up "B" as a single part. Names that are not
		/// found are skipped, and null input gives an empty array.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int[] ParseRegionIds(string[] regions)
		{
			List<int> list = new List<int>();
			if (regions == null)
			{
				return list.ToArray();
			}
			foreach (string text in regions)
			{
				MRegion mRegion = null;
				string[] array2 = text.Split(new char[1]
				{
					'-'
				}, StringSplitOptions.RemoveEmptyEntries);
				if (array2.Length > 1)
				{
					string text2 = array2[1];
					if (!string.IsNullOrEmpty(text2))
					{
						mRegion = RegionManager.GetRegionByName(3, 1, text2);
					}
				}
				else if (array2.Length != 0)
				{
					string text3 = array2[0];
					if (!string.IsNullOrEmpty(text3))
					{
						mRegion = RegionManager.GetRegionByName(3, 0, text3);
					}
				}
				if (mRegion != null)
				{
					list.Add(mRegion.code);
				}
			}
			return list.ToArray();
		}

		/// <summary>
		/// Chooses how an API region list is stored. A null or empty list, or a list whose only
		/// entry is the account-region marker, gives AccountRegion with accountRegions as its text.
		/// A sole all-regions marker gives AllRegion with RegionManager.SmAllRegions. Anything else
		/// gives AppointRegion built from the resolved codes, which may be an empty list if no name
		/// resolves.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static MConvertRegion ParseRegionTarget(string[] regions, string accountRegions = "")
		{
			if (regions == null || regions.Length == 0 || (regions.Length == 1 && regions[0] == LocalizedStrings.GetString(27764)))
			{
				return new MConvertRegion(ERegionType.AccountRegion, accountRegions);
			}
			if (regions.Length == 1 && regions[0] == LocalizedStrings.GetString(27784))
			{
				return new MConvertRegion(ERegionType.AllRegion, RegionManager.SmAllRegions);
			}
			return new MConvertRegion(ERegionType.AppointRegion, RegionManager.GetMediaRegions(-1, ParseRegionIds(regions)));
		}

		/// <summary>
		/// Chooses the region mode for a plan's CSV region text. Unlike ParseRegionTarget, an empty
		/// result here means AllRegion, so text in which no name resolves also becomes AllRegion.
		/// Only a list that is exactly [1], which ParseRegionIdList returns for the account-region
		/// marker, becomes AccountRegion and takes accountRegions.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static MConvertRegion ParseRegionString(string regionText, string accountRegions = "")
		{
			int[] array = ParseRegionIdList(regionText);
			if (array == null || array.Length == 0)
			{
				return new MConvertRegion(ERegionType.AllRegion, RegionManager.SmAllRegions);
			}
			if (array.Length == 1 && array[0] == 1)
			{
				return new MConvertRegion(ERegionType.AccountRegion, accountRegions);
			}
			return new MConvertRegion(ERegionType.AppointRegion, RegionManager.GetMediaRegions(-1, array));
		}

		/// <summary>
		/// Applies the same rules as ParseRegionString to an id array that is already parsed: null
		/// or empty gives AllRegion, exactly [1] gives AccountRegion, and anything else gives
		/// AppointRegion.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static MConvertRegion ToRegionTarget(int[] regionIds, string accountRegions = "")
		{
			if (regionIds == null || regionIds.Length == 0)
			{
				return new MConvertRegion(ERegionType.AllRegion, RegionManager.SmAllRegions);
			}
			if (regionIds.Length == 1 && regionIds[0] == 1)
			{
				return new MConvertRegion(ERegionType.AccountRegion, accountRegions);
			}
			return new MConvertRegion(ERegionType.AppointRegion, RegionManager.GetMediaRegions(-1, regionIds));
		}

		/// <summary>
		/// Converts region text to codes. Empty text or the all-regions marker gives an empty
		/// array. The account-region marker gives [1]. Other text is split on ';', and each entry
		/// is resolved with the same '-' rules as ParseRegionIds, so "X;Y-Z" looks up "X" with 0
		/// and "Z" with 1.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int[] ParseRegionIdList(string regionText)
		{
			List<int> list = new List<int>();
			if (string.IsNullOrEmpty(regionText) || regionText.Equals(LocalizedStrings.GetString(27784)))
			{
				return new int[0];
			}
			if (regionText.Equals(LocalizedStrings.GetString(27764)))
			{
				return new int[1]
				{
					1
				};
			}
			string[] array = regionText.Split(new char[1]
			{
				';'
			}, StringSplitOptions.RemoveEmptyEntries);
			if (array != null && array.Length != 0)
			{
				string[] array2 = array;
				foreach (string text in array2)
				{
					MRegion mRegion = null;
					string[] array3 = text.Split(new char[1]
					{
						'-'
					}, StringSplitOptions.RemoveEmptyEntries);
					if (array3.Length > 1)
					{
						string text2 = array3[1];
						if (!string.IsNullOrEmpty(text2))
						{
							mRegion = RegionManager.GetRegionByName(3, 1, text2);
						}
					}
					else if (array3.Length != 0)
					{
						string text3 = array3[0];
						if (!string.IsNullOrEmpty(text3))
						{
							mRegion = RegionManager.GetRegionByName(3, 0, text3);
						}
					}
					if (mRegion != null)
					{
						list.Add(mRegion.code);
					}
				}
			}
			return list.ToArray();
		}

		/// <summary>
		/// Converts a region mode and region ids into the name list the API expects. AccountRegion
		/// gives an empty array and AllRegion gives the single all-regions marker. A null or other
		/// mode falls through to the ids, and null ids give null. Ids that are not found, or whose
		/// smCode is 0, are skipped.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string[] ToRegionNames(int? regionType, int[] regionIds)
		{
			if (regionType.HasValue)
			{
				switch ((ERegionType)regionType.Value)
				{
				case ERegionType.AccountRegion:
					return new string[0];
				case ERegionType.AllRegion:
					return new string[1]
					{
						LocalizedStrings.GetString(27784)
					};
				}
			}
			if (regionIds == null)
			{
				return null;
			}
			Dictionary<int, string> dictionary = new Dictionary<int, string>();
			List<string> list = new List<string>();
			int num = 0;
			foreach (int id in regionIds)
			{
				MRegion regionById = RegionManager.GetRegionById(4, id);
				if (regionById == null || regionById.smCode == 0)
				{
					continue;
				}
				// Level-1 regions are written as parent name, a fixed separator and the region's
				// own name. Parent names are cached by code in dictionary so that later children
				// of the same parent reuse them.
				if (regionById.smLevel == 1)
				{
					if (dictionary.TryGetValue(regionById.pcode, out string value))
					{
						list.Add(value + LocalizedStrings.GetString(5392) + regionById.smName);
						continue;
					}
					MRegion regionById2 = RegionManager.GetRegionById(4, regionById.pcode);
					if (regionById2 != null && regionById2.smCode != 0)
					{
						dictionary.Add(regionById2.code, regionById2.smName);
					}
					list.Add(regionById2.smName + LocalizedStrings.GetString(5392) + regionById.smName);
					continue;
				}
				// Only entries at other levels are counted. Once 34 or more of them are collected,
				// the whole result is replaced by the single all-regions marker, and any level-1
				// names are discarded.
				num++;
				list.Add(regionById.smName);
			}
			if (num >= 34)
			{
				return new string[1]
				{
					LocalizedStrings.GetString(27784)
				};
			}
			return list.ToArray();
		}

		/// <summary>
		/// Maps each child account to a CustomerItem in the same order, all carrying the parent
		/// token. Null input gives null rather than an empty array.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static CustomerItem[] ToCustomerItems(AccountService.ChildrenAccount[] accounts, string token)
		{
			if (accounts == null)
			{
				return null;
			}
			CustomerItem[] array = new CustomerItem[accounts.Length];
			for (int i = 0; i < accounts.Length; i++)
			{
				array[i] = new CustomerItem
				{
					uid = accounts[i].id,
					userName = accounts[i].name,
					accessToken = token
				};
			}
			return array;
		}

		/// <summary>
		/// Thread-pool worker that loads the plan CSV into Plan and PlanList rows. The worker is
		/// passed its FileDownloadObject as state. num counts only the rows reported by the Plan
		/// insert. The finally block must set mrEvent, or WaitAll in DownloadReportData never
		/// returns.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void ImportPlans(object state)
		{
			FileDownloadObject download = (FileDownloadObject)state;
			long num = 0L;
			try
			{
				if (string.IsNullOrEmpty(download.filePath))
				{
					DownloadProgressReporter.ReportProgress(download.name, DownState.filePathIsNull, download.callEvent, new object[0]);
					return;
				}

				string[] array = null;
				PlanColumnIndexes columns = new PlanColumnIndexes();
				List<global::Prilarix.Data.Parameter[]> list = new List<global::Prilarix.Data.Parameter[]>();
				// list and list2 grow together, one entry each per record, so every flush writes
				// the same plans to Plan and to PlanList.
				List<global::Prilarix.Data.Parameter[]> list2 = new List<global::Prilarix.Data.Parameter[]>();
				using (CsvReader csvReader = new CsvReader(new StreamReader(download.filePath, fileEncoding), true))
				{
					array = csvReader.GetFieldHeaders();
					if (array != null)
					{
						for (int i = 0; i < array.Length; i++)
						{
							string text = array[i];
							if (text == LocalizedStrings.GetString(27796))
							{
								columns.PlanIdIndex = i;
							}
							else if (text == LocalizedStrings.GetString(27820))
							{
								columns.PlanNameIndex = i;
							}
							else if (text == LocalizedStrings.GetString(27848))
							{
								columns.BudgetIndex = i;
							}
							else if (text == LocalizedStrings.GetString(27864))
							{
								columns.RegionIndex = i;
							}
							else if (text == LocalizedStrings.GetString(27892))
							{
								columns.ExcludeIpIndex = i;
							}
							else if (text == LocalizedStrings.GetString(27914))
							{
								columns.NegativeWordsIndex = i;
							}
							else if (text == LocalizedStrings.GetString(27944))
							{
								columns.ExactNegativeWordsIndex = i;
							}
							else if (text == LocalizedStrings.GetString(27984))
							{
								columns.ScheduleIndex = i;
							}
							else if (text == LocalizedStrings.GetString(28004))
							{
								columns.ShowProbIndex = i;
							}
							else if (text == LocalizedStrings.GetString(28024))
							{
								columns.PauseIndex = i;
							}
							else if (text == LocalizedStrings.GetString(28038))
							{
								columns.StatusIndex = i;
							}
						}
					}
					// The plan id column is required because BuildPlanParameters indexes it
					// directly. Without it nothing is read and fail is reported.
					if (columns.PlanIdIndex == -1)
					{
						DownloadProgressReporter.ReportProgress(download.name, DownState.fail, download.callEvent, new object[0]);
						return;
					}

					while (csvReader.ReadNextRecord())
					{
						if (csvReader.FieldCount != 0)
						{
							string[] array2 = new string[csvReader.FieldCount];
							csvReader.CopyCurrentRecordTo(array2);
							global::Prilarix.Data.Parameter[] listRow;
							// uVYhbqc1npq holds the account region set by DownloadReportData. It
							// supplies the region text for plans whose region resolves to
							// AccountRegion.
							list.Add(BuildPlanParameters(columns, array2, download.accountId, download.uVYhbqc1npq, out _, out listRow));
							list2.Add(listRow);
							if (list.Count > 5000)
							{
								// PlanList is written before Plan within each flush. After a flush
								// the callback gets the running total, and a nonzero answer stops
								// the import while keeping the rows already inserted.
								Data.PlanList.Insert(Base.getIndex(download.accountId), list2).ExecuteNonQuery();
								num += Data.Plan.Insert(Base.getIndex(download.accountId), list.ToArray()).ExecuteNonQuery();
								list.Clear();
								list2.Clear();
								if (DownloadProgressReporter.ReportProgress(download.name, DownState.progress, download.callEvent, num) != 0)
								{
									return;
								}
							}
						}
					}
					if (list.Count > 0)
					{
						Data.PlanList.Insert(Base.getIndex(download.accountId), list2).ExecuteNonQuery();
						num += Data.Plan.Insert(Base.getIndex(download.accountId), list.ToArray()).ExecuteNonQuery();
					}
				}
				DownloadProgressReporter.ReportProgress(download.name, DownState.success, download.callEvent, num);
				return;
			}
			catch (Exception ex)
			{
				LogManager.TU67KhYRj4B.Error(LocalizedStrings.GetString(24748), ex);
				DownState eventType = DownState.fail;
				if (num > 0)
				{
					eventType = DownState.partfail;
				}
				DownloadProgressReporter.ReportProgress(download.name, eventType, download.callEvent, new object[0]);
				return;
			}
			finally
			{
				download.mrEvent.Set();
			}
		}

		/// <summary>
		/// Group counterpart of ImportPlans, with the same batching, progress, cancellation and
		/// signalling rules. There is no required column, so a file without a group id header still
		/// imports rows, each getting the 0 default passed to MyConvert.ToLong.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void ImportGroups(object state)
		{
			FileDownloadObject download = (FileDownloadObject)state;
			long num = 0L;
			try
			{
				if (string.IsNullOrEmpty(download.filePath))
				{
					DownloadProgressReporter.ReportProgress(download.name, DownState.filePathIsNull, download.callEvent, new object[0]);
					return;
				}

				string[] array = null;
				GroupColumnIndexes columns = new GroupColumnIndexes();
				List<global::Prilarix.Data.Parameter[]> list = new List<global::Prilarix.Data.Parameter[]>();
				List<global::Prilarix.Data.Parameter[]> list2 = new List<global::Prilarix.Data.Parameter[]>();
				using (CsvReader csvReader = new CsvReader(new StreamReader(download.filePath, fileEncoding), true))
				{
					array = csvReader.GetFieldHeaders();
					if (array != null)
					{
						for (int i = 0; i < array.Length; i++)
						{
							string text = array[i];
							// The plan id and plan name headers are the same ones ImportPlans
							// looks for, so both files can share those column names.
							if (text == LocalizedStrings.GetString(27796))
							{
								columns.PlanIdIndex = i;
							}
							else if (text == LocalizedStrings.GetString(27820))
							{
								columns.GroupLabelIndex = i;
							}
							else if (text == LocalizedStrings.GetString(28054))
							{
								columns.GroupIdIndex = i;
							}
							else if (text == LocalizedStrings.GetString(28076))
							{
								columns.GroupNameIndex = i;
							}
							else if (text == LocalizedStrings.GetString(28102))
							{
								columns.MaxPriceIndex = i;
							}
							else if (text == LocalizedStrings.GetString(28122))
							{
								columns.AdPlatformIndex = i;
							}
							else if (text == LocalizedStrings.GetString(27914))
							{
								columns.NegativeWordsIndex = i;
							}
							else if (text == LocalizedStrings.GetString(27944))
							{
								columns.ExactNegativeWordsIndex = i;
							}
							else if (text == LocalizedStrings.GetString(28024))
							{
								columns.PauseIndex = i;
							}
							else if (text == LocalizedStrings.GetString(28038))
							{
								columns.StatusIndex = i;
							}
							else if (text == LocalizedStrings.GetString(28150))
							{
								columns.ExactRatioIndex = i;
							}
							else if (text == LocalizedStrings.GetString(28186))
							{
								columns.PhraseRatioIndex = i;
							}
							else if (text == LocalizedStrings.GetString(28224))
							{
								columns.AbroadRatioIndex = i;
							}
						}
					}

					while (csvReader.ReadNextRecord())
					{
						if (csvReader.FieldCount != 0)
						{
							string[] array2 = new string[csvReader.FieldCount];
							csvReader.CopyCurrentRecordTo(array2);
							global::Prilarix.Data.Parameter[] listRow;
							list.Add(BuildGroupParameters(columns, array2, out _, out listRow));
							list2.Add(listRow);
							if (list.Count > 5000)
							{
								Data.GroupList.Insert(Base.getIndex(download.accountId), list2).ExecuteNonQuery();
								num += Data.Group.Insert(Base.getIndex(download.accountId), list.ToArray()).ExecuteNonQuery();
								list.Clear();
								list2.Clear();
								if (DownloadProgressReporter.ReportProgress(download.name, DownState.progress, download.callEvent, num) != 0)
								{
									return;
								}
							}
						}
					}
					if (list.Count > 0)
					{
						Data.GroupList.Insert(Base.getIndex(download.accountId), list2).ExecuteNonQuery();
						num += Data.Group.Insert(Base.getIndex(download.accountId), list.ToArray()).ExecuteNonQuery();
					}
				}
				DownloadProgressReporter.ReportProgress(download.name, DownState.success, download.callEvent, num);
				return;
			}
			catch (Exception ex)
			{
				LogManager.TU67KhYRj4B.Error(LocalizedStrings.GetString(24904), ex);
				DownState eventType = DownState.fail;
				if (num > 0)
				{
					eventType = DownState.partfail;
				}
				DownloadProgressReporter.ReportProgress(download.name, eventType, download.callEvent, new object[0]);
				return;
			}
			finally
			{
				download.mrEvent.Set();
			}
		}

		/// <summary>
		/// Creative counterpart of ImportPlans, writing IdeaList and Idea rows in step and counting
		/// rows from the Idea insert. No header is required here either.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void ImportIdeas(object state)
		{
			FileDownloadObject download = (FileDownloadObject)state;
			long num = 0L;
			try
			{
				if (string.IsNullOrEmpty(download.filePath))
				{
					DownloadProgressReporter.ReportProgress(download.name, DownState.filePathIsNull, download.callEvent, new object[0]);
					return;
				}

				string[] array = null;
				IdeaColumnIndexes columns = new IdeaColumnIndexes();
				List<global::Prilarix.Data.Parameter[]> list = new List<global::Prilarix.Data.Parameter[]>();
				List<global::Prilarix.Data.Parameter[]> list2 = new List<global::Prilarix.Data.Parameter[]>();
				using (CsvReader csvReader = new CsvReader(new StreamReader(download.filePath, fileEncoding), true))
				{
					array = csvReader.GetFieldHeaders();
					if (array != null)
					{
						for (int i = 0; i < array.Length; i++)
						{
							string text = array[i];
							if (text == LocalizedStrings.GetString(27796))
							{
								columns.PlanIdIndex = i;
							}
							else if (text == LocalizedStrings.GetString(28054))
							{
								columns.GroupIdIndex = i;
							}
							else if (text == LocalizedStrings.GetString(28260))
							{
								columns.IdeaIdIndex = i;
							}
							else if (text == LocalizedStrings.GetString(28284))
							{
								columns.TitleIndex = i;
							}
							else if (text == LocalizedStrings.GetString(28298))
							{
								columns.DescriptionIndex = i;
							}
							else if (text == LocalizedStrings.GetString(28324))
							{
								columns.MobileDestinationUrlIndex = i;
							}
							else if (text == LocalizedStrings.GetString(28356))
							{
								columns.MobileDisplayUrlIndex = i;
							}
							else if (text == LocalizedStrings.GetString(28024))
							{
								columns.PauseIndex = i;
							}
							else if (text == LocalizedStrings.GetString(28038))
							{
								columns.StatusIndex = i;
							}
						}
					}
					while (csvReader.ReadNextRecord())
					{
						if (csvReader.FieldCount != 0)
						{
							string[] array2 = new string[csvReader.FieldCount];
							csvReader.CopyCurrentRecordTo(array2);
							global::Prilarix.Data.Parameter[] listRow;
							list.Add(BuildIdeaParameters(columns, array2, out _, out listRow));
							list2.Add(listRow);
							if (list.Count > 5000)
							{
								Data.IdeaList.Insert(Base.getIndex(download.accountId), list2).ExecuteNonQuery();
								num += Data.Idea.Insert(Base.getIndex(download.accountId), list.ToArray()).ExecuteNonQuery();
								list.Clear();
								list2.Clear();
								if (DownloadProgressReporter.ReportProgress(download.name, DownState.progress, download.callEvent, num) != 0)
								{
									return;
								}
							}
						}
					}
					if (list.Count > 0)
					{
						Data.IdeaList.Insert(Base.getIndex(download.accountId), list2).ExecuteNonQuery();
						num += Data.Idea.Insert(Base.getIndex(download.accountId), list.ToArray()).ExecuteNonQuery();
					}
				}
				DownloadProgressReporter.ReportProgress(download.name, DownState.success, download.callEvent, num);
				return;
			}
			catch (Exception ex)
			{
				LogManager.TU67KhYRj4B.Error(LocalizedStrings.GetString(25144), ex);
				DownState eventType = DownState.fail;
				if (num > 0)
				{
					eventType = DownState.partfail;
				}
				DownloadProgressReporter.ReportProgress(download.name, eventType, download.callEvent, new object[0]);
				return;
			}
			finally
			{
				download.mrEvent.Set();
			}
		}

		/// <summary>
		/// Keyword counterpart of ImportPlans, writing KeywordList and Keyword rows in step and
		/// counting rows from the Keyword insert. No header is required. The mobile destination URL
		/// header is the same one the creative file uses.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void ImportKeywords(object state)
		{
			FileDownloadObject download = (FileDownloadObject)state;
			long num = 0L;
			try
			{
				if (string.IsNullOrEmpty(download.filePath))
				{
					DownloadProgressReporter.ReportProgress(download.name, DownState.filePathIsNull, download.callEvent, new object[0]);
					return;
				}

				string[] array = null;
				KeywordColumnIndexes columns = new KeywordColumnIndexes();
				List<global::Prilarix.Data.Parameter[]> list = new List<global::Prilarix.Data.Parameter[]>();
				List<global::Prilarix.Data.Parameter[]> list2 = new List<global::Prilarix.Data.Parameter[]>();
				using (CsvReader csvReader = new CsvReader(new StreamReader(download.filePath, fileEncoding), true))
				{
					array = csvReader.GetFieldHeaders();
					if (array != null)
					{
						for (int i = 0; i < array.Length; i++)
						{
							string text = array[i];
							if (text == LocalizedStrings.GetString(27796))
							{
								columns.PlanIdIndex = i;
							}
							else if (text == LocalizedStrings.GetString(27820))
							{
								columns.KeywordPlanNameIndex = i;
							}
							else if (text == LocalizedStrings.GetString(28054))
							{
								columns.GroupIdIndex = i;
							}
							else if (text == LocalizedStrings.GetString(28076))
							{
								columns.ReservedGroupIndex = i;
							}
							else if (text == LocalizedStrings.GetString(28380))
							{
								columns.KeywordIdIndex = i;
							}
							else if (text == LocalizedStrings.GetString(28402))
							{
								columns.KeywordIndex = i;
							}
							else if (text == LocalizedStrings.GetString(28420))
							{
								columns.PriceIndex = i;
							}
							else if (text == LocalizedStrings.GetString(28324))
							{
								columns.MobileDestinationUrlIndex = i;
							}
							else if (text == LocalizedStrings.GetString(28434))
							{
								columns.MatchTypeIndex = i;
							}
							else if (text == LocalizedStrings.GetString(28024))
							{
								columns.PauseIndex = i;
							}
							else if (text == LocalizedStrings.GetString(28038))
							{
								columns.StatusIndex = i;
							}
							else if (text == LocalizedStrings.GetString(28456))
							{
								columns.MobileQualityIndex = i;
							}
							else if (text == LocalizedStrings.GetString(28474))
							{
								columns.NegativeReasonIndex = i;
							}
						}
					}
					while (csvReader.ReadNextRecord())
					{
						if (csvReader.FieldCount != 0)
						{
							string[] array2 = new string[csvReader.FieldCount];
							csvReader.CopyCurrentRecordTo(array2);
							global::Prilarix.Data.Parameter[] listRow;
							list.Add(BuildKeywordParameters(columns, array2, out _, out listRow));
							list2.Add(listRow);
							if (list.Count > 5000)
							{
								Data.KeywordList.Insert(Base.getIndex(download.accountId), list2).ExecuteNonQuery();
								num += Data.Keyword.Insert(Base.getIndex(download.accountId), list.ToArray()).ExecuteNonQuery();
								list.Clear();
								list2.Clear();
								if (DownloadProgressReporter.ReportProgress(download.name, DownState.progress, download.callEvent, num) != 0)
								{
									return;
								}
							}
						}
					}
					if (list.Count > 0)
					{
						Data.KeywordList.Insert(Base.getIndex(download.accountId), list2).ExecuteNonQuery();
						num += Data.Keyword.Insert(Base.getIndex(download.accountId), list.ToArray()).ExecuteNonQuery();
					}
				}
				DownloadProgressReporter.ReportProgress(download.name, DownState.success, download.callEvent, num);
				return;
			}
			catch (Exception ex)
			{
				LogManager.TU67KhYRj4B.Error(LocalizedStrings.GetString(25362), ex);
				DownState eventType = DownState.fail;
				if (num > 0)
				{
					eventType = DownState.partfail;
				}
				DownloadProgressReporter.ReportProgress(download.name, eventType, download.callEvent, new object[0]);
				return;
			}
			finally
			{
				download.mrEvent.Set();
			}
		}

		/// <summary>
		/// Builds one Plan row and its PlanList row from a CSV record. planId is read with
		/// record[PlanIdIndex], which ImportPlans guarantees is set. A negative budget is stored as
		/// 0, so -1 becomes 0.0. Exclude IPs and both negative word lists are split on the same
		/// localized separator, and the word counts are stored next to the lists.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static global::Prilarix.Data.Parameter[] BuildPlanParameters(PlanColumnIndexes columns, string[] record, long accountId, MConvertRegion accountRegion, out long planId, out global::Prilarix.Data.Parameter[] listParameters)
		{
			double budget = MyConvert.ToDouble(GetValue(record, columns.BudgetIndex), 0.0);
			MConvertRegion mConvertRegion = ParseRegionString(GetValue(record, columns.RegionIndex), accountRegion.regions);
			// GetField keeps the cell exactly as written, while GetValue would blank the fixed
			// placeholder value, so names keep that value when it appears.
			string text = GetField(record, columns.PlanNameIndex);
			planId = MyConvert.ToLong(record[columns.PlanIdIndex], 0L);
			listParameters = new global::Prilarix.Data.Parameter[3]
			{
				Data.PlanList.AccountId == accountId,
				Data.PlanList.PlanId == planId,
				Data.PlanList.PlanName == text
			};

			// RepeatTag is derived from the plan name alone by RepeatTagBuilder.
			global::Prilarix.Data.Parameter[] parameters = new global::Prilarix.Data.Parameter[14]
			{
				Data.Plan.PlanId == planId,
				Data.Plan.RepeatTag == RepeatTagBuilder.BuildRepeatTag(new string[1]
				{
					text
				}),
				Data.Plan.Budget == ((budget < 0.0) ? 0.0 : budget), 
				Data.Plan.RegionType == (int)mConvertRegion.regionType, 
				Data.Plan.RegionTarget == mConvertRegion.regions, 
				Data.Plan.ExcludeIp == SplitField(record, columns.ExcludeIpIndex, LocalizedStrings.GetString(28506)), 
				Data.Plan.NegativeWords == SplitFieldWithCount(record, columns.NegativeWordsIndex, out int negativeCount, LocalizedStrings.GetString(28506)), 
				Data.Plan.ExactNegativeWords == SplitFieldWithCount(record, columns.ExactNegativeWordsIndex, out int exactNegativeCount, LocalizedStrings.GetString(28506)), 
				Data.Plan.NegativeWordsCount == negativeCount, 
				Data.Plan.ExactNegativeWordsCount == exactNegativeCount, 
				Data.Plan.Schedule == new global::Prilarix.Data.Value(ParseSchedule(GetValue(record, columns.ScheduleIndex))),
				Data.Plan.ShowProb == MyConvert.ToInt(GetValue(record, columns.ShowProbIndex), 0), 
				Data.Plan.Pause == IsPaused(GetValue(record, columns.PauseIndex)), 
				Data.Plan.Status == MyConvert.ToInt(GetValue(record, columns.StatusIndex), 0)
			};
			return parameters;
		}

		/// <summary>
		/// Builds one Group row and its GroupList row. Every field, the ids included, goes through
		/// GetValue, so a missing or placeholder cell gives 0 or 0.0 instead of throwing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static global::Prilarix.Data.Parameter[] BuildGroupParameters(GroupColumnIndexes columns, string[] record, out long groupId, out global::Prilarix.Data.Parameter[] listParameters)
		{
			string text = GetField(record, columns.GroupNameIndex);
			groupId = MyConvert.ToLong(GetValue(record, columns.GroupIdIndex), 0L);
			listParameters = new global::Prilarix.Data.Parameter[3]
			{
				Data.GroupList.PlanId == MyConvert.ToLong(GetValue(record, columns.PlanIdIndex), 0L),
				Data.GroupList.GroupId == groupId,
				Data.GroupList.GroupName == text
			};

			global::Prilarix.Data.Parameter[] parameters = new global::Prilarix.Data.Parameter[13]
			{
				Data.Group.GroupId == groupId, 
				Data.Group.RepeatTag == RepeatTagBuilder.BuildRepeatTag(new string[1]
				{
					text
				}), 
				Data.Group.MaxPrice == MyConvert.ToDouble(GetValue(record, columns.MaxPriceIndex), 0.0), 
				Data.Group.ExactRotio == MyConvert.ToDouble(GetValue(record, columns.ExactRatioIndex), 0.0), 
				Data.Group.NegativeWords == SplitFieldWithCount(record, columns.NegativeWordsIndex, out int negativeCount, LocalizedStrings.GetString(28506)), 
				Data.Group.ExactNegativeWords == SplitFieldWithCount(record, columns.ExactNegativeWordsIndex, out int exactNegativeCount, LocalizedStrings.GetString(28506)), 
				Data.Group.NegativeWordsCount == negativeCount, 
				Data.Group.ExactNegativeWordsCount == exactNegativeCount, 
				Data.Group.Pause == IsPaused(GetValue(record, columns.PauseIndex)), 
				Data.Group.Status == MyConvert.ToInt(GetValue(record, columns.StatusIndex), 0), 
				Data.Group.AdPlatformOS == MyConvert.ToInt(GetValue(record, columns.AdPlatformIndex), 0), 
				Data.Group.AbroadRotio == MyConvert.ToDouble(GetValue(record, columns.AbroadRatioIndex), 0.0), 
				Data.Group.PhraseRotio == MyConvert.ToDouble(GetValue(record, columns.PhraseRatioIndex), 0.0)
			};
			return parameters;
		}

		/// <summary>
		/// Builds one Idea row and its IdeaList row. RepeatTag is built from the title and
		/// description together, so two creatives with the same title but different descriptions
		/// get different inputs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static global::Prilarix.Data.Parameter[] BuildIdeaParameters(IdeaColumnIndexes columns, string[] record, out long ideaId, out global::Prilarix.Data.Parameter[] listParameters)
		{
			string text = GetField(record, columns.TitleIndex);
			string text2 = GetField(record, columns.DescriptionIndex);
			ideaId = MyConvert.ToLong(GetValue(record, columns.IdeaIdIndex), 0L);
			listParameters = new global::Prilarix.Data.Parameter[5]
			{
				Data.IdeaList.PlanId == MyConvert.ToLong(GetValue(record, columns.PlanIdIndex), 0L),
				Data.IdeaList.GroupId == MyConvert.ToLong(GetValue(record, columns.GroupIdIndex), 0L),
				Data.IdeaList.IdeaId == ideaId,
				Data.IdeaList.Title == text,
				Data.IdeaList.Description1 == text2
			};

			global::Prilarix.Data.Parameter[] parameters = new global::Prilarix.Data.Parameter[7]
			{
				Data.Idea.IdeaId == ideaId, 
				Data.Idea.RepeatTag == RepeatTagBuilder.BuildRepeatTag(new string[2]
				{
					text,
					text2
				}), 
				Data.Idea.MobileDestinationUrl == GetValue(record, columns.MobileDestinationUrlIndex), 
				Data.Idea.MobileDisplayUrl == GetValue(record, columns.MobileDisplayUrlIndex), 
				Data.Idea.Pause == IsPaused(GetValue(record, columns.PauseIndex)), 
				Data.Idea.Status == MyConvert.ToInt(GetValue(record, columns.StatusIndex), 0), 
				Data.Idea.NegativeReason == GetValue(record, columns.NegativeReasonIndex)
			};
			return parameters;
		}

		/// <summary>
		/// Builds one Keyword row and its KeywordList row. The match type cell is parsed as an int,
		/// with 0 when missing, and passed through xZA7eGKi0ON before it is stored.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static global::Prilarix.Data.Parameter[] BuildKeywordParameters(KeywordColumnIndexes columns, string[] record, out long keywordId, out global::Prilarix.Data.Parameter[] listParameters)
		{
			string value = GetField(record, columns.KeywordIndex);
			keywordId = MyConvert.ToLong(GetValue(record, columns.KeywordIdIndex), 0L);
			listParameters = new global::Prilarix.Data.Parameter[4]
			{
				Data.KeywordList.PlanId == MyConvert.ToLong(GetValue(record, columns.PlanIdIndex), 0L),
				Data.KeywordList.GroupId == MyConvert.ToLong(GetValue(record, columns.GroupIdIndex), 0L),
				Data.KeywordList.KeywordId == keywordId,
				Data.KeywordList.Keyword == value
			};

			global::Prilarix.Data.Parameter[] parameters = new global::Prilarix.Data.Parameter[9]
			{
				Data.Keyword.KeywordId == keywordId, 
				Data.Keyword.RepeatTag == RepeatTagBuilder.BuildRepeatTag(new string[1]
				{
					value
				}), 
				Data.Keyword.Price == MyConvert.ToDouble(GetValue(record, columns.PriceIndex), 0.0), 
				Data.Keyword.MobileDestinationUrl == GetValue(record, columns.MobileDestinationUrlIndex), 
				Data.Keyword.MatchType == GUM8fOpXDD7twJaQerv.i3TmVhpBvjg85a8RQNd.xZA7eGKi0ON(new int?(MyConvert.ToInt(GetValue(record, columns.MatchTypeIndex), 0))), 
				Data.Keyword.Pause == IsPaused(GetValue(record, columns.PauseIndex)), 
				Data.Keyword.Status == MyConvert.ToInt(GetValue(record, columns.StatusIndex), 0), 
				Data.Keyword.MobileQuality == MyConvert.ToInt(GetValue(record, columns.MobileQualityIndex), 0), 
				Data.Keyword.NegativeReason == GetValue(record, columns.NegativeReasonIndex)
			};
			return parameters;
		}

		/// <summary>
		/// Returns the raw cell, or an empty string for -1. The index must be below record.Length:
		/// a short row throws, and the importers' catch blocks turn that into fail or partfail.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string GetField(string[] record, int index)
		{
			if (index > -1)
			{
				return record[index];
			}
			return string.Empty;
		}

		/// <summary>
		/// Like GetField, but a cell equal to the fixed placeholder value also comes back as an
		/// empty string, so numeric conversions fall back to their defaults.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string GetValue(string[] record, int index)
		{
			if (index > -1)
			{
				if (record[index].Equals(LocalizedStrings.GetString(5392)))
				{
					return string.Empty;
				}
				return record[index];
			}
			return string.Empty;
		}

		/// <summary>
		/// Splits the cell and drops empty pieces, so a missing or empty cell gives an empty array
		/// rather than null. With the default ';', "a;;b" gives ["a","b"].
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string[] SplitField(string[] record, int index, string separator = ";")
		{
			return GetValue(record, index).Split(new string[1]
			{
				separator
			}, StringSplitOptions.RemoveEmptyEntries);
		}

		/// <summary>
		/// count is the number of non-empty pieces, for example 2 for "a;;b" split on ';'.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string[] SplitFieldWithCount(string[] record, int index, out int count, string separator = ";")
		{
			string[] array = SplitField(record, index, separator);
			count = ((array != null) ? array.Length : 0);
			return array;
		}

		/// <summary>
		/// Splits a cell on the localized list separator and parses each piece, with 0.0 for any
		/// piece that does not parse.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static double[] ToDoubleArray(string[] record, int index)
		{
			string[] array = SplitField(record, index, LocalizedStrings.GetString(28506));
			double[] array2 = new double[array.Length];
			for (int i = 0; i < array.Length; i++)
			{
				array2[i] = MyConvert.ToDouble(array[i], 0.0);
			}
			return array2;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static int[] ToIntArray(string[] record, int index)
		{
			string[] array = SplitField(record, index, LocalizedStrings.GetString(28506));
			int[] array2 = new int[array.Length];
			for (int i = 0; i < array.Length; i++)
			{
				array2[i] = MyConvert.ToInt(array[i], 0);
			}
			return array2;
		}

		/// <summary>
		/// True only when the trimmed, lower-cased text is longer than one character and equals the
		/// fixed localized value. Empty cells, which GetValue returns for missing columns, give
		/// false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool IsPaused(string value)
		{
			if (value.Trim().Length > 1 && value.Trim().ToLower() == LocalizedStrings.GetString(25408))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Turns schedule text into one 24-slot hour mask per week value. Empty text or the fixed
		/// "none" value gives an empty array.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static PlanScheduleModel[] ParseSchedule(string value)
		{
			if (string.IsNullOrEmpty(value) || value.Equals(LocalizedStrings.GetString(28512)))
			{
				return new PlanScheduleModel[0];
			}
			Dictionary<int, PlanScheduleModel> dictionary = new Dictionary<int, PlanScheduleModel>();
			string[] array = value.Split(new char[1]
			{
				';'
			}, StringSplitOptions.RemoveEmptyEntries);
			foreach (string text in array)
			{
				// The localized separator is used as a regular expression pattern. Only entries
				// that split into exactly two parts are used, and any other entry is ignored.
				string[] array2 = Regex.Split(text, LocalizedStrings.GetString(5392));
				if (array2.Length == 2)
				{
					// The first character of the first part is the week, and characters 1 and 2 of
					// each part are the start and end hours. For parts "108" and "112" that gives
					// week 1 with hours 8 to 11 set. A part shorter than three characters makes
					// Substring throw.
					int week = MyConvert.ToInt(array2[0].First().ToString(), 0);
					int startHour = MyConvert.ToInt(array2[0].Substring(1, 2), 0);
					int endHour = MyConvert.ToInt(array2[1].Substring(1, 2), 0);
					// Entries for the same week are merged into one model, so its hour mask
					// collects the hours from all of them.
					if (!dictionary.TryGetValue(week, out PlanScheduleModel schedule))
					{
						schedule = (dictionary[week] = new PlanScheduleModel
						{
							week = week,
							hour = new int[24]
						});
					}
					// The end hour is exclusive, and hours must lie in 0..24, or writing into the
					// 24-slot array throws.
					for (int j = startHour; j < endHour; j++)
					{
						schedule.hour[j] = 1;
					}
				}
			}
			if (dictionary.Count > 0)
			{
				return dictionary.Values.ToArray();
			}
			return new PlanScheduleModel[0];
		}

		/// <summary>
		/// POSTs postData to each non-empty URL and streams the response to a zip file named from
		/// name, accountId and fileId. It returns GetReportFiles' map for the first zip that
		/// unzips. Any failure or cancellation returns an empty dictionary, which
		/// DownloadReportData uses to skip the local delete.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static Dictionary<string, string> DownloadFile(FileDownloadObject download)
		{
			Dictionary<string, string> dictionary = new Dictionary<string, string>();
			WebRequest webRequest = null;
			try
			{
				foreach (string url in download.url)
				{
					if (!string.IsNullOrEmpty(url))
					{
						string extractDir = download.dir + LocalizedStrings.GetString(25440) + download.fileId;
						string path = Path.Combine(download.dir, download.name + LocalizedStrings.GetString(780) + download.accountId.ToString() + LocalizedStrings.GetString(780) + download.fileId) + LocalizedStrings.GetString(25446);
						webRequest = WebRequest.Create(url);
						webRequest.Method = LocalizedStrings.GetString(13362);
						webRequest.Headers.Set(LocalizedStrings.GetString(860), LocalizedStrings.GetString(28626));
						webRequest.ContentType = LocalizedStrings.GetString(28662);
						// The configured proxy is applied only when the system proxy is not in
						// use; otherwise WebRequest keeps its default.
						if (!QuaveNor.Velsalix.Config.IsSysProxy)
						{
							webRequest.Proxy = QuaveNor.Velsalix.Config.Proxy;
						}
						using (Stream stream = webRequest.GetRequestStream())
						{
							stream.Write(download.postData, 0, download.postData.Length);
						}
						long received = 0L;
						using (WebResponse webResponse = webRequest.GetResponse())
						{
							using (Stream stream2 = webResponse.GetResponseStream())
							{
								using (FileStream fileStream = new FileStream(path, FileMode.Create, FileAccess.Write))
								{
									// Reads in 100 KB chunks and reports the total received in
									// whole kilobytes: after 250,000 bytes the callback gets 244.
									byte[] array = new byte[102400];
									while (true)
									{
										int read = stream2.Read(array, 0, array.Length);
										if (read <= 0)
										{
											break;
										}
										received += read;
										fileStream.Write(array, 0, read);
										int? answer = DownloadProgressReporter.ReportProgress(download.name, DownState.progress, download.callEvent, received / 1024);
										// An answer of 1 cancels: the empty dictionary is returned
										// and the partly written zip file stays on disk.
										if (answer == 1)
										{
											return new Dictionary<string, string>();
										}
									}
								}
							}
						}
						if (UnzipFile(path, extractDir))
						{
							return GetReportFiles(extractDir);
						}
					}
				}
				// Reached only when no URL produced a zip that unzips. Success is still reported,
				// but the empty dictionary means nothing will be imported.
				DownloadProgressReporter.ReportProgress(download.name, DownState.success, download.callEvent, new object[0]);
				return dictionary;
			}
			catch (WebException ex)
			{
				DownloadProgressReporter.ReportProgress(download.name, DownState.fail, download.callEvent, new object[0]);
				// Both catch blocks log the same identifying fields, differing only in the
				// message, and report fail before returning an empty dictionary.
				LogManager.TU67KhYRj4B.Error(LocalizedStrings.GetString(28726) + MyJson.SerializeObject(new { download.name, download.accountId, download.fileId, download.dir }, ""), ex);
				return new Dictionary<string, string>();
			}
			catch (Exception ex)
			{
				DownloadProgressReporter.ReportProgress(download.name, DownState.fail, download.callEvent, new object[0]);
				LogManager.TU67KhYRj4B.Error(LocalizedStrings.GetString(28886) + MyJson.SerializeObject(new { download.name, download.accountId, download.fileId, download.dir }, ""), ex);
				return new Dictionary<string, string>();
			}
			finally
			{
				// The request is aborted in every case, and an error during the abort is only
				// logged so it cannot replace the method's result.
				try
				{
					if (webRequest != null)
					{
						webRequest.Abort();
						webRequest = null;
					}
				}
				catch (Exception ex)
				{
					LogManager.TU67KhYRj4B.Error(LocalizedStrings.GetString(1152), ex);
				}
			}
		}

		/// <summary>
		/// Extracts every file entry of the zip below targetDir. It returns false only when the zip
		/// does not exist, and true even when the archive has no entries.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool UnzipFile(string zipPath, string targetDir)
		{
			if (!File.Exists(zipPath))
			{
				return false;
			}
			using (ZipInputStream zipInputStream = new ZipInputStream(File.OpenRead(zipPath)))
			{
				if (!Directory.Exists(targetDir))
				{
					Directory.CreateDirectory(targetDir);
				}
				string baseDir = Path.GetFullPath(targetDir);
				// The trailing separator keeps the prefix check from accepting a sibling folder
				// such as "dir2" when the target is "dir".
				if (!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
				{
					baseDir += Path.DirectorySeparatorChar;
				}
				ZipEntry nextEntry;
				while ((nextEntry = zipInputStream.GetNextEntry()) != null)
				{
					if (string.IsNullOrEmpty(nextEntry.Name) || !nextEntry.IsFile)
					{
						continue;
					}
					string path = Path.GetFullPath(Path.Combine(targetDir, nextEntry.Name));
					// Entries whose resolved path lands outside the target folder, such as
					// "../x.csv", are skipped instead of written.
					if (!path.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
					{
						continue;
					}
					FileInfo fileInfo = new FileInfo(path);
					if (!Directory.Exists(fileInfo.DirectoryName))
					{
						Directory.CreateDirectory(fileInfo.DirectoryName);
					}
					// An existing file with the same name is deleted and recreated, so extracting
					// the same job twice overwrites the earlier copy.
					if (File.Exists(path))
					{
						File.Delete(path);
					}
					using (FileStream fileStream = File.Create(path))
					{
						int num = 1024;
						byte[] array = new byte[num];
						while (true)
						{
							num = zipInputStream.Read(array, 0, array.Length);
							if (num <= 0)
							{
								break;
							}
							fileStream.Write(array, 0, num);
						}
						fileStream.Close();
					}
				}
				zipInputStream.Close();
			}
			return true;
		}

		/// <summary>
		/// Maps extracted report files to the category keys that DownloadReportData looks up. Only
		/// files with the fixed extension are considered. The lower-cased text before the first '_'
		/// picks one of four categories, with two accepted prefixes for each.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static Dictionary<string, string> GetReportFiles(string dir)
		{
			Dictionary<string, string> dictionary = new Dictionary<string, string>();
			FileInfo[] files = new DirectoryInfo(dir).GetFiles();
			foreach (FileInfo fileInfo in files)
			{
				if (!fileInfo.Extension.ToLower().Equals(LocalizedStrings.GetString(786)))
				{
					continue;
				}
				// A file without '_' makes Substring(0, -1) throw, and DownloadFile's catch then
				// reports fail and returns an empty dictionary.
				string text = fileInfo.Name.Substring(0, fileInfo.Name.IndexOf('_')).ToLower();
				if (text == LocalizedStrings.GetString(29040) || text == LocalizedStrings.GetString(29062))
				{
					// When several files fall into the same category, the one enumerated last by
					// GetFiles replaces the earlier entries.
					dictionary[LocalizedStrings.GetString(27660)] = fileInfo.FullName;
				}
				else if (text == LocalizedStrings.GetString(29082) || text == LocalizedStrings.GetString(29102))
				{
					dictionary[LocalizedStrings.GetString(27672)] = fileInfo.FullName;
				}
				else if (text == LocalizedStrings.GetString(29120) || text == LocalizedStrings.GetString(28402))
				{
					dictionary[LocalizedStrings.GetString(27698)] = fileInfo.FullName;
				}
				else if (text == LocalizedStrings.GetString(29140) || text == LocalizedStrings.GetString(29162))
				{
					dictionary[LocalizedStrings.GetString(27686)] = fileInfo.FullName;
				}
			}
			return dictionary;
		}
	}
}
