/*
 * Creates a report task and returns a chain of Progress steps that run in this order: the creation
 * step, polling until the task is ready, marking the download-address step, downloading the zip,
 * and loading and saving its CSV rows. Each later step returns Unusual unless its parent ended in
 * Success. It takes its input from the parent's Tag, first the task id and then the downloaded
 * file path.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Threading;
using static QuaveNor.Kuaishou.API.AsyncTaskService;
using QuaveNor.Kuaishou.API;
using Prilarix.Common;
 namespace QuaveNor.Kuaishou {

	public partial class Download : BasicApiKuaishou {
		/// <summary>
		/// 在线报表获取
		/// </summary>
		/// <param name="funcIn">进度回调，(auth,data)=>data?.Length</param>
		public Progress AsynSaveData<T, Index>(Auth auth, createAsyncTaskRequest request, Action<string, int, Index> action, Func<int, string[], Index, T> func, Func<Auth, T[], int> funcIn=null) where T : new() where Index : new() {
			var proCreate = AsynCreateFile(auth, request, out var reportType, out var downFileUrl, out var downReport).LinkTo(null, false);
			var proLoadIds = new Progress((progress, parent) => {
				if (parent == null||parent.State!=ProgressState.Success)
					return ProgressState.Unusual;
				// The creation step is expected to leave the task id in its Tag, and a missing id
				// stops the chain here.
				var fileId = (long?)parent.Tag;
				if (!fileId.HasValue)
					return ProgressState.Unusual;
				progress.Tag = fileId;
				var readay = false;
				var tt = 0;
				// Polls once a second with no limit, stopping only when the task is ready or a
				// status query fails.
				while (!readay) {
					progress.SetValue(0);
					Thread.Sleep(1000);//自旋检查
					var response = Result<asyncTaskListResponse>(auth, head => asyncTaskService.list(head, new asyncTaskListRequest() {
						advertiser_id = auth.AccountId,
						task_ids=new long[]{fileId.Value}
					}), data => {
						// Only the first detail is checked, and a null response or null details
						// keeps the loop polling.
						readay = data != null && data.details != null && data.details[0]. task_status == 2;
					});
					tt++;
					if (response.Status != ResponseStatus.Success) {
						progress.SetText("状态查询错误");
						return ProgressState.Unusual;
					}
					var ttt="";
					// tt % 4 cycles the dots from 0 to 3, so on the fifth poll tt is 5 and one dot
					// is shown.
					for (int i = 0; i < tt%4; i++) {
						ttt += "."; 
					}
					progress.SetText($"异步加载中{ttt}");
				}
				progress.SetText("异步加载完成");
				return ProgressState.Success;
			});
			var proUrl = new Progress((progress, parent) => {
				if (parent == null || parent.State != ProgressState.Success)
					return ProgressState.Unusual;
				var fileId=(long)parent.Tag;
				progress.Tag = fileId;
				// Nothing is requested here: the step marks downFileUrl as succeeded and passes
				// the task id on.
				downFileUrl.SetText("正在获取下载地址");
				downFileUrl.SetComplete(ProgressState.Success);
				return ProgressState.Success;
			});
			var proDown = new Progress((progress, parent) => {
				if (parent == null || parent.State != ProgressState.Success)
					return ProgressState.Unusual;
				var fileId = (long)parent.Tag;
				// For task 12345 the file goes to TempDir/12345/{reportType}Report.zip.
				var fileName = Path.Combine(Config.Get(Config.Key.TempDir), fileId.ToString(), $"{reportType}Report.zip");
				progress.Tag = fileName;
				var success = DownloadFile(auth,fileId, Convert(auth).accessToken, downReport, fileName);
				if (success != ProgressState.Success) {
					progress.SetComplete(success);
					return success;
				}
				progress.SetComplete(success);
				return success;
			});
			var proLoadData = new Progress((progress, parent) => {
				if (parent == null || parent.State != ProgressState.Success)
					return ProgressState.Unusual;
				var fileName = parent.Tag.ToString();
				progress.Tag = fileName;
				var ret = DataManager.SaveData<T>(auth, CsvManager.LoadCsv(fileName,action,func), progress, funcIn);
				// The zip is deleted after SaveData returns, whether or not saving succeeded.
				FileManager.AsynDeleteFile(fileName);
				if (!ret)
					return ProgressState.Unusual;
				return ProgressState.Success;
			});
			return proCreate.Add(proLoadIds, proUrl, proDown, proLoadData);
		}

	}
}
