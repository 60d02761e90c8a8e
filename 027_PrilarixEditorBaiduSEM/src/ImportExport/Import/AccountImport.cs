/*
 * Imports every selected account in parallel, at most five at a time, handing each one to a
 * platform-specific importer chosen from the selection's platform type. All the account results
 * are folded into one shared ImportResult. Each worker looks up its account in the configured
 * account list, and it skips its work once the shared progress reports cancellation. Cancellation
 * after the loop, or an exception, marks the combined result as failed and adds a message.
 */
using System;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.Editor.BaiduSEM.Model.Export;
using Prilarix.Editor.BaiduSEM.Model.Import;
using static QuaveNor.Ellanix.V4.Account;

namespace Prilarix.Editor.BaiduSEM.ImportExport.Import {
	public class AccountImport {
		private Progress pProgress;

		private ImportSelectResult pResult;

		private ImportResult pReturn;

		private readonly object pReturnLock = new object();

		[MethodImpl(MethodImplOptions.NoInlining)]
		public AccountImport(Progress aProgress, ImportSelectResult aResult) {
			// The result starts as a success, so the first non-null account result replaces it.
			this.pReturn = new ImportResult {
				Result = true
			};
			this.pProgress = aProgress;
			this.pResult = aResult;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ImportResult Import(EImportType type) {
			try {
				// Each worker assigns pReturn under a lock, and once a failure is stored it is
				// kept, so a later success cannot overwrite an earlier failure.
				Parallel.ForEach(this.pResult.TargetAccs, new ParallelOptions {
					MaxDegreeOfParallelism = 5
				}, delegate(long acc) {
					if(this.pProgress != null && this.pProgress.IsCancel) {
						return;
					}
					// Aid is parsed with 0 as the fallback, so an Aid that can't be parsed only
					// matches an account id of 0.
					AccItem accItem = AppConfig.AccountList.Find((AccItem e) => MyConvert.ToLong(e.Aid, 0L) == acc);
					EPlatform platformType = this.pResult.PlatformType;
					ImportResult accResult = null;
					switch(platformType) {
					case EPlatform.Sougou:
						accResult = new SogouAccountImport(this.pProgress, acc, accItem.AName, this.pResult).Import();
						break;
					case EPlatform.Baidu:
						accResult = new BaiduAccountImport(this.pProgress, acc, accItem.AName, this.pResult).Import();
						break;
					case EPlatform.QiHu360:
						accResult = new QH360AccountImport(this.pProgress, acc, accItem.AName, this.pResult).Import();
						break;
					case EPlatform.HuiChuan:
						accResult = new HuichuanAccountImport(this.pProgress, acc, accItem.AName, this.pResult).Import();
						break;
					}
					// A platform not handled by the switch leaves accResult null, and that account
					// adds nothing to the result.
					if(accResult != null) {
						lock(this.pReturnLock) {
							if(this.pReturn.Result) {
								this.pReturn = accResult;
							}
						}
					}
					// For Jbk imports, each worker closes the database connection whose table
					// index comes from the plan selection's account id.
					if(type == EImportType.Jbk) {
						Operation.ConnectionClose(DBKeyHelper.GetTableIndex(0, this.pResult.PlanSelect.AccID));
					}
				});
				// This check runs after all workers finish, so a cancellation overrides even a
				// successful result.
				if(this.pProgress != null && this.pProgress.IsCancel) {
					this.pReturn.Result = false;
					this.pReturn.Message = "已取消操作";
				}
				return this.pReturn;
			}
			catch(Exception e) {
				Ln.Error("导入账户日志 ", e);
				this.pReturn.Result = false;
				this.pReturn.Message = e.Message;
				return this.pReturn;
			}
		}
	}
}
